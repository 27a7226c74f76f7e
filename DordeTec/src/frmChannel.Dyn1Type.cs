/*
 * Reconfigures the channel window's second dynamics section for a chosen processor type, toggles
 * channel parameters from buttons, and handles mouse work on the EQ plot and window resizing.
 * setDyn1Type runs on the UI thread, rebinds the six knobs dyn10 to dyn15 to parameters, ranges
 * and display formats, and loads their values from MixEngine.chData. Pressing the mouse on picEQ
 * picks the nearest of four band points into activeEQ and stores the drag origin in startX,
 * startY, startF and startG. Mouse moves then turn pixel offsets into frequency and gain steps
 * pushed through faderFreq and faderGain. isDrag, nearEQ and isResizing carry state between these
 * event handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DordeTec
{
    public partial class frmChannel : Form
    {
        /// <summary>
        /// Rebuilds the second dynamics section for processor type newType (2 compressor, 3
        /// expander, 4 and 5 compander, 6 de-esser) using the values stored for that channel.
        /// </summary>
        private void setDyn1Type(int channel, int newType, bool reset)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread (the UI thread) to the thread ID of the
            // creating thread (the same thread in this case). If these
            // threads are different, it returns true.
            if (dyn10.InvokeRequired)
            {
                // Re-enters this same method on the form's thread with the same three arguments,
                // so the control updates below always run on the UI thread.
                setDynCallback d = new setDynCallback(setDyn1Type);
                this.Invoke(d, new object[] { channel, newType, reset });
            }
            else
            {

                // Runs for every type, including unknown ones: the input meter's tick shows the
                // threshold in tenths, so a stored -240 gives a tick at -24.
                meterDyn1In.TickMark = (decimal)MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Threshold) / 10;
                // Each knob's Tag, range, label and ValueType are set before its Value, so the new
                // type's limits and format are in place when the stored value is applied. Any
                // value outside 2 to 6 falls to default and leaves every knob as it was.
                switch (newType)
                {
                    case 2:// Compressor
                        // Threshold spans -540 to 0 in tenths, shown through the "div10" format.
                        dyn10.Tag = Channel.Pr.Dyn1Threshold;
                        dyn10.Minimum = -540;
                        dyn10.Maximum = 0;
                        dyn10.KnobLabel = "Thresh";
                        dyn10.ValueType = "div10";
                        dyn10.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Threshold);
                        // If this knob was the selected one, airKnob_Click is called for it again
                        // so the selection picks up the new settings.
                        if (activeKnob == dyn10)
                            airKnob_Click(dyn10, EventArgs.Empty);
                        dyn10.Show();

                        dyn11.Tag = Channel.Pr.Dyn1Ratio;
                        dyn11.Minimum = 0;
                        dyn11.Maximum = 15;
                        dyn11.KnobLabel = "Ratio";
                        dyn11.ValueType = "ratio";
                        dyn11.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Ratio);
                        if (activeKnob == dyn11)
                            airKnob_Click(dyn11, EventArgs.Empty);
                        dyn11.Show();

                        dyn12.Tag = Channel.Pr.Dyn1Attack;
                        dyn12.Minimum = 0;
                        dyn12.Maximum = 120;
                        dyn12.KnobLabel = "Attack";
                        dyn12.ValueType = "ms";
                        dyn12.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Attack);
                        if (activeKnob == dyn12)
                            airKnob_Click(dyn12, EventArgs.Empty);
                        dyn12.Show();

                        dyn13.Tag = Channel.Pr.Dyn1Release;
                        dyn13.Minimum = 0;
                        dyn13.Maximum = 159;
                        dyn13.KnobLabel = "Release";
                        // Only 44, 48, 88 and 96 pick a release format; any other clockSpeed
                        // leaves dyn13 with its previous ValueType.
                        if (Console.clockSpeed == 44)
                            dyn13.ValueType = "decay44";
                        else if (Console.clockSpeed == 48)
                            dyn13.ValueType = "decay48";
                        else if (Console.clockSpeed == 88)
                            dyn13.ValueType = "decay88";
                        else if (Console.clockSpeed == 96)
                            dyn13.ValueType = "decay96";
                        dyn13.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Release);
                        if (activeKnob == dyn13)
                            airKnob_Click(dyn13, EventArgs.Empty);
                        dyn13.Show();

                        dyn14.Tag = Channel.Pr.Dyn1Gain;
                        dyn14.Minimum = 0;
                        dyn14.Maximum = 180;
                        dyn14.KnobLabel = "Outgain";
                        dyn14.ValueType = "expandergain";
                        dyn14.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Gain);
                        if (activeKnob == dyn14)
                            airKnob_Click(dyn14, EventArgs.Empty);
                        dyn14.Show();

                        dyn15.Tag = Channel.Pr.Dyn1Knee;
                        dyn15.Minimum = 0;
                        dyn15.Maximum = 5;
                        dyn15.KnobLabel = "Knee";
                        dyn15.ValueType = "knee";
                        dyn15.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Knee);
                        if (activeKnob == dyn15)
                            airKnob_Click(dyn15, EventArgs.Empty);
                        dyn15.Show();

                        // Only the compressor sets this gain meter range. The other types leave it
                        // unchanged, so it keeps 0 to 52 from the last compressor selection.
                        meterDyn1Gain.Minimum = 0;
                        meterDyn1Gain.Maximum = 52;
                        btnDyn1Type.Text = "Comp";
                        break;
                    // Same knob set as the compressor, but the gain meter range is left untouched.
                    case 3:// Expander
                        dyn10.Tag = Channel.Pr.Dyn1Threshold;
                        dyn10.Minimum = -540;
                        dyn10.Maximum = 0;
                        dyn10.KnobLabel = "Thresh";
                        dyn10.ValueType = "div10";
                        dyn10.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Threshold);
                        if (activeKnob == dyn10)
                            airKnob_Click(dyn10, EventArgs.Empty);
                        dyn10.Show();

                        dyn11.Tag = Channel.Pr.Dyn1Ratio;
                        dyn11.Minimum = 0;
                        dyn11.Maximum = 15;
                        dyn11.KnobLabel = "Ratio";
                        dyn11.ValueType = "ratio";
                        dyn11.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Ratio);
                        if (activeKnob == dyn11)
                            airKnob_Click(dyn11, EventArgs.Empty);
                        dyn11.Show();

                        dyn12.Tag = Channel.Pr.Dyn1Attack;
                        dyn12.Minimum = 0;
                        dyn12.Maximum = 120;
                        dyn12.KnobLabel = "Attack";
                        dyn12.ValueType = "ms";
                        dyn12.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Attack);
                        if (activeKnob == dyn12)
                            airKnob_Click(dyn12, EventArgs.Empty);
                        dyn12.Show();

                        dyn13.Tag = Channel.Pr.Dyn1Release;
                        dyn13.Minimum = 0;
                        dyn13.Maximum = 159;
                        dyn13.KnobLabel = "Release";
                        if (Console.clockSpeed == 44)
                            dyn13.ValueType = "decay44";
                        else if (Console.clockSpeed == 48)
                            dyn13.ValueType = "decay48";
                        else if (Console.clockSpeed == 88)
                            dyn13.ValueType = "decay88";
                        else if (Console.clockSpeed == 96)
                            dyn13.ValueType = "decay96";
                        dyn13.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Release);
                        if (activeKnob == dyn13)
                            airKnob_Click(dyn13, EventArgs.Empty);
                        dyn13.Show();

                        dyn14.Tag = Channel.Pr.Dyn1Gain;
                        dyn14.Minimum = 0;
                        dyn14.Maximum = 180;
                        dyn14.KnobLabel = "Outgain";
                        dyn14.ValueType = "expandergain";
                        dyn14.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Gain);
                        if (activeKnob == dyn14)
                            airKnob_Click(dyn14, EventArgs.Empty);
                        dyn14.Show();

                        dyn15.Tag = Channel.Pr.Dyn1Knee;
                        dyn15.Minimum = 0;
                        dyn15.Maximum = 5;
                        dyn15.KnobLabel = "Knee";
                        dyn15.ValueType = "knee";
                        dyn15.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Knee);
                        if (activeKnob == dyn15)
                            airKnob_Click(dyn15, EventArgs.Empty);
                        dyn15.Show();


                        btnDyn1Type.Text = "Expand";
                        break;
                    // The compander types use the "compandergain" format for output gain. The
                    // fifth knob becomes a width control from 0 to 89 on the same Dyn1Knee
                    // parameter.
                    case 4:// Compander H
                        dyn10.Tag = Channel.Pr.Dyn1Threshold;
                        dyn10.Minimum = -540;
                        dyn10.Maximum = 0;
                        dyn10.KnobLabel = "Thresh";
                        dyn10.ValueType = "div10";
                        dyn10.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Threshold);
                        if (activeKnob == dyn10)
                            airKnob_Click(dyn10, EventArgs.Empty);
                        dyn10.Show();

                        dyn11.Tag = Channel.Pr.Dyn1Ratio;
                        dyn11.Minimum = 0;
                        dyn11.Maximum = 15;
                        dyn11.KnobLabel = "Ratio";
                        dyn11.ValueType = "ratio";
                        dyn11.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Ratio);
                        if (activeKnob == dyn11)
                            airKnob_Click(dyn11, EventArgs.Empty);
                        dyn11.Show();

                        dyn12.Tag = Channel.Pr.Dyn1Attack;
                        dyn12.Minimum = 0;
                        dyn12.Maximum = 120;
                        dyn12.KnobLabel = "Attack";
                        dyn12.ValueType = "ms";
                        dyn12.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Attack);
                        if (activeKnob == dyn12)
                            airKnob_Click(dyn12, EventArgs.Empty);
                        dyn12.Show();

                        dyn13.Tag = Channel.Pr.Dyn1Release;
                        dyn13.Minimum = 0;
                        dyn13.Maximum = 159;
                        dyn13.KnobLabel = "Release";
                        if (Console.clockSpeed == 44)
                            dyn13.ValueType = "decay44";
                        else if (Console.clockSpeed == 48)
                            dyn13.ValueType = "decay48";
                        else if (Console.clockSpeed == 88)
                            dyn13.ValueType = "decay88";
                        else if (Console.clockSpeed == 96)
                            dyn13.ValueType = "decay96";
                        dyn13.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Release);
                        if (activeKnob == dyn13)
                            airKnob_Click(dyn13, EventArgs.Empty);
                        dyn13.Show();

                        dyn14.Tag = Channel.Pr.Dyn1Gain;
                        dyn14.Minimum = 0;
                        dyn14.Maximum = 180;
                        dyn14.KnobLabel = "Outgain";
                        dyn14.ValueType = "compandergain";
                        dyn14.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Gain);
                        if (activeKnob == dyn14)
                            airKnob_Click(dyn14, EventArgs.Empty);
                        dyn14.Show();

                        dyn15.Tag = Channel.Pr.Dyn1Knee;
                        dyn15.Minimum = 0;
                        dyn15.Maximum = 89;
                        // Same parameter as the knee control of types 2 and 3, but with a wider
                        // range and the "kneewidth" format.
                        dyn15.KnobLabel = "Width";
                        dyn15.ValueType = "kneewidth";
                        dyn15.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Knee);
                        if (activeKnob == dyn15)
                            airKnob_Click(dyn15, EventArgs.Empty);
                        dyn15.Show();

                        btnDyn1Type.Text = "CmpdrH";
                        break;
                    case 5:// Compander S
                        dyn10.Tag = Channel.Pr.Dyn1Threshold;
                        dyn10.Minimum = -540;
                        dyn10.Maximum = 0;
                        dyn10.KnobLabel = "Thresh";
                        dyn10.ValueType = "div10";
                        dyn10.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Threshold);
                        if (activeKnob == dyn10)
                            airKnob_Click(dyn10, EventArgs.Empty);
                        dyn10.Show();

                        dyn11.Tag = Channel.Pr.Dyn1Ratio;
                        dyn11.Minimum = 0;
                        dyn11.Maximum = 15;
                        dyn11.KnobLabel = "Ratio";
                        dyn11.ValueType = "ratio";
                        dyn11.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Ratio);
                        if (activeKnob == dyn11)
                            airKnob_Click(dyn11, EventArgs.Empty);
                        dyn11.Show();

                        dyn12.Tag = Channel.Pr.Dyn1Attack;
                        dyn12.Minimum = 0;
                        dyn12.Maximum = 120;
                        dyn12.KnobLabel = "Attack";
                        dyn12.ValueType = "ms";
                        dyn12.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Attack);
                        if (activeKnob == dyn12)
                            airKnob_Click(dyn12, EventArgs.Empty);
                        dyn12.Show();

                        dyn13.Tag = Channel.Pr.Dyn1Release;
                        dyn13.Minimum = 0;
                        dyn13.Maximum = 159;
                        dyn13.KnobLabel = "Release";
                        if (Console.clockSpeed == 44)
                            dyn13.ValueType = "decay44";
                        else if (Console.clockSpeed == 48)
                            dyn13.ValueType = "decay48";
                        else if (Console.clockSpeed == 88)
                            dyn13.ValueType = "decay88";
                        else if (Console.clockSpeed == 96)
                            dyn13.ValueType = "decay96";
                        dyn13.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Release);
                        if (activeKnob == dyn13)
                            airKnob_Click(dyn13, EventArgs.Empty);
                        dyn13.Show();

                        dyn14.Tag = Channel.Pr.Dyn1Gain;
                        dyn14.Minimum = 0;
                        dyn14.Maximum = 180;
                        dyn14.KnobLabel = "Outgain";
                        dyn14.ValueType = "compandergain";
                        dyn14.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Gain);
                        if (activeKnob == dyn14)
                            airKnob_Click(dyn14, EventArgs.Empty);
                        dyn14.Show();

                        dyn15.Tag = Channel.Pr.Dyn1Knee;
                        dyn15.Minimum = 0;
                        dyn15.Maximum = 89;
                        dyn15.KnobLabel = "Width";
                        dyn15.ValueType = "kneewidth";
                        dyn15.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Knee);
                        if (activeKnob == dyn15)
                            airKnob_Click(dyn15, EventArgs.Empty);
                        dyn15.Show();

                        btnDyn1Type.Text = "CmpdrS";
                        break;
                    // Uses only two knobs. The second knob drives Dyn1Release as a frequency from
                    // 72 to 116, so the same stored value is read as a frequency here and as a
                    // release time in the other types.
                    case 6: // De-Esser
                        dyn10.Tag = Channel.Pr.Dyn1Threshold;
                        dyn10.Minimum = -540;
                        dyn10.Maximum = 0;
                        dyn10.KnobLabel = "Thresh";
                        dyn10.ValueType = "div10";
                        dyn10.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Threshold);
                        if (activeKnob == dyn10)
                            airKnob_Click(dyn10, EventArgs.Empty);
                        dyn10.Show();

                        dyn11.Tag = Channel.Pr.Dyn1Release;
                        dyn11.Minimum = 72;
                        dyn11.Maximum = 116;
                        dyn11.KnobLabel = "Freq";
                        dyn11.ValueType = "freq";
                        dyn11.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn1Release);
                        if (activeKnob == dyn11)
                            airKnob_Click(dyn11, EventArgs.Empty);
                        dyn11.Show();

                        // The selection moves to the threshold knob before a knob is hidden, so
                        // activeKnob never stays on a hidden control.
                        if (activeKnob == dyn12)
                            airKnob_Click(dyn10, EventArgs.Empty);
                        dyn12.Hide();

                        if (activeKnob == dyn13)
                            airKnob_Click(dyn10, EventArgs.Empty);
                        dyn13.Hide();

                        if (activeKnob == dyn14)
                            airKnob_Click(dyn10, EventArgs.Empty);
                        dyn14.Hide();

                        if (activeKnob == dyn15)
                            airKnob_Click(dyn10, EventArgs.Empty);
                        dyn15.Hide();

                        btnDyn1Type.Text = "De-Ess";
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Each of these handlers reads the current flag of the active channel and writes its
        /// negation back with source "UI", so one click flips the state whatever it was.
        /// </summary>
        private void btnDyn0On_Click(object sender, EventArgs e)
        {
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0On, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Dyn0On));
        }

        private void btnDyn1On_Click(object sender, EventArgs e)
        {
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1On, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Dyn1On));
        }

        private void btnEQOn_Click(object sender, EventArgs e)
        {
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQOn, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQOn));
        }

        private void btnHPFOn_Click(object sender, EventArgs e)
        {
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQHPFOn, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQHPFOn));
        }

        private void btnDirectOut_Click(object sender, EventArgs e)
        {
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.DirectOutOn, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.DirectOutOn));
        }

        private void btnInsertOn_Click(object sender, EventArgs e)
        {
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.InsertOn, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.InsertOn));
        }

        /// <summary>
        /// Euclidean distance between two points, truncated toward zero: (0,0) to (3,4) gives 5,
        /// and (0,0) to (1,1) gives 1.414, which becomes 1.
        /// </summary>
        public int Distance2D(Point p1, Point p2)
        {
            int d = 0;
            double xSq = Math.Pow(p2.X - p1.X, 2);
            double ySq = Math.Pow(p2.Y - p1.Y, 2);
            double distanceSq = xSq + ySq;
            d = (int)Math.Sqrt(distanceSq);
            return d;
        }

        /// <summary>
        /// Hit-tests the four EQ band points, selects a band if one is close enough, then starts a
        /// drag of whichever band is active.
        /// </summary>
        private void picEQ_MouseDown(object sender, MouseEventArgs e)
        {
            // Masked test on the button flags, so only presses that include the left button start
            // the drag logic.
            if ((e.Button & MouseButtons.Left) != 0)
            {
                int d = 0;
                int nearest = -1;
                // 900 px acts as the search cap: if every point is 900 px or more away, nearest
                // stays -1.
                int nearestDist = 900;
                for (int p = 0; p < 4; p++)
                {
                    d = Distance2D(eqPoints[p], e.Location);
                    if (d < nearestDist)
                    {
                        nearestDist = d;
                        nearest = p;
                    }
                }
                // The hover marker always moves to the closest point, even when it is too far away
                // to select.
                nearEQ = nearest;

                // The pick radius is a twelfth of the form's width, not picEQ's. A 1200 px wide
                // form gives 100 px. A click farther away keeps the previous activeEQ.
                if (nearestDist < this.Width / 12)
                    activeEQ = nearest;

                // The drag starts even when no point was hit, so dragging anywhere moves the band
                // that was already active.
                isDrag = true;
                startX = e.X;
                startY = e.Y;

                // Stores the band's current frequency and gain as the drag origin. picEQ_MouseMove
                // adds offsets to these values instead of to live ones, so values don't build up
                // from move to move.
                switch (activeEQ)
                {
                    case 0:
                        startF = eq1F.Value;
                        startG = eq1G.Value;
                        setEQBand("Low");
                        break;
                    case 1:
                        startF = eq2F.Value;
                        startG = eq2G.Value;
                        setEQBand("LowMid");
                        break;
                    case 2:
                        startF = eq3F.Value;
                        startG = eq3G.Value;
                        setEQBand("HiMid");
                        break;
                    case 3:
                        // When EQ4Type is 2, the fourth point is shown as the low-pass filter.
                        // Otherwise it is the high band. Both branches use the same eq4 knobs.
                        if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type) == 2)
                        {
                            startF = eq4F.Value;
                            startG = eq4G.Value;
                            setEQBand("LPF");
                        }
                        else
                        {
                            startF = eq4F.Value;
                            startG = eq4G.Value;
                            setEQBand("High");
                        }
                        break;
                    default:
                        break;
                }
                picEQ_Plot();
            }
        }

        /// <summary>
        /// While dragging, turns the mouse offset from the press point into new frequency and gain
        /// values. Otherwise it only updates the hover marker.
        /// </summary>
        private void picEQ_MouseMove(object sender, MouseEventArgs e)
        {

            if (isDrag)
            {
                // A drag across the full plot width moves the frequency by 121 steps, or a fifth
                // of that in fine mode. With picEQ 605 px wide, a 50 px drag right adds 10 steps,
                // or 2 in fine mode. The result is clamped to 4 to 124.
                int f = startF + (int)Math.Round((e.X - startX) * ((decimal)1210 / 10 / picEQ.Width) * (fader0.FineMode ? (decimal)0.2 : (decimal)1));
                if (f > 124) f = 124;
                if (f < 4) f = 4;
                // Upward motion raises gain because the offset is startY minus e.Y. The full plot
                // height is worth 400 units. With picEQ 400 px tall, a 30 px drag upward adds 30,
                // or 6 in fine mode. The result is clamped to -180 to 180.
                int g = startG + (int)Math.Round((startY - e.Y) * ((decimal)400 / 100 / picEQ.Height) * 100 * (fader0.FineMode ? (decimal)0.2 : (decimal)1));
                if (g > 180) g = 180;
                if (g < -180) g = -180;
                // When the fourth band is in type 2 or the first band is in type 1's type 2, gain
                // acts as a two-state switch. A drag more than 60 units down sends 1, more than 60
                // units up sends 0, and anything in between sends nothing. This test ignores fine
                // mode.
                if ((activeEQ == 3 && MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type) == 2) || (activeEQ == 0 && MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type) == 2))
                {
                    if (Math.Round((startY - e.Y) * ((decimal)400 / 100 / picEQ.Height) * 100) < -60)
                        faderGain.SetValue(1);
                    else if (Math.Round((startY - e.Y) * ((decimal)400 / 100 / picEQ.Height) * 100) > 60)
                        faderGain.SetValue(0);
                }
                else
                {
                    faderGain.SetValue(g);
                }
                // Frequency is pushed after gain on every move, including the switch case.
                faderFreq.SetValue(f);
            }
            else
            {
                // Hover tracking only: the plot is redrawn only when a different point comes
                // within the pick radius. Moving far from all points keeps the last nearEQ.
                int d = 0;
                int nearest = -1;
                int nearestDist = 900;
                for (int p = 0; p < 4; p++)
                {
                    d = Distance2D(eqPoints[p], e.Location);
                    if (d < nearestDist)
                    {
                        nearestDist = d;
                        nearest = p;
                    }
                }
                if (nearestDist < this.Width / 12)
                    if (nearEQ != nearest)
                    {
                        nearEQ = nearest;
                        picEQ_Plot();
                    }
            }
        }

        private void picEQ_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag, so later moves fall back to hover tracking.
            isDrag = false;
        }

        private void picEQ_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (activeEQ)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                default:
                    break;
            }
        }

        private void btnToStereoOn_Click(object sender, EventArgs e)
        {
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.ToStereoOn, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.ToStereoOn));
        }

        private void btnToMonoOn_Click(object sender, EventArgs e)
        {
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.ToMonoOn, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.ToMonoOn));
        }

        /// <summary>
        /// After the LPF flag is toggled, the band view is refreshed as "High" so its display
        /// follows the new state.
        /// </summary>
        private void eq4LPFOn_Click(object sender, EventArgs e)
        {
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4LPFOn, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQ4LPFOn));
            setEQBand("High");
        }

        private void eqFlat_Click(object sender, EventArgs e)
        {
            // Writes 1 every time instead of toggling.
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQFlatten, 0, 1);
        }

        /// <summary>
        /// Enlarges picEQ to fill tabEQ with a 10 px margin on each side.
        /// </summary>
        private void btnZoom_Click(object sender, EventArgs e)
        {
            picEQ.Width = tabEQ.Width - 20;
            picEQ.Height = tabEQ.Height - 20;
            picEQ.Top = 10;
            picEQ.Left = 10;
            foreach (Control c in tabEQ.Controls)
            {
                // Hides controls with a non-null Tag other than "EQPlot". Controls with no Tag at
                // all stay visible.
                if (c.Tag != null && c.Tag.ToString() != "EQPlot")
                    c.Hide();
            }
        }


        /// <summary>
        /// Marks a user drag-resize so picEQ_Resize events during the drag skip doLayout. The
        /// layout then runs once in frmChannel_ResizeEnd.
        /// </summary>
        private void frmChannel_ResizeBegin(object sender, EventArgs e)
        {
            isResizing = true;
        }

        private void frmChannel_Resize(object sender, EventArgs e)
        {
            // The size is saved only in the normal window state and outside full screen, so
            // maximizing, minimizing or going full screen never overwrites the stored window size.
            if (this.WindowState != FormWindowState.Maximized && this.WindowState != FormWindowState.Minimized && !isFullScreen)
            {
                if (parentSurface.isDebug)
                    MixEngine.logDebug("ChanView: Size changed to: " + this.Size.ToString());
                thisWin.WindowSize = this.Size;
            }
            // Size changes that are not part of a drag-resize, such as maximizing or setting the
            // size in code, get no ResizeEnd event, so the layout runs here straight away.
            if (!isResizing)
            {
                MixEngine.logDebug("ChanView: Resize: Calling doLayout()");
                doLayout();
            }
        }

        private void frmChannel_ResizeEnd(object sender, EventArgs e)
        {
            // Clears the flag before the layout so later Resize events lay out again, then runs
            // the one layout the drag skipped.
            isResizing = false;
            MixEngine.logDebug("ChanView: ResizeEnd: Calling doLayout()");
            doLayout();
        }
    }
}
