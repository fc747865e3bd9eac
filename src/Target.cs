/*
 * Wraps one row of the campaign targets table and the attack rows linked to it, and works out a
 * launch timetable for those attacks. Attacks are read through the target-to-attack relation, and
 * a new list of Attack wrappers is built on every read. Scheduling builds a temporary timing table
 * and lays out landings one priority group at a time. It then shifts the whole plan so the
 * earliest launch falls on the requested time, or for land-time scheduling so the earliest landing
 * does. Finally it writes each launch time back to the matching row in the shared attacks table.
 */
using System.Collections.Generic;
using System.Data;
using System;
namespace WindowsApplication4
{
    public class Target
    {
        public class CONSTS
        {
            public class dtLaunchedAttacks
            {
                public class Columns
                {
                    /// <summary>
                    /// These indices follow the column order built in LaunchAttacks: 0 AttackID, 1
                    /// Priority, 2 Launch, 3 Duration, 4 LandTime. The fields are writable statics,
                    /// so changing one breaks every lookup into that table.
                    /// </summary>
                    public static int PriorityIndex = 1;
                    public static int LaunchIndex = 2;
                    public static int DurationIndex = 3;
                    public static int LandTimeIndex = 4;
                }
            }
        }


        private Village targetVillage;
        private DataRow drTarget;
        private Compaigns compaigns;
        /// <summary>
        /// Set from settings at the start of each Schedule method and read by ProcessFirstPriority
        /// and ProcessNthPriority. It stays zero until a Schedule method has run.
        /// </summary>
        private TimeSpan timeBetweenAttackLandings;
        public Target(DataRow target, Compaigns compaigns)
        {
            this.drTarget = target;
            this.compaigns = compaigns;
        }
        public Village TargetVillage
        {
            get
            {
                // The village is looked up once from the stored ID and cached. The lookup throws
                // if the current world has no village with that ID.
                if (targetVillage == null)
                {
                    targetVillage = Worlds.currentWorld.Village(Convert.ToInt32(drTarget[Compaigns.CONSTS.dtTargets.Columns.VillageIDIndex]));
                    if (targetVillage == null)
                    {
                        throw new Exception("Unexpected. Cannot find village ID ="+drTarget[Compaigns.CONSTS.dtTargets.Columns.VillageIDIndex].ToString());
                    }
                }
                return targetVillage;
            }
            set
            {
                // Clearing the cache makes the next get reload the village from the new ID. The
                // value must not be null, since its ID is read.
                targetVillage = null;
                drTarget[Compaigns.CONSTS.dtTargets.Columns.VillageIDIndex] = value.ID;

            }
        }
        public string Description
        {
            get
            {
                return drTarget[Compaigns.CONSTS.dtTargets.Columns.DescriptionIndex].ToString();
            }
            set
            {
                drTarget[Compaigns.CONSTS.dtTargets.Columns.DescriptionIndex] = value;
            }
        }
        public int ID
        {
            get
            {
                // The unboxing cast only succeeds when the column holds an Int32.
                return (int)drTarget[Compaigns.CONSTS.dtTargets.Columns.TargetIDIndex];
            }
        }
        public List<Attack> Attacks
        {
            get
            {
                // An Attack wrapper is made for each child row on every call, and the list is
                // empty when the target has no attacks.
                DataRow[] rows = AttackRows; 
                if (rows.Length == 0)
                {
                    return new List<Attack>(0);
                }

                List<Attack> attacks = new List<Attack>(rows.Length); 
                foreach (DataRow row in rows)
                {
                    attacks.Add(new Attack(row, this));
                }
                return attacks;
            }
        }
        public Attack FirstLandingAttack
        {
            get
            {
                // Sorting by priority puts the rows with the lowest priority number first.
                DataRow[] rows = compaigns.dtAttacks.Select(Compaigns.CONSTS.dtAttacks.Columns.TargetIDName + " = " + ID , Compaigns.CONSTS.dtAttacks.Columns.PriorityName +" ASC" , DataViewRowState.CurrentRows); 
                if (rows.Length > 0)
                {
                    Attack firstAttack = new Attack(rows[0], this); 
                    int priority = firstAttack.Priority; 
                    Attack attack; 
                    // Only the leading group that shares the first priority is scanned, and the
                    // loop stops at the first different priority. The strict comparison keeps the
                    // earlier row on a tie. For example, priorities 1, 1, 2 with land times 10:05,
                    // 10:02, 10:00 return the second row, and the third row is never compared.
                    for (int index = 1; index < rows.Length; index++)
                    {
                        attack = new Attack(rows[index], this); 
                        if (attack.Priority != priority)
                        {
                            break;
                        }
                        if (attack.LandTime < firstAttack.LandTime)
                        {
                            firstAttack = attack;
                        }
                    }
                    return firstAttack; 
                }
                else
                {
                    return null;
                }
            }
        }

