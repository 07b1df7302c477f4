using System;
using System.Data;
using System.Windows.Forms;

namespace SyvaLin
{
    /// <summary>
    /// Main window: walks the accounts of the chosen media set and mode under a lock, shows each
    /// account's phrases and creative, and plays the selected creative with the grid's reserved
    /// keys.
    /// </summary>
    public partial class frmMain : frmSignedIn
    {
        // Declare variables
        private clsAccounts accounts;
        private clsCreative creative;
        private clsGridSortData gridSortData;
        private clsAudioPlayer audioPlayer;
        private DataRow playingRow;
        private Keys heldKey;

        private const int SEEK_SECONDS = 5;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            frmParameters parameters = new frmParameters(webService);
            parameters.Initialize(username, password);
            parameters.ShowDialog();
            Text = "SyvaLin - " + parameters.MediaSetName;

            accounts = new clsAccounts(webService);
            accounts.Initialize(username, password, parameters.MediaSetID, parameters.NetworkRadio, parameters.CreativeToProcess, parameters.FFW);
            creative = new clsCreative(webService);
            creative.Initialize(username, password, parameters.MediaSetID, parameters.NetworkRadio, parameters.CreativeToProcess, parameters.FFW);
            gridSortData = new clsGridSortData();
            audioPlayer = new clsAudioPlayer(webService);
            audioPlayer.Initialize(username, password);

            if (accounts.GetAccountList())
            {
                cbAccounts.DisplayMember = "Account";
                cbAccounts.ValueMember = "Title_Id";
                cbAccounts.DataSource = accounts.Accounts.Tables[0];
            }
            ShowAccount();
            tmrPlayPoint.Start();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (accounts != null)
            {
                audioPlayer.Pause();
                accounts.ClearAccountLock();
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            accounts.GetPreviousAccount();
            ShowAccount();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            accounts.GetNextAccount();
            ShowAccount();
        }

        private void cbAccounts_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int row = accounts.FindRowForTitleID((int)cbAccounts.SelectedValue);
            if (!accounts.SetCurrentAccount(row))
            {
                MessageBox.Show("This account is locked by another user.");
            }
            ShowAccount();
        }

        /// <summary>
        /// Shows the current account and loads its phrases and creative; the player stops.
        /// </summary>
        private void ShowAccount()
        {
            audioPlayer.ReInitialize();
            playingRow = null;

            if (accounts.AccountListExists)
            {
                lblAccount.Text = accounts.AccountName ?? "No account locked.";
            }
            else
            {
                lblAccount.Text = "There are no accounts for this media set.";
            }
            lblParent.Text = accounts.ParentName;
            lblClass.Text = accounts.ClassName;
            btnPrevious.Enabled = accounts.AccountListExists && !accounts.AtStartOfAccountList;
            btnNext.Enabled = accounts.AccountListExists && !accounts.AtEndOfAccountList;
            if (accounts.RowNumber > -1 && accounts.RowNumber < cbAccounts.Items.Count)
            {
                cbAccounts.SelectedIndex = accounts.RowNumber;
            }

            dgvCreative.DataSource = null;
            dgvCreative.Columns.Clear();
            dgvPhrases.DataSource = null;
            gridSortData.Initialize();
            lblSort.Text = "";
            if (accounts.TitleID > 0 && creative.GetCreative(accounts.TitleID))
            {
                dgvPhrases.DataSource = creative.Phrases;
                ShowCreative(creative.Creative);
            }
        }

        /// <summary>
        /// One column per creative column; the phrase column is a combo over the account's
        /// phrases, and only the columns Creative opens can be edited.
        /// </summary>
        private void ShowCreative(DataTable dtCreative)
        {
            dgvCreative.AutoGenerateColumns = false;
            foreach (DataColumn dc in dtCreative.Columns)
            {
                DataGridViewColumn column;
                if (dc.ColumnName == "Creative_Phrase_id")
                {
                    DataGridViewComboBoxColumn comboColumn = new DataGridViewComboBoxColumn();
                    comboColumn.CellTemplate = new clsSCDataGridViewComboBoxCell();
                    comboColumn.DataSource = new DataView(creative.Phrases);
                    comboColumn.ValueMember = "creative_phrase_id";
                    comboColumn.DisplayMember = "creative_phrase";
                    comboColumn.Width = 200;
                    column = comboColumn;
                }
                else if (dc.DataType == typeof(bool))
                {
                    column = new DataGridViewCheckBoxColumn();
                }
                else
                {
                    column = new DataGridViewTextBoxColumn();
                }
                column.DataPropertyName = dc.ColumnName;
                column.HeaderText = dc.ColumnName;
                column.ReadOnly = dc.ReadOnly;
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
                dgvCreative.Columns.Add(column);
            }
            dgvCreative.DataSource = dtCreative;
        }

