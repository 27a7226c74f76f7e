/*
 * Drives the channel editing form of a mixing-console surface. setEQBand binds one EQ band, or the
 * HPF frequency or EQ attenuation knob, to the three shared faders (faderQ, faderFreq, faderGain).
 * It does this by storing the chosen knobs in activeQ, activeFreq and activeGain, copying their
 * range and value onto the faders and highlighting the band label. The fader handlers write moves
 * back into whichever knob is active and forward them to any_KnobChanged. Load subscribes to
 * console and engine events and picks default knobs; closing unsubscribes only on global shutdown.
 * Button handlers write channel parameters through setParam with the "UI" source, and popup
 * pickers encode their choice in button Tag strings that btnPicker_Click decodes.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;

using AirControls;
using Sanford.Multimedia.Midi;

namespace DordeTec
{
	public partial class frmChannel : Form
	{
		/// <summary>
		/// Deactivates the previously bound knobs first, so only the newly chosen set ends up
		/// marked Active by the blocks after the switch. An unrecognised band string matches no
		/// case, leaves the old references in place and simply re-binds and reactivates them.
		/// </summary>
		private void setEQBand(string band)
		{
			if (activeQ != null) {
				activeQ.Active = false;
			}
			
			if (activeFreq != null) {
				activeFreq.Active = false;
			}
			
			if (activeGain != null) {
				activeGain.Active = false;
			}

			// FineMode is restored from fineMode on every call because the LPF case forces it off;
			// without this reset, the gain fader would stay coarse after leaving LPF.
			faderGain.FineMode = fineMode;
			
			switch (band) {
				// Uses the band 1 knobs but always hides Q. btnPicker_Click selects this case
				// after EQ1Type has been set to 2.
				case "HPF" :
					activeQ = eq1Q;
					activeFreq = eq1F;
					activeGain = eq1G;

					faderFreq.Show();
					faderGain.Show();
					lblQ.Text = "Q";
					lblFreq.Text = "F";
					lblGain.Text = "G";
					lblQ.Hide();
					faderQ.Hide();
					lblFreq.Show();
					lblGain.Show();
					lblEq1.BackColor = Color.Yellow;
					lblEq2.BackColor = Color.WhiteSmoke;
					lblEq3.BackColor = Color.WhiteSmoke;
					lblEq4.BackColor = Color.WhiteSmoke;
					activeEQ = 0;
					break;
					
				case "Low" :
				// The Q fader is shown only while EQ1Type is 0, which btnPicker_Click writes for
				// "Peak0"; Shelf (1) and HPF (2) hide it.
				case "eq1HPF" :
					activeQ = eq1Q;
					activeFreq = eq1F;
					activeGain = eq1G;
					
					faderFreq.Show();
					faderGain.Show();
					lblQ.Text = "Q";
					lblFreq.Text = "F";
					lblGain.Text = "G";
					
					if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type) == 0) {
						lblQ.Show();
						faderQ.Show();
					} else {
						lblQ.Hide();
						faderQ.Hide();
					}

					lblFreq.Show();
					lblGain.Show();
					lblEq1.BackColor = Color.Yellow;
					lblEq2.BackColor = Color.WhiteSmoke;
					lblEq3.BackColor = Color.WhiteSmoke;
					lblEq4.BackColor = Color.WhiteSmoke;
					activeEQ = 0;
					// Refreshes eq1Q's Maximum from the channel's paramMax before the block after
					// the switch copies activeQ.Maximum onto faderQ, so the fader picks up the
					// current limit.
					activeQ.Maximum = MixEngine.chData[activeChannel].paramMax[Channel.Pr.EQ1Q];
					break;
					
				case "LowMid" :
					activeQ = eq2Q;
					activeFreq = eq2F;
					activeGain = eq2G;
					
					faderQ.Show();
					faderFreq.Show();
					faderGain.Show();
					lblQ.Text = "Q";
					lblFreq.Text = "F";
					lblGain.Text = "G";
					lblQ.Show();
					lblFreq.Show();
					lblGain.Show();

					lblEq1.BackColor = Color.WhiteSmoke;
					lblEq2.BackColor = Color.Yellow;
					lblEq3.BackColor = Color.WhiteSmoke;
					lblEq4.BackColor = Color.WhiteSmoke;
					activeEQ = 1;
					break;
					
				case "HiMid" :
					activeQ = eq3Q;
					activeFreq = eq3F;
					activeGain = eq3G;

					faderQ.Show();
					faderFreq.Show();
					faderGain.Show();
					lblQ.Text = "Q";
					lblFreq.Text = "F";
					lblGain.Text = "G";
					lblQ.Show();
					lblFreq.Show();
					lblGain.Show();
					
					lblEq1.BackColor = Color.WhiteSmoke;
					lblEq2.BackColor = Color.WhiteSmoke;
					lblEq3.BackColor = Color.Yellow;
					lblEq4.BackColor = Color.WhiteSmoke;
					activeEQ = 2;
					break;
					
				case "High" :
					activeQ = eq4Q;
					activeFreq = eq4F;
					activeGain = eq4G;
					faderFreq.Show();
					faderGain.Show();
					lblQ.Text = "Q";
					lblFreq.Text = "F";
					lblGain.Text = "G";
					lblFreq.Show();
					lblGain.Show();
					
					// Same rule as the low band: Q is visible only while EQ4Type is 0, the value
					// btnPicker_Click writes for "Peak1".
					if (MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type) == 0) {
						lblQ.Show();
						faderQ.Show();
					} else {
						lblQ.Hide();
						faderQ.Hide();
					}

					lblEq1.BackColor = Color.WhiteSmoke;
					lblEq2.BackColor = Color.WhiteSmoke;
					lblEq3.BackColor = Color.WhiteSmoke;
					lblEq4.BackColor = Color.Yellow;
					activeEQ = 3;
					break;
					
				// The gain fader is bound to eq4LPF instead of eq4G, with fine mode forced off.
				// activeQ still points at eq4Q, so the block after the switch still loads faderQ
				// from it and marks it Active even though faderQ is hidden.
				case "LPF" :
					faderGain.FineMode = false;
					activeQ = eq4Q;
					activeFreq = eq4F;
					activeGain = eq4LPF;

					faderQ.Hide();
					faderFreq.Show();
					faderGain.Show();
					lblQ.Text = "Q";
					lblFreq.Text = "F";
					lblGain.Text = "G";
					lblQ.Hide();
					lblFreq.Show();
					lblGain.Show();

					lblEq1.BackColor = Color.WhiteSmoke;
					lblEq2.BackColor = Color.WhiteSmoke;
					lblEq3.BackColor = Color.WhiteSmoke;
					lblEq4.BackColor = Color.Yellow;
					activeEQ = 3;
					break;
					
				// Only the frequency knob is bound. activeQ and activeGain are null, so the blocks
				// after the switch skip them, and no band label is highlighted.
				case "HPFFreq" :
					activeQ = null;
					activeFreq = eqHPFFreq;
					activeGain = null;
					
					faderQ.Hide();
					faderFreq.Show();
					faderGain.Hide();

					lblQ.Text = "";
					lblFreq.Text = "F";
					lblGain.Text = "";
					
					lblQ.Hide();
					lblFreq.Show();
					lblGain.Hide();
					
					activeEQ = 4;
					
					lblEq1.BackColor = Color.WhiteSmoke;
					lblEq2.BackColor = Color.WhiteSmoke;
					lblEq3.BackColor = Color.WhiteSmoke;
					lblEq4.BackColor = Color.WhiteSmoke;
					
					break;
					
				// Only the gain fader is bound, to eqAtt, and its label is relabelled; as with
				// HPFFreq, no band label is highlighted.
				case "EQAtt":
					activeQ = null;
					activeFreq = null;
					activeGain = eqAtt;
					
					faderQ.Hide();
					faderFreq.Hide();
					faderGain.Show();
					
					lblQ.Text = "";
					lblFreq.Text = "";
					lblGain.Text = "EQ Att";
					
					lblQ.Hide();
					lblFreq.Hide();
					lblGain.Show();
					
					activeEQ = 5;
					
					lblEq1.BackColor = Color.WhiteSmoke;
					lblEq2.BackColor = Color.WhiteSmoke;
					lblEq3.BackColor = Color.WhiteSmoke;
					lblEq4.BackColor = Color.WhiteSmoke;
					
					break;
					
			}
			
			// Each block copies the bound knob's state onto its fader and marks the knob Active.
			// The Q and frequency blocks set Value before Minimum/Maximum, while the gain block
			// sets its value type and range before Value and Steps.
			if (activeQ != null) {
				faderQ.Value = activeQ.Value;
				faderQ.Minimum = activeQ.Minimum;
				faderQ.Maximum = activeQ.Maximum;
				activeQ.Active = true;
			}
			
			if (activeFreq != null) {
				faderFreq.Value = activeFreq.Value;
				faderFreq.Minimum = activeFreq.Minimum;
				faderFreq.Maximum = activeFreq.Maximum;
				activeFreq.Active = true;
			}
			
			if (activeGain != null) {
				faderGain.ValueType = activeGain.ValueType;
				faderGain.TickType = activeGain.ValueType;
				faderGain.Minimum = activeGain.Minimum;
				faderGain.Maximum = activeGain.Maximum;
				faderGain.Value = activeGain.Value;
				faderGain.Steps = activeGain.Steps;
				activeGain.Active = true;
			}
			// Redraws the EQ plot once the new band is bound.
			picEQ_Plot();
		}
		
		#region Faders

		/// <summary>
		/// The channel and flag arguments are ignored; the value goes into activeQ, and its own
		/// Channel and Flag are forwarded to any_KnobChanged. When activeQ is null, as after
		/// HPFFreq or EQAtt, the move falls back to eq1Q.
		/// </summary>
		void faderQ_FaderChanged(int channel, int value, string flag)
		{
    		if (activeQ == null) {
    			activeQ = eq1Q;
    		}
    		
			activeQ.Value = value;
    		any_KnobChanged(activeQ, activeQ.Channel, activeQ.Value, activeQ.Flag);
		}
		
		/// <summary>
		/// Same pattern for frequency, falling back to eq1F when no frequency knob is bound (the
		/// EQAtt case).
		/// </summary>
		void faderFreq_FaderChanged(int channel, int value, string flag)
		{
    		if (activeFreq == null) {
    			activeFreq = eq1F;
    		}
    		
			activeFreq.Value = value;
    		any_KnobChanged(activeFreq, activeFreq.Channel, activeFreq.Value, activeFreq.Flag);
		}
		
		/// <summary>
		/// Same pattern for gain, falling back to eq1G when no gain knob is bound (the HPFFreq
		/// case).
		/// </summary>
		void faderGain_FaderChanged(int channel, int value, string flag)
		{
    		if (activeGain == null) {
    			activeGain = eq1G;
    		}
    		
			activeGain.Value = value;
    		any_KnobChanged(activeGain, activeGain.Channel, activeGain.Value, activeGain.Flag);
		}
		#endregion

		/// <summary>
		/// doLayout runs before the event subscriptions are made. The heartbeat is a
		/// System.Threading.Timer, so tickUI runs on a thread-pool thread, first after 10 s and
		/// then every 10 s.
		/// </summary>
		void frmChannel_Load(object sender, EventArgs e)
		{
			if (parentSurface.isDebug) {
				MixEngine.logDebug("ChanView: Load");
			}
			
			doLayout();
			
			if (parentSurface.isDebug) {
				MixEngine.logDebug("ChanView: Subscribe Channel Events");
			}
			Console.Changed += new Console.ConsoleEventHandler(Console_Changed);
			MixEngine.PEQCopy.Changed += new PEQ.PEQEventHandler(PEQCopy_Changed);
			MixEngine.ChannelChanged += new MixEngine.ChannelHandler(MixEngine_ChannelChanged);
			MixEngine.EngineChanged += new MixEngine.EngineHandler(MixEngine_EngineChanged);
			heartBeat = new System.Threading.Timer(tickUI, "tick", 10000, 10000);
			
			// Default binding at load is dyn00 plus the band 1 knobs; activeKnob and activeGain
			// are marked Active here.
			activeKnob = dyn00;
			activeQ = eq1Q;
			activeGain = eq1G;
			activeFreq = eq1F;
			
			activeKnob.Active = true;
			activeGain.Active = true;
		}
		
		private void tickUI(Object data)
		{
		}
		
		/// <summary>
		/// Unless the whole surface is shutting down, the close is cancelled and the form is only
		/// hidden, so its subscriptions and state survive for the next show. On shutdown the
		/// handlers are removed with new delegate instances, which works because C# delegate
		/// removal matches on target and method.
		/// </summary>
		void frmChannel_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (parentSurface.isGlobalShutdown) {
				if (parentSurface.isDebug) {
					MixEngine.logDebug("ChanView: FormClosing");
				}
	
				if (parentSurface.isDebug) {
					MixEngine.logDebug("ChanView: Unsubscribe Console Events");
				}
				Console.Changed -= new Console.ConsoleEventHandler(Console_Changed);
				MixEngine.PEQCopy.Changed -= new PEQ.PEQEventHandler(PEQCopy_Changed);
				MixEngine.ChannelChanged -= new MixEngine.ChannelHandler(MixEngine_ChannelChanged);
				MixEngine.EngineChanged -= new MixEngine.EngineHandler(MixEngine_EngineChanged);
			} else {
				if (parentSurface.isDebug) {
					MixEngine.logDebug("ChanView: FormClosing: Hiding Form Only");
				}
				e.Cancel = true;
				this.Hide();
			}
		}
		
		/// <summary>
		/// Writes the fader position to parameter index 0 of the active channel.
		/// </summary>
		void chanFader_FaderChanged(int channel, int value, string flag)
		{
			MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Fader, 0, value); 
		}

		/// <summary>
		/// Toggles by reading the current boolean and writing its inverse; Phase below follows the
		/// same pattern.
		/// </summary>
		void chanPhantom_Click(object sender, EventArgs e)
		{
			MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Phantom, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Phantom));
		}
		
		void chanPhase_Click(object sender, EventArgs e)
		{
			MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Phase, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.Phase));
		}
		
		/// <summary>
		/// Scans downward from activeChannel for the nearest channel whose type is not None and
		/// assigns it through ActiveChannel. Example: at channel 5, with chData[4] None and
		/// chData[3] an input, it selects 3. The i &gt; 0 guard stops at index 0, and if no usable
		/// channel is found, nothing changes.
		/// </summary>
		void btnPrev_Click(object sender, EventArgs e)
		{
			int i = activeChannel;
			while (i > 0 && i < MixEngine.chData.Length) {
				i--;
				if (MixEngine.chData[i].channelType != ChannelTypes.None) {
					ActiveChannel = i;
					break;
				}
			}
		}
		
		/// <summary>
		/// Mirror of btnPrev. The bound Length - 1 keeps the index within the array after the
		/// increment, and at the last channel the loop does not run.
		/// </summary>
		void btnNext_Click(object sender, EventArgs e)
		{
			int i = activeChannel;
			while (i >= 0 && i < MixEngine.chData.Length - 1) {
				i++;
				if (MixEngine.chData[i].channelType != ChannelTypes.None) {
					ActiveChannel = i;
					break;
				}
			}
		}
		
		/// <summary>
		/// The button's Tag holds the DCA index (Int32.Parse throws on a non-numeric Tag).
		/// Membership toggles: a current member gets 0 written for that index, a non-member gets 1.
		/// </summary>
		void btnDCAAssign_Click(object sender, EventArgs e)
		{
			AirButton t = (AirButton)sender;
			int i = Int32.Parse(t.Tag.ToString());
			if (MixEngine.DCA[i].members.Contains(activeChannel)) {
				MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.DCAGroup, i, 0);
			} else {
				MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.DCAGroup, i, 1);
			}
		}
		
		/// <summary>
		/// Same toggle as the DCA handler, applied to mute groups via MuteGroup.
		/// </summary>
		void btnMuteAssign_Click(object sender, EventArgs e)
		{
			AirButton t = (AirButton)sender;
			int i = Int32.Parse(t.Tag.ToString());
			if (MixEngine.muteGroup[i].members.Contains(activeChannel)) {
				MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.MuteGroup, i, 0);
			} else {
				MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.MuteGroup, i, 1);
			}
		}
		
		/// <summary>
		/// Builds a borderless topmost popup whose right edge sits 10 px left of btnHiEQType;
		/// ShowDialog blocks until btnPicker_Click closes it. Buttons sit at x = 10, 116 and 222
		/// and are 100 px wide, so the last ends at 322 inside the 328 px form.
		/// </summary>
		void btnHiEQType_Click(object sender, EventArgs e)
		{
			Form frm = new Form();
			frm.Width = 328;
			frm.Height = 100;
			frm.BackColor = Color.Gold;
			frm.FormBorderStyle = FormBorderStyle.None;
			frm.ShowInTaskbar = false;
			frm.TopMost = true;
			frm.StartPosition = FormStartPosition.Manual;
			frm.Location = btnHiEQType.PointToScreen(new Point(-10 - frm.Width, 0));
			
			Label lbl = new Label();
			lbl.ForeColor = Color.Black;
			lbl.Font = new Font("Arial", 12, FontStyle.Bold);
			lbl.Location = new Point(20, 9);
			lbl.Name = "lblPicker";
			lbl.Size = new Size(frm.Width - 40, 24);
			lbl.TabIndex = 0;
			lbl.Text = "High EQ Type";
			lbl.TextAlign = ContentAlignment.TopCenter;
			
			frm.Controls.Add(lbl);
			
			Font fnt = new Font("Arial", 16, FontStyle.Bold);

			string[] s = new string[] {"Peak", "Shelf", "LPF"};
			
			// Highlighting compares j with EQ4Type, which relies on the list position equalling
			// the type value (Peak 0, Shelf 1, LPF 2), the same mapping btnPicker_Click uses. The
			// "1" suffix on each Tag routes the choice to EQ4Type.
			for (int j=0; j<3; j++) {
				AirButton btn = new AirButton();
				btn.BackColor = (j == MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive);
				btn.ForeColor = (j == MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore);
				btn.ParentColor = frm.BackColor;
				btn.Location = new Point((j * 106) + 10, 36);
				btn.Name = "btnPicker" + j.ToString();
				btn.Size = new Size(100, 60);
				btn.Font = fnt;
				btn.TabIndex = 128;
				btn.Tag = s[j] + "1";
				btn.Text = s[j];
				btn.Click += new EventHandler(btnPicker_Click);
				frm.Controls.Add(btn);
			}

			frm.ShowDialog();
		}
		
		/// <summary>
		/// The options depend on the console and channel. O1V96V2 consoles always get
		/// Peak/Shelf/HPF; otherwise Input and STIN channels get only Peak/Shelf in a 222 px form,
		/// and two buttons end at 216 px. The vertical offset is btnHiEQType.Height minus the popup
		/// height.
		/// </summary>
		void btnLowEQType_Click(object sender, EventArgs e)
		{
			Form frm = new Form();
			string[] s;

			if (Console.type == ConsoleTypes.O1V96V2) {
				s = new string[] {"Peak", "Shelf", "HPF"};
				frm.Width = 328;
			} else if (channelType == ChannelTypes.Input || channelType == ChannelTypes.STIN) {
				s = new string[] {"Peak", "Shelf"};
				frm.Width = 222;
			} else {
				s = new string[] {"Peak", "Shelf", "HPF"};
				frm.Width = 328;
			}
			
			frm.Height = 100;
			frm.BackColor = Color.Gold;
			frm.FormBorderStyle = FormBorderStyle.None;
			frm.ShowInTaskbar = false;
			frm.TopMost = true;
			frm.StartPosition = FormStartPosition.Manual;
			frm.Location = btnLowEQType.PointToScreen(new Point(-10 - frm.Width, btnHiEQType.Height - frm.Height));
			
			Label lbl = new Label();
			lbl.ForeColor = Color.Black;
			lbl.Font = new Font("Arial", 12, FontStyle.Bold);
			lbl.Location = new Point(20, 9);
			lbl.Name = "lblPicker";
			lbl.Size = new Size(frm.Width - 40, 24);
			lbl.TabIndex = 0;
			lbl.Text = "Low EQ Type";
			lbl.TextAlign = ContentAlignment.TopCenter;
			
			frm.Controls.Add(lbl);
			
			Font fnt = new Font("Arial", 16, FontStyle.Bold);
			
			// As in the high-EQ picker, j doubles as the EQ1Type value, and the "0" Tag suffix
			// routes the choice to EQ1Type.
			for (int j=0; j<s.Length; j++) {
				AirButton btn = new AirButton();
				btn.BackColor = (j == MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive);
				btn.ForeColor = (j == MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore);
				btn.ParentColor = frm.BackColor;
				btn.Location = new Point((j * 106) + 10, 36);
				btn.Name = "btnPicker" + j.ToString();
				btn.Size = new Size(100, 60);
				btn.Font = fnt;
				btn.TabIndex = 128;
				btn.Tag = s[j] + "0";
				btn.Text = s[j];
				btn.Click += new EventHandler(btnPicker_Click);
				frm.Controls.Add(btn);
			}

			frm.ShowDialog();
		}
		
		/// <summary>
		/// Picker for the first dynamics slot. The 434 px width fits four buttons, the last ending
		/// at 10 + 3*106 + 100 = 428, and O1V96V2 consoles get only the first two.
		/// </summary>
		void btnDyn0Type_Click(object sender, EventArgs e)
		{
			Form frm = new Form();
			frm.Width = 434;
			frm.Height = 100;
			frm.BackColor = Color.Gold;
			frm.FormBorderStyle = FormBorderStyle.None;
			frm.ShowInTaskbar = false;
			frm.TopMost = true;
			frm.StartPosition = FormStartPosition.Manual;
			frm.Location = panelDyn0.PointToScreen(new Point(btnDyn0Type.Right + 10, btnDyn0Type.Top));
			frm.Name = "panelHiEQType";
			
			Label lbl = new Label();
			lbl.ForeColor = Color.Black;
			lbl.Font = new Font("Arial", 12, FontStyle.Bold);
			lbl.Location = new Point(20, 9);
			lbl.Name = "lblPicker";
			lbl.Size = new Size(frm.Width - 40, 24);
			lbl.TabIndex = 0;
			lbl.Text = "Choose Dynamics #1 Type";
			lbl.TextAlign = ContentAlignment.TopCenter;
			
			frm.Controls.Add(lbl);

			Font fnt = new Font("Arial", 12, FontStyle.Bold);

			string[] s;
			
			if (Console.type == ConsoleTypes.O1V96V2) {
				s = new string[] {"Gate", "Ducking"};
			} else {
				s = new string[] {"Gate", "Ducking", "Compress", "Expander"};
			}
			// j is compared with Dyn0Type directly, matching the 0 to 3 values btnPicker_Click
			// writes for the "0"-suffixed Gate/Ducking/Compress/Expander tags.
			for (int j=0; j<s.Length; j++) {
				AirButton btn = new AirButton();
				btn.BackColor = (j == MixEngine.chData[activeChannel].getParam(Channel.Pr.Dyn0Type) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive);
				btn.ForeColor = (j == MixEngine.chData[activeChannel].getParam(Channel.Pr.Dyn0Type) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore);
				btn.ParentColor = frm.BackColor;
				btn.Location = new Point((j * 106) + 10, 36);
				btn.Name = "btnPicker" + j.ToString();
				btn.Size = new Size(100, 60);
				btn.Font = fnt;
				btn.TabIndex = 128;
				btn.Tag = s[j] + "0";
				btn.Text = s[j];
				btn.Click += new EventHandler(btnPicker_Click);
				frm.Controls.Add(btn);
			}

			frm.ShowDialog();
		}
		
		/// <summary>
		/// Picker for the second dynamics slot. The displayed options do not start at type 0, and
		/// Input/STIN channels skip Expander, so ei maps each button position to its Dyn1Type
		/// value. For example, De-Esser at position 3 is value 6.
		/// </summary>
		void btnDyn1Type_Click(object sender, EventArgs e)
		{
			Form frm = new Form();
			frm.Width = 434;
			frm.Height = 100;
			frm.BackColor = Color.Gold;
			frm.FormBorderStyle = FormBorderStyle.None;
			frm.TopMost = true;
			frm.ShowInTaskbar = false;
			frm.StartPosition = FormStartPosition.Manual;
			frm.Location = panelDyn1.PointToScreen(new Point(btnDyn1Type.Right + 10, btnDyn1Type.Top));
			frm.Name = "panelHiEQType";
			
			Label lbl = new Label();
			lbl.ForeColor = Color.Black;
			lbl.Font = new Font("Arial", 12, FontStyle.Bold);
			lbl.Location = new Point(20, 9);
			lbl.Name = "lblPicker";
			lbl.Size = new Size(frm.Width - 40, 24);
			lbl.TabIndex = 0;
			lbl.Text = "Choose Dynamics #2 Type";
			lbl.TextAlign = ContentAlignment.TopCenter;
			
			frm.Controls.Add(lbl);

			string[] s;
			int[] ei;
			
			if (Console.type == ConsoleTypes.O1V96V2) {
				s = new string[] {"Compress", "Expander", "Compand H", "Compand S"};
				ei = new int[] {2, 3, 4, 5};
			} else if (channelType == ChannelTypes.Input || channelType == ChannelTypes.STIN) {
				s = new string[] {"Compress", "Compand H", "Compand S", "De-Esser"};
				ei = new int[] {2, 4, 5, 6};
			} else {
				s = new string[] {"Compress", "Expander", "Compand H", "Compand S"};
				ei = new int[] {2, 3, 4, 5};
			}
			Font fnt = new Font("Arial", 12, FontStyle.Bold);
			
			// Highlighting compares ei[j], not j, with Dyn1Type. The fixed count of 4 matches
			// every list built above.
			for (int j=0; j<4; j++) {
				AirButton btn = new AirButton();
				btn.BackColor = (ei[j] == MixEngine.chData[activeChannel].getParam(Channel.Pr.Dyn1Type) ? Properties.Settings.Default.c_button_active : Properties.Settings.Default.c_button_inactive);
				btn.ForeColor = (ei[j] == MixEngine.chData[activeChannel].getParam(Channel.Pr.Dyn1Type) ? Properties.Settings.Default.c_button_active_fore : Properties.Settings.Default.c_button_inactive_fore);
				btn.ParentColor = frm.BackColor;
				btn.Location = new Point((j * 106) + 10, 36);
				btn.Name = "btnPicker" + j.ToString();
				btn.Size = new Size(100, 60);
				btn.Font = fnt;
				btn.TabIndex = 128;
				btn.Tag = s[j] + "1";
				btn.Text = s[j];
				btn.Click += new EventHandler(btnPicker_Click);
				frm.Controls.Add(btn);
			}

			frm.ShowDialog();
		}
		
		/// <summary>
		/// Decodes Tag strings made of the option text plus a suffix. "0" targets Dyn0Type or
		/// EQ1Type, and "1" targets Dyn1Type or EQ4Type; for example "Compand H1" writes Dyn1Type =
		/// 4.
		/// </summary>
		void btnPicker_Click(object sender, EventArgs e)
		{
			AirButton t = (AirButton)sender;
			
			switch (t.Tag.ToString()) {
				case "Gate0" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Type, 0, 0);
					break;
				case "Ducking0" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Type, 0, 1);
					break;
				case "Compress0" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Type, 0, 2);
					break;
				case "Expander0" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn0Type, 0, 3);
					break;
				case "Compress1" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Type, 0, 2);
					break;
				case "Expander1" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Type, 0, 3);
					break;
				case "Compand H1" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Type, 0, 4);
					break;
				case "Compand S1" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Type, 0, 5);
					break;
				case "De-Esser1" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.Dyn1Type, 0, 6);
					break;
				// For EQ choices the type is written before setEQBand runs, because its Low and
				// High cases read EQ1Type/EQ4Type to decide whether the Q fader is shown. HPF and
				// LPF switch to their own band layouts.
				case "Peak0" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1Type, 0, 0);
					setEQBand("Low");
					break;
				case "Shelf0" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1Type, 0, 1);
					setEQBand("Low");
					break;
				case "HPF0" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1Type, 0, 2);
					setEQBand("HPF");
					break;
				case "Peak1" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4Type, 0, 0);
					setEQBand("High");
					break;
				case "Shelf1" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4Type, 0, 1);
					setEQBand("High");
					break;
				case "LPF1" :
					MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4Type, 0, 2);
					setEQBand("LPF");
					break;
			}
			((Form)t.Parent).Close();
		}
		
	}
}
