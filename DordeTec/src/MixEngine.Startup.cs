using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Sanford.Multimedia.Midi;

namespace DordeTec
{
    //  Engine types, start-up, logging and the console messages that the other parts name
    public partial class MixEngine
    {
        #region Types

        /// <summary>
        /// Engine parameters (racks, GEQs, head amps, scenes); the key of paramValue and the others.
        /// </summary>
        public enum Pr
        {
            None = 0,
            MuteMaster = 1,         Cue = 2,                GEQBand = 3,            GEQFlat = 4,
            GEQLink = 5,            GEQLinkLR = 6,          GEQOn = 7,              GEQType = 8,
            RackSource = 9,         RackType = 10,          HA = 11,                Phantom = 12,
            SceneDump = 13,         SceneName = 14,         SceneValid = 15,        SceneLoad = 16,
            SceneSave = 17,         SceneNum = 18,          FullUpdate = 19,
        }

        public delegate void EngineMessageHandler(string strMessage, int errorCode);
        public delegate void EngineEventHandler(string property, int index);
        public delegate void ChannelHandler(Channel.Pr param, int channel, int paramIndex, int value);
        public delegate void EngineHandler(Pr param, int rack, int paramIndex, int value);
        public delegate void EFXParamHandler(int objectIndex, string param, int paramIndex);

        /// <summary>
        /// A change waiting in sendQueue. Two items for the same parameter, channel and index are
        /// equal, so enQueue keeps one of them: the value is read when the item is sent.
        /// </summary>
        public class queueItem
        {
            public enum msgType { Channel, Engine }

            public msgType type;
            public Channel.Pr channelParam;
            public Pr engineParam;
            public int channel;
            public int index;

            public queueItem(Channel.Pr param, int newChannel, int newIndex) { type = msgType.Channel; channelParam = param; channel = newChannel; index = newIndex; }
            public queueItem(Pr param, int newChannel, int newIndex) { type = msgType.Engine; engineParam = param; channel = newChannel; index = newIndex; }

            public override bool Equals(object obj)
            {
                queueItem other = obj as queueItem;
                return other != null && other.type == type && other.channelParam == channelParam && other.engineParam == engineParam
                    && other.channel == channel && other.index == index;
            }

            public override int GetHashCode()
            {
                return ((int)channelParam << 20) ^ ((int)engineParam << 14) ^ (channel << 6) ^ index;
            }
        }

        /// <summary>
        /// A sync request in reqQueue. Note the argument order: index before channel.
        /// </summary>
        public class reqQueueItem
        {
            public enum msgType { Channel, Engine }

            public msgType type;
            public Channel.Pr channelParam;
            public Pr engineParam;
            public int index;
            public int channel;
            public bool sent;
            public long timeSent;

            public reqQueueItem(Channel.Pr param, int newIndex, int newChannel) { type = msgType.Channel; channelParam = param; index = newIndex; channel = newChannel; }
            public reqQueueItem(Pr param, int newIndex, int newChannel) { type = msgType.Engine; engineParam = param; index = newIndex; channel = newChannel; }
        }

        #endregion

        #region Start-up

