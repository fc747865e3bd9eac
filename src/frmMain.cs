/*
 * Hosts the map form as a borderless child that fills pnlMap, and fills lblVillage with the
 * village text and its latest report whenever the map raises VillageSelectedEvent. The window
 * implements ICampaigns so the map can add targets and attacks to the current campaign. Campaign
 * data lives in App.compaigns; the window keeps only currentCompaign and currentTarget, which tree
 * selection, the buttons and AddTarget change. After every change RefreshCompaigns rebuilds the
 * tree and the copy-to list, reselects the current node and rewrites the mail box. On closing, the
 * window offers to save when App.compaigns reports changes.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication4
{
    /// <summary>
    /// The main window: hosts the map, shows the village under the pointer and plans the campaigns
    /// </summary>
    public partial class frmMain : Form, ICampaigns
    {
        /// <summary>
        /// Matched by index to the counts in a report's troop arrays, so FormatTroops needs arrays
        /// of at most nine entries.
        /// </summary>
        private static readonly string[] troopNames = { "spear", "sword", "axe", "scout", "lc", "hc", "ram", "cat", "noble" };

        private Map map;
        /// <summary>
        /// The campaign that new targets go into; it is null until one is created or selected, and
        /// AddTarget then creates one named by txtCompaignName.
        /// </summary>
        private Compaign currentCompaign;
        /// <summary>
        /// The target the mail box shows and the launch and schedule buttons act on; AddAttack uses
        /// it without a null check, so a target must be added or selected first.
        /// </summary>
        private Target currentTarget;
        // Set while the tree is rebuilt: Mono selects another node when the selected one is cleared.
        private bool refreshing;

        public frmMain()
        {
            InitializeComponent();
            // Units are listed in the dictionary's key order, and selecting index 0 needs at least
            // one unit, which keeps AddAttack from ever seeing an empty selection.
            foreach (string unit in Worlds.currentWorld.Units.Keys)
                cboUnit.Items.Add(unit);
            cboUnit.SelectedIndex = 0;
            // The map gets this window as its ICampaigns, so its menu calls AddTarget and
            // AddAttack below.
            map = new Map(Worlds.currentWorld, this);
            // A Form must stop being top-level before it can be added to another control's
            // Controls; WinForms throws otherwise.
            map.TopLevel = false;
            map.FormBorderStyle = FormBorderStyle.None;
            map.Dock = DockStyle.Fill;
            map.VillageSelectedEvent += new Map.VillageSelectedDelegate(map_VillageSelected);
            pnlMap.Controls.Add(map);
            map.Show();
            // Fills the tree from the campaigns already loaded into App.compaigns.
            RefreshCompaigns();
        }

        #region ICampaigns
        public Compaign CurrentCampaign
        {
            get { return currentCompaign; }
        }
        public Target CurrentTarget
        {
            get { return currentTarget; }
        }
        public void AddTarget(Village village)
        {
            // A campaign is created lazily, so adding a target from the map works before any
            // campaign exists.
            if (currentCompaign == null)
                currentCompaign = App.compaigns.Add(txtCompaignName.Text);
            // The new target becomes current, so RefreshCompaigns selects its node and the next
            // AddAttack goes to it.
            currentTarget = currentCompaign.AddTarget(village, txtDescription.Text);
            RefreshCompaigns();
        }
        public void AddAttack(Village village)
        {
            // The decimal attack order is cast to int, and the unit is looked up by the key shown
            // in cboUnit; txtDescription serves both targets and attacks.
            currentTarget.AddAttack(village, (int)nudAttackOrder.Value, Worlds.currentWorld.Units[(string)cboUnit.SelectedItem], txtDescription.Text);
            RefreshCompaigns();
        }
        #endregion

        private void map_VillageSelected(Village vill)
        {
            string display = App.FormatVillageForDisplay(vill);
            // vill is null when the pointer is over a cell without a village; only a known village
            // with intel adds the report lines.
            VillageIntel intel = vill == null ? null : vill.VillageIntelligence;
            if (intel != null)
            {
                // Gives, for example, "Report on Nov 28 06:00:00 from Eirik".
                display += "\n\nReport on " + App.FormatTWEventTime(intel.ReportOn) + " from " + intel.ReportFrom;
                display += "\nIn: " + FormatTroops(intel.TroopsIn);
                display += "\nOut: " + FormatTroops(intel.TroopsOut);
                display += "\nWall: " + intel.Wall;
            }
            lblVillage.Text = display;
        }

        /// <summary>
        /// Joins "name count" pairs with ", ": {106, 493} gives "spear 106, sword 493".
        /// </summary>
        private static string FormatTroops(int[] troops)
        {
            string ret = "";
            for (int i = 0; i < troops.Length; i++)
                ret += (i == 0 ? "" : ", ") + troopNames[i] + " " + troops[i];
            return ret;
        }

        /// <summary>
        /// Rebuilds the tree of campaigns, targets and attacks and selects the current target or
        /// campaign again.
        /// </summary>
        private void RefreshCompaigns()
        {
            // A campaign node is taken only on the first name match, but a target match later
            // overwrites it, so a current target wins over its campaign.
            TreeNode selected = null;
            // Blocks tvCompaigns_AfterSelect while Clear and the rebuild change the selection,
            // which would otherwise overwrite the current campaign and target.
            refreshing = true;
            tvCompaigns.BeginUpdate();
            tvCompaigns.Nodes.Clear();
            // The copy-to list is rebuilt too, so its selection is lost after every refresh.
            cboCopyTo.Items.Clear();
            foreach (Compaign compaign in App.compaigns.AllCompaigns)
            {
                TreeNode compaignNode = tvCompaigns.Nodes.Add(compaign.Name);
                compaignNode.Tag = compaign;
                cboCopyTo.Items.Add(compaign);
                // Campaigns are matched by name and targets by ID, because the objects may be new
                // ones after a reload.
                if (selected == null && currentCompaign != null && compaign.Name == currentCompaign.Name)
                    selected = compaignNode;
                foreach (Target target in compaign.Targets)
                {
                    TreeNode targetNode = compaignNode.Nodes.Add(TargetText(target));
                    targetNode.Tag = target;
                    if (currentTarget != null && target.ID == currentTarget.ID)
                        selected = targetNode;
                    foreach (Attack attack in target.Attacks)
                        targetNode.Nodes.Add(attack.ToTMailString()).Tag = attack;
                }
            }
            tvCompaigns.ExpandAll();
            tvCompaigns.EndUpdate();
            // Cleared before reselecting, so AfterSelect runs for the reselected node and sets the
            // current fields from it again.
            refreshing = false;
            tvCompaigns.SelectedNode = selected;
            // Called directly as well, because no AfterSelect runs when nothing is reselected.
            ShowMail();
        }

        private static string TargetText(Target target)
        {
            string text = App.FormatVillageForDisplay_Short(target.TargetVillage);
            Attack first = target.FirstAttackToBeLaunched;
            // Unscheduled attacks keep the default launch time, which sorts first.
            if (first != null && first.TimeLaunched != DateTime.MinValue)
                text += " - launch " + App.FormatTWEventTime(first.TimeLaunched) + ", first lands " + App.FormatTWEventTime(target.FirstLandingAttack.LandTime);
            // The launched marker is added whether or not any attack is scheduled.
            if (target.AttacksLaunched)
                text += " (launched)";
            return text;
        }

        private void ShowMail()
        {
            txtMail.Clear();
            // One line per attack in the order of Attacks, each ending in a newline, so the box
            // ends with an empty line.
            if (currentTarget != null)
                foreach (Attack attack in currentTarget.Attacks)
                    txtMail.AppendText(attack.ToTMailString() + Environment.NewLine);
        }

        private void tvCompaigns_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (refreshing)
                return;
            // Walks up from the clicked level: an attack node yields its parent target and
            // grandparent campaign, and a campaign node leaves currentTarget null.
            TreeNode node = e.Node;
            if (node.Tag is Attack)
                node = node.Parent;
            currentTarget = node.Tag as Target;
            if (currentTarget != null)
                node = node.Parent;
            currentCompaign = (Compaign)node.Tag;
            ShowMail();
        }

        private void btnNewCompaign_Click(object sender, EventArgs e)
        {
            currentCompaign = App.compaigns.Add(txtCompaignName.Text);
            // Clearing the target makes RefreshCompaigns select the new campaign's node.
            currentTarget = null;
            RefreshCompaigns();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Help.AttackPriority();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            TreeNode node = tvCompaigns.SelectedNode;
            if (node == null)
                return;
            if (node.Tag is Compaign)
            {
                ((Compaign)node.Tag).Delete();
                // With both cleared, the next AddTarget creates a new campaign from the name box.
                currentCompaign = null;
                currentTarget = null;
            }
            else if (node.Tag is Target)
            {
                ((Target)node.Tag).Delete();
                // The campaign stays current, so its node is selected after the refresh and a
                // second delete removes it.
                currentTarget = null;
            }
            else
                ((Attack)node.Tag).Delete();
            RefreshCompaigns();
        }

        private void btnCopyTarget_Click(object sender, EventArgs e)
        {
            if (currentTarget == null || cboCopyTo.SelectedItem == null)
                return;
            // RefreshCompaigns clears cboCopyTo, so the destination must be chosen again for the
            // next copy.
            currentTarget.Copy((Compaign)cboCopyTo.SelectedItem);
            RefreshCompaigns();
        }

        private void btnLaunch_Click(object sender, EventArgs e)
        {
            if (currentTarget == null)
                return;
            currentTarget.AttacksLaunched = true;
            RefreshCompaigns();
        }

        private void btnCancelLaunch_Click(object sender, EventArgs e)
        {
            if (currentTarget == null)
                return;
            currentTarget.CancelAttack();
            RefreshCompaigns();
        }

        private void btnScheduleLaunch_Click(object sender, EventArgs e)
        {
            if (currentTarget == null)
                return;
            // Schedules from dtpTime as the launch time; btnScheduleLanding below uses the same
            // picker as the landing time.
            currentTarget.ScheduleAttacks(dtpTime.Value);
            RefreshCompaigns();
        }

        private void btnScheduleLanding_Click(object sender, EventArgs e)
        {
            if (currentTarget == null)
                return;
            currentTarget.ScheduleAttacksByLandTime(dtpTime.Value);
            RefreshCompaigns();
        }

        #region File menu
        private void miSaveCompaigns_Click(object sender, EventArgs e)
        {
            App.compaigns.Save();
        }

        private void miSaveMap_Click(object sender, EventArgs e)
        {
            map.SaveMapToFile();
        }

        private void miDownload_Click(object sender, EventArgs e)
        {
            // The flag is only ever set by DownloadData, so it is cleared before each try.
            Worlds.currentWorld.downloadCanceled = false;
            // The map is redrawn only when DownloadData returns true and the download was not
            // canceled.
            if (Worlds.currentWorld.DownloadData() && !Worlds.currentWorld.downloadCanceled)
                map.RedrawMap();
        }

        private void miOptions_Click(object sender, EventArgs e)
        {
            new Options().ShowDialog();
            // The map is redrawn whatever the dialog's result, since the options may change how it
            // draws.
            map.RedrawMap();
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            // The check covers any size change raised before the constructor has created the map.
            if (map != null)
                map.RedrawMap();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No save prompt appears without changes, and answering No closes without saving; the
            // dialog offers no way to cancel closing.
            if (App.compaigns.AreThereChanges &&
                MessageBox.Show("Save the changes to your campaigns?", "Campaigns", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                App.compaigns.Save();
        }
    }
}
