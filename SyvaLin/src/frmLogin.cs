using System;
using System.Configuration;
using System.Windows.Forms;

namespace SyvaLin
{
    /// <summary>
    /// Sign-in dialog. OK stores what was typed in the fields MyApplicationContext reads; the
    /// service URL starts from the Service1URL setting.
    /// </summary>
    public partial class frmLogin : Form
    {
        // Declare variables
        public string username;
        public string password;
        public string URL;
        public bool verify;

        public frmLogin()
        {
            InitializeComponent();
            txtURL.Text = ConfigurationManager.AppSettings["Service1URL"];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            username = txtUsername.Text;
            password = txtPassword.Text;
            URL = txtURL.Text;
            verify = chkVerify.Checked;
        }
    }
}
