/*
 * Wraps an AirCheckWebPlayer to play either a clip downloaded as bytes from the web service or a
 * time window streamed from a field recorder, and offers transport controls over it. PlayFromBlob
 * and PlayFromFieldRecorder start a session and set playStarted, which every other control checks
 * first. blobPlayback decides whether position is handled as PlayedFraction or as the player's
 * When time. For field-recorder playback, playMode records whether the player is on the segment
 * itself, on a lead-in before startTime or on a run-on after endTime. The Go methods,
 * MovePlayPoint and Restart reload the player through SetPlaySource to move between these windows,
 * and GetPlayPoint reports the position and whether the current window is still playing.
 */
using System;
using WEBPLAYERLib;
using SyvaLin.localhost;
using System.Windows.Forms;

namespace SyvaLin
{
    class clsAudioPlayer
    {
        // declare variables
        public enum PlayModes { normal, minus, plus, controlMinus, controlPlus };

        private AirCheckWebPlayer player;
        private Service1 webService;
        private string username;
        private string password;

        /// <summary>
        /// True while the loaded source is a byte clip; startTime, endTime and playMode are then
        /// not consulted for positioning.
        /// </summary>
        private bool blobPlayback;
        private string fieldRecorderAddress;
        private int stationID;
        /// <summary>
        /// Segment bounds for field-recorder playback; endTime is always startTime plus duration
        /// seconds.
        /// </summary>
        private DateTime startTime;
        private DateTime endTime;
        private int duration;
        PlayModes playMode;

        /// <summary>
        /// Guards every control, so nothing touches the player before a source has been loaded.
        /// </summary>
        private bool playStarted;

        public clsAudioPlayer(Service1 inWebService)
        {
            webService = inWebService;
            player = new AirCheckWebPlayerClass();
            playMode = PlayModes.normal;
            playStarted = false;
        }


        public void Initialize(string inUsername, string inPassword)
        {
            username = inUsername;
            password = inPassword;
        }

        public void ReInitialize()
        {
            // Pausing first leaves the player silent once playStarted is false, because every
            // later control call then returns at once.
            Pause();
            playStarted = false;
        }

        public void Pause()
        {
            if (playStarted)
            {
                if (!player.Paused)
                {
                    player.Paused = true;
                }
                if (!blobPlayback)
                {
                    // Pausing strictly inside the segment resets the mode to normal; paused at or
                    // beyond the bounds, the lead-in or run-on mode is kept, so Restart can tell
                    // which window finished.
                    if (player.When > startTime && player.When < endTime)
                    {
                        playMode = PlayModes.normal;
                    }
                }
            }
        }

        public void Restart()
        {
            // Resumes only a paused, started player; a finished window is reloaded before
            // resuming, so playback does not stay at its end.
            if (playStarted && player.Paused)
            {
                if (blobPlayback)
                {
                    // A byte clip at PlayedFraction 1 has finished and is rewound to its start.
                    if (player.PlayedFraction == 1d)
                    {
                        player.PlayedFraction = 0d;
                    }
                }
                else if (player.When == endTime)
                {
                    // At endTime, plus mode reloads the hour after endTime; any other mode replays
                    // the whole segment from startTime.
                    if (playMode == PlayModes.plus)
                    {
                        player.SetPlaySource(fieldRecorderAddress, stationID, endTime, 3600, "");
                    }
                    else
                    {
                        player.SetPlaySource(fieldRecorderAddress, stationID, startTime, duration, "");
                    }
                }
                else if (player.When == startTime)
                {
                    // A finished lead-in stops at startTime, so resuming moves on into the segment
                    // and the mode returns to normal.
                    if (playMode == PlayModes.minus)
                    {
                        player.SetPlaySource(fieldRecorderAddress, stationID, startTime, duration, "");
                        playMode = PlayModes.normal;
                    }
                }
                player.Paused = false;
            }
        }

        public void PlayFromBlob(int aircheckID)
        {
            playStarted = true;
            playMode = PlayModes.normal;
            // The whole clip is fetched through the web service by aircheck ID and played from
            // fraction 0.
            byte[] audioBytes = webService.NR_Get_Audio_From_Fingerprints(username, password, aircheckID);
            player.SetArrayPlaySource(audioBytes);
            player.PlayedFraction = 0d;
            blobPlayback = true;
        }


