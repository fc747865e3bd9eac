namespace WindowsApplication4
{
    partial class frmMain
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
            this.lblVillage = new System.Windows.Forms.Label();
            this.tvCompaigns = new System.Windows.Forms.TreeView();
            this.lblCompaignName = new System.Windows.Forms.Label();
            this.txtCompaignName = new System.Windows.Forms.TextBox();
            this.btnNewCompaign = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.lblAttackOrder = new System.Windows.Forms.Label();
            this.nudAttackOrder = new System.Windows.Forms.NumericUpDown();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnLaunch = new System.Windows.Forms.Button();
            this.btnCancelLaunch = new System.Windows.Forms.Button();
            this.lblCopyTo = new System.Windows.Forms.Label();
            this.cboCopyTo = new System.Windows.Forms.ComboBox();
            this.btnCopyTarget = new System.Windows.Forms.Button();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.btnScheduleLaunch = new System.Windows.Forms.Button();
            this.btnScheduleLanding = new System.Windows.Forms.Button();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.miSaveCompaigns = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveMap = new System.Windows.Forms.ToolStripMenuItem();
            this.miDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.pnlCompaigns = new System.Windows.Forms.Panel();
            this.pnlMap = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.pnlCompaigns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAttackOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVillage
            // 
            this.lblVillage.Name = "lblVillage";
            this.lblVillage.Location = new System.Drawing.Point(6, 6);
            this.lblVillage.Size = new System.Drawing.Size(408, 170);
            this.lblVillage.TabIndex = 1;
            this.lblVillage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // tvCompaigns
            // 
            this.tvCompaigns.Name = "tvCompaigns";
            this.tvCompaigns.Location = new System.Drawing.Point(6, 182);
            this.tvCompaigns.Size = new System.Drawing.Size(408, 170);
            this.tvCompaigns.TabIndex = 2;
            this.tvCompaigns.HideSelection = false;
            this.tvCompaigns.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCompaigns_AfterSelect);
            // 
            // lblCompaignName
            // 
            this.lblCompaignName.Name = "lblCompaignName";
            this.lblCompaignName.Location = new System.Drawing.Point(6, 361);
            this.lblCompaignName.Size = new System.Drawing.Size(70, 13);
            this.lblCompaignName.TabIndex = 3;
            this.lblCompaignName.Text = "Campaign:";
            // 
            // txtCompaignName
            // 
            this.txtCompaignName.Name = "txtCompaignName";
            this.txtCompaignName.Location = new System.Drawing.Point(80, 358);
            this.txtCompaignName.Size = new System.Drawing.Size(240, 20);
            this.txtCompaignName.TabIndex = 4;
            // 
            // btnNewCompaign
            // 
            this.btnNewCompaign.Name = "btnNewCompaign";
            this.btnNewCompaign.Location = new System.Drawing.Point(326, 357);
            this.btnNewCompaign.Size = new System.Drawing.Size(88, 23);
            this.btnNewCompaign.TabIndex = 5;
            this.btnNewCompaign.Text = "New campaign";
            this.btnNewCompaign.UseVisualStyleBackColor = true;
            this.btnNewCompaign.Click += new System.EventHandler(this.btnNewCompaign_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Location = new System.Drawing.Point(6, 388);
            this.lblDescription.Size = new System.Drawing.Size(70, 13);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Location = new System.Drawing.Point(80, 385);
            this.txtDescription.Size = new System.Drawing.Size(334, 20);
            this.txtDescription.TabIndex = 7;
            // 
            // lblUnit
            // 
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Location = new System.Drawing.Point(6, 415);
            this.lblUnit.Size = new System.Drawing.Size(70, 13);
            this.lblUnit.TabIndex = 8;
            this.lblUnit.Text = "Unit:";
            // 
            // cboUnit
            // 
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Location = new System.Drawing.Point(80, 412);
            this.cboUnit.Size = new System.Drawing.Size(140, 21);
            this.cboUnit.TabIndex = 9;
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblAttackOrder
            // 
            this.lblAttackOrder.Name = "lblAttackOrder";
            this.lblAttackOrder.Location = new System.Drawing.Point(226, 415);
            this.lblAttackOrder.Size = new System.Drawing.Size(70, 13);
            this.lblAttackOrder.TabIndex = 10;
            this.lblAttackOrder.Text = "Attack order:";
            // 
            // nudAttackOrder
            // 
            this.nudAttackOrder.Name = "nudAttackOrder";
            this.nudAttackOrder.Location = new System.Drawing.Point(298, 412);
            this.nudAttackOrder.Size = new System.Drawing.Size(86, 20);
            this.nudAttackOrder.TabIndex = 11;
            this.nudAttackOrder.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            // 
            // btnHelp
            // 
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Location = new System.Drawing.Point(390, 411);
            this.btnHelp.Size = new System.Drawing.Size(24, 23);
            this.btnHelp.TabIndex = 12;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Location = new System.Drawing.Point(6, 439);
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnLaunch
            // 
            this.btnLaunch.Name = "btnLaunch";
            this.btnLaunch.Location = new System.Drawing.Point(92, 439);
            this.btnLaunch.Size = new System.Drawing.Size(80, 23);
            this.btnLaunch.TabIndex = 14;
            this.btnLaunch.Text = "Launch";
            this.btnLaunch.UseVisualStyleBackColor = true;
            this.btnLaunch.Click += new System.EventHandler(this.btnLaunch_Click);
            // 
            // btnCancelLaunch
            // 
            this.btnCancelLaunch.Name = "btnCancelLaunch";
            this.btnCancelLaunch.Location = new System.Drawing.Point(178, 439);
            this.btnCancelLaunch.Size = new System.Drawing.Size(100, 23);
            this.btnCancelLaunch.TabIndex = 15;
            this.btnCancelLaunch.Text = "Cancel launch";
            this.btnCancelLaunch.UseVisualStyleBackColor = true;
            this.btnCancelLaunch.Click += new System.EventHandler(this.btnCancelLaunch_Click);
            // 
            // lblCopyTo
            // 
            this.lblCopyTo.Name = "lblCopyTo";
            this.lblCopyTo.Location = new System.Drawing.Point(6, 471);
            this.lblCopyTo.Size = new System.Drawing.Size(86, 13);
            this.lblCopyTo.TabIndex = 16;
            this.lblCopyTo.Text = "Copy target to:";
            // 
            // cboCopyTo
            // 
            this.cboCopyTo.Name = "cboCopyTo";
            this.cboCopyTo.Location = new System.Drawing.Point(92, 468);
            this.cboCopyTo.Size = new System.Drawing.Size(230, 21);
            this.cboCopyTo.TabIndex = 17;
            this.cboCopyTo.DisplayMember = "Name";
            this.cboCopyTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnCopyTarget
            // 
            this.btnCopyTarget.Name = "btnCopyTarget";
            this.btnCopyTarget.Location = new System.Drawing.Point(328, 467);
            this.btnCopyTarget.Size = new System.Drawing.Size(86, 23);
            this.btnCopyTarget.TabIndex = 18;
            this.btnCopyTarget.Text = "Copy";
            this.btnCopyTarget.UseVisualStyleBackColor = true;
            this.btnCopyTarget.Click += new System.EventHandler(this.btnCopyTarget_Click);
            // 
            // dtpTime
            // 
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.Location = new System.Drawing.Point(6, 496);
            this.dtpTime.Size = new System.Drawing.Size(408, 20);
            this.dtpTime.TabIndex = 19;
            this.dtpTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // btnScheduleLaunch
            // 
            this.btnScheduleLaunch.Name = "btnScheduleLaunch";
            this.btnScheduleLaunch.Location = new System.Drawing.Point(6, 522);
            this.btnScheduleLaunch.Size = new System.Drawing.Size(200, 23);
            this.btnScheduleLaunch.TabIndex = 20;
            this.btnScheduleLaunch.Text = "Schedule launch at";
            this.btnScheduleLaunch.UseVisualStyleBackColor = true;
            this.btnScheduleLaunch.Click += new System.EventHandler(this.btnScheduleLaunch_Click);
            // 
            // btnScheduleLanding
            // 
            this.btnScheduleLanding.Name = "btnScheduleLanding";
            this.btnScheduleLanding.Location = new System.Drawing.Point(214, 522);
            this.btnScheduleLanding.Size = new System.Drawing.Size(200, 23);
            this.btnScheduleLanding.TabIndex = 21;
            this.btnScheduleLanding.Text = "Schedule landing at";
            this.btnScheduleLanding.UseVisualStyleBackColor = true;
            this.btnScheduleLanding.Click += new System.EventHandler(this.btnScheduleLanding_Click);
            // 
            // txtMail
            // 
            this.txtMail.Name = "txtMail";
            this.txtMail.Location = new System.Drawing.Point(6, 551);
            this.txtMail.Size = new System.Drawing.Size(408, 120);
            this.txtMail.TabIndex = 22;
            this.txtMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMail.Multiline = true;
            this.txtMail.ReadOnly = true;
            this.txtMail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMail.WordWrap = false;
            // 
            // miSaveCompaigns
            // 
            this.miSaveCompaigns.Name = "miSaveCompaigns";
            this.miSaveCompaigns.Text = "Save campaigns";
            this.miSaveCompaigns.Click += new System.EventHandler(this.miSaveCompaigns_Click);
            // 
            // miSaveMap
            // 
            this.miSaveMap.Name = "miSaveMap";
            this.miSaveMap.Text = "Save map";
            this.miSaveMap.Click += new System.EventHandler(this.miSaveMap_Click);
            // 
            // miDownload
            // 
            this.miDownload.Name = "miDownload";
            this.miDownload.Text = "Download latest data";
            this.miDownload.Click += new System.EventHandler(this.miDownload_Click);
            // 
            // miOptions
            // 
            this.miOptions.Name = "miOptions";
            this.miOptions.Text = "Options";
            this.miOptions.Click += new System.EventHandler(this.miOptions_Click);
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.Text = "Exit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSaveCompaigns,
            this.miSaveMap,
            this.miDownload,
            this.miOptions,
            this.miExit});
            this.miFile.Name = "miFile";
            this.miFile.Text = "File";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // pnlCompaigns
            // 
            this.pnlCompaigns.Controls.Add(this.txtMail);
            this.pnlCompaigns.Controls.Add(this.btnScheduleLanding);
            this.pnlCompaigns.Controls.Add(this.btnScheduleLaunch);
            this.pnlCompaigns.Controls.Add(this.dtpTime);
            this.pnlCompaigns.Controls.Add(this.btnCopyTarget);
            this.pnlCompaigns.Controls.Add(this.cboCopyTo);
            this.pnlCompaigns.Controls.Add(this.lblCopyTo);
            this.pnlCompaigns.Controls.Add(this.btnCancelLaunch);
            this.pnlCompaigns.Controls.Add(this.btnLaunch);
            this.pnlCompaigns.Controls.Add(this.btnDelete);
            this.pnlCompaigns.Controls.Add(this.btnHelp);
            this.pnlCompaigns.Controls.Add(this.nudAttackOrder);
            this.pnlCompaigns.Controls.Add(this.lblAttackOrder);
            this.pnlCompaigns.Controls.Add(this.cboUnit);
            this.pnlCompaigns.Controls.Add(this.lblUnit);
            this.pnlCompaigns.Controls.Add(this.txtDescription);
            this.pnlCompaigns.Controls.Add(this.lblDescription);
            this.pnlCompaigns.Controls.Add(this.btnNewCompaign);
            this.pnlCompaigns.Controls.Add(this.txtCompaignName);
            this.pnlCompaigns.Controls.Add(this.lblCompaignName);
            this.pnlCompaigns.Controls.Add(this.tvCompaigns);
            this.pnlCompaigns.Controls.Add(this.lblVillage);
            this.pnlCompaigns.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCompaigns.Location = new System.Drawing.Point(580, 24);
            this.pnlCompaigns.Name = "pnlCompaigns";
            this.pnlCompaigns.Size = new System.Drawing.Size(420, 676);
            this.pnlCompaigns.TabIndex = 2;
            // 
            // pnlMap
            // 
            this.pnlMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMap.Location = new System.Drawing.Point(0, 24);
            this.pnlMap.Name = "pnlMap";
            this.pnlMap.Size = new System.Drawing.Size(580, 676);
            this.pnlMap.TabIndex = 1;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlMap);
            this.Controls.Add(this.pnlCompaigns);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "World map";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlCompaigns.ResumeLayout(false);
            this.pnlCompaigns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAttackOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblVillage;
        private System.Windows.Forms.TreeView tvCompaigns;
        private System.Windows.Forms.Label lblCompaignName;
        private System.Windows.Forms.TextBox txtCompaignName;
        private System.Windows.Forms.Button btnNewCompaign;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cboUnit;
        private System.Windows.Forms.Label lblAttackOrder;
        private System.Windows.Forms.NumericUpDown nudAttackOrder;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnLaunch;
        private System.Windows.Forms.Button btnCancelLaunch;
        private System.Windows.Forms.Label lblCopyTo;
        private System.Windows.Forms.ComboBox cboCopyTo;
        private System.Windows.Forms.Button btnCopyTarget;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Button btnScheduleLaunch;
        private System.Windows.Forms.Button btnScheduleLanding;
        private System.Windows.Forms.TextBox txtMail;
        private System.Windows.Forms.ToolStripMenuItem miSaveCompaigns;
        private System.Windows.Forms.ToolStripMenuItem miSaveMap;
        private System.Windows.Forms.ToolStripMenuItem miDownload;
        private System.Windows.Forms.ToolStripMenuItem miOptions;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.Panel pnlCompaigns;
        private System.Windows.Forms.Panel pnlMap;
    }
}
