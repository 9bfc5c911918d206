// Stand-in for Windows Media Player: there is no sound device here, so it keeps what it is
// told and plays nothing.
namespace WMPLib
{
    public class WindowsMediaPlayer
    {
        public string URL;
        public PlayerSettings settings = new PlayerSettings();
        public PlayerControls controls = new PlayerControls();
    }

    public class PlayerSettings
    {
        public int volume;
    }

    public class PlayerControls
    {
        public void play()
        {
        }

        public void stop()
        {
        }

        public void pause()
        {
        }
    }
}
