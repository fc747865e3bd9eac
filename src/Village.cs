using System;
using System.Data;
using WindowsApplication4.ReportRetrieve;
namespace WindowsApplication4
{
	/// <summary>
	/// Provides information about a Villages on a given TW World.  To be used
	/// in conjunction with the local world mirror
	/// </summary>
	public class Village
	{
		#region Fields
		/// <summary>
		/// Intelligence that is held on this village
		/// </summary>
		private VillageIntel intel;

		/// <summary>
		/// The village datarow
		/// </summary>
		private DataRow drVillage;
		#endregion
		#region Properties
		/// <summary>
		/// The X co-ordinate of the village
		/// </summary>
		public int X
		{
			get
			{ return Convert.ToInt32(drVillage[World.CONSTS.VillagesTable.Columns.XIndex]); }
		}
		/// <summary>
		/// The Y co-ordinate of the village
		/// </summary>
		public int y
		{
			get
			{ return Convert.ToInt32(drVillage[World.CONSTS.VillagesTable.Columns.YIndex]); }
		}
		/// <summary>
		/// The Name of the Village
		/// </summary>
		public string name
		{
			get
			{ return drVillage[World.CONSTS.VillagesTable.Columns.NameIndex].ToString(); }
		}

		#endregion

		#region Overrides
		public override string ToString()
		{
			// For example, a village named Keep at 500,432 gives "Keep - 500|432".
			return name + " - " + X.ToString() + "|" + y.ToString();
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Construct a village
		/// </summary>
		/// <param name="village">The DataRow to populate the village with</param>
		public Village(DataRow village)
		{
			//store it for later use
			drVillage = village;
		}


		#endregion

		#region Public Accessor Functions
		/// <summary>
		/// Gets the number of points that the village has.
		/// </summary>
		public int Points
		{
			get
			{
				if (drVillage != null)
				{
					return Convert.ToInt32(drVillage[World.CONSTS.VillagesTable.Columns.PointsIndex]);
				}
				else
					return 0;
			}
		}
		/// <summary>
		/// The village ID for the TW World
		/// </summary>
		public int ID
		{
			get
			{
				if (drVillage != null)
				{
					return Convert.ToInt32(drVillage[World.CONSTS.VillagesTable.Columns.IdIndex]);
				}
				else
					return 0;
			}
		}
		/// <summary>
		/// The owner of the village, as per the world mirror
		/// </summary>
		public Player VillageOwner
		{
			get
			{
				if (drVillage != null)
				{
					// The owner is found through the first parent relation of the villages table;
					// a village with no owner row returns null.
					DataRow drOwner = drVillage.GetParentRow(Worlds.currentWorld.dtVillages.ParentRelations[0]);
					if (drOwner == null)
						return null;
					Player owner = new Player(drOwner);
					// A player row whose ID is 0 is treated the same as having no owner.
					if (owner.ID == 0)
						return null;
					return owner;
				}
				else
					return null;
			}
		}

		/// <summary>
		/// Intelligence gathered on the town that has been held for
		/// this village.
		/// </summary>
		public VillageIntel VillageIntelligence
		{
			get
			{
				// The report is cached after the first successful lookup; while no report row
				// exists, the rows are queried again on every access.
				if (intel == null)
				{
					//lets check if we have a report
					DataRow[] reports = drVillage.GetChildRows(World.CONSTS.Relations.VillagesToReports);
					if (reports.Length != 0)
					{
						//we only store 1 report for a village
						intel = new VillageIntel(reports[0]);
					}
				}
				return intel;
			}
		}

		/// <summary>
		/// Checks on the server to see if there is a more up to date version
		/// of the villages intelligence.  If there is a newer version, it is 
		/// downloaded and placed over the old one. See <see cref="VillageIntel.ReportOn" />
		/// </summary>
		public VillageIntel CheckForLatestIntel()
		{
			VillageIntel currentIntel = VillageIntelligence;
			// With no stored report, MinValue is passed as the last check, so any report the
			// server holds counts as newer.
			DateTime lastCheck = DateTime.MinValue;
			if (currentIntel != null)
				lastCheck = currentIntel.ReportOn;
			ReportRetrieve.ReportRetrieve rr = new WindowsApplication4.ReportRetrieve.ReportRetrieve();
			DataSet intelDS = rr.Retrieve(this.X, this.y, new Guid("00000000-0000-0000-0000-000000000000"), lastCheck);

			// An empty first table means nothing newer was found, and the stored intelligence is
			// kept.
			if (intelDS.Tables[0].Rows.Count != 0)
			{
				SaveLatestIntel(intelDS.Tables[0].Rows[0]);
			}
			// This reads through the property again so that the newly added report row is loaded
			// into the cache.
			return VillageIntelligence;
		}
		internal void SaveLatestIntel(DataRow drIntel)
		{
			// The old report is deleted and the cache cleared before the new one is added. This
			// keeps at most one report per village, which the getter relies on by reading only the
			// first child row.
			if (VillageIntelligence != null)
			{
				VillageIntelligence.Delete();
				intel = null;
			}
			Worlds.currentWorld.AddReport(this, drIntel);
		}
		#endregion

		#region Distance Calculations
		/// <summary>
		/// Calculates the distance from this village to 
		/// the specified village
		/// </summary>
		public Distance DistanceTo(Village desVillage)
		{
			return DistanceTo(desVillage.X, desVillage.y);
		}
		/// <summary>
		/// Calculates the distance from this village to 
		/// the specified village co-ordinates
		/// </summary>
		public Distance DistanceTo(int desX, int desY)
		{
			return new Distance(X, y, desX, desY);
		}
		#endregion

		/// <summary>
		/// Two villages are equal when their coordinates match, whatever their names or IDs.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is Village)
			{
				Village compare = (Village)obj;
				if (X == compare.X && y == compare.y)
					return true;
				else
					return false;
			}
			return base.Equals (obj);
		}

		/// <summary>
		/// Built from the coordinates alone, so villages that are equal share a hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return X * 1000 + y;
		}


	}
}
