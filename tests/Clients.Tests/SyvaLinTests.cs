using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyvaLin;
using SyvaLin.localhost;
using Xunit;

namespace Clients.Tests
{
    public class SyvaLinSignInTests : IClassFixture<ServerFixture>
    {
        private readonly Service1 webService;

        public SyvaLinSignInTests(ServerFixture server)
        {
            webService = new Service1 { Url = server.URL };
        }

        [Fact]
        public void SignInLoadsFlagsOnlyForAGoodPasswordAndRefusesADisabledAccount()
        {
            clsUser alice = new clsUser(webService);
            Assert.True(alice.Verify("alice", "alice1") > 0);
            Assert.True(alice.EnableSpotTitleCreation && alice.EnableCleanupTitles && alice.EnableVerifyVerifier);

            clsUser bob = new clsUser(webService);
            Assert.True(bob.Verify("bob", "bob2") > 0);
            // bob signs in with a good password but holds none of these flags.
            Assert.False(bob.EnableSpotTitleCreation || bob.EnableVerifySpots);

            clsUser wrong = new clsUser(webService);
            Assert.Equal(0, wrong.Verify("alice", "wrong"));

            Assert.Equal(-1, new clsUser(webService).Verify("carol", "carol3"));
        }

        [Fact]
        public void ParametersOfferTheMediaSetsOfTheToolAndTakeTheChosenMode()
        {
            frmParameters parameters = new frmParameters(webService);
            parameters.Initialize("alice", "alice1");
            Assert.True(parameters.NetworkRadio);
            parameters.Show();

            ComboBox cbMediaset = (ComboBox)parameters.Controls["cbMediaset"];
            // The combo lists only the media sets whose medium matches the tool's, here two.
            Assert.Equal(2, cbMediaset.Items.Count);
            cbMediaset.SelectedIndex = 1;
            ((RadioButton)parameters.Controls["rbnFFW"]).Checked = true;
            ((Button)parameters.Controls["btnOK"]).PerformClick();

            // Choosing FFW turns NetworkRadio off: the chosen mode replaces the default network
            // radio mode set by Initialize.
            Assert.Equal(2, parameters.MediaSetID);
            Assert.Equal("Network Radio Spring", parameters.MediaSetName);
            Assert.True(parameters.FFW);
            Assert.False(parameters.NetworkRadio);
            parameters.Close();
        }
    }

    public class SyvaLinAccountTests : IClassFixture<ServerFixture>
    {
        private readonly Service1 webService;

        public SyvaLinAccountTests(ServerFixture server)
        {
            webService = new Service1 { Url = server.URL };
        }

        /// <summary>
        /// Signs in to media set 1 in one of three modes and loads its account list. The server
        /// sends network radio mode for networkRadio, creative to process otherwise, and the
        /// separate FFW list for ffw.
        /// </summary>
        private clsAccounts Accounts(string username, string password, bool networkRadio, bool creativeToProcess, bool ffw)
        {
            clsAccounts accounts = new clsAccounts(webService);
            accounts.Initialize(username, password, 1, networkRadio, creativeToProcess, ffw);
            accounts.GetAccountList();
            return accounts;
        }

        [Fact]
        public void WalkPassesOverAnAccountLockedByAnotherUserBothWays()
        {
            clsAccounts accounts = Accounts("alice", "alice1", true, false, false);
            Assert.Equal("Acme Motors", accounts.AccountName);
            Assert.True(accounts.AtStartOfAccountList);

            // Each move asks the server for a lock on the account it lands on. An account whose
            // lock is refused is passed over going forward and going back alike, so Delta Air and
            // Best Foods sit next to each other in the walk.
            Assert.True(accounts.GetNextAccount());
            Assert.True(accounts.GetNextAccount());
            Assert.Equal("Delta Air", accounts.AccountName);
            Assert.True(accounts.GetPreviousAccount());
            Assert.Equal("Best Foods", accounts.AccountName);

            Assert.True(accounts.SetCurrentAccount(accounts.FindRowForTitleID(105)));
            Assert.Equal("Echo Phones", accounts.AccountName);
            Assert.True(accounts.AtEndOfAccountList);
            // At the end of the list GetNextAccount answers false.
            Assert.False(accounts.GetNextAccount());
            // The test releases its lock so that the other tests in this class, which share the
            // server, can take Echo Phones.
            Assert.True(accounts.ClearAccountLock());
        }

