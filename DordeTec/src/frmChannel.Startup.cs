/*
 * Runs a channel window's startup, EQ copy and paste, and toolbar actions. On first show it
 * selects SOF page 0 and sends a click from dyn00 through the knob handler. Copy stores the active
 * channel's parametric EQ settings in the shared MixEngine.PEQCopy buffer, so a later paste in any
 * window can write them back to whatever channel that window shows. The options popup is built in
 * code, and all five of its buttons go to one handler that picks the action by button name and
 * then closes the popup. Window position is kept in thisWin only while the window is in its
 * normal, non-full-screen state.
 */
using AirControls;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sanford.Multimedia.Midi;
using System.Media;
using DordeTec.Properties;

namespace DordeTec
{
    public partial class frmChannel : Form
    {
        #region Startup and Shutdown
        /// <summary>
        /// Selects SOF page 0 before the knob click, so the synthetic click from dyn00 runs through
        /// the same handler as a user click on that first page.
        /// </summary>
        private void frmChannel_Shown(object sender, EventArgs e)
        {
            setSOFPage(0);
            airKnob_Click(dyn00, EventArgs.Empty);
        }

        /// <summary>
        /// Follows the designer pattern: the components container is disposed only on an explicit
        /// dispose. The base call runs in both cases, so the form's controls are still released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region PEQ Copy and Paste
        /// <summary>
        /// Reads every EQ parameter of the active channel, including the band 1 and band 4 filter
        /// flags and types, the attenuation and the channel HPF. They go into the single shared
        /// buffer on MixEngine, so a new copy overwrites the last one for every window. Notify runs
        /// only after all fields are written.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            MixEngine.PEQCopy.eq1Type = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type);
            MixEngine.PEQCopy.eq1HPF = MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQ1HPFOn);
            MixEngine.PEQCopy.eq1F = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1F);
            MixEngine.PEQCopy.eq1G = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1G);
            MixEngine.PEQCopy.eq1Q = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Q);
            MixEngine.PEQCopy.eq2F = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ2F);
            MixEngine.PEQCopy.eq2G = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ2G);
            MixEngine.PEQCopy.eq2Q = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ2Q);
            MixEngine.PEQCopy.eq3F = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ3F);
            MixEngine.PEQCopy.eq3G = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ3G);
            MixEngine.PEQCopy.eq3Q = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ3Q);
            MixEngine.PEQCopy.eq4F = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4F);
            MixEngine.PEQCopy.eq4G = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4G);
            MixEngine.PEQCopy.eq4Q = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Q);
            MixEngine.PEQCopy.eq4LPF = MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQ4LPFOn);
            MixEngine.PEQCopy.eq4Type = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type);
            MixEngine.PEQCopy.eqAtt = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQAtt);
            MixEngine.PEQCopy.eqHPFFreq = MixEngine.chData[activeChannel].getParam(Channel.Pr.EQHPFFreq);
            MixEngine.PEQCopy.eqHPFOn = MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQHPFOn);
            MixEngine.PEQCopy.eqOn = MixEngine.chData[activeChannel].getParamBool(Channel.Pr.EQOn);
            
            MixEngine.PEQCopy.Notify();
        }
        /// <summary>
        /// Writes the buffered EQ into the active channel with source "UI", one parameter at a
        /// time. If any setParam throws, the parameters written before it stay applied, and the
        /// exception is logged rather than passed on.
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            try
            {
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1Q, 0, MixEngine.PEQCopy.eq1Q);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1F, 0, MixEngine.PEQCopy.eq1F);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1G, 0, MixEngine.PEQCopy.eq1G);
          
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ2Q, 0, MixEngine.PEQCopy.eq2Q);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ2F, 0, MixEngine.PEQCopy.eq2F);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ2G, 0, MixEngine.PEQCopy.eq2G);
           
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ3Q, 0, MixEngine.PEQCopy.eq3Q);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ3F, 0, MixEngine.PEQCopy.eq3F);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ3G, 0, MixEngine.PEQCopy.eq3G);
       
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4Q, 0, MixEngine.PEQCopy.eq4Q);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4F, 0, MixEngine.PEQCopy.eq4F);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4G, 0, MixEngine.PEQCopy.eq4G);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4LPFOn, 0, MixEngine.PEQCopy.eq4LPF);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQOn, 0, MixEngine.PEQCopy.eqOn);
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQAtt, 0, MixEngine.PEQCopy.eqAtt);
            // Input and stereo input channels on consoles other than O1V96V2 take the buffered
            // channel HPF frequency and on state. For them, a buffered EQ1 type of 2 is written as
            // 1. For example, copying from a channel whose eq1Type is 2 and pasting onto an Input
            // channel stores 1. Every other case takes the band 1 type and its HPF flag unchanged.
            if ((channelType == ChannelTypes.Input || channelType == ChannelTypes.STIN) && Console.type != ConsoleTypes.O1V96V2)
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQHPFFreq, 0, MixEngine.PEQCopy.eqHPFFreq);
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQHPFOn, 0, MixEngine.PEQCopy.eqHPFOn);
                if (MixEngine.PEQCopy.eq1Type == 2)
                {
                    MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1Type, 0, 1);
                }
                else
                {
                    MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1Type, 0, MixEngine.PEQCopy.eq1Type);
                }
            }
            else
            {
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1Type, 0, MixEngine.PEQCopy.eq1Type);
                MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ1HPFOn, 0, MixEngine.PEQCopy.eq1HPF);
            }
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.EQ4Type, 0, MixEngine.PEQCopy.eq4Type);
            // Reads the types back from the channel rather than from the buffer, so the display
            // shows the value actually stored, including the 2-to-1 substitution above.
            setEQType(1, MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ1Type));
            setEQType(4, MixEngine.chData[activeChannel].getParam(Channel.Pr.EQ4Type));

            // Redraws the EQ curve once, after all parameters are set.
            picEQ_Plot();
            }
            catch (Exception ex)
            {
                logError("PEQ_Paste()","UI",ex.ToString());
            }
        }

        #endregion

        #region Mix/Mons Buttons

        private void chanMute_Click(object sender, EventArgs e)
        {
            // Toggles the channel on state by writing the opposite of its current value.
            MixEngine.chData[activeChannel].setParam("UI", Channel.Pr.On, 0, !MixEngine.chData[activeChannel].getParamBool(Channel.Pr.On));
        }

        /// <summary>
        /// Builds a borderless, top-most 200x386 popup. Its x offset is the button width minus 200,
        /// so the popup's right edge lines up with the button's right edge. Its y offset puts it 10
        /// pixels below the button. For example, a 120-pixel button gives an offset of -80.
        /// </summary>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            Form panel = new Form();
            Font helvNeue = new Font("Arial", 14, FontStyle.Bold);
            panel.Width = 200;
            panel.Height = 386;
            panel.BackColor = Settings.Default.c_background;
            panel.FormBorderStyle = FormBorderStyle.None;
            panel.ShowInTaskbar = false;
            panel.TopMost = true;
            panel.StartPosition = FormStartPosition.Manual;
            panel.Location = btnOptions.PointToScreen(new Point(btnOptions.Width - 200, btnOptions.Height+10));
            panel.Name = "panelOptions";

            // Makes the pane one pixel smaller than the form in each direction, so a strip of the
            // form's background shows at the right and bottom edges.
            AirPanel pane = new AirPanel();
            pane.Location = new Point(0, 0);
            pane.Size = new Size(panel.Width - 1, panel.Height - 1);
            pane.PanelType = Values.panelTypes.Basic;
            pane.BackColor = Color.Gold;
            panel.Controls.Add(pane);

            Label pickSurface = new Label();
            pickSurface.ForeColor = Color.Black;
            pickSurface.Font = new Font("Arial", 12, FontStyle.Bold);
            pickSurface.Location = new Point(20, 9);
            pickSurface.Name = "lblPicker";
            pickSurface.Size = new Size(panel.Width-40, 24);
            pickSurface.TabIndex = 0;
            pickSurface.Text = "Window Options";
            pickSurface.TextAlign = ContentAlignment.TopCenter;
            pane.Controls.Add(pickSurface);

            AirButton FS = new AirButton();
            // Shows full screen as active when this form has no border, which is how the
            // full-screen state shows up here.
            FS.BackColor = (this.FormBorderStyle == FormBorderStyle.None ? Settings.Default.c_button_active : Settings.Default.c_button_inactive);
            FS.ForeColor = (this.FormBorderStyle == FormBorderStyle.None ? Settings.Default.c_button_active_fore : Settings.Default.c_button_inactive_fore);
            FS.ParentColor = pane.BackColor;
            FS.Location = new Point(10, 36);
            FS.Name = "btnFullScreen";
            FS.Size = new Size(180, 60);
            FS.Font = helvNeue;
            FS.TabIndex = 128;
            FS.Text = "Full Screen";
            // All five buttons share btnOption_Click, which tells them apart only by Name.
            // Renaming a button without changing the matching switch case makes it do nothing
            // except close the popup.
            FS.Click += new System.EventHandler(btnOption_Click);
            pane.Controls.Add(FS);

            AirButton p = new AirButton();
            p.BackColor = (this.TopMost ? Settings.Default.c_button_active : Settings.Default.c_button_inactive);
            p.ForeColor = (this.TopMost ? Settings.Default.c_button_active_fore : Settings.Default.c_button_inactive_fore);
            p.ParentColor = pane.BackColor;
            p.Location = new Point(10, 106);
            p.Name = "btnTopMost";
            p.Size = new Size(180, 60);
            p.Font = helvNeue;
            p.TabIndex = 128;
            p.Text = "Stay On Top";
            p.Click += new System.EventHandler(btnOption_Click);
            pane.Controls.Add(p);

            AirButton q = new AirButton();
            q.BackColor = Settings.Default.c_button_inactive;
            q.ForeColor = Settings.Default.c_button_inactive_fore;
            q.ParentColor = pane.BackColor;
            q.Location = new Point(10, 176);
            q.Name = "btnNewWin";
            q.Size = new Size(180, 60);
            q.Font = helvNeue;
            q.TabIndex = 128;
            q.Text = "New Window";
            q.Click += new System.EventHandler(btnOption_Click);
            pane.Controls.Add(q);

            AirButton linkit = new AirButton();
            // Shows the console-link button as active while consoleLink is set.
            linkit.BackColor = (consoleLink ? Settings.Default.c_button_active : Settings.Default.c_button_inactive);
            linkit.ForeColor = (consoleLink ? Settings.Default.c_button_active_fore : Settings.Default.c_button_inactive_fore);
            linkit.ParentColor = pane.BackColor;
            linkit.Location = new Point(10, 246);
            linkit.Name = "btnFollow";
            linkit.Size = new Size(180, 60);
            linkit.Font = helvNeue;
            linkit.TabIndex = 129;
            linkit.Text = "Link To Console\nChannel Select";
            linkit.Click += new System.EventHandler(btnOption_Click);
            pane.Controls.Add(linkit);

            AirButton cancel = new AirButton();
            cancel.BackColor = Settings.Default.c_button_inactive;
            cancel.ForeColor = Settings.Default.c_button_inactive_fore;
            cancel.ParentColor = pane.BackColor;
            cancel.Location = new Point(10, 316);
            cancel.Name = "btnCancel";
            cancel.Size = new Size(180, 60);
            cancel.Font = helvNeue;
            cancel.TabIndex = 129;
            cancel.Text = "Cancel";
            cancel.Click += new System.EventHandler(btnOption_Click);
            pane.Controls.Add(cancel);

            // Blocks until btnOption_Click closes this popup.
            panel.ShowDialog();
        }

        /// <summary>
        /// Climbs from the button through the pane (its Parent) to the popup form (the pane's
        /// Parent). Closing that form ends the ShowDialog call in btnOptions_Click.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            var dashboard = (AirButton)sender;
            switch (((AirButton)sender).Name)
            {
                case "btnCancel": break;

                case "btnTopMost":
                    this.TopMost = !this.TopMost;
                    break;

                case "btnFullScreen":
                    // Keeps isResizing set while SetWindow runs and clears it before doLayout.
                    // isFullScreen is true during SetWindow in both directions: it is set before
                    // the call when entering and cleared after the call when leaving. This keeps
                    // frmChannel_LocationChanged from saving positions caused by the switch.
                    if (isFullScreen == false)
                    {
                        isFullScreen = true;
                        isResizing = true;
                        thisWin.WindowState = "Fullscreen";
                        thisWin.SetWindow(this);
                        isResizing = false;
                        doLayout();
                    }
                    else
                    {
                        isResizing = true;
                        thisWin.WindowState = "Normal";
                        thisWin.SetWindow(this);
                        isFullScreen = false;
                        isResizing = false;
                        doLayout();
                    }
                    break;

                case "btnFollow":
                    // Turning the link on jumps straight to the console's selected channel. The
                    // new state is saved to settings in both directions.
                    if (consoleLink)
                    {
                        consoleLink = false;
                    }
                    else
                    {
                        consoleLink = true;
                        this.ActiveChannel = Console.selChannel;
                    }
                    Settings.Default.ConsoleFollow = consoleLink;
                    Settings.Default.Save();
                    break;

                // Reuses the first hidden channel window, if there is one, pointing it at this
                // window's channel. The early return skips the shared popup close at the end,
                // because the popup is already closed here.
                case "btnNewWin":
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm is frmChannel)
                        {
                            if (!frm.Visible)
                            {
                                ((frmChannel)frm).ActiveChannel = activeChannel;
                                frm.Activate();
                                frm.Show();
                                ((Form)dashboard.Parent.Parent).Close();
                                return;
                            }

                        }
                    }
                    // Opens a new window on the same parent surface and channel only when no
                    // hidden channel window was found.
                    frmChannel fGrid = new frmChannel(parentSurface) { ActiveChannel = activeChannel };
                    fGrid.Show();
                    break;

                default:
                    break;
            }

            ((Form)dashboard.Parent.Parent).Close();
        }
        #endregion

        #region Header
        private void lblHeader_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void lblHoldTimer_Tick(object sender, EventArgs e)
        {
        }

        private void lblHeader_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Opens the keyboard dialog modally, owned by this form, for editing the active channel's
        /// name.
        /// </summary>
        private void lblHeader_Click(object sender, EventArgs e)
        {
            frmKeyboard pickWindow = new frmKeyboard();
            pickWindow.setProperty("ChannelName", activeChannel);
            pickWindow.ShowDialog(this);
        }

        #endregion

        #region Stuff
        private void frmChannel_LocationChanged(object sender, EventArgs e)
        {
            // Stores the position only in the normal, non-full-screen state, so WindowPos holds
            // the restore position and not a maximized or full-screen one.
            if (WindowState != FormWindowState.Maximized && WindowState != FormWindowState.Minimized && isFullScreen == false)
            {
                if (parentSurface.isDebug) { MixEngine.logDebug("ChanView: Location changed to: " + this.Location.ToString()); }
                thisWin.WindowPos = this.Location;
            }
        }

        private void btnDCAAssign0_Click(object sender, EventArgs e)
        {
        }

        private void frmChannel_Move(object sender, EventArgs e)
        {
        }


        #endregion



        /// <summary>
        /// Passes the mouse press to the click handler, so the knob is selected on press instead of
        /// on release.
        /// </summary>
        private void airKnob_MouseDown(object sender, MouseEventArgs e)
        {
            airKnob_Click(sender,e);
        }

        /// <summary>
        /// Passes the mouse press to the EQ click handler in the same way, so an EQ knob is
        /// selected on press.
        /// </summary>
        private void eqKnob_MouseDown(object sender, MouseEventArgs e)
        {
            eq_Click(sender,e);
        }

        private void btnJump_Click(object sender, EventArgs e)
        {
            showJumper();
        }


    }
}
