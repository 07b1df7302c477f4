/*
 * Wraps a pick list component so the user can choose an account and its account, parent and class
 * names are kept. The constructor creates one component instance, Initialize configures it, and
 * GetAccountID or ChangeAccountID then open the editor and cache the chosen element's fields. The
 * read-only properties return that cache.
 */
using PICKLISTFORSPOTSSOAPLib;

namespace ImportDiscovery
{
    class clsPickList
    {
        /// <summary>
        /// One instance, created in the constructor and reused by every later call.
        /// </summary>
        private SpotsInterfaceSoapClass pickList;
        private int accountID;
        private string accountName;
        private string parentName;
        private string className;


        public clsPickList()
        {
            pickList = new SpotsInterfaceSoapClass();
        }

        /// <summary>
        /// Call before GetAccountID or ChangeAccountID, since it sets the site, credentials and
        /// creation rights those calls rely on.
        /// </summary>
        public void Initialize(string inUsername, string inPassword, string inURL, clsUser myUser, int parentHWnd)
        {
            pickList.wsSite = inURL;
            pickList.wsUserName = inUsername;
            pickList.wsPassword = inPassword;
            pickList.EnableTitleCreation = myUser.EnableSpotTitleCreation;
            pickList.ClassCreationRights = myUser.EnableCleanupTitles;
            pickList.InitParameter(inUsername, parentHWnd);
        }

        /// <summary>
        /// Only an Ok status fills the cache from field indexes 0, 1 and 2. Any other status,
        /// including a skip, resets it to 0 and empty strings, so a return of 0 means nothing was
        /// picked. The skipped flag tells a skip apart from other non-Ok results.
        /// </summary>
        public int GetAccountID(int oldAccountID, out bool skipped)
        {
            PICKLISTLib.StatusTypesEnum status = default(PICKLISTLib.StatusTypesEnum);
            accountID = pickList.EditElement(oldAccountID, ref status);
            skipped = (status == PICKLISTLib.StatusTypesEnum.StatusTypesEnum_Skipped);
            if (status == PICKLISTLib.StatusTypesEnum.StatusTypesEnum_Ok)
            {
                accountName = pickList.GetElementFieldValue(accountID, 0);
                parentName = pickList.GetElementFieldValue(accountID, 1);
                className = pickList.GetElementFieldValue(accountID, 2);
            }
            else
            {
                accountID = 0;
                accountName = "";
                parentName = "";
                className = "";
            }
            
            return accountID;
        }

        public void ClearAccount()
        {
            accountID = 0;
            accountName = "";
            parentName = "";
            className = "";
        }

        /// <summary>
        /// Works like GetAccountID but starts from the cached accountID, which is 0 after
        /// ClearAccount or a failed pick.
        /// </summary>
        public int ChangeAccountID(out bool skipped)
        {
            PICKLISTLib.StatusTypesEnum status = default(PICKLISTLib.StatusTypesEnum);
            accountID = pickList.EditElement(accountID, ref status);
            skipped = (status == PICKLISTLib.StatusTypesEnum.StatusTypesEnum_Skipped);
            if (status == PICKLISTLib.StatusTypesEnum.StatusTypesEnum_Ok)
            {
                accountName = pickList.GetElementFieldValue(accountID, 0);
                parentName = pickList.GetElementFieldValue(accountID, 1);
                className = pickList.GetElementFieldValue(accountID, 2);
            }
            else
            {
                accountID = 0;
                accountName = "";
                parentName = "";
                className = "";
            }

            return accountID;
        }

        /// <summary>
        /// These return the cached values from the last pick without querying the component again.
        /// </summary>
        public int AccountID
        {
            get { return accountID; }
        }

        public string AccountName
        {
            get { return accountName; }
        }

        public string ParentName
        {
            get { return parentName; }
        }

        public string ClassName
        {
            get { return className; }
        }

        
    }
}
