/*
 * Rebuilds a multi-part bulk scene dump that arrives as hex text and turns it into mixer
 * parameters. processDumpLS9 is called once per incoming message: it reads a part number from the
 * text and keeps parts 0 to 3 in the shared static dumpData string. Any later part completes the
 * text, which UnStuffDumpLS9 turns into bytes; those bytes are written to Scene.dat and then read
 * at fixed offsets. A byte at offset 0x11 picks one of two layouts, each feeding chData, EFXData,
 * muteGroup and chGroup[0] through setParam calls tagged "LOGIC". connPhase is Syncing while
 * parsing and PostSync afterwards.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using ProtoBuf;

namespace DordeTec
{
    public partial class MixEngine
    {
        // Process dump message from LS9
        private static bool processDumpLS9(string hex)
        {
            // Part number of this message. If Console.type is neither of the two console types
            // tested below, it stays 0, so the message is handled as the first part and replaces
            // whatever dumpData held.
            int mess = 0;
            if (Console.type == ConsoleTypes.LS9)
            {
                // Reads the two characters at index 36 of the hex text with int.Parse, so they are
                // taken as a decimal number: "03" gives part 3. Text that is not decimal digits
                // makes int.Parse throw, and a string shorter than 38 characters makes Substring
                // throw; neither is caught here.
                mess = int.Parse(hex.Substring(36, 2));
            }
            else if (Console.type == ConsoleTypes.M7CL)
            {
                // Same as above, but this console type carries the part number two characters
                // starting at index 22, so the hex text must be at least 24 characters long.
                mess = int.Parse(hex.Substring(22, 2));
            }
            // Reports the part number as progress before any buffering, so even parts that only
            // get appended produce an update.
            pushHubUpdateS("Bulk " + mess, 0);

            // Part 0 starts a new dump: it replaces dumpData rather than appending, which drops
            // any half-collected dump left over from an earlier, interrupted transfer.
            if (mess == 0)
            {
                dumpData = hex;
                return true;
            }
            else if (mess < 4)
            {
                // Parts 1, 2 and 3 are appended in arrival order; no check is made that they
                // arrive in sequence or that part 0 came first. Returning true here only means the
                // part was buffered, not that anything was parsed.
                dumpData += hex;
                return true;
            }
            // Any part number of 4 or more, or a negative one, is taken as the last piece. It is
            // appended, so a normal dump joins five parts (0, 1, 2, 3 and this one) before
            // processing starts.
            dumpData += hex;
            // Lets the Windows Forms message loop handle pending messages before the long parse
            // below, which runs synchronously on the calling thread.
            System.Windows.Forms.Application.DoEvents();
            // The current phase is kept so that a failed unstuff can put it back. On success the
            // phase is not restored; it is set to PostSync at the end instead.
            ConnectionPhase prevPhase = connPhase;
            connPhase = ConnectionPhase.Syncing;
            logDebug("=== Begin processing dump ===");
            // unstuff bytes
            logDebug("Unstuff bytes");
            // Converts the joined hex text into the dump's bytes. A null result is the only
            // failure signal this method checks; dumpData is not cleared here, and the next part 0
            // replaces it.
            byte[] buff = UnStuffDumpLS9(dumpData);
            
            // Save to disk
            if (buff != null)
            {
                // Saving the file is kept apart from parsing: any exception while creating the
                // folder or writing is logged and swallowed, so a disk problem never stops the
                // scene from being applied.
                try
                {
                    // The target folder is the per-user application-data folder plus a DordeTec
                    // subfolder, which is created on first use.
                    String filename = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    filename += @"\DordeTec";
                    if (!Directory.Exists(filename))
                    {
                        Directory.CreateDirectory(filename);
                    }
                    // FileMode.Create truncates an existing Scene.dat, so the file always holds
                    // only the most recent successfully unstuffed dump, byte for byte as returned
                    // by UnStuffDumpLS9.
                    BinaryWriter binW = new BinaryWriter(File.Open(filename + @"\Scene.dat", FileMode.Create));
                    binW.Write(buff);
                    binW.Close();
                }
                catch (Exception Ex)
                {
                    // The full exception text, with its stack trace, goes to the error log;
                    // execution then continues with parsing.
                    logError("ProcessDump()", "InEvent", Ex.ToString());
                }
            }

            // Checked after the save block so that a null buffer simply skips the save and then
            // ends here with false.
            if (buff == null)
            {
                logError("ProcessDump()", "InEvent", "Dump could not be unstuffed");
                // Puts the phase back to what it was before Syncing, so a failed dump leaves the
                // connection in its previous phase.
                connPhase = prevPhase;
                return false;
            }

            // *** Set scene info
            logDebug("Set scene name");
            // The scene name is the first 16 bytes, read as ASCII. Trim('\0') removes only leading
            // and trailing NUL padding, so a name shorter than 16 characters comes out without
            // padding. From here on every read indexes buff directly, so a buffer too short for an
            // offset makes the indexer throw IndexOutOfRangeException out of this method.
            string sn = System.Text.Encoding.ASCII.GetString(buff, 0, 16);
            Console.sceneName = sn.Trim('\0');
            // Stores the name under the current scene number held in Console.sceneNum; the dump
            // itself does not supply that number.
            setParam("LOGIC", Console.sceneNum, Pr.SceneName, 0, Console.sceneName);
            int val = 0;
            // The dump format is indicated by a 0 or 1 at this offset
            int dumptype = buff[0x0011];
            // Layout selector. Value 0 takes the first branch and 1 takes the second; any other
            // value parses nothing, yet the method still reports "Sync Complete", moves to
            // PostSync and returns true.
            if (dumptype == 0)
            {
                // All reads below follow a few patterns. An on/off flag for item n sits at bit n %
                // 8 of byte base + n / 8; for example, channel 13 uses byte base + 1 with mask 2^5
                // = 32. A one-byte value sits at base + n, and a two-byte value sits big-endian at
                // base + 2n and base + 2n + 1. With 72 channels, every channel bitfield is 9 bytes
                // long.
                logDebug("Looks like an LS9 older than v1.30");
                // **** parse the dump and set parameters ****
                // Channel chData
                for (int ch = 0; ch < 72; ch++)
                {
                    // channel on
                    chData[ch].setParam("LOGIC", Channel.Pr.On, 0, (buff[0x5b5 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // channel pan
                    chData[ch].setParam("LOGIC", Channel.Pr.Pan, 0, (SByte)buff[0x606 + ch]);

                    // channel phantom
                    setParam("LOGIC", ch, Pr.Phantom, 0, (buff[0x02e3 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? 1 : 0);

                    // channel phase
                    chData[ch].setParam("LOGIC", Channel.Pr.Phase, 0, (buff[0x5ac + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? 1 : 0);
                    
                    // channel patch-in
                    chData[ch].setParam("LOGIC", Channel.Pr.PatchIn, 0, (int)buff[0x3ee9 + ch]);

                    // channel insert-on
                    chData[ch].setParam("LOGIC", Channel.Pr.InsertOn, 0, (buff[0x04b8 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // channel direct out-on
                    chData[ch].setParam("LOGIC", Channel.Pr.DirectOutOn, 0, (buff[0x04ca + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // channel to stereo on
                    chData[ch].setParam("LOGIC", Channel.Pr.ToStereoOn, 0, (buff[0x1a45 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // channel to mono on
                    chData[ch].setParam("LOGIC", Channel.Pr.ToMonoOn, 0, (buff[0x1a4e + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // dyn0 on
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0On, 0, (buff[0x07c9 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // dyn0 type
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Type, 0, (int)buff[0x07d2 + ch]);

                    // dyn0 attack
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Attack, 0, (int)buff[0x0955 + ch]);
                    
                    // dyn0 range
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Range, 0, (int)(sbyte)buff[0x099d + ch]);

                    // dyn0 hold
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Hold, 0, (int)buff[0x09e5 + ch]);

                    // dyn0 decay
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Decay, 0, (int)buff[0x0a2d + ch]);

                    // dyn0 ratio
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Ratio, 0, (int)buff[0x0a75 + ch]);

                    // dyn0 gain
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Gain, 0, (int)buff[0x0abd + ch]);
                    
                    // dyn0 knee
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Knee, 0, (int)buff[0x0b05 + ch]);

                    // dyn0 threshold
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Threshold, 0, (Int16)(buff[0x0b4e + ch * 2] * 256 + buff[0x0b4f + ch * 2]));

                    // dyn1 on
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1On, 0, (buff[0x0c2f + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // dyn1 type
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)buff[0x0c38 + ch]);

                    // dyn1 attack
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)buff[0x0dbb + ch]);

                    // dyn1 release
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)buff[0x0e93 + ch]);

                    // dyn1 ratio
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)buff[0x0edb + ch]);

                    // dyn1 gain
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)buff[0x0f23 + ch]);

                    // dyn1 knee
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)buff[0x0f6b + ch]);

                    // dyn1 threshold
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (Int16)(buff[0x0fb4 + ch * 2] * 256 + buff[0x0fb5 + ch * 2]));

                    // EQ on/type
                    chData[ch].setParam("LOGIC", Channel.Pr.EQType, 0, (buff[0x10e6 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? 1 : 0);
                    // Worked example of the flag pattern: for channel 20, 20 / 8 = 2 and 20 % 8 =
                    // 4, so the flag is bit 4 (mask 16) of byte 0x10ef + 2 = 0x10f1. Math.Pow
                    // returns a double, but powers of two from 1 to 128 convert to Int32 exactly.
                    chData[ch].setParam("LOGIC", Channel.Pr.EQOn, 0, (buff[0x10ef + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // EQ attenuation/threshold
                    chData[ch].setParam("LOGIC", Channel.Pr.EQAtt, 0, (Int16)(buff[0x06e8 + ch * 2] * 256 + buff[0x06e9 + ch * 2]));

                    // EQ HPF on/freq
                    chData[ch].setParam("LOGIC", Channel.Pr.EQHPFOn, 0, (buff[0x108c + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);
                    // The HPF frequency is a single unsigned byte per channel, passed through as a
                    // raw index from 0 to 255 with no conversion to hertz.
                    chData[ch].setParam("LOGIC", Channel.Pr.EQHPFFreq, 0, (int)buff[0x1095 + ch]);
                    
                    // EQ1 type
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)buff[0x10f8 + ch]);

                    // EQ4 type
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)buff[0x1140 + ch]);

                    // EQ4 LPF On
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, (buff[0x1191 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // EQ1 Q
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)buff[0x11a3 + ch]);

                    // EQ2 Q
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)buff[0x12cd + ch]);

                    // EQ3 Q
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)buff[0x13f7 + ch]);

                    // EQ4 Q
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)buff[0x1521 + ch]);

                    // EQ1 F
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)buff[0x11eb + ch]);

                    // EQ2 F
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)buff[0x1315 + ch]);

                    // EQ3 F
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)buff[0x143f + ch]);
                    
                    // EQ4 F
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)buff[0x1569 + ch]);

                    // EQ1 G
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ1G, 0, (Int16)(buff[0x1234 + ch * 2] * 256 + buff[0x1235 + ch * 2]));

                    // EQ2 G
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ2G, 0, (Int16)(buff[0x135e + ch * 2] * 256 + buff[0x135f + ch * 2]));

                    // EQ3 G
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ3G, 0, (Int16)(buff[0x1488 + ch * 2] * 256 + buff[0x1489 + ch * 2]));

                    // EQ4 G
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ4G, 0, (Int16)(buff[0x15b2 + ch * 2] * 256 + buff[0x15b3 + ch * 2]));
                    
                    // Fader level
                    val = buff[0x064e + ch * 2] * 256 + buff[0x064f + ch * 2];
                    // Fader levels are not cast to Int16, so they stay unsigned from 0 to 65535.
                    // Bytes 0x03 and 0xFF give 3 * 256 + 255 = 1023. EQ gains and thresholds above
                    // are cast to Int16 and so can be negative: 0xFF, 0xEC gives 65516, which
                    // wraps to -20.
                    chData[ch].setParam("LOGIC", Channel.Pr.Fader, 0, val);

                    // Channel name
                    chData[ch].setParam("LOGIC", Channel.Pr.Name, 0, (System.Text.Encoding.ASCII.GetString(buff, 0x3fb4 + ch * 4, 4) + System.Text.Encoding.ASCII.GetString(buff, 0x40d4 + ch * 4, 2)).Trim('\0'));

                    // **** parse the MixToBus levels ****
                    for (int bus = 0; bus < 16; bus++)
                    {
                        // channel send to mix on
                        chData[ch].setParam("LOGIC", Channel.Pr.SendToMixOn, bus, (buff[0x1a72 + bus * 162 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? 1 : 0);

                        // channel send to mix pre
                        chData[ch].setParam("LOGIC", Channel.Pr.SendToMixPre, bus, (buff[0x1a7b + bus * 162 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? 1 : 0);

                        // channel send to mix level
                        val = buff[0x1a84 + bus * 162 + ch * 2] * 256 + buff[0x1a85 + bus * 162 + ch * 2];
                        // Each bus owns a 162-byte block: 9 bytes of on flags and 9 bytes of pre
                        // flags (72 bits each), then 72 two-byte levels (144 bytes), and 9 + 9 +
                        // 144 = 162. For bus 2 and channel 5, the level sits at 0x1a84 + 324 + 10
                        // and the byte after it.
                        chData[ch].setParam("LOGIC", Channel.Pr.SendToMix, bus, val);

                        // channel send to mix pan
                        if (bus % 2 == 0)
                        {
                            // Send pan is read only for even bus numbers and stored under that
                            // even index; the 8 pan tables are 72 bytes apart, so bus 4 and
                            // channel 3 read 0x2492 + 3 + 2 * 72. The pan byte is read as signed,
                            // so 0xF6 becomes -10.
                            chData[ch].setParam("LOGIC", Channel.Pr.SendToMixPan, bus, (sbyte)buff[0x2492 + ch + bus / 2 * 72]);
                        }                        
                    }

                    // **** Channel DCA groups
                    chData[ch].setParam("LOGIC", Channel.Pr.Group, 0, (int)buff[0x3e66 + ch]);

                    // **** Parse the channel mute groups
                    for (int mg = 0; mg < 8; mg++)
                    {
                        // The 8 mute-group membership bitfields for input channels are 9 bytes
                        // apart, because each holds one bit for each of the 72 channels. Group 2
                        // and channel 70 test bit 6 of byte 0x19b5 + 18 + 8.
                        if ((buff[0x19b5 + 9 * mg + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0)
                        {
                            // Membership is written as 1 or 0 for every group on each pass, so a
                            // channel removed from a group in the scene is cleared here as well.
                            chData[ch].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 1);
                        }
                        else
                        {
                            chData[ch].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 0);
                        }
                    }

                    // **** Relative Fader level
                    val = buff[0x3da0 + ch * 2] * 256 + buff[0x3da1 + ch * 2];
                    // The relative fader is another unsigned big-endian 16-bit value from its own
                    // table, with two bytes per channel.
                    chData[ch].setParam("LOGIC", Channel.Pr.RelativeFader, 0, val);

                    // **** Relative Head Amp
                    chData[ch].setParam("CONSOLE", Channel.Pr.RelativeHA, 0, chData[ch].getParam(Channel.Pr.HA));
                }

                // **** Ext In/Out and Ghost Analog ins
                for (int ch = 0; ch < 32; ch++)
                {
                    // Head-amp values for the first 32 inputs take one byte each. The call goes to
                    // the engine-level setParam with the input index, not to chData.
                    setParam("LOGIC", ch, Pr.HA, 0, (int)buff[0x02ec + ch]);
                    // Indices 32 to 63 read a table arranged in columns: offset ch / 8 + (ch % 8)
                    // * 4. For ch = 9 this gives 1 + 4 = 5; as ch runs from 0 to 31, the offsets
                    // cover 0 to 31 exactly once.
                    setParam("LOGIC", ch + 32, Pr.HA, 0, (int)buff[0x43e4 + ch / 8 + (ch % 8) * 4]);
                }

                // **** Parse Mix Busses
                for (int mix = 0; mix < Console.maxMIX; mix++)
                {
                    // Mix buses sit in chData from chOffsetMix onward, and Console.maxMIX sets how
                    // many are read. The bus-type byte is read as signed.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.BusType, 0, (SByte)buff[0x026d + mix]);

                    // Pair and PanLink are one bit per bus. With two bytes at 0x0269, bit fields
                    // like these hold up to 16 buses; mix / 8 picks the byte.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Pair, 0, (buff[0x0269 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.PanLink, 0, (buff[0x027d + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    // bus fader level
                    val = buff[0x2d8c + mix * 2] * 256 + buff[0x2d8d + mix * 2];
                    // Unsigned 16-bit bus fader level, read big-endian with two bytes per bus and
                    // no sign conversion.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Fader, 0, val);

                    // constants.on
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.On, 0, (buff[0x2d7a + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    // constants.pan
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Pan, 0, (sbyte)buff[0x3174 + mix]);

                    // constants.balance
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Balance, 0, ((mix % 2 == 0) ? -1 : 1) * (sbyte)buff[0x2d7c + mix]);

                    // constants.toStereo.on
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.ToStereoOn, 0, (buff[0x3170 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    // constants.toMono.on
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.ToMonoOn, 0, (buff[0x3184 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    // dyn1 on
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1On, 0, (buff[0x2de0 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    // dyn1 tyoe
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)buff[0x2de2 + mix]);

                    // dyn1 attack
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)buff[0x2e38 + mix]);

                    // dyn1 release
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)buff[0x2e68 + mix]);

                    // dyn1 ratio
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)buff[0x2e78 + mix]);

                    // dyn1 gain
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)buff[0x2e88 + mix]);

                    // dyn1 knee
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)buff[0x2e98 + mix]);

                    // dyn1 threshold
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (Int16)(buff[0x2ea8 + mix * 2] * 256 + buff[0x2ea9 + mix * 2]));

                    // Output EQ stuff on/type/att.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQType, 0, (buff[0x2eda + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? 1 : 0);
                    // Here the flag goes in as a plain bool comparison rather than the ternary
                    // used for channels; both give true or false.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQOn, 0, (buff[0x2edc + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0);
                    // EQ attenuation is cast to Int16, so a raw value of 0xFF, 0xF6 becomes -10
                    // rather than 65526.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQAtt, 0, (Int16)(buff[0x2dae + mix * 2] * 256 + buff[0x2daf + mix * 2]));
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)buff[0x2ede + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)buff[0x2eee + mix]);
                    // The bus EQ has an EQ1HPFOn flag and no HPF frequency value, unlike input
                    // channels, which set EQHPFOn and EQHPFFreq.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1HPFOn, 0, (buff[0x2efe + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, (buff[0x2f00 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)buff[0x2f04 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)buff[0x2f46 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)buff[0x2f88 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)buff[0x2fca + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)buff[0x2f14 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)buff[0x2f56 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)buff[0x2f98 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)buff[0x2fda + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1G, 0, (Int16)(buff[0x2f24 + mix * 2] * 256 + buff[0x2f25 + mix * 2]));
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ2G, 0, (Int16)(buff[0x2f66 + mix * 2] * 256 + buff[0x2f67 + mix * 2]));
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ3G, 0, (Int16)(buff[0x2fa8 + mix * 2] * 256 + buff[0x2fa9 + mix * 2]));
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4G, 0, (Int16)(buff[0x2fea + mix * 2] * 256 + buff[0x2feb + mix * 2]));

                    // Mix Busses to Matrices  on/pre/level/pan
                    for (int mtx = 0; mtx < 8; mtx++)
                    {
                        // Each matrix has a 36-byte send block: 2 bytes of on flags, 2 bytes of
                        // pre flags (16 bus bits each) and 16 two-byte levels. Matrix 3 and bus 10
                        // read the on flag from bit 2 of byte 0x3010 + 108 + 1.
                        chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrixOn, mtx, (buff[0x3010 + mtx * 36 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? 1 : 0);
                        chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrixPre, mtx, (buff[0x3012 + mtx * 36 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? 1 : 0);
                        // Unsigned big-endian send level at 0x3014 + 36 * mtx + 2 * mix; for
                        // matrix 1 and bus 0 this is 0x3038 and 0x3039.
                        val = buff[0x3014 + mtx * 36 + mix * 2] * 256 + buff[0x3015 + mtx * 36 + mix * 2];
                        chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrix, mtx, val);
                        // As with channel sends, pan exists only for even matrices; the 16-byte
                        // pan tables are indexed by mtx / 2, so matrices 2 and 3 would both map to
                        // the table at 0x3130 + 16.
                        if (mtx % 2 == 0)
                        {
                            chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrixPan, mtx, (sbyte)buff[0x3130 + mix + mtx / 2 * 16]);
                        }
                    }

                    // *** parse the mix bus names
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Name, 0, (System.Text.Encoding.ASCII.GetString(buff, 0x42c8 + mix * 4, 4) + System.Text.Encoding.ASCII.GetString(buff, 0x4308 + mix * 4, 2)).Trim('\0'));

                    // *** Parse the mix bus mute groups
                    for (int mg = 0; mg < 8; mg++)
                    {
                        // Bus mute-group bitfields are 2 bytes apart, enough for 16 bus bits per
                        // group; group 5 and bus 9 test bit 1 of byte 0x3186 + 10 + 1.
                        if ((buff[0x3186 + 2 * mg + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0)
                        {
                            chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 1);
                        }
                        else
                        {
                            chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 0);
                        }
                    }
                }

                // **** Parse Matrix Busses
                for (int mtx = 0; mtx < Console.maxMATRIX; mtx++)
                {
                    // Matrix entries sit from chOffsetMatrix onward, and Console.maxMATRIX sets
                    // how many are read. Matrix pair flags start at 0x027f, just after the bus
                    // PanLink bits.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Pair, 0, (buff[0x027f + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0 ? true : false);

                    // Matrix fader level
                    val = buff[0x31d4 + mtx * 2] * 256 + buff[0x31d5 + mtx * 2];
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Fader, 0, val);

                    // Matrix on
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.On, 0, (buff[0x31ca + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0 ? true : false);

                    // Matrix balance
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Balance, 0, ((mtx % 2 == 0) ? -1 : 1) * (sbyte)buff[0x31cc + mtx]);

                    // Matrix names come from the 4-byte table at 0x4348 and the 2-byte table at
                    // 0x4368, again trimmed of NUL only at the ends.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Name, 0, (Encoding.ASCII.GetString(buff, 0x4348 + mtx * 4, 4) + Encoding.ASCII.GetString(buff, 0x4368 + mtx * 4, 2)).Trim('\0'));

                    // Matrix ducker stuff - on/type/attack.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1On, 0, (buff[0x31ff + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0 ? true : false);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)buff[0x3200 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)buff[0x322b + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)buff[0x3243 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)buff[0x324b + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)buff[0x3253 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)buff[0x325b + mtx]);
                    // Matrix dynamics cover Dyn1 only, with the same mix of one-byte values and a
                    // signed 16-bit threshold as on the buses.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (Int16)(buff[0x3264 + mtx * 2] * 256 + buff[0x3265 + mtx * 2]));

                    // equalizer stuff - type/on/att.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQType, 0, (buff[0x327d + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0 ? 1 : 0);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQOn, 0, (buff[0x327e + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQAtt, 0, (Int16)(buff[0x31e6 + mtx * 2] * 256 + buff[0x31e7 + mtx * 2]));
                    // Eq setttings - eqType/eqHpf/eqLpf/q/f/g.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)buff[0x327f + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)buff[0x3287 + mtx]);
                    // Matrix EQ4LPFOn reads 0x3290 and EQ1HPFOn reads 0x328f; the two calls run in
                    // the reverse order of their offsets.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, (buff[0x3290 + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1HPFOn, 0, (buff[0x328f + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)buff[0x3292 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)buff[0x32b3 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)buff[0x32d5 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)buff[0x32f7 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)buff[0x329a + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)buff[0x32bb + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)buff[0x32dd + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)buff[0x32ff + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1G, 0, (Int16)(buff[0x32a2 + mtx * 2] * 256 + buff[0x32a3 + mtx * 2]));
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ2G, 0, (Int16)(buff[0x32c4 + mtx * 2] * 256 + buff[0x32c5 + mtx * 2]));
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ3G, 0, (Int16)(buff[0x32e6 + mtx * 2] * 256 + buff[0x32e7 + mtx * 2]));
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4G, 0, (Int16)(buff[0x3308 + mtx * 2] * 256 + buff[0x3309 + mtx * 2]));

                    // *** Parse the matrix mute groups
                    for (int mg = 0; mg < 8; mg++)
                    {
                        // Matrix mute-group bitfields are 1 byte apart, so each group holds 8
                        // matrix bits, and mtx / 8 stays 0 while there are 8 or fewer matrices.
                        if ((buff[0x3318 + mg + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0)
                        {
                            chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 1);
                        }
                        else
                        {
                            chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 0);
                        }
                    }
                }

                // **** Parse StereoChannels
                for (int st = 0; st < 3; st++)
                {
                    // stereo fader level
                    val = buff[0x333c + st * 2] * 256 + buff[0x333d + st * 2];
                    // Three stereo-type channels are read, starting at chOffsetStereo. Since st <
                    // 8, every st / 8 below is 0, so all their flags for one field share a single
                    // byte.
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Fader, 0, val);
                    // The relative fader for the three stereo channels comes from 0x3e60, close to
                    // the channel DCA-group bytes at 0x3e66 used above.
                    val = buff[0x3e60 + st * 2] * 256 + buff[0x3e61 + st * 2];
                    chData[chOffsetStereo + st].setParam("LOGIC", Channel.Pr.RelativeFader, 0, val);

                    // Stereo on
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.On, 0, (buff[0x3338 + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? true : false);

                    // channel name
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Name, 0, (Encoding.ASCII.GetString(buff, 0x4388 + st * 4, 4) + Encoding.ASCII.GetString(buff, 0x4394 + st * 4, 2)).Trim('\0'));

                    // EQ/Dyn stuff
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1On, 0, (buff[0x334e + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? true : false);
                    // Dynamics bytes for the three stereo channels are packed 3 apart (0x334f,
                    // 0x3352, ...) for single values and 6 bytes for the two-byte threshold.
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)buff[0x334f + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)buff[0x3361 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)buff[0x336a + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)buff[0x336d + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)buff[0x3370 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)buff[0x3373 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (Int16)(buff[0x3376 + st * 2] * 256 + buff[0x3377 + st * 2]));

                    // Worked flag read for st = 2: the EQ type is bit 2 (mask 4) of byte 0x3380,
                    // giving 1 when set and 0 otherwise.
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQType, 0, (buff[0x3380 + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? 1 : 0);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQOn, 0, (buff[0x3381 + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? true : false);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQAtt, 0, (Int16)(buff[0x3344 + st * 2] * 256 + buff[0x3345 + st * 2]));
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)buff[0x3382 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)buff[0x3385 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1HPFOn, 0, (buff[0x3388 + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? true : false);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, (buff[0x3389 + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? true : false);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)buff[0x338b + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)buff[0x3399 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)buff[0x33a7 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)buff[0x33b5 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)buff[0x338e + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)buff[0x339c + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)buff[0x33aa + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)buff[0x33b8 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1G, 0, (Int16)(buff[0x3392 + st * 2] * 256 + buff[0x3393 + st * 2]));
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ2G, 0, (Int16)(buff[0x33a0 + st * 2] * 256 + buff[0x33a1 + st * 2]));
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ3G, 0, (Int16)(buff[0x33ae + st * 2] * 256 + buff[0x33af + st * 2]));
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4G, 0, (Int16)(buff[0x33bc + st * 2] * 256 + buff[0x33bd + st * 2]));
                    
                    // Stereo mute groups use one byte per group from 0x3412, bits 0 to 2 for the
                    // three stereo channels.
                    for (int mg = 0; mg < 8; mg++)
                    {
                        if ((buff[0x3412 + mg + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0)
                        {
                            chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 1);
                        }
                        else
                        {
                            chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 0);
                        }
                    }
                } // end for via StereoChannels
                
                // **** Parse Racks
                for (int r = 0; r < 8; r++)
                {
                    // Eight rack slots are read, and each pass also fills a second slot at index r
                    // + 8; only the first eight get a RackType.
                    setParam("LOGIC", r, Pr.RackType, 0, (int)buff[0x34b4 + r]);

                    // GEQ on flags for the first bank come from byte 0x34cd and those for slots 8
                    // to 15 from the next byte; r / 8 is always 0 here.
                    setParam("LOGIC", r, Pr.GEQOn, 0, (buff[0x34cd + r / 8] & (Int32)Math.Pow(2, r % 8)) > 0 ? 1 : 0);
                    setParam("LOGIC", r + 8, Pr.GEQOn, 0, (buff[0x34ce + r / 8] & (Int32)Math.Pow(2, r % 8)) > 0 ? 1 : 0);
                    // Rack source bytes for all 16 slots are contiguous: slot r at 0x42B4 + r,
                    // slot r + 8 at 0x42B4 + r + 8.
                    setParam("LOGIC", r, Pr.RackSource, 0, (int)buff[0x42B4 + r]);
                    setParam("LOGIC", r + 8, Pr.RackSource, 0, (int)buff[0x42B4 + r + 8]);
                    // GEQLink is set only for slots 0 to 7. GEQLinkLR reads the same byte, 0x34c5
                    // + r, for both slot r and slot r + 8.
                    setParam("LOGIC", r, Pr.GEQLink, 0, (int)buff[0x34bd + r]);
                    setParam("LOGIC", r, Pr.GEQLinkLR, 0, (int)buff[0x34c5 + r]);
                    setParam("LOGIC", r + 8, Pr.GEQLinkLR, 0, (int)buff[0x34c5 + r]);
                    for (int f = 0; f < 31; f++)
                    {
                        // GEQ band gains form a grid with 16 bytes per band (8 racks times 2
                        // bytes), so band f of rack r sits at 0x34e2 + 2r + 16f. Band 30 of rack 7
                        // ends at 0x34e2 + 14 + 480 + 1 = 0x36d1.
                        setParam("LOGIC", r, Pr.GEQBand, f, (short)(buff[0x34e2 + r * 2 + f * 16] * 256 + buff[0x34e3 + r * 2 + f * 16]));
                    }
                    for (int f = 0; f < 31; f++)
                    {
                        // The second bank starts directly after the first: 0x36d2 is 0x34e2 + 31 *
                        // 16, and it uses the same grid.
                        setParam("LOGIC", r + 8, Pr.GEQBand, f, (short)(buff[0x36d2 + r * 2 + f * 16] * 256 + buff[0x36d3 + r * 2 + f * 16]));
                    }

                } // end for via Racks

                // **** Parse Effects meta data
                for (int e = 0; e < 4; e++)
                {
                    // Four effect units. BPM is a signed 16-bit big-endian value, two bytes per
                    // unit.
                    EFXData[e].setParam("LOGIC", EFX.Pr.BPM, (short)(buff[0x3904 + e * 2] * 256 + buff[0x3905 + e * 2]));
                    EFXData[e].setParam("LOGIC", EFX.Pr.Type, (int)buff[0x391d + e]);
                    // Bypass is one bit per unit in byte 0x3910, stored as 1 or 0.
                    EFXData[e].setParam("LOGIC", EFX.Pr.Bypass, (buff[0x3910 + e / 8] & (Int32)Math.Pow(2, e % 8)) > 0 ? 1 : 0);
                    EFXData[e].setParam("LOGIC", EFX.Pr.Mix, (int)buff[0x3919 + e]);

                    for (int v = 0; v < 32; v++)
                    {
                        // 32 effect parameters per unit are handed over by MIDI index, from v + 11
                        // = 11 up to 42. Parameter rows are 16 bytes apart with 4 bytes per unit,
                        // and only the first 2 bytes of each 4-byte slot are read: unit 2,
                        // parameter 1 reads 0x3926 + 8 + 16.
                        EFXData[e].setParamByMIDIIndex("LOGIC", v + 11, (Int16)(buff[0x3926 + e * 4 + v * 16] * 256 + buff[0x3927 + e * 4 + v * 16]));
                    }
                } // end for via Effects

                // **** Mute Groups
                for (int mg = 0; mg < 8; mg++)
                {
                    // All eight mute-group states share byte 0x0268, bit mg, and are written
                    // straight to muteGroup rather than through setParam.
                    muteGroup[mg].muted = (buff[0x0268 + mg / 8] & (Int32)Math.Pow(2, mg % 8)) > 0 ? true : false;
                }

                // **** Channel bits
                chGroup[0].ha = (buff[0x146] & (Int32)Math.Pow(2, 0)) > 0 ? true : false;
                // Bits 0 to 7 of byte 0x146 fill the flags of chGroup[0] in order: ha, dyn1, dyn2,
                // eq, on, fader, insert, directout. No other chGroup entry is touched in this
                // layout.
                chGroup[0].dyn1 = (buff[0x146] & (Int32)Math.Pow(2, 1)) > 0 ? true : false;
                chGroup[0].dyn2 = (buff[0x146] & (Int32)Math.Pow(2, 2)) > 0 ? true : false;
                chGroup[0].eq = (buff[0x146] & (Int32)Math.Pow(2, 3)) > 0 ? true : false;
                chGroup[0].on = (buff[0x146] & (Int32)Math.Pow(2, 4)) > 0 ? true : false;
                chGroup[0].fader = (buff[0x146] & (Int32)Math.Pow(2, 5)) > 0 ? true : false;
                chGroup[0].insert = (buff[0x146] & (Int32)Math.Pow(2, 6)) > 0 ? true : false;
                chGroup[0].directout = (buff[0x146] & (Int32)Math.Pow(2, 7)) > 0 ? true : false;
            } // Type 0
            // Different formatting for v1.30 and higher...
            else if (dumptype == 1)
            {
                // The second layout has the same fields and loops, but most offsets have moved:
                // for example, channel on goes from 0x5b5 to 0x5f3 (+0x3e), and stereo, rack and
                // effect data move by +0x54. Phantom, insert, head-amp, bus type, pair and
                // mute-group state bytes keep their offsets.
                logDebug("Looks like an LS9 v1.30+");
                // **** parse the dump and set parameters ****
                // Channel chData
                logDebug("Sync Channel 1-72");
                // For input channels, fields move by 0x3e except direct out (0x4ca to 0x509,
                // +0x3f), patch-in (0x3ee9 to 0x3f3d) and the name tables (0x3fb4 to 0x4008),
                // which move by 0x54.
                for (int ch = 0; ch < 72; ch++)
                {
                    // channel on
                    chData[ch].setParam("LOGIC", Channel.Pr.On, 0, (buff[0x5f3 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // channel pan
                    chData[ch].setParam("LOGIC", Channel.Pr.Pan, 0, (SByte)buff[0x644 + ch]);

                    // channel phantom
                    setParam("LOGIC", ch, Pr.Phantom, 0, (buff[0x02e3 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? 1 : 0);

                    // channel phase
                    chData[ch].setParam("LOGIC", Channel.Pr.Phase, 0, (buff[0x5ea + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? 1 : 0);

                    // channel patch-in
                    chData[ch].setParam("LOGIC", Channel.Pr.PatchIn, 0, (int)buff[0x3f3d + ch]);

                    // channel insert-on
                    chData[ch].setParam("LOGIC", Channel.Pr.InsertOn, 0, (buff[0x04b8 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // channel direct out-on
                    chData[ch].setParam("LOGIC", Channel.Pr.DirectOutOn, 0, (buff[0x0509 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // channel to stereo on
                    chData[ch].setParam("LOGIC", Channel.Pr.ToStereoOn, 0, (buff[0x1a83 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // channel to mono on
                    chData[ch].setParam("LOGIC", Channel.Pr.ToMonoOn, 0, (buff[0x1a8c + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // dyn0 on
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0On, 0, (buff[0x0807 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // dyn0 type
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Type, 0, (int)buff[0x0810 + ch]);

                    // dyn0 attack
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Attack, 0, (int)buff[0x0993 + ch]);

                    // dyn0 range
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Range, 0, (int)(sbyte)buff[0x09db + ch]);

                    // dyn0 hold
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Hold, 0, (int)buff[0x0a23 + ch]);

                    // dyn0 decay
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Decay, 0, (int)buff[0x0a6b + ch]);

                    // dyn0 ratio
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Ratio, 0, (int)buff[0x0ab3 + ch]);

                    // dyn0 gain
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Gain, 0, (int)buff[0x0afb + ch]);

                    // dyn0 knee
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Knee, 0, (int)buff[0x0b43 + ch]);

                    // dyn0 threshold
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Threshold, 0, (Int16)(buff[0x0b8c + ch * 2] * 256 + buff[0x0b8d + ch * 2]));

                    // dyn1 on
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1On, 0, (buff[0x0c6d + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // dyn1 type
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)buff[0x0c76 + ch]);

                    // dyn1 attack
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)buff[0x0df9 + ch]);

                    // dyn1 release
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)buff[0x0ed1 + ch]);

                    // dyn1 ratio
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)buff[0x0f19 + ch]);

                    // dyn1 gain
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)buff[0x0f61 + ch]);

                    // dyn1 knee
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)buff[0x0fa9 + ch]);

                    // dyn1 threshold
                    chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (Int16)(buff[0x0ff2 + ch * 2] * 256 + buff[0x0ff3 + ch * 2]));

                    // EQ on/type
                    chData[ch].setParam("LOGIC", Channel.Pr.EQType, 0, (buff[0x1124 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? 1 : 0);
                    // Same flag pattern as the first layout, with the EQ-on bitfield at 0x112d;
                    // channel 9 reads bit 1 of byte 0x112e.
                    chData[ch].setParam("LOGIC", Channel.Pr.EQOn, 0, (buff[0x112d + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // EQ attenuation/threshold
                    chData[ch].setParam("LOGIC", Channel.Pr.EQAtt, 0, (Int16)(buff[0x0726 + ch * 2] * 256 + buff[0x0727 + ch * 2]));

                    // EQ HPF on/freq
                    chData[ch].setParam("LOGIC", Channel.Pr.EQHPFOn, 0, (buff[0x10ca + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);
                    // One unsigned byte per channel, 0x3e bytes past its first-layout position.
                    chData[ch].setParam("LOGIC", Channel.Pr.EQHPFFreq, 0, (int)buff[0x10d3 + ch]);

                    // EQ1 type
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)buff[0x1136 + ch]);

                    // EQ4 type
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)buff[0x117e + ch]);

                    // EQ4 LPF On
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, (buff[0x11cf + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? true : false);

                    // EQ1 Q
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)buff[0x11e1 + ch]);

                    // EQ2 Q
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)buff[0x130b + ch]);

                    // EQ3 Q
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)buff[0x1435 + ch]);

                    // EQ4 Q
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)buff[0x155f + ch]);

                    // EQ1 F
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)buff[0x1229 + ch]);

                    // EQ2 F
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)buff[0x1353 + ch]);

                    // EQ3 F
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)buff[0x147d + ch]);

                    // EQ4 F
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)buff[0x15a7 + ch]);

                    // EQ1 G
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ1G, 0, (Int16)(buff[0x1272 + ch * 2] * 256 + buff[0x1273 + ch * 2]));

                    // EQ2 G
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ2G, 0, (Int16)(buff[0x139c + ch * 2] * 256 + buff[0x139d + ch * 2]));

                    // EQ3 G
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ3G, 0, (Int16)(buff[0x14c6 + ch * 2] * 256 + buff[0x14c7 + ch * 2]));

                    // EQ4 G
                    chData[ch].setParam("LOGIC", Channel.Pr.EQ4G, 0, (Int16)(buff[0x15f0 + ch * 2] * 256 + buff[0x15f1 + ch * 2]));

                    // Fader level
                    val = buff[0x068c + ch * 2] * 256 + buff[0x068d + ch * 2];
                    // Unsigned fader level from 0x068c; channel 71 reads bytes 0x068c + 142 and
                    // 0x068c + 143.
                    chData[ch].setParam("LOGIC", Channel.Pr.Fader, 0, val);

                    // Channel name
                    chData[ch].setParam("LOGIC", Channel.Pr.Name, 0, (System.Text.Encoding.ASCII.GetString(buff, 0x4008 + ch * 4, 4) + System.Text.Encoding.ASCII.GetString(buff, 0x4128 + ch * 4, 2)).Trim('\0'));

                    // **** parse the MixToBus levels
                    for (int bus = 0; bus < 16; bus++)
                    {
                        // channel send to mix on
                        chData[ch].setParam("LOGIC", Channel.Pr.SendToMixOn, bus, (buff[0x1ab0 + bus * 162 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? 1 : 0);

                        // channel send to mix pre
                        chData[ch].setParam("LOGIC", Channel.Pr.SendToMixPre, bus, (buff[0x1ab9 + bus * 162 + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0 ? 1 : 0);

                        // channel send to mix level
                        val = buff[0x1ac2 + bus * 162 + ch * 2] * 256 + buff[0x1ac3 + bus * 162 + ch * 2];
                        // The 162-byte per-bus block stays the same size and only starts later, at
                        // 0x1ab0 instead of 0x1a72.
                        chData[ch].setParam("LOGIC", Channel.Pr.SendToMix, bus, val);

                        // channel send to mix pan
                        if (bus % 2 == 0)
                        {
                            // Even-bus pan tables move to 0x24d0, still 72 bytes apart.
                            chData[ch].setParam("LOGIC", Channel.Pr.SendToMixPan, bus, (sbyte)buff[0x24d0 + ch + bus / 2 * 72]);
                        }
                    }

                    // **** Channel DCA groups
                    chData[ch].setParam("LOGIC", Channel.Pr.Group, 0, (int)buff[0x3EBA + ch]);

                    // **** Parse the channel mute groups
                    for (int mg = 0; mg < 8; mg++)
                    {
                        // Channel mute-group bitfields keep their 9-byte stride and start at
                        // 0x19f3.
                        if ((buff[0x19f3 + 9 * mg + ch / 8] & (Int32)Math.Pow(2, ch % 8)) > 0)
                        {
                            chData[ch].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 1);
                        }
                        else
                        {
                            chData[ch].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 0);
                        }
                    }

                    // **** Relative Fader level
                    val = buff[0x3df4 + ch * 2] * 256 + buff[0x3df5 + ch * 2];
                    // Relative fader table moved from 0x3da0 to 0x3df4 (+0x54).
                    chData[ch].setParam("LOGIC", Channel.Pr.RelativeFader, 0, val);

                    // **** Relative Head Amp
                    chData[ch].setParam("LOGIC", Channel.Pr.RelativeHA, 0, chData[ch].getParam(Channel.Pr.HA));
                }

                // **** Ext In/Out and Ghost Analog ins
                for (int ch = 0; ch < 32; ch++)
                {
                    // Head-amp bytes for the first 32 inputs are at the same offset as in the
                    // first layout; only the column-arranged table moves, from 0x43e4 to 0x4438.
                    setParam("LOGIC", ch, Pr.HA, 0, (int)buff[0x02EC + ch]);
                    // Same column layout as before: ch = 17 reads 0x4438 + 2 + 4 = 0x443e and sets
                    // index 49.
                    setParam("LOGIC", ch + 32, Pr.HA, 0, (int)buff[0x4438 + ch / 8 + (ch % 8) * 4]);
                }

                // **** Parse Mix Busses
                for (int mix = 0; mix < Console.maxMIX; mix++)
                {
                    // Bus type, pair and pan-link bytes keep their first-layout offsets; the fader
                    // and everything after it move by 0x4c.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.BusType, 0, (SByte)buff[0x026d + mix]);

                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Pair, 0, (buff[0x0269 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.PanLink, 0, (buff[0x027d + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    // bus fader level
                    val = buff[0x2dd8 + mix * 2] * 256 + buff[0x2dd9 + mix * 2];
                    // Unsigned bus fader level, now from 0x2dd8.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Fader, 0, val);

                    // constants.on
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.On, 0, (buff[0x2dc6 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    // constants.pan
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Pan, 0, (sbyte)buff[0x31c0 + mix]);
                    
                    // constants.balance
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Balance, 0, ((mix % 2 == 0) ? -1 : 1) * (sbyte)buff[0x2dc8 + mix]);

                    // constants.toStereo.on
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.ToStereoOn, 0, (buff[0x31bc + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    // constants.toMono.on
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.ToMonoOn, 0, (buff[0x31d0 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    // dyn1 on
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1On, 0, (buff[0x2e2c + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? true : false);

                    // dyn1 tyoe
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)buff[0x2e2e + mix]);

                    // dyn1 attack
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)buff[0x2e84 + mix]);

                    // dyn1 release
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)buff[0x2eb4 + mix]);

                    // dyn1 ratio
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)buff[0x2ec4 + mix]);

                    // dyn1 gain
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)buff[0x2ed4 + mix]);

                    // dyn1 knee
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)buff[0x2ee4 + mix]);

                    // dyn1 threshold
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (Int16)(buff[0x2ef4 + mix * 2] * 256 + buff[0x2ef5 + mix * 2]));

                    // Output EQ stuff on/type/att.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQType, 0, (buff[0x2f26 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? 1 : 0);
                    // EQ flags for buses keep their 2-byte bitfields, starting at 0x2f26 and
                    // 0x2f28 in this layout.
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQOn, 0, (buff[0x2f28 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQAtt, 0, (Int16)(buff[0x2dfa + mix * 2] * 256 + buff[0x2dfb + mix * 2]));
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)buff[0x2f2a + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)buff[0x2f3a + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1HPFOn, 0, (buff[0x2f4a + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, (buff[0x2f4c + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)buff[0x2f50 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)buff[0x2f92 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)buff[0x2fd4 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)buff[0x3016 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)buff[0x2f60 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)buff[0x2fa2 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)buff[0x2fe4 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)buff[0x3026 + mix]);
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1G, 0, (Int16)(buff[0x2f70 + mix * 2] * 256 + buff[0x2f71 + mix * 2]));
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ2G, 0, (Int16)(buff[0x2fb2 + mix * 2] * 256 + buff[0x2fb3 + mix * 2]));
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ3G, 0, (Int16)(buff[0x2ff4 + mix * 2] * 256 + buff[0x2ff5 + mix * 2]));
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4G, 0, (Int16)(buff[0x3036 + mix * 2] * 256 + buff[0x3037 + mix * 2]));

                    // Mix Busses to Matrices  on/pre/level/pan
                    for (int mtx = 0; mtx < 8; mtx++)
                    {
                        // Matrix send blocks keep the 36-byte stride (2 + 2 + 32) and start at
                        // 0x305c.
                        chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrixOn, mtx, (buff[0x305c + mtx * 36 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? 1 : 0);
                        chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrixPre, mtx, (buff[0x305e + mtx * 36 + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0 ? 1 : 0);
                        val = buff[0x3060 + mtx * 36 + mix * 2] * 256 + buff[0x3061 + mtx * 36 + mix * 2];
                        chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrix, mtx, val);
                        if (mtx % 2 == 0)
                        {
                            // Pan for even matrices, 16 bytes per table, from 0x317c.
                            chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrixPan, mtx, (sbyte)buff[0x317c + mix + mtx / 2 * 16]);
                        }
                    }

                    // *** Parse the mix bus names
                    chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.Name, 0, (System.Text.Encoding.ASCII.GetString(buff, 0x431c + mix * 4, 4) + System.Text.Encoding.ASCII.GetString(buff, 0x435c + mix * 4, 2)).Trim('\0'));

                    // *** Parse the mix bus mute groups
                    for (int mg = 0; mg < 8; mg++)
                    {
                        // Bus mute groups, 2 bytes apart from 0x31d2.
                        if ((buff[0x31d2 + 2 * mg + mix / 8] & (Int32)Math.Pow(2, mix % 8)) > 0)
                        {
                            chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 1);
                        }
                        else
                        {
                            chData[mix + chOffsetMix].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 0);
                        }
                    }
                }

                // **** Parse Matrix Busses
                for (int mtx = 0; mtx < Console.maxMATRIX; mtx++)
                {
                    // Matrix pair flags keep offset 0x027f; fader, on and balance move by 0x52 or
                    // 0x53.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Pair, 0, (buff[0x027f + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0 ? true : false);

                    // Matrix fader level
                    val = buff[0x3226 + mtx * 2] * 256 + buff[0x3227 + mtx * 2];
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Fader, 0, val);

                    // Matrix on
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.On, 0, (buff[0x321d + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0 ? true : false);

                    // Matrix balance
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Balance, 0, ((mtx % 2 == 0) ? -1 : 1) * (sbyte)buff[0x321e + mtx]);

                    // Matrix names move to the 4-byte table at 0x439c and the 2-byte table at
                    // 0x43bc.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Name, 0, (Encoding.ASCII.GetString(buff, 0x439c + mtx * 4, 4) + Encoding.ASCII.GetString(buff, 0x43bc + mtx * 4, 2)).Trim('\0'));

                    // Matrix ducker stuff - on/type/attack.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1On, 0, (buff[0x3251 + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0 ? true : false);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)buff[0x3252 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)buff[0x327d + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)buff[0x3295 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)buff[0x329d + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)buff[0x32a5 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)buff[0x32ad + mtx]);
                    // Matrix Dyn1 threshold, signed big-endian, from 0x32b6.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (Int16)(buff[0x32b6 + mtx * 2] * 256 + buff[0x32b7 + mtx * 2]));

                    // equalizer stuff - type/on/att.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQType, 0, (buff[0x32cf + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0 ? 1 : 0);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQOn, 0, (buff[0x32d0 + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQAtt, 0, (Int16)(buff[0x3238 + mtx * 2] * 256 + buff[0x3239 + mtx * 2]));
                    // Eq setttings - eqType/eqHpf/eqLpf/q/f/g.
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)buff[0x32d1 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)buff[0x32d9 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1HPFOn, 0, (buff[0x32e1 + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, (buff[0x32e2 + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)buff[0x32e4 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)buff[0x3305 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)buff[0x3327 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)buff[0x3349 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)buff[0x32ec + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)buff[0x330d + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)buff[0x332f + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)buff[0x3351 + mtx]);
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1G, 0, (Int16)(buff[0x32f4 + mtx * 2] * 256 + buff[0x32f5 + mtx * 2]));
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ2G, 0, (Int16)(buff[0x3316 + mtx * 2] * 256 + buff[0x3317 + mtx * 2]));
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ3G, 0, (Int16)(buff[0x3338 + mtx * 2] * 256 + buff[0x3339 + mtx * 2]));
                    chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4G, 0, (Int16)(buff[0x335a + mtx * 2] * 256 + buff[0x335b + mtx * 2]));

                    // *** Parse the matrix mute groups
                    for (int mg = 0; mg < 8; mg++)
                    {
                        // Matrix mute groups, one byte per group from 0x336a.
                        if ((buff[0x336a + mg + mtx / 8] & (Int32)Math.Pow(2, mtx % 8)) > 0)
                        {
                            chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 1);
                        }
                        else
                        {
                            chData[mtx + chOffsetMatrix].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 0);
                        }
                    }
                }

                // **** Parse StereoChannels
                for (int st = 0; st < 3; st++)
                {
                    // stereo fader level
                    val = buff[0x3390 + st * 2] * 256 + buff[0x3391 + st * 2];
                    // Stereo channel fields move by 0x54 from their first-layout offsets; the
                    // fader starts at 0x3390.
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Fader, 0, val);
                    val = buff[0x3eb4 + st * 2] * 256 + buff[0x3eb5 + st * 2];
                    chData[chOffsetStereo + st].setParam("LOGIC", Channel.Pr.RelativeFader, 0, val);

                    // Stereo on
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.On, 0, (buff[0x338c + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? true : false);

                    // channel name
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Name, 0, (System.Text.Encoding.ASCII.GetString(buff, 0x43dc + st * 4, 4) + System.Text.Encoding.ASCII.GetString(buff, 0x43e8 + st * 4, 2)).Trim('\0'));

                    // Stereo dynamics flags and values, 3 bytes apart as in the first layout.
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1On, 0, (buff[0x33a2 + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? true : false);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)buff[0x33a3 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)buff[0x33b5 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)buff[0x33be + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)buff[0x33c1 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)buff[0x33c4 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)buff[0x33c7 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (Int16)(buff[0x33ca + st * 2] * 256 + buff[0x33cb + st * 2]));

                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQType, 0, (buff[0x33d4 + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? 1 : 0);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQOn, 0, (buff[0x33d5 + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? true : false);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQAtt, 0, (Int16)(buff[0x3398 + st * 2] * 256 + buff[0x3399 + st * 2]));
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)buff[0x33d6 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)buff[0x33d9 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1HPFOn, 0, (buff[0x33dc + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? true : false);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, (buff[0x33dd + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0 ? true : false);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)buff[0x33df + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)buff[0x33ed + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)buff[0x33fb + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)buff[0x3409 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)buff[0x33e2 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)buff[0x33f0 + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)buff[0x33fe + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)buff[0x340c + st]);
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1G, 0, (Int16)(buff[0x33e6 + st * 2] * 256 + buff[0x33e7 + st * 2]));
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ2G, 0, (Int16)(buff[0x33f4 + st * 2] * 256 + buff[0x33f5 + st * 2]));
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ3G, 0, (Int16)(buff[0x3402 + st * 2] * 256 + buff[0x3403 + st * 2]));
                    chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4G, 0, (Int16)(buff[0x3410 + st * 2] * 256 + buff[0x3411 + st * 2]));
                    
                    for (int mg = 0; mg < 8; mg++)
                    {
                        // Stereo mute groups, one byte per group from 0x3466, with bits 0 to 2 in
                        // use.
                        if ((buff[0x3466 + mg + st / 8] & (Int32)Math.Pow(2, st % 8)) > 0)
                        {
                            chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 1);
                        }
                        else
                        {
                            chData[st + chOffsetStereo].setParam("LOGIC", Channel.Pr.MuteGroup, mg, 0);
                        }
                    }
                } // end for via StereoChannels

                // **** Parse Racks
                for (int r = 0; r < 8; r++)
                {
                    // Rack data moves by 0x54; the same two banks of eight are filled on each
                    // pass.
                    setParam("LOGIC", r, Pr.RackType, 0, (int)buff[0x3508 + r]);
                    
                    setParam("LOGIC", r, Pr.GEQOn, 0, (buff[0x3521 + r / 8] & (Int32)Math.Pow(2, r % 8)) > 0 ? 1 : 0);
                    setParam("LOGIC", r + 8, Pr.GEQOn, 0, (buff[0x3522 + r / 8] & (Int32)Math.Pow(2, r % 8)) > 0 ? 1 : 0);
                    // Rack sources for the 16 slots are contiguous from 0x4308.
                    setParam("LOGIC", r, Pr.RackSource, 0, (int)buff[0x4308 + r]);
                    setParam("LOGIC", r + 8, Pr.RackSource, 0, (int)buff[0x4308 + r + 8]);
                    setParam("LOGIC", r, Pr.GEQLink, 0, (int)buff[0x3511 + r]);
                    setParam("LOGIC", r, Pr.GEQLinkLR, 0, (int)buff[0x3519 + r]);
                    // As in the first layout, slots r and r + 8 both get GEQLinkLR from the same
                    // byte, 0x3519 + r.
                    setParam("LOGIC", r + 8, Pr.GEQLinkLR, 0, (int)buff[0x3519 + r]);
                    for (int f = 0; f < 31; f++)
                    {
                        // Same 16-byte-per-band grid, starting at 0x3536.
                        setParam("LOGIC", r, Pr.GEQBand, f, (short)(buff[0x3536 + r * 2 + f * 16] * 256 + buff[0x3537 + r * 2 + f * 16]));
                    }
                    for (int f = 0; f < 31; f++)
                    {
                        // The second bank again starts 496 bytes (31 * 16) after the first, at
                        // 0x3726.
                        setParam("LOGIC", r + 8, Pr.GEQBand, f, (short)(buff[0x3726 + r * 2 + f * 16] * 256 + buff[0x3727 + r * 2 + f * 16]));
                    }
                } // end for via Racks

                // **** Parse Effects meta data
                for (int e = 0; e < 4; e++)
                {
                    // Effect BPM, signed 16-bit, from 0x3958.
                    EFXData[e].setParam("LOGIC", EFX.Pr.BPM, (short)(buff[0x3958 + e * 2] * 256 + buff[0x3959 + e * 2]));
                    EFXData[e].setParam("LOGIC", EFX.Pr.Bypass, (buff[0x3964 + e / 8] & (Int32)Math.Pow(2, e % 8)) > 0 ? 1 : 0);
                    EFXData[e].setParam("LOGIC", EFX.Pr.Mix, (int)buff[0x396d + e]);
                    // In this layout Type is read last among the four metadata fields, from
                    // 0x3971.
                    EFXData[e].setParam("LOGIC", EFX.Pr.Type, (int)buff[0x3971 + e]);

                    for (int v = 0; v < 32; v++)
                    {
                        // Same parameter grid as the first layout, starting at 0x397a and mapped
                        // to MIDI indices 11 to 42.
                        EFXData[e].setParamByMIDIIndex("LOGIC", v + 11, (Int16)(buff[0x397a + e * 4 + v * 16] * 256 + buff[0x397b + e * 4 + v * 16]));
                    }
                } // end for via Effects

                // **** Mute Groups
                for (int mg = 0; mg < 8; mg++)
                {
                    // Mute-group states still share byte 0x0268, unchanged from the first layout.
                    muteGroup[mg].muted = (buff[0x0268 + mg / 8] & (Int32)Math.Pow(2, mg % 8)) > 0 ? true : false;
                }

                // **** Channel bits
                chGroup[0].ha = (buff[0x146] & (Int32)Math.Pow(2, 0)) > 0 ? true : false;
                chGroup[0].dyn1 = (buff[0x146] & (Int32)Math.Pow(2, 1)) > 0 ? true : false;
                chGroup[0].dyn2 = (buff[0x146] & (Int32)Math.Pow(2, 2)) > 0 ? true : false;
                chGroup[0].eq = (buff[0x146] & (Int32)Math.Pow(2, 3)) > 0 ? true : false;
                chGroup[0].on = (buff[0x146] & (Int32)Math.Pow(2, 4)) > 0 ? true : false;
                chGroup[0].fader = (buff[0x146] & (Int32)Math.Pow(2, 5)) > 0 ? true : false;
                chGroup[0].insert = (buff[0x146] & (Int32)Math.Pow(2, 6)) > 0 ? true : false;
                chGroup[0].directout = (buff[0x146] & (Int32)Math.Pow(2, 7)) > 0 ? true : false;
                // This layout adds more chGroup[0] flags: bits 0 and 1 of byte 0x16f give
                // mixLevelSend and mixLevelOn.
                chGroup[0].mixLevelSend = (buff[0x16f] & (Int32)Math.Pow(2, 0)) > 0 ? true : false;
                chGroup[0].mixLevelOn = (buff[0x16f] & (Int32)Math.Pow(2, 1)) > 0 ? true : false;
                // The 16 mixSend flags start at bit 4 of 0x16f and continue into lower addresses:
                // sends 0 to 3 use bits 4 to 7 of 0x16f.
                chGroup[0].mixSend[0] = (buff[0x16f] & (Int32)Math.Pow(2, 4)) > 0 ? true : false;
                chGroup[0].mixSend[1] = (buff[0x16f] & (Int32)Math.Pow(2, 5)) > 0 ? true : false;
                chGroup[0].mixSend[2] = (buff[0x16f] & (Int32)Math.Pow(2, 6)) > 0 ? true : false;
                chGroup[0].mixSend[3] = (buff[0x16f] & (Int32)Math.Pow(2, 7)) > 0 ? true : false;
                // Sends 4 to 11 use bits 0 to 7 of 0x16e; for example, send 9 is bit 5.
                chGroup[0].mixSend[4] = (buff[0x16e] & (Int32)Math.Pow(2, 0)) > 0 ? true : false;
                chGroup[0].mixSend[5] = (buff[0x16e] & (Int32)Math.Pow(2, 1)) > 0 ? true : false;
                chGroup[0].mixSend[6] = (buff[0x16e] & (Int32)Math.Pow(2, 2)) > 0 ? true : false;
                chGroup[0].mixSend[7] = (buff[0x16e] & (Int32)Math.Pow(2, 3)) > 0 ? true : false;
                chGroup[0].mixSend[8] = (buff[0x16e] & (Int32)Math.Pow(2, 4)) > 0 ? true : false;
                chGroup[0].mixSend[9] = (buff[0x16e] & (Int32)Math.Pow(2, 5)) > 0 ? true : false;
                chGroup[0].mixSend[10] = (buff[0x16e] & (Int32)Math.Pow(2, 6)) > 0 ? true : false;
                chGroup[0].mixSend[11] = (buff[0x16e] & (Int32)Math.Pow(2, 7)) > 0 ? true : false;
                // Sends 12 to 15 use bits 0 to 3 of 0x16d, which finishes the 16 flags.
                chGroup[0].mixSend[12] = (buff[0x16d] & (Int32)Math.Pow(2, 0)) > 0 ? true : false;
                chGroup[0].mixSend[13] = (buff[0x16d] & (Int32)Math.Pow(2, 1)) > 0 ? true : false;
                chGroup[0].mixSend[14] = (buff[0x16d] & (Int32)Math.Pow(2, 2)) > 0 ? true : false;
                chGroup[0].mixSend[15] = (buff[0x16d] & (Int32)Math.Pow(2, 3)) > 0 ? true : false;
            } // Type 1
            // **** End parse the dump

            logDebug("=== Process LS9 Dump Complete ===");
            // Reached after either layout, and also when the layout byte is neither 0 nor 1.
            pushHubUpdateS("Sync Complete", 0);
            // Moves to PostSync instead of restoring the phase saved before parsing.
            connPhase = ConnectionPhase.PostSync;
            // Last call after all values are set: the engine-level setParam with Pr.None, index 0
            // and value 1.
            setParam("LOGIC", 0, Pr.None, 0, 1);

            // True once the final part has been unpacked and parsed.
            return true;
        }
    }
}
