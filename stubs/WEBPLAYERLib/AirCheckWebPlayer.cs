// Stand-in for WEBPLAYERLib, the interop assembly of the COM web player. It plays no sound: it
// keeps a real play clock over the source it is given, a WAV blob (its length read from the
// header) or a recorder window (start and length), and setting a source starts it playing.
using System;
using System.Runtime.InteropServices;

namespace WEBPLAYERLib
{
    [ComImport, Guid("6E0C1A52-3B7D-4C39-9A51-2F6D5B1E8C47"), CoClass(typeof(AirCheckWebPlayerClass))]
    public interface AirCheckWebPlayer
    {
        bool Paused { get; set; }
        DateTime When { get; }
        double PlayedFraction { get; set; }
        int duration { get; }
        void SetPlaySource(string address, int stationID, DateTime start, int seconds, string options);
        void SetArrayPlaySource(byte[] audio);
    }

    public class AirCheckWebPlayerClass : AirCheckWebPlayer
    {
        private DateTime windowStart;
        private long lengthTicks;
        private long playedTicks;
        private DateTime resumedAt;
        private bool paused = true;

        /// <summary>Moves the clock on while playing; playing stops (paused) at the end of the source.</summary>
        private void Advance()
        {
            DateTime now = DateTime.UtcNow;
            if (!paused)
            {
                playedTicks = Math.Min(playedTicks + (now - resumedAt).Ticks, lengthTicks);
                paused = playedTicks == lengthTicks;
            }
            resumedAt = now;
        }

        private long Position
        {
            get { Advance(); return playedTicks; }
            set { Advance(); playedTicks = Math.Max(0, Math.Min(value, lengthTicks)); }
        }

        public bool Paused
        {
            get { Advance(); return paused; }
            set { Advance(); paused = value; }
        }

        public DateTime When
        {
            get { return windowStart.AddTicks(Position); }
        }

        public double PlayedFraction
        {
            get { return lengthTicks == 0 ? 0d : 1d * Position / lengthTicks; }
            set { Position = (long)(value * lengthTicks); }
        }

        public int duration
        {
            get { return (int)(lengthTicks / TimeSpan.TicksPerSecond); }
        }

        public void SetPlaySource(string address, int stationID, DateTime start, int seconds, string options)
        {
            Play(start, seconds * TimeSpan.TicksPerSecond);
        }

        /// <summary>The length is the data chunk's size over the byte rate of a plain WAV header.</summary>
        public void SetArrayPlaySource(byte[] audio)
        {
            long length = 0;
            if (audio != null && audio.Length >= 44)
            {
                length = BitConverter.ToInt32(audio, 40) * TimeSpan.TicksPerSecond / BitConverter.ToInt32(audio, 28);
            }
            Play(new DateTime(0), length);
        }

        private void Play(DateTime start, long length)
        {
            windowStart = start;
            lengthTicks = length;
            playedTicks = 0;
            paused = false;
            resumedAt = DateTime.UtcNow;
        }
    }
}
