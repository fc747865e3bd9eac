using System;
using System.Configuration;
using System.Windows.Forms;

namespace WindowsApplication4
{
    /// <summary>
    /// Edits the user settings (network, server and world, times, map) and saves them
    /// </summary>
    public partial class Options : Form
    {
        public Options()
        {
            InitializeComponent();
            propertyGrid1.SelectedObject = Properties.Settings.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every setting is assigned before Save, since Mono writes the ones not assigned in
            // this run as empty values.
            foreach (SettingsProperty p in Properties.Settings.Default.Properties)
                Properties.Settings.Default[p.Name] = Properties.Settings.Default[p.Name];
            Properties.Settings.Default.Save();
            this.Close();
        }
    }
}