        /// <summary>
        /// Creates the engine's state before anything uses it: the parameter tables, the queues and
        /// signals of the worker threads, the console model with the sizes the code indexes, the
        /// dB, patch and port-name tables, and the remote-client server (not yet listening). The
        /// program calls it once at start; a later call keeps what exists, because the worker
        /// threads hold on to the queues and signals.
        /// </summary>
        public static void startEngine()
        {
            if (chData != null) return;

            paramValue = new Dictionary<Pr, int>();
            paramMin = new Dictionary<Pr, int>();
            paramMax = new Dictionary<Pr, int>();
            paramName = new Dictionary<Pr, string>();
            nameParam = new Dictionary<string, Pr>();
            initParams();

            updateChannel = new List<int>();
            updateRack = new List<int>();
            sceneNameQueue = new Queue<int>();
            inQueue = new Queue<byte[]>();
            sendQueue = new Queue<queueItem>();
            termFlag = new ManualResetEvent(false);
            inWait = new ManualResetEvent(false);
            sendFlag = new ManualResetEvent(false);

            // 100 strips: the LS9 monitor sits at 99. Group 0 holds the link flags, 1..40 the groups.
            chData = new Channel[100];
            for (int i = 0; i < chData.Length; i++) chData[i] = new Channel(i, ChannelTypes.None);
            chGroup = new Group[41];
            for (int i = 0; i < chGroup.Length; i++) chGroup[i] = new Group();
            muteGroup = new MuteGroup[8];
            DCA = new DCAGroup[8];
            for (int i = 0; i < 8; i++) { muteGroup[i] = new MuteGroup(i); DCA[i] = new DCAGroup(i); }
            // Scenes 0..301, the range of SceneLoad and SceneSave.
            sceneData = new Scene[302];
            for (int i = 0; i < sceneData.Length; i++) sceneData[i] = new Scene(i);
            RackData = new Rack[16];
            GEQData = new GEQ[16];
            for (int i = 0; i < 16; i++) { RackData[i] = new Rack(i); GEQData[i] = new GEQ(i); }
            EFXData = new EFX[4];
            for (int i = 0; i < EFXData.Length; i++) { EFXData[i] = new EFX(i); EFXData[i].setEFXType(0); }
            // The most ports of any model: M7CL, 16 omni + 48 slot + 2 2TR.
            OutPort = new OutPort[66];
            for (int i = 0; i < OutPort.Length; i++) OutPort[i] = new OutPort(i, OutportTypes.Omni);
            HA = new int[72];
            Phantom = new int[72];
            PEQCopy = new PEQ();

            // Fader position -> dB, as frmChannel builds it: 1 bottom stop + 15 + 18 + 190 + 200 + 600.
            dbMap = new decimal[1024];
            int dbIndex = 0;
            dbMap[dbIndex++] = -99900 * 0.01M;
            for (int hundredths = -13800; hundredths <= -9600; hundredths += 300) dbMap[dbIndex++] = hundredths * 0.01M;
            for (int hundredths = -9500; hundredths <= -7800; hundredths += 100) dbMap[dbIndex++] = hundredths * 0.01M;
            for (int hundredths = -7780; hundredths <= -4000; hundredths += 20) dbMap[dbIndex++] = hundredths * 0.01M;
            for (int hundredths = -3990; hundredths <= -2000; hundredths += 10) dbMap[dbIndex++] = hundredths * 0.01M;
            for (int hundredths = -1995; hundredths <= 1000; hundredths += 5) dbMap[dbIndex++] = hundredths * 0.01M;

            // Out port names by OutPort index (omni, slots, 2TR), as OutPort.type counts them.
            portNameLS9 = ports("OMNI", 16).Concat(ports("SLOT1-", 16)).Concat(ports("SLOT2-", 16)).Concat(ports("2TR", 2)).ToArray();
            portNameM7CL = ports("OMNI", 16).Concat(ports("SLOT1-", 16)).Concat(ports("SLOT2-", 16)).Concat(ports("SLOT3-", 16)).Concat(ports("2TR", 2)).ToArray();
            // Rack sources by number, in the ranges getParamStr reads: 1-16 mixes, 17-24 matrices,
            // inserts from 95 (LS9, 32 inputs) or 79 (M7CL, 48 inputs) to 126, 127-153 the buses.
            mapOutPatchLS9 = Rack.mapOutPatch;
            mapOutPatchM7CL = Rack.mapOutPatch.Take(31).Concat(ports("DIRECT", 48)).Concat(ports("INSIN", 48)).Concat(Rack.mapOutPatch.Skip(127)).ToArray();
            mapOutPatch01V96 = new string[] { "NONE" }.Concat(ports("AUX", 8)).Concat(ports("BUS", 8)).Concat(new string[] { "STL", "STR" }).ToArray();
            // Input patches by PatchIn (0 = none, 1.. = the ports), to 178, PatchIn's top.
            mapInPatchLS9 = new string[] { "NONE" }.Concat(ports("IN", 64)).Concat(ports("SLOT", 114)).ToArray();
            mapInPatchM7CL = new string[] { "NONE" }.Concat(ports("IN", 48)).Concat(ports("SLOT", 130)).ToArray();
            mapInPatch01V96 = new string[] { "NONE" }.Concat(ports("IN", 32)).Concat(ports("SLOT", 146)).ToArray();
            mapInPatch = mapInPatchLS9;
            mapOutPatch = mapOutPatchLS9;

            faderServer = new FaderService();
        }

