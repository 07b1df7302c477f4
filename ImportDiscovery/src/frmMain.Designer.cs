namespace ImportDiscovery
{
	partial class frmMain
	{
		private System.ComponentModel.IContainer components = null;
		////////////////////////////////////////////////////////////////////
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		////////////////////////////////////////////////////////////////////
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpSignIn = new System.Windows.Forms.GroupBox();
			this.lblURL = new System.Windows.Forms.Label();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.lblUsername = new System.Windows.Forms.Label();
			this.txtUsername = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnSignIn = new System.Windows.Forms.Button();
			this.grpSpots = new System.Windows.Forms.GroupBox();
			this.cbMedium = new System.Windows.Forms.ComboBox();
			this.cbLanguage = new System.Windows.Forms.ComboBox();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnReload = new System.Windows.Forms.Button();
			this.lblSpot = new System.Windows.Forms.Label();
			this.grpSpot = new System.Windows.Forms.GroupBox();
			this.btnPlay = new System.Windows.Forms.Button();
			this.btnPause = new System.Windows.Forms.Button();
			this.btnRestart = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnForward = new System.Windows.Forms.Button();
			this.btnTitle = new System.Windows.Forms.Button();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnIgnore = new System.Windows.Forms.Button();
			this.cbSkipOption = new System.Windows.Forms.ComboBox();
			this.btnSetLanguage = new System.Windows.Forms.Button();
			this.lblAccount = new System.Windows.Forms.Label();
			this.lblPlayPoint = new System.Windows.Forms.Label();
			this.tmrPlayPoint = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// grpSignIn
			// 
			this.grpSignIn.Location = new System.Drawing.Point(12, 8);
			this.grpSignIn.Name = "grpSignIn";
			this.grpSignIn.Size = new System.Drawing.Size(560, 80);
			this.grpSignIn.Text = "Sign in";
			// 
			// lblURL
			// 
			this.lblURL.Location = new System.Drawing.Point(10, 22);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(80, 18);
			this.lblURL.Text = "Service URL";
			this.grpSignIn.Controls.Add(this.lblURL);
			// 
			// txtURL
			// 
			this.txtURL.Location = new System.Drawing.Point(95, 19);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(300, 20);
			this.txtURL.TabIndex = 2;
			this.grpSignIn.Controls.Add(this.txtURL);
			// 
			// lblUsername
			// 
			this.lblUsername.Location = new System.Drawing.Point(10, 50);
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Size = new System.Drawing.Size(80, 18);
			this.lblUsername.Text = "User name";
			this.grpSignIn.Controls.Add(this.lblUsername);
			// 
			// txtUsername
			// 
			this.txtUsername.Location = new System.Drawing.Point(95, 47);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.Size = new System.Drawing.Size(110, 20);
			this.txtUsername.TabIndex = 4;
			this.grpSignIn.Controls.Add(this.txtUsername);
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(215, 50);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(60, 18);
			this.lblPassword.Text = "Password";
			this.grpSignIn.Controls.Add(this.lblPassword);
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(280, 47);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(115, 20);
			this.txtPassword.TabIndex = 6;
			this.txtPassword.PasswordChar = '*';
			this.grpSignIn.Controls.Add(this.txtPassword);
			// 
			// btnSignIn
			// 
			this.btnSignIn.Location = new System.Drawing.Point(410, 45);
			this.btnSignIn.Name = "btnSignIn";
			this.btnSignIn.Size = new System.Drawing.Size(90, 25);
			this.btnSignIn.TabIndex = 7;
			this.btnSignIn.Text = "&Sign in";
			this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
			this.grpSignIn.Controls.Add(this.btnSignIn);
			// 
			// grpSpots
			// 
			this.grpSpots.Location = new System.Drawing.Point(12, 96);
			this.grpSpots.Name = "grpSpots";
			this.grpSpots.Size = new System.Drawing.Size(560, 250);
			this.grpSpots.Text = "Untitled spots";
			this.grpSpots.Enabled = false;
			// 
			// cbMedium
			// 
			this.cbMedium.Location = new System.Drawing.Point(10, 22);
			this.cbMedium.Name = "cbMedium";
			this.cbMedium.Size = new System.Drawing.Size(130, 21);
			this.cbMedium.TabIndex = 9;
			this.cbMedium.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.grpSpots.Controls.Add(this.cbMedium);
			// 
			// cbLanguage
			// 
			this.cbLanguage.Location = new System.Drawing.Point(150, 22);
			this.cbLanguage.Name = "cbLanguage";
			this.cbLanguage.Size = new System.Drawing.Size(110, 21);
			this.cbLanguage.TabIndex = 10;
			this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.grpSpots.Controls.Add(this.cbLanguage);
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(270, 20);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(90, 25);
			this.btnStart.TabIndex = 11;
			this.btnStart.Text = "S&tart";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			this.grpSpots.Controls.Add(this.btnStart);
			// 
			// btnReload
			// 
			this.btnReload.Location = new System.Drawing.Point(370, 20);
			this.btnReload.Name = "btnReload";
			this.btnReload.Size = new System.Drawing.Size(90, 25);
			this.btnReload.TabIndex = 12;
			this.btnReload.Text = "&Reload";
			this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
			this.grpSpots.Controls.Add(this.btnReload);
			// 
			// lblSpot
			// 
			this.lblSpot.Location = new System.Drawing.Point(10, 56);
			this.lblSpot.Name = "lblSpot";
			this.lblSpot.Size = new System.Drawing.Size(540, 20);
			this.grpSpots.Controls.Add(this.lblSpot);
			// 
			// grpSpot
			// 
			this.grpSpot.Location = new System.Drawing.Point(10, 80);
			this.grpSpot.Name = "grpSpot";
			this.grpSpot.Size = new System.Drawing.Size(540, 110);
			this.grpSpot.Text = "Spot";
			this.grpSpot.Enabled = false;
			this.grpSpots.Controls.Add(this.grpSpot);
			// 
			// btnPlay
			// 
			this.btnPlay.Location = new System.Drawing.Point(10, 20);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(70, 25);
			this.btnPlay.TabIndex = 15;
			this.btnPlay.Text = "&Play";
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			this.grpSpot.Controls.Add(this.btnPlay);
			// 
			// btnPause
			// 
			this.btnPause.Location = new System.Drawing.Point(85, 20);
			this.btnPause.Name = "btnPause";
			this.btnPause.Size = new System.Drawing.Size(70, 25);
			this.btnPause.TabIndex = 16;
			this.btnPause.Text = "P&ause";
			this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
			this.grpSpot.Controls.Add(this.btnPause);
			// 
			// btnRestart
			// 
			this.btnRestart.Location = new System.Drawing.Point(160, 20);
			this.btnRestart.Name = "btnRestart";
			this.btnRestart.Size = new System.Drawing.Size(70, 25);
			this.btnRestart.TabIndex = 17;
			this.btnRestart.Text = "R&esume";
			this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
			this.grpSpot.Controls.Add(this.btnRestart);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(235, 20);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(70, 25);
			this.btnBack.TabIndex = 18;
			this.btnBack.Text = "<< 5 s";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			this.grpSpot.Controls.Add(this.btnBack);
			// 
			// btnForward
			// 
			this.btnForward.Location = new System.Drawing.Point(310, 20);
			this.btnForward.Name = "btnForward";
			this.btnForward.Size = new System.Drawing.Size(70, 25);
			this.btnForward.TabIndex = 19;
			this.btnForward.Text = "5 s >>";
			this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
			this.grpSpot.Controls.Add(this.btnForward);
			// 
			// btnTitle
			// 
			this.btnTitle.Location = new System.Drawing.Point(10, 55);
			this.btnTitle.Name = "btnTitle";
			this.btnTitle.Size = new System.Drawing.Size(70, 25);
			this.btnTitle.TabIndex = 20;
			this.btnTitle.Text = "&Title";
			this.btnTitle.Click += new System.EventHandler(this.btnTitle_Click);
			this.grpSpot.Controls.Add(this.btnTitle);
			// 
			// btnChange
			// 
			this.btnChange.Location = new System.Drawing.Point(85, 55);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(70, 25);
			this.btnChange.TabIndex = 21;
			this.btnChange.Text = "&Change";
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			this.grpSpot.Controls.Add(this.btnChange);
			// 
			// btnIgnore
			// 
			this.btnIgnore.Location = new System.Drawing.Point(160, 55);
			this.btnIgnore.Name = "btnIgnore";
			this.btnIgnore.Size = new System.Drawing.Size(70, 25);
			this.btnIgnore.TabIndex = 22;
			this.btnIgnore.Text = "&Ignore";
			this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
			this.grpSpot.Controls.Add(this.btnIgnore);
			// 
			// cbSkipOption
			// 
			this.cbSkipOption.Location = new System.Drawing.Point(250, 57);
			this.cbSkipOption.Name = "cbSkipOption";
			this.cbSkipOption.Size = new System.Drawing.Size(100, 21);
			this.cbSkipOption.TabIndex = 23;
			this.cbSkipOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.grpSpot.Controls.Add(this.cbSkipOption);
			// 
			// btnSetLanguage
			// 
			this.btnSetLanguage.Location = new System.Drawing.Point(355, 55);
			this.btnSetLanguage.Name = "btnSetLanguage";
			this.btnSetLanguage.Size = new System.Drawing.Size(110, 25);
			this.btnSetLanguage.TabIndex = 24;
			this.btnSetLanguage.Text = "Set &language";
			this.btnSetLanguage.Click += new System.EventHandler(this.btnSetLanguage_Click);
			this.grpSpot.Controls.Add(this.btnSetLanguage);
			// 
			// lblAccount
			// 
			this.lblAccount.Location = new System.Drawing.Point(10, 196);
			this.lblAccount.Name = "lblAccount";
			this.lblAccount.Size = new System.Drawing.Size(540, 20);
			this.grpSpots.Controls.Add(this.lblAccount);
			// 
			// lblPlayPoint
			// 
			this.lblPlayPoint.Location = new System.Drawing.Point(10, 220);
			this.lblPlayPoint.Name = "lblPlayPoint";
			this.lblPlayPoint.Size = new System.Drawing.Size(540, 20);
			this.grpSpots.Controls.Add(this.lblPlayPoint);
			// 
			// tmrPlayPoint
			// 
			this.tmrPlayPoint.Interval = 250;
			this.tmrPlayPoint.Tick += new System.EventHandler(this.tmrPlayPoint_Tick);
			// 
			// frmMain
			// 
			this.AcceptButton = this.btnSignIn;
			this.ClientSize = new System.Drawing.Size(584, 356);
			this.Controls.Add(this.grpSignIn);
			this.Controls.Add(this.grpSpots);
			this.Name = "frmMain";
			this.Text = "ImportDiscovery";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox grpSignIn;
		private System.Windows.Forms.Label lblURL;
		private System.Windows.Forms.TextBox txtURL;
		private System.Windows.Forms.Label lblUsername;
		private System.Windows.Forms.TextBox txtUsername;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btnSignIn;
		private System.Windows.Forms.GroupBox grpSpots;
		private System.Windows.Forms.ComboBox cbMedium;
		private System.Windows.Forms.ComboBox cbLanguage;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnReload;
		private System.Windows.Forms.Label lblSpot;
		private System.Windows.Forms.GroupBox grpSpot;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.Button btnPause;
		private System.Windows.Forms.Button btnRestart;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnForward;
		private System.Windows.Forms.Button btnTitle;
		private System.Windows.Forms.Button btnChange;
		private System.Windows.Forms.Button btnIgnore;
		private System.Windows.Forms.ComboBox cbSkipOption;
		private System.Windows.Forms.Button btnSetLanguage;
		private System.Windows.Forms.Label lblAccount;
		private System.Windows.Forms.Label lblPlayPoint;
		private System.Windows.Forms.Timer tmrPlayPoint;
	}
}
