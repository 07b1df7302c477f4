/*
 * Walks a server-supplied list of account phrases awaiting verification, one row at a time. It
 * holds a server-side lock on the current row's title and loads that row's creative.
 * GetAccountPhraseList fetches the list and moves to the first usable row, and
 * GetNextAccountPhrase then skips rows whose lock is refused or whose creative comes back empty.
 * rowNumber and titleID carry the position and the locked title between calls, and the properties
 * read from the current row. Initialize must supply credentials before the list is fetched, and
 * ClearAccountLock ends the pass.
 */
using System.Data;
using SyvaLin.localhost;

namespace SyvaLin
{
    class clsAccountPhrasesToVerify
    {
         // Declare variables
        private Service1 webService;
        private string username;
        private string password;

        private DataSet dsAccountPhrases;
        /// <summary>
        /// Index of the current row; -1 means positioned before the first row, and noRowNumber
        /// means there is no list or the list has ended.
        /// </summary>
        private int rowNumber;
        /// <summary>
        /// Title currently locked; each locking call passes it as the previous title alongside the
        /// next one.
        /// </summary>
        private int titleID;
        /// <summary>
        /// Sentinel distinct from -1, so that "before the first row" and "finished" can be told
        /// apart.
        /// </summary>
        const int noRowNumber = -2;
        const int spotSegmentType = 17;
        const int radioMediumID = 1;

        private DataSet dsAllCreative;

        public clsAccountPhrasesToVerify(Service1 inWebService)
        {
            webService = inWebService;
            rowNumber = noRowNumber;
        }

        public void Initialize(string inUsername, string inPassword)
        {
            username = inUsername;
            password = inPassword;
        }

        public bool GetAccountPhraseList()
        {
            dsAccountPhrases = webService.NR_Get_Account_Phrases_To_Verify(username, password, spotSegmentType);
            // -1 makes the following step look at row 0, since GetNextAccountPhrasePair always
            // examines rowNumber + 1.
            rowNumber = -1;
            return GetNextAccountPhrase();
        }

        public bool GetNextAccountPhrase()
        {
            bool NextPairFound = false;
            // Loops until a row with at least one creative row is current or the list is
            // exhausted; a locked row whose creative comes back empty is passed over too.
            while (!NextPairFound)
            {
                if (dsAccountPhrases != null && dsAccountPhrases.Tables.Count > 0 && dsAccountPhrases.Tables[0].Rows.Count > 0 
                    && rowNumber > noRowNumber)
                {
                    // Each call either advances rowNumber, past a row whose lock is refused as well,
                    // or sets it to the sentinel once the list runs out.
                    GetNextAccountPhrasePair();
                    if (dsAllCreative != null && dsAllCreative.Tables.Count > 0 && dsAllCreative.Tables[0].Rows.Count > 0)
                    {
                        NextPairFound = true;
                    }
                }
                else
                {
                    // An empty list leaves no row current either.
                    rowNumber = noRowNumber;
                    NextPairFound = true;
                }
            }
            // True only when a row is current; after exhaustion rowNumber is the sentinel, so the
            // result is false.
            return (rowNumber >= 0);
        }


        private bool GetNextAccountPhrasePair()
        {
            bool NewTitleLocked = false;
            int PotentialTitleID = 0;

            // PotentialTitleID stays 0 when no row follows the current one, and sending 0 to the
            // locking call is what ends the list below.
            if (dsAccountPhrases != null && dsAccountPhrases.Tables.Count > 0 && rowNumber > noRowNumber 
                && dsAccountPhrases.Tables[0].Rows.Count > rowNumber + 1)
            {
                // Reads the next row, not the current one, so the lock is requested before the
                // position moves.
                PotentialTitleID = (int)dsAccountPhrases.Tables[0].Rows[rowNumber+1]["Title_Id"];
            }

            // Cleared first so that Creative returns null whenever this step does not load a new
            // row.
            dsAllCreative = null;

            int iAccountLocked;
            int iCMUserID;

            // The lock counts only when the call succeeds and also reports iAccountLocked nonzero.
            if (webService.NR_CM_AccountLocking(username, password, PotentialTitleID, titleID, out iAccountLocked, out iCMUserID) && iAccountLocked != 0)
            {
                titleID = PotentialTitleID;
                // A row whose Title_Id is 0 is handled like running past the last row: titleID
                // becomes 0 and the list ends.
                if (PotentialTitleID != 0)
                {
                    // The increment must come before the fetch, because CreativePhraseID reads the
                    // row at rowNumber; for example, moving from row 2, the fetch uses row 3's
                    // phrase ID.
                    rowNumber++;
                    dsAllCreative = webService.NR_Get_Creative_To_Verify2(username, password, titleID, CreativePhraseID, spotSegmentType, radioMediumID);
                    NewTitleLocked = true;
                }
                else
                {
                    rowNumber = noRowNumber;
                }
            }
            else if (PotentialTitleID != 0)
            {
                // A row held by another user is passed over rather than tried again.
                rowNumber++;
            }
            else
            {
                // A refused release past the last row ends the list as well; titleID stays for
                // ClearAccountLock.
                rowNumber = noRowNumber;
            }
            
            return NewTitleLocked;
        }

