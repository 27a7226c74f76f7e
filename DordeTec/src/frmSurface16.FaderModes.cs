/*
 * Reconfigures the fader strips, page buttons and layer selection of the surface when a new fader
 * mode is chosen. Each case first sets the page-button colours, then rewrites every fader's range,
 * value type, knob, tail and flag, treating the last masterSection.Count entries of arrFaders as
 * the master section, and stores the new value in faderMode. The channel-style modes then either
 * keep the current layerMode or call switchLayerMode. The two output-port modes instead set
 * layerMode themselves and fill panelLayer with one button per bank of output ports, hiding the
 * rest. Every path ends with syncUDFState and updateUI, which run only after all fields above have
 * been changed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AirControls;

using Sanford.Multimedia;
using Microsoft.Win32.SafeHandles;
using System.Management;
using ProtoBuf;
using System.Net.Sockets;

using DordeTec.Properties;

using System.Linq;

using Color = System.Drawing.Color;

namespace DordeTec {
    public partial class frmSurface16 : Form {

        /// <summary>
        /// Applies newMode to the shared fields faderMode and layerMode, to every entry of
        /// arrFaders and to the page buttons. A value that matches no case changes none of these
        /// and only reaches the two refresh calls at the end.
        /// </summary>
        private void switchFaderMode(FaderModes newMode) {
            // Read once, but only the OutportAtt and OutportDelay cases use it, both as the number
            // of faders given a port parameter and as the step between port banks in panelLayer.
            int maxFaders = Settings.Default.faderCount;

            switch (newMode) {
                // Front-of-house mode: all page buttons for SOF, MOF, HA and Pan go dark, and
                // every fader becomes a plain 0 to 1023 fader without a knob.
                case FaderModes.FOH:
                    btnPageSOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageSOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageMOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageMOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageHA.BackColor = Settings.Default.c_button_inactive;
                    btnPageHA.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPagePan.BackColor = Settings.Default.c_button_inactive;
                    btnPagePan.ForeColor = Settings.Default.c_button_inactive_fore;
                    // Indexes below arrFaders.Count - masterSection.Count are channel strips and
                    // the rest are the master tail. For example, with 20 faders and 4 masters,
                    // indexes 0 to 15 get "Channel" and 16 to 19 get "Master".
                    for (int i = 0; i < arrFaders.Count; i++) {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 1023;
                        arrFaders[i].ValueType = "fader";
                        // KnobColor is not touched in this case, so it keeps whatever an earlier
                        // mode set.
                        arrFaders[i].ShowKnob = false;
                        arrFaders[i].FaderTails = true;
                        if (i < arrFaders.Count - masterSection.Count)
                        {
                            arrFaders[i].Flag = "Channel";
                        }
                        else
                        {
                            arrFaders[i].Flag = "Master";
                        }
                    }
                    // faderMode is stored before any layer switch, so switchLayerMode runs with
                    // the new mode already in place.
                    faderMode = FaderModes.FOH;

                    // The current layer is kept when it is FOH, Master or Custom. Any other layer,
                    // such as DCA or the OutportAtt and OutportDelay layers set further down,
                    // falls back to FOH.
                    if (layerMode == LayerModes.FOH)
                    {
                        //do nothing
                    }
                    else if (layerMode == LayerModes.Master)
                    {
                        //do nothing
                    }
                    else if (layerMode == LayerModes.Custom)
                    {
                        //do nothing
                    }
                    else
                    {
                         switchLayerMode(LayerModes.FOH);
                    }
                    break;

                // Same fader setup as FOH, but channel strips are flagged "DCA" and the layer is
                // forced to DCA unless it already is.
                case FaderModes.DCA:
                    btnPageSOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageSOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageMOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageMOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageHA.BackColor = Settings.Default.c_button_inactive;
                    btnPageHA.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPagePan.BackColor = Settings.Default.c_button_inactive;
                    btnPagePan.ForeColor = Settings.Default.c_button_inactive_fore;
                    for (int i = 0; i < arrFaders.Count; i++) {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 1023;
                        arrFaders[i].ValueType = "fader";
                        arrFaders[i].ShowKnob = false;
                        arrFaders[i].FaderTails = true;
                        if (i < arrFaders.Count - masterSection.Count)
                        {
                            arrFaders[i].Flag = "DCA";
                        }
                        else
                        {
                            arrFaders[i].Flag = "Master";
                        }
                    }
                    faderMode = FaderModes.DCA;
                    // Unlike the other channel-style modes, DCA accepts no other layer. Even FOH,
                    // Master and Custom are replaced.
                    if (layerMode != LayerModes.DCA)
                    {
                        switchLayerMode(LayerModes.DCA);
                    }
                    break;

                // Only the HA page button is lit. Channel strips become knobs from 0 to 72 with
                // value type "ha". A second loop resets the master tail to normal fader settings,
                // so masters keep working as faders.
                case FaderModes.HA:
                    btnPageSOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageSOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageMOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageMOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageHA.BackColor = Settings.Default.c_button_active;
                    btnPageHA.ForeColor = Settings.Default.c_button_active_fore;
                    btnPagePan.BackColor = Settings.Default.c_button_inactive;
                    btnPagePan.ForeColor = Settings.Default.c_button_inactive_fore;
                    // This loop stops at the first master index, so the master tail never receives
                    // the HA flag or range.
                    for (int i = 0; i < arrFaders.Count - masterSection.Count; i++) {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 72;
                        arrFaders[i].KnobColor = "White";
                        arrFaders[i].ValueType = "ha";
                        arrFaders[i].ShowKnob = true;
                        arrFaders[i].FaderTails = true;
                        arrFaders[i].Flag = "HA";
                    }
                    for (int i = arrFaders.Count - masterSection.Count; i < arrFaders.Count; i++) {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 1023;
                        arrFaders[i].ValueType = "fader";
                        arrFaders[i].ShowKnob = false;
                        arrFaders[i].FaderTails = true;
                        arrFaders[i].Flag = "Master";
                    }
                    faderMode = FaderModes.HA;
                    // Unlike FOH, Pan, SOF and MOF, a Master layer is not kept here. Only FOH and
                    // Custom remain, and any other layer switches to FOH.
                    if (layerMode == LayerModes.FOH)
                    {
                        //do nothing
                    }
                    else if (layerMode == LayerModes.Custom)
                    {
                        //do nothing
                    }
                    else
                    {
                        switchLayerMode(LayerModes.FOH);
                    }
                    break;

                // Only the Pan page button is lit. Channel strips get a symmetric range of -63 to
                // 63, a red knob and tails turned off. The master tail is again reset to standard
                // fader settings.
                case FaderModes.Pan:
                    btnPageSOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageSOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageMOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageMOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageHA.BackColor = Settings.Default.c_button_inactive;
                    btnPageHA.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPagePan.BackColor = Settings.Default.c_button_active;
                    btnPagePan.ForeColor = Settings.Default.c_button_active_fore;
                    for (int i = 0; i < arrFaders.Count - masterSection.Count; i++)
                    {
                        arrFaders[i].Minimum = -63;
                        arrFaders[i].Maximum = 63;
                        arrFaders[i].KnobColor = "Red";
                        arrFaders[i].ValueType = "pan";
                        arrFaders[i].ShowKnob = true;
                        arrFaders[i].FaderTails = false;
                        arrFaders[i].Flag = "Pan";
                    }
                    for (int i = arrFaders.Count - masterSection.Count; i < arrFaders.Count; i++)
                    {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 1023;
                        arrFaders[i].ValueType = "fader";
                        arrFaders[i].ShowKnob = false;
                        arrFaders[i].FaderTails = true;
                        arrFaders[i].Flag = "Master";
                    }
                    faderMode = FaderModes.Pan;
                    if (layerMode == LayerModes.FOH)
                    {
                        //do nothing
                    }
                    else if (layerMode == LayerModes.Master)
                    {
                        //do nothing
                    }
                    else if (layerMode == LayerModes.Custom)
                    {
                        //do nothing
                    }
                    else
                    {
                        switchLayerMode(LayerModes.FOH);
                    }
                    break;

                // Both output-port modes darken all eight page buttons, including Home, Master,
                // Custom and DCA, whereas the other cases only touch SOF, MOF, HA and Pan.
                case FaderModes.OutportAtt:
                    btnPageSOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageSOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageMOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageMOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageHA.BackColor = Settings.Default.c_button_inactive;
                    btnPageHA.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPagePan.BackColor = Settings.Default.c_button_inactive;
                    btnPagePan.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageHome.BackColor = Settings.Default.c_button_inactive;
                    btnPageHome.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageMaster.BackColor = Settings.Default.c_button_inactive;
                    btnPageMaster.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageCustom.BackColor = Settings.Default.c_button_inactive;
                    btnPageCustom.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageDCA.BackColor = Settings.Default.c_button_inactive;
                    btnPageDCA.ForeColor = Settings.Default.c_button_inactive_fore;

                    // This loop runs up to maxFaders rather than stopping at the master tail.
                    // maxFaders must not exceed arrFaders.Count. Because the master loop runs
                    // afterwards, its settings win for any index both loops cover.
                    for (int i = 0; i < maxFaders; i++) {
                        arrFaders[i].Minimum = -960;
                        arrFaders[i].Maximum = 240;
                        arrFaders[i].KnobColor = "White";
                        arrFaders[i].ValueType = "div10";
                        arrFaders[i].ShowKnob = true;
                        arrFaders[i].FaderTails = false;
                        arrFaders[i].Flag = "OutportAtt";
                    }
                    for (int i = arrFaders.Count - masterSection.Count; i < arrFaders.Count; i++) {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 1023;
                        arrFaders[i].ValueType = "fader";
                        arrFaders[i].ShowKnob = false;
                        arrFaders[i].FaderTails = true;
                        arrFaders[i].Flag = "Master";
                    }

                    // layerMode is written directly rather than through switchLayerMode. The
                    // panelLayer buttons for this layer are built right here.
                    layerMode = LayerModes.OutportAtt;
                    faderMode = FaderModes.OutportAtt;

                    // g is the next panelLayer control to fill. The three loops use controls in
                    // order without gaps: omni banks first, then slot banks, then the 2TR button.
                    int g = 0;

                    // One button per bank of maxFaders omni output ports, rounded up. For example,
                    // maxOutOmni 16 and maxFaders 8 give Math.Ceiling(2.0) = 2 buttons, tagged 0
                    // and 8. Each button is labelled with the hardname of the first port in its
                    // bank.
                    for (int x = 0; x < Math.Ceiling(((double)(Console.maxOutOmni)) / maxFaders); x++) {
                        panelLayer.Controls[g].Text = MixEngine.OutPort[x * maxFaders].hardname;
                        ((AirControls.AirButton)panelLayer.Controls[g]).BackText = "Port";
                        panelLayer.Controls[g].Show();
                        // Tag holds the index into MixEngine.OutPort of the bank's first port,
                        // stored as an int.
                        panelLayer.Controls[g].Tag = x * maxFaders;
                        g++;
                    }

                    // Slot banks start right after the omni ports, so their tags are offset by
                    // maxOutOmni. Continuing the example with maxOutSlot 12: Math.Ceiling(1.5) = 2
                    // buttons, tagged 16 and 24.
                    for (int x = 0; x < Math.Ceiling(((double)(Console.maxOutSlot)) / maxFaders); x++) {
                        panelLayer.Controls[g].Text = MixEngine.OutPort[(x * maxFaders) + Console.maxOutOmni].hardname;
                        ((AirControls.AirButton)panelLayer.Controls[g]).BackText = "Port";
                        panelLayer.Controls[g].Show();
                        panelLayer.Controls[g].Tag = (x * maxFaders) + Console.maxOutOmni;
                        g++;
                    }


                    // This loop runs once, with x always 0, and adds one fixed 2TR button tagged
                    // just past the last slot port. In the example that is 16 + 12 = 28.
                    for (int x = 0; x < 1; x++) {
                        panelLayer.Controls[g].Text = "2TR";
                        ((AirControls.AirButton)panelLayer.Controls[g]).BackText = "Port";
                        panelLayer.Controls[g].Show();
                        panelLayer.Controls[g].Tag = (x * maxFaders) + Console.maxOutOmni + Console.maxOutSlot;
                        g++;
                    }

                    // Hides every control not used above, including buttons left over from an
                    // earlier layer. panelLayer must hold at least as many controls as the buttons
                    // built above, or the Controls indexer throws.
                    while (g < panelLayer.Controls.Count)
                    {
                        panelLayer.Controls[g++].Hide();
                    }
                    break;

                // Mirrors OutportAtt with a range of 0 to 60000, value type "div100" and flag
                // "OutportDelay". The panelLayer build is identical, with h as the running control
                // index.
                case FaderModes.OutportDelay:
                    btnPageSOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageSOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageMOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageMOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageHA.BackColor = Settings.Default.c_button_inactive;
                    btnPageHA.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPagePan.BackColor = Settings.Default.c_button_inactive;
                    btnPagePan.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageHome.BackColor = Settings.Default.c_button_inactive;
                    btnPageHome.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageMaster.BackColor = Settings.Default.c_button_inactive;
                    btnPageMaster.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageCustom.BackColor = Settings.Default.c_button_inactive;
                    btnPageCustom.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageDCA.BackColor = Settings.Default.c_button_inactive;
                    btnPageDCA.ForeColor = Settings.Default.c_button_inactive_fore;

                    // As in OutportAtt, this runs up to maxFaders, and the master loop that
                    // follows overrides any overlap with the master tail.
                    for (int i = 0; i < maxFaders; i++) {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 60000;
                        arrFaders[i].KnobColor = "White";
                        arrFaders[i].ValueType = "div100";
                        arrFaders[i].ShowKnob = true;
                        arrFaders[i].FaderTails = false;
                        arrFaders[i].Flag = "OutportDelay";
                    }
                    for (int i = arrFaders.Count - masterSection.Count; i < arrFaders.Count; i++) {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 1023;
                        arrFaders[i].ValueType = "fader";
                        arrFaders[i].ShowKnob = false;
                        arrFaders[i].FaderTails = true;
                        arrFaders[i].Flag = "Master";
                    }

                    // layerMode is again set directly, with no call to switchLayerMode.
                    layerMode = LayerModes.OutportDelay;
                    faderMode = FaderModes.OutportDelay;

                    // h is the next panelLayer control to fill, in the same omni, slot, 2TR order
                    // as g above.
                    int h = 0;

                    // Omni banks, rounded up exactly as in the OutportAtt case. Each button's Tag
                    // is the first port index of its bank.
                    for (int x = 0; x < Math.Ceiling(((double)(Console.maxOutOmni)) / maxFaders); x++)
                    {
                        panelLayer.Controls[h].Text = MixEngine.OutPort[x * maxFaders].hardname;
                        ((AirControls.AirButton)panelLayer.Controls[h]).BackText = "Port";
                        panelLayer.Controls[h].Show();
                        panelLayer.Controls[h].Tag = x * maxFaders;
                        h++;
                    }

                    // Slot banks, offset by maxOutSlot past the omni ports, giving the same tags
                    // as in OutportAtt.
                    for (int x = 0; x < Math.Ceiling(((double)(Console.maxOutSlot)) / maxFaders); x++)
                    {
                        panelLayer.Controls[h].Text = MixEngine.OutPort[(x * maxFaders) + Console.maxOutOmni].hardname;
                        ((AirControls.AirButton)panelLayer.Controls[h]).BackText = "Port";
                        panelLayer.Controls[h].Show();
                        panelLayer.Controls[h].Tag = (x * maxFaders) + Console.maxOutOmni;
                        h++;
                    }

                    // The same single 2TR button as in OutportAtt. Setting BackText after Show and
                    // Tag here leaves the final state the same.
                    for (int x = 0; x < 1; x++)
                    {
                        panelLayer.Controls[h].Text = "2TR";
                        panelLayer.Controls[h].Show();
                        panelLayer.Controls[h].Tag = (x * maxFaders) + Console.maxOutOmni + Console.maxOutSlot;
                        ((AirControls.AirButton)panelLayer.Controls[h]).BackText = "Port";
                        h++;
                    }


                    // Hides all unused controls. The same requirement on panelLayer.Controls.Count
                    // applies.
                    while (h < panelLayer.Controls.Count)
                    {
                        panelLayer.Controls[h++].Hide();
                    }
                    break;

                // Sends-on-faders mode: lights SOF, retitles the home panel and relabels the
                // user-defined buttons with mix channel names before setting up the faders.
                case FaderModes.SOF:
                    btnPageSOF.BackColor = Settings.Default.c_button_active;
                    btnPageSOF.ForeColor = Settings.Default.c_button_active_fore;
                    btnPageMOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageMOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageHA.BackColor = Settings.Default.c_button_inactive;
                    btnPageHA.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPagePan.BackColor = Settings.Default.c_button_inactive;
                    btnPagePan.ForeColor = Settings.Default.c_button_inactive_fore;

                    lblPanelHome.Text = "Sends on Faders";

                    // Button i shows the mix channel at chData[i + chOffsetMix], so chData must
                    // extend arrBtnUDF.Count entries past that offset. A name containing "Mx " is
                    // shown as is. Any other name gets the 1-based number on its own line first,
                    // so index 2 named "Vox" shows "3\nVox".
                    for (int i = 0; i < arrBtnUDF.Count; i++) {
                        if (MixEngine.chData[i + MixEngine.chOffsetMix].name.Contains("Mx "))
                        {
                            arrBtnUDF[i].Text = MixEngine.chData[i + MixEngine.chOffsetMix].name;
                        }
                        else
                        {
                            arrBtnUDF[i].Text = (i + 1).ToString() + "\n" + MixEngine.chData[i + MixEngine.chOffsetMix].name;
                        }
                        // The Tag uses the 0-based index, so the button showing "3" carries
                        // "mix:2".
                        arrBtnUDF[i].Tag = "mix:" + i.ToString();
                    }

                    // Faders keep the ordinary 0 to 1023 fader setup. Only the flag of the channel
                    // strips changes to "SOF".
                    for (int i = 0; i < arrFaders.Count; i++) {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 1023;
                        arrFaders[i].ValueType = "fader";
                        arrFaders[i].ShowKnob = false;
                        arrFaders[i].FaderTails = true;
                        if (i < arrFaders.Count - masterSection.Count)
                        {
                            arrFaders[i].Flag = "SOF";
                        }
                        else
                        {
                            arrFaders[i].Flag = "Master";
                        }
                    }
                    faderMode = FaderModes.SOF;

                    // Same layer rule as FOH: FOH, Master and Custom are kept, and anything else
                    // switches to FOH.
                    if (layerMode == LayerModes.FOH)
                    {
                        //do nothing
                    }
                    else if (layerMode == LayerModes.Master)
                    {
                        //do nothing
                    }
                    else if (layerMode == LayerModes.Custom)
                    {
                        //do nothing
                    }
                    else
                    {
                        switchLayerMode(LayerModes.FOH);
                    }
                    break;

                // Matrix-on-faders mode: lights MOF, retitles the home panel and labels the
                // user-defined buttons from the matrix channels.
                case FaderModes.MOF:
                    btnPageSOF.BackColor = Settings.Default.c_button_inactive;
                    btnPageSOF.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPageMOF.BackColor = Settings.Default.c_button_active;
                    btnPageMOF.ForeColor = Settings.Default.c_button_active_fore;
                    btnPageHA.BackColor = Settings.Default.c_button_inactive;
                    btnPageHA.ForeColor = Settings.Default.c_button_inactive_fore;
                    btnPagePan.BackColor = Settings.Default.c_button_inactive;
                    btnPagePan.ForeColor = Settings.Default.c_button_inactive_fore;

                    lblPanelHome.Text = "Matrix on Faders";

                    for (int i = 0; i < arrBtnUDF.Count; i++) {
                        // Only the first eight buttons are mapped to matrix channels, read from
                        // chData at chOffsetMatrix + i. Later buttons get an empty Tag but keep
                        // their previous Text.
                        if (i < 8) {
                            // As in SOF, a name containing "Mt " is shown alone. Otherwise it is
                            // prefixed with the 1-based number and a newline, and the Tag uses
                            // "matrix:" plus the 0-based index.
                            if (MixEngine.chData[i + MixEngine.chOffsetMatrix].name.Contains("Mt "))
                            {
                                arrBtnUDF[i].Text = MixEngine.chData[i + MixEngine.chOffsetMatrix].name;
                            }
                            else
                            {
                                arrBtnUDF[i].Text = (i + 1).ToString() + "\n" + MixEngine.chData[i + MixEngine.chOffsetMatrix].name;
                            }
                            arrBtnUDF[i].Tag = "matrix:" + i.ToString();
                        } else {
                            arrBtnUDF[i].Tag = "";
                        }
                    }

                    // Faders keep the ordinary fader setup, with channel strips flagged "MOF" and
                    // the master tail flagged "Master".
                    for (int i = 0; i < arrFaders.Count; i++) {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 1023;
                        arrFaders[i].ValueType = "fader";
                        arrFaders[i].ShowKnob = false;
                        arrFaders[i].FaderTails = true;
                        if (i < arrFaders.Count - masterSection.Count)
                        {
                            arrFaders[i].Flag = "MOF";
                        }
                        else
                        {
                            arrFaders[i].Flag = "Master";
                        }
                    }
                    faderMode = FaderModes.MOF;

                    // Same layer rule as FOH and SOF: any layer other than FOH, Master or Custom
                    // switches to FOH.
                    if (layerMode == LayerModes.FOH)
                    {
                        //do nothing
                    }
                    else if (layerMode == LayerModes.Master)
                    {
                        //do nothing
                    }
                    else if (layerMode == LayerModes.Custom)
                    {
                        //do nothing
                    }
                    else
                    {
                        switchLayerMode(LayerModes.FOH);
                    }
                    break;
            }
            // Runs after whichever case executed, or after none, so both refresh calls always see
            // the final faderMode, layerMode and fader settings.
            syncUDFState();
            updateUI();
        }
    }
}
