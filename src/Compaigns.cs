/*
 * Keeps campaigns, their targets and each target's attacks in one DataSet of three related tables,
 * loaded from and saved to an XML file chosen by the current world and server settings. The
 * Compaigns constructor builds the schema and then reads the file, so the tables exist before any
 * data arrives. Compaign, and the Target objects it hands out, are thin wrappers that read and
 * write rows in the shared tables, so their edits show up in AreThereChanges until Save writes the
 * file and accepts them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace WindowsApplication4
{
    public class Compaigns
    {
        private List<Compaign> compaigns;

        /// <summary>
        /// Index and name constants for the tables built in the Compaigns constructor; each index
        /// must match the order of the Columns.Add calls there, because rows are read and written
        /// by position.
        /// </summary>
        public class CONSTS
        {
            public class dtCompaigns
            {
                public class Columns
                {
                    public static int CompaignIDIndex = 0;
                    public static int NameIndex = 1;
                    public static int DescriptionIndex = 2;
                }
            }
            public class dtTargets
            {
                public class Columns
                {
                    public static int TargetIDIndex = 0;
                    public static int CompaignIDIndex = 1;
                    public static int VillageIDIndex = 2;
                    public static int DescriptionIndex = 3;
                    public static int LaunchedIndex = 4;
                }
            }

            public class dtAttacks
            {
                public class Columns
                {
                    public static int AttackIDIndex = 0;
                    public static int TargetIDIndex = 1;
                    public static string TargetIDName = "TargetID";
                    public static int AttackingVillageIDIndex = 2;
                    public static int UnitIndex = 3;
                    public static int DescriptionIndex = 4;
                    public static int PriorityIndex = 5;
                    public static string PriorityName = "Priority";
                    public static int TimeLaunchedIndex = 6;
                    public static string TimeLaunchedName = "TimeLaunched";
                    public static int AttackLaunchedIndex = 7;
                }
            }

            public class Relations
            {
                public static string CompaignToTarget = "CompaignToTarget";
                public static string TargetToAttack = "TargetToAttack";
            } 
            /// <summary>
            /// Builds the save path under the user's Personal folder as
            /// "&lt;server&gt;.World&lt;world&gt;\Compagin&lt;world&gt;.xml"; for example, world 5
            /// on a server named S gives ...\S.World5\Compagin5.xml.
            /// </summary>
            public static String File
            {
                get
                {
                    String worldFolder = "World" + WindowsApplication4.Properties.Settings.Default.world;
                    String fileName = "Compagin" + WindowsApplication4.Properties.Settings.Default.world;
                    String server = Common.GetServerName(WindowsApplication4.Properties.Settings.Default.Servertype) + ".";
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\TW++ Saved Files\\" + server + worldFolder + @"\" + fileName + @".xml";
                }
            }

        }
        /// <summary>
        /// The constructor fills these, and Compaign and its targets read and write the tables
        /// directly.
        /// </summary>
        public DataSet dsCompaign;
        public DataTable dtCompaigns, dtTargets, dtAttacks;

        public Compaigns()
        {
            dsCompaign = new DataSet();
            dtCompaigns = new System.Data.DataTable("Compaigns");
            var colCompaignID = dtCompaigns.Columns.Add("CompaignID", Type.GetType("System.Int32"));
            colCompaignID.AllowDBNull = false;
            colCompaignID.AutoIncrement = true;
            // New IDs count down from -10 (-10, -11, -12, ...), so the DataTable assigns each new
            // row its own negative key.
            colCompaignID.AutoIncrementSeed = -10;
            colCompaignID.AutoIncrementStep = -1;
            dtCompaigns.Columns.Add("Name", Type.GetType("System.String"));
            dtCompaigns.Columns.Add("Description", Type.GetType("System.String"));
            dtTargets = new System.Data.DataTable("Targets");
            var colTargetID = dtTargets.Columns.Add("TargetID", Type.GetType("System.Int32"));
            colTargetID.AllowDBNull = false;
            colTargetID.AutoIncrement = true;
            colTargetID.AutoIncrementSeed = -10;
            colTargetID.AutoIncrementStep = -1;
            dtTargets.Columns.Add("CompaignID", Type.GetType("System.Int32"));
            dtTargets.Columns.Add("VillageID", Type.GetType("System.Int32"));
            dtTargets.Columns.Add("Description", Type.GetType("System.String"));
            var colLaunched = dtTargets.Columns.Add("Launched", Type.GetType("System.Boolean"));
            // Rows added without a Launched value get false.
            colLaunched.DefaultValue = false;
            dtAttacks = new DataTable("Attacks");
            var colAttackID = dtAttacks.Columns.Add("AttackID", Type.GetType("System.Int32"));
            colAttackID.AllowDBNull = false;
            colAttackID.AutoIncrement = true;
            colAttackID.AutoIncrementSeed = -10;
            colAttackID.AutoIncrementStep = -1;
            dtAttacks.Columns.Add("TargetID", Type.GetType("System.Int32"));
            dtAttacks.Columns.Add("AttackingVillageID", Type.GetType("System.Int32"));
            dtAttacks.Columns.Add("Unit", Type.GetType("System.String"));
            dtAttacks.Columns.Add("Description", Type.GetType("System.String"));
            dtAttacks.Columns.Add("Priority", Type.GetType("System.Int32"));
            var colTimeLaunched = dtAttacks.Columns.Add("TimeLaunched", Type.GetType("System.DateTime"));
            // DateTime.MinValue in TimeLaunched stands for an attack with no launch time recorded.
            colTimeLaunched.DefaultValue = DateTime.MinValue;
            var colAttackLaunched = dtAttacks.Columns.Add("AttackLaunched", Type.GetType("System.Boolean"));
            colAttackLaunched.DefaultValue = false;
            dsCompaign.Tables.Add(dtCompaigns);
            dsCompaign.Tables.Add(dtTargets);
            dsCompaign.Tables.Add(dtAttacks);
            dtCompaigns.PrimaryKey = new DataColumn[] { dtCompaigns.Columns[CONSTS.dtCompaigns.Columns.CompaignIDIndex] };
            dtTargets.PrimaryKey = new DataColumn[] { dtTargets.Columns[CONSTS.dtTargets.Columns.TargetIDIndex] };
            dtAttacks.PrimaryKey = new DataColumn[] { dtAttacks.Columns[CONSTS.dtAttacks.Columns.AttackIDIndex] };
            // With these relations, a target row's CompaignID must match an existing campaign and
            // an attack's TargetID an existing target; GetChildRows in Compaign.Targets follows
            // the first one.
            dsCompaign.Relations.Add("CompaignToTarget", dtCompaigns.Columns[CONSTS.dtCompaigns.Columns.CompaignIDIndex], dtTargets.Columns[CONSTS.dtTargets.Columns.CompaignIDIndex]);
            dsCompaign.Relations.Add("TargetToAttack", dtTargets.Columns[CONSTS.dtTargets.Columns.TargetIDIndex], dtAttacks.Columns[CONSTS.dtAttacks.Columns.TargetIDIndex]);
            if (File.Exists(CONSTS.File))
            {
                try
                {
                    // IgnoreSchema loads only data whose element names match the tables and
                    // columns defined above, so the file cannot change the schema.
                    dsCompaign.ReadXml(CONSTS.File, System.Data.XmlReadMode.IgnoreSchema);
                }
                catch (Exception ex)
                {
                    // A load failure is shown with its stack trace and construction continues,
                    // keeping whatever rows were read before the error.
                    error frmError = new error();
                    frmError.textBox1.Text = ex.Message + "\n" + ex.StackTrace;
                    frmError.ShowDialog();
                }
            }
            // Marks the loaded rows unchanged, so AreThereChanges is false right after loading.
            dsCompaign.AcceptChanges();
        }

        public Compaign this[String name]
        {
            get
            {
                // Single quotes are doubled for the filter syntax, so "Bob's" becomes Name =
                // 'Bob''s', and null searches for the empty name. When several campaigns share a
                // name, the first match wins, and each call returns a new wrapper.
                DataRow[] foundRows = dtCompaigns.Select("Name = '" + (name ?? "").Replace("'", "''") + "'");
                if (foundRows.Length > 0)
                    return new Compaign(foundRows[0], this);
                else
                    return null;
            }
        }

        public Compaign this[int id]
        {
            get
            {
                // Find looks up the primary key, CompaignID, and returns null when there is no
                // match.
                DataRow foundRow = dtCompaigns.Rows.Find(id);
                if (foundRow != null)
                    return new Compaign(foundRow, this);
                else
                    return null;
            }
        }

        public List<Compaign> AllCompaigns
        {
            get
            {
                if (dtCompaigns.Rows.Count == 0)
                    return new List<Compaign>(0);
                // Rows.Count can include rows marked deleted, so this is only an initial capacity.
                // Select() with no filter returns current rows only, which keeps deleted campaigns
                // out of the list.
                List<Compaign> list = new List<Compaign>(dtCompaigns.Rows.Count);
                DataRow[] allRows = dtCompaigns.Select();
                foreach (DataRow compaign in allRows)
                {
                    list.Add(new Compaign(compaign, this));
                }
                return list;
            }
        }

        public Compaign Add(String name)
        {
            // Passing null for the auto-increment column lets the table assign the next negative
            // ID; the description starts empty.
            DataRow newRow = dtCompaigns.Rows.Add(null, name, "");

            return new Compaign(newRow, this);
        }
        public bool AreThereChanges
        {
            get
            {
                // True after any add, edit or delete since the last load or Save.
                return dsCompaign.HasChanges();
            }
        }
        public void Save()
        {
            // Writes the data without a schema, matching the IgnoreSchema read in the constructor.
            // AcceptChanges only runs if the write succeeds, and it then drops rows marked deleted
            // for good and clears AreThereChanges.
            dsCompaign.WriteXml(CONSTS.File);
            dsCompaign.AcceptChanges();
        }
    }

    class Help
    {
        /// <summary>
        /// Shows a modal help box explaining that an attack with a lower order number is meant to
        /// arrive before one with a higher number.
        /// </summary>
        public static void AttackPriority()
        {
            MessageBox.Show("Attack Order allow you to order attacks relative to each other.\nIf you want one attack to arrive prior to another attack, make sure the first attack has a lower attack order.\n\nExample:\nIf you want Attack A to arrive before Attack B, set Attack A to, say, 3, and attack B to anything over 3, say 99. \n\nIf you do not care for the order, then set the Attack Order to the same number as the other attacks\n\nThis is useful when, for example, you have a clearing attack that needs to arrive before any other attacks. And/or if you have a particular noble, in a noble train, that you want to arrive last. etc. ", "Help - Attack Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    public class Compaign
    {
        private DataTable dtTargets;
        private DataRow drCompaign;
        private Compaigns compaigns;

        public Target AddTarget(Village villageToAttack, string targetDescription)
        {
            // The null lets the table assign the next negative TargetID, and the campaign's own ID
            // links the row through CompaignToTarget. Launched is left to its default of false.
            DataRow newRow = compaigns.dtTargets.Rows.Add(null, drCompaign[Compaigns.CONSTS.dtCompaigns.Columns.CompaignIDIndex], villageToAttack.ID, targetDescription);

            return new Target(newRow, compaigns);
        }

        public Compaign(DataRow compaign, Compaigns compaigns)
        {
            drCompaign = compaign;
            this.compaigns = compaigns;
        }

        public String Name
        {
            get
            {
                return drCompaign[Compaigns.CONSTS.dtCompaigns.Columns.NameIndex].ToString();
            }
            set
            {
                drCompaign[Compaigns.CONSTS.dtCompaigns.Columns.NameIndex] = value;
            }
        }

        public List<Target> Targets
        {
            get
            {
                // Follows the CompaignToTarget relation; every call builds new Target wrappers.
                DataRow[] targets = drCompaign.GetChildRows(Compaigns.CONSTS.Relations.CompaignToTarget);
                if (targets.Length == 0)
                    return new List<Target>(0);
                List<Target> list = new List<Target>(targets.Length);
                foreach (DataRow target in targets)
                {
                    list.Add(new Target(target, compaigns));
                }
                return list;
            }
        }

        internal void Delete()
        {
            // Each target is deleted before the campaign row, so none is left pointing at a
            // deleted campaign. The rows stay in the tables, marked deleted, until Save accepts
            // the changes.
            foreach (Target target in Targets)
            {
                target.Delete();
            }
            drCompaign.Delete();
        }
    }
}
