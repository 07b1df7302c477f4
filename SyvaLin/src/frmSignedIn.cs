using System.Windows.Forms;
using SyvaLin.localhost;

namespace SyvaLin
{
    /// <summary>
    /// A window that signs its user in through TryLogin before it is shown; frmMain and frmVerify
    /// build on it and work with the service and credentials it keeps.
    /// </summary>
    public class frmSignedIn : Form
    {
        // Declare variables
        protected Service1 webService;
        private clsUser user;
        protected string username;
        protected string password;

        /// <summary>
        /// Returns clsUser.Verify's result: above 0 signed in, -1 disabled, anything else failed.
        /// </summary>
        public int TryLogin(string inUsername, string inPassword, string inURL)
        {
            webService = new Service1();
            webService.Url = inURL;
            user = new clsUser(webService);

            int result = user.Verify(inUsername, inPassword);
            if (result > 0)
            {
                username = inUsername;
                password = inPassword;
                user.LoggedIn = true;
            }
            return result;
        }
    }
}