        public void PlayFromFieldRecorder(string inFieldRecorderAddress, int inStationID, DateTime inStartTime, int inDuration)
        {
            playStarted = true;
            playMode = PlayModes.normal;
            fieldRecorderAddress = inFieldRecorderAddress;
            stationID = inStationID;
            startTime = inStartTime;
            duration = inDuration;
            // Example: startTime 10:00:00 with duration 30 gives endTime 10:00:30, the bound that
            // Restart, Pause and MovePlayPoint compare against.
            endTime = startTime.AddSeconds(duration);
            player.SetPlaySource(fieldRecorderAddress, stationID, startTime, duration, "");
            blobPlayback = false;
        }


        public bool AlternatePlayPause(out bool restartTimer)
        {
            bool isPlaying = false;
            // restartTimer tells the caller that playback was rewound from a finished state, so
            // any timer tracking progress should start over.
            restartTimer = false;

            if (playStarted)
            {
                if (player.Paused)
                {
                    if (blobPlayback)
                    {
                        if (player.PlayedFraction == 1d)
                        {
                            player.PlayedFraction = 0d;
                            restartTimer = true;
                        }
                    }
                    else
                    {
                        // A window that has reached endTime is reloaded as the full segment,
                        // whatever the mode was.
                        if (player.When == endTime)
                        {
                            player.SetPlaySource(fieldRecorderAddress, stationID, startTime, duration, "");
                            restartTimer = true;
                        }
                    }
                    player.Paused = false;
                    isPlaying = true;
                }
                else
                {
                    player.Paused = true;
                    isPlaying = false;
                }
            }

            // Returns the state after the toggle, and false when no session has started.
            return isPlaying;
        }

