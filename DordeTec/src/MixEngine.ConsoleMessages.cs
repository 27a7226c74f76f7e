using System;
using System.Collections.Generic;

namespace DordeTec
{
    //  Messages from the console: parameter changes, replies, meters, scene names and dumps; the
    //  sync after connect
    public partial class MixEngine
    {
        #region Console messages

        /// <summary>
        /// While set, sendData adds the messages of this thread here instead of sending them, so
        /// that the send side's templates can be read back (learnConsole).
        /// </summary>
        [ThreadStatic]
        private static List<string> sysExCapture;

        // Every address that the console reports (the message up to its value, as a 1n change),
        // with what it sets in the model and which sync request it answers. It is read back from
        // the send side and the requests for the console in use, so both directions share one
        // set of templates.
        private static Dictionary<string, List<sysExTarget>> sysExMap;
        // Meter request head (model, 21, type, channel) -> chData index.
        private static Dictionary<string, int> meterMap;
        private static string sysExMapConsole = "";

        // The values the send side encodes while the map is read back: 1 and 2 show a translated
        // switch or type, 10 and 20 a scale and an offset (a negated pan, a type lowered by 2).
        private static readonly int[] learnValues = { 1, 2, 10, 20 };

        // The block sentinels of slowDump's requests by ChannelTypes: 127 inputs and stereo
        // inputs, 511 mixes, 255 matrices, 512 stereo.
        private static readonly int[] syncBlock = { -1, 127, 127, 511, 255, 512, -1 };

        private class sysExTarget
        {
            public Action<string, string> apply;            // source, value bytes as hex
            public Predicate<reqQueueItem> answers;
        }

        /// <summary>
        /// Takes one message from the console, as upper-case hex from F0 to F7. Every message
        /// shows that the link is alive. Bulk dump blocks go to the dump parser of the console;
        /// parameter changes and the replies to requests go into the model with the source
        /// "CONSOLE" ("LOGIC" while syncing, as the dump parsers do) and answer the sync request
        /// that asked for them; meter frames set the channels' meter levels.
        /// </summary>
        public static void processSysEx(string sysExMessage)
        {
            try
            {
                heartBeats = 0;
                if (connStatus == ConnectionStatus.Bad)
                {
                    connStatus = ConnectionStatus.Connected;
                    pushHubUpdateS("Connected", 1);
                }

                if (sysExMessage.Length < 14 || !sysExMessage.StartsWith("F043")) return;
                if (sysExMapConsole != consoleInUse()) learnConsole();

                switch (sysExMessage[4])
                {
                    case '0':
                        // Bulk dump block: LS9 "SCENE___" and M7CL "M" scene dumps; the 01V96's
                        // data follows its 10-byte model id
                        if (Console.type == ConsoleTypes.LS9 && sysExMessage.IndexOf("125343454E455F5F5F") == 12)
                            processDumpLS9(sysExMessage);
                        else if (Console.type == ConsoleTypes.M7CL && sysExMessage.IndexOf("114D") == 12)
                            processDumpM7CL(sysExMessage);
                        else if (Console.type == ConsoleTypes.O1V96V2)
                            processDump01V96(sysExMessage, 16);
                        break;
                    case '1':
                        if (sysExMessage.Substring(10, 2) == "21")
                            processMeters(sysExMessage);
                        else
                            processChange(sysExMessage);
                        break;
                }
            }
            catch (Exception err)
            {
                logError("ProcessSysEx()", "InEvent", err.ToString());
            }
        }

