/*
 * Shows the software version and lets a developer choose an executable location, stored as the
 * number 0, 1 or 2 in the exeLoc user setting. The constructor checks the radio button that
 * matches the saved number. Each button's CheckedChanged handler writes its own number back and
 * saves it at once. The location group stays hidden until the login button finds the expected
 * password text.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    public partial class softwareInfo : Form
    {
        int savedExeLoc;

        public softwareInfo()
        {
            InitializeComponent();
            this.TopMost = true;
            txbSwVersion.Text = "v1.8";
            savedExeLoc = Properties.Settings.Default.exeLoc;
            // A saved value outside 0 to 2 leaves every button unchecked.
            switch (savedExeLoc)
            {
                case 0:
                    rdioTelvimex.Checked = true;
                    break;
                case 1:
                    rdioBA.Checked = true;
                    break;
                case 2:
                    rdioExt.Checked = true;
                    break;
                default:
                    break;
            }      
        }

        private void rdioTelvimex_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked, so only the newly checked
            // button saves its number.
            if (rdioTelvimex.Checked)
            {
                Properties.Settings.Default.exeLoc = 0;
                Properties.Settings.Default.Save();
            }       
        }

        private void rdioBA_CheckedChanged(object sender, EventArgs e)
        {
            if (rdioBA.Checked)
            {
                Properties.Settings.Default.exeLoc = 1;
                Properties.Settings.Default.Save();
            } 
        }

        private void rdioExt_CheckedChanged(object sender, EventArgs e)
        {
            if (rdioExt.Checked)
            {
                Properties.Settings.Default.exeLoc = 2;
                Properties.Settings.Default.Save();
            } 
        }

        private void btnLoginAdmin_Click(object sender, EventArgs e)
        {
            // Wrong text does nothing, and once shown the group is not hidden again while the form
            // is open.
            if(txbPassword.Text == "ADMIN_PASSWORD_PLACEHOLDER")
            {
                grpOrt.Visible = true;
            }
        }
    }
}
