/*
 * Shows a small modal message box with one or two buttons and reports which button was pressed as
 * a DialogResult. Each static helper builds a new form, sets the message through Question and a
 * button layout through setType, then shows the form modally, disposes it and returns the result.
 * If anything throws, the helper returns Cancel instead. Button captions, colours and positions
 * are applied only when the Load event fires, so the type must be set before ShowDialog. The click
 * handlers close the form with Yes, No or OK, depending on the chosen type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DordeTec
{
    public class frmConfirm : Form
    {
	public enum confirmTypes { YesNo, Ok, Fail, OkUpload };

	/// <summary>
	/// Read by the Load handler to lay out the buttons and by the Yes click handler to choose
	/// between Yes and OK. It stays YesNo, the first enum member, if setType is never called.
	/// </summary>
	private confirmTypes confirmType;
	private IContainer components = null;
	private Label lblConfirm;
	private AirControls.AirButton btnNo;
	private AirControls.AirButton btnYes;

	static public DialogResult askQuestion(string question, string title)
	{
	    return askQuestion(question, title, null);
	}
	static public DialogResult askQuestion(string question, string title, IWin32Window parent)
	{
	    try
	    {
		frmConfirm confirmationForm = new frmConfirm();
		confirmationForm.Question = question;
		confirmationForm.setType(confirmTypes.YesNo);
		confirmationForm.Text = title;
		// Blocks until the form closes, and a null parent leaves the choice of owner to WinForms.
		DialogResult result = confirmationForm.ShowDialog(parent);
		confirmationForm.Dispose();

		return result;
	    }
	    catch (Exception)
	    {
		// A failure while building or showing the dialog comes back as Cancel. Callers cannot tell
		// this apart from the window being shut with its title-bar close box.
		return DialogResult.Cancel;
	    }
	}
	static public DialogResult sayOK(string question, string title)
	{
	    return sayOK(question, title, null);
	}
	static public DialogResult sayOK(string question, string title, IWin32Window parent)
	{
	    try
	    {
		frmConfirm confirmationForm = new frmConfirm();
		confirmationForm.Question = question;
		confirmationForm.setType(confirmTypes.Ok);
		confirmationForm.Text = title;
		DialogResult result = confirmationForm.ShowDialog(parent);
		confirmationForm.Dispose();

		return result;
	    }
	    catch (Exception)
	    {
		return DialogResult.Cancel;
	    }
	}
	static public DialogResult sayFail(string question, string title)
	{
	    return sayFail(question, title, null);
	}
	static public DialogResult sayFail(string question, string title, IWin32Window parent)
	{
	    try
	    {
		frmConfirm confirmationForm = new frmConfirm();
		confirmationForm.Question = question;
		confirmationForm.setType(confirmTypes.Ok);
		confirmationForm.Text = title;
		DialogResult result = confirmationForm.ShowDialog();
		confirmationForm.Dispose();

		return result;
	    }
	    catch (Exception error)
	    {
		// Writes the exception text to the debug log before returning Cancel.
		MixEngine.logDebug("sayFail() error " + error.ToString());
		return DialogResult.Cancel;
	    }
	}
	static public DialogResult sayFailReport(string question, string title, IWin32Window parent)
	{
	    try
	    {
		frmConfirm confirmationForm = new frmConfirm();
		confirmationForm.Question = question;
		confirmationForm.setType(confirmTypes.OkUpload);
		confirmationForm.Text = title;
		DialogResult result = confirmationForm.ShowDialog();
		confirmationForm.Dispose();

		return result;
	    }
	    catch (Exception error)
	    {
		MixEngine.logDebug("sayFail() error " + error.ToString());
		return DialogResult.Cancel;
	    }
	}
	/// <summary>
	/// Gives both buttons and the form a neutral control colour as a base, which the Load handler
	/// then overrides for each type.
	/// </summary>
	public frmConfirm()
	{
	    InitializeComponent();
	    btnYes.BackColor = SystemColors.Control;
	    btnYes.LEDColor = SystemColors.Control;
	    btnYes.ParentColor = SystemColors.Control;
	    btnNo.BackColor = SystemColors.Control;
	    btnNo.LEDColor = SystemColors.Control;
	    btnNo.ParentColor = SystemColors.Control;
	    BackColor = SystemColors.Control;
	}
	private string _question = "";
	/// <summary>
	/// Setting Question copies the text straight into the label, so it works before the form is
	/// shown. The getter starts empty even though the label shows its designer text.
	/// </summary>
	public string Question
	{
	    set
	    {
		_question = value;
		lblConfirm.Text = _question;
	    }
	    get
	    {
		return _question;
	    }
	}
	/// <summary>
	/// Only stores the type. Nothing changes on screen until Load runs, so a later call affects
	/// only which result the Yes button returns.
	/// </summary>
	public void setType(confirmTypes newType)
	{
	    confirmType = newType;
	}
	/// <summary>
	/// Two-button types centre the pair with a 40-pixel gap between them. One-button types hide
	/// btnNo and centre btnYes.
	/// </summary>
	private void frmConfirm_Load(object sender, EventArgs e)
	{
	    switch (confirmType)
	    {
	    case confirmTypes.YesNo:
		btnYes.BackColor = Color.Lime;
		btnNo.BackColor = Color.MistyRose;
		btnYes.Text = "Yes";
		btnNo.Text = "No";
		btnNo.Show();
		// With the 427-pixel client width and 104-pixel buttons, btnYes starts at 213 - 104 - 20 =
		// 89 and btnNo at 89 + 104 + 40 = 233.
		btnYes.Left = ClientRectangle.Width / 2 - btnYes.Width - 20;
		btnNo.Left = btnYes.Right + 40;
		break;
	    case confirmTypes.Fail:
		btnYes.BackColor = Color.MistyRose;
		btnYes.Text = "Ok";
		btnNo.Hide();
		btnYes.Left = ClientRectangle.Width / 2 - btnYes.Width / 2;
		break;
	    case confirmTypes.OkUpload:
		btnYes.BackColor = Color.Lime;
		btnNo.BackColor = Color.MistyRose;
		btnYes.Text = "Report";
		btnNo.Text = "Ok";
		btnNo.Show();
		btnYes.Left = ClientRectangle.Width / 2 - btnYes.Width - 20;
		btnNo.Left = btnYes.Right + 40;
		break;
	    // The Ok type has no case of its own and lands here, which gives a single "Ok!" button.
	    default:
		btnYes.BackColor = SystemColors.Control;
		btnYes.Text = "Ok!";
		btnNo.Hide();
		btnYes.Left = ClientRectangle.Width / 2 - btnYes.Width / 2;
		break;
	    }
	}
	private void btnNo_Click(object sender, EventArgs e)
	{
	    DialogResult = DialogResult.No;
	    Close();
	}
	/// <summary>
	/// In OkUpload, the Report button returns OK, while the button captioned Ok returns No.
	/// </summary>
	private void btnYes_Click(object sender, EventArgs e)
	{
	    if (confirmType == confirmTypes.YesNo)
	    {
		DialogResult = DialogResult.Yes;
	    }
	    else
	    {
		DialogResult = DialogResult.OK;
	    }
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
	/// <summary>
	/// The centring in the Load handler depends on the fixed 427 by 190 client size set here, with
	/// scaling turned off.
	/// </summary>
	private void InitializeComponent()
	{
	    ComponentResourceManager resources = new ComponentResourceManager(typeof(frmConfirm));
	    this.lblConfirm = new Label();
	    this.btnNo = new AirControls.AirButton();
	    this.btnYes = new AirControls.AirButton();
	    this.SuspendLayout();
	    // 
	    // lblConfirm
	    // 
	    this.lblConfirm.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
	    this.lblConfirm.ForeColor = Color.Black;
	    this.lblConfirm.Location = new Point(12, 9);
	    this.lblConfirm.Name = "lblConfirm";
	    this.lblConfirm.Size = new Size(403, 114);
	    this.lblConfirm.TabIndex = 54;
	    this.lblConfirm.Text = "Are you sure?";
	    this.lblConfirm.TextAlign = ContentAlignment.MiddleCenter;
	    // 
	    // btnNo
	    // 
	    this.btnNo.BackgroundImageLayout = ImageLayout.Stretch;
	    this.btnNo.BackText = "";
	    this.btnNo.BorderColor = Color.Black;
	    this.btnNo.DialogResult = DialogResult.No;
	    this.btnNo.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
	    this.btnNo.LEDColor = SystemColors.Control;
	    this.btnNo.Location = new Point(223, 126);
	    this.btnNo.Name = "btnNo";
	    this.btnNo.ParentColor = SystemColors.Control;
	    this.btnNo.Size = new Size(104, 55);
	    this.btnNo.TabIndex = 53;
	    this.btnNo.Text = "No";
	    this.btnNo.Click += new EventHandler(this.btnNo_Click);
	    // 
	    // btnYes
	    // 
	    this.btnYes.BackgroundImageLayout = ImageLayout.Stretch;
	    this.btnYes.BackText = "";
	    this.btnYes.BorderColor = Color.Black;
	    this.btnYes.DialogResult = DialogResult.Yes;
	    this.btnYes.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
	    this.btnYes.LEDColor = SystemColors.Control;
	    this.btnYes.Location = new Point(100, 126);
	    this.btnYes.Name = "btnYes";
	    this.btnYes.ParentColor = SystemColors.Control;
	    this.btnYes.Size = new Size(104, 55);
	    this.btnYes.TabIndex = 52;
	    this.btnYes.Text = "Yes";
	    this.btnYes.Click += new EventHandler(this.btnYes_Click);
	    // 
	    // frmConfirm
	    // 
	    this.AcceptButton = this.btnYes;
	    this.AutoScaleMode = AutoScaleMode.None;
	    this.BackColor = SystemColors.Control;
	    this.CancelButton = this.btnNo;
	    this.ClientSize = new Size(427, 190);
	    this.Controls.Add(this.btnNo);
	    this.Controls.Add(this.btnYes);
	    this.Controls.Add(this.lblConfirm);
	    this.FormBorderStyle = FormBorderStyle.FixedDialog;
	    this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
	    this.Name = "frmConfirm";
	    this.ShowInTaskbar = false;
	    this.StartPosition = FormStartPosition.CenterParent;
	    this.Text = "Info";
	    this.Load += new EventHandler(this.frmConfirm_Load);
	    this.ResumeLayout(false);
	}
    }
}
