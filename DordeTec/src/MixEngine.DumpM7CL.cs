/*
 * Receives a console's scene bulk dump one message per call and, once the final block arrives,
 * unpacks it and copies the decoded settings into MixEngine's channel, rack, DCA, mute-group and
 * channel-group state. processDumpM7CL builds up hex text in the shared dumpData field, so
 * messages must arrive in block order starting at block 0. The finished text goes through
 * UnStuffDumpM7CL to a byte array, which is written to Scene.dat and then read at fixed offsets,
 * each shifted by a layout-dependent dataOffset. connPhase is set to Syncing before the first
 * parameter write and to PostSync after the last one.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DordeTec
{
    public partial class MixEngine
    {
        /// <summary>
        /// Collects one bulk-dump message per call and decodes the scene once the last block has
        /// arrived. It returns true while it is still collecting or after a successful sync. It
        /// returns false when the dump cannot be unpacked or its version byte is not one this decoder accepts.
        /// </summary>
        private static bool processDumpM7CL(string hex)
        {
            // Block number of this message. It stays 0 for any console type other than LS9 or
            // M7CL, so on those consoles every call restarts collection and decoding is never
            // reached.
            int a = 0;
            if (Console.type == ConsoleTypes.LS9)
            {
                // Two hex characters at character 36 of the message are parsed by int.Parse as a
                // decimal number. For example, "03" gives block 3.
                a = int.Parse(hex.Substring(36, 2));
            }
            else if (Console.type == ConsoleTypes.M7CL)
            {
                // On M7CL the block number sits earlier in the message, at character 22. The text
                // is still parsed as decimal.
                a = int.Parse(hex.Substring(22, 2));
            }
            // Reports progress per block before the block is stored, so each received block shows
            // up even if decoding fails later.
            newMessage.Invoke("Bulk " + a.ToString(), 0);
            // Block 0 starts a new dump. Replacing dumpData, rather than appending to it, drops
            // any half-collected earlier dump, so a resent block 0 resets cleanly.
            if (a == 0)
            {
                dumpData = hex;
                return true;
            }
            // Blocks 1 to 3 are only appended. Nothing checks that they arrive in sequence, so a
            // missing or repeated block goes undetected here and shows up as an unpack failure or
            // misplaced data.
            if (a<4)
            {
                dumpData += hex;
                return true;
            }
            // Any block numbered 4 or higher is treated as the last one. Together with blocks 0 to
            // 3 that is five messages, which are joined and decoded in this same call.
            dumpData += hex;
            // Pumps the Windows Forms message queue so pending UI work, such as the progress text,
            // is processed before the blocking unpack and decode.
            Application.DoEvents();
            // Converts the whole concatenated hex text into scene bytes. A null result is treated
            // as failure below.
            byte[] scData = UnStuffDumpM7CL(dumpData);

            // The raw scene is saved before its version byte is checked, so a dump that is later
            // rejected as incompatible still overwrites Scene.dat.
            if (scData != null)
            {
                try
                {
                    // Builds the path as the per-user application-data folder plus a DordeTec
                    // subfolder, which is created if it does not exist.
                    string file = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    file += "\\DordeTec";
                    if (!Directory.Exists(file)) { Directory.CreateDirectory(file); }
                    // FileMode.Create truncates any existing Scene.dat, so the file only ever
                    // holds the latest decoded dump.
                    BinaryWriter wr = new BinaryWriter(File.Open(file + "\\Scene.dat", FileMode.Create));
                    wr.Write(scData);
                    wr.Close();
                }
                catch (Exception ex)
                {
                    // A failure while saving is logged and swallowed. Decoding continues from the
                    // in-memory bytes, so a disk problem does not stop the sync.
                    logError("ProcessDump()", "InEvent", ex.ToString());
                }
            }

            // An unpack failure ends the call with false and leaves dumpData unchanged until the
            // next block 0 arrives.
            if (scData == null) { return false; }

            // dataOffset is added to every offset read below. It is 0 for the 0x02 layout and 0x1C
            // for the 0x04 layout. For example, channel 0's pan byte at 0x550 is read from 0x56C
            // in the 0x04 layout.
            int chNum; int i; int j; int dataOffset = 0;
            // Byte 17 of the scene selects the layout. Only 0x02 and 0x04 lead to decoding; 0x03
            // and any other value fall through to the rejection branch.
            switch (scData[17])
            {
                case 0x02:
                    newMessage.Invoke("M7CL Ver 3.0x", 1);
                    Console.ver = ConsoleVersions.M7CLv3;
                    break;
                case 0x04:
                    newMessage.Invoke("M7CL Ver 3.5x", 1);
                    Console.ver = ConsoleVersions.M7CLv35;
                    dataOffset = 0x1C;
                    break;
                case 0x03:
                default:
                    // The rejection message quotes byte 32 of the scene, not byte 17, and the
                    // method returns false without changing connPhase or any parameter.
                    newMessage.Invoke("Not compatible with M7CL Ver " + scData[32] + "\nI can't sync but can try to mix...", 2);
                    return false;
            }

            // From here until PostSync is set, all settings are written in one pass. If an offset
            // reads past the end of scData, the array access throws and the phase stays at
            // Syncing.
            connPhase = ConnectionPhase.Syncing;
            // The scene name is the first 16 bytes read as ASCII. Trim removes NUL padding from
            // both ends, so a 5-character name followed by 11 zero bytes becomes a 5-character
            // string.
            string nameStr = Encoding.ASCII.GetString(scData, 0, 16); // scene name
            Console.sceneName = nameStr.Trim(new Char[] { '\0' });
            setParam("LOGIC", Console.sceneNum, Pr.SceneName, 0, Console.sceneName);
            int val; int ch;

            // Decodes 56 input channels into chData[0] to chData[55]. Per-channel values sit in
            // tables of one or two bytes per channel, and on/off flags are packed eight channels
            // to a byte.
            for (ch = 0; ch < 56; ch++)
            {
                // Packed-flag pattern used throughout: the byte at base + ch / 8 holds the flag in
                // bit ch % 8, and Math.Pow builds the mask. For example, channel 13 reads byte
                // base + 1 with mask 32 (bit 5).
                chData[ch].setParam("LOGIC", Channel.Pr.On, 0, ((scData[0x511 + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? true : false);
                // Casting through sbyte makes the stored byte signed, so 0xF0 becomes -16 rather
                // than 240. Other sbyte reads below follow the same rule.
                chData[ch].setParam("LOGIC", Channel.Pr.Pan, 0, (int)(sbyte)scData[0x550 + ch +dataOffset]);
                // Phantom power and head-amp gain are written through MixEngine's own setParam,
                // indexed by channel number, not through chData.
                setParam("LOGIC",ch,Pr.Phantom, 0, (scData[0x271 + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0 ? 1 : 0);
                chData[ch].setParam("LOGIC",Channel.Pr.Phase,0,(scData[0x50A + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0 ? 1 : 0);
                chData[ch].setParam("LOGIC", Channel.Pr.PatchIn, 0, (int)scData[0x3565 + ch + dataOffset]);
                setParam("LOGIC", ch, Pr.HA, 0, (int)scData[0x278 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.ToStereoOn, 0, ((scData[0x1511 + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? true : false);
                chData[ch].setParam("LOGIC", Channel.Pr.ToMonoOn, 0, ((scData[0x1518 + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? true : false);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn0On, 0, ((scData[0x6AF + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? true : false);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Type, 0, (int)scData[0x6B6 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Attack, 0, (int)scData[0x7E3 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Range, 0, (int)(sbyte)scData[0x81B + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Hold, 0, (int)scData[0x853 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Decay, 0, (int)scData[0x88B + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Ratio, 0, (int)scData[0x8C3 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Gain, 0, (int)scData[0x8FB + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Knee, 0, (int)scData[0x933 + ch + dataOffset]);
                // Two-byte big-endian signed value. The high byte is shifted and cast to short,
                // which sign-extends it, and then the unsigned low byte is added. For example,
                // 0xFF and 0x38 give -256 + 56 = -200, the signed value of 0xFF38.
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn0Threshold, 0, (short)(scData[0x96C + ch * 2 + dataOffset] << 8) + scData[0x96D + ch * 2 + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn1On, 0, ((scData[0xA1B + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? true : false);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)scData[0xA22 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)scData[0xB4F + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)scData[0xBF7 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)scData[0xC2F + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)scData[0xC67 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)scData[0xC9F + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, ((short)(scData[0xCD8 + ch * 2 + dataOffset] << 8) + scData[0xCD9 + ch * 2 + dataOffset]));
                chData[ch].setParam("LOGIC", Channel.Pr.EQOn, 0, ((scData[0xDCD + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? true : false);
                chData[ch].setParam("LOGIC", Channel.Pr.EQAtt, 0, (short)(scData[0x600 + ch * 2 + dataOffset] << 8) + scData[0x601 + ch * 2 + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQHPFOn, 0, ((scData[0xD80 + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? true : false);
                chData[ch].setParam("LOGIC", Channel.Pr.EQHPFFreq, 0, (int)scData[0xD87 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)scData[0xDD4 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)scData[0xE0C + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, ((scData[0xE4B + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? true : false);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)(sbyte)scData[0xE59 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)(sbyte)scData[0xF41 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)(sbyte)scData[0x1029 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)(sbyte)scData[0x1111 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)scData[0xE91 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)scData[0xF79 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)scData[0x1061 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)scData[0x1149 + ch + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ1G, 0, (short)(scData[0xECA + ch * 2 + dataOffset] << 8) + scData[0xECB + ch * 2 + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ2G, 0, (short)(scData[0xFB2 + ch * 2 + dataOffset] << 8) + scData[0xFB3 + ch * 2 + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ3G, 0, (short)(scData[0x109A + ch * 2 + dataOffset] << 8) + scData[0x109B + ch * 2 + dataOffset]);
                chData[ch].setParam("LOGIC", Channel.Pr.EQ4G, 0, (short)(scData[0x1182 + ch * 2 + dataOffset] << 8) + scData[0x1183 + ch * 2 + dataOffset]);

                // Fader levels are big-endian but not cast to short, so they range from 0 to
                // 65535. For example, 0x03 and 0x20 give 800.
                val = (scData[0x588 + ch * 2 + dataOffset] << 8) + scData[0x589 + ch * 2 + dataOffset];
                chData[ch].setParam("LOGIC", Channel.Pr.Fader, 0, val);

                // Each name is eight characters, stored as two 4-byte halves in separate tables.
                // For example, channel 2 reads 0x3618 and 0x36F8 (plus dataOffset), and the NUL
                // padding is trimmed from the joined string.
                chData[ch].setParam("LOGIC", Channel.Pr.Name, 0, (Encoding.ASCII.GetString(scData, 0x3610 + ch * 4 + dataOffset, 4) + Encoding.ASCII.GetString(scData, 0x36F0 + ch * 4 + dataOffset, 4))
                                                                                            .Trim(new Char[] { '\0' }));
                // Sixteen mix sends, each with a 126-byte block: 7 on-flag bytes (56 bits) at +0,
                // 7 pre-flag bytes at +7, and 56 two-byte levels at +14. That gives 7 + 7 + 112 =
                // 126.
                for (i = 0; i < 16; i++)
                {
                    // BUS ROUTING DOWNSTREAM
                    chData[ch].setParam("LOGIC", Channel.Pr.SendToMixOn, i, ((scData[0x1534 + i * 126 + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? 1 : 0);
                    chData[ch].setParam("LOGIC", Channel.Pr.SendToMixPre, i, ((scData[0x153B + i * 126 + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? 1 : 0);
                    // Send levels use the same unsigned big-endian form as faders, built with *
                    // 256 instead of a shift.
                    val = scData[0x1542 + i * 126 + ch * 2 + dataOffset] * 256 + scData[0x1543 + i * 126 + ch * 2 + dataOffset];
                    chData[ch].setParam("LOGIC", Channel.Pr.SendToMix, i, val);
                    // Pan is read only for even sends, one 56-byte table per pair of sends. For
                    // example, send 4 reads table (4 / 2) * 56 = 112 bytes past 0x1D14. Odd sends
                    // get no pan value here.
                    if (i % 2 == 0)
                    {
                        chData[ch].setParam("LOGIC", Channel.Pr.SendToMixPan, i, (int)(sbyte)scData[0x1D14 + ch + ((i / 2) * 56) + dataOffset]);
                    }
                }
                for (i = 0; i < 8; i++)
                {

                    // Matrix sends use a 126-byte stride too. For every matrix after the first,
                    // the on and pre flag bytes are read one byte further on, while the level
                    // bytes are not. For example, matrix 1's on flag for channel 0 is at 0x1EE9 +
                    // 126 + 1 = 0x1F68.
                    chData[ch].setParam("LOGIC", Channel.Pr.SendToMatrixOn, i, ((scData[0x1EE9 + i * 126 + ch / 8 + ((i > 0) ? 1 : 0) + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? 1 : 0);
                    chData[ch].setParam("LOGIC", Channel.Pr.SendToMatrixPre, i, ((scData[0x1EF0 + i * 126 + ch / 8 + ((i > 0) ? 1 : 0) + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) ? 1 : 0);
                    val = scData[0x1EF8 + i * 126 + ch * 2 + dataOffset] * 256 + scData[0x1EF9 + i * 126 + ch * 2 + dataOffset];
                    chData[ch].setParam("LOGIC", Channel.Pr.SendToMatrix, i, val);
                    if (i % 2 == 0)
                    {
                        // Like mix sends, matrix pan comes from 56-byte tables, one per even/odd
                        // pair of sends, and only even matrix indices are assigned.
                        chData[ch].setParam("LOGIC", Channel.Pr.SendToMatrixPan, i, (int)(sbyte)scData[0x22DA + ch + ((i / 2) * 56) + dataOffset]);
                    }
                }
                // One byte per channel, stored as is with no range check.
                chData[ch].setParam("LOGIC", Channel.Pr.Group, 0, (int)scData[0x34F2 + ch + dataOffset]);

                // Mute-group membership for eight groups, each group a 7-byte bitmap covering 56
                // channels. For example, channel 20 in group 3 reads byte 0x14A1 + 21 + 2, bit 4.
                for (i = 0; i < 8; i++)
                {
                    if ((scData[0x14A1 + 7 * i + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) { chData[ch].setParam("LOGIC", Channel.Pr.MuteGroup, i, 1); }
                    else { chData[ch].setParam("LOGIC", Channel.Pr.MuteGroup, i, 0); }
                }
                // DCA membership uses the same 7-bytes-per-group bitmap layout, starting at
                // 0x14D9.
                for (i = 0; i < 8; i++)
                {
                    if ((scData[0x14D9 + 7 * i + ch / 8 + dataOffset] & (int)(Math.Pow(2, (double)(ch % 8)))) > 0) { chData[ch].setParam("LOGIC", Channel.Pr.DCAGroup, i, 1); }
                    else { chData[ch].setParam("LOGIC", Channel.Pr.DCAGroup, i, 0); }
                }
                // The relative fader comes from its own unsigned two-byte table, separate from the
                // fader decoded above.
                val = (scData[0x344C + ch * 2 + dataOffset] << 8) + scData[0x344D + ch * 2 + dataOffset];
                chData[ch].setParam("LOGIC", Channel.Pr.RelativeFader, 0, val);
                // RelativeHA is not read from the dump. It is seeded from whatever getParam
                // returns for this channel's HA at this point.
                chData[ch].setParam("LOGIC", Channel.Pr.RelativeHA, 0, chData[ch].getParam(Channel.Pr.HA));

            }

            // Mix buses are stored after the inputs at chData[chOffsetMix + n], and their count
            // comes from Console.maxMIX. Their flags use the same byte-per-eight-channels packing
            // but with much smaller tables than the inputs.
            for (chNum = 0; chNum < Console.maxMIX; chNum++)
            {
                // Bus type is read as a signed byte, one per bus.
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.BusType, 0, (int)(sbyte)scData[0x20F + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Pair, 0, ((scData[0x20B + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.PanLink, 0, ((scData[0x21F + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);

                val = (scData[0x2436 + chNum * 2 + dataOffset] << 8) + scData[0x2437 + chNum * 2 + dataOffset];
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Fader, 0, val);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.On, 0, ((scData[0x2424 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Pan, 0, (int)(sbyte)scData[0x281E + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.ToStereoOn, 0, ((scData[0x281A + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.ToMonoOn, 0, ((scData[0x282E + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);

                // Mix buses have only one dynamics block, decoded into the Dyn1 parameters; Dyn0
                // is not set for them.
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1On, 0, ((scData[0x248A + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)scData[0x248C + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)scData[0x24E2 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)scData[0x2512 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)scData[0x2522 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)scData[0x2532 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)scData[0x2542 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (short)(scData[0x2552 + chNum * 2 + dataOffset] << 8) + scData[0x2553 + chNum * 2 + dataOffset]);
                // EQType is a packed flag stored as 1 or 0, while EQOn on the next line is passed
                // as a bool. Callers of getParam therefore see different value types for these two
                // fields.
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQType, 0, (scData[0x2584 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0 ? 1 : 0);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQOn, 0, ((scData[0x2586 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0));

                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQAtt, 0, (short)(scData[0x2458 + chNum * 2 + dataOffset] << 8) + scData[0x2459 + chNum * 2 + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)scData[0x2588 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)scData[0x2598 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1HPFOn, 0, ((scData[0x25A8 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0));
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, ((scData[0x25AA + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0));
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)(sbyte)scData[0x25AE + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)(sbyte)scData[0x25F0 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)(sbyte)scData[0x2632 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)(sbyte)scData[0x2674 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)scData[0x25BE + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)scData[0x2600 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)scData[0x2642 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)scData[0x2684 + chNum + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ1G, 0, (short)(scData[0x25CE + chNum * 2 + dataOffset] << 8) + scData[0x25CF + chNum * 2 + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ2G, 0, (short)(scData[0x2610 + chNum * 2 + dataOffset] << 8) + scData[0x2611 + chNum * 2 + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ3G, 0, (short)(scData[0x2652 + chNum * 2 + dataOffset] << 8) + scData[0x2653 + chNum * 2 + dataOffset]);
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.EQ4G, 0, (short)(scData[0x2694 + chNum * 2 + dataOffset] << 8) + scData[0x2695 + chNum * 2 + dataOffset]);

                // Per-matrix send blocks are 36 bytes apart: 2 on-flag bytes at +0, 2 pre-flag
                // bytes at +2, and two-byte levels from +4. That leaves 32 bytes, room for 16 bus
                // levels per matrix.
                for (i = 0; i < 8; i++)
                {
                    chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrixOn, i, ((scData[0x26BA + i * 36 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? 1 : 0);
                    chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrixPre, i, ((scData[0x26BC + i * 36 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum %8)))) > 0) ? 1 : 0);
                    val = scData[0x26BE + i * 36 + chNum * 2 + dataOffset] * 256 + scData[0x26BF + i * 36 + chNum * 2 + dataOffset];
                    chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.SendToMatrix, i, val);
                }

                // Bus names use the same split 4+4 character layout as input names, from tables at
                // 0x386C and 0x38AC.
                chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.Name, 0, (Encoding.ASCII.GetString(scData, 0x386C + chNum * 4 + dataOffset, 4) + Encoding.ASCII.GetString(scData, 0x38AC + chNum * 4 + dataOffset, 4))
                                                                                            .Trim(new Char[] { '\0' }));

                // Mix-bus mute-group bitmaps are 2 bytes per group, so group j for bus n reads
                // byte 0x2830 + 2 * j + n / 8.
                for (j = 0; j < 8; j++)
                {
                    if ((scData[0x2830 + 2* j + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) { chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.MuteGroup, j, 1); }
                    else { chData[chNum + chOffsetMix].setParam("LOGIC", Channel.Pr.MuteGroup, j, 0); }
                }

            }

            // Matrix outputs live at chData[chOffsetMatrix + n], and their count comes from
            // Console.maxMATRIX. They carry fader, on, name, one dynamics block, EQ and mute-group
            // data, but no sends.
            for (chNum = 0; chNum < Console.maxMATRIX; chNum++)
            {
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.BusType, 0, (int)(sbyte)scData[0x222 + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Pair, 0, ((scData[0x221 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.PanLink, 0, ((scData[0x22A + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                
                val = (scData[0x2884 + chNum * 2 + dataOffset] << 8) + scData[0x2885 + chNum * 2 + dataOffset];
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Fader, 0, val);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.On, 0, ((scData[0x287B + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);

                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Name, 0, (Encoding.ASCII.GetString(scData, 0x38EC + chNum * 4 + dataOffset, 4) + Encoding.ASCII.GetString(scData, 0x390C + chNum * 4 + dataOffset, 4))
                                                                                            .Trim(new Char[] { '\0' }));

                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1On, 0, ((scData[0x28AF + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)scData[0x28B0 + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)scData[0x28DB + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)scData[0x28F3 + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)scData[0x28FB + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)scData[0x2903 + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)scData[0x290B + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (short)(scData[0x2914 + chNum * 2 + dataOffset] << 8) + scData[0x2915 + chNum * 2 + dataOffset]);

                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQType, 0, (scData[0x292D + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0 ? 1 : 0);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQOn, 0, ((scData[0x292E + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0));
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQAtt, 0, (short)(scData[0x2896 + chNum * 2 + dataOffset] << 8) + scData[0x2897 + chNum * 2 + dataOffset]);

                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)scData[0x292F + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)scData[0x2937 + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1HPFOn, 0, ((scData[0x293F + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0));
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, ((scData[0x2940 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0));
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)(sbyte)scData[0x2942 + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)(sbyte)scData[0x2963 + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)(sbyte)scData[0x2985 + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)(sbyte)scData[0x29A7 + chNum + dataOffset]);

                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)scData[0x294A + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)scData[0x296B + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)scData[0x298D + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)scData[0x29AF + chNum + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ1G, 0, (short)(scData[0x2952 + chNum * 2 + dataOffset] << 8) + scData[0x2953 + chNum * 2 + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ2G, 0, (short)(scData[0x2974 + chNum * 2 + dataOffset] << 8) + scData[0x2975 + chNum * 2 + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ3G, 0, (short)(scData[0x2996 + chNum * 2 + dataOffset] << 8) + scData[0x2997 + chNum * 2 + dataOffset]);
                chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.EQ4G, 0, (short)(scData[0x29B8 + chNum * 2 + dataOffset] << 8) + scData[0x29B9 + chNum * 2 + dataOffset]);

                // Matrix mute-group data steps one byte per group (0x29C8 + j) instead of a
                // multi-byte bitmap per group.
                for (j = 0; j < 8; j++)
                {
                    if ((scData[0x29C8 + j + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) { chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.MuteGroup, j, 1); }
                    else { chData[chNum + chOffsetMatrix].setParam("LOGIC", Channel.Pr.MuteGroup, j, 0); }
                }

            }

            // Three output channels, fixed here rather than taken from Console, are decoded into
            // chData[chOffsetStereo] to chData[chOffsetStereo + 2].
            for (chNum = 0; chNum < 3; chNum++)
            {                 
                val = (scData[0x29EE + chNum * 2 + dataOffset] << 8) + scData[0x29EF + chNum * 2 + dataOffset];
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.Fader, 0, val);
                // With chNum below 3, chNum / 8 is always 0, so all three on flags come from bits
                // 0 to 2 of the single byte at 0x29EA.
                chData[chOffsetStereo + chNum].setParam("LOGIC", Channel.Pr.On, 0, ((scData[0x29EA + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);

                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.Name, 0, (Encoding.ASCII.GetString(scData, 0x392C + chNum * 4 + dataOffset, 4) + Encoding.ASCII.GetString(scData, 0x3938 + chNum * 4 + dataOffset, 4))
                                                                                            .Trim(new Char[] { '\0' }));


                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1On, 0, ((scData[0x2A00 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Type, 0, (int)scData[0x2A01 + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Attack, 0, (int)scData[0x2A13 + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Release, 0, (int)scData[0x2A1C + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Ratio, 0, (int)scData[0x2A1F + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Gain, 0, (int)scData[0x2A22 + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Knee, 0, (int)scData[0x2A25 + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.Dyn1Threshold, 0, (short)(scData[0x2A28 + chNum * 2 + dataOffset] << 8) + scData[0x2A29 + chNum * 2 + dataOffset]);

                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQType, 0, (scData[0x2A32 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0 ? 1 : 0);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQOn, 0, ((scData[0x2A33 + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQAtt, 0, (short)(scData[0x29F6 + chNum * 2 + dataOffset] << 8) + scData[0x29F7 + chNum * 2 + dataOffset]);

                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1Type, 0, (int)scData[0x2A34 + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4Type, 0, (int)scData[0x2A37 + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1HPFOn, 0, ((scData[0x2A3A + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4LPFOn, 0, ((scData[0x2A3B + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) ? true : false);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1Q, 0, (int)(sbyte)scData[0x2A3D + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ2Q, 0, (int)(sbyte)scData[0x2A4B + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ3Q, 0, (int)(sbyte)scData[0x2A59 + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4Q, 0, (int)(sbyte)scData[0x2A67 + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1F, 0, (int)scData[0x2A40 + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ2F, 0, (int)scData[0x2A4E + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ3F, 0, (int)scData[0x2A5C + chNum + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4F, 0, (int)scData[0x2A6A + chNum + dataOffset]);

                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ1G, 0, (short)(scData[0x2A44 + chNum * 2 + dataOffset] << 8) + scData[0x2A45 + chNum * 2 + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ2G, 0, (short)(scData[0x2A52 + chNum * 2 + dataOffset] << 8) + scData[0x2A53 + chNum * 2 + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ3G, 0, (short)(scData[0x2A60 + chNum * 2 + dataOffset] << 8) + scData[0x2A61 + chNum * 2 + dataOffset]);
                chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.EQ4G, 0, (short)(scData[0x2A6E + chNum * 2 + dataOffset] << 8) + scData[0x2A6F + chNum * 2 + dataOffset]);

                // As with matrices, stereo mute-group data steps one byte per group starting at
                // 0x2AC4.
                for (j = 0; j < 8; j++)
                {
                    if ((scData[0x2AC4 + j + chNum / 8 + dataOffset] & (int)(Math.Pow(2, (double)(chNum % 8)))) > 0) { chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.MuteGroup, j, 1); }
                    else { chData[chNum + chOffsetStereo].setParam("LOGIC", Channel.Pr.MuteGroup, j, 0); }
                }

            }

            // Eight rack slots are decoded. Each pass also fills slot i + 8 from a parallel table,
            // so slots 0 to 15 get GEQ data while RackType and GEQLink are set only for slots 0 to
            // 7.
            for (i = 0; i < 8; i++)
            {
                setParam("LOGIC",i,Pr.RackType,0,(int)scData[0x2B60+i+dataOffset]);
                // With i below 8, i / 8 is 0, so GEQ on flags for slots 0 to 7 are the bits of
                // byte 0x2B79 and those for slots 8 to 15 are the bits of 0x2B7A.
                setParam("LOGIC", i, Pr.GEQOn, 0, (scData[0x2B79+i/8+dataOffset] & (int)(Math.Pow(2, (double)(i % 8)))) > 0 ? 1 : 0);
                setParam("LOGIC",i+8,Pr.GEQOn,0,(scData[0x2B7A+i/8+dataOffset] & (int)(Math.Pow(2, (double)(i % 8)))) > 0 ? 1 : 0);
                setParam("LOGIC", i, Pr.RackSource, 0, (int)scData[0x3858+i+dataOffset]);
                setParam("LOGIC", i+8, Pr.RackSource, 0, (int)scData[0x3860 + i+dataOffset]);
                setParam("LOGIC",i,Pr.GEQLink,0,(int)scData[0x2B69+i+dataOffset]);
                setParam("LOGIC", i, Pr.GEQLinkLR, 0, (int)scData[0x2B71 + i + dataOffset]);
                // Slots i and i + 8 get the same link value, read from the same byte at 0x2B71 +
                // i.
                setParam("LOGIC", i + 8, Pr.GEQLinkLR, 0, (int)scData[0x2B71 + i + dataOffset]);

                for (j = 0; j < 31; j++)
                {
                    // The 31 bands are interleaved by slot: each band has 16 bytes, two per slot.
                    // For example, slot 2 band 1 reads 0x2B8E + 4 + 16 = 0x2BA2 as a signed
                    // big-endian value.
                    setParam("LOGIC",i,Pr.GEQBand,j,(short)(scData[0x2B8E +i*2 + j*16+dataOffset] << 8) + scData[0x2B8F + i * 2 +j*16 + dataOffset]);
                }
                for (j = 0; j < 31; j++)
                {
                    // The second GEQ table begins where the first ends: 31 bands * 16 bytes =
                    // 0x1F0, and 0x2B8E + 0x1F0 = 0x2D7E.
                    setParam("LOGIC",i+8,Pr.GEQBand,j,(short)(scData[0x2D7E+i*2  + j*16 + dataOffset] << 8) + scData[0x2D7F + i * 2 + j*16 + dataOffset]);
                }
            }

            for (i = 0; i < 8; i++)
            {
                // DCA fader levels are unsigned big-endian values, one pair of bytes per DCA.
                val = (scData[0x2AF6 + i * 2 + dataOffset] << 8) + scData[0x2AF7 + i * 2 + dataOffset];
                // The level is also used as an index into dbMap, so it is applied only when it
                // lies inside that table; otherwise the DCA keeps its previous fader.
                if (val >= 0 && val < dbMap.Length) { DCA[i].setFader(val,"console"); }
                // DCA updates go through setFader and setMute with the "console" source tag,
                // unlike the channel writes above, which use "LOGIC".
                DCA[i].setMute(((scData[0x2AD4 + i / 8 + dataOffset] & (int)(Math.Pow(2, (double)(i % 8)))) > 0) ? true : false, "console");
            }

            for (j = 0; j < 8; j++)
            {
                // Master mute-group states are bits 0 to 7 of the byte at 0x20A. They are assigned
                // straight to the muteGroup objects, not through setParam.
                muteGroup[j].muted = ((scData[0x20A + j / 8 + dataOffset] & (int)(Math.Pow(2, (double)(j % 8)))) > 0) ? true : false;                    
            }

            // Only channel group 0's link options are decoded. Each flag is one bit of a byte at
            // 0x108, 0x109 or 0x144 to 0x147.
            chGroup[0].att = ((scData[0x108 + dataOffset] & (int)(Math.Pow(2, (double)0))) > 0) ? true : false;
            chGroup[0].ha = ((scData[0x109 + dataOffset] & (int)(Math.Pow(2, (double)0))) > 0) ? true : false;
            chGroup[0].dyn1 = ((scData[0x109 + dataOffset] & (int)(Math.Pow(2, (double)1))) > 0) ? true : false;
            chGroup[0].dyn2 = ((scData[0x109 + dataOffset] & (int)(Math.Pow(2, (double)2))) > 0) ? true : false;
            chGroup[0].eq = ((scData[0x109 + dataOffset] & (int)(Math.Pow(2, (double)3))) > 0) ? true : false;
            chGroup[0].on = ((scData[0x109 + dataOffset] & (int)(Math.Pow(2, (double)4))) > 0) ? true : false;
            chGroup[0].fader = ((scData[0x109 + dataOffset] & (int)(Math.Pow(2, (double)5))) > 0) ? true : false;
            chGroup[0].insert = ((scData[0x109 + dataOffset] & (int)(Math.Pow(2, (double)6))) > 0) ? true : false;
            chGroup[0].directout = ((scData[0x109 + dataOffset] & (int)(Math.Pow(2, (double)7))) > 0) ? true : false;
            // Send-link bits run backwards through memory: byte 0x147 bits 0 to 3 hold the level
            // options, its bits 4 to 7 then 0x146 and the low half of 0x145 hold mix sends 0 to
            // 15, and matrix sends 0 to 7 continue from 0x145 bit 4 into 0x144.
            chGroup[0].mixLevelSend = ((scData[0x147 + dataOffset] & (int)(Math.Pow(2, (double)0))) > 0) ? true : false;
            chGroup[0].mixLevelOn = ((scData[0x147 + dataOffset] & (int)(Math.Pow(2, (double)1))) > 0) ? true : false;
            chGroup[0].matrixLevelSend = ((scData[0x147 + dataOffset] & (int)(Math.Pow(2, (double)2))) > 0) ? true : false;
            chGroup[0].matrixLevelOn = ((scData[0x147 + dataOffset] & (int)(Math.Pow(2, (double)3))) > 0) ? true : false;
            chGroup[0].mixSend[0] = ((scData[0x147 + dataOffset] & (int)(Math.Pow(2, (double)4))) > 0) ? true : false;
            chGroup[0].mixSend[1] = ((scData[0x147 + dataOffset] & (int)(Math.Pow(2, (double)5))) > 0) ? true : false;
            chGroup[0].mixSend[2] = ((scData[0x147 + dataOffset] & (int)(Math.Pow(2, (double)6))) > 0) ? true : false;
            chGroup[0].mixSend[3] = ((scData[0x147 + dataOffset] & (int)(Math.Pow(2, (double)7))) > 0) ? true : false;
            // Mix send 4 continues at bit 0 of the next lower address, 0x146, after mix sends 0 to
            // 3 used the top four bits of 0x147.
            chGroup[0].mixSend[4] = ((scData[0x146 + dataOffset] & (int)(Math.Pow(2, (double)0))) > 0) ? true : false;
            chGroup[0].mixSend[5] = ((scData[0x146 + dataOffset] & (int)(Math.Pow(2, (double)1))) > 0) ? true : false;
            chGroup[0].mixSend[6] = ((scData[0x146 + dataOffset] & (int)(Math.Pow(2, (double)2))) > 0) ? true : false;
            chGroup[0].mixSend[7] = ((scData[0x146 + dataOffset] & (int)(Math.Pow(2, (double)3))) > 0) ? true : false;
            chGroup[0].mixSend[8] = ((scData[0x146 + dataOffset] & (int)(Math.Pow(2, (double)4))) > 0) ? true : false;
            chGroup[0].mixSend[9] = ((scData[0x146 + dataOffset] & (int)(Math.Pow(2, (double)5))) > 0) ? true : false;
            chGroup[0].mixSend[10] = ((scData[0x146 + dataOffset] & (int)(Math.Pow(2, (double)6))) > 0) ? true : false;
            chGroup[0].mixSend[11] = ((scData[0x146 + dataOffset] & (int)(Math.Pow(2, (double)7))) > 0) ? true : false;
            chGroup[0].mixSend[12] = ((scData[0x145 + dataOffset] & (int)(Math.Pow(2, (double)0))) > 0) ? true : false;
            chGroup[0].mixSend[13] = ((scData[0x145 + dataOffset] & (int)(Math.Pow(2, (double)1))) > 0) ? true : false;
            chGroup[0].mixSend[14] = ((scData[0x145 + dataOffset] & (int)(Math.Pow(2, (double)2))) > 0) ? true : false;
            chGroup[0].mixSend[15] = ((scData[0x145 + dataOffset] & (int)(Math.Pow(2, (double)3))) > 0) ? true : false;
            // Matrix sends start at bit 4 of 0x145, right after mix send 15 in bit 3 of the same
            // byte.
            chGroup[0].matrixSend[0] = ((scData[0x145 + dataOffset] & (int)(Math.Pow(2, (double)4))) > 0) ? true : false;
            chGroup[0].matrixSend[1] = ((scData[0x145 + dataOffset] & (int)(Math.Pow(2, (double)5))) > 0) ? true : false;
            chGroup[0].matrixSend[2] = ((scData[0x145 + dataOffset] & (int)(Math.Pow(2, (double)6))) > 0) ? true : false;
            chGroup[0].matrixSend[3] = ((scData[0x145 + dataOffset] & (int)(Math.Pow(2, (double)7))) > 0) ? true : false;
            // The last four matrix send links come from the low nibble of 0x144, and the upper
            // bits of that byte are not read.
            chGroup[0].matrixSend[4] = ((scData[0x144 + dataOffset] & (int)(Math.Pow(2, (double)0))) > 0) ? true : false;
            chGroup[0].matrixSend[5] = ((scData[0x144 + dataOffset] & (int)(Math.Pow(2, (double)1))) > 0) ? true : false;
            chGroup[0].matrixSend[6] = ((scData[0x144 + dataOffset] & (int)(Math.Pow(2, (double)2))) > 0) ? true : false;
            chGroup[0].matrixSend[7] = ((scData[0x144 + dataOffset] & (int)(Math.Pow(2, (double)3))) > 0) ? true : false;

            newMessage.Invoke("Sync Complete", 0);
            // PostSync is reached only after every table above has been read, so code that waits
            // for this phase sees a complete scene.
            connPhase = ConnectionPhase.PostSync;

            setParam("LOGIC", 0, Pr.None, 0, 1); // force refresh misc params
            // True here means a completed sync, while the earlier true returns only mean that a
            // block was buffered.
            return true;
        }
    }
}
