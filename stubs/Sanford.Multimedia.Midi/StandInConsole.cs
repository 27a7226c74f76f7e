// Stand-in for the mixing console (Yamaha LS9, M7CL or 01V96) that DordeTec drives over MIDI
// SysEx. It is the one input and one output device of this library, both named "Stand-in Console".
// What the program sends reaches receive(); the answers go out, in order, on a thread of their own
// to the input device that is recording (none is recording: they are lost, as on a real port).
//
// It answers in the console's own layouts (F0 43 <status|n> 3E <body> F7, n = device id):
//   1n parameter change: the value (last 5 bytes as 7-bit groups; 4 when the model byte is 7F or
//      0D, the 01V96) is stored in Values under the hex of the body before it (the address,
//      e.g. "1201003300000000" for the LS9 fader of input 1). At a scene name's address (library
//      form, below) the value's 4 characters also become that part of the name.
//   3n parameter request: answered with the 1n change of the same address holding its value
//      (0 if never set). A request for channel 7F (a whole block) gets the change of every
//      channel held for that address, or of the 7F address when none is held.
//   3n scene name request (library form, "LibAtrbtSCENE___" zH zL 02 4B 00 0p 00 00): answered
//      with the 1n change of the same body holding characters 4p..4p+3 of the name as one value;
//      01V96 (7F 10 40 zH zL): the 1n message of the same body followed by the 16 characters.
//   2n bulk dump request: answered with blocks 0..4 that carry SceneImage. Each block is
//      F0 43 0n 3E LH LL <request body> 05 <block> <packed data> <checksum> F7, where L counts
//      the bytes from the request body to the checksum (not counted), the data is in groups of 8
//      (a byte holding the top bits of the next 7, bit 6 for the first) and the checksum makes
//      those bytes sum to 0 in 7 bits.
//   3n meter request (<model> 21 tt pp cc ...): four times a second, for 10 s or until a meter
//      stop (tt = 7F), the frame F0 43 1n 3E <model> 21 tt pp cc <levels> F7 with one level
//      (0..127, from Levels) for channel cc, or for every channel of type tt when cc is 7F.
// Unasked, it sends F0 43 10 3E F7 every half second as a sign of life, while an input device is
// recording and Silent is not set.
//
// A starting state is read from the file that the environment variable STANDIN_CONSOLE_STATE
// names. One entry a line, '#' starts a comment line:
//   value <address hex> <number>    a parameter value, e.g. "value 1201003300000000 800"
//   scene <number> <name>           a scene name, e.g. "scene 1 Opening"
//   level <type hex><channel hex> <0..127>   a meter level, e.g. "level 0005 90"
//   image <offset hex> <bytes hex>  bytes of the scene image, e.g. "image 11 02" (M7CL v3.0x)
//   imagefile <path>                the scene image from a raw file (relative to the state file)
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Sanford.Multimedia.Midi
{
    public static class StandInConsole
    {
        public const string Name = "Stand-in Console";

        /// <summary>
        /// Parameter values by address (hex of the body before the value). The console works under
        /// lock (Values), so a reader can take the same lock.
        /// </summary>
        public static readonly Dictionary<string, int> Values = new Dictionary<string, int>();

        public static readonly Dictionary<int, string> SceneNames = new Dictionary<int, string>();

        /// <summary>Meter levels by meter type and channel, as hex ("0005": input 6).</summary>
        public static readonly Dictionary<string, int> Levels = new Dictionary<string, int>();

        /// <summary>The unpacked scene that a bulk dump carries; big enough for an LS9.</summary>
        public static byte[] SceneImage = new byte[0x4480];

        /// <summary>While set, the console sends no sign of life.</summary>
        public static volatile bool Silent;

        internal static volatile InputDevice recorder;

        // Running meter streams: frame head (hex, up to cc) and the time they stop.
        static readonly Dictionary<string, DateTime> meters = new Dictionary<string, DateTime>();
        static readonly BlockingCollection<byte[]> outbox = new BlockingCollection<byte[]>();
        static readonly Timer meterTimer, lifeTimer;

        static StandInConsole()
        {
            string path = Environment.GetEnvironmentVariable("STANDIN_CONSOLE_STATE");
            if (!string.IsNullOrEmpty(path)) Load(path);
            Thread sender = new Thread(deliver);
            sender.IsBackground = true;
            sender.Start();
            meterTimer = new Timer(sendMeters, null, 250, 250);
            lifeTimer = new Timer(delegate { if (!Silent && recorder != null) outbox.Add(new byte[] { 0xF0, 0x43, 0x10, 0x3E, 0xF7 }); }, null, 500, 500);
        }

        /// <summary>
        /// Adds the entries of a state file (format at the top of this file) to the state.
        /// </summary>
        public static void Load(string path)
        {
            lock (Values)
            {
                foreach (string text in File.ReadAllLines(path))
                {
                    string line = text.Trim();
                    if (line == "" || line.StartsWith("#")) continue;
                    string[] entry = line.Split(new char[] { ' ' }, 2);
                    string[] args = entry[1].Trim().Split(new char[] { ' ' }, 2);
                    switch (entry[0])
                    {
                        case "value":
                            Values[args[0].ToUpperInvariant()] = int.Parse(args[1]);
                            break;
                        case "scene":
                            SceneNames[int.Parse(args[0])] = args.Length > 1 ? args[1].Trim() : "";
                            break;
                        case "level":
                            Levels[args[0].ToUpperInvariant()] = Math.Max(0, Math.Min(127, int.Parse(args[1])));
                            break;
                        case "image":
                            byte[] bytes = fromHex(args[1]);
                            int offset = Convert.ToInt32(args[0], 16);
                            if (offset + bytes.Length > SceneImage.Length) Array.Resize(ref SceneImage, offset + bytes.Length);
                            bytes.CopyTo(SceneImage, offset);
                            break;
                        case "imagefile":
                            SceneImage = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), entry[1].Trim()));
                            break;
                        default:
                            throw new FormatException("Unknown entry in " + path + ": " + line);
                    }
                }
            }
        }

        /// <summary>
        /// Takes one message from the output device. Called from several threads.
        /// </summary>
        internal static void receive(byte[] message)
        {
            int length = message.Length;
            if (length < 6 || message[0] != 0xF0 || message[1] != 0x43 || message[3] != 0x3E || message[length - 1] != 0xF7) return;
            int n = message[2] & 0x0F;
            byte[] body = new byte[length - 5];
            Array.Copy(message, 4, body, 0, body.Length);
            byte model = body[0];
            int valueLength = (model == 0x7F || model == 0x0D) ? 4 : 5;

            lock (Values)
            {
                switch (message[2] & 0xF0)
                {
                    case 0x10:
                        if (body.Length <= valueLength) return;
                        byte[] address = new byte[body.Length - valueLength];
                        Array.Copy(body, address, address.Length);
                        long value = 0;
                        for (int i = address.Length; i < body.Length; i++) value = (value << 7) | body[i];
                        // Five groups hold 35 bits of which the low 32 are the value; four groups
                        // hold a 28-bit value with its sign in the top bit.
                        Values[toHex(address)] = valueLength == 5 ? (int)value : (int)((value << 36) >> 36);
                        if (isNamePart(address))
                        {
                            int scene = (address[18] << 7) | address[19];
                            char[] name = sceneName(scene).ToCharArray();
                            for (int i = 0; i < 4; i++) name[address[23] * 4 + i] = (char)((value >> (24 - 8 * i)) & 0xFF);
                            SceneNames[scene] = new string(name).TrimEnd('\0');
                        }
                        break;
                    case 0x30:
                        if (body.Length >= 5 && body[1] == 0x21)
                        {
                            if (body[2] == 0x7F)
                                meters.Clear();
                            else
                                meters[toHex(new byte[] { 0xF0, 0x43, (byte)(0x10 | n), 0x3E, model, 0x21, body[2], body[3], body[4] })] = DateTime.Now.AddSeconds(10);
                        }
                        else if (isNamePart(body))
                        {
                            string name = sceneName((body[18] << 7) | body[19]);
                            int part = body[23] * 4;
                            answer(n, body, group((name[part] << 24) | (name[part + 1] << 16) | (name[part + 2] << 8) | name[part + 3], 5));
                        }
                        else if (body.Length == 5 && model == 0x7F && body[1] == 0x10 && body[2] == 0x40)
                        {
                            answer(n, body, Encoding.ASCII.GetBytes(sceneName((body[3] << 7) | body[4])));
                        }
                        else
                        {
                            // A request for channel 7F (cH cL = 00 7F on LS9 and M7CL) asks a whole
                            // block: every channel held for that address answers.
                            string asked = toHex(body);
                            string head = asked.Substring(0, asked.Length - (valueLength == 4 ? 2 : 4));
                            List<string> held = new List<string>();
                            if (asked.EndsWith(valueLength == 4 ? "7F" : "007F"))
                                foreach (string key in Values.Keys)
                                    if (key.Length == asked.Length && key.StartsWith(head)) held.Add(key);
                            if (held.Count == 0) held.Add(asked);
                            foreach (string key in held)
                            {
                                int stored;
                                Values.TryGetValue(key, out stored);
                                answer(n, fromHex(key), group(stored, valueLength));
                            }
                        }
                        break;
                    case 0x20:
                        sendDump(n, body);
                        break;
                }
            }
        }

        /// <summary>
        /// A move on the console's own surface: the value is stored and reported as the 1n change
        /// of its address (hex of the body before the value, as in Values).
        /// </summary>
        public static void Change(string address, int value)
        {
            lock (Values)
            {
                byte[] body = fromHex(address);
                Values[address] = value;
                answer(0, body, group(value, (body[0] == 0x7F || body[0] == 0x0D) ? 4 : 5));
            }
        }

        // Sends the 1n message with the given body followed by the value bytes.
        static void answer(int n, byte[] body, byte[] value)
        {
            List<byte> reply = new List<byte> { 0xF0, 0x43, (byte)(0x10 | n), 0x3E };
            reply.AddRange(body);
            reply.AddRange(value);
            reply.Add(0xF7);
            outbox.Add(reply.ToArray());
        }

        // The value as 7-bit groups, most significant first; its low 32 bits at most.
        static byte[] group(int value, int count)
        {
            byte[] groups = new byte[count];
            for (int i = 0; i < count; i++) groups[i] = (byte)(((uint)value >> (7 * (count - 1 - i))) & 0x7F);
            return groups;
        }

        // A scene name's part p in library form: <model> 00 "LibAtrbtSCENE___" zH zL 02 4B 00 0p 00 00.
        static bool isNamePart(byte[] address)
        {
            return address.Length == 26 && address[1] == 0x00 && address[23] < 4 && Encoding.ASCII.GetString(address, 2, 16) == "LibAtrbtSCENE___";
        }

        // The held name of a scene as 16 characters, padded with NUL.
        static string sceneName(int scene)
        {
            string name;
            SceneNames.TryGetValue(scene, out name);
            return (name ?? "").PadRight(16, '\0').Substring(0, 16);
        }

        static void sendDump(int n, byte[] request)
        {
            int groups = (SceneImage.Length + 34) / 35;
            for (int block = 0; block < 5; block++)
            {
                List<byte> dump = new List<byte> { 0xF0, 0x43, (byte)n, 0x3E, 0, 0 };
                dump.AddRange(request);
                dump.Add(5);
                dump.Add((byte)block);
                for (int start = block * groups * 7; start < (block + 1) * groups * 7; start += 7)
                {
                    byte top = 0;
                    byte[] data = new byte[7];
                    for (int i = 0; i < 7 && start + i < SceneImage.Length; i++)
                    {
                        if (SceneImage[start + i] >= 0x80) top |= (byte)(0x40 >> i);
                        data[i] = (byte)(SceneImage[start + i] & 0x7F);
                    }
                    dump.Add(top);
                    dump.AddRange(data);
                }
                int count = dump.Count - 6;
                dump[4] = (byte)(count >> 7);
                dump[5] = (byte)(count & 0x7F);
                int sum = 0;
                for (int i = 6; i < dump.Count; i++) sum += dump[i];
                dump.Add((byte)(-sum & 0x7F));
                dump.Add(0xF7);
                outbox.Add(dump.ToArray());
            }
        }

        static void sendMeters(object state)
        {
            lock (Values)
            {
                foreach (string head in new List<string>(meters.Keys))
                {
                    if (DateTime.Now > meters[head])
                    {
                        meters.Remove(head);
                        continue;
                    }
                    List<byte> frame = new List<byte>(fromHex(head));
                    byte model = frame[4], type = frame[6], channel = frame[8];
                    int first = channel == 0x7F ? 0 : channel;
                    int last = channel == 0x7F ? meterChannels(model, type) - 1 : channel;
                    for (int ch = first; ch <= last; ch++)
                    {
                        int level;
                        Levels.TryGetValue(type.ToString("X2") + ch.ToString("X2"), out level);
                        frame.Add((byte)level);
                    }
                    frame.Add(0xF7);
                    outbox.Add(frame.ToArray());
                }
            }
        }

        // Channels of a meter type: inputs with stereo inputs (LS9-32 72, M7CL-48 56, 01V96 40),
        // mixes (16; 01V96 8), matrices (8) and stereo L, R, mono (type 03; 01V96 04).
        static int meterChannels(byte model, byte type)
        {
            if (type == 0) return model == 0x12 ? 72 : model == 0x11 ? 56 : 40;
            if (type == (model == 0x0D ? 4 : 3)) return 3;
            return (model != 0x0D && type == 1) ? 16 : 8;
        }

        static void deliver()
        {
            foreach (byte[] message in outbox.GetConsumingEnumerable())
            {
                InputDevice input = recorder;
                if (input != null) input.receive(message);
            }
        }

        static string toHex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        static byte[] fromHex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
