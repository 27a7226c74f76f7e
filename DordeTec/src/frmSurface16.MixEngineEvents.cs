/*
 * Holds the main surface form's fields, its constructor, and the handlers for events raised by
 * MixEngine and Console. The constructor restores the window, reads the strip row order from
 * Settings.ChannelStrip, and builds the page buttons and sixteen home-panel buttons. It then
 * subscribes to the engine events, dropping them again on Dispose, and builds the surface by
 * calling its own handlers directly. Each handler with a thread check reposts itself through
 * BeginInvoke, so control work runs on the form's thread whichever thread raised the event. The
 * handlers then choose how much to redraw: meters go to single strips, a console or master section
 * change rebuilds the strips through numFaders_Change, and most other changes call updateUI.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using AirControls;
using DordeTec.Properties;

namespace DordeTec
{
    public partial class frmSurface16 : Form
    {
        #region "Fields"

        public bool isDebug = false;
        public bool isGlobalShutdown = false;

        // The strips: one entry per strip in each list, the master section's strips last.
        List<AirControls.DordeTec> arrFaders = new List<AirControls.DordeTec>();
        List<AirButton> arrLabels = new List<AirButton>();
        List<AirLabel> arrInfo = new List<AirLabel>();
        List<TextBox> arrNames = new List<TextBox>();
        List<AirButton> arrMutes = new List<AirButton>();
        List<AirButton> arrCues = new List<AirButton>();
        List<AirKnob> arrPans = new List<AirKnob>();
        List<AirKnob> arrHAs = new List<AirKnob>();
        List<AirButton> arrPhantom = new List<AirButton>();
        List<AirButton> arrBtnUDF = new List<AirButton>();

        // The rows of a strip from the top (Settings.ChannelStrip), and each row's share of the height.
        List<string> arrLayout;
        /// <summary>
        /// With all nine rows the weights add to 17, of which the fader row has 8.
        /// </summary>
        Dictionary<string, decimal> arrLayoutHeight = new Dictionary<string, decimal>() { { "Label", 1 }, { "Cue", 1 }, { "Pan", 1.5m }, { "Phantom", 1 }, { "HA", 1.5m }, { "Info", 1 }, { "Name", 1 }, { "Mute", 1 }, { "Fader", 8 } };

        // Channels of the layers; masterSection holds the strip on the right, the stereo master.
        List<int> masterSection = new List<int>();
        List<int> layerFOH = new List<int>();
        List<int> layerMaster = new List<int>();
        List<int> layerCustom = new List<int>();
        LayerModes layerMode;
        FaderModes faderMode;
        int offsetFOH, offsetMaster, offsetCustom, offsetDCA, offsetOutport;
        int SOFPage, MOFPage;

        // Created before InitializeComponent: the designer's Resize and VisibleChanged handlers reach them.
        AirButton btnPageHome = new AirButton(), btnPageMaster = new AirButton(), btnPageCustom = new AirButton(), btnPageSOF = new AirButton(), btnPageMOF = new AirButton(), btnPageDCA = new AirButton();
        AirButton btnPageHA = new AirButton(), btnPagePan = new AirButton(), btnPageUDF = new AirButton();

        // The home panel's pages, each button "Text:action" (execUDF's actions, ":n" the index).
        char[] splitChar = new char[] { ':' };
        /// <summary>
        /// Name of the page now on the home panel; MixEngine_Action compares it with "rack" to
        /// rebuild that page when the rack type changes.
        /// </summary>
        string UDFPage = "Home";
        /// <summary>
        /// Sixteen entries, one per button the constructor creates; the last one, "Tools:tools",
        /// leads to buttonsTools.
        /// </summary>
        string[] buttonsHome = new string[] {
            "Mix 1:mix:0", "Mix 2:mix:1", "Mix 3:mix:2", "Mix 4:mix:3", "Mix 5:mix:4", "Mix 6:mix:5", "Mix 7:mix:6", "Mix 8:mix:7",
            "Mute 1:mutegroup:0", "Mute 2:mutegroup:1", "Mute 3:mutegroup:2", "Mute 4:mutegroup:3", "Scenes:loadscene", "Meters:meters", "Rack:rack", "Tools:tools" };
        /// <summary>
        /// Also sixteen entries; btnPageUDF opens this page through execUDF("tools").
        /// </summary>
        string[] buttonsTools = new string[] {
            "Pan:pan", "HA:ha", "Out Att:outportatt", "Out Delay:outportdelay", "EFX 1:efx:0", "EFX 2:efx:1", "EFX 3:efx:2", "EFX 4:efx:3",
            "GEQ 1:geq:0", "Bounce:bounce", "Prev Scene:prevscene", "Next Scene:nextscene", "Save Scene:savescene", "Lamp:lamp", "Sync:sync", "Meters:meters" };

        frmChannel frmChannelH;
        frmConfig frmConfigH;
        frmScene frmSceneH;

        /// <summary>
        /// Window position and size, read from Settings.windowMain in the constructor.
        /// </summary>
        WindowStatic thisWin = new WindowStatic();
        // Null where the system cannot tell (Mono): the battery meter stays hidden.
        PowerStatus power;
        int clockTicks;
        /// <summary>
        /// Disposed with the form if it has been created.
        /// </summary>
        System.Threading.Timer threadTimer;

        // Tap tempo of effects 5-8, in animationTimer ticks; tapStart -1 until the first tap.
        Stopwatch animationTimer = Stopwatch.StartNew();
        long[] tapStart = new long[] { -1, -1, -1, -1 };
        /// <summary>
        /// Four slots each, indexed by effect; MixEngine_EFXParamChanged reads tapBlink with its
        /// objectIndex, which must therefore be 0 to 3.
        /// </summary>
        long[] tapLast = new long[4];
        long[] tapAlign = new long[4];
        int[] tapCount = new int[4];
        bool[] tapBlink = new bool[4];

        /// <summary>
        /// surfaceLocked makes the page buttons' click handlers do nothing.
        /// </summary>
        bool showMeter, fineMode, surfaceLocked, surfaceChanged, isResizing, bAllowPaint;
        int lastWidth, lastHeight;

        #endregion

        public frmSurface16()
        {
            InitializeComponent();
            // The form registers itself with MixEngine right after its controls exist and before
            // any engine event is subscribed.
            MixEngine.hMainWindow = this;

            thisWin.Parse(Settings.Default.windowMain);
            thisWin.SetWindow(this);
            // Split on commas without trimming, so any space around a row name stays part of it.
            arrLayout = new List<string>(Settings.Default.ChannelStrip.Split(','));

            try
            {
                power = SystemInformation.PowerStatus;
            }
            catch (NotImplementedException)
            {
                meterBattery.Hide();
            }

            #region Page Buttons
            // panelConsole_Resize lays out six of them; HA, Pan and UDF only show their mode's colours.
            panelConsole.Controls.AddRange(new Control[] { btnPageHome, btnPageMaster, btnPageCustom, btnPageSOF, btnPageMOF, btnPageDCA });
            btnPageHome.Text = "Home";
            btnPageMaster.Text = "Master";
            btnPageCustom.Text = "Custom";
            btnPageSOF.Text = "SOF";
            btnPageMOF.Text = "MOF";
            btnPageDCA.Text = "DCA";
            btnPageHome.Click += new EventHandler(btnPageHome_Click);
            btnPageMaster.Click += new EventHandler(btnPageMaster_Click);
            btnPageCustom.Click += new EventHandler(btnPageCustom_Click);
            btnPageSOF.Click += new EventHandler(btnPageSOF_Click);
            btnPageMOF.Click += new EventHandler(btnPageMOF_Click);
            // Unlike the other five, DCA switches the fader mode directly; each of these handlers
            // ignores clicks while the surface is locked.
            btnPageDCA.Click += delegate { if (!surfaceLocked) { switchFaderMode(FaderModes.DCA); } };
            // These three are not added to panelConsole here; their clicks open the matching
            // home-panel pages.
            btnPageHA.Click += delegate { if (!surfaceLocked) { execUDF("ha"); } };
            btnPagePan.Click += delegate { if (!surfaceLocked) { execUDF("pan"); } };
            btnPageUDF.Click += delegate { if (!surfaceLocked) { execUDF("tools"); } };
            #endregion

            #region UDF Buttons
            // Sixteen buttons, one for each entry of a page array.
            for (int i = 0; i < 16; i++)
            {
                AirButton btnUDF = new AirButton();
                btnUDF.Name = "btnUDF" + i.ToString();
                // Tab order 400 to 415, in button order.
                btnUDF.TabIndex = 400 + i;
                btnUDF.Tag = "";
                btnUDF.Click += new EventHandler(btnUDF_Click);
                btnUDF.MouseDown += new MouseEventHandler(btnUDF_MouseDown);
                btnUDF.MouseUp += new MouseEventHandler(btnUDF_MouseUp);
                panelHome.Controls.Add(btnUDF);
                arrBtnUDF.Add(btnUDF);
            }
            #endregion

            // MixEngine and Console are used by type name, so these are static events; the
            // Disposed handler below removes each one, without which the events would keep the
            // closed form alive and keep calling it.
            MixEngine.NewMessage += MixEngine_NewMessage;
            MixEngine.Action += MixEngine_Action;
            MixEngine.ChannelChanged += MixEngine_ChannelChanged;
            MixEngine.EngineChanged += MixEngine_EngineChanged;
            MixEngine.EFXParamChanged += MixEngine_EFXParamChanged;
            Console.Changed += Console_Changed;
            Disposed += delegate
            {
                MixEngine.NewMessage -= MixEngine_NewMessage;
                MixEngine.Action -= MixEngine_Action;
                MixEngine.ChannelChanged -= MixEngine_ChannelChanged;
                MixEngine.EngineChanged -= MixEngine_EngineChanged;
                MixEngine.EFXParamChanged -= MixEngine_EFXParamChanged;
                Console.Changed -= Console_Changed;
                // The timer may never have been created, hence the null check.
                if (threadTimer != null) { threadTimer.Dispose(); }
            };

            // Builds the master section and the strips of the console type, then the home page and the LCD.
            MixEngine_Action("MasterSection", 0);
            btnPageHome_Click(btnPageHome, EventArgs.Empty);
            // MixEngine.Pr.None falls to the default branch: scene name, full redraw and the UDF
            // button states.
            MixEngine_EngineChanged(MixEngine.Pr.None, 0, 0, 0);
        }

        #region "MixEngine Events"

        private void MixEngine_NewMessage(string strMessage, int errorCode)
        {
            // Any of the form's controls would do for this check, since all were created on the
            // same thread.
            if (lblDebug.InvokeRequired)
            {
                newMessageCallback d = new newMessageCallback(MixEngine_NewMessage);
                // BeginInvoke queues the call and returns without waiting, so the raising thread
                // is not held up by the redraw.
                this.BeginInvoke(d, new object[] { strMessage, errorCode });
                return;
            }
            try
            {
                lblDebug.Text = strMessage;
                lbLog.Items.Add(strMessage);
                // 0 is progress (sync, bulk); the others are the connection's state: 1 and 2 news
                // (disconnected, console version), -97 bad and -99 lost.
                if (errorCode != 0)
                {
                    lblConnStatus.Text = strMessage;
                    // Positive codes show yellow, negative red: -99 (lost) is red, 2 (console
                    // version) yellow.
                    lblConnStatus.ForeColor = errorCode > 0 ? Color.Yellow : Color.Red;
                }
                // The Connect button follows connStatus, whatever the errorCode.
                if (MixEngine.connStatus == ConnectionStatus.Disconnected)
                {
                    btnConnect.Text = "Connect";
                    btnConnect.BackText = "";
                }
            }
            catch (Exception x)
            {
                logError("NewMessage()", "UI", x.ToString());
            }
        }

        private void MixEngine_Action(string property, int index)
        {
            if (lblDebug.InvokeRequired)
            {
                ActionCallback d = new ActionCallback(MixEngine_Action);
                this.BeginInvoke(d, new object[] { property, index });
                return;
            }
            try
            {
                switch (property)
                {
                    case "MasterSection":
                    case "ConsoleType":
                        // Both cases rebuild: the master section becomes just the stereo channel,
                        // then numFaders_Change lays the strips out again.
                        masterSection = new List<int>() { MixEngine.chOffsetStereo };
                        numFaders_Change();
                        break;
                    case "RackType":
                        // The rack page is rebuilt only while it is the one shown.
                        if (UDFPage == "rack") { execUDF("rack"); }
                        break;
                    default:
                        // DCA and out port changes, and the console's own (Console.Changed)
                        updateUI();
                        break;
                }
            }
            catch (Exception x)
            {
                logError("Action()", "UI", x.ToString());
            }
        }

        private void MixEngine_ChannelChanged(Channel.Pr param, int channel, int paramIndex, int value)
        {
            if (lblDebug.InvokeRequired)
            {
                ChannelChangedCB d = new ChannelChangedCB(MixEngine_ChannelChanged);
                this.BeginInvoke(d, new object[] { param, channel, paramIndex, value });
                return;
            }
            // Meters go to the strips showing the channel; anything else redraws the surface.
            for (int i = 0; i < arrFaders.Count; i++)
            {
                if (arrFaders[i].Channel != channel) { continue; }
                if (param != Channel.Pr.MeterPre)
                {
                    updateUI();
                    return;
                }
                arrFaders[i].MeterLevel = value;
            }
        }

        private void MixEngine_EngineChanged(MixEngine.Pr param, int rack, int paramIndex, int value)
        {
            if (lblDebug.InvokeRequired)
            {
                EngineChangedCB d = new EngineChangedCB(MixEngine_EngineChanged);
                this.BeginInvoke(d, new object[] { param, rack, paramIndex, value });
                return;
            }
            switch (param)
            {
                // the graphic EQ's own
                case MixEngine.Pr.GEQBand:
                case MixEngine.Pr.GEQFlat:
                case MixEngine.Pr.GEQLink:
                case MixEngine.Pr.GEQLinkLR:
                case MixEngine.Pr.GEQOn:
                case MixEngine.Pr.GEQType:
                    // These are left alone here.
                    break;
                case MixEngine.Pr.RackSource:
                case MixEngine.Pr.RackType:
                    // Routed through MixEngine_Action, which rebuilds the rack page only if it is
                    // open; the rack number is passed but not used there.
                    MixEngine_Action("RackType", rack);
                    break;
                case MixEngine.Pr.SceneName:
                    // a scene's name (the scene list from the console after a sync): the LCD only
                    lblSceneName.Text = Console.sceneNum.ToString("000") + " - " + Console.sceneName;
                    break;
                default:
                    // Pr.None after a sync: everything
                    lblSceneName.Text = Console.sceneNum.ToString("000") + " - " + Console.sceneName;
                    updateUI();
                    syncUDFState();
                    break;
            }
        }

        private void MixEngine_EFXParamChanged(int objectIndex, string param, int paramIndex)
        {
            // The tap buttons show the tempo; tapMakeBlink comes to the UI thread itself.
            if (param == "BPM")
            {
                // objectIndex must fall within the four tap slots.
                tapMakeBlink(objectIndex, tapBlink[objectIndex], false);
            }
        }

        private void Console_Changed(string property)
        {
            // Console's changes go through the same switch with index 0, so its "ConsoleType"
            // rebuilds the strips like the engine's.
            MixEngine_Action(property, 0);
        }

        #endregion

        private void logDebug(string message)
        {
            MixEngine.logDebug(message);
        }

        private void logError(string Source, string Category, string Message)
        {
            MixEngine.logError(Source, Category, Message);
        }

        private int intRound(decimal value)
        {
            // Math.Round on a decimal rounds halves to even: 2.5 gives 2, 3.5 gives 4;
            // Convert.ToInt32 throws OverflowException outside int's range.
            return Convert.ToInt32(Math.Round(value));
        }

        // Layout of the whole form stays off between the two while the strips are placed.
        private void Suspend(Control control)
        {
            // Suspensions are counted, so each Suspend needs a matching Resume before layout runs
            // again.
            control.SuspendLayout();
        }

        private void Resume(Control control)
        {
            // ResumeLayout() without an argument also performs any layout held back meanwhile.
            control.ResumeLayout();
        }
    }
}
