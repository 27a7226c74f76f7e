/*
 * Turns a parameter name, a channel and a mix number into one or more MIDI messages for the
 * connected mixer and sends each one. reqParam goes through a long chain of exact string
 * comparisons on param, then branches on the shared Console.type, and for some M7CL cases on
 * Console.ver, to choose hex text templates that it adds to a list. Many branches also read
 * chData[channel] so that the channel's type picks the template. After the chain, each template
 * has its lower-case placeholders filled from MIDIdeviceID, mix, chData[channel].subChannel and
 * channel, and is passed to sendData in the order it was added. The method returns false only for
 * a negative channel, and true otherwise, even when nothing was sent.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DordeTec
{
    /// <summary>
    /// MixEngine
    /// Pre: none
    /// Note: Class to manage MIDI communications with supported mixers.  Nothing
    /// should need to access the MIDI ports of the mixer directly, they should all
    /// be sent through MixEngine
    /// </summary>
    public partial class MixEngine
    {
        /// <summary>
        /// Create MIDI queries based off the name of the parameter passed in
        /// This is the heart of all message generation in DordeTec
        /// </summary>
        /// <param name="param">Param name to be querried</param>
        /// <param name="channel">channel to be querried (in hex)</param>
        /// <param name="mix">mix in hex values</param>
        public static bool reqParam(string param, int channel, int mix)
        {
            // set1 collects the templates chosen by the branch below. Nothing reaches the mixer
            // until the loop at the end, so one branch can add several templates, and they go out
            // in the order they were added. When no branch adds anything, for example because the
            // console type has no case for this parameter, the loop never runs and the method
            // still returns true.
            List<string> set1 = new List<string>();
            // buffer holds one template at a time while its placeholders are being replaced. It is
            // reassigned from each list entry rather than appended to, so no text from one message
            // carries over into the next.
            string buffer;

            // This check runs before any branch, because many branches index chData with channel
            // and the final loop puts channel into the zzzz and zz placeholders. Values that are
            // too large are not rejected here. Several branches match the literal values 127, 255,
            // 511 and 512 before they read chData, and any other value must be a valid chData
            // index wherever a branch reads chData.
            if (channel < 0)
            {
                // This is the only false return. A caller can therefore tell a rejected channel
                // apart from a request that produced no message, which returns true.
                return false;
            }

            // this grabs the name of the parameter and checks one by one against these messy if statements
            // once it finds the right one it stops looking for more names, so we're fast approved

            if (param.Equals("SceneName"))
            {
                // Reaching this test means param equals "SceneName" exactly. The chain uses
                // string.Equals, which is ordinal and case-sensitive, so a name with different
                // casing falls through to the unknown-command message box. A null param throws
                // NullReferenceException at the first comparison. Console here resolves to a type
                // with static type and ver members, not System.Console, which has neither. A
                // console type with no branch, such as PM5D, adds nothing.
                if (Console.type == ConsoleTypes.LS9)
                {
                    // The four LS9 templates are sent in this order and differ only in the digit
                    // pair just before the trailing zeros (00 to 03). All of them carry zzzz,
                    // which the loop fills from channel itself, not from chData. SceneName
                    // therefore never indexes chData and accepts any non-negative channel.
                    set1.Add("F0433n3E12004C696241747262745343454E455F5F5Fzzzz024B00000000F7");
                    set1.Add("F0433n3E12004C696241747262745343454E455F5F5Fzzzz024B00010000F7");
                    set1.Add("F0433n3E12004C696241747262745343454E455F5F5Fzzzz024B00020000F7");
                    set1.Add("F0433n3E12004C696241747262745343454E455F5F5Fzzzz024B00030000F7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    // M7CL needs a second check on Console.ver. Only M7CLv35 gets the first set of
                    // four templates, and every other M7CL version falls to the else set. A new
                    // M7CL version added to ConsoleVersions uses the else set unless a case is
                    // added here.
                    if (Console.ver == ConsoleVersions.M7CLv35)
                    {
                        // These four are sent in order, just like the LS9 set, and zzzz again
                        // comes straight from channel. The four lines differ only in their index
                        // pair, so a change to the shared part has to be made on every line.
                        set1.Add("F0433n3E11004C696241747262745343454E455F5F5Fzzzz024400000000F7");
                        set1.Add("F0433n3E11004C696241747262745343454E455F5F5Fzzzz024400010000F7");
                        set1.Add("F0433n3E11004C696241747262745343454E455F5F5Fzzzz024400020000F7");
                        set1.Add("F0433n3E11004C696241747262745343454E455F5F5Fzzzz024400030000F7");
                    }
                    else
                    {
                        // This set matches the M7CLv35 set except for one digit pair before the
                        // index pair (43 instead of 44). Editing one set does not update the
                        // other.
                        set1.Add("F0433n3E11004C696241747262745343454E455F5F5Fzzzz024300000000F7");
                        set1.Add("F0433n3E11004C696241747262745343454E455F5F5Fzzzz024300010000F7");
                        set1.Add("F0433n3E11004C696241747262745343454E455F5F5Fzzzz024300020000F7");
                        set1.Add("F0433n3E11004C696241747262745343454E455F5F5Fzzzz024300030000F7");
                    }
                }
                else if (Console.type == ConsoleTypes.O1V96V2)
                {
                    // O1V96V2 gets a single shorter template with zzzz filled from channel. Its
                    // length and layout differ from the LS9 and M7CL templates, so a template
                    // cannot be copied from one console to another.
                    set1.Add("F0433n3E7F1040zzzzF7");
                }
            }
            else if (param.Equals("SceneNum"))
            {
                // SceneNum is handled for O1V96V2 only. On LS9 or M7CL set1 stays empty, nothing
                // is sent, and the method still returns true.
                if (Console.type == ConsoleTypes.O1V96V2)
                {
                    // This template has no channel or mix placeholder. channel only has to pass
                    // the negative check and has no other effect on the message.
                    set1.Add("F0433n3E0D040A0100F7");
                }
            }
            else if (param.Equals("SelChannel"))
            {
                // SelChannel uses the same console split as SceneName: LS9, M7CL split by version,
                // and O1V96V2, each with one fixed template. None of them has a channel
                // placeholder, so the channel argument does not change what is sent.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E1201023900100000F7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    // As with SceneName, only M7CLv35 gets the first template, and any other M7CL
                    // version uses the else template.
                    if (Console.ver == ConsoleVersions.M7CLv35)
                    {
                        set1.Add("F0433n3E1101023200120000F7");
                    }
                    else
                    {
                        set1.Add("F0433n3E1101023100120000F7");
                    }
                }
                else if (Console.type == ConsoleTypes.O1V96V2)
                {
                    // The O1V96V2 template is shorter than the LS9 and M7CL ones. The same
                    // parameter name maps to different message layouts on each console.
                    set1.Add("F0433n3E0D04091800F7");
                }
            }
            else if (param.Equals("ClockSpeed"))
            {
                // ClockSpeed follows the same layout as SelChannel: fixed templates with no
                // channel or mix placeholder. Any non-negative channel gives the same message.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E1201026100000000F7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    // The M7CL version split appears again here. The M7CLv35 and other-version
                    // templates differ in one digit pair (59 against 58), so both lines must be
                    // kept when the shared part changes.
                    if (Console.ver == ConsoleVersions.M7CLv35)
                    {
                        set1.Add("F0433n3E1101025900000000F7");
                    }
                    else
                    {
                        set1.Add("F0433n3E1101025800000000F7");
                    }
                }
                else if (Console.type == ConsoleTypes.O1V96V2)
                {
                    set1.Add("F0433n3E0D04240000F7");
                }
            }
            else if (param.Equals("CueMode"))
            {
                // CueMode has a single M7CL template with no version split, unlike SelChannel and
                // ClockSpeed, so Console.ver is not read for this name.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E1201015D00020000F7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E1101015900020000F7");
                }
                else if (Console.type == ConsoleTypes.O1V96V2)
                {
                    // The O1V96V2 template has no placeholder other than n, so channel and mix
                    // have no effect here either.
                    set1.Add("F0433n3E0D032D0100F7");
                }
            }
            else if (param.Equals("PrefNaviToSelIn"))
            {
                // The three Pref names use templates where the digit in front of the n placeholder
                // is 1, not the 3 used by most other requests. The final Replace("n", ...) fills
                // only the n and leaves that digit alone. Only LS9 and M7CL are covered.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0431n3E1201012400000029F7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0431n3E1101012200000029F7");
                }
            }
            else if (param.Equals("PrefNaviToSelOut"))
            {
                // PrefNaviToSelOut has the same shape as PrefNaviToSelIn. The two names' templates
                // differ only in the last digit pair before F7 (2A instead of 29).
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0431n3E120101240000002AF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0431n3E110101220000002AF7");
                }
            }
            else if (param.Equals("PrefCueSelLink"))
            {
                // PrefCueSelLink is the last of the three Pref names and ends in 2E. On O1V96V2
                // none of the three adds a template, so those calls send nothing and return true.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0431n3E120101240000002EF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0431n3E110101220000002EF7");
                }
            }
            else if (param.Equals("Lamp"))
            {
                // Lamp fills zzzz from channel, so the channel argument is used directly as a
                // value in the message and no chData entry has to exist for it.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E120102270002zzzzF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110102220002zzzzF7");
                }
            }
            else if (param.Equals("MonitorLevel"))
            {
                // MonitorLevel also takes its zzzz value from channel, not from chData. Only LS9
                // and M7CL are covered, and O1V96V2 sends nothing for this name.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E1201021C000DzzzzF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110102170013zzzzF7");
                }
            }
            else if (param.Equals("MonitorOn"))
            {
                // MonitorOn uses the same template layout as MonitorLevel, with a different digit
                // pair before zzzz (08 instead of 0D on LS9, and 08 instead of 13 on M7CL). A
                // change to one name's templates is not carried over to the other.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E1201021C0008zzzzF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110102170008zzzzF7");
                }
            }
            else if (param.Equals("MuteMaster"))
            {
                // MuteMaster exists only for O1V96V2. As with Lamp, its zzzz value is taken
                // straight from channel.
                if (Console.type == ConsoleTypes.O1V96V2)
                {
                    set1.Add("F0433n3E7F015DzzzzF7");
                }
            }
            else if (param.Equals("MuteGroupMembers"))
            {
                // Only O1V96V2 gets a template here. On other consoles channel is left unchanged
                // and nothing is sent.
                if (Console.type == ConsoleTypes.O1V96V2)
                {
                    // channel is a by-value int parameter, so the offset only changes this call's
                    // copy. It reaches the message through the zz replacement at the end. For
                    // example, channel 2 becomes 10, and Right(StuffValueStr(10), 2) fills zz. The
                    // loop's cccc and cc guards also test the adjusted value against
                    // chData.Length, though this template has neither placeholder.
                    channel = channel + 8;
                    set1.Add("F0433n3E7F0126zz7FF7");
                }
            }
            else if (param.Equals("DCAGroupMembers"))
            {
                // DCAGroupMembers mirrors MuteGroupMembers with an offset of 3 instead of 8, and
                // it too is handled only for O1V96V2.
                if (Console.type == ConsoleTypes.O1V96V2)
                {
                    // Worked example: channel 0 becomes 3, and zz is filled from
                    // Right(StuffValueStr(3), 2). Any code placed after this line in the method
                    // sees the shifted value.
                    channel = channel + 3;
                    set1.Add("F0433n3E7F0122zz7FF7");
                }
            }
            else if (param.Equals("StereoMonoLink"))
            {
                // StereoMonoLink uses the same template style as the Pref names, with 1 before n,
                // and is covered for LS9 only. M7CL and O1V96V2 send nothing.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0431n3E1201012400000030F7");
                }
            }
            else if (param.Equals("InputMeter") || param.Equals("InputMeterRange"))
            {
                // InputMeter and InputMeterRange both land here and produce the same templates, so
                // the message does not show which name was used. Unlike most branches, mix and the
                // channel value are written in with ToString("X2") while the string is built, so
                // the loop only has n left to fill.
                if (channel == 127)
                {
                    // With channel 127, chData is not read and the number 127 itself is formatted.
                    // For example, on LS9 with mix 0 the text becomes F0433n3E122100 + 00 + 7F +
                    // 0001F7, which is F0433n3E122100007F0001F7 before n is filled.
                    if (Console.type == ConsoleTypes.LS9)
                    {
                        // ToString("X2") pads to at least two upper-case hex digits but never cuts
                        // the number short. A mix above 255, such as 256, gives "100" and
                        // lengthens the message by one digit. A negative mix gives eight digits,
                        // for example FFFFFFFF for -1.
                        set1.Add("F0433n3E122100" + mix.ToString("X2") + channel.ToString("X2") + "0001F7");
                    }
                    else if (Console.type == ConsoleTypes.M7CL)
                    {
                        set1.Add("F0433n3E112100" + mix.ToString("X2") + channel.ToString("X2") + "0001F7");
                    }
                    else if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E0D2100" + mix.ToString("X2") + channel.ToString("X2") + "0001F7");
                    }
                }
                else
                {
                    // Every other channel value must be a valid chData index. That entry's
                    // channelType picks the template family, and its subChannel, not channel, is
                    // the number formatted into the message.
                    ChannelTypes aChannelType = chData[channel].channelType;
                    switch (aChannelType)
                    {
                        // Input and STIN channels share one case and so build the same text, told
                        // apart only by the subChannel that follows the mix digits.
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E122100" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E112100" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E0D2100" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }

                            break;
                        // Mix channels change the digit pair right after 21 (01 on LS9 and M7CL,
                        // against 00 for inputs). mix and subChannel are formatted the same way as
                        // in the Input case.
                        case ChannelTypes.Mix:

                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E122101" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E112101" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                // On O1V96V2 the Mix template carries 2102 and the Matrix template
                                // below carries 2101, while LS9 and M7CL use 2101 for Mix and 2102
                                // for Matrix. Each console's pairs have to be taken from its own
                                // lines when a case is added or changed.
                                set1.Add("F0433n3E0D2102" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }


                            break;
                        // Matrix channels use the same construction. The subChannel from chData is
                        // formatted with X2, so a subChannel above 255 would lengthen the message,
                        // as with mix.
                        case ChannelTypes.Matrix:


                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E122102" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E112102" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E0D2101" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }


                            break;
                        // For Stereo channels, LS9 and M7CL use the pair 03 after 21, while
                        // O1V96V2 uses 04.
                        case ChannelTypes.Stereo:


                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E122103" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E112103" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E0D2104" + mix.ToString("X2") + chData[channel].subChannel.ToString("X2") + "0001F7");
                            }
                            
                            break;
                        // Any other channel type adds nothing. The call then returns true without
                        // sending, and no log entry is written, unlike the Fader branch.
                        default:
                            break;
                    }
                }
            }
            // Messy task, we won't know if this is a valid stop-signal until it comes back in
            else if (param.Equals("StopMeter"))
            {
                // The StopMeter templates are fixed, with no channel or mix placeholder, so only n
                // gets filled. The O1V96V2 template ends in 0000 where LS9 and M7CL end in 0001,
                // so the three cannot be derived from one another.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E12217F00000001F7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E11217F00000001F7");
                }
                else if (Console.type == ConsoleTypes.O1V96V2)
                {
                    set1.Add("F0433n3E0D217F00000000F7");
                }
            }
            else if (param.Equals("InputPhantom"))
            {
                // InputPhantom uses two separate if statements rather than else if. Console.type
                // holds one value, so at most one of them matches. No channel type is checked, so
                // the same template is chosen for any channel. cccc is filled from
                // chData[channel].subChannel in the loop only when channel is a valid chData
                // index; otherwise the guarded steps are skipped.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E1201002A0000ccccF7");
                }
                // This is tested even after the LS9 test above has matched. The outcome is the
                // same as else if, because type cannot equal both values.
                if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110100290000ccccF7");
                }
            }
            else if (param.Equals("InputHA"))
            {
                // InputHA has the same structure as InputPhantom. Its templates differ from the
                // phantom ones only in the digit pair just before cccc (01 instead of 00), on both
                // consoles.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E1201002A0001ccccF7");
                }
                // As in InputPhantom, the M7CL test is a plain if and is evaluated on every
                // InputHA call.
                if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110100290001ccccF7");
                }
            }
            else if (param.Equals("InputPatch"))
            {
                // InputPatch is O1V96V2 only. For channel 127 the template carries the literal 7F
                // where other channels get cc, so chData is not read and the loop finds no cc to
                // replace.
                if (channel == 127)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E0D0201007FF7");
                    }
                }
                else
                {
                    // For any other channel there is no channel-type switch, so all channel types
                    // share this template. cc is filled with
                    // Right(StuffValueStr(chData[channel].subChannel), 2) when channel is a valid
                    // chData index.
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E0D020100ccF7");
                    }
                }
            }
            else if (param.Equals("InputPhase"))
            {
                // Channel 127 is handled only on O1V96V2. On LS9 or M7CL a value of 127 adds
                // nothing; it does not fall through to the per-channel templates, because the else
                // part is not reached.
                if (channel == 127)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F0117007FF7");
                    }
                }
                else
                {
                    // The per-channel phase templates use cccc on LS9 and M7CL but cc on O1V96V2.
                    // The loop fills whichever one is present, four-letter form first. No channel
                    // type is consulted, so Mix or Matrix channels get the same template as
                    // inputs.
                    if (Console.type == ConsoleTypes.LS9)
                    {
                        set1.Add("F0433n3E120100300000ccccF7");
                    }
                    else if (Console.type == ConsoleTypes.M7CL)
                    {
                        set1.Add("F0433n3E1101002F0000ccccF7");
                    }
                    else if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F011700ccF7"); //96 and PM5D use a mix of ways to address fader data
                    }
                }
            }
            else if (param.Equals("InputOn"))
            {
                // InputOn checks four literal channel values before it reads chData. 127 is
                // handled on all three consoles; 255, 511 and 512 only on O1V96V2. Each of these
                // templates carries a literal 7F where a placeholder would go, so none needs
                // chData. The O1V96V2 template for 127 is the Input template below with 7F in
                // place of cc, and the LS9 and M7CL ones likewise end in 007F in place of cccc.
                if (channel == 127)
                {
                    if (Console.type == ConsoleTypes.LS9)
                    {
                        set1.Add("F0433n3E120100310000007FF7");
                    }
                    else if (Console.type == ConsoleTypes.M7CL)
                    {
                        set1.Add("F0433n3E110100300000007FF7");
                    }
                    else if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F011A007FF7");
                    }
                }
                else if (channel == 255)
                {
                    // The 255 template is the O1V96V2 Matrix template below with 7F in place of
                    // cc. On LS9 and M7CL this value adds nothing.
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F0129007FF7");
                    }
                }
                else if (channel == 511)
                {
                    // The 511 template is the O1V96V2 Mix template below with 7F in place of cc.
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F0136007FF7");
                    }
                }
                else if (channel == 512)
                {
                    // The 512 template is the O1V96V2 Stereo template below with 7F in place of
                    // cc. On LS9 or M7CL, 511 and 512 add nothing and do not fall through to the
                    // switch.
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F014D007FF7");
                    }
                }
                else
                {
                    // All remaining values reach this line, so channel must be a valid chData
                    // index here. The entry's channelType picks the template, and the loop later
                    // fills cccc or cc from the same entry's subChannel.
                    ChannelTypes aChannelType = chData[channel].channelType;
                    switch (aChannelType)
                    {
                        // Input and STIN share these templates. LS9 and M7CL use cccc and O1V96V2
                        // uses cc.
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E120100310000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E110100300000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F011A00ccF7");
                            }
                            break;
                        // Mix channels get their own digit pair on each console (4C, 4B and 36).
                        // The placeholder handling is the same as for inputs.
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E1201004C0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E1101004B0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F013600ccF7");
                            }
                            break;
                        // Matrix channels follow the same pattern with their own pairs.
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E1201005D0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E1101005C0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F012900ccF7");
                            }
                            break;
                        // Stereo channels are the last covered type. The O1V96V2 Stereo template
                        // is the one whose 7F form is used for channel 512 above.
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E1201006B0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E1101006A0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F014D00ccF7");
                            }
                            break;
                        // Unknown channel types are ignored silently here. Only the Fader branch
                        // logs this case.
                        default:
                            break;
                    }
                }
            }
            else if (param.Equals("Fader"))
            {
                // Fader has the same literal channel values and the same structure as InputOn. The
                // O1V96V2 templates for 127, 255, 511 and 512 are the Input, Matrix, Mix and
                // Stereo templates below with 7F in place of cc. For 127, the LS9 and M7CL
                // templates end in 007F in place of cccc.
                if (channel == 127)
                {
                    if (Console.type == ConsoleTypes.LS9)
                    {
                        set1.Add("F0433n3E120100330000007FF7");
                    }
                    else if (Console.type == ConsoleTypes.M7CL)
                    {
                        set1.Add("F0433n3E110100320000007FF7");
                    }
                    else if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F011C007FF7");
                    }
                }
                else if (channel == 255)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F012B007FF7");
                    }
                }
                else if (channel == 511)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F0139007FF7");
                    }
                }
                else if (channel == 512)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F014F007FF7");
                    }
                }
                else
                {
                    // For any other value, chData[channel] must exist. Its channelType chooses the
                    // case, and the loop fills cccc or cc from its subChannel.
                    ChannelTypes aChannelType = chData[channel].channelType;
                    switch (aChannelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E120100330000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E110100320000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F011C00ccF7");
                            }
                            break;
                        // Mix fader templates use 4E on LS9, 4D on M7CL and 39 on O1V96V2. The
                        // O1V96V2 one matches the 511 literal form above apart from the
                        // placeholder.
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E1201004E0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E1101004D0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F013900ccF7");
                            }
                            break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E1201005F0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E1101005E0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F012B00ccF7");
                            }
                            break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E1201006D0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E1101006C0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F014F00ccF7");
                            }
                            break;
                        // Fader is the only branch that reports an unmatched channel type. The
                        // message goes to logDebug, set1 stays empty, and the method still returns
                        // true.
                        default:
                            logDebug("Tried to reqParam for unknown channel type");
                            break;
                    }
                }
            }
            else if (param.Equals("InputPan"))
            {
                // InputPan handles 127 on all three consoles and 255 on O1V96V2 only. The 255
                // template is the O1V96V2 Matrix template below with 7F in place of cc. InputPan
                // has no case for 511 or 512, so those values go on to index chData.
                if (channel == 127)
                {
                    if (Console.type == ConsoleTypes.LS9)
                    {
                        set1.Add("F0433n3E120100320001007FF7");
                    }
                    else if (Console.type == ConsoleTypes.M7CL)
                    {
                        set1.Add("F0433n3E110100310001007FF7");
                    }
                    else if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F011B007FF7");
                    }
                }
                else if (channel == 255)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F0132027FF7");
                    }
                }
                else
                {
                    // Every other channel value is looked up in chData, so it must be a valid
                    // index.
                    ChannelTypes aChannelType = chData[channel].channelType;
                    switch (aChannelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E120100320001ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E110100310001ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F011B00ccF7");
                            }
                            break;
                        // For Mix channels on LS9 and M7CL the templates end in 0002cccc, not 0000
                        // or 0001, so the digit pair before the placeholder also changes with
                        // channel type.
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E120100570002ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E110100560002ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F013800ccF7");
                            }
                            break;
                        // Only O1V96V2 has a Matrix pan template. On LS9 and M7CL a Matrix channel
                        // adds nothing.
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F013202ccF7");
                            }
                            break;
                        // Stereo pan templates exist for all three consoles.
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E1201006C0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E1101006B0000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F014E00ccF7");
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (param.Equals("InputPair"))
            {
                // InputPair is O1V96V2 only at every level, so on LS9 or M7CL every path adds
                // nothing. The 511 test comes before 255 here; these equality tests cannot
                // overlap, so their order does not change the result. The literal templates for
                // 127, 511 and 255 are the Input, Mix and Matrix templates below with 7F in place
                // of cc.
                if (channel == 127)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F0118007FF7");
                    }
                }
                else if (channel == 511)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F0134007FF7");
                    }
                }
                else if (channel == 255)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F0127007FF7");
                    }
                }
                else
                {
                    // Any other channel value is looked up in chData, so it must be a valid index.
                    // The template is still chosen only when the console is O1V96V2.
                    ChannelTypes aChannelType = chData[channel].channelType;
                    switch (aChannelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F011800ccF7");
                            }
                            break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F013400ccF7");
                            }
                            break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F012700ccF7");
                            }
                            break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                // The Stereo case has no literal-value counterpart above, unlike
                                // InputOn and Fader; channel 512 reaches the chData lookup here.
                                set1.Add("F0433n3E7F014B00ccF7");
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (param.Equals("insertOn"))
            {
                // insertOn has no literal channel values and reads chData[channel] at once, so
                // every channel used here, including 127, must be a valid chData index. Only LS9
                // and M7CL get templates, each for all four channel types.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201002E0000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101002D0000ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201004B0000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101004A0000ccccF7");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201005C0000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101005B0000ccccF7");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201006A0000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100690000ccccF7");
                        }
                        break;

                    default:
                        break;
                }
            }
            else if (param.Equals("directOutOn"))
            {
                // directOutOn only builds templates for Input and STIN channels on LS9 and M7CL.
                // Mix, Matrix and Stereo channels fall to the default case, and nothing is sent.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201002F0000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101002E0000ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("toStereoOn"))
            {
                // toStereoOn handles 127 and 255 on O1V96V2 only, as the Input and Matrix
                // templates below with 7F in place of cc. Coverage by channel type differs by
                // console: Mix is covered only for LS9 and M7CL, Matrix only for O1V96V2, and
                // Stereo has no case at all.
                if (channel == 127)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F0122007FF7");
                    }
                }
                else if (channel == 255)
                {
                    if (Console.type == ConsoleTypes.O1V96V2)
                    {
                        set1.Add("F0433n3E7F0132007FF7");
                    }
                }
                else
                {
                    // Any other value indexes chData, so it must be a valid index.
                    ChannelTypes aChannelType = chData[channel].channelType;
                    switch (aChannelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E120100410000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E110100400000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F012200ccF7");
                            }
                            break;
                        // Mix channels have no O1V96V2 template here, so on that console a Mix
                        // channel adds nothing.
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                set1.Add("F0433n3E120100570000ccccF7");
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                set1.Add("F0433n3E110100560000ccccF7");
                            }
                            break;
                        // Matrix channels have no LS9 or M7CL template here, so on those consoles
                        // a Matrix channel adds nothing.
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                set1.Add("F0433n3E7F013200ccF7");
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (param.Equals("toMonoOn"))
            {
                // toMonoOn reads chData directly, with no literal-value checks. Templates exist
                // only for Input, STIN and Mix channels on LS9 and M7CL. Every other case returns
                // true with nothing sent.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100420000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100410000ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100580000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100570000ccccF7");
                        }
                        break;

                    default:
                        break;
                }
            }
            else if (param.Equals("InputCue"))
            {
                // InputCue covers all four channel types on LS9 and M7CL, and chData[channel] must
                // exist. On O1V96V2 every channel type adds nothing.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201015E0000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101015A0000ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201015F0000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101015B0000ccccF7");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120101600000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101015C0000ccccF7");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120101610000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101015D0000ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("InputName"))
            {

                // InputName behaves differently on each console. LS9 adds two templates for any
                // channel without looking at chData's type. M7CL has no branch and sends nothing.
                // O1V96V2 picks four templates by literal channel value or channel type.
                if (Console.type == ConsoleTypes.LS9)
                {
                    // The two LS9 templates differ only in the digit pair before cccc (00 and 01).
                    // Both take cccc from chData[channel].subChannel in the loop, and they are
                    // sent in that order.
                    set1.Add("F0433n3E120101140000ccccF7");
                    set1.Add("F0433n3E120101140001ccccF7");
                }

                else if (Console.type == ConsoleTypes.O1V96V2)
                {
                    // For 127, eight templates are sent: the Input case templates below with 7F in
                    // place of cc, then the STIN case templates in the same form.
                    if (channel == 127)
                    {
                        set1.Add("F0433n3E0D0204007FF7");
                        set1.Add("F0433n3E0D0204017FF7");
                        set1.Add("F0433n3E0D0204027FF7");
                        set1.Add("F0433n3E0D0204037FF7");
                        set1.Add("F0433n3E0D0217007FF7");
                        set1.Add("F0433n3E0D0217017FF7");
                        set1.Add("F0433n3E0D0217027FF7");
                        set1.Add("F0433n3E0D0217037FF7");
                    }
                    else if (channel == 255)
                    {
                        // For 255, the four Matrix case templates are sent with 7F in place of cc.
                        set1.Add("F0433n3E0D020F007FF7");
                        set1.Add("F0433n3E0D020F017FF7");
                        set1.Add("F0433n3E0D020F027FF7");
                        set1.Add("F0433n3E0D020F037FF7");
                    }
                    else if (channel == 511)
                    {
                        // For 511, the four Mix case templates are sent with 7F in place of cc.
                        set1.Add("F0433n3E0D0210007FF7");
                        set1.Add("F0433n3E0D0210017FF7");
                        set1.Add("F0433n3E0D0210027FF7");
                        set1.Add("F0433n3E0D0210037FF7");
                    }
                    else if (channel == 512)
                    {
                        // For 512, the four Stereo case templates are sent with 7F in place of cc.
                        set1.Add("F0433n3E0D0212007FF7");
                        set1.Add("F0433n3E0D0212017FF7");
                        set1.Add("F0433n3E0D0212027FF7");
                        set1.Add("F0433n3E0D0212037FF7");
                    }
                    else
                    {
                        // Unlike most switches in this method, Input and STIN have separate cases
                        // here and use different digit pairs (04 and 17). Any other channel value
                        // must be a valid chData index.
                        ChannelTypes aChannelType = chData[channel].channelType;
                        switch (aChannelType)
                        {
                            // Each channel type adds four templates that differ only in their last
                            // digit before cc (00 to 03). They are sent in that order, and each
                            // one's cc is filled from the same subChannel.
                            case ChannelTypes.Input:
                                set1.Add("F0433n3E0D020400ccF7");
                                set1.Add("F0433n3E0D020401ccF7");
                                set1.Add("F0433n3E0D020402ccF7");
                                set1.Add("F0433n3E0D020403ccF7");
                                break;
                            // STIN gets its own four templates, the family that the 127 case above
                            // also sends, after the Input family.
                            case ChannelTypes.STIN:
                                set1.Add("F0433n3E0D021700ccF7");
                                set1.Add("F0433n3E0D021701ccF7");
                                set1.Add("F0433n3E0D021702ccF7");
                                set1.Add("F0433n3E0D021703ccF7");
                                break;
                            case ChannelTypes.Mix:
                                set1.Add("F0433n3E0D021000ccF7");
                                set1.Add("F0433n3E0D021001ccF7");
                                set1.Add("F0433n3E0D021002ccF7");
                                set1.Add("F0433n3E0D021003ccF7");
                                break;
                            case ChannelTypes.Matrix:
                                set1.Add("F0433n3E0D020F00ccF7");
                                set1.Add("F0433n3E0D020F01ccF7");
                                set1.Add("F0433n3E0D020F02ccF7");
                                set1.Add("F0433n3E0D020F03ccF7");
                                break;
                            case ChannelTypes.Stereo:
                                set1.Add("F0433n3E0D021200ccF7");
                                set1.Add("F0433n3E0D021201ccF7");
                                set1.Add("F0433n3E0D021202ccF7");
                                set1.Add("F0433n3E0D021203ccF7");
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            else if (param.Equals("eqHPFOn"))
            {
                // eqHPFOn only builds templates for Input and STIN channels on LS9 and M7CL. Other
                // channel types and all O1V96V2 calls send nothing, but chData[channel] is still
                // read first, so the index must be valid.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003C0000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003B0000ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eqHPFFreq"))
            {
                // eqHPFFreq has the same coverage as eqHPFOn. Its templates differ only in the
                // digit pair before cccc (0001 instead of 0000).
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003C0001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003B0001ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eqAtt"))
            {
                // eqAtt covers all four channel types on LS9 and M7CL. Each type uses its own base
                // pair, and 0001 comes before cccc.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100340001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100330001ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201004F0001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101004E0001ccccF7");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100600001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101005F0001ccccF7");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201006E0001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101006D0001ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eqType"))
            {
                // eqType, eqOn, eq1Type, eq4Type, eq1HPF, eq4LPF and the per-band Q, F and G names
                // all share one base template for each console and channel type. They differ only
                // in the digit pair before cccc, for example 0001 for eqType, 0002 for eqOn and
                // 0003 for eq1Type.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0001ccccF7"); //EQ1 Type LCUT
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0001ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            // For Mix channels the base pair is 54 on LS9 and 53 on M7CL. The
                            // trailing pair stays the one that identifies the parameter name.
                            set1.Add("F0433n3E120100540001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530001ccccF7");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640001ccccF7");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720001ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eqOn"))
            {
                // eqOn uses 0002 before cccc, with the same four channel types and two consoles as
                // eqType.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0002ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0002ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540002ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530002ccccF7");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650002ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640002ccccF7");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730002ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720002ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq1Type"))
            {
                // eq1Type uses 0003 before cccc. The names are compared case-sensitively, so
                // eq1Type and eqType are separate branches.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0003ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0003ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540003ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530003ccccF7");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650003ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640003ccccF7");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730003ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720003ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq4Type"))
            {
                // eq4Type uses 0004 before cccc. On O1V96V2 none of these EQ names add anything.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0004ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0004ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540004ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530004ccccF7");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650004ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640004ccccF7");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730004ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720004ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq1HPF"))
            {
                // eq1HPF uses 0005 before cccc. This is a separate branch from eqHPFOn and
                // eqHPFFreq, which use another base pair and cover only Input and STIN.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0005ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0005ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540005ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530005ccccF7");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650005ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640005ccccF7");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730005ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720005ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq4LPF"))
            {
                // eq4LPF uses 0006 before cccc, on the same base templates as the other per-band
                // EQ names.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0006ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0006ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540006ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530006ccccF7");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650006ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640006ccccF7");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730006ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720006ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq1Q"))
            {
                // The per-band Q, F and G names use these digit pairs before cccc: 08, 09 and 0A
                // for band 1; 0C, 0D and 0E for band 2; 10, 11 and 12 for band 3; 14, 15 and 16
                // for band 4. eq1Q starts that series.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0008ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0008ccccF7");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540008ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530008ccccF7");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650008ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640008ccccF7");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730008ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720008ccccF7");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq1F"))
            {
                // eq1F uses 0009 before cccc on LS9 and M7CL, for all four channel types.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq1G"))
            {
                // eq1G uses 000A before cccc. The lower-case c placeholders follow an upper-case
                // A, and the case-sensitive Replace in the loop leaves that A alone.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            //CMD_GAIN
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010054000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010053000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            //CMD_GAIN
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010065000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010064000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            //CMD_GAIN
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010073000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010072000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            //CMD_GAIN
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq2Q"))
            {
                // eq2Q uses 000C before cccc. On LS9 the text reads ...3D000CccccF7, and only the
                // four lower-case c's are replaced, because Replace is case-sensitive and leaves
                // the upper-case C as it is.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            //CMD_Q 2
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010054000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010053000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            //CMD_Q 2
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010065000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010064000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            //CMD_Q 2
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010073000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010072000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            //CMD_Q 2
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq2F"))
            {
                // eq2F uses 000D before cccc, on the same base templates as the other band-2
                // names.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010054000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010053000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010065000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010064000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010073000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010072000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq2G"))
            {
                // eq2G uses 000E before cccc, which completes the band-2 group.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 2
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010054000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010053000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 2
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010065000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010064000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 2
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010073000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010072000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 2
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq3Q"))
            {
                // eq3Q uses 0010 before cccc, which starts the band-3 group.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_Q 3
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_Q 3
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_Q 3
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_Q 3
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq3F"))
            {
                // eq3F uses 0011 before cccc.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0011ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0011ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY 3
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540011ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530011ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY 3
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650011ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640011ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY 3
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730011ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720011ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY 3
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq3G"))
            {
                // eq3G uses 0012 before cccc, which completes the band-3 group.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0012ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0012ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 3
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540012ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530012ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 3
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650012ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640012ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 3
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730012ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720012ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 3
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq4Q"))
            {
                // eq4Q uses 0014 before cccc, which starts the band-4 group.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0014ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0014ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_Q 4
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540014ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530014ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_Q 4
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650014ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640014ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_Q 4
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730014ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720014ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_Q 4
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq4F"))
            {
                // eq4F uses 0015 before cccc.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0015ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0015ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY 4
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540015ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530015ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY 4
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650015ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640015ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY 4
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730015ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720015ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_FREQUENCY 4
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("eq4G"))
            {
                // eq4G uses 0016 before cccc and is the last EQ name in the chain. Like the
                // others, it reads chData[channel] before choosing, so channel must be a valid
                // chData index.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003D0016ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E1101003C0016ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 4
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100540016ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100530016ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 4
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100650016ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100640016ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 4
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100730016ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100720016ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_GAIN 4
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn0On"))
            {
                // The Dyn0 names do not look at chData's channel type, so the same LS9 or M7CL
                // template is chosen for any kind of channel. cccc is filled from
                // chData[channel].subChannel only when channel is a valid chData index. O1V96V2
                // adds nothing for any Dyn0 name.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E120100370000ccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110100360000ccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_ON
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0Type"))
            {
                // Dyn0Type uses 0001 before cccc, next to Dyn0On's 0000 on the same base template.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E120100370001ccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110100360001ccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_MODE
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0FilterType"))
            {
                // Dyn0FilterType uses 0006 before cccc. Dyn1 has no FilterType name, so a call
                // with "Dyn1FilterType" reaches the unknown-command message box.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E120100370006ccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110100360006ccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_KEYLCF
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0FilterFreq"))
            {
                // Dyn0FilterFreq uses 0007 before cccc.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E120100370007ccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110100360007ccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_KEYF
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0FilterQ"))
            {
                // Dyn0FilterQ uses 0008 before cccc. Like FilterType, it has no Dyn1 counterpart
                // in this chain.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E120100370008ccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110100360008ccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_KEYQ
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0Attack"))
            {
                // Dyn0Attack uses 0009 before cccc.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E120100370009ccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110100360009ccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_ATK
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0Range"))
            {
                // Dyn0Range uses 000A before cccc.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E12010037000AccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E11010036000AccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_DEPTH
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0Hold"))
            {
                // Dyn0Hold uses 000B before cccc.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E12010037000BccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E11010036000BccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN NO CONFIRM INTERNAL!
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0Decay"))
            {
                // Dyn0Decay uses 000C before cccc. The Dyn1 name for the same digit pair is
                // Dyn1Release, so callers must use different words for the two processors.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E12010037000CccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E11010036000CccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_REL
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0Ratio"))
            {
                // Dyn0Ratio uses 000D before cccc.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E12010037000DccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E11010036000DccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_RAT
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0Gain"))
            {
                // Dyn0Gain uses 000E before cccc.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E12010037000EccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E11010036000EccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_GAIN
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0Knee"))
            {
                // Dyn0Knee uses 000F before cccc.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E12010037000FccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E11010036000FccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_KNEE
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn0Threshold"))
            {
                // Dyn0Threshold uses 0010 before cccc and is the last Dyn0 name.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E120100370010ccccF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E110100360010ccccF7");
                }
                else if (Console.type == ConsoleTypes.PM5D)
                {
                    // CMD_DYN_THD
                    set1.Add("");
                }
            }
            else if (param.Equals("Dyn1On"))
            {
                // The Dyn1 names do switch on chData[channel].channelType, so channel must be a
                // valid chData index. Each of the four channel types has its own base template on
                // LS9 and M7CL, and the digit pair before cccc names the parameter, using the same
                // pairs as Dyn0 (0000 for On).
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A0000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100390000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_ON
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100520000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100510000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_ON
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100630000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100620000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_ON
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100710000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100700000ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_ON
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn1Type"))
            {
                // Dyn1Type uses 0001 before cccc for each channel type.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A0001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100390001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_MODE
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100520001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100510001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_MODE
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100630001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100620001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_MODE
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100710001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100700001ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_MODE
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn1FilterFreq"))
            {
                // Dyn1FilterFreq uses 0007 before cccc.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A0007ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100390007ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_KEYF
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100520007ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100510007ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_KEYF
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100630007ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100620007ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_KEYF
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100710007ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100700007ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_KEYF
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn1Attack"))
            {
                // Dyn1Attack uses 0009 before cccc.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A0009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100390009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_ATK
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100520009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100510009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_ATK
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100630009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100620009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_ATK
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100710009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100700009ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_ATK
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn1Range"))
            {
                // Dyn1Range uses 000A before cccc.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010039000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_DEPTH
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010052000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010051000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_DEPTH
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010063000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010062000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_DEPTH
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010071000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010070000AccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_DEPTH
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn1Hold"))
            {
                // Dyn1Hold uses 000B before cccc.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A000BccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010039000BccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN NO CONFIRM INTERNAL
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010052000BccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010051000BccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN NO CONFIRM INTERNAL
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010063000BccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010062000BccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN NO CONFIRM INTERNAL
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010071000BccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010070000BccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN NO CONFIRM INTERNAL
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn1Release"))
            {
                // Dyn1Release uses 000C before cccc, the pair that Dyn0 reaches through the name
                // Dyn0Decay.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010039000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_REL
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010052000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010051000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_REL
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010063000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010062000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_REL
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010071000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010070000CccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_REL
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn1Ratio"))
            {
                // Dyn1Ratio uses 000D before cccc.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010039000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_RAT
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010052000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010051000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_RAT
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010063000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010062000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_RAT
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010071000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010070000DccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_RAT
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn1Gain"))
            {
                // Dyn1Gain uses 000E before cccc.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010039000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_GAIN
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010052000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010051000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_GAIN
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010063000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010062000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_GAIN
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010071000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010070000EccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_GAIN
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn1Knee"))
            {
                // Dyn1Knee uses 000F before cccc.
                ChannelTypes aChannelType = chData[channel].channelType;
                switch (aChannelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A000FccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010039000FccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_KNEE
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010052000FccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010051000FccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_KNEE
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010063000FccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010062000FccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_KNEE
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E12010071000FccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E11010070000FccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_KNEE
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("Dyn1Threshold"))
            {
                // Dyn1Threshold switches on chData[channel].channelType directly, without a local
                // variable. The behaviour is the same as in the other Dyn1 branches, and it uses
                // 0010 before cccc.
                switch (chData[channel].channelType)
                {
                    case ChannelTypes.Input:
                    case ChannelTypes.STIN:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E1201003A0010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100390010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_THD
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Mix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100520010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100510010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_THD
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Matrix:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100630010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100620010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_THD
                            set1.Add("");
                        }
                        break;
                    case ChannelTypes.Stereo:
                        if (Console.type == ConsoleTypes.LS9)
                        {
                            set1.Add("F0433n3E120100710010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.M7CL)
                        {
                            set1.Add("F0433n3E110100700010ccccF7");
                        }
                        else if (Console.type == ConsoleTypes.PM5D)
                        {
                            // CMD_DYN_THD
                            set1.Add("");
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (param.Equals("GEQBand"))
            {
                // GEQBand uses channel and mix as plain numbers and never reads chData. mix goes
                // into the template as (mix + 9) formatted X2, and channel fills zzzz.
                if (Console.type == ConsoleTypes.LS9)
                {
                    // Only LS9 remaps channel values above 7. M7CL passes channel and mix through
                    // unchanged.
                    if (channel > 7)
                    {
                        // Worked example: channel 10 with mix 2 becomes channel 2 and mix 33. The
                        // formatted value is (33 + 9) = 42, written as "2A", and zzzz is filled
                        // from Right(StuffValueStr(2), 4).
                        channel = channel - 8;
                        mix = mix + 31;
                    }

                    // With channel 3 and mix 0 there is no remap, so the value is 9, written as
                    // "09". mix is not range-checked: mix 247 gives 256, written as "100", which
                    // lengthens the message by one digit.
                    set1.Add("F0433n3E1201007F00" + (mix + 9).ToString("X2") + "zzzzF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    // On M7CL, channel 10 stays 10 in zzzz, and (mix + 9) is taken from the
                    // unchanged mix.
                    set1.Add("F0433n3E1101007E00" + (mix + 9).ToString("X2") + "zzzzF7");
                }

            }
            else if (param.Equals("SceneDump"))
            {
                // SceneDump adds one fixed template on LS9 or M7CL. Its digit before n is 2, not
                // 3. O1V96V2 is handled by the separate test below.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0432n3E125343454E455F5F5F0400F7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    // Requests all scene names
                    set1.Add("F0432n3E114D0400F7");
                }

                // This is a plain if, not else if, but LS9 and M7CL cannot match here as well, so
                // only O1V96V2 reaches the call below.
                if (Console.type == ConsoleTypes.O1V96V2)
                {
                    // slowDump(false) runs right away, before the send loop. set1 stays empty on
                    // this path, so the loop afterwards sends nothing more.
                    slowDump(false);
                }
            }
            else if (param.Equals("SceneRange"))
            {
                // SceneRange fills zzzz from channel on LS9 and M7CL. O1V96V2 adds nothing.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0433n3E12004C696245786973745343454E455F5F5FzzzzF7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0433n3E11004C696245786973745343454E455F5F5FzzzzF7");
                }
            }
            else if (param.Equals("LibNumDump"))
            {
                // LibNumDump sends one fixed template with 2 before n. Its LS9 and M7CL forms have
                // different lengths, so neither can be derived from the other.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0432n3E124C49425F4E554D5F0400F7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    set1.Add("F0432n3E11530405F7");
                }
            }
            else if (param.Equals("OutPortDump"))
            {
                // OutPortDump uses the same pattern as LibNumDump. channel and mix have no effect
                // on the message.
                if (Console.type == ConsoleTypes.LS9)
                {
                    set1.Add("F0432n3E124F55545F504F52540400F7");
                }
                else if (Console.type == ConsoleTypes.M7CL)
                {
                    // AllRound Preset Patch
                    set1.Add("F0432n3E11530402F7");
                }
            }
            else if (param.Equals("slowdump"))
            {
                // Only the exact lower-case name "slowdump" reaches this line; "SlowDump" would
                // hit the unknown-command box. channel still had to pass the negative check, but
                // it is otherwise ignored, like mix.
                slowDump(false);
                // Returning here skips the send loop entirely, so slowDump is the only output for
                // this name.
                return true;
            }
            else if (param.Equals("macrequest"))
            {
                // Requests info for all strips.
                if (Console.type == ConsoleTypes.LS9)
                {
                    // The six LS9 templates differ only in the digit pair before 0000 (0D to 12)
                    // and are sent in that order. They have no placeholder except n, so channel
                    // and mix do not matter. Other consoles send nothing.
                    set1.Add("F0433n3E12010228000D0000F7");
                    set1.Add("F0433n3E12010228000E0000F7");
                    set1.Add("F0433n3E12010228000F0000F7");
                    set1.Add("F0433n3E1201022800100000F7");
                    set1.Add("F0433n3E1201022800110000F7");
                    set1.Add("F0433n3E1201022800120000F7");
                }
            }
            else
            {
                #region messages
                // MessageBox.Show is modal and blocks the calling thread until the user closes the
                // box. After it returns, set1 is still empty, so nothing is sent and the method
                // returns true.
                MessageBox.Show("Unknown command: " + param, "Engine Error");
                #endregion
            }


            // buffer is reset here, but each iteration assigns it afresh from the current template
            // before any Replace.
            buffer = "";
            // The loop visits entries in insertion order, and each entry becomes exactly one
            // sendData call. A branch that added four templates therefore produces four sends, in
            // that order.
            foreach (String str in set1)
            {
                buffer = str;   // Don't modify str, it's the loop control
                // Replace is ordinal and case-sensitive. Every lower-case n becomes MIDIdeviceID's
                // decimal text, and upper-case hex digits are untouched. The templates are written
                // in upper-case hex, so lower-case n, m, c and z only occur as placeholders. For
                // an ID of 10 or more the inserted text is two characters long.
                buffer = buffer.Replace("n", MIDIdeviceID.ToString());
                // mmmm is replaced before mm. If mm ran first, each mmmm would become two copies
                // of the two-character value instead of one four-character value.
                buffer = buffer.Replace("mmmm", Right(StuffValueStr(mix), 4));
                // mm is replaced only after mmmm has gone, so it matches only true two-letter
                // placeholders.
                buffer = buffer.Replace("mm", Right(StuffValueStr(mix), 2));
                // This guard covers the literal channel values (127, 255, 511, 512) and the offset
                // values from the group branches, which may lie beyond chData. When the test
                // fails, the cccc placeholder is left exactly as written.
                if (channel >= 0 && channel < chData.Length)
                {
                    // cccc comes before cc for the same reason as mmmm and mm. In text such as
                    // ...000CccccF7, only the four lower-case letters match; the upper-case C
                    // before them is untouched.
                    buffer = buffer.Replace("cccc", Right(StuffValueStr(chData[channel].subChannel), 4));
                }
                // This is the same bounds test as above, repeated so that the two-letter form is
                // filled only when chData has an entry for channel.
                if (channel >= 0 && channel < chData.Length)
                {
                    // cc takes the two-character form of the same subChannel. Branches for O1V96V2
                    // mostly use this form, while LS9 and M7CL mostly use cccc.
                    buffer = buffer.Replace("cc", Right(StuffValueStr(chData[channel].subChannel), 2));
                }
                // zzzz and zz take channel itself, after any offset or remap applied in the
                // branches above, such as +8, +3 or the GEQBand subtraction. They are filled
                // without any chData bounds test.
                buffer = buffer.Replace("zzzz", Right(StuffValueStr(channel), 4));
                // zz is replaced last, once zzzz has gone, so a four-letter placeholder is never
                // split into two two-letter values.
                buffer = buffer.Replace("zz", Right(StuffValueStr(channel), 2));

                // sendData is called once per finished template, in list order. Nothing from
                // sendData is checked here, so the true returned below does not mean the mixer
                // received or accepted the message.
                sendData(buffer);
            }
            // Every call that reaches this line returns true, whether set1 held templates or
            // stayed empty because the name, console type or channel type had no case.
            return true;
              
        }


    }
}
