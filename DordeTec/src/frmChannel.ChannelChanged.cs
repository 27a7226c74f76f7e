/*
 * Keeps the channel editor form in step with changes to channel parameters held by MixEngine.
 * MixEngine_ChannelChanged re-runs itself on the UI thread when called from another thread. It
 * refreshes the meters and the pairing-dependent pan area first, then ignores changes for any
 * channel other than the shown one and switches on the parameter to update the matching control.
 * Most values are read back from MixEngine.chData[activeChannel]. The shared controls dordeTec1,
 * faderFreq, faderGain and faderQ are copied from whichever knob they currently mirror. setEQType,
 * setHeader and intRound are helpers for reshaping EQ band controls, rebuilding the header and
 * title, and rounding decimals.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using AirControls;

namespace DordeTec
{
    public partial class frmChannel : Form
    {
        
        // Event Handlers for User Interface
        private void MixEngine_ChannelChanged(Channel.Pr param,int channel, int paramIndex, int value)
        {

            // activeChannel is -1 when no channel is shown, and every branch below indexes chData
            // with activeChannel, so nothing can be updated yet.
            if (activeChannel == -1) return;


            // dyn00 serves only as a control to test which thread is running. Invoke blocks until
            // the UI thread has run this same method with the same four arguments, and the return
            // stops the body from also running on the calling thread.
            if (dyn00.InvokeRequired)
            {
                CCCallback d = new CCCallback(MixEngine_ChannelChanged);
                this.Invoke(d, new object[] { param, channel, paramIndex, value});
                return;
            }
            else
            {
                // A MeterPre change refreshes all six meters at once. The values come from chData
                // for the shown channel rather than from value, so the meters follow activeChannel
                // even when the event came from another channel.
                if (param == Channel.Pr.MeterPre)
                {
                    airMeterPre.Value = (decimal)MixEngine.chData[activeChannel].getParam(Channel.Pr.MeterPre);
                    airMeterPost.Value = (decimal)MixEngine.chData[activeChannel].getParam(Channel.Pr.MeterPost);
                    meterDyn0In.Value = (decimal)MixEngine.chData[activeChannel].getParam(Channel.Pr.MeterDyn0In);
                    meterDyn1In.Value = (decimal)MixEngine.chData[activeChannel].getParam(Channel.Pr.MeterDyn1In);
                    // The gain reduction meters show the distance of the stored value from 126,
                    // whichever side it lies on; a stored 120 or 132 both display 6.
                    meterDyn0Gain.Value = (decimal)Math.Abs(MixEngine.chData[activeChannel].getParam(Channel.Pr.MeterDyn0GR) - 126);
                    meterDyn1Gain.Value = (decimal)Math.Abs(MixEngine.chData[activeChannel].getParam(Channel.Pr.MeterDyn1GR) - 126);

                    return;
                }

                // Pairing is handled before the active-channel filter because it is tested against
                // the changed channel, not the shown one. A pair change on a mix or matrix channel
                // re-runs setSOFPage with the current page and recomputes the pan area for the
                // active channel.
                if (param == Channel.Pr.Pair)
                {
                    if ((MixEngine.chData[channel].channelType == ChannelTypes.Mix) || (MixEngine.chData[channel].channelType == ChannelTypes.Matrix))
                    {
                        setSOFPage(SOFPage);

                        // The pan panel is hidden only for an unpaired matrix channel; every other
                        // channel type, and a paired matrix, shows it.
                        if ((MixEngine.chData[activeChannel].channelType == ChannelTypes.Matrix)
                            && (MixEngine.chData[activeChannel].getParam(Channel.Pr.Pair) == 0))
                        {
                            panelPAN.Hide();
                        }
                        else
                        {
                            panelPAN.Show();
                        }

                        // chanPan is shared: a paired channel shows its Balance value under a
                        // "Balance" label, and an unpaired one shows Pan. The Pan and Balance
                        // cases below follow the same rule.
                        if (MixEngine.chData[activeChannel].getParam(Channel.Pr.Pair) > 0)
                        {
                            chanPan.KnobLabel = "Balance";
                            chanPan.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.Balance);
                        }
                        else
                        {
                            chanPan.KnobLabel = "Pan";
                            chanPan.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.Pan);
                        }

                        return;
                    }
                }

                // Only update screen for active channel.
                if (channel != activeChannel) return;

                
                // Set only by the On and MuteGroup cases and passed to setMuteColor for the
                // channel mute button.
                bool isMuteMaster = false;
                switch (param)
                {
                
                   case Channel.Pr.PatchIn:
                        // On a PatchIn change the HA knob reloads the HA parameter. Its label is
                        // taken from MixEngine.mapInPatch with the new patch value as index, so
                        // value must be a valid index into that map.
                        knobHA.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.HA);

                        // dordeTec1 mirrors whichever knob is active, so it has to be updated
                        // every time that knob's value changes.
                        if (activeKnob == knobHA)
                        {
                            dordeTec1.Value = knobHA.Value;
                        }
                        
                        // Phantom power state
                        if (MixEngine.chData[activeChannel].getParam(Channel.Pr.Phantom) > 0)
                        {
                            chanPhantom.BackColor = Properties.Settings.Default.c_button_active;
                            chanPhantom.ForeColor = Properties.Settings.Default.c_button_active_fore;
                        }
                        else
                        {
                            chanPhantom.BackColor = Properties.Settings.Default.c_button_inactive;
                            chanPhantom.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                        }
                        
                        // Change knob text
                        knobHA.KnobLabel = MixEngine.mapInPatch[value];

                        // Enable or disable HA control
                        if ((MixEngine.chData[activeChannel].getParam(Channel.Pr.PatchIn) > 0)
                            && (MixEngine.chData[activeChannel].getParam(Channel.Pr.PatchIn) <= Console.maxInputs)
                            && (Console.type != ConsoleTypes.O1V96V2))
                        {
                            // Reached only when the stored patch lies in 1..Console.maxInputs and
                            // the console type is not O1V96V2. For example, a patch of 0, or one
                            // above maxInputs, takes the else branch and disables the knob and
                            // hides phantom.
                            knobHA.Enabled = true;

                            chanPhantom.Show();
                        }
                        else
                        {
                            knobHA.Enabled = false;

                            // A disabled HA knob must not stay selected, so the selection moves to
                            // dyn00 when it is visible, otherwise to dyn10, through the same click
                            // handler the user would trigger.
                            if (activeKnob == knobHA)
                            {
                                if (dyn00.Visible)
                                {
                                    airKnob_Click(dyn00, EventArgs.Empty);
                                }
                                else
                                {
                                    airKnob_Click(dyn10, EventArgs.Empty);
                                }
                            }
                            chanPhantom.Hide();
                        }

                        return;

                    // Any positive value lights the phase button; zero or a negative value shows
                    // it inactive.
                    case Channel.Pr.Phase:
                        if (value > 0)
                        {
                            chanPhase.BackColor = Properties.Settings.Default.c_button_active;
                            chanPhase.ForeColor = Properties.Settings.Default.c_button_active_fore;

                        }
                        else
                        {
                            chanPhase.BackColor = Properties.Settings.Default.c_button_inactive;
                            chanPhase.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                        }
                        return;

                    // On and MuteGroup share one scan of the 8 mute groups. Only a MuteGroup
                    // change repaints the assign buttons, but both recompute whether the channel
                    // belongs to a group whose master is on.
                    case Channel.Pr.On:
                    case Channel.Pr.MuteGroup:
                        isMuteMaster = false;

                        // For example, if the channel is in groups 1 and 3 and only group 3 has
                        // MuteMaster set to 1, isMuteMaster ends true. Buttons 1 and 3 show active
                        // on a MuteGroup change, and the other six show inactive.
                        for (int x = 0; x < 8; x++)
                        {
                            if (MixEngine.muteGroup[x].members.Contains(activeChannel))
                            {
                                if (param == Channel.Pr.MuteGroup)
                                {
                                    arrMuteAssign[x].BackColor = Properties.Settings.Default.c_button_active;
                                    arrMuteAssign[x].ForeColor = Properties.Settings.Default.c_button_active_fore;
                                }
                                if (MixEngine.getParam(x, MixEngine.Pr.MuteMaster, 0) == 1) isMuteMaster = true;
                            }
                            else if (param == Channel.Pr.MuteGroup)
                            {
                                arrMuteAssign[x].BackColor = Properties.Settings.Default.c_button_inactive;
                                arrMuteAssign[x].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                            }
                        }
                        // The mute button colour depends on both the channel's own On state and
                        // the mute-master result of the loop.
                        setMuteColor(chanMute, MixEngine.chData[activeChannel].getParamBool(Channel.Pr.On), isMuteMaster);

                       
                        return;

                    // All 8 DCA assign buttons are repainted from membership, so a change to any
                    // one assignment also corrects the others.
                    case Channel.Pr.DCAGroup:
                        for (int x = 0; x < 8; x++)
                        {
                            if (MixEngine.DCA[x].members.Contains(activeChannel))
                            {
                                arrDCAAssign[x].BackColor = Properties.Settings.Default.c_button_active;
                                arrDCAAssign[x].ForeColor = Properties.Settings.Default.c_button_active_fore;
                            }
                            else
                            {
                                arrDCAAssign[x].BackColor = Properties.Settings.Default.c_button_inactive;
                                arrDCAAssign[x].ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                            }
                        }

                        return;
                        
                
                    // The event's value goes straight to the channel fader without rereading
                    // chData.
                    case Channel.Pr.Fader:
                        chanFader.Value = value;

                        
                        return;

                    
                    case Channel.Pr.Pan:

                        // A Pan value is shown only while the channel is unpaired, or always on an
                        // O1V96V2 console; a paired channel keeps showing Balance.
                        if ((MixEngine.chData[activeChannel].getParam(Channel.Pr.Pair) == 0) || (Console.type == ConsoleTypes.O1V96V2))
                        {
                            chanPan.Value = value;
                        }
                        
                        // dordeTec1 mirrors whichever knob is selected, so it copies chanPan even
                        // when the Pan branch above left chanPan unchanged.
                        if (activeKnob == chanPan)
                        {
                            dordeTec1.Value = chanPan.Value;
                        }
                        
                        return;

                    case Channel.Pr.Balance:

                        // Balance is shown only for a paired channel, which is the opposite of the
                        // Pan rule above.
                        if (MixEngine.chData[activeChannel].getParam(Channel.Pr.Pair) > 0)
                        {
                            chanPan.Value = value;
                        }

                        if (activeKnob == chanPan)
                        {
                            dordeTec1.Value = chanPan.Value;
                        }
                        
                        return;

                    // The 8 send strips in arrFaders are matched by Channel against paramIndex,
                    // the mix bus number. A strip can show either a level or a pan, so only strips
                    // whose ValueType is "fader" take the level.
                    case Channel.Pr.SendToMix:

                        for (int x = 0; x < 8; x++)
                        {
                            if (arrFaders[x].Channel == paramIndex)
                            {
                                if (arrFaders[x].ValueType == "fader") arrFaders[x].Value = value;
                            }
                        }

                        
                        return;

                    // The on/off state goes to the send's on button through setMuteColor, with the
                    // mute-master argument always false.
                    case Channel.Pr.SendToMixOn:

                        for (int x = 0; x < 8; x++)
                        {
                            if (arrFaders[x].Channel == paramIndex)
                            {
                                setMuteColor(arrSendOn[x], value == 1, false);
                            }
                        }

                        
                        return;

                    // A value of exactly 1 lights the pre/post button; any other value shows it
                    // inactive. The same exact-1 test is used by the matrix and routing buttons
                    // below.
                    case Channel.Pr.SendToMixPre:

                        for (int x = 0; x < 8; x++)
                        {
                            if (arrFaders[x].Channel == paramIndex)
                            {
                                arrSendPrePost[x].BackColor = (value == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
                                arrSendPrePost[x].ForeColor = (value == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;
                            }
                        }


                        return;

                    // Send pans are matched by bus pair through integer division. For paramIndex
                    // 5, 5 / 2 = 2, so strips with Channel 4 or 5 both match, and only those
                    // showing "pan" take the value.
                    case Channel.Pr.SendToMixPan:

                        for (int x = 0; x < 8; x++)
                        {
                            if (arrFaders[x].Channel / 2 == paramIndex / 2)
                            {
                                if (arrFaders[x].ValueType == "pan") arrFaders[x].Value = value;
                            }
                        }


                        return;

                    // Matrix sends use strip Channel numbers offset by 16 from the matrix index. A
                    // strip with Channel 18 matches paramIndex 2.
                    case Channel.Pr.SendToMatrix:

                        for (int x = 0; x < 8; x++)
                        {
                            if ((arrFaders[x].Channel - 16) == paramIndex)
                            {
                                // As in the mix send case, only strips showing a level are set.
                                if (arrFaders[x].ValueType == "fader") arrFaders[x].Value = value;
                            }
                        }

                        return;

                    case Channel.Pr.SendToMatrixOn:

                        for (int x = 0; x < 8; x++)
                        {
                            if ((arrFaders[x].Channel - 16) == paramIndex)
                            {
                                setMuteColor(arrSendOn[x], value == 1, false);
                            }
                        }

                       
                        return;

                    case Channel.Pr.SendToMatrixPre:

                        for (int x = 0; x < 8; x++)
                        {
                            if ((arrFaders[x].Channel - 16) == paramIndex)
                            {
                                arrSendPrePost[x].BackColor = (value == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
                                arrSendPrePost[x].ForeColor = (value == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;
                            }
                        }
                  
                        return;

                    // The pair rule combined with the 16 offset: a strip with Channel 19 gives (19
                    // - 16) / 2 = 1, which matches paramIndex 2 or 3.
                    case Channel.Pr.SendToMatrixPan:

                        for (int x = 0; x < 8; x++)
                        {
                            if (((arrFaders[x].Channel - 16) / 2) == (paramIndex / 2))
                            {
                                if (arrFaders[x].ValueType == "pan") arrFaders[x].Value = value;
                            }
                        }

                        return;


                    // The insert, direct out, stereo and mono routing buttons light only for value
                    // 1.
                    case Channel.Pr.InsertOn:

                        btnInsertOn.BackColor = (value == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
                        btnInsertOn.ForeColor = (value == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;

                        return;
                       

                    case Channel.Pr.DirectOutOn:

                        btnDirectOut.BackColor = (value == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
                        btnDirectOut.ForeColor = (value == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;

                       
                        return;


                    case Channel.Pr.ToStereoOn:

                        btnToStereoOn.BackColor = (value == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
                        btnToStereoOn.ForeColor = (value == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;


                        return;


                    case Channel.Pr.ToMonoOn:

                        btnToMonoOn.BackColor = (value == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
                        btnToMonoOn.ForeColor = (value == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;

                       
                        return;


                    // The name is not taken from value; setHeader rebuilds the whole header from
                    // chData.
                    case Channel.Pr.Name:

                        setHeader();

                    
                        return;


                    case Channel.Pr.Dyn0On:

                        btnDyn0On.BackColor = (value == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
                        btnDyn0On.ForeColor = (value == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;


                        return;


                    // setDyn0Type receives the shown channel and the new type; its third argument
                    // is passed as true here.
                    case Channel.Pr.Dyn0Type:

                        setDyn0Type(activeChannel, value, true);


                        return;


                    // These parameters have no dedicated field. setKnobByTag finds the knob in
                    // panelDyn0 that matches param and sets it to value.
                    case Channel.Pr.Dyn0Attack:
                    case Channel.Pr.Dyn0Range:
                    case Channel.Pr.Dyn0Hold:
                    case Channel.Pr.Dyn0Decay:
                    case Channel.Pr.Dyn0Ratio:
                    case Channel.Pr.Dyn0Gain:
                    case Channel.Pr.Dyn0Knee:

                        setKnobByTag(panelDyn0, param, value);

                        return;

                    case Channel.Pr.Dyn0Threshold:

                        // The threshold is stored in tenths, so the input meter's tick mark is
                        // value / 10 in decimal; a value of -200 puts the mark at -20.
                        meterDyn0In.TickMark = (decimal)value / 10;

                        
                        setKnobByTag(panelDyn0, param, value);

                        return;


                    case Channel.Pr.Dyn1On:

                        btnDyn1On.BackColor = (value == 1) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
                        btnDyn1On.ForeColor = (value == 1) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;


                        return;


                    case Channel.Pr.Dyn1Type:

                        setDyn1Type(activeChannel, value, true);


                        return;


                    case Channel.Pr.Dyn1Attack:
                    case Channel.Pr.Dyn1Range:
                    case Channel.Pr.Dyn1Hold:
                    // Dynamics 1 lists Release where dynamics 0 lists Decay; each name must match
                    // a tag in its panel for setKnobByTag to find a knob.
                    case Channel.Pr.Dyn1Release:
                    case Channel.Pr.Dyn1Ratio:
                    case Channel.Pr.Dyn1Gain:
                    case Channel.Pr.Dyn1Knee:

                        setKnobByTag(panelDyn1, param, value);


                        return;


                    case Channel.Pr.Dyn1Threshold:

                        meterDyn1In.TickMark = (decimal)value / 10;

                        setKnobByTag(panelDyn1, param, value);

                        return;


                    // Like most EQ cases below, this one ends with picEQ_Plot so the response
                    // curve is redrawn after the control changes.
                    case Channel.Pr.EQHPFOn:

                        if (value == 1)
                        {
                            btnHPFOn.BackColor = Properties.Settings.Default.c_button_active;
                            btnHPFOn.ForeColor = Properties.Settings.Default.c_button_active_fore;
                        }
                        else
                        {
                            btnHPFOn.BackColor = Properties.Settings.Default.c_button_inactive;
                            btnHPFOn.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                        }

                        picEQ_Plot();

                        return;
                       

                    case Channel.Pr.EQHPFFreq:
                        eqHPFFreq.Value = value;

                        // faderFreq copies the selected frequency knob, so an engine change to the
                        // HPF frequency shows there only while eqHPFFreq is selected.
                        if (activeFreq == eqHPFFreq)
                        {
                            faderFreq.Value = eqHPFFreq.Value;
                        }

                        picEQ_Plot();

                        return;


                    // The attenuator updates its knob and the shared gain fader, but unlike the
                    // other EQ cases it does not redraw the curve.
                    case Channel.Pr.EQAtt:
                        eqAtt.Value = value;

                        if (activeGain == eqAtt)
                        {
                            faderGain.Value = eqAtt.Value;
                        }

                        return;


                    // An EQType change only redraws the curve; no control value is set here.
                    case Channel.Pr.EQType:

                        picEQ_Plot();

                        
                        return;


                    // EQ on/off changes both the button colours and the curve colour (EQActive or
                    // EQInactive) before the redraw.
                    case Channel.Pr.EQOn:

                        if (value == 1)
                        {
                            btnEQOn.BackColor = Properties.Settings.Default.c_button_active;
                            btnEQOn.ForeColor = Properties.Settings.Default.c_button_active_fore;
                            picEQ.EQColor = Properties.Settings.Default.EQActive;
                            picEQ_Plot();
                        }
                        else
                        {
                            btnEQOn.BackColor = Properties.Settings.Default.c_button_inactive;
                            btnEQOn.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                            picEQ.EQColor = Properties.Settings.Default.EQInactive;
                            picEQ_Plot();
                        }

                        return;

                    // setEQType reshapes the band 1 controls for the new type and then reselects
                    // the active band; the plot is redrawn afterwards.
                    case Channel.Pr.EQ1Type:

                        setEQType(1, value);
                        picEQ_Plot();

                        return;


                    // For band 4 the type decides which of eq4Q, eq4G and eq4LPF are visible, and
                    // can move the gain selection between eq4G and eq4LPF.
                    case Channel.Pr.EQ4Type:

                        setEQType(4, value);
                        picEQ_Plot();

                        return;

                    // The high band LPF switch is a knob of its own, eq4LPF, which is shown only
                    // while band 4 is of type 2.
                    case Channel.Pr.EQ4LPFOn:

                        eq4LPF.Value = value;

                        picEQ_Plot();

                        return;


                    // Each Q and frequency case below sets its knob and then copies it to faderQ
                    // or faderFreq only if that knob is the selected one.
                    case Channel.Pr.EQ1Q:
                        eq1Q.Value = value;

                        if (activeQ == eq1Q)
                        {
                            faderQ.Value = eq1Q.Value;
                        }

                        picEQ_Plot();

                        return;

                    case Channel.Pr.EQ2Q:
                        eq2Q.Value = value;

                        if (activeQ == eq2Q)
                        {
                            faderQ.Value = eq2Q.Value;
                        }

                        picEQ_Plot();
                        

                        return;


                    case Channel.Pr.EQ3Q:
                        eq3Q.Value = value;

                        if (activeQ == eq3Q)
                        {
                            faderQ.Value = eq3Q.Value;
                        }

                        picEQ_Plot();


                        return;

                    case Channel.Pr.EQ4Q:
                        eq4Q.Value = value;

                        if (activeQ == eq4Q)
                        {
                            faderQ.Value = eq4Q.Value;
                        }
                        picEQ_Plot();


                        return;


                    case Channel.Pr.EQ1F:
                        eq1F.Value = value;

                        if (activeFreq == eq1F)
                        {
                            faderFreq.Value = eq1F.Value;
                        }

                        picEQ_Plot();

                        return;

                    case Channel.Pr.EQ2F:
                        eq2F.Value = value;

                        if (activeFreq == eq2F)
                        {
                            faderFreq.Value = eq2F.Value;
                        }

                        picEQ_Plot();
                        

                        return;


                    case Channel.Pr.EQ3F:
                        eq3F.Value = value;

                        if (activeFreq == eq3F)
                        {
                            faderFreq.Value = eq3F.Value;
                        }
                        picEQ_Plot();


                        return;

                    case Channel.Pr.EQ4F:
                        eq4F.Value = value;

                        if (activeFreq == eq4F)
                        {
                            faderFreq.Value = eq4F.Value;
                        }
                        picEQ_Plot();

                        return;




                    // eq1G is shared. When EQ1Type is 2, setEQType turns it into an on/off HPF
                    // switch, so an EQ1HPFOn value is shown only in that mode. The EQ1G case below
                    // applies the opposite test, so the gain never overwrites the switch.
                    case Channel.Pr.EQ1HPFOn:

                        if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type) == 2)
                        {
                            eq1G.Value = value;
                        }

                        if (activeGain == eq1G)
                        {
                            faderGain.Value = eq1G.Value;
                        }
                        picEQ_Plot();

                        return;


                    // A gain change is ignored by eq1G while band 1 is in HPF mode. The shared
                    // fader still copies eq1G when it is selected, so it shows the knob's current
                    // contents, which may be the HPF state.
                    case Channel.Pr.EQ1G:
                        if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type) != 2)
                        {
                            eq1G.Value = value;
                        }

                        if (activeGain == eq1G)
                        {
                            faderGain.Value = eq1G.Value;
                        }
                        picEQ_Plot();


                        return;

                    case Channel.Pr.EQ2G :
                        eq2G.Value = value;

                        if (activeGain == eq2G)
                        {
                            faderGain.Value = eq2G.Value;
                        }

                        picEQ_Plot();
                        

                        return;


                    case Channel.Pr.EQ3G :
                        eq3G.Value = value;

                        if (activeGain == eq3G)
                        {
                            faderGain.Value = eq3G.Value;
                        }
                        picEQ_Plot();


                        return;

                    case Channel.Pr.EQ4G :
                        eq4G.Value = value;

                        if (activeGain == eq4G)
                        {
                            faderGain.Value = eq4G.Value;
                        }
                        picEQ_Plot();


                        // break leaves the switch and the method ends, so this has the same effect
                        // as the return used by the other cases.
                        break;
                     
                        
                    
                    // Parameters with no case, including Pair for channels that are not a mix or
                    // matrix, change nothing on screen.
                    default:
                        return;
                }
            }

            
        }

        /// <summary>
        /// Reconfigures the EQ controls for a band type: band 1 reuses eq1G for either gain or HPF
        /// on/off, and band 4 swaps visibility between its gain, Q and LPF knobs. Any other band or
        /// type value leaves the controls as they are. The final setEQBand call always runs when a
        /// gain knob is selected.
        /// </summary>
        private void setEQType(int band, int type)
        {
            if (band == 1)
            {
                switch (type)
                {
                    // Types 0 and 1 restore eq1G as a gain knob with a range of -180..180 in steps
                    // of 5 and the "div10" display. They differ only in whether the Q knob is
                    // shown.
                    case 0:
                        btnLowEQType.Text = "Peak";
                        eq1Q.Show();
                        eq1G.KnobLabel = "Low";
                        eq1G.KnobStyle = 0;
                        eq1G.Maximum = 180;
                        eq1G.Minimum = -180;
                        eq1G.Steps = 5;
                        eq1G.Tag = "Low";
                        eq1G.ValueType = "div10";
                        // Maximum and Minimum are set before Value, so the reloaded EQ1G value is
                        // applied against the gain range rather than whatever range the knob had
                        // before.
                        eq1G.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1G);
                        break;

                    case 1:
                        btnLowEQType.Text = "Shelf";
                        eq1Q.Hide();
                        eq1G.KnobLabel = "Low";
                        eq1G.KnobStyle = 0;
                        eq1G.Maximum = 180;
                        eq1G.Minimum = -180;
                        eq1G.Steps = 5;
                        eq1G.Tag = "Low";
                        eq1G.ValueType = "div10";
                        eq1G.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1G);
                        break;

                    // Type 2 turns eq1G into a 0..1 on/off switch tagged "eq1HPF" and loads
                    // EQ1HPFOn instead of the gain. The EQ1G and EQ1HPFOn event cases depend on
                    // this mode.
                    case 2:
                        btnLowEQType.Text = "HPF";
                        eq1Q.Hide();
                        eq1G.KnobLabel = "HPF";
                        eq1G.KnobStyle = 0;
                        eq1G.Maximum = 1;
                        eq1G.Minimum = 0;
                        eq1G.Steps = 1;
                        eq1G.Tag = "eq1HPF";
                        eq1G.ValueType = "onoff";
                        eq1G.Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1HPFOn);
                        break;
                }
            } 
            else if (band == 4)
            {
                switch (type)
                {
                    case 0: 
                        btnHiEQType.Text = "Peak";
                        // If the selected gain control is the LPF switch that is about to be
                        // hidden, selection moves back to eq4G, so no hidden control stays
                        // selected.
                        if (activeGain == eq4LPF)
                        {
                            activeGain = eq4G;
                        }
                        eq4Q.Show();
                        eq4G.Show();
                        eq4LPF.Hide();
                        break;
                    
                    case 1:
                        btnHiEQType.Text = "Shelf";
                        if (activeGain == eq4LPF)
                        {
                            activeGain = eq4G;
                        }
                        eq4Q.Hide();
                        eq4G.Show();
                        eq4LPF.Hide();
                        break;

                    case 2:
                        btnHiEQType.Text = "LPF";
                        // The reverse move for type 2: the selected eq4G is being hidden, so
                        // selection passes to eq4LPF.
                        if (activeGain == eq4G)
                        {
                            activeGain = eq4LPF;
                        }
                        eq4Q.Hide();
                        eq4G.Hide();
                        eq4LPF.Show();
                        break;
                }
            }
       
            // The selected gain control's Tag names its band, and setEQBand reselects that band so
            // the shared controls follow the knob that may have just been reconfigured or swapped.
            if (activeGain != null)
            {
                 setEQBand(activeGain.Tag.ToString());
            }
           
        }

        /// <summary>
        /// Builds the header label from the form's channelType and the shown channel's data, copies
        /// it into the window title, and shrinks or grows the font to fit the label.
        /// </summary>
        private void setHeader()
        {
             switch (channelType)
            {
                case ChannelTypes.Input:
                case ChannelTypes.STIN:
                    // The number shown is subChannel + 1, followed by a group tag when Group is
                    // non-zero. For subChannel 3, Group 2 and name "Vox" the label reads "Ch 4
                    // [Grp 2]" and "Vox" on the next line. With Group 0 the bracket is left out.
                    lblHeader.Text = "Ch " + (MixEngine.chData[activeChannel].subChannel + 1).ToString()
                        + ((MixEngine.chData[activeChannel].getParam(Channel.Pr.Group) != 0) ? (" [Grp " + MixEngine.chData[activeChannel].getParam(Channel.Pr.Group).ToString() + "]") : "")
                        + "\n" + MixEngine.chData[activeChannel].name;
                    break;

                case ChannelTypes.Mix:
                    lblHeader.Text = "Mix " + (MixEngine.chData[activeChannel].subChannel + 1).ToString()
                        + ((MixEngine.chData[activeChannel].getParam(Channel.Pr.Group) != 0) ? (" [Grp " + MixEngine.chData[activeChannel].getParam(Channel.Pr.Group).ToString() + "]") : "")
                        + "\n" + MixEngine.chData[activeChannel].name;
                    break;

                case ChannelTypes.Matrix:
                    lblHeader.Text = "Matrix " + (MixEngine.chData[activeChannel].subChannel + 1).ToString()
                        + ((MixEngine.chData[activeChannel].getParam(Channel.Pr.Group) != 0) ? (" [Grp " + MixEngine.chData[activeChannel].getParam(Channel.Pr.Group).ToString() + "]") : "")
                        + "\n" + MixEngine.chData[activeChannel].name;
                    break;

                case ChannelTypes.Stereo:
                    // Stereo channels are labelled by subChannel: 0 is ST L, 1 is ST R and 2 is
                    // MONO. Any other index shows "MONITOR" without the channel name.
                    switch (MixEngine.chData[activeChannel].subChannel)
                    {
                        case 0:
                            lblHeader.Text = "ST L\n" + MixEngine.chData[activeChannel].name;
                            break;
                        case 1:
                            lblHeader.Text = "ST R\n" + MixEngine.chData[activeChannel].name;
                            break;
                        case 2:
                            lblHeader.Text = "MONO\n" + MixEngine.chData[activeChannel].name;
                            break;
                        default:
                            lblHeader.Text = "MONITOR";
                            break;
                    }
                    break;

            }
            // Runs for every channel type. For a type with no case the label text is left as it
            // was, but the title and font are still recomputed from it.
            this.Text = lblHeader.Text.Replace("\n", " - ");
            
            // FontFit is given 90% of the label's width and height, each rounded to an integer,
            // along with the text and 18 as the size argument.
            lblHeader.Font = FontFit("Arial", FontStyle.Bold, lblHeader.Text, Convert.ToInt32(Math.Round(lblHeader.Width * 0.90)), Convert.ToInt32(Math.Round(lblHeader.Height * 0.90)), 18f);

        }

        /// <summary>
        /// Math.Round on a decimal rounds halves to the even neighbour, so 2.5 becomes 2 and 3.5
        /// becomes 4. Convert.ToInt32 throws OverflowException when the rounded value is outside
        /// the int range.
        /// </summary>
        private int intRound(decimal value)
        {
            return Convert.ToInt32(Math.Round(value));
        }

      }
        
  
}
