/*
 * Wraps one row of the current world's players table and reads points, ID and name by column
 * index. It reaches the player's tribe and villages through the table's data relations and shares
 * Worlds.currentWorld with the rest of the program. CheckForLatestIntel fetches reports for the
 * player by name and hands each one to the village at its coordinates.
 */
using System;
using System.Collections.Generic;
using System.Data; 

using WindowsApplication4.ReportRetrieve; 

namespace WindowsApplication4
{
    public class Player
    {
        /// <summary>
        /// Only the row reference is kept, so every property reads the table's current values on
        /// each call.
        /// </summary>
        private DataRow drPlayer; 

        public Player(DataRow player)
        {
            drPlayer = player;
        }

        public int Points
        {
            get
            {
                return Convert.ToInt32(drPlayer[World.CONSTS.PlayersTable.Columns.PointsIndex]);
            }
        }

        public int ID
        {
            get
            {
                return Convert.ToInt32(drPlayer[World.CONSTS.PlayersTable.Columns.IDIndex]);
            }
        }

        public string Name
        {
            get
            {
                return drPlayer[World.CONSTS.PlayersTable.Columns.NameIndex].ToString();
            }
        }

        public Tribe Tribe
        {
            get
            {
                // Uses the first parent relation of the players table as the tribe link, so that
                // relation must stay at index 0.
                DataRow drTribe = drPlayer.GetParentRow(Worlds.currentWorld.dtPlayers.ParentRelations[0]); 

                if (drTribe == null)
                    return null;

                Tribe tribe = new Tribe(drTribe); 
                
                // A tribe row with ID 0 is treated like having no tribe, so callers get null in
                // both cases.
                if (tribe.ID == 0)
                {
                    return null; 
                }
                else
                {
                    return tribe;
                }
            }
        }

        /// <summary>
        /// Compares village rows by name, ignoring case.
        /// </summary>
        private class VillageRowSorter : System.Collections.IComparer
        {
            int System.Collections.IComparer.Compare(object x, object y)
            {
                DataRow drX = ((DataRow)x);
                DataRow drY = ((DataRow)y);

                return new System.Collections.CaseInsensitiveComparer().Compare(
                    (string)drX[World.CONSTS.VillagesTable.Columns.NameIndex],
                    (string)drY[World.CONSTS.VillagesTable.Columns.NameIndex]);
            }
        }

        public List<Village> Villages
        {
            get
            {
                DataRow[] rows = drPlayer.GetChildRows(World.CONSTS.Relations.PlayersToVillages);

                // Returns an empty list rather than null, so callers can loop without a check.
                if (rows.Length == 0)
                    return new List<Village>(0);

                List<Village> villages = new List<Village>(rows.Length);

                // Sorts the fetched array in place, so names come out as "alpha", "Beta", "gamma".
                Array.Sort(rows, new VillageRowSorter());

                foreach (DataRow dr in rows)
                    villages.Add(new Village(dr));

                return villages;
            }
        }
                
        public void CheckForLatestIntel()
        {
            ReportRetrieve.ReportRetrieve rr = new ReportRetrieve.ReportRetrieve();
             
            DataSet reports = rr.RetrieveForPlayer(this.Name, new Guid("1B0FBEF2-1DF4-4183-BE57-F58BCA7BF154")); 

            // Only the first table of the returned set is read.
            if (reports.Tables.Count != 0)
            {
                foreach (DataRow drReport in reports.Tables[0].Rows)
                {
                    // The (int) casts unbox directly, so both coordinate columns must hold Int32
                    // values.
                    Village village = 
                        Worlds.currentWorld.Village((int)drReport["VillageXCord"], (int)drReport["VillageYCord"]);

                    village.SaveLatestIntel(drReport);            


                }
            }
        }
    }
}