        /// <summary>
        /// The phrase combo opens on the cell's own phrase.
        /// </summary>
        private void dgvCreative_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox combo = e.Control as ComboBox;
            if (combo != null)
            {
                combo.SelectedValue = dgvCreative.CurrentCell.Value;
            }
        }

        /// <summary>
        /// Mono's combo cell commits the phrase text instead of its id, which fails; editing ends
        /// here and the id picked in the combo is stored once the grid has finished the key or
        /// click (storing it sooner can move the row of a sorted grid under it). On .NET Framework
        /// the commit succeeds.
        /// </summary>
        private void dgvCreative_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ComboBox combo = dgvCreative.EditingControl as ComboBox;
            if (combo != null)
            {
                DataGridViewCell cell = dgvCreative.CurrentCell;
                object phraseID = combo.SelectedValue;
                dgvCreative.CancelEdit();
                dgvCreative.Focus();
                BeginInvoke((MethodInvoker)delegate { cell.Value = phraseID; });
            }
        }

        private void dgvCreative_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string sortString = gridSortData.GetNewSortString(dgvCreative.Columns[e.ColumnIndex].DataPropertyName);
            ((DataTable)dgvCreative.DataSource).DefaultView.Sort = sortString;
            lblSort.Text = "Sorted by " + sortString;
            foreach (DataGridViewColumn column in dgvCreative.Columns)
            {
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
                if (column.DataPropertyName == gridSortData.PrimarySortColumn)
                {
                    column.HeaderCell.SortGlyphDirection = gridSortData.PrimarySortAscending ? SortOrder.Ascending : SortOrder.Descending;
                }
            }
        }

        /// <summary>
        /// The creative grid's reserved keys drive the player: keypad 5 plays the selected creative
        /// or pauses and resumes it, keypad 4 and 6 seek, Ctrl+Home and Ctrl+End jump to the start
        /// and end, keypad minus and plus (with Ctrl or without) play before and after the creative.
        /// The grid keeps these keys from its own navigation, so they are taken here first. A key
        /// acts once until it comes up (Mono posts a keypad digit's key-down twice).
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool handled = dgvCreative.ContainsFocus && audioPlayer != null && keyData != heldKey;
            bool restartTimer;
            switch (handled ? keyData : Keys.None)
            {
                case Keys.NumPad5:
                    if (dgvCreative.CurrentRow != null && ((DataRowView)dgvCreative.CurrentRow.DataBoundItem).Row != playingRow)
                    {
                        PlayCreative(((DataRowView)dgvCreative.CurrentRow.DataBoundItem).Row);
                    }
                    else
                    {
                        audioPlayer.AlternatePlayPause(out restartTimer);
                    }
                    break;
                case Keys.NumPad4:
                    audioPlayer.MovePlayPoint(-SEEK_SECONDS);
                    break;
                case Keys.NumPad6:
                    audioPlayer.MovePlayPoint(SEEK_SECONDS);
                    break;
                case Keys.Control | Keys.Home:
                    audioPlayer.GoHome();
                    break;
                case Keys.Control | Keys.End:
                    audioPlayer.GoEnd();
                    break;
                case Keys.Subtract:
                    audioPlayer.GoMinus();
                    break;
                case Keys.Control | Keys.Subtract:
                    audioPlayer.GoControlMinus();
                    break;
                case Keys.Add:
                    audioPlayer.GoPlus();
                    break;
                case Keys.Control | Keys.Add:
                    audioPlayer.GoControlPlus();
                    break;
                default:
                    handled = false;
                    break;
            }
            if (handled)
            {
                heldKey = keyData;
            }
            return handled || base.ProcessCmdKey(ref msg, keyData);
        }

        private void dgvCreative_KeyUp(object sender, KeyEventArgs e)
        {
            heldKey = Keys.None;
        }

        /// <summary>
        /// A row naming a field recorder plays from it, any other from its audio blob; the row is
        /// then marked as heard.
        /// </summary>
        private void PlayCreative(DataRow row)
        {
            string fieldRecorder = row["field_recorder"] as string;
            if (string.IsNullOrEmpty(fieldRecorder))
            {
                audioPlayer.PlayFromBlob((int)row["aircheck_id"]);
            }
            else
            {
                audioPlayer.PlayFromFieldRecorder(fieldRecorder, (int)row["station_id"], (DateTime)row["start_time"], (int)row["duration"]);
            }
            row["colAudioHeard"] = 1;
            playingRow = row;
        }

        private void tmrPlayPoint_Tick(object sender, EventArgs e)
        {
            bool playing;
            DateTime playPoint = audioPlayer.GetPlayPoint(out playing);
            lblPlayPoint.Text = playPoint.ToString(audioPlayer.BlobPlayback ? "mm:ss" : "HH:mm:ss") + " of " + audioPlayer.Duration + " s"
                + (playing ? " (playing)" : "");
        }
    }
}
