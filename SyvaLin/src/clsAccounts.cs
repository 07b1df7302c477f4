/*
 * Holds the account list for a media set and moves a current-row cursor through it, locking each
 * account's title on the server before it becomes current. GetAccountList picks one of two service
 * queries from the networkRadio and creativeToProcess flags and places the cursor on the first
 * row. GetNextAccount, GetPreviousAccount and SetCurrentAccount move the cursor through a locking
 * call that passes the current titleID, so the server sees both the new and the previous title.
 * The name properties return data only while a title is held, and ClearAccountLock releases it and
 * resets the cursor.
 */
using System.Data;
using SyvaLin.localhost;

namespace SyvaLin
{
    class clsAccounts
    {
        // Declare variables
        private Service1 webService;
        private string username;
        private string password;

        private DataSet dsAccounts;
        /// <summary>
        /// -1 means there is no current row.
        /// </summary>
        private int rowNumber;
        /// <summary>
        /// Title of the current row; it is set to 0 when the server answers a lock request without
        /// locking, which hides the properties that need titleID above 0.
        /// </summary>
        private int titleID;
        private int mediasetID;
        private bool networkRadio;
        private bool creativeToProcess;
        private bool ffw;

        public clsAccounts(Service1 inWebService)
        {
            webService = inWebService;
            rowNumber = -1;
        }

        public void Initialize(string inUsername, string inPassword, int inMediaSetID, 
            bool inNetworkRadio, bool inCreativeToProcess, bool inFFW)
        {
            username = inUsername;
            password = inPassword;
            mediasetID = inMediaSetID;
            networkRadio = inNetworkRadio;
            creativeToProcess = inCreativeToProcess;
            ffw = inFFW;
        }

        public bool GetAccountList()
        {
            // Either flag selects the network-radio query; only when both are false is the FFW
            // query used, and ffw itself does not affect the choice.
            if (networkRadio || creativeToProcess)
            {
                // The service takes the flag as an int, 1 or 0.
                int iNetworkRadio = networkRadio ? 1 : 0;
                dsAccounts = webService.NR_CM_Get_Account_List2_V001(username, password, mediasetID, iNetworkRadio);
            }
            else
            {
                dsAccounts = webService.FFW_CM_Get_Account_List(username, password, mediasetID);
            }

            rowNumber = -1;
            if (dsAccounts != null && dsAccounts.Tables.Count > 0 && dsAccounts.Tables[0].Rows.Count > 0)
            {
                // The first row becomes current and its Title_Id is taken as titleID without a
                // locking call, so the first move sends that ID as the previous title.
                rowNumber = 0;
                DataRow row = dsAccounts.Tables[0].Rows[rowNumber];
                titleID = (int)row["Title_Id"];
            }

            return (rowNumber > -1);
        }



        public bool GetNextAccount()
        {
            bool NewTitleLocked = false;
            int PotentialTitleID = 0;

            if (dsAccounts != null && dsAccounts.Tables.Count > 0 && rowNumber > -1)
            {
                // Scans forward until a lock succeeds or no rows remain; rows with Title_Id 0 and
                // rows whose call fails are skipped without touching titleID.
                while (!NewTitleLocked && dsAccounts.Tables[0].Rows.Count > rowNumber + 1)
                {
                    // rowNumber advances on every pass, so when nothing can be locked it is left
                    // on the last row examined, not restored.
                    rowNumber++;

                    PotentialTitleID = (int)dsAccounts.Tables[0].Rows[rowNumber]["Title_Id"];

                    int iAccountLocked;
                    int iCMUserID;

                    // The 0 test comes first, so no locking call is made for a row without a
                    // title.
                    if (PotentialTitleID != 0
                        && webService.NR_CM_AccountLocking(username, password, PotentialTitleID, titleID, out iAccountLocked, out iCMUserID))
                    {
                        if (iAccountLocked != 0)
                        {
                            titleID = PotentialTitleID;
                            if (PotentialTitleID != 0)
                            {
                                NewTitleLocked = true;
                            }
                        }
                        else
                        {
                            // A refused lock sets titleID to 0, and the scan continues with 0 as
                            // the previous title. Example: with titles 5, 0 and 7 and row 0
                            // current, row 1 is skipped and row 2 is locked if the server allows
                            // it, leaving rowNumber 2 and titleID 7.
                            titleID = 0;
                        }
                    }
                }
            }

            return NewTitleLocked;
        }

