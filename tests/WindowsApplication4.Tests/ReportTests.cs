/*
 * Checks that a World downloads its tribe, player and village tables, writes them to its file, and
 * that a new World's init reads that file back. Other tests store reports through a village or a
 * player and check which stored report is kept. One test posts a form to a local HTTP echo. The
 * class is in the "World" collection, so WorldFixture sets up the settings and the first world
 * once, and every test shares Worlds.currentWorld and its report table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace WindowsApplication4.Tests
{
    /// <summary>
    /// Joining this collection makes xUnit build WorldFixture before any test, so the settings
    /// point at the local services before Worlds is first touched.
    /// </summary>
    [Collection("World")]
    public class ReportTests
    {
        [Fact]
        public void DownloadFillsTheTablesAndWritesTheFileThatInitReadsBack()
        {
            World world = WorldFixture.NewWorld("World9");
            // Deleting the file first makes DownloadData fetch and write it again instead of
            // finding one left by an earlier run.
            File.Delete(world.fileName);
            Assert.True(world.DownloadData());
            Assert.False(world.downloadCanceled);
            Assert.True(File.Exists(world.fileName));
            // The stand-in's rows plus the placeholder tribe 0 and player 0.
            Assert.Equal(4, world.dtTribes.Rows.Count);
            Assert.Equal(7, world.dtPlayers.Rows.Count);
            Assert.Equal(36, world.dtVillages.Rows.Count);

            // A second World with the same name starts with empty tables, so these checks show
            // what the file gives back, not what the first world holds in memory.
            World back = new World("World9", (int)World.CONSTS.ServerTypes.TribalWarsNet);
            back.init();
            Assert.Equal(36, back.dtVillages.Rows.Count);
            Assert.Equal("Ford 101", back.Village(495, 515).name);
            Assert.Equal("Q&O", back.GetTribe(3).Tag);
            Assert.Equal(16, back.Player("Lone Fen").ID);
        }

        [Fact]
        public void InitClosesTheLoadingFormOnceTheFileIsRead()
        {
            World world = WorldFixture.NewWorld("World8");
            File.Delete(world.fileName);
            Assert.True(world.DownloadData());
            // A file big enough that the loading form is up before it has been read.
            for (int i = 0; i < 40000; i++)
                world.dtVillages.Rows.Add(100000 + i, "Filler", i % 200, 1000 + i / 200, 0, 26, 0);
            // WriteSchema puts the table schema in the file along with the rows, the same form
            // init reads back.
            world.dsWorldData.WriteXml(world.fileName, XmlWriteMode.WriteSchema);

            new World("World8", (int)World.CONSTS.ServerTypes.TribalWarsNet).init();
            // Application.OpenForms lists forms that are still open, so a remaining loading form
            // means init returned without closing it.
            foreach (Form form in Application.OpenForms)
                Assert.IsNotType<loading>(form);
        }

        [Fact]
        public void ARedownloadKeepsTheReportsStoredBefore()
        {
            World world = WorldFixture.NewWorld("World10");
            File.Delete(world.fileName);
            Assert.True(world.DownloadData());
            DataSet reports = new ReportRetrieve.ReportRetrieve().Retrieve(488, 496, Guid.Empty, DateTime.MinValue);
            // The first row the report service returns for this village is stored before the
            // second download replaces the tables.
            world.AddReport(world.Village(488, 496), reports.Tables[0].Rows[0]);
            // Without a file the download asks nothing.
            File.Delete(world.fileName);
            // After this second download, the init below must still find exactly one report, tied
            // to the same village ID.
            Assert.True(world.DownloadData());

            World back = new World("World10", (int)World.CONSTS.ServerTypes.TribalWarsNet);
            back.init();
            DataRow report = Assert.Single(back.dtReports.Select());
            Assert.Equal(world.Village(488, 496).ID, report[World.CONSTS.ReportsTable.Columns.VillageIDIndex]);
            Assert.Equal("Eirik", report[World.CONSTS.ReportsTable.Columns.ReportFromIndex]);
        }

        [Fact]
        public void AVillagesReportIsReplacedByANewerOne()
        {
            Village village = Worlds.currentWorld.Village(495, 515);
            DataSet reports = new ReportRetrieve.ReportRetrieve().Retrieve(495, 515, Guid.Empty, DateTime.MinValue);
            // Two rows are returned. Storing the older one lets CheckForLatestIntel show the
            // stored report being replaced.
            Assert.Equal(2, reports.Tables[0].Rows.Count);
            // The newest comes first; store the older one.
            village.SaveLatestIntel(reports.Tables[0].Rows[1]);
            Assert.Equal("Cormac", village.VillageIntelligence.ReportFrom);

            VillageIntel latest = village.CheckForLatestIntel();
            Assert.Equal("Dagny", latest.ReportFrom);
            Assert.Equal(new DateTime(2026, 12, 1, 21, 40, 30), latest.ReportOn);
            Assert.Equal(new[] { 84, 180, 154, 237, 674, 238, 12, 496, 603 }, latest.TroopsIn);
            Assert.Equal(new[] { 46, 67, 72, 1, 37, 107, 136, 94, 156 }, latest.TroopsOut);
            Assert.Equal(7, latest.Wall);
            // A count of one shows the newer report took the older one's place instead of being
            // added beside it.
            Assert.Equal(1, ReportCount(village));

            // Nothing newer on the service: the stored report stays.
            Assert.Equal("Dagny", Worlds.currentWorld.Village(495, 515).CheckForLatestIntel().ReportFrom);
            Assert.Equal(1, ReportCount(village));
        }

        [Fact]
        public void APlayersReportsAreFetchedForAllItsVillages()
        {
            Player aldric = Worlds.currentWorld.Player("Aldric");
            // One call on the player fetches reports for every one of its villages. The dictionary
            // lists the three that get one, keyed as x|y.
            aldric.CheckForLatestIntel();
            Dictionary<string, string> expected = new Dictionary<string, string>
            {
                { "495|515", "Dagny" }, { "505|486", "Cormac" }, { "488|496", "Eirik" }
            };
            Assert.Equal(6, aldric.Villages.Count);
            foreach (Village village in aldric.Villages)
            {
                VillageIntel intel = village.VillageIntelligence;
                // The key is built in the same x|y form as the dictionary. Villages missing from
                // it must have no intel at all.
                string key = village.X + "|" + village.y;
                if (expected.ContainsKey(key))
                    Assert.Equal(expected[key], intel.ReportFrom);
                else
                    Assert.Null(intel);
            }
        }

        [Fact]
        public async Task PostDataSendsTheFormAndReturnsTheAnswer()
        {
            // Port 0 makes the OS pick a free port. The listener is stopped at once so
            // HttpListener can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // GetContext blocks until POSTData connects, so the echo runs on its own task. It
            // answers with the method, content type and body, separated by spaces.
            Task echo = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.ContentType + " " + body);
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            });
            string result = new CHttpEngine().POSTData("127.0.0.1:" + port + "/form", "x=500&y=500").ReadToEnd();
            // Awaiting the echo raises any error from its task before the assertion runs.
            await echo;
            listener.Stop();
            Assert.Equal("POST application/X-www-form-urlencoded x=500&y=500", result);
        }

        /// <summary>
        /// Counts the rows in the shared world's report table whose village-ID column equals this
        /// village's ID.
        /// </summary>
        static int ReportCount(Village village)
        {
            int count = 0;
            foreach (DataRow row in Worlds.currentWorld.dtReports.Rows)
                if ((int)row[World.CONSTS.ReportsTable.Columns.VillageIDIndex] == village.ID)
                    count++;
            return count;
        }
    }
}
