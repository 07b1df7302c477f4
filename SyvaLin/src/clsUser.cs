/*
 * Holds a user's credentials and permission flags fetched from the Service1 web service. Verify
 * asks the service to check a username and password, and only on a positive result does it store
 * them and call GetUserInfo. GetUserInfo reads the first row of the first returned table into the
 * flags that the read-only properties expose. Until that succeeds, every flag reads false.
 * LoggedIn is set and read by callers and is not changed by Verify.
 */
using System.Data;
using SyvaLin;
using SyvaLin.localhost;
namespace SyvaLin
{
    class clsUser
    {
        localhost.Service1 webService = null;

        private string username;
        private string password;

        bool enableProgrammingTitleCreation = false;
        bool enableSpotTitleCreation = false;
        bool enableCleanupTitles = false;
        bool enableVerifyMusic = false;
        bool enableVerifySpots = false;
        bool enableVerifyJunk = false;
        
        bool enableVerifyVerifier = false;
        
        private bool loggedIn = false;

        public clsUser(localhost.Service1 inWebService)
        {
            webService = inWebService;
        }

        /// <summary>
        /// A result of zero or below keeps the stored credentials and flags as they were, so a
        /// failed attempt after a successful one leaves the earlier user's permissions in place.
        /// </summary>
        public int Verify(string inUsername, string inPassword)
        {
            int result = webService.Verify(inUsername, inPassword);

            if (result > 0)
            {
                username = inUsername;
                password = inPassword;
                GetUserInfo();
            }

            return result; 
        }

        private void GetUserInfo()
        {
            // The stored username is passed both as the caller's login and as the user to look up,
            // so the user reads its own settings.
            DataSet dsUserInfo = webService.get_user_info(username, password, username);
            
            // When no table or row comes back, the flags stay cleared.
            enableProgrammingTitleCreation = enableSpotTitleCreation = enableCleanupTitles = false;
            enableVerifyMusic = enableVerifySpots = enableVerifyJunk = enableVerifyVerifier = false;
            if(dsUserInfo != null && dsUserInfo.Tables.Count > 0 && dsUserInfo.Tables[0].Rows.Count > 0)
            {
                // Only the first row is used. Each (bool) cast throws if its column holds DBNull
                // or a non-bool value, and a missing column name throws from the indexer; either
                // way, flags assigned before the failing line keep their new values.
                DataRow rowUserInfo = dsUserInfo.Tables[0].Rows[0];

                enableProgrammingTitleCreation = (bool)rowUserInfo["EnableProgrammingTitleCreation"];
                enableSpotTitleCreation = (bool)rowUserInfo["EnableSpotTitleCreation"];
                enableCleanupTitles = (bool)rowUserInfo["EnableCleanupTitles"];
                enableVerifyMusic = (bool)rowUserInfo["EnableVerifyMusic"];
                enableVerifySpots = (bool)rowUserInfo["EnableVerifySpots"];
                enableVerifyJunk = (bool)rowUserInfo["EnableVerifyJunk"];
                enableVerifyVerifier = (bool)rowUserInfo["EnableVerifyVerifier"];

            }
        }

        public bool EnableProgrammingTitleCreation
        {
            get
            {
                return enableProgrammingTitleCreation;
            }
        }

        public bool EnableSpotTitleCreation
        {
            get
            {
                return enableSpotTitleCreation;
            }
        }

        public bool EnableCleanupTitles
        {
            get
            {
                return enableCleanupTitles;
            }
        }

        public bool EnableVerifyMusic
        {
            get
            {
                return enableVerifyMusic;
            }
        }

        public bool EnableVerifySpots
        {
            get
            {
                return enableVerifySpots;
            }
        }

        public bool EnableVerifyJunk
        {
            get
            {
                return enableVerifyJunk;
            }
        }
        public bool EnableVerifyVerifier
        {
            get
            {
                return enableVerifyVerifier;
            }
        }

        public bool LoggedIn
        {
            set
            {
                loggedIn = value;
            }
            get
            {
                return loggedIn;
            }
        }
    }
}