        /// <summary>
        /// A parameter change: applied to every target of its address; each target removes the
        /// sent sync request that it answers.
        /// </summary>
        private static void processChange(string hex)
        {
            string source = connPhase == ConnectionPhase.Syncing ? "LOGIC" : "CONSOLE";

            // 01V96 scene name: the request's address (7F 10 40 zH zL), then 16 characters
            if (hex.Substring(8, 6) == "7F1040" && hex.Length >= 20)
            {
                int scene = Convert.ToInt32(UnStuffValue(hex.Substring(14, 4)), 16);
                if (scene >= sceneData.Length) return;
                setSceneName(source, scene, hexToString(hex.Substring(18, hex.Length - 20)));
                answered(delegate(reqQueueItem item) { return item.type == reqQueueItem.msgType.Engine && item.engineParam == Pr.SceneName && item.channel == scene; });
                return;
            }

            string key = sysExKey(hex);
            List<sysExTarget> targets;
            if (key == null || !sysExMap.TryGetValue(key, out targets))
            {
                logDebug("Unknown message from the console: " + hex);
                return;
            }
            string value = hex.Substring(key.Length, hex.Length - key.Length - 2);
            foreach (sysExTarget target in targets)
            {
                if (target.apply != null) target.apply(source, value);
                if (target.answers != null) answered(target.answers);
            }
        }

        private static void answered(Predicate<reqQueueItem> answers)
        {
            lock (reqQueue)
            {
                reqQueueItem item = reqQueue.Find(delegate(reqQueueItem r) { return r.sent && answers(r); });
                if (item != null) reqQueue.Remove(item);
            }
        }

        /// <summary>
        /// A meter frame, F0 43 1n 3E mm 21 tt pp cc and one level a channel from cc on (all
        /// channels of type tt from 0 when cc is 7F). The level is the strip's meter.
        /// </summary>
        private static void processMeters(string hex)
        {
            int first = Convert.ToInt32(hex.Substring(16, 2), 16);
            if (first == 0x7F) first = 0;
            for (int i = 18; i < hex.Length - 2; i += 2)
            {
                int ch;
                if (!meterMap.TryGetValue(hex.Substring(8, 6) + (first + (i - 18) / 2).ToString("X2"), out ch)) continue;
                int level = Convert.ToInt32(hex.Substring(i, 2), 16);
                chData[ch].setParam("CONSOLE", Channel.Pr.MeterPre, 0, level);
                PushChannel(Channel.Pr.MeterPre, ch, 0, level);
            }
        }

        private static void setSceneName(string source, int scene, string name)
        {
            name = name.Replace("\0", "").TrimEnd();
            sceneData[scene].isValid = name != "";
            setParam(source, scene, Pr.SceneName, 0, name);
        }

        #endregion

        #region Sync

        /// <summary>
        /// Run on every heartbeat. A connect or the "sync" key leaves connPhase at PreSync; the
        /// sync then starts and the phase is Syncing while it runs. LS9 and M7CL ask for the scene
        /// dump, whose parser ends the sync, and then for the scene names; the 01V96 queues its
        /// requests (slowDump), and its sync ends here once they are all answered or given up.
        /// </summary>
        private static void syncConsole()
        {
            if (connPhase == ConnectionPhase.PreSync)
            {
                logDebug("Starting Sync...");
                connPhase = ConnectionPhase.Syncing;
                reqParam("SceneDump", 0, 0);
                // The scene list is asked for once the dump is in; the 01V96's slowDump asks its own
                if (Console.type != ConsoleTypes.O1V96V2)
                    for (int scene = 1; scene <= Console.sceneHigh; scene++) sceneNameQueue.Enqueue(scene);
                // A request that this console has no template for sends nothing and would only
                // time out
                reqQueue.RemoveAll(delegate(reqQueueItem item) { return capture(delegate { request(item); }).Count == 0; });
            }
            else if (connPhase == ConnectionPhase.Syncing && Console.type == ConsoleTypes.O1V96V2 && reqQueue.Count == 0)
            {
                logDebug("=== Slow Dump Complete ===");
                pushHubUpdateS("Sync Complete", 0);
                connPhase = ConnectionPhase.PostSync;
                setParam("LOGIC", 0, Pr.None, 0, 1);
            }
            else if (connPhase == ConnectionPhase.PostSync)
            {
                while (sceneNameQueue.Count > 0) reqQueue.Add(new reqQueueItem(Pr.SceneName, 0, sceneNameQueue.Dequeue()));
            }
        }

