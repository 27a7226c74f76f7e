using System;
using System.Collections.Generic;
using System.Linq;

namespace AirControls
{
	/// <summary>
	/// The enums the controls share, and the scale maps: one label per console parameter step,
	/// indexed by the raw value (ha and pan by the offset from their minimum). The fader scales and
	/// the knob labels both read them from here.
	/// </summary>
	public static class Values
	{
		// none must stay 0: EFX.pType starts zeroed, and frmEFX hides knobs of type KType.None (0).
		public enum knobTypes
		{
			none = 0, Dark, Rotate300, TYPE_PERCENT, TYPE_DELAY, TYPE_DELAY2, TYPE_RATIO, TYPE_1DECIMAL, TYPE_NOTE_LABEL,
			TYPE_NOTE_LABEL2, TYPE_HPF, TYPE_LPF, TYPE_FEEDBACK_GAIN, TYPE_ONOFF, TYPE_REV_TIME, TYPE_GATE_LEVEL,
			TYPE_GATE_TYPE, TYPE_HOLD, TYPE_GATE_DECAY, TYPE_ER_NUM, TYPE_ER_SHARE, TYPE_ER_TYPE, TYPE_MOD_FREQUENCY,
			TYPE_MOD_WAVE
		}

		// Callers also assign the plain ints 0 and 1.
		public enum knobStyles { Dark = 0, Light = 1 }

		public enum meterStyles { Left, Coral2Right, RightFader, LED }

		public enum panelTypes { None, EQGraph, Basic, DCA, Carved, BLUE_METAL, LCD }

		// The designer also stores the undeclared values 22 and 23; nothing reads the style back.
		public enum faderTypes { Solid_Fader, Smallest, Standard }

		// Delay note lengths in beats (a quarter note is one beat), from 1/48 up to 4/1.
		public static Dictionary<knobTypes, List<double>> FloatMap = new Dictionary<knobTypes, List<double>>
		{
			{knobTypes.TYPE_NOTE_LABEL, new List<double> {1/12d, 1/6d, 0.25, 1/3d, 0.375, 0.5, 2/3d, 0.75, 1, 1.5, 2, 3, 4, 8, 16}}
		};

		// Fader position 0..1023 -> dB: the bottom stop (-999, shown as -oo), then 3 dB steps from
		// -138, 1 dB from -95, 0.2 dB from -77.8, 0.1 dB from -39.9 and 0.05 dB from -19.95 to +10.
		internal static List<decimal> dbMap = dbSteps(0);

		// Bus faders take the same 1024 steps but stop at 0 dB.
		internal static List<decimal> dbMapBus = dbSteps(-10);

		// Head amp gain 0..72 -> -62..+10 dB.
		internal static List<string> HAMap = Enumerable.Range(-62, 73).Select(g => g.ToString("+0;-0;0")).ToList();

		// Pan -63..63 as a percentage to each side.
		internal static List<string> PanMap = Enumerable.Range(-63, 127).Select(p => p == 0 ? "C" : (p < 0 ? "L" : "R") + Math.Round(Math.Abs(p)*100m/63)).ToList();

		// The 41 Q steps, 10 down to 0.1.
		internal static List<string> qMap = new List<string>
		{
			"10", "9.0", "8.0", "7.1", "6.3", "5.6", "5.0", "4.5", "4.0", "3.5", "3.2", "2.8", "2.5", "2.2", "2.0", "1.8", "1.6", "1.4",
			"1.2", "1.1", "1.0", "0.90", "0.80", "0.70", "0.63", "0.56", "0.50", "0.45", "0.40", "0.35", "0.32", "0.28", "0.25", "0.22",
			"0.20", "0.18", "0.16", "0.14", "0.12", "0.11", "0.10"
		};

		// The R40 series mantissas (10^(1/40) apart, close to 1/12 octave).
		private static readonly decimal[] r40 =
		{
			1.00m, 1.06m, 1.12m, 1.18m, 1.25m, 1.32m, 1.40m, 1.50m, 1.60m, 1.70m, 1.80m, 1.90m, 2.00m, 2.12m, 2.24m, 2.36m, 2.50m, 2.65m,
			2.80m, 3.00m, 3.15m, 3.35m, 3.55m, 3.75m, 4.00m, 4.25m, 4.50m, 4.75m, 5.00m, 5.30m, 5.60m, 6.00m, 6.30m, 6.70m, 7.10m, 7.50m,
			8.00m, 8.50m, 9.00m, 9.50m
		};

		// 1/12-octave steps: 0..3 are 16..19 Hz, 4 is 20 Hz and 124 is 20 kHz.
		internal static List<string> freqMap = Enumerable.Range(48, 125).Select(n => freqLabel(r40[n%40]*(decimal) Math.Pow(10, n/40))).ToList();

