/*
 * Holds the shared state for Module1: the media player object, the counter that numbers the temp
 * files, and the buffer of converted MIDI bytes.
 */
using WMPLib;

namespace XMIView
{
    internal static class Module2
    {
        public static string filename;
        /// <summary>
        /// Starts at 0, so the first conversion uses temp0.xmi and temp0.midi.
        /// </summary>
        public static int numXMI = 0;
        public static bool isMod;

        // The WindowsMediaPlayer COM object
        public static WindowsMediaPlayer Player = new WindowsMediaPlayer();

        // XM File Data: buffer
        public static byte[] XmFileData = null;

        /// <summary>
        /// Flag values for BassMOD music loading and syncs, kept as plain integers.
        /// </summary>
        internal struct BASSMOD_CONSTANTS
        {
            // bass musics
            public const int BASS_MUSIC_LOOP = 4;
            public const int BASS_MUSIC_RAMPS = 2;
            public const int BASS_MUSIC_SURROUND = 512;
            public const int BASS_MUSIC_CALCLEN = 8192;
            public const int BASS_SYNC_END = 2;
        }
    }
}
