using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AirControls;
using Sanford.Multimedia.Midi;
using Xunit;

namespace DordeTec.Tests
{
    /// <summary>
    /// The channel, graphic EQ and effects windows as the surface opens them, with the stand-in
    /// console connected: each job from the control a user touches to the model, the console and
    /// the screen. Pickers and the keyboard are modal; a timer plays the user's part in them.
    /// </summary>
    [Collection("MixEngine")]
    public class ChannelWindowTests : IDisposable
    {
        readonly frmSurface16 surface;
        readonly frmChannel channel;

        public ChannelWindowTests()
        {
            // Sets the working directory to the test output folder, so relative paths opened from
            // here on resolve there and not wherever the runner started.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            MixEngine.startEngine();
            MixEngine.setConsoleType("Yamaha LS9-32");
            MixEngine.connPhase = ConnectionPhase.PostSync;
            surface = new frmSurface16();
            // 1 means connected; a port name the MIDI layer does not know gives -1, as EngineTests
            // checks.
            Assert.Equal(1, MixEngine.connectConsole(StandInConsole.Name, StandInConsole.Name));
            surface.Show();
            ((Button)surface.Controls.Find("lblFader4", true)[0]).PerformClick();
            // Single throws if any other frmChannel is still open, so each test relies on Dispose
            // having closed the windows of the previous one.
            channel = Application.OpenForms.OfType<frmChannel>().Single();
        }

        public void Dispose()
        {
            surface.isGlobalShutdown = true;
            // OpenForms is copied with ToList first, because closing a form removes it from that
            // collection while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != surface).ToList()) form.Close();
            MixEngine.disconnectConsole();
            surface.Dispose();
        }