        private static void request(reqQueueItem item)
        {
            if (item.type == reqQueueItem.msgType.Channel)
                reqParam(item.channelParam, item.index, item.channel);
            else
                reqParam(item.engineParam, item.index, item.channel);
        }

        #endregion

        #region Address map

        /// <summary>
        /// Reads the addresses of the console in use back from the send side: every channel
        /// parameter that sendParam sends, the engine parameters, the named commands and the scene
        /// names, with the values they encode; then what the requests ask that nothing sends (the
        /// console answers those unchanged), and the addresses of the sync's block requests.
        /// </summary>
        private static void learnConsole()
        {
            logDebug("Learning the console's addresses...");
            sysExMap = new Dictionary<string, List<sysExTarget>>();
            meterMap = new Dictionary<string, int>();
            sysExMapConsole = consoleInUse();

            for (int pass = 0; pass < 2; pass++)
            {
                foreach (Channel.Pr param in Enum.GetValues(typeof(Channel.Pr)))
                {
                    if (param == Channel.Pr.None || param >= Channel.Pr.MeterPre) continue;
                    int mixes = 1;
                    if (param == Channel.Pr.MuteGroup) mixes = muteGroup.Length;
                    if (param == Channel.Pr.DCAGroup) mixes = DCA.Length;
                    if (param >= Channel.Pr.SendToMix && param <= Channel.Pr.SendToMixPan) mixes = Console.maxMIX;
                    if (param >= Channel.Pr.SendToMatrix && param <= Channel.Pr.SendToMatrixPan) mixes = Console.maxMATRIX;

                    // A channel type that the first channel of it shows to have no template is
                    // not tried again
                    List<ChannelTypes> silent = new List<ChannelTypes>();
                    bool asked = false;
                    for (int ch = 0; ch < chData.Length; ch++)
                    {
                        Channel channel = chData[ch];
                        if (channel.channelType == ChannelTypes.None || silent.Contains(channel.channelType)) continue;
                        int c = ch;
                        int block = syncBlock[(int)channel.channelType];
                        bool said = false;
                        for (int m = 0; m < mixes; m++)
                        {
                            int mix = m;
                            Channel.Pr p = param;
                            Predicate<reqQueueItem> answers = delegate(reqQueueItem item) { return item.type == reqQueueItem.msgType.Channel && item.channelParam == p && item.index == mix && (item.channel == c || item.channel == block); };
                            if (pass == 1)
                                said |= learnRequest(delegate { reqParam(p, mix, c); }, p == Channel.Pr.Name ? null : (Action<string, int>)delegate(string source, int value) { channel.setParam(source, p, mix, value); }, answers);
                            else if (param == Channel.Pr.Name)
                                said |= learnText(delegate(string text) { sendParam(p, c, mix, text); }, 8, delegate { return channel.name; }, delegate(string source, string name) { channel.setParam(source, p, mix, name); }, answers);
                            else
                                said |= learnValue(delegate(int value) { sendParam(p, c, mix, value); }, delegate(string source, int value) { channel.setParam(source, p, mix, value); }, answers);
                            // The mix only changes bytes of a template that the first mix has
                            if (!said) break;
                        }
                        if (!said) silent.Add(channel.channelType);
                        asked |= said;
                    }

                    // The sync's block requests (channel 127, 511, 255, 512) are answered by the
                    // channels' changes, or by a change of the block address when there are none
                    for (int m = 0; pass == 1 && asked && m < mixes; m++)
                    {
                        foreach (int block in new int[] { 127, 511, 255, 512 })
                        {
                            int mix = m, b = block;
                            Channel.Pr p = param;
                            learnRequest(delegate { reqParam(p, mix, b); }, null, delegate(reqQueueItem item) { return item.type == reqQueueItem.msgType.Channel && item.channelParam == p && item.index == mix && item.channel == b; });
                        }
                    }
                }

                // Engine parameters that sendParam sends, then those that reqParam asks
                Pr[] engineParams = { Pr.HA, Pr.Phantom, Pr.MuteMaster, Pr.GEQBand, Pr.GEQOn, Pr.GEQLink, Pr.GEQLinkLR, Pr.GEQType, Pr.GEQFlat, Pr.RackType };
                if (pass == 1) engineParams = new Pr[] { Pr.MuteMaster, Pr.GEQBand, Pr.SceneNum };
                foreach (Pr param in engineParams)
                {
                    int count = GEQData.Length;
                    if (param == Pr.HA || param == Pr.Phantom) count = HA.Length;
                    if (param == Pr.MuteMaster) count = muteGroup.Length;
                    if (param == Pr.RackType) count = RackData.Length;
                    if (param == Pr.SceneNum) count = 1;
                    for (int ch = 0; ch < count; ch++)
                    {
                        for (int index = 0; index < (param == Pr.GEQBand ? 31 : 1); index++)
                        {
                            int c = ch, i = index;
                            Pr p = param;
                            Predicate<reqQueueItem> answers = delegate(reqQueueItem item) { return item.type == reqQueueItem.msgType.Engine && item.engineParam == p && item.index == i && item.channel == c; };
                            bool said;
                            if (pass == 1)
                                said = learnRequest(delegate { reqParam(p, i, c); }, delegate(string source, int value) { setParam(source, c, p, i, value); }, answers);
                            else
                                said = learnValue(delegate(int value) { sendParam(p, c, i, value); }, delegate(string source, int value) { setParam(source, c, p, i, value); }, answers);
                            // Setting ch to count ends a parameter that this console has no
                            // template for
                            if (!said) { ch = count; break; }
                        }
                    }
                }
                if (pass == 1) break;

                learnCommand("DCAFader", DCA.Length, delegate(string source, int c, int value) { DCA[c].setFader(value, "console"); });
                learnCommand("DCAMute", DCA.Length, delegate(string source, int c, int value) { DCA[c].setMute(value == 1, "console"); });
                learnCommand("OutPortAtt", OutPort.Length, delegate(string source, int c, int value) { OutPort[c].setParam(source, DordeTec.OutPort.Pr.Attenuation, value); });
                learnCommand("OutPortDelayOn", OutPort.Length, delegate(string source, int c, int value) { OutPort[c].setParam(source, DordeTec.OutPort.Pr.DelayOn, value); });
                learnCommand("OutPortDelayTime", OutPort.Length, delegate(string source, int c, int value) { OutPort[c].setParam(source, DordeTec.OutPort.Pr.DelayTime, value); });
                learnCommand("OutPortPhase", OutPort.Length, delegate(string source, int c, int value) { OutPort[c].setParam(source, DordeTec.OutPort.Pr.Phase, value); });
                learnCommand("EFX.TYPE", EFXData.Length, delegate(string source, int c, int value) { EFXData[c].setParam(source, EFX.Pr.Type, value); });
                learnCommand("EFX.BYPASS", EFXData.Length, delegate(string source, int c, int value) { EFXData[c].setParam(source, EFX.Pr.Bypass, value); });
                learnCommand("EFX.MIX", EFXData.Length, delegate(string source, int c, int value) { EFXData[c].setParam(source, EFX.Pr.Mix, value); });
                learnCommand("EFX.BPM", EFXData.Length, delegate(string source, int c, int value) { EFXData[c].setParam(source, EFX.Pr.BPM, value); });
                learnCommand("Lamp", 1, delegate(string source, int c, int value) { Console.Lamp = value; });
                // An effect parameter's address holds its MIDI number, which the effect type
                // gives each slot
                for (int rack = 0; rack < EFXData.Length; rack++)
                {
                    for (int index = 0; index < EFXData[rack].pParamIndex.Length; index++)
                    {
                        int r = rack, slot = index, midiIndex = EFXData[rack].pParamIndex[index];
                        if (Array.IndexOf(EFXData[rack].pParamIndex, midiIndex) != index) continue;
                        if (!learnValue(delegate(int value) { sendParam(EFX.Pr.Param, r, slot, value); }, delegate(string source, int value) { EFXData[r].setParamByMIDIIndex(source, midiIndex, value); }, null)) { rack = EFXData.Length; break; }
                    }
                }
                // The selected channel and the scene are the value of these
                learnValue(delegate(int value) { setParam("SelChannel", value, 1); }, delegate(string source, int value) { Console.selChannel = value; }, null);
                learnValue(delegate(int value) { setParam("RecallScene", value, 0); }, delegate(string source, int value) { setParam(source, value, Pr.SceneLoad, 0, value); }, null);
                learnValue(delegate(int value) { setParam("SaveScene", value, ""); }, delegate(string source, int value) { setParam(source, value, Pr.SceneSave, 0, value); }, null);
                for (int scene = 0; scene < sceneData.Length; scene++)
                {
                    int n = scene;
                    learnText(delegate(string text) { setParam("SceneName", n, text); }, 16, delegate { return sceneData[n].sceneName; }, delegate(string source, string name) { setSceneName(source, n, name); }, delegate(reqQueueItem item) { return item.type == reqQueueItem.msgType.Engine && item.engineParam == Pr.SceneName && item.channel == n; });
                }
                for (int ch = 0; ch < chData.Length; ch++)
                {
                    int c = ch;
                    foreach (string message in capture(delegate { reqParam("InputMeter", c, 0); }))
                        meterMap[message.Substring(8, 6) + message.Substring(16, 2)] = c;
                }
            }
            logDebug("Learned " + sysExMap.Count + " addresses.");
        }

