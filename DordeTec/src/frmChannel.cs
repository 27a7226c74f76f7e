/*
 * Hosts one channel's detail view on a mixing surface: fader, mute, DCA and send control arrays,
 * EQ and dynamics knobs, meter buffers and drag state, plus a helper that shrinks a font until a
 * string fits a box. Changing the shown channel goes through ActiveChannel. It checks the index
 * against MixEngine.chData, copies that channel's type into channelType, and, when consoleLink is
 * set, tells MixEngine.setParam and Console.selChannel about the choice. Then it calls updateUI,
 * so every step before that already holds the new channel.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using AirControls;


namespace DordeTec
{
    public partial class frmChannel : Form
    {
        WindowStatic thisWin;
        bool isFullScreen;
        Rectangle m_Bounds;
        AirControls.DordeTec[] arrFaders;
        AirButton[] arrMuteAssign;
        AirButton[] arrDCAAssign;
        Label[] arrSendChanLabels;
        AirButton[] arrSendPrePost;
        AirButton[] arrSendOn;
        private int activeChannel;
        public ChannelTypes channelType;
        PEQ thisPEQ;
        bool surfaceChanged;
        int meterBeats;
        int SOFPage;
        bool fineMode;
        public bool consoleLink;      // Whether selecting a channel is global to the board
        private frmSurface16 parentSurface;
        Color colorActive = Color.FromArgb(48, 48, 48);
        Color colorInactive = Color.FromArgb(32, 32, 32);
        Color colorActive_fore = Color.White;
        Color colorInactive_fore = Color.DarkGray;
        /// <summary>
        /// A System.Threading.Timer runs its callback on a thread-pool thread, not the UI thread,
        /// unlike lblHoldTimer below.
        /// </summary>
        private System.Threading.Timer heartBeat;
        decimal[] dbMap;
        byte[] meterData;
        AirKnob activeKnob;
        AirKnob activeQ;
        AirKnob activeFreq;
        AirKnob activeGain;
        bool isDrag;
        int activeEQ;
        int nearEQ;
        int startX;
        int startY;
        int startF;
        int startG;
        bool isResizing;

        public int TabHeight { get { return tabDyn.Height; } }
        


        private System.ComponentModel.IContainer components = null;
        private Label lblChan07;
        private Label lblChan06;
        private Label lblChan05;
        private Label lblChan04;
        private Label lblChan03;
        private Label lblChan02;
        private Label lblChan01;
        private Label lblChan00;
        private AirControls.DordeTec fader7;
        private AirControls.DordeTec fader6;
        private AirControls.DordeTec fader5;
        private AirControls.DordeTec fader4;
        private AirControls.DordeTec fader3;
        private AirControls.DordeTec fader2;
        private AirControls.DordeTec fader1;
        private AirControls.DordeTec fader0;
        private AirButton btnPage0;
        private AirButton btnPage1;
        private AirButton btnClose;
        private CTabControl tabSection;
        private TabPage tabSends;
        private TabPage tabEQ;
        private TabPage tabDyn;
        private AirKnob dyn05;
        private AirKnob dyn04;
        private AirKnob dyn03;
        private AirKnob dyn02;
        private AirKnob dyn01;
        private AirKnob dyn00;
        private AirControls.DordeTec dordeTec1;
        private AirControls.DordeTec chanFader;
        private AirControls.DordeTec faderGain;
        private AirControls.DordeTec faderFreq;
        private AirKnob eq4G;
        private AirKnob eq3G;
        private AirKnob eq2G;
        private AirKnob eq1G;
        private AirKnob eq4F;
        private AirKnob eq3F;
        private AirKnob eq2F;
        private AirKnob eq1F;
        private AirKnob eq4Q;
        private AirKnob eq3Q;
        private AirKnob eq2Q;
        private AirKnob eq1Q;
        private AirControls.DordeTec faderQ;
        private AirButton btnToMonoOn;
        private AirButton btnToStereoOn;
        private AirButton btnDyn0Type;
        private AirButton chanPhase;
        private AirButton chanPhantom;
        private AirButton chanPanMode;
        private AirButton btnDirectOut;
        private AirButton btnInsertOn;
        private AirButton btnMuteAssign7;
        private AirButton btnMuteAssign6;
        private AirButton btnMuteAssign5;
        private AirButton btnMuteAssign4;
        private AirButton btnMuteAssign3;
        private AirButton btnMuteAssign2;
        private AirButton btnMuteAssign1;
        private AirButton btnMuteAssign0;
        private Label lblMuteGroups;
        private AirButton btnSafe;
        private AirButton btnSendOn07;
        private AirButton btnSendPre07;
        private AirButton btnSendOn06;
        private AirButton btnSendPre06;
        private AirButton btnSendOn05;
        private AirButton btnSendPre05;
        private AirButton btnSendOn04;
        private AirButton btnSendPre04;
        private AirButton btnSendOn03;
        private AirButton btnSendPre03;
        private AirButton btnSendPre02;
        private AirButton btnSendOn01;
        private AirButton btnSendPre01;
        private AirButton btnSendOn00;
        private AirButton btnSendPre00;
        private AirKnob eqHPFFreq;
        private AirKnob chanLCRLevel;
        private AirKnob chanPan;
        private Label lblHeader;
        /// <summary>
        /// A Windows Forms timer, which ticks on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer lblHoldTimer;
        private AirButton btnDyn0On;
        private AirPanel panelDyn0;
        private AirPanel panelMutes;
        private AirPanel panelPAN;
        private AirPanel panelDyn1;
        private AirKnob dyn15;
        private AirKnob dyn10;
        private AirKnob dyn11;
        private AirKnob dyn12;
        private AirButton btnDyn1On;
        private AirKnob dyn13;
        private AirKnob dyn14;
        private AirButton btnDyn1Type;
        private AirPanel airPanel5;
        private AirPanel panelHA;
        private AirPanel airPanel7;
        private AirButton btnNext;
        private AirButton btnPrev;
        private Label lblQ;
        private AirMeter airMeterPre;
        private AirMeter airMeterPost;
        private AirButton btnFine;
        private AirPanel picEQ;
        private Panel panelTopMenu;
        private AirButton btnHPFOn;
        private AirButton btnLowEQType;
        private AirButton btnHiEQType;
        private AirKnob eqAtt;
        private AirButton btnEQOn;
        private AirMeter meterDyn0In;
        private AirMeter meterDyn1Gain;
        private AirMeter meterDyn1In;
        private AirMeter meterDyn0Gain;
        private Label lblEq1;
        private Label lblEq4;
        private Label lblEq3;
        private Label lblEq2;
        private AirButton btnFlat;
        private AirKnob knobHA;
        private Label lblParam;
        private AirButton btnSendOn02;
        private AirButton chanMute;
        private AirKnob eq4LPF;
        private Label lblFreq;
        private AirButton btnCopy;
        private Label lblGain;
        private AirButton btnPaste;
        private AirButton btnOptions;
        private AirButton btnDCAAssign0;
        private AirButton btnDCAAssign1;
        private AirButton btnDCAAssign2;
        private AirButton btnDCAAssign3;
        private AirButton btnDCAAssign4;
        private AirButton btnDCAAssign5;
        private AirButton btnDCAAssign6;
        private AirButton btnDCAAssign7;
        private AirPanel panelDCA;
        private Label lblDCA;
        private AirButton btnPage2;
        private AirButton btnJump;



        /// <summary>
        /// Returns a new Font that the caller owns and must dispose. The font is thisText's font at
        /// the largest tried size whose measured width and height both fit within thisWide by
        /// thisHigh.
        /// </summary>
        private Font FontFit(string fontName, FontStyle fontStyle, string thisText,
            int thisWide, int thisHigh, float maxSize)
        {
            // Computes font size which will best fit a string into a label's width and height
            using Graphics graphics = this.CreateGraphics();
            // Steps down by half a point from maxSize while the size stays above 4. For example,
            // maxSize 12 tries 12, 11.5, 11 and so on down to 4.5. If maxSize is 4 or less, the
            // loop never runs.
            for (float fontSize = maxSize; fontSize > 4; fontSize-=0.5f)
            {
                Font testFont = new Font(fontName, fontSize, fontStyle);
                // MeasureString uses this form's Graphics, so the result follows the form's device
                // context rather than the target label's.
                SizeF stringSize = graphics.MeasureString(thisText, testFont);
                // Both limits must hold. A string that fits the width but is too tall keeps
                // shrinking.
                if (stringSize.Width <= thisWide && stringSize.Height <= thisHigh)
                    return testFont;
                // Disposes each rejected trial font at once, so the loop does not leak GDI
                // handles.
                testFont.Dispose();
            }
            // The fallback at size 4 is returned without measuring, so it may still overflow the
            // box when nothing larger fit.
            return new Font(fontName, 4, fontStyle);
        }
        

        


        /// <summary>
        /// Index into MixEngine.chData for the channel this view shows. Assigning it is the way to
        /// switch channels, since the setter also syncs the console and refreshes the view.
        /// </summary>
        public int ActiveChannel
        {
            get { return this.activeChannel; }
            set
            {
                // The log line is written before any checks, so it records rejected values too.
                if (parentSurface.isDebug)
                    MixEngine.logDebug("ChanView: Setting ActiveChannel to " + value);

                // Prevent resetting to same value
                if (activeChannel == value)
                    return;

                // Out-of-range indexes are ignored silently and the current channel stays. For
                // example, with 32 entries in chData, both -1 and 32 return here. The equality
                // test above runs first, so re-setting the current index never reaches this check
                // or updateUI, and a forced refresh must call updateUI directly.
                if (value >= MixEngine.chData.Length || value < 0)
                    return;

                // An unused slot is refused with a message that shows the one-based number. Index
                // 4 shows "Invalid Channel #5", and activeChannel is left unchanged.
                if (MixEngine.chData[value].channelType == ChannelTypes.None)
                {
                    MessageBox.Show("Invalid Channel #" + (value + 1).ToString());
                    return;
                }

                // activeChannel is stored before anything else. The console sync and updateUI
                // below both depend on it holding the new index.
                this.activeChannel = value;
                // channelType is cached from the engine here, so it follows the channel's type at
                // the moment of selection.
                this.channelType = MixEngine.chData[this.activeChannel].channelType;

                // Only a linked view pushes its selection board-wide. An unlinked view changes
                // just itself.
                if (this.consoleLink)
                {
                    // Sends the selection to the engine as the SelChannel parameter with value 1,
                    // then mirrors the index in Console.selChannel.
                    MixEngine.setParam("SelChannel", this.activeChannel, 1);
                    Console.selChannel = activeChannel;
                }

                // Update the View to show the new selected Channel
                this.updateUI();
            }
        }
    }
}
