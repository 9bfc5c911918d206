// Stand-in for the BASSMOD sound library: it plays nothing and answers as a player with no
// sound device does, every call failing.
using System;

namespace Un4seen.BassMOD
{
    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0
    }

    [Flags]
    public enum BASSMusic
    {
        BASS_MUSIC_RAMPS = 2,
        BASS_MUSIC_LOOP = 4,
        BASS_MUSIC_SURROUND = 512,
        BASS_MUSIC_CALCLEN = 8192
    }

    public static class BassMOD
    {
        public static bool BASSMOD_Init(int device, int freq, BASSInit flags)
        {
            return false;
        }

        public static bool BASSMOD_Free()
        {
            return false;
        }

        public static bool BASSMOD_MusicLoad(byte[] file, int offset, int length, BASSMusic flags)
        {
            return false;
        }

        public static long BASSMOD_MusicGetLength(bool playlen)
        {
            return -1;
        }

        public static bool BASSMOD_MusicPlay()
        {
            return false;
        }

        public static bool BASSMOD_MusicStop()
        {
            return false;
        }

        public static bool BASSMOD_MusicPause()
        {
            return false;
        }
    }
}
