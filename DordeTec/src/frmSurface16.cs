/*
 * Runs part of a Windows Forms mixing surface. It packs and unpacks integers, short names and hex
 * dumps in the 7-bits-per-byte form that MIDI data bytes need. Its button, fader, knob and text
 * handlers turn user input into parameter writes on MixEngine channels, DCAs and out-ports, and
 * faderMode, layerMode, SOFPage and MOFPage decide which parameter a control drives. Most handlers
 * return at once while surfaceLocked is set, and btnLock_Click sets that flag. btnConnect_Click
 * opens or closes the console link. The timers refresh meter requests, the clock and the battery
 * gauge, and tickUI flashes the tap-tempo indicators on each beat.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Resources;
using Sanford.Multimedia.Midi;

using System.Net.Sockets;

using AirControls;

namespace DordeTec
{
    public partial class frmSurface16 : Form
    {
        #region "Structures and Enums"


        #endregion

        #region "Midi Functions"

        /// <summary>
        /// Packs up to four ASCII characters into a long, seven bits per output byte. The bytes are
        /// padded or cut to four, then reversed, so on a little-endian machine the first character
        /// becomes the most significant byte. That 28-bit value is then split into 7-bit groups,
        /// and each group goes into its own byte, starting at the low end. For example, "AB" gives
        /// 0x41420000, which spreads to 0x040A080000. UnStuffString reverses this.
        /// </summary>
        public byte[] StuffString(string name)
        {
            try
            {
                byte[] result = System.Text.Encoding.ASCII.GetBytes(name);
                // Names longer than four characters lose everything after the fourth; shorter
                // names are padded with zero bytes, which become the low bytes after the reverse.
                Array.Resize(ref result, 4);
                Array.Reverse(result);
                long dataLong = BitConverter.ToInt32(result, 0);

                long stuffLong = 0;
                int shift = 0;

                // Each pass moves 7 bits of data but advances the output by 8, so every output
                // byte has its top bit clear. The loop ends as soon as no set bits remain.
                while (dataLong > 0)
                {
                    stuffLong += (dataLong & 0x7F) << shift;
                    dataLong >>= 0x7;
                    shift += 8;
                }

                // All eight bytes of the long are returned, including the unused high ones.
                return BitConverter.GetBytes(stuffLong);

            }
            catch (Exception ex)
            {
                logError("StuffString()", "Math", ex.ToString());
            }
            // Reached only after an exception has been logged, such as a null name; callers get an
            // empty array rather than null.
            return new byte[0];
        }

        /// <summary>
        /// Packs an int into five bytes of 7 bits each, with the least significant group first on a
        /// little-endian machine. Five groups cover 35 bits, which is enough for all 32 bits of an
        /// int. For example, 300 (0x12C) splits into 0x2C and 0x02, giving the bytes 2C 02 00 00
        /// 00.
        /// </summary>
        public byte[] StuffValue(int value)
        {
            try
            {
                byte[] result;

                long valueLong = value;
                long stuffLong = 0;

                int shift = 0;

                // Unlike StuffString, this loop always runs five times, so leading zero groups are
                // kept and the output length stays fixed.
                for (int i = 0; i < 5; i++)
                {
                    stuffLong += (valueLong & 0x7F) << shift;
                    valueLong >>= 0x7;
                    shift += 8;
                }
                result = BitConverter.GetBytes(stuffLong);
                // Keeps only the five low bytes of the long, one per 7-bit group; the upper three
                // are always zero for inputs from 0 up.
                Array.Resize(ref result, 5);

                return result;

            }
            catch (Exception ex)
            {
                logError("StuffValue()", "Math", ex.ToString());
            }
            return new byte[0];
        }

        /// <summary>
        /// Does the same packing as StuffValue but returns the long as ten lowercase hex digits,
        /// two per group, with the most significant group first. For example, 300 gives
        /// "000000022c".
        /// </summary>
        public string StuffValueStr(int value)
        {
            try
            {
                string result;

                long valueLong = value;
                long stuffLong = 0;

                int shift = 0;

                for (int i = 0; i < 5; i++)
                {
                    stuffLong += (valueLong & 0x7F) << shift;
                    valueLong >>= 0x7;
                    shift += 8;
                }
                result = stuffLong.ToString("x10");

                return result;

            }
            catch (Exception ex)
            {
                logError("StuffValueSTR()", "Math", ex.ToString());
            }
            return "";
        }

        /// <summary>
        /// Reverses StuffValueStr. It parses the hex text, keeps the low 7 bits of each byte, and
        /// joins them back together seven bits at a time, returning eight hex digits. For example,
        /// "000000022c" becomes 0x22C, which gives 0x2C + (2 &lt;&lt; 7) = 300, returned as
        /// "0000012c". Bad hex text is logged and gives "".
        /// </summary>
        public string UnStuffValue(string hex)
        {
            try
            {
                long stuffLong = long.Parse(hex, System.Globalization.NumberStyles.AllowHexSpecifier);

                long valueLong = 0;
                int shift = 0;

                // Zero bytes in the middle are still consumed, because the loop stops only when
                // nothing is left. A parsed value of zero or a negative one (sixteen digits with
                // the top bit set) skips the loop and gives "00000000".
                while (stuffLong > 0)
                {
                    valueLong += (stuffLong & 0x7F) << shift;
                    stuffLong >>= 0x8;
                    shift += 7;
                }

                string valStr = "";
                valStr = valueLong.ToString("x8");

                return (valStr);
            }
            catch (Exception ex)
            {
                logError("UnStuffValue()", "Math", ex.ToString());
            }
            return "";
        }

        /// <summary>
        /// Reverses StuffString. It rebuilds the packed value the same way as UnStuffValue, then
        /// turns each byte back into a character.
        /// </summary>
        public string UnStuffString(string hex)
        {
            try
            {
                long stuffLong = long.Parse(hex, System.Globalization.NumberStyles.AllowHexSpecifier);

                long valueLong = 0;
                int shift = 0;

                while (stuffLong > 0)
                {
                    valueLong += (stuffLong & 0x7F) << shift;
                    stuffLong >>= 0x8;
                    shift += 7;
                }

                string valStr = "";

                // Bytes are read from the low end and prepended, so the highest non-zero byte
                // becomes the first character. Zero bytes below the last character still become
                // '\0' characters. For example, "040A080000" gives 0x41420000, which comes back as
                // "AB" followed by two '\0'.
                while (valueLong > 0)
                {
                    valStr = (((char)(valueLong & 0xFF)).ToString()) + valStr;
                    valueLong >>= 8;
                }

                return valStr;
            }
            catch (Exception ex)
            {
                logError("UnStuffString()", "Math", ex.ToString());
            }
            return "";
        }


        /// <summary>
        /// Turns a hex dump into raw bytes by restoring the top bit that was stripped from each
        /// data byte. The dump is read as a series of sections, each with a length at offsets 4 and
        /// 5. The data starts at offset 19 in groups of eight: one byte carries the top bits, and
        /// the next seven carry the low bits. Each group yields seven output bytes, written one
        /// after another into dstArray across all sections.
        /// </summary>
        private byte[] UnStuffDump(string hex)
        {
            try
            {
                byte[] srcArray = new byte[(hex.Length / 2) + 1]; // Byte array of full hex string, leave last byte == 0
                byte[] dstArray = new byte[(hex.Length / 2) + 1]; // Destination byte array.

                int count;

                // Takes two hex digits per byte; with an odd-length string, the final single digit
                // is ignored.
                for (count = 0; count < (hex.Length / 2); count++)
                {
                    srcArray[count] = byte.Parse(hex.Substring(count * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                }

                int outPointer = 0;
                int inPointer = 0;
                // Stops once fewer than nine bytes remain past the section start. The step of 2
                // here, plus sectionSize + 6 at the end of the body, moves outPointer to the next
                // section.
                for (; outPointer < srcArray.Length - 8; outPointer += 2)
                {

                    // The length is two 7-bit bytes, high part first. For example, 0x01 then 0x00
                    // gives 128.
                    int sectionSize = (srcArray[outPointer + 4] << 7) + srcArray[outPointer + 5];

                    // With a sectionSize of 128, inSection runs 19, 27, … 131 (each below 133),
                    // which is 15 groups and 105 output bytes.
                    for (int inSection = 19; inSection < sectionSize + 19 - 6 - 8; inSection = inSection + 8)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            try
                            {
                                // Shifting the carrier byte left once per data byte brings its
                                // next lower bit up to 0x80. This changes srcArray in place, so
                                // the carrier is used up after seven passes.
                                srcArray[outPointer + inSection] <<= 1;
                                // Adds that 0x80 bit to the next data byte to restore its full
                                // 8-bit value.
                                dstArray[inPointer + i] = (byte)((uint)srcArray[outPointer + inSection + i + 1] + (srcArray[outPointer + inSection] & 0x80));
                            }
                            catch (Exception ex)
                            {
                                // An index outside either array inside a section shows the message
                                // and returns null, unlike the outer catch, which returns an empty
                                // array.
                                MessageBox.Show(ex.Message);
                                return null;
                            }
                        }

                        inPointer += 7;
                    }

                    // Together with the loop's step of 2, the next section starts sectionSize + 8
                    // bytes later; for sectionSize 128, that is 136.
                    outPointer += sectionSize + 6;
                }
                return dstArray;
            }
            catch (Exception ex)
            {
                logError("UnStuffDump()", "Math", ex.ToString());
            }
            return new byte[0];
        }

        #endregion

        /// <summary>
        /// Paints a mute button from two flags. If groupMute and on are both set, the button is
        /// yellow with the text "[On]". In every other case, the button takes the configured on or
        /// off colours and the text "On" or "Off".
        /// </summary>
        private void setMuteColor(AirButton btn, bool on, bool groupMute)
        {
            // When groupMute is set and on is false, this branch leaves the button untouched; the
            // block at the end covers that case.
            if (groupMute)
            {
                if (on)
                {
                    btn.BackColor = Color.Yellow;
                    btn.ForeColor = Color.Black;
                    btn.Text = "[On]";
                }
            }
            else
            {
                if (on == false)
                {
                    btn.BackColor = Properties.Settings.Default.c_channel_off;
                    btn.ForeColor = Properties.Settings.Default.c_channel_off_fore;
                    btn.Text = "Off";
                }
                else
                {
                    // is on
                    btn.BackColor = Properties.Settings.Default.c_channel_on;
                    btn.ForeColor = Properties.Settings.Default.c_channel_on_fore;
                    btn.Text = "On";
                }
            }

            // Makes a group-muted channel that is off look the same as a plain off channel.
            if (groupMute && on == false)
            {
                btn.BackColor = Properties.Settings.Default.c_channel_off;
                btn.ForeColor = Properties.Settings.Default.c_channel_off_fore;
                btn.Text = "Off";
            }
        }

        #region "Event Handlers"

        #region "Buttons"

        /// <summary>
        /// Toggles the console link. If MixEngine reports Disconnected, it checks the licence and
        /// connects; in any other state, it stops metering and disconnects. The meter switch-on
        /// below runs before that check, so it also happens on a disconnect click.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {

                if (surfaceLocked) { return; }

                // Turn Meters On
                if (Properties.Settings.Default.autoMeters)
                {
                    // With autoMeters set, every fader shows its meter, and syncUDFState is called
                    // to pass the new showMeter value on.
                    showMeter = true;
                    for (int i = 0; i < arrFaders.Count; i++)
                    {
                        arrFaders[i].ShowMeter = showMeter;
                    }
                    syncUDFState();
                }
                #region "Connect Clicked"
                if (MixEngine.connStatus == ConnectionStatus.Disconnected)
                {
                    // Clears surfaceChanged before each connection attempt.
                    this.surfaceChanged = false;

                    // A key that is not exactly 19 characters opens the modal frmTrial dialog and
                    // aborts the connection.
                    if (MixEngine.getLicenseKey().Length != 19)
                    {
                        frmTrial frmLicense = new frmTrial();
                        frmLicense.ShowDialog(this);
                        return;
                    }

                    if(MixEngine.checkSerialV2(MixEngine.getLicenseUser(), MixEngine.getLicenseKey()) == false)
                    {
                        frmConfirm.sayFail("Invalid License Key. Please visit \"Config --> About\" to Register.", "Not Connected", this);
                        return;
                    }

                    lblConnStatus.Text = "Connecting...";
                    lblConnStatus.ForeColor = Color.Yellow;

                    MixEngine.logDebug("Starting SingleThread...");
                    // connectConsole is given the saved MIDI input and output device names; its
                    // result code picks the branch below.
                    int result = MixEngine.connectConsole(Properties.Settings.Default.MIDI_Input, Properties.Settings.Default.MIDI_Output);
                    // Only 1, -1 and -2 are handled; any other code leaves the status label
                    // showing "Connecting..." in yellow.
                    switch (result)
                    {
                        case 1:
                            lblDebug.Text = "Devices opened.";
                            lblConnStatus.Text = "Connected";
                            lblConnStatus.ForeColor = Color.Lime;

                            // On success the phase becomes PreSync, and the connect button changes
                            // to read "Go" with "Offline" behind it.
                            MixEngine.connPhase = ConnectionPhase.PreSync;

                            btnConnect.Text = "Go";
                            btnConnect.BackText = "Offline";

                            break;
                        
                        case -1:
                            lblDebug.Text = "Device not found.";
                            lblConnStatus.Text = "Device Not Found";
                            lblConnStatus.ForeColor = Color.Red;

                            btnConnect.Text = "Connect";
                            btnConnect.BackText = "";

                            frmConfirm.sayFail("I couldn't find the name of the console.\nPlease click \"Config\" and make sure Input and Output devices are selected.",
                                                                "Device Not Found", this);

                            break;
                        
                        case -2:
                            lblDebug.Text = "Connection Error.";
                            lblConnStatus.Text = "Connection Failed";
                            lblConnStatus.ForeColor = Color.Red;

                            btnConnect.Text = "Connect";
                            btnConnect.BackText = "";

                            frmConfirm.sayFail("I tried to connect to \"" + Properties.Settings.Default.MIDI_Input + "\" but couldn't.\nCheck your network config and physical/wireless connectivity."
                                                                , "Connection Failed", this);
                            break;
                    }
                }
                #endregion
                #region "Disconnect"
                else
                {
                    // Stop SingleThread Loop
                    MixEngine.logDebug("Stopping SingleThread...");
                    // Asks the engine to stop meter traffic before the link is closed.
                    MixEngine.reqParam("StopMeter", 0, 0);
                    MixEngine.disconnectConsole();

                    btnConnect.Text = "Connect";
                    btnConnect.BackText = "";

                    #endregion

                }
            }
            catch (Exception x)
            {
                logError("ConnectClick()","UI",x.ToString());
            }
        }

        #region "inMIDI(Device) Events"

        private void inDevice_Error(object sender, Sanford.Multimedia.ErrorEventArgs e)
        {
            logError("inDeviceError()", "InEvent", e.ToString());
        }

        #endregion

        #region "Number/Name/TextChanged/Mute/Phantom"

        /// <summary>
        /// Opens the channel detail window for the channel stored in the clicked button's Tag. It
        /// reuses frmChannelH if that is set; otherwise it reuses the first open frmChannel it
        /// finds; otherwise it creates a new one. This handler never assigns frmChannelH itself.
        /// </summary>
        private void btnNumber_Click(object sender, EventArgs e)
        {
            var foundFrmq = false;
            
            if (surfaceLocked) { return; }

            try
            {

                // DCA and both out-port layers return before the Tag is read, so their buttons
                // never open a channel window.
                if (layerMode == LayerModes.DCA || layerMode == LayerModes.OutportAtt || layerMode==LayerModes.OutportDelay)
                {
                    // DCA doesn't use the fader panel, disable this click
                    return;
                }

                AirButton btn = (AirButton)sender;
                int channel = int.Parse(btn.Tag.ToString());

                // Monitor channels are refused only when the index is in range; an out-of-range
                // index still reaches the form.
                if (channel >= 0 && channel < MixEngine.chData.Length)
                {
                    if (MixEngine.chData[channel].channelType == ChannelTypes.Monitor)
                    {
                        // Do not allow the Monitor channels
                        return;
                    }
                }

                if (isDebug) { logDebug("Number_Click: Open Forms Count: " + Application.OpenForms.Count.ToString()); }

                if (frmChannelH != null)
                {
                    if (isDebug) { logDebug("Using existing frmChannelH"); }

                    frmChannelH.ActiveChannel = channel;
                    frmChannelH.Activate();
                    frmChannelH.Show();
                }
                else
                {
                    // Searches all open forms so that only one frmChannel window is reused, even
                    // when frmChannelH is null.
                    foreach (var frm in Application.OpenForms)
                    {
                        if (frm is frmChannel)
                        {
                            ((frmChannel)frm).ActiveChannel = channel;
                            ((frmChannel)frm).Activate();
                            ((frmChannel)frm).Show();
                            foundFrmq = true;
                            break;
                        }
                    }

                    if (foundFrmq == false)
                    {
                        var frmC = new frmChannel(this);
                        frmC.ActiveChannel = channel;
                        frmC.Show();

                        if (isDebug) { logDebug("Number_Click: Open Forms Count: " + Application.OpenForms.Count.ToString()); }
                    }
                }
            }
            catch (Exception x)
            {
                logError("ChanClick()","UI",x.ToString());
            }
        }

        /// <summary>
        /// Sends a fader move to the engine. It is tagged "UI" as the source, except for DCA
        /// faders, which pass "UI" to setFader instead. No surfaceLocked check is needed here,
        /// because btnLock_Click disables the faders themselves.
        /// </summary>
        private void dordeTec_FaderChanged(int channel, int value, string flag)
        {
            try
            {
                // This range check uses chData's length, even for DCA and OutPort indices.
                if (channel < 0 || channel >= MixEngine.chData.Length ) { return; }

                // Handle MASTER faders, and normal faders
                if(flag == "Master")
                {
                    MixEngine.chData[channel].setParam("UI", Channel.Pr.Fader, 0, value);
                    return;
                }

                // A "Master" fader always writes the channel level; otherwise faderMode picks the
                // target. SOF and MOF write the send on the current SOFPage or MOFPage; the
                // out-port modes write attenuation or delay time; modes not listed do nothing.
                switch (faderMode)
                {
                    case FaderModes.DCA:
                        MixEngine.DCA[channel].setFader(value, "UI");
                        break;
                    case FaderModes.FOH:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.Fader, 0, value);
                        break;
                    case FaderModes.HA:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.HA, 0, value);
                        break;
                    case FaderModes.MOF:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.SendToMatrix, MOFPage, value);
                        break;
                    case FaderModes.OutportAtt:
                        MixEngine.OutPort[channel].setParam("UI", OutPort.Pr.Attenuation, value);
                        break;
                    case FaderModes.OutportDelay:
                        MixEngine.OutPort[channel].setParam("UI", OutPort.Pr.DelayTime, value);
                        break;
                    case FaderModes.Pan:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.Pan, 0, value);
                        break;
                    case FaderModes.SOF:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.SendToMix, SOFPage, value);
                        break;

                }

            }
            catch (Exception x)
            {
                logError("FaderChanged()","UI",x.ToString());
            }
        }

        /// <summary>
        /// Copies a channel name typed in the fader's name box to the engine, using the channel
        /// index stored in the box's Tag.
        /// </summary>
        private void nameFader_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox name = (TextBox)sender;
                int channel = int.Parse(name.Tag.ToString());

                // Prevent Process Recursion
                if (name.Focused == false) { return; }

                // This line is reached only while the box has focus, so text the program writes
                // into an unfocused box is not sent back to the engine. There is no range check,
                // so a bad Tag throws and is logged.
                MixEngine.chData[channel].setParam("UI", Channel.Pr.Name, 0, name.Text);
            }
            catch (Exception x)
            {
                logError("TextChanged()","UI",x.ToString());
            }
        }

        /// <summary>
        /// Toggles the state behind a fader's button by reading the current value and writing its
        /// negation. A "Master" button always toggles the channel's On state. For other buttons,
        /// faderMode decides what is flipped, and in the out-port modes the same button controls
        /// phase or delay instead of mute.
        /// </summary>
        private void muteFader_Click(object sender, EventArgs e)
        {
            if (surfaceLocked) { return; }

            try
            {
                AirButton mutebtn = (AirButton)sender;
                int channel = int.Parse(mutebtn.Tag.ToString());

                if (mutebtn.Flag == "Master")
                {
                    MixEngine.chData[channel].setParam("UI", Channel.Pr.On, 0, !MixEngine.chData[channel].getParamBool(Channel.Pr.On));
                    return;
                }

                switch (faderMode)
                {
                    case FaderModes.DCA:
                        // DCA mute is read from _muted and written with "surface" as the source,
                        // not "UI" as elsewhere.
                        MixEngine.DCA[channel].setMute(!MixEngine.DCA[channel]._muted,"surface");
                        break;
                    case FaderModes.FOH:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.On, 0, !MixEngine.chData[channel].getParamBool(Channel.Pr.On));
                        break;
                    case FaderModes.HA:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.On, 0, !MixEngine.chData[channel].getParamBool(Channel.Pr.On));
                        break;
                    case FaderModes.Pan:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.On, 0, !MixEngine.chData[channel].getParamBool(Channel.Pr.On));
                        break;
                    case FaderModes.SOF:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.SendToMixOn, SOFPage, !MixEngine.chData[channel].getParamBool(Channel.Pr.SendToMixOn, SOFPage));
                        break;
                    case FaderModes.MOF:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.SendToMatrixOn, MOFPage, !MixEngine.chData[channel].getParamBool(Channel.Pr.SendToMatrixOn, MOFPage));
                        break;
                    case FaderModes.OutportAtt:
                        // In OutportAtt mode this button flips Phase, and in OutportDelay mode it
                        // flips DelayOn.
                        MixEngine.OutPort[channel].setParam("UI", OutPort.Pr.Phase, !MixEngine.OutPort[channel].getParamBool(OutPort.Pr.Phase));
                        break;
                    case FaderModes.OutportDelay:
                        MixEngine.OutPort[channel].setParam("UI", OutPort.Pr.DelayOn, !MixEngine.OutPort[channel].getParamBool(OutPort.Pr.DelayOn));
                        break;
                }
            }
            catch (Exception x)
            {
                logError("MuteFaderClick()","UI",x.ToString());
            }

        }

        /// <summary>
        /// Toggles phantom power on the channel stored in the button's Tag.
        /// </summary>
        private void phantomButton_Click(object sender, EventArgs e)
        {
            try
            {

                if (surfaceLocked) { return; }

                int knobNum;
                // A non-numeric Tag is silently ignored. An out-of-range number is not checked
                // here, so it throws and the catch logs it.
                if (int.TryParse(((AirButton)sender).Tag.ToString(), out knobNum))
                {
                    MixEngine.chData[knobNum].setParam("UI", Channel.Pr.Phantom, 0, !MixEngine.chData[knobNum].getParamBool(Channel.Pr.Phantom));
                }
            }
            catch (Exception x)
            {
                logError("PhantomClick()","UI",x.ToString());
            }
        }

        #endregion

        #region "Knobs/Labels/Colors"

        /// <summary>
        /// Writes the HA value for the knob's channel, whatever faderMode is; nothing is written
        /// when locked or when the channel is out of range.
        /// </summary>
        private void haKnob_KnobChanged(AirControls.AirKnob sender, int channel, int value, string flag)
        {
            try
            {
                if (surfaceLocked) { return; }

                if (channel < 0 || channel >= MixEngine.chData.Length) { return; }

                MixEngine.chData[channel].setParam("UI", Channel.Pr.HA, 0, value);
            }
            catch (Exception x)
            {
                logError("haKnob_Changed()","UI",x.ToString());
            }
        }

        /// <summary>
        /// Sends a pan knob move to the engine, choosing the pan parameter by faderMode.
        /// </summary>
        private void panKnob_KnobChanged(AirControls.AirKnob sender, int channel, int value, string flag)
        {
            try
            {

                if (surfaceLocked) { return; }

                if (channel < 0 || channel >= MixEngine.chData.Length) { return; }
                
                // SOF and MOF pan the send on the current page; FOH, HA and Pan move the channel
                // pan; DCA and the out-port modes do nothing.
                switch (faderMode)
                {
                    case FaderModes.SOF:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.SendToMixPan, SOFPage, value);
                        break;
                    case FaderModes.MOF:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.SendToMatrixPan, MOFPage, value);
                        break;
                    case FaderModes.FOH:
                    case FaderModes.HA:
                    case FaderModes.Pan:
                        MixEngine.chData[channel].setParam("UI", Channel.Pr.Pan, 0, value);
                        break;
                }

            }
            catch (Exception x)
            {
                logError("panKnob_Changed()","UI",x.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Toggles cue for the button's channel through the engine-level setParam rather than the
        /// channel object.
        /// </summary>
        private void btnCue_Click(object sender, EventArgs e)
        {
            if (surfaceLocked) { return; }

            try
            {
                AirButton btn = (AirButton)sender;
                int channel = int.Parse(btn.Tag.ToString());

                if (channel < 0 || channel >= MixEngine.chData.Length) { return; }

                // Cue toggles only on the FOH, Custom and Master layers, or from a "Master"
                // button. Any stored value other than 1 is treated as off and set to 1.
                if (layerMode == LayerModes.FOH || layerMode == LayerModes.Custom || layerMode == LayerModes.Master || btn.Flag=="Master")
                {
                    // Forward to next console-specific function
                    MixEngine.setParam("UI", channel, MixEngine.Pr.Cue, 0, MixEngine.chData[channel].getParam(Channel.Pr.Cue) == 1 ? 0 : 1);
                }
            }
            catch (Exception x)
            {
                logError("CueClick()","UI",x.ToString());
            }
        }

        /// <summary>
        /// Flips fineMode and copies it to every fader, pan knob and HA knob, then shows the state
        /// on the button colours.
        /// </summary>
        private void btnFine_Click(object sender, EventArgs e)
        {
            if (surfaceLocked) { return; }

            try
            {
                fineMode = !fineMode;

                // The loop runs over arrFaders.Count, so arrPans and arrHAs must hold at least
                // that many entries.
                for (int i = 0; i < arrFaders.Count; i++)
                {
                    arrFaders[i].fineMode = fineMode;
                    arrPans[i].FineMode = fineMode;
                    arrHAs[i].FineMode = fineMode;
                }

                if (fineMode == true)
                {
                    btnFine.BackColor = Properties.Settings.Default.c_button_active;
                    btnFine.ForeColor = Properties.Settings.Default.c_button_active_fore;
                }
                else
                {
                    btnFine.BackColor = Properties.Settings.Default.c_button_inactive;
                    btnFine.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
                }
            }
            catch (Exception x)
            {
                logError("FineClick()","UI",x.ToString());
            }

        }

        /// <summary>
        /// Sets the bank offset for the current layer from the clicked button's Tag, then redraws
        /// the surface. Each layer keeps its own offset. Any layer not named here, FOH included,
        /// writes offsetFOH.
        /// </summary>
        private void btnLayer_Click(object sender, EventArgs e)
        {
            try
            {
                AirButton btn = sender as AirButton;

                if (layerMode == LayerModes.Custom) { offsetCustom = int.Parse(btn.Tag.ToString()); }
                else if (layerMode == LayerModes.Master ) { offsetMaster = int.Parse(btn.Tag.ToString()); }
                else if (layerMode == LayerModes.OutportAtt || layerMode == LayerModes.OutportDelay ) { offsetOutport = int.Parse(btn.Tag.ToString()); }
                else if( layerMode == LayerModes.DCA) { offsetDCA = int.Parse(btn.Tag.ToString()); }
                else { offsetFOH = int.Parse(btn.Tag.ToString()); }

                // updateUI must run after the offset changes, or the strips keep showing the old
                // bank.
                updateUI();
            }
            catch (Exception x)
            {
                logError("LayerClick()","UI",x.ToString());
            }
        }

        /// <summary>
        /// Keeps a single config window: a new one is created only when none exists or the old one
        /// has been disposed; otherwise the existing one is brought to the front.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                if (surfaceLocked) { return; }

                if (frmConfigH == null || frmConfigH.IsDisposed)
                {
                    frmConfigH = new frmConfig(this);
                    frmConfigH.Show();
                }
                else
                {
                    frmConfigH.Activate();
                }
            }
            catch (Exception x)
            {
                logError("ConfigClick()","UI",x.ToString());
            }
        }

        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            try
            {

                if (surfaceLocked) { return; }

                // The current border style decides the direction: a Sizable form switches to full
                // screen, and any other style returns to normal. thisWin.SetWindow applies the
                // change.
                if (this.FormBorderStyle == FormBorderStyle.Sizable)
                {
                    thisWin.WindowState = "Fullscreen";
                    thisWin.SetWindow(this);
                    btnFullScreen.Text = "Normal\nScreen";
                    btnFullScreen.BackText = "";
                }
                else
                {
                    thisWin.WindowState = "Normal";
                    thisWin.SetWindow(this);
                    btnFullScreen.Text = "Full\nScreen";
                    btnFullScreen.BackText = "";
                }
            }
            catch (Exception x)
            {
                logError("FullScreenClick()","UI",x.ToString());
            }
        }

        /// <summary>
        /// Toggles the surface lock. Locking disables only the faders; the other handlers check
        /// surfaceLocked themselves, which is why this handler does not. While locked, lblLocked is
        /// centred on the form and shown.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            try
            {
                if (surfaceLocked == false)
                {
                    for (int i = 0; i < arrFaders.Count; i++)
                    {
                        arrFaders[i].Enabled = false;
                    }
                    btnLock.Text = "UnLock";
                    btnLock.BackColor = Color.Red;
                    btnLock.ForeColor = Color.Yellow;

                    surfaceLocked = true;

                    // The label is centred from the form's size at the moment of locking; it is
                    // not moved if the form is resized later.
                    lblLocked.Left = this.Width / 2 - lblLocked.Width / 2;
                    lblLocked.Top = this.Height / 2 - lblLocked.Height / 2;

                    lblLocked.Show();
                }
                else
                {
                    for (int i = 0; i < arrFaders.Count; i++)
                    {
                        arrFaders[i].Enabled = true;
                    }
                    btnLock.Text = "Lock";
                    btnLock.BackColor = Properties.Settings.Default.c_button_inactive;
                    btnLock.ForeColor = Properties.Settings.Default.c_button_inactive_fore;

                    surfaceLocked = false;

                    lblLocked.Hide();
                }
            }
            catch (Exception x)
            {
                logError("LockClick()","UI",x.ToString());
            }
        }

        private void lblDebug_Click(object sender, EventArgs e)
        {
            try
            {
                if (surfaceLocked) { return; }

                // Copies the debug text to the clipboard. An empty label makes Clipboard.SetText
                // throw, and the catch logs it.
                if (lblDebug.Text != null) { Clipboard.SetText(lblDebug.Text); }
            }
            catch (Exception x)
            {
                logError("DebugClick()","UI",x.ToString());
            }
        }

        #endregion
        #endregion
        #region "Metering"

        /// <summary>
        /// Asks the engine for meter data on four ranges: all inputs, the mix buses, the matrices,
        /// and the three channels from chOffsetStereo. O1V96V2 and every other console type
        /// currently send the same four requests.
        /// </summary>
        private void refreshMeters()
        {
            try
            {
                switch (Console.type)
                {
                    case ConsoleTypes.O1V96V2:

                        MixEngine.reqParam("InputMeterRange", 0, Console.maxInputs, 127);
                        MixEngine.reqParam("InputMeterRange", MixEngine.chOffsetMix, Console.maxMIX, 127);
                        MixEngine.reqParam("InputMeterRange", MixEngine.chOffsetMatrix, Console.maxMATRIX, 127);
                        MixEngine.reqParam("InputMeterRange", MixEngine.chOffsetStereo, 3, 127);

                        break;

                    default:

                        MixEngine.reqParam("InputMeterRange", 0, Console.maxInputs, 127);
                        MixEngine.reqParam("InputMeterRange", MixEngine.chOffsetMix, Console.maxMIX, 127);
                        MixEngine.reqParam("InputMeterRange", MixEngine.chOffsetMatrix, Console.maxMATRIX, 127);
                        MixEngine.reqParam("InputMeterRange", MixEngine.chOffsetStereo, 3, 127);

                        break;
                }

            }
            catch (Exception ex)
            {
                logError("RefreshMeters()", "UI", ex.ToString());
            }
        }

        #endregion
        #region "Timers"

        /// <summary>
        /// Updates the clock label on every tick. On ticks where clockTicks is a multiple of 10,
        /// and meters are shown, it renews the meter requests. Every 30th tick it refreshes the
        /// battery gauge.
        /// </summary>
        private void timerClock_Tick(object sender, EventArgs e)
        {
            try
            {
                lblClock.Text = System.DateTime.Now.ToShortTimeString();
                if ( clockTicks % 10 == 0 && showMeter)
                {
                    refreshMeters();
                }

                // The post-increment compares the old count, so the battery block runs when the
                // count was 29 and then resets it to 0, giving a cycle of 30 ticks.
                if (clockTicks++ >= 29)     // 30 seconds
                {
                    if (power == null || power.BatteryChargeStatus == BatteryChargeStatus.NoSystemBattery)
                    {
                        meterBattery.Hide();
                    }
                    else
                    {
                        meterBattery.Show();

                        // BatteryLifePercent is a fraction from 0 to 1, so 0.42 becomes 42; the
                        // value is also written to lblDebug.
                        int bat = (int)(power.BatteryLifePercent * 100);
                        lblDebug.Text = bat.ToString();
                        // 25 and above is lime, 10 to 24 is orange, and below 10 is red on yellow.
                        if (bat >= 25)
                        {
                            meterBattery.Value = bat;
                            meterBattery.ForeColor = Color.Lime;
                            meterBattery.BackColor = Color.DarkGray;
                        }
                        else if (bat >= 10)
                        {
                            meterBattery.Value = bat;
                            meterBattery.ForeColor = Color.DarkOrange;
                            meterBattery.BackColor = Color.DarkGray;
                        }
                        else
                        {
                            meterBattery.Value = bat;
                            meterBattery.ForeColor = Color.Red;
                            meterBattery.BackColor = Color.Yellow;
                        }
                        // A lime border shows the machine is running on mains power.
                        if (power.PowerLineStatus == PowerLineStatus.Online)
                        {
                            meterBattery.BorderColor = Color.Lime;
                        }
                        else
                        {
                            meterBattery.BorderColor = Color.DarkGray;
                        }
                    }
                    clockTicks = 0;
                }

            }
            catch (Exception x)
            {
                logError("ClockTick()","UI",x.ToString());
            }

        }

        #endregion

        /// <summary>
        /// Flashes each of the four tap-tempo indicators in time with its effect's bpm, using
        /// Stopwatch ticks from animationTimer. Each beat is measured from tapAlign[i]. An
        /// indicator is on during the first eighth of a second of each beat and off for the rest,
        /// and tapMakeBlink is called only when that state changes.
        /// </summary>
        private void tickUI(object data)
        {
            long bpmLong;
            double bpmLength;
            long transitionLong;
            long historyLong;
            bool blink;

            try
            {
                // tempo sensitive animation framerate

                for (int i = 0; i < 4; i++)
                {
                    if (tapStart[i] >= 0)       // <0 for indicators not initialized.. if 0 its good to go
                    {
                        blink = true;
                        bpmLength = (double)MixEngine.EFXData[i].bpm;
                        // This is the length of one beat in ticks. At 120 bpm with a
                        // Stopwatch.Frequency of 10,000,000, it is 0.5 s, or 5,000,000 ticks.
                        bpmLong = (long)Math.Round(60d / bpmLength * Stopwatch.Frequency);
                        // This sets a 2.4-second grace period after the last tap, used while fewer
                        // than two taps have been seen.
                        transitionLong = (long)Math.Round(2.4 * Stopwatch.Frequency);
                        // The on-phase lasts 1/8 s, which is 1,250,000 ticks at that frequency, so
                        // at 120 bpm the indicator is lit for a quarter of each beat.
                        historyLong = (long)Math.Round(Stopwatch.Frequency / 8d);

                        // This is the position inside the current beat, counted from the aligned
                        // tap. With the numbers above, 6,000,000 ticks after tapAlign gives
                        // 1,000,000, which is inside the on-phase.
                        long nowBetweenLong = (animationTimer.ElapsedTicks - tapAlign[i]) % bpmLong;

                        if (tapCount[i] < 2)        // we haven't seen this tap at least once, the user is probably getting ready to tap it for sync
                        {
                            if ((animationTimer.ElapsedTicks - tapLast[i]) > transitionLong)
                            {
                                blink = false;
                            }
                        }
                        else
                        {
                            // Once taps are established, blinking stays on only until 1.75 beats
                            // have passed since the last tap; at 120 bpm that is 0.875 s.
                            if ((animationTimer.ElapsedTicks - tapLast[i]) > bpmLong * 1.75)
                            {
                                blink = false;
                            }
                        }

                        // Comparing with tapBlink means tapMakeBlink is called only on a change,
                        // not on every tick. The blink flag is passed along with the new on or off
                        // state.
                        if (nowBetweenLong < historyLong)
                        {
                            if (tapBlink[i] == false)
                            {
                                tapMakeBlink(i, true, blink);
                            }
                        }
                        else
                        {
                            if (tapBlink[i] == true)
                            {
                                tapMakeBlink(i, false, blink);
                            }
                        }

                    }
                }
            }
            catch (Exception x)
            {
                logError("TickUI()","UI",x.ToString());
            }
        }

    }
}
