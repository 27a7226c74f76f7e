/*
 * Runs the page buttons, the UDF button page, panel layout, startup and shutdown of the
 * sixteen-fader surface form. Page and UDF buttons do nothing while surfaceLocked is set.
 * Otherwise they switch fader or layer modes, or fill arrBtnUDF with a page of actions. Each
 * action is kept as a button Tag such as "tap:0" or "geq:3"; btnUDF_Click passes it to execUDF,
 * which splits off the numeric argument and dispatches on the action name. Tap tempo keeps
 * per-effect timestamps and counts in tapStart, tapLast and tapCount, measured against
 * animationTimer, and tapMakeBlink redraws the matching buttons on the UI thread. Resize handlers
 * lay out button grids with fonts from FontFit; Load starts the UI timer, and FormClosing saves
 * window state and shuts the engine down.
 */
using AirControls;
using DordeTec.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DordeTec
{
    public partial class frmSurface16 : Form
    {
        /// <summary>
        /// Restores the home page. Each buttonsHome entry is split on splitChar into at most two
        /// parts, a label and a Tag. An entry with no separator leaves btns with one element, so
        /// reading btns[1] throws and the exception is logged below. Afterwards it forces FOH fader
        /// mode, and changes the layer only if it is not already FOH.
        /// </summary>
        private void btnPageHome_Click(object sender, EventArgs e)
        {
            try
            {
                if (surfaceLocked) { return; }
                lblPanelHome.Text = "";
                for (int i = 0; i < 16; i++)
                {
                    string[] btns = buttonsHome[i].Split(splitChar, 2);
                    arrBtnUDF[i].Text = btns[0];
                    arrBtnUDF[i].Tag = btns[1];
                    // Setting the LED colour to the button's own back colour means no separate LED
                    // state shows on the home page.
                    arrBtnUDF[i].LEDColor = arrBtnUDF[i].BackColor;
                }
                UDFPage = "Home";
                syncUDFState();
                switchFaderMode(FaderModes.FOH);
                if (layerMode != LayerModes.FOH)
                {
                    switchLayerMode(LayerModes.FOH);
                }
            }
            catch (Exception ex)
            {
                logError("HomeClick()", "UI", ex.ToString());
            }
        }
        /// <summary>
        /// A first press switches to the Master layer; pressing again while already on Master
        /// leaves the layer alone and returns the faders to FOH mode.
        /// </summary>
        private void btnPageMaster_Click(object sender, EventArgs e)
        {
            try
            {
                if (surfaceLocked) { return; }
                if (layerMode != LayerModes.Master)
                {
                    switchLayerMode(LayerModes.Master);
                }
                else
                {
                    switchFaderMode(FaderModes.FOH);
                }
            }
            catch (Exception ex)
            {
                logError("MasterLayerClick()", "UI", ex.ToString());
            }
        }
        /// <summary>
        /// Works the same way as the Master page button, but for the Custom layer.
        /// </summary>
        private void btnPageCustom_Click(object sender, EventArgs e)
        {
            try
            {
                if (surfaceLocked) { return; }
                if (layerMode != LayerModes.Custom)
                {
                    switchLayerMode(LayerModes.Custom);
                }
                else
                {
                    switchFaderMode(FaderModes.FOH);
                }
            }
            catch (Exception ex)
            {
                logError("CustomLayerClick()", "UI", ex.ToString());
            }
        }
        /// <summary>
        /// Lays the AirButton children out in two columns of eight rows (arrlength 16 / 2).
        /// Example: a 300x438 panel gives btnwide (300-14)/2 = 143 and btnheight (438-38)/8 = 50.
        /// The button at index 3 then gets Left round(1*143)+10 = 153, Top round(1*50)+22 = 72 and
        /// size 139x46. Controls that are not AirButtons are skipped and do not advance i.
        /// </summary>
        private void panelSends_Resize(object sender, EventArgs e)
        {
            try
            {
                decimal btnheight = 0;
                int arrlength = 16;
                decimal btnwide = (panelSends.Width - 10 - 4) / 2m;
                btnheight = (panelSends.Height - 30 - 8) / (arrlength / 2m);

                // The font is fitted to a two-line sample string, at most 20pt, inside the cell
                // minus padding. The sub font is three quarters of that size.
                System.Drawing.Font fnt = FontFit("Arial", FontStyle.Bold, "(NO PATCH)\nOOOOOOOO", (int)btnwide - 5, (int)btnheight - 8, 20f);
                System.Drawing.Font fntSub = new System.Drawing.Font("Arial", fnt.Size * 0.75f);
                int i = 0;
                foreach (Control ctl in panelSends.Controls)
                {
                    if (ctl is AirButton)
                    {
                        ctl.Font = fnt;
                        ((AirButton)ctl).SubFont = fntSub;
                        ctl.Width = (int)Math.Round(btnwide) - 2 - 2;
                        ctl.Height = (int)Math.Round(btnheight) - 2 - 2;
                        ctl.Left = (int)Math.Round((i % 2) * btnwide) + 10;
                        // i / 2 is integer division, so each pair of buttons shares a row before
                        // the row is multiplied by the decimal height.
                        ctl.Top = (int)Math.Round((i / 2) * btnheight) + 22;
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                logError("panelSends_Resize()", "UI", ex.ToString());
            }
        }
        /// <summary>
        /// Toggles the SOF fader mode: pressing while already in SOF returns to FOH.
        /// </summary>
        private void btnPageSOF_Click(object sender, EventArgs e)
        {
            try
            {
                if (surfaceLocked) { return; }
                if (faderMode == FaderModes.SOF)
                {
                    switchFaderMode(FaderModes.FOH);
                }
                else
                {
                    switchFaderMode(FaderModes.SOF);
                }
            }
            catch (Exception ex)
            {
                logError("PageSOFClick()", "UI", ex.ToString());
            }
        }
        /// <summary>
        /// Toggles the MOF fader mode the same way as the SOF button.
        /// </summary>
        private void btnPageMOF_Click(object sender, EventArgs e)
        {
            try
            {
                if (surfaceLocked) { return; }
                if (faderMode == FaderModes.MOF)
                {
                    switchFaderMode(FaderModes.FOH);
                }
                else
                {
                    switchFaderMode(FaderModes.MOF);
                }
            }
            catch (Exception ex)
            {
                logError("PageMOFClick()", "UI", ex.ToString());
            }
        }
        /// <summary>
        /// Uses the same two-column, eight-row grid and font fitting as the sends panel, applied to
        /// panelUDF.
        /// </summary>
        private void panelUDF_Resize(object sender, EventArgs e)
        {
            try
            {
                decimal btnheight = 0;
                int arrlength = 16;
                decimal btnwide = (panelUDF.Width - 10 - 4) / 2m;
                btnheight = (panelUDF.Height - 30 - 8) / (arrlength / 2m);

                System.Drawing.Font fnt = FontFit("Arial", FontStyle.Bold, "(NO PATCH)\nOOOOOOOO", (int)btnwide - 5, (int)btnheight - 8, 20f);
                System.Drawing.Font fntSub = new System.Drawing.Font("Arial", fnt.Size * 0.75f);
                int i = 0;
                foreach (Control ctl in panelUDF.Controls)
                {
                    if (ctl is AirButton)
                    {
                        ctl.Font = fnt;
                        ((AirButton)ctl).SubFont = fntSub;
                        ctl.Width = (int)Math.Round(btnwide) - 2 - 2;
                        ctl.Height = (int)Math.Round(btnheight) - 2 - 2;
                        ctl.Left = (int)Math.Round((i % 2) * btnwide) + 10;
                        ctl.Top = (int)Math.Round((i / 2) * btnheight) + 22;
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                logError("PanelUDFResize()", "UI", ex.ToString());
            }
        }
        /// <summary>
        /// Can be called from any thread. Off the UI thread it queues itself with BeginInvoke and
        /// returns at once without waiting. On the UI thread it updates every UDF button whose Tag
        /// action is "tap" and whose argument equals efx, then records the blink state.
        /// </summary>
        public void tapMakeBlink(int efx, bool isBlink, bool isCounting)
        {
            if (this == null) { return; }
            if (this.InvokeRequired)
            {
                BlinkCallback d = new BlinkCallback(this.tapMakeBlink);
                this.BeginInvoke(d, new Object[] { efx, isBlink, isCounting });
            }
            else
            {
                try
                {
                    foreach (AirButton ctrl in arrBtnUDF)
                    {
                        int tapEFX = 0;
                        string tapAction = "";
                        // The Tag is split into an action and an effect index. A Tag with no
                        // second part leaves tapEFX at 0. A second part that is not numeric makes
                        // int.Parse throw; that ends the loop, and tapBlink is not updated.
                        string[] tapArgs = ctrl.Tag.ToString().Split(splitChar, 2);
                        tapAction = tapArgs[0];
                        if (tapArgs.Length > 1)
                        {
                            tapEFX = int.Parse(tapArgs[1]);
                        }
                        if (tapAction == "tap" && efx == tapEFX)
                        {
                            if (isCounting)
                            {
                                ctrl.BackColor = Settings.Default.c_button_active;
                                ctrl.ForeColor = Settings.Default.c_button_active_fore;
                                // The label adds 5 to the effect index, so index 0 reads "Tap 5".
                                // While counting it also shows the tap count and the current BPM
                                // from MixEngine.EFXData.
                                ctrl.Text = "Tap " + (tapEFX + 5).ToString() + " (" + tapCount[tapEFX] + ")\n" + MixEngine.EFXData[tapEFX].bpm + " bpm";
                            }
                            else
                            {
                                ctrl.BackColor = Settings.Default.c_button_inactive;
                                ctrl.ForeColor = Settings.Default.c_button_inactive_fore;
                                ctrl.Text = "Tap " + (tapEFX + 5).ToString() + "\n" + MixEngine.EFXData[tapEFX].bpm + " bpm";
                            }
                            // The LED shows red while the blink state is on and silver while it is
                            // off.
                            if (isBlink)
                            {
                                ctrl.LEDColor = Color.Red;
                            }
                            else
                            {
                                ctrl.LEDColor = Color.Silver;
                            }
                        }
                    }
                    // execUDF's tap case reads this stored state back, so a tap keeps the LED's
                    // current blink state.
                    tapBlink[efx] = isBlink;
                }
                catch (Exception ex)
                {
                    logDebug("tapMakeBlink: " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// The sender's Tag holds the full action string, argument included. A null Tag throws
        /// here, and the exception is logged.
        /// </summary>
        private void btnUDF_Click(object sender, EventArgs e)
        {
            if (surfaceLocked) { return; }
            try
            {
                string action = ((AirButton)sender).Tag.ToString();
                execUDF(action, (AirButton)sender);
            }
            catch (Exception ex)
            {
                logError("btnUDF_Click()", "UI", ex.ToString());
            }
        }
        /// <summary>
        /// Overload for running an action without a source button.
        /// </summary>
        private void execUDF(string action)
        {
            execUDF(action, null);
        }
        /// <summary>
        /// Runs one UDF action string. Action names that match no case do nothing. Any exception,
        /// including a bad numeric argument, is logged, and the action is skipped.
        /// </summary>
        private void execUDF(string action, AirButton sender)
        {
            int actionFX = 0;
            int n;
            char[] tapSplitChar = new char[] { ':' };

            try
            {
                // The argument is split off only when a colon appears after the first character.
                // For example "tap:2" gives action "tap" and actionFX 2. With no colon, actionFX
                // stays 0.
                if (action.IndexOf(":") > 0)
                {
                    string[] args = action.Split(tapSplitChar, 2);
                    action = args[0];
                    actionFX = int.Parse(args[1]);
                }
                switch (action)
                {
                    case "efx":
                        // Opens a new effect window on each press and selects effect actionFX.
                        frmEFX efx = new frmEFX();
                        efx.Show();
                        efx.ActiveEFX = actionFX;
                        break;
                    case "geq":
                        // Opens a new graphic EQ window on each press, with rack actionFX already
                        // selected before it is shown.
                        frmGraphicEQ geqForm = new frmGraphicEQ();
                        geqForm.ActiveRack = actionFX;
                        geqForm.Show();
                        break;
                    case "tap":
                        // Times are animationTimer ticks converted to seconds with
                        // Stopwatch.Frequency. span is measured from the first tap of the current
                        // sequence; tickSpan is measured from the previous tap.
                        long span = animationTimer.ElapsedTicks - tapStart[actionFX];
                        float timeSpan = (float)span / Stopwatch.Frequency;
                        int tapSpeed = 0;
                        // Math.Round(2.5f) rounds half to even and gives 2, so the gap limit for
                        // the third tap is 2 seconds.
                        int tickWait = (int)Math.Round(2.5f);
                        float tickSpan = (float)(animationTimer.ElapsedTicks - tapLast[actionFX]) / Stopwatch.Frequency;
                        float tickAvg = tickSpan;
                        // Once more than one tap is counted, tickAvg is the mean interval between
                        // the first and last taps. Example: taps from 0 s to 1.5 s with tapCount 4
                        // give 1.5 / 3 = 0.5 s.
                        if (tapCount[actionFX] > 1)
                        {
                            tickAvg = (float)(tapLast[actionFX] - tapStart[actionFX]) / (tapCount[actionFX] - 1) / Stopwatch.Frequency;
                        }
                        // tapLast is updated before the branch, so a tap that restarts the
                        // sequence is still recorded as the latest tap.
                        tapLast[actionFX] = animationTimer.ElapsedTicks;
                        if (tapCount[actionFX] < 1)
                        {
                            // With no taps counted, this tap starts the sequence and no tempo is
                            // computed.
                            tapStart[actionFX] = animationTimer.ElapsedTicks;
                        }
                        else if ((tapCount[actionFX] == 2 && tickSpan > tickWait) || (tapCount[actionFX] >= 2 && tickSpan > (tickAvg * 1.75)))
                        {
                            // Reached when the third tap comes more than 2 s after the second, or
                            // when any later tap comes more than 1.75 times the average interval
                            // after the previous one. The sequence restarts from this tap, and
                            // tapCount becomes 1 after the increment below.
                            tapCount[actionFX] = 0;
                            tapStart[actionFX] = animationTimer.ElapsedTicks;
                        }
                        else
                        {
                            // Tempo is taps-per-span scaled to a minute. Example: a second tap 0.5
                            // s after the first gives 60 / 0.5 * 1 = 120 bpm; a third tap at 1.0 s
                            // gives 60 / 1.0 * 2 = 120 bpm.
                            tapSpeed = (int)Math.Round( 60f / timeSpan * tapCount[actionFX]);
                            // Tempos below 25 bpm are not sent to the effect.
                            if (tapSpeed >= 25)
                            {
                                MixEngine.EFXData[actionFX].setParam("UI", EFX.Pr.BPM, tapSpeed);
                            }
                        }
                        tapCount[actionFX]++;
                        // Redraws the tap buttons in counting colours while keeping the stored
                        // blink state.
                        tapMakeBlink(actionFX, tapBlink[actionFX], true);
                        syncUDFState();
                        break;
                    // Fills the page from buttonsTools. An empty entry blanks both the label and
                    // the Tag; other entries split into a label and a Tag the same way as the home
                    // page.
                    case "tools":
                        lblPanelHome.Text = "Tools";
                        for (n = 0; n < 16; n++)
                        {
                            if (buttonsTools[n] == "")
                            {
                                arrBtnUDF[n].Text = "";
                                arrBtnUDF[n].Tag = "";
                            }
                            else
                            {
                                string[] btns = buttonsTools[n].Split(splitChar, 2);
                                arrBtnUDF[n].Text = btns[0];
                                arrBtnUDF[n].Tag = btns[1];
                            }
                        }
                        syncUDFState();
                        UDFPage = action;
                        break;
                    // Builds the rack page from MixEngine.RackData for racks 0 to 7. Type 1 adds
                    // one GEQ button. Type 2 adds two buttons, A and B, and B uses rack index i +
                    // 8. Example: rack i = 2 of type 2 gives "GEQ 3A" tagged "geq:2" and "GEQ 3B"
                    // tagged "geq:10". The GEQ scan is skipped entirely when Console.type is
                    // O1V96V2.
                    case "rack":
                        lblPanelHome.Text = "Rack";
                        n = 0;
                        if (Console.type != ConsoleTypes.O1V96V2)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                if (MixEngine.RackData[i].Type == 1)
                                {
                                    arrBtnUDF[n].Text = "GEQ " + (i + 1) + "\n" + MixEngine.getParamStr(i, MixEngine.Pr.RackSource, 0);
                                    arrBtnUDF[n].Tag = "geq:" + i;
                                    arrBtnUDF[n].Show();
                                    n++;
                                }
                                else if (MixEngine.RackData[i].Type == 2)
                                {
                                    arrBtnUDF[n].Text = "GEQ " + (i + 1) + "A" + "\n" + MixEngine.getParamStr(i, MixEngine.Pr.RackSource, 0);
                                    arrBtnUDF[n].Tag = "geq:" + i;
                                    arrBtnUDF[n].Show();
                                    n++;
                                    arrBtnUDF[n].Text = "GEQ " + (i + 1) + "B" + "\n" + MixEngine.getParamStr(i + 8, MixEngine.Pr.RackSource, 0);
                                    arrBtnUDF[n].Tag = "geq:" + (i + 8);
                                    arrBtnUDF[n].Show();
                                    n++;
                                }
                            }
                        }
                        // Every button after the last GEQ entry is blanked and hidden.
                        for (int i = n; i < arrBtnUDF.Count; i++)
                        {
                            arrBtnUDF[i].Text = "";
                            arrBtnUDF[i].Tag = "";
                            arrBtnUDF[i].Hide();
                        }
                        if (Console.type != ConsoleTypes.O1V96V2)
                        {
                            // The last four buttons are then set to Tap 5 to Tap 8, tagged "tap:0"
                            // to "tap:3". These overwrite any GEQ entry placed there.
                            for (n = 0; n < 4; n++)
                            {
                                arrBtnUDF[arrBtnUDF.Count - (4 - n)].Text = "Tap " + (n + 5);
                                arrBtnUDF[arrBtnUDF.Count - (4 - n)].Tag = "tap:" + (n);
                                arrBtnUDF[arrBtnUDF.Count - (4 - n)].Show();
                            }
                        }
                        syncUDFState();
                        UDFPage = action;
                        break;
                    case "meters":
                        // Toggles meter display on every fader. Meters are refreshed only when
                        // they are turned on.
                        showMeter = !showMeter;
                        for (n = 0; n < arrFaders.Count; n++)
                        {
                            arrFaders[n].ShowMeter = showMeter;
                        }
                        if (showMeter) { refreshMeters(); }
                        syncUDFState();
                        break;
                    case "mix":
                        // Pressing the mix that is already shown in SOF mode returns to FOH. Any
                        // other mix selects that SOF page and enters SOF mode.
                        if (faderMode == FaderModes.SOF && SOFPage == actionFX)
                        {
                            switchFaderMode(FaderModes.FOH);
                        }
                        else
                        {
                            SOFPage = actionFX;
                            switchFaderMode(FaderModes.SOF);
                        }
                        syncUDFState();
                        break;
                    case "matrix":
                        // Same toggle as the mix action, but for matrix pages in MOF mode.
                        if (faderMode == FaderModes.MOF && MOFPage == actionFX)
                        {
                            switchFaderMode(FaderModes.FOH);
                        }
                        else
                        {
                            MOFPage = actionFX;
                            switchFaderMode(FaderModes.MOF);
                        }
                        syncUDFState();
                        break;
                    case "sync":
                        // Only sets the engine's connection phase to PreSync; nothing else happens
                        // here.
                        MixEngine.connPhase = ConnectionPhase.PreSync;
                        break;
                    case "mutegroup":
                        // Toggles the MuteMaster value of group actionFX. Any current value other
                        // than 1 is treated as off and set to 1.
                        if (MixEngine.getParam(actionFX, MixEngine.Pr.MuteMaster, 0) == 1)
                        {
                            MixEngine.setParam("UI", actionFX, MixEngine.Pr.MuteMaster, 0, 0);
                        }
                        else
                        {
                            MixEngine.setParam("UI", actionFX, MixEngine.Pr.MuteMaster, 0, 1);
                        }
                        syncUDFState();
                        break;
                    case "lamp":
                        // The first press drives the lamp to 100 if Console.Lamp is under 50,
                        // otherwise to 0, and sets LampToggle. The next press sends Console.Lamp
                        // again and clears the toggle. Example: with Lamp at 30, presses send 100,
                        // then 30.
                        if (Console.LampToggle)
                        {
                            MixEngine.setParam("Lamp", 0, Console.Lamp);
                            Console.LampToggle = false;
                        }
                        else
                        {
                            if (Console.Lamp < 50)
                            {
                                MixEngine.setParam("Lamp", 0, 100);
                            }
                            else
                            {
                                MixEngine.setParam("Lamp", 0, 0);
                            }
                            Console.LampToggle = true;
                        }
                        syncUDFState();
                        break;
                    case "bounce":
                        frmBounce bounceForm = new frmBounce();
                        bounceForm.Show();
                        break;
                    case "ha":
                        switchFaderMode(FaderModes.HA);
                        break;
                    case "pan":
                        switchFaderMode(FaderModes.Pan);
                        break;
                    case "outportatt":
                        switchFaderMode(FaderModes.OutportAtt);
                        break;
                    case "outportdelay":
                        switchFaderMode(FaderModes.OutportDelay);
                        break;
                    case "nextscene":
                        // After confirmation, scans upward from the scene after sceneNum to
                        // sceneHigh and recalls the first valid scene. Setting n to 999 ends the
                        // loop. If no valid scene is found, nothing is recalled.
                        if (frmConfirm.askQuestion("This will overwrite current mix.\nLoad New Scene?", "Confirm Scene", this) == DialogResult.Yes)
                        {
                            for (n = Console.sceneNum + 1; n <= Console.sceneHigh; n++)
                            {
                                if (MixEngine.sceneData[n].isValid)
                                {
                                    MixEngine.setParam("RecallScene", n, 0);
                                    n = 999;
                                }
                            }
                        }
                        break;
                    case "prevscene":
                        // Scans downward from the scene before sceneNum to 0 and recalls the first
                        // valid scene. Setting n to -1 ends the loop.
                        if (frmConfirm.askQuestion("This will overwrite current mix.\nLoad New Scene?", "Confirm Scene", this) == DialogResult.Yes)
                        {
                            for (n = Console.sceneNum - 1; n >= 0; n--)
                            {
                                if (MixEngine.sceneData[n].isValid)
                                {
                                    MixEngine.setParam("RecallScene", n, 0);
                                    n = -1;
                                }
                            }
                        }
                        break;
                    case "loadscene":
                        // A single frmSceneH window is reused while it exists and is not disposed.
                        // Otherwise a new one is created before the mode is set.
                        if (frmSceneH == null || frmSceneH.IsDisposed)
                        {
                            frmSceneH = new frmScene();
                            frmSceneH.setMode("LoadScene");
                            frmSceneH.Show();
                        }
                        else
                        {
                            frmSceneH.setMode("LoadScene");
                            frmSceneH.Show();
                            frmSceneH.Activate();
                        }
                        break;
                    case "savescene":
                        // Uses the same reuse logic as loadscene, but opens the window in
                        // SaveScene mode.
                        if (frmSceneH == null || frmSceneH.IsDisposed)
                        {
                            frmSceneH = new frmScene();
                            frmSceneH.setMode("SaveScene");
                            frmSceneH.Show();
                        }
                        else
                        {
                            frmSceneH.setMode("SaveScene");
                            frmSceneH.Show();
                            frmSceneH.Activate();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                logError("UDFClick()", "UI", ex.ToString());
            }
        }
        /// <summary>
        /// Highlights btnPageUDF while panelUDF is visible and clears the highlight when it is
        /// hidden.
        /// </summary>
        private void panelUDF_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (panelUDF.Visible)
                {
                    btnPageUDF.BackColor = Settings.Default.c_button_active;
                    btnPageUDF.ForeColor = Settings.Default.c_button_active_fore;
                }
                else
                {
                    btnPageUDF.BackColor = Settings.Default.c_button_inactive;
                    btnPageUDF.ForeColor = Settings.Default.c_button_inactive_fore;
                }
            }
            catch (Exception ex)
            {
                logError("PanelUDF_VisibleChanged()", "UI", ex.ToString());
            }
        }
        /// <summary>
        /// Returns the largest font that fits thisText inside thisWide by thisHigh, measured with
        /// the form's Graphics. It steps down from maxSize by 0.5. Example: maxSize 20 tries 20,
        /// 19.5, … down to 4.5, then returns 4pt without measuring. On an exception it logs and
        /// returns Arial 12 whatever name was asked for. The caller owns the returned font.
        /// </summary>
        private System.Drawing.Font FontFit(string fontName, System.Drawing.FontStyle fontStyle, string thisText, int thisWide, int thisHigh, float maxSize)
        {
            try
            {
                using System.Drawing.Graphics myGraphics = this.CreateGraphics();
                System.Drawing.SizeF myTextSize;

                for (; maxSize > 4f; maxSize -= 0.5f)
                {
                    System.Drawing.Font newFont = new System.Drawing.Font(fontName, maxSize, fontStyle);
                    myTextSize = myGraphics.MeasureString(thisText, newFont);
                    if (myTextSize.Width <= thisWide && myTextSize.Height <= thisHigh)
                    {
                        return newFont;
                    }
                    // Each font that does not fit is disposed before the next, smaller size is
                    // tried.
                    newFont.Dispose();
                }
                return new System.Drawing.Font(fontName, 4f, fontStyle);
            }
            catch (Exception ex)
            {
                logError("FontFit()", "UI", ex.ToString());
                return new System.Drawing.Font("Arial", 12);
            }
        }
        /// <summary>
        /// Places the AirButtons in a single row. The usable width is divided by the count of all
        /// child controls, not just AirButtons. Example: a 440-wide panel with 4 controls gives
        /// btnwide 100, so button i sits at Left 100*i + 20 with width 98. A panel 100 high gives
        /// buttons 64 high at Top 18.
        /// </summary>
        private void panelTopR_Resize(object sender, EventArgs e)
        {
            try
            {
                int iRows = 1;
                decimal btnheight = (panelTopR.Height - 4 - 32) / iRows;
                decimal btnwide = (panelTopR.Width - 40m) / panelTopR.Controls.Count;

                // The font is sized to fit the two-line sample "CONNECT\nME", with 4 pixels of
                // padding each way.
                System.Drawing.Font fnt = FontFit("Arial", FontStyle.Bold, "CONNECT\nME", (int)btnwide - 4, (int)btnheight - 4, 20f);
                System.Drawing.Font fntSub = new System.Drawing.Font("Arial", fnt.Size * 0.75f);
                int i = 0;
                foreach (Control ctl in panelTopR.Controls)
                {
                    if (ctl is AirButton)
                    {
                        ctl.Font = fnt;
                        ((AirButton)ctl).SubFont = fntSub;
                        ctl.Top = 18;
                        ctl.Height = (int)btnheight;
                        ctl.Width = (int)Math.Round(btnwide - 2);
                        ctl.Left = (int)Math.Round(btnwide * i + 20);
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                logError("PanelTopRResize()", "UI", ex.ToString());
            }
        }
        private void frmSurface16_Load(object sender, EventArgs e)
        {
            try
            {
                // The log upload has its own try blocks, so a failure there does not stop the UI
                // timer from starting or the auto-connect.
                try
                {
                    if (Settings.Default.submitMetrics)
                    {
                        // When submitMetrics is set, this makes sure the application-data
                        // subfolder exists. If a Conn.Log file exists there, it POSTs the file
                        // through MyWebClient with a 1-second timeout. The file is deleted only if
                        // the upload returns without an exception.
                        string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        dataFolder += "\\DordeTec";
                        if (!System.IO.Directory.Exists(dataFolder))
                        {
                            System.IO.Directory.CreateDirectory(dataFolder);
                        }
                        String logPath = dataFolder + "\\Conn.Log";
                        try
                        {
                            if (System.IO.File.Exists(logPath))
                            {
                                using (MyWebClient client = new MyWebClient())
                                {
                                    client.timeOutSec = 1;
                                    client.UploadFile("http://www.surface-metrics.example/data/recvmetrics.php", "POST", logPath);
                                }
                                System.IO.File.Delete(logPath);
                            }
                        }
                        catch(Exception ex)
                        {
                            MixEngine.logDebug(1, "Metrics skipped: " + ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MixEngine.logDebug(1, "Metrics file problem: " + ex.ToString());
                }
                
                // The timer calls tickUI every 50 ms, starting after 50 ms, on thread-pool threads
                // rather than the UI thread.
                threadTimer = new System.Threading.Timer(tickUI, "tick", 50, 50);

                if (Settings.Default.autoConnect)
                {
                    // Auto-connect calls the connect handler directly, passing null event args.
                    btnConnect_Click(btnConnect, null);
                }
            }
            catch (Exception ex)
            {
                logError("Form16Load()", "UI", ex.ToString());
            }
        }
        private void pictureLogo_DoubleClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// A double click clears all entries from the log list.
        /// </summary>
        private void lbLog_DoubleClick(object sender, EventArgs e)
        {
            this.lbLog.Items.Clear();
        }
        /// <summary>
        /// Each selection change copies the selected entry's text to the clipboard. Exceptions are
        /// shown in a message box rather than logged.
        /// </summary>
        private void lbLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                String text = lbLog.SelectedItem.ToString();
                Clipboard.SetText(text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Asks for confirmation only when no global shutdown is under way and confirmExit is set.
        /// While the surface is locked, the close is cancelled silently. After that it marks the
        /// shutdown, saves the window state, disconnects if connected, and signals termination.
        /// </summary>
        private void frmSurface16_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!isGlobalShutdown && Settings.Default.confirmExit)
                {
                    if (surfaceLocked) { e.Cancel = true; return; }
                    if (frmConfirm.askQuestion("Exit DordeTec?", "Confirm Exit", this) == DialogResult.No) { e.Cancel = true; return; }
                }

                isGlobalShutdown = true;
                // A borderless window is stored as "Fullscreen" instead of its WindowState, and
                // the page is reset to 0.
                thisWin.WindowState = FormBorderStyle == FormBorderStyle.None ? "Fullscreen" : WindowState.ToString();
                thisWin.Page = 0;

                // The window state is stored into the settings before they are saved.
                Settings.Default.windowMain = WindowStatic.Store(thisWin);

                Settings.Default.Save();
                if (MixEngine.connStatus != ConnectionStatus.Disconnected)
                {
                    // Meter streaming is stopped, and the code waits 100 ms before disconnecting.
                    // The connect button then goes back to its disconnected label.
                    MixEngine.reqParam("StopMeter", 0, 0);
                    System.Threading.Thread.Sleep(100);
                    MixEngine.logDebug("Stopping SingleThread...");
                    MixEngine.disconnectConsole();
                    btnConnect.Text = "Connect";
                    btnConnect.BackText = "";
                }
                // Sets MixEngine.termFlag, then disposes the UI timer and pauses 100 ms.
                MixEngine.termFlag.Set();
                threadTimer.Dispose();
                System.Threading.Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                logError("ExitClick()", "UI", ex.ToString());
            }
            // Runs after the try block even when a step above threw, but not when the close was
            // cancelled by one of the early returns.
            MixEngine.logClose();
        }
        /// <summary>
        /// Opens the keyboard window to edit the SceneName property for the current scene number.
        /// </summary>
        private void panelLCD_Click(object sender, EventArgs e)
        {
            try
            {
                frmKeyboard kForm = new frmKeyboard();
                kForm.setProperty("SceneName", Console.sceneNum);
                kForm.Show();
            }
            catch (Exception ex)
            {
                logError("LCD_Click()", "UI", ex.ToString());
            }
        }
        private void pictureLogo_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Only clears the Home button highlight when the panel is hidden; the visible case does
        /// nothing here.
        /// </summary>
        private void panelHome_VisibleChanged(object sender, EventArgs e)
        {
            if (!panelHome.Visible)
            {
                btnPageHome.BackColor = Settings.Default.c_button_inactive;
                btnPageHome.ForeColor = Settings.Default.c_button_inactive_fore;
            }
        }
        /// <summary>
        /// Records the window position only in the normal state, only when not fullscreen, and only
        /// once thisWin.Ready is set. Maximised or minimised positions therefore never overwrite
        /// the stored location.
        /// </summary>
        private void frmSurface16_LocationChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal && thisWin.WindowState != "Fullscreen" && thisWin.Ready)
            {
                thisWin.WindowPos = this.Location;
            }
        }
        /// <summary>
        /// Disposes the components container when disposing, then lets the base Form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
