using System;
using System.IO;
using WindowsApplication4;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication4.Tests
{
    /// <summary>
    /// Starts the stand-ins, points the program's settings at them and puts the world file in
    /// place before anything touches Worlds, whose first touch loads that file.
    /// </summary>
    public class WorldFixture
    {
        public WorldFixture()
        {
            int port = new StandIns.StandInServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")).Start(0);
            Properties.Settings.Default.useProxy = true;
            Properties.Settings.Default.proxyAddress = "http://127.0.0.1:" + port;
            Properties.Settings.Default["twplusplus_ReportRetrieve_ReportRetrieve"] = "http://127.0.0.1:" + port + "/reportretrieve.asmx";
            World world = NewWorld("World1");
            if (!File.Exists(world.fileName))
                Assert.True(world.DownloadData());
            Assert.NotNull(Worlds.currentWorld);
        }

        /// <summary>
        /// A world of the default server whose downloads go to the stand-in
        /// </summary>
        public static World NewWorld(string name)
        {
            World world = new World(name, (int)World.CONSTS.ServerTypes.TribalWarsNet);
            world.setServerLink("http://en1.tribalwars.net/map/");
            return world;
        }
    }

    [CollectionDefinition("World")]
    public class WorldCollection : ICollectionFixture<WorldFixture>
    {
    }
}