        public Attack FirstAttackToBeLaunched
        {
            get
            {
                // The attack with the earliest TimeLaunched is returned, or null when no attack
                // row matches this target's ID.
                DataRow[] rows = compaigns.dtAttacks.Select(Compaigns.CONSTS.dtAttacks.Columns.TargetIDName + " = " + ID, Compaigns.CONSTS.dtAttacks.Columns.TimeLaunchedName + " ASC", DataViewRowState.CurrentRows);
                if (rows.Length > 0)
                {
                    return new Attack(rows[0], this);
                }
                else
                {
                    return null;
                }
            }
        }
        private DataRow[] AttackRows
        {
            get
            {
                // Attacks, LaunchAttacks, Delete, Copy and CancelAttack all reach the attacks
                // through this relation.
                return drTarget.GetChildRows(Compaigns.CONSTS.Relations.TargetToAttack);
            }
        }
        /// <summary>
        /// True when every attack of the target is launched, and when it has none.
        /// </summary>
        public bool AttacksLaunched_AllAttacksAway
        {
            get
            {
                bool allAttacksLaunched = true;
                foreach (Attack attack in Attacks)
                {
                    if (!attack.Launched)
                    {
                        allAttacksLaunched = false;
                        break;
                    }
                }
                return allAttacksLaunched;
            }
        }
        public bool AttacksLaunched
        {
            get
            {
                // This flag is stored on the target row and is separate from each attack's
                // Launched flag. The cast needs the column to hold a bool.
                return (bool)drTarget[Compaigns.CONSTS.dtTargets.Columns.LaunchedIndex];
            }
            set
            {
                drTarget[Compaigns.CONSTS.dtTargets.Columns.LaunchedIndex] = value; 
            }
        }
        public void ScheduleAttacks(DateTime launchTime)
        {
            // The setting is read as whole seconds, the fourth argument of TimeSpan(days, hours,
            // minutes, seconds). A value of 5 gives a 5s gap between consecutive landings. It must
            // be set before LaunchAttacks runs.
            timeBetweenAttackLandings = new TimeSpan(0, 0, 0, Convert.ToInt32(Properties.Settings.Default.LandTimeDifference)); 
            DataTable dtLaunchTimes = LaunchAttacks(launchTime);
            string selectStr = Compaigns.CONSTS.dtAttacks.Columns.TargetIDName + "=" + ID; 
            DataRow[] rowsToUpdate = compaigns.dtAttacks.Select(selectStr);
            DataRow rowUpdater;
            foreach (DataRow rowDestination in rowsToUpdate)
            {
                // The row is found through the AttackID primary key of the temporary table. Only
                // the launch time is copied back; computed land times are not stored.
                rowUpdater = dtLaunchTimes.Rows.Find(rowDestination[Compaigns.CONSTS.dtAttacks.Columns.AttackIDIndex]);
                rowDestination[Compaigns.CONSTS.dtAttacks.Columns.TimeLaunchedIndex] = rowUpdater[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex]; 
            }
        }
        public void ScheduleAttacksByLandTime(DateTime landTime)
        {
            timeBetweenAttackLandings = new TimeSpan(0, 0, 0, Convert.ToInt32(Properties.Settings.Default.LandTimeDifference)); 
            // Launches are first planned from three minutes after now. FixLaunchAttacksToLandTime
            // then moves every row by the same amount, so this base cancels out and only the
            // relative spacing remains.
            DataTable dtLaunchTimes = LaunchAttacks(DateTime.Now.AddMinutes(3.0));
            FixLaunchAttacksToLandTime(landTime, dtLaunchTimes);
            string selectStr = Compaigns.CONSTS.dtAttacks.Columns.TargetIDName + "=" + ID;
            DataRow[] rowsToUpdate = compaigns.dtAttacks.Select(selectStr);
            DataRow rowUpdater;
            foreach (DataRow rowDestination in rowsToUpdate)
            {
                rowUpdater = dtLaunchTimes.Rows.Find(rowDestination[Compaigns.CONSTS.dtAttacks.Columns.AttackIDIndex]); 
               rowDestination[Compaigns.CONSTS.dtAttacks.Columns.TimeLaunchedIndex] = rowUpdater[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex]; 
            }
        }


