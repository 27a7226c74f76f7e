using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DordeTec.Properties;
using Sanford.Multimedia.Midi;
using Xunit;

namespace DordeTec.Tests
{
    /// <summary>
    /// The main surface as Program.Main builds it: the engine started and the console type of the
    /// settings set before the surface. Its strips are reached by the names it gives them.
    /// </summary>
    [Collection("MixEngine")]
    public class SurfaceTests
    {
        public SurfaceTests()
        {
            MixEngine.startEngine();
            MixEngine.connPhase = ConnectionPhase.PostSync;
        }

        static T strip<T>(frmSurface16 surface, string name, int index) where T : Control
        {
            return (T)surface.Controls.Find(name + index.ToString(), true)[0];
        }

        [Fact]
        public void StartBuildsStripsOfConsoleType()
        {
            Settings.Default.ConsoleType = "Yamaha 01V96";
            MixEngine.setConsoleType(Settings.Default.ConsoleType);
            try
            {
                using (frmSurface16 surface = new frmSurface16())
                {
                    int faders = Settings.Default.faderCount;
                    Assert.Equal(0, strip<AirControls.DordeTec>(surface, "dordeTec", 0).Channel);
                    Assert.Equal("Ch 1", strip<TextBox>(surface, "nameFader", 0).Text);
                    // 01V96 names hold 4 characters; the master strip after the faders is its stereo bus at 56.
                    Assert.Equal(4, strip<TextBox>(surface, "nameFader", 0).MaxLength);
                    Assert.Equal(56, strip<AirControls.DordeTec>(surface, "dordeTec", faders).Channel);
                    Assert.Empty(surface.Controls.Find("dordeTec" + (faders + 1).ToString(), true));
                }
            }
            finally
            {
                Settings.Default.ConsoleType = "Yamaha LS9-32";
                MixEngine.setConsoleType(Settings.Default.ConsoleType);
            }
        }

        [Fact]
        public void FaderMoveReachesChannelAndConsole()
        {
            MixEngine.setConsoleType("Yamaha LS9-32");
            using (frmSurface16 surface = new frmSurface16())
            {
                Assert.Equal(1, MixEngine.connectConsole(StandInConsole.Name, StandInConsole.Name));
                int value = (MixEngine.chData[2].getParam(Channel.Pr.Fader) + 101) % 1024;
                strip<AirControls.DordeTec>(surface, "dordeTec", 2).SetValue(value);
                Assert.Equal(value, MixEngine.chData[2].getParam(Channel.Pr.Fader));

                // LS9 input fader: element 0033, index 0, channel 2.
                int held = -1;
                Stopwatch wait = Stopwatch.StartNew();
                while (!(StandInConsole.Values.TryGetValue("1201003300000002", out held) && held == value) && wait.ElapsedMilliseconds < 10000) { Thread.Sleep(20); }
                MixEngine.disconnectConsole();
                Assert.Equal(value, held);
            }
        }

        [Fact]
        public void ChannelWindowOpensOnStripNumber()
        {
            // The start command runs the program in its folder, where MeterData.dat lies.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            MixEngine.setConsoleType("Yamaha LS9-32");
            MixEngine.chData[4].setParam("LOGIC", Channel.Pr.Name, 0, "Kick");
            using (frmSurface16 surface = new frmSurface16())
            {
                surface.Show();
                strip<Button>(surface, "lblFader", 4).PerformClick();
                frmChannel channel = Application.OpenForms.OfType<frmChannel>().Single();
                Assert.Equal(4, channel.ActiveChannel);
                Assert.Equal("Ch 5 - Kick", channel.Text);

                // Only a shutdown really closes it, and lets go of the engine's events.
                surface.isGlobalShutdown = true;
                channel.Close();
            }
        }
    }
}
