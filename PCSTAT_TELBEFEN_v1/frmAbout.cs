/*
 * Dialog that shows the program title and version and closes on its button.
 */
using System;
using System.Windows.Forms;

namespace PCSTAT_TELBEFEN_v1
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            // The version comes from the assembly's version attributes at run time.
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
