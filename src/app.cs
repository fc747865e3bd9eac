/*
 * Holds the application's shared static state and formatting helpers. Map centre, zoom and the
 * non-selected colour are read from saved settings when the class is first used, and the static
 * constructor gives the highlight table its three columns. Assigning MapCenter notifies the
 * handlers registered on AppUpdatedEvent. The time helpers read the time format and hour offset
 * from settings. The village helpers build display text from a village, its owner and the owner's
 * tribe.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace WindowsApplication4
{
    public delegate void AppUpdatedDelegate();
    public static class App
    {
        public static string version = "1.0";

        #region Dependancy Properties for Map
        /// <summary>
        /// Read once, on first use of App; changes should go through MapCenter so that listeners
        /// are notified.
        /// </summary>
        private static Point mapCenter = new Point(System.Convert.ToInt32(WindowsApplication4.Properties.Settings.Default.centerX), System.Convert.ToInt32(WindowsApplication4.Properties.Settings.Default.centerY));
        public static int mapZoom = System.Convert.ToInt32(WindowsApplication4.Properties.Settings.Default.zoomski);
        public static bool drawAbondonedVillage = true;
        public static bool drawNonSelected = true;
        public static System.Drawing.Color nonSelectedColor = Properties.Settings.Default.abondonedColor;
        public static System.Data.DataTable dtMapHighlights = new DataTable("MapHighlights");

        public static Compaigns compaigns = new Compaigns();

        static App()
        {
            // Columns are added in the order TribeID, PlayerName, Color so their positions match
            // the indexes in CONSTS.MapHighlights.Columns; TribeID is explicitly allowed to hold
            // DBNull.
            System.Data.DataColumn colTribeID = dtMapHighlights.Columns.Add("TribeID", System.Type.GetType("System.Int32"));
            colTribeID.AllowDBNull = true;
            dtMapHighlights.Columns.Add("PlayerName", System.Type.GetType("System.String"));
            dtMapHighlights.Columns.Add("Color", System.Type.GetType("System.Int32"));
        }

        /// <summary>
        /// Backing delegate for AppUpdatedEvent; the custom accessors keep it private so that only
        /// code inside App, here the MapCenter setter, can invoke it.
        /// </summary>
        private static AppUpdatedDelegate AppUpdatedCommands = null;
        public static event AppUpdatedDelegate AppUpdatedEvent
        {
            add
            {
                AppUpdatedCommands += value;
            }
            remove
            {
                AppUpdatedCommands -= value;
            }
        }

        public static Point MapCenter
        {
            get { return mapCenter; }
            set
            {
                mapCenter = value; 
                // The delegate is null until a handler is added.
                if (AppUpdatedCommands != null)
                    AppUpdatedCommands();
            }
        }
        public enum TimeFormat
        {
            Local,
            Server
        }
        public static TimeFormat TimeFormatToUse
        {
            get
            {
                // Stored in settings as an int and cast back, so by enum order 0 means Local and 1
                // means Server.
                return (TimeFormat)Properties.Settings.Default.TimeFormat;
            }
            set
            {
                Properties.Settings.Default.TimeFormat = (int)value;
            }
        }

        public static int TimeAdjustment
        {
            get
            {
                // Settings keep the hour offset as a decimal; Convert.ToInt32 rounds it to a whole
                // hour, with halves going to the even number.
                return Convert.ToInt32(Properties.Settings.Default.TimeAdjustment);
            }
            set
            {
                Properties.Settings.Default.TimeAdjustment = Convert.ToDecimal(value);
            }
        }
        public static string FormatTWEventTime(System.DateTime time)
        {
            string ret;
            if (TimeFormatToUse==TimeFormat.Server)
            {
                // In Server mode the offset is added as hours: today at 22:30 with an offset of 3
                // becomes 01:30 tomorrow, which is then formatted as a date rather than "today".
                time = time.Add(new TimeSpan(TimeAdjustment, 0, 0));
            }
            // The check runs after the offset is applied and compares against the local machine's
            // date.
            if (time.Date == System.DateTime.Today)
            {
                ret = "today at " + time.ToString("HH:mm:ss");
            }
            else
            {
                ret = time.ToString("MMM dd HH:mm:ss");
            }
            return ret;
        }
        public static string FormatTWDuration(System.TimeSpan time)
        {
            string ret ="";
            // The hour part is left out only for zero or negative spans, so 45 s gives "0:00:45".
            if(time.TotalHours>0)
                ret += Math.Floor(time.TotalHours)+":";
            // Minutes and seconds are padded to two digits and the hours are the floored total, so
            // 1 day 2 h 5 min 3 s gives "26:05:03".
            ret+= (time.Minutes < 10 ? "0" + time.Minutes.ToString() : time.Minutes.ToString())
                +":" + (time.Seconds < 10 ? "0" + time.Seconds.ToString() : time.Seconds.ToString());
            return ret;
        }

        #endregion
        /// <summary>
        /// Builds a multi-line summary of the name with coordinates, points, owner and tribe; a
        /// missing owner or tribe leaves its label empty, and a null village gives an empty string.
        /// </summary>
        public static string FormatVillageForDisplay(Village vill)
        {
            String display ="";
            if(vill!=null)
            {
                Player player = vill.VillageOwner;
                display = vill.name + " - (" + vill.X + "|" + vill.y + ")";
                display += "\nPoints: " + vill.Points.ToString();
                if(player!=null)
                {
                    display += "\nOwner: " + player.Name;
	                Tribe tribe = player.Tribe;
                    if(tribe!=null)
                        display += "\nTribe: " + tribe.Tag + " (" + tribe.Name + ")";
                    else
		                display += "\nTribe:";
    	        }
                else
                {
	                display += "\nOwner:";
	                display += "\nTribe:";
                }
            }
            return display;
        }
        /// <summary>
        /// Returns only the first line of FormatVillageForDisplay, and an empty string for a null
        /// village.
        /// </summary>
        public static string FormatVillageForDisplay_Short(Village vill)
        {
            String display = "";
            if (vill != null)
            {
                display = vill.name + " - (" + vill.X + "|" + vill.y + ")";
            }
            return display;
        }
        public class CONSTS
        {
            public CONSTS()
            {
            }
            public class MapHighlights
            {
                public MapHighlights() { }
                public class Columns
                {
                    public Columns() { }
                    /// <summary>
                    /// These indexes follow the column order set in App's static constructor.
                    /// </summary>
                    public static int TribeIDIndex = 0;
                    public static int PlayerNameIndex = 1;
                    public static int ColorIndex = 2;
                }
            }
        }
    }
}
