/*
 * Rebuilds the control surface when the fader count or the colour settings change, and also
 * handles a momentary UDF button and the window resize cycle. numFaders_Change recolours open
 * frmChannel windows and this form's panels from the saved settings. It then picks the FOH and
 * master channel lists for the configured console type, grows or shrinks the per-strip control
 * lists to the fader count plus the master section, and recreates the layer buttons. Finally it
 * lays everything out and switches to the FOH view. The lists arrMutes, arrPans, arrPhantom,
 * arrHAs, arrLabels, arrNames, arrInfo, arrFaders and arrCues must stay the same length, because
 * strips are added and removed by a shared index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Net.Sockets;
using System.Windows.Forms;


using Microsoft.Win32;

namespace DordeTec
{
    public partial class frmSurface16 : Form
    {
        /// <summary>
        /// Can be called again after the settings change. It only adds or removes the difference
        /// between the current strip count and the target, so existing strip controls keep their
        /// handlers. Any exception is passed to logError and the method returns without rethrowing.
        /// </summary>
        public void numFaders_Change()
        {
            try
            {
                // Each open channel window re-reads its colours first, so those windows follow the
                // same settings as this form.
                foreach (Form ff in Application.OpenForms)
                {
                    if (ff is frmChannel)
                    {
                        ((frmChannel)ff).setColors();
                    }
                }

                {
                    Color c = Properties.Settings.Default.c_background;    // Background Color
                    BackColor = c;
                    // GetBrightness gives the HSL lightness from 0 to 1. Backgrounds above 0.2
                    // derive the panel colour with factor 0.8, and darker ones with factor 1.5.
                    // For example, a mid-grey with lightness 0.5 takes the 0.8 branch.
                    if (c.GetBrightness() > 0.2)
                    {
                        c = RGBHSL.ModifyBrightness(BackColor, 0.8);
                    }
                    else
                    {
                        c = RGBHSL.ModifyBrightness(BackColor, 1.5);
                    }
                    // All six panels share the one derived colour, not the form's own background.
                    pictureLogo.BackColor = c;
                    panelLayer.BackColor = c;
                    panelLCD.BackColor = c;
                    panelTopR.BackColor = c;
                    panelHome.BackColor = c;
                    panelConsole.BackColor = c;

                    label4.ForeColor = Properties.Settings.Default.c_foreground;
                    label5.ForeColor = Properties.Settings.Default.c_foreground;
                    lblPanelHome.ForeColor = Properties.Settings.Default.c_foreground;

                    // Each AirButton takes its ParentColor from the panel it sits in, and the
                    // top-row buttons are reset to the inactive colours. btnFine is then set back
                    // to the active colours if fineMode is on, so this reset has to come before
                    // that check.
                    foreach (Control b in panelTopR.Controls)
                    {
                        if (b is AirControls.AirButton)
                        {
                            ((AirControls.AirButton)b).ParentColor = panelTopR.BackColor;
                            b.BackColor = Properties.Settings.Default.c_button_inactive;
                            b.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                        }
                    }
                    if (fineMode)
                    {
                        btnFine.BackColor = Properties.Settings.Default.c_button_active;
                        btnFine.ForeColor = Properties.Settings.Default.c_button_active_fore;
                    }

                    foreach (Control b in panelConsole.Controls)
                    {
                        if (b is AirControls.AirButton)
                        {
                            ((AirControls.AirButton)b).ParentColor = panelConsole.BackColor;
                            b.BackColor = Properties.Settings.Default.c_button_inactive;
                            b.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                        }
                    }

                    // Home panel buttons only get a new ParentColor; their back and fore colours
                    // are left as they are.
                    foreach (Control b in panelHome.Controls)
                    {
                        if (b is AirControls.AirButton)
                        {
                            ((AirControls.AirButton)b).ParentColor = panelHome.BackColor;
                        }
                    }

                    // The three layer offsets are set back to 0, so the rebuilt layers start at
                    // their first bank.
                    offsetFOH = 0; // Speeds things up
                    offsetCustom = 0;
                    offsetMaster = 0;

                    // The paint flag stays false while strips are created and positioned. It is
                    // set true again only after the resize pass further down.
                    bAllowPaint = false;

                    if (isDebug) { logDebug("Setting Home Layer for Console Type"); }
                    // ConsoleType decides whether the DCA page button is visible and which fixed
                    // list of channel numbers forms the master layer. Every branch builds layerFOH
                    // the same way. A string that matches no case falls to the default branch.
                    switch (Properties.Settings.Default.ConsoleType)
                    {
                        case "Yamaha LS9-32":
                        case "Yamaha LS9-16":
                            btnPageDCA.Hide();

                            layerFOH.Clear();
                            // layerFOH gets the mono inputs first, capped by the board's input
                            // count minus its stereo inputs and by the maxChannels setting. The
                            // stereo inputs follow, numbered from MixEngine.chOffsetSTIN. For
                            // example, with 40 inputs of which 8 are stereo and maxChannels set to
                            // 24, indices 0 to 23 are added, then chOffsetSTIN to chOffsetSTIN+7.
                            for (int i = 0; (i < (Console.maxInputs - Console.maxSTIN) && (i < Properties.Settings.Default.maxChannels)); i++)
                            {
                                layerFOH.Add(i);
                            }
                            for (int i = MixEngine.chOffsetSTIN; i < (Console.maxSTIN + MixEngine.chOffsetSTIN); i++)
                            {
                                layerFOH.Add(i);
                            }
                            layerMaster.Clear();
                            // layerMaster is replaced by a new list of 28 entries, so any
                            // reference held to the old list does not see these values. The single
                            // -1 entry keeps its place in the order.
                            layerMaster = new List<int>() { 72, 73, 74, 75, 76, 77, 78, 79, 80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, 98, -1, 96, 97 };
                            break;

                        case "Yamaha M7CL-32":
                        case "Yamaha M7CL-48":
                            btnPageDCA.Show();

                            layerFOH.Clear();
                            for (int i = 0; (i < (Console.maxInputs - Console.maxSTIN) && (i < Properties.Settings.Default.maxChannels)); i++)
                            {
                                layerFOH.Add(i);
                            }

                            for (int i = MixEngine.chOffsetSTIN; i < (Console.maxSTIN + MixEngine.chOffsetSTIN); i++)
                            {
                                layerFOH.Add(i);
                            }

                            layerMaster.Clear();
                            layerMaster = new List<int>() { 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79, 82, -1, 80, 81 };
                            break;

                        case "Yamaha 01V96":
                        case "Yamaha 01V96i":
                            btnPageDCA.Hide();

                            layerFOH.Clear();
                            for (int i = 0; (i < (Console.maxInputs - Console.maxSTIN) && (i < Properties.Settings.Default.maxChannels)); i++)
                            {
                                layerFOH.Add(i);
                            }
                            for (int i = MixEngine.chOffsetSTIN; i < (Console.maxSTIN + MixEngine.chOffsetSTIN); i++)
                            {
                                layerFOH.Add(i);
                            }

                            layerMaster.Clear();
                            // This master list has 18 entries and no -1, so it is shorter than the
                            // lists in the other branches.
                            layerMaster = new List<int>() { 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57 };
                            break;


                        // Any type not matched above hides the DCA page button and uses the same
                        // master list as the first case group.
                        default: // Allen & Heath
                            btnPageDCA.Hide();

                            layerFOH.Clear();
                            for (int i = 0; (i < (Console.maxInputs - Console.maxSTIN) && (i < Properties.Settings.Default.maxChannels)); i++)
                            {
                                layerFOH.Add(i);
                            }

                            for (int i = MixEngine.chOffsetSTIN; i < (Console.maxSTIN + MixEngine.chOffsetSTIN); i++)
                            {
                                layerFOH.Add(i);
                            }

                            layerMaster.Clear();
                            layerMaster = new List<int>() { 72, 73, 74, 75, 76, 77, 78, 79, 80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, 98, -1, 96, 97 };
                            break;
                    }

                    #region "Initial Faders"
                    /*****************************************************/
                    /* Faders: Add at runtime due to 16, 24 or 32 faders */
                    /*****************************************************/
                    if (isDebug) { logDebug("Setting Up FaderCount. Current Value: " + Properties.Settings.Default.faderCount.ToString()); }

                    // Temporary Fix - 15.08.19
                    if (Properties.Settings.Default.faderCount <= 0)
                    {
                        // A zero or negative count is replaced with 8 and saved. This keeps
                        // numFaders positive for the divisions in the layer button count below.
                        Properties.Settings.Default.faderCount = 8;
                        Properties.Settings.Default.Save();
                    }

                    int numFaders;
                    numFaders = Properties.Settings.Default.faderCount;

                    if (isDebug) { logDebug("NumFaders is now: " + Properties.Settings.Default.faderCount.ToString()); }


                    // Add Layer Panel to the Faders
                    panelFaders.Controls.Add(panelLayer);

                    // Add faders & Associated Buttons
                    if (isDebug) { logDebug("ArrFaders.Count=" + arrFaders.Count.ToString()); }
                    if (isDebug) { logDebug("Remove Extra Faders"); }
                    // Walks from the last strip down to numFaders + masterSection.Count, so
                    // RemoveAt never shifts an index that is still to be visited. Each control is
                    // taken off panelFaders before it is dropped from its list, which keeps all
                    // nine lists aligned. With 24 strips, 8 faders and a master section of 2,
                    // indices 23 down to 10 are removed, leaving 10 strips.
                    for (int i = (arrFaders.Count - 1); i >= numFaders + masterSection.Count; i--)
                    {
                        if (isDebug) { logDebug("-- Remove Fader: FaderNum=" + i.ToString() + ", arrFaders.Count=" + arrFaders.Count.ToString()); }
                        panelFaders.Controls.Remove(arrMutes[i]);
                        arrMutes.RemoveAt(i);
                        panelFaders.Controls.Remove(arrPans[i]);
                        arrPans.RemoveAt(i);
                        panelFaders.Controls.Remove(arrPhantom[i]);
                        arrPhantom.RemoveAt(i);
                        panelFaders.Controls.Remove(arrHAs[i]);
                        arrHAs.RemoveAt(i);
                        panelFaders.Controls.Remove(arrLabels[i]);
                        arrLabels.RemoveAt(i);
                        panelFaders.Controls.Remove(arrNames[i]);
                        arrNames.RemoveAt(i);
                        panelFaders.Controls.Remove(arrInfo[i]);
                        arrInfo.RemoveAt(i);
                        panelFaders.Controls.Remove(arrFaders[i]);
                        arrFaders.RemoveAt(i);
                        panelFaders.Controls.Remove(arrCues[i]);
                        arrCues.RemoveAt(i);
                    }
                    if (isDebug) { logDebug("Add Additional Faders"); }
                    // Appends strips from the current count up to numFaders + masterSection.Count.
                    // On the first call this builds every strip; on later calls it builds only the
                    // missing ones. Every control of a strip stores the index i in Tag, except the
                    // fader, which holds it in Channel.
                    for (int i = arrFaders.Count; i < numFaders + masterSection.Count; i++)
                    {
                        if (isDebug) { logDebug("-- Add Fader: FaderNum=" + i.ToString() + ", arrFaders.Count=" + arrFaders.Count.ToString()); }
                        #region Mute Buttons
                        AirControls.AirButton btnMute = new AirControls.AirButton();
                        btnMute.ParentColor = panelFaders.BackColor;
                        btnMute.Name = "muteFader" + i.ToString();
                        // Mute, pan, HA, cue and phantom controls on a strip all use TabIndex
                        // 100+i. Faders use 200+i and name boxes use 300+i.
                        btnMute.TabIndex = 100 + i;
                        btnMute.TextAlign = ContentAlignment.MiddleCenter;
                        // The label shows the 1-based strip number, so index 0 reads 1.
                        btnMute.Text = (i + 1).ToString();
                        btnMute.Click += new EventHandler(muteFader_Click);
                        btnMute.Tag = i;
                        panelFaders.Controls.Add(btnMute);
                        arrMutes.Add(btnMute);
                        #endregion

                        #region Pan Knobs
                        AirControls.AirKnob knob = new AirControls.AirKnob();
                        knob.KnobLabel = "";
                        knob.KnobStyle = AirControls.Values.knobStyles.Light;
                        knob.KnobType = AirControls.Values.knobTypes.Rotate300;
                        // Pan runs from -63 to 63 in single steps and starts at 0, the middle of
                        // the range.
                        knob.Maximum = 63;
                        knob.Minimum = -63;
                        knob.FineMode = false;
                        knob.Steps = 1;
                        knob.Value = 0;
                        knob.ValueType = "pan";
                        knob.Name = "panFader" + i.ToString();
                        knob.TabIndex = 100 + i;
                        knob.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(panKnob_KnobChanged);
                        knob.Tag = i;
                        panelFaders.Controls.Add(knob);
                        arrPans.Add(knob);
                        #endregion

                        #region HA Knobs
                        knob = new AirControls.AirKnob();
                        knob.KnobLabel = "";
                        knob.KnobStyle = 0;
                        knob.KnobType = AirControls.Values.knobTypes.Rotate300;
                        // The HA knob runs from 0 to 72 in single steps and starts at 0. Its
                        // KnobStyle is the enum's zero value.
                        knob.Maximum = 72;
                        knob.Minimum = 0;
                        knob.FineMode = false;
                        knob.Steps = 1;
                        knob.Value = 0;
                        knob.ValueType = "ha";
                        knob.Name = "haKnob" + i.ToString();
                        knob.TabIndex = 100 + i;
                        knob.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(haKnob_KnobChanged);
                        knob.Tag = i;
                        panelFaders.Controls.Add(knob);
                        arrHAs.Add(knob);
                        #endregion

                        #region Cue Buttons
                        AirControls.AirButton btnCue = new AirControls.AirButton();
                        btnCue.ParentColor = panelFaders.BackColor;
                        btnCue.Name = "cueFader" + i.ToString();
                        btnCue.TabIndex = 100 + i;
                        btnCue.Font = new Font("Arial", 12.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        btnCue.TextAlign = ContentAlignment.MiddleCenter;
                        btnCue.Text = "Cue";
                        btnCue.Click += new EventHandler(btnCue_Click);
                        btnCue.Tag = i;
                        panelFaders.Controls.Add(btnCue);
                        arrCues.Add(btnCue);
                        #endregion

                        #region Phantom Buttons
                        AirControls.AirButton btnPhantom = new AirControls.AirButton();
                        btnPhantom.ParentColor = panelFaders.BackColor;
                        btnPhantom.Name = "phantomFader" + i.ToString();
                        btnPhantom.TabIndex = 100 + i;
                        btnPhantom.Font = new Font("Arial", 12.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        btnPhantom.TextAlign = ContentAlignment.MiddleCenter;
                        btnPhantom.Text = "+48v";
                        btnPhantom.Click += new EventHandler(phantomButton_Click);
                        btnPhantom.Tag = i;
                        panelFaders.Controls.Add(btnPhantom);
                        arrPhantom.Add(btnPhantom);
                        #endregion

                        #region Faders
                        // The fader range is 0 to 1023. Meter display and fine mode copy the
                        // current showMeter and fineMode fields at the moment the strip is
                        // created.
                        AirControls.DordeTec fader = new AirControls.DordeTec();

                        fader.Name = "dordeTec" + i.ToString();
                        fader.TabIndex = 200 + i;

                        fader.Channel = i;
                        fader.Minimum = 0;
                        fader.Maximum = 1023;
                        fader.ShowKnob = false;
                        fader.FaderColor = "White";

                        fader.ValueType = "fader";
                        fader.MeterType = "full";
                        fader.ShowMeter = showMeter;
                        fader.FineMode = fineMode;
                        fader.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(dordeTec_FaderChanged);

                        panelFaders.Controls.Add(fader);
                        arrFaders.Add(fader);
                        #endregion

                        #region Name Labels
                        // The strip number button starts with the inactive colours from the
                        // settings and raises btnNumber_Click when pressed.
                        AirControls.AirButton lbl;
                        lbl = new AirControls.AirButton();
                        lbl.Name = "lblFader" + i.ToString();
                        lbl.TabIndex = 0;
                        lbl.BackColor = Properties.Settings.Default.c_button_inactive;
                        lbl.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                        lbl.ParentColor = panelFaders.BackColor;
                        lbl.Text = (i + 1).ToString();
                        lbl.Tag = i;
                        lbl.Click += new System.EventHandler(btnNumber_Click);

                        panelFaders.Controls.Add(lbl);
                        arrLabels.Add(lbl);

                        // The info label uses fixed black and white colours, not the colour
                        // settings, so changing the theme leaves it unchanged.
                        AirControls.AirLabel lbl2;
                        lbl2 = new AirControls.AirLabel();
                        lbl2.Name = "lblInfo" + i.ToString();
                        lbl2.TabIndex = 0;
                        lbl2.BackColor = System.Drawing.Color.Black;
                        lbl2.ForeColor = System.Drawing.Color.White;
                        lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        lbl2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                        panelFaders.Controls.Add(lbl2);
                        arrInfo.Add(lbl2);

                        TextBox tb;
                        tb = new TextBox();
                        tb.Name = "nameFader" + i.ToString();
                        tb.BackColor = System.Drawing.Color.Black;
                        tb.BorderStyle = BorderStyle.FixedSingle;
                        tb.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        tb.ForeColor = Color.Lime;
                        tb.TextAlign = HorizontalAlignment.Center;
                        tb.TabIndex = 300 + i;
                        tb.Tag = i;
                        // MaxLength limits the typed channel name by console type: 8 characters
                        // for the first named type, 4 for the second and 6 for every other type.
                        if (Console.type == ConsoleTypes.M7CL)
                        {
                            tb.MaxLength = 8; // 8 characters
                        }
                        else if (Console.type == ConsoleTypes.O1V96V2)
                        {
                            tb.MaxLength = 4; // 4 characters
                        }
                        else
                        {
                            tb.MaxLength = 6;  // 6 characters
                        };
                        tb.TextChanged += new EventHandler(nameFader_TextChanged);

                        panelFaders.Controls.Add(tb);
                        arrNames.Add(tb);

                        #endregion
                    }


                    if (isDebug) { logDebug("ArrFaders.Count=" + arrFaders.Count.ToString()); }
                    #endregion

                    #region "Layers"
                    // Remove Layer Buttons
                    panelLayer.Controls.Clear();

                    if (isDebug) { logDebug("MaxChannels=" + Properties.Settings.Default.maxChannels.ToString()); }
                    //Layer Buttons
                    int numButtons = (int)System.Math.Ceiling((decimal)((Properties.Settings.Default.maxChannels < (Console.maxInputs - Console.maxSTIN) ? // Input can't be bigger than board size
                        Properties.Settings.Default.maxChannels : (Console.maxInputs - Console.maxSTIN)) / (decimal)numFaders));

                    // numButtons counts the banks needed for inputs. The mono inputs (the smaller
                    // of maxChannels and the board inputs minus stereo) are divided by numFaders
                    // and rounded up, and the stereo inputs are counted the same way. For example,
                    // 48 mono inputs, 8 stereo and 16 faders give 3 + 1 = 4.
                    numButtons += (int)System.Math.Ceiling((decimal)Console.maxSTIN / (decimal)numFaders);

                    // numButtons2 rounds the mix and matrix counts up per bank and adds one extra
                    // button. numButtons3 does the same for the omni and slot outputs. With 16
                    // mixes, 8 matrices and 16 faders, numButtons2 is 1 + 1 + 1 = 3.
                    int numButtons2 = (int)System.Math.Ceiling((decimal)(Console.maxMIX / (decimal)numFaders));
                    numButtons2 += (int)System.Math.Ceiling((decimal)(Console.maxMATRIX / (decimal)numFaders));
                    numButtons2++;

                    int numButtons3 = (int)System.Math.Ceiling((decimal)(Console.maxOutOmni / (decimal)numFaders));
                    numButtons3 += (int)System.Math.Ceiling((decimal)(Console.maxOutSlot / (decimal)numFaders));
                    numButtons3++;
                    // The layer panel takes the largest of the three counts, so one row of buttons
                    // is enough for whichever layer type needs the most banks.
                    if (numButtons2 > numButtons)
                        numButtons = numButtons2; // set the number of button to the biggest number required
                    if (numButtons3 > numButtons)
                        numButtons = numButtons3;

                    if (isDebug) { logDebug("Set Up Layer Buttons. numButtons=" + numButtons.ToString()); }
                    // Every button here is created alike, with Tag 0 and width 20. Nothing in this
                    // loop gives them their own text or tag values.
                    for (int i = 0; i < numButtons; i++)
                    {
                        #region Layer Buttons
                        AirControls.AirButton btnLayer = new AirControls.AirButton();
                        btnLayer.Name = "btnLayer" + i.ToString();
                        btnLayer.BackColor = Properties.Settings.Default.c_button_inactive;
                        btnLayer.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                        btnLayer.ParentColor = panelLayer.BackColor;
                        btnLayer.TabIndex = 350 + i;
                        btnLayer.Click += new System.EventHandler(btnLayer_Click);
                        btnLayer.Tag = 0;
                        btnLayer.Width = 20;
                        panelLayer.Controls.Add(btnLayer);
                        #endregion
                    }
                    #endregion

                    // panelHome is made visible before the resize pass runs.
                    panelHome.Show();

                    #region "Sort All the Items"
                    if (isDebug) { logDebug("Call frmSurface16_Resize(Null,Empty) From numFaders_Change()"); }
                    // Calls the Resize handler directly with a null sender, so all strips and
                    // layer buttons are positioned for the current window size. It runs while the
                    // paint flag is still false.
                    frmSurface16_Resize(null, EventArgs.Empty);
                    #endregion

                    bAllowPaint = true;

                    #region "Load Config"
                    if (isDebug) { logDebug("call switchFaderMode(FOH) From numFaders_Change()"); }
                    // After layout, the fader mode and then the layer mode are set to FOH, and
                    // updateUI runs last, in that order.
                    switchFaderMode(FaderModes.FOH);

                    switchLayerMode(LayerModes.FOH);

                    if (isDebug) { logDebug("Call UpdateUI() From numFaders_Change()"); }
                    updateUI();
                    #endregion
                }
            }
            catch (Exception eee)
            {
                // The error is logged with the method label and the UI category. Any changes made
                // before the exception stay in place.
                logError("NumFadersChange()", "UI", eee.ToString());
            }
        }

        private void btnUDF_MouseUp(object sender, MouseEventArgs e)
        {
            // UDF is sent 1 when the button is pressed and 0 when it is released, so it is active
            // only while the mouse button is held down.
            MixEngine.setParam("UDF", 0, 0);
        }

        private void btnUDF_MouseDown(object sender, MouseEventArgs e)
        {
            MixEngine.setParam("UDF", 0, 1);
        }

        /// <summary>
        /// Clears isResizing first, then runs one full layout pass now that the drag has ended.
        /// </summary>
        private void frmSurface16_ResizeEnd(object sender, EventArgs e)
        {
            isResizing = false;
            if (isDebug) { logDebug("Call frmSurface16_Resize(Null,Empty) From Resize_End()"); }
            frmSurface16_Resize(null, EventArgs.Empty);
        }

        private void frmSurface16_ResizeBegin(object sender, EventArgs e)
        {
            // Marks a drag-resize as in progress; isResizing stays true until ResizeEnd clears it.
            isResizing = true;
        }
    }
}
