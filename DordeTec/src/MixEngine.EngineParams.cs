/*
 * Reads and writes mixer-wide parameters (rack patching and type, graphic EQs, mute master, cue,
 * head amps, phantom power, scenes) held in MixEngine's static state, and turns channel-name
 * changes into console command strings. getParamStr and getParam only read from RackData, GEQData,
 * muteGroup, HA and Phantom. setParam range-checks a value, updates the state, and mirrors the
 * change onto linked racks by calling itself with source "LOGIC". Outside the Syncing phase it
 * then queues the change, calls PushEngine and sends a facade reply through faderServer. sendParam
 * expands a name into template strings per console type, fills their placeholders and sends each
 * through sendData.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using Sanford.Multimedia.Midi;
using Sanford.Multimedia;

namespace DordeTec
{
    public partial class MixEngine
    {
        /// <summary>
        /// Get the value of a generic parameter
        /// </summary>
        /// <param name="param">The parameter being looked up</param>
        /// <param name="index">A rack, band, head amp or phantom power index</param>
        /// <returns>A parameter value</returns>
        public static string getParamStr(int rack, Pr param, int index)
        {
            // Only Pr.RackSource has a text form; any other param falls through the switch to the
            // empty string at the end, and index is never used.
            switch (param)
            {
                case Pr.RackSource:
                    // LS9 and M7CL decode the rack's _source number into a channel name with the
                    // same checks in the same order. The first range that matches wins, so the
                    // specific channel ranges are tested before the general mapOutPatch lookup.
                    if (Console.type == ConsoleTypes.LS9)
                    {
                        if (RackData[rack]._source == 0)
                            return "(No Patch)";
                        // Sources 1–16 and 127–142 both resolve to the same 16 mix names, and
                        // 17–24 and 143–150 to the same 8 matrix names; each range subtracts its
                        // own first value to get a zero-based offset.
                        if (RackData[rack]._source >= (1) && RackData[rack]._source <= (16))
                            return chData[RackData[rack]._source - (1) + chOffsetMix].name;
                        if (RackData[rack]._source >= (17) && RackData[rack]._source <= (24))
                            return chData[RackData[rack]._source - (17) + chOffsetMatrix].name;
                        // Example on LS9: source 100 gives 100 - 95 = 5, so the name comes from
                        // chData[chOffsetInput + 5], the sixth input channel. The LS9 input range
                        // covers 32 sources.
                        if (RackData[rack]._source >= (95) && RackData[rack]._source <= (126))
                            return chData[RackData[rack]._source - (95) + chOffsetInput].name;
                        if (RackData[rack]._source >= (127) && RackData[rack]._source <= (142))
                            return chData[RackData[rack]._source - (127) + chOffsetMix].name;
                        if (RackData[rack]._source >= (143) && RackData[rack]._source <= (150))
                            return chData[RackData[rack]._source - (143) + chOffsetMatrix].name;
                        if (RackData[rack]._source >= (151) && RackData[rack]._source <= (153))
                            return chData[RackData[rack]._source - (151) + chOffsetStereo].name;
                        // Any source that none of the named ranges matched is looked up in
                        // mapOutPatch, provided it is a valid index; the earlier zero check means
                        // source 0 never reaches this line.
                        if (RackData[rack]._source >= (0) && RackData[rack]._source < mapOutPatch.Length)
                            return mapOutPatch[RackData[rack]._source];
                        return "Unknown";
                    }

                    // Same decoding as the LS9 block, except the input range starts at 79, giving
                    // 48 input sources (79–126) instead of 32.
                    if (Console.type == ConsoleTypes.M7CL)
                    {
                        if (RackData[rack]._source == 0)
                            return "(No Patch)";
                        if (RackData[rack]._source >= (1) && RackData[rack]._source <= (16))
                            return chData[RackData[rack]._source - (1) + chOffsetMix].name;
                        if (RackData[rack]._source >= (17) && RackData[rack]._source <= (24))
                            return chData[RackData[rack]._source - (17) + chOffsetMatrix].name;
                        // Example on M7CL: source 79 gives offset 0, the first input channel;
                        // source 126 gives offset 47.
                        if (RackData[rack]._source >= (79) && RackData[rack]._source <= (126))
                            return chData[RackData[rack]._source - (79) + chOffsetInput].name;
                        if (RackData[rack]._source >= (127) && RackData[rack]._source <= (142))
                            return chData[RackData[rack]._source - (127) + chOffsetMix].name;
                        if (RackData[rack]._source >= (143) && RackData[rack]._source <= (150))
                            return chData[RackData[rack]._source - (143) + chOffsetMatrix].name;
                        if (RackData[rack]._source >= (151) && RackData[rack]._source <= (153))
                            return chData[RackData[rack]._source - (151) + chOffsetStereo].name;
                        if (RackData[rack]._source >= (0) && RackData[rack]._source < mapOutPatch.Length)
                            return mapOutPatch[RackData[rack]._source];
                        return "Unknown";
                    }

                    // Console types other than LS9 and M7CL get no source decoding.
                    return "Unknown";
            }

            return "";
        }

        /// <summary>
        /// Returns the integer value of a rack, GEQ, mute or preamp parameter straight from the
        /// stored state. rack selects the mute group, GEQ or rack slot, while index selects a GEQ
        /// band or a head amp or phantom entry. Any param without a case returns 0.
        /// </summary>
        public static int getParam(int rack, Pr param, int index)
        {
            switch (param)
            {
                case Pr.MuteMaster:
                    if (MixEngine.muteGroup[rack].muted == true)
                        return 1;
                    else
                        return 0;
                case Pr.GEQBand:
                    return GEQData[rack]._Band[index];
                case Pr.GEQFlat:
                    // GEQFlat is an action rather than stored state, so reading it always yields
                    // 1.
                    return 1;
                case Pr.GEQLink:
                    return GEQData[rack]._link;
                case Pr.GEQLinkLR:
                    // Racks 0–7 pair with racks 8–15 for left/right linking. A rack above 7 reads
                    // the flag held by its lower partner, so rack 12 reads GEQData[4]._linkLR.
                    if (rack > 7)
                        rack -= 8;
                    return GEQData[rack]._linkLR;
                case Pr.GEQOn:
                    return GEQData[rack]._on;
                case Pr.GEQType:
                    return GEQData[rack]._type;
                case Pr.RackType:
                    return RackData[rack]._type;
                case Pr.HA:
                    // An index outside the array returns 0 instead of throwing; the Phantom case
                    // below does the same.
                    if (index >= 0 && index < MixEngine.HA.Length)
                        return MixEngine.HA[index];
                    else
                        return 0;
                case Pr.Phantom:
                    if (index >= 0 && index < MixEngine.Phantom.Length)
                        return MixEngine.Phantom[index];
                    else
                        return 0;
            }

            return 0;
        }

        /// <summary>
        /// Set the value of a generic (Rack, GEQ, Scene etc) device parameter
        /// </summary>
        /// <param name="source">Where the change came from</param>
        /// <param name="channel">The rack, channel or slot to control</param>
        /// <param name="param">The parameter (ref MixEngine.Pr enumerator)</param>
        /// <param name="index">A band, head amp or phantom power index, or 0 where N/A</param>
        /// <param name="value">The new parameter value</param>
        public static void setParam(string source, int channel, Pr param, int index, int value)
        {
            // Upper-casing makes the later "LOGIC" and "CONSOLE" comparisons case-insensitive for
            // callers.
            source = source.ToUpper();

            // Sort out Mivano facade
            mivano.GEQParam qsp = mivano.GEQParam.GEQ_NONE;
            mivano.GenParam gsp = mivano.GenParam.GEN_NONE;

            // Pr.None returns before the range check, so it needs no paramMin entry. It sends an
            // empty ChannelParam to the facade and pushes zeros to the engine.
            if (param == Pr.None)
            {
                mivano.ChannelParam csp = new mivano.ChannelParam();
                csp.channel = 0; csp.param = mivano.ChParam.CH_NONE;
                faderServer.sendProto(source, csp);
                PushEngine(param, 0, 0, 0);
                return;
            }

            // paramMin acts as the registry of settable params. An unknown param is logged and
            // dropped with no state change.
            if (!paramMin.ContainsKey(param))
            {
                logDebug("MixEngine.setParam was called with " + param.ToString() + " which doesn't exist");
                return;
            }

            // Both limits are inclusive, and a value outside them is rejected without touching
            // state. paramMax and paramName are read without a key check, so every param in
            // paramMin needs entries there too.
            if ((value < paramMin[param]) || (value > paramMax[param]))
            {
                logDebug("Value " + value.ToString() + " out of range for " + paramName[param] + " on Rack " + channel);
                return;
            }

            switch (param)
            {
                // MuteMaster is the only case that sets gsp, so it is the only one answered with a
                // GeneralParam reply.
                case Pr.MuteMaster:
                    gsp = mivano.GenParam.GEN_MUTEMASTER;
                    muteGroup[channel].muted = (value == 1);
                    break;
                case Pr.Cue:
                    // Turning cue on adds the channel to the console cue list, optionally selects
                    // it, then forwards the flag to the channel object. Cue sets neither qsp nor
                    // gsp, so no facade reply is sent.
                    if (value == 1)
                    {
                        Console.addCue(channel);
                        if (Console.PrefCueSelLink) Console.selChannel = channel;
                        chData[channel].setParam(source, Channel.Pr.Cue, 0, 1);
                    }
                    else
                    {
                        Console.removeCue(channel);
                        chData[channel].setParam(source, Channel.Pr.Cue, 0, 0);
                    }
                    break;
                case Pr.GEQBand:
                    // On a type-1 GEQ with no bands left, a band cannot be moved away from 0. The
                    // call is replaced by a LOGIC call that writes 0, and the return skips the
                    // rest. Example: BandsAvail 0, band 5 at 0, value 3; the inner call sets band
                    // 5 to 0 and is pushed but not queued.
                    if ((GEQData[channel]._type == 1) && (GEQData[channel].BandsAvail <= 0) && (GEQData[channel]._Band[index] == 0) && (value != 0))
                    {
                        MixEngine.setParam("LOGIC", channel, Pr.GEQBand, index, 0);
                        return;
                    }

                    qsp = mivano.GEQParam.GEQ_BAND;
                    GEQData[channel]._Band[index] = value;
                    // Linked racks are updated only for changes that did not come from LOGIC. The
                    // mirrored calls use LOGIC, so a linked partner does not bounce the change
                    // back and recurse forever.
                    if (source != "LOGIC")
                    {
                        // Left/right link mirrors rack r (0–7) onto r + 8 and back; the flag is
                        // always read from the lower rack. Example: rack 12 with
                        // GEQData[4]._linkLR set copies to rack 4.
                        if (channel <= 7)
                        {
                            if (GEQData[channel]._linkLR != 0)
                                MixEngine.setParam("LOGIC", channel + 8, Pr.GEQBand, index, value);
                        }
                        else
                        {
                            if (GEQData[channel - 8]._linkLR != 0)
                                MixEngine.setParam("LOGIC", channel - 8, Pr.GEQBand, index, value);
                        }

                        // Stereo link pairs even racks with the next odd rack. Example: rack 4
                        // mirrors to 5 and rack 5 to 4. A rack with both links set mirrors to two
                        // partners.
                        if (GEQData[channel]._link != 0)
                        {
                            if (channel % 2 == 0)
                                MixEngine.setParam("LOGIC", channel + 1, Pr.GEQBand, index, value);
                            else
                                MixEngine.setParam("LOGIC", channel - 1, Pr.GEQBand, index, value);
                        }
                    }
                    break;
                case Pr.GEQFlat:
                    // Flattening zeroes all 31 bands through LOGIC calls, so linked racks are not
                    // flattened by this loop. qsp stays GEQ_NONE, and index is 31 when it reaches
                    // enQueue and PushEngine below.
                    for (index = 0; index < 31; index++)
                    {
                        MixEngine.setParam("LOGIC", channel, Pr.GEQBand, index, 0);
                    }
                    break;
                case Pr.GEQOn:
                    qsp = mivano.GEQParam.GEQ_ON;
                    GEQData[channel]._on = value;
                    // GEQOn follows the same left/right and stereo mirroring rules as GEQBand.
                    if (source != "LOGIC")
                    {
                        if (channel <= 7)
                        {
                            if (GEQData[channel]._linkLR != 0)
                                MixEngine.setParam("LOGIC", channel + 8, Pr.GEQOn, 0, value);
                        }
                        else
                        {
                            if (GEQData[channel - 8]._linkLR != 0)
                                MixEngine.setParam("LOGIC", channel - 8, Pr.GEQOn, 0, value);
                        }

                        if (GEQData[channel]._link != 0)
                        {
                            if (channel % 2 == 0)
                                MixEngine.setParam("LOGIC", channel + 1, Pr.GEQOn, 0, value);
                            else
                                MixEngine.setParam("LOGIC", channel - 1, Pr.GEQOn, 0, value);
                        }
                    }
                    break;
                case Pr.GEQLink:
                    qsp = mivano.GEQParam.GEQ_LINK;
                    GEQData[channel]._link = value;
                    // Both racks of the pair get the link flag. When the link turns on, this
                    // rack's 31 bands and its on state are then copied onto the partner, so the
                    // pair starts out matched.
                    if (source != "LOGIC")
                    {
                        if (channel % 2 == 0)
                        {
                            MixEngine.setParam("LOGIC", channel + 1, Pr.GEQLink, 0, value);
                            // Any non-zero value counts as linked for the copy.
                            if (value > 0)
                            {
                                for (int i = 0; i < 31; i++)
                                {
                                    MixEngine.setParam("LOGIC", channel + 1, Pr.GEQBand, i, GEQData[channel]._Band[i]);
                                }
                                MixEngine.setParam("LOGIC", channel + 1, Pr.GEQOn, 0, GEQData[channel]._on);
                            }
                        }
                        else
                        {
                            MixEngine.setParam("LOGIC", channel - 1, Pr.GEQLink, 0, value);
                            if (value > 0)
                            {
                                for (int i = 0; i < 31; i++)
                                {
                                    MixEngine.setParam("LOGIC", channel - 1, Pr.GEQBand, i, GEQData[channel]._Band[i]);
                                }
                                MixEngine.setParam("LOGIC", channel - 1, Pr.GEQOn, 0, GEQData[channel]._on);
                            }
                        }
                    }
                    break;
                case Pr.GEQLinkLR:
                    qsp = mivano.GEQParam.GEQ_LINKLR;
                    GEQData[channel]._linkLR = value;
                    if (source != "LOGIC")
                    {
                        // The partner of rack r is r + 8 for r up to 7, otherwise r - 8, and it
                        // gets the same link value.
                        MixEngine.setParam("LOGIC", (channel + (channel <= 7 ? 8 : -8)), Pr.GEQLinkLR, 0, value);
                        // Value 1 copies the lower rack's bands and on state onto the upper rack.
                        // Example: rack 11 set to 1 copies GEQData[3] onto rack 11; rack 3 set to
                        // 1 does the same.
                        if (value == 1)
                        {
                            for (int i = 0; i < 31; i++)
                            {
                                MixEngine.setParam("LOGIC", (channel + (channel <= 7 ? 8 : 0)), Pr.GEQBand, i, GEQData[channel + (channel <= 7 ? 0 : -8)]._Band[i]);
                            }
                            MixEngine.setParam("LOGIC", (channel + (channel <= 7 ? 8 : 0)), Pr.GEQOn, 0, GEQData[channel + (channel <= 7 ? 0 : -8)]._on);
                        }
                        else if (value == 2)
                        {
                            // Value 2 copies the other way, from the upper rack onto the lower
                            // one. Example: rack 3 set to 2 copies GEQData[11] onto rack 3.
                            for (int i = 0; i < 31; i++)
                            {
                                MixEngine.setParam("LOGIC", (channel + (channel <= 7 ? 0 : -8)), Pr.GEQBand, i, GEQData[channel + (channel <= 7 ? 8 : 0)]._Band[i]);
                            }
                            MixEngine.setParam("LOGIC", (channel + (channel <= 7 ? 0 : -8)), Pr.GEQOn, 0, GEQData[channel + (channel <= 7 ? 8 : 0)]._on);
                        }
                    }
                    break;
                case Pr.GEQType:
                    // Only the stored type changes. A type-1 value is what enables the band-limit
                    // check in the GEQBand case.
                    qsp = mivano.GEQParam.GEQ_TYPE;
                    GEQData[channel]._type = value;
                    break;
                case Pr.RackType:
                    // RackType and RackSource both use GEQ_SOURCE, which the reply logic below
                    // answers with a full RackSync carrying both source and type.
                    qsp = mivano.GEQParam.GEQ_SOURCE;
                    RackData[channel]._type = value;
                    // Rack type 1 sets the lower GEQ of the pair to type 0. Rack type 2 sets both
                    // the lower and the upper GEQ to type 1, where the band limit applies. Other
                    // rack types leave GEQ types alone.
                    if (value == 1)
                    {
                        MixEngine.setParam("LOGIC", (channel + (channel <= 7 ? 0 : -8)), Pr.GEQType, 0, 0);
                    }
                    else if (value == 2)
                    {
                        MixEngine.setParam("LOGIC", (channel + (channel <= 7 ? 0 : -8)), Pr.GEQType, 0, 1);
                        MixEngine.setParam("LOGIC", (channel + (channel <= 7 ? 8 : 0)), Pr.GEQType, 0, 1);
                    }
                    break;
                case Pr.RackSource:
                    qsp = mivano.GEQParam.GEQ_SOURCE;
                    RackData[channel]._source = value;
                    break;
                case Pr.HA:
                    // For HA and Phantom the array index comes from channel, not index, and writes
                    // outside the array are ignored.
                    if (channel >= 0 && channel < MixEngine.HA.Length)
                        MixEngine.HA[channel] = value;
                    break;
                case Pr.Phantom:
                    if (channel >= 0 && channel < MixEngine.Phantom.Length)
                        MixEngine.Phantom[channel] = value;
                    break;
                case Pr.SceneLoad:
                    // For scenes, channel carries the scene number. The current scene name is
                    // taken from the stored sceneData at load time.
                    Console.sceneNum = channel;
                    Console.sceneName = sceneData[channel].sceneName;

                    // A load reported by the console triggers a queued SceneDump request.
                    if (source == "CONSOLE")
                        enQueue(Pr.SceneDump, 0, 0);

                    break;
                case Pr.SceneSave:
                    sceneData[channel].isValid = true;
                    // sceneHigh only grows, so it tracks the highest scene number saved.
                    if (channel > Console.sceneHigh) Console.sceneHigh = channel;
                    Console.sceneNum = channel;
                    Console.sceneName = sceneData[channel].sceneName;
                    // The int overload carries no name, so a save reported by the console asks for
                    // the scene's name afterwards.
                    if (source == "CONSOLE") reqParam("SceneName", channel);
                    break;
                // These commands have no additional effect
                case Pr.SceneName:
                case Pr.SceneDump:
                case Pr.SceneValid:
                    break;
                default:
                    // Params without dedicated handling are kept in the generic paramValue map.
                    paramValue[param] = value;
                    break;
            }

            // During Syncing the state above is updated but nothing is queued, pushed or answered.
            if (connPhase != ConnectionPhase.Syncing)
            {
                // Only changes from another source are queued, and only when the connection is not
                // Local. Console-originated and LOGIC-derived changes are not sent back.
                if ((source != "CONSOLE") && (source != "LOGIC") && (connStatus != ConnectionStatus.Local))
                {
                    enQueue(param, channel, index);
                }

                // PushEngine runs for every accepted change outside Syncing, including
                // LOGIC-derived mirror changes.
                PushEngine(param, channel, index, value);

                // The reply type follows from the case taken above: GEQ_SOURCE gives a RackSync,
                // any other GEQ param gives a GEQSetParam, and MuteMaster gives a GeneralParam.
                // Cases that set neither qsp nor gsp get no reply.
                if (qsp == mivano.GEQParam.GEQ_SOURCE)
                {
                    mivano.RackSync reply = new mivano.RackSync();
                    reply.RackSlot = channel;
                    reply.RackSource = RackData[channel]._source;
                    reply.RackType = RackData[channel]._type;
                    faderServer.sendProto(source, reply);

                }
                else if (qsp != mivano.GEQParam.GEQ_NONE)
                {
                    // The GEQ reply carries the rack, the band index and a single value.
                    mivano.GEQSetParam reply = new mivano.GEQSetParam();
                    reply.rack = channel;
                    reply.index = index;
                    reply.param = qsp;
                    reply.value.Add(value);
                    faderServer.sendProto(source, reply);
                }
                else if (gsp != mivano.GenParam.GEN_NONE)
                {
                    mivano.GeneralParam reply = new mivano.GeneralParam();
                    reply.index = channel;
                    reply.param = gsp;
                    reply.value.Add(value);
                    faderServer.sendProto(source, reply);
                }
            }
        }

        /// <summary>
        /// Set the value of a generic (Rack, GEQ, Scene etc) device parameter
        /// </summary>
        /// <param name="source">Where the change came from</param>
        /// <param name="channel">The rack, channel or slot to control</param>
        /// <param name="param">The parameter (ref MixEngine.Pr enumerator)</param>
        /// <param name="index">A band, head amp or phantom power index, or 0 where N/A</param>
        /// <param name="value">The new parameter value</param>
        public static void setParam(string source, int channel, Pr param, int index, string value)
        {
            // String-valued overload, used for scene names. It has no range check and no Syncing
            // check, so queuing and pushing happen in every connection phase.
            source = source.ToUpper();

            switch (param)
            {
                case Pr.SceneName:
                    sceneData[channel].sceneName = value;
                    // Renaming a scene changes the displayed current name only when that scene is
                    // the one loaded.
                    if ((channel == Console.sceneNum))
                        Console.sceneName = value;
                    break;
                case Pr.SceneSave:
                    // Unlike the int overload, a save here also sets the name and does not raise
                    // sceneHigh.
                    sceneData[channel].isValid = true;
                    sceneData[channel].sceneName = value;
                    Console.sceneNum = channel;
                    Console.sceneName = value;
                    break;
            }

            // Queuing follows the same rule as the int overload.
            if ((source != "CONSOLE") && (source != "LOGIC") && (connStatus != ConnectionStatus.Local))
            {
                enQueue(param, channel, index);
            }

            // The engine is notified with value 0, since the string value does not fit its integer
            // argument.
            PushEngine(param, channel, index, 0);
        }

        /// <summary>
        /// Send a low-level parameter change command to the console
        /// </summary>
        /// <param name="param">The parameter to change</param>
        /// <param name="channel">The channel to use</param>
        /// <param name="mix">The destination mix (ignored if not used)</param>
        /// <param name="value">The value to send</param>
        /// <returns>True/False success</returns>
        public static bool sendParam(Channel.Pr param, int channel, int mix, string value)
        {
            // Each entry in cmds is a template string. Placeholders in it are filled in the loop
            // at the end before it is sent.
            List<string> cmds = new List<string>();

            switch (param)
            {
                // Only Channel.Pr.Name has templates; any other param is logged and nothing is
                // sent.
                case Channel.Pr.Name:
                    // Eight NUL characters are appended so the fixed-length Substring calls below
                    // never run past the end. Example: an empty name becomes 8 NULs, so
                    // Substring(4, 4) still works for M7CL.
                    value = value + "\0\0\0\0\0\0\0\0";
                    switch (chData[channel].channelType)
                    {
                        case ChannelTypes.Input:
                        case ChannelTypes.STIN:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                // LS9 sends two parts: characters 0–3, then 4–5. M7CL sends
                                // characters 0–3, then 4–7. Each part passes through StuffString
                                // before the closing F7.
                                cmds.Add("F0431n3E120101140000cccc" + StuffString(value.Substring(0, 4)) + "F7"); // Part 1 (00-03)
                                cmds.Add("F0431n3E120101140001cccc" + StuffString(value.Substring(4, 2)) + "F7"); // Part 2 (04-05)
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                cmds.Add("F0431n3E110101130000cccc" + StuffString(value.Substring(0, 4)) + "F7"); // Part 1 (00-03)
                                cmds.Add("F0431n3E110101130001cccc" + StuffString(value.Substring(4, 4)) + "F7"); // Part 2 (04-07)
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                // For O1V96V2 the NULs are stripped and the name is padded with
                                // spaces to at least four characters; only the first four are
                                // sent. Example: "Vx" becomes "Vx  ".
                                value = value.Replace("\0", string.Empty).PadRight(4, ' ');
                                if (chData[channel].channelType == ChannelTypes.Input)
                                {
                                    // Each character is sent on its own as its character code in
                                    // upper-case hex. Example: 'A' is 65, which formats as "41".
                                    cmds.Add("F0431n3E0D020400cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(0, 1)[0])) + "F7");
                                    cmds.Add("F0431n3E0D020401cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(1, 1)[0])) + "F7");
                                    cmds.Add("F0431n3E0D020402cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(2, 1)[0])) + "F7");
                                    cmds.Add("F0431n3E0D020403cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(3, 1)[0])) + "F7");
                                }
                                else
                                {
                                    // For STIN channels on O1V96V2, channel is turned into a pair
                                    // number relative to chOffsetSTIN. The cc fill in the loop
                                    // below then reads chData at that new value.
                                    channel = ((channel - chOffsetSTIN) / 2);
                                    cmds.Add("F0431n3E0D021700cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(0, 1)[0])) + "F7");
                                    cmds.Add("F0431n3E0D021701cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(1, 1)[0])) + "F7");
                                    cmds.Add("F0431n3E0D021702cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(2, 1)[0])) + "F7");
                                    cmds.Add("F0431n3E0D021703cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(3, 1)[0])) + "F7");
                                }
                            }
                            break;
                        case ChannelTypes.Mix:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                cmds.Add("F0431n3E1201011B0000cccc" + StuffString(value.Substring(0, 4)) + "F7"); // Part 1 (00-03)
                                cmds.Add("F0431n3E1201011B0001cccc" + StuffString(value.Substring(4, 2)) + "F7"); // Part 2 (04-05)
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                cmds.Add("F0431n3E110101190000cccc" + StuffString(value.Substring(0, 4)) + "F7"); // Part 1 (00-03)
                                cmds.Add("F0431n3E110101190001cccc" + StuffString(value.Substring(4, 4)) + "F7"); // Part 2 (04-07)
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                value = value.Replace("\0", string.Empty).PadRight(4, ' ');
                                cmds.Add("F0431n3E0D021000cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(0, 1)[0])) + "F7");
                                cmds.Add("F0431n3E0D021001cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(1, 1)[0])) + "F7");
                                cmds.Add("F0431n3E0D021002cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(2, 1)[0])) + "F7");
                                cmds.Add("F0431n3E0D021003cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(3, 1)[0])) + "F7");
                            }
                            break;
                        case ChannelTypes.Matrix:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                cmds.Add("F0431n3E1201011C0000cccc" + StuffString(value.Substring(0, 4)) + "F7"); // Part 1 (00-03)
                                cmds.Add("F0431n3E1201011C0001cccc" + StuffString(value.Substring(4, 2)) + "F7"); // Part 2 (04-05)
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                cmds.Add("F0431n3E1101011A0000cccc" + StuffString(value.Substring(0, 4)) + "F7"); // Part 1 (00-03)
                                cmds.Add("F0431n3E1101011A0001cccc" + StuffString(value.Substring(4, 4)) + "F7"); // Part 2 (04-07)
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                value = value.Replace("\0", string.Empty).PadRight(4, ' ');
                                cmds.Add("F0431n3E0D020F00cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(0, 1)[0])) + "F7");
                                cmds.Add("F0431n3E0D020F01cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(1, 1)[0])) + "F7");
                                cmds.Add("F0431n3E0D020F02cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(2, 1)[0])) + "F7");
                                cmds.Add("F0431n3E0D020F03cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(3, 1)[0])) + "F7");
                            }
                            break;
                        case ChannelTypes.Stereo:
                            if (Console.type == ConsoleTypes.LS9)
                            {
                                cmds.Add("F0431n3E1201011D0000cccc" + StuffString(value.Substring(0, 4)) + "F7"); // Part 1 (00-03)
                                cmds.Add("F0431n3E1201011D0001cccc" + StuffString(value.Substring(4, 2)) + "F7"); // Part 2 (04-05)
                            }
                            else if (Console.type == ConsoleTypes.M7CL)
                            {
                                cmds.Add("F0431n3E1101011B0000cccc" + StuffString(value.Substring(0, 4)) + "F7"); // Part 1 (00-03)
                                cmds.Add("F0431n3E1101011B0001cccc" + StuffString(value.Substring(4, 4)) + "F7"); // Part 2 (04-07)
                            }
                            else if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                value = value.Replace("\0", string.Empty).PadRight(4, ' ');
                                // Stereo channels on O1V96V2 are renumbered relative to
                                // chOffsetStereo in the same way.
                                channel = ((channel - chOffsetStereo) / 2);
                                cmds.Add("F0431n3E0D021200cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(0, 1)[0])) + "F7");
                                cmds.Add("F0431n3E0D021201cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(1, 1)[0])) + "F7");
                                cmds.Add("F0431n3E0D021202cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(2, 1)[0])) + "F7");
                                cmds.Add("F0431n3E0D021203cc000000" + string.Format("{0:X}", Convert.ToInt32(value.ToCharArray(3, 1)[0])) + "F7");
                            }
                            break;
                    }
                    break;
                default:
                    // The paramName lookup assumes channel is a valid chData index.
                    logDebug("Couldn't find MIDI command for: " + chData[channel].paramName[param]);
                    break;
            }

            string o = "";
            foreach (string s in cmds)
            {
                o = s;
                // Every lowercase 'n' becomes the MIDI device ID; the template hex is upper-case,
                // so only the placeholder is hit.
                o = o.Replace("n", MIDIdeviceID.ToString());
                o = o.Replace("\t", "");

                // The four-character field is filled before the two-character one. If "cc" were
                // replaced first, each "cccc" would be filled with two copies of the two-character
                // value. Both fills are skipped when channel is outside chData.
                if ((channel >= 0) && (channel <= chData.Length - 1))
                    o = o.Replace("cccc", Right(StuffValueStr(chData[channel].subChannel), 4));

                if ((channel >= 0) && (channel <= chData.Length - 1))
                    o = o.Replace("cc", Right(StuffValueStr(chData[channel].subChannel), 2));

                // The zzzz placeholder takes the channel number itself rather than the
                // sub-channel.
                o = o.Replace("zzzz", Right(StuffValueStr(channel), 4));

                sendData(o);
            }

            // The result is true whenever the method returns, including when no template matched
            // and nothing was sent.
            return true;
        }
    }
}