		// The 31 third-octave GEQ bands, every fourth frequency step from 20 Hz.
		internal static List<string> GEQmap = Enumerable.Range(0, 31).Select(b => freqMap[4 + 4*b]).ToList();

		// Gate hold 0..215 runs 0.02 ms..2.13 s and decay/release 0..159 runs 5 ms..42.3 s at
		// 48 kHz; the times scale with the sample rate.
		internal static List<string> holdTime44Map = timeSteps(216, 0.02, 2130, 44.1);
		internal static List<string> holdTime48Map = timeSteps(216, 0.02, 2130, 48);
		internal static List<string> holdTime88Map = timeSteps(216, 0.02, 2130, 88.2);
		internal static List<string> holdTime96Map = timeSteps(216, 0.02, 2130, 96);
		internal static List<string> decay44Map = timeSteps(160, 5, 42300, 44.1);
		internal static List<string> decay48Map = timeSteps(160, 5, 42300, 48);
		internal static List<string> decay88Map = timeSteps(160, 5, 42300, 88.2);
		internal static List<string> decay96Map = timeSteps(160, 5, 42300, 96);

		internal static List<string> ratioMap = new List<string> {"1.0", "1.1", "1.3", "1.5", "1.7", "2.0", "2.5", "3.0", "3.5", "4.0", "5.0", "6.0", "8.0", "10", "20", "oo"};

		// Out gain 0..180 in 0.1 dB: 0..+18 dB for comp/expander, -18..0 dB for the compander.
		internal static List<string> expanderGainMap = Enumerable.Range(0, 181).Select(g => (g/10m).ToString("0.0")).ToList();
		internal static List<string> companderGainMap = Enumerable.Range(-180, 181).Select(g => (g/10m).ToString("0.0")).ToList();

		internal static List<string> kneeMap = new List<string> {"HARD", "1", "2", "3", "4", "5"};

		// Compander width 0..89 -> 1..90 dB.
		internal static List<string> kneeWidthMap = Enumerable.Range(1, 90).Select(w => w.ToString()).ToList();

		// The maps a knob reads by the raw value, by its ValueType.
		internal static Dictionary<string, List<string>> Maps = new Dictionary<string, List<string>>
		{
			{"freq", freqMap}, {"geq", GEQmap}, {"q", qMap}, {"ratio", ratioMap}, {"knee", kneeMap}, {"kneewidth", kneeWidthMap},
			{"expandergain", expanderGainMap}, {"compandergain", companderGainMap},
			{"holdtime44", holdTime44Map}, {"holdtime48", holdTime48Map}, {"holdtime88", holdTime88Map}, {"holdtime96", holdTime96Map},
			{"decay44", decay44Map}, {"decay48", decay48Map}, {"decay88", decay88Map}, {"decay96", decay96Map}
		};

		// Index of the map entry nearest to find.
		internal static int FuzzyFind(List<decimal> map, decimal find)
		{
			int best = 0;
			for (int i = 1; i < map.Count; i++)
			{
				if (Math.Abs(map[i] - find) < Math.Abs(map[best] - find))
					best = i;
			}
			return best;
		}

		private static List<decimal> dbSteps(decimal offset)
		{
			var map = new List<decimal> {-999};
			for (int hundredths = -13800; hundredths <= -9600; hundredths += 300) map.Add(hundredths*0.01M + offset);
			for (int hundredths = -9500; hundredths <= -7800; hundredths += 100) map.Add(hundredths*0.01M + offset);
			for (int hundredths = -7780; hundredths <= -4000; hundredths += 20) map.Add(hundredths*0.01M + offset);
			for (int hundredths = -3990; hundredths <= -2000; hundredths += 10) map.Add(hundredths*0.01M + offset);
			for (int hundredths = -1995; hundredths <= 1000; hundredths += 5) map.Add(hundredths*0.01M + offset);
			return map;
		}

		private static string freqLabel(decimal hz)
		{
			if (hz < 100) return hz.ToString("0.0");
			if (hz < 1000) return hz.ToString("0");
			return (hz/1000).ToString(hz < 10000 ? "0.00" : "0.0") + "k";
		}

		// count steps spread evenly on a log scale from first to last ms at 48 kHz.
		private static List<string> timeSteps(int count, double first, double last, double kHz)
		{
			return Enumerable.Range(0, count).Select(i =>
			{
				double ms = first*Math.Pow(last/first, i/(count - 1.0))*48/kHz;
				return ms < 10 ? ms.ToString("0.00") + "ms" : ms < 1000 ? ms.ToString("0") + "ms" : (ms/1000).ToString("0.00") + "s";
			}).ToList();
		}
	}
}
