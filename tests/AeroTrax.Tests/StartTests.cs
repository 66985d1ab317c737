/*
 * Checks that the embedded tray icon loads 16 pixels wide and that play.png and pause.png beside
 * MP3's assembly open as images.
 */
using System.Drawing;
using System.IO;
using AeroTrax.Properties;
using Xunit;

namespace AeroTrax.Tests
{
    public class StartTests
    {
        [Fact]
        public void TrayIconAndArtLoad()
        {
            using (Icon icon = Resources.mpeg_avi_wav_ogg_mp3)
            {
                Assert.Equal(16, icon.Width);
            }

            // The images are read from the output folder, not from embedded resources.
            string folder = Path.GetDirectoryName(typeof(MP3).Assembly.Location);
            foreach (string name in new[] { "play.png", "pause.png" })
            {
                using (Image image = Image.FromFile(Path.Combine(folder, name)))
                {
                    Assert.True(image.Width > 0);
                }
            }
        }
    }
}