        /// <summary>
        /// What the address map depends on: the console and its version, and the effect types.
        /// </summary>
        private static string consoleInUse()
        {
            string inUse = Console.type + " " + Console.ver + " " + Console.maxInputs;
            foreach (EFX efx in EFXData) inUse += " " + efx._type;
            return inUse;
        }

        private static void learnCommand(string command, int count, Action<string, int, int> apply)
        {
            for (int ch = 0; ch < count; ch++)
            {
                int c = ch;
                learnValue(delegate(int value) { setParam(command, c, value); }, delegate(string source, int value) { apply(source, c, value); }, null);
            }
        }

        /// <summary>
        /// The messages that send gives for the learn values: the address of each, and the value
        /// that the console's number stands for (the send side's scale and offset undone, or the
        /// 1 or 2 that a translated number stands for).
        /// </summary>
        private static bool learnValue(Action<int> send, Action<string, int> apply, Predicate<reqQueueItem> answers)
        {
            List<string>[] sent = new List<string>[learnValues.Length];
            for (int i = 0; i < learnValues.Length; i++)
            {
                int value = learnValues[i];
                sent[i] = capture(delegate { send(value); });
                if (sent[i].Count == 0) return false;
            }
            for (int j = 0; j < sent[0].Count && j < sent[1].Count && j < sent[2].Count && j < sent[3].Count; j++)
            {
                string key = sysExKey(sent[3][j]);
                if (key == null || key != sysExKey(sent[2][j])) continue;
                int[] x = new int[learnValues.Length];
                for (int i = 0; i < x.Length; i++) x[i] = sysExValue(sent[i][j].Substring(key.Length, sent[i][j].Length - key.Length - 2));
                int scale = (x[3] - x[2]) / (learnValues[3] - learnValues[2]);
                int offset = x[2] - scale * learnValues[2];
                addTarget(key, delegate(string source, string hex)
                {
                    int value = sysExValue(hex);
                    if (scale != 0) apply(source, (value - offset) / scale);
                    else if (value == x[0]) apply(source, learnValues[0]);
                    else if (value == x[1]) apply(source, learnValues[1]);
                }, answers);
            }
            return true;
        }

