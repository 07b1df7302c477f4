/*
 * Loads the phrases and creative for one account title from the web service and exposes them as
 * two tables. GetCreative picks the network-radio or FFW query from the same flags as the account
 * list. When at least two tables come back, it adds two working columns to the creative table.
 * Phrases and Creative then return tables 0 and 1 of that result, and both return null until a
 * call has produced two tables.
 */
using System;
using System.Data;
using SyvaLin.localhost;

namespace SyvaLin
{
    class clsCreative
    {
        // Declare variables
        private Service1 webService;
        private string username;
        private string password;

        private DataSet dsAllCreative;
        private int mediasetID;
        private bool networkRadio;
        private bool creativeToProcess;
        private bool ffw;

        public clsCreative(Service1 inWebService)
        {
            webService = inWebService;
         }

        public void Initialize(string inUsername, string inPassword, int inMediaSetID, bool inNetworkRadio, bool inCreativeToProcess, bool inFFW)
        {
            username = inUsername;
            password = inPassword;
            mediasetID = inMediaSetID;
            networkRadio = inNetworkRadio;
            creativeToProcess = inCreativeToProcess;
            ffw = inFFW;
        }

        public bool GetCreative(int titleID)
        {
            bool creativeAvailable = false;

            // Either flag selects the network-radio query, which takes creativeToProcess as 1 or
            // 0; ffw does not affect the choice.
            if (networkRadio || creativeToProcess)
            {
                int iCreativeToProcess = (creativeToProcess ? 1 : 0);
                dsAllCreative = webService.NR_CM_Get_Creative_For_Account3(username, password, titleID, mediasetID, iCreativeToProcess);
            }
            else
            {
                dsAllCreative = webService.FFW_CM_Get_Creative_For_Account(username, password, titleID, mediasetID);
            }

            // With fewer than two tables nothing is added and false is returned; the result is
            // still kept, and the properties then return null.
            if (dsAllCreative != null && dsAllCreative.Tables.Count > 1)
            {
            DataTable dt = dsAllCreative.Tables[1];
            DataColumn dc = new DataColumn();
            dc.ColumnName = "colAudioHeard";
            dc.DataType = System.Type.GetType("System.Int32");
            dc.AllowDBNull = false;
            dc.DefaultValue = 0;
            // Adding a column whose name is already in the table throws, so the returned creative
            // table must not already contain either name; existing rows take the default 0.
            dt.Columns.Add(dc);

            DataColumn dc2 = new DataColumn(); 
            dc2.ColumnName = "fingerprint_compare_seconds";
            dc2.DataType =  System.Type.GetType("System.Int32");
            dc2.AllowDBNull = false;
            dc2.DefaultValue = 0;
            dt.Columns.Add(dc2);

            creativeAvailable = true;
            }

            return creativeAvailable;
        }

        // properties

        // Phrases
        public DataTable Phrases
        {
            get
            {
                DataTable retValue = null;
                if (dsAllCreative != null && dsAllCreative.Tables.Count > 1)
                {
                    retValue = dsAllCreative.Tables[0];
                }
                return retValue;
            }
        }


        // Creative
        public DataTable Creative
        {
            get
            {
                DataTable retValue = null;
                if (dsAllCreative != null && dsAllCreative.Tables.Count > 1)
                {
                    retValue = dsAllCreative.Tables[1];
                    // Each listed column must exist in the table, since the indexer gives null for
                    // a missing name; they are made writable on every read, so callers can edit
                    // the returned table in place.
                    retValue.Columns["mmCreativePhrase"].ReadOnly = false;
                    retValue.Columns["Creative_Phrase_id"].ReadOnly = false;
                    retValue.Columns["fingerprint_compare_score"].ReadOnly = false;
                    retValue.Columns["fingerprint_compare_seconds"].ReadOnly = false;
                    retValue.Columns["changeAll"].ReadOnly = false;
                }
                return retValue;
            }
        }
    }
}
