namespace DordeTec {
    partial class frmConfig {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.tabConfig = new CTabControl();
            this.tabConsole = new System.Windows.Forms.TabPage();
            this.tabSurface = new System.Windows.Forms.TabPage();
            this.tabRemote = new System.Windows.Forms.TabPage();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.lblMidiIn = new System.Windows.Forms.Label();
            this.cmbMidiIn = new System.Windows.Forms.ComboBox();
            this.lblMidiOut = new System.Windows.Forms.Label();
            this.cmbMidiOut = new System.Windows.Forms.ComboBox();
            this.lblConsoleType = new System.Windows.Forms.Label();
            this.cmbConsoleType = new System.Windows.Forms.ComboBox();
            this.chkAutoConnect = new System.Windows.Forms.CheckBox();
            this.chkAutoMeters = new System.Windows.Forms.CheckBox();
            this.chkConfirmExit = new System.Windows.Forms.CheckBox();
            this.chkSubmitMetrics = new System.Windows.Forms.CheckBox();
            this.lblFaderCount = new System.Windows.Forms.Label();
            this.numFaderCount = new System.Windows.Forms.NumericUpDown();
            this.lblMaxChannels = new System.Windows.Forms.Label();
            this.numMaxChannels = new System.Windows.Forms.NumericUpDown();
            this.lblLayerPos = new System.Windows.Forms.Label();
            this.cmbLayerPos = new System.Windows.Forms.ComboBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.btnColor = new AirControls.AirButton();
            this.lblServerPort = new System.Windows.Forms.Label();
            this.numServerPort = new System.Windows.Forms.NumericUpDown();
            this.lstUsers = new System.Windows.Forms.ListBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnUserAdd = new AirControls.AirButton();
            this.btnUserPassword = new AirControls.AirButton();
            this.btnUserEnable = new AirControls.AirButton();
            this.btnUserDelete = new AirControls.AirButton();
            this.lblAbout = new System.Windows.Forms.Label();
            this.btnRegister = new AirControls.AirButton();
            this.btnSave = new AirControls.AirButton();
            this.btnCancel = new AirControls.AirButton();
            this.tabConfig.SuspendLayout();
            this.tabConsole.SuspendLayout();
            this.tabSurface.SuspendLayout();
            this.tabRemote.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFaderCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServerPort)).BeginInit();
            this.SuspendLayout();
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.tabConsole);
            this.tabConfig.Controls.Add(this.tabSurface);
            this.tabConfig.Controls.Add(this.tabRemote);
            this.tabConfig.Controls.Add(this.tabAbout);
            this.tabConfig.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.tabConfig.ItemSize = new System.Drawing.Size(160, 45);
            this.tabConfig.Location = new System.Drawing.Point(0, 0);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.SelectedIndex = 0;
            this.tabConfig.Size = new System.Drawing.Size(660, 400);
            this.tabConfig.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabConfig.TabIndex = 0;
            // 
            // tabConsole
            // 
            this.tabConsole.BackColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.tabConsole.Controls.Add(this.lblMidiIn);
            this.tabConsole.Controls.Add(this.cmbMidiIn);
            this.tabConsole.Controls.Add(this.lblMidiOut);
            this.tabConsole.Controls.Add(this.cmbMidiOut);
            this.tabConsole.Controls.Add(this.lblConsoleType);
            this.tabConsole.Controls.Add(this.cmbConsoleType);
            this.tabConsole.Controls.Add(this.chkAutoConnect);
            this.tabConsole.Controls.Add(this.chkAutoMeters);
            this.tabConsole.Controls.Add(this.chkConfirmExit);
            this.tabConsole.Controls.Add(this.chkSubmitMetrics);
            this.tabConsole.Name = "tabConsole";
            this.tabConsole.TabIndex = 0;
            this.tabConsole.Text = "Console";
            // 
            // tabSurface
            // 
            this.tabSurface.BackColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.tabSurface.Controls.Add(this.lblFaderCount);
            this.tabSurface.Controls.Add(this.numFaderCount);
            this.tabSurface.Controls.Add(this.lblMaxChannels);
            this.tabSurface.Controls.Add(this.numMaxChannels);
            this.tabSurface.Controls.Add(this.lblLayerPos);
            this.tabSurface.Controls.Add(this.cmbLayerPos);
            this.tabSurface.Controls.Add(this.lblColor);
            this.tabSurface.Controls.Add(this.cmbColor);
            this.tabSurface.Controls.Add(this.btnColor);
            this.tabSurface.Name = "tabSurface";
            this.tabSurface.TabIndex = 1;
            this.tabSurface.Text = "Surface";
            // 
            // tabRemote
            // 
            this.tabRemote.BackColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.tabRemote.Controls.Add(this.lblServerPort);
            this.tabRemote.Controls.Add(this.numServerPort);
            this.tabRemote.Controls.Add(this.lstUsers);
            this.tabRemote.Controls.Add(this.lblUserName);
            this.tabRemote.Controls.Add(this.txtUserName);
            this.tabRemote.Controls.Add(this.lblPassword);
            this.tabRemote.Controls.Add(this.txtPassword);
            this.tabRemote.Controls.Add(this.btnUserAdd);
            this.tabRemote.Controls.Add(this.btnUserPassword);
            this.tabRemote.Controls.Add(this.btnUserEnable);
            this.tabRemote.Controls.Add(this.btnUserDelete);
            this.tabRemote.Name = "tabRemote";
            this.tabRemote.TabIndex = 2;
            this.tabRemote.Text = "Remote Clients";
            // 
            // tabAbout
            // 
            this.tabAbout.BackColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.tabAbout.Controls.Add(this.lblAbout);
            this.tabAbout.Controls.Add(this.btnRegister);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.TabIndex = 3;
            this.tabAbout.Text = "About";
            // 
            // lblMidiIn
            // 
            this.lblMidiIn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblMidiIn.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblMidiIn.Location = new System.Drawing.Point(20, 20);
            this.lblMidiIn.Name = "lblMidiIn";
            this.lblMidiIn.Size = new System.Drawing.Size(150, 27);
            this.lblMidiIn.Text = "MIDI Input";
            // 
            // cmbMidiIn
            // 
            this.cmbMidiIn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cmbMidiIn.Location = new System.Drawing.Point(180, 20);
            this.cmbMidiIn.Name = "cmbMidiIn";
            this.cmbMidiIn.Size = new System.Drawing.Size(440, 27);
            this.cmbMidiIn.TabIndex = 1;
            // 
            // lblMidiOut
            // 
            this.lblMidiOut.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblMidiOut.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblMidiOut.Location = new System.Drawing.Point(20, 60);
            this.lblMidiOut.Name = "lblMidiOut";
            this.lblMidiOut.Size = new System.Drawing.Size(150, 27);
            this.lblMidiOut.Text = "MIDI Output";
            // 
            // cmbMidiOut
            // 
            this.cmbMidiOut.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cmbMidiOut.Location = new System.Drawing.Point(180, 60);
            this.cmbMidiOut.Name = "cmbMidiOut";
            this.cmbMidiOut.Size = new System.Drawing.Size(440, 27);
            this.cmbMidiOut.TabIndex = 2;
            // 
            // lblConsoleType
            // 
            this.lblConsoleType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblConsoleType.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblConsoleType.Location = new System.Drawing.Point(20, 100);
            this.lblConsoleType.Name = "lblConsoleType";
            this.lblConsoleType.Size = new System.Drawing.Size(150, 27);
            this.lblConsoleType.Text = "Console";
            // 
            // cmbConsoleType
            // 
            this.cmbConsoleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConsoleType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cmbConsoleType.Items.AddRange(new object[] {
            "Yamaha LS9-32",
            "Yamaha LS9-16",
            "Yamaha M7CL-32",
            "Yamaha M7CL-48",
            "Yamaha 01V96",
            "Yamaha 01V96i"});
            this.cmbConsoleType.Location = new System.Drawing.Point(180, 100);
            this.cmbConsoleType.Name = "cmbConsoleType";
            this.cmbConsoleType.Size = new System.Drawing.Size(250, 27);
            this.cmbConsoleType.TabIndex = 3;
            // 
            // chkAutoConnect
            // 
            this.chkAutoConnect.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.chkAutoConnect.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.chkAutoConnect.Location = new System.Drawing.Point(180, 150);
            this.chkAutoConnect.Name = "chkAutoConnect";
            this.chkAutoConnect.Size = new System.Drawing.Size(440, 27);
            this.chkAutoConnect.TabIndex = 4;
            this.chkAutoConnect.Text = "Connect at start-up";
            // 
            // chkAutoMeters
            // 
            this.chkAutoMeters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.chkAutoMeters.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.chkAutoMeters.Location = new System.Drawing.Point(180, 185);
            this.chkAutoMeters.Name = "chkAutoMeters";
            this.chkAutoMeters.Size = new System.Drawing.Size(440, 27);
            this.chkAutoMeters.TabIndex = 5;
            this.chkAutoMeters.Text = "Meters on at connect";
            // 
            // chkConfirmExit
            // 
            this.chkConfirmExit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.chkConfirmExit.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.chkConfirmExit.Location = new System.Drawing.Point(180, 220);
            this.chkConfirmExit.Name = "chkConfirmExit";
            this.chkConfirmExit.Size = new System.Drawing.Size(440, 27);
            this.chkConfirmExit.TabIndex = 6;
            this.chkConfirmExit.Text = "Confirm exit";
            // 
            // chkSubmitMetrics
            // 
            this.chkSubmitMetrics.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.chkSubmitMetrics.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.chkSubmitMetrics.Location = new System.Drawing.Point(180, 255);
            this.chkSubmitMetrics.Name = "chkSubmitMetrics";
            this.chkSubmitMetrics.Size = new System.Drawing.Size(440, 27);
            this.chkSubmitMetrics.TabIndex = 7;
            this.chkSubmitMetrics.Text = "Send connection metrics";
            // 
            // lblFaderCount
            // 
            this.lblFaderCount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblFaderCount.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblFaderCount.Location = new System.Drawing.Point(20, 20);
            this.lblFaderCount.Name = "lblFaderCount";
            this.lblFaderCount.Size = new System.Drawing.Size(150, 27);
            this.lblFaderCount.Text = "Faders";
            // 
            // numFaderCount
            // 
            this.numFaderCount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.numFaderCount.Location = new System.Drawing.Point(180, 20);
            this.numFaderCount.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.numFaderCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numFaderCount.Name = "numFaderCount";
            this.numFaderCount.Size = new System.Drawing.Size(100, 27);
            this.numFaderCount.TabIndex = 1;
            this.numFaderCount.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // lblMaxChannels
            // 
            this.lblMaxChannels.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblMaxChannels.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblMaxChannels.Location = new System.Drawing.Point(20, 60);
            this.lblMaxChannels.Name = "lblMaxChannels";
            this.lblMaxChannels.Size = new System.Drawing.Size(150, 27);
            this.lblMaxChannels.Text = "Input Channels";
            // 
            // numMaxChannels
            // 
            this.numMaxChannels.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.numMaxChannels.Location = new System.Drawing.Point(180, 60);
            this.numMaxChannels.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numMaxChannels.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxChannels.Name = "numMaxChannels";
            this.numMaxChannels.Size = new System.Drawing.Size(100, 27);
            this.numMaxChannels.TabIndex = 2;
            this.numMaxChannels.Value = new decimal(new int[] { 64, 0, 0, 0 });
            // 
            // lblLayerPos
            // 
            this.lblLayerPos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblLayerPos.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblLayerPos.Location = new System.Drawing.Point(20, 100);
            this.lblLayerPos.Name = "lblLayerPos";
            this.lblLayerPos.Size = new System.Drawing.Size(150, 27);
            this.lblLayerPos.Text = "Layer Buttons";
            // 
            // cmbLayerPos
            // 
            this.cmbLayerPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLayerPos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cmbLayerPos.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.cmbLayerPos.Location = new System.Drawing.Point(180, 100);
            this.cmbLayerPos.Name = "cmbLayerPos";
            this.cmbLayerPos.Size = new System.Drawing.Size(150, 27);
            this.cmbLayerPos.TabIndex = 3;
            // 
            // lblColor
            // 
            this.lblColor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblColor.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblColor.Location = new System.Drawing.Point(20, 150);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(150, 27);
            this.lblColor.Text = "Colours";
            // 
            // cmbColor
            // 
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cmbColor.Location = new System.Drawing.Point(180, 150);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(250, 27);
            this.cmbColor.Sorted = true;
            this.cmbColor.TabIndex = 4;
            this.cmbColor.SelectedIndexChanged += new System.EventHandler(this.cmbColor_SelectedIndexChanged);
            // 
            // btnColor
            // 
            this.btnColor.BackText = "";
            this.btnColor.BorderColor = System.Drawing.Color.Black;
            this.btnColor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnColor.Location = new System.Drawing.Point(446, 136);
            this.btnColor.Name = "btnColor";
            this.btnColor.ParentColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.btnColor.Size = new System.Drawing.Size(70, 55);
            this.btnColor.TabIndex = 5;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblServerPort
            // 
            this.lblServerPort.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblServerPort.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblServerPort.Location = new System.Drawing.Point(20, 20);
            this.lblServerPort.Name = "lblServerPort";
            this.lblServerPort.Size = new System.Drawing.Size(150, 27);
            this.lblServerPort.Text = "Server Port";
            // 
            // numServerPort
            // 
            this.numServerPort.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.numServerPort.Location = new System.Drawing.Point(180, 20);
            this.numServerPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numServerPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numServerPort.Name = "numServerPort";
            this.numServerPort.Size = new System.Drawing.Size(100, 27);
            this.numServerPort.TabIndex = 1;
            this.numServerPort.Value = new decimal(new int[] { 9200, 0, 0, 0 });
            // 
            // lstUsers
            // 
            this.lstUsers.BackColor = System.Drawing.Color.Black;
            this.lstUsers.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lstUsers.ForeColor = System.Drawing.Color.Lime;
            this.lstUsers.Location = new System.Drawing.Point(20, 60);
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new System.Drawing.Size(250, 270);
            this.lstUsers.TabIndex = 2;
            this.lstUsers.SelectedIndexChanged += new System.EventHandler(this.lstUsers_SelectedIndexChanged);
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblUserName.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblUserName.Location = new System.Drawing.Point(290, 60);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(110, 27);
            this.lblUserName.Text = "User";
            // 
            // txtUserName
            // 
            this.txtUserName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.txtUserName.Location = new System.Drawing.Point(400, 60);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(220, 27);
            this.txtUserName.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPassword.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblPassword.Location = new System.Drawing.Point(290, 100);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(110, 27);
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.txtPassword.Location = new System.Drawing.Point(400, 100);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(220, 27);
            this.txtPassword.TabIndex = 4;
            // 
            // btnUserAdd
            // 
            this.btnUserAdd.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnUserAdd.BackText = "";
            this.btnUserAdd.BorderColor = System.Drawing.Color.Black;
            this.btnUserAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserAdd.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnUserAdd.Location = new System.Drawing.Point(290, 150);
            this.btnUserAdd.Name = "btnUserAdd";
            this.btnUserAdd.ParentColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.btnUserAdd.Size = new System.Drawing.Size(70, 55);
            this.btnUserAdd.TabIndex = 5;
            this.btnUserAdd.Text = "Add";
            this.btnUserAdd.Click += new System.EventHandler(this.btnUserAdd_Click);
            // 
            // btnUserPassword
            // 
            this.btnUserPassword.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnUserPassword.BackText = "";
            this.btnUserPassword.BorderColor = System.Drawing.Color.Black;
            this.btnUserPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserPassword.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnUserPassword.Location = new System.Drawing.Point(370, 150);
            this.btnUserPassword.Name = "btnUserPassword";
            this.btnUserPassword.ParentColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.btnUserPassword.Size = new System.Drawing.Size(70, 55);
            this.btnUserPassword.TabIndex = 6;
            this.btnUserPassword.Text = "Set\nPassword";
            this.btnUserPassword.Click += new System.EventHandler(this.btnUserPassword_Click);
            // 
            // btnUserEnable
            // 
            this.btnUserEnable.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnUserEnable.BackText = "";
            this.btnUserEnable.BorderColor = System.Drawing.Color.Black;
            this.btnUserEnable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserEnable.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnUserEnable.Location = new System.Drawing.Point(450, 150);
            this.btnUserEnable.Name = "btnUserEnable";
            this.btnUserEnable.ParentColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.btnUserEnable.Size = new System.Drawing.Size(70, 55);
            this.btnUserEnable.TabIndex = 7;
            this.btnUserEnable.Text = "Disable";
            this.btnUserEnable.Click += new System.EventHandler(this.btnUserEnable_Click);
            // 
            // btnUserDelete
            // 
            this.btnUserDelete.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnUserDelete.BackText = "";
            this.btnUserDelete.BorderColor = System.Drawing.Color.Black;
            this.btnUserDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUserDelete.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnUserDelete.Location = new System.Drawing.Point(530, 150);
            this.btnUserDelete.Name = "btnUserDelete";
            this.btnUserDelete.ParentColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.btnUserDelete.Size = new System.Drawing.Size(70, 55);
            this.btnUserDelete.TabIndex = 8;
            this.btnUserDelete.Text = "Delete";
            this.btnUserDelete.Click += new System.EventHandler(this.btnUserDelete_Click);
            // 
            // lblAbout
            // 
            this.lblAbout.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblAbout.ForeColor = global::DordeTec.Properties.Settings.Default.c_foreground;
            this.lblAbout.Location = new System.Drawing.Point(20, 20);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(600, 180);
            this.lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnRegister.BackText = "";
            this.btnRegister.BorderColor = System.Drawing.Color.Black;
            this.btnRegister.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRegister.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnRegister.Location = new System.Drawing.Point(285, 220);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.ParentColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.btnRegister.Size = new System.Drawing.Size(70, 55);
            this.btnRegister.TabIndex = 1;
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnSave.BackText = "";
            this.btnSave.BorderColor = System.Drawing.Color.Black;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnSave.Location = new System.Drawing.Point(490, 410);
            this.btnSave.Name = "btnSave";
            this.btnSave.ParentColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.btnSave.Size = new System.Drawing.Size(70, 55);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = global::DordeTec.Properties.Settings.Default.c_button_inactive;
            this.btnCancel.BackText = "";
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = global::DordeTec.Properties.Settings.Default.c_button_inactive_fore;
            this.btnCancel.Location = new System.Drawing.Point(570, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ParentColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.btnCancel.Size = new System.Drawing.Size(70, 55);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::DordeTec.Properties.Settings.Default.c_background;
            this.ClientSize = new System.Drawing.Size(660, 475);
            this.Controls.Add(this.tabConfig);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Config";
            this.tabConfig.ResumeLayout(false);
            this.tabConsole.ResumeLayout(false);
            this.tabSurface.ResumeLayout(false);
            this.tabRemote.ResumeLayout(false);
            this.tabRemote.PerformLayout();
            this.tabAbout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numFaderCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numServerPort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CTabControl tabConfig;
        private System.Windows.Forms.TabPage tabConsole;
        private System.Windows.Forms.TabPage tabSurface;
        private System.Windows.Forms.TabPage tabRemote;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.Label lblMidiIn;
        private System.Windows.Forms.ComboBox cmbMidiIn;
        private System.Windows.Forms.Label lblMidiOut;
        private System.Windows.Forms.ComboBox cmbMidiOut;
        private System.Windows.Forms.Label lblConsoleType;
        private System.Windows.Forms.ComboBox cmbConsoleType;
        private System.Windows.Forms.CheckBox chkAutoConnect;
        private System.Windows.Forms.CheckBox chkAutoMeters;
        private System.Windows.Forms.CheckBox chkConfirmExit;
        private System.Windows.Forms.CheckBox chkSubmitMetrics;
        private System.Windows.Forms.Label lblFaderCount;
        private System.Windows.Forms.NumericUpDown numFaderCount;
        private System.Windows.Forms.Label lblMaxChannels;
        private System.Windows.Forms.NumericUpDown numMaxChannels;
        private System.Windows.Forms.Label lblLayerPos;
        private System.Windows.Forms.ComboBox cmbLayerPos;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.ComboBox cmbColor;
        private AirControls.AirButton btnColor;
        private System.Windows.Forms.Label lblServerPort;
        private System.Windows.Forms.NumericUpDown numServerPort;
        private System.Windows.Forms.ListBox lstUsers;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private AirControls.AirButton btnUserAdd;
        private AirControls.AirButton btnUserPassword;
        private AirControls.AirButton btnUserEnable;
        private AirControls.AirButton btnUserDelete;
        private System.Windows.Forms.Label lblAbout;
        private AirControls.AirButton btnRegister;
        private AirControls.AirButton btnSave;
        private AirControls.AirButton btnCancel;
    }
}
