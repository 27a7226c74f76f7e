using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AirControls;

namespace DordeTec
{
    public partial class frmChannel : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChannel));
            this.lblHeader = new System.Windows.Forms.Label();
            this.panelTopMenu = new System.Windows.Forms.Panel();
            this.btnJump = new AirControls.AirButton();
            this.btnOptions = new AirControls.AirButton();
            this.btnFine = new AirControls.AirButton();
            this.btnPrev = new AirControls.AirButton();
            this.btnClose = new AirControls.AirButton();
            this.btnNext = new AirControls.AirButton();
            this.airPanel7 = new AirControls.AirPanel();
            this.lblEq4 = new System.Windows.Forms.Label();
            this.eq1Q = new AirControls.AirKnob();
            this.lblEq3 = new System.Windows.Forms.Label();
            this.eq2Q = new AirControls.AirKnob();
            this.eq3Q = new AirControls.AirKnob();
            this.lblEq2 = new System.Windows.Forms.Label();
            this.eq4Q = new AirControls.AirKnob();
            this.eq1F = new AirControls.AirKnob();
            this.eq2F = new AirControls.AirKnob();
            this.lblEq1 = new System.Windows.Forms.Label();
            this.eq3F = new AirControls.AirKnob();
            this.eq4F = new AirControls.AirKnob();
            this.airPanel5 = new AirControls.AirPanel();
            this.btnDirectOut = new AirControls.AirButton();
            this.btnInsertOn = new AirControls.AirButton();
            this.btnSafe = new AirControls.AirButton();
            this.tabSection = new CTabControl();
            this.tabDyn = new System.Windows.Forms.TabPage();
            this.panelDCA = new AirControls.AirPanel();
            this.lblDCA = new System.Windows.Forms.Label();
            this.btnDCAAssign0 = new AirControls.AirButton();
            this.btnDCAAssign1 = new AirControls.AirButton();
            this.btnDCAAssign2 = new AirControls.AirButton();
            this.btnDCAAssign3 = new AirControls.AirButton();
            this.btnDCAAssign4 = new AirControls.AirButton();
            this.btnDCAAssign5 = new AirControls.AirButton();
            this.btnDCAAssign6 = new AirControls.AirButton();
            this.btnDCAAssign7 = new AirControls.AirButton();
            this.panelHA = new AirControls.AirPanel();
            this.knobHA = new AirControls.AirKnob();
            this.chanPhantom = new AirControls.AirButton();
            this.chanPhase = new AirControls.AirButton();
            this.panelDyn1 = new AirControls.AirPanel();
            this.meterDyn1Gain = new AirControls.AirMeter();
            this.meterDyn1In = new AirControls.AirMeter();
            this.btnDyn1Type = new AirControls.AirButton();
            this.btnDyn1On = new AirControls.AirButton();
            this.dyn10 = new AirControls.AirKnob();
            this.dyn11 = new AirControls.AirKnob();
            this.dyn12 = new AirControls.AirKnob();
            this.dyn13 = new AirControls.AirKnob();
            this.dyn14 = new AirControls.AirKnob();
            this.dyn15 = new AirControls.AirKnob();
            this.panelMutes = new AirControls.AirPanel();
            this.lblMuteGroups = new System.Windows.Forms.Label();
            this.btnMuteAssign0 = new AirControls.AirButton();
            this.btnMuteAssign1 = new AirControls.AirButton();
            this.btnMuteAssign2 = new AirControls.AirButton();
            this.btnMuteAssign3 = new AirControls.AirButton();
            this.btnMuteAssign4 = new AirControls.AirButton();
            this.btnMuteAssign5 = new AirControls.AirButton();
            this.btnMuteAssign6 = new AirControls.AirButton();
            this.btnMuteAssign7 = new AirControls.AirButton();
            this.panelDyn0 = new AirControls.AirPanel();
            this.meterDyn0Gain = new AirControls.AirMeter();
            this.meterDyn0In = new AirControls.AirMeter();
            this.btnDyn0Type = new AirControls.AirButton();
            this.btnDyn0On = new AirControls.AirButton();
            this.dyn00 = new AirControls.AirKnob();
            this.dyn01 = new AirControls.AirKnob();
            this.dyn02 = new AirControls.AirKnob();
            this.dyn03 = new AirControls.AirKnob();
            this.dyn04 = new AirControls.AirKnob();
            this.dyn05 = new AirControls.AirKnob();
            this.chanMute = new AirControls.AirButton();
            this.dordeTec1 = new AirControls.DordeTec();
            this.panelPAN = new AirControls.AirPanel();
            this.chanPan = new AirControls.AirKnob();
            this.lblParam = new System.Windows.Forms.Label();
            this.btnToMonoOn = new AirControls.AirButton();
            this.btnToStereoOn = new AirControls.AirButton();
            this.chanPanMode = new AirControls.AirButton();
            this.chanLCRLevel = new AirControls.AirKnob();
            this.airMeterPre = new AirControls.AirMeter();
            this.airMeterPost = new AirControls.AirMeter();
            this.chanFader = new AirControls.DordeTec();
            this.tabEQ = new System.Windows.Forms.TabPage();
            this.eqAtt = new AirControls.AirKnob();
            this.btnPaste = new AirControls.AirButton();
            this.btnCopy = new AirControls.AirButton();
            this.btnEQOn = new AirControls.AirButton();
            this.btnFlat = new AirControls.AirButton();
            this.eqHPFFreq = new AirControls.AirKnob();
            this.lblGain = new System.Windows.Forms.Label();
            this.btnHPFOn = new AirControls.AirButton();
            this.lblFreq = new System.Windows.Forms.Label();
            this.eq1G = new AirControls.AirKnob();
            this.eq4G = new AirControls.AirKnob();
            this.lblQ = new System.Windows.Forms.Label();
            this.eq4LPF = new AirControls.AirKnob();
            this.faderGain = new AirControls.DordeTec();
            this.eq2G = new AirControls.AirKnob();
            this.faderFreq = new AirControls.DordeTec();
            this.eq3G = new AirControls.AirKnob();
            this.faderQ = new AirControls.DordeTec();
            this.picEQ = new AirControls.AirPanel();
            this.btnLowEQType = new AirControls.AirButton();
            this.btnHiEQType = new AirControls.AirButton();
            this.tabSends = new System.Windows.Forms.TabPage();
            this.btnPage2 = new AirControls.AirButton();
            this.btnSendOn07 = new AirControls.AirButton();
            this.btnSendPre07 = new AirControls.AirButton();
            this.btnSendOn06 = new AirControls.AirButton();
            this.btnSendPre06 = new AirControls.AirButton();
            this.btnSendOn05 = new AirControls.AirButton();
            this.btnSendPre05 = new AirControls.AirButton();
            this.btnSendOn04 = new AirControls.AirButton();
            this.btnSendPre04 = new AirControls.AirButton();
            this.btnSendOn03 = new AirControls.AirButton();
            this.btnSendPre03 = new AirControls.AirButton();
            this.btnSendOn02 = new AirControls.AirButton();
            this.btnSendPre02 = new AirControls.AirButton();
            this.btnSendOn01 = new AirControls.AirButton();
            this.btnSendPre01 = new AirControls.AirButton();
            this.btnSendOn00 = new AirControls.AirButton();
            this.btnSendPre00 = new AirControls.AirButton();
            this.lblChan00 = new System.Windows.Forms.Label();
            this.btnPage1 = new AirControls.AirButton();
            this.btnPage0 = new AirControls.AirButton();
            this.lblChan07 = new System.Windows.Forms.Label();
            this.lblChan06 = new System.Windows.Forms.Label();
            this.lblChan05 = new System.Windows.Forms.Label();
            this.lblChan01 = new System.Windows.Forms.Label();
            this.lblChan04 = new System.Windows.Forms.Label();
            this.lblChan02 = new System.Windows.Forms.Label();
            this.lblChan03 = new System.Windows.Forms.Label();
            this.fader0 = new AirControls.DordeTec();
            this.fader1 = new AirControls.DordeTec();
            this.fader2 = new AirControls.DordeTec();
            this.fader3 = new AirControls.DordeTec();
            this.fader4 = new AirControls.DordeTec();
            this.fader5 = new AirControls.DordeTec();
            this.fader6 = new AirControls.DordeTec();
            this.fader7 = new AirControls.DordeTec();
            this.panelTopMenu.SuspendLayout();
            this.airPanel7.SuspendLayout();
            this.airPanel5.SuspendLayout();
            this.tabSection.SuspendLayout();
            this.tabDyn.SuspendLayout();
            this.panelDCA.SuspendLayout();
            this.panelHA.SuspendLayout();
            this.panelDyn1.SuspendLayout();
            this.panelMutes.SuspendLayout();
            this.panelDyn0.SuspendLayout();
            this.panelPAN.SuspendLayout();
            this.tabEQ.SuspendLayout();
            this.tabSends.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(3, 6);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(236, 52);
            this.lblHeader.TabIndex = 106;
            this.lblHeader.Text = "Ch 1 - Kick";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHeader.Click += new System.EventHandler(this.lblHeader_Click);
            this.lblHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblHeader_MouseDown);
            this.lblHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblHeader_MouseUp);
            this.lblHoldTimer = new System.Windows.Forms.Timer();
            this.lblHoldTimer.Tick += new System.EventHandler(this.lblHoldTimer_Tick);
            // 
            // panelTopMenu
            // 
            this.panelTopMenu.Controls.Add(this.btnJump);
            this.panelTopMenu.Controls.Add(this.btnOptions);
            this.panelTopMenu.Controls.Add(this.lblHeader);
            this.panelTopMenu.Controls.Add(this.btnFine);
            this.panelTopMenu.Controls.Add(this.btnPrev);
            this.panelTopMenu.Controls.Add(this.btnClose);
            this.panelTopMenu.Controls.Add(this.btnNext);
            this.panelTopMenu.Location = new System.Drawing.Point(229, 1);
            this.panelTopMenu.Name = "panelTopMenu";
            this.panelTopMenu.Size = new System.Drawing.Size(571, 63);
            this.panelTopMenu.TabIndex = 115;
            // 
            // btnJump
            // 
            this.btnJump.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJump.BackText = "";
            this.btnJump.BorderColor = System.Drawing.Color.Black;
            this.btnJump.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJump.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJump.LEDColor = System.Drawing.Color.Gray;
            this.btnJump.Location = new System.Drawing.Point(305, 1);
            this.btnJump.Name = "btnJump";
            this.btnJump.ParentColor = System.Drawing.Color.Gray;
            this.btnJump.Size = new System.Drawing.Size(33, 60);
            this.btnJump.TabIndex = 113;
            this.btnJump.Text = "Jump";
            this.btnJump.UseVisualStyleBackColor = false;
            this.btnJump.Click += new System.EventHandler(this.btnJump_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOptions.BackText = "";
            this.btnOptions.BorderColor = System.Drawing.Color.Black;
            this.btnOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOptions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOptions.LEDColor = System.Drawing.Color.Gray;
            this.btnOptions.Location = new System.Drawing.Point(387, 1);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnOptions.Size = new System.Drawing.Size(33, 60);
            this.btnOptions.TabIndex = 112;
            this.btnOptions.Text = "Option";
            this.btnOptions.UseVisualStyleBackColor = false;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnFine
            // 
            this.btnFine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFine.BackText = "";
            this.btnFine.BorderColor = System.Drawing.Color.Black;
            this.btnFine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFine.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFine.LEDColor = System.Drawing.Color.Gray;
            this.btnFine.Location = new System.Drawing.Point(426, 1);
            this.btnFine.Name = "btnFine";
            this.btnFine.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnFine.Size = new System.Drawing.Size(66, 60);
            this.btnFine.TabIndex = 111;
            this.btnFine.Text = "Fine\nMode";
            this.btnFine.UseVisualStyleBackColor = false;
            this.btnFine.Click += new System.EventHandler(this.btnFine_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrev.BackText = "";
            this.btnPrev.BorderColor = System.Drawing.Color.Black;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrev.LEDColor = System.Drawing.Color.Gray;
            this.btnPrev.Location = new System.Drawing.Point(245, 1);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnPrev.Size = new System.Drawing.Size(53, 60);
            this.btnPrev.TabIndex = 110;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.BackText = "";
            this.btnClose.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.LEDColor = System.Drawing.Color.Gray;
            this.btnClose.Location = new System.Drawing.Point(498, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnClose.Size = new System.Drawing.Size(66, 60);
            this.btnClose.TabIndex = 87;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNext.BackText = "";
            this.btnNext.BorderColor = System.Drawing.Color.Black;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.LEDColor = System.Drawing.Color.Gray;
            this.btnNext.Location = new System.Drawing.Point(341, 1);
            this.btnNext.Name = "btnNext";
            this.btnNext.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnNext.Size = new System.Drawing.Size(46, 60);
            this.btnNext.TabIndex = 109;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // airPanel7
            // 
            this.airPanel7.BorderColor = System.Drawing.Color.Black;
            this.airPanel7.BorderSize = 1F;
            this.airPanel7.Controls.Add(this.lblEq4);
            this.airPanel7.Controls.Add(this.eq1Q);
            this.airPanel7.Controls.Add(this.lblEq3);
            this.airPanel7.Controls.Add(this.eq2Q);
            this.airPanel7.Controls.Add(this.eq3Q);
            this.airPanel7.Controls.Add(this.lblEq2);
            this.airPanel7.Controls.Add(this.eq4Q);
            this.airPanel7.Controls.Add(this.eq1F);
            this.airPanel7.Controls.Add(this.eq2F);
            this.airPanel7.Controls.Add(this.lblEq1);
            this.airPanel7.Controls.Add(this.eq3F);
            this.airPanel7.Controls.Add(this.eq4F);
            this.airPanel7.EQColor = System.Drawing.Color.Lime;
            this.airPanel7.Location = new System.Drawing.Point(543, 613);
            this.airPanel7.Name = "airPanel7";
            this.airPanel7.Padding = new System.Windows.Forms.Padding(18, 4, 18, 4);
            this.airPanel7.PanelType = AirControls.Values.panelTypes.Basic;
            this.airPanel7.Size = new System.Drawing.Size(199, 306);
            this.airPanel7.TabIndex = 51;
            this.airPanel7.Visible = false;
            // 
            // lblEq4
            // 
            this.lblEq4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEq4.Location = new System.Drawing.Point(4, 26);
            this.lblEq4.Name = "lblEq4";
            this.lblEq4.Size = new System.Drawing.Size(32, 23);
            this.lblEq4.TabIndex = 129;
            this.lblEq4.Tag = "High";
            this.lblEq4.Text = "Hi";
            this.lblEq4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEq4.Click += new System.EventHandler(this.lblEq_Click);
            // 
            // eq1Q
            // 
            this.eq1Q.Active = false;
            this.eq1Q.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq1Q.Channel = 0;
            this.eq1Q.KnobLabel = "";
            this.eq1Q.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eq1Q.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq1Q.Location = new System.Drawing.Point(36, 223);
            this.eq1Q.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.eq1Q.Maximum = 40;
            this.eq1Q.Minimum = 0;
            this.eq1Q.Name = "eq1Q";
            this.eq1Q.Size = new System.Drawing.Size(51, 56);
            this.eq1Q.Steps = 1;
            this.eq1Q.TabIndex = 36;
            this.eq1Q.Tag = "Low";
            this.eq1Q.Value = 40;
            this.eq1Q.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.eq1Q.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq1Q.ValueList")));
            this.eq1Q.ValueType = "q";
            this.eq1Q.Click += new System.EventHandler(this.eq_Click);
            // 
            // lblEq3
            // 
            this.lblEq3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEq3.Location = new System.Drawing.Point(5, 130);
            this.lblEq3.Name = "lblEq3";
            this.lblEq3.Size = new System.Drawing.Size(32, 23);
            this.lblEq3.TabIndex = 128;
            this.lblEq3.Tag = "HiMid";
            this.lblEq3.Text = "H-M";
            this.lblEq3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEq3.Click += new System.EventHandler(this.lblEq_Click);
            // 
            // eq2Q
            // 
            this.eq2Q.Active = false;
            this.eq2Q.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq2Q.Channel = 0;
            this.eq2Q.KnobLabel = "";
            this.eq2Q.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eq2Q.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq2Q.Location = new System.Drawing.Point(36, 173);
            this.eq2Q.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.eq2Q.Maximum = 40;
            this.eq2Q.Minimum = 0;
            this.eq2Q.Name = "eq2Q";
            this.eq2Q.Size = new System.Drawing.Size(51, 56);
            this.eq2Q.Steps = 1;
            this.eq2Q.TabIndex = 37;
            this.eq2Q.Tag = "LowMid";
            this.eq2Q.Value = 40;
            this.eq2Q.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.eq2Q.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq2Q.ValueList")));
            this.eq2Q.ValueType = "q";
            this.eq2Q.Click += new System.EventHandler(this.eq_Click);
            // 
            // eq3Q
            // 
            this.eq3Q.Active = false;
            this.eq3Q.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq3Q.Channel = 0;
            this.eq3Q.KnobLabel = "";
            this.eq3Q.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eq3Q.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq3Q.Location = new System.Drawing.Point(36, 123);
            this.eq3Q.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.eq3Q.Maximum = 40;
            this.eq3Q.Minimum = 0;
            this.eq3Q.Name = "eq3Q";
            this.eq3Q.Size = new System.Drawing.Size(51, 56);
            this.eq3Q.Steps = 1;
            this.eq3Q.TabIndex = 38;
            this.eq3Q.Tag = "HiMid";
            this.eq3Q.Value = 40;
            this.eq3Q.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.eq3Q.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq3Q.ValueList")));
            this.eq3Q.ValueType = "q";
            this.eq3Q.Click += new System.EventHandler(this.eq_Click);
            // 
            // lblEq2
            // 
            this.lblEq2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEq2.Location = new System.Drawing.Point(5, 180);
            this.lblEq2.Name = "lblEq2";
            this.lblEq2.Size = new System.Drawing.Size(32, 23);
            this.lblEq2.TabIndex = 127;
            this.lblEq2.Tag = "LowMid";
            this.lblEq2.Text = "L-M";
            this.lblEq2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEq2.Click += new System.EventHandler(this.lblEq_Click);
            // 
            // eq4Q
            // 
            this.eq4Q.Active = false;
            this.eq4Q.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq4Q.Channel = 0;
            this.eq4Q.KnobLabel = "";
            this.eq4Q.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eq4Q.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq4Q.Location = new System.Drawing.Point(36, 16);
            this.eq4Q.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.eq4Q.Maximum = 40;
            this.eq4Q.Minimum = 0;
            this.eq4Q.Name = "eq4Q";
            this.eq4Q.Size = new System.Drawing.Size(51, 56);
            this.eq4Q.Steps = 1;
            this.eq4Q.TabIndex = 39;
            this.eq4Q.Tag = "High";
            this.eq4Q.Value = 40;
            this.eq4Q.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.eq4Q.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq4Q.ValueList")));
            this.eq4Q.ValueType = "q";
            this.eq4Q.Click += new System.EventHandler(this.eq_Click);
            // 
            // eq1F
            // 
            this.eq1F.Active = false;
            this.eq1F.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq1F.Channel = 0;
            this.eq1F.KnobLabel = "";
            this.eq1F.KnobStyle = AirControls.Values.knobStyles.Light;
            this.eq1F.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq1F.Location = new System.Drawing.Point(87, 223);
            this.eq1F.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.eq1F.Maximum = 124;
            this.eq1F.Minimum = 4;
            this.eq1F.Name = "eq1F";
            this.eq1F.Size = new System.Drawing.Size(51, 56);
            this.eq1F.Steps = 1;
            this.eq1F.TabIndex = 40;
            this.eq1F.Tag = "Low";
            this.eq1F.Value = 124;
            this.eq1F.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.eq1F.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq1F.ValueList")));
            this.eq1F.ValueType = "freq";
            this.eq1F.Click += new System.EventHandler(this.eq_Click);
            // 
            // eq2F
            // 
            this.eq2F.Active = false;
            this.eq2F.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq2F.Channel = 0;
            this.eq2F.KnobLabel = "";
            this.eq2F.KnobStyle = AirControls.Values.knobStyles.Light;
            this.eq2F.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq2F.Location = new System.Drawing.Point(87, 173);
            this.eq2F.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.eq2F.Maximum = 124;
            this.eq2F.Minimum = 4;
            this.eq2F.Name = "eq2F";
            this.eq2F.Size = new System.Drawing.Size(51, 56);
            this.eq2F.Steps = 1;
            this.eq2F.TabIndex = 41;
            this.eq2F.Tag = "LowMid";
            this.eq2F.Value = 124;
            this.eq2F.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.eq2F.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq2F.ValueList")));
            this.eq2F.ValueType = "freq";
            this.eq2F.Click += new System.EventHandler(this.eq_Click);
            // 
            // lblEq1
            // 
            this.lblEq1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEq1.Location = new System.Drawing.Point(5, 230);
            this.lblEq1.Name = "lblEq1";
            this.lblEq1.Size = new System.Drawing.Size(32, 23);
            this.lblEq1.TabIndex = 126;
            this.lblEq1.Tag = "Low";
            this.lblEq1.Text = "Lo";
            this.lblEq1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEq1.Click += new System.EventHandler(this.lblEq_Click);
            // 
            // eq3F
            // 
            this.eq3F.Active = false;
            this.eq3F.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq3F.Channel = 0;
            this.eq3F.KnobLabel = "";
            this.eq3F.KnobStyle = AirControls.Values.knobStyles.Light;
            this.eq3F.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq3F.Location = new System.Drawing.Point(87, 123);
            this.eq3F.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.eq3F.Maximum = 124;
            this.eq3F.Minimum = 4;
            this.eq3F.Name = "eq3F";
            this.eq3F.Size = new System.Drawing.Size(51, 56);
            this.eq3F.Steps = 1;
            this.eq3F.TabIndex = 42;
            this.eq3F.Tag = "HiMid";
            this.eq3F.Value = 124;
            this.eq3F.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.eq3F.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq3F.ValueList")));
            this.eq3F.ValueType = "freq";
            this.eq3F.Click += new System.EventHandler(this.eq_Click);
            // 
            // eq4F
            // 
            this.eq4F.Active = false;
            this.eq4F.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq4F.Channel = 0;
            this.eq4F.KnobLabel = "";
            this.eq4F.KnobStyle = AirControls.Values.knobStyles.Light;
            this.eq4F.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq4F.Location = new System.Drawing.Point(93, 16);
            this.eq4F.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.eq4F.Maximum = 124;
            this.eq4F.Minimum = 4;
            this.eq4F.Name = "eq4F";
            this.eq4F.Size = new System.Drawing.Size(51, 56);
            this.eq4F.Steps = 1;
            this.eq4F.TabIndex = 43;
            this.eq4F.Tag = "High";
            this.eq4F.Value = 124;
            this.eq4F.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.eq4F.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq4F.ValueList")));
            this.eq4F.ValueType = "freq";
            this.eq4F.Click += new System.EventHandler(this.eq_Click);
            // 
            // airPanel5
            // 
            this.airPanel5.BorderColor = System.Drawing.Color.Black;
            this.airPanel5.BorderSize = 1F;
            this.airPanel5.Controls.Add(this.btnDirectOut);
            this.airPanel5.Controls.Add(this.btnInsertOn);
            this.airPanel5.Controls.Add(this.btnSafe);
            this.airPanel5.EQColor = System.Drawing.Color.Lime;
            this.airPanel5.Location = new System.Drawing.Point(229, 613);
            this.airPanel5.Name = "airPanel5";
            this.airPanel5.Padding = new System.Windows.Forms.Padding(18, 4, 18, 4);
            this.airPanel5.PanelType = AirControls.Values.panelTypes.Basic;
            this.airPanel5.Size = new System.Drawing.Size(292, 103);
            this.airPanel5.TabIndex = 112;
            this.airPanel5.Visible = false;
            // 
            // btnDirectOut
            // 
            this.btnDirectOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDirectOut.BackText = "";
            this.btnDirectOut.BorderColor = System.Drawing.Color.Black;
            this.btnDirectOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDirectOut.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDirectOut.LEDColor = System.Drawing.Color.Gray;
            this.btnDirectOut.Location = new System.Drawing.Point(7, 20);
            this.btnDirectOut.Name = "btnDirectOut";
            this.btnDirectOut.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnDirectOut.Size = new System.Drawing.Size(70, 64);
            this.btnDirectOut.TabIndex = 99;
            this.btnDirectOut.Tag = "1";
            this.btnDirectOut.Text = "Direct\nOut";
            this.btnDirectOut.UseVisualStyleBackColor = false;
            this.btnDirectOut.Click += new System.EventHandler(this.btnDirectOut_Click);
            // 
            // btnInsertOn
            // 
            this.btnInsertOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInsertOn.BackText = "";
            this.btnInsertOn.BorderColor = System.Drawing.Color.Black;
            this.btnInsertOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsertOn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInsertOn.LEDColor = System.Drawing.Color.Gray;
            this.btnInsertOn.Location = new System.Drawing.Point(83, 20);
            this.btnInsertOn.Name = "btnInsertOn";
            this.btnInsertOn.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnInsertOn.Size = new System.Drawing.Size(70, 64);
            this.btnInsertOn.TabIndex = 98;
            this.btnInsertOn.Tag = "1";
            this.btnInsertOn.Text = "Insert\nOn";
            this.btnInsertOn.UseVisualStyleBackColor = false;
            this.btnInsertOn.Click += new System.EventHandler(this.btnInsertOn_Click);
            // 
            // btnSafe
            // 
            this.btnSafe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSafe.BackText = "";
            this.btnSafe.BorderColor = System.Drawing.Color.Black;
            this.btnSafe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSafe.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSafe.LEDColor = System.Drawing.Color.Gray;
            this.btnSafe.Location = new System.Drawing.Point(201, 20);
            this.btnSafe.Name = "btnSafe";
            this.btnSafe.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSafe.Size = new System.Drawing.Size(70, 64);
            this.btnSafe.TabIndex = 100;
            this.btnSafe.Tag = "1";
            this.btnSafe.Text = "Safe";
            this.btnSafe.UseVisualStyleBackColor = false;
            this.btnSafe.Visible = false;
            // 
            // tabSection
            // 
            this.tabSection.Controls.Add(this.tabDyn);
            this.tabSection.Controls.Add(this.tabEQ);
            this.tabSection.Controls.Add(this.tabSends);
            this.tabSection.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabSection.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.tabSection.ItemSize = new System.Drawing.Size(70, 55);
            this.tabSection.Location = new System.Drawing.Point(0, 0);
            this.tabSection.Multiline = true;
            this.tabSection.Name = "tabSection";
            this.tabSection.SelectedIndex = 0;
            this.tabSection.Size = new System.Drawing.Size(965, 600);
            this.tabSection.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabSection.TabIndex = 89;
            // 
            // tabDyn
            // 
            this.tabDyn.Controls.Add(this.panelDCA);
            this.tabDyn.Controls.Add(this.panelHA);
            this.tabDyn.Controls.Add(this.panelDyn1);
            this.tabDyn.Controls.Add(this.panelMutes);
            this.tabDyn.Controls.Add(this.panelDyn0);
            this.tabDyn.Controls.Add(this.chanMute);
            this.tabDyn.Controls.Add(this.dordeTec1);
            this.tabDyn.Controls.Add(this.panelPAN);
            this.tabDyn.Controls.Add(this.airMeterPre);
            this.tabDyn.Controls.Add(this.airMeterPost);
            this.tabDyn.Controls.Add(this.chanFader);
            this.tabDyn.Location = new System.Drawing.Point(4, 59);
            this.tabDyn.Name = "tabDyn";
            this.tabDyn.Size = new System.Drawing.Size(957, 537);
            this.tabDyn.TabIndex = 2;
            this.tabDyn.Text = "Main";
            // 
            // panelDCA
            // 
            this.panelDCA.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.panelDCA.BorderSize = 3F;
            this.panelDCA.Controls.Add(this.lblDCA);
            this.panelDCA.Controls.Add(this.btnDCAAssign0);
            this.panelDCA.Controls.Add(this.btnDCAAssign1);
            this.panelDCA.Controls.Add(this.btnDCAAssign2);
            this.panelDCA.Controls.Add(this.btnDCAAssign3);
            this.panelDCA.Controls.Add(this.btnDCAAssign4);
            this.panelDCA.Controls.Add(this.btnDCAAssign5);
            this.panelDCA.Controls.Add(this.btnDCAAssign6);
            this.panelDCA.Controls.Add(this.btnDCAAssign7);
            this.panelDCA.EQColor = System.Drawing.Color.Lime;
            this.panelDCA.Location = new System.Drawing.Point(440, 302);
            this.panelDCA.Name = "panelDCA";
            this.panelDCA.Padding = new System.Windows.Forms.Padding(18, 4, 18, 4);
            this.panelDCA.PanelType = AirControls.Values.panelTypes.DCA;
            this.panelDCA.Size = new System.Drawing.Size(219, 158);
            this.panelDCA.TabIndex = 117;
            // 
            // lblDCA
            // 
            this.lblDCA.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDCA.Location = new System.Drawing.Point(86, 3);
            this.lblDCA.Name = "lblDCA";
            this.lblDCA.Size = new System.Drawing.Size(136, 23);
            this.lblDCA.TabIndex = 101;
            this.lblDCA.Text = "DCAs";
            this.lblDCA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDCAAssign0
            // 
            this.btnDCAAssign0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDCAAssign0.BackText = "";
            this.btnDCAAssign0.BorderColor = System.Drawing.Color.Black;
            this.btnDCAAssign0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDCAAssign0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDCAAssign0.LEDColor = System.Drawing.Color.Gray;
            this.btnDCAAssign0.Location = new System.Drawing.Point(3, 26);
            this.btnDCAAssign0.Name = "btnDCAAssign0";
            this.btnDCAAssign0.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(0)))));
            this.btnDCAAssign0.Size = new System.Drawing.Size(50, 55);
            this.btnDCAAssign0.TabIndex = 102;
            this.btnDCAAssign0.Tag = "0";
            this.btnDCAAssign0.Text = "1";
            this.btnDCAAssign0.UseVisualStyleBackColor = false;
            this.btnDCAAssign0.Click += new System.EventHandler(this.btnDCAAssign_Click);
            // 
            // btnDCAAssign1
            // 
            this.btnDCAAssign1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDCAAssign1.BackText = "";
            this.btnDCAAssign1.BorderColor = System.Drawing.Color.Black;
            this.btnDCAAssign1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDCAAssign1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDCAAssign1.LEDColor = System.Drawing.Color.Gray;
            this.btnDCAAssign1.Location = new System.Drawing.Point(59, 26);
            this.btnDCAAssign1.Name = "btnDCAAssign1";
            this.btnDCAAssign1.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(0)))));
            this.btnDCAAssign1.Size = new System.Drawing.Size(50, 55);
            this.btnDCAAssign1.TabIndex = 103;
            this.btnDCAAssign1.Tag = "1";
            this.btnDCAAssign1.Text = "2";
            this.btnDCAAssign1.UseVisualStyleBackColor = false;
            this.btnDCAAssign1.Click += new System.EventHandler(this.btnDCAAssign_Click);
            // 
            // btnDCAAssign2
            // 
            this.btnDCAAssign2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDCAAssign2.BackText = "";
            this.btnDCAAssign2.BorderColor = System.Drawing.Color.Black;
            this.btnDCAAssign2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDCAAssign2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDCAAssign2.LEDColor = System.Drawing.Color.Gray;
            this.btnDCAAssign2.Location = new System.Drawing.Point(115, 26);
            this.btnDCAAssign2.Name = "btnDCAAssign2";
            this.btnDCAAssign2.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(0)))));
            this.btnDCAAssign2.Size = new System.Drawing.Size(50, 55);
            this.btnDCAAssign2.TabIndex = 104;
            this.btnDCAAssign2.Tag = "2";
            this.btnDCAAssign2.Text = "3";
            this.btnDCAAssign2.UseVisualStyleBackColor = false;
            this.btnDCAAssign2.Click += new System.EventHandler(this.btnDCAAssign_Click);
            // 
            // btnDCAAssign3
            // 
            this.btnDCAAssign3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDCAAssign3.BackText = "";
            this.btnDCAAssign3.BorderColor = System.Drawing.Color.Black;
            this.btnDCAAssign3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDCAAssign3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDCAAssign3.LEDColor = System.Drawing.Color.Gray;
            this.btnDCAAssign3.Location = new System.Drawing.Point(171, 26);
            this.btnDCAAssign3.Name = "btnDCAAssign3";
            this.btnDCAAssign3.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(0)))));
            this.btnDCAAssign3.Size = new System.Drawing.Size(50, 55);
            this.btnDCAAssign3.TabIndex = 105;
            this.btnDCAAssign3.Tag = "3";
            this.btnDCAAssign3.Text = "4";
            this.btnDCAAssign3.UseVisualStyleBackColor = false;
            this.btnDCAAssign3.Click += new System.EventHandler(this.btnDCAAssign_Click);
            // 
            // btnDCAAssign4
            // 
            this.btnDCAAssign4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDCAAssign4.BackText = "";
            this.btnDCAAssign4.BorderColor = System.Drawing.Color.Black;
            this.btnDCAAssign4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDCAAssign4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDCAAssign4.LEDColor = System.Drawing.Color.Gray;
            this.btnDCAAssign4.Location = new System.Drawing.Point(3, 87);
            this.btnDCAAssign4.Name = "btnDCAAssign4";
            this.btnDCAAssign4.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(0)))));
            this.btnDCAAssign4.Size = new System.Drawing.Size(50, 55);
            this.btnDCAAssign4.TabIndex = 106;
            this.btnDCAAssign4.Tag = "4";
            this.btnDCAAssign4.Text = "5";
            this.btnDCAAssign4.UseVisualStyleBackColor = false;
            this.btnDCAAssign4.Click += new System.EventHandler(this.btnDCAAssign_Click);
            // 
            // btnDCAAssign5
            // 
            this.btnDCAAssign5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDCAAssign5.BackText = "";
            this.btnDCAAssign5.BorderColor = System.Drawing.Color.Black;
            this.btnDCAAssign5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDCAAssign5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDCAAssign5.LEDColor = System.Drawing.Color.Gray;
            this.btnDCAAssign5.Location = new System.Drawing.Point(59, 87);
            this.btnDCAAssign5.Name = "btnDCAAssign5";
            this.btnDCAAssign5.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(0)))));
            this.btnDCAAssign5.Size = new System.Drawing.Size(50, 55);
            this.btnDCAAssign5.TabIndex = 107;
            this.btnDCAAssign5.Tag = "5";
            this.btnDCAAssign5.Text = "6";
            this.btnDCAAssign5.UseVisualStyleBackColor = false;
            this.btnDCAAssign5.Click += new System.EventHandler(this.btnDCAAssign_Click);
            // 
            // btnDCAAssign6
            // 
            this.btnDCAAssign6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDCAAssign6.BackText = "";
            this.btnDCAAssign6.BorderColor = System.Drawing.Color.Black;
            this.btnDCAAssign6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDCAAssign6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDCAAssign6.LEDColor = System.Drawing.Color.Gray;
            this.btnDCAAssign6.Location = new System.Drawing.Point(115, 87);
            this.btnDCAAssign6.Name = "btnDCAAssign6";
            this.btnDCAAssign6.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(0)))));
            this.btnDCAAssign6.Size = new System.Drawing.Size(50, 55);
            this.btnDCAAssign6.TabIndex = 108;
            this.btnDCAAssign6.Tag = "6";
            this.btnDCAAssign6.Text = "7";
            this.btnDCAAssign6.UseVisualStyleBackColor = false;
            this.btnDCAAssign6.Click += new System.EventHandler(this.btnDCAAssign_Click);
            // 
            // btnDCAAssign7
            // 
            this.btnDCAAssign7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDCAAssign7.BackText = "";
            this.btnDCAAssign7.BorderColor = System.Drawing.Color.Black;
            this.btnDCAAssign7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDCAAssign7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDCAAssign7.LEDColor = System.Drawing.Color.Gray;
            this.btnDCAAssign7.Location = new System.Drawing.Point(171, 87);
            this.btnDCAAssign7.Name = "btnDCAAssign7";
            this.btnDCAAssign7.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(0)))));
            this.btnDCAAssign7.Size = new System.Drawing.Size(50, 55);
            this.btnDCAAssign7.TabIndex = 109;
            this.btnDCAAssign7.Tag = "7";
            this.btnDCAAssign7.Text = "8";
            this.btnDCAAssign7.UseVisualStyleBackColor = false;
            this.btnDCAAssign7.Click += new System.EventHandler(this.btnDCAAssign_Click);
            // 
            // panelHA
            // 
            this.panelHA.BorderColor = System.Drawing.Color.Black;
            this.panelHA.BorderSize = 1F;
            this.panelHA.Controls.Add(this.knobHA);
            this.panelHA.Controls.Add(this.chanPhantom);
            this.panelHA.Controls.Add(this.chanPhase);
            this.panelHA.EQColor = System.Drawing.Color.Lime;
            this.panelHA.Location = new System.Drawing.Point(10, 5);
            this.panelHA.Name = "panelHA";
            this.panelHA.Padding = new System.Windows.Forms.Padding(4, 18, 4, 18);
            this.panelHA.PanelType = AirControls.Values.panelTypes.Basic;
            this.panelHA.Size = new System.Drawing.Size(95, 290);
            this.panelHA.TabIndex = 113;
            // 
            // knobHA
            // 
            this.knobHA.Active = false;
            this.knobHA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.knobHA.Channel = 0;
            this.knobHA.KnobLabel = "HA";
            this.knobHA.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.knobHA.KnobType = AirControls.Values.knobTypes.Dark;
            this.knobHA.Location = new System.Drawing.Point(13, 22);
            this.knobHA.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.knobHA.Maximum = 72;
            this.knobHA.Minimum = 0;
            this.knobHA.Name = "knobHA";
            this.knobHA.Size = new System.Drawing.Size(68, 95);
            this.knobHA.Steps = 1;
            this.knobHA.TabIndex = 84;
            this.knobHA.Tag = "None";
            this.knobHA.Value = 72;
            this.knobHA.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.knobHA.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("knobHA.ValueList")));
            this.knobHA.ValueType = "ha";
            this.knobHA.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.knobHA.Click += new System.EventHandler(this.airKnob_Click);
            this.knobHA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // chanPhantom
            // 
            this.chanPhantom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chanPhantom.BackText = "";
            this.chanPhantom.BorderColor = System.Drawing.Color.Black;
            this.chanPhantom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chanPhantom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chanPhantom.LEDColor = System.Drawing.Color.Gray;
            this.chanPhantom.Location = new System.Drawing.Point(13, 135);
            this.chanPhantom.Name = "chanPhantom";
            this.chanPhantom.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.chanPhantom.Size = new System.Drawing.Size(70, 64);
            this.chanPhantom.TabIndex = 82;
            this.chanPhantom.Tag = "1";
            this.chanPhantom.Text = "+48v";
            this.chanPhantom.UseVisualStyleBackColor = false;
            this.chanPhantom.Click += new System.EventHandler(this.chanPhantom_Click);
            // 
            // chanPhase
            // 
            this.chanPhase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chanPhase.BackText = "";
            this.chanPhase.BorderColor = System.Drawing.Color.Black;
            this.chanPhase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chanPhase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chanPhase.LEDColor = System.Drawing.Color.Gray;
            this.chanPhase.Location = new System.Drawing.Point(13, 205);
            this.chanPhase.Name = "chanPhase";
            this.chanPhase.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.chanPhase.Size = new System.Drawing.Size(70, 64);
            this.chanPhase.TabIndex = 83;
            this.chanPhase.Tag = "1";
            this.chanPhase.Text = "Phase";
            this.chanPhase.UseVisualStyleBackColor = false;
            this.chanPhase.Click += new System.EventHandler(this.chanPhase_Click);
            // 
            // panelDyn1
            // 
            this.panelDyn1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelDyn1.BorderSize = 3F;
            this.panelDyn1.Controls.Add(this.meterDyn1Gain);
            this.panelDyn1.Controls.Add(this.meterDyn1In);
            this.panelDyn1.Controls.Add(this.btnDyn1Type);
            this.panelDyn1.Controls.Add(this.btnDyn1On);
            this.panelDyn1.Controls.Add(this.dyn10);
            this.panelDyn1.Controls.Add(this.dyn11);
            this.panelDyn1.Controls.Add(this.dyn12);
            this.panelDyn1.Controls.Add(this.dyn13);
            this.panelDyn1.Controls.Add(this.dyn14);
            this.panelDyn1.Controls.Add(this.dyn15);
            this.panelDyn1.EQColor = System.Drawing.Color.Lime;
            this.panelDyn1.Location = new System.Drawing.Point(110, 154);
            this.panelDyn1.Name = "panelDyn1";
            this.panelDyn1.Padding = new System.Windows.Forms.Padding(18, 4, 18, 4);
            this.panelDyn1.PanelType = AirControls.Values.panelTypes.Basic;
            this.panelDyn1.Size = new System.Drawing.Size(549, 142);
            this.panelDyn1.TabIndex = 111;
            // 
            // meterDyn1Gain
            // 
            this.meterDyn1Gain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterDyn1Gain.BarColor = System.Drawing.Color.Coral;
            this.meterDyn1Gain.BarStyle = AirControls.Values.meterStyles.Coral2Right;
            this.meterDyn1Gain.BorderColor = System.Drawing.Color.DimGray;
            this.meterDyn1Gain.Channel = 0;
            this.meterDyn1Gain.Location = new System.Drawing.Point(314, 15);
            this.meterDyn1Gain.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.meterDyn1Gain.Maximum = 76;
            this.meterDyn1Gain.Minimum = 0;
            this.meterDyn1Gain.Name = "meterDyn1Gain";
            this.meterDyn1Gain.Size = new System.Drawing.Size(216, 18);
            this.meterDyn1Gain.TabIndex = 111;
            this.meterDyn1Gain.TickMark = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.meterDyn1Gain.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.meterDyn1Gain.ValueDB = new decimal(new int[] {
            5960,
            0,
            0,
            -2147352576});
            // 
            // meterDyn1In
            // 
            this.meterDyn1In.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterDyn1In.BarColor = System.Drawing.Color.Lime;
            this.meterDyn1In.BarStyle = AirControls.Values.meterStyles.Left;
            this.meterDyn1In.BorderColor = System.Drawing.Color.DimGray;
            this.meterDyn1In.Channel = 0;
            this.meterDyn1In.Location = new System.Drawing.Point(93, 15);
            this.meterDyn1In.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.meterDyn1In.Maximum = 127;
            this.meterDyn1In.Minimum = 0;
            this.meterDyn1In.Name = "meterDyn1In";
            this.meterDyn1In.Size = new System.Drawing.Size(216, 18);
            this.meterDyn1In.TabIndex = 110;
            this.meterDyn1In.TickMark = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.meterDyn1In.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.meterDyn1In.ValueDB = new decimal(new int[] {
            7780,
            0,
            0,
            -2147352576});
            // 
            // btnDyn1Type
            // 
            this.btnDyn1Type.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDyn1Type.BackText = "";
            this.btnDyn1Type.BorderColor = System.Drawing.Color.Black;
            this.btnDyn1Type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDyn1Type.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDyn1Type.LEDColor = System.Drawing.Color.Gray;
            this.btnDyn1Type.Location = new System.Drawing.Point(20, 5);
            this.btnDyn1Type.Name = "btnDyn1Type";
            this.btnDyn1Type.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnDyn1Type.Size = new System.Drawing.Size(70, 64);
            this.btnDyn1Type.TabIndex = 84;
            this.btnDyn1Type.Tag = "1";
            this.btnDyn1Type.Text = "Comp";
            this.btnDyn1Type.UseVisualStyleBackColor = false;
            this.btnDyn1Type.Click += new System.EventHandler(this.btnDyn1Type_Click);
            // 
            // btnDyn1On
            // 
            this.btnDyn1On.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDyn1On.BackText = "";
            this.btnDyn1On.BorderColor = System.Drawing.Color.Black;
            this.btnDyn1On.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDyn1On.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDyn1On.LEDColor = System.Drawing.Color.Gray;
            this.btnDyn1On.Location = new System.Drawing.Point(20, 71);
            this.btnDyn1On.Name = "btnDyn1On";
            this.btnDyn1On.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnDyn1On.Size = new System.Drawing.Size(70, 64);
            this.btnDyn1On.TabIndex = 107;
            this.btnDyn1On.Tag = "1";
            this.btnDyn1On.Text = "On";
            this.btnDyn1On.UseVisualStyleBackColor = false;
            this.btnDyn1On.Click += new System.EventHandler(this.btnDyn1On_Click);
            // 
            // dyn10
            // 
            this.dyn10.Active = false;
            this.dyn10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn10.Channel = 0;
            this.dyn10.KnobLabel = "Threshold";
            this.dyn10.KnobStyle = AirControls.Values.knobStyles.Light;
            this.dyn10.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn10.Location = new System.Drawing.Point(93, 40);
            this.dyn10.Maximum = 0;
            this.dyn10.Minimum = -540;
            this.dyn10.Name = "dyn10";
            this.dyn10.Size = new System.Drawing.Size(68, 95);
            this.dyn10.Steps = 10;
            this.dyn10.TabIndex = 5;
            this.dyn10.Value = 0;
            this.dyn10.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.dyn10.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn10.ValueList")));
            this.dyn10.ValueType = "div10";
            this.dyn10.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn10.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // dyn11
            // 
            this.dyn11.Active = false;
            this.dyn11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn11.Channel = 0;
            this.dyn11.KnobLabel = "Range";
            this.dyn11.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.dyn11.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn11.Location = new System.Drawing.Point(167, 40);
            this.dyn11.Maximum = 100;
            this.dyn11.Minimum = 0;
            this.dyn11.Name = "dyn11";
            this.dyn11.Size = new System.Drawing.Size(68, 95);
            this.dyn11.Steps = 1;
            this.dyn11.TabIndex = 6;
            this.dyn11.Value = 100;
            this.dyn11.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.dyn11.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn11.ValueList")));
            this.dyn11.ValueType = "fader";
            this.dyn11.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn11.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // dyn12
            // 
            this.dyn12.Active = false;
            this.dyn12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn12.Channel = 0;
            this.dyn12.KnobLabel = "Attack";
            this.dyn12.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.dyn12.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn12.Location = new System.Drawing.Point(241, 40);
            this.dyn12.Maximum = 100;
            this.dyn12.Minimum = 0;
            this.dyn12.Name = "dyn12";
            this.dyn12.Size = new System.Drawing.Size(68, 95);
            this.dyn12.Steps = 1;
            this.dyn12.TabIndex = 7;
            this.dyn12.Value = 100;
            this.dyn12.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.dyn12.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn12.ValueList")));
            this.dyn12.ValueType = "fader";
            this.dyn12.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn12.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // dyn13
            // 
            this.dyn13.Active = false;
            this.dyn13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn13.Channel = 0;
            this.dyn13.KnobLabel = "Hold";
            this.dyn13.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.dyn13.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn13.Location = new System.Drawing.Point(315, 40);
            this.dyn13.Maximum = 100;
            this.dyn13.Minimum = 0;
            this.dyn13.Name = "dyn13";
            this.dyn13.Size = new System.Drawing.Size(68, 95);
            this.dyn13.Steps = 1;
            this.dyn13.TabIndex = 8;
            this.dyn13.Value = 100;
            this.dyn13.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.dyn13.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn13.ValueList")));
            this.dyn13.ValueType = "fader";
            this.dyn13.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn13.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // dyn14
            // 
            this.dyn14.Active = false;
            this.dyn14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn14.Channel = 0;
            this.dyn14.KnobLabel = "Decay";
            this.dyn14.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.dyn14.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn14.Location = new System.Drawing.Point(389, 40);
            this.dyn14.Maximum = 100;
            this.dyn14.Minimum = 0;
            this.dyn14.Name = "dyn14";
            this.dyn14.Size = new System.Drawing.Size(68, 95);
            this.dyn14.Steps = 1;
            this.dyn14.TabIndex = 9;
            this.dyn14.Value = 100;
            this.dyn14.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.dyn14.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn14.ValueList")));
            this.dyn14.ValueType = "fader";
            this.dyn14.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn14.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // dyn15
            // 
            this.dyn15.Active = false;
            this.dyn15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn15.Channel = 0;
            this.dyn15.KnobLabel = "None";
            this.dyn15.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.dyn15.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn15.Location = new System.Drawing.Point(463, 40);
            this.dyn15.Maximum = 100;
            this.dyn15.Minimum = 0;
            this.dyn15.Name = "dyn15";
            this.dyn15.Size = new System.Drawing.Size(68, 95);
            this.dyn15.Steps = 1;
            this.dyn15.TabIndex = 10;
            this.dyn15.Tag = "None";
            this.dyn15.Value = 100;
            this.dyn15.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.dyn15.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn15.ValueList")));
            this.dyn15.ValueType = "fader";
            this.dyn15.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn15.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // panelMutes
            // 
            this.panelMutes.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.panelMutes.BorderSize = 3F;
            this.panelMutes.Controls.Add(this.lblMuteGroups);
            this.panelMutes.Controls.Add(this.btnMuteAssign0);
            this.panelMutes.Controls.Add(this.btnMuteAssign1);
            this.panelMutes.Controls.Add(this.btnMuteAssign2);
            this.panelMutes.Controls.Add(this.btnMuteAssign3);
            this.panelMutes.Controls.Add(this.btnMuteAssign4);
            this.panelMutes.Controls.Add(this.btnMuteAssign5);
            this.panelMutes.Controls.Add(this.btnMuteAssign6);
            this.panelMutes.Controls.Add(this.btnMuteAssign7);
            this.panelMutes.EQColor = System.Drawing.Color.Lime;
            this.panelMutes.Location = new System.Drawing.Point(206, 302);
            this.panelMutes.Name = "panelMutes";
            this.panelMutes.Padding = new System.Windows.Forms.Padding(18, 4, 18, 4);
            this.panelMutes.PanelType = AirControls.Values.panelTypes.DCA;
            this.panelMutes.Size = new System.Drawing.Size(228, 158);
            this.panelMutes.TabIndex = 109;
            // 
            // lblMuteGroups
            // 
            this.lblMuteGroups.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMuteGroups.Location = new System.Drawing.Point(86, 3);
            this.lblMuteGroups.Name = "lblMuteGroups";
            this.lblMuteGroups.Size = new System.Drawing.Size(136, 23);
            this.lblMuteGroups.TabIndex = 101;
            this.lblMuteGroups.Text = "Mute Groups";
            this.lblMuteGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMuteAssign0
            // 
            this.btnMuteAssign0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMuteAssign0.BackText = "";
            this.btnMuteAssign0.BorderColor = System.Drawing.Color.Black;
            this.btnMuteAssign0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMuteAssign0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMuteAssign0.LEDColor = System.Drawing.Color.Gray;
            this.btnMuteAssign0.Location = new System.Drawing.Point(5, 26);
            this.btnMuteAssign0.Name = "btnMuteAssign0";
            this.btnMuteAssign0.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMuteAssign0.Size = new System.Drawing.Size(50, 55);
            this.btnMuteAssign0.TabIndex = 90;
            this.btnMuteAssign0.Tag = "0";
            this.btnMuteAssign0.Text = "1";
            this.btnMuteAssign0.UseVisualStyleBackColor = false;
            this.btnMuteAssign0.Click += new System.EventHandler(this.btnMuteAssign_Click);
            // 
            // btnMuteAssign1
            // 
            this.btnMuteAssign1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMuteAssign1.BackText = "";
            this.btnMuteAssign1.BorderColor = System.Drawing.Color.Black;
            this.btnMuteAssign1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMuteAssign1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMuteAssign1.LEDColor = System.Drawing.Color.Gray;
            this.btnMuteAssign1.Location = new System.Drawing.Point(61, 26);
            this.btnMuteAssign1.Name = "btnMuteAssign1";
            this.btnMuteAssign1.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMuteAssign1.Size = new System.Drawing.Size(50, 55);
            this.btnMuteAssign1.TabIndex = 91;
            this.btnMuteAssign1.Tag = "1";
            this.btnMuteAssign1.Text = "2";
            this.btnMuteAssign1.UseVisualStyleBackColor = false;
            this.btnMuteAssign1.Click += new System.EventHandler(this.btnMuteAssign_Click);
            // 
            // btnMuteAssign2
            // 
            this.btnMuteAssign2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMuteAssign2.BackText = "";
            this.btnMuteAssign2.BorderColor = System.Drawing.Color.Black;
            this.btnMuteAssign2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMuteAssign2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMuteAssign2.LEDColor = System.Drawing.Color.Gray;
            this.btnMuteAssign2.Location = new System.Drawing.Point(117, 26);
            this.btnMuteAssign2.Name = "btnMuteAssign2";
            this.btnMuteAssign2.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMuteAssign2.Size = new System.Drawing.Size(50, 55);
            this.btnMuteAssign2.TabIndex = 92;
            this.btnMuteAssign2.Tag = "2";
            this.btnMuteAssign2.Text = "3";
            this.btnMuteAssign2.UseVisualStyleBackColor = false;
            this.btnMuteAssign2.Click += new System.EventHandler(this.btnMuteAssign_Click);
            // 
            // btnMuteAssign3
            // 
            this.btnMuteAssign3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMuteAssign3.BackText = "";
            this.btnMuteAssign3.BorderColor = System.Drawing.Color.Black;
            this.btnMuteAssign3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMuteAssign3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMuteAssign3.LEDColor = System.Drawing.Color.Gray;
            this.btnMuteAssign3.Location = new System.Drawing.Point(173, 26);
            this.btnMuteAssign3.Name = "btnMuteAssign3";
            this.btnMuteAssign3.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMuteAssign3.Size = new System.Drawing.Size(50, 55);
            this.btnMuteAssign3.TabIndex = 93;
            this.btnMuteAssign3.Tag = "3";
            this.btnMuteAssign3.Text = "4";
            this.btnMuteAssign3.UseVisualStyleBackColor = false;
            this.btnMuteAssign3.Click += new System.EventHandler(this.btnMuteAssign_Click);
            // 
            // btnMuteAssign4
            // 
            this.btnMuteAssign4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMuteAssign4.BackText = "";
            this.btnMuteAssign4.BorderColor = System.Drawing.Color.Black;
            this.btnMuteAssign4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMuteAssign4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMuteAssign4.LEDColor = System.Drawing.Color.Gray;
            this.btnMuteAssign4.Location = new System.Drawing.Point(5, 87);
            this.btnMuteAssign4.Name = "btnMuteAssign4";
            this.btnMuteAssign4.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMuteAssign4.Size = new System.Drawing.Size(50, 55);
            this.btnMuteAssign4.TabIndex = 94;
            this.btnMuteAssign4.Tag = "4";
            this.btnMuteAssign4.Text = "5";
            this.btnMuteAssign4.UseVisualStyleBackColor = false;
            this.btnMuteAssign4.Click += new System.EventHandler(this.btnMuteAssign_Click);
            // 
            // btnMuteAssign5
            // 
            this.btnMuteAssign5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMuteAssign5.BackText = "";
            this.btnMuteAssign5.BorderColor = System.Drawing.Color.Black;
            this.btnMuteAssign5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMuteAssign5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMuteAssign5.LEDColor = System.Drawing.Color.Gray;
            this.btnMuteAssign5.Location = new System.Drawing.Point(61, 87);
            this.btnMuteAssign5.Name = "btnMuteAssign5";
            this.btnMuteAssign5.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMuteAssign5.Size = new System.Drawing.Size(50, 55);
            this.btnMuteAssign5.TabIndex = 95;
            this.btnMuteAssign5.Tag = "5";
            this.btnMuteAssign5.Text = "6";
            this.btnMuteAssign5.UseVisualStyleBackColor = false;
            this.btnMuteAssign5.Click += new System.EventHandler(this.btnMuteAssign_Click);
            // 
            // btnMuteAssign6
            // 
            this.btnMuteAssign6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMuteAssign6.BackText = "";
            this.btnMuteAssign6.BorderColor = System.Drawing.Color.Black;
            this.btnMuteAssign6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMuteAssign6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMuteAssign6.LEDColor = System.Drawing.Color.Gray;
            this.btnMuteAssign6.Location = new System.Drawing.Point(117, 87);
            this.btnMuteAssign6.Name = "btnMuteAssign6";
            this.btnMuteAssign6.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMuteAssign6.Size = new System.Drawing.Size(50, 55);
            this.btnMuteAssign6.TabIndex = 96;
            this.btnMuteAssign6.Tag = "6";
            this.btnMuteAssign6.Text = "7";
            this.btnMuteAssign6.UseVisualStyleBackColor = false;
            this.btnMuteAssign6.Click += new System.EventHandler(this.btnMuteAssign_Click);
            // 
            // btnMuteAssign7
            // 
            this.btnMuteAssign7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMuteAssign7.BackText = "";
            this.btnMuteAssign7.BorderColor = System.Drawing.Color.Black;
            this.btnMuteAssign7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMuteAssign7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMuteAssign7.LEDColor = System.Drawing.Color.Gray;
            this.btnMuteAssign7.Location = new System.Drawing.Point(173, 87);
            this.btnMuteAssign7.Name = "btnMuteAssign7";
            this.btnMuteAssign7.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMuteAssign7.Size = new System.Drawing.Size(50, 55);
            this.btnMuteAssign7.TabIndex = 97;
            this.btnMuteAssign7.Tag = "7";
            this.btnMuteAssign7.Text = "8";
            this.btnMuteAssign7.UseVisualStyleBackColor = false;
            this.btnMuteAssign7.Click += new System.EventHandler(this.btnMuteAssign_Click);
            // 
            // panelDyn0
            // 
            this.panelDyn0.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelDyn0.BorderSize = 3F;
            this.panelDyn0.Controls.Add(this.meterDyn0Gain);
            this.panelDyn0.Controls.Add(this.meterDyn0In);
            this.panelDyn0.Controls.Add(this.btnDyn0Type);
            this.panelDyn0.Controls.Add(this.btnDyn0On);
            this.panelDyn0.Controls.Add(this.dyn00);
            this.panelDyn0.Controls.Add(this.dyn01);
            this.panelDyn0.Controls.Add(this.dyn02);
            this.panelDyn0.Controls.Add(this.dyn03);
            this.panelDyn0.Controls.Add(this.dyn04);
            this.panelDyn0.Controls.Add(this.dyn05);
            this.panelDyn0.EQColor = System.Drawing.Color.Lime;
            this.panelDyn0.Location = new System.Drawing.Point(110, 5);
            this.panelDyn0.Name = "panelDyn0";
            this.panelDyn0.Padding = new System.Windows.Forms.Padding(18, 4, 18, 4);
            this.panelDyn0.PanelType = AirControls.Values.panelTypes.Basic;
            this.panelDyn0.Size = new System.Drawing.Size(549, 142);
            this.panelDyn0.TabIndex = 107;
            // 
            // meterDyn0Gain
            // 
            this.meterDyn0Gain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterDyn0Gain.BarColor = System.Drawing.Color.Coral;
            this.meterDyn0Gain.BarStyle = AirControls.Values.meterStyles.Coral2Right;
            this.meterDyn0Gain.BorderColor = System.Drawing.Color.DimGray;
            this.meterDyn0Gain.Channel = 0;
            this.meterDyn0Gain.Location = new System.Drawing.Point(314, 13);
            this.meterDyn0Gain.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.meterDyn0Gain.Maximum = 76;
            this.meterDyn0Gain.Minimum = 0;
            this.meterDyn0Gain.Name = "meterDyn0Gain";
            this.meterDyn0Gain.Size = new System.Drawing.Size(216, 18);
            this.meterDyn0Gain.TabIndex = 109;
            this.meterDyn0Gain.TickMark = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.meterDyn0Gain.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.meterDyn0Gain.ValueDB = new decimal(new int[] {
            5960,
            0,
            0,
            -2147352576});
            // 
            // meterDyn0In
            // 
            this.meterDyn0In.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterDyn0In.BarColor = System.Drawing.Color.Lime;
            this.meterDyn0In.BarStyle = AirControls.Values.meterStyles.Left;
            this.meterDyn0In.BorderColor = System.Drawing.Color.DimGray;
            this.meterDyn0In.Channel = 0;
            this.meterDyn0In.Location = new System.Drawing.Point(93, 13);
            this.meterDyn0In.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.meterDyn0In.Maximum = 127;
            this.meterDyn0In.Minimum = 0;
            this.meterDyn0In.Name = "meterDyn0In";
            this.meterDyn0In.Size = new System.Drawing.Size(216, 18);
            this.meterDyn0In.TabIndex = 108;
            this.meterDyn0In.TickMark = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.meterDyn0In.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.meterDyn0In.ValueDB = new decimal(new int[] {
            7780,
            0,
            0,
            -2147352576});
            // 
            // btnDyn0Type
            // 
            this.btnDyn0Type.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDyn0Type.BackText = "";
            this.btnDyn0Type.BorderColor = System.Drawing.Color.Black;
            this.btnDyn0Type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDyn0Type.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDyn0Type.LEDColor = System.Drawing.Color.Gray;
            this.btnDyn0Type.Location = new System.Drawing.Point(20, 5);
            this.btnDyn0Type.Name = "btnDyn0Type";
            this.btnDyn0Type.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnDyn0Type.Size = new System.Drawing.Size(70, 64);
            this.btnDyn0Type.TabIndex = 84;
            this.btnDyn0Type.Tag = "1";
            this.btnDyn0Type.Text = "Gate";
            this.btnDyn0Type.UseVisualStyleBackColor = false;
            this.btnDyn0Type.Click += new System.EventHandler(this.btnDyn0Type_Click);
            // 
            // btnDyn0On
            // 
            this.btnDyn0On.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDyn0On.BackText = "";
            this.btnDyn0On.BorderColor = System.Drawing.Color.Black;
            this.btnDyn0On.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDyn0On.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDyn0On.LEDColor = System.Drawing.Color.Gray;
            this.btnDyn0On.Location = new System.Drawing.Point(20, 71);
            this.btnDyn0On.Name = "btnDyn0On";
            this.btnDyn0On.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnDyn0On.Size = new System.Drawing.Size(70, 64);
            this.btnDyn0On.TabIndex = 107;
            this.btnDyn0On.Tag = "1";
            this.btnDyn0On.Text = "On";
            this.btnDyn0On.UseVisualStyleBackColor = false;
            this.btnDyn0On.Click += new System.EventHandler(this.btnDyn0On_Click);
            // 
            // dyn00
            // 
            this.dyn00.Active = false;
            this.dyn00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn00.Channel = 0;
            this.dyn00.KnobLabel = "Threshold";
            this.dyn00.KnobStyle = AirControls.Values.knobStyles.Light;
            this.dyn00.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn00.Location = new System.Drawing.Point(93, 38);
            this.dyn00.Maximum = 0;
            this.dyn00.Minimum = -540;
            this.dyn00.Name = "dyn00";
            this.dyn00.Size = new System.Drawing.Size(68, 95);
            this.dyn00.Steps = 10;
            this.dyn00.TabIndex = 5;
            this.dyn00.Value = 0;
            this.dyn00.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.dyn00.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn00.ValueList")));
            this.dyn00.ValueType = "div10";
            this.dyn00.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn00.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn00.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // dyn01
            // 
            this.dyn01.Active = false;
            this.dyn01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn01.Channel = 0;
            this.dyn01.KnobLabel = "Range";
            this.dyn01.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.dyn01.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn01.Location = new System.Drawing.Point(167, 38);
            this.dyn01.Maximum = 0;
            this.dyn01.Minimum = -70;
            this.dyn01.Name = "dyn01";
            this.dyn01.Size = new System.Drawing.Size(68, 95);
            this.dyn01.Steps = 1;
            this.dyn01.TabIndex = 6;
            this.dyn01.Value = 0;
            this.dyn01.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.dyn01.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn01.ValueList")));
            this.dyn01.ValueType = "fader";
            this.dyn01.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn01.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // dyn02
            // 
            this.dyn02.Active = false;
            this.dyn02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn02.Channel = 0;
            this.dyn02.KnobLabel = "Attack";
            this.dyn02.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.dyn02.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn02.Location = new System.Drawing.Point(241, 38);
            this.dyn02.Maximum = 120;
            this.dyn02.Minimum = 0;
            this.dyn02.Name = "dyn02";
            this.dyn02.Size = new System.Drawing.Size(68, 95);
            this.dyn02.Steps = 1;
            this.dyn02.TabIndex = 7;
            this.dyn02.Value = 120;
            this.dyn02.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.dyn02.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn02.ValueList")));
            this.dyn02.ValueType = "ms";
            this.dyn02.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn02.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // dyn03
            // 
            this.dyn03.Active = false;
            this.dyn03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn03.Channel = 0;
            this.dyn03.KnobLabel = "Hold";
            this.dyn03.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.dyn03.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn03.Location = new System.Drawing.Point(315, 38);
            this.dyn03.Maximum = 215;
            this.dyn03.Minimum = 0;
            this.dyn03.Name = "dyn03";
            this.dyn03.Size = new System.Drawing.Size(68, 95);
            this.dyn03.Steps = 1;
            this.dyn03.TabIndex = 8;
            this.dyn03.Value = 215;
            this.dyn03.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.dyn03.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn03.ValueList")));
            this.dyn03.ValueType = "holdtime44";
            this.dyn03.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn03.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn03.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // dyn04
            // 
            this.dyn04.Active = false;
            this.dyn04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn04.Channel = 0;
            this.dyn04.KnobLabel = "Decay";
            this.dyn04.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.dyn04.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn04.Location = new System.Drawing.Point(389, 38);
            this.dyn04.Maximum = 159;
            this.dyn04.Minimum = 0;
            this.dyn04.Name = "dyn04";
            this.dyn04.Size = new System.Drawing.Size(68, 95);
            this.dyn04.Steps = 1;
            this.dyn04.TabIndex = 9;
            this.dyn04.Value = 159;
            this.dyn04.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.dyn04.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn04.ValueList")));
            this.dyn04.ValueType = "decay44";
            this.dyn04.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn04.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // dyn05
            // 
            this.dyn05.Active = false;
            this.dyn05.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dyn05.Channel = 0;
            this.dyn05.KnobLabel = "None";
            this.dyn05.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.dyn05.KnobType = AirControls.Values.knobTypes.Dark;
            this.dyn05.Location = new System.Drawing.Point(463, 38);
            this.dyn05.Maximum = 100;
            this.dyn05.Minimum = 0;
            this.dyn05.Name = "dyn05";
            this.dyn05.Size = new System.Drawing.Size(68, 95);
            this.dyn05.Steps = 1;
            this.dyn05.TabIndex = 10;
            this.dyn05.Tag = "None";
            this.dyn05.Value = 0;
            this.dyn05.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.dyn05.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("dyn05.ValueList")));
            this.dyn05.ValueType = "fader";
            this.dyn05.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.dyn05.Click += new System.EventHandler(this.airKnob_Click);
            this.dyn05.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // chanMute
            // 
            this.chanMute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chanMute.BackText = "";
            this.chanMute.BorderColor = System.Drawing.Color.Black;
            this.chanMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chanMute.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chanMute.LEDColor = System.Drawing.Color.Gray;
            this.chanMute.Location = new System.Drawing.Point(723, 11);
            this.chanMute.Name = "chanMute";
            this.chanMute.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.chanMute.Size = new System.Drawing.Size(66, 39);
            this.chanMute.TabIndex = 116;
            this.chanMute.Text = "On";
            this.chanMute.UseVisualStyleBackColor = false;
            this.chanMute.Click += new System.EventHandler(this.chanMute_Click);
            // 
            // dordeTec1
            // 
            this.dordeTec1.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.dordeTec1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.dordeTec1.Channel = 0;
            this.dordeTec1.FaderColor = "Blue";
            this.dordeTec1.FaderStyle = ((AirControls.Values.faderTypes)(23));
            this.dordeTec1.FaderTails = false;
            this.dordeTec1.FineMode = false;
            this.dordeTec1.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.dordeTec1.Horizontal = true;
            this.dordeTec1.IsActive = false;
            this.dordeTec1.KnobColor = "White";
            this.dordeTec1.LabelType = "fader";
            this.dordeTec1.Location = new System.Drawing.Point(8, 466);
            this.dordeTec1.Maximum = 0;
            this.dordeTec1.MeterLevel = 0;
            this.dordeTec1.MeterType = "side";
            this.dordeTec1.Minimum = -540;
            this.dordeTec1.Name = "dordeTec1";
            this.dordeTec1.ShowKnob = false;
            this.dordeTec1.ShowMeter = false;
            this.dordeTec1.Size = new System.Drawing.Size(651, 62);
            this.dordeTec1.Steps = 5;
            this.dordeTec1.TabIndex = 17;
            this.dordeTec1.TailColor = System.Drawing.Color.Coral;
            this.dordeTec1.TickType = "fader";
            this.dordeTec1.Value = 0;
            this.dordeTec1.ValueDB = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dordeTec1.ValueInt = 0;
            this.dordeTec1.ValueType = "div10";
            this.dordeTec1.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.dordeTec1_FaderChanged);
            // 
            // panelPAN
            // 
            this.panelPAN.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.panelPAN.BorderSize = 1F;
            this.panelPAN.Controls.Add(this.chanPan);
            this.panelPAN.Controls.Add(this.lblParam);
            this.panelPAN.Controls.Add(this.btnToMonoOn);
            this.panelPAN.Controls.Add(this.btnToStereoOn);
            this.panelPAN.Controls.Add(this.chanPanMode);
            this.panelPAN.Controls.Add(this.chanLCRLevel);
            this.panelPAN.EQColor = System.Drawing.Color.Lime;
            this.panelPAN.Location = new System.Drawing.Point(9, 302);
            this.panelPAN.Name = "panelPAN";
            this.panelPAN.Padding = new System.Windows.Forms.Padding(18, 4, 18, 4);
            this.panelPAN.PanelType = AirControls.Values.panelTypes.Basic;
            this.panelPAN.Size = new System.Drawing.Size(191, 158);
            this.panelPAN.TabIndex = 110;
            // 
            // chanPan
            // 
            this.chanPan.Active = false;
            this.chanPan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chanPan.Channel = 0;
            this.chanPan.KnobLabel = "Pan";
            this.chanPan.KnobStyle = AirControls.Values.knobStyles.Light;
            this.chanPan.KnobType = AirControls.Values.knobTypes.Dark;
            this.chanPan.Location = new System.Drawing.Point(13, 26);
            this.chanPan.Maximum = 63;
            this.chanPan.Minimum = -63;
            this.chanPan.Name = "chanPan";
            this.chanPan.Size = new System.Drawing.Size(68, 95);
            this.chanPan.Steps = 1;
            this.chanPan.TabIndex = 104;
            this.chanPan.Value = 0;
            this.chanPan.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.chanPan.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("chanPan.ValueList")));
            this.chanPan.ValueType = "pan";
            this.chanPan.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.chanPan.Click += new System.EventHandler(this.airKnob_Click);
            this.chanPan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.airKnob_MouseDown);
            // 
            // lblParam
            // 
            this.lblParam.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParam.ForeColor = System.Drawing.Color.White;
            this.lblParam.Location = new System.Drawing.Point(62, 118);
            this.lblParam.Name = "lblParam";
            this.lblParam.Size = new System.Drawing.Size(68, 23);
            this.lblParam.TabIndex = 114;
            this.lblParam.Text = "Param";
            this.lblParam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblParam.Visible = false;
            // 
            // btnToMonoOn
            // 
            this.btnToMonoOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToMonoOn.BackText = "";
            this.btnToMonoOn.BorderColor = System.Drawing.Color.Black;
            this.btnToMonoOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToMonoOn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToMonoOn.LEDColor = System.Drawing.Color.Gray;
            this.btnToMonoOn.Location = new System.Drawing.Point(102, 77);
            this.btnToMonoOn.Name = "btnToMonoOn";
            this.btnToMonoOn.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnToMonoOn.Size = new System.Drawing.Size(70, 64);
            this.btnToMonoOn.TabIndex = 81;
            this.btnToMonoOn.Tag = "1";
            this.btnToMonoOn.Text = "Mono";
            this.btnToMonoOn.UseVisualStyleBackColor = false;
            this.btnToMonoOn.Click += new System.EventHandler(this.btnToMonoOn_Click);
            // 
            // btnToStereoOn
            // 
            this.btnToStereoOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnToStereoOn.BackText = "";
            this.btnToStereoOn.BorderColor = System.Drawing.Color.Black;
            this.btnToStereoOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToStereoOn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToStereoOn.LEDColor = System.Drawing.Color.Gray;
            this.btnToStereoOn.Location = new System.Drawing.Point(102, 7);
            this.btnToStereoOn.Name = "btnToStereoOn";
            this.btnToStereoOn.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnToStereoOn.Size = new System.Drawing.Size(70, 64);
            this.btnToStereoOn.TabIndex = 80;
            this.btnToStereoOn.Tag = "1";
            this.btnToStereoOn.Text = "Stereo";
            this.btnToStereoOn.UseVisualStyleBackColor = false;
            this.btnToStereoOn.Click += new System.EventHandler(this.btnToStereoOn_Click);
            // 
            // chanPanMode
            // 
            this.chanPanMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chanPanMode.BackText = "";
            this.chanPanMode.BorderColor = System.Drawing.Color.Black;
            this.chanPanMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chanPanMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chanPanMode.LEDColor = System.Drawing.Color.Gray;
            this.chanPanMode.Location = new System.Drawing.Point(87, 58);
            this.chanPanMode.Name = "chanPanMode";
            this.chanPanMode.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.chanPanMode.Size = new System.Drawing.Size(34, 40);
            this.chanPanMode.TabIndex = 88;
            this.chanPanMode.Tag = "1";
            this.chanPanMode.Text = "Mode";
            this.chanPanMode.UseVisualStyleBackColor = false;
            this.chanPanMode.Visible = false;
            // 
            // chanLCRLevel
            // 
            this.chanLCRLevel.Active = false;
            this.chanLCRLevel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chanLCRLevel.Channel = 0;
            this.chanLCRLevel.KnobLabel = "Center";
            this.chanLCRLevel.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.chanLCRLevel.KnobType = AirControls.Values.knobTypes.Dark;
            this.chanLCRLevel.Location = new System.Drawing.Point(87, 7);
            this.chanLCRLevel.Maximum = 100;
            this.chanLCRLevel.Minimum = 0;
            this.chanLCRLevel.Name = "chanLCRLevel";
            this.chanLCRLevel.Size = new System.Drawing.Size(68, 45);
            this.chanLCRLevel.Steps = 1;
            this.chanLCRLevel.TabIndex = 105;
            this.chanLCRLevel.Value = 0;
            this.chanLCRLevel.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.chanLCRLevel.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("chanLCRLevel.ValueList")));
            this.chanLCRLevel.ValueType = "fader";
            this.chanLCRLevel.Visible = false;
            this.chanLCRLevel.Click += new System.EventHandler(this.airKnob_Click);
            // 
            // airMeterPre
            // 
            this.airMeterPre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.airMeterPre.BarColor = System.Drawing.Color.Lime;
            this.airMeterPre.BarStyle = AirControls.Values.meterStyles.RightFader;
            this.airMeterPre.BorderColor = System.Drawing.Color.LightGray;
            this.airMeterPre.Channel = 0;
            this.airMeterPre.Location = new System.Drawing.Point(667, 6);
            this.airMeterPre.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.airMeterPre.Maximum = 127;
            this.airMeterPre.Minimum = 0;
            this.airMeterPre.Name = "airMeterPre";
            this.airMeterPre.Size = new System.Drawing.Size(18, 522);
            this.airMeterPre.TabIndex = 113;
            this.airMeterPre.TickMark = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.airMeterPre.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.airMeterPre.ValueDB = new decimal(new int[] {
            150,
            0,
            0,
            131072});
            // 
            // airMeterPost
            // 
            this.airMeterPost.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.airMeterPost.BarColor = System.Drawing.Color.Lime;
            this.airMeterPost.BarStyle = AirControls.Values.meterStyles.RightFader;
            this.airMeterPost.BorderColor = System.Drawing.Color.LightGray;
            this.airMeterPost.Channel = 0;
            this.airMeterPost.Location = new System.Drawing.Point(692, 6);
            this.airMeterPost.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.airMeterPost.Maximum = 127;
            this.airMeterPost.Minimum = 0;
            this.airMeterPost.Name = "airMeterPost";
            this.airMeterPost.Size = new System.Drawing.Size(18, 522);
            this.airMeterPost.TabIndex = 114;
            this.airMeterPost.TickMark = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.airMeterPost.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.airMeterPost.ValueDB = new decimal(new int[] {
            150,
            0,
            0,
            131072});
            // 
            // chanFader
            // 
            this.chanFader.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.chanFader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.chanFader.Channel = 0;
            this.chanFader.FaderColor = "White";
            this.chanFader.FaderStyle = ((AirControls.Values.faderTypes)(0));
            this.chanFader.FaderTails = true;
            this.chanFader.FineMode = false;
            this.chanFader.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.chanFader.Horizontal = false;
            this.chanFader.IsActive = false;
            this.chanFader.KnobColor = "White";
            this.chanFader.LabelType = "fader";
            this.chanFader.Location = new System.Drawing.Point(723, 57);
            this.chanFader.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.chanFader.Maximum = 1023;
            this.chanFader.MeterLevel = 0;
            this.chanFader.MeterType = "side";
            this.chanFader.Minimum = 0;
            this.chanFader.Name = "chanFader";
            this.chanFader.ShowKnob = false;
            this.chanFader.ShowMeter = false;
            this.chanFader.Size = new System.Drawing.Size(66, 472);
            this.chanFader.Steps = 1;
            this.chanFader.TabIndex = 20;
            this.chanFader.TailColor = System.Drawing.Color.Coral;
            this.chanFader.TickType = "fader";
            this.chanFader.Value = 867;
            this.chanFader.ValueDB = new decimal(new int[] {
            220,
            0,
            0,
            131072});
            this.chanFader.ValueInt = 823;
            this.chanFader.ValueType = "fader";
            this.chanFader.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.chanFader_FaderChanged);
            // 
            // tabEQ
            // 
            this.tabEQ.Controls.Add(this.eqAtt);
            this.tabEQ.Controls.Add(this.btnPaste);
            this.tabEQ.Controls.Add(this.btnCopy);
            this.tabEQ.Controls.Add(this.btnEQOn);
            this.tabEQ.Controls.Add(this.btnFlat);
            this.tabEQ.Controls.Add(this.eqHPFFreq);
            this.tabEQ.Controls.Add(this.lblGain);
            this.tabEQ.Controls.Add(this.btnHPFOn);
            this.tabEQ.Controls.Add(this.lblFreq);
            this.tabEQ.Controls.Add(this.eq1G);
            this.tabEQ.Controls.Add(this.eq4G);
            this.tabEQ.Controls.Add(this.lblQ);
            this.tabEQ.Controls.Add(this.eq4LPF);
            this.tabEQ.Controls.Add(this.faderGain);
            this.tabEQ.Controls.Add(this.eq2G);
            this.tabEQ.Controls.Add(this.faderFreq);
            this.tabEQ.Controls.Add(this.eq3G);
            this.tabEQ.Controls.Add(this.faderQ);
            this.tabEQ.Controls.Add(this.picEQ);
            this.tabEQ.Controls.Add(this.btnLowEQType);
            this.tabEQ.Controls.Add(this.btnHiEQType);
            this.tabEQ.Location = new System.Drawing.Point(4, 59);
            this.tabEQ.Name = "tabEQ";
            this.tabEQ.Size = new System.Drawing.Size(957, 537);
            this.tabEQ.TabIndex = 1;
            this.tabEQ.Text = "EQ";
            // 
            // eqAtt
            // 
            this.eqAtt.Active = false;
            this.eqAtt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eqAtt.Channel = 0;
            this.eqAtt.KnobLabel = "";
            this.eqAtt.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eqAtt.KnobType = AirControls.Values.knobTypes.Dark;
            this.eqAtt.Location = new System.Drawing.Point(583, 8);
            this.eqAtt.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.eqAtt.Maximum = 240;
            this.eqAtt.Minimum = -960;
            this.eqAtt.Name = "eqAtt";
            this.eqAtt.Size = new System.Drawing.Size(60, 64);
            this.eqAtt.Steps = 10;
            this.eqAtt.TabIndex = 50;
            this.eqAtt.Tag = "EQAtt";
            this.eqAtt.Value = 0;
            this.eqAtt.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.eqAtt.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eqAtt.ValueList")));
            this.eqAtt.ValueType = "div10";
            this.eqAtt.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.eqAtt.Click += new System.EventHandler(this.eq_Click);
            this.eqAtt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eqKnob_MouseDown);
            // 
            // btnPaste
            // 
            this.btnPaste.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPaste.BackText = "";
            this.btnPaste.BorderColor = System.Drawing.Color.Black;
            this.btnPaste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPaste.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPaste.LEDColor = System.Drawing.Color.Gray;
            this.btnPaste.Location = new System.Drawing.Point(466, 8);
            this.btnPaste.Margin = new System.Windows.Forms.Padding(5);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnPaste.Size = new System.Drawing.Size(66, 64);
            this.btnPaste.TabIndex = 134;
            this.btnPaste.Tag = "Paste";
            this.btnPaste.Text = "Paste";
            this.btnPaste.UseVisualStyleBackColor = false;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCopy.BackText = "";
            this.btnCopy.BorderColor = System.Drawing.Color.Black;
            this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.LEDColor = System.Drawing.Color.Gray;
            this.btnCopy.Location = new System.Drawing.Point(390, 8);
            this.btnCopy.Margin = new System.Windows.Forms.Padding(5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnCopy.Size = new System.Drawing.Size(66, 64);
            this.btnCopy.TabIndex = 133;
            this.btnCopy.Tag = "Copy";
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnEQOn
            // 
            this.btnEQOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEQOn.BackText = "";
            this.btnEQOn.BorderColor = System.Drawing.Color.Black;
            this.btnEQOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEQOn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEQOn.LEDColor = System.Drawing.Color.Gray;
            this.btnEQOn.Location = new System.Drawing.Point(314, 8);
            this.btnEQOn.Margin = new System.Windows.Forms.Padding(5);
            this.btnEQOn.Name = "btnEQOn";
            this.btnEQOn.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnEQOn.Size = new System.Drawing.Size(66, 64);
            this.btnEQOn.TabIndex = 123;
            this.btnEQOn.Tag = "1";
            this.btnEQOn.Text = "EQ On";
            this.btnEQOn.UseVisualStyleBackColor = false;
            this.btnEQOn.Click += new System.EventHandler(this.btnEQOn_Click);
            // 
            // btnFlat
            // 
            this.btnFlat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFlat.BackText = "";
            this.btnFlat.BorderColor = System.Drawing.Color.Black;
            this.btnFlat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFlat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFlat.LEDColor = System.Drawing.Color.Gray;
            this.btnFlat.Location = new System.Drawing.Point(238, 8);
            this.btnFlat.Margin = new System.Windows.Forms.Padding(5);
            this.btnFlat.Name = "btnFlat";
            this.btnFlat.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnFlat.Size = new System.Drawing.Size(66, 64);
            this.btnFlat.TabIndex = 130;
            this.btnFlat.Tag = "Flat";
            this.btnFlat.Text = "Flat";
            this.btnFlat.UseVisualStyleBackColor = false;
            this.btnFlat.Click += new System.EventHandler(this.eqFlat_Click);
            // 
            // eqHPFFreq
            // 
            this.eqHPFFreq.Active = false;
            this.eqHPFFreq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eqHPFFreq.Channel = 0;
            this.eqHPFFreq.KnobLabel = "";
            this.eqHPFFreq.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eqHPFFreq.KnobType = AirControls.Values.knobTypes.Dark;
            this.eqHPFFreq.Location = new System.Drawing.Point(84, 8);
            this.eqHPFFreq.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.eqHPFFreq.Maximum = 63;
            this.eqHPFFreq.Minimum = 4;
            this.eqHPFFreq.Name = "eqHPFFreq";
            this.eqHPFFreq.Size = new System.Drawing.Size(60, 64);
            this.eqHPFFreq.Steps = 1;
            this.eqHPFFreq.TabIndex = 50;
            this.eqHPFFreq.Tag = "HPFFreq";
            this.eqHPFFreq.Value = 63;
            this.eqHPFFreq.ValueDB = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
            this.eqHPFFreq.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eqHPFFreq.ValueList")));
            this.eqHPFFreq.ValueType = "freq";
            this.eqHPFFreq.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.eqHPFFreq.Click += new System.EventHandler(this.eq_Click);
            this.eqHPFFreq.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eqKnob_MouseDown);
            // 
            // lblGain
            // 
            this.lblGain.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGain.ForeColor = System.Drawing.Color.White;
            this.lblGain.Location = new System.Drawing.Point(722, 5);
            this.lblGain.Name = "lblGain";
            this.lblGain.Size = new System.Drawing.Size(65, 20);
            this.lblGain.TabIndex = 116;
            this.lblGain.Text = "G";
            this.lblGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnHPFOn
            // 
            this.btnHPFOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHPFOn.BackText = "";
            this.btnHPFOn.BorderColor = System.Drawing.Color.Black;
            this.btnHPFOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHPFOn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHPFOn.LEDColor = System.Drawing.Color.Gray;
            this.btnHPFOn.Location = new System.Drawing.Point(8, 8);
            this.btnHPFOn.Margin = new System.Windows.Forms.Padding(5);
            this.btnHPFOn.Name = "btnHPFOn";
            this.btnHPFOn.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnHPFOn.Size = new System.Drawing.Size(66, 64);
            this.btnHPFOn.TabIndex = 123;
            this.btnHPFOn.Tag = "1";
            this.btnHPFOn.Text = "HPF On";
            this.btnHPFOn.UseVisualStyleBackColor = false;
            this.btnHPFOn.Click += new System.EventHandler(this.btnHPFOn_Click);
            // 
            // lblFreq
            // 
            this.lblFreq.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreq.ForeColor = System.Drawing.Color.White;
            this.lblFreq.Location = new System.Drawing.Point(8, 410);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new System.Drawing.Size(17, 40);
            this.lblFreq.TabIndex = 132;
            this.lblFreq.Text = "F";
            this.lblFreq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFreq.Visible = false;
            // 
            // eq1G
            // 
            this.eq1G.Active = false;
            this.eq1G.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq1G.Channel = 0;
            this.eq1G.KnobLabel = "Low";
            this.eq1G.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eq1G.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq1G.Location = new System.Drawing.Point(656, 354);
            this.eq1G.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.eq1G.Maximum = 180;
            this.eq1G.Minimum = -180;
            this.eq1G.Name = "eq1G";
            this.eq1G.Size = new System.Drawing.Size(58, 83);
            this.eq1G.Steps = 5;
            this.eq1G.TabIndex = 44;
            this.eq1G.Tag = "Low";
            this.eq1G.Value = 0;
            this.eq1G.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.eq1G.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq1G.ValueList")));
            this.eq1G.ValueType = "div10";
            this.eq1G.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.eq1G.Click += new System.EventHandler(this.eq_Click);
            this.eq1G.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eqKnob_MouseDown);
            // 
            // eq4G
            // 
            this.eq4G.Active = false;
            this.eq4G.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq4G.Channel = 0;
            this.eq4G.KnobLabel = "High";
            this.eq4G.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eq4G.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq4G.Location = new System.Drawing.Point(656, 80);
            this.eq4G.Margin = new System.Windows.Forms.Padding(8, 5, 8, 5);
            this.eq4G.Maximum = 180;
            this.eq4G.Minimum = -180;
            this.eq4G.Name = "eq4G";
            this.eq4G.Size = new System.Drawing.Size(58, 83);
            this.eq4G.Steps = 5;
            this.eq4G.TabIndex = 47;
            this.eq4G.Tag = "High";
            this.eq4G.Value = 0;
            this.eq4G.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.eq4G.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq4G.ValueList")));
            this.eq4G.ValueType = "div10";
            this.eq4G.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.eq4G.Click += new System.EventHandler(this.eq_Click);
            this.eq4G.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eqKnob_MouseDown);
            // 
            // lblQ
            // 
            this.lblQ.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQ.ForeColor = System.Drawing.Color.White;
            this.lblQ.Location = new System.Drawing.Point(8, 478);
            this.lblQ.Name = "lblQ";
            this.lblQ.Size = new System.Drawing.Size(17, 40);
            this.lblQ.TabIndex = 115;
            this.lblQ.Text = "Q";
            this.lblQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQ.Visible = false;
            // 
            // eq4LPF
            // 
            this.eq4LPF.Active = false;
            this.eq4LPF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq4LPF.Channel = 0;
            this.eq4LPF.KnobLabel = "LPF";
            this.eq4LPF.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eq4LPF.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq4LPF.Location = new System.Drawing.Point(656, 80);
            this.eq4LPF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.eq4LPF.Maximum = 1;
            this.eq4LPF.Minimum = 0;
            this.eq4LPF.Name = "eq4LPF";
            this.eq4LPF.Size = new System.Drawing.Size(58, 83);
            this.eq4LPF.Steps = 1;
            this.eq4LPF.TabIndex = 131;
            this.eq4LPF.Tag = "LPF";
            this.eq4LPF.Value = 0;
            this.eq4LPF.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.eq4LPF.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq4LPF.ValueList")));
            this.eq4LPF.ValueType = "onoff";
            this.eq4LPF.Visible = false;
            this.eq4LPF.Click += new System.EventHandler(this.eq_Click);
            this.eq4LPF.DoubleClick += new System.EventHandler(this.eq4LPFOn_Click);
            // 
            // faderGain
            // 
            this.faderGain.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.faderGain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.faderGain.Channel = 0;
            this.faderGain.FaderColor = "Blue";
            this.faderGain.FaderStyle = ((AirControls.Values.faderTypes)(22));
            this.faderGain.FaderTails = false;
            this.faderGain.FineMode = false;
            this.faderGain.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.faderGain.Horizontal = false;
            this.faderGain.IsActive = false;
            this.faderGain.KnobColor = "White";
            this.faderGain.LabelType = "div10";
            this.faderGain.Location = new System.Drawing.Point(724, 29);
            this.faderGain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.faderGain.Maximum = 180;
            this.faderGain.MeterLevel = 0;
            this.faderGain.MeterType = "side";
            this.faderGain.Minimum = -180;
            this.faderGain.Name = "faderGain";
            this.faderGain.ShowKnob = false;
            this.faderGain.ShowMeter = false;
            this.faderGain.Size = new System.Drawing.Size(64, 501);
            this.faderGain.Steps = 1;
            this.faderGain.TabIndex = 49;
            this.faderGain.Tag = "G";
            this.faderGain.TailColor = System.Drawing.Color.Coral;
            this.faderGain.TickType = "div10";
            this.faderGain.Value = 0;
            this.faderGain.ValueDB = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.faderGain.ValueInt = 0;
            this.faderGain.ValueType = "div10";
            this.faderGain.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.faderGain_FaderChanged);
            // 
            // eq2G
            // 
            this.eq2G.Active = false;
            this.eq2G.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq2G.Channel = 0;
            this.eq2G.KnobLabel = "Lo-Mid";
            this.eq2G.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eq2G.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq2G.Location = new System.Drawing.Point(656, 262);
            this.eq2G.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.eq2G.Maximum = 180;
            this.eq2G.Minimum = -180;
            this.eq2G.Name = "eq2G";
            this.eq2G.Size = new System.Drawing.Size(58, 83);
            this.eq2G.Steps = 5;
            this.eq2G.TabIndex = 45;
            this.eq2G.Tag = "LowMid";
            this.eq2G.Value = 0;
            this.eq2G.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.eq2G.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq2G.ValueList")));
            this.eq2G.ValueType = "div10";
            this.eq2G.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.eq2G.Click += new System.EventHandler(this.eq_Click);
            this.eq2G.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eqKnob_MouseDown);
            // 
            // faderFreq
            // 
            this.faderFreq.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.faderFreq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.faderFreq.Channel = 0;
            this.faderFreq.FaderColor = "Blue";
            this.faderFreq.FaderStyle = ((AirControls.Values.faderTypes)(22));
            this.faderFreq.FaderTails = false;
            this.faderFreq.FineMode = false;
            this.faderFreq.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.faderFreq.Horizontal = true;
            this.faderFreq.IsActive = false;
            this.faderFreq.KnobColor = "Red";
            this.faderFreq.LabelType = "freq";
            this.faderFreq.Location = new System.Drawing.Point(6, 399);
            this.faderFreq.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.faderFreq.Maximum = 124;
            this.faderFreq.MeterLevel = 0;
            this.faderFreq.MeterType = "side";
            this.faderFreq.Minimum = 4;
            this.faderFreq.Name = "faderFreq";
            this.faderFreq.ShowKnob = true;
            this.faderFreq.ShowMeter = false;
            this.faderFreq.Size = new System.Drawing.Size(640, 61);
            this.faderFreq.Steps = 1;
            this.faderFreq.TabIndex = 48;
            this.faderFreq.Tag = "F";
            this.faderFreq.TailColor = System.Drawing.Color.Coral;
            this.faderFreq.TickType = "freq";
            this.faderFreq.Value = 124;
            this.faderFreq.ValueDB = new decimal(new int[] {
            5900,
            0,
            0,
            -2147352576});
            this.faderFreq.ValueInt = 124;
            this.faderFreq.ValueType = "freq";
            this.faderFreq.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.faderFreq_FaderChanged);
            // 
            // eq3G
            // 
            this.eq3G.Active = false;
            this.eq3G.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.eq3G.Channel = 0;
            this.eq3G.KnobLabel = "Hi-Mid";
            this.eq3G.KnobStyle = AirControls.Values.knobStyles.Dark;
            this.eq3G.KnobType = AirControls.Values.knobTypes.Dark;
            this.eq3G.Location = new System.Drawing.Point(656, 173);
            this.eq3G.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.eq3G.Maximum = 180;
            this.eq3G.Minimum = -180;
            this.eq3G.Name = "eq3G";
            this.eq3G.Size = new System.Drawing.Size(58, 83);
            this.eq3G.Steps = 5;
            this.eq3G.TabIndex = 46;
            this.eq3G.Tag = "HiMid";
            this.eq3G.Value = 0;
            this.eq3G.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.eq3G.ValueList = ((System.Collections.Generic.List<string>)(resources.GetObject("eq3G.ValueList")));
            this.eq3G.ValueType = "div10";
            this.eq3G.KnobChanged += new AirControls.AirKnob.AirKnobEventHandler(this.any_KnobChanged);
            this.eq3G.Click += new System.EventHandler(this.eq_Click);
            this.eq3G.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eqKnob_MouseDown);
            // 
            // faderQ
            // 
            this.faderQ.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.faderQ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.faderQ.Channel = 0;
            this.faderQ.FaderColor = "Blue";
            this.faderQ.FaderStyle = ((AirControls.Values.faderTypes)(22));
            this.faderQ.FaderTails = false;
            this.faderQ.FineMode = false;
            this.faderQ.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.faderQ.Horizontal = true;
            this.faderQ.IsActive = false;
            this.faderQ.KnobColor = "White";
            this.faderQ.LabelType = "q";
            this.faderQ.Location = new System.Drawing.Point(6, 469);
            this.faderQ.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.faderQ.Maximum = 40;
            this.faderQ.MeterLevel = 0;
            this.faderQ.MeterType = "side";
            this.faderQ.Minimum = 0;
            this.faderQ.Name = "faderQ";
            this.faderQ.ShowKnob = true;
            this.faderQ.ShowMeter = false;
            this.faderQ.Size = new System.Drawing.Size(640, 61);
            this.faderQ.Steps = 1;
            this.faderQ.TabIndex = 35;
            this.faderQ.Tag = "Q";
            this.faderQ.TailColor = System.Drawing.Color.Coral;
            this.faderQ.TickType = "q";
            this.faderQ.Value = 0;
            this.faderQ.ValueDB = new decimal(new int[] {
            99900,
            0,
            0,
            -2147352576});
            this.faderQ.ValueInt = 0;
            this.faderQ.ValueType = "q";
            this.faderQ.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.faderQ_FaderChanged);
            // 
            // picEQ
            // 
            this.picEQ.BackColor = System.Drawing.Color.Transparent;
            this.picEQ.BorderColor = System.Drawing.Color.Black;
            this.picEQ.BorderSize = 1F;
            this.picEQ.EQColor = System.Drawing.Color.Lime;
            this.picEQ.Location = new System.Drawing.Point(5, 80);
            this.picEQ.Name = "picEQ";
            this.picEQ.PanelType = AirControls.Values.panelTypes.EQGraph;
            this.picEQ.Size = new System.Drawing.Size(638, 314);
            this.picEQ.TabIndex = 118;
            this.picEQ.Tag = "EQPlot";
            this.picEQ.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picEQ_MouseDoubleClick);
            this.picEQ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEQ_MouseDown);
            this.picEQ.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picEQ_MouseMove);
            this.picEQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picEQ_MouseUp);
            this.picEQ.DoubleClick += new System.EventHandler(this.btnZoom_Click);
            // 
            // btnLowEQType
            // 
            this.btnLowEQType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLowEQType.BackText = "";
            this.btnLowEQType.BorderColor = System.Drawing.Color.Black;
            this.btnLowEQType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLowEQType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLowEQType.LEDColor = System.Drawing.Color.Gray;
            this.btnLowEQType.Location = new System.Drawing.Point(655, 446);
            this.btnLowEQType.Margin = new System.Windows.Forms.Padding(5);
            this.btnLowEQType.Name = "btnLowEQType";
            this.btnLowEQType.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnLowEQType.Size = new System.Drawing.Size(66, 64);
            this.btnLowEQType.TabIndex = 124;
            this.btnLowEQType.Tag = "1";
            this.btnLowEQType.Text = "Type";
            this.btnLowEQType.UseVisualStyleBackColor = false;
            this.btnLowEQType.Click += new System.EventHandler(this.btnLowEQType_Click);
            // 
            // btnHiEQType
            // 
            this.btnHiEQType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHiEQType.BackText = "";
            this.btnHiEQType.BorderColor = System.Drawing.Color.Black;
            this.btnHiEQType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHiEQType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHiEQType.LEDColor = System.Drawing.Color.Gray;
            this.btnHiEQType.Location = new System.Drawing.Point(651, 8);
            this.btnHiEQType.Margin = new System.Windows.Forms.Padding(5);
            this.btnHiEQType.Name = "btnHiEQType";
            this.btnHiEQType.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnHiEQType.Size = new System.Drawing.Size(66, 64);
            this.btnHiEQType.TabIndex = 125;
            this.btnHiEQType.Tag = "1";
            this.btnHiEQType.Text = "Type";
            this.btnHiEQType.UseVisualStyleBackColor = false;
            this.btnHiEQType.Click += new System.EventHandler(this.btnHiEQType_Click);
            // 
            // tabSends
            // 
            this.tabSends.Controls.Add(this.btnPage2);
            this.tabSends.Controls.Add(this.btnSendOn07);
            this.tabSends.Controls.Add(this.btnSendPre07);
            this.tabSends.Controls.Add(this.btnSendOn06);
            this.tabSends.Controls.Add(this.btnSendPre06);
            this.tabSends.Controls.Add(this.btnSendOn05);
            this.tabSends.Controls.Add(this.btnSendPre05);
            this.tabSends.Controls.Add(this.btnSendOn04);
            this.tabSends.Controls.Add(this.btnSendPre04);
            this.tabSends.Controls.Add(this.btnSendOn03);
            this.tabSends.Controls.Add(this.btnSendPre03);
            this.tabSends.Controls.Add(this.btnSendOn02);
            this.tabSends.Controls.Add(this.btnSendPre02);
            this.tabSends.Controls.Add(this.btnSendOn01);
            this.tabSends.Controls.Add(this.btnSendPre01);
            this.tabSends.Controls.Add(this.btnSendOn00);
            this.tabSends.Controls.Add(this.btnSendPre00);
            this.tabSends.Controls.Add(this.lblChan00);
            this.tabSends.Controls.Add(this.btnPage1);
            this.tabSends.Controls.Add(this.btnPage0);
            this.tabSends.Controls.Add(this.lblChan07);
            this.tabSends.Controls.Add(this.lblChan06);
            this.tabSends.Controls.Add(this.lblChan05);
            this.tabSends.Controls.Add(this.lblChan01);
            this.tabSends.Controls.Add(this.lblChan04);
            this.tabSends.Controls.Add(this.lblChan02);
            this.tabSends.Controls.Add(this.lblChan03);
            this.tabSends.Controls.Add(this.fader0);
            this.tabSends.Controls.Add(this.fader1);
            this.tabSends.Controls.Add(this.fader2);
            this.tabSends.Controls.Add(this.fader3);
            this.tabSends.Controls.Add(this.fader4);
            this.tabSends.Controls.Add(this.fader5);
            this.tabSends.Controls.Add(this.fader6);
            this.tabSends.Controls.Add(this.fader7);
            this.tabSends.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabSends.Location = new System.Drawing.Point(4, 59);
            this.tabSends.Name = "tabSends";
            this.tabSends.Size = new System.Drawing.Size(957, 537);
            this.tabSends.TabIndex = 0;
            this.tabSends.Text = "Sends";
            // 
            // btnPage2
            // 
            this.btnPage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPage2.BackText = "";
            this.btnPage2.BorderColor = System.Drawing.Color.Black;
            this.btnPage2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPage2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPage2.LEDColor = System.Drawing.Color.Gray;
            this.btnPage2.Location = new System.Drawing.Point(578, 373);
            this.btnPage2.Name = "btnPage2";
            this.btnPage2.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnPage2.Size = new System.Drawing.Size(70, 64);
            this.btnPage2.TabIndex = 107;
            this.btnPage2.Text = "Matrix\r\n1 - 8";
            this.btnPage2.UseVisualStyleBackColor = false;
            this.btnPage2.Click += new System.EventHandler(this.btnPage2_Click);
            // 
            // btnSendOn07
            // 
            this.btnSendOn07.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendOn07.BackText = "";
            this.btnSendOn07.BorderColor = System.Drawing.Color.Black;
            this.btnSendOn07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendOn07.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendOn07.LEDColor = System.Drawing.Color.Gray;
            this.btnSendOn07.Location = new System.Drawing.Point(494, 49);
            this.btnSendOn07.Name = "btnSendOn07";
            this.btnSendOn07.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendOn07.Size = new System.Drawing.Size(66, 41);
            this.btnSendOn07.TabIndex = 106;
            this.btnSendOn07.Text = "On";
            this.btnSendOn07.UseVisualStyleBackColor = false;
            this.btnSendOn07.Click += new System.EventHandler(this.btnSendOn_Click);
            // 
            // btnSendPre07
            // 
            this.btnSendPre07.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendPre07.BackText = "";
            this.btnSendPre07.BorderColor = System.Drawing.Color.Black;
            this.btnSendPre07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendPre07.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPre07.LEDColor = System.Drawing.Color.Gray;
            this.btnSendPre07.Location = new System.Drawing.Point(494, 6);
            this.btnSendPre07.Name = "btnSendPre07";
            this.btnSendPre07.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendPre07.Size = new System.Drawing.Size(66, 37);
            this.btnSendPre07.TabIndex = 105;
            this.btnSendPre07.Text = "Pre";
            this.btnSendPre07.UseVisualStyleBackColor = false;
            this.btnSendPre07.Click += new System.EventHandler(this.btnSendPre_Click);
            // 
            // btnSendOn06
            // 
            this.btnSendOn06.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendOn06.BackText = "";
            this.btnSendOn06.BorderColor = System.Drawing.Color.Black;
            this.btnSendOn06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendOn06.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendOn06.LEDColor = System.Drawing.Color.Gray;
            this.btnSendOn06.Location = new System.Drawing.Point(423, 49);
            this.btnSendOn06.Name = "btnSendOn06";
            this.btnSendOn06.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendOn06.Size = new System.Drawing.Size(66, 41);
            this.btnSendOn06.TabIndex = 104;
            this.btnSendOn06.Text = "On";
            this.btnSendOn06.UseVisualStyleBackColor = false;
            this.btnSendOn06.Click += new System.EventHandler(this.btnSendOn_Click);
            // 
            // btnSendPre06
            // 
            this.btnSendPre06.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendPre06.BackText = "";
            this.btnSendPre06.BorderColor = System.Drawing.Color.Black;
            this.btnSendPre06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendPre06.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPre06.LEDColor = System.Drawing.Color.Gray;
            this.btnSendPre06.Location = new System.Drawing.Point(423, 6);
            this.btnSendPre06.Name = "btnSendPre06";
            this.btnSendPre06.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendPre06.Size = new System.Drawing.Size(66, 37);
            this.btnSendPre06.TabIndex = 103;
            this.btnSendPre06.Text = "Pre";
            this.btnSendPre06.UseVisualStyleBackColor = false;
            this.btnSendPre06.Click += new System.EventHandler(this.btnSendPre_Click);
            // 
            // btnSendOn05
            // 
            this.btnSendOn05.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendOn05.BackText = "";
            this.btnSendOn05.BorderColor = System.Drawing.Color.Black;
            this.btnSendOn05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendOn05.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendOn05.LEDColor = System.Drawing.Color.Gray;
            this.btnSendOn05.Location = new System.Drawing.Point(352, 49);
            this.btnSendOn05.Name = "btnSendOn05";
            this.btnSendOn05.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendOn05.Size = new System.Drawing.Size(66, 41);
            this.btnSendOn05.TabIndex = 102;
            this.btnSendOn05.Text = "On";
            this.btnSendOn05.UseVisualStyleBackColor = false;
            this.btnSendOn05.Click += new System.EventHandler(this.btnSendOn_Click);
            // 
            // btnSendPre05
            // 
            this.btnSendPre05.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendPre05.BackText = "";
            this.btnSendPre05.BorderColor = System.Drawing.Color.Black;
            this.btnSendPre05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendPre05.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPre05.LEDColor = System.Drawing.Color.Gray;
            this.btnSendPre05.Location = new System.Drawing.Point(352, 6);
            this.btnSendPre05.Name = "btnSendPre05";
            this.btnSendPre05.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendPre05.Size = new System.Drawing.Size(66, 37);
            this.btnSendPre05.TabIndex = 101;
            this.btnSendPre05.Text = "Pre";
            this.btnSendPre05.UseVisualStyleBackColor = false;
            this.btnSendPre05.Click += new System.EventHandler(this.btnSendPre_Click);
            // 
            // btnSendOn04
            // 
            this.btnSendOn04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendOn04.BackText = "";
            this.btnSendOn04.BorderColor = System.Drawing.Color.Black;
            this.btnSendOn04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendOn04.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendOn04.LEDColor = System.Drawing.Color.Gray;
            this.btnSendOn04.Location = new System.Drawing.Point(283, 49);
            this.btnSendOn04.Name = "btnSendOn04";
            this.btnSendOn04.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendOn04.Size = new System.Drawing.Size(66, 41);
            this.btnSendOn04.TabIndex = 100;
            this.btnSendOn04.Text = "On";
            this.btnSendOn04.UseVisualStyleBackColor = false;
            this.btnSendOn04.Click += new System.EventHandler(this.btnSendOn_Click);
            // 
            // btnSendPre04
            // 
            this.btnSendPre04.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendPre04.BackText = "";
            this.btnSendPre04.BorderColor = System.Drawing.Color.Black;
            this.btnSendPre04.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendPre04.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPre04.LEDColor = System.Drawing.Color.Gray;
            this.btnSendPre04.Location = new System.Drawing.Point(283, 6);
            this.btnSendPre04.Name = "btnSendPre04";
            this.btnSendPre04.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendPre04.Size = new System.Drawing.Size(66, 37);
            this.btnSendPre04.TabIndex = 99;
            this.btnSendPre04.Text = "Pre";
            this.btnSendPre04.UseVisualStyleBackColor = false;
            this.btnSendPre04.Click += new System.EventHandler(this.btnSendPre_Click);
            // 
            // btnSendOn03
            // 
            this.btnSendOn03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendOn03.BackText = "";
            this.btnSendOn03.BorderColor = System.Drawing.Color.Black;
            this.btnSendOn03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendOn03.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendOn03.LEDColor = System.Drawing.Color.Gray;
            this.btnSendOn03.Location = new System.Drawing.Point(213, 49);
            this.btnSendOn03.Name = "btnSendOn03";
            this.btnSendOn03.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendOn03.Size = new System.Drawing.Size(66, 41);
            this.btnSendOn03.TabIndex = 98;
            this.btnSendOn03.Text = "On";
            this.btnSendOn03.UseVisualStyleBackColor = false;
            this.btnSendOn03.Click += new System.EventHandler(this.btnSendOn_Click);
            // 
            // btnSendPre03
            // 
            this.btnSendPre03.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendPre03.BackText = "";
            this.btnSendPre03.BorderColor = System.Drawing.Color.Black;
            this.btnSendPre03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendPre03.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPre03.LEDColor = System.Drawing.Color.Gray;
            this.btnSendPre03.Location = new System.Drawing.Point(213, 6);
            this.btnSendPre03.Name = "btnSendPre03";
            this.btnSendPre03.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendPre03.Size = new System.Drawing.Size(66, 37);
            this.btnSendPre03.TabIndex = 97;
            this.btnSendPre03.Text = "Pre";
            this.btnSendPre03.UseVisualStyleBackColor = false;
            this.btnSendPre03.Click += new System.EventHandler(this.btnSendPre_Click);
            // 
            // btnSendOn02
            // 
            this.btnSendOn02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendOn02.BackText = "";
            this.btnSendOn02.BorderColor = System.Drawing.Color.Black;
            this.btnSendOn02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendOn02.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendOn02.LEDColor = System.Drawing.Color.Gray;
            this.btnSendOn02.Location = new System.Drawing.Point(144, 49);
            this.btnSendOn02.Name = "btnSendOn02";
            this.btnSendOn02.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendOn02.Size = new System.Drawing.Size(66, 41);
            this.btnSendOn02.TabIndex = 96;
            this.btnSendOn02.Text = "On";
            this.btnSendOn02.UseVisualStyleBackColor = false;
            this.btnSendOn02.Click += new System.EventHandler(this.btnSendOn_Click);
            // 
            // btnSendPre02
            // 
            this.btnSendPre02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendPre02.BackText = "";
            this.btnSendPre02.BorderColor = System.Drawing.Color.Black;
            this.btnSendPre02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendPre02.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPre02.LEDColor = System.Drawing.Color.Gray;
            this.btnSendPre02.Location = new System.Drawing.Point(144, 6);
            this.btnSendPre02.Name = "btnSendPre02";
            this.btnSendPre02.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendPre02.Size = new System.Drawing.Size(66, 37);
            this.btnSendPre02.TabIndex = 95;
            this.btnSendPre02.Text = "Pre";
            this.btnSendPre02.UseVisualStyleBackColor = false;
            this.btnSendPre02.Click += new System.EventHandler(this.btnSendPre_Click);
            // 
            // btnSendOn01
            // 
            this.btnSendOn01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendOn01.BackText = "";
            this.btnSendOn01.BorderColor = System.Drawing.Color.Black;
            this.btnSendOn01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendOn01.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendOn01.LEDColor = System.Drawing.Color.Gray;
            this.btnSendOn01.Location = new System.Drawing.Point(73, 49);
            this.btnSendOn01.Name = "btnSendOn01";
            this.btnSendOn01.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendOn01.Size = new System.Drawing.Size(66, 41);
            this.btnSendOn01.TabIndex = 94;
            this.btnSendOn01.Text = "On";
            this.btnSendOn01.UseVisualStyleBackColor = false;
            this.btnSendOn01.Click += new System.EventHandler(this.btnSendOn_Click);
            // 
            // btnSendPre01
            // 
            this.btnSendPre01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendPre01.BackText = "";
            this.btnSendPre01.BorderColor = System.Drawing.Color.Black;
            this.btnSendPre01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendPre01.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPre01.LEDColor = System.Drawing.Color.Gray;
            this.btnSendPre01.Location = new System.Drawing.Point(73, 6);
            this.btnSendPre01.Name = "btnSendPre01";
            this.btnSendPre01.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendPre01.Size = new System.Drawing.Size(66, 37);
            this.btnSendPre01.TabIndex = 93;
            this.btnSendPre01.Text = "Pre";
            this.btnSendPre01.UseVisualStyleBackColor = false;
            this.btnSendPre01.Click += new System.EventHandler(this.btnSendPre_Click);
            // 
            // btnSendOn00
            // 
            this.btnSendOn00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendOn00.BackText = "";
            this.btnSendOn00.BorderColor = System.Drawing.Color.Black;
            this.btnSendOn00.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendOn00.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendOn00.LEDColor = System.Drawing.Color.Gray;
            this.btnSendOn00.Location = new System.Drawing.Point(3, 49);
            this.btnSendOn00.Name = "btnSendOn00";
            this.btnSendOn00.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendOn00.Size = new System.Drawing.Size(66, 41);
            this.btnSendOn00.TabIndex = 92;
            this.btnSendOn00.Text = "On";
            this.btnSendOn00.UseVisualStyleBackColor = false;
            this.btnSendOn00.Click += new System.EventHandler(this.btnSendOn_Click);
            // 
            // btnSendPre00
            // 
            this.btnSendPre00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSendPre00.BackText = "";
            this.btnSendPre00.BorderColor = System.Drawing.Color.Black;
            this.btnSendPre00.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendPre00.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendPre00.LEDColor = System.Drawing.Color.Gray;
            this.btnSendPre00.Location = new System.Drawing.Point(3, 6);
            this.btnSendPre00.Name = "btnSendPre00";
            this.btnSendPre00.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnSendPre00.Size = new System.Drawing.Size(66, 37);
            this.btnSendPre00.TabIndex = 91;
            this.btnSendPre00.Text = "Pre";
            this.btnSendPre00.UseVisualStyleBackColor = false;
            this.btnSendPre00.Click += new System.EventHandler(this.btnSendPre_Click);
            // 
            // lblChan00
            // 
            this.lblChan00.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChan00.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChan00.Location = new System.Drawing.Point(4, 508);
            this.lblChan00.Name = "lblChan00";
            this.lblChan00.Size = new System.Drawing.Size(66, 25);
            this.lblChan00.TabIndex = 59;
            this.lblChan00.Text = "1";
            this.lblChan00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPage1
            // 
            this.btnPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPage1.BackText = "";
            this.btnPage1.BorderColor = System.Drawing.Color.Black;
            this.btnPage1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPage1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPage1.LEDColor = System.Drawing.Color.Gray;
            this.btnPage1.Location = new System.Drawing.Point(578, 303);
            this.btnPage1.Name = "btnPage1";
            this.btnPage1.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnPage1.Size = new System.Drawing.Size(70, 64);
            this.btnPage1.TabIndex = 85;
            this.btnPage1.Text = "Mix\r\n9 - 16";
            this.btnPage1.UseVisualStyleBackColor = false;
            this.btnPage1.Click += new System.EventHandler(this.btnPage1_Click);
            // 
            // btnPage0
            // 
            this.btnPage0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPage0.BackText = "";
            this.btnPage0.BorderColor = System.Drawing.Color.Black;
            this.btnPage0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPage0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPage0.LEDColor = System.Drawing.Color.Gray;
            this.btnPage0.Location = new System.Drawing.Point(578, 233);
            this.btnPage0.Name = "btnPage0";
            this.btnPage0.ParentColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.btnPage0.Size = new System.Drawing.Size(70, 64);
            this.btnPage0.TabIndex = 84;
            this.btnPage0.Text = "Mix\r\n1 - 8";
            this.btnPage0.UseVisualStyleBackColor = false;
            this.btnPage0.Click += new System.EventHandler(this.btnPage0_Click);
            // 
            // lblChan07
            // 
            this.lblChan07.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChan07.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChan07.Location = new System.Drawing.Point(494, 508);
            this.lblChan07.Name = "lblChan07";
            this.lblChan07.Size = new System.Drawing.Size(66, 25);
            this.lblChan07.TabIndex = 66;
            this.lblChan07.Text = "8";
            this.lblChan07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblChan06
            // 
            this.lblChan06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChan06.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChan06.Location = new System.Drawing.Point(424, 508);
            this.lblChan06.Name = "lblChan06";
            this.lblChan06.Size = new System.Drawing.Size(66, 25);
            this.lblChan06.TabIndex = 65;
            this.lblChan06.Text = "7";
            this.lblChan06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblChan05
            // 
            this.lblChan05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChan05.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChan05.Location = new System.Drawing.Point(354, 508);
            this.lblChan05.Name = "lblChan05";
            this.lblChan05.Size = new System.Drawing.Size(66, 25);
            this.lblChan05.TabIndex = 64;
            this.lblChan05.Text = "6";
            this.lblChan05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblChan01
            // 
            this.lblChan01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChan01.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChan01.Location = new System.Drawing.Point(74, 508);
            this.lblChan01.Name = "lblChan01";
            this.lblChan01.Size = new System.Drawing.Size(66, 25);
            this.lblChan01.TabIndex = 60;
            this.lblChan01.Text = "2";
            this.lblChan01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblChan04
            // 
            this.lblChan04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChan04.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChan04.Location = new System.Drawing.Point(284, 508);
            this.lblChan04.Name = "lblChan04";
            this.lblChan04.Size = new System.Drawing.Size(66, 25);
            this.lblChan04.TabIndex = 63;
            this.lblChan04.Text = "5";
            this.lblChan04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblChan02
            // 
            this.lblChan02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChan02.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChan02.Location = new System.Drawing.Point(144, 508);
            this.lblChan02.Name = "lblChan02";
            this.lblChan02.Size = new System.Drawing.Size(66, 25);
            this.lblChan02.TabIndex = 61;
            this.lblChan02.Text = "3";
            this.lblChan02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblChan03
            // 
            this.lblChan03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChan03.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChan03.Location = new System.Drawing.Point(214, 508);
            this.lblChan03.Name = "lblChan03";
            this.lblChan03.Size = new System.Drawing.Size(66, 25);
            this.lblChan03.TabIndex = 62;
            this.lblChan03.Text = "4";
            this.lblChan03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fader0
            // 
            this.fader0.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.fader0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fader0.Channel = 0;
            this.fader0.FaderColor = "Orange";
            this.fader0.FaderStyle = ((AirControls.Values.faderTypes)(2));
            this.fader0.FaderTails = true;
            this.fader0.FineMode = false;
            this.fader0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fader0.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.fader0.Horizontal = false;
            this.fader0.IsActive = false;
            this.fader0.KnobColor = "White";
            this.fader0.LabelType = "fader";
            this.fader0.Location = new System.Drawing.Point(4, 97);
            this.fader0.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.fader0.Maximum = 1023;
            this.fader0.MeterLevel = 0;
            this.fader0.MeterType = "side";
            this.fader0.Minimum = 0;
            this.fader0.Name = "fader0";
            this.fader0.ShowKnob = false;
            this.fader0.ShowMeter = false;
            this.fader0.Size = new System.Drawing.Size(66, 409);
            this.fader0.Steps = 1;
            this.fader0.TabIndex = 51;
            this.fader0.Tag = "0";
            this.fader0.TailColor = System.Drawing.Color.Coral;
            this.fader0.TickType = "fader";
            this.fader0.Value = 867;
            this.fader0.ValueDB = new decimal(new int[] {
            220,
            0,
            0,
            131072});
            this.fader0.ValueInt = 823;
            this.fader0.ValueType = "fader";
            this.fader0.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.fader_FaderChanged);
            // 
            // fader1
            // 
            this.fader1.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.fader1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fader1.Channel = 1;
            this.fader1.FaderColor = "Orange";
            this.fader1.FaderStyle = ((AirControls.Values.faderTypes)(2));
            this.fader1.FaderTails = true;
            this.fader1.FineMode = false;
            this.fader1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fader1.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.fader1.Horizontal = false;
            this.fader1.IsActive = false;
            this.fader1.KnobColor = "White";
            this.fader1.LabelType = "fader";
            this.fader1.Location = new System.Drawing.Point(74, 97);
            this.fader1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.fader1.Maximum = 1023;
            this.fader1.MeterLevel = 0;
            this.fader1.MeterType = "side";
            this.fader1.Minimum = 0;
            this.fader1.Name = "fader1";
            this.fader1.ShowKnob = false;
            this.fader1.ShowMeter = false;
            this.fader1.Size = new System.Drawing.Size(66, 409);
            this.fader1.Steps = 1;
            this.fader1.TabIndex = 52;
            this.fader1.Tag = "1";
            this.fader1.TailColor = System.Drawing.Color.Coral;
            this.fader1.TickType = "fader";
            this.fader1.Value = 867;
            this.fader1.ValueDB = new decimal(new int[] {
            220,
            0,
            0,
            131072});
            this.fader1.ValueInt = 823;
            this.fader1.ValueType = "fader";
            this.fader1.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.fader_FaderChanged);
            // 
            // fader2
            // 
            this.fader2.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.fader2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fader2.Channel = 2;
            this.fader2.FaderColor = "Orange";
            this.fader2.FaderStyle = ((AirControls.Values.faderTypes)(2));
            this.fader2.FaderTails = true;
            this.fader2.FineMode = false;
            this.fader2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fader2.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.fader2.Horizontal = false;
            this.fader2.IsActive = false;
            this.fader2.KnobColor = "White";
            this.fader2.LabelType = "fader";
            this.fader2.Location = new System.Drawing.Point(144, 97);
            this.fader2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.fader2.Maximum = 1023;
            this.fader2.MeterLevel = 0;
            this.fader2.MeterType = "side";
            this.fader2.Minimum = 0;
            this.fader2.Name = "fader2";
            this.fader2.ShowKnob = false;
            this.fader2.ShowMeter = false;
            this.fader2.Size = new System.Drawing.Size(66, 409);
            this.fader2.Steps = 1;
            this.fader2.TabIndex = 53;
            this.fader2.Tag = "2";
            this.fader2.TailColor = System.Drawing.Color.Coral;
            this.fader2.TickType = "fader";
            this.fader2.Value = 867;
            this.fader2.ValueDB = new decimal(new int[] {
            220,
            0,
            0,
            131072});
            this.fader2.ValueInt = 823;
            this.fader2.ValueType = "fader";
            this.fader2.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.fader_FaderChanged);
            // 
            // fader3
            // 
            this.fader3.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.fader3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fader3.Channel = 3;
            this.fader3.FaderColor = "Orange";
            this.fader3.FaderStyle = ((AirControls.Values.faderTypes)(2));
            this.fader3.FaderTails = true;
            this.fader3.FineMode = false;
            this.fader3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fader3.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.fader3.Horizontal = false;
            this.fader3.IsActive = false;
            this.fader3.KnobColor = "White";
            this.fader3.LabelType = "fader";
            this.fader3.Location = new System.Drawing.Point(214, 97);
            this.fader3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.fader3.Maximum = 1023;
            this.fader3.MeterLevel = 0;
            this.fader3.MeterType = "side";
            this.fader3.Minimum = 0;
            this.fader3.Name = "fader3";
            this.fader3.ShowKnob = false;
            this.fader3.ShowMeter = false;
            this.fader3.Size = new System.Drawing.Size(66, 409);
            this.fader3.Steps = 1;
            this.fader3.TabIndex = 54;
            this.fader3.Tag = "3";
            this.fader3.TailColor = System.Drawing.Color.Coral;
            this.fader3.TickType = "fader";
            this.fader3.Value = 867;
            this.fader3.ValueDB = new decimal(new int[] {
            220,
            0,
            0,
            131072});
            this.fader3.ValueInt = 823;
            this.fader3.ValueType = "fader";
            this.fader3.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.fader_FaderChanged);
            // 
            // fader4
            // 
            this.fader4.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.fader4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fader4.Channel = 4;
            this.fader4.FaderColor = "Orange";
            this.fader4.FaderStyle = ((AirControls.Values.faderTypes)(2));
            this.fader4.FaderTails = true;
            this.fader4.FineMode = false;
            this.fader4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fader4.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.fader4.Horizontal = false;
            this.fader4.IsActive = false;
            this.fader4.KnobColor = "White";
            this.fader4.LabelType = "fader";
            this.fader4.Location = new System.Drawing.Point(284, 97);
            this.fader4.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.fader4.Maximum = 1023;
            this.fader4.MeterLevel = 0;
            this.fader4.MeterType = "side";
            this.fader4.Minimum = 0;
            this.fader4.Name = "fader4";
            this.fader4.ShowKnob = false;
            this.fader4.ShowMeter = false;
            this.fader4.Size = new System.Drawing.Size(66, 409);
            this.fader4.Steps = 1;
            this.fader4.TabIndex = 55;
            this.fader4.Tag = "4";
            this.fader4.TailColor = System.Drawing.Color.Coral;
            this.fader4.TickType = "fader";
            this.fader4.Value = 867;
            this.fader4.ValueDB = new decimal(new int[] {
            220,
            0,
            0,
            131072});
            this.fader4.ValueInt = 823;
            this.fader4.ValueType = "fader";
            this.fader4.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.fader_FaderChanged);
            // 
            // fader5
            // 
            this.fader5.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.fader5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fader5.Channel = 5;
            this.fader5.FaderColor = "Orange";
            this.fader5.FaderStyle = ((AirControls.Values.faderTypes)(2));
            this.fader5.FaderTails = true;
            this.fader5.FineMode = false;
            this.fader5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fader5.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.fader5.Horizontal = false;
            this.fader5.IsActive = false;
            this.fader5.KnobColor = "White";
            this.fader5.LabelType = "fader";
            this.fader5.Location = new System.Drawing.Point(354, 97);
            this.fader5.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.fader5.Maximum = 1023;
            this.fader5.MeterLevel = 0;
            this.fader5.MeterType = "side";
            this.fader5.Minimum = 0;
            this.fader5.Name = "fader5";
            this.fader5.ShowKnob = false;
            this.fader5.ShowMeter = false;
            this.fader5.Size = new System.Drawing.Size(66, 409);
            this.fader5.Steps = 1;
            this.fader5.TabIndex = 56;
            this.fader5.Tag = "5";
            this.fader5.TailColor = System.Drawing.Color.Coral;
            this.fader5.TickType = "fader";
            this.fader5.Value = 867;
            this.fader5.ValueDB = new decimal(new int[] {
            220,
            0,
            0,
            131072});
            this.fader5.ValueInt = 823;
            this.fader5.ValueType = "fader";
            this.fader5.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.fader_FaderChanged);
            // 
            // fader6
            // 
            this.fader6.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.fader6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fader6.Channel = 6;
            this.fader6.FaderColor = "Orange";
            this.fader6.FaderStyle = ((AirControls.Values.faderTypes)(2));
            this.fader6.FaderTails = true;
            this.fader6.FineMode = false;
            this.fader6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fader6.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.fader6.Horizontal = false;
            this.fader6.IsActive = false;
            this.fader6.KnobColor = "White";
            this.fader6.LabelType = "fader";
            this.fader6.Location = new System.Drawing.Point(424, 97);
            this.fader6.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.fader6.Maximum = 1023;
            this.fader6.MeterLevel = 0;
            this.fader6.MeterType = "side";
            this.fader6.Minimum = 0;
            this.fader6.Name = "fader6";
            this.fader6.ShowKnob = false;
            this.fader6.ShowMeter = false;
            this.fader6.Size = new System.Drawing.Size(66, 409);
            this.fader6.Steps = 1;
            this.fader6.TabIndex = 57;
            this.fader6.Tag = "6";
            this.fader6.TailColor = System.Drawing.Color.Coral;
            this.fader6.TickType = "fader";
            this.fader6.Value = 867;
            this.fader6.ValueDB = new decimal(new int[] {
            220,
            0,
            0,
            131072});
            this.fader6.ValueInt = 823;
            this.fader6.ValueType = "fader";
            this.fader6.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.fader_FaderChanged);
            // 
            // fader7
            // 
            this.fader7.BackColor = global::DordeTec.Properties.Settings.Default.c_fader_back;
            this.fader7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fader7.Channel = 7;
            this.fader7.FaderColor = "Orange";
            this.fader7.FaderStyle = ((AirControls.Values.faderTypes)(2));
            this.fader7.FaderTails = true;
            this.fader7.FineMode = false;
            this.fader7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fader7.ForeColor = global::DordeTec.Properties.Settings.Default.c_fader_fore;
            this.fader7.Horizontal = false;
            this.fader7.IsActive = false;
            this.fader7.KnobColor = "White";
            this.fader7.LabelType = "fader";
            this.fader7.Location = new System.Drawing.Point(494, 97);
            this.fader7.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.fader7.Maximum = 1023;
            this.fader7.MeterLevel = 0;
            this.fader7.MeterType = "side";
            this.fader7.Minimum = 0;
            this.fader7.Name = "fader7";
            this.fader7.ShowKnob = false;
            this.fader7.ShowMeter = false;
            this.fader7.Size = new System.Drawing.Size(66, 409);
            this.fader7.Steps = 1;
            this.fader7.TabIndex = 58;
            this.fader7.Tag = "7";
            this.fader7.TailColor = System.Drawing.Color.Coral;
            this.fader7.TickType = "fader";
            this.fader7.Value = 867;
            this.fader7.ValueDB = new decimal(new int[] {
            220,
            0,
            0,
            131072});
            this.fader7.ValueInt = 823;
            this.fader7.ValueType = "fader";
            this.fader7.FaderChanged += new AirControls.DordeTec.DordeTecEventHandler(this.fader_FaderChanged);
            // 
            // frmChannel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.airPanel7);
            this.Controls.Add(this.airPanel5);
            this.Controls.Add(this.panelTopMenu);
            this.Controls.Add(this.tabSection);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChannel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Channel Editor";
            this.Deactivate += new System.EventHandler(this.frmChannel_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChannel_FormClosing);
            this.Load += new System.EventHandler(this.frmChannel_Load);
            this.Shown += new System.EventHandler(this.frmChannel_Shown);
            this.ResizeBegin += new System.EventHandler(this.frmChannel_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.frmChannel_ResizeEnd);
            this.LocationChanged += new System.EventHandler(this.frmChannel_LocationChanged);
            this.Move += new System.EventHandler(this.frmChannel_Move);
            this.Resize += new System.EventHandler(this.frmChannel_Resize);
            this.panelTopMenu.ResumeLayout(false);
            this.airPanel7.ResumeLayout(false);
            this.airPanel5.ResumeLayout(false);
            this.tabSection.ResumeLayout(false);
            this.tabDyn.ResumeLayout(false);
            this.panelDCA.ResumeLayout(false);
            this.panelHA.ResumeLayout(false);
            this.panelDyn1.ResumeLayout(false);
            this.panelMutes.ResumeLayout(false);
            this.panelDyn0.ResumeLayout(false);
            this.panelPAN.ResumeLayout(false);
            this.tabEQ.ResumeLayout(false);
            this.tabSends.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
