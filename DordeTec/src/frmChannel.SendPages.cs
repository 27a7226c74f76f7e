/*
 * Builds the send-on-fader page for the active channel, draws that channel's EQ response curve,
 * stores the window layout when the form loses focus, and routes knob and fader changes into the
 * channel's mix parameters. setSOFPage fills eight slots, each either a send level or a pan
 * control for a paired destination, with mix buses on pages 0 and 1 and matrix sends on page 2.
 * picEQ_Plot samples 121 positions and sums up to five band gains at each one, taking them from
 * calcGainAt, which reads attenuation curves out of the meterData table and blends between them.
 * The shared fader dordeTec1 and any selected knob stay in step through activeKnob, and
 * any_KnobChanged writes each new value to MixEngine.chData[activeChannel] with the "UI" source.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AirControls;
using Sanford.Multimedia.Midi;
using System.Management;

namespace DordeTec
{
    public partial class frmChannel : Form
    {
#region Scene/Snippet/Library Specific

        #region "Send On/Faders"

        /// <summary>
        /// Refreshes the eight send slots and the three page buttons for a page, then records the
        /// page it actually used in SOFPage; the page asked for may be overridden below.
        /// </summary>
        void setSOFPage(int page)
        {
            // A negative activeChannel means no channel is selected, so nothing is shown.
            if (activeChannel < 0) { return; }
            if (activeChannel > MixEngine.chData.Length) { return; }
            // Channels that are neither Input nor STIN only ever get page 2 (the matrix sends).
            // Input channels can use page 2 only on an M7CL console; for example, an Input channel
            // on any other console that asks for page 2 is shown page 0.
            if (channelType != ChannelTypes.Input && channelType != ChannelTypes.STIN) { page = 2; }
            else if (page > 1 && Console.type != ConsoleTypes.M7CL) { page = 0; }

            // Set SOF faders & on/off
            for (int i = 0; i < 8; i++)
            {
                // Page 0 covers slots 0–7, page 1 covers 8–15 and page 2 covers 16–23; for
                // example, page 1 slot 3 gives chanNum 11.
                int chanNum = i + (page * 8);

                // The fader Channel and the two button Tags carry the destination number, so the
                // controls' own handlers know which send they change.
                arrFaders[i].Channel = chanNum;
                arrSendOn[i].Tag = chanNum;
                arrSendPrePost[i].Tag = chanNum;

                // Channel was set to chanNum just above, so this test is chanNum < 16: pages 0 and
                // 1 show mix sends and page 2 shows matrix sends.
                if (arrFaders[i].Channel < 16) // IN
                {
                    // If we are a stereo input, ignore the odd channels
                    if (MixEngine.chData[chanNum + MixEngine.chOffsetMix].getParam(Channel.Pr.Pair) > 0 && MixEngine.chData[chanNum + MixEngine.chOffsetMix].getParam(Channel.Pr.BusType) != 2 && chanNum % 2 == 0)
                    {
                        // On a paired destination that is not bus type 2, the even slot of the
                        // pair becomes a pan knob from -63 to 63 that reads SendToMixPan. Its on
                        // and pre/post buttons are hidden.
                        arrFaders[i].Minimum = -63;
                        arrFaders[i].Maximum = 63;
                        arrFaders[i].FaderColor = "White";
                        arrFaders[i].KnobColor = "Red";
                        arrFaders[i].ValueType = "pan";
                        arrFaders[i].ShowKnob = true;
                        arrFaders[i].FaderTails = false;
                        arrFaders[i].Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMixPan, chanNum);
                        arrSendChanLabels[i].Text = "PAN >";
                        arrSendOn[i].Hide();
                        arrSendPrePost[i].Hide();
                    }
                    else
                    {
                        // Any other slot is an ordinary send-level fader running from 0 to 1023,
                        // read from SendToMix for this destination.
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 1023;
                        arrFaders[i].FaderColor = "Orange";
                        arrFaders[i].ValueType = "fader";
                        arrFaders[i].ShowKnob = false;
                        arrFaders[i].FaderTails = true;
                        arrFaders[i].Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMix, chanNum);
                        // Level slots are labelled with the destination's name, found at chanNum
                        // plus the mix offset in chData.
                        arrSendChanLabels[i].Text = MixEngine.chData[chanNum + MixEngine.chOffsetMix].name;
                        // The send-on button is lit when SendToMixOn is 1, and the pre/post button
                        // uses the active colours when SendToMixPre is 1.
                        setMuteColor(arrSendOn[i], MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMixOn, chanNum) == 1, false);
                        arrSendPrePost[i].BackColor = MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMixPre, chanNum) == 1 ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
                        arrSendPrePost[i].ForeColor = MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMixPre, chanNum) == 1 ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;
                        arrSendOn[i].Show();
                        arrSendPrePost[i].Show();
                    }
                    // This runs after either branch, so a bus of type 2 never shows a pre/post
                    // button even though the level branch has just shown it.
                    if (MixEngine.chData[chanNum + MixEngine.chOffsetMix].getParam(Channel.Pr.BusType) == 2) { arrSendPrePost[i].Hide(); } // hide pre/post button on matrix
                }
                else // MTX
                {
                    // If we are a stereo input, ignore the odd channels
                    if (MixEngine.chData[i + MixEngine.chOffsetMatrix].getParam(Channel.Pr.Pair) > 0 && MixEngine.chData[i + MixEngine.chOffsetMatrix].getParam(Channel.Pr.BusType) != 2 && i % 2 == 0)
                    {
                        // On page 2 the matrix sends are indexed by the slot number i (0–7), not
                        // by chanNum (16–23), both for the chData entry and for the send parameter
                        // index.
                        arrFaders[i].Minimum = -63;
                        arrFaders[i].Maximum = 63;
                        arrFaders[i].FaderColor = "White";
                        arrFaders[i].KnobColor = "Red";
                        arrFaders[i].ValueType = "pan";
                        arrFaders[i].ShowKnob = true;
                        arrFaders[i].FaderTails = false;
                        // The pan value comes from SendToMatrixPan for matrix slot i.
                        arrFaders[i].Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMatrixPan, i);
                        arrSendChanLabels[i].Text = "PAN >";
                        arrSendOn[i].Hide();
                        arrSendPrePost[i].Hide();
                    }
                    else
                    {
                        arrFaders[i].Minimum = 0;
                        arrFaders[i].Maximum = 1023;
                        arrFaders[i].FaderColor = "Orange";
                        arrFaders[i].ValueType = "fader";
                        arrFaders[i].ShowKnob = false;
                        arrFaders[i].FaderTails = true;
                        // The level comes from SendToMatrix, and the label is the name stored at i
                        // plus the matrix offset.
                        arrFaders[i].Value = MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMatrix, i);
                        arrSendChanLabels[i].Text = MixEngine.chData[i + MixEngine.chOffsetMatrix].name;
                        setMuteColor(arrSendOn[i], MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMatrixOn, i) == 1, false);
                        arrSendPrePost[i].BackColor = MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMatrixPre, i) == 1 ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive;
                        arrSendPrePost[i].ForeColor = MixEngine.chData[activeChannel].getParam(Channel.Pr.SendToMatrixPre, i) == 1 ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore;
                        arrSendOn[i].Show();
                        arrSendPrePost[i].Show();
                    }
                    // As on the mix pages, type-2 destinations lose the pre/post button after the
                    // slot has been set up.
                    if (MixEngine.chData[i + MixEngine.chOffsetMatrix].getParam(Channel.Pr.BusType) == 2) { arrSendPrePost[i].Hide(); } // hide pre/post button on matrix
                }
            }

            // set page button colors
            switch (page)
            {
                // Exactly one page button gets the active colours, and it follows the effective
                // page rather than the one requested.
                case 0:
                    btnPage0.BackColor = Properties.Settings.Default.c_button_active;
                    btnPage0.ForeColor = Properties.Settings.Default.c_button_active_fore;
                    btnPage1.BackColor = Properties.Settings.Default.c_button_inactive;
                    btnPage1.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                    btnPage2.BackColor = Properties.Settings.Default.c_button_inactive;
                    btnPage2.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                    break;
                case 1:
                    btnPage0.BackColor = Properties.Settings.Default.c_button_inactive;
                    btnPage0.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                    btnPage1.BackColor = Properties.Settings.Default.c_button_active;
                    btnPage1.ForeColor = Properties.Settings.Default.c_button_active_fore;
                    btnPage2.BackColor = Properties.Settings.Default.c_button_inactive;
                    btnPage2.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                    break;
                case 2:
                    btnPage0.BackColor = Properties.Settings.Default.c_button_inactive;
                    btnPage0.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                    btnPage1.BackColor = Properties.Settings.Default.c_button_inactive;
                    btnPage1.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                    btnPage2.BackColor = Properties.Settings.Default.c_button_active;
                    btnPage2.ForeColor = Properties.Settings.Default.c_button_active_fore;
                    break;
            }
            // Stored last, so SOFPage holds the page after the console and channel-type overrides.
            SOFPage = page;
        } // setSOFPage

        /// <summary>
        /// The three page buttons only ask for a page; setSOFPage may show a different one.
        /// </summary>
        void btnPage0_Click(object sender, EventArgs e)
        {
            setSOFPage(0);
        } // btnPage0_Click

        void btnPage1_Click(object sender, EventArgs e)
        {
            setSOFPage(1);
        } // btnPage1_Click

        void btnPage2_Click(object sender, EventArgs e)
        {
            setSOFPage(2);
        } // btnPage2_Click

        #endregion

        // Calculate the gain for a given freq, q, gain @ SampleFreq
        decimal calcGainAt(decimal Gain, decimal Q, decimal Freq, int SampleFreq)
        {
            // Returns the gain in dB of one EQ band at a sample position. The Q value picks the
            // table layout: 41 and 42 are the shelf curves, 43 and 44 are two-byte filter curves,
            // and any other Q is a bell row. The values 41–44 are the codes that picEQ_Plot passes
            // for shelf and high/low band types. Curves are stored for 6, 12 and 18 dB, and other
            // gains are blended linearly between neighbouring curves, with 0 dB standing for "no
            // curve".
            int intQ = intRound(Q);
            int intFreq = intRound(Freq);

            // Negative Q values are raised to 0, which is the first bell row.
            if (intQ < 0) { intQ = 0; }

            // gIdx selects the 6 dB curve at or below |Gain|, capped at 3, and gIdx2 selects the
            // next curve up. Index 0 means a flat curve, so its gain stays 0.
            int gIdx; // gain array index (above and below)
            int gIdx2; // gain array index (upper value)
            decimal g1; // gain value for gIdx
            decimal g2; // gain value for gIdx2

            // Shelf curve used for EQ1 type 1. Its column is d = SampleFreq − intFreq + 68.
            if (intQ == 41) // LPF
            {
                // A zero gain gives a flat shelf, so no table lookup is needed.
                if (Gain == 0) { return 0.0M; } // short-circuit
                // The cast to int happens before the division, so 9.5 dB becomes 9 and then gIdx
                // 1. At 18 dB or more, both indexes settle on 3.
                gIdx = (int)Math.Abs(Gain) / 6;
                if (gIdx > 3) { gIdx = 3; }
                gIdx2 = (gIdx >= 3 ? 3 : gIdx + 1);
                g1 = 0.0M;
                g2 = 0.0M;

                // Only columns 1 to 123 are stored. When d ≤ 0 the full shelf gain applies, and
                // when d ≥ 124 the shelf has no effect. For example, SampleFreq 50 with intFreq 30
                // gives d = 88.
                if ((SampleFreq - intFreq + 68) <= 0) { return Gain; } // left of 20k.
                if ((SampleFreq - intFreq + 68) >= 124) { return 0.0M; } // Right of 750

                // The high shelf attenuation curves are in a different array from the regular filters, and
                // to make things worse, the anchor points for the arrays are different on the high vs low shelves and high-low filters.
                // The arrays are structured such that they are only 124 values wide

                if (gIdx > 0) { g1 = (decimal)meterData[(gIdx - 1) * 124 + (SampleFreq - intFreq + 68) + 15251] / 10.0M; }
                // Table entries are the curve's gain in tenths of a dB.
                if (gIdx2 > 0) { g2 = (decimal)meterData[(gIdx2 - 1) * 124 + (SampleFreq - intFreq + 68) + 15251] / 10.0M; }

                // Linear blend between the two curves, with the sign restored. For example, at −9
                // dB the indexes are 1 and 2, the fraction is (9 − 6)/6 = 0.5, and the result is
                // the negated midpoint of the 6 dB and 12 dB values. At 18 dB and above, g2 equals
                // g1, so the 18 dB curve is returned unchanged.
                return Math.Sign(Gain) * (((g2 - g1) * (Math.Abs(Gain) - (6.0M * (decimal)gIdx)) / +6.0M) + g1);
            }
            else if (intQ == 42) //HPF
            {
                if (Gain == 0) { return 0.0M; } // Short Circuit
                gIdx = (int)Math.Abs(Gain) / 6;
                if (gIdx > 3) { gIdx = 3; }
                gIdx2 = (gIdx >= 3 ? 3 : gIdx + 1);
                g1 = 0.0M;
                g2 = 0.0M;

                // Mirror of the branch above, used for EQ4 type 1. The column is intFreq −
                // SampleFreq + 68, so the shelf acts on the other side of intFreq.
                if ((intFreq - SampleFreq + 68) <= 0) { return Gain; } // Right of 20k.
                if ((intFreq - SampleFreq + 68) >= 124) { return 0.0M; } // Left of 750

                // The high shelf attenuation curves are in a different array from the regular filters, and
                // to make things worse, the anchor points for the arrays are different on the high vs low shelves and high-low filters.
                // The arrays are structured such that they are only 124 values wide

                if (gIdx > 0) { g1 = (decimal)meterData[(gIdx - 1) * 124 + (intFreq - SampleFreq + 68) + 15251] / 10.0M; }
                if (gIdx2 > 0) { g2 = (decimal)meterData[(gIdx2 - 1) * 124 + (intFreq - SampleFreq + 68) + 15251] / 10.0M; }

                // Same blend as the first shelf branch; the sign comes from the requested gain.
                return Math.Sign(Gain) * (((g2 - g1) * (Math.Abs(Gain) - (6.0M * (decimal)gIdx)) / +6.0M) + g1);
            }
            else if (intQ == 43) //LPF in high-low filter
            {
                //High-low filters seem to use different table
                // This table is organized into low and high numbers pairs (of bytes)

                if ((intFreq - SampleFreq + 68) <= 0) { return -600M; }  // Saturate on left
                if ((intFreq - SampleFreq + 68) >= 124) { return 0.0M; } // Saturate to 0 dB attenuation on right

                // Q 43 ignores Gain. Each column holds two bytes, read high byte first, in
                // hundredths of a dB. For example, bytes 1 and 44 give (256 + 44)/100 = 3.00,
                // which is returned as −3.00 dB.
                decimal innerVal = (decimal)meterData[(((intFreq - SampleFreq + 68) * 2) + 15624)];
                decimal outerVal = (decimal)meterData[(((intFreq - SampleFreq + 68) * 2) + 15624) + 1];

                // Results are always attenuation, from 0 dB down, and −600 is returned where the
                // curve is beyond the stored columns.
                return -((innerVal * 256.0M) + outerVal) / 100.0M;

            }
            else if (intQ == 44) //HPF in high-low filter
            {
                // Q 44 uses the same two-byte column table, but with the distance mirrored, so it
                // cuts on the opposite side of intFreq from Q 43.
                if ((SampleFreq - intFreq + 68) <= 0) { return -600M; }  // Saturate on right
                if ((SampleFreq - intFreq + 68) >= 124) { return 0.0M; } // Saturate to 0 dB attenuation on left

                decimal innerVal = (decimal)meterData[(((SampleFreq - intFreq + 68) * 2) + 15624)];
                decimal outerVal = (decimal)meterData[(((SampleFreq - intFreq + 68) * 2) + 15624) + 1];

                return -((innerVal * 256.0M) + outerVal) / 100.0M;
            }
            else // Everything else
            {
                if (Gain == 0) { return 0.0M; } // Short Circuit

                // Bell gains are limited to ±18 dB, the highest stored curve.
                if (System.Math.Abs(Gain) > 18) { Gain = System.Math.Sign(Gain) * 18; } // ouch.  No more gain for you!
                // Gains of exactly ±6, ±12 or ±18 are read straight from the table. For example,
                // 12 dB with Q 5 at distance 10 reads entry 5084 + 620 + 10 = 5714, and that value
                // is divided by 10.
                if ((Gain % 6) == 0)
                {   // On a specific curve
                    // The bell table is laid out as 5084 values per 6 dB gain family, which is 41
                    // Q rows of 124 points, and then 124 points per Q. The column is the distance
                    // |intFreq - SampleFreq|, so every bell is symmetric about its centre. The
                    // row is the Q knob value, 0 (Q 10) to 40.
                    return Math.Sign(Gain) *  ((decimal)meterData[(((int)Math.Abs(Gain)/6)-1) * 5084 + (int)intQ * 124 + System.Math.Abs(intFreq - SampleFreq)] / 10.0M);
                }
                else
                {   // We need to interpolate along the curve
                    // Gains between curves reuse the shelf indexing, with rows of 5084 entries per
                    // curve and the Q row and frequency distance as the offset.
                    gIdx = (int)Math.Abs(Gain) / 6;
                    if (gIdx > 3) { gIdx = 3; }
                    gIdx2 = (gIdx >= 3 ? 3 : gIdx + 1);
                    g1 = 0.0M;
                    g2 = 0.0M;
                    if (gIdx > 0) { g1 = (decimal)meterData[(gIdx - 1) * 5084 + intQ * 124 + System.Math.Abs(intFreq - SampleFreq)] / 10.0M; }
                    if (gIdx2 > 0) { g2 = (decimal)meterData[(gIdx2 - 1) * 5084 + intQ * 124 + System.Math.Abs(intFreq - SampleFreq)] / 10.0M; }

                    // For example, at +3 dB g1 is 0 (flat) and g2 is the 6 dB bell, so the result
                    // is half of the 6 dB value.
                    return Math.Sign(Gain) * (((g2 - g1) * (Math.Abs(Gain) - (6.0M * (decimal)gIdx)) / +6.0M) + g1);
                }
            }
        }

        /// <summary>
        /// Recalculates the combined EQ response of the active channel and hands the polyline and
        /// the four band-marker points to picEQ for drawing. It needs to run again whenever a band
        /// setting changes.
        /// </summary>
        void picEQ_Plot()
        {
            int Y;
            decimal gSum = 0;

            if (activeChannel < 0) { return; }
            if (activeChannel > MixEngine.chData.Length) { return; }

            // Slots 0–3 hold EQ bands 1 to 4 and slot 4 holds the HPF. The array is new on each
            // call, so a band whose branch is skipped below adds 0 dB.
            decimal[] eqG = new decimal[5];
            // Points 0–120 hold the 121 samples, and the last two points hold the mid-height
            // corners set after the loop.
            Point[] tempPoints = new Point[123];

            // Positions 4 to 124 are in the same units as the band frequency knob values, which is
            // why those values can be compared with i directly.
            for (int i = 4; i <= 124; i++)
            {
                gSum = 0;

                // The HPF passes Q code 44, so its gain argument is ignored.
                if (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQHPFOn)) // if HPF on
                {
                    eqG[4] = calcGainAt(0.0M, 44, (decimal)eqHPFFreq.Value, i); // Calculate HPF
                }
                // A bell band is drawn only when its Q is below 41. A Q of 41 or more on type 0
                // leaves this band at 0 dB.
                if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type) == 0 && eq1Q.Value < 41) // EQ1 LCR
                {
                    eqG[0] = calcGainAt((decimal)eq1G.Value / 10.0M, eq1Q.Value, eq1F.Value, i);
                }
                else if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type) == 1) // EQ1 LShf
                {
                    eqG[0] = calcGainAt((decimal)eq1G.Value / 10.0M, 41, eq1F.Value, i);
                }
                else if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type) == 2) // EQ1 H-L
                {
                    // In high/low mode, EQ1's gain knob only switches the HPF on or off (see
                    // any_KnobChanged). The curve shape comes only from the frequency.
                    if (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQ1HPFOn)) // if Gain knob turned past minimum
                    {
                        eqG[0] = calcGainAt((decimal)eq1G.Value / 10.0M, 44, eq1F.Value, i);
                    }
                    else
                    {
                        eqG[0] = 0;
                    }
                }
                // Bands 2 and 3 are always bells, and their gain knobs are in tenths of a dB.
                eqG[1] = calcGainAt((decimal)eq2G.Value / 10.0M, eq2Q.Value, eq2F.Value, i);
                eqG[2] = calcGainAt((decimal)eq3G.Value / 10.0M, eq3Q.Value, eq3F.Value, i);
                if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type) == 0) // EQ4 LCR
                {
                    eqG[3] = calcGainAt((decimal)eq4G.Value / 10.0M, eq4Q.Value, eq4F.Value, i);
                }
                else if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type) == 1) // EQ4 HShf
                {
                    eqG[3] = calcGainAt((decimal)eq4G.Value / 10.0M, 42, eq4F.Value, i);
                }
                else if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type) == 2) // EQ4 H-L
                {
                    // EQ4's high/low mode draws a filter curve with Q code 43 only while EQ4LPFOn
                    // is set.
                    if (MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQ4LPFOn)) // if LPF on
                    {
                        eqG[3] = calcGainAt(0.0M, 43, eq4F.Value, i); // Calculate LPF
                    }
                    else
                    {
                        eqG[3] = 0;
                    }
                }
                
                // Band gains in dB add up to the overall response at this position.
                gSum = eqG[0] + eqG[1] + eqG[2] + eqG[3] + eqG[4];

                // Maps −20 to +20 dB onto the full height, with 0 dB at mid-height. For example,
                // with a height of 200, +5 dB gives 25/40 × 200 = 125, so Y = 75.
                Y = picEQ.Height - (int)Math.Round((gSum + 20) / 40 * picEQ.Height);
                // Spreads the 121 samples evenly from x = 0 (at i = 4) to x = Width − 1 (at i =
                // 124).
                tempPoints[i - 4].X = (int)Math.Round(((decimal)(picEQ.Width - 1) / 120) * (i - 4));
                tempPoints[i - 4].Y = (int)Y;

                // A band's marker is placed only when its frequency equals a sample position, and
                // its height shows that band's own gain, not the sum. A frequency outside 4–124
                // leaves the marker where it was.
                if (Math.Abs(eq1F.Value - i) == 0) { eqPoints[0].Y = picEQ.Height - (int)Math.Round((eqG[0] + 20) / 40 * picEQ.Height); eqPoints[0].X = tempPoints[i - 4].X; }
                if (Math.Abs(eq2F.Value - i) == 0) { eqPoints[1].Y = picEQ.Height - (int)Math.Round((eqG[1] + 20) / 40 * picEQ.Height); eqPoints[1].X = tempPoints[i - 4].X; }
                if (Math.Abs(eq3F.Value - i) == 0) { eqPoints[2].Y = picEQ.Height - (int)Math.Round((eqG[2] + 20) / 40 * picEQ.Height); eqPoints[2].X = tempPoints[i - 4].X; }
                if (Math.Abs(eq4F.Value - i) == 0) { eqPoints[3].Y = picEQ.Height - (int)Math.Round((eqG[3] + 20) / 40 * picEQ.Height); eqPoints[3].X = tempPoints[i - 4].X; }
                
            }

            // The two closing points sit at mid-height (0 dB) at the right edge and then the left
            // edge.
            tempPoints[tempPoints.Length - 1].X = 0;
            tempPoints[tempPoints.Length - 1].Y = picEQ.Height / 2;
            tempPoints[tempPoints.Length - 2].X = picEQ.Width;
            tempPoints[tempPoints.Length - 2].Y = picEQ.Height / 2;

            picEQ.SetPoints(tempPoints, eqPoints, nearEQ, activeEQ);
        } // picEQ_Plot

#endregion

        /// <summary>
        /// Saves the window state, meaning full screen or the form's WindowState text, and the
        /// selected tab into thisWin. It then stores the result of WindowStatic.Store in the
        /// windowChannel setting.
        /// </summary>
        private void frmChannel_Deactivate(object sender, EventArgs e)
        {
            if (parentSurface.isDebug) { MixEngine.logDebug("ChanView: Deactivate Window"); }
            // "Fullscreen" is stored instead of the form's own WindowState while isFullScreen is
            // set.
            if (isFullScreen) 
            {
                thisWin.WindowState = "Fullscreen";
            }
            else
            {
                thisWin.WindowState = WindowState.ToString();
            }
            
            // SelectedIndex is −1 when no tab is selected, and then page 0 is stored.
            if (tabSection.SelectedIndex >= 0)
            {
                thisWin.Page = tabSection.SelectedIndex;
            }
            else
            {
                thisWin.Page = 0;
            }
            Properties.Settings.Default.windowChannel = WindowStatic.Store(thisWin);

        } // frmChannel_Deactivate


        #region Channel Control Callbacks
        /// <summary>
        /// Makes the clicked knob the one that the large dordeTec1 control edits, by copying its
        /// value type, range, steps, value and label.
        /// </summary>
        private void airKnob_Click(object sender, EventArgs e)
        {
            // Clicking the knob that is already active does nothing.
            if ((AirKnob)sender == activeKnob && activeKnob != null) { return; }

            // Only one knob is marked Active at a time.
            if (activeKnob != null) { activeKnob.Active = false; }
            activeKnob = (AirKnob)sender;

            dordeTec1.ValueType = activeKnob.ValueType;
            dordeTec1.TickType = activeKnob.ValueType;
            dordeTec1.Maximum = activeKnob.Maximum;
            dordeTec1.Minimum = activeKnob.Minimum;
            dordeTec1.Steps = activeKnob.Steps;
            dordeTec1.Value = activeKnob.Value;
            dordeTec1.Invalidate();
            lblParam.Text = activeKnob.KnobLabel;

            activeKnob.Active = true;
        } // airKnob_Click

        /// <summary>
        /// Changes made on the large control go to the active knob. If no knob has been selected
        /// yet, dyn00 becomes the active knob first.
        /// </summary>
        private void dordeTec1_FaderChanged(int channel, int value, string flag)
        {
            if (activeKnob == null)
            {
                activeKnob = dyn00;
                activeKnob.Active = true;
            }
            activeKnob.Value = value;
            activeKnob.Invalidate();
            // Passes the change on through the same path a knob uses, so the channel parameter is
            // updated as well.
            any_KnobChanged(activeKnob, activeKnob.Channel, activeKnob.Value, activeKnob.Flag);
        } // dordeTec1_FaderChanged

        /// <summary>
        /// Central handler for knob changes. It mirrors the value onto the large control and the Q,
        /// frequency and gain faders, then writes it to the matching parameter of
        /// MixEngine.chData[activeChannel] with source "UI" and index 0.
        /// </summary>
        private void any_KnobChanged(AirKnob sender, int channel, int value, string flag)
        {
            // Update faderthing
            if (sender == activeKnob)
            {
                // This keeps dordeTec1 in step when the active knob changes by some other means.
                dordeTec1.Value = value;
                dordeTec1.Invalidate();
            }

            // activeQ, activeFreq and activeGain point at the knobs of the current EQ band, and
            // their values are copied to the three dedicated faders.
            if (sender == activeQ)
            {
                faderQ.Value = value;
            }
            else if (sender == activeFreq)
            {
                faderFreq.Value = value;
            }
            else if (sender == activeGain)
            {
                faderGain.Value = value;
            }

            // Handle special cases
            
            if (sender == knobHA)
            {
                // Each fixed knob writes its own parameter and returns, so the dynamics switches
                // below only handle the dyn knobs.
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.HA, 0, value);
                return;
            }
            else if (sender == chanPan)
            {
                // On a paired channel the pan knob sets Balance instead of Pan.
                if (MixEngine.chData[activeChannel].getParam(Channel.Pr.Pair) > 0)
                {
                    MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Balance, 0, value);
                }
                else
                {
                    MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Pan, 0, value);
                }
                return;
            }
            else if (sender == eqAtt) 
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQAtt, 0, value);
                return;
            }
            else if (sender == eqHPFFreq) 
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQHPFFreq, 0, value);
                return;
            }
            else if (sender == eq1Q) 
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1Q, 0, value);
                return;
            }
            else if (sender == eq1F)
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1F, 0, value);
                return;
            }
            else if (sender == eq1G)
            {
                // In EQ1 high/low mode (type 2), the gain knob's value sets EQ1HPFOn rather than
                // EQ1G.
                if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type)==2) {
                    MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1HPFOn, 0, value);
                } else {
                    MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1G, 0, value);
                }
                return;
            }
            else if (sender == eq2Q) 
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ2Q, 0, value);
                return;
            }
            else if (sender == eq2F)
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ2F, 0, value);
                return;
            }
            else if (sender == eq2G)
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ2G, 0, value);
                return;
            }
            else if (sender == eq3Q) 
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ3Q, 0, value);
                return;
            }
            else if (sender == eq3F)
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ3F, 0, value);
                return;
            }
            else if (sender == eq3G)
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ3G, 0, value);
                return;
            }
            else if (sender == eq4Q)
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4Q, 0, value);
                return;
            }
            else if (sender == eq4F)
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4F, 0, value);
                return;
            }
            else if (sender == eq4G)
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4G, 0, value);
                return;
            }
            else if (sender == eq4LPF)
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4LPFOn, 0, value);
                return;
            }

            // The dynamics knobs dyn00–dyn05 mean different parameters depending on Dyn0Type. A
            // type outside 0–3 writes nothing.
            switch (MixEngine.chData[activeChannel].getParam(Channel.Pr.Dyn0Type))
            {
                // Types 0 and 1 use five knobs: threshold, range, attack, hold and decay.
                case 0:
                case 1:
                    if (sender == dyn00) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Threshold, 0, value); }
                    if (sender == dyn01) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Range, 0, value); }
                    if (sender == dyn02) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Attack, 0, value); }
                    if (sender == dyn03) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Hold, 0, value); }
                    if (sender == dyn04) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Decay, 0, value); }
                    break;
                // Types 2 and 3 use six knobs, with ratio, gain and knee, and no range or hold.
                case 2:
                case 3:
                    if (sender == dyn00) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Threshold, 0, value); }
                    if (sender == dyn01) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Ratio, 0, value); }
                    if (sender == dyn02) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Attack, 0, value); }
                    if (sender == dyn03) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Decay, 0, value); }
                    if (sender == dyn04) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Gain, 0, value); }
                    if (sender == dyn05) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Knee, 0, value); }
                    break;
            }

            // dyn10–dyn15 are mapped in the same way by Dyn1Type. Types 2–5 share one layout, and
            // any type other than 2–6 writes nothing.
            switch (MixEngine.chData[activeChannel].getParam(Channel.Pr.Dyn1Type))
            {
                case 2:
                case 3:
                case 4:
                case 5:
                    if (sender == dyn10) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Threshold, 0, value); }
                    if (sender == dyn11) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Ratio, 0, value); }
                    if (sender == dyn12) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Attack, 0, value); }
                    if (sender == dyn13) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Release, 0, value); }
                    if (sender == dyn14) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Gain, 0, value); }
                    if (sender == dyn15) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Knee, 0, value); break; }
                    break;
                // Type 6 uses only two knobs, threshold and release.
                case 6:
                    if (sender == dyn10) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Threshold, 0, value); }
                    if (sender == dyn11) { MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Release, 0, value); }
                    break;
            }
        } // any_KnobChanged

        #endregion

        #region EQ Clicks

        /// <summary>
        /// EQ knobs and EQ labels both carry their band in Tag, so clicking either one selects the
        /// same band through setEQBand.
        /// </summary>
        void eq_Click(object sender, EventArgs e)
        {
            setEQBand(((AirKnob)sender).Tag.ToString());
        } // eq_Click

        void lblEq_Click(object sender, EventArgs e)
        {
            setEQBand(((Label)sender).Tag.ToString());
        }

        #endregion

    } // class frmChannel
} // ns