        public bool GetPreviousAccount()
        {
            bool NewTitleLocked = false;
            int PotentialTitleID = 0;

            if (dsAccounts != null && dsAccounts.Tables.Count > 0 && dsAccounts.Tables[0].Rows.Count > 0 && rowNumber > 0)
            {
                // Mirror of GetNextAccount, stepping back toward row 0; when row 0 is current
                // there is nothing before it, and false is returned.
                while (!NewTitleLocked && rowNumber > 0)
                {
                    rowNumber--;

                    PotentialTitleID = (int)dsAccounts.Tables[0].Rows[rowNumber]["Title_Id"];

                    int iAccountLocked;
                    int iCMUserID;

                    if (PotentialTitleID != 0 
                        && webService.NR_CM_AccountLocking(username, password, PotentialTitleID, titleID, out iAccountLocked, out iCMUserID))
                    {
                        if (iAccountLocked != 0)
                        {
                            titleID = PotentialTitleID;
                            if (PotentialTitleID != 0)
                            {
                                NewTitleLocked = true;
                            }
                        }
                        else
                        {
                            titleID = 0;
                        }
                    }
                }
            }

            return NewTitleLocked;
        }

        public bool ClearAccountLock()
        {
            bool AccountUnlocked = false;

            int WebTitleID = 0;
            int iAccountLocked;
            int iCMUserID;

            // Sends 0 as the new title with the current titleID as the previous one; success is
            // judged by iCMUserID, and only then are the title and cursor reset.
            if (webService.NR_CM_AccountLocking(username, password, WebTitleID, titleID, out iAccountLocked, out iCMUserID) && iCMUserID != 0)
            {
                titleID = 0;
                AccountUnlocked = true;
                rowNumber = -1;
            }

            return AccountUnlocked;
        }

        public bool SetCurrentAccount(int newRow)
        {
            bool NewTitleLocked = false;
            int PotentialTitleID = 0;

            // newRow must lie in 0 to Rows.Count - 1; outside that range, or for a row with
            // Title_Id 0, nothing changes and false is returned.
            if (dsAccounts != null && dsAccounts.Tables.Count > 0 && dsAccounts.Tables[0].Rows.Count > 0 
                && dsAccounts.Tables[0].Rows.Count > newRow && newRow > -1)
            {
                PotentialTitleID = (int)dsAccounts.Tables[0].Rows[newRow]["Title_Id"];

                int iAccountLocked;
                int iCMUserID;

                if (PotentialTitleID != 0 
                    && webService.NR_CM_AccountLocking(username, password, PotentialTitleID, titleID, out iAccountLocked, out iCMUserID))
                {
                    // When a user ID comes back, the current position is dropped first. If the
                    // lock is then granted, the block below moves to newRow; if not, the cursor
                    // stays at -1. With no user ID and no lock, the cursor is left where it was.
                    if (iCMUserID != 0)
                    {
                        rowNumber = -1;
                        titleID = 0;
                    }

                    if (iAccountLocked != 0)
                    {
                        rowNumber = newRow;
                        titleID = PotentialTitleID;
                        if (PotentialTitleID != 0)
                        {
                            NewTitleLocked = true;
                        }
                    }
                }
            }

            return NewTitleLocked;
        }