        /// <summary>
        /// prefix1 .. prefixN, e.g. ("IN", 2) gives "IN1", "IN2".
        /// </summary>
        private static IEnumerable<string> ports(string prefix, int count)
        {
            for (int i = 1; i <= count; i++) yield return prefix + i.ToString();
        }

        #endregion

        #region Logging

        /// <summary>
        /// Appends a time-stamped line to %AppData%\DordeTec\Debug.Log, beside Conn.Log and
        /// Error.Log. The file is opened on first use and stays open until logClose; if it cannot
        /// be written, logging stops quietly (logIsOK) rather than failing the caller.
        /// </summary>
        public static void logDebug(string message)
        {
            lock (logLock)
            {
                try
                {
                    if (logFile == null)
                    {
                        string folderPathLog = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\DordeTec";
                        if (!Directory.Exists(folderPathLog)) Directory.CreateDirectory(folderPathLog);
                        logFile = new StreamWriter(folderPathLog + @"\Debug.Log", true);
                        logIsOK = true;
                    }
                    if (logIsOK)
                    {
                        logFile.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message);
                        logFile.Flush();
                    }
                }
                catch (Exception)
                {
                    logIsOK = false;
                }
            }
        }

        /// <summary>
        /// A detail line: indented by two spaces per level.
        /// </summary>
        public static void logDebug(int level, string message)
        {
            logDebug(new string(' ', level * 2) + message);
        }

        /// <summary>
        /// Writes the error to the log, then tells the user with a message chosen by category, as
        /// the windows' own logError does. The message is modal.
        /// </summary>
        public static void logError(string source, string category, string message)
        {
            logDebug("============ " + source + " Error =================\n" + message + "\n============ End " + source + " Error =============");
            switch (category)
            {
                case ("UI"):
                    frmConfirm.sayFail("Unfortunately, there was an error updating the User Interface.\nI wrote it down in Debug.Log and will try to keep going.", "User Interface Error", hMainWindow);
                    break;
                case ("OutEvent"):
                    frmConfirm.sayFail("Something bad happened when I tried to tell the console what you changed.\nI wrote it down in Debug.Log but you probably better re-start and/or re-sync.", "Outbound Event Error", hMainWindow);
                    break;
                case ("InEvent"):
                    frmConfirm.sayFail("Something bad happened when the console told me about a parameter change.\nI wrote it down in Debug.Log but you probably better re-start and/or re-sync.", "Inbound Event Error", hMainWindow);
                    break;
                default:
                    frmConfirm.sayFail("I've run into a problem with: " + category + ".\n" + (message.Length < 400 ? message : "I wrote it down in Debug.Log and will try to keep going."), source + " Error", hMainWindow);
                    break;
            }
        }

        public static void logClose()
        {
            lock (logLock)
            {
                if (logFile != null) logFile.Close();
                logFile = null;
                logIsOK = false;
            }
        }

        /// <summary>
        /// Status text for the surface (dump progress, "Sync Complete").
        /// </summary>
        public static void pushHubUpdateS(string strMessage, int errorCode)
        {
            if (newMessage != null)
                newMessage(strMessage, errorCode);
        }

        #endregion

        #region Sending

