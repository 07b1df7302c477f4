/*
 * Shows, one at a time, the account phrases that wait for verification and plays the creative
 * selected under each. The load handler uses the web service and credentials that
 * frmSignedIn.TryLogin sets, so sign-in has to succeed before this window is shown. Loading and
 * Next both pass through ShowAccountPhrase, which resets the player and the playing row, refills
 * the labels and grid, and turns the buttons on or off. A 250 ms timer keeps the play-point label
 * current, and closing the window pauses playback and clears the account lock.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SyvaLin
{
    /// <summary>
    /// Verify window: walks the accounts whose phrases wait for verification, one locked at a
    /// time, and plays the selected creative of the current phrase.
    /// </summary>
    public partial class frmVerify : frmSignedIn
    {
        // Declare variables
        private clsAccountPhrasesToVerify accountPhrases;
        private clsAudioPlayer audioPlayer;
        /// <summary>
        /// The row whose audio the player has loaded; ShowAccountPhrase sets it back to null, so
        /// the first Play on a new phrase starts playback and does not just toggle pause.
        /// </summary>
        private DataRow playingRow;

        public frmVerify()
        {
            InitializeComponent();
        }

        private void frmVerify_Load(object sender, EventArgs e)
        {
            accountPhrases = new clsAccountPhrasesToVerify(webService);
            accountPhrases.Initialize(username, password);
            audioPlayer = new clsAudioPlayer(webService);
            audioPlayer.Initialize(username, password);

            ShowAccountPhrase(accountPhrases.GetAccountPhraseList());
            tmrPlayPoint.Start();
        }

        private void frmVerify_FormClosing(object sender, FormClosingEventArgs e)
        {
            // accountPhrases stays null if the load handler never ran, and then closing touches
            // neither the player nor the lock.
            if (accountPhrases != null)
            {
                audioPlayer.Pause();
                accountPhrases.ClearAccountLock();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            ShowAccountPhrase(accountPhrases.GetNextAccountPhrase());
        }

        private void ShowAccountPhrase(bool found)
        {
            audioPlayer.ReInitialize();
            playingRow = null;

            // When nothing was found the other labels and the grid are still read from
            // accountPhrases.
            lblAccount.Text = found ? accountPhrases.AccountName : "There are no more phrases to verify.";
            lblParent.Text = accountPhrases.ParentName;
            lblClass.Text = accountPhrases.ClassName;
            lblPhrase.Text = accountPhrases.CreativePhrase;
            dgvCreative.DataSource = accountPhrases.Creative;
            // Next and Play stay enabled only while a phrase was found.
            btnNext.Enabled = found;
            btnPlay.Enabled = found;
        }

        /// <summary>
        /// Plays the selected creative, or pauses and resumes the one already playing.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            bool restartTimer;
            DataRow row = ((DataRowView)dgvCreative.CurrentRow.DataBoundItem).Row;
            // Rows are compared by reference: picking a different row loads that row's aircheck
            // audio blob, and picking the same row again toggles pause.
            if (row != playingRow)
            {
                audioPlayer.PlayFromBlob((int)row["aircheck_id"]);
                playingRow = row;
            }
            else
            {
                audioPlayer.AlternatePlayPause(out restartTimer);
            }
        }

        private void tmrPlayPoint_Tick(object sender, EventArgs e)
        {
            bool playing;
            DateTime playPoint = audioPlayer.GetPlayPoint(out playing);
            // Playback here always comes from a blob, so the minutes-and-seconds format is always
            // used, giving for example "01:05 of 90 s (playing)".
            lblPlayPoint.Text = playPoint.ToString("mm:ss") + " of " + audioPlayer.Duration + " s" + (playing ? " (playing)" : "");
        }
    }
}
