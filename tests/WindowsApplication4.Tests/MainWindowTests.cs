/*
 * Drives a real frmMain with its map inside it; xUnit builds a new instance for each test, so each
 * test gets a fresh window, disposed afterwards. The helpers find controls by name, move the
 * pointer over a map cell by calling the protected OnMouseMove through reflection, and open the
 * map's context menu to click its items. The tests cover adding from the menu, the hover details
 * with a fetched report, scheduling, the tree buttons, saving and reading back, and highlight
 * drawing. App.compaigns, the settings and the highlight table are global, so each test uses its
 * own campaign names and puts changed settings back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication4.Tests
{
    /// <summary>
    /// Drives the main window as Program starts it, with the map inside it.
    /// </summary>
    [Collection("World")]
    public class MainWindowTests : IDisposable
    {
        readonly frmMain window = new frmMain();
        readonly Map map;

        public MainWindowTests()
        {
            window.Show();
            // Looked up by the world's name, so the Map must carry that Name.
            map = (Map)window.Controls.Find(Worlds.currentWorld.Name, true)[0];
        }

        public void Dispose()
        {
            window.Dispose();
        }

        T Find<T>(string name) where T : Control
        {
            // Searches all nested controls and takes the first match; a missing name throws rather
            // than returning null.
            return (T)window.Controls.Find(name, true)[0];
        }

        void Click(string button)
        {
            Find<Button>(button).PerformClick();
        }

        /// <summary>
        /// Moves the pointer over the map's cell of x|y
        /// </summary>
        void Hover(int x, int y)
        {
            // A cell is the zoom plus the spacing wide, and the point lies one pixel inside its
            // corner: with a cell of 5 and offset.X 480, x 488 gives pixel 41.
            int cell = App.mapZoom + map.spaceBetweenVillages;
            MouseEventArgs e = new MouseEventArgs(MouseButtons.None, 0, (x - map.offset.X) * cell + 1, (y - map.offset.Y) * cell + 1, 0);
            // OnMouseMove is protected, so it is invoked through reflection; the map then reacts
            // as it would to a real pointer move.
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(map, new object[] { e });
        }

        /// <summary>
        /// Opens the map's context menu where the pointer is and clicks an item of it
        /// </summary>
        void ClickMenu(int x, int y, string item)
        {
            // Hovering first makes the menu act on that village; the position passed to Show is
            // not used for that.
            Hover(x, y);
            map.ContextMenuStrip.Show(map, new Point(0, 0));
            ToolStripItem menuItem = map.ContextMenuStrip.Items[item];
            // The item must be available for that village, or the click would test nothing.
            Assert.True(menuItem.Available);
            menuItem.PerformClick();
            map.ContextMenuStrip.Close();
        }

        void AddAttack(int x, int y, string unit, int attackOrder)
        {
            Find<ComboBox>("cboUnit").SelectedItem = unit;
            Find<NumericUpDown>("nudAttackOrder").Value = attackOrder;
            // Adds the attack through ICampaigns directly rather than the menu, after setting the
            // unit and order that AddAttack reads.
            window.AddAttack(Worlds.currentWorld.Village(x, y));
        }

        [Fact]
        public void TheMapsMenuAddsATargetAndAnAttack()
        {
            Find<TextBox>("txtCompaignName").Text = "Menu campaign";
            Find<TextBox>("txtDescription").Text = "noble";
            Find<ComboBox>("cboUnit").SelectedItem = "Nobleman";
            Find<NumericUpDown>("nudAttackOrder").Value = 2;
            // No campaign is current, so adding the target creates "Menu campaign" from the name
            // box.
            ClickMenu(503, 486, "miAddTargetVillage");
            ClickMenu(495, 515, "miAddAttack");

            Target target = Assert.Single(App.compaigns["Menu campaign"].Targets);
            Assert.Equal("Vale 115 - 503|486", target.TargetVillage.ToString());
            Assert.Equal("noble", target.Description);
            Attack attack = Assert.Single(target.Attacks);
            Assert.Equal("Ford 101 - 495|515", attack.AttackingVillage.ToString());
            Assert.Equal("Nobleman", attack.AttackingUnit.Name);
            // The attack order typed in nudAttackOrder becomes the attack's Priority.
            Assert.Equal(2, attack.Priority);
            // 30.083 fields at 35 minutes a field.
            Assert.Equal(TimeSpan.FromSeconds(63175), attack.TravelTime);
            // AddTarget made the new target current.
            Assert.Equal(target.ID, window.CurrentTarget.ID);
        }

        [Fact]
        public void HoveringShowsTheVillageAndTheReportFetchedFromTheMenu()
        {
            Label details = Find<Label>("lblVillage");
            ClickMenu(488, 496, "miCheckForLatestReport");
            // Moves off the village and back, so the details are shown again after the report was
            // fetched.
            Hover(488, 497);
            Hover(488, 496);
            Assert.Equal("Vale 103 - (488|496)\nPoints: 976\nOwner: Aldric\nTribe: IW (Iron Wolves)\n\n" +
                "Report on Nov 28 06:00:00 from Eirik\n" +
                "In: spear 106, sword 493, axe 649, scout 410, lc 63, hc 195, ram 68, cat 213, noble 451\n" +
                "Out: spear 41, sword 28, axe 87, scout 153, lc 13, hc 26, ram 0, cat 145, noble 38\nWall: 10", details.Text);
            Hover(503, 510);
            // A village without an owner keeps the Owner and Tribe labels with nothing after them.
            Assert.Equal("Stead 128 - (503|510)\nPoints: 1152\nOwner:\nTribe:", details.Text);
            Hover(499, 499);
            // A cell without a village empties the label.
            Assert.Equal("", details.Text);
        }

        [Fact]
        public void SchedulingFollowsTheAttackOrder()
        {
            Find<TextBox>("txtCompaignName").Text = "Scheduled campaign";
            window.AddTarget(Worlds.currentWorld.Village(503, 486));
            AddAttack(505, 486, "Axe", 1);
            AddAttack(488, 496, "Ram", 1);
            AddAttack(488, 496, "LC", 2);
            Target target = window.CurrentTarget;
            DateTime time = new DateTime(2026, 12, 20, 20, 0, 0);
            Find<DateTimePicker>("dtpTime").Value = time;

            Click("btnScheduleLaunch");
            Attack axe = target.Attacks[0], ram = target.Attacks[1], lc = target.Attacks[2];
            TimeSpan gap = TimeSpan.FromSeconds(30);
            // The slowest attack of the first order goes first; the others of that order land a gap
            // before it, the next order a gap after it.
            Assert.Equal(time, target.FirstAttackToBeLaunched.TimeLaunched);
            Assert.Equal(ram.AttackID, target.FirstAttackToBeLaunched.AttackID);
            // Axe lands 30 seconds before ram and LC 30 seconds after it, within three decimal
            // places.
            Assert.Equal(-gap.TotalSeconds, (axe.LandTime - ram.LandTime).TotalSeconds, 3);
            Assert.Equal(gap.TotalSeconds, (lc.LandTime - ram.LandTime).TotalSeconds, 3);
            Assert.Equal(axe.AttackID, target.FirstLandingAttack.AttackID);

            Click("btnScheduleLanding");
            // Scheduling by landing puts the first landing attack exactly at the picked time and
            // keeps the gaps.
            Assert.Equal(0, (target.FirstLandingAttack.LandTime - time).TotalSeconds, 3);
            Assert.Equal(-gap.TotalSeconds, (axe.LandTime - ram.LandTime).TotalSeconds, 3);
            // Three attacks give three mail lines plus the empty line after the last newline.
            Assert.Equal(3, Find<TextBox>("txtMail").Lines.Length - 1);
        }

        [Fact]
        public void TheTreeCopiesLaunchesAndDeletes()
        {
            Find<TextBox>("txtCompaignName").Text = "Copy to";
            Click("btnNewCompaign");
            Find<TextBox>("txtCompaignName").Text = "Copy from";
            // The second campaign is current, so the next target goes into "Copy from".
            Click("btnNewCompaign");
            window.AddTarget(Worlds.currentWorld.Village(509, 502));
            AddAttack(503, 505, "Spear", 0);
            Target target = window.CurrentTarget;

            ComboBox copyTo = Find<ComboBox>("cboCopyTo");
            foreach (Compaign compaign in copyTo.Items)
                if (compaign.Name == "Copy to")
                    copyTo.SelectedItem = compaign;
            Click("btnCopyTarget");
            Target copy = Assert.Single(App.compaigns["Copy to"].Targets);
            Assert.Equal(target.TargetVillage, copy.TargetVillage);
            // HashSet.Contains uses GetHashCode and Equals, so this checks that the world's
            // village equals the target's village as a set member.
            Assert.Contains(Worlds.currentWorld.Village(509, 502), new HashSet<Village> { target.TargetVillage });
            Assert.Equal("Spear", Assert.Single(copy.Attacks).AttackingUnit.Name);

            Click("btnLaunch");
            Assert.True(target.AttacksLaunched);
            Click("btnCancelLaunch");
            Assert.False(target.AttacksLaunched);

            TreeView tree = Find<TreeView>("tvCompaigns");
            // After the refresh the target's node is selected, and its first child is the attack.
            tree.SelectedNode = tree.SelectedNode.Nodes[0];
            Click("btnDelete");
            Assert.Empty(target.Attacks);
            // Deleting the attack left the target selected, and deleting the target leaves its
            // campaign selected.
            Click("btnDelete");
            Assert.Empty(App.compaigns["Copy from"].Targets);
            Click("btnDelete");
            // The campaign is gone, and the window holds no current campaign.
            Assert.Null(App.compaigns["Copy from"]);
            Assert.Null(window.CurrentCampaign);
        }

        [Fact]
        public void SavedCampaignsAreReadBackByANewCompaigns()
        {
            Find<TextBox>("txtCompaignName").Text = "Saved campaign";
            window.AddTarget(Worlds.currentWorld.Village(488, 503));
            AddAttack(503, 505, "CAT", 3);
            ((ToolStripMenuItem)window.MainMenuStrip.Items["miFile"]).DropDownItems["miSaveCompaigns"].PerformClick();
            // Saving through the File menu clears the change flag.
            Assert.False(App.compaigns.AreThereChanges);

            // A new Compaigns reads the saved campaigns back.
            Compaigns back = new Compaigns();
            Target target = Assert.Single(back["Saved campaign"].Targets);
            Assert.Equal("Ridge 112 - 488|503", target.TargetVillage.ToString());
            Attack attack = Assert.Single(target.Attacks);
            Assert.Equal("CAT", attack.AttackingUnit.Name);
            Assert.Equal(3, attack.Priority);
            // New rows do not take the keys of the ones read back.
            back.Add("After restart").AddTarget(Worlds.currentWorld.Village(488, 503), "");
        }

        [Fact]
        public void AHighlightedPlayerIsDrawnInItsColourUnderTheLegend()
        {
            Properties.Settings.Default.ShowLegend = true;
            // Adds a highlight for the player Lone Fen, with no value in the first column.
            App.dtMapHighlights.Rows.Add(DBNull.Value, "Lone Fen", Color.Red.ToArgb());
            try
            {
                map.RedrawMap();
                Bitmap bmp = new Bitmap(map.ClientSize.Width, map.ClientSize.Height);
                // The map is rendered into a bitmap, and each checked pixel lies one pixel inside
                // a village's cell.
                map.DrawToBitmap(bmp, new Rectangle(Point.Empty, map.ClientSize));
                int cell = App.mapZoom + map.spaceBetweenVillages;
                // Lone Fen, without a tribe, owns 509|502; Eirik owns 513|495.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel((509 - map.offset.X) * cell + 1, (502 - map.offset.Y) * cell + 1).ToArgb());
                // A player without a highlight keeps the non-selected colour.
                Assert.Equal(App.nonSelectedColor.ToArgb(), bmp.GetPixel((513 - map.offset.X) * cell + 1, (495 - map.offset.Y) * cell + 1).ToArgb());
            }
            finally
            {
                // Puts the shared table and setting back even when an assertion fails, so later
                // tests draw no highlight.
                App.dtMapHighlights.Clear();
                Properties.Settings.Default.ShowLegend = false;
            }
        }
    }
}