        public int FindRowForTitleID(int titleIDToFind)
        {
            int returnRow = -1;
            
            if (dsAccounts != null && dsAccounts.Tables.Count > 0 && dsAccounts.Tables[0].Rows.Count > 0 && titleIDToFind > 0)
            {
                // Stops at the first match, because the loop condition requires returnRow to still
                // be -1; IDs of 0 or below are never searched and give -1.
                for (int MyAccountRow=0; MyAccountRow < dsAccounts.Tables[0].Rows.Count && returnRow == -1; MyAccountRow++ )
                {
                    if ((int)dsAccounts.Tables[0].Rows[MyAccountRow]["Title_Id"] == titleIDToFind)
                    {
                        returnRow = MyAccountRow;
                    }
                }
            }

            return returnRow;
        }

        // properties
        public int TitleID
        {
            get { return titleID; }
        }


        public string AccountName
        {
            get
            {
                string retValue = null;
                // Requires titleID above 0, so after a refused lock these return null even though
                // rowNumber points at a row.
                if (dsAccounts != null && dsAccounts.Tables.Count > 0 && rowNumber > -1
                    && dsAccounts.Tables[0].Rows.Count > rowNumber && titleID > 0)
                {
                    retValue = (string)dsAccounts.Tables[0].Rows[rowNumber]["Account"];
                }
                return retValue;
            }
        }

        public string ParentName
        {
            get
            {
                string retValue = null;
                if (dsAccounts != null && dsAccounts.Tables.Count > 0 && rowNumber > -1
                    && dsAccounts.Tables[0].Rows.Count > rowNumber && titleID > 0)
                {
                    retValue = (string)dsAccounts.Tables[0].Rows[rowNumber]["Parent"];
                }
                return retValue;
            }
        }

        public string ClassName
        {
            get
            {
                string retValue = null;
                if (dsAccounts != null && dsAccounts.Tables.Count > 0 && rowNumber > -1
                    && dsAccounts.Tables[0].Rows.Count > rowNumber && titleID > 0)
                {
                    retValue = (string)dsAccounts.Tables[0].Rows[rowNumber]["Class"];
                }
                return retValue;
            }
        }

        public bool AccountListExists
        {
            get
            {
                return (dsAccounts != null && dsAccounts.Tables.Count > 0 && dsAccounts.Tables[0].Rows.Count > 0);
            }
        }

        public bool AtStartOfAccountList
        {
            get
            {
                // True only with the cursor on row 0; at -1 the list counts as neither at its
                // start nor at its end.
                return (dsAccounts != null && dsAccounts.Tables.Count > 0 && dsAccounts.Tables[0].Rows.Count > 0 && rowNumber == 0);
            }
        }

        public bool AtEndOfAccountList
        {
            get
            {
                // True when no row follows the current one; for example, with 3 rows it holds at
                // rowNumber 2, and with a single row it is false at -1 but true at 0.
                return (dsAccounts != null && dsAccounts.Tables.Count > 0 && dsAccounts.Tables[0].Rows.Count > 0 && !(dsAccounts.Tables[0].Rows.Count > rowNumber + 1));
            }
        }

        public bool CreativeToProcessAccount
        {
            get
            {
                bool retValue = false;
                // Unlike the name properties, this does not require a held title.
                if (dsAccounts != null && dsAccounts.Tables.Count > 0 && rowNumber > -1
                    && dsAccounts.Tables[0].Rows.Count > rowNumber)
                {
                    // True when the current row's Net_Adv_Id is 0.
                    retValue = (int)dsAccounts.Tables[0].Rows[rowNumber]["Net_Adv_Id"] == 0;
                }
                return retValue;
            }
        }

        public DataSet Accounts
        {
            get
            {
                // Returns a copy made by DataSet.Copy, so edits by callers do not reach the list
                // the cursor walks; dsAccounts must already have been set by GetAccountList.
                return dsAccounts.Copy();
            }
        }

        public int RowNumber
        {
            get 
            {
                return rowNumber;
            }
        }
    }
}
