using System.Windows.Forms;

namespace WindowsApplication4
{
    /// <summary>
    /// Shown by World while it reads or downloads the world data
    /// </summary>
    public partial class loading : Form
    {
        public loading()
        {
            InitializeComponent();
        }
    }
}