        /// <summary>
        /// Searches all descendants; [0] throws if no control has that name, which fails the test
        /// at the lookup.
        /// </summary>
        static T find<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true)[0]; }
        // The user first turns to the page that holds a button, then presses it.
        static void press(Control form, string name)
        {
            AirButton button = find<AirButton>(form, name);
            // Walks up from the button and selects every TabPage on the way, so nested tab
            // controls all turn to the button's page.
            for (Control page = button; page != null; page = page.Parent)
                if (page is TabPage) ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            button.PerformClick();
        }
        /// <summary>
        /// GetField looks on the runtime type, so the field must be declared by the form's own
        /// class.
        /// </summary>
        static T field<T>(object form, string name) { return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }
        /// <summary>
        /// The protected On* method is looked up on Control and invoked with EventArgs.Empty; the
        /// call dispatches to the control's override.
        /// </summary>
        static void raise(Control control, string on) { typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty }); }
        /// <summary>
        /// Read again on each use, so it follows the window after btnNext or btnPrev changes the
        /// active channel.
        /// </summary>
        Channel ch { get { return MixEngine.chData[channel.ActiveChannel]; } }

        /// <summary>
        /// Copied while holding the dictionary's lock, so callers enumerate a snapshot and not the
        /// live dictionary.
        /// </summary>
        static Dictionary<string, int> console() { lock (StandInConsole.Values) return new Dictionary<string, int>(StandInConsole.Values); }

        // Whether some console value changes to the expected one after the snapshot.
        static bool reached(Dictionary<string, int> before, int value)
        {
            Stopwatch wait = Stopwatch.StartNew();
            while (wait.ElapsedMilliseconds < 10000)
            {
                int old;
                // A key counts if it now holds the value and did not already hold it in the
                // snapshot, so new keys count too. With before {A:60} and now {A:60, B:60}, B
                // matches; with now {A:60} alone it keeps waiting.
                if (console().Any(kv => kv.Value == value && !(before.TryGetValue(kv.Key, out old) && old == value))) return true;
                // Pumps the window's messages while waiting, for up to 10 seconds in all.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return false;
        }

        // Starts what opens a modal window, then clicks in it as a user would: the button whose Tag or Text is given.
        static void modal(Action open, string choice, Action<Form> before = null)
        {
            int count = Application.OpenForms.Count;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 50 };
            user.Tick += delegate
            {
                // Ticks do nothing until one form more than before is open, so the click waits for
                // the dialog.
                if (Application.OpenForms.Count <= count) return;
                user.Stop();
                // The dialog is taken to be the last form opened.
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (before != null) before(top);
                // A null Tag compares as the empty string; the first button whose Tag or Text
                // matches is pressed, and if none matches the dialog is only closed.
                Button pick = all(top).OfType<Button>().FirstOrDefault(b => (b.Tag ?? "").ToString() == choice || b.Text == choice);
                if (pick != null) pick.PerformClick();
                // Closing a dialog the click left open lets open() return instead of blocking the
                // test.
                if (top.Visible) top.Close();
            };
            user.Start();
            // open() blocks in the dialog's modal loop, and the timer's ticks run inside that
            // loop.
            open();
            user.Dispose();
        }
        /// <summary>
        /// Depth first, each control before its children.
        /// </summary>
        static IEnumerable<Control> all(Control parent) { return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c))); }

        [Fact]
        public void SelectAndFollow()
        {
            // ActiveChannel 4 is shown one-based in the title as "Ch 5".
            Assert.Equal("Ch 5", channel.Text.Substring(0, 4));
            // With the link on, selecting a channel in the window also sets the console's selected
            // channel, checked below.
            channel.consoleLink = true;
            press(channel, "btnNext");
            Assert.Equal(5, channel.ActiveChannel);
            Assert.Equal(5, Console.selChannel);
            Assert.StartsWith("Ch 6", channel.Text);
            press(channel, "btnPrev");
            Assert.Equal(4, channel.ActiveChannel);
        }

        [Fact]
        public void StripBasics()
        {
            var before = console();
            // Adding 101 modulo 1024 always gives a different fader value: 950 becomes 1051 % 1024
            // = 27.
            int value = (ch.getParam(Channel.Pr.Fader) + 101) % 1024;
            find<AirControls.DordeTec>(channel, "chanFader").SetValue(value);
            Assert.Equal(value, ch.getParam(Channel.Pr.Fader));
            Assert.True(reached(before, value));

            bool on = ch.getParamBool(Channel.Pr.On), phase = ch.getParamBool(Channel.Pr.Phase);
            press(channel, "chanMute");
            press(channel, "chanPhase");
            Assert.NotEqual(on, ch.getParamBool(Channel.Pr.On));
            Assert.NotEqual(phase, ch.getParamBool(Channel.Pr.Phase));

            // A knob is picked, then the shared fader turns it.
            raise(find<AirKnob>(channel, "chanPan"), "OnClick");
            // Picks 20 unless the pan already is 20, so the value always changes; the same pattern
            // picks the gain, ratio and values below.
            int pan = ch.getParam(Channel.Pr.Pan) == 20 ? 21 : 20;
            find<AirControls.DordeTec>(channel, "dordeTec1").SetValue(pan);
            Assert.Equal(pan, ch.getParam(Channel.Pr.Pan));
            Assert.Equal(pan, find<AirKnob>(channel, "chanPan").Value);
        }

        [Fact]
        public void ParametricEQAndCurve()
        {
            var before = console();
            raise(find<AirKnob>(channel, "eq2G"), "OnClick");
            find<AirControls.DordeTec>(channel, "faderGain").SetValue(60);
            Assert.Equal(60, ch.getParam(Channel.Pr.EQ2G));
            Assert.True(reached(before, 60));
            // Q at its tightest (Q 10) on the 6 dB curve; the band's handle stands above 0 dB.
            raise(find<AirKnob>(channel, "eq2Q"), "OnClick");
            find<AirControls.DordeTec>(channel, "faderQ").SetValue(0);
            Assert.Equal(0, ch.getParam(Channel.Pr.EQ2Q));
            AirPanel plot = find<AirPanel>(channel, "picEQ");
            // Screen Y grows downward, so a point above half the plot's height lies above the 0 dB
            // line.
            Assert.True(field<System.Drawing.Point[]>(channel, "eqPoints")[1].Y < plot.Height / 2);

            // Band labels pick a band; the high band type comes from its picker.
            raise(find<Label>(channel, "lblEq3"), "OnClick");
            Assert.Equal(System.Drawing.Color.Yellow, find<Label>(channel, "lblEq3").BackColor);
            // The picker's LPF1 button sets the high band type to 2.
            modal(() => press(channel, "btnHiEQType"), "LPF1");
            Assert.Equal(2, ch.getParam(Channel.Pr.EQ4Type));
            bool lpf = ch.getParamBool(Channel.Pr.EQ4LPFOn);
            raise(find<AirKnob>(channel, "eq4LPF"), "OnDoubleClick");
            Assert.NotEqual(lpf, ch.getParamBool(Channel.Pr.EQ4LPFOn));

            bool eqOn = ch.getParamBool(Channel.Pr.EQOn);
            press(channel, "btnEQOn");
            Assert.NotEqual(eqOn, ch.getParamBool(Channel.Pr.EQOn));

            // A double click zooms the curve over the EQ page.
            raise(plot, "OnDoubleClick");
            // Zoomed, the curve spans the EQ tab less 20 pixels and hides the band buttons.
            Assert.Equal(find<TabPage>(channel, "tabEQ").Width - 20, plot.Width);
            Assert.False(find<AirButton>(channel, "btnEQOn").Visible);
        }

        [Fact]
        public void EQCopyAndPaste()
        {
            raise(find<AirKnob>(channel, "eq3G"), "OnClick");
            int gain = ch.getParam(Channel.Pr.EQ3G) == -40 ? -45 : -40;
            find<AirControls.DordeTec>(channel, "faderGain").SetValue(gain);
            press(channel, "btnCopy");
            Assert.Equal(gain, MixEngine.PEQCopy.eq3G);
            // Moving to the next channel (index 5) before pasting shows that the copy lives in
            // MixEngine.PEQCopy and not in the channel.
            press(channel, "btnNext");
            var before = console();
            press(channel, "btnPaste");
            Assert.Equal(gain, MixEngine.chData[5].getParam(Channel.Pr.EQ3G));
            Assert.Equal(gain, find<AirKnob>(channel, "eq3G").Value);
            Assert.True(reached(before, gain));
        }

        [Fact]
        public void Dynamics()
        {
            modal(() => press(channel, "btnDyn0Type"), "Compress0");
            Assert.Equal(2, ch.getParam(Channel.Pr.Dyn0Type));
            Assert.Equal("Ratio", find<AirKnob>(channel, "dyn01").KnobLabel);
            raise(find<AirKnob>(channel, "dyn01"), "OnClick");
            int ratio = ch.getParam(Channel.Pr.Dyn0Ratio) == 3 ? 4 : 3;
            find<AirControls.DordeTec>(channel, "dordeTec1").SetValue(ratio);
            Assert.Equal(ratio, ch.getParam(Channel.Pr.Dyn0Ratio));

            modal(() => press(channel, "btnDyn1Type"), "De-Esser1");
            Assert.Equal(6, ch.getParam(Channel.Pr.Dyn1Type));
            bool on = ch.getParamBool(Channel.Pr.Dyn1On);
            press(channel, "btnDyn1On");
            Assert.NotEqual(on, ch.getParamBool(Channel.Pr.Dyn1On));
        }

        [Fact]
        public void SendsAndPages()
        {
            press(channel, "btnPage1");
            AirControls.DordeTec fader = find<AirControls.DordeTec>(channel, "fader1");
            // Page 1's first send fader is bound to send 9, the index used for the SendToMix
            // parameters below.
            Assert.Equal(9, fader.Channel);
            var before = console();
            int level = (ch.getParam(Channel.Pr.SendToMix, 9) + 77) % 1024;
            fader.SetValue(level);
            Assert.Equal(level, ch.getParam(Channel.Pr.SendToMix, 9));
            Assert.True(reached(before, level));
            bool on = ch.getParamBool(Channel.Pr.SendToMixOn, 9);
            press(channel, "btnSendOn01");
            Assert.NotEqual(on, ch.getParamBool(Channel.Pr.SendToMixOn, 9));
        }

        [Fact]
        public void MuteGroupAndDCAAssign()
        {
            bool muted = MixEngine.muteGroup[1].members.Contains(4);
            press(channel, "btnMuteAssign1");
            Assert.NotEqual(muted, MixEngine.muteGroup[1].members.Contains(4));
            // Only the M7CL and the 01V96 show DCA assignment.
            MixEngine.setConsoleType("Yamaha M7CL-48");
            try
            {
                press(channel, "btnNext");
                press(channel, "btnPrev");
                bool dca = MixEngine.DCA[2].members.Contains(4);
                press(channel, "btnDCAAssign2");
                Assert.NotEqual(dca, MixEngine.DCA[2].members.Contains(4));
            }
            finally { MixEngine.setConsoleType("Yamaha LS9-32"); }
        }

        [Fact]
        public void RoutingSwitches()
        {
            // Insert and direct out sit in a panel the window keeps hidden; stereo and mono are on its pan panel.
            bool stereo = ch.getParamBool(Channel.Pr.ToStereoOn), mono = ch.getParamBool(Channel.Pr.ToMonoOn);
            var before = console();
            press(channel, "btnToStereoOn");
            press(channel, "btnToMonoOn");
            Assert.NotEqual(stereo, ch.getParamBool(Channel.Pr.ToStereoOn));
            Assert.NotEqual(mono, ch.getParamBool(Channel.Pr.ToMonoOn));
            // After the toggle mono holds the opposite of its old value, 0 if it was on; the
            // stereo toggle can also produce that value.
            Assert.True(reached(before, mono ? 0 : 1));
        }

        [Fact]
        public void RenameThroughKeyboard()
        {
            // The before action types the name into the keyboard's first TextBox, and the click on
            // Save then stores it.
            modal(() => raise(find<Label>(channel, "lblHeader"), "OnClick"), "Save", k => ((TextBox)all(k).First(c => c is TextBox)).Text = "Snare");
            Assert.Equal("Snare", MixEngine.chData[4].name);
            // Lets pending messages run, so the window title reflects the new name before it is
            // read.
            Application.DoEvents();
            Assert.Equal("Ch 5 - Snare", channel.Text);
        }

        [Fact]
        public void WindowOptions()
        {
            modal(() => press(channel, "btnOptions"), "Stay On Top");
            Assert.True(channel.TopMost);
            // The option button's text holds a line break, so the choice must include it to match.
            modal(() => press(channel, "btnOptions"), "Link To Console\nChannel Select");
            Assert.True(channel.consoleLink);
            modal(() => press(channel, "btnOptions"), "New Window");
            Assert.Equal(2, Application.OpenForms.OfType<frmChannel>().Count());
        }

        [Fact]
        public void GraphicEQWindow()
        {
            MixEngine.RackData[0].Type = 1;
            MixEngine.RackData[1].Type = 1;
            MixEngine.GEQData[0].Type = 0;
            frmGraphicEQ geq = new frmGraphicEQ();
            geq.ActiveRack = 0;
            geq.Show();
            var before = console();
            List<AirControls.DordeTec> bands = field<List<AirControls.DordeTec>>(geq, "arrLevels");
            bands[4].SetValue(-35);
            // Rack 0, band 4 holds the value the fader set.
            Assert.Equal(-35, MixEngine.getParam(0, MixEngine.Pr.GEQBand, 4));
            Assert.True(reached(before, -35));
            // Focus selects band 4, so Flat Sel resets that band only.
            raise(bands[4], "OnGotFocus");
            field<AirButton>(geq, "btnFlatSel").PerformClick();
            Assert.Equal(0, MixEngine.getParam(0, MixEngine.Pr.GEQBand, 4));
            bands[7].SetValue(-20);
            // Flat All asks first; the answer Yes flattens every band, band 7 included.
            modal(() => field<AirButton>(geq, "btnFlatAll").PerformClick(), "Yes");
            Assert.Equal(0, MixEngine.getParam(0, MixEngine.Pr.GEQBand, 7));

            int on = MixEngine.getParam(0, MixEngine.Pr.GEQOn);
            field<AirButton>(geq, "btnOn").PerformClick();
            Assert.NotEqual(on, MixEngine.getParam(0, MixEngine.Pr.GEQOn));

            // Linking asks, then copies this GEQ onto its partner; the engine's action lights the
            // button, which undoes the link without asking.
            bands[2].SetValue(-50);
            modal(() => field<AirButton>(geq, "btnLink").PerformClick(), "Yes");
            // Linking copies rack 0 onto rack 1: rack 1 reports link 1 and band 2 at -50.
            Assert.Equal(new[] { 1, -50 }, new[] { MixEngine.getParam(1, MixEngine.Pr.GEQLink), MixEngine.getParam(1, MixEngine.Pr.GEQBand, 2) });
            // The engine's action for the link lights the button, which the next click reads as
            // linked.
            MixEngine.OnAction("GEQLink", 0);
            Assert.Equal(Properties.Settings.Default.c_button_active, field<AirButton>(geq, "btnLink").BackColor);
            field<AirButton>(geq, "btnLink").PerformClick();
            Assert.Equal(0, MixEngine.getParam(0, MixEngine.Pr.GEQLink));

            field<AirButton>(geq, "btnNext").PerformClick();
            Assert.Equal(1, geq.ActiveRack);
            field<AirButton>(geq, "btnPrev").PerformClick();
            Assert.Equal(0, geq.ActiveRack);

            // Closing the window stops its UI timer.
            geq.Close();
            // After Close the heart-beat timer is disposed, so Change throws
            // ObjectDisposedException.
            Assert.Throws<ObjectDisposedException>(() => field<System.Threading.Timer>(geq, "heartBeat").Change(50, Timeout.Infinite));
        }

        [Fact]
        public void EffectsWindow()
        {
            frmEFX efx = new frmEFX();
            efx.Show();
            efx.ActiveEFX = 1;
            var before = console();
            // The effect type is picked by the button whose Tag or Text is "8".
            modal(() => field<AirButton>(efx, "btnEFXType").PerformClick(), "8");
            Assert.Equal(8, MixEngine.EFXData[1]._type);
            Assert.True(reached(before, 8));

            AirKnob[] knobs = field<AirKnob[]>(efx, "arrParam");
            AirControls.DordeTec fader = field<AirControls.DordeTec>(efx, "paramFader");
            // Clicking a knob binds the shared parameter fader to it: knob 31 sets the tempo, knob
            // 30 the mix, knob 0 the first parameter.
            raise(knobs[31], "OnClick");
            fader.SetValue(100);
            Assert.Equal(100, MixEngine.EFXData[1].bpm);
            raise(knobs[30], "OnClick");
            fader.SetValue(50);
            Assert.Equal(50, MixEngine.EFXData[1]._mix);
            raise(knobs[0], "OnClick");
            fader.SetValue(40);
            Assert.Equal(40, MixEngine.EFXData[1].pValue[0]);
            Assert.True(reached(before, 40));

            bool bypass = MixEngine.EFXData[1]._bypass;
            before = console();
            field<AirButton>(efx, "btnBypass").PerformClick();
            Assert.NotEqual(bypass, MixEngine.EFXData[1]._bypass);
            // After the toggle the console should hold the opposite of the old bypass, 0 if it was
            // on.
            Assert.True(reached(before, bypass ? 0 : 1));
        }
    }
}
