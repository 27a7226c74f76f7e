/*
 * Shared static state for a mixer control engine (parameter tables, channel and scene data, MIDI
 * devices, queues and threads), plus conversion helpers. The helpers cover base-36 text and
 * numbers, "stuffed" hex strings and 4-character names, hex-to-byte parsing and a nearest-value
 * lookup. Stuffing puts each 7-bit group of a value into its own byte, so every byte stays below
 * 0x80 as MIDI data bytes require; each UnStuff method reverses that packing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AirControls;
using System.IO;
using Sanford.Multimedia.Midi;
using System.Threading;
using System.Timers;
using System.Collections;

namespace DordeTec
{
    public partial class MixEngine
    {
        public static Dictionary<Pr, int> paramValue;
        public static Dictionary<Pr, int> paramMin;
        public static Dictionary<Pr, int> paramMax;
        public static Dictionary<Pr, string> paramName;
        public static Dictionary<string, Pr> nameParam;
        public static FaderService faderServer;
        public static List<int> updateChannel;
        public static List<int> updateRack;
        public static Queue<int> sceneNameQueue;
        public static ManualResetEvent termFlag;
        public static decimal[] dbMap;
        public static string[] portNameLS9;
        public static string[] portNameM7CL;
        public static string[] mapOutPatchLS9;
        public static string[] mapOutPatchM7CL;
        public static string[] mapOutPatch01V96;
        public static string[] mapInPatchLS9;
        public static string[] mapInPatchM7CL;
        public static string[] mapInPatch01V96;
        public static string[] mapOutPatch;
        public static string[] mapInPatch;
        static int[] offset1 = { 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 14, 11, 9, 9, 8, 8, 8, 8, 8, 8, 7, 7, 7, 7, 6, 6, 5, 5, 4, 3, 2 };

        //MIDI
        public static OutputDevice outDevice;
        public static InputDevice inDevice;
        public static Queue<byte[]> inQueue;
        private static ManualResetEvent inWait;
        public static IWin32Window hMainWindow;
        public static System.Timers.Timer heartBeat;
        public static int heartBeats;
        public static ConnectionStatus connStatus;
        public static ConnectionPhase connPhase;
        public static string model;
        public static string macaddr;
        public static int MIDIdeviceID;
        public static int licenseClients;
        static DateTime dtConnStart;
        public static int maxAndroidConnections;
        public static int maxIOSConnections;
        public static int chOffsetInput;
        public static int chOffsetSTIN;
        public static int chOffsetMix;
        public static int chOffsetMatrix;
        public static int chOffsetStereo;
        public static int chOffsetMonitor;
        public static string dumpData;
        public static volatile int xStereoMeter;
        public static int xMeterSample;
        public static int xQ;
        public static int xF;

        static Queue<queueItem> sendQueue;
        private static ManualResetEvent sendFlag;
        private static Thread commThread;
        private static Thread sendThread;

        public static Channel[] chData;
        public static Group[] chGroup;
        public static MuteGroup[] muteGroup;
        public static DCAGroup[] DCA;
        public static Scene[] sceneData;
        public static Rack[] RackData;
        public static GEQ[] GEQData;
        public static EFX[] EFXData;
        public static PEQ PEQCopy;
        public static OutPort[] OutPort;
        public static int[] HA;
        public static int[] Phantom;

        private static int serialRetry;
        private static object sysExLock = new object();

        // MixEngine event system and delegates
        static int meterCount = 0;
        private static EngineMessageHandler newMessage;
        private static EngineEventHandler action;
        private static ChannelHandler channelChanged;
        private static EngineHandler engineChanged;
        private static EFXParamHandler efxParamChanged;

        public static List<reqQueueItem> reqQueue = new List<reqQueueItem>();
        public static int channelHold;

        private static TextWriter logFile;
        private static object logLock = new object();
        private static bool logIsOK;

        public static ulong Base36ToUInt64(string base36String)
        {
            try
            {
                string allowableChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                base36String = base36String.ToUpper();
                int index = 0;
                int value = 0;
                ulong base36Decimal = 0;
                do
                {
                    // A character's position in the alphabet is its digit, and the total grows as
                    // total*36+digit. For example, "1z" becomes "1Z", which is 1*36+35 = 71. An
                    // empty or null input throws inside the try, so it shows the message box and
                    // returns 0.
                    value = allowableChars.IndexOf(base36String[index]);
                    base36Decimal = base36Decimal * 36 + (uint)value;
                    index++;
                }
                while (index < base36String.Length);
                return base36Decimal;
            }

            catch (Exception)
            {
                MessageBox.Show("Problem in Base36to64()", "Static Error");
                return 0;
            }
        }

        public static string UInt64ToBase36(ulong uInt64)
        {
            try
            {
                string allowableChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                // The buffer is filled from the right end, index 12 down. Thirteen slots are
                // enough because 36^13 is larger than the biggest ulong.
                uint index = 12;
                ulong value = 0;
                char[] base36ResultCharArray = new char[index + 1];
                do
                {
                    // Each remainder is the lowest remaining digit. For 71, 71%36 = 35 writes 'Z',
                    // then (71-35)/36 = 1 writes '1', giving "1Z". For zero the loop still runs
                    // once and returns "0".
                    value = uInt64 % 36;
                    base36ResultCharArray[index] = allowableChars[(int)value];
                    uInt64 = (uInt64 - value) / 36;
                    index--;
                }
                while (uInt64 > 0);
                // Slots to the left of the last digit written stay '\0', and Trim removes them.
                return (new string(base36ResultCharArray)).Trim(new char[] { '\0' });
            }
            catch (Exception)
            {
                MessageBox.Show("Problem in Base64to36()", "Static Error");
                return "";
            }
        }
        public static string StuffValueStr(int value)
        {
            string returnValue;

            long iValue = value;
            long stuffedValue = 0;
            int bits = 0;
            // Five 7-bit groups cover all 32 bits of an int, and each group starts a new byte
            // because bits advances by 8. For example, 200 (0xC8) splits into 0x48 and 0x01,
            // giving 0x0148 and so "0000000148".
            for (int i = 0; i < 5; ++i)
            {
                stuffedValue += (iValue & 0x7F) << bits;
                iValue >>= 7;
                bits += 8;
            }
            // X10 gives ten hex digits, one pair per stuffed byte.
            returnValue = stuffedValue.ToString("X10");
            return (returnValue);
        }

        public static string StuffString(string name)
        {
            // ASCII encoding turns non-ASCII characters into '?'. Resize cuts longer names to 4
            // bytes and pads shorter ones with zero bytes at the end.
            byte[] textBytes = System.Text.Encoding.ASCII.GetBytes(name);
            Array.Resize<byte>(ref textBytes, 4);
            // After the reverse, on a little-endian machine the first character becomes the most
            // significant byte. For example, "AB" reads as 0x41420000.
            Array.Reverse(textBytes);
            long iValue = BitConverter.ToInt32(textBytes, 0);
            long stuffedValue = 0;
            int bits = 0;
            // Stuffing stops once no bits remain, so an empty name gives "0000000000".
            while (iValue > 0)
            {
                stuffedValue += (iValue & 0x7F) << bits;
                iValue >>= 7;
                bits += 8;
            }
            return (stuffedValue.ToString("X10"));
        }

        public static string UnStuffString(string hex)
        {
            long iValue = long.Parse(hex, System.Globalization.NumberStyles.AllowHexSpecifier);
            long unstuffedValue = 0;
            int bits = 0;
            // Each input byte gives back its low 7 bits, so the input shifts by 8 while the output
            // shifts by 7.
            while (iValue > 0)
            {
                unstuffedValue += (iValue & 0x7F) << bits;
                iValue >>= 8;
                bits += 7;
            }

            string name = "";
            // Bytes are taken from the low end and put in front of the name, so the most
            // significant byte ends up first. Zero bytes inside the value become tabs, but zero
            // high bytes end the loop. So "AB" stuffed by StuffString comes back as "AB\t\t", not
            // "AB".
            while (unstuffedValue > 0)
            {
                if ((unstuffedValue & 0xFF) == 0)
                {
                    name = "\t" + name;
                }
                else
                {
                    name = Convert.ToChar(unstuffedValue & 0xFF) + name;
                }
                unstuffedValue >>= 8;
            }
            return (name);
        }

        public static string UnStuffValue(string hex)
        {
            long iValue = long.Parse(hex, System.Globalization.NumberStyles.AllowHexSpecifier);
            long unstuffedValue = 0;
            int bits = 0;
            while (iValue > 0)
            {
                unstuffedValue += (iValue & 0x7F) << bits;
                iValue >>= 8;
                bits += 7;
            }
            string rVal = "";
            // The result is written as eight lowercase hex digits, not decimal. For example,
            // "0000000148" gives "000000c8".
            rVal = unstuffedValue.ToString("x8");

            return (rVal);
        }

        /// <summary>
        /// converts a stuffed hex string into an unstuffed byte array
        /// </summary>
        public static byte[] UnStuffBytes(string hex)
        {
            long iValue = long.Parse(hex, System.Globalization.NumberStyles.AllowHexSpecifier);
            long unstuffedValue = 0;
            int bits = 0;
            while (iValue > 0)
            {
                unstuffedValue += (iValue & 0x7F) << bits;
                iValue >>= 8;
                bits += 7;
            }
            // The cast keeps the low 32 bits. On a little-endian machine the reverse puts the
            // bytes most significant first, so "0000000148" gives {0, 0, 0, 0xC8}.
            return ReverseBytes(BitConverter.GetBytes((int)unstuffedValue));
        }

        /// <summary>
        /// Reverses the array in place and returns that same array. The middle element of an
        /// odd-length array stays where it is.
        /// </summary>
        private static byte[] ReverseBytes(byte[] inArray)
        {
            byte temp;
            int highCtr = inArray.Length - 1;

            for (int i = 0; i < inArray.Length / 2; i++)
            {
                temp = inArray[i];
                inArray[i] = inArray[highCtr];
                inArray[highCtr] = temp;
                highCtr -= 1;
            }
            return inArray;
        }

        public static byte[] ToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            // An odd trailing hex digit is dropped from the size, because the division rounds
            // down.
            byte[] bytes = new byte[NumberChars / 2];
            try
            {
                for (int i = 0; i < NumberChars; i += 2)
                {
                    // An odd length makes the last Substring throw, and so does a bad hex digit.
                    // Either way it is logged, and the bytes parsed so far are returned with the
                    // rest left zero.
                    bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
                }
            }
            catch (Exception e)
            {
                logError("ToByteArray()", "Math", e.ToString());
            }
            return bytes;
        }

        public static string Right(string param, int length)
        {
            // Throws if length is larger than the string.
            return param.Substring(param.Length - length, length);
        }

        public static int FuzzyFind(decimal[] group, decimal find)
        {
            // BinarySearch needs group sorted in ascending order. An exact match returns its index
            // straight away.
            int i = Array.BinarySearch(group, find);
            if (i >= 0)
            {
                return i;
            }

            // When there is no match, the complement is the index of the first larger element. A
            // value below every entry, or an empty array, gives 0. A value above every entry gives
            // the last index.
            if (i < 0) i = ~i;
            if (i == 0) return i;
            if (i >= group.Length) return group.Length - 1;
            if (i > group.Length - 1)
            {
                i = group.Length - 1;
            }
            if (i <= 0)
            {
                logError("FuzzyFind()", "Math", "Subzero index (" + i.ToString() + "). Please notify support!");
            }

            if (i >= group.Length)
            {
                logError("FuzzyFind()", "Math", "Overlimit index (" + i.ToString() + "). Please notify support!");
            }

            // The value now lies between group[i-1] and group[i], and the method returns whichever
            // is closer. A tie goes to the lower index. For example, with {0, 1.5, 3} and find 2,
            // i = 2, diff1 = 1 and diff2 = 0.5, so it returns 1.
            decimal diff1 = group[i] - find;
            decimal diff2 = find - group[i - 1];

            if (diff1 < diff2)
            {
                return i;
            }
            return i - 1;
        }
    }
}
