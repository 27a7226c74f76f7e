/*
 * Builds hexadecimal MIDI command strings that set one mixer parameter on the console and hands
 * each one to sendData. sendParam picks a template using three keys in turn: the parameter, the
 * channel type read from chData, and the console model in Console.type. Some branches first
 * rescale or remap value, mix or channel. A loop after the switch then fills the lowercase
 * placeholders: n takes MIDIdeviceID, cccc or cc take the channel's subChannel, and dddddddddd or
 * dddddddd take value. chData, Console.type and MIDIdeviceID must all be set up before any call,
 * because every template lookup and substitution reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.Timers;

using Timer = System.Threading.Timer;   // override System.Timers

namespace DordeTec
{
    //  Command Sending/Receiving
    public partial class MixEngine                                                                      // MixEngine
    {
        #region Parameters

        // USES: MIDIdeviceID
        public static bool sendParam(Channel.Pr param, int channel, int mix, int value)
        {
            // Collects the command templates for this call. Within a branch, each Console.type
            // test names a different console type, so only the test for the active type adds a
            // template. If nothing matches, the list stays empty, the check after the switch
            // writes a log line, and the send loop runs zero times.
            List<string> str = new List<string>();      // Sending to MiDi - Multiple sends for each OS
            // The outer switch chooses by parameter. Most cases then switch on
            // chData[channel].channelType, so channel must index chData before the call or that
            // lookup throws. A channel type with no label in an inner switch falls out with
            // nothing added, and the call ends up logged as an empty command.
            switch (param)
            {
                #region InsertOn
                // Insert switching has templates for input, stereo-input, mix, matrix and stereo
                // channels. LS9 and M7CL templates carry a four-character cccc slot and a
                // ten-character data slot. PM5D templates use a two-character cc slot with ten
                // data characters. O1V96V2 templates use cc with eight data characters. The
                // substitution loop after the switch handles all three layouts.
                case Channel.Pr.InsertOn:
                    switch (chData[channel].channelType)
                    {
                        // Stacked case labels: a STIN channel takes exactly the same templates as
                        // an Input channel, here and in every inner switch below that lists both
                        // labels.
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201002E0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101002D0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F012301ccddddddddddF7");
                            // The break at the end of this line is not part of the O1V96V2 if. It
                            // ends the case for every console type, so LS9, M7CL and PM5D also
                            // leave here after their own test. The same layout repeats throughout
                            // the method.
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011900ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201004B0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101004A0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F013C01ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013500ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005C0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005B0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F014F01ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012800ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201006A0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100690000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F015D01ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F014C00ccddddddddF7"); break;
                    }
                    // Ends the outer case. A Monitor channel, or any type without a label above,
                    // reaches this point with the list still empty and is logged instead of sent.
                    break;
                #endregion
                #region DirectOutOn
                // Direct output only has templates for input and stereo-input channels. Mix,
                // matrix, stereo and monitor channels add nothing and get the empty-command log.
                case Channel.Pr.DirectOutOn:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201002F0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101002E0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F012401ccddddddddddF7");
                            // O1V96V2 adds an empty template here. That entry raises str.Count to
                            // one, so the empty-command log is skipped. After substitution an
                            // empty string is still passed to sendData.
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add(""); break;
                    }
                    break;
                #endregion
                #region Phase
                // Phase has no inner switch, so the same template is used whatever the channel
                // type. This case never reads chData, which means the range guard in the
                // substitution loop is the only check on channel along this path.
                case Channel.Pr.Phase:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100300000ccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101002F0000ccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F012501ccddddddddddF7");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011700ccddddddddF7"); break;
                #endregion
                #region On
                // On is one of only two cases, with Fader, that has Monitor templates. Those exist
                // only for LS9 and M7CL, so PM5D and O1V96V2 monitor channels get nothing.
                case Channel.Pr.On:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100310000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100300000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F012601ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011A00ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201004C0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101004B0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F013D01ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013600ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005D0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005C0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F015001ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012900ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201006B0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101006A0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F015E01ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F014D00ccddddddddF7"); break;
                        case ChannelTypes.Monitor:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201021C0008ccccddddddddddF7");
                            // Monitor templates end with different trailing digits than the other
                            // rows in this case. The cccc and data slots are filled in the same
                            // way as every other LS9 and M7CL template.
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110102170008ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region MuteGroup
                // Here mix is a group number. For LS9 and M7CL it is formatted as two uppercase
                // hex digits and spliced in just before the cccc slot. For example, mix 3 gives 03
                // and mix 12 gives 0C. PM5D has no template in this case for any channel type.
                case Channel.Pr.MuteGroup:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003F00" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003E00" + mix.ToString("X2") + "ccccddddddddddF7");
                            // O1V96V2 input channels add 8 to the group before formatting, so mix
                            // 3 becomes 11 and is written 0B. Mix, matrix and stereo channels on
                            // that console add 4 instead, so the same mix 3 is written 07 there.
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F0126" + (mix + 8).ToString("X2") + "ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005900" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005800" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F0140" + (mix + 4).ToString("X2") + "ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201006600" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101006500" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F0133" + (mix + 4).ToString("X2") + "ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201007600" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101007500" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F0156" + (mix + 4).ToString("X2") + "ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region DCAGroup
                // DCA assignment only has templates for M7CL on every listed type, plus O1V96V2 on
                // input channels. LS9 and PM5D add nothing, so the call is logged as an empty
                // command.
                case Channel.Pr.DCAGroup:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003F00" + mix.ToString("X2") + "ccccddddddddddF7");
                            // O1V96V2 shifts the group by 3 before formatting. Mix 0 becomes 03
                            // and mix 7 becomes 0A.
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F0122" + (mix + 3).ToString("X2") + "ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005900" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101006600" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101007600" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region Pan
                // Pan has per-type templates. Matrix pan exists only for PM5D and O1V96V2, and
                // Monitor channels have no pan template at all.
                case Channel.Pr.Pan:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100320001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100310001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F012702ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011B00ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100570002ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100560002ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F013E01ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013800ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F015101ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013202ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            // On stereo channels the first sub-channel (subChannel 0) has its
                            // value negated for every console except O1V96V2. For example, 20 is
                            // sent as -20, while any other sub-channel passes 20 through
                            // unchanged. The negation runs before a template is chosen and only
                            // affects the data slot.
                            if (chData[channel].subChannel == 0 && Console.type != ConsoleTypes.O1V96V2) value *= -1;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201006C0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101006B0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F015F01ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F014E00ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region Balance
                case Channel.Pr.Balance:
                    // Balance negates value for every even subChannel, before the channel-type
                    // switch and on every console. For example, subChannel 0 with 15 sends -15,
                    // and subChannel 1 sends 15. Input channels have no label below, so input
                    // balance produces no template.
                    if (chData[channel].subChannel % 2 == 0) value *= -1;
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201004D0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101004C0000ccccddddddddddF7");
                            break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005E0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005D0000ccccddddddddddF7");
                            break;
                        // These stereo balance templates are the same strings as the stereo pan
                        // templates. For stereo channels the two parameters therefore write to one
                        // target. They differ only in which sub-channels get negated: Pan negates
                        // subChannel 0 only, and never on O1V96V2, while Balance negates every
                        // even sub-channel on all consoles.
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201006C0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101006B0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F015F01ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F014E00ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region ToStereoOn
                // Stereo routing has LS9 and M7CL templates for input and mix channels. O1V96V2
                // has templates for input and matrix. PM5D has none, and stereo or monitor
                // channels get nothing.
                case Channel.Pr.ToStereoOn:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100410000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100400000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012200ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100570000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100560000ccccddddddddddF7");
                            // The empty entry counts toward str.Count, so an O1V96V2 mix channel
                            // skips the empty-command log and sends an empty string.
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add(""); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013200ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region ToMonoOn
                // Only LS9 and M7CL have real templates here. O1V96V2 input and mix channels add
                // empty entries, which bypass the empty-command log in the same way as elsewhere.
                case Channel.Pr.ToMonoOn:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100420000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100410000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add(""); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100580000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100570000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add(""); break;
                    }
                    break;
                #endregion
                #region Fader
                // Fader levels are not rescaled here: value lands in the data slot exactly as the
                // caller passed it. Monitor faders, like the monitor on switch, exist only for LS9
                // and M7CL.
                case Channel.Pr.Fader:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100330000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100320000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F012801ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011C00ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201004E0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101004D0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F013F01ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013900ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005F0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005E0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F015201ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012B00ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201006D0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101006C0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F016001ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F014F00ccddddddddF7"); break;
                        case ChannelTypes.Monitor:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201021C000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110102170013ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQAtt
                case Channel.Pr.EQAtt:
                    // On every console except O1V96V2, the value is rounded to a multiple of 10
                    // with Math.Round's default midpoint-to-even rule. For example, 47 becomes 50
                    // and 44 becomes 40. 45 becomes 40 because 4.5 rounds to 4, while 55 becomes
                    // 60 because 5.5 rounds to 6. O1V96V2 receives the value untouched.
                    if (Console.type != ConsoleTypes.O1V96V2) value = (int)Math.Round((double)value / 10) * 10;
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100340001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100330001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("F0431n3E0F012902ccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011D00ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201004F0001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101004E0001ccccddddddddddF7");
                            // PM5D has no attenuator template for mix, matrix or stereo channels.
                            // The empty entry added here is still counted and sent as an empty
                            // string.
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013A00ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100600001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005F0001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012C00ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201006E0001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101006D0001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015000ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region Cue
                // Cue uses different templates per console. On O1V96V2, the mix and matrix
                // templates already carry the channel number in place of a cc slot, so the
                // substitution loop only fills n and the data digits for them.
                case Channel.Pr.Cue:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201015E0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101015A0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E0D032E00ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201015F0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101015B0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            // O1V96V2 mix cue writes subChannel + 8 as two hex digits directly.
                            // For example, subChannel 2 gives 0A and subChannel 7 gives 0F. The
                            // resulting string has no cc for the substitution loop to fill.
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E0D032F00" + (chData[channel].subChannel + 8).ToString("X2") + "ddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120101600000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101015C0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            // Matrix cue on O1V96V2 writes subChannel with no offset, so
                            // subChannel 2 gives 02. A mix and a matrix with the same sub-channel
                            // number are therefore sent 8 apart.
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E0D032F00" + chData[channel].subChannel.ToString("X2") + "ddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120101610000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101015D0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            // Stereo cue has no PM5D or O1V96V2 template; both consoles add empty
                            // entries.
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("");
                            break;
                    }
                    break;
                #endregion
                #region Dynamics
                #region Dyn0On
                // The Dyn0 cases ignore channel type: there is one template per console for every
                // channel, and chData is never read before the send loop. The PM5D templates in
                // this group are written with tab separators, which the substitution loop strips
                // before sending.
                case Channel.Pr.Dyn0On:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100370000ccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100360000ccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("F0\t43\t1n\t3E\t0F\t01\t2B\t01\tcc\tdd\tdd\tdd\tdd\tdd\tF7");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011E00ccddddddddF7");
                    break;
                #endregion
                #region Dyn0Type
                // PM5D has no type template for the first dynamics block, so it adds an empty
                // entry. The other three consoles take value as passed.
                case Channel.Pr.Dyn0Type:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100370001ccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100360001ccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011E05ccddddddddF7");
                    break;
                #endregion
                #region Dyn0Attack
                // Attack, range, hold and decay in this block all have templates for all four
                // consoles. On PM5D and O1V96V2 they differ from each other only in their last
                // fixed digits.
                case Channel.Pr.Dyn0Attack:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100370009ccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100360009ccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("F0\t43\t1n\t3E\t0F\t01\t2B\t09\tcc\tdd\tdd\tdd\tdd\tdd\tF7");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011E06ccddddddddF7");
                    break;
                #endregion
                #region Dyn0Range
                case Channel.Pr.Dyn0Range:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010037000AccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010036000AccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("F0\t43\t1n\t3E\t0F\t01\t2B\t0A\tcc\tdd\tdd\tdd\tdd\tdd\tF7");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011E07ccddddddddF7");
                    break;
                #endregion
                #region Dyn0Hold
                case Channel.Pr.Dyn0Hold:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010037000BccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010036000BccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("F0\t43\t1n\t3E\t0F\t01\t2B\t0B\tcc\tdd\tdd\tdd\tdd\tdd\tF7");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011E08ccddddddddF7");
                    break;
                #endregion
                #region Dyn0Decay
                case Channel.Pr.Dyn0Decay:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010037000CccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010036000CccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("F0\t43\t1n\t3E\t0F\t01\t2B\t0C\tcc\tdd\tdd\tdd\tdd\tdd\tF7");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011E09ccddddddddF7");
                    break;
                #endregion
                #region Dyn0Ratio
                // Ratio, gain and knee for the first dynamics block have templates only for LS9
                // and M7CL. PM5D and O1V96V2 add empty entries for each of them.
                case Channel.Pr.Dyn0Ratio:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010037000DccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010036000DccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("");
                    break;
                #endregion
                #region Dyn0Gain
                case Channel.Pr.Dyn0Gain:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010037000EccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010036000EccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("");
                    break;
                #endregion
                #region Dyn0Knee
                case Channel.Pr.Dyn0Knee:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010037000FccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010036000FccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("");
                    break;
                #endregion
                #region Dyn0Threshold
                // Threshold has templates for all four consoles, with PM5D again in the
                // tab-separated form.
                case Channel.Pr.Dyn0Threshold:
                    if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100370010ccccddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100360010ccccddddddddddF7");
                    if (Console.type == ConsoleTypes.PM5D) str.Add("F0\t43\t1n\t3E\t0F\t01\t2B\t0D\tcc\tdd\tdd\tdd\tdd\tdd\tF7");
                    if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011E0AccddddddddF7");
                    break;
                #endregion
                #region Dyn1On
                // The second dynamics block does switch on channel type. PM5D adds an empty entry
                // for every channel type throughout the Dyn1 cases, and Monitor channels get
                // nothing.
                case Channel.Pr.Dyn1On:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003A0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100390000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011F01ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100520000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100510000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013B01ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100630000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100620000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012D01ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100710000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100700000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015101ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region Dyn1Type
                case Channel.Pr.Dyn1Type:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003A0001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100390001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            // On O1V96V2 the type code is lowered by 2 before sending, so 3
                            // becomes 1 and 2 becomes 0. The subtraction sits inside the braces
                            // and only runs for O1V96V2; the other consoles send value as passed.
                            if (Console.type == ConsoleTypes.O1V96V2) { value -= 2; str.Add("F0431n3E7F011F03ccddddddddF7"); }
                            break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100520001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100510001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) { value -= 2; str.Add("F0431n3E7F013B03ccddddddddF7"); }
                            break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100630001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100620001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) { value -= 2; str.Add("F0431n3E7F012D03ccddddddddF7"); }
                            break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100710001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100700001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) { value -= 2; str.Add("F0431n3E7F015103ccddddddddF7"); }
                            break;
                    }
                    break;
                #endregion
                #region Dyn1Attack
                case Channel.Pr.Dyn1Attack:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003A0009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100390009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011F04ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100520009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100510009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013B04ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100630009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100620009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012D04ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100710009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100700009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015104ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region Dyn1Range
                // Range has no O1V96V2 template for any channel type, so on that console the list
                // stays empty and the call is logged rather than sent.
                case Channel.Pr.Dyn1Range:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003A000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010039000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add(""); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010052000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010051000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add(""); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010063000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010062000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add(""); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010071000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010070000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add(""); break;
                    }
                    break;
                #endregion
                #region Dyn1Hold
                // Hold follows the same layout as range: LS9 and M7CL templates, an empty PM5D
                // entry, and nothing for O1V96V2.
                case Channel.Pr.Dyn1Hold:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003A000BccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010039000BccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add(""); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010052000BccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010051000BccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add(""); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010063000BccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010062000BccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add(""); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010071000BccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010070000BccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add(""); break;
                    }
                    break;
                #endregion
                #region Dyn1Release
                // Release, ratio, gain, knee and threshold below all have O1V96V2 templates for
                // every listed type. On that console, input, mix, matrix and stereo each use their
                // own template prefix.
                case Channel.Pr.Dyn1Release:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003A000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010039000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011F05ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010052000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010051000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013B05ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010063000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010062000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012D05ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010071000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010070000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015105ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region Dyn1Ratio
                // Ratio is sent as given on every console; no rescaling happens in this block.
                case Channel.Pr.Dyn1Ratio:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003A000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010039000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011F06ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010052000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010051000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013B06ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010063000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010062000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012D06ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010071000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010070000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015106ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region Dyn1Gain
                // Gain in this block is not snapped to a step, unlike the EQ band gains further
                // down.
                case Channel.Pr.Dyn1Gain:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003A000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010039000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011F07ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010052000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010051000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013B07ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010063000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010062000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012D07ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010071000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010070000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015107ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region Dyn1Knee
                // Knee uses the same per-type layout as ratio and gain.
                case Channel.Pr.Dyn1Knee:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003A000FccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010039000FccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011F08ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010052000FccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010051000FccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013B08ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010063000FccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010062000FccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012D08ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010071000FccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010070000FccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015108ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region Dyn1Threshold
                // Threshold closes the Dyn1 group with templates for LS9, M7CL and O1V96V2 on
                // every listed type.
                case Channel.Pr.Dyn1Threshold:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003A0010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100390010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F011F09ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100520010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100510010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013B09ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100630010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100620010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012D09ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100710010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100700010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015109ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #endregion
                #region EQ
                #region EQHPFOn
                // The high-pass on switch exists only for input and stereo-input channels, and
                // only on LS9 and M7CL.
                case Channel.Pr.EQHPFOn:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003C0000ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003B0000ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQHPFFreq
                // High-pass frequency has the same restriction: input and stereo-input channels on
                // LS9 and M7CL only. Any other combination produces an empty-command log.
                case Channel.Pr.EQHPFFreq:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003C0001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003B0001ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQType
                // EQ type has templates for LS9 and M7CL only. PM5D and O1V96V2 produce nothing
                // for any channel type.
                case Channel.Pr.EQType: // Channel, Mix, Mtx, ST
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0001ccccddddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530001ccccddddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640001ccccddddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730001ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720001ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQOn
                // In this case the O1V96V2 test is an else-if attached to the M7CL test, so it
                // runs whenever the console is not M7CL. An LS9 console still skips it because the
                // type comparison fails.
                case Channel.Pr.EQOn:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0002ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0002ccccddddddddddF7");
                            else if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01200FccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540002ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530002ccccddddddddddF7");
                            else if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C0FccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650002ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640002ccccddddddddddF7");
                            else if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E0FccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730002ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720002ccccddddddddddF7");
                            else if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01520FccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ1Type
                // On O1V96V2, band-one type and band-one Q use one template: the same string as
                // the EQ1Q case. The type is therefore carried in the value. Type 1 sends 41, type
                // 2 sends 44, and any other type resends the channel's stored EQ1Q, read through
                // getParam.
                case Channel.Pr.EQ1Type:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0003ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0003ccccddddddddddF7");
                            // The three O1V96V2 tests form one if/else-if chain, so exactly one of
                            // them adds the template on that console. value is replaced before the
                            // template goes in, and the substitution loop then writes the replaced
                            // value into the data slot.
                            if (Console.type == ConsoleTypes.O1V96V2 && value == 1) { value = 41; str.Add("F0431n3E7F012001ccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2 && value == 2) { value = 44; str.Add("F0431n3E7F012001ccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2) { value = chData[channel].getParam(Channel.Pr.EQ1Q); str.Add("F0431n3E7F012001ccddddddddF7"); }
                            break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540003ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530003ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2 && value == 1) { value = 41; str.Add("F0431n3E7F013C01ccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2 && value == 2) { value = 44; str.Add("F0431n3E7F013C01ccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2) { value = chData[channel].getParam(Channel.Pr.EQ1Q); str.Add("F0431n3E7F013C01ccddddddddF7"); }
                            break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650003ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640003ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2 && value == 1) { value = 41; str.Add("F0431n3E7F012E01ccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2 && value == 2) { value = 44; str.Add("F0431n3E7F012E01ccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2) { value = chData[channel].getParam(Channel.Pr.EQ1Q); str.Add("F0431n3E7F012E01ccddddddddF7"); }
                            break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730003ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720003ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2 && value == 1) { value = 41; str.Add("F0431n3E7F015201ccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2 && value == 2) { value = 44; str.Add("F0431n3E7F015201ccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2) { value = chData[channel].getParam(Channel.Pr.EQ1Q); str.Add("F0431n3E7F015201ccddddddddF7"); }
                            break;
                    }
                    break;
                #endregion
                #region EQ4Type
                // Band four works the same way against the EQ4Q template. Type 1 sends 42, type 2
                // sends 43, and any other type resends the channel's stored EQ4Q through getParam.
                case Channel.Pr.EQ4Type:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0004ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0004ccccddddddddddF7");
                            // Input and stereo-input channels use the same template string as the
                            // EQ4Q input case, so this type change and a Q change land on one
                            // target.
                            if (Console.type == ConsoleTypes.O1V96V2 && value == 1) { value = 42; str.Add("F0431n3E7F01200BccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2 && value == 2) { value = 43; str.Add("F0431n3E7F01200BccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2) { value = chData[channel].getParam(Channel.Pr.EQ4Q); str.Add("F0431n3E7F01200BccddddddddF7"); }
                            break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540004ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530004ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2 && value == 1) { value = 42; str.Add("F0431n3E7F013C0BccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2 && value == 2) { value = 43; str.Add("F0431n3E7F013C0BccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2) { value = chData[channel].getParam(Channel.Pr.EQ4Q); str.Add("F0431n3E7F013C0BccddddddddF7"); }
                            break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650004ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640004ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2 && value == 1) { value = 42; str.Add("F0431n3E7F012E0BccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2 && value == 2) { value = 43; str.Add("F0431n3E7F012E0BccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2) { value = chData[channel].getParam(Channel.Pr.EQ4Q); str.Add("F0431n3E7F012E0BccddddddddF7"); }
                            break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730004ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720004ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2 && value == 1) { value = 42; str.Add("F0431n3E7F01520BccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2 && value == 2) { value = 43; str.Add("F0431n3E7F01520BccddddddddF7"); }
                            else if (Console.type == ConsoleTypes.O1V96V2) { value = chData[channel].getParam(Channel.Pr.EQ4Q); str.Add("F0431n3E7F01520BccddddddddF7"); }
                            break;
                    }
                    break;
                #endregion
                #region EQ1HPFOn
                // Band-one high-pass has templates for every listed type on LS9, M7CL and O1V96V2,
                // but none for PM5D.
                case Channel.Pr.EQ1HPFOn:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0005ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0005ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012004ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540005ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530005ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C04ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650005ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640005ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E04ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730005ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720005ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015204ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ4LPFOn
                // Band-four low-pass has the same shape as band-one high-pass: no PM5D template,
                // and O1V96V2 covers all four types.
                case Channel.Pr.EQ4LPFOn:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0006ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0006ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01200EccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540006ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530006ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C0EccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650006ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640006ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E0EccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730006ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720006ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01520EccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ1Q
                // Q is sent as given. On O1V96V2 this is the template that EQ1Type reuses, so a
                // later type change can overwrite a Q sent here.
                case Channel.Pr.EQ1Q:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0008ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0008ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012001ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540008ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530008ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C01ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650008ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640008ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E01ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730008ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720008ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015201ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ1F
                // Band-one frequency has no PM5D template; the empty entry is counted and sent as
                // an empty string.
                case Channel.Pr.EQ1F:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012002ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C02ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E02ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720009ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015202ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ1G
                case Channel.Pr.EQ1G:
                    // Gain is snapped to a multiple of 5 on every console. For example, 12 becomes
                    // 10, 13 becomes 15, and -7 becomes -5 because -1.4 rounds to -1. An integer
                    // divided by 5 never ends in .5, so the midpoint rule never decides the
                    // result.
                    value = (int)Math.Round((double)value / 5.0) * 5;
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012003ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010054000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010053000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C03ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010065000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010064000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E03ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010073000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010072000AccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015203ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ2Q
                // Band-two Q is sent unchanged, following the same per-type and per-console layout
                // as band one.
                case Channel.Pr.EQ2Q:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012005ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010054000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010053000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C05ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010065000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010064000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E05ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010073000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010072000CccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015205ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ2F
                // Band-two frequency has no PM5D template, like every other EQ band parameter
                // here.
                case Channel.Pr.EQ2F:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012006ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010054000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010053000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C06ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010065000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010064000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E06ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010073000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010072000DccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015206ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ2G
                case Channel.Pr.EQ2G:
                    // The same multiple-of-5 snap as band-one gain. For example, 22 becomes 20 and
                    // 23 becomes 25, on every console.
                    value = (int)Math.Round((double)value / 5.0) * 5;
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012007ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010054000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010053000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C07ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010065000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010064000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E07ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E12010073000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E11010072000EccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015207ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ3Q
                // Band-three Q follows the band-two layout with its own template digits.
                case Channel.Pr.EQ3Q:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012008ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C08ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E08ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720010ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015208ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ3F
                // Band-three frequency, sent unchanged.
                case Channel.Pr.EQ3F:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0011ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0011ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012009ccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540011ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530011ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C09ccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650011ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640011ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E09ccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730011ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720011ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F015209ccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ3G
                case Channel.Pr.EQ3G:
                    // Band-three gain is snapped to a multiple of 5 before the template is chosen,
                    // so the snap applies even on PM5D, where the entry is empty.
                    value = (int)Math.Round((double)value / 5.0) * 5;
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0012ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0012ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01200AccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540012ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530012ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C0AccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650012ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640012ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E0AccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730012ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720012ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01520AccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ4Q
                // On O1V96V2 these band-four Q templates are the ones EQ4Type writes to.
                case Channel.Pr.EQ4Q:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0014ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0014ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01200BccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540014ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530014ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C0BccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650014ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640014ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E0BccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730014ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720014ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01520BccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ4F
                // Band-four frequency, sent unchanged.
                case Channel.Pr.EQ4F:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0015ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0015ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01200CccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540015ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530015ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C0CccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650015ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640015ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E0CccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730015ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720015ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01520CccddddddddF7"); break;
                    }
                    break;
                #endregion
                #region EQ4G
                case Channel.Pr.EQ4G:
                    // Band-four gain uses the same multiple-of-5 snap as the other bands. For
                    // example, 8 becomes 10 and -12 becomes -10.
                    value = (int)Math.Round((double)value / 5.0) * 5;
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201003D0016ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101003C0016ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01200DccddddddddF7"); break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100540016ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100530016ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F013C0DccddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100650016ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100640016ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F012E0DccddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E120100730016ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E110100720016ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.PM5D) str.Add("");
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F01520DccddddddddF7"); break;
                    }
                    break;
                #endregion
                #endregion
                #region Send Controls
                #region SendToMixOn
                // Send parameters pack three codes per destination into one address field. On LS9
                // and M7CL the formulas are mix * 3 + 3 for on, + 4 for pre, and + 5 for level;
                // O1V96V2 uses offsets 0, 1 and 2. For mix 2 that gives 9, 10 and 11, written 09,
                // 0A and 0B, and on O1V96V2 gives 6, 7 and 8.
                case Channel.Pr.SendToMixOn:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) { mix = mix * 3 + 3; str.Add("F0431n3E1201004300" + mix.ToString("X2") + "ccccddddddddddF7"); }
                            if (Console.type == ConsoleTypes.M7CL) { mix = mix * 3 + 3; str.Add("F0431n3E1101004200" + mix.ToString("X2") + "ccccddddddddddF7"); }
                            // O1V96V2 uses mix * 3 with no offset, so mix 4 gives 12, written 0C.
                            if (Console.type == ConsoleTypes.O1V96V2) { mix *= 3; str.Add("F0431n3E7F0123" + mix.ToString("X2") + "ccddddddddF7"); }
                            break;
                        case ChannelTypes.Mix:
                            // For mix channels, these templates are the same strings as in the
                            // SendToMatrixOn mix case, so both parameters produce one address for
                            // a given mix argument.
                            if (Console.type == ConsoleTypes.LS9) { mix = mix * 3 + 3; str.Add("F0431n3E1201005500" + mix.ToString("X2") + "ccccddddddddddF7"); }
                            if (Console.type == ConsoleTypes.M7CL) { mix = mix * 3 + 3; str.Add("F0431n3E1101005400" + mix.ToString("X2") + "ccccddddddddddF7"); }
                            break;
                        case ChannelTypes.Matrix:
                            // Leaves the case with nothing added when channel falls outside
                            // chData.
                            if (channel < 0 || channel >= chData.Length) break;
                            // For matrix channels, the address comes from the matrix's own
                            // subChannel, and the mix argument fills four hex digits where other
                            // templates have cccc. For example, subChannel 1 and mix 5 give
                            // channel 6, written 06, followed by 0005. channel is overwritten
                            // here, and the substitution loop sees the new number. This string has
                            // no c placeholders, so those replacements find nothing to fill.
                            if (Console.type == ConsoleTypes.LS9) { channel = chData[channel].subChannel * 3 + 3; str.Add("F0431n3E1201005500" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7"); }
                            if (Console.type == ConsoleTypes.M7CL) { channel = chData[channel].subChannel * 3 + 3; str.Add("F0431n3E1101005400" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7"); }
                            break;
                        case ChannelTypes.Stereo:
                            // The offset is applied before the console test, so mix changes even
                            // on consoles that get no stereo template.
                            mix = mix * 3 + 3;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201007400" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101007300" + mix.ToString("X2") + "ccccddddddddddF7");
                            break;
                    }
                    break;
                #endregion
                #region SendToMtxOn
                // Matrix on switches have input templates only for M7CL. Mix and stereo channels
                // have LS9 and M7CL templates, and O1V96V2 and PM5D have none.
                case Channel.Pr.SendToMatrixOn:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            // mix is rescaled before the console test, so for mix 1 the code is 6,
                            // written 06, whichever console is active.
                            mix = mix * 3 + 3;
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101004400" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                        case ChannelTypes.Mix:
                            mix = mix * 3 + 3;
                            // The break inside the LS9 braces leaves the case early. For every
                            // other console, the M7CL line's trailing break ends the case.
                            if (Console.type == ConsoleTypes.LS9) { str.Add("F0431n3E1201005500" + mix.ToString("X2") + "ccccddddddddddF7"); break; }
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005400" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (channel < 0 || channel >= chData.Length) break;
                            // As in the on-switch mix case, the matrix's own subChannel gives the
                            // address, and mix fills the four-digit slot unscaled.
                            channel = chData[channel].subChannel * 3 + 3;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005500" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005400" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            mix = mix * 3 + 3;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201007400" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101007300" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region SendToMixPre
                // The pre switch sits one code after the on switch: mix 0 gives 04 on LS9 and
                // M7CL. O1V96V2 uses mix * 3 + 1, so mix 0 gives 01 there.
                case Channel.Pr.SendToMixPre:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) { mix = mix * 3 + 4; str.Add("F0431n3E1201004300" + mix.ToString("X2") + "ccccddddddddddF7"); }
                            if (Console.type == ConsoleTypes.M7CL) { mix = mix * 3 + 4; str.Add("F0431n3E1101004200" + mix.ToString("X2") + "ccccddddddddddF7"); }
                            if (Console.type == ConsoleTypes.O1V96V2) { mix = mix * 3 + 1; str.Add("F0431n3E7F0123" + mix.ToString("X2") + "ccddddddddF7"); }
                            break;
                        case ChannelTypes.Mix:
                            mix = mix * 3 + 4;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005500" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005400" + mix.ToString("X2") + "ccccddddddddddF7");
                            break;
                        case ChannelTypes.Matrix:
                            if (channel < 0 || channel >= chData.Length) break;
                            // The matrix address becomes subChannel * 3 + 4. For example,
                            // subChannel 2 gives 10, written 0A, ahead of the four-digit mix.
                            channel = chData[channel].subChannel * 3 + 4;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005500" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005400" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            mix = mix * 3 + 4;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201007400" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101007300" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region SendToMtxPre
                // Matrix pre mirrors matrix on with offset 4: input channels on M7CL only, and mix
                // and stereo channels on LS9 and M7CL.
                case Channel.Pr.SendToMatrixPre:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            mix = mix * 3 + 4;
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101004400" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                        case ChannelTypes.Mix:
                            mix = mix * 3 + 4;
                            if (Console.type == ConsoleTypes.LS9) { str.Add("F0431n3E1201005500" + mix.ToString("X2") + "ccccddddddddddF7"); break; }
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005400" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (channel < 0 || channel >= chData.Length) break;
                            channel = chData[channel].subChannel * 3 + 4;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005500" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005400" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            mix = mix * 3 + 4;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201007400" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101007300" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region SendToMix
                // Send level uses offset 5 on LS9 and M7CL and offset 2 on O1V96V2. For example,
                // mix 3 gives 14 (0E) on LS9 and M7CL, and 11 (0B) on O1V96V2.
                case Channel.Pr.SendToMix:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9) { mix = mix * 3 + 5; str.Add("F0431n3E1201004300" + mix.ToString("X2") + "ccccddddddddddF7"); }
                            if (Console.type == ConsoleTypes.M7CL) { mix = mix * 3 + 5; str.Add("F0431n3E1101004200" + mix.ToString("X2") + "ccccddddddddddF7"); }
                            if (Console.type == ConsoleTypes.O1V96V2) { mix = mix * 3 + 2; str.Add("F0431n3E7F0123" + mix.ToString("X2") + "ccddddddddF7"); }
                            break;
                        case ChannelTypes.Mix:
                            mix = mix * 3 + 5;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005500" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005400" + mix.ToString("X2") + "ccccddddddddddF7");
                            break;
                        case ChannelTypes.Matrix:
                            if (channel < 0 || channel >= chData.Length) break;
                            // The matrix address becomes subChannel * 3 + 5. For example,
                            // subChannel 0 gives 05.
                            channel = chData[channel].subChannel * 3 + 5;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005500" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005400" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            mix = mix * 3 + 5;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201007400" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101007300" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region SendToMtx
                // Matrix send level has templates for M7CL input channels, and for LS9 and M7CL
                // mix, matrix and stereo channels.
                case Channel.Pr.SendToMatrix:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            mix = mix * 3 + 5;
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101004400" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                        case ChannelTypes.Mix:
                            mix = mix * 3 + 5;
                            if (Console.type == ConsoleTypes.LS9) { str.Add("F0431n3E1201005500" + mix.ToString("X2") + "ccccddddddddddF7"); break; }
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005400" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                        case ChannelTypes.Matrix:
                            if (channel < 0 || channel >= chData.Length) break;
                            channel = chData[channel].subChannel * 3 + 5;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201005500" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7");
                            // The braces hold only the M7CL add; the break on the next line ends
                            // the case for all consoles.
                            if (Console.type == ConsoleTypes.M7CL) { str.Add("F0431n3E1101005400" + channel.ToString("X2") + mix.ToString("X4") + "ddddddddddF7"); }
                            break;
                        case ChannelTypes.Stereo:
                            mix = mix * 3 + 5;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201007400" + mix.ToString("X2") + "ccccddddddddddF7");
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101007300" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #region SendToMixPan
                // Pan sends halve the mix index with integer division, so mixes 0 and 1 share code
                // 0, 2 and 3 share code 1, and mix 5 becomes 2. Only input and stereo-input
                // channels produce a template.
                case Channel.Pr.SendToMixPan:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Mix: break; // Not reported at all
                        case ChannelTypes.Matrix: break; // Not reported at all
                        case ChannelTypes.Stereo: break;  // Not reported at all
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            mix /= 2;
                            if (Console.type == ConsoleTypes.LS9) str.Add("F0431n3E1201004400" + mix.ToString("X2") + "ccccddddddddddF7");
                            // The M7CL branch breaks inside its braces, skipping the O1V96V2 test.
                            // LS9 continues to that test, which fails on the type comparison.
                            if (Console.type == ConsoleTypes.M7CL) { str.Add("F0431n3E1101004300" + mix.ToString("X2") + "ccccddddddddddF7"); break; }
                            if (Console.type == ConsoleTypes.O1V96V2) str.Add("F0431n3E7F0124" + mix.ToString("X2") + "ccddddddddF7");
                            break;
                    }
                    break;
                #endregion
                #region SendToMtxPan
                // Matrix pan sends also halve mix, so mix 7 gives 3, written 03. There is no
                // matrix or monitor channel label here, and O1V96V2 and PM5D get nothing.
                case Channel.Pr.SendToMatrixPan:
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            mix /= 2;
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101004500" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                        case ChannelTypes.Mix:
                            mix /= 2;
                            if (Console.type == ConsoleTypes.LS9) { str.Add("F0431n3E1201005600" + mix.ToString("X2") + "ccccddddddddddF7"); break; }
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101005500" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                        case ChannelTypes.Stereo:
                            mix /= 2;
                            if (Console.type == ConsoleTypes.LS9) { str.Add("F0431n3E1201007500" + mix.ToString("X2") + "ccccddddddddddF7"); break; }
                            if (Console.type == ConsoleTypes.M7CL) str.Add("F0431n3E1101007400" + mix.ToString("X2") + "ccccddddddddddF7"); break;
                    }
                    break;
                #endregion
                #endregion
                // HA and Phantom add no template. They always reach the empty-command log below,
                // and nothing is sent for them.
                case Channel.Pr.HA: break;
                case Channel.Pr.Phantom: break;
                default:
                    // An unknown parameter is logged again by the empty check below, since
                    // nothing was added.
                    logDebug("Couldn't find MIDI command for: " + chData[channel].paramName[param]);
                    break;
            }
            // A zero count means no parameter, channel type and console combination matched; the
            // loop below then runs zero times. Empty-string entries still count, so they do not
            // trigger this log. paramName is read through chData[channel], so this line needs
            // channel in range whenever it logs.
            if (str.Count == 0) logDebug("Empty MIDI command for: " + chData[channel].paramName[param]);
            // Holds one template at a time while its placeholders are filled.
            string formatted = "";

            foreach (String st in str)
            {
                formatted = st;
                // Every lowercase n is replaced with MIDIdeviceID's decimal text. Each template
                // holds one n, and all fixed hex digits are uppercase, so nothing else is touched.
                // IDs 0 through 9 insert a single digit.
                formatted = formatted.Replace("n", MIDIdeviceID.ToString());
                // Strips the tab separators from the PM5D dynamics templates, leaving the same
                // compact form as every other template before the slot replacements run.
                formatted = formatted.Replace("\t", "");

                // cccc must be replaced before cc; otherwise the four-character slot would be
                // filled as two separate two-character slots. The range check keeps an
                // out-of-range channel, which the Phase and Dyn0 cases let through, from indexing
                // chData. When it fails, the c placeholders stay in the string.
                if (channel >= 0 && channel < chData.Length)
                    formatted = formatted.Replace("cccc", Right(StuffValueStr(chData[channel].subChannel), 4));
                // Fills the two-character slot used by PM5D and O1V96V2 templates with the stuffed
                // subChannel passed through Right with width 2.
                if (channel >= 0 && channel < chData.Length)
                    formatted = formatted.Replace("cc", Right(StuffValueStr(chData[channel].subChannel), 2));
                // zzzz takes the stuffed channel argument itself rather than its subChannel. After
                // a matrix send case, channel is the overwritten address code, not the original
                // index.
                formatted = formatted.Replace("zzzz", Right(StuffValueStr(channel),4));
                // The ten-character data slot is replaced before the eight-character one for the
                // same reason as cccc. Replacing dddddddd first would leave a stray dd in the LS9,
                // M7CL and PM5D templates. The ten-character slot receives StuffValueStr(value)
                // with no width passed to Right.
                formatted = formatted.Replace("dddddddddd", StuffValueStr(value));
                // O1V96V2 templates carry eight data characters, filled from StuffValueStr(value)
                // passed through Right with width 8.
                formatted = formatted.Replace("dddddddd", Right(StuffValueStr(value), 8));
                // Each filled template goes out through sendData in the order it was added to the
                // list.
                sendData(formatted);
            }
            // The only return statement yields true, so callers can't tell from the result whether
            // a command was built or sent.
            return true;
        }

        #endregion

    }
}