        /// <summary>
        /// A name sent in parts: each part's address with the place of its characters in the name.
        /// </summary>
        private static bool learnText(Action<string> send, int length, Func<string> current, Action<string, string> apply, Predicate<reqQueueItem> answers)
        {
            List<string> sent = capture(delegate { send("ABCDEFGHIJKLMNOP".Substring(0, length)); });
            int pos = 0;
            foreach (string message in sent)
            {
                string key = sysExKey(message);
                if (key == null) continue;
                int at = pos;
                pos += sysExText(message.Substring(key.Length, message.Length - key.Length - 2)).Replace("\t", "").Replace("\0", "").Length;
                addTarget(key, delegate(string source, string hex)
                {
                    char[] name = current().PadRight(length, '\0').ToCharArray();
                    string text = sysExText(hex);
                    for (int i = 0; i < text.Length && at + i < name.Length; i++) name[at + i] = text[i] == '\t' ? '\0' : text[i];
                    apply(source, new string(name).Replace('\0', ' ').TrimEnd());
                }, answers);
            }
            return sent.Count > 0;
        }

        /// <summary>
        /// The replies to a request: the change of the request's address. Where the send side
        /// knows that address already, the reply only answers the request; otherwise its value
        /// is taken as it is.
        /// </summary>
        private static bool learnRequest(Action request, Action<string, int> apply, Predicate<reqQueueItem> answers)
        {
            List<string> sent = capture(request);
            foreach (string message in sent)
            {
                if (message[4] != '3') continue;
                string key = message.Substring(0, 4) + "1" + message.Substring(5, message.Length - 7);
                if (apply == null || sysExMap.ContainsKey(key))
                    addTarget(key, null, answers);
                else
                    addTarget(key, delegate(string source, string hex) { apply(source, sysExValue(hex)); }, answers);
            }
            return sent.Count > 0;
        }

