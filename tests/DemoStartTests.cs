/*
 * Starts the shipped demo program and its music player and checks how they end. RunProgram lays
 * out the shipped script with its enddemo time replaced, runs Form1 in a message loop until the
 * window closes, and returns Ogre.log. The OggPlayer tests call the player directly and read
 * BASS's error state and the console output.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DemoEngine;
using PelbeVex.Engine;
using Un4seen.Bass;
using Xunit;

namespace Tests
{
    public class DemoStartTests
    {
        /// <summary>
        /// Runs Form1 as Program does, on the shipped script and music with enddemo at the given
        /// time, and gives back Ogre.log once the window has closed.
        /// </summary>
        private static string[] RunProgram(string enddemo, Action<Form1> whileShown)
        {
            using (new WorkFolder("bin"))
            {
                // Every begintime="5" in the shipped script becomes the given time before the
                // script is laid out.
                Demo.LayOut(File.ReadAllText(Path.Combine(Demo.ProgramFolder, "demoscript.xml")).Replace("begintime=\"5\"", "begintime=\"" + enddemo + "\""));
                File.Copy(Path.Combine(Demo.ProgramFolder, "music.ogg"), "../music.ogg");

                Form1 form = new Form1();
                whileShown(form);
                // whileShown runs before Application.Run, which returns only once the form has
                // closed.
                Application.Run(form);

                Assert.True(form.IsDisposed);
                Assert.StartsWith("DemoEngine log", File.ReadAllLines("DemoEngine.log")[0]);
                return File.ReadAllLines("Ogre.log");
            }
        }

        [Fact]
        public void ProgramPlaysTheScriptUntilEnddemoAndClosesItsWindow()
        {
            string[] log = RunProgram("0.3", form => { });
            Assert.True(long.Parse(log[0].Split(' ')[1]) > 1);
            Assert.Contains("background=(32, 64, 128)", OgreLog.Line(log, "viewport", "OgreWindow"));
        }

        [Fact]
        public void ClosingTheWindowEndsTheDemo()
        {
            RunProgram("600", form =>
            {
                Timer timer = new Timer();
                timer.Interval = 300;
                // With enddemo at 600 s, only this close ends the run. WinForms timers tick on the
                // message loop, so it fires after Application.Run starts, and Stop keeps it to one
                // close.
                timer.Tick += (sender, e) => { timer.Stop(); form.Close(); };
                timer.Start();
            });
        }

        [Fact]
        public void OggPlayerPlaysAnOggFileAndReportsAMissingOneWithoutStopping()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                OggPlayer player = new OggPlayer();
                player.PlayFile(0, Path.Combine(Demo.ProgramFolder, "music.ogg"));
                Assert.Equal((int)BASSErrorCode.BASS_OK, Bass.BASS_ErrorGetCode());
                player.Stop();
                Assert.DoesNotContain("BASS_ERROR", output.ToString());

                // A missing file is reported on the console as a BASS error, and the test goes on
                // to Stop without an exception.
                player.PlayFile(0, "missing.ogg");
                player.Stop();
                Assert.Contains("BASS_ERROR_FILEOPEN", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
            }
        }

        [Fact]
        public void OggPlayerPlaysAgainWithoutAStopInBetween()
        {
            OggPlayer player = new OggPlayer();
            // A "Bass_Init error!" MessageBox would wait for a click.
            bool dialog = Dialogs.CloseWhile(() =>
            {
                player.PlayFile(0, Path.Combine(Demo.ProgramFolder, "music.ogg"));
                // The second PlayFile comes with no Stop in between. The BASS error code must
                // still read OK, and CloseWhile's result must be false.
                player.PlayFile(0, Path.Combine(Demo.ProgramFolder, "music.ogg"));
            });
            Assert.Equal((int)BASSErrorCode.BASS_OK, Bass.BASS_ErrorGetCode());
            player.Stop();
            Assert.False(dialog);
        }
    }
}
