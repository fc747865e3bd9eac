using System;

namespace WindowsApplication4
{
    /// <summary>
    /// Read-only view over one row of the Tribes table; every property reads the row live, so
    /// values follow later changes to the row.
    /// </summary>
    public class Tribe
    {
        System.Data.DataRow drTribe;
        /// <summary>
        /// Initialises new instance of a Tribe
        /// </summary>
        public Tribe(System.Data.DataRow tribe)
        {

            drTribe = tribe;
        }
        /// <summary>
        /// ID of a given tribe
        /// </summary>
        public int ID
        {
            // Convert.ToInt32 throws if the ID cell is DBNull.
            get { return Convert.ToInt32(drTribe[World.CONSTS.TribesTable.Columns.IDIndex]); }
        }
        /// <summary>
        /// Name of a given tribe
        /// </summary>
        public string Name
        {
            get { return drTribe[World.CONSTS.TribesTable.Columns.NameIndex].ToString(); }
        }
        /// <summary>
        /// Tag of a given tribe
        /// </summary>
        public string Tag
        {
            get { return drTribe[World.CONSTS.TribesTable.Columns.TagIndex].ToString(); }
        }
    }
}
