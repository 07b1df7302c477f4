/*
 * Loads mediasets for a fixed medium from the web service when the form loads, binds them to the
 * combo box, and copies the radio-button choice into flags whenever it changes. Load passes the
 * username and password stored by Initialize, so Initialize must run before the form is shown. OK
 * records the chosen mediaset name and ID and closes the dialog, and callers then read the results
 * through the read-only properties.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SyvaLin
{
    public partial class frmParameters : Form
    {
        private localhost.Service1 webService;
        private string username;
        private string password;
        private DataSet dsMediasets;
        private string mediasetName;
        private int mediasetID;
        private bool networkRadio;
        private bool creativeToProcess;
        private bool ffw;

        /// <summary>
        /// Passed as the medium and include-all arguments when the form loads.
        /// </summary>
        private const int MEDIUM_FOR_TOOL = 13;
        private const int DO_NOT_INCLUDE_ALL_MEDIASETS = 0;

        public string MediaSetName
        {
            get { return mediasetName; }
        }

        public int MediaSetID
        {
            get { return mediasetID; }
        }

        public bool NetworkRadio
        {
            get { return networkRadio; }
        }

        public bool CreativeToProcess
        {
            get { return creativeToProcess; }
        }

        public bool FFW
        {
            get { return ffw; }
        }

        public frmParameters(localhost.Service1 inWebService)
        {
            InitializeComponent();
            webService = inWebService;
        }

        public void Initialize(string inUsername, string inPassword)
        {
            username = inUsername;
            password = inPassword;

            // Before Load, this picks up the designer default, so NetworkRadio starts true.
            CheckOKConditions();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            mediasetName = cbMediaset.Text;
            // SelectedValue is the row's mediaset_id, so this needs a selected row whose value is
            // an int.
            mediasetID = (int)cbMediaset.SelectedValue;

            // Setting DialogResult closes a modal form.
            DialogResult = DialogResult.OK;
        }

        private void frmParameters_Load(object sender, EventArgs e)
        {
            dsMediasets = webService.GET_Mediasets_for_Medium2(username, password, MEDIUM_FOR_TOOL, DO_NOT_INCLUDE_ALL_MEDIASETS);
            cbMediaset.DisplayMember = "description";
            cbMediaset.ValueMember = "mediaset_id";

            // Only the first table of the returned set is bound.
            cbMediaset.DataSource = dsMediasets.Tables[0];

            CheckOKConditions();
        }

        private void CheckOKConditions()
        {
            // The radio buttons share a parent, so at most one flag is true.
            networkRadio = rbnNetworkRadio.Checked;
            ffw = rbnFFW.Checked;
            creativeToProcess = rbnCreativeToProcess.Checked;
        }

        private void rbnNetworkRadio_CheckedChanged(object sender, EventArgs e)
        {
            CheckOKConditions();
        }

        private void rbnFFW_CheckedChanged(object sender, EventArgs e)
        {
            CheckOKConditions();
        }

        private void rbnCreativeToProcess_CheckedChanged(object sender, EventArgs e)
        {
            CheckOKConditions();
        }
    }
}