        public void MovePlayPoint(int secondsDifference)
        {
            if (playStarted)
            {
                if (blobPlayback)
                {
                    int playDuration = player.duration;
                    // Position is converted to whole seconds, truncating. Example: a 60 s clip at
                    // fraction 0.5 is at 30 s, and +10 gives 40/60, about 0.667, clamped to the
                    // range 0 to 1.
                    int currentSeconds = (int)(player.PlayedFraction * playDuration);
                    int newSeconds = currentSeconds + secondsDifference;
                    double newFraction = 1d * newSeconds / playDuration;
                    newFraction = Math.Max(newFraction, 0d);
                    newFraction = Math.Min(newFraction, 1d);

                    player.PlayedFraction = newFraction;
                }
                else
                {   
                    DateTime currentWhen = player.When;
                    DateTime newWhen = currentWhen.AddSeconds(secondsDifference);
                    long newWhenTicks = newWhen.Ticks;

                    // These defaults give a zero-length window starting at endTime and are used
                    // only when playMode matches no case.
                    DateTime newStartTime = endTime;
                    long whenTicksRemaining = endTime.Ticks - newStartTime.Ticks;
                    int newPlayDuration = (int)(whenTicksRemaining / TimeSpan.TicksPerSecond); 

                    // A difference of 0 takes the backward branch.
                    if (secondsDifference > 0)
                    {
                        switch (playMode)
                        {
                            case PlayModes.normal:
                                // Forward moves in normal mode stop at endTime. Example: with a
                                // segment of 10:00:00 to 10:00:30 and When at 10:00:20, +15 clamps
                                // to 10:00:30 and leaves 0 seconds to play.
                                newWhenTicks = Math.Min(endTime.Ticks, newWhenTicks);
                                // Inside the switches newPlayDuration is how long to play from
                                // newStartTime.
                                newStartTime = new DateTime(newWhenTicks);
                                whenTicksRemaining = endTime.Ticks - newWhenTicks;
                                newPlayDuration = (int)(whenTicksRemaining / TimeSpan.TicksPerSecond); 		
                                break;
                            case PlayModes.minus:
                                newWhenTicks = Math.Min(endTime.Ticks, newWhenTicks);
                                // Still within the lead-in, only what is left of it up to
                                // startTime is played; once past startTime the move lands in the
                                // segment and the mode becomes normal.
                                if (newWhenTicks <= startTime.Ticks)
                                {
                                    newStartTime = new DateTime(newWhenTicks);
                                    whenTicksRemaining = startTime.Ticks - newWhenTicks;
                                    newPlayDuration = (int)(whenTicksRemaining / TimeSpan.TicksPerSecond); 		
                                }
                                else
                                {
                                    playMode = PlayModes.normal;
                                    newStartTime = new DateTime(newWhenTicks);
                                    whenTicksRemaining = endTime.Ticks - newWhenTicks;
                                    newPlayDuration = (int)(whenTicksRemaining / TimeSpan.TicksPerSecond);                                     
                                }
                                break;
                            case PlayModes.controlMinus:
                                newWhenTicks = Math.Min(endTime.Ticks, newWhenTicks);
                                // controlMinus always plays on to endTime, so only the mode label
                                // changes once the point is past startTime.
                                if (newWhenTicks > startTime.Ticks)
                                {
                                    playMode = PlayModes.normal;
                                }
                                
                                newStartTime = new DateTime(newWhenTicks);
                                whenTicksRemaining = endTime.Ticks - newWhenTicks;
                                newPlayDuration = (int)(whenTicksRemaining / TimeSpan.TicksPerSecond); 		
                                break;
                            // Run-on windows are not clamped going forward and always get 3600
                            // seconds from the new point.
                            case PlayModes.plus:
                                newStartTime = new DateTime(newWhenTicks);
                                newPlayDuration = 3600;
                                break;
                            case PlayModes.controlPlus:
                                newStartTime = new DateTime(newWhenTicks);
                                newPlayDuration = 3600;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (playMode)
                        {
                            case PlayModes.normal:
                                // Backward moves in normal mode stop at startTime and play to
                                // endTime.
                                newWhenTicks = Math.Max(startTime.Ticks, newWhenTicks);
                                newStartTime = new DateTime(newWhenTicks);
                                whenTicksRemaining = endTime.Ticks - newWhenTicks;
                                newPlayDuration = (int)(whenTicksRemaining / TimeSpan.TicksPerSecond); 		
                                break;
                            case PlayModes.minus:
                                // Minus mode is not clamped going back, so the lead-in can start
                                // before its original start; it still ends at startTime.
                                newStartTime = new DateTime(newWhenTicks);
                                whenTicksRemaining = startTime.Ticks - newWhenTicks;
                                newPlayDuration = (int)(whenTicksRemaining / TimeSpan.TicksPerSecond); 		
                                break;
                            case PlayModes.controlMinus:
                                if (newWhenTicks > startTime.Ticks)
                                {
                                    playMode = PlayModes.normal;
                                }
                                newStartTime = new DateTime(newWhenTicks);
                                whenTicksRemaining = endTime.Ticks - newWhenTicks;
                                newPlayDuration = (int)(whenTicksRemaining / TimeSpan.TicksPerSecond); 		
                                break;
                            case PlayModes.plus:
                                // Moving back before endTime leaves the run-on and the mode
                                // becomes normal, but the window is still 3600 seconds from the
                                // new point rather than ending at endTime.
                                newWhenTicks = Math.Max(startTime.Ticks, newWhenTicks);
                                if (newWhenTicks < endTime.Ticks)
                                {
                                    playMode = PlayModes.normal;
                                }
                                
                                newStartTime = new DateTime(newWhenTicks);
                                newPlayDuration = 3600;
                                break;
                            case PlayModes.controlPlus:
                                newWhenTicks = Math.Max(startTime.Ticks, newWhenTicks);
                                if (newWhenTicks < endTime.Ticks)
                                {
                                    playMode = PlayModes.normal;
                                }
                                newStartTime = new DateTime(newWhenTicks);
                                newPlayDuration = 3600;
                                break;
                            default:
                                break;
                        }
                    }


                    // Each move reloads the player with the computed window; the tick divisions
                    // above drop fractional seconds, so 12.9 s remaining becomes 12.
                    player.SetPlaySource(fieldRecorderAddress, stationID, newStartTime, newPlayDuration, "");
                }
            }
        }

        public DateTime GetPlayPoint(out bool playing)
        {
            // Tick 0 is returned, with playing false, when no session has started.
            DateTime pointInTime = new DateTime(0);
            playing = false;

            if (playStarted)
            {
                if (blobPlayback)
                {
                    playing = (!player.Paused && player.PlayedFraction < 1d);
                    double seconds = player.PlayedFraction * player.duration;
                    // For a byte clip the result holds elapsed time as ticks from 0, not a
                    // wall-clock time; example: fraction 0.25 of a 40 s clip gives 10 s, or
                    // 100,000,000 ticks.
                    pointInTime = new DateTime(Convert.ToInt64(seconds * TimeSpan.TicksPerSecond));
                }
                else
                {
                    pointInTime = player.When;
                    if (!player.Paused)
                    {
                        // Whether audio is still playing depends on the window's own end: endTime
                        // for normal and controlMinus, startTime for minus; the run-on modes count
                        // as playing whenever unpaused.
                        switch (playMode)
                        {
                            case PlayModes.normal:
                                playing = (pointInTime < endTime);
                                break;
                            case PlayModes.minus:
                                playing = (pointInTime < startTime);
                                break;
                            case PlayModes.plus:
                                playing = true;
                                break;
                            case PlayModes.controlMinus:
                                playing = (pointInTime < endTime);
                                break;
                            case PlayModes.controlPlus:
                                playing = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            return pointInTime;
        }

        public void GoHome()
        {
            if (playStarted)
            {
                // Returns to the segment start for either source type and clears any lead-in or
                // run-on mode.
                playMode = PlayModes.normal;
                if (blobPlayback)
                {
                    player.PlayedFraction = 0d;
                }
                else
                {
                    // set the player object to play the full segment duration
                    player.SetPlaySource(fieldRecorderAddress, stationID, startTime, duration, "");
                }
            }
        }


        public void GoEnd()
        {
            if (playStarted)
            {
                playMode = PlayModes.normal;
                // The number of seconds comes from an admin setting read through the web service
                // on each call.
                int playSeconds = webService.GetFirstAdminValueAsInt(username, password, "playback_endpoint_seconds", 5);
                if (blobPlayback)
                {
                    int playDuration = player.duration;
                    // Example: with a 60 s clip and 5 s, the fraction is 55/60. A clip shorter
                    // than the setting plays from its start.
                    double newFraction = 1.0 * (playDuration - playSeconds) / playDuration;
                    player.PlayedFraction = Math.Max(newFraction, 0d);
                }
                else
                {
                    // change the start time and duration. 
                    DateTime newStartTime = endTime.AddSeconds(-playSeconds);
                    // Example: endTime 10:00:30 with 5 seconds plays 10:00:25 to 10:00:30, only
                    // the last part of the segment.
                    player.SetPlaySource(fieldRecorderAddress, stationID, newStartTime, playSeconds, "");
                }
            }
        }

        public void GoMinus()
        {
            if (playStarted)
            {
                // Byte clips have no lead-in, so this only resumes a paused clip through Restart,
                // rewinding it first if it had finished.
                if (blobPlayback)
                {
                    Restart();
                }
                else
                {
                    playMode = PlayModes.minus;
                    int playSeconds = webService.GetFirstAdminValueAsInt(username, password, "playback_startpoint_seconds", 15);
                    // change the start time and duration. 
                    DateTime newStartTime = startTime.AddSeconds(-playSeconds);
                    // The lead-in ends exactly at startTime; example: startTime 10:00:00 with 15
                    // seconds plays 09:59:45 to 10:00:00.
                    player.SetPlaySource(fieldRecorderAddress, stationID, newStartTime, playSeconds, "");
                }
            }
        }

        public void GoControlMinus()
        {
            if (playStarted)
            {
                if (blobPlayback)
                {
                    Restart();
                }
                else
                {
                    playMode = PlayModes.controlMinus;
                    int playSeconds = webService.GetFirstAdminValueAsInt(username, password, "playback_startpoint_seconds", 15);
                    // change the start time and duration. 
                    DateTime newStartTime = startTime.AddSeconds(-playSeconds);
                    // The window runs through to endTime; example: a 30 s segment with a 15 second
                    // lead-in plays 45 s from 09:59:45.
                    player.SetPlaySource(fieldRecorderAddress, stationID, newStartTime, duration + playSeconds, "");
                }
            }
        }

        public void GoPlus()
        {
            if (playStarted)
            {
                if (blobPlayback)
                {
                    Restart();
                }
                else
                {
                    playMode = PlayModes.plus;
                    // The paused state is captured before SetPlaySource and written back after it,
                    // so switching to the run-on keeps the player paused or playing as it was.
                    bool paused = player.Paused;
                    // change the start time and duration. 
                    player.SetPlaySource(fieldRecorderAddress, stationID, endTime, 3600, "");
                    player.Paused = paused;
                }
            }
        }


        public void GoControlPlus()
        {
            if (playStarted)
            {
                if (blobPlayback)
                {
                    Restart();
                }
                else
                {
                    playMode = PlayModes.controlPlus;
                    int playSeconds = webService.GetFirstAdminValueAsInt(username, password, "playback_endpoint_seconds", 5);
                    // change the start time and duration. 
                    DateTime newStartTime = endTime.AddSeconds(-playSeconds);
                    // Starts playSeconds before endTime and runs on for 3600 seconds in one
                    // window.
                    player.SetPlaySource(fieldRecorderAddress, stationID, newStartTime, 3600, "");
                }
            }
        }

        public DateTime StartTime
        {
            get
            {
                return startTime;
            }
        }

        public bool BlobPlayback
        {
            get
            {
                return blobPlayback;
            }
        }

        public bool PlayStarted
        {
            get
            {
                return playStarted;
            }
        }

        public int Duration
        {
            get
            {
                int durationSeconds = 0;
                if (playStarted)
                {
                    // Length reported by the player for the loaded source, or 0 before any
                    // session.
                    durationSeconds = player.duration;
                }
                return durationSeconds;
            }
        }
    }
}
