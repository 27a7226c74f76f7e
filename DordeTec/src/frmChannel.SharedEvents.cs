/*
 * Holds handlers and helpers that the channel form's sections share: console change notifications,
 * snapping a value to the nearest entry of a sorted table, error logging with a user message, mute
 * button colouring, owner-drawn tab headers, and a full-window "jumper" dialog for picking a
 * channel. The jumper works in three steps. showJumper builds the dialog's controls in a fixed
 * order and calls switchJumper to fill in the page. btnGoto_Click then either calls switchJumper
 * again for a page button, or sets ActiveChannel and closes the dialog. switchJumper finds the
 * page buttons by their index in the Controls collection, so the order in which showJumper adds
 * controls must not change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.Net.Sockets;
using System.Timers;
using AirControls;
using System.IO;
using MPV = DordeTec.Properties.Settings;
using Sanford.Multimedia.Midi;
using Sanford.Multimedia;

namespace DordeTec
{
    public partial class frmChannel : Form
    {
        #region Shared Events

        private void PEQCopy_Changed() {
            try {
                // The paste button goes back to the inactive colours whenever the copied PEQ
                // changes. Any failure is logged under the "UI" category.
                this.btnPaste.BackColor = MPV.Default.c_button_inactive;
                this.btnPaste.ForeColor = MPV.Default.c_button_inactive_fore;
            }
            catch (Exception ex) {
                this.logError("PEQCopy_Changed()", "UI", ex.ToString());
            }
        }
        
        private void Console_Changed(String property) {
            // InvokeRequired is checked on dyn00 because the console may raise this event from
            // another thread. The call is then re-run on the form's UI thread through Invoke, and
            // this pass returns without doing anything else.
            if (this.dyn00.InvokeRequired) {
                ConsoleCallback callback = new ConsoleCallback(Console_Changed);
                this.Invoke(callback, new object[] { property });
                return;
            }
            switch (property) {
                case "SelChannel":
                    // The console's channel selection is followed only while consoleLink is set.
                    // Any property name other than the two below is ignored.
                    if (!this.consoleLink) return;
                    this.ActiveChannel = Console.selChannel;
                    return;
                case "ClockSpeed":
                    this.updateUI();
                    return;
            }
        }

        //Add some quick floating point math for snapping values to specified curves
        private int FuzzyFind(decimal[] group, decimal find) {
            // Returns the index of the entry in group that is nearest to find, and group must be
            // sorted ascending for BinarySearch to work. A miss yields the bitwise complement of
            // the next larger entry's index. Example: group {1,2,4} with find 3 gives ~2; topDiff
            // 4-3=1 and bottomDiff 3-2=1; a tie returns the upper index, 2.
            try {
                int rIndex = Array.BinarySearch(group, find);
                if (rIndex >= 0) return rIndex;
                if (rIndex < 0) rIndex = ~rIndex;
                // A value below the first entry snaps to index 0. A value above the last entry
                // snaps to Length-1; for {1,2,4} with find 5, ~3 gives 3, so the result is 2.
                if (rIndex == 0) return rIndex;
                if (rIndex >= group.Length) return group.Length - 1;
                if (rIndex > group.Length - 1) rIndex = group.Length - 1;
                if (rIndex <= 0) MessageBox.Show("WARN: Subzero index (" + rIndex.ToString() + ") in FuzzyFind. Please notify support!");
                if (rIndex >= group.Length) MessageBox.Show("WARN: Overlimit index (" + rIndex.ToString() + ") in FuzzyFind. Please notify support!");
                decimal topDiff = group[rIndex] - find;
                decimal bottomDiff = find - group[rIndex - 1];
                if (topDiff <= bottomDiff) return rIndex; else return rIndex - 1;
            }
            catch (Exception ex) { this.logError("FuzzyFind()", "Math", ex.ToString()); }
            // The result is 0 if any exception is caught, for example when group is null.
            return 0;
        }
        /// <summary>
        /// The entry is appended to Error.Log under the roaming AppData DordeTec folder. The user
        /// is always shown a message chosen by Category, even if writing the log failed.
        /// </summary>
        private void logError(string Source, string Category, string Message) {
            try {
                String errDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                errDir += @"\DordeTec";
                if (!Directory.Exists(errDir)) Directory.CreateDirectory(errDir);
                // The second StreamWriter argument opens the file in append mode, so earlier
                // entries are kept. Each entry is framed by header and footer lines naming Source.
                TextWriter tw = new StreamWriter(errDir + @"\Error.Log", true);
                tw.WriteLine("============ " + Source + " Error =================");
                tw.WriteLine("VERSION:   " + Application.ProductVersion.ToString());
                tw.WriteLine("TIMESTAMP: " + DateTime.Now.ToString());
                tw.WriteLine(Message);
                tw.WriteLine("============ End " + Source + " Error =============");
                tw.Close();
            }
            catch (Exception e) { frmConfirm.sayFail("Could not record Error Log due to:\n" + e.ToString(), "Log Error"); }
            // Only the categories "UI", "OutEvent" and "InEvent" have their own wording. The
            // wording for the two event categories suggests a restart or re-sync, while any other
            // category is named in a general message.
            switch (Category) {
                case ("UI"):
                    frmConfirm.sayFail("Unfortunately, there was an error updating the User Interface.\nI wrote it down in Error.Log and will try to keep going.", "User Interface Error");
                    break;
                case ("OutEvent"):
                    frmConfirm.sayFail("Something bad happened when I tried to tell the console what you changed.\nI wrote it down in Error.Log but you probably better re-start and/or re-sync.", "Outbound Event Error");
                    break;
                case ("InEvent"):
                    frmConfirm.sayFail("Something bad happened when the console told me about a parameter change.\nI wrote it down in Error.Log but you probably better re-start and/or re-sync.", "Inbound Event Error");
                    break;
                default:
                    frmConfirm.sayFail("I've run into a problem with: " + Category + ".\nI wrote it down in Error.Log and will try to keep going.", "General Error");
                    break;
            }
        }
        private void setMuteColor(AirButton btn, Boolean on, Boolean groupMute) {
            // Exactly one of the four blocks applies for each combination of the two flags. A
            // group mute that is on shows yellow with "[On]", a plain mute that is on uses the
            // channel-on colours, and off always uses the channel-off colours with "Off".
            if (groupMute) {
                if (on) {
                    btn.BackColor = Color.Yellow;
                    btn.ForeColor = Color.Black;
                    btn.Text = "[On]";
                }
            }
            if (groupMute && !on) {
                btn.BackColor = MPV.Default.c_channel_off;
                btn.ForeColor = MPV.Default.c_channel_off_fore;
                btn.Text = "Off";
            }
            if (!groupMute) {
                if (on) {
                    btn.BackColor = MPV.Default.c_channel_on;
                    btn.ForeColor = MPV.Default.c_channel_on_fore;
                    btn.Text = "On";
                }
            }
            if (!groupMute && !on) {
                btn.BackColor = MPV.Default.c_channel_off;
                btn.ForeColor = MPV.Default.c_channel_off_fore;
                btn.Text = "Off";
            }
        }

        /// <summary>
        /// Owner-draw handler for the section tabs. The selected tab gets an aqua background, and
        /// every tab's text is drawn in black, centred in the rectangle from GetTabRect.
        /// </summary>
        private void tabSection_DrawItem(Object sender, DrawItemEventArgs e) {
            Graphics g = e.Graphics;
            Brush b;
            TabPage tabP = tabSection.TabPages[e.Index];
            Rectangle src = tabSection.GetTabRect(e.Index);
            if (e.State == DrawItemState.Selected) {
                b = new SolidBrush(Color.Black);
                g.FillRectangle(Brushes.Aqua, e.Bounds);
            } else {
                b = new SolidBrush(Color.Black);
            }
            Font f = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            StringFormat stf = new StringFormat();
            stf.Alignment = StringAlignment.Center; stf.LineAlignment = StringAlignment.Center;
            g.DrawString(tabP.Text, f, b, src, new StringFormat(stf));
        }

        private void showJumper() {
            AirButton tbtn;
            Form jumper = new Form();

            jumper.Width = this.ClientRectangle.Width;
            jumper.Height = this.ClientRectangle.Height;
            jumper.BackColor = MPV.Default.c_background;
            jumper.FormBorderStyle = FormBorderStyle.None;
            jumper.ShowInTaskbar = false;
            jumper.TopMost = true;
            jumper.StartPosition = FormStartPosition.Manual;
            jumper.Location = this.PointToScreen(new Point(0, 0));
            jumper.SuspendLayout();

            // Rows needed: mono inputs and stereo inputs each take ceil(n/8) rows of eight, plus
            // one row for the header. Example: maxInputs 48 with maxSTIN 8 gives 5 + 1 + 1 = 7.
            int tRows = (int)Math.Ceiling((Console.maxInputs - Console.maxSTIN) / (double)8) + (int)Math.Ceiling(Console.maxSTIN / (double)8) + 1;

            // Each button is one eighth of the width, less 10px of spacing. Height is shared among
            // tRows, after 10px is kept back for every four rows (integer division). Example: an
            // 800x600 client with 7 rows gives (790/8≈99)-10=89 wide and ((600-10-10)/7≈83)-10=73
            // high.
            Size mSize = new Size(
                (int)Math.Round((jumper.Width - 10) / (double)8) - 10,
                (int)Math.Round((jumper.Height - 10 - ((tRows / 4) * 10.0)) / tRows) - 10);

            // FontFit is given a sample label and the button size less 4px on each side. smFont is
            // then three quarters of the chosen size.
            Font mFont = FontFit("Arial", FontStyle.Bold, "STEREO12", mSize.Width - 4, mSize.Height - 4, 20);
            Font smFont = new Font("Arial", mFont.Size * 0.75f);

            #region Create Page Buttons
            // Page buttons are laid out right to left along the top: Cancel, then Mix + Matrix,
            // then Inputs. The fixed add order makes them Controls[0], [1] and [2], which
            // switchJumper relies on. Tag -1 lets btnGoto_Click parse the tag without taking it
            // for a channel.
            tbtn = new AirButton();
            tbtn.BackColor = MPV.Default.c_button_inactive;
            tbtn.ForeColor = MPV.Default.c_button_inactive_fore;
            tbtn.ParentColor = jumper.BackColor;
            tbtn.Size = mSize;
            tbtn.Font = mFont;
            tbtn.SubFont = smFont;
            tbtn.Location = new Point(jumper.Width - (mSize.Width + 10), 10);
            tbtn.Name = "btnCancel";
            tbtn.TabIndex = 1;
            tbtn.Tag = -1;
            tbtn.Text = "Cancel";
            tbtn.Click += new EventHandler(btnGoto_Click);
            jumper.Controls.Add(tbtn);
            tbtn = new AirButton();
            tbtn.BackColor = MPV.Default.c_button_inactive;
            tbtn.ForeColor = MPV.Default.c_button_inactive_fore;
            tbtn.ParentColor = jumper.BackColor;
            tbtn.Size = mSize;
            tbtn.Font = mFont;
            tbtn.SubFont = smFont;
            tbtn.Location = new Point(jumper.Width - ((mSize.Width + 10) * 2), 10);
            tbtn.Name = "btnBus";
            tbtn.TabIndex = 1;
            tbtn.Tag = -1;
            tbtn.Text = "Mix +\nMatrix";
            tbtn.Click += new EventHandler(btnGoto_Click);
            jumper.Controls.Add(tbtn);
            tbtn = new AirButton();
            tbtn.BackColor = MPV.Default.c_button_inactive;
            tbtn.ForeColor = MPV.Default.c_button_inactive_fore;
            tbtn.ParentColor = jumper.BackColor;
            tbtn.Size = mSize;
            tbtn.Font = mFont;
            tbtn.SubFont = smFont;
            tbtn.Location = new Point(jumper.Width - ((mSize.Width + 10) * 3), 10);
            tbtn.Name = "btnChannel";
            tbtn.TabIndex = 1;
            tbtn.Tag = -1;
            tbtn.Text = "Inputs";
            tbtn.Click += new EventHandler(btnGoto_Click);
            jumper.Controls.Add(tbtn);

            Label lbl = new Label();
            lbl.ForeColor = MPV.Default.c_foreground;
            lbl.Font = mFont;
            lbl.Location = new Point(10, 10);
            lbl.Name = "lblPicker";
            // The label fills the width to the left of the three page buttons. It is Controls[3],
            // and switchJumper finds it by type to change its text for each page.
            lbl.Size = new Size(jumper.Width - 10 - ((mSize.Width + 10) * 3), mSize.Height);
            lbl.TabIndex = 0;
            lbl.Text = "Jump to Channel";
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            jumper.Controls.Add(lbl);
            #endregion

            // One goto button is made for each input slot, whatever the page. New row every eight
            // buttons. Before buttons 0, 32, 64 and so on, a 5px divider is added and top moves
            // down a further 10px. Text and Tag are left blank here for switchJumper to fill.
            int top = mSize.Height + 20;
            for (int i = 0; i < Console.maxInputs; i++) {
                if (i >= 0) {
                    if (i % 8 == 0 && i > 0) { top += mSize.Height + 10; }
                    if (i % 32 == 0) {
                        AirPanel plnDarkDivide = new AirPanel();
                        plnDarkDivide.PanelType = Values.panelTypes.Carved;
                        plnDarkDivide.BackColor = System.Drawing.Color.DarkGoldenrod;
                        plnDarkDivide.BorderColor = System.Drawing.Color.Black;
                        plnDarkDivide.Width = jumper.Width - 20; plnDarkDivide.Height = 5;
                        plnDarkDivide.Left = 10; plnDarkDivide.Top = top - 2;
                        jumper.Controls.Add(plnDarkDivide);
                        top += 10;
                    }
                }

                tbtn = new AirButton();
                tbtn.ParentColor = jumper.BackColor;
                tbtn.Size = mSize;
                tbtn.Font = mFont;
                tbtn.SubFont = smFont;
                tbtn.Location = new Point(((i % 8) * (mSize.Width + 10)) + 10, top);
                tbtn.Name = "btnGoto" + i.ToString();
                tbtn.TabIndex = i + 100;
                tbtn.Click += new EventHandler(btnGoto_Click);
                jumper.Controls.Add(tbtn);
            }
            // The dialog opens on the bus page when the active channel lies beyond the inputs.
            // ShowDialog blocks until a button closes the form.
            if (activeChannel < Console.maxInputs) switchJumper(jumper, 0); else switchJumper(jumper, 2); 
            jumper.ResumeLayout();
            jumper.ShowDialog();
        }
        public void switchJumper(Form jumpForm, int page) {
            int iCounter; 

            // Page 0 highlights Inputs and starts at chOffsetInput. Any other page highlights Mix
            // + Matrix and starts at chOffsetMix, but only page 2 fills in the buttons below.
            if (page == 0) {
                jumpForm.Controls[2].ForeColor = MPV.Default.c_button_active_fore;
                jumpForm.Controls[2].BackColor = MPV.Default.c_button_active;
                jumpForm.Controls[1].ForeColor = MPV.Default.c_button_inactive_fore;
                jumpForm.Controls[1].BackColor = MPV.Default.c_button_inactive;
                iCounter = MixEngine.chOffsetInput;
            } else {
                jumpForm.Controls[2].ForeColor = MPV.Default.c_button_inactive_fore;
                jumpForm.Controls[2].BackColor = MPV.Default.c_button_inactive;
                jumpForm.Controls[1].ForeColor = MPV.Default.c_button_active_fore;
                jumpForm.Controls[1].BackColor = MPV.Default.c_button_active;
                iCounter = MixEngine.chOffsetMix;
            }

            // Goto buttons are filled in collection order, which is their row-major layout.
            // iCounter moves through chData once per button, so buttons past the end of chData are
            // hidden.
            for (int index = 0; index < jumpForm.Controls.Count; index++) {
                if (jumpForm.Controls[index] is Label) {
                    if (page == 0) jumpForm.Controls[index].Text = "Select Input Channel"; else jumpForm.Controls[index].Text = "Select Mix/Matrix/Stereo Bus"; 
                } else if (jumpForm.Controls[index] is AirButton && jumpForm.Controls[index].Name.StartsWith("btnGoto")) {
                    AirButton goBtn = (AirButton)jumpForm.Controls[index];
                    if (iCounter < MixEngine.chData.Length) {
                        if (page == 0) {
                            // On the input page, entries with channelType 0 are skipped, stopping
                            // at the end of the stereo inputs. The test that follows hides the
                            // button when the scan ran out instead of finding a channel. Input
                            // buttons show a 1-based number and the channel name.
                            while (MixEngine.chData[iCounter].channelType == 0 && iCounter < (MixEngine.chOffsetSTIN + Console.maxSTIN)) { iCounter++; }
                            if (MixEngine.chData[iCounter].channelType != 0 && iCounter < (MixEngine.chOffsetSTIN + Console.maxSTIN)) {
                                goBtn.Text = (iCounter + 1).ToString() + "\n" + MixEngine.chData[iCounter].getParamStr(Channel.Pr.Name);
                                goBtn.Tag = iCounter;
                                goBtn.BackColor = (iCounter == activeChannel) ? MPV.Default.c_button_active : MPV.Default.c_button_inactive;
                                goBtn.ForeColor = (iCounter == activeChannel) ? MPV.Default.c_button_active_fore : MPV.Default.c_button_inactive_fore;
                                goBtn.Show();
                            } else goBtn.Hide();
                        } else if (page == 2) {
                            // On the bus page, unused entries and Monitor channels keep their slot
                            // but are hidden. Shown buttons use hardname instead of a number.
                            if (MixEngine.chData[iCounter].channelType != 0 && MixEngine.chData[iCounter].channelType != ChannelTypes.Monitor) {
                                goBtn.Text = MixEngine.chData[iCounter].hardname + "\n" + MixEngine.chData[iCounter].getParamStr(Channel.Pr.Name);
                                goBtn.Tag = iCounter;
                                goBtn.BackColor = (iCounter == activeChannel) ? MPV.Default.c_button_active : MPV.Default.c_button_inactive;
                                goBtn.ForeColor = (iCounter == activeChannel) ? MPV.Default.c_button_active_fore : MPV.Default.c_button_inactive_fore;
                                goBtn.Show();
                            } else goBtn.Hide();
                            // After the entry just before chOffsetMatrix, the next eight controls
                            // are hidden. index moves past them, so the next channel goes on the
                            // control after those eight.
                            if ((iCounter + 1) == MixEngine.chOffsetMatrix) {
                                for (int i = 0; i < 8; i++) { jumpForm.Controls[++index].Hide(); }
                            }
                        }
                        iCounter++;
                    } else goBtn.Hide();
                }
            }
        }
        private void btnGoto_Click(Object sender, EventArgs e) {
            try {
                int tag = 0;
                // Page buttons carry Tag -1, so parsing succeeds and the name decides the action.
                // Cancel closes the dialog, and Inputs or Mix + Matrix only switches the page and
                // leaves the dialog open.
                if (int.TryParse(((AirButton)sender).Tag.ToString(), out tag)) {
                    if (((Control)sender).Name == "btnCancel") {
                        ((Form)((AirButton)sender).Parent).Close();
                        return;
                    } else if (((Control)sender).Name == "btnChannel") {
                        switchJumper((Form)((AirButton)sender).Parent, 0);
                        return;
                    } else if (((Control)sender).Name == "btnBus") {
                        switchJumper((Form)((AirButton)sender).Parent, 2);
                        return;
                    } else if (tag >= 0 && tag < MixEngine.chData.Length) {
                        this.ActiveChannel = tag;
                    }
                }
                ((Form)((AirButton)sender).Parent).Close();
            }
            catch (Exception ex) { this.logError("btnGoto_Click()", "UI", ex.ToString()); }
        }
        #endregion
    }
}
