/*
 * Holds one output port's attenuation, delay on/off, delay time and phase, and works out the
 * port's hardware group, position and name from the console model. setParam clamps and stores a
 * value, then sends it to the mixer through MixEngine.setParam unless the change came from the
 * console or logic or there is no connection. It then calls MixEngine.OnAction and, unless the
 * connection is syncing, sends a GeneralParam message through faderServer tagged with the source.
 * getParam reads values back as integers, with flags as 1 or 0.
 */
using System;

namespace DordeTec
{
	public class OutPort
	{
		public int index;

		/// <summary>
		/// These fields are public, so writing them directly skips the clamping, the mixer update
		/// and the message sent by setParam.
		/// </summary>
		public bool _delayOn = false;
		public int _delayTime = 0;
		public bool _phase = false;
		public int _att = 0;
		
		public enum Pr
		{
			None = 0,
			Attenuation = 1,
			DelayOn = 2,
			DelayTime = 3,
			Phase = 4
		}

		public int getParam(Pr param)
		{
			switch (param)
			{
				case Pr.Attenuation:
					return _att;

				case Pr.DelayOn:
					if (_delayOn) return 1; else return 0;

				case Pr.DelayTime:
					return _delayTime;

				case Pr.Phase:
					if (_phase) return 1; else return 0;
			}

			// Pr.None and any unlisted value read as 0.
			return 0;
		}

		public bool getParamBool(Pr param)
		{
			// Any positive value counts as true, so an attenuation of 5 gives true and -100 gives
			// false.
			return (getParam(param) > 0);
		}

		public void setParam(string source, Pr param, bool value)
		{
			setParam(source, param, value ? 1 : 0);
		}

		public void setParam(string source, Pr param, int value)
		{
			// The source is compared after ToUpper, so "console" matches "CONSOLE". Any exception,
			// including a null source failing in ToUpper, is swallowed, and a field set before the
			// failure keeps its new value.
			try
			{
				source = source.ToUpper();
				mivano.GeneralParam protoParam = new mivano.GeneralParam();
				protoParam.param = mivano.GenParam.GEN_NONE;

				switch (param)
				{
					case Pr.Attenuation:
						// Clamped to -960..240, so 300 is stored as 240.
						if (value < -960) value = -960;
						if (value > 240) value = 240;

						_att = value;

						// A change that came from the console or from logic is not sent back to
						// the mixer.
						if (source != "CONSOLE" && source != "LOGIC" && MixEngine.connStatus != ConnectionStatus.Disconnected)
						{
							MixEngine.setParam("OutPortAtt", index, _att);
						}

						MixEngine.OnAction("OutPortAtt", index);

						// No message is sent while the connection is syncing.
						if (MixEngine.connPhase != ConnectionPhase.Syncing)
						{
							protoParam.param = mivano.GenParam.GEN_OUT_ATT;
							protoParam.index = index;
							protoParam.request = false;
							protoParam.value.Add(_att);
							MixEngine.faderServer.sendProto(source, protoParam);
						}

						break;

					case Pr.DelayOn:
						// Any positive value switches delay on, and zero or a negative value
						// switches it off.
						_delayOn = (value > 0);

						if (source != "CONSOLE" && source != "LOGIC" && MixEngine.connStatus != ConnectionStatus.Disconnected)
						{
							MixEngine.setParam("OutPortDelayOn", index, _delayOn);
						}

						MixEngine.OnAction("OutPortDelayOn", index);

						if (MixEngine.connPhase != ConnectionPhase.Syncing)
						{
							protoParam.param = mivano.GenParam.GEN_OUT_DELAYON;
							protoParam.index = index;
							protoParam.request = false;
							protoParam.value.Add(_delayOn ? 1 : 0);
							MixEngine.faderServer.sendProto(source, protoParam);
						}

						break;

					case Pr.DelayTime:
						// Clamped to 0..60000, so -5 is stored as 0.
						if (value < 0) value = 0;
						if (value > 60000) value = 60000;

						_delayTime = value;

						if (source != "CONSOLE" && source != "LOGIC" && MixEngine.connStatus != ConnectionStatus.Disconnected)
						{
							MixEngine.setParam("OutPortDelayTime", index, _delayTime);
						}

						MixEngine.OnAction("OutPortDelayTime", index);

						if (MixEngine.connPhase != ConnectionPhase.Syncing)
						{
							protoParam.param = mivano.GenParam.GEN_OUT_DELAYTIME;
							protoParam.index = index;
							protoParam.request = false;
							protoParam.value.Add(_delayTime);
							MixEngine.faderServer.sendProto(source, protoParam);
						}

						break;
						
					case Pr.Phase:
						_phase = (value > 0);

						if (source != "CONSOLE" && source != "LOGIC" && MixEngine.connStatus != ConnectionStatus.Disconnected)
						{
							MixEngine.setParam("OutPortPhase", index, _phase);
						}

						MixEngine.OnAction("OutPortPhase", index);

						if (MixEngine.connPhase != ConnectionPhase.Syncing)
						{
							protoParam.param = mivano.GenParam.GEN_OUT_PHASE;
							protoParam.index = index;
							protoParam.request = false;
							protoParam.value.Add(_phase ? 1 : 0);
							MixEngine.faderServer.sendProto(source, protoParam);
						}

						break;
				}
			}
			catch (Exception) { }
		}

		public OutPort(int Index, OutportTypes PortType)
		{
			index = Index;
		}

		/// <summary>
		/// The group comes from the index and console model. On LS9, 0-15 is Omni, 16-47 is Slot
		/// and the rest is TwoTR. On M7CL the Slot range runs to 63.
		/// </summary>
		public OutportTypes type
		{
			get
			{
				switch (Console.type)
				{
					case ConsoleTypes.LS9:
						if (index < 16) return OutportTypes.Omni;
						if (index < 16 + 32) return OutportTypes.Slot;
						return OutportTypes.TwoTR;

					case ConsoleTypes.M7CL:
						if (index < 16) return OutportTypes.Omni;
						if (index < 16 + 48) return OutportTypes.Slot;
						return OutportTypes.TwoTR;

					default:
						return OutportTypes.Omni;
				}
			}
		}

		/// <summary>
		/// The position is counted within the group, so M7CL index 70 gives 70-16-48 = 6. Other
		/// models give 0.
		/// </summary>
		public int subindex
		{
			get
			{
				switch (Console.type)
				{
					case ConsoleTypes.LS9:
						if (index < 16) return index;
						if (index < 16 + 32) return index - 16;
						return index - 16 - 32;

					case ConsoleTypes.M7CL:
						if (index < 16) return index;
						if (index < 16 + 48) return index - 16;
						return index - 16 - 48;

					default:
						return 0;
				}
			}
		}

		public int getCount
		{
			get
			{
				// The result is the same for every port, because it comes only from the console
				// maxima.
				return Console.maxOutOmni + Console.maxOutSlot + Console.maxOut2TR;
			}
		}
		
		public string hardname
		{
			get
			{
				// Returns an empty string when the index is past the name table or the model is
				// not LS9 or M7CL.
				switch (Console.type)
				{
					case ConsoleTypes.LS9:
						if (index < MixEngine.portNameLS9.Length)
							return MixEngine.portNameLS9[index];
						else return "";

					case ConsoleTypes.M7CL:
						if (index < MixEngine.portNameM7CL.Length)
							return MixEngine.portNameM7CL[index];
						else return "";

					default:
						return "";
				}
			}
		}
	}
}
