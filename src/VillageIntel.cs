using System;
using System.Data;

namespace WindowsApplication4
{
    /// <summary>
    /// Read-only view over one row of the Reports table, the report held on a village
    /// </summary>
    public class VillageIntel
    {
        private DataRow drReport;

        public VillageIntel(DataRow report)
        {
            drReport = report;
        }
        /// <summary>
        /// When the report was fetched from the report service
        /// </summary>
        public DateTime LastCheckedOn
        {
            get { return Convert.ToDateTime(drReport[World.CONSTS.ReportsTable.Columns.LastCheckedOnIndex]); }
        }
        /// <summary>
        /// Who the report came from
        /// </summary>
        public string ReportFrom
        {
            get { return drReport[World.CONSTS.ReportsTable.Columns.ReportFromIndex].ToString(); }
        }
        /// <summary>
        /// When the village was scouted
        /// </summary>
        public DateTime ReportOn
        {
            get { return Convert.ToDateTime(drReport[World.CONSTS.ReportsTable.Columns.ReportOnIndex]); }
        }
        /// <summary>
        /// The nine troop counts in the village, in the order of the Reports table
        /// </summary>
        public int[] TroopsIn
        {
            get { return Troops(World.CONSTS.ReportsTable.Columns.in_troop_startIndex); }
        }
        /// <summary>
        /// The nine troop counts out of the village, in the order of the Reports table
        /// </summary>
        public int[] TroopsOut
        {
            get { return Troops(World.CONSTS.ReportsTable.Columns.out_troop_startIndex); }
        }
        public int Wall
        {
            get { return Convert.ToInt32(drReport[World.CONSTS.ReportsTable.Columns.WallIndex]); }
        }

        private int[] Troops(int startIndex)
        {
            int[] troops = new int[9];
            for (int i = 0; i < troops.Length; i++)
                troops[i] = Convert.ToInt32(drReport[startIndex + i]);
            return troops;
        }

        /// <summary>
        /// Removes the report from the Reports table
        /// </summary>
        internal void Delete()
        {
            drReport.Delete();
        }
    }
}
