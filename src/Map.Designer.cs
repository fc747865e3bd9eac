namespace WindowsApplication4
{
    partial class Map
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Map));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miCenterMap = new System.Windows.Forms.ToolStripMenuItem();
            this.miHighlightSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miHighlightPlayer = new System.Windows.Forms.ToolStripMenuItem();
            this.miHighlightTribe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miAddTargetVillage = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddTargetAllVillages = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddTargetVillages = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddAttack = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miCheckForLatestReport = new System.Windows.Forms.ToolStripMenuItem();
            this.miCheckForLatestReportForAll = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miCenterMap,
            this.miHighlightSeparator,
            this.miHighlightPlayer,
            this.miHighlightTribe,
            this.toolStripSeparator1,
            this.miAddTargetVillage,
            this.miAddTargetAllVillages,
            this.miAddTargetVillages,
            this.miAddAttack,
            this.toolStripSeparator2,
            this.miCheckForLatestReport,
            this.miCheckForLatestReportForAll});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(349, 242);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // miCenterMap
            // 
            this.miCenterMap.Name = "miCenterMap";
            this.miCenterMap.Size = new System.Drawing.Size(348, 22);
            this.miCenterMap.Text = "Center map here";
            this.miCenterMap.Click += new System.EventHandler(this.miCenterMap_Click);
            // 
            // miHighlightSeparator
            // 
            this.miHighlightSeparator.Name = "miHighlightSeparator";
            this.miHighlightSeparator.Size = new System.Drawing.Size(345, 6);
            this.miHighlightSeparator.Visible = false;
            // 
            // miHighlightPlayer
            // 
            this.miHighlightPlayer.Name = "miHighlightPlayer";
            this.miHighlightPlayer.Size = new System.Drawing.Size(348, 22);
            this.miHighlightPlayer.Text = "Highlight this player";
            this.miHighlightPlayer.Visible = false;
            this.miHighlightPlayer.Click += new System.EventHandler(this.miHighlightPlayer_Click);
            // 
            // miHighlightTribe
            // 
            this.miHighlightTribe.Name = "miHighlightTribe";
            this.miHighlightTribe.Size = new System.Drawing.Size(348, 22);
            this.miHighlightTribe.Text = "Highlight this tribe";
            this.miHighlightTribe.Visible = false;
            this.miHighlightTribe.Click += new System.EventHandler(this.miHighlightTribe_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(345, 6);
            // 
            // miAddTargetVillage
            // 
            this.miAddTargetVillage.Name = "miAddTargetVillage";
            this.miAddTargetVillage.Size = new System.Drawing.Size(348, 22);
            this.miAddTargetVillage.Text = "Add this village as target under this campaign";
            this.miAddTargetVillage.Click += new System.EventHandler(this.miAddTargetVillage_Click);
            // 
            // miAddTargetAllVillages
            // 
            this.miAddTargetAllVillages.Name = "miAddTargetAllVillages";
            this.miAddTargetAllVillages.Size = new System.Drawing.Size(348, 22);
            this.miAddTargetAllVillages.Text = "Add all villages of player as targets under campaign";
            // 
            // miAddTargetVillages
            // 
            this.miAddTargetVillages.Name = "miAddTargetVillages";
            this.miAddTargetVillages.Size = new System.Drawing.Size(348, 22);
            this.miAddTargetVillages.Text = "Add all villages near this one of this player to campaign";
            this.miAddTargetVillages.Click += new System.EventHandler(this.miAddTargetVillages_Click);
            // 
            // miAddAttack
            // 
            this.miAddAttack.Name = "miAddAttack";
            this.miAddAttack.Size = new System.Drawing.Size(348, 22);
            this.miAddAttack.Text = "Add this village as attacker on this village";
            this.miAddAttack.Click += new System.EventHandler(this.miAddAttack_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(345, 6);
            // 
            // miCheckForLatestReport
            // 
            this.miCheckForLatestReport.Name = "miCheckForLatestReport";
            this.miCheckForLatestReport.Size = new System.Drawing.Size(348, 22);
            this.miCheckForLatestReport.Text = "Check for latest report for this village";
            this.miCheckForLatestReport.Click += new System.EventHandler(this.miCheckForLatestReport_Click);
            // 
            // miCheckForLatestReportForAll
            // 
            this.miCheckForLatestReportForAll.Name = "miCheckForLatestReportForAll";
            this.miCheckForLatestReportForAll.Size = new System.Drawing.Size(348, 22);
            this.miCheckForLatestReportForAll.Text = "Check for latest report for all villages of ";
            this.miCheckForLatestReportForAll.Click += new System.EventHandler(this.miCheckForLatestReportForAll_Click);
            // 
            // Map
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 231);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.ControlBox = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Map";
            this.Text = "Map";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Map_Paint);
            this.SizeChanged += new System.EventHandler(this.Map_SizeChanged);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Map_MouseClick);
            this.Resize += new System.EventHandler(this.Map_Resize);
            this.Activated += new System.EventHandler(this.Map_Activated);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Map_MouseMove);
            this.MouseHover += new System.EventHandler(this.Map_MouseHover);
            this.ResizeEnd += new System.EventHandler(this.Map_ResizeEnd);
            this.Load += new System.EventHandler(this.Map_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miCenterMap;
        private System.Windows.Forms.ToolStripSeparator miHighlightSeparator;
        private System.Windows.Forms.ToolStripMenuItem miHighlightPlayer;
        private System.Windows.Forms.ToolStripMenuItem miHighlightTribe;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miAddTargetVillage;
        private System.Windows.Forms.ToolStripMenuItem miAddAttack;
        private System.Windows.Forms.ToolStripMenuItem miAddTargetAllVillages;
        private System.Windows.Forms.ToolStripMenuItem miAddTargetVillages;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem miCheckForLatestReport;
        private System.Windows.Forms.ToolStripMenuItem miCheckForLatestReportForAll;

    }
}
