/*
 * Copies the stored state of the selected channel from MixEngine into the channel form's controls,
 * and keeps those controls current as engine changes arrive. updateUI is the full refresh: it sets
 * values and colours, then shows or hides sections by channel type and console model. It finishes
 * by loading dordeTec1 and lblParam from whichever knob is active. MixEngine_EngineChanged
 * receives change notifications, moves them onto the UI thread, and then either runs updateUI or
 * patches just the mute, preamp gain or phantom controls. Every path reads the shared
 * activeChannel, activeKnob and activeQ fields, so those must be valid before a refresh runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AirControls;

namespace DordeTec
{
    public partial class frmChannel : System.Windows.Forms.Form
    {
        #region " Channel Overrides "
        /// <summary>
        /// Rebuilds the whole form for activeChannel. Values are written first, then the
        /// channel-type switch sets what is visible, then header, EQ band, meters and plot are set.
        /// dordeTec1 is synced last, so it picks up any knob change the switch makes through
        /// airKnob_Click. Every read indexes MixEngine.chData[activeChannel], so activeChannel must
        /// be a valid index when this runs.
        /// </summary>
        private void updateUI()
        {
            #region " Main value update "

            // The fader takes the raw parameter value. How it is shown depends on
            // chanFader.ValueType, which the switch further down sets.
            chanFader.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.Fader);

            // Group mute is tracked apart from the channel's own On switch. The channel counts as
            // group-muted if any of the 8 mute groups that contain it has its master engaged
            // (MuteMaster == 1).
            bool isMuted = false;
            for (int i = 0; i < 8; i++)
            {
                // MuteMaster is read with rack index 0. For example, if the channel is in groups 2
                // and 5 and only group 5's master is 1, isMuted ends up true.
                if (MixEngine.muteGroup[i].members.Contains(activeChannel) && MixEngine.getParam(i, MixEngine.Pr.MuteMaster, 0) == 1)
                {
                    // There is no break, so the loop still visits all 8 groups. The result is the
                    // same either way.
                    isMuted = true;
                }
            }
            // Both the On flag and the group-mute flag go to setMuteColor, which picks the button
            // colour from the two together.
            setMuteColor(chanMute, MixEngine.chData[activeChannel].getParamBool(Channel.Pr.On), isMuted);

            // On the O1V96V2 the knob always shows Pan, even for a paired channel. On other
            // consoles, a Pair value above 0 switches the knob to the Balance parameter.
            if (Console.type == ConsoleTypes.O1V96V2)
            {
                chanPan.KnobLabel = "Pan";
                chanPan.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.Pan);
            }
            else if (MixEngine.chData[activeChannel].getParam(Channel.Pr.Pair) > 0)
            {
                // The knob label changes as well as the value, so the label shows which parameter
                // is being edited.
                chanPan.KnobLabel = "Balance";
                chanPan.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.Balance);
            }
            else
            {
                chanPan.KnobLabel = "Pan";
                chanPan.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.Pan);
            }

            //knobHA helps you figure out what preamp you're adjusting on that patched 64 channel console
            knobHA.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.HA);
            // The label comes from the PatchIn parameter read as a string, not from a fixed text,
            // so it follows the channel's input patch.
            knobHA.KnobLabel = MixEngine.chData[activeChannel].getParamStr(Channel.Pr.PatchIn);

            // Each toggle button below uses the same pattern: read the boolean parameter, then
            // choose the active or inactive colour pair for background and text.
            chanPhantom.BackColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Phantom) ? colorActive : colorInactive);
            chanPhantom.ForeColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Phantom) ? colorActive_fore : colorInactive_fore);

            chanPhase.BackColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Phase) ? colorActive : colorInactive);
            chanPhase.ForeColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Phase) ? colorActive_fore : colorInactive_fore);

            btnInsertOn.BackColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.InsertOn) ? colorActive : colorInactive);
            btnInsertOn.ForeColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.InsertOn) ? colorActive_fore : colorInactive_fore);

            btnDirectOut.BackColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.DirectOutOn) ? colorActive : colorInactive);
            btnDirectOut.ForeColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.DirectOutOn) ? colorActive_fore : colorInactive_fore);

            btnToStereoOn.BackColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.ToStereoOn) ? colorActive : colorInactive);
            btnToStereoOn.ForeColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.ToStereoOn) ? colorActive_fore : colorInactive_fore);

            btnToMonoOn.BackColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.ToMonoOn) ? colorActive : colorInactive);
            btnToMonoOn.ForeColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.ToMonoOn) ? colorActive_fore : colorInactive_fore);

            btnDyn0On.BackColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Dyn0On) ? colorActive : colorInactive);
            btnDyn0On.ForeColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Dyn0On) ? colorActive_fore : colorInactive_fore);

            btnDyn1On.BackColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Dyn1On) ? colorActive : colorInactive);
            btnDyn1On.ForeColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Dyn1On) ? colorActive_fore : colorInactive_fore);

            // The false argument goes to setDyn0Type and setDyn1Type along with the stored type.
            // What it controls is set inside those methods.
            setDyn0Type(activeChannel, MixEngine.chData[activeChannel].getParam(Channel.Pr.Dyn0Type), false);
            setDyn1Type(activeChannel, MixEngine.chData[activeChannel].getParam(Channel.Pr.Dyn1Type), false);

            btnEQOn.BackColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQOn) ? colorActive : colorInactive);
            btnEQOn.ForeColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQOn) ? colorActive_fore : colorInactive_fore);
            btnHPFOn.BackColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQHPFOn) ? colorActive : colorInactive);
            btnHPFOn.ForeColor = (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQHPFOn) ? colorActive_fore : colorInactive_fore);

            eqHPFFreq.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQHPFFreq);

            // Maximum is assigned before Value, so the attenuator's range matches this channel
            // when the value is written.
            eqAtt.Maximum = MixEngine.chData[activeChannel].paramMax[Channel.Pr.EQAtt];
            eqAtt.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQAtt);

            // The O1V96V2 gets a step of 1 for the attenuator knob. Other consoles get 10.
            if (Console.type == ConsoleTypes.O1V96V2)
            {
                eqAtt.Steps = 1;
            }
            else
            {
                eqAtt.Steps = 10;
            }

            // The EQ plot colour comes from user settings, not from the colorActive fields. It
            // follows the EQ On flag.
            picEQ.EQColor = MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQOn) ? Properties.Settings.Default.EQActive : Properties.Settings.Default.EQInactive;

            // Bands 1 and 4 get their type set before their values are loaded, so the band
            // controls are configured for that type first.
            setEQType(1, MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type));
            setEQType(4, MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type));

            eq1Q.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Q);
            // For each band, the frequency minimum comes from the channel's paramMin table and is
            // set before the frequency value.
            eq1F.Minimum = MixEngine.chData[activeChannel].paramMin[Channel.Pr.EQ1F];
            eq1F.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1F);

            // When band 1's type is 2, the band 1 gain knob shows the EQ1HPFOn parameter instead
            // of EQ1G.
            if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type) == 2)
            {
                eq1G.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1HPFOn);
            }
            else
            {
                eq1G.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1G);
            }

            eq2Q.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ2Q);
            eq2F.Minimum = MixEngine.chData[activeChannel].paramMin[Channel.Pr.EQ2F];
            eq2F.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ2F);
            eq2G.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ2G);

            eq3Q.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ3Q);
            eq3F.Minimum = MixEngine.chData[activeChannel].paramMin[Channel.Pr.EQ3F];
            eq3F.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ3F);
            eq3G.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ3G);

            eq4Q.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Q);
            eq4F.Minimum = MixEngine.chData[activeChannel].paramMin[Channel.Pr.EQ4F];
            eq4F.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4F);
            eq4G.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4G);
            // The LPF control takes an integer, so the boolean flag is turned into 1 or 0.
            eq4LPF.Value = MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQ4LPFOn) ? 1 : 0;

            // The current SOF page is applied again so that page reflects the newly loaded
            // channel.
            setSOFPage(SOFPage);

            #endregion

            // The 8 mute-group and 8 DCA assign buttons light up when activeChannel is a member of
            // the matching group. arrMuteAssign and arrDCAAssign must each hold at least 8
            // buttons.
            for (int i = 0; i < 8; i++)
            {
                if (MixEngine.muteGroup[i].members.Contains(activeChannel))
                {
                    arrMuteAssign[i].BackColor = Properties.Settings.Default.c_button_active;
                    arrMuteAssign[i].ForeColor = Properties.Settings.Default.c_button_active_fore;
                }
                else
                {
                    arrMuteAssign[i].BackColor = Properties.Settings.Default.c_button_inactive;
                    arrMuteAssign[i].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                }

                // DCA assignment is looked up in MixEngine.DCA in the same way as mute groups, but
                // it has no master check.
                if (MixEngine.DCA[i].members.Contains(activeChannel))
                {
                    arrDCAAssign[i].BackColor = Properties.Settings.Default.c_button_active;
                    arrDCAAssign[i].ForeColor = Properties.Settings.Default.c_button_active_fore;
                }
                else
                {
                    arrDCAAssign[i].BackColor = Properties.Settings.Default.c_button_inactive;
                    arrDCAAssign[i].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                }
            }

            #region " Channel Type Tweaking "

            // Each case sets fader scale, visible panels, fader colour, the Sends tab, the page
            // buttons and the selected knob. Any case that shows a control another case hides must
            // set it explicitly, because visibility carries over from the previous channel.
            switch (channelType)
            {
                // Input and STIN channels show the preamp, dyn0, phase and pan sections. The
                // O1V96V2 hides To Mono, phantom and the HPF controls, and shows the HA knob
                // disabled.
                case ChannelTypes.Input:
                    chanFader.ValueType = "fader";
                    chanPhase.Show();
                    panelHA.Show();
                    panelDyn0.Show();
                    btnToStereoOn.Show();
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        btnToMonoOn.Hide();
                        knobHA.Show();
                        knobHA.Enabled = false;
                        chanPhantom.Hide();
                        eqHPFFreq.Hide();
                        btnHPFOn.Hide();
                    }
                    else
                    {
                        btnToMonoOn.Show();
                        knobHA.Show();
                        knobHA.Enabled = true;
                        chanPhantom.Show();
                        eqHPFFreq.Show();
                        btnHPFOn.Show();
                    }
                    panelPAN.Show();
                    chanFader.FaderColor = "White";
                    // Only the final branch hides the DCA panel. M7CL and O1V96V2 both show DCA
                    // and mutes.
                    if (Console.type == ConsoleTypes.M7CL)
                    {
                        panelDCA.Show();
                        panelMutes.Show();
                    }
                    else if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        panelDCA.Show();
                        panelMutes.Show();
                    }
                    else
                    {
                        panelDCA.Hide();
                        panelMutes.Show();
                    }
                    //Show Sends button
                    if (tabSection.TabPages.Contains(tabSends) == false) { tabSection.TabPages.Add(tabSends); }
                    // In "\r\n" each label wraps onto two lines on its button.
                    btnPage0.Text = "Mix\r\n1 - 8";
                    btnPage1.Text = "Mix\r\n9 - 16";
                    btnPage2.Text = "Matrix\r\n1 - 8";
                    btnPage0.Show();
                    // The second mix page appears only on consoles other than the O1V96V2. The
                    // Matrix page appears only on the M7CL.
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        btnPage1.Hide();
                    }
                    else
                    {
                        btnPage1.Show();
                    }
                    if (Console.type == ConsoleTypes.M7CL)
                    {
                        btnPage2.Show();
                    }
                    else
                    {
                        btnPage2.Hide();
                    }
                    // knobHA stays shown on Input channels, so clicking it again reselects it and
                    // reloads dordeTec1 with the new channel's preamp. The other kinds move the
                    // selection off knobHA.
                    if (activeKnob == knobHA) { airKnob_Click(knobHA, EventArgs.Empty); }
                    break;
                // STIN matches Input except for two things: the Matrix page button is always
                // hidden, and an active HA knob is moved to dyn00 instead of being reselected.
                case ChannelTypes.STIN:
                    chanFader.ValueType = "fader";
                    chanPhase.Show();
                    panelHA.Show();
                    panelDyn0.Show();
                    btnToStereoOn.Show();
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        btnToMonoOn.Hide();
                        knobHA.Show();
                        knobHA.Enabled = false;
                        chanPhantom.Hide();
                        btnHPFOn.Hide();
                        eqHPFFreq.Hide();
                    }
                    else
                    {
                        btnToMonoOn.Show();
                        knobHA.Show();
                        knobHA.Enabled = true;
                        chanPhantom.Show();
                        btnHPFOn.Show();
                        eqHPFFreq.Show();
                    }
                    panelPAN.Show();
                    chanFader.FaderColor = "White";
                    if (Console.type == ConsoleTypes.M7CL)
                    {
                        panelDCA.Show();
                        panelMutes.Show();
                    }
                    else if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        panelDCA.Show();
                        panelMutes.Show();
                    }
                    else
                    {
                        panelDCA.Hide();
                        panelMutes.Show();
                    }
                    //Show Sends button
                    if (tabSection.TabPages.Contains(tabSends) == false) { tabSection.TabPages.Add(tabSends); }
                    btnPage0.Text = "Mix\r\n1 - 8";
                    btnPage1.Text = "Mix\r\n9 - 16";
                    btnPage2.Text = "Matrix\r\n1 - 8";
                    btnPage0.Show();
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        btnPage1.Hide();
                    }
                    else
                    {
                        btnPage1.Show();
                    }
                    btnPage2.Hide();
                    // Clicking dyn00 on an STIN channel moves selection away from the HA knob,
                    // even though knobHA stays visible here.
                    if (activeKnob == knobHA) { airKnob_Click(dyn00, EventArgs.Empty); }
                    break;
                // Mix buses hide the preamp and dyn0 panels. On the O1V96V2 they use the
                // "busfader" scale, and pan, DCA, mutes and the Sends tab are hidden.
                case ChannelTypes.Mix:
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        chanFader.ValueType = "busfader";
                    }
                    else
                    {
                        chanFader.ValueType = "fader";
                    }
                    panelHA.Hide();
                    panelDyn0.Hide();
                    btnToStereoOn.Show();
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        btnToMonoOn.Hide();
                    }
                    else
                    {
                        btnToMonoOn.Show();
                    }
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        panelPAN.Hide();
                    }
                    else
                    {
                        panelPAN.Show();
                    }

                    btnHPFOn.Hide();
                    eqHPFFreq.Hide();
                    chanFader.FaderColor = "Purple";
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        panelDCA.Hide();
                        panelMutes.Hide();
                        //Hide sends button
                        if (tabSection.TabPages.Contains(tabSends) == true) { tabSection.TabPages.Remove(tabSends); }
                    }
                    else
                    {
                        panelDCA.Hide();
                        panelMutes.Show();
                        //Show sends button
                        if (tabSection.TabPages.Contains(tabSends) == false) { tabSection.TabPages.Add(tabSends); }
                    }
                    btnPage0.Text = "Mix\r\n1 - 8";
                    btnPage1.Text = "Mix\r\n9 - 16";
                    btnPage2.Text = "Matrix\r\n1 - 8";
                    // Bus-type channels show only the Matrix page button.
                    btnPage0.Hide();
                    btnPage1.Hide();
                    btnPage2.Show();
                    // dyn00's panel is hidden for Mix channels, so an active HA or dyn00 knob is
                    // moved to dyn10.
                    if (activeKnob == knobHA) { airKnob_Click(dyn10, EventArgs.Empty); }
                    if (activeKnob == dyn00) { airKnob_Click(dyn10, EventArgs.Empty); }
                    break;
                // Matrix channels have no To Mono button, and To Stereo appears only on the
                // O1V96V2. On other consoles pan is shown only when the channel is paired (Pair
                // not 0).
                case ChannelTypes.Matrix:
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        chanFader.ValueType = "busfader";
                    }
                    else
                    {
                        chanFader.ValueType = "fader";
                    }
                    panelHA.Hide();
                    panelDyn0.Hide();
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        btnToStereoOn.Show();
                    }
                    else
                    {
                        btnToStereoOn.Hide();
                    }
                    btnToMonoOn.Hide();
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        panelPAN.Show();
                    }
                    else if (MixEngine.chData[activeChannel].getParam(Channel.Pr.Pair) == 0)
                    {
                        panelPAN.Hide();
                    }
                    else
                    {
                        panelPAN.Show();
                    }

                    btnHPFOn.Hide();
                    eqHPFFreq.Hide();
                    chanFader.FaderColor = "Purple";
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        panelDCA.Hide();
                        panelMutes.Hide();
                    }
                    else
                    {
                        panelDCA.Hide();
                        panelMutes.Show();
                    }
                    //Hide sends button
                    if (tabSection.TabPages.Contains(tabSends) == true) { tabSection.TabPages.Remove(tabSends); }
                    btnPage0.Text = "Mix\r\n1 - 8";
                    btnPage1.Text = "Mix\r\n9 - 16";
                    btnPage2.Text = "Matrix\r\n1 - 8";
                    btnPage0.Hide();
                    btnPage1.Hide();
                    btnPage2.Show();
                    // These checks run one after another. If the first click leaves dyn00 active,
                    // the next check moves it on to dyn10. A pan knob that is active also moves to
                    // dyn10.
                    if (activeKnob == knobHA) { airKnob_Click(dyn00, EventArgs.Empty); }
                    if (activeKnob == dyn00) { airKnob_Click(dyn10, EventArgs.Empty); }
                    if (activeKnob == chanPan) { airKnob_Click(dyn10, EventArgs.Empty); }
                    break;
                // The Stereo channel gets a red fader and no To Stereo or To Mono buttons. Pan is
                // always shown, and it moves off knobHA, dyn00 and chanPan in the same sequence as
                // Matrix.
                case ChannelTypes.Stereo:
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        chanFader.ValueType = "busfader";
                    }
                    else
                    {
                        chanFader.ValueType = "fader";
                    }
                    panelHA.Hide();
                    panelDyn0.Hide();
                    btnToStereoOn.Hide();
                    btnToMonoOn.Hide();
                    panelPAN.Show();
                    btnHPFOn.Hide();
                    eqHPFFreq.Hide();
                    chanFader.FaderColor = "Red";
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        panelDCA.Hide();
                        panelMutes.Hide();
                    }
                    else
                    {
                        panelDCA.Hide();
                        panelMutes.Show();
                    }
                    //Show sends button
                    if (tabSection.TabPages.Contains(tabSends) == false) { tabSection.TabPages.Add(tabSends); }
                    btnPage0.Text = "Mix\r\n1 - 8";
                    btnPage1.Text = "Mix\r\n9 - 16";
                    btnPage2.Text = "Matrix\r\n1 - 8";
                    btnPage0.Hide();
                    btnPage1.Hide();
                    btnPage2.Show();
                    if (activeKnob == knobHA) { airKnob_Click(dyn00, EventArgs.Empty); }
                    if (activeKnob == dyn00) { airKnob_Click(dyn10, EventArgs.Empty); }
                    if (activeKnob == chanPan) { airKnob_Click(dyn10, EventArgs.Empty); }
                    break;
            }
            #endregion

            // The header is refreshed after the switch, once the channel type's layout is in
            // place.
            setHeader();

            //EQ Q variables not being initialized elsewhere, so this is how we initialize them
            //We now store last tapped EQ Q as activeQ
            if (activeQ == null)
            {
                // setEQBand receives the Q knob's Tag as a string, so every Q knob used here must
                // have a non-null Tag.
                setEQBand(eq1Q.Tag.ToString());
            }
            else
            {
                setEQBand(activeQ.Tag.ToString());
            }

            // The meters and meterBeats are reset so values from the previous channel are not
            // shown for the new one.
            meterBeats = 0;
            airMeterPost.Value = 0;
            airMeterPre.Value = 0;

            // The EQ curve is drawn after all band types and values have been loaded above.
            picEQ_Plot();

            // If no knob has been selected yet, dyn00 is used, so the lines below always have a
            // knob to read.
            if (activeKnob == null)
            {
                activeKnob = dyn00;
            }
            // dordeTec1 copies the active knob's scale, limits and step. TickType also takes the
            // knob's ValueType. Maximum and Minimum are set before Value, so the value lands
            // within the new range.
            dordeTec1.ValueType = activeKnob.ValueType;
            dordeTec1.TickType = activeKnob.ValueType;
            dordeTec1.Maximum = activeKnob.Maximum;
            dordeTec1.Minimum = activeKnob.Minimum;
            dordeTec1.Steps = activeKnob.Steps;
            dordeTec1.Value = activeKnob.Value;
            lblParam.Text = activeKnob.KnobLabel;
        }
        #endregion
        #region " MixEngine Overrides "

        // change doesn't come in in order, make delegate, use Invoke to put things back on the main thread
        private void MixEngine_EngineChanged(MixEngine.Pr param, int rack, int paramIndex, int value)
        {
            // With no channel selected (-1), every branch below would index chData with -1, so the
            // notification is dropped.
            if (activeChannel == -1) { return; }
            // Any control's InvokeRequired works for the form's thread. dyn00 is used here.
            if (dyn00.InvokeRequired)
            {
                // BeginInvoke queues this same method with the same arguments on the UI thread and
                // returns at once. The queued call then finds InvokeRequired false and carries on.
                EngineChangedCB d = new EngineChangedCB(MixEngine_EngineChanged);
                this.BeginInvoke(d, new object[] {param, rack, paramIndex, value});
                return;
            }

            // Only the MuteMaster branch uses isMuted.
            bool isMuted = false;
            switch (param)
            {
                // Pr.None means no single parameter is named, so the whole form is rebuilt.
                case MixEngine.Pr.None:
                    // full refresh
                    updateUI();
                    break;
                // Redoes the group-mute check from updateUI and relights the mute-assign buttons
                // in the same pass. The channel button takes the result together with its own On
                // flag.
                case MixEngine.Pr.MuteMaster:
                    isMuted = false;
                    for (int i = 0; i < 8; i++)
                    {
                        if (MixEngine.muteGroup[i].members.Contains(activeChannel))
                        {
                            arrMuteAssign[i].BackColor = Properties.Settings.Default.c_button_active;
                            arrMuteAssign[i].ForeColor = Properties.Settings.Default.c_button_active_fore;
                            // This reads the master only for groups that contain the channel. A
                            // group master being on does not count for channels outside that
                            // group.
                            if (MixEngine.getParam(i, MixEngine.Pr.MuteMaster, 0) == 1)
                            {
                                isMuted = true;
                            }
                        }
                        else
                        {
                            arrMuteAssign[i].BackColor = Properties.Settings.Default.c_button_inactive;
                            arrMuteAssign[i].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                        }
                    }
                    setMuteColor(chanMute, MixEngine.chData[activeChannel].getParamBool(Channel.Pr.On), isMuted);
                    break;
                // Preamp changes arrive per rack. PatchIn minus one is compared with rack, so
                // PatchIn 3 matches rack 2. Changes to other racks are ignored.
                case MixEngine.Pr.HA:
                    if (MixEngine.chData[activeChannel].getParam(Channel.Pr.PatchIn) - 1 == rack)
                    {
                        knobHA.Value = value;
                        // The large knob is updated only when it is currently editing the HA
                        // value.
                        if (activeKnob == knobHA)
                            dordeTec1.Value = knobHA.Value;
                    }
                    break;
                // Uses the same PatchIn-to-rack match as HA. Any value above 0 lights the button,
                // using colours from settings rather than the colorActive fields.
                case MixEngine.Pr.Phantom:
                    if (MixEngine.chData[activeChannel].getParam(Channel.Pr.PatchIn) - 1 == rack)
                    {
                        if (value > 0)
                        {
                            chanPhantom.BackColor = Properties.Settings.Default.c_button_active;
                            chanPhantom.ForeColor = Properties.Settings.Default.c_button_active_fore;
                        }
                        else
                        {
                            chanPhantom.BackColor = Properties.Settings.Default.c_button_inactive;
                            chanPhantom.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                        }
                    }
                    // Any other parameter reaches no case and changes nothing on the form.
                    break;
            }
        }



        #endregion

        /// <summary>
        /// Writes value to every AirKnob directly inside panel whose Tag is the given Channel.Pr.
        /// Controls nested inside child containers are not searched. Knobs whose Tag is not a
        /// Channel.Pr are skipped, and if no Tag matches, nothing changes.
        /// </summary>
        private void setKnobByTag(AirPanel panel, Channel.Pr param, int value)
        {
            foreach (Control c in panel.Controls)
            {
                // The type check on Tag comes before the cast, so controls with null or other Tags
                // are skipped rather than failing the cast.
                if (c is AirKnob && c.Tag is Channel.Pr && (Channel.Pr)c.Tag == param)
                {
                    ((AirKnob)c).Value = value;
                }
            }
        }

    }
}
