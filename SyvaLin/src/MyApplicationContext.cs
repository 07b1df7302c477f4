//This file is used to start the Net Application.

using System;
using System.Windows.Forms;

namespace SyvaLin
{
	/// <summary>
	/// Application context that holds the message loop until the one form shown after a successful
	/// login is closed.
	/// </summary>
	class MyApplicationContext : ApplicationContext
	{
		// Setting up login and main form objects (and thier default state)
		private frmLogin loginForm;
		private frmMain mainForm;
		private frmVerify verifyForm;
		/// <summary>
		/// Set to true only when a TryLogin call returns a level above zero; Main reads it to
		/// decide whether to start the message loop.
		/// </summary>
		public bool loggedIn = false;
		
		/// <summary>
		/// Repeats the login dialog until a login succeeds or the dialog returns anything other
		/// than OK.
		/// </summary>
		private MyApplicationContext()
		{
			loginForm = new frmLogin();
			bool keepTrying = true;

			while (keepTrying)
			{
				if (loginForm.ShowDialog() == DialogResult.OK)
				{
					int intRightsLevel = 0;
					try
					{
                        // The verify flag on the login form picks which form tries the login and,
                        // on success, is shown; the rights-level checks are the same on both
                        // branches.
                        if (loginForm.verify)
                        {
                            verifyForm = new frmVerify();
                            intRightsLevel = verifyForm.TryLogin(loginForm.username, loginForm.password, loginForm.URL);

                            // A level above zero means success, -1 means a disabled account, and
                            // any other value (including 0) shows the retry message.
                            if (intRightsLevel > 0)
                            {
                                loggedIn = true;
                                // Subscribing before Show means closing this form ends the message
                                // loop.
                                verifyForm.Closed += new EventHandler(OnFormClosed);
                                verifyForm.Show();
                                keepTrying = false;
                            }
                            else if (intRightsLevel == -1)
                            {
                                MessageBox.Show("Your account has been disabled. Access denied.");
                            }
                            else
                            {
                                MessageBox.Show("Error logging in. Try again.");
                            }
                        }
                        else
                        {
                            mainForm = new frmMain();
                            intRightsLevel = mainForm.TryLogin(loginForm.username, loginForm.password, loginForm.URL);

                            if (intRightsLevel > 0)
                            {
                                loggedIn = true;
                                mainForm.Closed += new EventHandler(OnFormClosed);
                                mainForm.Show();
                                keepTrying = false;
                            }
                            else if (intRightsLevel == -1)
                            {
                                MessageBox.Show("Your account has been disabled. Access denied.");
                            }
                            else
                            {
                                MessageBox.Show("Error logging in. Try again.");
                            }
                        }
					}
					catch
					{
						MessageBox.Show("Error logging in. Try again.");
					}
				}
				else
				{
					// Cancelling leaves loggedIn false, so Main returns without starting the
					// message loop.
					keepTrying = false;
				}
			}
		}

		void OnFormClosed(object sender, EventArgs e)
		{
			// Ends the message loop that Application.Run started for this context.
			this.ExitThread();
		}

		
		[STAThread]
		static void Main(string[] args)
		{
			// Creates our form.
			MyApplicationContext context = new MyApplicationContext();
			// With no successful login, Main returns and the program ends without running the
			// message loop.
			if (context.loggedIn)
			{
				Application.Run(context);
			}
		}
	}
}
