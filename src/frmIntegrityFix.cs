using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace WindowsApplication4
{
    /// <summary>
    /// Lists the rows that World.EnableConstraints is about to delete, one line a row
    /// </summary>
    public partial class frmIntegrityFix : Form
    {
        public frmIntegrityFix(List<DataRow> rows)
        {
            InitializeComponent();
            foreach (DataRow dr in rows)
                lbRows.Items.Add(dr.Table.TableName + ": " + String.Join(", ", dr.ItemArray));
        }
    }
}
