using System;
using System.Windows.Forms;

namespace DordeTec
{
    /// <summary>
    /// Shown by Connect while no licence key is set: frmConfirm's question box, whose Register
    /// button leads to frmUpdate and whose Close button ends it.
    /// </summary>
    public class frmTrial : frmConfirm
    {
	public frmTrial()
	{
	    Question = "A License Key is needed to connect to a console.\n\nTo get a Free Trial key, visit\nhttp://www.registration.example/trial";
	    Text = "License Key Needed";
	    setType(confirmTypes.YesNo);
	    Controls["btnYes"].Click += new EventHandler(btnRegister_Click);
	}
	protected override void OnLoad(EventArgs e)
	{
	    // frmConfirm's Load names the buttons Yes and No
	    base.OnLoad(e);
	    Controls["btnYes"].Text = "Register";
	    Controls["btnNo"].Text = "Close";
	}
	private void btnRegister_Click(object sender, EventArgs e)
	{
	    frmUpdate frmRegister = new frmUpdate();
	    DialogResult = frmRegister.ShowDialog(this);
	    frmRegister.Dispose();
	}
    }
}
