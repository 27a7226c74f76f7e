/*
 * Holds the connected console's model, capacity limits and live shared state as static members, so
 * every part of the program reads one copy. Setting clockSpeed or selChannel pushes the new value
 * out through MixEngine.faderServer before raising Changed with the property name. Cueing keeps
 * CuedChannels as a list of channel indices with no duplicates, and switches off conflicting cues
 * on each channel's data via setParam before adding a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DordeTec
{
    public class Console
    {
        #region Console Model
        public static ConsoleTypes type = ConsoleTypes.Unknown;
        public static ConsoleVersions ver = ConsoleVersions.Unknown;
        public static string macaddr = "xxxxxxxxxxxx";

        public static int maxInputs = 72;
        public static int maxSTIN = 8;
        public static int maxMIX = 16;
        public static int maxMATRIX = 8;
        public static int maxOutOmni = 16;
        public static int maxOutSlot = 32;
        public static int maxOut2TR = 2;
        /// <summary>
        /// With the default limits this is 16 + 32 + 2 = 50 output ports.
        /// </summary>
        public static int getOutportCount() { return maxOutOmni + maxOutSlot + maxOut2TR; }
        #endregion

        #region Console Hardware
        public static int _clockSpeed = 44;
        /// <summary>
        /// The status is sent before Changed fires, so handlers run after the new value has already
        /// been sent.
        /// </summary>
        public static int clockSpeed { get { return _clockSpeed; } set { 
            _clockSpeed = value; 
            MixEngine.faderServer.sendStatus();
            OnChange("ClockSpeed");
        } }
        #endregion

        #region Console Software
        private static volatile int _selChannel = 0;
        public static bool LinkSTMono = false;
        public static int Lamp = 0;
        public static bool LampToggle = false;

        public static int CueMode = 0;
        public static List<int> CuedChannels = new List<int>();

        public static bool PrefNaviToSelIn = true;
        public static bool PrefNaviToSelOut = true;
        public static bool PrefCueSelLink = true;

        public static volatile string sceneName = "";
        public static volatile int sceneNum = 0;
        public static volatile int sceneHigh = 300;

        public static int selChannel
        {
            get { return _selChannel; }
            set { 
                _selChannel = value; 
                // The selection goes out as a GEN_SELCHANNEL GeneralParam with index 0 and the
                // channel number as its only value.
                mivano.GeneralParam sdo = new mivano.GeneralParam();
                sdo.index = 0; 
                sdo.param = mivano.GenParam.GEN_SELCHANNEL;
                sdo.value.Add(value);
                MixEngine.faderServer.sendProto("LOGIC", sdo);
                OnChange("SelChannel"); }
        }

        public static void addCue(int cuechannel)
        {
            // A channel that is already cued is left alone, which keeps CuedChannels free of
            // duplicates.
            if (CuedChannels.Contains(cuechannel)) { return; }
            // CueMode 1 makes cueing exclusive: every existing cue is switched off before the new
            // one is added.
            if (CueMode == 1)
            {
                // The loop walks backwards because removeCue shrinks the list while the loop runs.
                for (int i = CuedChannels.Count - 1; i >= 0; i--)
                {
                    MixEngine.chData[CuedChannels[i]].setParam("LOGIC", Channel.Pr.Cue, 0, 0);
                    removeCue(CuedChannels[i]);
                }
            }
            // On O1V96V2 consoles, input-side and output-side cues are not kept together: cueing
            // an Input or STIN channel drops cued Mix and Matrix channels, and cueing anything
            // else drops cued Input and STIN channels.
            if (type == ConsoleTypes.O1V96V2)
            {
                for (int i = CuedChannels.Count - 1; i >= 0; i--)
                {
                    if (MixEngine.chData[cuechannel].channelType == ChannelTypes.Input || MixEngine.chData[cuechannel].channelType == ChannelTypes.STIN)
                    {
                        if (MixEngine.chData[CuedChannels[i]].channelType == ChannelTypes.Mix || MixEngine.chData[CuedChannels[i]].channelType == ChannelTypes.Matrix)
                        {
                            MixEngine.chData[CuedChannels[i]].setParam("LOGIC", Channel.Pr.Cue, 0, 0);
                            removeCue(CuedChannels[i]);
                        }
                    }
                    else
                    {
                        if (MixEngine.chData[CuedChannels[i]].channelType == ChannelTypes.Input || MixEngine.chData[CuedChannels[i]].channelType == ChannelTypes.STIN)
                        {
                            MixEngine.chData[CuedChannels[i]].setParam("LOGIC", Channel.Pr.Cue, 0, 0);
                            removeCue(CuedChannels[i]);
                        }
                    }
                }
            }
            CuedChannels.Add(cuechannel);
        }

        public static void removeCue(int cuechannel)
        {
            if (!CuedChannels.Contains(cuechannel)) { return; }
            CuedChannels.Remove(cuechannel);
        }

        /// <summary>
        /// Switches off and forgets every cue, leaving CuedChannels empty.
        /// </summary>
        public static void clearCue()
        {
            for (int i = CuedChannels.Count - 1; i >= 0; i--)
            {
                MixEngine.chData[CuedChannels[i]].setParam("LOGIC", Channel.Pr.Cue, 0, 0);
                removeCue(CuedChannels[i]);
            }
        }
        #endregion

        public static bool hasInputHA = true;
        public static bool hasInputPhantom = true;
        public static bool hasInputLPF = true;

        //Events
        public delegate void ConsoleEventHandler(string property);
        public static event ConsoleEventHandler Changed;
        /// <summary>
        /// The null check lets state change before any handler is subscribed.
        /// </summary>
        protected static void OnChange(string property) { if (Changed != null) { Changed(property); } }
    }
}