        /// <summary>
        /// Sends one message, given as hex, to the console. Nothing goes out while disconnected.
        /// </summary>
        public static void sendData(string hex)
        {
            if (sysExCapture != null) { sysExCapture.Add(hex); return; }
            lock (sysExLock)
            {
                if (connStatus == ConnectionStatus.Disconnected || outDevice == null) return;
                try
                {
                    outDevice.Send(new SysExMessage(ToByteArray(hex)));
                }
                catch (Exception e)
                {
                    logError("sendData()", "OutEvent", hex + "\n" + e.ToString());
                }
            }
        }

        /// <summary>
        /// Fills and sends templates: 'n' the device ID, 'zzzz' the channel argument as given, ten
        /// 'd's the value (LS9, M7CL) or eight (01V96).
        /// </summary>
        private static void sendTemplates(List<string> cmds, int channel, int value)
        {
            foreach (string s in cmds)
            {
                string o = s.Replace("n", MIDIdeviceID.ToString());
                o = o.Replace("zzzz", Right(StuffValueStr(channel), 4));
                o = o.Replace("dddddddddd", StuffValueStr(value));
                o = o.Replace("dddddddd", Right(StuffValueStr(value), 8));
                sendData(o);
            }
        }

        public static void setParam(string command, int channel) { setParam(command, channel, 0); }

        public static void setParam(string command, int channel, bool value) { setParam(command, channel, value ? 1 : 0); }

        /// <summary>
        /// Tells the console of a change that has no Channel.Pr or MixEngine.Pr. These are
        /// parameter changes, F0 43 1n 3E then, on LS9 (12) and M7CL (11), 01 eH eL iH iL zH zL
        /// and five value bytes, where zzzz is the channel argument (scene, group, port, rack or
        /// key). Scene, selected channel and lamp use the addresses that reqParam asks them at;
        /// the 01V96 has only those. The others use the element family 01 5x chosen here:
        /// 0150 EFX type/bypass/mix/BPM (index 0-3), 0151 EFX parameter (index = its MIDI number,
        /// see sendParam), 0152 DCA fader/mute (0-1), 0153 out port att/delay on/delay time/phase
        /// (0-3), 0154 user-defined key, 0155 mute master, 0156 rack type.
        /// </summary>
        public static void setParam(string command, int channel, int value)
        {
            List<string> cmds = new List<string>();
            switch (command)
            {
                case "RecallScene":
                    // The library recall, the form of reqParam's "LibAtrbtSCENE___" requests, with
                    // the scene as value; the 01V96 sets its current scene number.
                    value = channel;
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E12004C696252636C5F5F5343454E455F5F5FddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E11004C696252636C5F5F5343454E455F5F5FddddddddddF7");
                    if (Console.type == ConsoleTypes.O1V96V2) cmds.Add("F0431n3E0D040A0100ddddddddF7");
                    break;
                case "SelChannel":
                    value = channel;
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E1201023900100000ddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add(Console.ver == ConsoleVersions.M7CLv35 ? "F0431n3E1101023200120000ddddddddddF7" : "F0431n3E1101023100120000ddddddddddF7");
                    if (Console.type == ConsoleTypes.O1V96V2) cmds.Add("F0431n3E0D04091800ddddddddF7");
                    break;
                case "Lamp":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120102270002zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110102220002zzzzddddddddddF7");
                    break;
                case "EFX.TYPE":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101500000zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101500000zzzzddddddddddF7");
                    break;
                case "EFX.BYPASS":
                case "EFXBYPASS":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101500001zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101500001zzzzddddddddddF7");
                    break;
                case "EFX.MIX":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101500002zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101500002zzzzddddddddddF7");
                    break;
                case "EFX.BPM":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101500003zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101500003zzzzddddddddddF7");
                    break;
                case "DCAFader":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101520000zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101520000zzzzddddddddddF7");
                    break;
                case "DCAMute":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101520001zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101520001zzzzddddddddddF7");
                    break;
                case "OutPortAtt":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101530000zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101530000zzzzddddddddddF7");
                    break;
                case "OutPortDelayOn":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101530001zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101530001zzzzddddddddddF7");
                    break;
                case "OutPortDelayTime":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101530002zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101530002zzzzddddddddddF7");
                    break;
                case "OutPortPhase":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101530003zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101530003zzzzddddddddddF7");
                    break;
                case "UDF":
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101540000zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101540000zzzzddddddddddF7");
                    break;
                default:
                    logDebug("Couldn't find MIDI command for: " + command);
                    break;
            }
            sendTemplates(cmds, channel, value);
        }

