/*
 * Holds one desk strip's parameters and applies changes to them. initParams registers each Pr with
 * a default, a range and a name. setParam range-checks a value, stores it in paramValue, a send
 * slot, a MixEngine member list or a desk input, and fans it out to pair, group, stereo and
 * pan-link partners by calling setParam with source "LOGIC" on other MixEngine.chData strips.
 * Outside the Syncing phase, a change that reaches the end of setParam goes to enQueue for client
 * sources, to PushChannel, and, when it maps to a mivano.ChParam, to faderServer.sendProto. The
 * getters read the same stores back, and the constructor runs setChannelType, then initParams,
 * then creates the send slots.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace DordeTec
{             
    /// <summary>
    /// One strip's state. setParam with source "LOGIC" stores and pushes without fanning out to
    /// pair, group or link partners; other sources fan out through "LOGIC" calls.
    /// </summary>
    public class Channel
    {
        // Public Properties
        public int channel;       
        /// <summary>
        /// Position within the strip's own type, set by setChannelType. It equals channel for Input
        /// and STIN, is channel minus the matching MixEngine offset for Mix, Matrix and Stereo, and
        /// is 0 for Monitor. Mix and matrix strips use it as the send index on input strips when
        /// Pair or PanLink changes. Stereo strips use 0, 1 and 2 to tell L, R and Mono apart.
        /// channel, by contrast, is the absolute index into MixEngine.chData that every partner
        /// lookup uses.
        /// </summary>
        public int subChannel;
        /// <summary>
        /// Set while the control is held. Fader and HA group logic treat a held strip as the one
        /// setting references rather than following.
        /// </summary>
        public bool IsHeld = false;      

        // Parameters map
        public Dictionary<Pr, int> paramValue = new Dictionary<Pr, int>();
        /// <summary>
        /// paramMin doubles as the registry of known parameters: both setParam overloads reject any
        /// Pr that has no key here. For integer parameters paramMin and paramMax bound the value;
        /// for string parameters they bound the length. Sends, HA, Phantom, MuteGroup and DCAGroup
        /// keep their live values elsewhere, so their paramValue entries stay at the registration
        /// default unless something writes them directly.
        /// </summary>
        public Dictionary<Pr, int> paramMin   = new Dictionary<Pr, int>();
        public Dictionary<Pr, int> paramMax   = new Dictionary<Pr, int>();
        /// <summary>
        /// paramName supplies the label printed in setParam's out-of-range debug message, so each
        /// registered parameter needs a name even if nothing looks it up by name.
        /// </summary>
        public Dictionary<Pr, String> paramName = new Dictionary<Pr, string>();
        /// <summary>
        /// Reverse lookup from a registered name to its Pr. Several names differ from the enum
        /// member: RelativeHA is "RelHA", RelativeFader is "RelFader" and MeterDyn0In is
        /// "MeterDyn0", along with the dynamics and meter cases noted in initParams. Because
        /// initParam overwrites entries, a name registered twice keeps the Pr from the last call.
        /// </summary>
        public Dictionary<String, Pr> nameParam = new Dictionary<string, Pr>();
   
        // Proper Variables

        public string _name;                                     // console name
        /// <summary>
        /// Copied from name at the end of setChannelType, so it holds the type's default name. A
        /// Name change through setParam writes _name only, which leaves hardname as it was and lets
        /// callers compare the two.
        /// </summary>
        public string hardname;
        /// <summary>
        /// Set by the constructor and by setChannelType. setParam branches on it: Stereo strips
        /// mirror to their L/R partner and, with LinkSTMono, to Mono; Mix and Matrix strips rewrite
        /// the matching send on every input strip when Pair or PanLink changes; STIN and Stereo
        /// names mirror on the O1V96V2.
        /// </summary>
        public ChannelTypes channelType;                         // INPUT,MIX,MATRIX Naming

        /// <summary>
        /// Send index ranges: 0..15 for mix and 0..7 for matrix. Odd and even neighbours form
        /// stereo bus pairs.
        /// </summary>
        ChannelSend[] _mix = new ChannelSend[16];
        /// <summary>
        /// Both arrays start out holding null entries. The constructor fills every slot only after
        /// initParams, so reading or writing a send depends on construction having finished. Their
        /// lengths are also the bounds that getParamBool(param, index) checks.
        /// </summary>
        ChannelSend[] _matrix = new ChannelSend[8];

        // initParam - put a parameter on the book
        private void initParam(Pr param, int value, int min, int max, String name)
        {
            // Registering a parameter again overwrites all four maps, and the name is also mapped
            // back to the Pr in nameParam.
            paramValue[param] = value;
            paramMin[param] = min;
            paramMax[param] = max;
            paramName[param] = name;
            nameParam[name] = param;
        }

        // InitParams - put every possible value on the map
        public void initParams()
        {
            // Defaults and ranges are raw desk steps, not dB or Hz. setParam rejects anything
            // outside them.
            initParam(Pr.BusType,          1,        0,        2, "BusType");       
            // PanLink on a Mix or Matrix strip ties the send pan for that bus to each input's
            // strip pan, through the Pan, SendToMixPan and SendToMatrixPan cases.
            initParam(Pr.PanLink,          0,        0,        1, "PanLink");           
            // Group 0 means no group. Besides this 0..40 range, the Group case in setParam also
            // rejects an old or new group index at or above MixEngine.chGroup.Length.
            initParam(Pr.Group,            0,        0,       40, "Group");             
            // Pair is a 0/1 flag. The partner strip is not stored anywhere; setParam computes it
            // from the parity of channel, so strips 4 and 5 form one pair.
            initParam(Pr.Pair,             0,        0,        1, "Pair");       
            initParam(Pr.Cue,              0,        0,        1, "Cue");               
            // MuteGroup and DCAGroup get a 0/1 range so that setParam accepts membership flags.
            // Membership itself is read and written through MixEngine.muteGroup and MixEngine.DCA,
            // not through these paramValue entries.
            initParam(Pr.MuteGroup,        0,        0,        1, "MuteGroup");  
            initParam(Pr.DCAGroup,         0,        0,        1, "DCAGroup");   
            // PatchIn is 1-based: HA and Phantom use PatchIn - 1 as the desk input index. This
            // range allows 0, and with 0 getParam reads HA and Phantom from paramValue instead of
            // a desk input.
            initParam(Pr.PatchIn,          channel+1,0,      178, "PatchIn");   
            // The HA maximum is also the ceiling for the group gain clamp in setParam, which reads
            // it as paramMax[Pr.HA] rather than a literal.
            initParam(Pr.HA,               0,        0,       72, "HA");    
            // Fader steps also index MixEngine.dbMap, both in the relative fader logic and in
            // getDB.
            initParam(Pr.Fader,            0,        0,     1023, "Fader");            
            initParam(Pr.RelativeHA,       0,        0,       72, "RelHA");     
            // RelativeFader holds the fader step that group and stereo-link fader moves are
            // measured from. It has no case in setParam, so writes go through the default branch:
            // stored and pushed, nothing mirrored.
            initParam(Pr.RelativeFader,    0,        0,     1023, "RelFader");   
            // Phantom is registered here so that setParam accepts it. Its value is kept on the
            // desk input selected by PatchIn, as with HA.
            initParam(Pr.Phantom,          0,        0,        1, "Phantom");    
            initParam(Pr.Phase,            0,        0,        1, "Phase");    
            initParam(Pr.InsertOn,         0,        0,        1, "InsertOn");   
            initParam(Pr.DirectOutOn,      0,        0,        1, "DirectOutOn");   
            initParam(Pr.ToStereoOn,       0,        0,        1, "ToStereoOn");    
            initParam(Pr.ToMonoOn,         0,        0,        1, "ToMonoOn");      
            initParam(Pr.Fader,            0,        0,     1023, "Fader");            
            // On defaults to 1. On/off parameters use 0 and 1, and getParamBool treats only an
            // exact 1 as true, so any other stored value reads as false.
            initParam(Pr.On,               1,        0,        1, "On");                   
            // Pan and Balance are centred at 0 and span -63..63. Unpairing and the pan-link paths
            // write into this range directly and use 0 as centre.
            initParam(Pr.Pan,              0,      -63,       63, "Pan");               
            initParam(Pr.Balance,          0,      -63,       63, "Balance");           
            // For Name these bounds are string lengths, checked by the string overload of
            // setParam, which keeps the text in _name rather than paramValue. An int write to Name
            // would fall to the default branch and be stored here.
            initParam(Pr.Name,             0,        0,        8, "Name");      
            // The send parameters are registered once each, not once per send. Their range applies
            // to every send index, but setParam keeps per-send values in the ChannelSend slots, so
            // getParam without an index returns only this registration default.
            initParam(Pr.SendToMix,        0,        0,     1023, "SendToMix");     
            initParam(Pr.SendToMixOn,      0,        0,        1, "SendToMixOn");     
            initParam(Pr.SendToMixPre,     0,        0,        1, "SendToMixPre");      
            initParam(Pr.SendToMixPan,     0,      -63,       63, "SendToMixPan");          
            initParam(Pr.SendToMatrix,     0,        0,     1023, "SendToMatrix");
            initParam(Pr.SendToMatrixOn,   0,        0,        1, "SendToMatrixOn");
            initParam(Pr.SendToMatrixPre,  0,        0,        1, "SendToMatrixPre");
            initParam(Pr.SendToMatrixPan,  0,      -63,       63, "SendToMatrixPan");
            // The dynamics names are 1-based ("Dyn1...") while the enum is 0-based (Dyn0...), so
            // nameParam["Dyn1On"] is Pr.Dyn0On.
            initParam(Pr.Dyn0On,           0,        0,        1, "Dyn1On");     
            // These defaults equal the GATE preset that setParam loads for Dyn0Type 0. The Dyn1
            // defaults further down equal the COMPRESSOR preset for Dyn1Type 2, and that type is
            // also the Dyn1Type default.
            initParam(Pr.Dyn0Type,         0,        0,        6, "Dyn1Type");   
            initParam(Pr.Dyn0Attack,       0,        0,      120, "Dyn1Attack");         
            initParam(Pr.Dyn0Range,      -56,      -70,        0, "Dyn1Range");            
            initParam(Pr.Dyn0Hold,        60,        0,      215, "Dyn1Hold");           
            initParam(Pr.Dyn0Decay,       44,        0,      159, "Dyn1Decay");         
            initParam(Pr.Dyn0Ratio,        0,        0,       15, "Dyn1Ratio");           
            initParam(Pr.Dyn0Gain,         0,        0,      180, "Dyn1Gain");            
            initParam(Pr.Dyn0Knee,         0,        0,       89, "Dyn1Knee");              
            initParam(Pr.Dyn0Threshold,  -260,     -540,        0, "Dyn1Threshold");     
            initParam(Pr.Dyn1On,           0,        0,        1, "Dyn2On");   
            initParam(Pr.Dyn1Type,         2,        0,        6, "Dyn2Type");      
            initParam(Pr.Dyn1Attack,      30,        0,      120, "Dyn2Attack");            
            initParam(Pr.Dyn1Range,      -56,      -70,        0, "Dyn2Range");          
            initParam(Pr.Dyn1Hold,        60,        0,      215, "Dyn2Hold");                 
            // The second block has Release where the first has Decay. The Dyn1Type presets and the
            // pair copy use Release accordingly.
            initParam(Pr.Dyn1Release,     37,        0,      159, "Dyn2Release");            
            initParam(Pr.Dyn1Ratio,        6,        0,       15, "Dyn2Ratio");                    
            initParam(Pr.Dyn1Gain,         0,        0,      180, "Dyn2Gain");                   
            initParam(Pr.Dyn1Knee,         2,        0,       89, "Dyn2Knee");                        
            initParam(Pr.Dyn1Threshold,  -80,     -540,        0, "Dyn2Threshold");          
            // Registered only so that setParam accepts it. The EQFlatten case turns a write into
            // resets of the four EQ gains and the three filter switches.
            initParam(Pr.EQFlatten,        0,        0,        1, "EQFlatten");          
            // The EQ attenuator range depends on the desk type: the upper limit is 120 on the
            // O1V96V2 and 240 otherwise.
            if(Console.type == ConsoleTypes.O1V96V2)
            {
                initParam(Pr.EQAtt,            0,     -960,      120, "EQAtt");              
            }
            else
            {
                initParam(Pr.EQAtt,            0,     -960,      240, "EQAtt");              
            }
            initParam(Pr.EQHPFOn,          0,        0,        1, "EQHPFOn");              
            initParam(Pr.EQHPFFreq,       28,        4,       63, "EQHPFFreq");        
            initParam(Pr.EQType,           0,        0,        1, "EQType");     
            initParam(Pr.EQOn,             1,        0,        1, "EQOn");     
            initParam(Pr.EQ1Type,          1,        0,        2, "EQ1Type");     
            initParam(Pr.EQ4Type,          1,        0,        2, "EQ4Type");     
            initParam(Pr.EQ1HPFOn,         0,        0,        1, "EQ1HPFOn");     
            initParam(Pr.EQ4LPFOn,         0,        0,        1, "EQ4LPFOn");     
            initParam(Pr.EQ1Q,            23,       -4,       40, "EQ1Q");        
            // EQ frequency steps start at 5 on the O1V96V2 and at 4 on other desks.
            if(Console.type == ConsoleTypes.O1V96V2)
            {
                initParam(Pr.EQ1F,            36,        5,      124, "EQ1F");     
            }
            else
            {
                initParam(Pr.EQ1F,            36,        4,      124, "EQ1F");     
            }
            // Gains span -180..180 around 0. EQFlatten writes 0 to all four of them.
            initParam(Pr.EQ1G,             0,     -180,      180, "EQ1G");     
            initParam(Pr.EQ2Q,            23,       -4,       40, "EQ2Q");                    
            if(Console.type == ConsoleTypes.O1V96V2)
            {
                initParam(Pr.EQ2F,            72,        5,      124, "EQ2F");
            }
            else
            {
                initParam(Pr.EQ2F,            72,        4,      124, "EQ2F");
            }
            initParam(Pr.EQ2G,             0,     -180,      180, "EQ2G");     
            initParam(Pr.EQ3Q,            23,       -4,       40, "EQ3Q");     
            if(Console.type == ConsoleTypes.O1V96V2)
            {
                initParam(Pr.EQ3F,            96,        5,      124, "EQ3F");
            }
            else
            {
                initParam(Pr.EQ3F,            96,        4,      124, "EQ3F");
            }
            initParam(Pr.EQ3G,             0,     -180,      180, "EQ3G");     
            initParam(Pr.EQ4Q,            23,       -4,       40, "EQ4Q");     
            if(Console.type == ConsoleTypes.O1V96V2)
            {
                initParam(Pr.EQ4F,           112,        5,      124, "EQ4F");
            }
            else
            {
                initParam(Pr.EQ4F,           112,        4,      124, "EQ4F");
            }
            initParam(Pr.EQ4G,             0,     -180,      180, "EQ4G");     

            initParam(Pr.MeterPre,         0,        0,      128, "MeterPre");               
            initParam(Pr.MeterDyn0In,      0,        0,      128, "MeterDyn0");                
            initParam(Pr.MeterDyn1In,      0,        0,      128, "MeterDyn1");                  
            initParam(Pr.MeterDyn0GR,      0,        0,      128, "MeterDyn0GR");                    
            initParam(Pr.MeterDyn1GR,      0,        0,      128, "MeterDyn1GR");                    
            initParam(Pr.MeterEQIn,        0,        0,      128, "MeterEQIn");                      
            initParam(Pr.MeterEQOut,       0,        0,      128, "MeterEQOut");                      
            // MeterPost is registered under the name "MeterEqPost".
            initParam(Pr.MeterPost,        0,        0,      128, "MeterEqPost");
        }
        
        // Channel Parameters

        public enum Pr
        {
            /// <summary>
            /// Values are explicit. A new member needs its own value and an initParam line, or
            /// setParam rejects it.
            /// </summary>
            None=0,                 
            HA=1,                   Phantom=2,              Phase=3,                Fader=4,               
            RelativeHA=5,           RelativeFader=6,        On=7,                   Cue=8,                  
            Name=9,                 Pan=10,                 Balance=11,             Group=12,               
            Pair=13,                BusType=14,             PanLink=15,             MuteGroup=16,
            DCAGroup=17,            InsertOn=18,            DirectOutOn=19,         ToStereoOn=20,
            ToMonoOn=21,            PatchIn=22,             EQHPFOn=23,             EQHPFFreq=24,
            EQAtt=25,               EQType=26,              EQOn=27,                EQ1Type=28,
            EQ4Type=29,             EQ1HPFOn=30,            EQ4LPFOn=31,            EQ1Q=32,
            EQ1F=33,                EQ1G=34,                EQ2Q=35,                EQ2F=36,
            EQ2G=37,                EQ3Q=38,                EQ3F=39,                EQ3G=40,
            EQ4Q=41,                EQ4F=42,                EQ4G=43,                SendToMix=44,
            SendToMixOn=45,         SendToMixPre=46,        SendToMixPan=47,        SendToMatrix=48,
            SendToMatrixOn=49,      SendToMatrixPre=50,     SendToMatrixPan=51,     Dyn0On=52,
            Dyn0Type=53,            Dyn0Attack=54,          Dyn0Range=55,           Dyn0Hold=56,
            Dyn0Decay=57,           Dyn0Ratio=58,           Dyn0Gain=59,            Dyn0Knee=60,
            Dyn0Threshold=61,       Dyn1On=62,              Dyn1Type=63,            Dyn1Attack=64,
            Dyn1Range=65,           Dyn1Hold=66,            Dyn1Release=67,         Dyn1Ratio=68,
            Dyn1Gain=69,            Dyn1Knee=70,            Dyn1Threshold=71,       EQFlatten=72,
            MeterPre=73,            MeterDyn0In=74,         MeterDyn1In=75,         MeterDyn0GR=76,
            MeterDyn1GR=77,         MeterEQIn=78,           MeterEQOut=79,          MeterPost=80,
        }

        // ************************************************            
        // ********** Set functions for floats      *******
        // ************************************************

        // setParam(source, 'parameter', int value)

        public void setParam(String source, Pr param, int index, Boolean value)
        {
            // Booleans are stored as 1 and 0, matching the 0..1 ranges of on/off parameters.
            setParam(source, param, index, value ? 1 : 0);
        }

        /// <summary>
        /// Decimal values are rounded to the nearest integer with banker's rounding, Math.Round's
        /// default, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public void setParam(String source, Pr param, int index, decimal value)
        {
            // Rounding and the cast happen before the int overload's try block. A decimal beyond
            // the int range therefore throws an OverflowException to the caller instead of being
            // logged.
            setParam(source, param, index, (int)Math.Round(value,0));
        }

        /// <summary>
        /// Sets a channel parameter, and pushes this back out.
        /// </summary>
        /// <param name="source">The source of the setting - LOGIC, SURFACE or CONSOLE</param>
        /// <param name="param">The parameter you want to read/set, for instance Channel.Parameter.EQ1G</param>
        /// <param name="index">The index of the value. Only applies to mix, eq and some dynamics</param>
		/// <param name="value">The value you want to write - must be within paramMin to paramMax for validation</param>
        public void setParam(String source, Pr param, int index, int value)
        {
            // Every exception in the update is logged and swallowed, so a failing propagation
            // leaves earlier steps applied and later ones skipped.
            try
            {            
                // Source comparisons are on the upper-cased string. Mixed-case "logic" counts as
                // "LOGIC" and stops propagation.
                source = source.ToUpper();
                // chanPair is the other strip of a stereo pair, found by flipping the lowest bit:
                // even channels pair with the next one, odd with the previous one (4 pairs with 5,
                // 5 pairs with 4). idxPair does the same for a send index, so send 6 pairs with
                // send 7.
                int chanPair = channel % 2 == 0 ? channel + 1 : channel - 1;
                int idxPair = index % 2 == 0 ? index + 1 : index - 1;

				// Sanity check            
				if(paramMin.ContainsKey(param) == false)
				{
					// Unregistered parameters, including Pr.None, stop here before anything is
					// stored, mirrored or pushed.
					MixEngine.logDebug("setParam was called with " + param + " which doesn't exist");
					return;
				}
            
				// Values outside paramMin..paramMax are dropped with a debug log; nothing is
				// stored or sent. Callers must scale into the raw ranges set in initParams.
				if(value < paramMin[param] || value > paramMax[param])
				{
					// The range check runs before any mirroring, so a rejected value never reaches
					// the Stereo partner, pair, group or link partners.
					MixEngine.logDebug("Value " + value
						+ " out of range for " + paramName[param]
						+ " on Channel " + channel);
					return;
				}        
                
                // Stereo send - send main or stereo pair
                if(channelType == ChannelTypes.Stereo && source != "LOGIC")
                {
                    // For a Stereo strip, every non-LOGIC change is first copied to its L/R
                    // partner, meters included: subChannel 0 goes to channel + 1 and subChannel 1
                    // to channel - 1. This runs before the switch, so the partner is updated
                    // before this strip stores its own value. Mono (2) and Monitor (3) have no
                    // partner here.
                    if(subChannel == 0)
                    {                    
                        MixEngine.chData[(channel+1)].setParam("LOGIC", param, index, value);
                    }
                    if(subChannel == 1)
                    {
                        MixEngine.chData[(channel-1)].setParam("LOGIC", param, index, value);
                    }
                }

                // Prepare to propagate
                mivano.ChParam fp = mivano.ChParam.CH_NONE;
               
                // Each case decides where the value lives and which partners it reaches. Cases
                // that return leave the method without the trailing enQueue, PushChannel and
                // sendProto block; cases that break fall through to it.
                switch (param)
                {
                    // Meter values are only stored, never propagated
                    case Pr.MeterPre:
                    case Pr.MeterDyn0In:
                    case Pr.MeterDyn1In:
                    case Pr.MeterDyn0GR:
                    case Pr.MeterDyn1GR:
                    case Pr.MeterEQIn:
                    case Pr.MeterEQOut:
                    case Pr.MeterPost:
                        if(value <= 255)
                        {                        
                            paramValue[param] = value;
                        }                        
                        // The return skips the trailing block, so meter updates are never
                        // enQueued, pushed or sent as a ChannelParam message.
                        return;
                        
                    // ************************************************                    
                    // *********           MATRIX           ***********
                    // ************************************************
                    case Pr.SendToMatrix:
                        // Matrix send values live only in _matrix. An index outside 0..7 throws
                        // here and the catch logs it, so nothing from this call is pushed.
                        _matrix[index].level = value;

                        if(source != "LOGIC")
                        {
                            // The Pair flag is read from the matrix bus strip (index +
                            // chOffsetMatrix), not from this strip. When that bus is paired, this
                            // same strip also gets the value on the partner send idxPair. Matrix
                            // level, on and pre have no group or strip-pair copy in this switch.
                            if (MixEngine.chData[index + MixEngine.chOffsetMatrix].getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[channel].setParam("LOGIC", param, idxPair, value);
                            }
                        }
                        fp = mivano.ChParam.CH_SENDTOMATRIX;
                        break;
                    case Pr.SendToMatrixOn:
                        // Only 1 switches the send on; the range check allows no other value
                        // besides 0.
                        _matrix[index].on = (value == 1);

                        if(source != "LOGIC")
                        {
                            if (MixEngine.chData[index + MixEngine.chOffsetMatrix].getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[channel].setParam("LOGIC", param, idxPair, value);
                            }
                        }
                        fp = mivano.ChParam.CH_SENDTOMATRIXON;
                        break;

                    case Pr.SendToMatrixPre:
                        _matrix[index].point = value;

                        if(source != "LOGIC")
                        {
                            if (MixEngine.chData[index + MixEngine.chOffsetMatrix].getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[channel].setParam("LOGIC", param, idxPair, value);
                            }
                        }
                        fp = mivano.ChParam.CH_SENDTOMATRIXPRE;
                        break;
                    case Pr.SendToMatrixPan:
                        // A send pan is always written to both sends of the bus pair, even when
                        // the bus is not paired. For example, setting send 4 also sets send 5.
                        _matrix[index].pan = value;
                        _matrix[idxPair].pan = value;

                        if(source != "LOGIC")
                        {
                            // Trigger the panlink sends
                            if (MixEngine.chData[index + MixEngine.chOffsetMatrix].getParamBool(Pr.PanLink))
                            {
                                // With PanLink on the matrix bus, the strip pan follows too. The
                                // call uses "LOGIC", so the Pan case only stores and pushes it and
                                // does not start its own link loops; this case runs those loops
                                // itself below.
                                MixEngine.chData[channel].setParam("LOGIC", Pr.Pan, 0, value);

                                // With pan link, we send matrix pan to all mix channels in the
                                // panlink as well. And recursively to all of the matrix
                                for(int a=0; a< Console.maxMIX; a++)
                                {
                                    if(source != "LOGIC" && 
                                        MixEngine.chData[a + MixEngine.chOffsetMix].getParamBool(Pr.PanLink))
                                    {                                                                            
                                        MixEngine.chData[channel].setParam("LOGIC", Pr.SendToMixPan, a, value);
                                    }
                                }
                                // The mix loop needs no exclusion because it writes a different
                                // send type, but this loop skips index and idxPair, which were set
                                // above. Each call still writes two slots, because the
                                // SendToMatrixPan case also sets the neighbour: a = 2 sets sends 2
                                // and 3.
                                for(int a=0; a< Console.maxMATRIX; a++)
                                {
                                    if(source != "LOGIC" && 
                                        MixEngine.chData[a + MixEngine.chOffsetMatrix].getParamBool(Pr.PanLink)
                                        && a != index && a != idxPair)
                                    {                                                                            
                                        MixEngine.chData[channel].setParam("LOGIC", Pr.SendToMatrixPan, a, value);
                                    }
                                }                            
                            }
                        }

                        fp = mivano.ChParam.CH_SENDTOMATRIXPAN;
                        break;
                    
                    // ************************************************                    
                    // *********             MIX            ***********
                    // ************************************************
                    case Pr.SendToMix:
                        // A level sent by a client to a bus with BusType 2 is discarded. The send
                        // is forced to 823 through a "LOGIC" call and the method returns, so the
                        // requested value is never stored or pushed by this call.
                        if(source != "LOGIC" && source != "CONSOLE")
                        {
                            // Stereo output bus
                            if (MixEngine.chData[index + MixEngine.chOffsetMix].getParam(Pr.BusType) == 2)
                            {
                                MixEngine.chData[channel].setParam("LOGIC", param, index, 823);
                                return;
                            }
                        }
                        // index must be 0..15 (_mix has 16 entries) and matrix sends 0..7. Any
                        // other index throws inside the try and is only logged.
                        _mix[index].level = value;

                        if(source != "LOGIC")
                        {
                            // Group copies run before the pair copies. Group members get index
                            // and, on a paired bus, idxPair, but their calls are "LOGIC" and are
                            // not strip-paired, so a member's own pair partner gets the value only
                            // if it is a group member too.
                            if (getParam(Pr.Group) != 0)
                            {
                                // Group settings come from chGroup[0], which holds the shared
                                // switches (mixLevelSend, mixSend[], dyn1, eq, on, ha, fader). The
                                // member lists come from chGroup[Group], and Group 0 means no
                                // group.
                                if (MixEngine.chGroup[0].mixLevelSend)
                                {
                                    // mixSend[index] is a per-bus switch in the shared group
                                    // settings, so only buses switched on there carry send levels
                                    // across the group.
                                    if (MixEngine.chGroup[0].mixSend[index])
                                    {
                                        foreach (int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                        {
                                            if (gm != channel)
                                            {
                                                // Members are set with "LOGIC", so each one stores
                                                // and pushes the value but does not fan it out
                                                // again. That stops group and pair mirroring from
                                                // recursing.
                                                MixEngine.chData[gm].setParam("LOGIC", param, index, value);

                                                // When the target bus is paired, the member also
                                                // gets the partner send, so both sides of a stereo
                                                // bus stay equal.
                                                if (MixEngine.chData[index + MixEngine.chOffsetMix].getParam(Pr.Pair) > 0)
                                                {
                                                    MixEngine.chData[gm].setParam("LOGIC", param, idxPair, value);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // A paired strip mirrors to its partner strip. If the bus is also
                            // paired, both strips also set the partner send (idxPair), which
                            // covers all four channel/bus combinations.
                            if (getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, index, value);
                                
                                if(MixEngine.chData[index + MixEngine.chOffsetMix].getParam(Pr.Pair) > 0)
                                {
                                    // Example: strip 4 paired, bus 2 paired. Strip 4 already holds
                                    // send 2 from above; then strip 5 gets send 2, strip 4 gets
                                    // send 3 and strip 5 gets send 3, each stored and pushed on
                                    // its own.
                                    MixEngine.chData[channel].setParam("LOGIC", param, idxPair, value);
                                    MixEngine.chData[chanPair].setParam("LOGIC", param, idxPair, value);
                                }                                
                            }
                            else if (MixEngine.chData[index + MixEngine.chOffsetMix].getParam(Pr.Pair) > 0)
                            {
                                // An unpaired strip on a paired bus updates only its own partner
                                // send; setting send 3 also sets send 2.
                                MixEngine.chData[channel].setParam("LOGIC", param, idxPair, value);
                            }
                        }
                        fp = mivano.ChParam.CH_SENDTOMIX;
                        break;

                    case Pr.SendToMixOn:
                        // Mirrors like SendToMix, but the group copy is gated by mixLevelOn rather
                        // than mixLevelSend, and there is no BusType substitution.
                        _mix[index].on = (value == 1);

                        if(source != "LOGIC")
                        {
                            if (getParam(Pr.Group) != 0)
                            {
                                if (MixEngine.chGroup[0].mixLevelOn)
                                {
                                    if (MixEngine.chGroup[0].mixSend[index])
                                    {
                                        foreach (int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                        {
                                            if (gm != channel)
                                            {
                                                MixEngine.chData[gm].setParam("LOGIC", param, index, value);

                                                if (MixEngine.chData[index + MixEngine.chOffsetMix].getParam(Pr.Pair) > 0)
                                                {
                                                    MixEngine.chData[gm].setParam("LOGIC", param, idxPair, value);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, index, value);

                                if(MixEngine.chData[index + MixEngine.chOffsetMix].getParam(Pr.Pair) > 0)
                                {
                                    MixEngine.chData[channel].setParam("LOGIC", param, idxPair, value);
                                    MixEngine.chData[chanPair].setParam("LOGIC", param, idxPair, value);
                                }
                            }
                            else if (MixEngine.chData[index + MixEngine.chOffsetMix].getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[channel].setParam("LOGIC", param, idxPair, value);
                            }

                        }

                        fp = mivano.ChParam.CH_SENDTOMIXON;
                        break;

                    case Pr.SendToMixPre:
                        // Pre/post does not follow the group; only the strip pair and the bus pair
                        // are mirrored.
                        _mix[index].point = value;

                        if(source != "LOGIC")
                        {
                            if(getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, index, value);

                                if(MixEngine.chData[index + MixEngine.chOffsetMix].getParam(Pr.Pair) > 0)                                
                                {
                                    MixEngine.chData[channel].setParam("LOGIC", param, idxPair, value);
                                    MixEngine.chData[chanPair].setParam("LOGIC", param, idxPair, value);
                                }
                            }
                            else if(MixEngine.chData[index + MixEngine.chOffsetMix].getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[channel].setParam("LOGIC", param, idxPair, value);
                            }
                        }
                        fp = mivano.ChParam.CH_SENDTOMIXPRE;
                        break;

                    case Pr.SendToMixPan:
                        // As with matrix pans, both slots of the bus pair are written whether or
                        // not the bus is paired, so setting send 3 also sets send 2.
                        _mix[index].pan = value;
                        _mix[idxPair].pan = value;

                        if(source != "LOGIC")
                        {                        
                            if(getParam(Pr.Group) != 0)
                            {
                                // Send pan follows the group only when mixLevelOn and
                                // mixSend[index] are set; mixLevelSend is not consulted here.
                                if(MixEngine.chGroup[0].mixLevelOn)
                                {
                                    if(MixEngine.chGroup[0].mixSend[index])
                                    {
                                        foreach(int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                        {
                                            if(gm != channel)
                                            {
                                                // Members receive only index, but their own
                                                // SendToMixPan case writes idxPair as well, so both
                                                // sends of the pair still change on each member.
                                                MixEngine.chData[gm].setParam("LOGIC", param, index, value);
                                            }
                                        }
                                    }
                                }
                            }

                            // Send pans are not mirrored to the strip's pair partner. On a paired
                            // bus, the partner send goes through a "LOGIC" call that stores and
                            // pushes it, so a push goes out for idxPair as well as for index.
                            if(MixEngine.chData[index + MixEngine.chOffsetMix].getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[channel].setParam("LOGIC", param, idxPair, value);
                            }

                            // PanLink on a mix bus ties the strip pan and every pan-linked send
                            // pan to this value. The originating mix send pair is excluded from
                            // the loop, while all pan-linked matrix sends are included.
                            if(MixEngine.chData[index + MixEngine.chOffsetMix].getParamBool(Pr.PanLink))
                            {
                                // Pan-linked mix buses make the strip pan follow. This is again a
                                // "LOGIC" call, so the Pan case does not start its own link loops.
                                MixEngine.chData[channel].setParam("LOGIC", Pr.Pan, 0, value);
										
								// With pan link, we send mix pan to all mix channels in the
								// panlink as well
								for(int a=0; a< Console.maxMIX; a++)
								{
									if(source != "LOGIC" && 
										MixEngine.chData[a + MixEngine.chOffsetMix].getParamBool(Pr.PanLink)
										&& a != index && a != idxPair)
									{																	
										MixEngine.chData[channel].setParam("LOGIC", Pr.SendToMixPan, a, value);
									}
								}
								for(int a=0; a< Console.maxMATRIX; a++)
								{
									if(source != "LOGIC" && 
										MixEngine.chData[a + MixEngine.chOffsetMatrix].getParamBool(Pr.PanLink))
									{																	
										MixEngine.chData[channel].setParam("LOGIC", Pr.SendToMatrixPan, a, value);
									}
								}                            
                            }
                        }

                        fp = mivano.ChParam.CH_SENDTOMIXPAN;
                        break;

                    // ************************************************                    
                    // *********            MISC            ***********
                    // ************************************************
                    case Pr.Group:
                        if (value == 0)
                        {
                            // The stored group is checked before it indexes chGroup, because
                            // paramValue can hold up to 40 while chGroup.Length is set elsewhere.
                            // On failure the error is logged and the method returns without
                            // storing or pushing anything.
                            if (getParam(Pr.Group) < 0 || getParam(Pr.Group) >= MixEngine.chGroup.Length)
                            {
                                MixEngine.logError("Channel.setParam", "Group", "Old Group " + getParam(Pr.Group) + " is out of range.");
                                return;
                            }
                            else
                            {
                                // Setting Group to 0 only leaves the old group, and then stores 0.
                                // If the stored group is out of range, nothing is changed and
                                // nothing is stored.
                                MixEngine.chGroup[getParam(Pr.Group)].members.Remove(channel);
                            }
                        }
                        else
                        {
                            if (getParam(Pr.Group) < 0 || getParam(Pr.Group) >= MixEngine.chGroup.Length)
                            {
                                MixEngine.logError("Channel.setParam", "Group", "Old Group " + getParam(Pr.Group) + " is out of range.");
                                return;
                            }
                            else
                            {
                                // The channel leaves the old group before the new index is
                                // checked. An out-of-range new group therefore leaves the strip in
                                // no group while paramValue still names the old one.
                                MixEngine.chGroup[getParam(Pr.Group)].members.Remove(channel);

                                // The new group is checked against chGroup.Length, on top of the
                                // 0..40 range it has already passed.
                                if (value < 0 || value >= MixEngine.chGroup.Length)
                                {
                                    MixEngine.logError("Channel.setParam", "Group", "New Group " + getParam(Pr.Group) + " is out of range.");
                                    return;
                                }
                                else
                                {
                                    // The Contains check keeps members free of duplicates when the
                                    // same group is set again.
                                    if (!MixEngine.chGroup[value].members.Contains(channel))
                                    {
                                        MixEngine.chGroup[value].members.Add(channel);
                                    }

                                    // Only a group change from a client or the console syncs
                                    // settings from the host. A "LOGIC" change just adds the strip
                                    // to the member list.
                                    if (source != "LOGIC")
                                    {
                                        // groupHost is the first member in list order, which may
                                        // be this strip itself. Count is always at least 1 here
                                        // because this channel was just added. Every other member
                                        // copies the host's enabled sections.
                                        int groupHost = 0;
                                        if (MixEngine.chGroup[value].members.Count > 0)
                                        {
                                            groupHost = MixEngine.chGroup[value].members[0];
                                        }

                                        // Every member, the host included, re-takes its
                                        // RelativeFader reference from its current fader, so the
                                        // next relative fader move in this group is measured from
                                        // the present positions. Only non-host members then copy
                                        // the host's sections.
                                        foreach (int gm in MixEngine.chGroup[value].members)
                                        {
                                            // As if the controller had touched the faders - reset relative fader
                                            MixEngine.chData[gm].setParam("LOGIC", Pr.RelativeFader, 0, MixEngine.chData[gm].getParam(Pr.Fader));

                                            if (gm != groupHost)
                                            {
                                                // Dyn1 Group
                                                if (MixEngine.chGroup[0].dyn1)
                                                {
                                                    // Dyn0Type is copied with "LOGIC", which skips the
                                                    // preset load in the Dyn0Type case, so the host's
                                                    // detail values copied right after it are not
                                                    // overwritten by a preset.
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn0On, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn0On));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn0Type, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn0Type));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn0Attack, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn0Attack));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn0Range, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn0Range));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn0Hold, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn0Hold));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn0Decay, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn0Decay));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn0Ratio, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn0Ratio));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn0Gain, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn0Gain));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn0Knee, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn0Knee));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn0Threshold, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn0Threshold));
                                                }

                                                // Dyn2 Group
                                                if (MixEngine.chGroup[0].dyn2)
                                                {
                                                    // The dyn2 switch gates the Dyn1 parameters and dyn1
                                                    // gates the Dyn0 ones. These are the same gates the
                                                    // dynamics cases in setParam use for their group
                                                    // copies.
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn1On, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn1On));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn1Type, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn1Type));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn1Attack, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn1Attack));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn1Range, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn1Range));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn1Hold, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn1Hold));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn1Release, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn1Release));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn1Ratio, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn1Ratio));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn1Gain, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn1Gain));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn1Knee, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn1Knee));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.Dyn1Threshold, 0, MixEngine.chData[groupHost].getParam(Pr.Dyn1Threshold));
                                                }

                                                // EQ Group
                                                if (MixEngine.chGroup[0].eq)
                                                {
                                                    // All copied EQ values go through the member's own
                                                    // range check again, and EQFlatten is not among
                                                    // them.
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQType, 0, MixEngine.chData[groupHost].getParam(Pr.EQType));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQOn, 0, MixEngine.chData[groupHost].getParam(Pr.EQOn));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQHPFOn, 0, MixEngine.chData[groupHost].getParam(Pr.EQHPFOn));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQHPFFreq, 0, MixEngine.chData[groupHost].getParam(Pr.EQHPFFreq));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQAtt, 0, MixEngine.chData[groupHost].getParam(Pr.EQAtt));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ1Type, 0, MixEngine.chData[groupHost].getParam(Pr.EQ1Type));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ1HPFOn, 0, MixEngine.chData[groupHost].getParam(Pr.EQ1HPFOn));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ4Type, 0, MixEngine.chData[groupHost].getParam(Pr.EQ4Type));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ4LPFOn, 0, MixEngine.chData[groupHost].getParam(Pr.EQ4LPFOn));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ1Q, 0, MixEngine.chData[groupHost].getParam(Pr.EQ1Q));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ1F, 0, MixEngine.chData[groupHost].getParam(Pr.EQ1F));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ1G, 0, MixEngine.chData[groupHost].getParam(Pr.EQ1G));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ2Q, 0, MixEngine.chData[groupHost].getParam(Pr.EQ2Q));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ2F, 0, MixEngine.chData[groupHost].getParam(Pr.EQ2F));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ2G, 0, MixEngine.chData[groupHost].getParam(Pr.EQ2G));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ3Q, 0, MixEngine.chData[groupHost].getParam(Pr.EQ3Q));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ3F, 0, MixEngine.chData[groupHost].getParam(Pr.EQ3F));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ3G, 0, MixEngine.chData[groupHost].getParam(Pr.EQ3G));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ4Q, 0, MixEngine.chData[groupHost].getParam(Pr.EQ4Q));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ4F, 0, MixEngine.chData[groupHost].getParam(Pr.EQ4F));
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.EQ4G, 0, MixEngine.chData[groupHost].getParam(Pr.EQ4G));
                                                }

                                                // On
                                                if (MixEngine.chGroup[0].on)
                                                {
                                                    // On is copied as the host's value, not toggled, so
                                                    // a member ends up on or off exactly like the host.
                                                    MixEngine.chData[gm].setParam("LOGIC", Pr.On, 0, MixEngine.chData[groupHost].getParam(Pr.On));
                                                }

                                                // Mix Send Level
                                                if (MixEngine.chGroup[0].mixLevelSend)
                                                {
                                                    for (int s = 0; s < Console.maxMIX; s++)
                                                    {
                                                        // Levels and on-switches are copied per send, and
                                                        // only for sends whose mixSend flag is set. The
                                                        // host's value comes from the indexed getParam,
                                                        // which reads its ChannelSend slot.
                                                        if (MixEngine.chGroup[0].mixSend[s])
                                                        {
                                                            MixEngine.chData[gm].setParam("LOGIC", Pr.SendToMix, s, MixEngine.chData[groupHost].getParam(Pr.SendToMix, s));
                                                        }
                                                    }
                                                }
                                                // Mix On
                                                if (MixEngine.chGroup[0].mixLevelOn)
                                                {
                                                    for (int s = 0; s < Console.maxMIX; s++)
                                                    {
                                                        if (MixEngine.chGroup[0].mixSend[s])
                                                        {
                                                            MixEngine.chData[gm].setParam("LOGIC", Pr.SendToMixOn, s, MixEngine.chData[groupHost].getParam(Pr.SendToMixOn, s));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The group number is stored last. The early returns above therefore keep
                        // the old number, and during the host sync this strip's getParam(Pr.Group)
                        // still returns the previous group.
                        paramValue[param] = value;                        
                        break;

                    case Pr.Pair:                       
                        // Pair is stored first, and for a "LOGIC" source or during PostSync this
                        // is all that happens apart from the trailing push. The fan-out below
                        // needs a client or console source and a connection phase other than
                        // PostSync.
                        paramValue[param] = value;

                        // console only sends to Logic
                        if(source != "LOGIC" && MixEngine.connPhase != ConnectionPhase.PostSync)
                        {
                            // Send Pair to pair
                            MixEngine.chData[chanPair].setParam("LOGIC", Pr.Pair, 0, value);

                            if (value == 1)
                            {
                                // Balance is zeroed on both strips before the copies below, so the
                                // Balance copied a few lines later is always 0.
                                MixEngine.logDebug("Pairing channels with zero Balance...");
                                MixEngine.chData[channel].setParam("LOGIC", Pr.Balance, 0, 0);
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Balance, 0, 0);

                                // From here on this strip is the reference: each partner copy
                                // reads this strip's value, so pairing from strip 5 copies 5's
                                // settings onto 4. Each copy is "LOGIC", so the partner's group,
                                // pair and link logic does not run again.
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Pan, 0, getParam(Pr.Pan));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Balance, 0, getParam(Pr.Balance));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.InsertOn, 0, getParam(Pr.InsertOn));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.On, 0, getParam(Pr.On));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Fader, 0, getParam(Pr.Fader));

                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQAtt, 0, getParam(Pr.EQAtt));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ1F, 0, getParam(Pr.EQ1F));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ1G, 0, getParam(Pr.EQ1G));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ1HPFOn, 0, getParam(Pr.EQ1HPFOn));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ1Q, 0, getParam(Pr.EQ1Q));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ1Type, 0, getParam(Pr.EQ1Type));                            

                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ2F, 0, getParam(Pr.EQ2F));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ2G, 0, getParam(Pr.EQ2G));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ2Q, 0, getParam(Pr.EQ2Q));

                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ3F, 0, getParam(Pr.EQ3F));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ3G, 0, getParam(Pr.EQ3G));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ3Q, 0, getParam(Pr.EQ3Q));

                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ4F, 0, getParam(Pr.EQ4F));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ4G, 0, getParam(Pr.EQ4G));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ4LPFOn, 0, getParam(Pr.EQ4LPFOn));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ4Q, 0, getParam(Pr.EQ4Q));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQ4Type, 0, getParam(Pr.EQ4Type));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQHPFFreq, 0, getParam(Pr.EQHPFFreq));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQHPFOn, 0, getParam(Pr.EQHPFOn));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQOn, 0, getParam(Pr.EQOn));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.EQType, 0, getParam(Pr.EQType));

                                // Only the Dyn1 block is copied to the partner here; the partner's
                                // Dyn0 block keeps its own settings.
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Dyn1Type, 0, getParam(Pr.Dyn1Type));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Dyn1Attack, 0, getParam(Pr.Dyn1Attack));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Dyn1Gain, 0, getParam(Pr.Dyn1Gain));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Dyn1Hold, 0, getParam(Pr.Dyn1Hold));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Dyn1Knee, 0, getParam(Pr.Dyn1Knee));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Dyn1On, 0, getParam(Pr.Dyn1On));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Dyn1Range, 0, getParam(Pr.Dyn1Range));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Dyn1Ratio, 0, getParam(Pr.Dyn1Ratio));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Dyn1Release, 0, getParam(Pr.Dyn1Release));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Dyn1Threshold, 0, getParam(Pr.Dyn1Threshold));

                                // Mute-group membership is copied for groups 0..7 one by one. On
                                // the O1V96V2 this keeps at most one group on the partner.
                                for (int g = 0; g < 8; g++)
                                {
                                    MixEngine.chData[chanPair].setParam("LOGIC", Pr.MuteGroup, g, getParam(Pr.MuteGroup, g));
                                }
                                
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.ToStereoOn, 0, getParam(Pr.ToStereoOn));
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.ToMonoOn, 0, getParam(Pr.ToMonoOn));

                                if (channelType == ChannelTypes.Mix)
                                {
                                    // Pairing a bus copies every input's even send to the odd send
                                    // of this bus pair: (subChannel - subChannel % 2) + 1 is the
                                    // odd index. For example, bus subChannel 4 or 5 copies send
                                    // 4's On, Pre and level to send 5.
                                    for (int si = 0; si < Console.maxInputs; si++)
                                    {
                                        MixEngine.chData[si].setParam("LOGIC", Pr.SendToMixOn, (subChannel-(subChannel)%2)+1,
                                            MixEngine.chData[si].getParam(Pr.SendToMixOn, subChannel - (subChannel) % 2));
                                        MixEngine.chData[si].setParam("LOGIC", Pr.SendToMixPre, (subChannel-(subChannel)%2)+1,
                                            MixEngine.chData[si].getParam(Pr.SendToMixPre, subChannel - (subChannel) % 2));
                                        MixEngine.chData[si].setParam("LOGIC", Pr.SendToMix, (subChannel-(subChannel)%2)+1,
                                            MixEngine.chData[si].getParam(Pr.SendToMix, subChannel - (subChannel) % 2));
                                    }
                                    
                                }
                                if (channelType == ChannelTypes.Matrix)
                                {
                                    // As in the mix loop, inputs are addressed as chData[0]
                                    // through chData[maxInputs - 1], and the even send of this
                                    // matrix pair is copied to the odd one.
                                    for (int si = 0; si < Console.maxInputs; si++)
                                    {
                                        MixEngine.chData[si].setParam("LOGIC", Pr.SendToMatrixOn, (subChannel - (subChannel) % 2) + 1,
                                            MixEngine.chData[si].getParam(Pr.SendToMatrixOn, subChannel - (subChannel) % 2));
                                        MixEngine.chData[si].setParam("LOGIC", Pr.SendToMatrixPre, (subChannel - (subChannel) % 2) + 1,
                                            MixEngine.chData[si].getParam(Pr.SendToMatrixPre, subChannel - (subChannel) % 2));
                                        MixEngine.chData[si].setParam("LOGIC", Pr.SendToMatrix, (subChannel - (subChannel) % 2) + 1,
                                            MixEngine.chData[si].getParam(Pr.SendToMatrix, subChannel - (subChannel) % 2));
                                    }
                                    
                                }
                            }
                            else
                            {
                                // Pan left to centre
                                if(channelType == ChannelTypes.Mix)
                                {                                
                                    // Unpairing centres send subChannel on every input. The
                                    // SendToMixPan case also writes idxPair, so unpairing bus 6
                                    // returns both sends 6 and 7 to 0.
                                    for(int si = 0; si < Console.maxInputs; si++)
                                    {
                                        MixEngine.chData[si].setParam("LOGIC", Pr.SendToMixPan, subChannel, 0);
                                    }
                                }
                                if(channelType == ChannelTypes.Matrix)
                                {                                
                                    for(int si = 0; si < Console.maxInputs; si++)
                                    {
                                        MixEngine.chData[si].setParam("LOGIC", Pr.SendToMatrixPan, subChannel, 0);
                                    }
                                }    

                                // Both strips of the former pair are centred. These "LOGIC" Pan
                                // calls do not run the send pan links.
                                MixEngine.chData[channel].setParam("LOGIC", Pr.Pan, 0, 0);
                                MixEngine.chData[chanPair].setParam("LOGIC", Pr.Pan, 0, 0);
                                
                            }
                        }
                        break;

                    case Pr.PanLink:
                        // PanLink is stored before the resend. Turning it off only stores 0, and
                        // the existing send pans keep their values.
                        paramValue[param] = value;

                        // We need to resend everyone's panning
                        if (value == 1 && source != "LOGIC")
                        {                            
                            // Each input's send pan for this bus is set to that input's strip Pan,
                            // with subChannel as the send index. For Mx 3 (subChannel 2), each
                            // input gets sends 2 and 3 updated, because the send pan case writes
                            // both slots.
                            for (int s = 0; s < Console.maxInputs; s++)
                            {
                                if (channelType == ChannelTypes.Mix)
                                {
                                    MixEngine.chData[s].setParam("LOGIC", Pr.SendToMixPan, subChannel, MixEngine.chData[s].getParam(Pr.Pan));
                                }
                                else if (channelType == ChannelTypes.Matrix)
                                {
                                    MixEngine.chData[s].setParam("LOGIC", Pr.SendToMatrixPan, subChannel, MixEngine.chData[s].getParam(Pr.Pan));
                                }
                            }
                        }
                        break;

                    case Pr.PatchIn:
                        // PatchIn is only stored and pushed, with no fp message. From then on, HA
                        // and Phantom reads and writes go to the newly patched desk input.
                        paramValue[param] = value;                      
                        break;

                    case Pr.MuteGroup:
                        // Mute-group and DCA membership are kept in the MixEngine member lists,
                        // not in paramValue. getParam(param, index) answers from those lists.
                        if (value == 0)
                        {
                            // Membership lives in MixEngine.muteGroup, with index selecting the
                            // group. Removing a strip that is not a member leaves the list as it
                            // was.
                            MixEngine.muteGroup[index].members.Remove(channel);
                        }
                        else
                        {
                            if (Console.type == ConsoleTypes.O1V96V2)
                            {
                                // Only one Mute group per channel!
                                for(int mg=0; mg<8; mg++)
                                {
                                    if(MixEngine.muteGroup[mg].members.Contains(channel))
                                    {
                                        if(mg != index)
                                        {
                                            // Leaving another group goes through the bool overload
                                            // with "LOGIC", so that removal is stored and pushed
                                            // on its own. Example: a strip in group 2 that asks
                                            // for group 5 is removed from 2 when mg is 2 and added
                                            // to 5 when mg is 5.
                                            this.setParam("LOGIC", Pr.MuteGroup, mg, false);
                                        }
                                    }
                                    else
                                    {
                                        if(mg == index)
                                        {
                                            MixEngine.muteGroup[index].members.Add(channel);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // On other desks a strip may belong to several mute groups.
                                // Contains prevents duplicate entries.
                                if(!MixEngine.muteGroup[index].members.Contains(channel))
                                {
                                    MixEngine.muteGroup[index].members.Add(channel);
                                }
                            }
                        }

                        // The pair partner gets the same membership flag for the same group index,
                        // and on the O1V96V2 its own single-group rule applies.
                        if(source != "LOGIC")
                        {
                            if(getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, index, value);
                            }
                        }


                        fp = mivano.ChParam.CH_MUTEGROUP;
                        break;

                    case Pr.ToMonoOn:
                        // ToMonoOn and ToStereoOn are stored and pushed on this strip only;
                        // pairing copies them once, when the pair is made.
                        paramValue[param] = value;
                        fp = mivano.ChParam.CH_TOMONOON;
                        break;

                    case Pr.ToStereoOn:
                        paramValue[param] = value;
                        fp = mivano.ChParam.CH_TOSTEREOON;
                        break;                        

                    case Pr.Pan:                        
                        // Strip pan is not mirrored to the pair partner. For a pair, Balance is
                        // the parameter that mirrors.
                        paramValue[param] = value;
                        
					    fp = mivano.ChParam.CH_PAN;

                        // A strip pan change is copied into each send whose bus has PanLink on.
                        // These calls are "LOGIC", so they do not trigger further linking.
                        if(source != "LOGIC")
                        {
                            // Trigger send pan links
                            for (int a = 0; a < Console.maxMIX; a++)
                            {
                                if (source != "LOGIC" &&
                                    MixEngine.chData[a + MixEngine.chOffsetMix].getParamBool(Pr.PanLink))
                                {
                                    MixEngine.chData[channel].setParam("LOGIC", Pr.SendToMixPan, a, value);
                                }
                            }
                            for (int a = 0; a < Console.maxMATRIX; a++)
                            {
                                if (source != "LOGIC" &&
                                    MixEngine.chData[a + MixEngine.chOffsetMatrix].getParamBool(Pr.PanLink))
                                {
                                    MixEngine.chData[channel].setParam("LOGIC", Pr.SendToMatrixPan, a, value);
                                }
                            }                            
                        }

                        break;

                    case Pr.Balance:                        
                        // Balance goes to the pair partner before this strip stores it, and no pan
                        // link reads Balance.
                        if(source != "LOGIC")
                        {
                            if(getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, 0, value);
                            }
                        }
                        paramValue[param] = value;
                        break;

                    case Pr.On:
                        paramValue[param] = value;

                        if(source != "LOGIC")
                        {
                            // With LinkSTMono, On on stereo L or R switches mono, and On on mono
                            // switches both L and R.
                            if (channelType == ChannelTypes.Stereo && Console.LinkSTMono)
                            {
                                // Example with LinkSTMono set: On for St L (subChannel 0) from a
                                // client first reaches St R through the Stereo block before the
                                // switch, then Mono here. All of these are "LOGIC" calls, so none
                                // of them mirrors back.
                                if (subChannel == 0 || subChannel == 1)
                                {
                                    MixEngine.chData[MixEngine.chOffsetStereo + 2].setParam("LOGIC", param, index, value);
                                }
                                else if (subChannel == 2)
                                {
                                    MixEngine.chData[MixEngine.chOffsetStereo].setParam("LOGIC", param, index, value);
                                    MixEngine.chData[MixEngine.chOffsetStereo + 1].setParam("LOGIC", param, index, value);
                                }
                            }

                            // The group and pair copies of On also run for Stereo strips, after
                            // the stereo link.
                            if (getParam(Pr.Group) != 0)
                            {
                                if (MixEngine.chGroup[0].on)
                                {
                                    foreach (int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                    {
                                        if (gm != channel)
                                        {
                                            // On has no send index, so group members get it with
                                            // index 0.
                                            MixEngine.chData[gm].setParam("LOGIC", param, 0, value);
                                        }
                                    }
                                }
                            }

                            if(getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, 0, value);
                            }
                        }

                        fp = mivano.ChParam.CH_ON;
                        break;

                    case Pr.Fader:
						           
						// The new step is stored first because the relative calculations below
						// read this.paramValue[Pr.Fader] as the moved position.
						paramValue[param] = value;
                        if(source != "LOGIC")
                        {                                                    
                            // With LinkSTMono set, a Stereo strip takes this branch and skips the
                            // group branch. The pair copy at the end still runs.
                            if(channelType == ChannelTypes.Stereo && Console.LinkSTMono)
                            {
                                // If any of the three linked stereo/mono strips is held, all three
                                // only re-take their RelativeFader reference from their current
                                // fader. None of them is moved.
                                if(MixEngine.chData[MixEngine.chOffsetStereo].IsHeld ||
                                    MixEngine.chData[MixEngine.chOffsetStereo+1].IsHeld ||
                                    MixEngine.chData[MixEngine.chOffsetStereo+2].IsHeld)
                                {
                                    MixEngine.chData[MixEngine.chOffsetStereo].setParam("LOGIC", Pr.RelativeFader, 0, 
                                        MixEngine.chData[MixEngine.chOffsetStereo].getParam(Pr.Fader));
                                    MixEngine.chData[MixEngine.chOffsetStereo+1].setParam("LOGIC", Pr.RelativeFader, 0, 
                                        MixEngine.chData[MixEngine.chOffsetStereo+1].getParam(Pr.Fader));
                                    MixEngine.chData[MixEngine.chOffsetStereo+2].setParam("LOGIC", Pr.RelativeFader, 0, 
                                        MixEngine.chData[MixEngine.chOffsetStereo+2].getParam(Pr.Fader));
                                }
                                else if(subChannel == 0 || subChannel == 1)
                                {
                                    // relative fader changes in dB so we use maps in one way or the other
                                    decimal v1 = MixEngine.dbMap[this.paramValue[Pr.RelativeFader]];
                                    decimal v2 = MixEngine.dbMap[MixEngine.chData[MixEngine.chOffsetStereo + 2].getParam(Pr.RelativeFader)];
                                    // The mono strip moves by this strip's dB change since its own
                                    // reference: v3 = v2 + (new dB - v1). Example: own reference
                                    // -10 dB, new -4 dB, mono reference -20 dB gives v3 = -4 -
                                    // (-10 - -20) = -14 dB; FuzzyFind's result for that against
                                    // dbMap becomes the mono fader step.
                                    decimal v3 = MixEngine.dbMap[this.paramValue[Pr.Fader]] - (v1-v2);                                                                    

                                    MixEngine.chData[MixEngine.chOffsetStereo + 2].setParam("LOGIC", Pr.Fader, 0, 
                                        MixEngine.FuzzyFind(MixEngine.dbMap, v3));
                                }
                                else if(subChannel == 2)
                                {
                                    // relative fader changes in dB so we use maps in one way or the other
                                    decimal v1 = MixEngine.dbMap[this.paramValue[Pr.RelativeFader]];
                                    decimal v2 = MixEngine.dbMap[MixEngine.chData[MixEngine.chOffsetStereo].getParam(Pr.RelativeFader)];
                                    // From Mono, L and R get the same target, computed against the
                                    // reference of St L (chOffsetStereo); St R's own reference is
                                    // not consulted.
                                    decimal v3 = MixEngine.dbMap[this.paramValue[Pr.Fader]] - (v1-v2);                                    

                                    MixEngine.chData[MixEngine.chOffsetStereo].setParam("LOGIC", Pr.Fader, 0, 
                                        MixEngine.FuzzyFind(MixEngine.dbMap, v3));
                                    MixEngine.chData[MixEngine.chOffsetStereo+1].setParam("LOGIC", Pr.Fader, 0, 
                                        MixEngine.FuzzyFind(MixEngine.dbMap, v3));
                                }
                            }
                            else if(getParam(Pr.Group) != 0)
                            {
                                if(MixEngine.chGroup[0].fader)
                                {
                                    // Faders follow the group only while the shared fader switch
                                    // in chGroup[0] is on.
                                    foreach(int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                    {
                                        // While the strip that moved is held, each group member's
                                        // current fader is taken as its new RelativeFader
                                        // reference and no member is moved. Members only follow
                                        // once the strip is released.
                                        if(MixEngine.chData[channel].IsHeld)
                                        {
                                            MixEngine.chData[gm].setParam("LOGIC", Pr.RelativeFader, 0,
                                                MixEngine.chData[gm].getParam(Pr.Fader));
                                        }
                                        else if (gm != channel)
                                        {                                            
                                            // relative fader changes in dB so we use maps in one way or the other
                                            decimal v1 = MixEngine.dbMap[this.paramValue[Pr.RelativeFader]];
                                            // Each member's target comes from its own reference. A
                                            // member referenced at -20 dB follows a move from -10
                                            // to -4 dB to -14 dB, keeping the 10 dB gap between
                                            // the two references.
                                            decimal v2 = MixEngine.dbMap[MixEngine.chData[gm].getParam(Pr.RelativeFader)];
                                            decimal v3 = MixEngine.dbMap[this.paramValue[Pr.Fader]] - (v1-v2);

                                            
                                            MixEngine.chData[gm].setParam("LOGIC", Pr.Fader, 0, 
                                                MixEngine.FuzzyFind(MixEngine.dbMap, v3));
                                        }
                                    }
                                }
                            }

                            // The pair partner gets the same raw step, not a relative move, and
                            // this copy runs for Stereo and grouped strips alike.
                            if(getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, 0, value);
                            }
                        }
                        
                        fp = mivano.ChParam.CH_FADER;
                        
                        break;
                    
                    case Pr.Phantom:
                        
                        // Phantom goes straight to the patched desk input. Two strips patched to
                        // the same input therefore share one phantom setting.
                        MixEngine.setParam(source, paramValue[Pr.PatchIn]-1, MixEngine.Pr.Phantom, 0, value);                        
                        // Phantom is not stored in paramValue, and this case has no pair or group
                        // copy; only the desk input and the fp message change.
                        fp = mivano.ChParam.CH_PHANTOM;
                        break;
                    case Pr.Phase:
                        
                        // Phase is stored and pushed for this strip only; this case has no pair or
                        // group copy.
                        paramValue[param] = value;
                        fp = mivano.ChParam.CH_PHASE;
                        break;
                    case Pr.HA:                        
                        // Group gain runs only for client or console sources, on a grouped strip,
                        // with the shared ha switch on and this strip not held. Otherwise value
                        // goes straight to this strip's desk input below.
                        if(source != "LOGIC")
                        {
                            if(getParam(Pr.Group) != 0)
                            {
                                if(MixEngine.chGroup[0].ha)
                                {
                                    if(IsHeld == false)
                                    {
                                        // Group gain moves every member by the same step, clamped
                                        // so that no member passes paramMax or drops below 0. For
                                        // example, with max 72, members at 60 and 10 and a request
                                        // of +20, the step becomes +12; with a request of -15 it
                                        // becomes -10. maxHA starts at 0 and minHA at the maximum
                                        // so that the first member sets both.
                                        int maxHA = 0;
                                        int minHA = paramMax[Pr.HA];
                                        // The member list includes this strip, so its own HA
                                        // counts towards the maximum and the minimum.
                                        foreach(int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                        {
                                            if(MixEngine.chData[gm].getParam(Pr.HA) > maxHA){
                                                maxHA = MixEngine.chData[gm].getParam(Pr.HA);
                                            }
                                            if(MixEngine.chData[gm].getParam(Pr.HA) < minHA){
                                                minHA = MixEngine.chData[gm].getParam(Pr.HA);
                                            }
                                        }
                                       
                                        // changeAmount is measured from this strip's current HA,
                                        // which getParam reads from the patched desk input when
                                        // PatchIn is in range.
                                        int changeAmount = value - getParam(Pr.HA);
                                        if(maxHA + changeAmount > paramMax[Pr.HA])
                                        {
                                            changeAmount = paramMax[Pr.HA] - maxHA;
                                        }
                                        if(minHA + changeAmount < 0)
                                        {                                            
                                            changeAmount = 0 - minHA;
                                        }
                                        // The requested value is replaced by this strip's own HA
                                        // plus the clamped step. That adjusted value is what goes
                                        // to the desk and the clients below.
                                        value = getParam(Pr.HA) + changeAmount;

                                        foreach(int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                        {
                                            if(gm != channel)
                                            {
                                                // Each member gets its new HA through "LOGIC", which
                                                // stores nothing on a Channel for HA. The desk-level
                                                // setting is then written directly by input number
                                                // (PatchIn - 1).
                                                MixEngine.chData[gm].setParam("LOGIC", Pr.HA, 0, changeAmount + MixEngine.chData[gm].getParam(Pr.HA));
                                                MixEngine.setParam(source, MixEngine.chData[gm].getParam(Pr.PatchIn)-1, MixEngine.Pr.HA, 0, MixEngine.chData[gm].getParam(Pr.HA));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // HA and Phantom are not kept in paramValue. They live on the desk input
                        // selected by PatchIn, which is 1-based, hence the -1, and getParam reads
                        // them back from there.
                        MixEngine.setParam(source, paramValue[Pr.PatchIn]-1, MixEngine.Pr.HA, 0, value);
                        // HA has no pair copy; only group members, handled above, follow a gain
                        // change.
                        fp = mivano.ChParam.CH_HA;

                        break;
                        
                    case Pr.Dyn0Type:
                        // The type is stored before the preset values are written. Each preset
                        // value is a separate setParam call that validates, stores and pushes its
                        // own value.
                        paramValue[param] = value;
                        if(source != "LOGIC")
                        {
                            // Choosing a dynamics type loads that type's preset on every desk
                            // except the O1V96V2. The preset values use source "CONSOLE": that is
                            // not "LOGIC", so each value still mirrors to the pair (and to the
                            // group where enabled), but "CONSOLE" is excluded from enQueue below.
                            if(Console.type != ConsoleTypes.O1V96V2)
                            {
                                // Types 0 to 3 have presets; other values only store the type.
                                switch (value)
                                {
                                    case 0: // GATE
                                        setParam("CONSOLE", Pr.Dyn0Threshold, 0, -260);
                                        setParam("CONSOLE", Pr.Dyn0Range, 0, -56);
                                        setParam("CONSOLE", Pr.Dyn0Attack, 0, 0);
                                        setParam("CONSOLE", Pr.Dyn0Hold, 0, 60);
                                        setParam("CONSOLE", Pr.Dyn0Decay, 0, 44);
                                        break;
                                    case 1: // DUCKING
                                        setParam("CONSOLE", Pr.Dyn0Threshold, 0, -190);
                                        setParam("CONSOLE", Pr.Dyn0Range, 0, -22);
                                        setParam("CONSOLE", Pr.Dyn0Attack, 0, 93);
                                        setParam("CONSOLE", Pr.Dyn0Hold, 0, 202);
                                        setParam("CONSOLE", Pr.Dyn0Decay, 0, 113);
                                        break;
                                    case 2: // COMPRESSOR
                                        setParam("CONSOLE", Pr.Dyn0Threshold, 0, -80);
                                        setParam("CONSOLE", Pr.Dyn0Ratio, 0, 6);
                                        setParam("CONSOLE", Pr.Dyn0Attack, 0, 30);
                                        setParam("CONSOLE", Pr.Dyn0Decay, 0, 37);
                                        setParam("CONSOLE", Pr.Dyn0Gain, 0, 0);
                                        setParam("CONSOLE", Pr.Dyn0Knee, 0, 2);
                                        break;
                                    case 3:
                                        setParam("CONSOLE", Pr.Dyn0Threshold, 0, -230);
                                        setParam("CONSOLE", Pr.Dyn0Ratio, 0, 4);
                                        setParam("CONSOLE", Pr.Dyn0Attack, 0, 1);
                                        setParam("CONSOLE", Pr.Dyn0Decay, 0, 11);
                                        setParam("CONSOLE", Pr.Dyn0Gain, 0, 35);
                                        setParam("CONSOLE", Pr.Dyn0Knee, 0, 2);
                                        break;
                                }

                                // Copying the type to the group happens only off the O1V96V2,
                                // inside the same branch as the presets. The pair copy below runs
                                // on every desk.
                                if(getParam(Pr.Group) != 0)
                                {
                                    if(MixEngine.chGroup[0].dyn1)
                                    {
                                        foreach(int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                        {
                                            if(gm != channel)
                                            {
                                                MixEngine.chData[gm].setParam("LOGIC", param, 0, value);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if(source != "LOGIC")
                        {
                            if(getParam(Pr.Pair) > 0)
                            {
                                // The partner gets the type through "LOGIC", which stores it
                                // without loading a preset. The preset values still reach the
                                // partner, because each "CONSOLE" write above mirrors to the pair
                                // on its own.
                                MixEngine.chData[chanPair].setParam("LOGIC", param, 0, value);
                            }
                        }
                        fp = mivano.ChParam.CH_DYN0TYPE;
                        break;
                        
                    // Child parameters, which can be aggregated to DYNTYPE and to pair/groups
                    case Pr.Dyn0On:
                    case Pr.Dyn0Attack:
                    case Pr.Dyn0Range:    
                    case Pr.Dyn0Hold:     
                    case Pr.Dyn0Decay:    
                    case Pr.Dyn0Ratio:    
                    case Pr.Dyn0Gain:     
                    case Pr.Dyn0Knee:     
                    case Pr.Dyn0Threshold:
                        paramValue[param] = value;
                        // Each of the nine parameters in this case list has its own CH_DYN0 line,
                        // so fp is set for every one of them.
                        if(param == Pr.Dyn0Attack) {fp = mivano.ChParam.CH_DYN0ATTACK;}      
                        if(param == Pr.Dyn0Decay) {fp = mivano.ChParam.CH_DYN0DECAY;}      
                        if(param == Pr.Dyn0Gain) {fp = mivano.ChParam.CH_DYN0GAIN;}      
                        if(param == Pr.Dyn0Hold) {fp = mivano.ChParam.CH_DYN0HOLD;}      
                        if(param == Pr.Dyn0Knee) {fp = mivano.ChParam.CH_DYN0KNEE;}      
                        if(param == Pr.Dyn0On) {fp = mivano.ChParam.CH_DYN0ON;}      
                        if(param == Pr.Dyn0Range) {fp = mivano.ChParam.CH_DYN0RANGE;}      
                        if(param == Pr.Dyn0Ratio) {fp = mivano.ChParam.CH_DYN0RATIO;}      
                        if(param == Pr.Dyn0Threshold) {fp = mivano.ChParam.CH_DYN0THRESHOLD;}

                        if(source != "LOGIC")
                        {
                            if(getParam(Pr.Group) != 0)
                            {
                                if(MixEngine.chGroup[0].dyn1)
                                {
                               
                                    foreach(int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                    {
                                        if(gm != channel)
                                        {
                                            MixEngine.chData[gm].setParam("LOGIC", param, 0, value);
                                        }
                                    }
                                }
                            }

                            if(getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, 0, value);
                            }
                        }
                        
                        break;
                    
                    case Pr.Dyn1Type:
                        paramValue[param] = value;
                        if(source != "LOGIC")
                        {
                            if(Console.type != ConsoleTypes.O1V96V2)
                            {
                                // Types 0 and 1 have no preset for the second dynamics block; only
                                // 2 to 6 do.
                                switch(value)
                                {
                                    case 2: // COMPRESSOR            
                                        setParam("CONSOLE", Pr.Dyn1Threshold, 0, -80);
                                        setParam("CONSOLE", Pr.Dyn1Ratio, 0, 6);
                                        setParam("CONSOLE", Pr.Dyn1Attack, 0, 30);
                                        setParam("CONSOLE", Pr.Dyn1Release, 0, 37);
                                        setParam("CONSOLE", Pr.Dyn1Gain, 0, 0);
                                        setParam("CONSOLE", Pr.Dyn1Knee, 0, 2);
                                        break;
                                    case 3: // DE-ESSER        
                                        setParam("CONSOLE", Pr.Dyn1Threshold, 0, -230);
                                        setParam("CONSOLE", Pr.Dyn1Ratio, 0, 4);
                                        setParam("CONSOLE", Pr.Dyn1Attack, 0, 1);
                                        setParam("CONSOLE", Pr.Dyn1Release, 0, 11);
                                        setParam("CONSOLE", Pr.Dyn1Gain, 0, 35);
                                        setParam("CONSOLE", Pr.Dyn1Knee, 0, 2);
                                        break;
                                    case 4: // LIMITER        
                                        setParam("CONSOLE", Pr.Dyn1Threshold, 0, -100);
                                        setParam("CONSOLE", Pr.Dyn1Ratio, 0, 8);
                                        setParam("CONSOLE", Pr.Dyn1Attack, 0, 1);
                                        setParam("CONSOLE", Pr.Dyn1Release, 0, 37);
                                        setParam("CONSOLE", Pr.Dyn1Gain, 0, 180);
                                        setParam("CONSOLE", Pr.Dyn1Knee, 0, 5);
                                        break;
                                    case 5: // SOFT KNEE
                                        setParam("CONSOLE", Pr.Dyn1Threshold, 0, -80);
                                        setParam("CONSOLE", Pr.Dyn1Ratio, 0, 9);
                                        setParam("CONSOLE", Pr.Dyn1Attack, 0, 25);
                                        setParam("CONSOLE", Pr.Dyn1Release, 0, 30);
                                        setParam("CONSOLE", Pr.Dyn1Gain, 0, 180);
                                        setParam("CONSOLE", Pr.Dyn1Knee, 0, 23);
                                        break;
                                    case 6: // DYNAMIC EQ
                                        setParam("CONSOLE", Pr.Dyn1Threshold, 0, -80);
                                        // DYNAMIC EQ writes only threshold and release; the other
                                        // Dyn1 values stay as they were.
                                        setParam("CONSOLE", Pr.Dyn1Release, 0, 84);
                                        break;
                                }

                                // The Dyn1Type group copy is gated by the dyn2 switch, like the
                                // Dyn1 child parameters below.
                                if(getParam(Pr.Group) != 0)
                                {
                                    if(MixEngine.chGroup[0].dyn2)
                                    {
                                        foreach(int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                        {
                                            if(gm != channel)
                                            {
                                                MixEngine.chData[gm].setParam("LOGIC", param, 0, value);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if(source != "LOGIC")
                        {
                            if(getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, 0, value);
                            }
                        }
                        fp = mivano.ChParam.CH_DYN1TYPE;
                        break;

                    // Dynamics II child params
                    case Pr.Dyn1On:
                    case Pr.Dyn1Attack:
                    case Pr.Dyn1Range:    
                    case Pr.Dyn1Hold:     
                    case Pr.Dyn1Release:
                    case Pr.Dyn1Ratio:    
                    case Pr.Dyn1Gain:     
                    case Pr.Dyn1Knee:     
                    case Pr.Dyn1Threshold:
                        paramValue[param] = value;
                        if(param == Pr.Dyn1Attack) {fp = mivano.ChParam.CH_DYN1ATTACK;}
                        if(param == Pr.Dyn1Gain) {fp = mivano.ChParam.CH_DYN1GAIN;}
                        if(param == Pr.Dyn1Hold) {fp = mivano.ChParam.CH_DYN1HOLD;}
                        if(param == Pr.Dyn1Knee) {fp = mivano.ChParam.CH_DYN1KNEE;}
                        if(param == Pr.Dyn1On) {fp = mivano.ChParam.CH_DYN1ON;}
                        if(param == Pr.Dyn1Range) {fp = mivano.ChParam.CH_DYN1RANGE;}
                        if(param == Pr.Dyn1Ratio) {fp = mivano.ChParam.CH_DYN1RATIO;}
                        if(param == Pr.Dyn1Release) {fp = mivano.ChParam.CH_DYN1RELEASE;}
                        if(param == Pr.Dyn1Threshold) {fp = mivano.ChParam.CH_DYN1THRESHOLD;}

                        if(source != "LOGIC")
                        {
                            if(getParam(Pr.Group) != 0)
                            {
                                if(MixEngine.chGroup[0].dyn2)
                                {
                                    foreach(int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                    {
                                        if(gm != channel)
                                        {
                                            MixEngine.chData[gm].setParam("LOGIC", param, 0, value);
                                        }
                                    }
                                }
                            }

                            if(getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, 0, value);
                            }
                        }
                        
                        break;
                    
                    // The entire EQ list
                    case Pr.EQHPFOn:
                    case Pr.EQHPFFreq:
                    case Pr.EQAtt:
                    case Pr.EQType:
                    case Pr.EQOn:
                    case Pr.EQ1Type:
                    case Pr.EQ4Type:
                    case Pr.EQ1HPFOn:
                    case Pr.EQ4LPFOn:
                    case Pr.EQ1Q:
                    case Pr.EQ1F:
                    case Pr.EQ1G:
                    case Pr.EQ2Q:
                    case Pr.EQ2F:
                    case Pr.EQ2G:
                    case Pr.EQ3Q:
                    case Pr.EQ3F:
                    case Pr.EQ3G:
                    case Pr.EQ4Q:
                    case Pr.EQ4F:
                    case Pr.EQ4G:
                        // A Q below 0 is stored as 0, although paramMin allows -4. The clamp
                        // happens after the range check, so -4..-1 pass validation and then become
                        // 0.
                        if(param == Pr.EQ1Q || param == Pr.EQ2Q || param == Pr.EQ3Q || param == Pr.EQ4Q)
                        {
                            if (value < 0) {value = 0;}
                        }

				        // The clamped Q, not the requested one, is stored, mirrored to group and
				        // pair, and pushed.
				        paramValue[param] = value;

                        if(source != "LOGIC")
                        {
                            if(getParam(Pr.Group) != 0)
                            {
                                // The shared eq switch gates every parameter in this list alike,
                                // the filter switches and the attenuator included.
                                if(MixEngine.chGroup[0].eq)
                                {
                                    foreach(int gm in MixEngine.chGroup[getParam(Pr.Group)].members)
                                    {
                                        if(gm != channel)
                                        {
                                            // Members receive the clamped value, so a Q below 0
                                            // never reaches them as a negative.
                                            MixEngine.chData[gm].setParam("LOGIC", param, 0, value);
                                        }
                                    }
                                }
                            }

                            if(getParam(Pr.Pair) > 0)
                            {
                                MixEngine.chData[chanPair].setParam("LOGIC", param, 0, value);
                            }
                        }
           
                        // EQType has no line in this chain, so it leaves fp at CH_NONE and is only
                        // enQueued and pushed.
                        if(param == Pr.EQOn) {fp = mivano.ChParam.CH_EQON;}
                        if(param == Pr.EQAtt) {fp = mivano.ChParam.CH_EQATT;}
                        if(param == Pr.EQ1HPFOn) {fp = mivano.ChParam.CH_EQ1HPFON;}
                        if(param == Pr.EQ1Type) {fp = mivano.ChParam.CH_EQ1TYPE;}
                        if(param == Pr.EQ4LPFOn) {fp = mivano.ChParam.CH_EQ4LPFON;}
                        if(param == Pr.EQ4Type) {fp = mivano.ChParam.CH_EQ4TYPE;}
                        if(param == Pr.EQHPFFreq) {fp = mivano.ChParam.CH_EQHPFFREQ;}
                        if(param == Pr.EQHPFOn) {fp = mivano.ChParam.CH_EQHPFON;}
                        if(param == Pr.EQ1G) {fp = mivano.ChParam.CH_EQ1G;}
                        if(param == Pr.EQ2G) {fp = mivano.ChParam.CH_EQ2G;}
                        if(param == Pr.EQ3G) {fp = mivano.ChParam.CH_EQ3G;}
                        if(param == Pr.EQ4G) {fp = mivano.ChParam.CH_EQ4G;}
                        if(param == Pr.EQ1F) {fp = mivano.ChParam.CH_EQ1F;}
                        if(param == Pr.EQ2F) {fp = mivano.ChParam.CH_EQ2F;}
                        if(param == Pr.EQ3F) {fp = mivano.ChParam.CH_EQ3F;}
                        if(param == Pr.EQ4F) {fp = mivano.ChParam.CH_EQ4F;}
                        if(param == Pr.EQ1Q) {fp = mivano.ChParam.CH_EQ1Q;}
                        if(param == Pr.EQ2Q) {fp = mivano.ChParam.CH_EQ2Q;}
                        if(param == Pr.EQ3Q) {fp = mivano.ChParam.CH_EQ3Q;}
                        if(param == Pr.EQ4Q) {fp = mivano.ChParam.CH_EQ4Q;}
						break;

                    case Pr.EQFlatten:
                        // Flattening replays each reset through setParam with the original source,
                        // so every reset is mirrored to the pair and group and pushed on its own.
                        // EQFlatten itself is never stored.
                        setParam(source, Pr.EQ1G, 0, 0);
                        setParam(source, Pr.EQ2G, 0, 0);
                        setParam(source, Pr.EQ3G, 0, 0);
                        setParam(source, Pr.EQ4G, 0, 0);
                        setParam(source, Pr.EQ1HPFOn, 0, 0);
                        setParam(source, Pr.EQ4LPFOn, 0, 0);
                        setParam(source, Pr.EQHPFOn, 0, 0);
                        // After the resets, the EQFlatten request itself still reaches the
                        // trailing block: it is enQueued for clients and pushed with its value,
                        // but sends no ChannelParam message.
                        break;

                    case Pr.DCAGroup:
                        // DCA membership is kept only in MixEngine.DCA. Contains stops a strip
                        // from being added twice.
                        if (value == 0)
                        {
                            // Remove from group
                            MixEngine.DCA[index].members.Remove(channel);
                        }
                        else
                        {
                            // Add to group
                            if (!MixEngine.DCA[index].members.Contains(channel))
                            {
                                MixEngine.DCA[index].members.Add(channel);
                            }
                        }
                        // This case has no pair copy of DCA membership; only this strip's entry
                        // changes.
                        fp = mivano.ChParam.CH_DCAGROUP;
                        break;

                    case Pr.Cue:
                        // Cue is stored and pushed for this strip; this case has no pair or group
                        // copy.
                        paramValue[param] = value;
                        fp = mivano.ChParam.CH_CUE;
                        break;

                    default:
                        // Parameters without a case, such as BusType, InsertOn, DirectOutOn,
                        // RelativeHA and RelativeFader, are stored and pushed but send no
                        // ChannelParam message.
                        paramValue[param] = value;
                        break;
                }
                {
					// During Syncing nothing leaves this method: no queue entry, no desk push and
					// no client message. Only local state changes.
					if(MixEngine.connPhase != ConnectionPhase.Syncing)
					{
						// If we're an external client then the parameter change
						// has to be applied to the tracker
						
						if(source != "CONSOLE" && source != "LOGIC" && MixEngine.connStatus != ConnectionStatus.Offline)
						{
							// Only sources other than "CONSOLE" and "LOGIC" are enQueued, and only
							// while connStatus is not Offline. The preset writes, which use
							// "CONSOLE", are therefore never enQueued.
							MixEngine.enQueue(param, channel, index);
						}                        
                        
						// Every non-meter change that reaches this point is pushed, including the
						// "LOGIC" mirror calls, so each pair or group member is pushed once for
						// itself.
						MixEngine.PushChannel(param, channel, index, value);
						
						// Complex propagations
						if(fp != mivano.ChParam.CH_NONE)
						{
							// The message carries the absolute channel, the index and the value as
							// a single list entry, and sendProto also receives the source string.
							mivano.ChannelParam p = new mivano.ChannelParam();
							p.channel = channel;
							p.index = index;
							p.param = fp;
							p.value.Add(value);
							MixEngine.faderServer.sendProto(source, p);
						}
					}
                }
            }
            catch (Exception e)
            {
                // Each nested setParam has its own try, so a failure inside a partner call is
                // logged there and this call goes on with its next step.
                MixEngine.logError("Channel.setParam", "SetParam", e.ToString());
            }
        }
        
        /// <summary>
        /// Sends a general parameter to the mivano clients
        /// </summary>
        public void sendNet(String source, mivano.GenParam param, int index, int subindex, int value)
        {           
            // Builds a mivano.GeneralParam with one value entry and sends it with the given
            // source. Unlike setParam, it stores nothing and checks no range.
            mivano.GeneralParam p = new mivano.GeneralParam();
            p.param = param;
            p.index = index;
            p.subindex = subindex;
            p.value.Add(value);
            MixEngine.faderServer.sendProto(source, p);
        }

        // Set for strings

        public void setParam(String source, Pr param, int index, String value)
        {
            // Unlike the int overload, this one has no try block, so exceptions reach the caller.
            source = source.ToUpper();
            // Sanity check
            if(paramMin.ContainsKey(param) == false)
            {
                // Same registry check as the int overload: only parameters registered in
                // initParams get past it.
                MixEngine.logDebug("setParam was called with " + param + " which doesn't exist");
                return;
            }

            // String parameters are range-checked by length. Name allows 0 to 8 characters.
            if(value.Length < paramMin[param] || value.Length > paramMax[param])
            {
                MixEngine.logDebug("Value '" + value
                    + "' out of range for " + paramName[param]
                    + " on Channel " + channel);
                return;
            }
                    
            switch(param)
            {         
                case Pr.Name:
                    // The name goes straight to _name, not through the name property, so setParam
                    // never raises the Changed event.
                    _name = value;

                    // Propagate names for stereo channels
                    if(Console.type == ConsoleTypes.O1V96V2)
                    {
                        // Stereo names mirror to the L/R partner only on the O1V96V2. Partners are
                        // found from the absolute channel: even goes to the next channel, odd to
                        // the previous one.
                        if(channelType == ChannelTypes.STIN || channelType == ChannelTypes.Stereo)
                        {     
                            if(source != "LOGIC")
                            {
                                if((channel % 2) == 0)
                                {
                                    MixEngine.chData[channel+1].setParam("LOGIC", param, index, value);
                                }
                                else
                                {
                                    MixEngine.chData[channel-1].setParam("LOGIC", param, index, value);
                                }
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
            
            // The trailing steps follow the int overload, with the same Syncing and source checks.
            if(MixEngine.connPhase != ConnectionPhase.Syncing)
            {
                if(source != "CONSOLE" && source != "LOGIC" && MixEngine.connStatus != ConnectionStatus.Offline)
                {
                    MixEngine.enQueue(param, channel, index);
                }              

                // PushChannel gets -1 in place of a value for string parameters.
                MixEngine.PushChannel(param, channel, index, -1);               

                mivano.ChParam fp = mivano.ChParam.CH_NONE;
                switch(param)
                {
                    case Pr.Name:
                        fp = mivano.ChParam.CH_NAME;
                        break;                   
                    default:
                        break;
                }

                if(fp != mivano.ChParam.CH_NONE)
                {
                    mivano.ChannelParam p = new mivano.ChannelParam();
                    p.channel = channel;
                    p.index = index;
                    p.param = fp;
                    // The string is sent in valuestr, not value, so receivers must read the field
                    // that matches the parameter.
                    p.valuestr.Add(value);
                    MixEngine.faderServer.sendProto(source, p);
                }
            }
        }

        /// <summary>
        /// This read has no index. For send parameters it returns the registration default, not a
        /// send's value; use getParam(param, index) for those.
        /// </summary>
        public int getParam(Pr param)
        {
            // HA and Phantom are read from the patched input only when PatchIn is in 1..HA.Length.
            // Otherwise the value falls through to paramValue. For HA that entry is never written
            // by setParam, so it keeps its initial value.
            if(param == Pr.HA && paramValue[Pr.PatchIn] > 0 && paramValue[Pr.PatchIn] <= MixEngine.HA.Length)
            {
                return MixEngine.getParam(0, MixEngine.Pr.HA, paramValue[Pr.PatchIn]-1);
            }
            else if(param == Pr.Phantom && paramValue[Pr.PatchIn] > 0 && paramValue[Pr.PatchIn] <= MixEngine.HA.Length)
            {
                return MixEngine.getParam(0, MixEngine.Pr.Phantom,  paramValue[Pr.PatchIn]-1);
            }

            if(paramValue.ContainsKey(param)){
                return paramValue[param];
            }

            // An unknown parameter reads as 0 and an unknown bool as false, after a debug log, so
            // a misspelt Pr looks like an off or zero setting.
            MixEngine.logDebug("getParam can't find " + param);
            return 0;
        }
       
        /// <summary>
        /// Phantom is read from the desk input as getParam does. HA is not special-cased here, so
        /// getParamBool(Pr.HA) reads paramValue.
        /// </summary>
        public Boolean getParamBool(Pr param)
        {            
            if(param == Pr.Phantom && paramValue[Pr.PatchIn] > 0 && paramValue[Pr.PatchIn] <= MixEngine.HA.Length)
            {
                return MixEngine.getParam(0, MixEngine.Pr.Phantom,  paramValue[Pr.PatchIn]-1) == 1;
            }

            if(paramValue.ContainsKey(param)){
                return paramValue[param] == 1;
            }

            MixEngine.logDebug("getParamBool can't find " + param);
            // Unknown parameters read as false, matching getParam's 0.
            return false;
        }

        /// <summary>
        /// Return string (rare) parameters of the channel
        /// </summary>
        /// <param name="param">The parameter you want to read</param>        
        public String getParamStr(Pr param)
        {
            // Only Name and PatchIn have string forms; any other parameter gives an empty string.
            switch(param)
            {
                case Pr.Name:
                    return _name;
                case Pr.PatchIn:
                    // PatchIn indexes mapInPatch directly, without subtracting 1, and gives ""
                    // when out of range.
                    if(paramValue[Pr.PatchIn] >= 0 && paramValue[Pr.PatchIn] < MixEngine.mapInPatch.Length)
                    {
                        return MixEngine.mapInPatch[paramValue[Pr.PatchIn]];
                    }
                    return "";
                default:
                    return "";
            }
        }
        
        /// <summary>
        /// This getParam does not check the index for send parameters; out-of-range indexes throw.
        /// getParamBool with an index checks bounds and returns false instead.
        /// </summary>
        public int getParam(Pr param, int index)
        {            
            // Sends are read from the ChannelSend slots and group membership from the MixEngine
            // lists. Every other parameter ignores index and falls back to getParam(param).
            switch(param)
            {
                case Pr.SendToMixOn:
                    return (_mix[index].on ? 1 : 0);
                case Pr.SendToMix:
                    return _mix[index].level;
                case Pr.SendToMixPre:
                    return _mix[index].point;
                case Pr.SendToMixPan:
                    return _mix[index].pan;
                case Pr.SendToMatrixOn:
                    return (_matrix[index].on ? 1 : 0);
                case Pr.SendToMatrix:
                    return _matrix[index].level;
                case Pr.SendToMatrixPre:
                    return _matrix[index].point;
                case Pr.SendToMatrixPan:
                    return _matrix[index].pan;
                case Pr.MuteGroup:
                    // Membership is checked in the MixEngine list, so it reflects the last
                    // MuteGroup change made through setParam.
                    return MixEngine.muteGroup[index].members.Contains(channel) ? 1 : 0;                    
                case Pr.DCAGroup:
                    return MixEngine.DCA[index].members.Contains(channel) ? 1 : 0;
                default:
                    return getParam(param);
            }
        }

        /// <summary>
        /// Bounds come from the array lengths, and a failed check ends in false. SendToMix and the
        /// two send pans have no case here, so they go to getParamBool(param), which reads the
        /// single paramValue entry rather than a send slot.
        /// </summary>
        public Boolean getParamBool(Pr param, int index)
        {
            switch(param)
            {
                case Pr.SendToMixOn:
                    if(index >= 0 && index < _mix.Length){
                        return _mix[index].on;
                    }
                    break;
                case Pr.SendToMixPre:
                    if(index >= 0 && index < _mix.Length){
                        // Any non-zero send point counts as Pre.
                        return (_mix[index].point != 0);
                    }
                    break;
                case Pr.SendToMatrixOn:
                    if(index >= 0 && index < _matrix.Length){
                        return _matrix[index].on;
                    }
                    break;
                case Pr.SendToMatrixPre:
                    if(index >= 0 && index < _matrix.Length){
                        return (_matrix[index].point != 0);
                    }
                    break;
                case Pr.MuteGroup:               
                    if(index >= 0 && index < MixEngine.muteGroup.Length){
                        return MixEngine.muteGroup[index].members.Contains(channel);                    
                    }
                    break;
                case Pr.DCAGroup:
                    if(index >= 0 && index < MixEngine.DCA.Length){
                        return MixEngine.DCA[index].members.Contains(channel);
                    }
                    break;
                default:
                    return getParamBool(param);
            }
            // Reached only when one of the cases above got an index outside its bounds.
            return false;
        }

        /// <summary>
        /// Converts a stored raw step to its dbMap value; getDB(Pr.Fader) returns dbMap at the
        /// fader step. It reads paramValue directly, so for HA, Phantom and sends it converts the
        /// paramValue entry, not the desk input or the send slot.
        /// </summary>
        public decimal getDB(Pr param){
            // Indexes outside dbMap read as 0 dB.
            if(paramValue[param] >= 0 && paramValue[param] < MixEngine.dbMap.Length)
            {
                return MixEngine.dbMap[paramValue[param]];
            }
            return 0;            
        }

        public Channel(int newchannel, ChannelTypes newType)
        {         
            channelType = newType;
            // channel is set before setChannelType because subChannel and the default name are
            // derived from it and the MixEngine offsets.
            channel = newchannel;
            // The type is set before initParams, so channel and subChannel are known when
            // parameters are created. PatchIn defaults to channel + 1, the 1-based input number.
            setChannelType(newType);            

            // initParams reads channel for the PatchIn default and the current Console.type for
            // the EQ ranges. The ranges follow Console.type as it is when the constructor runs,
            // and changing the type later does not re-register them.
            initParams();

            // Send slots are created after initParams. Each ChannelSend gets its own index: 16 mix
            // and 8 matrix sends.
            for(int a=0; a<_mix.Length; a++)
            {
                _mix[a] = new ChannelSend(a);
            }
            for(int a=0; a<_matrix.Length; a++)
            {
                _matrix[a] = new ChannelSend(a);
            }
        }
        
        public void setChannelType(ChannelTypes newType)
        {
            // Calling this again later recomputes subChannel and resets _name and hardname to the
            // type's default, without raising Changed.
            channelType = newType;
            switch (newType)
            {
                case ChannelTypes.Input:
                    subChannel = channel;
                    // PadLeft(2) pads with a space, so channel 1 becomes "Ch 1" and fits the
                    // 8-character name limit.
                    _name = "Ch" + (subChannel + 1).ToString().PadLeft(2);
                    break;
                case ChannelTypes.STIN:
                    subChannel = channel;
                    // Stereo inputs are numbered in pairs from chOffsetSTIN, e.g. offset + 0 and
                    // offset + 1 give "StIn1L" and "StIn1R". L or R comes from whether the
                    // absolute channel is even.
                    _name = "StIn" + ((subChannel - MixEngine.chOffsetSTIN) / 2 + 1).ToString() + 
                        (subChannel % 2 == 0 ? "L" : "R");
                    break;
                case ChannelTypes.Mix:
                    // Example: with channel = chOffsetMix + 9, subChannel is 9 and the name is
                    // "Mx10"; channel = chOffsetMix gives "Mx 1".
                    subChannel = channel - MixEngine.chOffsetMix;
                    _name = "Mx" + (subChannel + 1).ToString().PadLeft(2);
                    break;
                case ChannelTypes.Matrix:
                    // Matrix strips count from chOffsetMatrix in the same way, so subChannel 0 is
                    // "Mt 1".
                    subChannel = channel - MixEngine.chOffsetMatrix;
                    _name = "Mt" + (subChannel + 1).ToString().PadLeft(2);
                    break;
                case ChannelTypes.Stereo:
                    // Stereo strips are numbered from chOffsetStereo: 0 is L, 1 is R, 2 is Mono
                    // and 3 is Monitor. Any other subChannel keeps the previous _name.
                    subChannel = channel - MixEngine.chOffsetStereo;
                    switch (subChannel)
                    {
                        case 0:
                            _name = "St L";
                            break;
                        case 1:
                            _name = "St R";
                            break;
                        case 2:
                            _name = "Mono";
                            break;
                        case 3:
                            _name = "Monitor";
                            break;
                    }
                    break;
                case ChannelTypes.Monitor:
                    // Monitor strips always get subChannel 0, whatever their absolute channel.
                    subChannel = 0;
                    _name = "Monitor";
                    break;
                default:
                    // Other types leave subChannel and _name as they were; only hardname is
                    // refreshed below.
                    break;
            }

            // hardname keeps the default name from the type. _name is set directly above, so the
            // name setter and its Changed event do not fire here.
            hardname = this.name;
        }
       
        
        public String name
        {
            get{ return _name; }
            set {
                // Changed fires only when the name really changes, always with source "surface".
                if(_name != value){
                    _name = value;
                    OnChange("surface", "name");
                }
            }
        }

        /// <summary>
        /// Lets other code raise Changed with any source and property, without changing a value.
        /// </summary>
        public void fireChange(String source, String property)
        {
            OnChange(source, property);            
        }

        /// <summary>
        /// Raised by the name setter and by fireChange; setParam does not raise it.
        /// </summary>
        public event ChannelEventHandler Changed;

        public delegate void ChannelEventHandler(int channel, String source, String property);

        /// <summary>
        /// The event gets the absolute channel, so one handler can serve every strip.
        /// </summary>
        protected virtual void OnChange(String source, String property)
        {
            // With no subscribers, Changed is null and nothing is raised.
            if (Changed != null)
            {
                Changed(channel, source, property);
            }
        }
    }
}
