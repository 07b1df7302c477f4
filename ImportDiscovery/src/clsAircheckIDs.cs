/*
 * Walks a list of network advertiser rows fetched from the web service, claiming one row at a time
 * through a server-side lock, and exposes that row's aircheck ID, advertiser ID, advertiser name
 * and title ID. Initialize must run first: it stores the credentials, medium and language, fetches
 * the list and creates the audio player. GetNextAircheckID first settles any row still held, then
 * advances rowNumber until the service grants a lock or the rows run out. A nonzero aircheckID is
 * the shared marker that a row still needs settling, and UpdateTitleID clears it. The audio
 * methods play, pause and seek the current aircheckID's audio, and Close settles any row left
 * over.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Media;
using System.Web;

using WEBPLAYERLib;

namespace ImportDiscovery
{
	class clsAircheckIDs
	{
		private ImportDiscovery.localhost.Service1 webService;

		private string username;
		private string password;
		private string applicationName;

		private AirCheckWebPlayer player;

		private DataSet dsAircheckIDs;
	
		private int rowNumber;
		
		private int aircheckID;
		private int title_id;
		private int net_Adv_Id;
		private string net_Advertiser_Name;

		private const int UntitledSpotSegmentType = 18;
		private const int TitledSpotSegmentType = 17;
		private const int LockedSegmentType = 21;

        private eMedium _medium;
        private eLanguage _language;

		////////////////////////////////////////////////////////////////////
		public clsAircheckIDs(ImportDiscovery.localhost.Service1 inWebService, 
			string inApplicationName)
		{
			this.webService = inWebService;
			this.applicationName = inApplicationName;
			// -1 means no row is available; GetAircheckIDList sets it to 0 only when the first
			// table has rows.
			this.rowNumber = -1;
		}

        ////////////////////////////////////////////////////////////////////
        public void Initialize(string inUsername, string inPassword, eMedium inMedium, eLanguage inLanguage)
		{
			Debug.Assert(inUsername != null);
			Debug.Assert(inPassword != null);

			this.username = inUsername;
            this.password = inPassword;
            this._medium = inMedium;
            this._language = inLanguage;

			GetAircheckIDList();

            player = new AirCheckWebPlayer();
        }

		///////////////////////////////////////////////////////////////////
		public void ReInitialize()
		{
			// Fetches the list again from row 0, and clears the current fields directly, without
			// going through UnlockIfNeeded.
			GetAircheckIDList();

			aircheckID = 0;
			title_id = 0;
			net_Adv_Id = 0;
			net_Advertiser_Name = null;
		}

		///////////////////////////////////////////////////////////////////
		public void Close()
		{
			UnlockIfNeeded();
		}

		///////////////////////////////////////////////////////////////////
		private bool GetAircheckIDList()
		{
			rowNumber = -1;

            // The enum values are passed to the service as their integer codes.
            dsAircheckIDs = webService.NR_Get_Untitled_Network_ISCIs2(username, password, (int)_language, (int)_medium);

			if ((dsAircheckIDs != null) && (dsAircheckIDs.Tables.Count > 0) && (dsAircheckIDs.Tables[0].Rows.Count > 0))
			{
				rowNumber = 0;
			}

			// True only when the first table has at least one row.
			return (rowNumber > -1);
		}

		///////////////////////////////////////////////////////////////////
		public int GetNextAircheckID()
		{	
			// A row still marked by a nonzero aircheckID is settled with UpdateTitleID(0) before
			// the next one is claimed.
			UnlockIfNeeded();

			// Cleared first so that a return of 0 means no row could be locked.
			aircheckID = 0;
			title_id = 0;
			net_Adv_Id = 0;
			net_Advertiser_Name = null;

			bool found = false;
			while (!found)
			{
				// The loop ends when rowNumber reaches the row count; with 3 rows, after row 2 is
				// claimed rowNumber becomes 3, and the next call finds 3 > 3 false and returns 0.
				if ((dsAircheckIDs != null) && 
					(dsAircheckIDs.Tables.Count > 0) &&
					(dsAircheckIDs.Tables[0].Rows.Count > 0) &&
					(dsAircheckIDs.Tables[0].Rows.Count > rowNumber))
				{
					DataRow dr = dsAircheckIDs.Tables[0].Rows[rowNumber];
					int potentialAircheckID = (int)dr["aircheck_id"];
					int potentialNetAdvID = (int)dr["Net_Adv_Id"];

					// A result of -1 or lower is treated as a refused lock, and the row is
					// skipped.
					title_id = webService.NR_Lock_Suspect(username, password, potentialAircheckID, potentialNetAdvID);
					if (title_id > -1)
					{
						aircheckID = potentialAircheckID;
						net_Adv_Id = potentialNetAdvID;
						net_Advertiser_Name = (string)dr["Net_Advertiser_Name"];

						found = true;
					}

					// Advances whether or not the lock was granted, so each row is tried at most
					// once per list fetch.
					rowNumber++;
				}
				else
				{
					found = true;
				}
			}

			return aircheckID;
		}

		///////////////////////////////////////////////////////////////////
		public void SetAircheckID(int newAircheckID)
		{
			aircheckID = newAircheckID;
		}

		///////////////////////////////////////////////////////////////////
		public void UpdateTitleID(int newTitleID)
		{
			// The title ID returned by the lock call is kept so an ignore can send it back
			// unchanged.
			int oldTitleID = title_id;
			bool unlock = false;

			//this means the user ignored it
			if (newTitleID == 0)
			{
				newTitleID = oldTitleID;

				//this flag will indicate that we are simply unlocking the segment because of an ignore or that
				//we need to unlock the suspect if the user has locked it and yet closed
				unlock = true;
			}

			// A negative newTitleID makes no service call, but aircheckID is still cleared below.
			if (unlock || (newTitleID > 0))
			{
				webService.NR_Upd_Network_Advertisers_Beta(username, password, net_Adv_Id, newTitleID, aircheckID);
			}

			// Clearing the marker stops UnlockIfNeeded from sending this row again.
			aircheckID = 0;
		}

		///////////////////////////////////////////////////////////////////
		public void SetLanguage(eSkipOption so)
		{
			// The skip option's integer value is sent as the language code for the current
			// aircheckID.
			int language = (int)so;
			webService.NR_Set_Fingerprint_Language(username, password, aircheckID, language);		
		}

		///////////////////////////////////////////////////////////////////
		public void PlayAudio()
		{
			byte[] audioBytes = webService.NR_Get_Audio_From_Fingerprints(username, password, aircheckID);

			player.SetArrayPlaySource(audioBytes);
			// Rewinds to the start of the newly loaded audio.
			player.PlayedFraction = 0.0;
		}

		///////////////////////////////////////////////////////////////////
		public void PauseAudio()
		{
			// Any exception from the player is caught and dropped, so the call then has no effect.
			try
			{
				player.Paused = true;
			}
			catch (Exception ex)
			{
			}
		}

		///////////////////////////////////////////////////////////////////
		public void RestartAudio()
		{
			try
			{
				// At the end of playback, it rewinds first so that unpausing plays from the
				// beginning.
				if (player.PlayedFraction == 1.0)
				{
					player.PlayedFraction = 0.0;
				}
				player.Paused = false;
			}
			catch (Exception ex)
			{
			}
		}

		///////////////////////////////////////////////////////////////////
		public void MovePlayPoint(int seconds)
		{
			try
			{
				int totalDuration = player.duration;
				// Converts the played fraction to a position, shifts it and converts back; with
				// duration 60, fraction 0.5 and seconds -40, the position is 30 - 40 = -10, and
				// the fraction is clamped to 0.
				int newPlayPoint = (int)(player.PlayedFraction * totalDuration) + seconds;
				double playedFraction = Math.Max((1.0 * newPlayPoint) / totalDuration, 0.0);
				playedFraction = Math.Min(playedFraction, 1.0);

				player.PlayedFraction = playedFraction;
			}
			catch (Exception ex)
			{
			}
		}

		///////////////////////////////////////////////////////////////////
		private string GetAFileName()
		{
			return aircheckID + ".gsm";
		}

		///////////////////////////////////////////////////////////////////
		private void UnlockIfNeeded()
		{
			//if aircheckID is not set to 0, it still needs to be unlocked
			if (aircheckID != 0)
			{
				UpdateTitleID(0);
			}
		}

		///////////////////////////////////////////////////////////////////
		public int AircheckID
		{
			get { return aircheckID; }
		}
		///////////////////////////////////////////////////////////////////
		public string Net_Advertiser_Name
		{
			get { return net_Advertiser_Name; }
		}
		///////////////////////////////////////////////////////////////////
		public int Net_Adv_Id
		{
			get { return net_Adv_Id; }
		}
		///////////////////////////////////////////////////////////////////
		public int TitleID
		{
			get { return title_id; }
		}
		///////////////////////////////////////////////////////////////////
		public int AudioPlayPoint
		{
			get
			{
				int playPoint = 0;

				try
				{
					// If the player throws, the property reports 0.
					int totalDuration = player.duration;
					playPoint = (int)(player.PlayedFraction * totalDuration);
				}
				catch(Exception ex)
				{
				}

				return playPoint;
			}
		}
	}
}
