/*
 * Checks the MCI command strings the MP3 engine sends by reading the lines it logs to the file
 * named in MCI_LOG.
 */
using System;
using System.IO;
using Xunit;

namespace AeroTrax.Tests
{
    public class MP3Tests
    {
        [Fact]
        public void OpenPauseAndOpenAnotherSendsTheseMciCommands()
        {
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("MCI_LOG", log);
            try
            {
                MP3 engine = new MP3();
                // Each open expects close, then an open of the quoted path as alias Mp3File, then
                // play; the quotes keep the space in this path intact.
                engine.OpenMP3("/music/first song.mp3");
                engine.PauseMP3();
                engine.OpenMP3("/music/second.mp3");

                Assert.Equal(new[]
                {
                    "close Mp3File",
                    "open \"/music/first song.mp3\" type MPEGVideo alias Mp3File",
                    "play Mp3File",
                    "pause mp3file",
                    "close Mp3File",
                    "open \"/music/second.mp3\" type MPEGVideo alias Mp3File",
                    "play Mp3File",
                }, File.ReadAllLines(log));
            }
            finally
            {
                // Runs even when an assertion fails, so the variable does not leak into later
                // tests.
                Environment.SetEnvironmentVariable("MCI_LOG", null);
                File.Delete(log);
            }
        }
    }
}
