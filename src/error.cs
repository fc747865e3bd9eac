using System.Windows.Forms;

namespace WindowsApplication4
{
    /// <summary>
    /// Shows an error message and its stack trace, put into textBox1 by the caller
    /// </summary>
    public partial class error : Form
    {
        public error()
        {
            InitializeComponent();
        }
    }
}
