/*
 * Checks that travel time is distance times the unit's time per field rounded to the second, that
 * the server lookups give known values and a fallback for an unknown type, and that the Options
 * dialog writes the settings to storage. Runs in the World collection, so xUnit does not run it in
 * parallel with the window tests.
 */
using System;
using Xunit;

namespace WindowsApplication4.Tests
{
    [Collection("World")]
    public class CoreTests
    {
        [Fact]
        public void TravelTimeIsDistanceTimesTheUnitsTimeRoundedToTheSecond()
        {
            // 3|4 away is 5 fields, and 90 minutes for 5 fields means 18 minutes a field for Axe.
            Assert.Equal(TimeSpan.FromMinutes(90), new Distance(0, 0, 3, 4).TravelTime(Worlds.currentWorld.Units["Axe"]));
            // One second per field makes the travel time the distance in seconds.
            Unit oneSecond = new Unit("Test", TimeSpan.FromSeconds(1));
            // 1.414 s rounds down, 2.828 s rounds up.
            Assert.Equal(TimeSpan.FromSeconds(1), new Distance(0, 0, 1, 1).TravelTime(oneSecond));
            Assert.Equal(TimeSpan.FromSeconds(3), new Distance(0, 0, 2, 2).TravelTime(oneSecond));
        }

        [Fact]
        public void ServerLookupsKnowEveryServerTypeAndFlagAnUnknownOne()
        {
            Assert.Equal("www.tribalwars.no", Common.GetServerName((int)World.CONSTS.ServerTypes.TribalWarsNo));
            Assert.Equal(32, Common.GetServerNoOfWorlds((int)World.CONSTS.ServerTypes.DieStaemmeDe));
            // Server type 14 gives the lookup's fallback text and -1 worlds.
            Assert.Equal("not defiend", Common.GetServerName(14));
            Assert.Equal(-1, Common.GetServerNoOfWorlds(14));
        }

        [Fact]
        public void OptionsSavesTheSettingsForTheNextStart()
        {
            using (Options options = new Options())
            {
                // The default instance is changed before the dialog opens; the accept button
                // stores it, and the new Settings instance reads the stored values back.
                Properties.Settings.Default.LandTimeDifference = 45;
                options.Show();
                options.AcceptButton.PerformClick();
            }
            Properties.Settings saved = new Properties.Settings();
            Assert.Equal(45m, saved.LandTimeDifference);
            Assert.True(saved.useProxy);
            Assert.Equal(Properties.Settings.Default.proxyAddress, saved.proxyAddress);
            // Settings not touched in this run keep their values too.
            Assert.Equal("500", saved.centerX);
            Assert.Equal(4m, saved.zoomski);
            Properties.Settings.Default.LandTimeDifference = 30;
        }
    }
}