        public bool ClearAccountLock()
        {
            bool AccountUnlocked = false;

            int WebTitleID = 0;
            int iAccountLocked;
            int iCMUserID;

            // Success here is judged by iCMUserID, not iAccountLocked; on failure titleID and the
            // position are kept, so the release can be tried again.
            if (webService.NR_CM_AccountLocking(username, password, WebTitleID, titleID, out iAccountLocked, out iCMUserID) && iCMUserID != 0)
            {
                titleID = 0;
                AccountUnlocked = true;
                rowNumber = noRowNumber;
            }
            return AccountUnlocked;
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
                // Because the sentinel fails this check, the row properties return null, or 0 for
                // CreativePhraseID, once the list has ended or the lock has been cleared.
                if (dsAccountPhrases != null && dsAccountPhrases.Tables.Count > 0 && rowNumber > noRowNumber
                    && dsAccountPhrases.Tables[0].Rows.Count > rowNumber)
                {
                    retValue = (string)dsAccountPhrases.Tables[0].Rows[rowNumber]["accountname"];
                }
                return retValue;
            }
        }

        public string ParentName
        {
            get
            {
                string retValue = null;
                if (dsAccountPhrases != null && dsAccountPhrases.Tables.Count > 0 && rowNumber > noRowNumber
                    && dsAccountPhrases.Tables[0].Rows.Count > rowNumber)
                {
                    retValue = (string)dsAccountPhrases.Tables[0].Rows[rowNumber]["parentname"];
                }
                return retValue;
            }
        }

        public string ClassName
        {
            get
            {
                string retValue = null;
                if (dsAccountPhrases != null && dsAccountPhrases.Tables.Count > 0 && rowNumber > noRowNumber
                    && dsAccountPhrases.Tables[0].Rows.Count > rowNumber)
                {
                    retValue = (string)dsAccountPhrases.Tables[0].Rows[rowNumber]["classname"];
                }
                return retValue;
            }
        }

        public int CreativePhraseID
        {
            get
            {
                int retValue = 0;
                if (dsAccountPhrases != null && dsAccountPhrases.Tables.Count > 0 && rowNumber > noRowNumber
                    && dsAccountPhrases.Tables[0].Rows.Count > rowNumber)
                {
                    retValue = (int)dsAccountPhrases.Tables[0].Rows[rowNumber]["creative_phrase_id"];
                }
                return retValue;
            }
        }

        public string CreativePhrase
        {
            get
            {
                string retValue = null;
                if (dsAccountPhrases != null && dsAccountPhrases.Tables.Count > 0 && rowNumber > noRowNumber
                    && dsAccountPhrases.Tables[0].Rows.Count > rowNumber)
                {
                    retValue = (string)dsAccountPhrases.Tables[0].Rows[rowNumber]["creative_phrase"];
                }
                return retValue;
            }
        }

        public DataTable Creative
        {
            get
            {
                DataTable retValue = null;
                // Holds the creative for the current row only; it is null after a step that
                // skipped a row or ended the list.
                if (dsAllCreative != null && dsAllCreative.Tables.Count > 0)
                {
                    retValue = dsAllCreative.Tables[0];
                }
                return retValue;
            }
        }


    }
}
