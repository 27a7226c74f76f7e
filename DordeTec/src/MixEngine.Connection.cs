/*
 * Sets up the console's channel layout, checks license keys, opens the MIDI link and runs the
 * threads and timer that move parameter values between the channel model and the console.
 * setConsoleType fills the Console limits and channel offsets and retypes the shared chData table.
 * connectConsole finds the MIDI devices by name, opens them, starts a one-shot 50 ms heartbeat
 * timer that re-arms itself, and starts the receive and send worker threads once. Byte arrays in
 * inQueue pass through queueRunner as hex strings to processSysEx, while changes given to enQueue
 * go into sendQueue, which sendQueueRunner drains with a pause after each item. The heartbeat
 * pushes pending effect-rack changes, runs the sync and paces sync requests under the reqQueue
 * lock, and first downgrades and then drops the connection as its tick counter grows; both workers
 * sleep on an event and exit once termFlag is signalled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using AirControls;
using mivano;
using ProtoBuf;
using Microsoft.Win32;
using Timer = System.Timers.Timer;
using Sanford.Multimedia.Midi;
using Sanford.Multimedia;

namespace DordeTec
{
    public partial class MixEngine
    {
        #region public static methods

        /// <summary>
        /// Maps a console model string to input, STIN, mix and matrix counts and to the chData
        /// offsets of each block, then retypes every chData entry to match and sends a ConsoleType
        /// notification.
        /// </summary>
        public static void setConsoleType(string consoleType)
        {
            logDebug("Setting ConsoleType: " + consoleType);
            switch (consoleType)
            {
                case "Yamaha LS9-32":
                    // No Change
                    if (Console.type == ConsoleTypes.LS9 && Console.maxInputs == 72) // nothing to do
                    {
                        // When the model already matches, only a MasterSection notification goes
                        // out and the method returns, so the chData reset below is skipped and
                        // channel parameters keep their values.
                        OnAction("MasterSection", 0);
                        return;
                    }
                    // 72-input layout as the loops below build it: inputs 0–63, STIN 64–71, mix
                    // 72–87, matrix 88–95, stereo 96–98, monitor 99.
                    Console.type = ConsoleTypes.LS9;
                    Console.maxInputs = 72;
                    Console.maxSTIN = 8;
                    Console.maxOutSlot = 32;
                    Console.maxMIX = 16;
                    Console.maxMATRIX = 8;
                    chOffsetInput = 0;
                    chOffsetMatrix = 8 + 80;
                    chOffsetMix = 8 + 64;
                    chOffsetStereo = 8 + 64 + 24;
                    chOffsetSTIN = 64;
                    chOffsetMonitor = chOffsetStereo + 3; // 64 + 32 + 3
                    mapInPatch = mapInPatchLS9;
                    mapOutPatch = mapOutPatchLS9;
                    break;
                // Same offsets as the 72-input case; only maxInputs and maxOutSlot differ. With 40
                // inputs and 8 STIN the inputs are 0–31, STIN stays at 64–71, and entries 32–63
                // are left as None.
                case "Yamaha LS9-16":
                    // No Change
                    if (Console.type == ConsoleTypes.LS9 && Console.maxInputs == 40) // nothing to do
                    {
                        OnAction("MasterSection", 0);
                        return;
                    }
                    Console.type = ConsoleTypes.LS9;
                    Console.maxInputs = 40;
                    Console.maxSTIN = 8;
                    Console.maxOutSlot = 16;
                    Console.maxMIX = 16;
                    Console.maxMATRIX = 8;
                    chOffsetInput = 0;
                    chOffsetMatrix = 8 + 80;
                    chOffsetMix = 8 + 64;
                    chOffsetStereo = 8 + 64 + 24;
                    chOffsetSTIN = 64;
                    chOffsetMonitor = chOffsetStereo + 3; // 64 + 32 + 3
                    mapInPatch = mapInPatchLS9;
                    mapOutPatch = mapOutPatchLS9;
                    break;
                case "Yamaha M7CL-32":
                    // The two cases of this type share every offset, so the match test tells them
                    // apart by maxInputs alone (40 here, 56 in the next case).
                    if (Console.type == ConsoleTypes.M7CL && Console.maxInputs == 40) // nothing to do
                    {
                        OnAction("MasterSection", 0);
                        return;
                    }
                    Console.type = ConsoleTypes.M7CL;
                    Console.maxInputs = 40;
                    Console.maxSTIN = 8;
                    Console.maxOutSlot = 48;
                    Console.maxMIX = 16;
                    Console.maxMATRIX = 8;
                    chOffsetInput = 0;
                    // Traced layout: inputs 0–31 (40 − 8), STIN 48–55, mix 56–71, matrix 72–79,
                    // stereo 80–82, monitor 83; entries 32–47 stay None.
                    chOffsetMatrix = 72;
                    chOffsetMix = 56;
                    chOffsetStereo = 80;
                    chOffsetMonitor = 83;
                    chOffsetSTIN = 8 + 40;
                    mapInPatch = mapInPatchM7CL;
                    mapOutPatch = mapOutPatchM7CL;
                    break;
                case "Yamaha M7CL-48":
                    if (Console.type == ConsoleTypes.M7CL && Console.maxInputs == 56) // nothing to do
                    {
                        OnAction("MasterSection", 0);
                        return;
                    }
                    Console.type = ConsoleTypes.M7CL;
                    // With 56 inputs the input range becomes 0–47, which ends right where STIN
                    // starts at 48, so no entries are left None below the mixes.
                    Console.maxInputs = 56;
                    Console.maxSTIN = 8;
                    Console.maxOutSlot = 48;
                    Console.maxMIX = 16;
                    Console.maxMATRIX = 8;
                    chOffsetInput = 0;
                    chOffsetMatrix = 72;
                    chOffsetMix = 56;
                    chOffsetStereo = 80;
                    chOffsetSTIN = 8 + 40;
                    chOffsetMonitor = 83;
                    mapInPatch = mapInPatchM7CL;
                    mapOutPatch = mapOutPatchM7CL;
                    break;
                case "Yamaha 01V96":
                    // These two cases set the same type and the same counts, so the match test
                    // must also compare Console.ver to tell them apart.
                    if (Console.type == ConsoleTypes.O1V96V2 && Console.ver == ConsoleVersions.O1V96V2 && Console.maxInputs == 40) // nothing to do
                    {
                        OnAction("MasterSection", 0);
                        return;
                    }
                    Console.type = ConsoleTypes.O1V96V2;
                    Console.ver = ConsoleVersions.O1V96V2;
                    Console.maxInputs = 40;
                    Console.maxSTIN = 8;
                    Console.maxOutSlot = 16;
                    Console.maxMIX = 8;
                    Console.maxMATRIX = 8;
                    chOffsetInput = 0;
                    // Traced layout: inputs 0–31, STIN 32–39, only 8 mixes at 40–47, matrix 48–55,
                    // stereo 56–58, monitor 59.
                    chOffsetMatrix = 48;
                    chOffsetMix = 40;
                    chOffsetStereo = 56;
                    chOffsetSTIN = 8 + 24;
                    chOffsetMonitor = 59;
                    mapInPatch = mapInPatch01V96;
                    mapOutPatch = mapOutPatch01V96;
                    break;
                case "Yamaha 01V96i":
                    if (Console.type == ConsoleTypes.O1V96V2 && Console.ver == ConsoleVersions.O1V96i && Console.maxInputs == 40) // nothing to do
                    {
                        OnAction("MasterSection", 0);
                        return;
                    }
                    Console.type = ConsoleTypes.O1V96V2;
                    Console.ver = ConsoleVersions.O1V96i;
                    Console.maxInputs = 40;
                    Console.maxSTIN = 8;
                    Console.maxOutSlot = 16;
                    Console.maxMIX = 8;
                    Console.maxMATRIX = 8;
                    chOffsetInput = 0;
                    chOffsetMatrix = 48;
                    chOffsetMix = 40;
                    chOffsetStereo = 56;
                    chOffsetSTIN = 8 + 24;
                    chOffsetMonitor = 59;
                    mapInPatch = mapInPatch01V96;
                    mapOutPatch = mapOutPatch01V96;
                    break;
                // Any unrecognised string gets the 72-input layout, written here as plain numbers.
                // There is no match test, so the table is always rebuilt, and Console.ver keeps
                // its previous value.
                default:
                    Console.type = ConsoleTypes.LS9;
                    Console.maxInputs = 72;
                    Console.maxSTIN = 8;
                    Console.maxOutSlot = 32;
                    Console.maxMIX = 16;
                    Console.maxMATRIX = 8;
                    chOffsetInput = 0;
                    chOffsetMatrix = 88;
                    chOffsetMix = 72;
                    chOffsetStereo = 96;
                    chOffsetSTIN = 64;
                    chOffsetMonitor = 99;
                    mapInPatch = mapInPatchLS9;
                    mapOutPatch = mapOutPatchLS9;
                    break;
            }

            // reset types everywhere
            for (int i = 0; i < chData.Length; i++)
            {
                // Every entry is cleared first so that slots outside the new ranges end up as None
                // with fresh parameters. The highest index the layouts use is 99, so chData must
                // hold at least 100 entries.
                chData[i].channelType = ChannelTypes.None;
                chData[i].initParams();
            }

            // set input channels
            for (int i = chOffsetInput; i < Console.maxInputs - Console.maxSTIN; i++) chData[i].setChannelType(ChannelTypes.Input);

            // set STIN
            for (int i = chOffsetSTIN; i < chOffsetSTIN + Console.maxSTIN; i++) chData[i].setChannelType(ChannelTypes.STIN);

            // set MIX
            for (int i = chOffsetMix; i < chOffsetMix + Console.maxMIX; i++) chData[i].setChannelType(ChannelTypes.Mix);

            // set MATRIX
            for (int i = chOffsetMatrix; i < chOffsetMatrix + Console.maxMATRIX; i++) chData[i].setChannelType(ChannelTypes.Matrix);

            // set STEREO
            // 96, 97, 98
            for (int i = chOffsetStereo; i < chOffsetStereo + 3; i++) chData[i].setChannelType(ChannelTypes.Stereo);

            // set MONITOR
            chData[chOffsetMonitor].setChannelType(ChannelTypes.Monitor);

            // fake the console data to notify any listeners that our channel types updated
            OnAction("ConsoleType", 0);

            logDebug("ConsoleType: " + Console.type.ToString() + ", Ver: " + Console.ver.ToString());
        }

        /// <summary>
        /// An index outside OutPort is ignored without any error. This overload and the bool one
        /// differ only in the type of value passed on to setParam.
        /// </summary>
        public static void setOutPortParam(string source, OutPort.Pr param, int index, int value)
        {
            if (index < 0 || index >= OutPort.Length) return;
            OutPort[index].setParam(source, param, value);
        }

        public static void setOutPortParam(string source, OutPort.Pr param, int index, bool value)
        {
            if (index < 0 || index >= OutPort.Length) return;
            OutPort[index].setParam(source, param, value);
        }

        /// <summary>
        /// Writes num in base 32 with the 32-character alphabet below and returns exactly `digits`
        /// characters, padding with '0' on the left or keeping only the low-order digits when the
        /// number is longer.
        /// </summary>
        private static string base32(ulong num, int digits)
        {
            try
            {
                string allowed = "0123456789AB" + "CDEFGHXJKYMN" + "WPQRZTUV";
                uint dig = 12; // initialize the digit count, in this case for a 64 bit unsigned integer that could need up to 13 digits
                ulong see = 0; // criba, or sieve that contains the remainder of number
                // Digits are filled from the right end of a 13-slot array. A ulong needs at most
                // 13 base-32 digits (64 bits / 5 rounded up), so dig never drops below zero.
                char[] support = new char[dig + 1];
                do
                {
                    // The loop runs at least once, so num = 0 still writes one '0' digit.
                    see = num % 32;		//judge value
                    support[dig] = allowed[(int)see];	//rate from the allowed string
                    num = (num - see) / 32;	//cut downing
                    dig--;
                } while (num > 0);
                // Example for num = 40, digits = 2: 40 % 32 = 8 goes to slot 12, (40 − 8) / 32 = 1
                // goes to slot 11. Trimming the unused '\0' slots leaves "18", padding gives
                // "0018", and the last two characters "18" are returned.
                string resu = new string('0', digits) + new string(support).Trim(new char[] { '\0' });
                string addzero = resu.Substring(resu.Length - digits);
                return addzero;
            }
            catch (Exception)
            {
                // Any exception shows a message box on the calling thread and yields an empty
                // string.
                System.Windows.Forms.MessageBox.Show("Problem in Base10to32()", "Static Error");
            }
            return "";
        }

        /// <summary>
        /// Reverses base32: reads the string most significant digit first and is case-insensitive
        /// because of ToUpper. For example, "18" gives 1 × 32 + 8 = 40. An empty string throws on
        /// the first index, which shows the message box and returns 0.
        /// </summary>
        public static ulong base10(String base32String)
        {
            try
            {
                string allowed = "0123456789AB" + "CDEFGHXJKYMN" + "WPQRZTUV";
                base32String = base32String.ToUpper();
                int i = 0;
                int pos = 0;
                ulong num = 0;
                do
                {
                    pos = (int)allowed.IndexOf(base32String[i]);
                    // The default unchecked arithmetic applies, so more than 64 bits of input wrap
                    // around instead of throwing.
                    num = (num * (ulong)32) + (ulong)(uint)pos;
                    i++;
                } while (i < base32String.Length);
                return num;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Problem in Base10()", "Static Error");
            }
            return 0;
        }

        /// <summary>
        /// Builds the expected key for a name and key fields as "AF" + two digits of
        /// server/version, then four groups of four base-32 digits: the checksum mixed with rand,
        /// the time field, and rand. checkSerialV2 calls it with fields parsed from the key and
        /// compares the result.
        /// </summary>
        private static string genKeyV2(string name, int version, int server, int time, int rand, bool ignoreCase)
        {
            try
            {
                // Only ASCII letters, digits and spaces remain, which keeps every byte below 128
                // when offset1 is indexed by byte value.
                name = System.Text.RegularExpressions.Regex.Replace(name, "[^a-zA-Z0-9 ]", "");
                name = name.Trim();
                if (ignoreCase) name = name.ToUpper();
                // Packs server into bit 4 and version into the low four bits; checkSerialV2
                // unpacks them with & 16 and & 15.
                int serverVersion = (server * 16) + version;
                string tstr = "AF" + base32((ulong)serverVersion, 2) + name + base32((ulong)time, 4);
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(tstr);
                ulong check = 0, tcheck = 0;
                foreach (byte b in bytes)
                {
                    // Each byte's offset1 value is weighted by its 1-based position, so the same
                    // characters in a different order give a different sum.
                    check += (++tcheck) * (ulong)offset1[b];
                }
                // base32(..., 4) keeps only the low four digits (20 bits) of the mixed checksum,
                // time and rand when the key is formatted.
                ulong biCheck = (ulong)rand ^ check;
                string served = "AF" + base32((ulong)serverVersion, 2) + "-" + base32(biCheck, 4) + "-" + base32((ulong)time, 4) + "-" + base32((ulong)rand, 4);
                served = served.ToUpper();
                return served;
            }
            catch (Exception e)
            {
                logError("genKeyV2()", "Math", e.ToString());
            }
            return "";
        }

        /// <summary>
        /// The global setting wins whenever it is non-empty; otherwise the per-install value is
        /// returned. getLicenseUser below follows the same rule.
        /// </summary>
        public static string getLicenseKey()
        {
            if (Properties.Settings.Default.GlobalKey.Length > 0) return Properties.Settings.Default.GlobalKey;
            return Properties.Settings.Default.LicenseKey;
        }

        public static string getLicenseUser()
        {
            if (Properties.Settings.Default.GlobalUser.Length > 0) return Properties.Settings.Default.GlobalUser;
            return Properties.Settings.Default.LicenseUser;
        }

        // Save a new value for a particular app setting with a given key
        public static void updateAppConfig(string key, string value)
        {
            // Opens the executable's own configuration file (ConfigurationUserLevel.None) and
            // takes the applicationSettings section for this settings class.
            var doc = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            var settingsSection = (System.Configuration.ClientSettingsSection)doc.SectionGroups["applicationSettings"].Sections["DordeTec.Properties.Settings"];

            System.Configuration.SettingElement element = settingsSection.Settings.Get(key);
            if (element != null)
            {
                // Setting already exists, remove it so that the new values can replace
                settingsSection.Settings.Remove(element);
                // The value is assigned as inner XML, so it must be valid XML content; plain text
                // without markup characters is stored as it is.
                element.Value.ValueXml.InnerXml = value;
                settingsSection.Settings.Add(element);
            }
            else
            {
                // Create a new element for this setting
                element = new System.Configuration.SettingElement(key, System.Configuration.SettingsSerializeAs.String);
                element.Value = new System.Configuration.SettingValueElement();
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                element.Value.ValueXml = xDoc.CreateElement("value");
                element.Value.ValueXml.InnerXml = value;
                settingsSection.Settings.Add(element);
            }
            // Saves only the changed sections, then refreshes the cached section and reloads
            // Properties.Settings.Default so later reads see the new value.
            doc.Save(System.Configuration.ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection("applicationSettings");
            Properties.Settings.Default.Reload();
        }

        /// <summary>
        /// Non-quiet form: failures and trial status are shown in dialogs.
        /// </summary>
        public static bool checkSerialV2(string name, string key)
        {
            return checkSerialV2(name, key, false);
        }

        /// <summary>
        /// Returns true for a key whose recomputed form matches and that is either a full key or an
        /// unexpired trial, and sets licenseClients as a side effect. Checksum mismatches and
        /// expiry count toward serialRetry.
        /// </summary>
        public static bool checkSerialV2(string name, string key, bool quiet)
        {
            // keyGen zone
            try
            {
                // After 10 counted failures every call returns false without checking the key;
                // nothing in this method lowers serialRetry.
                if (serialRetry >= 10) return false;
                name = name.Trim();
                key = key.Trim().ToUpper();
                // The key alphabet has no O, I, L or S, so these look-alike letters are mapped to
                // the digits the alphabet does contain before comparing.
                key = key.Replace("O", "0");
                key = key.Replace("I", "1");
                key = key.Replace("L", "1");
                key = key.Replace("S", "5");
                // The split yields at most four parts, so any extra dashes stay inside the fourth
                // part; the key then fails the comparison rather than this count check.
                string[] keyParts = key.Split(new char[] { '-' }, 4);
                if (keyParts.Length != 4) return false;

                if (key.Substring(0, 4).ToUpper() == "AF01")
                {
                    if (!quiet) frmConfirm.sayFail("This key is for a previous version\nPlease visit http://www.mixer-remote.example/upgrade for a free exchange!", "Previous Version", hMainWindow);
                    return false;
                }

                // The fields come from the key itself, and the key is accepted only if genKeyV2
                // rebuilds the identical string from them and the name.
                int rand = (int)base10(keyParts[3]);
                int time = (int)base10(keyParts[2]);
                // Example: a server/version value of 18 gives version 18 & 15 = 2 and server (18 &
                // 16) / 16 = 1. A first part shorter than four characters throws here and ends in
                // the catch block.
                int serverVersion = (int)base10(keyParts[0].Substring(2, 2));
                int version = serverVersion & 15;
                int server = (serverVersion & 16) / 16;
                string served = genKeyV2(name, version, server, time, rand, false);
                // A second try uppercases the name, so keys built from either the typed case or
                // the uppercased name are accepted.
                if (served != key) served = genKeyV2(name, version, server, time, rand, true);

                DateTime dtRef;
                TimeSpan ts;
                DateTime dtTrial;
                if (served == key)
                {
                    // An older version number is rejected even when the checksum matches.
                    if (version < 2)
                    {
                        if (!quiet) frmConfirm.sayFail("Sorry, this key is for a previous version\nPlease visit http://www.mixer-remote.example/upgrade for a free exchange!", "Previous Version", hMainWindow);
                        return false;
                    }
                    // The server bit selects between the multi-client and single-client limits.
                    if (server == 1)
                    {
                        licenseClients = 99;
                    }
                    else
                    {
                        licenseClients = 1;
                    }

                    dtRef = new DateTime(2011, 1, 1);
                    // The key's time field counts days from this reference date; ts.Days is the
                    // number of whole days elapsed since then.
                    ts = DateTime.Now - dtRef;
                    if (time == 36500)// Full Feature Mode
                    {
                        return true;
                    }
                    // Once the persisted flag is set, every trial key is refused, including a
                    // different one; only the full-feature value above still passes.
                    if (Properties.Settings.Default.Expired)
                    {
                        if (!quiet) frmConfirm.sayFail("Thanks for trying DordeTec!\nYour trial period has ended.\nPlease visit http://www.mixer-remote.example to purchase", "Trial Ended", hMainWindow);
                        serialRetry++;
                        return false;
                    }
                    // Example: with 400 days elapsed, a time field of 390 has expired, while a
                    // field of 420 passes and reports an expiry 420 days after the reference date.
                    if (time < ts.Days)
                    {
                        if (!quiet) frmConfirm.sayFail("Thanks for trying DordeTec!\nThis trial license key has expired.\nVisit http://www.mixer-remote.example", "Trial Expired", hMainWindow);
                        Properties.Settings.Default.Expired = true;
                        Properties.Settings.Default.Save();
                        serialRetry++;
                        return false;
                    }
                    dtTrial = dtRef.AddDays(time);
                    if (!quiet) frmConfirm.sayOK("This trial expires " + dtTrial.ToShortDateString() + ".\nTo purchase, visit http://www.mixer-remote.example", "Trial Mode", hMainWindow);
                    return true;
                }
                // A key that does not rebuild to the same string counts as one failed attempt.
                serialRetry++;
                return false;
            }
            catch (Exception e)
            {
                // Exceptions are logged and return false without counting toward serialRetry.
                logError("CheckSerial()", "Math", e.ToString());
            }

            return false;
        }

        /// <summary>
        /// Worker entry point. Its state must be a ConnParams; only a result of 1 moves the phase
        /// to PreSync, where the heartbeat picks up the sync, and failure codes leave the phase
        /// unchanged.
        /// </summary>
        public static void doConnect(object state)
        {
            ConnParams cp = (ConnParams)state;
            int response;
            response = connectConsole(cp.inputName, cp.outputName);
            switch (response)
            {
                case 1:
                    connPhase = ConnectionPhase.PreSync;
                    break;
            }
        }

        /// <summary>
        /// Queues a channel parameter for sending and wakes sendQueueRunner. The item records only
        /// which parameter to send; the value is read when it is sent.
        /// </summary>
        public static void enQueue(Channel.Pr newParam, int newChannel, int newIndex)
        {
            lock (sendQueue)
            {
                queueItem item = new queueItem(newParam, newChannel, newIndex);
                // Whether a repeat is dropped depends on how queueItem compares for equality.
                // Because values are read at send time, a dropped repeat still goes out with the
                // latest value.
                if (!sendQueue.Contains(item))
                {
                    sendQueue.Enqueue(new queueItem(newParam, newChannel, newIndex));
                    sendFlag.Set();
                }
            }
        }

        /// <summary>
        /// Engine-parameter form of enQueue, with the same duplicate check and wake-up.
        /// </summary>
        public static void enQueue(Pr newParam, int newChannel, int newIndex)
        {
            lock (sendQueue)
            {
                queueItem item = new queueItem(newParam, newChannel, newIndex);
                if (!sendQueue.Contains(item))
                {
                    sendQueue.Enqueue(new queueItem(newParam, newChannel, newIndex));
                    sendFlag.Set();
                }
            }
        }

        /// <summary>
        /// Receive worker: sleeps until inWait or termFlag is signalled, then drains inQueue one
        /// message at a time. It exits only when termFlag is the handle that fires.
        /// </summary>
        public static void queueRunner(System.Object state)
        {
            byte[] sysEx = null;
            string sysHex = "";
            bool run = false;
            WaitHandle[] handles = new WaitHandle[] { inWait, termFlag };

            while (true)
            {
                // WaitAny returns the lowest signalled index, so when both handles are set,
                // pending input is drained before termFlag is seen on a later wait.
                if (WaitHandle.WaitAny(handles) == 1) break;
                run = true;

                while (run)
                {
                    lock (inQueue)
                    {
                        if (inQueue.Count > 0)
                        {
                            sysEx = inQueue.Dequeue();
                        }
                        else // empty
                        {
                            run = false;
                            // inWait is reset while the lock is held. A producer that adds and
                            // sets the event under the same lock therefore cannot have its signal
                            // cleared between the empty check and the reset.
                            inWait.Reset(); // reset it
                            sysEx = null;
                        }
                    }

                    if (sysEx != null)
                    {
                        sysHex = "";
                        foreach (byte b in sysEx)
                        {
                            // Each byte becomes two uppercase hex digits; for example, bytes F0 43
                            // give "F043".
                            sysHex = sysHex + string.Format("{0:X2}", b);
                        }
                        // Parsing runs outside the lock, so new messages can be queued while one
                        // is processed.
                        processSysEx(sysHex);
                        sysEx = null;
                    }
                }
            }
        }

        /// <summary>
        /// Returns -1 when a device name is empty or not found, -2 when a MIDI device cannot be
        /// created or started, and 1 otherwise. An exception in the connect phase is logged and
        /// returns -2.
        /// </summary>
        public static int connectConsole(string inputName, string outputName)
        {
            // Both IDs stay -1 unless a device with exactly the given name is found.
            int inputID = -1;
            int outputID = -1;

            try
            {
                logDebug("ConnectConsole called...");
                sceneNameQueue.Clear();

                #region Find Device IDs

                if (string.IsNullOrEmpty(inputName) || string.IsNullOrEmpty(outputName)) return -1;

                // An existing connection, good or bad, is closed before new devices are opened.
                if (connStatus == ConnectionStatus.Connected || connStatus == ConnectionStatus.Bad) disconnectConsole();

                for (int i = 0; i < InputDevice.DeviceCount; i++)
                {
                    if (InputDevice.GetDeviceCapabilities(i).name == inputName)
                    {
                        inputID = i;
                        // Setting i to the count ends the loop at the first device whose name
                        // matches.
                        i = InputDevice.DeviceCount;
                    }
                }

                for (int i = 0; i < OutputDeviceBase.DeviceCount; i++)
                {
                    if (OutputDeviceBase.GetDeviceCapabilities(i).name == outputName)
                    {
                        outputID = i;
                        i = OutputDeviceBase.DeviceCount;
                    }
                }

                if (inputID == -1 || outputID == -1) return -1;

                // STEP 1 Init MIDI
                #endregion

                #region Input Device

                try
                {
                    logDebug("Creating InputDevice on " + inputID);
                    // The SysEx and error handlers are attached before recording starts, so no
                    // incoming message arrives without a handler.
                    inDevice = new InputDevice(inputID);
                    logDebug("Device Created.");
                    inDevice.SysExMessageReceived += new EventHandler<SysExMessageEventArgs>(HandleSysExMessageReceived);
                    inDevice.Error += inDevice_Error;
                }
                catch (Exception err)
                {
                    // On failure the handlers are detached and the partly created device is
                    // closed, so a later connect starts from a null inDevice.
                    try
                    {
                        if (inDevice != null)
                        {
                            inDevice.SysExMessageReceived -= HandleSysExMessageReceived;
                            inDevice.Error -= inDevice_Error;
                            inDevice.StopRecording();
                            inDevice.Close();
                            inDevice = null;
                        }
                    }
                    catch (Exception err2)
                    {
                        logDebug("Conn Error: When cleaning up input device:\n" + err2.ToString());
                    }
                    // Both branches return -2; they differ only in the log text.
                    if (err.Message.ToString() == "Undefined external error.")
                    {
                        logDebug("Conn Error: Undefined external error when creating input device:\n" + err.ToString());
                        return -2;
                    }
                    logDebug("Conn Error: When creating input device:\n" + err.ToString());
                    return -2;
                }

                #endregion

                #region Output Device
                try
                {
                    logDebug("Creating OutputDevice on " + outputID);
                    // Only OutputDeviceException is caught here; any other exception reaches the
                    // outer catch, which logs it and returns -2.
                    outDevice = new OutputDevice(outputID);
                    logDebug("Device Created.");
                }
                catch (OutputDeviceException err)
                {
                    try
                    {
                        if (inDevice != null)
                        {
                            inDevice.SysExMessageReceived -= HandleSysExMessageReceived;
                            inDevice.Error -= inDevice_Error;
                            inDevice.StopRecording();
                            inDevice.Close();
                            inDevice = null;
                        }
                        if (outDevice != null)
                        {
                            outDevice.Close();
                            outDevice = null;
                        }
                    }
                    catch (Exception err2)
                    {
                        logDebug("Conn Error: When cleaning up output device:\n" + err2.ToString());
                    }
                    if (err.Message.ToString() == "Undefined external error.")
                    {
                        logDebug("Conn Error: Undefined external error when creating output device:\n" + err.ToString());
                        return -2;
                    }
                    logDebug("Conn Error: When creating output device:\n" + err.ToString());

                    return -2;
                }
                #endregion

                try
                {
                    // Recording starts only after both devices exist; if it fails,
                    // disconnectConsole tears everything down.
                    inDevice.StartRecording();
                }
                catch (Exception err)
                {
                    logDebug("Conn Error: When starting input device stream:\n" + err.ToString());
                    disconnectConsole();
                    return -2;
                }

                // STEP 2 Connect to the console and get initial values

                #region Connect
                updateChannel.Clear();
                // Leftover work from an earlier connection is dropped before the new link starts.
                updateRack.Clear();
                inQueue.Clear();
                sendQueue.Clear();

                // One-shot 50 ms timer: AutoReset is false and the handler re-enables it at its
                // end, so each tick starts only after the previous one has finished.
                heartBeat = new Timer();
                heartBeat.Interval = 50;
                heartBeat.AutoReset = false;
                heartBeat.Elapsed += new ElapsedEventHandler(heartBeat_Elapsed);
                heartBeat.Enabled = true;
                heartBeats = 0;
                connStatus = ConnectionStatus.Connected;

                // The worker threads are created once and are reused across reconnects, because a
                // later connect finds them non-null.
                if (commThread == null)
                {
                    commThread = new Thread(queueRunner);
                    commThread.Start();
                }

                if (sendThread == null)
                {
                    sendThread = new Thread(sendQueueRunner);
                    sendThread.Start();
                }

                GenMessage msg = new GenMessage();
                msg.msgtype = MsgType.MSG_CONSOLE_ONLINE;
                msg.message = "Console connected to server.";
                // Notifies fader-server clients that the console is online.
                faderServer.sendProto("LOGIC", msg);

                dtConnStart = DateTime.Now;

                // Requests StopMeter from the console as the last step of the connect.
                reqParam("StopMeter", 0, 0);
                #endregion
            }
            catch (Exception err)
            {
                logError("Connect()", "UI", err.ToString());
                if (connStatus == ConnectionStatus.Connected) disconnectConsole();
                return -2;
            }

            return 1;
        }

        /// <summary>
        /// Send worker: mirrors queueRunner, draining sendQueue and sending each item's current
        /// value. It pauses after every item and exits when termFlag fires.
        /// </summary>
        public static void sendQueueRunner(System.Object state)
        {
            queueItem item = null;
            bool run = false;
            WaitHandle[] handles = new WaitHandle[] { sendFlag, termFlag };
            while (true)
            {
                if (WaitHandle.WaitAny(handles) == 1) break;
                run = true;
                while (run)
                {
                    lock (sendQueue)
                    {
                        if (sendQueue.Count > 0)
                        {
                            item = sendQueue.Dequeue();
                        }
                        else // empty
                        {
                            run = false;
                            sendFlag.Reset(); // reset it
                            item = null;
                        }
                    }

                    // Items with a negative channel are dropped without a pause. For the others
                    // the value is taken from chData or the engine arrays now, not when the item
                    // was queued.
                    if (item != null && item.channel >= 0)
                    {
                        switch (item.type)
                        {
                            case queueItem.msgType.Channel:
                                if (item.channelParam == Channel.Pr.Name)
                                {
                                    // The name is sent as a string rather than through getParam.
                                    sendParam(item.channelParam, item.channel, item.index, chData[item.channel].name);
                                }
                                else
                                {
                                    sendParam(item.channelParam, item.channel, item.index, chData[item.channel].getParam(item.channelParam, item.index));
                                }
                                break;
                            case queueItem.msgType.Engine:
                                switch (item.engineParam)
                                {
                                    // RackSource and SceneLoad send nothing here but still incur
                                    // the 30 ms pause below.
                                    case MixEngine.Pr.RackSource:
                                        break;
                                    case MixEngine.Pr.SceneLoad:
                                        break;
                                    case MixEngine.Pr.MuteMaster:
                                        sendParam(item.engineParam, item.channel, item.index, (muteGroup[item.channel].muted ? 1 : 0));
                                        break;
                                    case MixEngine.Pr.GEQBand:
                                        sendParam(item.engineParam, item.channel, item.index, GEQData[item.channel]._Band[item.index]);
                                        break;
                                    case MixEngine.Pr.GEQFlat:
                                        // GEQFlat always sends 1 regardless of stored state.
                                        sendParam(item.engineParam, item.channel, item.index, 1);
                                        break;
                                    case MixEngine.Pr.GEQLink:
                                        sendParam(item.engineParam, item.channel, item.index, GEQData[item.channel]._link);
                                        break;
                                    case MixEngine.Pr.GEQLinkLR:
                                        sendParam(item.engineParam, item.channel, item.index, GEQData[item.channel]._linkLR);
                                        break;
                                    case MixEngine.Pr.GEQOn:
                                        sendParam(item.engineParam, item.channel, item.index, GEQData[item.channel]._on);
                                        break;
                                    case MixEngine.Pr.GEQType:
                                        sendParam(item.engineParam, item.channel, item.index, GEQData[item.channel]._type);
                                        break;
                                    case MixEngine.Pr.Phantom:
                                        sendParam(item.engineParam, item.channel, item.index, Phantom[item.channel]);
                                        break;
                                    case MixEngine.Pr.HA:
                                        sendParam(item.engineParam, item.channel, item.index, HA[item.channel]);
                                        break;
                                    case MixEngine.Pr.SceneSave:
                                        setParam("SaveScene", item.channel, sceneData[item.channel].sceneName);
                                        break;
                                    case MixEngine.Pr.SceneDump:
                                        // A scene dump request adds 200 ms on top of the usual
                                        // pause.
                                        reqParam("SceneDump", 0, 0);
                                        Thread.Sleep(200);
                                        break;
                                    case MixEngine.Pr.SceneName:
                                        setParam("SceneName", item.channel, sceneData[item.channel].sceneName);
                                        break;
                                    default:
                                        logDebug("Unknown Engine Param in sendQueue: " + item.engineParam.ToString());
                                        break;
                                }
                                break;
                        }
                        // Paces output: for example, 10 queued items take at least 300 ms to send.
                        Thread.Sleep(30);
                    }
                }
            }
        }

        #endregion

        #region heartBeat_Elapsed
        /// <summary>
        /// Runs every 50 ms while connected. It sends pending rack changes, runs the sync and the
        /// request pacing under the reqQueue lock, updates the health counter, and finally re-arms
        /// its one-shot timer.
        /// </summary>
        private static void heartBeat_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Check Effect/UI Needed Rack Changes
                if (updateRack.Count != 0)
                {
                    // updateRack is copied and cleared before use, so racks marked while this loop
                    // runs wait for the next tick.
                    int[] r = updateRack.ToArray();
                    updateRack.Clear();
                    foreach (int c in r)
                    {
                        EFX.Pr[] paramsRack = EFXData[c].changedParams.ToArray();
                        EFXData[c].changedParams.Clear();

                        int[] indexRack = EFXData[c].changedIndexes.ToArray();
                        EFXData[c].changedIndexes.Clear();

                        foreach (EFX.Pr param in paramsRack)
                        {
                            switch (param)
                            {
                                case EFX.Pr.Type:
                                    setParam("EFX.TYPE", c, EFXData[c]._type);
                                    break;
                                case EFX.Pr.BPM:
                                    setParam("EFX.BPM", c, EFXData[c].bpm);
                                    break;
                                case EFX.Pr.Bypass:
                                    setParam("EFX.BYPASS", c, EFXData[c]._bypass ? 1 : 0);
                                    break;
                                case EFX.Pr.Mix:
                                    setParam("EFX.MIX", c, EFXData[c]._mix);
                                    break;
                                // Each changed parameter index is sent with its current value; the
                                // indexes are kept apart from the parameter kinds.
                                case EFX.Pr.Param:
                                    foreach (int index in indexRack)
                                    {
                                        sendParam(param, c, index, EFXData[c].pValue[index]);
                                    }
                                    break;
                            }
                        }
                    }
                }

                // A connect or the "sync" key leaves the phase at PreSync; the sync runs from here
                lock (reqQueue) syncConsole();

                // Check ReqQueue, under the lock that the MIDI input thread takes to remove an
                // answered request
                lock (reqQueue)
                if (reqQueue.Count > 0)
                {
                    // Ticks are 100 ns, so 20,000,000 is 2 seconds. When two or more requests were
                    // sent within the last 2 s, this tick sends nothing new.
                    bool waitForMe = (reqQueue.FindAll(delegate(reqQueueItem item) { return item.timeSent > DateTime.Now.Ticks - 20000000; }).Count >= 2);
                    if (!waitForMe)
                    {
                        // Dump old sent and log
                        List<reqQueueItem> oldRQI = reqQueue.FindAll(delegate(reqQueueItem item) { return item.sent == true; });
                        // oldRQI is a separate list from FindAll, so removing items from reqQueue
                        // inside this loop is allowed.
                        foreach (reqQueueItem item in oldRQI)
                        {
                            // Stops logging and expiring once a disconnect has happened.
                            if (connStatus == ConnectionStatus.Disconnected) break;
                            switch (item.type)
                            {
                                case reqQueueItem.msgType.Channel:
                                    logDebug("Waiting " + ((DateTime.Now.Ticks - item.timeSent) / 10000000).ToString() + " seconds for " + item.channelParam + " for channel " + item.channel);
                                    break;
                                case reqQueueItem.msgType.Engine:
                                    logDebug("Waiting " + ((DateTime.Now.Ticks - item.timeSent) / 10000000).ToString() + " seconds for " + item.engineParam + " for engine " + item.channel);
                                    break;
                            }
                            // time out after 5s
                            if (item.timeSent < DateTime.Now.Ticks - 50000000)
                            {
                                switch (item.type)
                                {
                                    case reqQueueItem.msgType.Channel:
                                        logDebug("GIVING UP ON " + item.channelParam + " for channel " + item.channel);
                                        logError("Sync", "Sync", "I'm missing parameters from the sync (" + item.channelParam + "). Check communication and try again.");
                                        break;
                                    case reqQueueItem.msgType.Engine:
                                        logDebug("GIVING UP ON " + item.engineParam + " for engine " + item.channel);
                                        logError("Sync", "Sync", "I'm missing parameters from the sync (" + item.engineParam + "). Check communication and try again.");
                                        break;
                                }
                                // After 5 s (50,000,000 ticks) the request is dropped and reported
                                // as missing; it is not sent again.
                                reqQueue.Remove(item);
                            }
                        }
                        // At most one unsent request goes out per tick, so with the 2 s cap no
                        // more than two are outstanding within that window.
                        reqQueueItem reqItem = reqQueue.Find(delegate(reqQueueItem item) { return item.sent == false; });
                        if (reqItem != null) // still stuff missing, so request another
                        {
                            switch (reqItem.type)
                            {
                                case reqQueueItem.msgType.Channel:
                                    logDebug("Sync Channel " + reqItem.channelParam + "...");
                                    newMessage("Sync " + reqItem.channelParam.ToString(), 0);
                                    reqParam(reqItem.channelParam, reqItem.index, reqItem.channel);
                                    // Marking the item sent and stamping the time is what lets the
                                    // cap and the timeout above act on it.
                                    reqItem.sent = true;
                                    reqItem.timeSent = DateTime.Now.Ticks;
                                    break;
                                case reqQueueItem.msgType.Engine:
                                    logDebug("Sync Engine " + reqItem.engineParam + "...");
                                    newMessage("Sync " + reqItem.engineParam.ToString(), 0);
                                    reqParam(reqItem.engineParam, reqItem.index, reqItem.channel);
                                    reqItem.sent = true;
                                    reqItem.timeSent = DateTime.Now.Ticks;
                                    break;
                            }
                        }
                    }
                }

                // Increment HeartBeat
                heartBeats++;
                // 120 ticks × 50 ms = 6 s marks the link Bad. The counter is cleared only by the
                // lost branch here and by connectConsole.
                if (heartBeats > (120) && connStatus == ConnectionStatus.Connected) //6 seconds
                {
                    connStatus = ConnectionStatus.Bad;
                    newMessage("Connection Bad...", -97);
                    logDebug("Connection Bad due to " + heartBeats + " heartbeats missed");
                }
                else if (heartBeats > (300) && connStatus == ConnectionStatus.Bad) // 15 seconds
                {
                    // Past 300 ticks (15 s) in the Bad state the console is disconnected and the
                    // counter starts again from 0.
                    newMessage("Connection Lost!", -99);
                    logDebug("Connection Lost due to " + heartBeats + " heartbeats missed");
                    heartBeats = 0;
                    disconnectConsole();
                }

                // The timer is re-armed only while heartBeat is non-null, so a timer set to null
                // stops the ticks.
                if (heartBeat != null)
                {
                    heartBeat.Interval = 50;
                    if (!heartBeat.Enabled)
                    {
                        heartBeat.Enabled = true;
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are only logged and the timer is re-enabled, so one failing tick does not
                // stop the heartbeat.
                logDebug(err.Message);
                if (heartBeat != null) heartBeat.Enabled = true;
            }
        }
        #endregion
    }
}
