/*
 * Rebuilds the knob panel for the first dynamics section of a channel so that it matches the
 * processor type picked: 0 is gate, 1 duck, 2 compressor and 3 expander. Each knob's Tag is set to
 * the channel parameter it edits, then its range, label and display format ValueType are set, and
 * finally its Value is read from MixEngine.chData for that channel. Some knobs change their
 * meaning between types: dyn01 is Range or Ratio, dyn03 is Hold or Release, and dyn04 is Decay or
 * Outgain. dyn05 is shown only for comp and expand. Whichever knob is activeKnob is passed back
 * through airKnob_Click, so the click handler works with its new settings.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using AirControls;
using Sanford.Multimedia.Midi;
using DordeTec;
using System.IO.Compression;
using System.Web;
using System.Xml.Serialization;

namespace DordeTec
{
    public partial class frmChannel : Form
    {
        /// <summary>
        /// The reset argument is only passed along when the call is moved to the UI thread. Calls
        /// made from another thread go through Invoke with the same three arguments and run again
        /// on the UI thread, which then takes the else branch. A newType outside 0–3 matches no
        /// case, so only the threshold tick mark is updated and every knob keeps its previous
        /// setup.
        /// </summary>
        private void setDyn0Type(int channel, int newType, bool reset)
        {
            // Set the dynamics type for dynamics section 0 of the current channel...
            if (dyn00.InvokeRequired) { setDynCallback d = new setDynCallback(setDyn0Type); this.Invoke(d, new object[] { channel, newType, reset }); }
            else
            {
                // The threshold is stored in tenths, which matches the "div10" format and the
                // -540..0 range. A stored -300 becomes a tick mark at -30.0 on the input meter.
                // This happens before the switch, so every type, and even an unknown type, gets
                // the same tick.
                meterDyn0In.TickMark = ((decimal)MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Threshold)) / 10.0M;
                // The knob order is fixed: dyn00 is always the threshold, and dyn01–dyn05 change
                // role by type. A new type needs a case that sets Tag, Minimum, Maximum,
                // KnobLabel, ValueType and Value for each knob it shows, and hides the knobs it
                // doesn't use.
                switch (newType)
                {
                    // In the gate case the Range, Hold and Decay knobs sit on dyn01, dyn03 and
                    // dyn04, and the Knee knob is hidden.
                    case 0: // GATE
                        // THRESHOLD
                        dyn00.Tag = Channel.Pr.Dyn0Threshold;
                        // Only the gate case uses a deeper floor on the M7CL: -720, which is -72.0
                        // in tenths. Every other type and every other console uses -540, which is
                        // -54.0.
                        if (Console.type == ConsoleTypes.M7CL) dyn00.Minimum = -720; else dyn00.Minimum = -540;
                        dyn00.Maximum = 0;
                        dyn00.KnobLabel = "Thresh";
                        dyn00.ValueType = "div10";
                        // Value is assigned after Minimum and Maximum, so it is taken against this
                        // type's range and not the range left by the type shown before.
                        dyn00.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Threshold);
                        // If this knob was already the active one, calling the click handler again
                        // makes it work with the new Tag and range instead of the old ones.
                        if (activeKnob == dyn00) airKnob_Click(dyn00, EventArgs.Empty);
                        dyn00.Show();

                        // RANGE
                        dyn01.Tag = Channel.Pr.Dyn0Range;
                        // Range runs from -70 to 0 with the "range" display format. Gate and duck
                        // share these limits.
                        dyn01.Minimum = -70;
                        dyn01.Maximum = 0;
                        dyn01.KnobLabel = "Range";
                        dyn01.ValueType = "range";
                        dyn01.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Range);
                        if (activeKnob == dyn01) airKnob_Click(dyn01, EventArgs.Empty);
                        dyn01.Show();

                        // ATTACK
                        dyn02.Tag = Channel.Pr.Dyn0Attack;
                        // Attack is shown in "ms" over 0–120. All four types use the same range.
                        dyn02.Minimum = 0;
                        dyn02.Maximum = 120;
                        dyn02.KnobLabel = "Attack";
                        dyn02.ValueType = "ms";
                        dyn02.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Attack);
                        if (activeKnob == dyn02) airKnob_Click(dyn02, EventArgs.Empty);
                        dyn02.Show();

                        // HOLD
                        dyn03.Tag = Channel.Pr.Dyn0Hold;
                        dyn03.Minimum = 0;
                        // Hold uses 0–215 steps. The display format is chosen by the console clock
                        // speed below, because the same step count stands for a different time at
                        // each rate.
                        dyn03.Maximum = 215;
                        dyn03.KnobLabel = "Hold";
                        // Only 44, 48, 88 and 96 are matched. At any other clock speed ValueType
                        // keeps whatever the knob had before.
                        if (Console.clockSpeed == 44) dyn03.ValueType = "holdtime44";
                        else if (Console.clockSpeed == 48) dyn03.ValueType = "holdtime48";
                        else if (Console.clockSpeed == 88) dyn03.ValueType = "holdtime88";
                        else if (Console.clockSpeed == 96) dyn03.ValueType = "holdtime96";
                        dyn03.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Hold);
                        if (activeKnob == dyn03) airKnob_Click(dyn03, EventArgs.Empty);
                        dyn03.Show();

                        // DECAY
                        dyn04.Tag = Channel.Pr.Dyn0Decay;
                        dyn04.Minimum = 0;
                        // Decay covers 0–159, with a format picked per clock speed in the same way
                        // as Hold. The compressor and expander use these same limits and formats
                        // for Release.
                        dyn04.Maximum = 159;
                        dyn04.KnobLabel = "Decay";
                        if (Console.clockSpeed == 44) dyn04.ValueType = "decay44";
                        else if (Console.clockSpeed == 48) dyn04.ValueType = "decay48";
                        else if (Console.clockSpeed == 88) dyn04.ValueType = "decay88";
                        else if (Console.clockSpeed == 96) dyn04.ValueType = "decay96";
                        dyn04.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Decay);
                        if (activeKnob == dyn04) airKnob_Click(dyn04, EventArgs.Empty);
                        dyn04.Show();
                        
                        // KNEE (NONE)
                        if (activeKnob == dyn05) airKnob_Click(dyn00, EventArgs.Empty);
                        dyn05.Hide();
                        
                        // METERING
                        meterDyn0Gain.Minimum = 0;
                        meterDyn0Gain.Maximum = 76;
                        btnDyn0Type.Text = "Gate";
                        break;
                    // Duck is the same as gate except for two things: the threshold floor is
                    // always -540, whatever the console type, and the gain meter scale is not
                    // touched.
                    case 1: // DUCK 
                        // THRESHOLD
                        dyn00.Tag = Channel.Pr.Dyn0Threshold;
                        dyn00.Minimum = -540;
                        dyn00.Maximum = 0;
                        dyn00.KnobLabel = "Thresh";
                        dyn00.ValueType = "div10";
                        dyn00.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Threshold);
                        if (activeKnob == dyn00) airKnob_Click(dyn00, EventArgs.Empty);
                        dyn00.Show();

                        // RANGE
                        dyn01.Tag = Channel.Pr.Dyn0Range;
                        dyn01.Minimum = -70;
                        dyn01.Maximum = 0;
                        dyn01.KnobLabel = "Range";
                        dyn01.ValueType = "range";
                        dyn01.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Range);
                        if (activeKnob == dyn01) airKnob_Click(dyn01, EventArgs.Empty);
                        dyn01.Show();

                        // ATTACK
                        dyn02.Tag = Channel.Pr.Dyn0Attack;
                        dyn02.Minimum = 0;
                        dyn02.Maximum = 120;
                        dyn02.KnobLabel = "Attack";
                        dyn02.ValueType = "ms";
                        dyn02.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Attack);
                        if (activeKnob == dyn02) airKnob_Click(dyn02, EventArgs.Empty);
                        dyn02.Show();

                        // HOLD
                        dyn03.Tag = Channel.Pr.Dyn0Hold;
                        dyn03.Minimum = 0;
                        dyn03.Maximum = 215;
                        dyn03.KnobLabel = "Hold";
                        if (Console.clockSpeed == 44) dyn03.ValueType = "holdtime44";
                        else if (Console.clockSpeed == 48) dyn03.ValueType = "holdtime48";
                        else if (Console.clockSpeed == 88) dyn03.ValueType = "holdtime88";
                        else if (Console.clockSpeed == 96) dyn03.ValueType = "holdtime96";
                        dyn03.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Hold);
                        if (activeKnob == dyn03) airKnob_Click(dyn03, EventArgs.Empty);
                        dyn03.Show();

                        // DECAY
                        dyn04.Tag = Channel.Pr.Dyn0Decay;
                        dyn04.Minimum = 0;
                        dyn04.Maximum = 159;
                        dyn04.KnobLabel = "Decay";
                        if (Console.clockSpeed == 44) dyn04.ValueType = "decay44";
                        else if (Console.clockSpeed == 48) dyn04.ValueType = "decay48";
                        else if (Console.clockSpeed == 88) dyn04.ValueType = "decay88";
                        else if (Console.clockSpeed == 96) dyn04.ValueType = "decay96";
                        dyn04.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Decay);
                        if (activeKnob == dyn04) airKnob_Click(dyn04, EventArgs.Empty);
                        dyn04.Show();
                        
                        // KNEE (NONE)
                        if (activeKnob == dyn05) airKnob_Click(dyn00, EventArgs.Empty);
                        dyn05.Hide();

                        // METERING
                        btnDyn0Type.Text = "Duck";
                        break;
                    // For the compressor, dyn01 becomes Ratio, dyn03 becomes Release, dyn04
                    // becomes Outgain, and dyn05 is shown as Knee.
                    case 2: // COMP
                        // THRESHOLD
                        dyn00.Tag = Channel.Pr.Dyn0Threshold;
                        dyn00.Minimum = -540;
                        dyn00.Maximum = 0;
                        dyn00.KnobLabel = "Thresh";
                        dyn00.ValueType = "div10";
                        dyn00.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Threshold);
                        if (activeKnob == dyn00) airKnob_Click(dyn00, EventArgs.Empty);
                        dyn00.Show();

                        // RATIO
                        dyn01.Tag = Channel.Pr.Dyn0Ratio;
                        dyn01.Minimum = 0;
                        // Ratio is an index from 0 to 15 that the "ratio" format turns into text.
                        // It is not a ratio value in its own right.
                        dyn01.Maximum = 15;
                        dyn01.KnobLabel = "Ratio";
                        dyn01.ValueType = "ratio";
                        dyn01.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Ratio);
                        if (activeKnob == dyn01) airKnob_Click(dyn01, EventArgs.Empty);
                        dyn01.Show();

                        // ATTACK
                        dyn02.Tag = Channel.Pr.Dyn0Attack;
                        dyn02.Minimum = 0;
                        dyn02.Maximum = 120;
                        dyn02.KnobLabel = "Attack";
                        dyn02.ValueType = "ms";
                        dyn02.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Attack);
                        if (activeKnob == dyn02) airKnob_Click(dyn02, EventArgs.Empty);
                        dyn02.Show();

                        // RELEASE
                        dyn03.Tag = Channel.Pr.Dyn0Decay;
                        dyn03.Minimum = 0;
                        dyn03.Maximum = 159;
                        dyn03.KnobLabel = "Release";
                        if (Console.clockSpeed == 44) dyn03.ValueType = "decay44";
                        else if (Console.clockSpeed == 48) dyn03.ValueType = "decay48";
                        else if (Console.clockSpeed == 88) dyn03.ValueType = "decay88";
                        else if (Console.clockSpeed == 96) dyn03.ValueType = "decay96";
                        dyn03.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Decay);
                        if (activeKnob == dyn03) airKnob_Click(dyn03, EventArgs.Empty);
                        dyn03.Show();

                        // OUTGAIN
                        dyn04.Tag = Channel.Pr.Dyn0Gain;
                        dyn04.Minimum = 0;
                        // Outgain runs from 0 to 180 and uses the "expandergain" format for the
                        // compressor as well as for the expander.
                        dyn04.Maximum = 180;
                        dyn04.KnobLabel = "Outgain";
                        dyn04.ValueType = "expandergain";
                        dyn04.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Gain);
                        if (activeKnob == dyn04) airKnob_Click(dyn04, EventArgs.Empty);
                        dyn04.Show();

                        // KNEE
                        dyn05.Tag = Channel.Pr.Dyn0Knee;
                        dyn05.Minimum = 0;
                        // Knee is an index from 0 to 5 shown through the "knee" format. It is
                        // visible only for comp and expand.
                        dyn05.Maximum = 5;
                        dyn05.KnobLabel = "Knee";
                        dyn05.ValueType = "knee";
                        dyn05.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Knee);
                        if (activeKnob == dyn05) airKnob_Click(dyn05, EventArgs.Empty);
                        dyn05.Show();

                        // METERING
                        btnDyn0Type.Text = "Comp";
                        break;
                    // The expander sets up its knobs exactly as the compressor does, with the same
                    // parameters, ranges and formats. Only the button text differs.
                    case 3: // EXPAND
                        // THRESHOLD
                        dyn00.Tag = Channel.Pr.Dyn0Threshold;
                        dyn00.Minimum = -540;
                        dyn00.Maximum = 0;
                        dyn00.KnobLabel = "Thresh";
                        dyn00.ValueType = "div10";
                        dyn00.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Threshold);
                        if (activeKnob == dyn00) airKnob_Click(dyn00, EventArgs.Empty);
                        // Show is called on every knob, even if it is already visible. This covers
                        // a switch from a type that hid it, which matters for dyn05 when coming
                        // from gate or duck.
                        dyn00.Show();

                        // RATIO
                        dyn01.Tag = Channel.Pr.Dyn0Ratio;
                        dyn01.Minimum = 0;
                        dyn01.Maximum = 15;
                        dyn01.KnobLabel = "Ratio";
                        dyn01.ValueType = "ratio";
                        dyn01.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Ratio);
                        if (activeKnob == dyn01) airKnob_Click(dyn01, EventArgs.Empty);
                        dyn01.Show();

                        // ATTACK
                        dyn02.Tag = Channel.Pr.Dyn0Attack;
                        dyn02.Minimum = 0;
                        dyn02.Maximum = 120;
                        dyn02.KnobLabel = "Attack";
                        dyn02.ValueType = "ms";
                        dyn02.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Attack);
                        if (activeKnob == dyn02) airKnob_Click(dyn02, EventArgs.Empty);
                        dyn02.Show();

                        // RELEASE
                        dyn03.Tag = Channel.Pr.Dyn0Decay;
                        dyn03.Minimum = 0;
                        dyn03.Maximum = 159;
                        dyn03.KnobLabel = "Release";
                        if (Console.clockSpeed == 44) dyn03.ValueType = "decay44";
                        else if (Console.clockSpeed == 48) dyn03.ValueType = "decay48";
                        else if (Console.clockSpeed == 88) dyn03.ValueType = "decay88";
                        else if (Console.clockSpeed == 96) dyn03.ValueType = "decay96";
                        dyn03.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Decay);
                        if (activeKnob == dyn03) airKnob_Click(dyn03, EventArgs.Empty);
                        dyn03.Show();

                        // OUTGAIN
                        dyn04.Tag = Channel.Pr.Dyn0Gain;
                        dyn04.Minimum = 0;
                        dyn04.Maximum = 180;
                        dyn04.KnobLabel = "Outgain";
                        dyn04.ValueType = "expandergain";
                        dyn04.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Gain);
                        if (activeKnob == dyn04) airKnob_Click(dyn04, EventArgs.Empty);
                        dyn04.Show();

                        // KNEE
                        dyn05.Tag = Channel.Pr.Dyn0Knee;
                        dyn05.Minimum = 0;
                        dyn05.Maximum = 5;
                        dyn05.KnobLabel = "Knee";
                        dyn05.ValueType = "knee";
                        dyn05.Value = MixEngine.chData[channel].getParam(Channel.Pr.Dyn0Knee);
                        // The knee click refresh is kept here because dyn05 stays visible for this
                        // type, unlike gate and duck, which move the active selection to dyn00.
                        if (activeKnob == dyn05) airKnob_Click(dyn05, EventArgs.Empty);
                        dyn05.Show();

                        // METERING
                        btnDyn0Type.Text = "Expand";
                        break;
                }
            }
        }

    }
}
