/*
 * Loads or downloads one game world's data into a DataSet of four tables (players, villages,
 * tribes and reports), keeps it as an XML file under the user's documents folder, and answers
 * lookups by player name, village coordinates, village ID or tribe ID. The constructor fixes the
 * file path, and init must be called before any lookup. init builds empty tables with
 * CreateTables, then either reads the XML and runs EnableConstraints, or asks the user and runs
 * DownloadData. DownloadData rebuilds the tables, fills them from three comma-separated text files
 * whose URLs setServerLink puts into the application settings, runs EnableConstraints, carries
 * over stored reports and writes the file. Player and Village(x, y) depend on primary keys that
 * only EnableConstraints sets. While reading or downloading, a loading form runs on a second
 * thread, and each path stops that thread when it is done.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsApplication4
{
    /// <summary>
    /// This class downloads and manages information about server
    /// </summary>
    public class World
    {
        /// <summary>
        /// Class that holds most constants in one place
        /// </summary>
        public class CONSTS
        {
            /// <summary>
            /// Server types as stored in the Servertype setting; the values are the cases of the
            /// switch in Worlds' static constructor.
            /// </summary>
            public enum ServerTypes
            {
                /// <summary>
                /// The explicit numbers keep a stored setting pointing at the same server even if
                /// members are reordered, so renumbering one changes what existing stored values
                /// select.
                /// </summary>
                TribalWarsNet = 0,
                PlemionaPl = 1,
                TribalWarsNl = 2,
                DieStaemmeDe = 3,
                StaemmeCh = 4,
                TribalWarsSe = 5,
                TribalWarsComBr = 6,
                TriboCompPt = 7,
                DivokeKmenyCz = 8,
                TriburileRo = 9,
                VoynaPlemyonRu = 10,
                TriboHu = 11,
                BujokJeonjaengKr = 12,
                TribalWarsNo = 13
            }
            /// <summary>
            /// About Players Table
            /// </summary>
            public class PlayersTable
            {
                /// <summary>
                /// names of all columns in Players Table as per TW data
                /// </summary>
                public class Columns
                {
                    /// <summary>
                    /// Each index is the column's position in the order CreateTables adds the
                    /// Players columns: ID 0, name 1, ally 2, v 3, p 4, r 5. The Name strings are
                    /// used as column names inside Select filter expressions, not as indexes.
                    /// </summary>
                    public static int IDIndex = 0;
                    public static string IDName = "id";
                    public static int NameIndex = 1;
                    public static string NameName = "name";
                    public static int AllyIndex = 2;
                    /// <summary>
                    /// Index 3, the "v" column, has no constant, so PointsIndex jumps from 2 to 4.
                    /// </summary>
                    public static int PointsIndex = 4;

                }
            }
            /// <summary>
            /// About Villages Table
            /// </summary>
            public class VillagesTable
            {
                public class Columns
                {
                    /// <summary>
                    /// Positions follow CreateTables: ID 0, name 1, x 2, y 3, tribe 4, p 5, r 6.
                    /// The tribe column is matched against player IDs in EnableConstraints and in
                    /// the PlayersToVillages relation, so it holds the owning player's ID.
                    /// </summary>
                    public static string IdName = "ID";
                    public static int IdIndex = 0;
                    public static int TribeIndex = 4;
                    public static string TribeName = "tribe";
                    public static int XIndex = 2;
                    public static int YIndex = 3;
                    public static int NameIndex = 1;
                    public static int PointsIndex = 5;


                }
            }
            /// <summary>
            /// About Tribe Table
            /// </summary>
            public class TribesTable
            {
                /// <summary>
                /// Positions follow CreateTables: ID 0, name 1, tag 2, then m, v, p, ap and r.
                /// TagName is used in the duplicate-tag filter in EnableConstraints.
                /// </summary>
                public class Columns
                {

                    /// <summary>
                    /// ID is the parent column of TribesToPlayers; the table's primary key is the
                    /// tag instead, set in EnableConstraints.
                    /// </summary>
                    public static int IDIndex = 0;
                    public static string IDName = "ID";
                    public static int NameIndex = 1;
                    public static int TagIndex = 2;
                    public static string TagName = "tag";

                }
            }
            /// <summary>
            /// About Reports Table
            /// </summary>
            public class ReportsTable
            {
                public class Columns
                {
                    /// <summary>
                    /// The nine in_ unit columns start at 4, so out_ starts at 4 + 9 = 13, and the
                    /// nine out_ columns end at 21, which puts wall at 13 + 9 = 22, the last of the
                    /// 23 report columns.
                    /// </summary>
                    public static int VillageIDIndex = 0;
                    public static int LastCheckedOnIndex = 1;
                    public static int ReportFromIndex = 2;
                    public static int ReportOnIndex = 3;
                    public static int in_troop_startIndex = 4;
                    public static int out_troop_startIndex = 13;
                    public static int WallIndex = 22;
                }
            }
            /// <summary>
            /// Class holding infomation about data relations
            /// </summary>
            public class Relations
            {
                /// <summary>
                /// Names given to DataSet.Relations.Add in EnableConstraints; renaming one here
                /// without renaming it there breaks lookups by name.
                /// </summary>
                public static string PlayersToVillages = "PlayersToVillages";
                /// <summary>
                /// The TribesToPlayers relation is added in EnableConstraints under a literal name
                /// and has no constant here.
                /// </summary>
                public static string VillagesToReports = "VillagesToReports";
            }
        }

        #region VARS
        /// <summary>
        /// Full path of the world's XML file, set once in the constructor. init checks whether it
        /// exists, and DownloadData writes it and reads its last write time to enforce the one-hour
        /// download gap.
        /// </summary>
        public string fileName;
        /// <summary>
        /// List of all unit parameters
        /// </summary>
        public System.Collections.Generic.SortedDictionary<string, Unit> Units;
        /// <summary>
        /// Name of a world
        /// </summary>
        public string Name;
	/// <summary>
        /// Table with all players
        /// </summary>
        public System.Data.DataTable dtPlayers;
        /// <summary>
        /// Table of villages
        /// </summary>
        public System.Data.DataTable dtVillages;
        /// <summary>
        /// Table of tribes
        /// </summary>
        public System.Data.DataTable dtTribes;
        /// <summary>
        /// Table of reports
        /// </summary>
        public System.Data.DataTable dtReports;
        /// <summary>
        /// Dataset of the world
        /// </summary>
        public System.Data.DataSet dsWorldData;


        /// <summary>
        /// The loading form is created and shown on its own thread and is closed on that thread.
        /// </summary>
        private loading frmLoadingForm;
        /// <summary>
        /// Replaced on each ShowLoadingForm call; init and DownloadAndLoadInData abort and join
        /// whichever thread it holds at that time.
        /// </summary>
        private System.Threading.Thread thrLoadingFormThread;
        #endregion

        #region CTOR & INIT
        /// <summary>
        /// Identifies the world and creates data tables for the world
        /// </summary>
        /// <param name="name">World Name</param>
        /// <param name="type">World Type</param>
        public World(string name, int type)
        {
            // If GetServerName returned "srv" for the type and name were "w3", the folder would be
            // Documents\TW++ Saved Files\srv.w3 and the file srv.w3\w3.xml, so worlds with the
            // same name on different servers stay apart.
            string worldPrefix = WindowsApplication4.Common.GetServerName(type)+ ".";
            this.fileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\TW++ Saved Files\\" + worldPrefix + name + "\\" + name + ".xml";

            // CreateDirectory does nothing when the folder already exists, so this can run on
            // every start; WriteXml in DownloadData needs the folder to be there.
            System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\TW++ Saved Files\\" + worldPrefix + name);
            this.Units = new System.Collections.Generic.SortedDictionary<string, Unit>();
	    // Name keeps the bare world name, without the server prefix used for the path.
	    this.Name = name;
        }
        /// <summary>
        /// Initializes and loads the server data
        /// </summary>
        public void init()
        {
            // The tables must exist before ReadXml, because IgnoreSchema discards the schema
            // stored in the file and only fills existing columns, so column types always come from
            // CreateTables.
            this.CreateTables();
            if (System.IO.File.Exists(fileName))
            {
                ShowLoadingForm();
                try
                {
                    // The file carries the inline schema written by DownloadData; IgnoreSchema
                    // skips it, and file data that does not fit the tables built above is dropped.
                    dsWorldData.ReadXml(fileName, System.Data.XmlReadMode.IgnoreSchema);
                    // Keys and relations are set only after the rows are in, so EnableConstraints
                    // can first remove rows that would break them.
                    EnableConstraints();
                }
                catch (Exception ex)
                {
                    // The error is shown but not rethrown, so init returns normally with whatever
                    // rows were read; if EnableConstraints did not finish, the keys that Player
                    // and Village(x, y) depend on may be absent.
                    WindowsApplication4.error frmError = new error();
                    frmError.textBox1.Text = ex.Message +"\n" +ex.StackTrace;
                    frmError.ShowDialog();
                }
		// Resets the wait cursor on the calling thread once reading is over, whether or not it
		// failed.
		Cursor.Current = Cursors.Default;
                try
                {
                    // A form that is up is closed on its own thread, which ends its message loop.
                    // Abort may throw if the thread has already ended; the exception is ignored on
                    // purpose.
                    if (frmLoadingForm != null && frmLoadingForm.IsHandleCreated)
                        frmLoadingForm.Invoke(new MethodInvoker(frmLoadingForm.Close));
                    thrLoadingFormThread.Abort();
                    thrLoadingFormThread.Join();
                }
                catch { }
                // The form is still null when the data was read before its thread made it, and
                // already closed when its thread got to show it.
                if (frmLoadingForm != null)
                    frmLoadingForm.Close();
            }
            else
            {
                // Without a file the user must agree to download. Both a No answer and a failed
                // download throw NoDownloadDataException, so the caller never gets an empty world
                // from this path.
                if (System.Windows.Forms.MessageBox.Show(
                    "Welcome to TW++." +
                    "\n\n" +
                    "TW++ downloads world data from tribal wars server to your computer." +
                    "\n\n" +
                    "No data file has been found which means you need to download the data from the server." +
                    "\n\n" +
                    "Approximatelly 7MB of data will be downloaded so depending on your internet connection, this can take several minutes" +
                    "\n\n" +
                    "Are you ready to download? if you choose no, application will exit",
                    "Welcome to TW++! You need to download world data",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Because the file does not exist yet, DownloadData skips its once-an-hour
                    // check here. It returns false only when the user gives up after repeated
                    // failures.
                    if (DownloadData() == false)
                        throw new NoDownloadDataException();
                }
                else
                {
                    throw new NoDownloadDataException();
                }
            }

        }

        #endregion

        #region DATA MANIPULATION
        /// <summary>
        /// Creates Empty Data set and data tables retaining the relations between them
        /// </summary>
        private void CreateTables()
        {
            #region Completing the Players Table
            // The order in which columns are added defines every Index constant in CONSTS, and
            // DownloadAndLoadInData adds split lines by position. Adding or moving a column
            // therefore shifts those constants and the mapping from file fields.
            dtPlayers = new System.Data.DataTable("Players");

            dtPlayers.Columns.Add("ID", System.Type.GetType("System.Int32"));
            dtPlayers.Columns.Add("name", System.Type.GetType("System.String"));
            dtPlayers.Columns.Add("ally", System.Type.GetType("System.Int32"));
            dtPlayers.Columns.Add("v", System.Type.GetType("System.Int32"));
            dtPlayers.Columns.Add("p", System.Type.GetType("System.Int32"));
            dtPlayers.Columns.Add("r", System.Type.GetType("System.Int32"));
            #endregion
            #region Completing the villages Table
            dtVillages = new System.Data.DataTable("Villages");
            dtVillages.Columns.Add("ID", System.Type.GetType("System.Int32"));
            dtVillages.Columns.Add("name", System.Type.GetType("System.String"));
            dtVillages.Columns.Add("x", System.Type.GetType("System.Int32"));
            dtVillages.Columns.Add("y", System.Type.GetType("System.Int32"));
            dtVillages.Columns.Add("tribe", System.Type.GetType("System.Int32"));
            dtVillages.Columns.Add("p", System.Type.GetType("System.Int32"));
            dtVillages.Columns.Add("r", System.Type.GetType("System.Int32"));
            #endregion
            #region Completing the tribe Table
            dtTribes = new System.Data.DataTable("Tribes");
            dtTribes.Columns.Add("ID", System.Type.GetType("System.Int32"));
            dtTribes.Columns.Add("name", System.Type.GetType("System.String"));
            dtTribes.Columns.Add("tag", System.Type.GetType("System.String"));
            dtTribes.Columns.Add("m", System.Type.GetType("System.Int32"));
            dtTribes.Columns.Add("v", System.Type.GetType("System.Int32"));
            dtTribes.Columns.Add("p", System.Type.GetType("System.Int32"));
            dtTribes.Columns.Add("ap", System.Type.GetType("System.Int32"));
            dtTribes.Columns.Add("r", System.Type.GetType("System.Int32"));
            #endregion
            #region Completing the reports Table
            // Reports are never downloaded; their rows come only from AddReport, from the saved
            // file, or from the copy DownloadData carries over.
            dtReports = new System.Data.DataTable("Reports");
            dtReports.Columns.Add("VillageID", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("LastCheckedOn", System.Type.GetType("System.DateTime"));
            dtReports.Columns.Add("ReportFrom", System.Type.GetType("System.String"));
            dtReports.Columns.Add("ReportOn", System.Type.GetType("System.DateTime"));
            dtReports.Columns.Add("in_sp", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("in_sw", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("in_axe", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("in_scout", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("in_lc", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("in_hc", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("in_ram", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("in_cat", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("in_noble", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("out_sp", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("out_sw", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("out_axe", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("out_scout", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("out_lc", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("out_hc", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("out_ram", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("out_cat", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("out_noble", System.Type.GetType("System.Int32"));
            dtReports.Columns.Add("wall", System.Type.GetType("System.Int32"));
            #endregion
            #region Completing the dataset
            // Each call makes a new DataSet, so keys and relations from an earlier
            // EnableConstraints do not carry over and can be added again.
            dsWorldData = new System.Data.DataSet();
            // With CaseSensitive set, string comparisons in Select and in the name and tag keys
            // respect case: tags that differ only in case are distinct, and Player(name) needs the
            // exact case.
            dsWorldData.CaseSensitive = true;
            // The relations added in EnableConstraints can only join tables that belong to this
            // same DataSet.
            dsWorldData.Tables.Add(dtPlayers);
            dsWorldData.Tables.Add(dtVillages);
            dsWorldData.Tables.Add(dtTribes);
            dsWorldData.Tables.Add(dtReports);
            #endregion

        }
        /// <summary>
        /// adds found villages report details to local database
        /// </summary>
        /// <param name="vill">village</param>
        /// <param name="dr">details</param>
        public void AddReport(Village vill, System.Data.DataRow dr)
        {
            // The 23 values match the 23 report columns. VillageID takes vill.ID, LastCheckedOn
            // takes the current time, and each dr[k] for k from 1 to 21 lands in column k + 1,
            // e.g. dr[1] in ReportFrom, dr[3] in in_sp and dr[21] in wall; dr[0] is not used.
            dtReports.Rows.Add(
                vill.ID,
                System.DateTime.Now,
                dr[1],
                dr[2],
                dr[3],
                dr[4],
                dr[5],
                dr[6],
                dr[7],
                dr[8],
                dr[9],
                dr[10],
                dr[11],
                dr[12],
                dr[13],
                dr[14],
                dr[15],
                dr[16],
                dr[17],
                dr[18],
                dr[19],
                dr[20],
                dr[21]
                );
            // Commits the new row as unchanged. Within this class the file is written only by
            // DownloadData, so the report reaches disk only when that runs.
            dtReports.AcceptChanges();
        }
        /// <summary>
        /// Assigns relations between data. if such relations are not assigned, then main data classes such as 
        /// Village or player are not able to access their data properly
        /// </summary>
        private void EnableConstraints()
        {
            // The order matters. The name and coordinate keys are set first, bad rows are then
            // removed, tribe 0 is ensured, changes are accepted, and only then come the tag key
            // and the relations. Adding a relation creates a unique constraint on the parent
            // column and a foreign key on the child, and it throws if the existing rows already
            // break them.
            try
            {
                // Setting a primary key checks the existing rows, so duplicate player names or
                // duplicate village coordinates throw here, before the clean-up below runs, and
                // the exception goes to the caller.
                dtPlayers.PrimaryKey = new System.Data.DataColumn[] { dtPlayers.Columns[WindowsApplication4.World.CONSTS.PlayersTable.Columns.NameIndex] };
                dtVillages.PrimaryKey = new System.Data.DataColumn[] { dtVillages.Columns[WindowsApplication4.World.CONSTS.VillagesTable.Columns.XIndex], dtVillages.Columns[WindowsApplication4.World.CONSTS.VillagesTable.Columns.YIndex] };
                System.Data.DataRow[] drsInDatabase;
                List<System.Data.DataRow> remove = new System.Collections.Generic.List<System.Data.DataRow>();
                //identify tribes not existing in tribes list
                foreach (System.Data.DataRow dr in dtTribes.Rows)
                {
                    // Doubling quotes keeps a tag containing an apostrophe a valid string literal
                    // in the filter. A tag found more than once gives a count above one, so every
                    // copy is removed, not just the extras: for tags AB, AB and CD, both AB rows
                    // go and CD stays.
                    drsInDatabase = dtTribes.Select(WindowsApplication4.World.CONSTS.TribesTable.Columns.TagName + "= '" + dr[WindowsApplication4.World.CONSTS.TribesTable.Columns.TagIndex].ToString().Replace("'", "''") + "'");
                    if (drsInDatabase.Length != 1)
                        remove.Add(dr);
                }

                //IDENTIFY PLAYERS NOT EXISTING IN TRIBE LIST
                foreach (System.Data.DataRow dr in dtPlayers.Rows)
                {
                    // An ally value of "0" means the player has no tribe and is not checked; any
                    // other value must match exactly one tribe ID.
                    if (dr[WindowsApplication4.World.CONSTS.PlayersTable.Columns.AllyIndex].ToString() != "0")
                    {
                        drsInDatabase = dtTribes.Select(WindowsApplication4.World.CONSTS.TribesTable.Columns.IDName + "=" + dr[WindowsApplication4.World.CONSTS.PlayersTable.Columns.AllyIndex].ToString());
                        // ExistsInRemove makes the clean-up cascade: a player whose only tribe was
                        // removed for a duplicate tag is removed as well.
                        if (drsInDatabase.Length != 1 || ExistsInRemove(remove, drsInDatabase))
                            remove.Add(dr);
                    }
                }
                //identify villages not truelly existing in village list
                foreach (System.Data.DataRow dr in dtVillages.Rows)
                {
                    // The village's tribe column is matched against player IDs. Villages with 0
                    // there match the placeholder player 0 that DownloadAndLoadInData adds, and
                    // villages whose player was removed above are removed too.
                    drsInDatabase = dtPlayers.Select(WindowsApplication4.World.CONSTS.PlayersTable.Columns.IDName + " = " + dr[WindowsApplication4.World.CONSTS.VillagesTable.Columns.TribeIndex].ToString());
                    if (drsInDatabase.Length != 1 || ExistsInRemove(remove, drsInDatabase))
                        remove.Add(dr);
                }
                //clean from errors
                if (remove.Count != 0)
                {
                    // The dialog gets the full list, tribes first, then players, then villages,
                    // before anything is deleted; the rows are deleted after it closes, and the
                    // AcceptChanges calls below take them out of the tables.
                    frmIntegrityFix frmFix = new frmIntegrityFix(remove);
                    frmFix.ShowDialog();
                    foreach (System.Data.DataRow dr in remove)
                        dr.Delete();
                }


                // Tribe 0 is added only when no row has ID 0, so players with ally 0 always have a
                // parent in TribesToPlayers. After a download the placeholder from
                // DownloadAndLoadInData already exists and this is skipped.
                if (dtTribes.Select(
                    WindowsApplication4.World.CONSTS.TribesTable.Columns.IDName + "= 0").Length == 0)
                {

                    // The eight values match the eight tribe columns.
                    dtTribes.Rows.Add(0, "No Allay", "NoAllay", 0, 0, 0, 0, 0);
                }
                dtPlayers.AcceptChanges();
                dtTribes.AcceptChanges();
                dtVillages.AcceptChanges();


                // The tag key is set only after duplicate tags are removed, because setting it on
                // duplicates would throw.
                dtTribes.PrimaryKey = new System.Data.DataColumn[] { dtTribes.Columns[WindowsApplication4.World.CONSTS.TribesTable.Columns.TagIndex] };


                // The unique constraint made on the players ID column means duplicate player IDs
                // throw here, and every village's tribe value must exist as a player ID.
                dsWorldData.Relations.Add(
                    "PlayersToVillages",
                    dtPlayers.Columns[WindowsApplication4.World.CONSTS.PlayersTable.Columns.IDIndex],
                    dtVillages.Columns[WindowsApplication4.World.CONSTS.VillagesTable.Columns.TribeIndex]);
                dsWorldData.Relations.Add(
                    "TribesToPlayers",
                    dtTribes.Columns[WindowsApplication4.World.CONSTS.TribesTable.Columns.IDIndex],
                    dtPlayers.Columns[WindowsApplication4.World.CONSTS.PlayersTable.Columns.AllyIndex]);
                // Every report must point at an existing village ID or this Add throws, which is
                // why DownloadData imports stored reports only after this point and only for
                // villages that still exist.
                dsWorldData.Relations.Add(
                    "VillagesToReports",
                    dtVillages.Columns[WindowsApplication4.World.CONSTS.VillagesTable.Columns.IdIndex],
                    dtReports.Columns[WindowsApplication4.World.CONSTS.ReportsTable.Columns.VillageIDIndex]);

                dtVillages.AcceptChanges();
                dtTribes.AcceptChanges();

            }
            catch (Exception ex)
            {
                // Any failure goes to the caller: init shows it in the error form, and
                // DownloadData shows it and throws again.
                throw ex;
            }
        }
        /// <summary>
        /// This function is used with integrity check
        /// </summary>
        private bool ExistsInRemove(List<System.Data.DataRow> remove, System.Data.DataRow[] drs)
        {
            // List.IndexOf uses DataRow equality, which for rows means the same row object, and it
            // scans the whole list, so each check costs time in proportion to the number of rows
            // marked so far.
            foreach (System.Data.DataRow dr in drs)
                if (remove.IndexOf(dr) >= 0)
                    return true;
            return false;
        }

        /// <summary>
        /// Returns null when no player has that exact name. Find takes a single value because the
        /// key has only the name column.
        /// </summary>
        public Player Player(string name)
        {
            // Find uses the name primary key and so needs EnableConstraints to have run.
            System.Data.DataRow dr = dtPlayers.Rows.Find(name);
            if (dr == null)
                return null;
            return new Player(dr);
        }



        /// <summary>
        /// No key exists on tribe ID, so Select is used and the first match is returned, or null
        /// when none; ID 0 returns the placeholder tribe.
        /// </summary>
        public Tribe GetTribe(int tribeID)
        {
            System.Data.DataRow[] drs = dtTribes.Select("ID=" + tribeID.ToString());
            if (drs.Length == 0)
                return null;
            return new Tribe(drs[0]);
        }
        /// <summary>
        /// Another name for Player(name), with the same null result when the name is not found.
        /// </summary>
        public Player GetPlayer(string playerName)
        {
            return this.Player(playerName);
        }
        #endregion
        #region USED OFTEN
        /// <summary>
        /// Gets the village at X Y
        /// </summary>
        /// <param name="x">X</param>
        /// <param name="y">Y</param>
        /// <returns>Village object. null if none</returns>
        public Village Village(int x, int y)
        {
            // Needs the X, Y key set in EnableConstraints; the array order has to match the key
            // column order.
            System.Data.DataRow dr = dtVillages.Rows.Find(new object[] { x, y });
            // Null means no village at those coordinates.
            if (dr == null)
                return null;
            return new Village(dr);
        }
        /// <summary>
        /// Gets the village with a given ID
        /// </summary>
        /// <param name="id">Village ID</param>
        /// <returns>Village object. null if none</returns>
        public Village Village(int id)
        {
            // Village IDs have no key, so the table is filtered instead; for id 42 the filter
            // reads ID = '42' and the first matching row is used.
            System.Data.DataRow[] drs = dtVillages.Select(WindowsApplication4.World.CONSTS.VillagesTable.Columns.IdName + " = '" + id.ToString() + "'");
            if (drs == null || drs.Length == 0)
                return null;
            return new Village(drs[0]);
        }
        #endregion
        #region DATA DOWNLOAD
        /// <summary>
        /// Set to true when DownloadData returns true without downloading, so callers can tell that
        /// case from a real download. Nothing here sets it back to false.
        /// </summary>
        public Boolean downloadCanceled = false;

        /// <summary>
        /// Download all world data
        /// </summary>
        public bool DownloadData()
        {
            /* A flag to indicate tries count*/
            int count = 0;
            // Collects the message and stack trace of every failed try, so the log shown on Cancel
            // covers all of them.
            string strErrorMsg = String.Empty;
            // Arguments are days, hours, minutes, seconds and milliseconds, so this is one hour.
            TimeSpan minimumHour = new System.TimeSpan(0, 1, 0, 0, 0);
            if (System.IO.File.Exists(fileName))
            {
                // The file's last write time stands for the last download. A file written 3 hours
                // 40 minutes ago passes the check and the prompt says 3 hours after Math.Floor;
                // one written 45 minutes ago is refused.
                DateTime lastDownload = System.IO.File.GetLastWriteTime(fileName);
                TimeSpan timeSince = System.DateTime.Now - lastDownload;
                if (timeSince > minimumHour)
                {
                    if (MessageBox.Show
                        ("You are about to download the latest world 3 data from server." + System.Environment.NewLine + System.Environment.NewLine +
                        "Approximatelly 7MB of data will be downloaded so depending on your internet connection, this can take several minutes" + System.Environment.NewLine + System.Environment.NewLine +
                        "Last time you downloaded the data was " + Math.Floor(timeSince.TotalHours).ToString() + " hours ago." +
                        "\n\nTribalWars team strongly suggest you do not downloaddata more then once an hour" +
                        "\n\nWould you like to continue?"
                        , "Download", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        downloadCanceled = true;
                        // Returns true even though nothing was downloaded; only downloadCanceled
                        // shows the difference.
                        return true;
                    }
                }
                else
                {
                    MessageBox.Show("Tribal Wars team has asked us not to allow downloading data more then once per hour due to server load. Please download in a little while.");
                    downloadCanceled = true;
                    return true;
                }
            }
            // Reports are not part of the download; the stored ones are kept for the villages that
            // are still there, since a report without its village breaks VillagesToReports.
            System.Data.DataTable storedReports = dtReports;
            while (true)
            {
                try
                {
                    // dtReports still refers to the old table at this point, and CreateTables
                    // replaces it, so storedReports keeps the old rows. Each try rebuilds the
                    // tables, so rows left by a failed try are thrown away.
                    CreateTables();
                    DownloadAndLoadInData();
                    count = 0;
                    break;
                }
                catch (Exception ex)
                {
                    // The first failure shows a message and opens Options, then retries. Later
                    // failures ask the user: OK retries after Options, and Cancel shows the log
                    // and returns false. Failing twice and pressing Cancel gives a log with Try #1
                    // and Try #2.
                    count++;
                    strErrorMsg += "----------- Try #" + count.ToString() + "------" + System.Environment.NewLine;
                    strErrorMsg += ex.Message + System.Environment.NewLine + System.Environment.NewLine + ex.StackTrace + System.Environment.NewLine + System.Environment.NewLine;
                }

                if (count == 1)
                {
                    MessageBox.Show(
"We are having trouble downloading data." + System.Environment.NewLine + System.Environment.NewLine +
"This could be due to temporary network failure but it can also mean that you need to configure your network settings." + System.Environment.NewLine + System.Environment.NewLine +
"Click OK and then network settings windows will be launched. Ensure all information is correct, click Save and we will attempt download again." + System.Environment.NewLine + System.Environment.NewLine,
"Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    WindowsApplication4.Options o = new WindowsApplication4.Options();
                    o.ShowDialog();
                    continue;

                }
                if (count > 1)
                {
                    DialogResult drAns = MessageBox.Show(
"We continue experiencing trouble downloading data." + System.Environment.NewLine + System.Environment.NewLine +
"Would you like to examine the network settings and try download again?" + System.Environment.NewLine + System.Environment.NewLine +
"Click OK and then network settings windows will be launched." + System.Environment.NewLine + System.Environment.NewLine +
"Click Cancel to abort and display an error log. Please email this error log to support" + System.Environment.NewLine + System.Environment.NewLine,
"Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    if (drAns == DialogResult.OK)
                    {
                        WindowsApplication4.Options o = new WindowsApplication4.Options();
                        o.ShowDialog();
                        continue;
                    }
                    else
                    {
                        error frmError = new error();
                        frmError.textBox1.Text = strErrorMsg;
                        frmError.ShowDialog();
                        return false;

                    }
                }

            }
            try
            {
                // Relations and keys go on the new tables first, so each imported report is
                // checked against VillagesToReports. Reports whose village is gone are skipped,
                // and the cast expects every stored VillageID to be set.
                EnableConstraints();
                if (storedReports != null)
                    foreach (System.Data.DataRow dr in storedReports.Rows)
                        if (Village((int)dr[WindowsApplication4.World.CONSTS.ReportsTable.Columns.VillageIDIndex]) != null)
                            dtReports.ImportRow(dr);
                // WriteSchema stores the schema with the data, and init reads it back with
                // IgnoreSchema. The write also sets the file time that the next one-hour check
                // uses.
                dsWorldData.WriteXml(fileName, System.Data.XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                error frmError = new error();
                frmError.textBox1.Text = ex.Message + "\n" + ex.StackTrace;
                frmError.ShowDialog();
                // After the error is shown the exception is thrown again, so the caller also
                // learns that saving failed.
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// DataTable cannot turn an empty string into an Int32, so null or empty fields become "0"
        /// before the row is added; other text is left unchanged.
        /// </summary>
        public void ValidateInt(ref string IntValueAsString)
        {
            if (string.IsNullOrEmpty(IntValueAsString))
                IntValueAsString = "0";
        }
        /// <summary>
        /// Does the more complex job of downloading the data and putting it into the class
        /// </summary>
        private void DownloadAndLoadInData()
        {

            string strLine;
            string[] strData;
            System.IO.StreamReader srStream = null;
            // The loading form runs for the whole download; the finally block below stops it on
            // success and on failure.
            ShowLoadingForm();
            try
            {
                WindowsApplication4.CHttpEngine objWeb = new CHttpEngine();
                
                // The URL comes from the ally setting that setServerLink fills. Each line is split
                // on commas before its name and tag fields are URL-decoded, so an encoded comma
                // inside a name cannot split the line. A line must not have more fields than the
                // eight tribe columns.
                srStream = objWeb.GETData(Properties.Settings.Default.ally, "");
                while ((strLine = srStream.ReadLine()) != null)
                {
                    strData = strLine.Split(',');
                    strData[1] = System.Web.HttpUtility.UrlDecode(strData[1]);
                    strData[2] = System.Web.HttpUtility.UrlDecode(strData[2]);
                    dtTribes.Rows.Add(strData);
                }//while
                // Placeholder tribe 0 for players without a tribe; EnableConstraints adds one only
                // when no ID 0 exists.
                dtTribes.Rows.Add(0, "", "", 0, 0, 0, 0, 0);
                // Nulling the reader after each Close keeps the finally block from closing it a
                // second time.
                srStream.Close();
                srStream = null;


                // Lines from the URL in the tribe setting become player rows. ID, ally, v, p and r
                // are made numeric, and the name at index 1 is decoded.
                srStream = objWeb.GETData(Properties.Settings.Default.tribe, "");
                while ((strLine = srStream.ReadLine()) != null)
                {
                    strData = strLine.Split(',');
                    strData[1] = System.Web.HttpUtility.UrlDecode(strData[1]);
                    ValidateInt(ref strData[0]);
                    ValidateInt(ref strData[2]);
                    ValidateInt(ref strData[3]);
                    ValidateInt(ref strData[4]);
                    ValidateInt(ref strData[5]);
                    dtPlayers.Rows.Add(strData);

                }//while
                // Placeholder player 0, six values for six columns. Villages with 0 in their tribe
                // column match this one player in EnableConstraints and in PlayersToVillages.
                dtPlayers.Rows.Add(0, "", 0, 0, 0, 0);

                srStream.Close();
                srStream = null;
                //VILLAGE DATA

                srStream = objWeb.GETData(Properties.Settings.Default.village, "");

                // Each village line gives ID, name, x, y, tribe, p and r. All fields but the name
                // go into Int32 columns, so each of them passes through ValidateInt.
                while ((strLine = srStream.ReadLine()) != null)
                {
                    strData = strLine.Split(',');

                    strData[1] = System.Web.HttpUtility.UrlDecode(strData[1]);
                    ValidateInt(ref strData[0]);
                    ValidateInt(ref strData[2]);
                    ValidateInt(ref strData[3]);
                    ValidateInt(ref strData[4]);
                    ValidateInt(ref strData[5]);
                    ValidateInt(ref strData[6]);

                    dtVillages.Rows.Add(strData);
                }
                srStream.Close();
                srStream = null;
            }
            finally
            {

                // Reached with an open reader only when an exception came up while reading, so the
                // connection is closed before the exception goes on to DownloadData's retry loop.
                if (srStream != null)
                    srStream.Close();
                try
                {
                    // A form that is up is closed on its own thread; Abort and Join stop the form
                    // thread. If the thread has already ended the exception is ignored.
                    if (frmLoadingForm != null && frmLoadingForm.IsHandleCreated)
                        frmLoadingForm.Invoke(new MethodInvoker(frmLoadingForm.Close));
                    thrLoadingFormThread.Abort();
                    thrLoadingFormThread.Join();
                }
                catch { }
            }
        }
        #endregion
        #region DOWNLOAD HELPERS
        internal void setServerLink(string serverLink)
        {
            // Only appends the three file names to the link and stores them in the settings; it
            // has to run before DownloadData for the download to reach the right server.
            WindowsApplication4.Properties.Settings.Default.ally = serverLink + "/ally.txt.gz";
            WindowsApplication4.Properties.Settings.Default.village = serverLink + "/village.txt.gz";
            WindowsApplication4.Properties.Settings.Default.tribe = serverLink + "/tribe.txt.gz";

        }

        private void ShowLoadingForm()
        {
            // Each call starts a new thread. The thread field is overwritten, so only the latest
            // thread can be aborted by init or DownloadAndLoadInData.
            this.thrLoadingFormThread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowLoadingFormThread));
            this.thrLoadingFormThread.Start();
        }
        private void ShowLoadingFormThread()
        {
            // The form is reused unless it has been disposed. Closing a form shown by
            // Application.Run disposes it, so a later call normally builds a new one.
            if (this.frmLoadingForm == null || this.frmLoadingForm.IsDisposed)
                this.frmLoadingForm = new loading();
            try
            {
                // Run gives the form a message loop on this thread, so it paints until closed.
                Application.Run(this.frmLoadingForm);
            }
            finally
            {
                // An Abort ends the loop; the form is then closed here, on the thread that made it.
                this.frmLoadingForm.Close();
            }
        }

        #endregion
    }
}
