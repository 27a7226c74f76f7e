/*
 * Fixtures that drive frmSurface16 the way a user would, with MixEngine connected to
 * StandInConsole. ConnectedSurface builds the setup in a fixed order: engine start, LS9 console
 * type, dialog timer, the shown surface, then connectConsole. Its Dispose takes it down again, and
 * SurfaceJobsTests then asserts that no dialog appeared. Each test clicks buttons, drags knobs,
 * sets fader values or presses UDF keys. It then checks the MixEngine model, the value
 * StandInConsole holds at a hex address, or a label. waitFor pumps the UI thread while it waits,
 * so handlers that run on that thread can finish.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AirControls;
using DordeTec.Properties;
using Sanford.Multimedia.Midi;
using Xunit;

namespace DordeTec.Tests
{
    /// <summary>
    /// The surface shown and the stand-in console connected, as the Connect button does once the
    /// licence check has passed. A dialog would wait for a user: a timer closes each one (Yes for a
    /// question) and keeps its title in said.
    /// </summary>
    public abstract class ConnectedSurface : IDisposable
    {
        protected readonly frmSurface16 surface;
        /// <summary>
        /// A WinForms timer ticks only on the UI thread while a message loop runs: inside a modal
        /// dialog's own loop, or during waitFor's DoEvents.
        /// </summary>
        readonly System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 200 };
        /// <summary>
        /// SurfaceJobsTests.Dispose requires this list to be empty, so a test that expects a dialog
        /// must clear it, as the exit test does.
        /// </summary>
        protected readonly List<string> said = new List<string>();

        protected ConnectedSurface()
        {
            // Relative file paths the program opens resolve against the test assembly's folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            MixEngine.startEngine();
            // Clears the flag an earlier exit leaves set; the exit test resets it the same way
            // after closing the surface.
            MixEngine.termFlag.Reset();
            Settings.Default.ConsoleType = "Yamaha LS9-32";
            // The console type is set before frmSurface16 is constructed.
            MixEngine.setConsoleType(Settings.Default.ConsoleType);
            dialogs.Tick += delegate
            {
                // The copy is needed because a dialog closing changes OpenForms while it is being
                // enumerated. Setting DialogResult on a modal form ends its loop, which answers
                // Yes.
                foreach (frmConfirm confirm in Application.OpenForms.OfType<frmConfirm>().ToList()) { said.Add(confirm.Text); confirm.DialogResult = DialogResult.Yes; }
            };
            dialogs.Start();
            surface = new frmSurface16();
            surface.Show();
            // The phase is set before connecting; SceneTests sets PreSync instead when it wants a
            // sync to run.
            MixEngine.connPhase = ConnectionPhase.PostSync;
            // connectConsole returns 1 here; EngineTests shows -1 for a port name that does not
            // exist.
            Assert.Equal(1, MixEngine.connectConsole(StandInConsole.Name, StandInConsole.Name));
        }

        public virtual void Dispose()
        {
            // The console type is reset because DCAFadersOnM7CL switches it to the M7CL. Every
            // open form except the surface is closed first.
            MixEngine.disconnectConsole();
            Settings.Default.ConsoleType = "Yamaha LS9-32";
            MixEngine.setConsoleType(Settings.Default.ConsoleType);
            surface.isGlobalShutdown = true;
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is frmSurface16)).ToList()) form.Close();
            // As Exit does: the 50 ms animation timer stops, and a tick in flight ends before the surface goes.
            ((System.Threading.Timer)typeof(frmSurface16).GetField("threadTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(surface)).Dispose();
            Thread.Sleep(100);
            surface.Dispose();
            dialogs.Dispose();
        }

        // Whether done comes true within 10 s, the UI thread pumped meanwhile.
        protected static bool waitFor(Func<bool> done)
        {
            Stopwatch wait = Stopwatch.StartNew();
            // Polls every 20 ms for up to 10 s. The final call to done means a condition that
            // turns true at the deadline still counts.
            while (!done() && wait.ElapsedMilliseconds < 10000) { Application.DoEvents(); Thread.Sleep(20); }
            return done();
        }

        // Presses the UDF button that carries the action, as a user would.
        protected void press(string udf)
        {
            Func<int, AirButton> button = i => (AirButton)surface.Controls.Find("btnUDF" + i, true)[0];
            // Searches btnUDF0 to btnUDF15 by Tag. First throws if no key carries the action, so a
            // test presses the page key (such as "tools") before an action found there.
            button(Enumerable.Range(0, 16).First(i => (string)button(i).Tag == udf)).PerformClick();
        }
    }

    /// <summary>
    /// The surface's jobs as a user starts them. Each job is followed to the model, to the console
    /// (StandInConsole.Values) and to the screen.
    /// </summary>
    [Collection("MixEngine")]
    public class SurfaceJobsTests : ConnectedSurface
    {
        public override void Dispose()
        {
            // The check runs after teardown, so a dialog raised while closing also fails the test.
            base.Dispose();
            Assert.Empty(said);
        }

        T find<T>(string name) where T : Control { return (T)surface.Controls.Find(name, true)[0]; }

        void page(string text) { find<AirPanel>("panelConsole").Controls.OfType<AirButton>().First(b => b.Text == text).PerformClick(); }

        static void send(Control control, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        static MouseEventArgs mouse(int y) { return new MouseEventArgs(MouseButtons.Left, 1, 5, y, 0); }

        /// <summary>
        /// A positive dy moves the pointer up: dy 10 goes from y 100 to y 90.
        /// </summary>
        static void drag(Control control, int dy) { send(control, "OnMouseDown", mouse(100)); send(control, "OnMouseMove", mouse(100 - dy)); }

        // What the console holds at an address once it equals expected, or after waitFor's time.
        static int? held(string address, int expected)
        {
            int value = 0;
            // waitFor's result is ignored. The value read afterwards (null if the address was
            // never written) lets Assert.Equal report what the console really holds.
            waitFor(() => StandInConsole.Values.TryGetValue(address, out value) && value == expected);
            return StandInConsole.Values.TryGetValue(address, out value) ? value : (int?)null;
        }

        [Fact]
        public void StripControlsReachConsole()
        {
            bool on = MixEngine.chData[3].getParamBool(Channel.Pr.On);
            find<AirButton>("muteFader3").PerformClick();
            // The expected value depends on the On state read before the click, so the test passes
            // from either starting state.
            Assert.Equal(on ? 0 : 1, held("1201003100000003", on ? 0 : 1));
            Assert.Equal(on ? "Off" : "On", find<AirButton>("muteFader3").Text);

            find<AirButton>("cueFader3").PerformClick();
            Assert.Equal(1, held("1201015E00000003", 1));

            drag(find<AirKnob>("panFader3"), 10);
            int pan = MixEngine.chData[3].getParam(Channel.Pr.Pan);
            Assert.Equal(pan, held("1201003200010003", pan));

            // The head amp address takes the patched input minus one as a four-digit hex index:
            // PatchIn 4 gives "0003".
            int ha = MixEngine.chData[3].getParam(Channel.Pr.PatchIn) - 1;
            drag(find<AirKnob>("haKnob3"), 10);
            int gain = MixEngine.chData[3].getParam(Channel.Pr.HA);
            Assert.Equal(gain, held("1201002A0001" + ha.ToString("X4"), gain));
            find<AirButton>("phantomFader3").PerformClick();
            Assert.Equal(MixEngine.chData[3].getParam(Channel.Pr.Phantom), held("1201002A0000" + ha.ToString("X4"), 1));

            TextBox name = find<TextBox>("nameFader3");
            name.Focus();
            name.Text = "Bass";
            Assert.Equal("Bass", MixEngine.chData[3].name);
        }

        [Fact]
        public void FaderModesReachConsole()
        {
            AirControls.DordeTec fader = find<AirControls.DordeTec>("dordeTec1");
            press("mix:2");
            fader.SetValue(300);
            // The address is made of element 0043, index 000B and channel 0001.
            Assert.Equal(300, held("12010043000B0001", 300));
            page("Home");
            press("tools");
            press("ha");
            fader.SetValue(20);
            Assert.Equal(20, MixEngine.chData[1].getParam(Channel.Pr.HA));
            press("pan");
            fader.SetValue(-40);
            Assert.Equal(-40, held("1201003200010001", -40));
            press("outportatt");
            fader.SetValue(-20);
            // The output port addresses end in the fader's channel. Index 0000 holds attenuation,
            // 0001 mute and 0002 delay.
            Assert.Equal(-20, held("120101530000" + fader.Channel.ToString("X4"), -20));
            press("outportdelay");
            fader.SetValue(30);
            Assert.Equal(30, held("120101530002" + fader.Channel.ToString("X4"), 30));
            find<AirButton>("muteFader1").PerformClick();
            Assert.Equal(1, held("120101530001" + fader.Channel.ToString("X4"), 1));

        }

        [Fact]
        public void DCAFadersOnM7CL()
        {
            Settings.Default.ConsoleType = "Yamaha M7CL-48";
            MixEngine.setConsoleType(Settings.Default.ConsoleType);
            // Lets UI work queued by the type change run before the fader is looked up. M7CL
            // addresses here start 1101 where the LS9 ones start 1201.
            Application.DoEvents();
            AirControls.DordeTec fader = find<AirControls.DordeTec>("dordeTec1");
            page("DCA");
            fader.SetValue(500);
            Assert.Equal(500, held("110101520000" + fader.Channel.ToString("X4"), 500));
            find<AirButton>("muteFader1").PerformClick();
            Assert.Equal(1, held("110101520001" + fader.Channel.ToString("X4"), 1));
            Assert.Equal("DCA 2", find<TextBox>("nameFader1").Text);
        }

        [Fact]
        public void LayersAndBanksShowTheirChannels()
        {
            int first = find<AirControls.DordeTec>("dordeTec0").Channel;
            find<AirButton>("btnLayer1").PerformClick();
            // Layer 1 moves the first strip by faderCount: channel 0 with 16 faders shows 16.
            Assert.Equal(first + Settings.Default.faderCount, find<AirControls.DordeTec>("dordeTec0").Channel);
            page("Master");
            Assert.Equal(MixEngine.chOffsetMix, find<AirControls.DordeTec>("dordeTec0").Channel);
            // Matrix sends on the faders: mix 1 to matrix 1.
            page("MOF");
            find<AirControls.DordeTec>("dordeTec0").SetValue(310);
            Assert.Equal(310, MixEngine.chData[MixEngine.chOffsetMix].getParam(Channel.Pr.SendToMatrix, 0));
            page("Custom");
            page("Home");
            // After Master, MOF and Custom, Home returns to the layer chosen earlier, not to layer
            // 0.
            Assert.Equal(first + Settings.Default.faderCount, find<AirControls.DordeTec>("dordeTec0").Channel);
        }

        [Fact]
        public void UDFActionsReachConsole()
        {
            press("mutegroup:1");
            Assert.Equal(1, held("1201015500000001", 1));
            press("tools");
            press("lamp");
            // Only the lamp value's presence is checked; held waits up to 10 s for 100 and then
            // returns whatever is stored.
            Assert.NotNull(held("1201022700020000", 100));
            AirButton key = find<AirButton>("btnUDF0");
            send(key, "OnMouseDown", mouse(5));
            Assert.Equal(1, held("1201015400000000", 1));
            // The key's value follows the button: 1 while it is held down, 0 after release.
            send(key, "OnMouseUp", mouse(5));
            Assert.Equal(0, held("1201015400000000", 0));
        }

        [Fact]
        public void SurfaceButtonsAndMeters()
        {
            AirControls.DordeTec fader = find<AirControls.DordeTec>("dordeTec3");
            find<AirButton>("btnFine").PerformClick();
            Assert.True(fader.fineMode);
            find<AirButton>("btnFullScreen").PerformClick();
            Assert.Equal(FormBorderStyle.None, surface.FormBorderStyle);
            find<AirButton>("btnFullScreen").PerformClick();
            Assert.Equal(FormBorderStyle.Sizable, surface.FormBorderStyle);

            lock (StandInConsole.Values) StandInConsole.Levels["0003"] = 90;
            press("meters");
            // waitFor's result is ignored so the next assert reports the level that actually
            // arrived.
            waitFor(() => fader.MeterLevel == 90);
            Assert.Equal(90, fader.MeterLevel);
            Assert.True(fader.ShowMeter);

            find<AirButton>("btnLock").PerformClick();
            Assert.False(fader.Enabled);
            find<AirButton>("muteFader3").PerformClick();
            find<AirButton>("btnLock").PerformClick();
            Assert.True(fader.Enabled);
        }

        [Fact]
        public void RackPageTapTempoAndLCD()
        {
            press("rack");
            Stopwatch tapping = Stopwatch.StartNew();
            press("tap:1");
            Thread.Sleep(400);
            press("tap:1");
            Thread.Sleep(400);
            // Two intervals from the first tap to the third, about 150 bpm
            double bpm = 120000.0 / tapping.ElapsedMilliseconds;
            press("tap:1");
            Assert.InRange(MixEngine.EFXData[1].bpm, bpm - 5, bpm + 5);

            // Loads scene 4 through the LOGIC source; DoEvents lets the LCD label update before it
            // is read.
            MixEngine.setParam("LOGIC", 4, MixEngine.Pr.SceneLoad, 0, 1);
            Application.DoEvents();
            Assert.StartsWith("004", find<Label>("lblSceneName").Text);
            // The clock handler is called directly instead of waiting for its timer.
            typeof(frmSurface16).GetMethod("timerClock_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(surface, new object[] { null, EventArgs.Empty });
            Assert.Equal(DateTime.Now.ToShortTimeString(), find<Label>("lblClock").Text);
        }

        static object field(object owner, string name)
        {
            // A Type as owner reads a static field with a null instance; any other object reads an
            // instance field.
            Type type = owner as Type ?? owner.GetType();
            return type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).GetValue(owner is Type ? null : owner);
        }

        [Fact]
        public void BounceTakesTwoFaders()
        {
            press("tools");
            press("bounce");
            frmBounce bounce = Application.OpenForms.OfType<frmBounce>().Single();
            // Raising two faders while the bounce window is open selects its player 1 and player 2
            // channels, as the labels then show.
            find<AirControls.DordeTec>("dordeTec0").SetValue(600);
            find<AirControls.DordeTec>("dordeTec2").SetValue(600);
            Application.DoEvents();
            Assert.Equal(MixEngine.chData[0].hardname, bounce.Controls.Find("lblPlayer1Ch", true)[0].Text);
            Assert.Equal(MixEngine.chData[2].hardname, bounce.Controls.Find("lblPlayer2Ch", true)[0].Text);
        }

        [Fact]
        public void ExitKeepsWindowLogsMetricsAndEndsThreads()
        {
            string connLog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DordeTec", "Conn.Log");
            // A missing log counts as 0 rows; closing must add exactly one.
            int rows = File.Exists(connLog) ? File.ReadAllLines(connLog).Length : 0;
            // With confirmExit on, Close raises the "Confirm Exit" dialog, which the timer answers
            // Yes. The setting is then switched off and saved so later surfaces do not ask.
            Settings.Default.confirmExit = true;
            surface.Location = new System.Drawing.Point(120, 90);
            Application.DoEvents();
            surface.Close();
            Settings.Default.confirmExit = false;
            Settings.Default.Save();
            Assert.Equal(new[] { "Confirm Exit" }, said);
            // Cleared so Dispose's Assert.Empty passes once the expected dialog has been checked.
            said.Clear();
            Assert.Equal(ConnectionStatus.Disconnected, MixEngine.connStatus);
            Assert.Equal(rows + 1, File.ReadAllLines(connLog).Length);
            Assert.Null(field(typeof(MixEngine), "logFile"));
            // Join with a 1 s limit proves each engine thread ended after the exit.
            Assert.True(((Thread)field(typeof(MixEngine), "sendThread")).Join(1000));
            Assert.True(((Thread)field(typeof(MixEngine), "commThread")).Join(1000));
            // The engine's threads come again with the next connect, as at a new start.
            MixEngine.termFlag.Reset();
            typeof(MixEngine).GetField("sendThread", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(MixEngine).GetField("commThread", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);

            // The saved window setting starts with the position, and a new surface restores it:
            // 120, 90.
            Assert.StartsWith("120,90,", Settings.Default.windowMain);
            using (frmSurface16 again = new frmSurface16()) Assert.Equal(new System.Drawing.Point(120, 90), again.Location);
        }
    }
}
