/*
 * Draws a village map into a cached bitmap centred on App.MapCenter, colouring each village by the
 * highlight rows in App.dtMapHighlights. Paint builds the bitmap only when it is null, and
 * RedrawMap disposes it and invalidates, so every change to the centre, the highlights or the size
 * passes through RedrawMap. Inside CreateMap the sorted highlight view is built before
 * CreateBrushes, GetVillageColor and DrawLegend run, because all three index into it. Mouse
 * positions are turned into world cells to find the village under the cursor, which is passed to
 * VillageSelectedEvent subscribers and also sets what the context menu offers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WindowsApplication4
{
    public partial class Map : Form
    {
        /// <summary>
        /// Source of the villages table and the form's Name; FindVillage looks villages up here.
        /// </summary>
        World world;

        public delegate void VillageSelectedDelegate(Village vill);

        /// <summary>
        /// Backing delegate for VillageSelectedEvent; clicks and mouse moves both invoke it with
        /// whatever FindVillage returns for the cursor position.
        /// </summary>
        private VillageSelectedDelegate villageSelected;
        public event VillageSelectedDelegate VillageSelectedEvent
        {
            add { villageSelected += value;}
            remove { villageSelected -= value; }
        }

        /// <summary>
        /// Rebuilt on each CreateMap from App.nonSelectedColor, with the previous brush disposed
        /// first.
        /// </summary>
        private SolidBrush nonhighlightedVillageBrush;
        private SolidBrush abondonedVillageBrush = new SolidBrush(Color.DarkGray);
        /// <summary>
        /// Gap in pixels between cells. CreateMap sets it to 0 when the zoom is 2 or less and to 1
        /// otherwise, so one cell spans mapZoom + spaceBetweenVillages pixels; at zoom 4 that is 5.
        /// </summary>
        public int spaceBetweenVillages = 1;
        /// <summary>
        /// Cached rendering of the map. Null means the next Paint must call CreateMap.
        /// </summary>
        Bitmap bmp = null;
        /// <summary>
        /// Set by Map_Resize and cleared by Map_ResizeEnd once the map has been rebuilt.
        /// </summary>
        private bool resized = false;
        private FormWindowState lastWindowState = FormWindowState.Normal;
        /// <summary>
        /// Holds one brush per row of viewMapHighlightsSorted, at the same index, so
        /// GetVillageColor can pick a brush by the index of the highlight that matched.
        /// </summary>
        private List<SolidBrush> brushesCache;
        ICampaigns campaigns;
        private Rectangle virtualZoomRec;

        /// <summary>
        /// InitializeComponent runs before Name is set, so the designer's "Map" name is replaced by
        /// the world name.
        /// </summary>
        public Map(World world,ICampaigns campaigns)
        {
            this.world = world;
            this.InitializeComponent();
            this.Name = world.Name;
            App.AppUpdatedEvent += new AppUpdatedDelegate(this.AppUpdated);

            this.campaigns = campaigns;

            
        }

        /// <summary>
        /// World coordinate of the top-left visible cell: the centre minus half the visible cells.
        /// With centre (500,500), WorldWidth 50 and WorldHeight 40 it is (475,480). It is
        /// recomputed on every read.
        /// </summary>
        public Point offset
        {
            get
            {
                return new Point { X = App.MapCenter.X - WorldWidth / 2, Y = App.MapCenter.Y - WorldHeight / 2 };
            }
        }

        private void AppUpdated()
        {
        }



        /// <summary>
        /// Whole cells that fit across the client area; integer division drops a partial cell. A
        /// 254 px width at zoom 4 with gap 1 gives 254 / 5 = 50.
        /// </summary>
        public int WorldWidth
        {
            get { return ClientRectangle.Width / (App.mapZoom + spaceBetweenVillages); }
        }

        public int WorldHeight
        {
            get { return ClientRectangle.Height / (App.mapZoom + spaceBetweenVillages); }
        }

        private void Map_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the bitmap lazily, so repaints that follow no RedrawMap reuse the cached image.
        /// </summary>
        private void Map_Paint(object sender, PaintEventArgs e)
        {
            if (bmp == null)
                bmp = CreateMap();

            e.Graphics.DrawImage(bmp, 0, 0, ClientRectangle, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Fills the background, draws sector and continent lines, then draws the villages inside
        /// the visible rectangle and finally the legend if enabled. The result is sized to the
        /// client area, not to the world.
        /// </summary>
        Bitmap CreateMap()
        {

            System.DateTime now = System.DateTime.Now;
            System.DateTime end = System.DateTime.MinValue;
            TimeSpan ts;
            Trace.Write("Drawing (" + DateTime.Now.ToLocalTime() + ").....");
            this.Parent.Cursor = Cursors.WaitCursor;
            // This must come before any use of WorldWidth, WorldHeight or offset, since they
            // divide by the cell pitch it sets.
            spaceBetweenVillages = (App.mapZoom <= 2) ? 0 : 1;
            Bitmap bmp = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);
            Graphics g = Graphics.FromImage(bmp);
            using (SolidBrush ground = new SolidBrush(Color.FromArgb(50, 100, 30)))
                g.FillRectangle(ground, 0, 0, bmp.Width, bmp.Height);
            if (world != null)
            {
                int width = WorldWidth, height = WorldHeight;
                // Sorting by TribeID fixes the order in which highlights are tried, so when
                // several rows match a village the first one in this order chooses its colour.
                viewMapHighlightsSorted = new DataView(App.dtMapHighlights, "", "TribeID", DataViewRowState.CurrentRows);
                DrawContinentAndSectorLines(g);
                CreateBrushes();
                if (nonhighlightedVillageBrush != null)
                    nonhighlightedVillageBrush.Dispose();
                nonhighlightedVillageBrush = new SolidBrush(App.nonSelectedColor);

                // Half-open range on both axes. With offset (475,480) and 50 by 40 cells it keeps
                // X from 475 to 524 and Y from 480 to 519.
                string selString = "(X >= " + offset.X + " and X < " + (offset.X + width) + ")AND (Y >= " + offset.Y + " and Y < " + (offset.Y + height) + ")";
                DataRow[] rows = world.dtVillages.Select(selString);
                end = System.DateTime.Now;
                ts = new TimeSpan(System.DateTime.Now.Ticks - now.Ticks);
                Trace.Write("To Check Point #1:" + ts.TotalSeconds.ToString() + "sec....");
                foreach (DataRow dr in rows)
                {
                    int x = Convert.ToInt32(dr[World.CONSTS.VillagesTable.Columns.XIndex]);
                    int y = Convert.ToInt32(dr[World.CONSTS.VillagesTable.Columns.YIndex]);
                    // A village at x 480 with offset.X 475 and pitch 5 starts at pixel 25 and
                    // fills mapZoom pixels, leaving the gap pixel empty.
                    int xPixel = (x - offset.X) * (App.mapZoom + spaceBetweenVillages);
                    int yPixel = (y - offset.Y) * (App.mapZoom + spaceBetweenVillages);
                    SolidBrush brush;
                    // Villages that GetVillageColor rejects are left undrawn, so the background
                    // shows through.
                    if (GetVillageColor(dr, out brush))
                        g.FillRectangle(brush, xPixel, yPixel, App.mapZoom, App.mapZoom);
                }
            }
            this.Parent.Cursor = Cursors.Default;
            ts = new TimeSpan(System.DateTime.Now.Ticks - end.Ticks);
            Trace.Write("To End:" + ts.TotalSeconds.ToString() + " sec....");

            ts = new TimeSpan(System.DateTime.Now.Ticks - now.Ticks);
            Trace.WriteLine("Total:" + ts.TotalSeconds.ToString() + " sec....");

            // The legend is drawn after the villages so it lies on top of them.
            if (Properties.Settings.Default.ShowLegend)
                DrawLegend(g);
            g.Dispose();

            return bmp;

        }



        /// <summary>
        /// Writes one line per highlight in view order, 12 px apart to match the 12 px font. Player
        /// entries are followed by their tribe tag, if any. Entries whose player or tribe is not found are
        /// skipped and leave no gap. A missing colour falls back to white.
        /// </summary>
        private void DrawLegend(Graphics g)
        {
            Point p = new Point { X = 1, Y = 1 };
            Font f = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            foreach (DataRowView drv in viewMapHighlightsSorted)
            {
                Color c = Color.White;
                if (drv[App.CONSTS.MapHighlights.Columns.ColorIndex] != null && drv[App.CONSTS.MapHighlights.Columns.ColorIndex] != DBNull.Value)
                {
                    c = Color.FromArgb(Convert.ToInt32(drv[App.CONSTS.MapHighlights.Columns.ColorIndex]));
                }
                string playerName = drv[App.CONSTS.MapHighlights.Columns.PlayerNameIndex].ToString().Trim();
                if (!string.IsNullOrEmpty(playerName))
                {
                    Player pl = Worlds.currentWorld.GetPlayer(playerName);
                    if (pl != null)
                    {
                        TextRenderer.DrawText(g, pl.Tribe == null ? playerName : playerName + " (" + pl.Tribe.Tag + ")", f, p, c);
                        p.Y += 12;
                    }
                }
                else if (drv[App.CONSTS.MapHighlights.Columns.TribeIDIndex] != System.DBNull.Value)
                {
                    Tribe t = Worlds.currentWorld.GetTribe((int)drv[App.CONSTS.MapHighlights.Columns.TribeIDIndex]);
                    if (t != null)
                    {
                        TextRenderer.DrawText(g, t.Tag, f, p, c);
                        p.Y += 12;
                    }
                }
            }
            f.Dispose();
        }

        /// <summary>
        /// Draws sector lines every 5 cells and continent lines every 100, each starting at the
        /// smallest multiple at or after the offset. Continent lines are drawn last, so they cover
        /// sector lines where both fall on the same cell.
        /// </summary>
        private void DrawContinentAndSectorLines(Graphics g)
        {
            int remainder;
            int LX;
            int LY;
            Pen sectorPen = new Pen(Color.FromArgb(33, 75, 34), 1), continentPen = new Pen(Color.Black, 1);
            // Math.DivRem gives a remainder with the sign of the dividend, hence the correction.
            // For offset.X -7 the remainder -2 becomes 3 and LX = -7 + 5 - 3 = -5; for 12 it is 2
            // and LX = 15.
            Math.DivRem(this.offset.X, 5, out remainder);
            if (remainder < 0)
                remainder += 5;

            if (remainder == 0)
                LX = offset.X;
            else LX = offset.X + 5 - remainder;
            for (int x = LX; x < offset.X + WorldWidth; x += 5)
            {
                // The -1 puts the line on the pixel just before the cell, which is the gap pixel
                // when the gap is 1.
                int posX = (x - offset.X) * (App.mapZoom + spaceBetweenVillages) - 1;
                g.DrawLine(sectorPen, new Point(posX, 0), new Point(posX, this.ClientRectangle.Height));
            }
            Math.DivRem(this.offset.Y, 5, out remainder);
            if (remainder < 0)
                remainder += 5;
            if (remainder == 0)
                LY = offset.Y;
            else
                LY = offset.Y + 5 - remainder;
            for (int y = LY; y < offset.Y + WorldHeight; y += 5)
            {
                int posY = (y - offset.Y) * (App.mapZoom + spaceBetweenVillages) - 1;
                g.DrawLine(sectorPen, new Point(0, posY), new Point(ClientRectangle.Width, posY));
            }
            Math.DivRem(this.offset.X, 100, out remainder);
            if (remainder < 0)
                remainder += 100;
            if (remainder == 0)
                LX = offset.X;
            else LX = offset.X + 100 - remainder;
            for (int x = LX; x < offset.X + WorldWidth; x += 100)
            {
                int posX = (x - offset.X) * (App.mapZoom + spaceBetweenVillages) - 1;
                g.DrawLine(continentPen, new Point(posX, 0), new Point(posX, this.ClientRectangle.Height));
            }
            Math.DivRem(this.offset.Y, 100, out remainder);
            if (remainder < 0)
                remainder += 100;
            if (remainder == 0)
                LY = offset.Y;
            else
                LY = offset.Y + 100 - remainder;
            for (int y = LY; y < offset.Y + WorldHeight; y += 100)
            {
                int posY = (y - offset.Y) * (App.mapZoom + spaceBetweenVillages) - 1;
                g.DrawLine(continentPen, new Point(0, posY), new Point(ClientRectangle.Width, posY));
            }
            sectorPen.Dispose();
            continentPen.Dispose();

        }

        /// <summary>
        /// Returns whether the village should be drawn and sets the brush to use. A TribeIndex
        /// value of 0 takes the abandoned brush or is skipped, depending on
        /// App.drawAbondonedVillage. Otherwise the highlights are tried in view order and the first
        /// match wins; an unmatched village uses the plain brush only when App.drawNonSelected is
        /// set.
        /// </summary>
        private bool GetVillageColor(DataRow dr, out SolidBrush brush)
        {
            brush = nonhighlightedVillageBrush;
            if ((int)dr[World.CONSTS.VillagesTable.Columns.TribeIndex] == 0)
            {
                if (App.drawAbondonedVillage)
                {
                    brush = abondonedVillageBrush;
                    return true;
                }
                else
                    return false;
            }
            bool ret = false;
            // The owning player row is read through the first parent relation of
            // Worlds.currentWorld.dtVillages.
            DataRow PlayerRow = dr.GetParentRow(Worlds.currentWorld.dtVillages.ParentRelations[0]);
            for (int i = 0; i < viewMapHighlightsSorted.Count; i++)
            {
                // Both names are trimmed and upper-cased, so "abc " matches "ABC".
                if (PlayerRow[World.CONSTS.PlayersTable.Columns.NameIndex].ToString().Trim().ToUpper() == viewMapHighlightsSorted[i][App.CONSTS.MapHighlights.Columns.PlayerNameIndex].ToString().Trim().ToUpper())
                {
                    ret = true;
                }
                else
                {
                    // Player highlight rows store DBNull in TribeID, so the tribe test runs only
                    // for tribe rows, comparing their ID to the player's AllyIndex value.
                    if (viewMapHighlightsSorted[i][App.CONSTS.MapHighlights.Columns.TribeIDIndex] != DBNull.Value)
                        if ((int)PlayerRow[World.CONSTS.PlayersTable.Columns.AllyIndex] == (int)viewMapHighlightsSorted[i][App.CONSTS.MapHighlights.Columns.TribeIDIndex])
                        {
                            ret = true;
                        }
                }
                if (ret)
                {
                    brush = brushesCache[i];
                    break;
                }
            }

            if (!ret)
            {
                if (App.drawNonSelected)
                {
                    brush = nonhighlightedVillageBrush;
                    return true;
                }
                else return false;
            }
            else
            {

                return true;
            }

        }

        DataView viewMapHighlightsSorted;
        /// <summary>
        /// Disposes the previous brushes, then builds one for each highlight row from its stored
        /// ARGB integer, falling back to white when the colour is missing, just as DrawLegend does.
        /// </summary>
        private void CreateBrushes()
        {
            if (brushesCache != null)
                foreach (SolidBrush old in brushesCache)
                    old.Dispose();
            brushesCache = new List<SolidBrush>(viewMapHighlightsSorted.Count);
            for (int i = 0; i < viewMapHighlightsSorted.Count; i++)
            {
                DataRowView drv = viewMapHighlightsSorted[i];
                if (drv[App.CONSTS.MapHighlights.Columns.ColorIndex] != null && drv[App.CONSTS.MapHighlights.Columns.ColorIndex] != DBNull.Value)
                    brushesCache.Add(new SolidBrush(Color.FromArgb(Convert.ToInt32(drv[App.CONSTS.MapHighlights.Columns.ColorIndex]))));
                else
                    brushesCache.Add(new SolidBrush(Color.White));

            }

        }

        /// <summary>
        /// Dropping the bitmap and invalidating makes the next Paint call CreateMap.
        /// </summary>
        public void RedrawMap()
        {
            if (this.bmp != null)
                this.bmp.Dispose();
            this.bmp = null;
            this.Invalidate();
        }



        private void Map_SizeChanged(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// ResizeEnd is also raised after a plain move, where the flag stays false and nothing is
        /// redrawn.
        /// </summary>
        private void Map_ResizeEnd(object sender, EventArgs e)
        {
            if (resized)
            {

                this.RedrawMap();

                resized = false;
            }
        }

        private void Map_MouseClick(object sender, MouseEventArgs e)
        {
            Village vill = this.FindVillage(e.X, e.Y);
            villageSelected(vill);
        }

        private void Map_MouseHover(object sender, EventArgs e)
        {

        }

        private Point currentMouseLocation;
        /// <summary>
        /// Stores the last cursor position, which the context menu and the centring handler read
        /// later. The event is raised only when the position actually changes.
        /// </summary>
        private void Map_MouseMove(object sender, MouseEventArgs e)
        {
            Trace.WriteLine("Mouse move " + DateTime.Now.Ticks.ToString());
            if (currentMouseLocation != e.Location)
            {
                currentMouseLocation = e.Location;
                Village vill = this.FindVillage(e.X, e.Y);
                villageSelected(vill);
            }
        }

        /// <summary>
        /// Converts the pixel position to a world cell and asks the world for the village there.
        /// </summary>
        Village FindVillage(int x, int y)
        {
            Point actual = GetWorldCordFromMapCord(x, y);
            return world.Village(actual.X, actual.Y);
        }

        /// <summary>
        /// Resize only sets a flag. The map is rebuilt once in ResizeEnd rather than on every step
        /// of a drag. Maximize and restore raise no ResizeEnd, so a new window state rebuilds it
        /// at once.
        /// </summary>
        private void Map_Resize(object sender, EventArgs e)
        {
            resized = true;
            if (WindowState != lastWindowState)
            {
                lastWindowState = WindowState;
                Map_ResizeEnd(sender, e);
            }
          
        }


        /// <summary>
        /// Integer division assigns every pixel, including the gap pixel, to a cell. With pitch 5
        /// and offset.X 475, pixels 25 to 29 all map to x 480.
        /// </summary>
        private Point GetWorldCordFromMapCord(int x, int y)
        {
            int X = x / (App.mapZoom + spaceBetweenVillages) + offset.X;
            int Y = y / (App.mapZoom + spaceBetweenVillages) + offset.Y;
            return new Point(X, Y);
        }

        private Point GetWorldCordFromMapCord(Point mapCord)
        {
            return GetWorldCordFromMapCord(mapCord.X, mapCord.Y);
        }

        /// <summary>
        /// Lets the user save the current map to a .bmp file
        /// </summary>
        public void SaveMapToFile()
        {
            // The start folder lies under the user's Documents folder, with a prefix chosen by
            // server type followed by "World" and the world setting; other server types keep the
            // dialog's current folder. What is saved is the cached bitmap, legend included.
            this.saveFileDialog1.Filter = "Bitmap|*.bmp";

            if (Properties.Settings.Default.Servertype == (int)World.CONSTS.ServerTypes.TribalWarsNet){
            String endDir = "World" + Properties.Settings.Default.world;
            this.saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\TW++ Saved Files\\T" + endDir;
            }
            else if (Properties.Settings.Default.Servertype == (int)World.CONSTS.ServerTypes.PlemionaPl) {

                String endDir = "World" + Properties.Settings.Default.world;
                this.saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\TW++ Saved Files\\P" + endDir;
            }
            else if (Properties.Settings.Default.Servertype == (int)World.CONSTS.ServerTypes.TribalWarsNl) {

                String endDir = "World" + Properties.Settings.Default.world;
                this.saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\TW++ Saved Files\\T_nl" + endDir;
            }

            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                bmp.Save(this.saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
            }
        }

        private void miCenterMap_Click(object sender, EventArgs e)
        {
            // Uses the position stored by MouseMove, not the click, so the map centres on where
            // the menu was opened. The new centre is kept in the settings as strings as well as in
            // App.MapCenter.
            Point currLocModified = GetWorldCordFromMapCord(currentMouseLocation);
            Properties.Settings.Default.centerX = currLocModified.X.ToString();
            Properties.Settings.Default.centerY = currLocModified.Y.ToString();
            App.MapCenter = currLocModified;
            RedrawMap();
        }

        /// <summary>
        /// Hides every village-specific item, then shows only those that fit the village under the
        /// last mouse position; "Center map here" and the plain separators stay visible. Each shown
        /// item's Tag holds the object its click handler reads.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            miHighlightPlayer.Visible = false;
            miHighlightTribe.Visible = false;
            miHighlightSeparator.Visible = false;
            miAddTargetAllVillages.Visible = false;
            miAddTargetVillage.Visible = false;
            miAddTargetVillages.Visible = false;
            miAddAttack.Visible = false;
            miCheckForLatestReportForAll.Visible = false;
            miCheckForLatestReport.Visible = false;
            Village vill = FindVillage(currentMouseLocation.X, currentMouseLocation.Y);
            if (vill != null)
            {
                Player p = vill.VillageOwner;
                // The single-village report item needs only a village; the all-villages item also
                // needs an owner.
                miCheckForLatestReport.Text = "Check for latest report on " + App.FormatVillageForDisplay_Short(vill);
                miCheckForLatestReport.Tag = vill;
                miCheckForLatestReport.Visible = true;
                if (p != null)
                {
                    miCheckForLatestReportForAll.Text = "Check for latest reports for all villages of '" + p.Name + "'";
                    miCheckForLatestReportForAll.Tag = p;
                    miCheckForLatestReportForAll.Visible = true;
                }
                if (p != null)
                {
                    miHighlightSeparator.Visible = true;
                    miHighlightPlayer.Text = "Highlight Player '" + p.Name + "'";
                    miHighlightPlayer.Visible = true;
                    miHighlightPlayer.Tag = p.Name;
                    Tribe t = p.Tribe;
                    if (t != null)
                    {
                        miHighlightTribe.Text = "Highlight Tribe '" + t.Tag + " (" + t.Name + ")'";
                        miHighlightTribe.Visible = true;
                        miHighlightTribe.Tag = t.ID;
                    }
                }
                // Adding a target is offered for any village, and its text names the current
                // campaign when there is one. An attack is offered only when a current target
                // exists.
                Compaign current = campaigns.CurrentCampaign;
                Target ct = campaigns.CurrentTarget;
                if (current == null)
                {
                    miAddTargetVillage.Text = "Add " + App.FormatVillageForDisplay_Short(vill) + " as Target";
                    miAddTargetVillage.Tag = vill;
                    miAddTargetVillage.Visible = true;
                }
                else
                {
                    miAddTargetVillage.Text = "Add " + App.FormatVillageForDisplay_Short(vill) + " as Target to campaign '" + current.Name + "'";
                    miAddTargetVillage.Tag = vill;
                    miAddTargetVillage.Visible = true;
                }
                if (ct != null)
                {
                    miAddAttack.Text = "Add " + App.FormatVillageForDisplay_Short(vill) + " as attack on " + App.FormatVillageForDisplay_Short(ct.TargetVillage);
                    miAddAttack.Tag = vill;
                    miAddAttack.Visible = true;
                }
            }
        }

        private void miHighlightPlayer_Click(object sender, EventArgs e)
        {
            // Adds a player highlight row (DBNull tribe, name, ARGB colour). The map is redrawn
            // even when the dialog is cancelled.
            if (colorDialog.ShowDialog() != DialogResult.Cancel)
                App.dtMapHighlights.Rows.Add(DBNull.Value, (string)miHighlightPlayer.Tag, colorDialog.Color.ToArgb());
            RedrawMap();
        }
        private void miHighlightTribe_Click(object sender, EventArgs e)
        {
            // Tribe highlight rows carry the tribe ID and an empty player name.
            if (colorDialog.ShowDialog() != DialogResult.Cancel)
                App.dtMapHighlights.Rows.Add((int)miHighlightTribe.Tag, string.Empty, colorDialog.Color.ToArgb());
            RedrawMap();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Point currLocModified = GetWorldCordFromMapCord(currentMouseLocation);
            Properties.Settings.Default.centerX = currLocModified.X.ToString();
            Properties.Settings.Default.centerY = currLocModified.Y.ToString();
            App.MapCenter = currLocModified;
            RedrawMap();

        }

        private void miAddTargetVillages_Click(object sender, EventArgs e)
        {

        }

        private void miAddTargetVillage_Click(object sender, EventArgs e)
        {
            // The village comes from the Tag set while the menu was opening.
            campaigns.AddTarget((Village)miAddTargetVillage.Tag);
        }

        private void miAddAttack_Click(object sender, EventArgs e)
        {
            campaigns.AddAttack((Village)miAddAttack.Tag);

        }

        private void Map_Activated(object sender, EventArgs e)
        {

        }

        private void miCheckForLatestReport_Click(object sender, EventArgs e)
        {
            // The wait cursor covers a synchronous call, so the form does not respond until it
            // returns.
            this.Cursor = Cursors.WaitCursor;
            Village vill = (Village)miCheckForLatestReport.Tag;
            vill.CheckForLatestIntel();
            this.Cursor = Cursors.Default;
        }

        private void miCheckForLatestReportForAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The player comes from the Tag set in contextMenuStrip1_Opening, which sets it only
            // when the village has an owner.
            Player p = (Player)miCheckForLatestReportForAll.Tag;
            p.CheckForLatestIntel();
            this.Cursor = Cursors.Default;
        }
    }
}
