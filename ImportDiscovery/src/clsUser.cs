/*
 * Checks a user's login through the web service and, when it succeeds, keeps the credentials and
 * loads seven permission flags from the user's info row. Verify has to succeed before the Enable
 * properties reflect the account; until then, they hold their default of false. The flags can only
 * be read from outside the class.
 */
using System.Data;

namespace ImportDiscovery
{
	class clsUser
	{
		private ImportDiscovery.localhost.Service1 webService;
		
		private string username;
		private string password;
		
		private bool enableProgrammingTitleCreation;
		private bool enableSpotTitleCreation;
		private bool enableCleanupTitles;
		private bool enableVerifyMusic;
		private bool enableVerifySpots;
		private bool enableVerifyJunk;
		private bool enableVerifyVerifier;

		////////////////////////////////////////////////////////////////////
		public clsUser(ImportDiscovery.localhost.Service1 inWebService)
		{
			this.webService = inWebService;
		}

		////////////////////////////////////////////////////////////////////
		public int Verify(string inUsername, string inPassword)
		{
			// Only a positive result counts as success; zero or less leaves the stored credentials
			// and flags as they were, so a failed retry keeps an earlier login's values.
			int ret = webService.Verify(inUsername, inPassword);
			if (ret > 0)
			{
				username = inUsername;
				password = inPassword;

				GetUserInfo();
			}

			return ret;
		}

		///////////////////////////////////////////////////////////////////
		private void GetUserInfo()
		{
			// The username is passed both as the credential and as the user whose information is
			// wanted.
			DataSet ds = webService.get_user_info(username, password, username);

			// If no row comes back, every Enable flag stays cleared, so the user gets no tasks.
			enableProgrammingTitleCreation = enableSpotTitleCreation = enableCleanupTitles = false;
			enableVerifyMusic = enableVerifySpots = enableVerifyJunk = enableVerifyVerifier = false;
			// Only the first row of the first table is read, and any further rows are ignored.
			if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
			{
				DataRow dr = ds.Tables[0].Rows[0];

				// Each column is unboxed straight to bool, so a column holding DBNull throws
				// instead of giving false.
				enableProgrammingTitleCreation = (bool)dr["EnableProgrammingTitleCreation"];
				enableSpotTitleCreation = (bool)dr["EnableSpotTitleCreation"];
				enableCleanupTitles = (bool)dr["EnableCleanupTitles"];
				enableVerifyMusic = (bool)dr["EnableVerifyMusic"];
				enableVerifySpots = (bool)dr["EnableVerifySpots"];
				enableVerifyJunk = (bool)dr["EnableVerifyJunk"];
				enableVerifyVerifier = (bool)dr["EnableVerifyVerifier"];
			}
		}

		///////////////////////////////////////////////////////////////////
		public bool EnableProgrammingTitleCreation
		{
			get { return enableProgrammingTitleCreation; }
		}
		///////////////////////////////////////////////////////////////////
		public bool EnableSpotTitleCreation
		{
			get { return enableSpotTitleCreation; }
		}
		///////////////////////////////////////////////////////////////////
		public bool EnableCleanupTitles
		{
			get { return enableCleanupTitles; }
		}
		///////////////////////////////////////////////////////////////////
		public bool EnableVerifyMusic
		{
			get { return enableVerifyMusic; }
		}
		///////////////////////////////////////////////////////////////////
		public bool EnableVerifySpots
		{
			get { return enableVerifySpots; }
		}
		///////////////////////////////////////////////////////////////////
		public bool EnableVerifyJunk
		{
			get { return enableVerifyJunk; }
		}
		///////////////////////////////////////////////////////////////////
		public bool EnableVerifyVerifier
		{
			get { return enableVerifyVerifier; }
		}
	}
}
