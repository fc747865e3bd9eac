/*
 * Wraps one attack data row and its target, exposing the row's columns as typed properties and
 * resolving related objects from the current world. The attacking unit and village are looked up
 * lazily on first read and cached in fields, while setting the unit writes its name back to the
 * row so field and row stay in step. Travel and landing times are recomputed from the distance
 * between the two villages on each read, and the mail string combines them into one formatted
 * line.
 */
using System;
using System.Data;
using static WindowsApplication4.Compaigns.CONSTS;
using System.Web.Services;

namespace WindowsApplication4
{
	/// <summary>
	/// An attack, consisting of:-
	///		one unit 
	///		one target
	/// All DataRows must be passed to the constructor, therefore there
	/// is no "NewAttack()" function.
	/// </summary>
    public class Attack
    {
        #region Fields
            /// <summary>
            /// Cached result of the village lookup; stays null until AttackingVillage is first
            /// read.
            /// </summary>
            private Village              attackingVillage;
	        private DataRow              drAttack;
            private Target               target;
            private Unit                 attackingUnit;
        #endregion Fields

        #region Constructors    
            /// <summary>
            /// Only stores references; no lookup happens here, so a bad unit name or village ID
            /// surfaces only when the matching property is read.
            /// </summary>
            public Attack(DataRow attack, Target target)
	        {
                drAttack = attack;
                this.target = target;
	        }
        #endregion Constructors    
        
        #region Properties (Public) - Recognised in both TribalWars & Script
            public Unit AttackingUnit
            {
                get
                {
                    // The unit is resolved by the name held in the row and cached, so later reads
                    // skip the world lookup.
                    if (attackingUnit == null)
                    {
                        string unitName = drAttack[dtAttacks.Columns.UnitIndex].ToString();
                        attackingUnit = Worlds.currentWorld.Units[unitName];
                    }
                    return attackingUnit;
                }
                set
                {
                    // The field and the row column are updated together, so the cached unit always
                    // matches the stored name.
                    attackingUnit = value;
                    drAttack[dtAttacks.Columns.UnitIndex] = value.Name;
                }
            }
            public Village TargetVillage
            {
                get { return target.TargetVillage; }
            }
            public string Description
            {
                get { 
                    return drAttack[dtAttacks.Columns.DescriptionIndex].ToString();
                }
                set { drAttack[dtAttacks.Columns.DescriptionIndex] = value; }
            }
            public int Priority
            {
                // Convert.ToInt32 throws if the column holds DBNull, so the priority column must
                // be filled before reading.
                get { return Convert.ToInt32(drAttack[dtAttacks.Columns.PriorityIndex]); }
                set { drAttack[dtAttacks.Columns.PriorityIndex] = value; }
            }
            public Village AttackingVillage
            {
                get
                {
                    if (attackingVillage == null)
                    {
                        // A missing village throws rather than returning null, so callers of this
                        // property need no null check.
                        attackingVillage = Worlds.currentWorld.Village(Convert.ToInt32(drAttack[dtAttacks.Columns.AttackingVillageIDIndex]));
                        if (attackingVillage == null)
                            throw new Exception("Unexpected. Cannot find village ID =" + drAttack[dtAttacks.Columns.AttackingVillageIDIndex].ToString());
                    }
                    return attackingVillage;
                }
            }
            internal int AttackID
            {
                get { return Convert.ToInt32(drAttack[dtAttacks.Columns.AttackIDIndex]); }
            }
            internal DateTime TimeLaunched
            {
                get { 
                    // The direct cast needs a DateTime in the column; DBNull here throws
                    // InvalidCastException.
                    return (DateTime)drAttack[dtAttacks.Columns.TimeLaunchedIndex];
                }
            }
            internal bool Launched
            {
                get { return (bool)drAttack[dtAttacks.Columns.AttackLaunchedIndex]; }
                set { drAttack[dtAttacks.Columns.AttackLaunchedIndex] = value; }
            }
            public TimeSpan TravelTime
            {
                get
                {
                    // Not cached: distance and unit speed are looked up again on every read.
                    Distance dist = AttackingVillage.DistanceTo(TargetVillage);
                    return dist.TravelTime(AttackingUnit);
                }
            }
            public DateTime LandTime
            {
                get {
                    Distance dist = AttackingVillage.DistanceTo(TargetVillage);
                    TimeSpan ts = dist.TravelTime(AttackingUnit);
                    // Landing time is launch time plus travel time, e.g. launched at 10:00 with a
                    // travel time of 2:30:00 lands at 12:30.
                    return TimeLaunched.Add(ts);
                }
            }
            public string TravelTimeString
            {
                get { return App.FormatTWDuration(TravelTime); }
            }
            public Target Target
            {
                get { return target; }
            }
        #endregion Properties (Public) - Recognised in both TribalWars & Script

        #region Methods (Public) - Recognised in both TribalWars & Script
            public string ToTMailString()
            {
                // Coordinates are joined as X|y inside village tags, with the unit name in italic
                // tags.
                string res = "From [village]" + AttackingVillage.X + "|" + AttackingVillage.y +
                    "[/village] To [village]" + TargetVillage.X + "|" + TargetVillage.y + 
                    "[/village] launch [i]" + AttackingUnit.Name + "[/i] " +
                    App.FormatTWEventTime(TimeLaunched) + 
                    " arriving " + App.FormatTWEventTime(LandTime);
                // The description is appended only when it is non-empty.
                if (!string.IsNullOrEmpty(Description))
                    res += " ([i]" + Description + ")[/i]";

                return res;
            }
        #endregion Methods (Public) - Recognised in both TribalWars & Script

        #region Methods (Internal)
            internal void Delete()
            {
                // Calls Delete on the row itself; the cached unit and village fields of this
                // object are left unchanged.
                drAttack.Delete();
            }
        #endregion Methods (Internal) 
    }
}
