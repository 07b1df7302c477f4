using ImportDiscovery;
using ImportDiscovery.localhost;
using Xunit;

namespace Clients.Tests
{
    public class ImportDiscoverySpotTests : IClassFixture<ServerFixture>
    {
        private readonly Service1 webService;

        public ImportDiscoverySpotTests(ServerFixture server)
        {
            webService = new Service1 { Url = server.URL };
        }

        /// <summary>
        /// Internal and static so that ImportDiscoveryTitleTests can reuse it: it builds a spot
        /// list for alice over one medium and language, ready for GetNextAircheckID.
        /// </summary>
        internal static clsAircheckIDs Spots(Service1 webService, eMedium medium, eLanguage language)
        {
            clsAircheckIDs spots = new clsAircheckIDs(webService, "ImportDiscovery");
            spots.Initialize("alice", "alice1", medium, language);
            return spots;
        }

        [Fact]
        public void SignInLoadsFlagsOnlyForAGoodPasswordAndRefusesADisabledAccount()
        {
            clsUser alice = new clsUser(webService);
            Assert.True(alice.Verify("alice", "alice1") > 0);
            // The flags come from get_user_info after a good Verify; the server answers an empty
            // DataSet to a caller who fails Verify.
            Assert.True(alice.EnableSpotTitleCreation && alice.EnableCleanupTitles);

            clsUser wrong = new clsUser(webService);
            Assert.Equal(0, wrong.Verify("alice", "wrong"));
            // With a wrong password Verify answers 0, and no flag is set.
            Assert.False(wrong.EnableSpotTitleCreation);

            // A disabled account gets -1 from Verify even when its password is right.
            Assert.Equal(-1, new clsUser(webService).Verify("carol", "carol3"));
        }

        [Fact]
        public void WalkPassesOverASpotHeldByAnotherUserToTheEnd()
        {
            clsAircheckIDs spots = Spots(webService, eMedium.Radio, eLanguage.English);
            Assert.Equal(9001, spots.GetNextAircheckID());
            Assert.Equal("GRN GARDEN CTR", spots.Net_Advertiser_Name);
            Assert.Equal(0, spots.TitleID);
            Assert.Equal(9003, spots.GetNextAircheckID());
            // Once the list is used up, GetNextAircheckID answers 0 and the current spot's
            // advertiser name is cleared to null.
            Assert.Equal(0, spots.GetNextAircheckID());
            Assert.Null(spots.Net_Advertiser_Name);
            spots.Close();
        }

        [Fact]
        public void PlayedSpotSeeksWithinItsLength()
        {
            clsAircheckIDs spots = Spots(webService, eMedium.Radio, eLanguage.Spanish);
            Assert.Equal(9004, spots.GetNextAircheckID());
            spots.PlayAudio();
            // Pausing stops the player's clock, so each play point read back equals the one just
            // set rather than drifting on.
            spots.PauseAudio();
            spots.MovePlayPoint(10);
            Assert.Equal(10, spots.AudioPlayPoint);
            // Seeking is clamped to the clip: from 10, a move of -50 stops at 0, and from 0 a move
            // of +50 stops at 30, the length of this spot's audio.
            spots.MovePlayPoint(-50);
            Assert.Equal(0, spots.AudioPlayPoint);
            spots.MovePlayPoint(50);
            Assert.Equal(30, spots.AudioPlayPoint);
            spots.RestartAudio();
            Assert.Equal(0, spots.AudioPlayPoint);
            spots.Close();
        }
    }

    public class ImportDiscoveryTitleTests : IClassFixture<ServerFixture>
    {
        private readonly Service1 webService;

        public ImportDiscoveryTitleTests(ServerFixture server)
        {
            webService = new Service1 { Url = server.URL };
        }

        [Fact]
        public void TitlingASpotTakesItOffTheList()
        {
            clsAircheckIDs spots = ImportDiscoverySpotTests.Spots(webService, eMedium.Radio, eLanguage.English);
            Assert.Equal(9001, spots.GetNextAircheckID());
            // Titling sets the spot's network advertiser title on the server, so the untitled
            // query no longer lists any spot of that advertiser, and the current spot is cleared
            // to 0.
            spots.UpdateTitleID(107);
            Assert.Equal(0, spots.AircheckID);

            // ReInitialize reloads the list from the server, so only here does the titling show up
            // in the order of the walk.
            spots.ReInitialize();
            Assert.NotEqual(9001, spots.GetNextAircheckID());
            Assert.NotEqual(0, spots.AircheckID);
            spots.Close();
        }

        [Fact]
        public void SettingASpotsLanguageMovesItToThatLanguagesList()
        {
            clsAircheckIDs english = ImportDiscoverySpotTests.Spots(webService, eMedium.NetworkRadio, eLanguage.English);
            Assert.Equal(9006, english.GetNextAircheckID());
            // The language is changed in the server's memory only; the English list loses the spot
            // once it is reloaded, and a Spanish list for the same medium now holds it.
            english.SetLanguage(eSkipOption.Spanish);
            english.ReInitialize();
            Assert.Equal(0, english.GetNextAircheckID());

            Assert.Equal(9006, ImportDiscoverySpotTests.Spots(webService, eMedium.NetworkRadio, eLanguage.Spanish).GetNextAircheckID());
        }

        [Fact]
        public void ClosingReleasesTheSpotForAnotherUser()
        {
            clsAircheckIDs alice = ImportDiscoverySpotTests.Spots(webService, eMedium.Radio, eLanguage.Spanish);
            Assert.Equal(9004, alice.GetNextAircheckID());
            // Close releases alice's lock on 9004. Without it, NR_Lock_Suspect would refuse the
            // spot to bob, who would then be walked past it.
            alice.Close();

            clsAircheckIDs bob = new clsAircheckIDs(webService, "ImportDiscovery");
            bob.Initialize("bob", "bob2", eMedium.Radio, eLanguage.Spanish);
            Assert.Equal(9004, bob.GetNextAircheckID());
            bob.Close();
        }
    }
}
