using System.Runtime.InteropServices;
using System.Text;

namespace AeroTrax
{
    class MP3
    {
        string CommandString;

        public void OpenMP3(string MP3Path)
        {
            // Closing first frees the alias for the new file; on the first open there is
            // nothing to close, and MCI's error then is harmless and unread.
            CommandString = "close Mp3File";
            mciSendString(CommandString, null, 0, 0);
            // The path is quoted so spaces are allowed; the alias lets later commands name the
            // device.
            CommandString = "open \"" + MP3Path + "\" type MPEGVideo alias Mp3File";
            mciSendString(CommandString, null, 0, 0);
            CommandString = "play Mp3File";
            mciSendString(CommandString, null, 0, 0);
        }
        
        public void PauseMP3()
        {
            // MCI aliases are case-insensitive, so this matches the Mp3File alias.
            CommandString = "pause mp3file";
            mciSendString(CommandString, null, 0, 0);
        }

        [DllImport("winmm.dll")]
        private static extern long mciSendString(string lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, int hwndCallback);
    }
}