        private static void addTarget(string key, Action<string, string> apply, Predicate<reqQueueItem> answers)
        {
            List<sysExTarget> targets;
            if (!sysExMap.TryGetValue(key, out targets))
            {
                targets = new List<sysExTarget>();
                sysExMap[key] = targets;
            }
            sysExTarget target = new sysExTarget();
            target.apply = apply;
            target.answers = answers;
            targets.Add(target);
        }

        /// <summary>
        /// The messages that send would send, filled; a template left unfilled is no address.
        /// </summary>
        private static List<string> capture(Action send)
        {
            sysExCapture = new List<string>();
            try
            {
                send();
            }
            catch (Exception)
            {
                // A template that cannot be filled for this channel has no address to learn
            }
            List<string> sent = sysExCapture.FindAll(delegate(string message) { return message.Length > 10 && message == message.ToUpperInvariant(); });
            sysExCapture = null;
            return sent;
        }

        /// <summary>
        /// The address of a parameter change: the message without its value (five 7-bit groups,
        /// four on the 01V96, whose model byte is 7F or 0D) and F7.
        /// </summary>
        private static string sysExKey(string message)
        {
            if (message.Length < 14 || message[4] != '1') return null;
            int width = (message.Substring(8, 2) == "7F" || message.Substring(8, 2) == "0D") ? 8 : 10;
            if (message.Length < 12 + width) return null;
            return message.Substring(0, message.Length - 2 - width);
        }

        /// <summary>
        /// A value of 7-bit groups; four groups hold 28 bits with the sign in the top bit.
        /// </summary>
        private static int sysExValue(string hex)
        {
            long value = Convert.ToInt64(UnStuffValue(hex), 16);
            int bits = hex.Length / 2 * 7;
            if (bits < 32 && (value >> (bits - 1)) != 0) value -= 1L << bits;
            return unchecked((int)value);
        }

        /// <summary>
        /// The characters of a name part: four packed in five groups, or one (01V96).
        /// </summary>
        private static string sysExText(string hex)
        {
            if (hex.Length == 10) return UnStuffString(hex).PadRight(4, '\0');
            return ((char)sysExValue(hex)).ToString();
        }

        #endregion
    }
}
