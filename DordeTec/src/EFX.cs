/*
 * Keeps the state of one effect unit on a mixer rack: its type, bypass, mix, tempo and 32
 * parameter slots held in parallel arrays. Every accepted change is stored and then handed to
 * MixEngine.PushEFXParam. setEFXType loads a fixed slot table for types 0 to 11. The setParam and
 * setParamBy methods check the new value against a slot or field range before storing it. When the
 * change comes from a source other than CONSOLE or LOGIC and MixEngine is not disconnected, the
 * kind of change, the slot index and the rack are queued in changedParams, changedIndexes and
 * MixEngine.updateRack. For type 7 the delay time, note slot and tempo are kept in step by
 * recursive LOGIC calls, which neither queue nor recurse further.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AirControls;

namespace DordeTec
{
    /// <summary>
    /// One instance per rack. The constructor does not call setEFXType, so until a type is loaded
    /// every slot has a null label, pParamIndex 0 and a 0 to 0 range. In that state setParamByIndex
    /// accepts only 0, finds it equal to the stored 0, and returns without doing anything.
    /// </summary>
    public class EFX
    {

        /// <summary>
        /// Kinds of change made while connected by a source other than CONSOLE or LOGIC. The
        /// Contains checks keep it free of duplicates. This class only adds to it, and only BPM,
        /// Mix and Param are ever recorded here.
        /// </summary>
        public List<Pr> changedParams = new List<Pr>();
        /// <summary>
        /// Slot indexes changed under the same conditions as changedParams, also kept
        /// duplicate-free. Only setParamByIndex adds to it, and only together with Pr.Param.
        /// </summary>
        public List<int> changedIndexes = new List<int>();

        /// <summary>
        /// Selects the preset table and the slot-linking logic; only case 7 links slots. Only
        /// setEFXType assigns it, and only for 0 to 11.
        /// </summary>
        public int _type = 0;
        /// <summary>
        /// Set by both setParam overloads. The string overload accepts only 0 or 1, while the enum
        /// overload treats any value other than 1 as off.
        /// </summary>
        public bool _bypass = false;

        /// <summary>
        /// Mix level from 0 to 100, set through setParam with Pr.Mix. It is stored apart from the
        /// "Mix" value in slot 30, and neither path updates the other.
        /// </summary>
        public int _mix = 100;
        /// <summary>
        /// Tempo from 25 to 300 used by the type 7 delay sync; at 120 one beat is 500 ms. It is
        /// stored apart from the "BPM" value in slot 31 of the delay types.
        /// </summary>
        public int bpm = 120;

        public string EFXName = "";
        /// <summary>
        /// Entry i of pLabel, pParamIndex, pColor, pValue, pMin, pMax and pType together describe
        /// slot i. The length of 32 sets the 0 to 31 bound that setParamByIndex checks through
        /// pMin.Length.
        /// </summary>
        public string[] pLabel = new string[32];
        /// <summary>
        /// Parameter number that setParamByMIDIIndex resolves to a slot. Several slots can share a
        /// number; for example, in types 0 to 3 slots 8 and 10 both hold 17, and unused slots hold
        /// 0. In that case the lowest slot wins.
        /// </summary>
        public int[] pParamIndex = new int[32];
        public Color[] pColor = new Color[32];
        /// <summary>
        /// Current slot values, each kept between pMin and pMax by setParamByIndex. initParam
        /// itself writes the value without checking it.
        /// </summary>
        public int[] pValue = new int[32];
        public int[] pMin = new int[32];
        public int[] pMax = new int[32];
        public Values.knobTypes[] pType = new Values.knobTypes[32];

        /// <summary>
        /// Rack number passed to every MixEngine call and added to MixEngine.updateRack, so it must
        /// match the rack this unit stands for.
        /// </summary>
        public int Rack = 0;

        /// <summary>
        /// Writes all seven arrays for one slot in a single call, so a slot never mixes fields from
        /// two types. It neither queues nor pushes anything. An index outside 0 to 31 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void initParam(int index, int newParamIndex, string newLabel, int newValue, int newMin, int newMax, Values.knobTypes newType, Color newColor) {
            this.pParamIndex[index] = newParamIndex;
            this.pLabel[index] = newLabel;
            this.pType[index] = newType;
            this.pMin[index] = newMin;
            this.pMax[index] = newMax;
            this.pValue[index] = newValue;
            this.pColor[index] = newColor;
        }

        /// <summary>
        /// Stores only the rack number. Slots stay empty until setEFXType, usually through setParam
        /// with Pr.Type, loads a table.
        /// </summary>
        public EFX(int rack) {
            this.Rack = rack;
        }

        /// <summary>
        /// Linear scan that returns the position of the list entry closest to find. Example: with
        /// the list {0.25, 0.5, 1.0} and find 0.4792, the differences are 0.2292, 0.0208 and
        /// 0.5208, so it returns 1. An empty list returns 0.
        /// </summary>
        private int findNearest(double find, List<double> list) {
            int f = 0;
            int b = 0;
            double prevDiff = Double.MaxValue;
            for (f = 0; f < list.Count; f++) {
                double df = Math.Abs(list[f] - find);
                // The strict less-than keeps the earlier entry when two entries are equally close.
                if (df < prevDiff) {
                    prevDiff = df;
                    b = f;
                }
            }

            return b;
        }

        /// <summary>
        /// Central setter for slots, used by both other setParamBy methods. It checks the index,
        /// the range and whether the value changed, and stores the value. For outside sources it
        /// queues the change and runs the type 7 delay/note linking, then pushes the slot.
        /// Out-of-range or unchanged values return silently with no push.
        /// </summary>
        public void setParamByIndex(string source, int index, int value)
        {

            if (index < 0) return;
            // pMin.Length is 32, so valid indexes run from 0 to 31. The -1 that
            // setParamByMIDIIndex produces for an unknown number stops here.
            if (index > (pMin.Length - 1)) return;

            // Each slot has its own range; blank slots are 0 to 0, so they accept only 0.
            if (value < this.pMin[index]) return;
            if (value > this.pMax[index]) return;

            // An unchanged value ends the call before any queueing or push, so repeating the same
            // value costs nothing.
            if (this.pValue[index] == value) return;

            this.pValue[index] = value;

            // CONSOLE and LOGIC changes are stored and pushed but never queued and never trigger
            // linking. This is what keeps the recursive LOGIC calls below from looping back.
            if (source == "CONSOLE" || source == "LOGIC") {
            } else {
                // While disconnected the change is still stored, linked and pushed locally, but it
                // is not queued for the rack.
                if (MixEngine.connStatus == ConnectionStatus.Disconnected) {
                } else {
                    if (!changedParams.Contains(Pr.Param)) {
                        changedParams.Add(Pr.Param);
                    }
                    if (!changedIndexes.Contains(index)) {
                        changedIndexes.Add(index);
                    }
                    if (!MixEngine.updateRack.Contains(this.Rack)) {
                        MixEngine.updateRack.Add(this.Rack);
                    }
                }


                // The linking runs whether or not MixEngine is connected, as long as the source is
                // not CONSOLE or LOGIC.
                switch (this._type) {
                    case 7: {
                            //delay time
                            if (pValue[6] == 1 && index == 0) {
                                // Links only when Sync in slot 6 is on. Example at 120 BPM with
                                // the delay slot at 2500: 2500 * 0.1 = 250, and one beat is 500,
                                // so 250 / 500 = 0.5. Subtracting 0.0208 gives 0.4792, which is
                                // then matched against the note map.
                                double find0 = ((double)pValue[0]) * 0.1 / (60d / this.bpm * 1000) - 0.0208; //60/minute to mili seconds.
                                // findNearest returns a list position, and that position becomes
                                // the note slot value. It is stored only if it lies within slot
                                // 7's 0 to 14 range and differs from the current note.
                                this.setParamByIndex("LOGIC", 7, findNearest(find0, AirControls.Values.FloatMap[Values.knobTypes.TYPE_NOTE_LABEL]));
                            } else if (pValue[6] == 1 && index == 7) {
                                // Reverse direction: beat length times the map entry for the
                                // chosen note. At 120 BPM, if that entry were 0.5, find1 would be
                                // 500 * 0.5 = 250.
                                double find1 = (60d / this.bpm * 1000) * AirControls.Values.FloatMap[Values.knobTypes.TYPE_NOTE_LABEL][pValue[7]];
                                // Rounds to one decimal, then scales by 10 back into slot units,
                                // so 250 becomes 2500. A result outside 0 to 27300 is dropped by
                                // the range check.
                                this.setParamByIndex("LOGIC", 0, (int)(Math.Round(find1, 1) * 10));
                            }
                            break;
                        }
                }
            }

            // Every accepted change is pushed, whatever its source. A linked change therefore
            // pushes twice: once for the linked slot inside the LOGIC call and once here.
            MixEngine.PushEFXParam(this.Rack, "Param", index);
        }

        /// <summary>
        /// Plain pass-through to setParamByIndex.
        /// </summary>
        public void setParamByKnob(string source, int index, int value) {
            this.setParamByIndex(source, index, value);
        }

        public void setParamByMIDIIndex(string source, int index, int value)
        {
            // Array.IndexOf finds the first slot whose pParamIndex equals index, or -1 if none
            // does, and setParamByIndex ignores -1. Number 0 resolves to the first blank slot,
            // whose 0 to 0 range and stored 0 make the call do nothing.
            this.setParamByIndex(source, Array.IndexOf(this.pParamIndex, index), value);
        }

        #region "VOID -> setEFXType"
        /// <summary>
        /// Loads the preset table for types 0 to 11. Each of those cases rewrites all 32 slots, so
        /// nothing from the previous type survives. It does not touch _mix, bpm, _bypass or the
        /// change lists. It neither queues nor pushes; setParam with Pr.Type does that after
        /// calling it.
        /// </summary>
        public void setEFXType(int newType)
        {

            switch (newType)
            {
                // Types 0 to 3 share one layout and differ only in default values: reverb slots 0
                // to 5, early-reflection slots 6 and 7, filters 8 and 9, blanks 10 and 11, and
                // gate slots 12 to 15.
                case 0:
                    {
                        this._type = 0;
                        this.EFXName = "REVERB HALL";

                        this.initParam(0, 12, "Rev Time", 29, 0, 83, Values.knobTypes.TYPE_REV_TIME, Color.Yellow);
                        this.initParam(1, 11, "Ini.Dly", 360, 0, 5000, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(2, 13, "Hi.Ratio", 2, 0, 9, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(3, 14, "Lo.Ratio", 13, 0, 23, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(4, 15, "Diff.", 8, 0, 10, Values.knobTypes.TYPE_1DECIMAL, Color.Yellow);
                        this.initParam(5, 16, "Density", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.Yellow);

                        this.initParam(6, 19, "E/R Dly", 20, 0, 1000, Values.knobTypes.TYPE_DELAY, Color.LightGreen);
                        this.initParam(7, 20, "E/R Bal.", 44, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.LightGreen);

                        this.initParam(8, 17, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(9, 18, "LPF", 85, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        // These blank slots repeat parameter numbers 17 and 18, but
                        // setParamByMIDIIndex still resolves those numbers to slots 8 and 9
                        // because they come first.
                        this.initParam(10, 17, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        this.initParam(11, 18, "", 0, 0, 0, Values.knobTypes.none, Color.Black);

                        this.initParam(12, 21, "Gate Lvl", 0, 0, 61, Values.knobTypes.TYPE_GATE_LEVEL, Color.Red);
                        this.initParam(13, 22, "Attack", 4, 0, 120, Values.knobTypes.TYPE_DELAY2, Color.Red);
                        this.initParam(14, 23, "Hold", 172, 0, 215, Values.knobTypes.TYPE_HOLD, Color.Red);
                        this.initParam(15, 24, "Decay", 12, 0, 159, Values.knobTypes.TYPE_GATE_DECAY, Color.Red);

                        // Blanks slots 16 to 31 first, so that the Mix slot written just after
                        // survives. Swapping the two steps would erase Mix.
                        for (int i = 16; i < 32; i++) {
                          this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        }

                        // Slot 30 carries Mix under parameter number 41 in every type. Slot 31
                        // stays blank for the reverb and gate types.
                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);

                        break;
                    }
                case 1:
                    {
                        this._type = 1;
                        this.EFXName = "REVERB ROOM";

                        this.initParam(0, 12, "Rev Time", 7, 0, 83, Values.knobTypes.TYPE_REV_TIME, Color.Yellow);
                        this.initParam(1, 11, "Ini.Dly", 150, 0, 5000, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(2, 13, "Hi.Ratio", 3, 0, 9, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(3, 14, "Lo.Ratio", 11, 0, 23, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(4, 15, "Diff.", 8, 0, 10, Values.knobTypes.TYPE_1DECIMAL, Color.Yellow);
                        this.initParam(5, 16, "Density", 98, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.Yellow);

                        this.initParam(6, 19, "E/R Dly", 60, 0, 1000, Values.knobTypes.TYPE_DELAY, Color.LightGreen);
                        this.initParam(7, 20, "E/R Bal.", 50, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.LightGreen);

                        this.initParam(8, 17, "HPF", 25, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(9, 18, "LPF", 88, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        this.initParam(10, 17, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        this.initParam(11, 18, "", 0, 0, 0, Values.knobTypes.none, Color.Black);

                        this.initParam(12, 21, "Gate Lvl", 0, 0, 61, Values.knobTypes.TYPE_GATE_LEVEL, Color.Red);
                        this.initParam(13, 22, "Attack", 4, 0, 120, Values.knobTypes.TYPE_DELAY2, Color.Red);
                        this.initParam(14, 23, "Hold", 158, 0, 215, Values.knobTypes.TYPE_HOLD, Color.Red);
                        this.initParam(15, 24, "Decay", 0, 0, 159, Values.knobTypes.TYPE_GATE_DECAY, Color.Red);
                        for (int i = 16; i < 32; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);


                        break;
                    }
                case 2:
                    {
                        this._type = 2;
                        this.EFXName = "REVERB STAGE";

                        this.initParam(0, 12, "Rev Time", 15, 0, 83, Values.knobTypes.TYPE_REV_TIME, Color.Yellow);
                        this.initParam(1, 11, "Ini.Dly", 460, 0, 5000, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(2, 13, "Hi.Ratio", 6, 0, 9, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(3, 14, "Lo.Ratio", 7, 0, 23, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(4, 15, "Diff.", 6, 0, 10, Values.knobTypes.TYPE_1DECIMAL, Color.Yellow);
                        this.initParam(5, 16, "Density", 65, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.Yellow);

                        this.initParam(6, 19, "E/R Dly", 120, 0, 1000, Values.knobTypes.TYPE_DELAY, Color.LightGreen);
                        this.initParam(7, 20, "E/R Bal.", 39, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.LightGreen);

                        this.initParam(8, 17, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(9, 18, "LPF", 93, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        this.initParam(10, 17, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        this.initParam(11, 18, "", 0, 0, 0, Values.knobTypes.none, Color.Black);

                        this.initParam(12, 21, "Gate Lvl", 0, 0, 61, Values.knobTypes.TYPE_GATE_LEVEL, Color.Red);
                        this.initParam(13, 22, "Attack", 4, 0, 120, Values.knobTypes.TYPE_DELAY2, Color.Red);
                        this.initParam(14, 23, "Hold", 159, 0, 215, Values.knobTypes.TYPE_HOLD, Color.Red);
                        this.initParam(15, 24, "Decay", 0, 0, 159, Values.knobTypes.TYPE_GATE_DECAY, Color.Red);
                        for (int i = 16; i < 32; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);

                        break;
                    }
                case 3:
                    {
                        this._type = 3;
                        this.EFXName = "REVERB PLATE";

                        this.initParam(0, 12, "Rev Time", 23, 0, 83, Values.knobTypes.TYPE_REV_TIME, Color.Yellow);
                        this.initParam(1, 11, "Ini.Dly", 420, 0, 5000, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(2, 13, "Hi.Ratio", 2, 0, 9, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(3, 14, "Lo.Ratio", 9, 0, 23, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(4, 15, "Diff.", 6, 0, 10, Values.knobTypes.TYPE_1DECIMAL, Color.Yellow);
                        this.initParam(5, 16, "Density", 70, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.Yellow);

                        this.initParam(6, 19, "E/R Dly", 160, 0, 1000, Values.knobTypes.TYPE_DELAY, Color.LightGreen);
                        this.initParam(7, 20, "E/R Bal.", 50, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.LightGreen);

                        this.initParam(8, 17, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(9, 18, "LPF", 81, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        this.initParam(10, 17, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        this.initParam(11, 18, "", 0, 0, 0, Values.knobTypes.none, Color.Black);

                        this.initParam(12, 21, "Gate Lvl", 0, 0, 61, Values.knobTypes.TYPE_GATE_LEVEL, Color.Red);
                        this.initParam(13, 22, "Attack", 4, 0, 120, Values.knobTypes.TYPE_DELAY2, Color.Red);
                        this.initParam(14, 23, "Hold", 161, 0, 215, Values.knobTypes.TYPE_HOLD, Color.Red);
                        this.initParam(15, 24, "Decay", 15, 0, 159, Values.knobTypes.TYPE_GATE_DECAY, Color.Red);

                        for (int i = 16; i < 32; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);

                        break;
                    }
                case 4:
                    {
                        this._type = 4;
                        this.EFXName = "EARLY REF.";

                        // Types 4 to 6 share this layout: room slots 0 to 6, a blank slot 7,
                        // feedback slots 8 and 9, and filters 10 and 11. Slots from 12 up are
                        // blanked except Mix.
                        this.initParam(0, 11, "Type", 1, 0, 5, Values.knobTypes.TYPE_ER_TYPE, Color.Yellow);
                        this.initParam(1, 12, "RoomSize", 23, 0, 199, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(2, 13, "Liveness", 7, 0, 10, Values.knobTypes.TYPE_1DECIMAL, Color.Yellow);
                        this.initParam(3, 14, "Ini.Dly", 50, 0, 5000, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(4, 15, "Diff.", 7, 0, 10, Values.knobTypes.TYPE_1DECIMAL, Color.Yellow);
                        this.initParam(5, 16, "Density", 85, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.Yellow);
                        this.initParam(6, 17, "Er Num.", 10, 0, 18, Values.knobTypes.TYPE_ER_NUM, Color.Yellow);
                        this.initParam(7, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Yellow);

                        this.initParam(8, 18, "FB.Gain", 101, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(9, 19, "Hi.Ratio", 3, 0, 9, Values.knobTypes.TYPE_RATIO, Color.LightGreen);

                        this.initParam(10, 20, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(11, 21, "LPF", 95, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        for (int i = 12; i < 32; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);

                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);


                        break;
                    }
                case 5:
                    {
                        this._type = 5;
                        this.EFXName = "GATE REVERB";

                        this.initParam(0, 11, "Type", 0, 0, 1, Values.knobTypes.TYPE_GATE_TYPE, Color.Yellow);
                        this.initParam(1, 12, "RoomSize", 15, 0, 199, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(2, 13, "Liveness", 10, 0, 10, Values.knobTypes.TYPE_1DECIMAL, Color.Yellow);
                        this.initParam(3, 14, "Ini.Dly", 30, 0, 5000, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(4, 15, "Diff.", 8, 0, 10, Values.knobTypes.TYPE_1DECIMAL, Color.Yellow);
                        this.initParam(5, 16, "Density", 96, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.Yellow);
                        this.initParam(6, 17, "Er Num.", 17, 0, 18, Values.knobTypes.TYPE_ER_NUM, Color.Yellow);
                        this.initParam(7, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Yellow);

                        this.initParam(8, 18, "FB.Gain", 108, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(9, 19, "Hi.Ratio", 4, 0, 9, Values.knobTypes.TYPE_RATIO, Color.LightGreen);

                        this.initParam(10, 20, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(11, 21, "LPF", 90, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        for (int i = 12; i < 32; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);

                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);


                        break;
                    }
                case 6:
                    {
                        this._type = 6;
                        this.EFXName = "REVERSE GATE";

                        this.initParam(0, 11, "Type", 0, 0, 1, Values.knobTypes.TYPE_GATE_TYPE, Color.Yellow);
                        this.initParam(1, 12, "RoomSize", 27, 0, 199, Values.knobTypes.TYPE_RATIO, Color.Yellow);
                        this.initParam(2, 13, "Liveness", 10, 0, 10, Values.knobTypes.TYPE_1DECIMAL, Color.Yellow);
                        this.initParam(3, 14, "Ini.Dly", 350, 0, 5000, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(4, 15, "Diff.", 8, 0, 10, Values.knobTypes.TYPE_1DECIMAL, Color.Yellow);
                        this.initParam(5, 16, "Density", 96, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.Yellow);
                        this.initParam(6, 17, "Er Num.", 11, 0, 18, Values.knobTypes.TYPE_ER_NUM, Color.Yellow);
                        this.initParam(7, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Yellow);

                        this.initParam(8, 18, "FB.Gain", 106, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(9, 19, "Hi.Ratio", 7, 0, 9, Values.knobTypes.TYPE_RATIO, Color.LightGreen);

                        this.initParam(10, 20, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(11, 21, "LPF", 96, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        for (int i = 12; i < 32; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);

                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);
                        break;
                    }
                case 7:
                    {
                        this._type = 7;
                        this.EFXName = "MONO DELAY";

                        // The delay slot's range of 0 to 27300 bounds every value the tempo
                        // linking can write back into slot 0.
                        this.initParam(0, 11, "Delay", 2500, 0, 27300, Values.knobTypes.TYPE_DELAY, Color.Yellow);

                        this.initParam(1, 12, "FB.Gain", 139, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(2, 13, "Hi.Ratio", 5, 0, 9, Values.knobTypes.TYPE_RATIO, Color.LightGreen);

                        this.initParam(3, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Yellow);

                        this.initParam(4, 14, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(5, 15, "LPF", 92, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        // Sync must stay at slot 6 and Note at slot 7, because setParamByIndex and
                        // the BPM handler read pValue[6] and pValue[7] by those fixed positions.
                        this.initParam(6, 16, "Sync", 0, 0, 1, Values.knobTypes.TYPE_ONOFF, Color.Red);
                        this.initParam(7, 17, "Note", 6, 0, 14, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);

                        // The loop stops at 29 so that slots 30 and 31 can hold Mix and BPM.
                        for (int i = 8; i < 30; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);
                        // Slot 31 uses the same 25 to 300 bounds as the bpm field but is stored
                        // apart from it.
                        this.initParam(31, 42, "BPM", 120, 25, 300, Values.knobTypes.TYPE_1DECIMAL, Color.White);
                        break;
                    }
                case 8:
                    {
                        this._type = 8;
                        this.EFXName = "STEREO DELAY";

                        this.initParam(0, 11, "Delay L", 2500, 0, 13500, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(1, 12, "Delay R", 3750, 0, 13500, Values.knobTypes.TYPE_DELAY, Color.Yellow);

                        this.initParam(2, 13, "FB.G L", 139, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(3, 14, "FB.G R", 124, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(4, 15, "Hi.Ratio", 4, 0, 9, Values.knobTypes.TYPE_RATIO, Color.LightGreen);

                        this.initParam(5, 16, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(6, 17, "LPF", 92, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        // Types 8 to 11 also have Sync and Note slots, but only type 7 links slots
                        // in setParamByIndex and the BPM handler.
                        this.initParam(7, 18, "Sync", 0, 0, 1, Values.knobTypes.TYPE_ONOFF, Color.Red);
                        this.initParam(8, 19, "Note L", 6, 0, 14, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);
                        this.initParam(9, 20, "Note R", 8, 0, 14, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);

                        for (int i = 10; i < 30; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);
                        this.initParam(31, 42, "BPM", 120, 25, 300, Values.knobTypes.TYPE_1DECIMAL, Color.White);
                        break;
                    }
                case 9:
                    {
                        this._type = 9;
                        this.EFXName = "MOD. DELAY";

                        this.initParam(0, 11, "Delay", 2500, 0, 27250, Values.knobTypes.TYPE_DELAY, Color.Yellow);

                        this.initParam(1, 12, "FB.Gain", 137, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(2, 13, "Hi.Ratio", 4, 0, 9, Values.knobTypes.TYPE_RATIO, Color.LightGreen);

                        this.initParam(3, 14, "Freq.", 16, 0, 799, Values.knobTypes.TYPE_MOD_FREQUENCY, Color.Coral);
                        this.initParam(4, 15, "Depth", 60, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.Coral);
                        this.initParam(5, 16, "Wave", 0, 0, 1, Values.knobTypes.TYPE_MOD_WAVE, Color.Coral);

                        this.initParam(6, 17, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(7, 18, "LPF", 96, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        this.initParam(8, 19, "Sync", 0, 0, 1, Values.knobTypes.TYPE_ONOFF, Color.Red);
                        this.initParam(9, 20, "Dly.Note", 6, 0, 14, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);
                        // Mod.Note uses a separate note map type and a range of 0 to 12, narrower
                        // than the delay note's 0 to 14.
                        this.initParam(10, 21, "Mod.Note", 10, 0, 12, Values.knobTypes.TYPE_NOTE_LABEL2, Color.Red);
                        for (int i = 11; i < 30; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);
                        this.initParam(31, 42, "BPM", 120, 25, 300, Values.knobTypes.TYPE_1DECIMAL, Color.White);
                        break;
                    }
                case 10:
                    {
                        this._type = 10;
                        this.EFXName = "DELAY LCR";

                        this.initParam(0, 11, "Delay L", 2500, 0, 27300, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(1, 12, "Delay C", 7500, 0, 27300, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(2, 13, "Delay R", 5000, 0, 27300, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(3, 14, "FB.Dly", 7500, 0, 27300, Values.knobTypes.TYPE_DELAY, Color.Yellow);

                        this.initParam(4, 15, "Level L", 180, 0, 200, Values.knobTypes.TYPE_ER_SHARE, Color.LightGreen);
                        this.initParam(5, 16, "Level C", 180, 0, 200, Values.knobTypes.TYPE_ER_SHARE, Color.LightGreen);
                        this.initParam(6, 17, "Level R", 180, 0, 200, Values.knobTypes.TYPE_ER_SHARE, Color.LightGreen);
                        this.initParam(7, 18, "FB.Gain", 139, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(8, 19, "Hi.Ratio", 5, 0, 9, Values.knobTypes.TYPE_RATIO, Color.LightGreen);

                        this.initParam(9, 20, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(10, 21, "LPF", 101, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        this.initParam(11, 22, "Sync", 0, 0, 1, Values.knobTypes.TYPE_ONOFF, Color.Red);
                        this.initParam(12, 23, "Note L", 6, 0, 14, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);
                        this.initParam(13, 24, "Note C", 10, 0, 14, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);
                        this.initParam(14, 25, "Note R", 9, 0, 14, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);
                        this.initParam(15, 26, "Note FB", 10, 0, 14, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);

                        for (int i = 16; i < 30; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);
                        this.initParam(31, 42, "BPM", 120, 25, 300, Values.knobTypes.TYPE_1DECIMAL, Color.White);
                        break;
                    }
                case 11:
                    {
                        this._type = 11;
                        this.EFXName = "ECHO";

                        this.initParam(0, 11, "Delay L", 1760, 0, 13500, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(1, 12, "Delay R", 2460, 0, 13500, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(2, 13, "FB.Dly L", 2460, 0, 13500, Values.knobTypes.TYPE_DELAY, Color.Yellow);
                        this.initParam(3, 14, "FB.Dly R", 1760, 0, 13500, Values.knobTypes.TYPE_DELAY, Color.Yellow);

                        this.initParam(4, 15, "FB.G L", 149, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(5, 16, "FB.G R", 49, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(6, 17, "L->R FBG", 134, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(7, 18, "R->L FBG", 134, 0, 198, Values.knobTypes.TYPE_FEEDBACK_GAIN, Color.LightGreen);
                        this.initParam(8, 19, "Hi.Ratio", 3, 0, 9, Values.knobTypes.TYPE_RATIO, Color.LightGreen);

                        this.initParam(9, 20, "HPF", 0, 0, 104, Values.knobTypes.TYPE_HPF, Color.White);
                        this.initParam(10, 21, "LPF", 83, 0, 101, Values.knobTypes.TYPE_LPF, Color.White);

                        this.initParam(11, 22, "Sync", 0, 0, 1, Values.knobTypes.TYPE_ONOFF, Color.Red);
                        // Note slots in this type run from 0 to 13, one less than in the other
                        // delay types.
                        this.initParam(12, 23, "Note L", 4, 0, 13, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);
                        this.initParam(13, 24, "Note R", 6, 0, 13, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);
                        this.initParam(14, 25, "Note FBL", 6, 0, 13, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);
                        this.initParam(15, 26, "Note FBR", 4, 0, 13, Values.knobTypes.TYPE_NOTE_LABEL, Color.Red);

                        for (int i = 16; i < 30; i++) {
                            this.initParam(i, 0, "", 0, 0, 0, Values.knobTypes.none, Color.Black);
                        }

                        this.initParam(30, 41, "Mix", 100, 0, 100, Values.knobTypes.TYPE_PERCENT, Color.White);
                        this.initParam(31, 42, "BPM", 120, 25, 300, Values.knobTypes.TYPE_1DECIMAL, Color.White);
                        break;
                    }
                    // Any other number, including the 12 to 67 that setParam with Pr.Type lets
                    // through, leaves _type, EFXName and every slot unchanged.
                    default:
                        break;
            }
        }
        #endregion

        #region "VOID -> setParam param: string"
        /// <summary>
        /// Handles parameter names case-insensitively through ToUpper; a null param throws
        /// NullReferenceException. Only BYPASS is handled, and any other name does nothing.
        /// </summary>
        public void setParam(string source, string param, int value)
        {

            switch (param.ToUpper())
            {
                case "BYPASS":
                    {
                        // Unlike the enum overload, values outside 0 and 1 are rejected. There is
                        // also no equality check, so setting the same state again still sends and
                        // pushes.
                        if (value < 0 || value > 1) return;

                        this._bypass = (value == 1);

                        if (source == "CONSOLE" || source == "LOGIC") {
                        } else {
                            if (MixEngine.connStatus == ConnectionStatus.Disconnected) {
                            } else {
                                // Bypass is sent straight to MixEngine under the key EFXBYPASS
                                // rather than queued in changedParams.
                                MixEngine.setParam("EFXBYPASS", this.Rack, value);
                            }
                        }

                        // UI changes are not pushed back. Every other source, including CONSOLE
                        // and LOGIC, pushes under the key EFXBYPASS.
                        if (source != "UI") {
                            MixEngine.PushEFXParam(this.Rack, "EFXBYPASS", 0);
                        }
                        break;
                    }
            }
        }
        #endregion

        #region "VOID -> setParam param: enum"
        /// <summary>
        /// Setter for the whole-unit fields. BPM and Mix are queued in changedParams for later
        /// sending, while Bypass and Type go straight to MixEngine.setParam. Every accepted change
        /// ends with a PushEFXParam under a field-specific key.
        /// </summary>
        public void setParam(string source, Pr param, int value)
        {
            switch (param)
            {
                case Pr.BPM:
                    {
                        // Same 25 to 300 bounds as slot 31; values outside them return with no
                        // push.
                        if (value > 300) return;
                        if (value < 25) return;

                        if (this.bpm == value) return;

                        // The old tempo is kept so that a synced delay can be rescaled by old over
                        // new.
                        var prevValue = this.bpm;
                        this.bpm = value;

                        if (source == "CONSOLE" || source == "LOGIC") {
                        } else {
                            if (MixEngine.connStatus == ConnectionStatus.Disconnected) {
                            } else {
                                if (!changedParams.Contains(Pr.BPM)) {
                                    changedParams.Add(Pr.BPM);
                                }
                                if (!MixEngine.updateRack.Contains(this.Rack)) {
                                    MixEngine.updateRack.Add(this.Rack);
                                }
                            }


                            // The rescale runs only for outside sources. CONSOLE and LOGIC tempo
                            // changes leave the delay slot as it was.
                            switch (this._type) {
                                case 7: {
                                        //delay time
                                        if (pValue[6] == 1) {
                                            // Keeps the delay at the same note length. Example:
                                            // the delay slot at 2500 with the tempo going from 120
                                            // to 150 gives 250 * 0.8 = 200.
                                            double valueInMs = ((double)pValue[0]) * 0.1 * (prevValue / (double)this.bpm);
                                            // 200 becomes slot value 2000, written as LOGIC so it
                                            // is not queued. A slower tempo can push the result
                                            // past 27300, and the range check then drops it
                                            // silently.
                                            this.setParamByIndex("LOGIC", 0, (int)(Math.Round(valueInMs, 1) * 10));
                                        }
                                        break;
                                    }
                            }
                        }
                        

                        // The push happens whether or not the delay was rescaled.
                        MixEngine.PushEFXParam(this.Rack, "BPM", 0);
                        break;
                    }
                case Pr.Bypass:
                    {
                        // Any value other than 1 counts as off, so no range check is needed. An
                        // unchanged state returns without a send or push.
                        if (this._bypass == (value == 1)) return;

                        this._bypass = (value == 1);

                        if (source == "CONSOLE" || source == "LOGIC") {
                        } else {
                            if (MixEngine.connStatus == ConnectionStatus.Disconnected) {
                            } else {
                                // The key here is EFX.BYPASS, which differs from the EFXBYPASS key
                                // used by the string overload.
                                MixEngine.setParam("EFX.BYPASS", this.Rack, value);
                            }
                        }
                        
                        // Pushed for every source, including UI, unlike the string overload.
                        MixEngine.PushEFXParam(this.Rack, "BYPASS", 0);
                        break;
                    }
                case Pr.Mix:
                    {
                        // Range 0 to 100; values outside it and unchanged values return with no
                        // push.
                        if (value > 100) return;
                        if (value < 0) return;

                        if (this._mix == value) return;

                        this._mix = value;

                        if (source == "CONSOLE" || source == "LOGIC") {
                        } else {
                            if (MixEngine.connStatus == ConnectionStatus.Disconnected) {
                            } else {
                                if (!changedParams.Contains(Pr.Mix)) {
                                    changedParams.Add(Pr.Mix);
                                }
                                if (!MixEngine.updateRack.Contains(this.Rack)) {
                                    MixEngine.updateRack.Add(this.Rack);
                                }
                            }
                            
                        }

                        // Only the _mix field changes; the value in slot 30 is left as it was.
                        MixEngine.PushEFXParam(this.Rack, "MIX", 0);
                        break;
                    }
                case Pr.Type:
                    {
                        // Accepts 0 to 67, but setEFXType loads tables only for 0 to 11. Higher
                        // numbers are still sent and pushed while the local slots stay as they
                        // were.
                        if (value > 67) return;
                        if (value < 0) return;

                        // There is no equality check, so choosing the current type again reloads
                        // its defaults and overwrites every slot value the user has set.
                        this.setEFXType(value);

                        if (source == "CONSOLE" || source == "LOGIC") {
                        } else {
                            if (MixEngine.connStatus == ConnectionStatus.Disconnected) {
                            } else {
                                MixEngine.setParam("EFX.TYPE", this.Rack, value);
                            }
                        }
                        
                        MixEngine.PushEFXParam(this.Rack, "TYPE", 0);
                        break;
                    }
            }

        }

        /// <summary>
        /// Kinds of change recorded in changedParams. Param means the changed slots are listed in
        /// changedIndexes.
        /// </summary>
        public enum Pr
        {
            None = 0,
            BPM = 1,
            Bypass = 2,
            Mix = 3,
            Type = 4,
            Param = 5,
            

        }
        #endregion
    }
}