        [Fact]
        public void AnAccountHeldByAnotherUserIsRefusedUntilReleased()
        {
            clsAccounts alice = Accounts("alice", "alice1", true, false, false);
            // alice now holds title 104 on the server.
            Assert.True(alice.SetCurrentAccount(alice.FindRowForTitleID(104)));

            clsAccounts bob = Accounts("bob", "bob2", true, false, false);
            // A refused lock leaves bob on no account, with row -1 and no name.
            Assert.False(bob.SetCurrentAccount(bob.FindRowForTitleID(104)));
            Assert.Equal(-1, bob.RowNumber);
            Assert.Null(bob.AccountName);

            // NR_CM_AccountLocking with no new title releases alice's lock, after which bob's
            // request succeeds.
            Assert.True(alice.ClearAccountLock());
            Assert.True(bob.SetCurrentAccount(bob.FindRowForTitleID(104)));
            Assert.True(bob.ClearAccountLock());
        }

        [Fact]
        public void EachModeLoadsItsOwnAccountsAndCreative()
        {
            clsAccounts ffw = Accounts("alice", "alice1", false, false, true);
            // The server lists each mode's accounts once each, ordered by title id ascending.
            Assert.Equal(new[] { 102, 106, 107 }, ffw.Accounts.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["Title_Id"]));
            clsAccounts toProcess = Accounts("alice", "alice1", false, true, false);
            Assert.Equal(new[] { 105, 107 }, toProcess.Accounts.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["Title_Id"]));
            Assert.True(toProcess.CreativeToProcessAccount);

