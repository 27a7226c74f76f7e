/*
 * Edits the parameters of one effects rack held in MixEngine.EFXData through a window of 32 knobs,
 * set in four panels of eight, with one horizontal fader. On Load the buttons, knobs and labels
 * are created, prepKnobs fills them from the rack chosen by _activeEFX, and doLayout sizes
 * everything from the client area. Clicking or pressing a knob makes it the active knob and binds
 * the fader to its range and value. Turning either one writes the value back to the rack: slots
 * 0–29 through setParamByKnob, slot 30 as Mix and slot 31 as BPM. Changes raised by
 * MixEngine.EFXParamChanged are moved onto the UI thread and applied only when they concern the
 * rack on show. Window position, size and state are restored from and saved to application
 * settings through WindowStatic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sanford.Multimedia.Midi;

namespace DordeTec
{
    public class frmEFX : Form
    {
        #region Member Vars

        /// <summary>
        /// Knob currently bound to paramFader. It is null until the first knob is selected, and the
        /// fader handler selects knob 0 when it is still null.
        /// </summary>
        private AirControls.AirKnob activeKnob;
        private AirControls.AirButton btnEFXType;
        private AirControls.AirButton btnBypass;
        private AirControls.AirButton btnFine;
        private AirControls.AirButton btnClose;
        private Label lblTitle;
        private Label lblType;
        /// <summary>
        /// Index into MixEngine.EFXData of the rack on show. The displayed rack number is this
        /// index plus 5.
        /// </summary>
        private int _activeEFX = 0;

        private IContainer components = null;

        /// <summary>
        /// Each panel holds eight knobs with their labels, so knob positions are relative to their
        /// own panel.
        /// </summary>
        private AirControls.AirPanel panelParam0;
        private AirControls.AirPanel panelParam1;
        private AirControls.AirPanel panelParam2;
        private AirControls.AirPanel panelParam3;
        private AirControls.DordeTec paramFader;

        private string[] mapGEQ = { "20", "25", "31.5", "40", "50", "63", "80",
            "100", "125", "160", "200", "250", "315", "400", "500", "640", "800", 
            "1k", "1.25k", "1.6k", "2k", "2.5k", "3.15k", "4k", "5k", "6.3k", "8k", "10k",
            "12.5k", "16k", "20k" };

        /// <summary>
        /// Saved window geometry and state, parsed from settings in the constructor and written
        /// back in frmEFX_Deactivate.
        /// </summary>
        private WindowStatic thisWin = new WindowStatic();

        /// <summary>
        /// Knob index equals its Channel: 0–29 are effect parameters, 30 is Mix and 31 is BPM.
        /// arrParamLabel uses the same indexes.
        /// </summary>
        private AirControls.AirKnob[] arrParam = new AirControls.AirKnob[32];
        private Label[] arrParamLabel = new Label[32];
        private List<int> arrChangedKnobs = new List<int>();

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first so the panels and fader exist before the saved window
        /// settings are applied to the form.
        /// </summary>
        public frmEFX()
        {
            InitializeComponent();

            thisWin.Parse(Properties.Settings.Default.windowEFX);
            thisWin.SetWindow(this);
        }

        /// <summary>
        /// Tries sizes from maxSize downward in 0.5 pt steps and returns the first font whose
        /// measured text fits thisWide by thisHigh. For example, with maxSize 14 it tries 14, 13.5,
        /// 13 and so on. If nothing fits by 4.5 pt, a 4 pt font is returned. Fonts that do not fit
        /// are disposed here, and the caller owns the font that is returned.
        /// </summary>
        private Font FontFit(string fontName, FontStyle fontStyle, string thisText, int thisWide, int thisHigh,
            float maxSize)
        {
            using (Graphics g = CreateGraphics())
            {
                while (maxSize > 4)
                {
                    Font testFont = new Font(fontName, maxSize, fontStyle);
                    SizeF stringSize = g.MeasureString(thisText, testFont);

                    if (stringSize.Width <= thisWide && stringSize.Height <= thisHigh)
                        return testFont;

                    testFont.Dispose();
                    maxSize = maxSize - 0.5f;
                }
            }

            return new Font(fontName, (float)4, fontStyle);
        }

        #endregion

        #region Load

        /// <summary>
        /// The buttons and title labels are created here rather than in InitializeComponent. They
        /// must exist before prepKnobs sets the bypass colour and before doLayout positions them.
        /// </summary>
        private void frmEFX_Load(object sender, EventArgs e)
        {
            // Add effect Type button
            //
            btnEFXType = new AirControls.AirButton();
            btnEFXType.Text = "Effect\nType";
            btnEFXType.BackColor = Properties.Settings.Default.c_button_inactive;
            btnEFXType.ParentColor = BackColor;
            btnEFXType.Click += btnEFXType_Click;
            Controls.Add(btnEFXType);

            // Add Bypass Buton
            //
            btnBypass = new AirControls.AirButton();
            btnBypass.Text = "Bypass";
            btnBypass.BackColor = Properties.Settings.Default.c_button_inactive;
            btnBypass.ParentColor = BackColor;
            btnBypass.Click += btnBypass_Click;
            Controls.Add(btnBypass);

            // Add Fine button
            //
            btnFine = new AirControls.AirButton();
            btnFine.Text = "Fine\nMode";
            btnFine.BackColor = Properties.Settings.Default.c_button_inactive;
            btnFine.ParentColor = BackColor;
            btnFine.Click += btnFine_Click;
            Controls.Add(btnFine);

            // Add Close button
            //
            btnClose = new AirControls.AirButton();
            btnClose.Text = "Close";
            btnClose.BackColor = Properties.Settings.Default.c_button_inactive;
            btnClose.ParentColor = BackColor;
            btnClose.Click += btnClose_Click;
            Controls.Add(btnClose);

            // Title Label
            //
            lblTitle = new Label();
            lblTitle.Text = "";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.BackColor = BackColor;
            lblTitle.ForeColor = Color.WhiteSmoke;
            Controls.Add(lblTitle);

            lblType = new Label();
            lblType.Text = "";
            lblType.TextAlign = ContentAlignment.MiddleCenter;
            lblType.BackColor = BackColor;
            lblType.ForeColor = Color.Lime;
            Controls.Add(lblType);

            // Creates all 32 knobs and labels once. Later rack or type changes only show, hide and
            // reconfigure them.
            for (int loop = 0; loop < 32; loop++)
            {
                // Add Knobs
                //
                arrParam[loop] = new AirControls.AirKnob();

                arrParam[loop].KnobStyle = 0;
                // Channel carries the slot index, which lets the knob and fader events route the
                // value to the right parameter.
                arrParam[loop].Channel = loop;

                arrParam[loop].Click += knobParam_Click;
                arrParam[loop].MouseDown += knobParam_MouseDown;
                arrParam[loop].KnobChanged += frmEFX_KnobChanged;
                // Every panel uses the same background, so panel 0's colour serves for all of
                // them.
                arrParam[loop].BackColor = panelParam0.BackColor;

                if (loop < 8) panelParam0.Controls.Add(arrParam[loop]);                
                else if (loop < 16) panelParam1.Controls.Add(arrParam[loop]);
                else if (loop < 24) panelParam2.Controls.Add(arrParam[loop]);
                else if (loop < 32) panelParam3.Controls.Add(arrParam[loop]);

                // Add labels
                //
                arrParamLabel[loop] = new Label();
                // This placeholder number is replaced by the rack's own label when prepKnobs runs.
                arrParamLabel[loop].Text = (loop + 1).ToString();
                arrParamLabel[loop].BackColor = panelParam0.BackColor;
                arrParamLabel[loop].ForeColor = Color.GhostWhite;
                arrParamLabel[loop].Font = new Font("Arial", (float)8, FontStyle.Bold);
                arrParamLabel[loop].TextAlign = ContentAlignment.MiddleCenter;

                if (loop < 8) panelParam0.Controls.Add(arrParamLabel[loop]);
                else if (loop < 16) panelParam1.Controls.Add(arrParamLabel[loop]);
                else if (loop < 24) panelParam2.Controls.Add(arrParamLabel[loop]);
                else if (loop < 32) panelParam3.Controls.Add(arrParamLabel[loop]);
            }

            // Load current EFX Configuration
            //
            prepKnobs();

            // Trigger layout
            //
            doLayout();

            // Set up event handler for parameter changes
            //
            MixEngine.EFXParamChanged += MixEngine_EFXParamChanged;
        }

        /// <summary>
        /// Copies type, range, value, label text and colour for each slot of the active rack into
        /// the knobs. Slots whose type is None are hidden. Because it calls knobParam_Click, the
        /// fader is rebound to knob 0 after every reload.
        /// </summary>
        private void prepKnobs()
        {
            for (int loop = 0; loop < 32; loop++)
            {
                if (MixEngine.EFXData[_activeEFX].pType[loop] == (int)AirControls.AirKnob.KType.None)
                {
                    arrParam[loop].Hide();
                    arrParamLabel[loop].Hide();
                }
                else
                {
                    arrParam[loop].Show();
                    arrParamLabel[loop].Show();
                }

                arrParam[loop].KnobType = MixEngine.EFXData[_activeEFX].pType[loop];
                arrParam[loop].Minimum = MixEngine.EFXData[_activeEFX].pMin[loop];
                arrParam[loop].Maximum = MixEngine.EFXData[_activeEFX].pMax[loop];
                arrParam[loop].Value = MixEngine.EFXData[_activeEFX].pValue[loop];
                arrParamLabel[loop].Text = MixEngine.EFXData[_activeEFX].pLabel[loop];
                arrParamLabel[loop].ForeColor = MixEngine.EFXData[_activeEFX].pColor[loop];

                // These title updates and the knob 0 selection sit inside the loop, so they repeat
                // on every pass. For _activeEFX 0 the title reads "Rack 5".
                lblType.Text = MixEngine.EFXData[_activeEFX].EFXName;
                lblTitle.Text = "Rack " + (_activeEFX + 5);
                Text = lblTitle.Text;

                knobParam_Click(arrParam[0], EventArgs.Empty);
            }

            // Slots 30 and 31 take their values from the rack's own mix and bpm fields. These
            // overwrite the pValue entries assigned in the loop.
            arrParam[30].Value = MixEngine.EFXData[_activeEFX]._mix;
            arrParam[31].Value = MixEngine.EFXData[_activeEFX].bpm;
            
            if (MixEngine.EFXData[_activeEFX]._bypass)
                btnBypass.BackColor = Properties.Settings.Default.c_button_active;
            else
                btnBypass.BackColor = Properties.Settings.Default.c_button_inactive;
        }

        #endregion

        #region Layout

        /// <summary>
        /// All positions are derived from the client area. For a 292x266 client: panel height is
        /// round(266*0.75/4)-5 = 45 and panel 0 top is round(266*0.14) = 37. The panels then start
        /// at 37, 87, 137 and 187, and the fader fills the space below at height 266-232-10 = 24.
        /// </summary>
        private void doLayout()
        {
            if (!thisWin.Ready) return;

            // Resize can request a layout before Load has created the buttons. Layout is skipped
            // until they exist.
            if (btnEFXType == null) return;

            int thisHeight;

            panelParam0.Width = ClientRectangle.Width - 10;
            panelParam0.Height = (int)Math.Round((double)ClientRectangle.Height * 0.75 / 4) - 5;
            panelParam0.Location = new Point(5, (int)Math.Round((double)ClientRectangle.Height * 0.14));

            panelParam1.Size = panelParam0.Size;
            panelParam1.Location = new Point(5, panelParam0.Bottom + 5);

            panelParam2.Size = panelParam0.Size;
            panelParam2.Location = new Point(5, panelParam1.Bottom + 5);

            panelParam3.Size = panelParam0.Size;
            panelParam3.Location = new Point(5, panelParam2.Bottom + 5);

            paramFader.Height = ClientRectangle.Height - panelParam3.Bottom - 10;
            paramFader.Width = panelParam3.Width;
            paramFader.Left = 5;
            paramFader.Top = panelParam3.Bottom + 5;

            btnEFXType.Top = 10;
            btnEFXType.Left = 10;
            // The top buttons are square and fill the band above panel 0, less a 10-pixel margin
            // on each side. With panel 0 at 37 this gives 17 pixels.
            btnEFXType.Height = panelParam0.Top - 20;
            btnEFXType.Width = (int)Math.Round((double)btnEFXType.Height * 1);

            btnBypass.Top = btnEFXType.Top;
            btnBypass.Left = btnEFXType.Right + 10;
            btnBypass.Size = btnEFXType.Size;

            btnClose.Size = btnEFXType.Size;
            btnClose.Location = new Point(ClientRectangle.Width - btnEFXType.Size.Width - 10,
                btnEFXType.Top);

            btnFine.Size = btnEFXType.Size;
            btnFine.Location = new Point(btnClose.Left - btnEFXType.Size.Width - 10,
                btnEFXType.Top);

            lblTitle.Size = new Size((int)(btnFine.Left - btnBypass.Right - 20),
                                     (int)Math.Round((double)btnEFXType.Height * 0.4f));
            lblTitle.Location = new Point(btnBypass.Right + 10, btnEFXType.Top);
            // The title font is fitted to the sample text "Rack 8" rather than the current title,
            // so its size does not change between racks.
            lblTitle.Font = FontFit("Arial", FontStyle.Bold, "Rack 8", lblTitle.Width, lblTitle.Height, 14);

            lblType.Size = new Size((int)(btnFine.Left - btnBypass.Right - 20),
                                     (int)Math.Round((double)btnEFXType.Height * 0.6f));
            lblType.Location = new Point(btnBypass.Right + 10, lblTitle.Bottom + 1);
            lblType.Font = FontFit("Arial", FontStyle.Bold, "Stereo Reverb", lblType.Width, lblType.Height, 18);

            // Bank One Stuff
            //
            int bankHeight = panelParam0.Height - 15;

            // Each knob is one ninth of the panel width, so eight knobs fit with half a knob's
            // width of margin. Knob height takes 80% of the panel height less 15 pixels, and its
            // label takes the other 20%.
            Size thisSize = new Size((int)Math.Round((double)panelParam0.Width / 9), (int)Math.Round((double)bankHeight * 0.8));
            Size thisTextSize = new Size(thisSize.Width, (int)Math.Round((double)bankHeight * 0.2));

            Font newFont = FontFit("Arial", FontStyle.Bold, "ABCDwxyz",
                thisTextSize.Width, thisTextSize.Height, 16);

            // thisHeight is only the loop index here. Slot i is placed at column i % 8 in its own
            // panel. With a knob width of 31, slot 3 lands at x = 3*31 + 15 = 108, with the knob
            // directly under its label.
            for (thisHeight = 0; thisHeight < 32; thisHeight++)
            {
                arrParamLabel[thisHeight].Size = thisTextSize;
                arrParamLabel[thisHeight].Font = newFont;
                arrParamLabel[thisHeight].Location = new Point(((thisHeight % 8) * (thisSize.Width) + (thisSize.Width / 2)), 7);

                arrParam[thisHeight].Size = thisSize;
                arrParam[thisHeight].Location = new Point(arrParamLabel[thisHeight].Left, arrParamLabel[thisHeight].Bottom);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting the index reloads every knob, so the window switches to the other rack
        /// immediately.
        /// </summary>
        public int ActiveEFX
        {
            get
            {
                return (_activeEFX);
            }
            set
            {
                _activeEFX = value;

                prepKnobs();
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Keeps the fader in step with the turned knob, then sends the value to the rack.
        /// </summary>
        private void frmEFX_KnobChanged(AirControls.AirKnob sender, int channel, int value, string flag)
        {
            paramFader.Value = value;

            if (channel >= 0 && channel < 30)
                MixEngine.EFXData[_activeEFX].setParamByKnob("UI", channel, value);
            else if (channel == 30)
                MixEngine.EFXData[_activeEFX].setParam("UI", EFX.Pr.Mix, value);
            else if (channel == 31)
                MixEngine.EFXData[_activeEFX].setParam("UI", EFX.Pr.BPM, value);
        }

        private void paramFader_FaderChanged(int channel, int value, string flag)
        {
            // Selects knob 0 when no knob is active yet, so activeKnob is not null on the next
            // line.
            if (activeKnob == null) knobParam_Click(arrParam[0], EventArgs.Empty);

            activeKnob.Value = value;

            // channel is the fader's Channel, which knobParam_Click copied from the active knob.
            // The routing therefore matches frmEFX_KnobChanged.
            if (channel >= 0 && channel < 30)
                MixEngine.EFXData[_activeEFX].setParamByKnob("UI", channel, value);
            else if (channel == 30)
                MixEngine.EFXData[_activeEFX].setParam("UI", EFX.Pr.Mix, value);
            else if (channel == 31)
                MixEngine.EFXData[_activeEFX].setParam("UI", EFX.Pr.BPM, value);

            activeKnob.Invalidate();
        }

        /// <summary>
        /// Opens a borderless, modal picker laid over this window at a 10-pixel inset. It shows one
        /// button per effect type plus Cancel, and every button is handled by btnPicker_Click.
        /// </summary>
        private void btnEFXType_Click(object sender, EventArgs e)
        {
            Form pickerForm = new Form();
            pickerForm.Width = this.ClientRectangle.Width - 20;
            pickerForm.Height = this.ClientRectangle.Height - 20;

            pickerForm.BackColor = Color.FromArgb(150, 50, 50);
            pickerForm.FormBorderStyle = FormBorderStyle.None;
            pickerForm.ShowInTaskbar = false;
            pickerForm.TopMost = true;

            pickerForm.StartPosition = FormStartPosition.Manual;
            pickerForm.Location = this.PointToScreen(new Point(10, 10));

            // Label
            //
            Label tPicker = new Label();
            tPicker.ForeColor = Color.White;
            tPicker.Font = new Font("Arial", 12, FontStyle.Bold);
            tPicker.Location = new Point(20, 9);
            tPicker.Name = "lblPicker";
            tPicker.Size = new Size(pickerForm.Width - 40, 24);
            tPicker.TabIndex = 0;
            tPicker.Text = "Choose Effects Type";
            tPicker.TextAlign = ContentAlignment.TopCenter;
            pickerForm.Controls.Add(tPicker);


            // A name's position in this array is the type number sent to the rack, and
            // btnPicker_Click accepts 0–47 to match its 48 entries.
            string[] eName = { 
                "Reverb Hall", "Reverb Room", "Reverb Stage", "Reverb Plate", "Early Ref.", "Gate Reverb", "Reverse Gate",
                "Mono Delay", "Stereo Delay", "Mod. Delay", "Delay LCR", "Echo",
                "Chorus", "Flange", "Symphonic", "Phaser",
                "Auto Pan", "Tremolo", "HQ. Pitch", "Dual Pitch", "Rotary",
                "Ring Mod.", "Mod. Filter", "Distortion", "Amp Simulate", "Dyna. Filter", "Dyna. Flange", "Dyna. Phaser", "Rev+ Chorus", "Rev-> Chorus", "Rev+ Flange", "Rev-> Flange", "Rev+ Sympho.", "Rev-> Sympho.", "Rev-> Pan",
                "Delay+ ER.", "Delay-> ER.", "Delay+ Rev", "Delay-> Rev", "Dist-> Delay",
                "Multi Filter", "Freeze", "Stereo Reverb", "M.Band Dyna.", "M.Band Comp", "REV-X Hall", "REV-X Room", "REV-X Plate" };

            // The grid is 8 columns by 7 rows. The 48 types fill six rows, and Cancel sits in the
            // bottom-right corner of the seventh.
            Size thisSize = new Size((int)Math.Round(((double)pickerForm.Width - 20) / 8) - 10, (int)Math.Round(((double)pickerForm.Height - 35) / 7) - 10);

            for (int thisChange = 0; thisChange < eName.Length; thisChange++)
            {
                AirControls.AirButton btnEFX = new AirControls.AirButton();

                // The button for the rack's current type is drawn in the active colour.
                if (thisChange == MixEngine.EFXData[_activeEFX]._type)
                    btnEFX.BackColor = Properties.Settings.Default.c_button_active;
                else
                    btnEFX.BackColor = Properties.Settings.Default.c_button_inactive;

                btnEFX.ParentColor = pickerForm.BackColor;
                btnEFX.Size = thisSize;
                // Type n goes to column n % 8 and row n / 8. For example, type 13 is placed in
                // column 5, row 1.
                btnEFX.Location = new Point((thisChange % 8) * (thisSize.Width + 10) + 10, (thisChange / 8) * (thisSize.Height + 10) + 35);
                btnEFX.Name = "btnPicker" + thisChange;
                btnEFX.TabIndex = thisChange + 100;
                btnEFX.Tag = thisChange;
                // Spaces become line breaks, so multi-word names show on two lines.
                btnEFX.Text = eName[thisChange].Replace(" ", "\n");
                btnEFX.Click += new System.EventHandler(this.btnPicker_Click);
                pickerForm.Controls.Add(btnEFX);
            }

            AirControls.AirButton btnCancel = new AirControls.AirButton();

            btnCancel.BackColor = Properties.Settings.Default.c_button_inactive;

            btnCancel.ParentColor = pickerForm.BackColor;
            btnCancel.Size = thisSize;
            btnCancel.Location = new Point(pickerForm.Width - thisSize.Width - 10, pickerForm.Height - thisSize.Height - 10);
            btnCancel.Name = "Cancel";
            btnCancel.TabIndex = 200;
            // A Tag of -1 fails the range check in btnPicker_Click, so Cancel only closes the
            // picker.
            btnCancel.Tag = -1;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new System.EventHandler(this.btnPicker_Click);
            pickerForm.Controls.Add(btnCancel);

            pickerForm.ShowDialog();
        }

        /// <summary>
        /// Sends the opposite of the rack's current bypass flag. The button colour is not changed
        /// here; the BYPASS case of MixEngine_EFXParamChanged and prepKnobs set it.
        /// </summary>
        private void btnBypass_Click(object sender, EventArgs e)
        {
            MixEngine.EFXData[_activeEFX].setParam("UI", EFX.Pr.Bypass, MixEngine.EFXData[_activeEFX]._bypass ? 0 : 1);
        }

        /// <summary>
        /// Reads the type number from the button's Tag. A valid number changes the rack type and
        /// reloads the knobs. The picker form is closed in every case, including Cancel.
        /// </summary>
        private void btnPicker_Click(object sender, EventArgs e)
        {
            int tInteger = 0;

            if (int.TryParse(((AirControls.AirButton)sender).Tag.ToString(), out tInteger))
            {
                if (tInteger >= 0 && tInteger < 48)
                {
                    MixEngine.EFXData[_activeEFX].setParam("UI", EFX.Pr.Type, tInteger);

                    prepKnobs();
                }
            }

            ((Form)(((AirControls.AirButton)sender).Parent)).Close();
        }

        /// <summary>
        /// Only one knob is marked active at a time. The fader takes the knob's channel, range and
        /// value, so dragging it edits that knob.
        /// </summary>
        private void knobParam_Click(object sender, EventArgs e)
        {
            if (activeKnob != null) activeKnob.Active = false;

            activeKnob = (AirControls.AirKnob)sender;
            activeKnob.Active = true;

            paramFader.Channel = activeKnob.Channel;
            paramFader.Minimum = activeKnob.Minimum;
            paramFader.Maximum = activeKnob.Maximum;
            paramFader.Value = activeKnob.Value;

            paramFader.Invalidate();
        }

        /// <summary>
        /// Handles the press as well, so a knob becomes active as soon as the mouse goes down on
        /// it.
        /// </summary>
        private void knobParam_MouseDown(object sender, MouseEventArgs e)
        {
            knobParam_Click(sender, EventArgs.Empty);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnFine_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Window Management

        /// <summary>
        /// Only a normal, sizable window's size is stored, so maximized or borderless full-screen
        /// sizes never replace the saved size.
        /// </summary>
        private void frmEFX_Resize(object sender, EventArgs e)
        {
            if (!thisWin.Ready) return;

            doLayout();

            if ((WindowState == FormWindowState.Normal) && (FormBorderStyle == FormBorderStyle.Sizable))
                thisWin.WindowSize = Size;
        }

        /// <summary>
        /// Unhooks the engine's event so it no longer calls into this form after it closes.
        /// </summary>
        private void frmEFX_FormClosed(object sender, FormClosedEventArgs e)
        {
            MixEngine.EFXParamChanged -= MixEngine_EFXParamChanged;
        }

        // External HW Events ------------------------------------------------------------------------------

        private delegate void EFXParamChangedCB(int objectIndex, string param, int paramIndex);

        /// <summary>
        /// The engine may raise this off the UI thread. In that case the same call is re-posted
        /// with BeginInvoke and the current call returns.
        /// </summary>
        private void MixEngine_EFXParamChanged(int objectIndex, string param, int paramIndex)
        {
            if (InvokeRequired)
            {
                EFXParamChangedCB d = new EFXParamChangedCB(MixEngine_EFXParamChanged);
                BeginInvoke(d, new object[] { objectIndex, param, paramIndex });
                return;
            }

            // Changes to any other rack are ignored.
            if (_activeEFX != objectIndex) return;

            switch (param)
            {
                case "Param":
                    // Only effect slots 0–29 are refreshed here; Mix and BPM arrive as their own
                    // cases.
                    if (paramIndex >= 0 && paramIndex < 30)
                        arrParam[paramIndex].Value = MixEngine.EFXData[_activeEFX].pValue[paramIndex];
                    break;
                case "MIX":
                    arrParam[30].Value = MixEngine.EFXData[_activeEFX]._mix;
                    // The fader is updated only when it is bound to this knob.
                    if (activeKnob == arrParam[30]) paramFader.Value = arrParam[30].Value;
                    break;
                case "BPM":
                    arrParam[31].Value = MixEngine.EFXData[_activeEFX].bpm;
                    if (activeKnob == arrParam[31]) paramFader.Value = arrParam[31].Value;
                    break;
                case "BYPASS":
                    if (MixEngine.EFXData[_activeEFX]._bypass)
                        btnBypass.BackColor = Properties.Settings.Default.c_button_active;
                    else
                        btnBypass.BackColor = Properties.Settings.Default.c_button_inactive;
                    break;
                case "TYPE":
                    // A type change alters every slot's type and range, so the whole knob set is
                    // reloaded.
                    prepKnobs();
                    break;
            }
        }

        /// <summary>
        /// Saves the window state each time the form loses focus. A borderless window is recorded
        /// as "Fullscreen" rather than as its WindowState.
        /// </summary>
        private void frmEFX_Deactivate(object sender, EventArgs e)
        {
            thisWin.WindowState = FormBorderStyle == FormBorderStyle.None ? "Fullscreen" : WindowState.ToString();
            thisWin.Page = 0;
            Properties.Settings.Default.windowEFX = WindowStatic.Store(thisWin);
            Properties.Settings.Default.Save();
        }

        private void frmEFX_LocationChanged(object sender, EventArgs e)
        {
            if (!thisWin.Ready) return;

            // As with the size, only a normal, sizable window's position is stored.
            if ((WindowState == FormWindowState.Normal) && (FormBorderStyle == FormBorderStyle.Sizable))
                thisWin.WindowPos = Location;
        }

        #endregion

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the fader and the four panels. The fader's starting range of -540 to 0 is
        /// replaced once a knob is selected. The Load, Resize, LocationChanged, Deactivate and
        /// FormClosed handlers are also hooked up here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEFX));
            this.paramFader = new AirControls.DordeTec();
            this.panelParam3 = new AirControls.AirPanel();
            this.panelParam2 = new AirControls.AirPanel();
            this.panelParam1 = new AirControls.AirPanel();
            this.panelParam0 = new AirControls.AirPanel();
            this.SuspendLayout();
            // 
            // paramFader
            // 
            this.paramFader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.paramFader.Channel = 0;
            this.paramFader.FaderColor = "Blue";
            this.paramFader.FaderStyle = AirControls.Values.faderTypes.Solid_Fader;
            this.paramFader.FaderTails = false;
            this.paramFader.FineMode = false;
            this.paramFader.Horizontal = true;
            this.paramFader.IsActive = false;
            this.paramFader.KnobColor = "White";
            this.paramFader.LabelType = "none";
            this.paramFader.Location = new System.Drawing.Point(28, 232);
            this.paramFader.Maximum = 0;
            this.paramFader.MeterLevel = ((byte)(0));
            this.paramFader.MeterType = "side";
            this.paramFader.Minimum = -540;
            this.paramFader.Name = "paramFader";
            this.paramFader.ShowKnob = false;
            this.paramFader.ShowMeter = false;
            this.paramFader.Size = new System.Drawing.Size(237, 31);
            this.paramFader.Steps = 1;
            this.paramFader.TabIndex = 203;
            this.paramFader.TickType = "fader";
            this.paramFader.Value = 0;
            this.paramFader.ValueDB = 0M;
            this.paramFader.ValueType = "none";
            this.paramFader.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.paramFader_FaderChanged);
            // 
            // panelParam3
            // 
            this.panelParam3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panelParam3.BorderColor = System.Drawing.Color.Black;
            this.panelParam3.BorderSize = 1F;
            this.panelParam3.EQColor = System.Drawing.Color.Lime;
            this.panelParam3.Location = new System.Drawing.Point(28, 183);
            this.panelParam3.Name = "panelParam3";
            this.panelParam3.Padding = new System.Windows.Forms.Padding(4);
            this.panelParam3.PanelType = AirControls.Values.panelTypes.None;
            this.panelParam3.Size = new System.Drawing.Size(237, 43);
            this.panelParam3.TabIndex = 202;
            // 
            // panelParam2
            // 
            this.panelParam2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panelParam2.BorderColor = System.Drawing.Color.Black;
            this.panelParam2.BorderSize = 1F;
            this.panelParam2.EQColor = System.Drawing.Color.Lime;
            this.panelParam2.Location = new System.Drawing.Point(28, 134);
            this.panelParam2.Name = "panelParam2";
            this.panelParam2.Padding = new System.Windows.Forms.Padding(4);
            this.panelParam2.PanelType = AirControls.Values.panelTypes.None;
            this.panelParam2.Size = new System.Drawing.Size(237, 43);
            this.panelParam2.TabIndex = 202;
            // 
            // panelParam1
            // 
            this.panelParam1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panelParam1.BorderColor = System.Drawing.Color.Black;
            this.panelParam1.BorderSize = 1F;
            this.panelParam1.EQColor = System.Drawing.Color.Lime;
            this.panelParam1.Location = new System.Drawing.Point(28, 85);
            this.panelParam1.Name = "panelParam1";
            this.panelParam1.Padding = new System.Windows.Forms.Padding(4);
            this.panelParam1.PanelType = AirControls.Values.panelTypes.None;
            this.panelParam1.Size = new System.Drawing.Size(237, 43);
            this.panelParam1.TabIndex = 202;
            // 
            // panelParam0
            // 
            this.panelParam0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panelParam0.BorderColor = System.Drawing.Color.Black;
            this.panelParam0.BorderSize = 1F;
            this.panelParam0.EQColor = System.Drawing.Color.Lime;
            this.panelParam0.Location = new System.Drawing.Point(28, 36);
            this.panelParam0.Name = "panelParam0";
            this.panelParam0.Padding = new System.Windows.Forms.Padding(4);
            this.panelParam0.PanelType = AirControls.Values.panelTypes.None;
            this.panelParam0.Size = new System.Drawing.Size(237, 43);
            this.panelParam0.TabIndex = 201;
            // 
            // frmEFX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.paramFader);
            this.Controls.Add(this.panelParam3);
            this.Controls.Add(this.panelParam2);
            this.Controls.Add(this.panelParam1);
            this.Controls.Add(this.panelParam0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEFX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Effects";
            this.Deactivate += new System.EventHandler(this.frmEFX_Deactivate);
            this.Load += new System.EventHandler(this.frmEFX_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEFX_FormClosed);
            this.Resize += new System.EventHandler(this.frmEFX_Resize);
            this.LocationChanged += new System.EventHandler(this.frmEFX_LocationChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
