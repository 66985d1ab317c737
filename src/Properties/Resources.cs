using System.Drawing;

namespace AeroTrax.Properties
{
    /// <summary>
    /// The program's resources: the tray icon, read from the blank placeholder
    /// mpeg_avi_wav_ogg_mp3.ico embedded in the assembly.
    /// </summary>
    internal static class Resources
    {
        internal static Icon mpeg_avi_wav_ogg_mp3
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("AeroTrax.Properties.mpeg_avi_wav_ogg_mp3.ico"))
                {
                    return new Icon(stream);
                }
            }
        }
    }
}