            clsCreative creative = new clsCreative(webService);
            // The same clsCreative is re-initialized for another mode, and each GetCreative loads
            // only that mode's creative of the account.
            creative.Initialize("alice", "alice1", 1, false, false, true);
            Assert.True(creative.GetCreative(102));
            Assert.Equal(5010, creative.Creative.Rows[0]["aircheck_id"]);
            creative.Initialize("alice", "alice1", 1, false, true, false);
            Assert.True(creative.GetCreative(105));
            Assert.Equal(5011, creative.Creative.Rows[0]["aircheck_id"]);
        }
    }

    public class SyvaLinCreativeTests : IClassFixture<ServerFixture>
    {
        private readonly Service1 webService;

        public SyvaLinCreativeTests(ServerFixture server)
        {
            webService = new Service1 { Url = server.URL };
        }

        private DataTable Creative(int titleID)
        {
            clsCreative creative = new clsCreative(webService);
            creative.Initialize("alice", "alice1", 1, true, false, false);
            Assert.True(creative.GetCreative(titleID));
            // Phrase 0 is the row the server adds for creative not yet given a phrase, ahead of
            // the account's own phrases.
            Assert.Equal(new[] { 0, 1, 2 }, creative.Phrases.Rows.Cast<DataRow>().Select(r => (int)r["creative_phrase_id"]));
            return creative.Creative;
        }

        [Fact]
        public void CreativeOpensOnlyItsEditableColumns()
        {
            DataTable creative = Creative(101);
            Assert.Equal(3, creative.Rows.Count);
            Assert.True(creative.Columns["aircheck_id"].ReadOnly);
            // The server sends every column read-only, and aircheck_id stays so.
            Assert.Throws<ReadOnlyException>(() => creative.Rows[0]["aircheck_id"] = 1);

            // The client reopens Creative_Phrase_id for writing and adds colAudioHeard, which the
            // server does not send, starting at 0 on each row.
            creative.Rows[2]["Creative_Phrase_id"] = 2;
            creative.Rows[2]["colAudioHeard"] = 1;
            Assert.Equal(2, creative.Rows[2]["Creative_Phrase_id"]);
            Assert.Equal(0, creative.Rows[0]["colAudioHeard"]);
        }

        [Fact]
        public void HeaderClicksSortTheCreativeByTwoLevels()
        {
            DataTable creative = Creative(101);
            clsGridSortData sortData = new clsGridSortData();
            sortData.Initialize();

            // A new header click becomes the first sort key, and the one before it moves to second
            // place.
            creative.DefaultView.Sort = sortData.GetNewSortString("fingerprint_compare_score");
            creative.DefaultView.Sort = sortData.GetNewSortString("field_recorder");
            Assert.Equal("field_recorder Asc, fingerprint_compare_score Asc", creative.DefaultView.Sort);
            // Going by the two orders asserted, 5003 and 5001 tie on field_recorder and so fall
            // back to the score. That is why their order is kept even after the recorder sort
            // flips to Desc below.
            Assert.Equal(new[] { 5003, 5001, 5002 }, creative.DefaultView.Cast<DataRowView>().Select(r => (int)r["aircheck_id"]));

            // Clicking the first key again flips only its direction and keeps the second key as it
            // was.
            creative.DefaultView.Sort = sortData.GetNewSortString("field_recorder");
            Assert.Equal("field_recorder Desc, fingerprint_compare_score Asc", creative.DefaultView.Sort);
            Assert.Equal(new[] { 5002, 5003, 5001 }, creative.DefaultView.Cast<DataRowView>().Select(r => (int)r["aircheck_id"]));
        }

        /// <summary>
        /// Blob playback starts its clock at DateTime ticks 0, so the ticks of a play point are the
        /// time into the clip.
        /// </summary>
        private static double Seconds(DateTime playPoint)
        {
            return playPoint.Ticks / (double)TimeSpan.TicksPerSecond;
        }

        [Fact]
        public void BlobPlaybackSeeksAndJumpsWithinTheClip()
        {
            clsAudioPlayer player = new clsAudioPlayer(webService);
            player.Initialize("alice", "alice1");
            // The server sends a WAV with as many seconds as the creative's duration, and the
            // player takes its length from the WAV header, which gives 30 here.
            player.PlayFromBlob(5001);
            Assert.Equal(30, player.Duration);
            bool restartTimer;
            bool playing;
            // The player starts playing as soon as a source is set, so this first toggle pauses it
            // and answers false.
            Assert.False(player.AlternatePlayPause(out restartTimer));

            player.MovePlayPoint(10);
            Assert.Equal(10, Seconds(player.GetPlayPoint(out playing)), 3);
            player.MovePlayPoint(-100);
            Assert.Equal(0, Seconds(player.GetPlayPoint(out playing)), 3);
            player.MovePlayPoint(100);
            // A seek past the end stops at 30, and reaching the end leaves the player stopped, so
            // playing is false.
            Assert.Equal(30, Seconds(player.GetPlayPoint(out playing)), 3);
            Assert.False(playing);

            player.GoEnd();
            // GoEnd moves to 5 seconds before the end: 30 - 5 = 25.
            Assert.Equal(25, Seconds(player.GetPlayPoint(out playing)), 3);
            player.GoHome();
            // After GoHome the toggle starts playback again, so the point read just after it lies
            // between 0 and 1 second.
            Assert.True(player.AlternatePlayPause(out restartTimer));
            Assert.InRange(Seconds(player.GetPlayPoint(out playing)), 0, 1);
            Assert.True(playing);
        }

        [Fact]
        public void RecorderPlaybackReachesBeforeAndAfterTheSpot()
        {
            DateTime start = new DateTime(2026, 11, 2, 9, 40, 10);
            clsAudioPlayer player = new clsAudioPlayer(webService);
            player.Initialize("alice", "alice1");
            player.PlayFromFieldRecorder("fr1.local", 4101, start, 15);
            bool playing;

            // A play point is measured from the spot's start. A seek of -5 from the window's start
            // is clamped to its start.
            player.MovePlayPoint(-5);
            Assert.InRange((player.GetPlayPoint(out playing) - start).TotalSeconds, 0, 1);
            player.GoMinus();
            // GoMinus opens a 15 second window ending at the spot's start, so the point is about
            // 15 seconds before it.
            Assert.InRange((player.GetPlayPoint(out playing) - start).TotalSeconds, -15, -14);
            Assert.Equal(15, player.Duration);
            player.GoControlMinus();
            Assert.Equal(30, player.Duration);
            player.GoPlus();
            Assert.InRange((player.GetPlayPoint(out playing) - start).TotalSeconds, 15, 16);
            // After GoPlus the point is about 15 seconds past the spot's start, in a window of
            // 3600 seconds.
            Assert.Equal(3600, player.Duration);
            player.GoControlPlus();
            Assert.InRange((player.GetPlayPoint(out playing) - start).TotalSeconds, 10, 11);
            player.GoEnd();
            Assert.Equal(5, player.Duration);
        }
    }

    public class SyvaLinVerifyTests : IClassFixture<ServerFixture>
    {
        private readonly Service1 webService;

        public SyvaLinVerifyTests(ServerFixture server)
        {
            webService = new Service1 { Url = server.URL };
        }

        /// <summary>A refused lock once made the walk retry one row forever: each step must end.</summary>
        private static bool Step(Func<bool> step)
        {
            // Task.Wait answers false after 20 seconds, and the assert then fails the test instead
            // of letting it hang. The stuck task is left running.
            Task<bool> task = Task.Run(step);
            Assert.True(task.Wait(20000), "the walk did not end");
            return task.Result;
        }

        private List<string> Walk(clsAccountPhrasesToVerify phrases)
        {
            List<string> walked = new List<string>();
            // The walk starts with GetAccountPhraseList and records one entry per phrase, as
            // account/phrase/creative row count, until GetNextAccountPhrase answers false.
            for (bool found = Step(phrases.GetAccountPhraseList); found; found = Step(phrases.GetNextAccountPhrase))
            {
                walked.Add(phrases.AccountName + "/" + phrases.CreativePhrase + "/" + phrases.Creative.Rows.Count);
            }
            return walked;
        }

        [Fact]
        public void WalkPassesOverALockedAccountAndAPhraseWithoutCreativeToTheEnd()
        {
            clsAccountPhrasesToVerify phrases = new clsAccountPhrasesToVerify(webService);
            phrases.Initialize("alice", "alice1");
            // Three entries are all the walk reaches: a locked account and a phrase with no
            // creative are passed over, and the walk ends.
            Assert.Equal(new[] { "Acme Motors/Acme Motors, drive the future/1", "Best Foods/Best Foods tastes best/1", "Delta Air/Delta Air summer fares/1" },
                Walk(phrases));
            // At the end of the walk the current account is cleared, leaving no name and title 0.
            Assert.Null(phrases.AccountName);
            Assert.Equal(0, phrases.TitleID);
        }

        [Fact]
        public void ClosingReleasesTheAccountForAnotherUser()
        {
            clsAccountPhrasesToVerify alice = new clsAccountPhrasesToVerify(webService);
            alice.Initialize("alice", "alice1");
            Assert.True(alice.GetAccountPhraseList());

            clsAccountPhrasesToVerify bob = new clsAccountPhrasesToVerify(webService);
            bob.Initialize("bob", "bob2");
            // alice still holds Acme Motors, so bob's walk starts at the next account it can lock.
            Assert.True(Step(bob.GetAccountPhraseList));
            Assert.Equal("Best Foods", bob.AccountName);
            // bob's lock on Best Foods is released first, so it does not remain on the server when
            // bob walks again.
            Assert.True(bob.ClearAccountLock());

            Assert.True(alice.ClearAccountLock());
            Assert.True(Step(bob.GetAccountPhraseList));
            // With alice's lock gone, bob's new walk starts at Acme Motors.
            Assert.Equal("Acme Motors", bob.AccountName);
            Assert.True(bob.ClearAccountLock());
        }
    }
}
