using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DordeTec
{
    /// <summary>
    /// Shown by Connect while no licence key is set. Register leads to frmUpdate.
    /// </summary>
    public class frmTrial : Form
    {
	private IContainer components = null;
	private Label lblTrial;
	private AirControls.AirButton btnRegister;
	private AirControls.AirButton btnClose;

	public frmTrial()
	{
	    InitializeComponent();
	}
	private void btnRegister_Click(object sender, EventArgs e)
	{
	    frmUpdate frmRegister = new frmUpdate();
	    DialogResult = frmRegister.ShowDialog(this);
	    frmRegister.Dispose();
	    Close();
	}
	private void btnClose_Click(object sender, EventArgs e)
	{
	    DialogResult = DialogResult.Cancel;
	    Close();
	}
	protected override void Dispose(bool disposing)
	{
	    if (disposing && (components != null))
	    {
		components.Dispose();
	    }
	    base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
	    ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTrial));
	    this.lblTrial = new Label();
	    this.btnRegister = new AirControls.AirButton();
	    this.btnClose = new AirControls.AirButton();
	    this.SuspendLayout();
	    // 
	    // lblTrial
	    // 
	    this.lblTrial.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
	    this.lblTrial.ForeColor = Color.Black;
	    this.lblTrial.Location = new Point(12, 9);
	    this.lblTrial.Name = "lblTrial";
	    this.lblTrial.Size = new Size(403, 114);
	    this.lblTrial.TabIndex = 54;
	    this.lblTrial.Text = "A License Key is needed to connect to a console.\n\nTo get a Free Trial key, visit\nhttp://www.registration.example/trial";
	    this.lblTrial.TextAlign = ContentAlignment.MiddleCenter;
	    // 
	    // btnRegister
	    // 
	    this.btnRegister.BackColor = Color.Lime;
	    this.btnRegister.BackgroundImageLayout = ImageLayout.Stretch;
	    this.btnRegister.BackText = "";
	    this.btnRegister.BorderColor = Color.Black;
	    this.btnRegister.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
	    this.btnRegister.LEDColor = SystemColors.Control;
	    this.btnRegister.Location = new Point(77, 126);
	    this.btnRegister.Name = "btnRegister";
	    this.btnRegister.ParentColor = SystemColors.Control;
	    this.btnRegister.Size = new Size(130, 55);
	    this.btnRegister.TabIndex = 52;
	    this.btnRegister.Text = "Register";
	    this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
	    // 
	    // btnClose
	    // 
	    this.btnClose.BackColor = Color.MistyRose;
	    this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
	    this.btnClose.BackText = "";
	    this.btnClose.BorderColor = Color.Black;
	    this.btnClose.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
	    this.btnClose.LEDColor = SystemColors.Control;
	    this.btnClose.Location = new Point(227, 126);
	    this.btnClose.Name = "btnClose";
	    this.btnClose.ParentColor = SystemColors.Control;
	    this.btnClose.Size = new Size(130, 55);
	    this.btnClose.TabIndex = 53;
	    this.btnClose.Text = "Close";
	    this.btnClose.Click += new EventHandler(this.btnClose_Click);
	    // 
	    // frmTrial
	    // 
	    this.AcceptButton = this.btnRegister;
	    this.AutoScaleMode = AutoScaleMode.None;
	    this.BackColor = SystemColors.Control;
	    this.CancelButton = this.btnClose;
	    this.ClientSize = new Size(427, 190);
	    this.Controls.Add(this.btnClose);
	    this.Controls.Add(this.btnRegister);
	    this.Controls.Add(this.lblTrial);
	    this.FormBorderStyle = FormBorderStyle.FixedDialog;
	    this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
	    this.Name = "frmTrial";
	    this.ShowInTaskbar = false;
	    this.StartPosition = FormStartPosition.CenterParent;
	    this.Text = "License Key Needed";
	    this.ResumeLayout(false);
	}
    }
}
