/*
 * Edits the application's settings and the remote client accounts in one dialog. The constructor
 * copies Properties.Settings.Default and the MIDI device lists into the controls. Settings change
 * only when Save copies the controls back and calls Save. It then applies what must take effect at
 * once: a new console type to MixEngine, a new port to a running fader server, and a strip rebuild
 * on the owning surface. Account edits are not held back: each Add, Password, Enable and Delete
 * goes straight to MixEngine.faderServer, so Cancel undoes settings and picked colours but not
 * account changes. listUsers rebuilds the users list and lstUsers together, so an index in one is
 * the same user in the other.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Net;
using System.Security.Cryptography;
using System.Windows.Forms;
using Sanford.Multimedia.Midi;
using mivano;

namespace DordeTec {
    public partial class frmConfig:Form {

        /// <summary>
        /// The owning surface form; Save calls its numFaders_Change so the strips are rebuilt with
        /// the saved counts.
        /// </summary>
        frmSurface16 surface;
        /// <summary>
        /// One MD5 instance for the form's life, handed to GetMd5Hash for each password set here.
        /// </summary>
        MD5 md5Hasher = MD5.Create();
        /// <summary>
        /// The users as listUsers sorted them, in the order of lstUsers.
        /// </summary>
        List<UserRecord> users = new List<UserRecord>();
        /// <summary>
        /// Colours picked since the form opened, by setting name. They are stored only on Save.
        /// </summary>
        Dictionary<string, Color> newColors = new Dictionary<string, Color>();

        public frmConfig(frmSurface16 owner) {

            InitializeComponent();
            surface = owner;

            // Console
            for (int i = 0; i < InputDevice.DeviceCount; i++) {
                // Items are added in device-number order, so item i names input device i.
                cmbMidiIn.Items.Add(InputDevice.GetDeviceCapabilities(i).name);
            }
            for (int i = 0; i < OutputDeviceBase.DeviceCount; i++) {
                cmbMidiOut.Items.Add(OutputDeviceBase.GetDeviceCapabilities(i).name);
            }
            // The boxes are editable, so a device that is not plugged in now keeps its name.
            cmbMidiIn.Text = Properties.Settings.Default.MIDI_Input;
            cmbMidiOut.Text = Properties.Settings.Default.MIDI_Output;
            cmbConsoleType.SelectedItem = Properties.Settings.Default.ConsoleType;
            chkAutoConnect.Checked = Properties.Settings.Default.autoConnect;
            chkAutoMeters.Checked = Properties.Settings.Default.autoMeters;
            chkConfirmExit.Checked = Properties.Settings.Default.confirmExit;
            chkSubmitMetrics.Checked = Properties.Settings.Default.submitMetrics;

            // Surface
            numFaderCount.Value = Properties.Settings.Default.faderCount;
            numMaxChannels.Value = Properties.Settings.Default.maxChannels;
            cmbLayerPos.SelectedItem = Properties.Settings.Default.layerPos;
            // Colour settings are found by their type, so any Color setting shows up here under
            // its setting name, and that name is the key the colour handlers and Save use.
            foreach (SettingsProperty p in Properties.Settings.Default.Properties) {
                if (p.PropertyType == typeof(Color)) { cmbColor.Items.Add(p.Name); }
            }
            // Setting index 0 raises cmbColor_SelectedIndexChanged, which paints btnColor with the
            // first colour; with no Color settings the list is empty and this assignment throws.
            cmbColor.SelectedIndex = 0;

            // Remote Clients
            numServerPort.Value = Properties.Settings.Default.ServerPort;
            listUsers();

            // About
            showLicense();
        }

        #region "Remote Clients"

        private void listUsers() {
            // Each call takes a fresh copy of the server's list and clears lstUsers, which drops
            // the selection; callers that need it restore it themselves.
            users = new List<UserRecord>(MixEngine.faderServer.listUsers());
            lstUsers.Items.Clear();
            foreach (UserRecord user in users) {
                // Disabled users stay listed, marked by the suffix, so they can be selected and
                // enabled again.
                lstUsers.Items.Add(user.userName + (user.active ? "" : " (disabled)"));
            }
        }

        /// <summary>
        /// The selected user, or null when none is selected.
        /// </summary>
        private UserRecord selectedUser() {
            if (lstUsers.SelectedIndex < 0) { return null; }
            // Relies on listUsers having filled users and lstUsers in the same order.
            return users[lstUsers.SelectedIndex];
        }

        private void lstUsers_SelectedIndexChanged(object sender, EventArgs e) {
            UserRecord user = selectedUser();
            // Clearing lstUsers in listUsers raises this with no selection; returning leaves the
            // name box and button text as they were.
            if (user == null) { return; }
            txtUserName.Text = user.userName;
            btnUserEnable.Text = user.active ? "Disable" : "Enable";
        }

        private void btnUserAdd_Click(object sender, EventArgs e) {
            try {
                UserRecord user = new UserRecord();
                // Trimmed, so surrounding spaces never become part of a user name.
                user.userName = txtUserName.Text.Trim();
                // The login compares this with the hash the client sends as it is.
                user.passHash = MixEngine.faderServer.GetMd5Hash(md5Hasher, txtPassword.Text);
                // A new user starts enabled with all four access areas granted.
                user.active = true;
                user.accessChannel = true;
                user.accessMainMix = true;
                user.accessMasters = true;
                user.accessRack = true;
                // A false result is shown to the user; the password box is cleared and the list
                // rebuilt either way.
                if (MixEngine.faderServer.updateUser(user) == false) {
                    frmConfirm.sayFail("Could not add \"" + user.userName + "\".\nThe name is empty or already taken.", "Remote Clients", this);
                }
                txtPassword.Text = "";
                listUsers();
            }
            catch (Exception x) {
                // Failures are only logged; the dialog stays open and shows nothing.
                MixEngine.logError("frmConfig", "UserAdd", x.ToString());
            }
        }

        private void btnUserPassword_Click(object sender, EventArgs e) {
            try {
                UserRecord user = selectedUser();
                if (user == null) { return; }
                // The new hash goes onto the record held in users and the whole record is sent
                // back; the list is not rebuilt, since name and state are unchanged.
                user.passHash = MixEngine.faderServer.GetMd5Hash(md5Hasher, txtPassword.Text);
                MixEngine.faderServer.updateUser(user);
                txtPassword.Text = "";
            }
            catch (Exception x) {
                MixEngine.logError("frmConfig", "UserPassword", x.ToString());
            }
        }

        private void btnUserEnable_Click(object sender, EventArgs e) {
            try {
                UserRecord user = selectedUser();
                if (user == null) { return; }
                // Disabling and enabling use different server calls: disable goes by userId,
                // enable sets active on the local copy and saves the whole record.
                if (user.active) {
                    MixEngine.faderServer.disableUser(user.userId);
                }
                else {
                    user.active = true;
                    MixEngine.faderServer.updateUser(user);
                }
                // listUsers clears the selection, so the index is put back afterwards; that raises
                // lstUsers_SelectedIndexChanged again, which sets btnUserEnable's text to the new
                // state. It assumes the user keeps the same place in the server's list.
                int index = lstUsers.SelectedIndex;
                listUsers();
                lstUsers.SelectedIndex = index;
            }
            catch (Exception x) {
                MixEngine.logError("frmConfig", "UserEnable", x.ToString());
            }
        }

        private void btnUserDelete_Click(object sender, EventArgs e) {
            try {
                UserRecord user = selectedUser();
                if (user == null) { return; }
                // Only a Yes answer deletes; after the rebuild nothing is selected.
                if (frmConfirm.askQuestion("Delete user \"" + user.userName + "\"?", "Remote Clients", this) == DialogResult.Yes) {
                    MixEngine.faderServer.deleteUser(user);
                    listUsers();
                }
            }
            catch (Exception x) {
                MixEngine.logError("frmConfig", "UserDelete", x.ToString());
            }
        }

        #endregion

        #region "Colours"

        private void cmbColor_SelectedIndexChanged(object sender, EventArgs e) {
            string name = cmbColor.Text;
            // A colour picked in this session wins over the stored one. Example: pick a new colour
            // for one name, switch to another name and back, and btnColor shows the pick though
            // Settings still holds the old value.
            btnColor.BackColor = newColors.ContainsKey(name) ? newColors[name] : (Color)Properties.Settings.Default[name];
        }

        private void btnColor_Click(object sender, EventArgs e) {
            ColorDialog dlgColor = new ColorDialog();
            dlgColor.Color = btnColor.BackColor;
            if (dlgColor.ShowDialog(this) == DialogResult.OK) {
                // Keyed by setting name, so a second pick for the same name replaces the first.
                newColors[cmbColor.Text] = dlgColor.Color;
                btnColor.BackColor = dlgColor.Color;
            }
            // Disposed after either answer.
            dlgColor.Dispose();
        }

        #endregion

        #region "About"

        private void showLicense() {
            // A licence key of exactly 19 characters counts as registered; any other length shows
            // "Not registered".
            lblAbout.Text = "DordeTec\nVersion " + Application.ProductVersion + "\n\n" +
                (MixEngine.getLicenseKey().Length == 19 ? "Owner: " + MixEngine.getLicenseUser() : "Not registered");
        }

        private void btnRegister_Click(object sender, EventArgs e) {
            frmUpdate frmRegister = new frmUpdate();
            frmRegister.ShowDialog(this);
            frmRegister.Dispose();
            // Refreshed after the dialog closes, so a key entered there shows at once.
            showLicense();
        }

        #endregion

        private void btnSave_Click(object sender, EventArgs e) {
            try {
                // Kept for comparison after saving, so the console type is switched and the server
                // restarted only when these really changed.
                string oldConsoleType = Properties.Settings.Default.ConsoleType;
                int oldServerPort = Properties.Settings.Default.ServerPort;

                // Text, not SelectedItem, so a typed name for a device not plugged in now is
                // stored as it is.
                Properties.Settings.Default.MIDI_Input = cmbMidiIn.Text;
                Properties.Settings.Default.MIDI_Output = cmbMidiOut.Text;
                Properties.Settings.Default.ConsoleType = cmbConsoleType.Text;
                Properties.Settings.Default.autoConnect = chkAutoConnect.Checked;
                Properties.Settings.Default.autoMeters = chkAutoMeters.Checked;
                Properties.Settings.Default.confirmExit = chkConfirmExit.Checked;
                Properties.Settings.Default.submitMetrics = chkSubmitMetrics.Checked;
                // The decimal values are cast to int; the controls' own limits bound them.
                Properties.Settings.Default.faderCount = (int)numFaderCount.Value;
                Properties.Settings.Default.maxChannels = (int)numMaxChannels.Value;
                Properties.Settings.Default.layerPos = cmbLayerPos.Text;
                // Only colours picked in this session are written; the others keep their stored
                // values.
                foreach (KeyValuePair<string, Color> c in newColors) {
                    Properties.Settings.Default[c.Key] = c.Value;
                }
                Properties.Settings.Default.ServerPort = (int)numServerPort.Value;
                // Everything is persisted before any of it is applied, so a failure below leaves
                // the new settings saved but possibly not in effect.
                Properties.Settings.Default.Save();

                if (Properties.Settings.Default.ConsoleType != oldConsoleType) {
                    MixEngine.setConsoleType(Properties.Settings.Default.ConsoleType);
                }
                // A running server moves to the new port at once; clients must reconnect there.
                if (Properties.Settings.Default.ServerPort != oldServerPort && MixEngine.faderServer.isOnline) {
                    MixEngine.faderServer.stop();
                    // Restarted on IPAddress.Any, so the server listens on every local interface.
                    MixEngine.faderServer.start(IPAddress.Any, Properties.Settings.Default.ServerPort);
                }
                // Called on every Save, whether or not the strip settings changed.
                surface.numFaders_Change();
                // Reached only when every step succeeded; an exception is logged and leaves the
                // dialog open.
                Close();
            }
            catch (Exception x) {
                MixEngine.logError("frmConfig", "Save", x.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            // Nothing is written; the picks in newColors go with the form.
            Close();
        }
    }
}
