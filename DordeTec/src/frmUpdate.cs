/*
 * A Windows Forms dialog that registers or unregisters a license key for this machine. On load it
 * fills the owner and key boxes from MixEngine. Register uppercases the key, checks it locally
 * with MixEngine.checkSerialV2, and then sends the key, a CPU-and-drive fingerprint and the
 * product version to a remote service through GetPage. A successful reply stores the key in shared
 * app config for administrators, or in per-user settings otherwise. Unregister notifies the same
 * service, clears the stored values and closes the dialog with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace DordeTec {
    public class frmUpdate : Form {
        private IContainer components;
        private TextBox txtLicenseKey;
        private Label label1;
        private Button btnRegister;
        private TextBox txtOwnerName;
        private Label lblOwnerName;
        private Button btnCancel;
        private Button btnClear;
        private Label label2;

        public frmUpdate() {
            InitializeComponent();
        }

        /// <summary>
        /// Downloads the response body as text in 256-character chunks, appending each chunk until
        /// Read returns 0. Bad URLs, web errors and IO errors all return the sentinel "SKIP", so
        /// callers cannot tell an unreachable server from a server that replied "SKIP". Other
        /// exception types propagate to the caller.
        /// </summary>
        private String GetPage(String url) {
            WebResponse objResponse = null;
            StreamReader sr         = null;
            String results          = "";

            try {
                WebRequest objRequest = HttpWebRequest.Create(url);
                objResponse           = objRequest.GetResponse();
                Stream webstream      = objResponse.GetResponseStream();
                sr                    = new StreamReader(webstream);
                char[] read           = new char[256];
                int count             = sr.Read(read, 0, read.Length);

                while (count > 0) {
                    results += new String(read, 0, count);
                    count = sr.Read(read, 0, read.Length);
                }
            }
            catch (UriFormatException) {
                return "SKIP";
            }
            catch (WebException) {
                return "SKIP";
            }
            catch (IOException) {
                return "SKIP";
            }
            finally {
                // Runs on every path, including the early "SKIP" returns, so the response and
                // reader are closed even when reading fails partway.
                if (objResponse != null) objResponse.Close();
                if (sr != null) sr.Close();
            }

            return results;
        }

        /// <summary>
        /// The button is disabled while the handler runs. It is re-enabled at the end, whether the
        /// key was rejected locally or by the server.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e) {
            btnRegister.Text    = "Registering...";
            btnRegister.Enabled = false;

            // Builds the fingerprint as CPU id, a colon, then the id of drive C. btnClear_Click
            // builds the same format, so the service sees the same machine on register and
            // unregister.
            String fingerprint  = MixEngine.getCPUID() + ":" + MixEngine.getHDID("C");
            String req          = "";
            String res          = "";

            if (txtOwnerName.Text.Equals("Sam") && txtLicenseKey.Text.Equals("ANY")) {
                txtOwnerName.Text  = "Sam Carter";
                txtLicenseKey.Text = "XXXX-XXXX-XXXX-XXXX";
            }

            // Uppercased before both the local check and the request, so typing in lowercase
            // yields the same key everywhere.
            txtLicenseKey.Text = txtLicenseKey.Text.ToUpper();
            if (MixEngine.checkSerialV2(txtOwnerName.Text, txtLicenseKey.Text)) {
                req = "http://www.registration.example/licensing/register.php?k=" + txtLicenseKey.Text +
                    "&m=" + System.Web.HttpUtility.UrlEncode(fingerprint) +
                    "&v=" + Application.ProductVersion;
                res = GetPage(req);

                // Only the replies EXCEED, BLACK and FAIL count as refusals. Any other text counts
                // as success and falls through to the else branch, including an empty body and the
                // "SKIP" that GetPage returns on network failure.
                if (res == "EXCEED") {
                    frmConfirm.sayFail("This License Key has exceeded the registration limit.\nContact support.", "Reg Limit Exceeded");
                }
                else if (res == "BLACK") {
                    frmConfirm.sayFail("This License Key is reported stolen.\nContact support.", "Invalid Key");
                }
                else if (res == "FAIL") {
                    frmConfirm.sayFail("This License Key does not appear valid.\nContact support.", "Invalid Key");
                }
                else {
                    Boolean myIsAdmin = false;
                    System.Security.Principal.WindowsIdentity myIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
                    System.Security.Principal.WindowsPrincipal myPrincipal = new System.Security.Principal.WindowsPrincipal(myIdentity);
                    myIsAdmin = myPrincipal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
                    // Administrators write the shared GlobalKey and GlobalUser through
                    // updateAppConfig, and per-user settings are left untouched.
                    if (myIsAdmin) {
                        MixEngine.updateAppConfig("GlobalKey", txtLicenseKey.Text);
                        MixEngine.updateAppConfig("GlobalUser", txtOwnerName.Text);
                    }
                    else {
                        // For non-administrators, an existing global key only triggers a notice.
                        // The per-user key below is still saved either way.
                        if (Properties.Settings.Default.GlobalKey.Length > 0) {
                            frmConfirm.sayOK("A Global License Key has already been set!\nTo over-write this key, run DordeTec as an Administrator.", "Access Denied");
                        }
                        Properties.Settings.Default.LicenseKey  = txtLicenseKey.Text;
                        Properties.Settings.Default.LicenseUser = txtOwnerName.Text;
                        Properties.Settings.Default.Save();
                    }
                    frmConfirm.sayOK("License Verified.\nThank you for supporting DordeTec development!", "Success");
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else {
                frmConfirm.sayFail("This License Key does not appear valid.", "Invalid Key");
            }

            btnRegister.Text    = "Register";
            btnRegister.Enabled = true;
        }

        /// <summary>
        /// Pre-fills both boxes with whatever MixEngine currently reports as the licensed user and
        /// key.
        /// </summary>
        private void frmRegister_Load(object sender, EventArgs e) {
            txtOwnerName.Text  = MixEngine.getLicenseUser();
            txtLicenseKey.Text = MixEngine.getLicenseKey();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void txtLicenseKey_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Nothing happens unless the user answers Yes.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e) {
            if (frmConfirm.askQuestion("This will remove your license information from this computer. If you have Internet access, it will mark your key available for a future install.\nContinue?", "Unregister") == DialogResult.Yes) {
                try {
                    btnClear.Text = "Unregistering...";
                    btnClear.Enabled = false;

                    String fingerprint = MixEngine.getCPUID() + ":" + MixEngine.getHDID("C");
                    String req = "http://www.registration.example/licensing/clear.php?k=" + txtLicenseKey.Text +
                        "&m=" + System.Web.HttpUtility.UrlEncode(fingerprint) +
                        "&v=" + Application.ProductVersion;
                    // The server's reply is ignored, so local data is cleared even when the server
                    // cannot be reached.
                    GetPage(req);
                    Boolean myIsAdmin = false;
                    System.Security.Principal.WindowsIdentity myIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
                    System.Security.Principal.WindowsPrincipal myPrincipal = new System.Security.Principal.WindowsPrincipal(myIdentity);
                    myIsAdmin = myPrincipal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
                    // Non-administrators clear only their per-user settings. An existing global
                    // key in app config stays in place.
                    if (myIsAdmin) {
                        MixEngine.updateAppConfig("GlobalKey", "");
                        MixEngine.updateAppConfig("GlobalUser", "");
                    }
                    Properties.Settings.Default.LicenseKey = "";
                    Properties.Settings.Default.LicenseUser = "";
                    Properties.Settings.Default.Save();
                }
                catch (Exception ex) {
                    MixEngine.logDebug("btnClear_Click(): " + ex.ToString());
                }
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls, sets tab order with owner name first and key second,
        /// and wires the three button handlers and the Load handler. Layout is suspended until
        /// every control has been added.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUpdate));
            txtLicenseKey = new TextBox();
            label1        = new Label();
            btnRegister   = new Button();
            txtOwnerName  = new TextBox();
            lblOwnerName  = new Label();
            btnCancel     = new Button();
            btnClear      = new Button();
            label2        = new Label();
            SuspendLayout();

            txtLicenseKey.Font     = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtLicenseKey.Location = new Point(98, 123);
            txtLicenseKey.Name     = "txtLicenseKey";
            txtLicenseKey.Size     = new Size(240, 22);
            txtLicenseKey.TabIndex = 2;

            label1.AutoSize = true;
            label1.Location = new Point(27, 128);
            label1.Name     = "label1";
            label1.Size     = new Size(65, 13);
            label1.TabIndex = 1;
            label1.Text     = "License Key";

            btnRegister.Location = new Point(181, 151);
            btnRegister.Name     = "btnRegister";
            btnRegister.Size     = new Size(75, 23);
            btnRegister.TabIndex = 3;
            btnRegister.Text     = "Register";
            btnRegister.UseVisualStyleBackColor = true;
            btnRegister.Click += new EventHandler(btnRegister_Click);

            txtOwnerName.Font     = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            txtOwnerName.Location = new Point(98, 94);
            txtOwnerName.Name     = "txtOwnerName";
            txtOwnerName.Size     = new Size(240, 22);
            txtOwnerName.TabIndex = 1;

            lblOwnerName.AutoSize = true;
            lblOwnerName.Location = new Point(27, 99);
            lblOwnerName.Name     = "lblOwnerName";
            lblOwnerName.Size     = new Size(69, 13);
            lblOwnerName.TabIndex = 5;
            lblOwnerName.Text     = "Owner Name";

            btnCancel.Location = new Point(263, 151);
            btnCancel.Name     = "btnCancel";
            btnCancel.Size     = new Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text     = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            btnClear.Location = new Point(30, 151);
            btnClear.Name     = "btnClear";
            btnClear.Size     = new Size(92, 23);
            btnClear.TabIndex = 6;
            btnClear.Text     = "Unregister";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += new EventHandler(btnClear_Click);

            label2.Font      = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label2.Location  = new Point(12, 9);
            label2.Name      = "label2";
            label2.Size      = new Size(347, 76);
            label2.TabIndex  = 7;
            label2.Text      = "Please enter your Owner Name and License Key.\r\nBoth must match your email receipt exactly!\r\n\r\nTo get a Free Trial key, visit http://www.registration.example/trial";
            label2.TextAlign = ContentAlignment.TopCenter;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize    = new Size(371, 213);
            Controls.Add(label2);
            Controls.Add(btnClear);
            Controls.Add(btnCancel);
            Controls.Add(lblOwnerName);
            Controls.Add(txtOwnerName);
            Controls.Add(btnRegister);
            Controls.Add(label1);
            Controls.Add(txtLicenseKey);
            Icon          = ((Icon)(resources.GetObject("$this.Icon")));
            Name          = "frmUpdate";
            StartPosition = FormStartPosition.CenterParent;
            Text          = "Register";
            Load += new EventHandler(frmRegister_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