        /// <summary>
        /// Scene title (SceneName) or store and title (SaveScene) of scene `channel`. The title goes
        /// as four parts of four characters, to the addresses reqParam("SceneName") asks; the store
        /// is the library store, with the scene as value.
        /// </summary>
        public static void setParam(string command, int channel, string value)
        {
            List<string> cmds = new List<string>();
            if (command == "SaveScene")
            {
                if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E12004C69625374725F5F5343454E455F5F5F" + StuffValueStr(channel) + "F7");
                if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E11004C69625374725F5F5343454E455F5F5F" + StuffValueStr(channel) + "F7");
            }
            value = value + new string('\0', 16);
            for (int p = 0; p < 4; p++)
            {
                string part = StuffString(value.Substring(p * 4, 4));
                if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E12004C696241747262745343454E455F5F5Fzzzz024B000" + p + "0000" + part + "F7");
                if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E11004C696241747262745343454E455F5F5Fzzzz02" + (Console.ver == ConsoleVersions.M7CLv35 ? "44" : "43") + "000" + p + "0000" + part + "F7");
            }
            sendTemplates(cmds, channel, 0);
        }

        /// <summary>
        /// Tells the console of an engine parameter change. HA and phantom use the InputHA and
        /// InputPhantom addresses of reqParam with the head amp number as channel; GEQ bands the
        /// GEQBand address (LS9 folding GEQ 8-15 onto 0-7 with band + 31); the other GEQ values
        /// the same element at index 0-4 (on, link, L/R link, type, flat) with the GEQ number; the
        /// 01V96 mute master its reqParam address.
        /// </summary>
        public static bool sendParam(Pr param, int channel, int index, int value)
        {
            List<string> cmds = new List<string>();
            switch (param)
            {
                case Pr.HA:
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E1201002A0001zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110100290001zzzzddddddddddF7");
                    break;
                case Pr.Phantom:
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E1201002A0000zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110100290000zzzzddddddddddF7");
                    break;
                case Pr.MuteMaster:
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101550000zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101550000zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.O1V96V2) cmds.Add("F0431n3E7F015DzzzzddddddddF7");
                    break;
                case Pr.GEQBand:
                    if (Console.type == ConsoleTypes.LS9)
                    {
                        if (channel > 7)
                        {
                            channel = channel - 8;
                            index = index + 31;
                        }
                        cmds.Add("F0431n3E1201007F00" + (index + 9).ToString("X2") + "zzzzddddddddddF7");
                    }
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E1101007E00" + (index + 9).ToString("X2") + "zzzzddddddddddF7");
                    break;
                case Pr.GEQOn:
                case Pr.GEQLink:
                case Pr.GEQLinkLR:
                case Pr.GEQType:
                case Pr.GEQFlat:
                    index = Array.IndexOf(new Pr[] { Pr.GEQOn, Pr.GEQLink, Pr.GEQLinkLR, Pr.GEQType, Pr.GEQFlat }, param);
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E1201007F00" + index.ToString("X2") + "zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E1101007E00" + index.ToString("X2") + "zzzzddddddddddF7");
                    break;
                case Pr.RackType:
                    if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E120101560000zzzzddddddddddF7");
                    if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E110101560000zzzzddddddddddF7");
                    break;
            }
            if (cmds.Count == 0) logDebug("Empty MIDI command for: " + param.ToString());
            sendTemplates(cmds, channel, value);
            return true;
        }

        /// <summary>
        /// Tells the console of an effect parameter: slot `index` of EFX `rack`, addressed by the
        /// slot's MIDI parameter number (pParamIndex) at element 0151. Type, bypass, mix and BPM go
        /// through setParam("EFX.xxx").
        /// </summary>
        public static bool sendParam(EFX.Pr param, int rack, int index, int value)
        {
            List<string> cmds = new List<string>();
            if (param == EFX.Pr.Param)
            {
                string paramIndex = Right(StuffValueStr(EFXData[rack].pParamIndex[index]), 4);
                if (Console.type == ConsoleTypes.LS9) cmds.Add("F0431n3E12010151" + paramIndex + "zzzzddddddddddF7");
                if (Console.type == ConsoleTypes.M7CL) cmds.Add("F0431n3E11010151" + paramIndex + "zzzzddddddddddF7");
            }
            if (cmds.Count == 0) logDebug("Empty MIDI command for: EFX " + param.ToString());
            sendTemplates(cmds, rack, value);
            return true;
        }

        #endregion

        #region Requests

        /// <summary>
        /// The sync queue's request of a channel parameter, through reqParam's templates, whose
        /// names differ: "Input" + Cue, Pair, On, Pan, Phase, Name, HA, Phantom; "InputPatch";
        /// "Fader"; "eq..." for EQ...; Dyn... as they are. A parameter that has no request is
        /// logged and leaves the sync queue.
        /// </summary>
        public static bool reqParam(Channel.Pr param, int index, int channel)
        {
            string name = param.ToString();
            switch (param)
            {
                case Channel.Pr.Fader:
                    break;
                case Channel.Pr.Cue:
                case Channel.Pr.Pair:
                case Channel.Pr.On:
                case Channel.Pr.Pan:
                case Channel.Pr.Phase:
                case Channel.Pr.Name:
                case Channel.Pr.HA:
                case Channel.Pr.Phantom:
                    name = "Input" + name;
                    break;
                case Channel.Pr.PatchIn:
                    name = "InputPatch";
                    break;
                case Channel.Pr.InsertOn:
                case Channel.Pr.DirectOutOn:
                case Channel.Pr.ToStereoOn:
                case Channel.Pr.ToMonoOn:
                    name = name.Substring(0, 1).ToLower() + name.Substring(1);
                    break;
                case Channel.Pr.EQ1HPFOn:
                    name = "eq1HPF";
                    break;
                case Channel.Pr.EQ4LPFOn:
                    name = "eq4LPF";
                    break;
                case Channel.Pr.EQFlatten:
                    name = "";
                    break;
                default:
                    if (name.StartsWith("EQ")) name = "eq" + name.Substring(2);
                    else if (!name.StartsWith("Dyn")) name = "";
                    break;
            }
            if (name == "")
            {
                // Nothing can answer it, so the sync does not wait for it.
                logDebug("No request for " + param.ToString());
                reqQueue.RemoveAll(delegate(reqQueueItem item) { return item.type == reqQueueItem.msgType.Channel && item.channelParam == param; });
                return false;
            }
            return reqParam(name, channel, index);
        }

        /// <summary>
        /// The sync queue's request of an engine parameter; reqParam has templates for these.
        /// </summary>
        public static bool reqParam(Pr param, int index, int channel)
        {
            switch (param)
            {
                case Pr.SceneName:
                case Pr.SceneNum:
                case Pr.MuteMaster:
                case Pr.GEQBand:
                case Pr.SceneDump:
                    return reqParam(param.ToString(), channel, index);
            }
            logDebug("No request for " + param.ToString());
            reqQueue.RemoveAll(delegate(reqQueueItem item) { return item.type == reqQueueItem.msgType.Engine && item.engineParam == param; });
            return false;
        }

        /// <summary>
        /// A request for `count` channels from `channel` on, one per channel, e.g. the meters of
        /// every mix with ("InputMeterRange", chOffsetMix, Console.maxMIX, 127).
        /// </summary>
        public static bool reqParam(string param, int channel, int count, int mix)
        {
            for (int i = channel; i < channel + count; i++) reqParam(param, i, mix);
            return true;
        }

        public static int getParam(int rack, Pr param) { return getParam(rack, param, 0); }

        public static string getParamStr(int rack, Pr param) { return getParamStr(rack, param, 0); }

        #endregion
    }
}
