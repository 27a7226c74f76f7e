namespace DordeTec
{
    partial class frmSurface16
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AirControls.AirButton btnConnect;

        private System.Windows.Forms.Label lblDebug;
        private System.Windows.Forms.TextBox txtRAW;
        private AirControls.AirButton btnFine;

        private AirControls.AirButton btnConfig;

        private AirControls.AirButton btnFullScreen;
        private System.Windows.Forms.Label lblClock;
        private System.Windows.Forms.Timer timerClock;
        private System.Windows.Forms.Label lblPanelHome;
        private AirControls.AirButton btnLock;
        private System.Windows.Forms.Label lblParamPage;
        private System.Windows.Forms.PictureBox pictureLogo;
        private AirControls.AirPanel panelSends;
        private AirControls.AirPanel panelConsole;
        private AirControls.AirPanel panelHome;
        private AirControls.AirPanel panelLayer;
        private System.Windows.Forms.Panel panelFaders;
        private AirControls.AirPanel panelTopR;
        private System.Windows.Forms.Label lblConnStatus;
        private AirControls.AirPanel panelUDF;
        private System.Windows.Forms.Label label3;
        private AirControls.AirMeter meterBattery;
        private System.Windows.Forms.Label lblLocked;
        private System.Windows.Forms.Label lblSceneName;
        private System.Windows.Forms.ListBox lbLog;
        private AirControls.AirPanel panelLCD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;

        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSurface16));
            this.txtRAW = new System.Windows.Forms.TextBox();
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.panelFaders = new System.Windows.Forms.Panel();
            this.lblLocked = new System.Windows.Forms.Label();
            this.lbLog = new System.Windows.Forms.ListBox();
            this.panelTopR = new AirControls.AirPanel();
            this.btnConnect = new AirControls.AirButton();
            this.btnConfig = new AirControls.AirButton();
            this.btnFullScreen = new AirControls.AirButton();
            this.btnLock = new AirControls.AirButton();
            this.btnFine = new AirControls.AirButton();
            this.panelUDF = new AirControls.AirPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.panelSends = new AirControls.AirPanel();
            this.lblParamPage = new System.Windows.Forms.Label();
            this.panelLayer = new AirControls.AirPanel();
            this.panelLCD = new AirControls.AirPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSceneName = new System.Windows.Forms.Label();
            this.meterBattery = new AirControls.AirMeter();
            this.lblClock = new System.Windows.Forms.Label();
            this.lblConnStatus = new System.Windows.Forms.Label();
            this.lblDebug = new System.Windows.Forms.Label();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.panelHome = new AirControls.AirPanel();
            this.lblPanelHome = new System.Windows.Forms.Label();
            this.panelConsole = new AirControls.AirPanel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panelTopR.SuspendLayout();
            this.panelUDF.SuspendLayout();
            this.panelSends.SuspendLayout();
            this.panelLCD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.panelHome.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRAW
            // 
            this.txtRAW.Location = new System.Drawing.Point(1, 106);
            this.txtRAW.Name = "txtRAW";
            this.txtRAW.Size = new System.Drawing.Size(277, 20);
            this.txtRAW.TabIndex = 13;
            this.txtRAW.Text = "F043303E1201010600000001F7";
            this.txtRAW.Visible = false;
            // 
            // timerClock
            // 
            this.timerClock.Enabled = true;
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            // 
            // panelFaders
            // 
            this.panelFaders.Location = new System.Drawing.Point(12, 123);
            this.panelFaders.Name = "panelFaders";
            this.panelFaders.Size = new System.Drawing.Size(535, 107);
            this.panelFaders.TabIndex = 195;
            // 
            // lblLocked
            // 
            this.lblLocked.AutoSize = true;
            this.lblLocked.BackColor = System.Drawing.Color.Transparent;
            this.lblLocked.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLocked.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocked.ForeColor = System.Drawing.Color.Yellow;
            this.lblLocked.Location = new System.Drawing.Point(34, 237);
            this.lblLocked.Name = "lblLocked";
            this.lblLocked.Size = new System.Drawing.Size(368, 58);
            this.lblLocked.TabIndex = 201;
            this.lblLocked.Text = "Screen Locked";
            this.lblLocked.Visible = false;
            // 
            // lbLog
            // 
            this.lbLog.FormattingEnabled = true;
            this.lbLog.Location = new System.Drawing.Point(1, 132);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(509, 290);
            this.lbLog.TabIndex = 221;
            this.lbLog.Visible = false;
            this.lbLog.SelectedIndexChanged += new System.EventHandler(this.lbLog_SelectedIndexChanged);
            this.lbLog.DoubleClick += new System.EventHandler(this.lbLog_DoubleClick);
            // 
            // panelTopR
            // 
            this.panelTopR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(72)))));
            this.panelTopR.BorderColor = System.Drawing.Color.Black;
            this.panelTopR.BorderSize = 1F;
            this.panelTopR.Controls.Add(this.btnConnect);
            this.panelTopR.Controls.Add(this.btnConfig);
            this.panelTopR.Controls.Add(this.btnFullScreen);
            this.panelTopR.Controls.Add(this.btnLock);
            this.panelTopR.Controls.Add(this.btnFine);
            this.panelTopR.EQColor = System.Drawing.Color.Lime;
            this.panelTopR.Location = new System.Drawing.Point(343, 8);
            this.panelTopR.Name = "panelTopR";
            this.panelTopR.Padding = new System.Windows.Forms.Padding(4);
            this.panelTopR.PanelType = AirControls.Values.panelTypes.BLUE_METAL;
            this.panelTopR.Size = new System.Drawing.Size(638, 93);
            this.panelTopR.TabIndex = 199;
            this.panelTopR.Resize += new System.EventHandler(this.panelTopR_Resize);
            // 
            // btnConnect
            // 
            this.btnConnect.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConnect.BackText = "";
            this.btnConnect.BorderColor = System.Drawing.Color.Black;
            this.btnConnect.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnConnect.LEDColor = System.Drawing.Color.WhiteSmoke;
            this.btnConnect.Location = new System.Drawing.Point(25, 17);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.ParentColor = this.panelTopR.BackColor;
            this.btnConnect.Size = new System.Drawing.Size(70, 55);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfig.BackText = "";
            this.btnConfig.BorderColor = System.Drawing.Color.Black;
            this.btnConfig.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfig.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnConfig.LEDColor = System.Drawing.Color.WhiteSmoke;
            this.btnConfig.Location = new System.Drawing.Point(102, 17);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.ParentColor = this.panelTopR.BackColor;
            this.btnConfig.Size = new System.Drawing.Size(70, 55);
            this.btnConfig.TabIndex = 62;
            this.btnConfig.Text = "Config";
            this.btnConfig.UseVisualStyleBackColor = false;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnFullScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFullScreen.BackText = "";
            this.btnFullScreen.BorderColor = System.Drawing.Color.Black;
            this.btnFullScreen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFullScreen.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnFullScreen.LEDColor = System.Drawing.Color.WhiteSmoke;
            this.btnFullScreen.Location = new System.Drawing.Point(330, 17);
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.ParentColor = this.panelTopR.BackColor;
            this.btnFullScreen.Size = new System.Drawing.Size(70, 55);
            this.btnFullScreen.TabIndex = 69;
            this.btnFullScreen.Text = "Full\nScreen";
            this.btnFullScreen.UseVisualStyleBackColor = false;
            this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
            // 
            // btnLock
            // 
            this.btnLock.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLock.BackText = "";
            this.btnLock.BorderColor = System.Drawing.Color.Black;
            this.btnLock.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLock.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnLock.LEDColor = System.Drawing.Color.WhiteSmoke;
            this.btnLock.Location = new System.Drawing.Point(254, 17);
            this.btnLock.Name = "btnLock";
            this.btnLock.ParentColor = this.panelTopR.BackColor;
            this.btnLock.Size = new System.Drawing.Size(70, 55);
            this.btnLock.TabIndex = 83;
            this.btnLock.Text = "Lock";
            this.btnLock.UseVisualStyleBackColor = false;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // btnFine
            // 
            this.btnFine.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnFine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFine.BackText = "";
            this.btnFine.BorderColor = System.Drawing.Color.Black;
            this.btnFine.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFine.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnFine.LEDColor = System.Drawing.Color.WhiteSmoke;
            this.btnFine.Location = new System.Drawing.Point(178, 17);
            this.btnFine.Name = "btnFine";
            this.btnFine.ParentColor = this.panelTopR.BackColor;
            this.btnFine.Size = new System.Drawing.Size(70, 55);
            this.btnFine.TabIndex = 220;
            this.btnFine.Text = "Fine\nMode";
            this.btnFine.UseVisualStyleBackColor = false;
            this.btnFine.Click += new System.EventHandler(this.btnFine_Click);
            // 
            // panelUDF
            // 
            this.panelUDF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.panelUDF.BorderColor = System.Drawing.Color.Black;
            this.panelUDF.BorderSize = 1F;
            this.panelUDF.Controls.Add(this.label3);
            this.panelUDF.EQColor = System.Drawing.Color.Lime;
            this.panelUDF.Location = new System.Drawing.Point(516, 386);
            this.panelUDF.Name = "panelUDF";
            this.panelUDF.Padding = new System.Windows.Forms.Padding(4);
            this.panelUDF.PanelType = AirControls.Values.panelTypes.BLUE_METAL;
            this.panelUDF.Size = new System.Drawing.Size(172, 83);
            this.panelUDF.TabIndex = 200;
            this.panelUDF.Visible = false;
            this.panelUDF.VisibleChanged += new System.EventHandler(this.panelUDF_VisibleChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.label3.Location = new System.Drawing.Point(22, 6);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(212, 22);
            this.label3.TabIndex = 115;
            this.label3.Text = "UDF";
            this.label3.Visible = false;
            // 
            // panelSends
            // 
            this.panelSends.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.panelSends.BorderColor = System.Drawing.Color.Black;
            this.panelSends.BorderSize = 1F;
            this.panelSends.Controls.Add(this.lblParamPage);
            this.panelSends.EQColor = System.Drawing.Color.Lime;
            this.panelSends.Location = new System.Drawing.Point(516, 475);
            this.panelSends.Name = "panelSends";
            this.panelSends.Padding = new System.Windows.Forms.Padding(4);
            this.panelSends.PanelType = AirControls.Values.panelTypes.BLUE_METAL;
            this.panelSends.Size = new System.Drawing.Size(172, 78);
            this.panelSends.TabIndex = 158;
            this.panelSends.Visible = false;
            // 
            // lblParamPage
            // 
            this.lblParamPage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParamPage.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblParamPage.Location = new System.Drawing.Point(22, 6);
            this.lblParamPage.Margin = new System.Windows.Forms.Padding(0);
            this.lblParamPage.Name = "lblParamPage";
            this.lblParamPage.Size = new System.Drawing.Size(146, 22);
            this.lblParamPage.TabIndex = 115;
            this.lblParamPage.Text = "Sends On Faders";
            // 
            // panelLayer
            // 
            this.panelLayer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(72)))));
            this.panelLayer.BorderColor = System.Drawing.Color.Black;
            this.panelLayer.BorderSize = 1F;
            this.panelLayer.EQColor = System.Drawing.Color.Lime;
            this.panelLayer.Location = new System.Drawing.Point(516, 222);
            this.panelLayer.Name = "panelLayer";
            this.panelLayer.Padding = new System.Windows.Forms.Padding(2);
            this.panelLayer.PanelType = AirControls.Values.panelTypes.BLUE_METAL;
            this.panelLayer.Size = new System.Drawing.Size(172, 152);
            this.panelLayer.TabIndex = 162;
            // 
            // panelLCD
            // 
            this.panelLCD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(72)))));
            this.panelLCD.BorderColor = System.Drawing.Color.Black;
            this.panelLCD.BorderSize = 2F;
            this.panelLCD.Controls.Add(this.label5);
            this.panelLCD.Controls.Add(this.label4);
            this.panelLCD.Controls.Add(this.lblSceneName);
            this.panelLCD.Controls.Add(this.meterBattery);
            this.panelLCD.Controls.Add(this.lblClock);
            this.panelLCD.Controls.Add(this.lblConnStatus);
            this.panelLCD.EQColor = System.Drawing.Color.Lime;
            this.panelLCD.Location = new System.Drawing.Point(135, 8);
            this.panelLCD.Name = "panelLCD";
            this.panelLCD.Padding = new System.Windows.Forms.Padding(2);
            this.panelLCD.PanelType = AirControls.Values.panelTypes.LCD;
            this.panelLCD.Size = new System.Drawing.Size(202, 93);
            this.panelLCD.TabIndex = 222;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.label5.Location = new System.Drawing.Point(5, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 14);
            this.label5.TabIndex = 132;
            this.label5.Text = "STATUS";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.label4.Location = new System.Drawing.Point(5, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 14);
            this.label4.TabIndex = 131;
            this.label4.Text = "SCENE";
            this.label4.Click += new System.EventHandler(this.panelLCD_Click);
            // 
            // lblSceneName
            // 
            this.lblSceneName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSceneName.ForeColor = System.Drawing.Color.Lime;
            this.lblSceneName.Location = new System.Drawing.Point(5, 32);
            this.lblSceneName.Name = "lblSceneName";
            this.lblSceneName.Size = new System.Drawing.Size(192, 25);
            this.lblSceneName.TabIndex = 130;
            this.lblSceneName.Text = "123 - Demo Scene";
            this.lblSceneName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSceneName.Click += new System.EventHandler(this.panelLCD_Click);
            // 
            // meterBattery
            // 
            this.meterBattery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterBattery.BarColor = System.Drawing.Color.Lime;
            this.meterBattery.BarStyle = AirControls.Values.meterStyles.LED;
            this.meterBattery.BorderColor = System.Drawing.Color.DimGray;
            this.meterBattery.Channel = ((uint)(0u));
            this.meterBattery.Location = new System.Drawing.Point(8, 5);
            this.meterBattery.Maximum = 100;
            this.meterBattery.Minimum = 0;
            this.meterBattery.Name = "meterBattery";
            this.meterBattery.Size = new System.Drawing.Size(39, 10);
            this.meterBattery.TabIndex = 129;
            this.meterBattery.TickMark = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.meterBattery.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.meterBattery.ValueDB = new decimal(new int[] {
            1080,
            0,
            0,
            -2147352576});
            // 
            // lblClock
            // 
            this.lblClock.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClock.ForeColor = System.Drawing.Color.Lime;
            this.lblClock.Location = new System.Drawing.Point(58, 2);
            this.lblClock.Name = "lblClock";
            this.lblClock.Size = new System.Drawing.Size(68, 17);
            this.lblClock.TabIndex = 76;
            this.lblClock.Text = "12:00am";
            this.lblClock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConnStatus
            // 
            this.lblConnStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnStatus.ForeColor = System.Drawing.Color.Yellow;
            this.lblConnStatus.Location = new System.Drawing.Point(5, 71);
            this.lblConnStatus.Name = "lblConnStatus";
            this.lblConnStatus.Size = new System.Drawing.Size(174, 19);
            this.lblConnStatus.TabIndex = 128;
            this.lblConnStatus.Text = "Not Connected";
            this.lblConnStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDebug
            // 
            this.lblDebug.AutoEllipsis = true;
            this.lblDebug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDebug.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDebug.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblDebug.Location = new System.Drawing.Point(106, 446);
            this.lblDebug.Name = "lblDebug";
            this.lblDebug.Size = new System.Drawing.Size(296, 23);
            this.lblDebug.TabIndex = 10;
            this.lblDebug.Text = "Debug...";
            this.lblDebug.Visible = false;
            this.lblDebug.Click += new System.EventHandler(this.lblDebug_Click);
            // 
            // pictureLogo
            // 
            this.pictureLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(72)))));
            this.pictureLogo.Image = global::DordeTec.Properties.Resources.af_300x213_trans;
            this.pictureLogo.Location = new System.Drawing.Point(12, 8);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.Size = new System.Drawing.Size(117, 93);
            this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureLogo.TabIndex = 122;
            this.pictureLogo.TabStop = false;
            this.pictureLogo.Click += new System.EventHandler(this.pictureLogo_Click);
            this.pictureLogo.DoubleClick += new System.EventHandler(this.pictureLogo_DoubleClick);
            // 
            // panelHome
            // 
            this.panelHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(72)))));
            this.panelHome.BorderColor = System.Drawing.Color.Black;
            this.panelHome.BorderSize = 1F;
            this.panelHome.Controls.Add(this.lblPanelHome);
            this.panelHome.EQColor = System.Drawing.Color.Lime;
            this.panelHome.Location = new System.Drawing.Point(516, 559);
            this.panelHome.Name = "panelHome";
            this.panelHome.PanelType = AirControls.Values.panelTypes.BLUE_METAL;
            this.panelHome.Size = new System.Drawing.Size(172, 62);
            this.panelHome.TabIndex = 160;
            this.panelHome.Visible = false;
            this.panelHome.VisibleChanged += new System.EventHandler(this.panelHome_VisibleChanged);
            // 
            // lblPanelHome
            // 
            this.lblPanelHome.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPanelHome.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblPanelHome.Location = new System.Drawing.Point(21, 6);
            this.lblPanelHome.Name = "lblPanelHome";
            this.lblPanelHome.Size = new System.Drawing.Size(146, 22);
            this.lblPanelHome.TabIndex = 82;
            this.lblPanelHome.Text = "Mute Groups";
            this.lblPanelHome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelConsole
            // 
            this.panelConsole.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(72)))));
            this.panelConsole.BorderColor = System.Drawing.Color.Black;
            this.panelConsole.BorderSize = 1F;
            this.panelConsole.EQColor = System.Drawing.Color.Lime;
            this.panelConsole.Location = new System.Drawing.Point(739, 149);
            this.panelConsole.Name = "panelConsole";
            this.panelConsole.Padding = new System.Windows.Forms.Padding(4);
            this.panelConsole.PanelType = AirControls.Values.panelTypes.BLUE_METAL;
            this.panelConsole.Size = new System.Drawing.Size(275, 93);
            this.panelConsole.TabIndex = 159;
            this.panelConsole.Resize += new System.EventHandler(this.panelConsole_Resize);
            // 
            // frmSurface16
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.ClientSize = new System.Drawing.Size(1012, 711);
            this.Controls.Add(this.pictureLogo);
            this.Controls.Add(this.lblDebug);
            this.Controls.Add(this.panelLCD);
            this.Controls.Add(this.lbLog);
            this.Controls.Add(this.lblLocked);
            this.Controls.Add(this.panelUDF);
            this.Controls.Add(this.panelSends);
            this.Controls.Add(this.panelLayer);
            this.Controls.Add(this.txtRAW);
            this.Controls.Add(this.panelFaders);
            this.Controls.Add(this.panelTopR);
            this.Controls.Add(this.panelHome);
            this.Controls.Add(this.panelConsole);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmSurface16";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DordeTec";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSurface16_FormClosing);
            this.Load += new System.EventHandler(this.frmSurface16_Load);
            this.ResizeBegin += new System.EventHandler(this.frmSurface16_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.frmSurface16_ResizeEnd);
            this.LocationChanged += new System.EventHandler(this.frmSurface16_LocationChanged);
            this.Resize += new System.EventHandler(this.frmSurface16_Resize);
            this.panelTopR.ResumeLayout(false);
            this.panelUDF.ResumeLayout(false);
            this.panelSends.ResumeLayout(false);
            this.panelLCD.ResumeLayout(false);
            this.panelLCD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.panelHome.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
