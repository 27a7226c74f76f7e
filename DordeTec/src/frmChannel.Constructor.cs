using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using DordeTec.Properties;

using AirControls;


namespace DordeTec
{
    public partial class frmChannel : Form
    {      
        /// <summary>
        /// Channel Window Constructor
        /// </summary>
        /// <param name="opener"></param>
        public frmChannel(frmSurface16 opener)
        {
            //Load Window link
            thisWin = new WindowStatic();
            activeChannel = -1;
            thisPEQ = new PEQ();

            //Set up color configuration variables
            colorActive = Settings.Default.c_button_active;
            colorInactive = Settings.Default.c_button_inactive;
            colorActive_fore = Settings.Default.c_button_active_fore;
            colorInactive_fore = Settings.Default.c_button_inactive_fore;

            //db values
            //fader position -> dB table, in hundredths of a dB, from the bottom stop up to +10 dB
            dbMap = new decimal[1024];
            int dbIndex = 0;
            // Entries must fill all 1024 slots exactly: 1 bottom stop + 15 + 18 + 190 + 200 + 600
            // = 1024. Changing any range or step shifts every later index or overruns the array.
            dbMap[dbIndex++] = -99900 * 0.01M; // bottom stop
            // The step narrows toward 0 dB, so low positions jump 3 dB while the top 600 positions
            // move 0.05 dB each. For example, -1995 * 0.01M gives -19.95.
            for (int hundredths = -13800; hundredths <= -9600; hundredths += 300) dbMap[dbIndex++] = hundredths * 0.01M;
            for (int hundredths = -9500; hundredths <= -7800; hundredths += 100) dbMap[dbIndex++] = hundredths * 0.01M;
            for (int hundredths = -7780; hundredths <= -4000; hundredths += 20) dbMap[dbIndex++] = hundredths * 0.01M;
            for (int hundredths = -3990; hundredths <= -2000; hundredths += 10) dbMap[dbIndex++] = hundredths * 0.01M;
            for (int hundredths = -1995; hundredths <= 1000; hundredths += 5) dbMap[dbIndex++] = hundredths * 0.01M;

            parentSurface = opener;

            if (parentSurface.isDebug) MixEngine.logDebug("ChanView: Init");

            //Turn on IDE controls
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); //reduce flicker
            // Colours, control arrays and the page selection all touch designer controls, so they
            // must come after InitializeComponent.
            InitializeComponent(); //let the Designer create its controls, & draw main iteration of the window

            //Load window settings
            MixEngine.logDebug("Init::WindowSize Is " + Settings.Default.windowChannel);
            thisWin.Parse(Settings.Default.windowChannel);

            //Flag fullscreen if the window was saved that way
            if (thisWin.WindowState == "Fullscreen") isFullScreen = true;

            //Set window to saved settings, do not trigger resize though.
            isResizing = true;
            // isResizing is held true around SetWindow so the resize handler ignores the size
            // change made while restoring the saved window.
            thisWin.SetWindow(this);
            isResizing = false;

            if (parentSurface.isDebug) MixEngine.logDebug("ChanView: Window Properties Set");

            setColors();

            //Load meter data into class memory
            try
            {
                // The file is read relative to the current working directory, not the executable's
                // folder.
                meterData = File.ReadAllBytes("MeterData.dat");
            }
            catch (FileNotFoundException e)
            {
                MessageBox.Show("Missing critical data! [MeterData]");
                // Returning here leaves the fader, assign and send arrays null and skips page
                // selection for the rest of the window's life.
                return;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error loading! [MeterData]");
                return;
            }

            //Setup local arrays for referencing controls programatically
            arrFaders = new AirControls.DordeTec[] { fader0, fader1, fader2, fader3, fader4, fader5, fader6, fader7 };
            arrMuteAssign = new AirButton[] { btnMuteAssign0, btnMuteAssign1, btnMuteAssign2, btnMuteAssign3, btnMuteAssign4, btnMuteAssign5, btnMuteAssign6, btnMuteAssign7 };
            arrDCAAssign = new AirButton[] { btnDCAAssign0, btnDCAAssign1, btnDCAAssign2, btnDCAAssign3, btnDCAAssign4, btnDCAAssign5, btnDCAAssign6, btnDCAAssign7 };

            //sends!
            arrSendChanLabels = new Label[] { lblChan00, lblChan01, lblChan02, lblChan03, lblChan04, lblChan05, lblChan06, lblChan07 };
            arrSendOn = new AirButton[] { btnSendOn00, btnSendOn01, btnSendOn02, btnSendOn03, btnSendOn04, btnSendOn05, btnSendOn06, btnSendOn07 };
            arrSendPrePost = new AirButton[] { btnSendPre00, btnSendPre01, btnSendPre02, btnSendPre03, btnSendPre04, btnSendPre05, btnSendPre06, btnSendPre07 };

            if (parentSurface.isDebug) MixEngine.logDebug("ChanView: Subscribe Console Events");

            //Restore the saved page, or fall back to the first one
            if (thisWin.Page >= 0 && thisWin.Page < tabSection.TabCount)
            {
                // Only a saved page inside the tab range is restored. Negative or stale values
                // fall through to page 0.
                tabSection.SelectedIndex = thisWin.Page;
                return;
            }
            tabSection.SelectedIndex = 0;
        }

        Point[] eqPoints = new Point[4];
        Size lastSize = new Size(0, 0);
    }
}
