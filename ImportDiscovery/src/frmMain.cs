/*
 * Sign-in builds a fresh Service1 proxy pointed at the typed URL and checks the credentials
 * through clsUser; a positive result unlocks the spot controls and sets up the pick list with the
 * same credentials. Start then opens a clsAircheckIDs batch for the chosen medium and language,
 * shows its first spot and starts the play-point timer. Each action that finishes a spot (title,
 * skip, ignore, set language) ends in NextSpot, which shows the next spot or the end message and
 * enables the spot buttons only while a spot is current. The audio buttons pass straight through
 * to the current batch, and closing the form closes it.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

using ImportDiscovery.localhost;

namespace ImportDiscovery
{
	/// <summary>
	/// Signs the user in, then walks the untitled spots of the chosen medium and language one at a
	/// time: the user hears each and titles it through the picker, ignores it, or marks its language.
	/// </summary>
	public partial class frmMain : Form
	{
		/// <summary>
		/// Replaced at each sign-in and shared by the clsUser and clsAircheckIDs built afterwards.
		/// </summary>
		private Service1 webService;
		private clsUser user;
		private clsAircheckIDs aircheckIDs;
		/// <summary>
		/// Exists only after a successful sign-in.
		/// </summary>
		private clsPickList pickList;

		/// <summary>
		/// Back passes -5 and Forward +5 to MovePlayPoint.
		/// </summary>
		private const int SeekSeconds = 5;

		////////////////////////////////////////////////////////////////////
		[STAThread]
		static void Main()
		{
			Application.Run(new frmMain());
		}

		////////////////////////////////////////////////////////////////////
		public frmMain()
		{
			InitializeComponent();
			this.txtURL.Text = ConfigurationManager.AppSettings["Service1URL"];
			// Binding to Enum.GetValues fills each list with boxed enum values, so SelectedItem
			// casts straight back to eMedium, eLanguage or eSkipOption.
			this.cbMedium.DataSource = Enum.GetValues(typeof(eMedium));
			this.cbLanguage.DataSource = Enum.GetValues(typeof(eLanguage));
			this.cbSkipOption.DataSource = Enum.GetValues(typeof(eSkipOption));
		}

		////////////////////////////////////////////////////////////////////
		private void btnSignIn_Click(object sender, EventArgs e)
		{
			this.webService = new Service1();
			this.webService.Url = this.txtURL.Text;
			this.user = new clsUser(this.webService);

			// If Verify throws, result stays 0 and the user sees the generic login error.
			int result = 0;
			try
			{
				result = this.user.Verify(this.txtUsername.Text, this.txtPassword.Text);
			}
			catch (Exception)
			{
			}

			// Positive means signed in, -1 means a disabled account, and anything else, including
			// 0, is treated as a failed login.
			if (result > 0)
			{
				this.grpSignIn.Enabled = false;
				this.grpSpots.Enabled = true;
				this.pickList = new clsPickList();
				// The pick list is also given this form's window handle, cast to int.
				this.pickList.Initialize(this.txtUsername.Text, this.txtPassword.Text, this.txtURL.Text, this.user, (int)this.Handle.ToInt64());
			}
			else if (result == -1)
			{
				MessageBox.Show("Your account has been disabled. Access denied.");
			}
			else
			{
				MessageBox.Show("Error logging in. Try again.");
			}
		}

		////////////////////////////////////////////////////////////////////
		private void btnStart_Click(object sender, EventArgs e)
		{
			// A batch that is already open is closed before the new one replaces it, so Start can
			// be pressed again for another medium or language.
			if (this.aircheckIDs != null)
			{
				this.aircheckIDs.Close();
			}
			this.aircheckIDs = new clsAircheckIDs(this.webService, Application.ProductName);
			this.aircheckIDs.Initialize(this.txtUsername.Text, this.txtPassword.Text, (eMedium)this.cbMedium.SelectedItem, (eLanguage)this.cbLanguage.SelectedItem);
			this.NextSpot();
			// The timer starts only here, once aircheckIDs exists, because its tick handler reads
			// the batch's play point.
			this.tmrPlayPoint.Start();
		}

		////////////////////////////////////////////////////////////////////
		private void NextSpot()
		{
			// A zero id is taken as the end of the list.
			if (this.aircheckIDs.GetNextAircheckID() == 0)
			{
				this.lblSpot.Text = "There are no more spots.";
			}
			else
			{
				this.lblSpot.Text = this.aircheckIDs.Net_Advertiser_Name + " (" + this.aircheckIDs.AircheckID + ")";
			}
			// Once the list is exhausted the spot buttons are disabled, so no action can run
			// against a zero AircheckID.
			this.grpSpot.Enabled = (this.aircheckIDs.AircheckID != 0);
		}

		////////////////////////////////////////////////////////////////////
		private void btnTitle_Click(object sender, EventArgs e)
		{
			bool skipped;
			// The picker is given the spot's current title id; it returns the chosen account id
			// and whether the user skipped.
			int accountID = this.pickList.GetAccountID(this.aircheckIDs.TitleID, out skipped);
			this.TitleSpot(accountID, skipped);
		}

		////////////////////////////////////////////////////////////////////
		private void btnChange_Click(object sender, EventArgs e)
		{
			bool skipped;
			int accountID = this.pickList.ChangeAccountID(out skipped);
			this.TitleSpot(accountID, skipped);
		}

		////////////////////////////////////////////////////////////////////
		private void TitleSpot(int accountID, bool skipped)
		{
			// A chosen account titles the spot; a skip moves on, and a cancel stays on the spot.
			if (accountID > 0)
			{
				this.lblAccount.Text = "Titled: " + this.pickList.AccountName + " / " + this.pickList.ParentName + " / " + this.pickList.ClassName;
				// The title is written before NextSpot, because NextSpot moves AircheckID on to
				// the next spot.
				this.aircheckIDs.UpdateTitleID(accountID);
				this.NextSpot();
			}
			else if (skipped)
			{
				this.NextSpot();
			}
		}

		////////////////////////////////////////////////////////////////////
		private void btnIgnore_Click(object sender, EventArgs e)
		{
			// Ignoring sends nothing from this form; it just advances.
			this.NextSpot();
		}

		////////////////////////////////////////////////////////////////////
		private void btnSetLanguage_Click(object sender, EventArgs e)
		{
			// The language is set before NextSpot for the same reason as in TitleSpot.
			this.aircheckIDs.SetLanguage((eSkipOption)this.cbSkipOption.SelectedItem);
			this.NextSpot();
		}

		////////////////////////////////////////////////////////////////////
		private void btnReload_Click(object sender, EventArgs e)
		{
			this.aircheckIDs.ReInitialize();
			this.NextSpot();
		}

		////////////////////////////////////////////////////////////////////
		private void btnPlay_Click(object sender, EventArgs e)
		{
			this.aircheckIDs.PlayAudio();
		}

		////////////////////////////////////////////////////////////////////
		private void btnPause_Click(object sender, EventArgs e)
		{
			this.aircheckIDs.PauseAudio();
		}

		////////////////////////////////////////////////////////////////////
		private void btnRestart_Click(object sender, EventArgs e)
		{
			this.aircheckIDs.RestartAudio();
		}

		////////////////////////////////////////////////////////////////////
		private void btnBack_Click(object sender, EventArgs e)
		{
			this.aircheckIDs.MovePlayPoint(-SeekSeconds);
		}

		////////////////////////////////////////////////////////////////////
		private void btnForward_Click(object sender, EventArgs e)
		{
			this.aircheckIDs.MovePlayPoint(SeekSeconds);
		}

		////////////////////////////////////////////////////////////////////
		private void tmrPlayPoint_Tick(object sender, EventArgs e)
		{
			// Runs every 250 ms.
			this.lblPlayPoint.Text = "Play point: " + this.aircheckIDs.AudioPlayPoint + " s";
		}

		////////////////////////////////////////////////////////////////////
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Null if Start was never pressed.
			if (this.aircheckIDs != null)
			{
				this.aircheckIDs.Close();
			}
		}
	}
}