        private void FixLaunchAttacksToLandTime(DateTime landTime, DataTable dt)
        {
            if (dt.Rows.Count >= 1)
            {
                // rows[0] holds the earliest landing, and every launch moves by the gap between it
                // and landTime. For example, an earliest landing of 10:05 with landTime 12:00
                // moves every launch by +1:55. Only the Launch column changes; LandTime keeps its
                // old values.
                DataRow[] rows = dt.Select("", "LandTime asc");
                DateTime firstAttackLandTime = (DateTime)rows[0][CONSTS.dtLaunchedAttacks.Columns.LandTimeIndex];
                TimeSpan timeAdjust = landTime - firstAttackLandTime; 
                foreach (DataRow row in dt.Rows)
                {
                    row[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex] = ((DateTime)row[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex]).Add(timeAdjust );
                }
            }
        }
        private DataTable LaunchAttacks(DateTime launchTime)
        {
            DataTable dt = new DataTable("LaunchedAttacks");
            dt.Columns.Add("AttackID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Priority", System.Type.GetType("System.Int32"));
            dt.Columns.Add("Launch", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("Duration", System.Type.GetType("System.TimeSpan"));
            dt.Columns.Add("LandTime", System.Type.GetType("System.DateTime"));
            // The AttackID key lets Rows.Find in the Schedule methods locate rows. Adding a
            // duplicate AttackID would throw a ConstraintException.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[0] }; 

            List<Attack> attacks = Attacks; 
            if (attacks.Count != 0)
            {
                foreach (Attack attack in attacks)
                {
                    // Launch and land times start as DateTime.MinValue and are filled in by the
                    // processing steps below.
                    dt.Rows.Add(attack.AttackID, attack.Priority, DateTime.MinValue, attack.TravelTime, DateTime.MinValue);
                }
                dt.AcceptChanges();
                DataView view = new DataView(dt, "", "Priority ASC, Duration DESC", DataViewRowState.CurrentRows);
                // With the view sorted Priority ASC, view[0] holds the smallest priority, and that
                // group is anchored to launchTime.
                int priority = Convert.ToInt32(view[0][CONSTS.dtLaunchedAttacks.Columns.PriorityIndex]);
                DateTime lastLandTime = ProcessFirstPriority(priority, view, launchTime);
                // Later priority groups land after the slowest landing of the first group.
                ProcessNthPriority(priority, view, lastLandTime);
                // Launches from the steps above can fall before launchTime, so the whole plan is
                // shifted here.
                FixLaunchAttacksToLaunchTime(dt, launchTime); 
            }
            return dt; 
        }

        /// <summary>
        /// The slowest attack of this priority launches at launchTime and lands first. Every other
        /// attack of this priority lands one interval earlier than the one before it. For example,
        /// with a 5s interval and durations of 60s and 40s, the first lands at T+60 and launches at
        /// T, and the second lands at T+55 and launches at T+15. Launches can fall before
        /// launchTime; FixLaunchAttacksToLaunchTime shifts them later. Returns the landing of the
        /// slowest attack, which is the latest landing in this group.
        /// </summary>
        private DateTime ProcessFirstPriority(int priority, DataView view, DateTime launchTime)
        {
            // This narrows the shared view. ProcessNthPriority later replaces the filter and sort,
            // so view state is not kept between the calls.
            view.RowFilter = "Priority = " + priority.ToString();
            view.Sort = "Duration DESC";
            
            DataRowView row = view[0];
            DateTime time = launchTime.Add((TimeSpan)row[CONSTS.dtLaunchedAttacks.Columns.DurationIndex]);
            row[CONSTS.dtLaunchedAttacks.Columns.LandTimeIndex] = time;
            row[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex] = launchTime;
            DateTime returnValue = time; 
            for (int index = 1; index < view.Count; index++)
            {
                time = time.Subtract(timeBetweenAttackLandings);
                row = view[index];
                row[CONSTS.dtLaunchedAttacks.Columns.LandTimeIndex] = time;
                row[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex] = time.Subtract((TimeSpan)row[CONSTS.dtLaunchedAttacks.Columns.DurationIndex]);
            }
            return returnValue ; 
        }

        /// <summary>
        /// Each group above lastPriority is handled in ascending order. Each attack lands one
        /// interval after the previous landing, slowest first, and launches at its landing minus
        /// its duration. For example, with lastLandTime T+60, a 5s interval and priority 2
        /// durations of 90s and 30s, they land at T+65 and T+70 and launch at T-25 and T+40.
        /// Priority 3 then continues from T+70.
        /// </summary>
        private void ProcessNthPriority(int lastPriority, DataView view, DateTime lastLandTime)
        {
            view.RowFilter = "Priority > " + lastPriority.ToString();
            view.Sort = "Priority ASC, Duration DESC";
            int priority = 0; 
            DataRowView row; 
            bool processNextPriority = false; 
            for (int index=0; index < view.Count; index++)
            {
                row = view[index];
                if (index == 0)
                {
                    priority = (int)row[CONSTS.dtLaunchedAttacks.Columns.PriorityIndex];
                }
                else if(priority != (int) row[CONSTS.dtLaunchedAttacks.Columns.PriorityIndex])
                {
                    // When the priority changes, the loop stops and recurses with the filter
                    // "Priority > current". The finished rows drop out, so the next call's index 0
                    // is the first row of the next group.
                    processNextPriority = true;
                    break;
                }
                lastLandTime = lastLandTime.Add(timeBetweenAttackLandings);
                row[CONSTS.dtLaunchedAttacks.Columns.LandTimeIndex] = lastLandTime;
                row[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex] = lastLandTime.Subtract((TimeSpan)row[CONSTS.dtLaunchedAttacks.Columns.DurationIndex]);
            }
            if (processNextPriority)
            {
                ProcessNthPriority(priority, view, lastLandTime);
            }
        }
        /// <summary>
        /// Every row moves by the same amount so the earliest launch lands exactly on launchTime,
        /// and land times are recomputed from duration. For example, launches T, T+15 and T-25 sort
        /// to T-25, T, T+15 and become T, T+25, T+40. The table must not be empty because rows[0]
        /// is read; LaunchAttacks only calls this when attacks exist.
        /// </summary>
        private void FixLaunchAttacksToLaunchTime(DataTable dt, DateTime launchTime)
        {
            DataRow[] rows = dt.Select("", "Launch ASC", DataViewRowState.CurrentRows); 
            DataRow row = rows[0];
            DateTime oneRowLaunchTime = (DateTime)row[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex];
            DateTime fixedLaunchTime = launchTime;
            TimeSpan offSet;
            for (int index = 0; index < rows.Length; index++ )
            {
                row = rows[index];
                // The offset is the gap from the previous original launch. Adding these gaps up is
                // the same as shifting every row by launchTime minus the earliest launch.
                offSet = (DateTime)row[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex] - oneRowLaunchTime;
                oneRowLaunchTime = (DateTime)row[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex];
                fixedLaunchTime = fixedLaunchTime.Add(offSet);
                row[CONSTS.dtLaunchedAttacks.Columns.LaunchIndex] = fixedLaunchTime;
                row[CONSTS.dtLaunchedAttacks.Columns.LandTimeIndex] = fixedLaunchTime.Add((TimeSpan)row[CONSTS.dtLaunchedAttacks.Columns.DurationIndex]); 
            }
        }


        internal void Delete()
        {
            // Each attack is deleted through its wrapper before the target row is marked deleted.
            foreach (Attack attack in Attacks)
            {
                attack.Delete();
            }
            drTarget.Delete();
        }

        internal void AddAttack(Village village, int attackOrder, Unit unit, string desc)
        {
            // The values are positional and must follow the attacks table's column order. The
            // first column is passed null, and attackOrder goes last.
            compaigns.dtAttacks.Rows.Add(null, ID, village.ID, unit.Name, desc, attackOrder);
        }

        internal Target Copy(Compaign compaign)
        {
            // Only the village and description of the target, and the village, priority, unit and
            // description of each attack, are carried over. Launch times and launched flags are
            // not copied.
            Target copy = compaign.AddTarget(TargetVillage, Description);
            foreach (Attack attack in Attacks)
            {
                copy.AddAttack(attack.AttackingVillage, attack.Priority, attack.AttackingUnit, attack.Description); 
            }
            return copy; 
        }

        internal void CancelAttack()
        {
            // Both the target flag and each attack's Launched flag are cleared, and scheduled
            // launch times are left as they are.
            AttacksLaunched = false;
            foreach (Attack attack in Attacks)
            {
                attack.Launched = false; 
            }
        }
    }
}
