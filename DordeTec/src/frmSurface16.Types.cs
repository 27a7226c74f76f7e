/*
 * Holds only type declarations nested in the surface form: delegate signatures and two mode
 * enumerations with explicit integer values, and no logic of its own.
 */
using System.Windows.Forms;
using AirControls;
using Microsoft.Win32;
using Sanford.Multimedia.Midi;

namespace DordeTec {
	public partial class frmSurface16 : Form {
		private delegate void ActionCallback(string property, int index);

		private delegate void BlinkCallback(int efx, bool isBlink, bool isCounting);

		private delegate void ChannelChangedCB(Channel.Pr param, int channel, int paramIndex, int value);

		private delegate void EFXParamChangedCB(int objectIndex, string param, int paramIndex);

		private delegate void EngineChangedCB(MixEngine.Pr param, int rack, int paramIndex, int value);

		private delegate void newMessageCallback(string strMessage, int errorCode);

		private delegate void syncUDFStateD();

		/// <summary>
		/// Each member has a fixed integer, so any int-to-mode cast keeps these numbers.
		/// </summary>
		public enum FaderModes : int {
			FOH = 0,
			SOF = 1,
			MOF = 2,
			HA = 3,
			Pan = 4,
			DCA = 5,
			OutportDelay = 6,
			OutportAtt = 7,
		}

		/// <summary>
		/// Shared names do not share numbers with FaderModes: OutportDelay is 3 here but 6 there,
		/// so convert between the enums by name, not by value.
		/// </summary>
		public enum LayerModes : int {
			FOH = 0,
			Master = 1,
			Custom = 2,
			OutportDelay = 3,
			OutportAtt = 4,
			DCA = 5,
		}
	}
}
