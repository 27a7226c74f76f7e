/*
 * Lays out the 16-fader surface form from its current client size. The Resize handler places the
 * top panels, derives one strip width from the fader panel, stacks each strip's controls in the
 * row order given by arrLayout with heights weighted by arrLayoutHeight, then places the layer
 * panel and sizes its bank buttons. That pass runs between Suspend and Resume, calls the sub-panel
 * resize handlers directly and ends with updateUI. panelConsole_Resize and panelHome_Resize
 * arrange their buttons in two-column grids. syncUDFState resets each custom button's visibility
 * and colours from its Tag, re-queuing itself on the UI thread when called from another thread.
 */
namespace DordeTec {
    using AirControls;
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DordeTec.Properties;

    public partial class frmSurface16 : Form {
        /// <summary>
        /// Recomputes every position and size from ClientRectangle on each call; any exception is
        /// caught and logged under "Form16Resize()" instead of reaching the message loop.
        /// </summary>
        private void frmSurface16_Resize(object sender, System.EventArgs e) {
            try {
                // Returns at once while isResizing is set.
                if(isResizing) { return; }
                // Without faders there is nothing to size, and later steps index
                // arrFaders[numFaders - 1], so the pass waits until the strips exist.
                if(this.arrFaders.Count == 0) {
                    if(this.isDebug) { this.logDebug("frmSurface16_Resize(): Skipping Resize - no faders to draw yet"); }
                    return;
                }
                // A minimized window keeps its previous layout rather than being laid out against
                // the minimized client area.
                if(this.WindowState == FormWindowState.Minimized) { return; }

                // Stores the window size only for a normal, non-fullscreen window whose thisWin is
                // Ready, so maximized or fullscreen sizes are not saved as WindowSize.
                if(this.WindowState == FormWindowState.Normal && this.thisWin.WindowState != "Fullscreen" && this.thisWin.Ready) {
                    this.thisWin.WindowSize = this.Size;
                }

                if(this.isDebug) { this.logDebug("Starting frmSurface16_Resize(). Size: " + this.ClientRectangle.ToString()); }
                this.lastWidth = this.ClientRectangle.Width;
                this.lastHeight = this.ClientRectangle.Height;
                // multi doubles the fixed margins on primary monitors wider than 1024 px, so 5 *
                // multi is 5 px at 1024 wide and 10 px at 1920.
                int multi = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width <= 1024 ? 1 : 2; // scaling

                if(this.isDebug) { this.logDebug("arrFaders.Count=" + this.arrFaders.Count.ToString()); }
                int numFaders = Settings.Default.faderCount;
                // currLabelRow is the running x position inside panelFaders; starting at -5 lets
                // the +5 added at strip 0 place the first strip at x = 0 when no left layer panel
                // is reserved.
                decimal currLabelRow = -5;
                // The message does not stop the method; layout continues with the configured
                // count.
                if(numFaders < 1) { MessageBox.Show("ERROR: NumFaders is Zero in frmSurface16_resize!"); }


                
                // Call methods which handle resizing components on the form.
                Suspend(this);

                // Panels
                if(this.ClientRectangle.Width / 6 > this.pictureLogo.Width) {
                    // The logo is shown only when a sixth of the client width exceeds the logo
                    // width (a 1200 px client allows a logo narrower than 200 px); otherwise the
                    // LCD panel moves into its place.
                    this.pictureLogo.Left = 5 * multi;
                    this.pictureLogo.Top = 5 * multi;
                    this.pictureLogo.Show();
                    this.panelLCD.Left = this.pictureLogo.Right + (5 * multi);
                    this.panelLCD.Top = 5 * multi;
                } else {
                    this.pictureLogo.Hide();
                    this.panelLCD.Left = 5 * multi;
                    this.panelLCD.Top = 5 * multi;
                }

                this.panelFaders.Left = 5 * multi;
                this.panelFaders.Top = this.panelLCD.Bottom + (5 * multi);
                // Gives the fader panel (n + 1.5) / (n + 4.5) of the client width: with 16 faders
                // that is 17.5 / 20.5 ≈ 0.854, so 1093 px of a 1280 px client, leaving the rest
                // for the right-hand column.
                this.panelFaders.Width = (int)Math.Round(this.ClientRectangle.Width * ((numFaders + 1.5) / (numFaders + 4.5)));
                this.panelFaders.Height = this.ClientRectangle.Height - this.panelFaders.Top - (5 * multi);
                this.panelConsole.Top = this.panelLCD.Top;
                this.panelConsole.Height = (int)Math.Round(this.ClientRectangle.Height * 0.24);
                // The subtracted 15 * multi is three margins: left of the fader panel, the gap
                // between columns and the right edge.
                this.panelConsole.Width = (int)Math.Round(this.ClientRectangle.Width - this.panelFaders.Width - (15d * multi));
                this.panelConsole.Left = this.panelFaders.Right + (5 * multi);
                // panelTopR spans from the LCD to the fader panel's right edge, capped at three
                // times the console width less 20, plus 20 (a 170 px console caps it at 470 px).
                this.panelTopR.Width = this.panelFaders.Right - this.panelLCD.Right - (5 * multi);
                if(this.panelTopR.Width > (((this.panelConsole.Width - 20) * 3) + 20)) {
                    this.panelTopR.Width = (((this.panelConsole.Width - 20) * 3) + 20);
                }
                // Centres panelTopR in the gap between panelLCD.Right and panelConsole.Left, using
                // integer division.
                this.panelTopR.Left = (((this.panelConsole.Left - this.panelLCD.Right) / 2) - (this.panelTopR.Width / 2)) + this.panelLCD.Right;
                this.panelTopR.Top = this.panelLCD.Top;
                this.panelTopR.Height = this.panelLCD.Height;
                this.panelSends.Top = this.panelConsole.Bottom + (5 * multi);
                this.panelSends.Width = (int)Math.Round(this.ClientRectangle.Width - this.panelFaders.Width - (15d * multi));
                // The bottom margin here is a fixed 10 px, not scaled by multi.
                this.panelSends.Height = this.ClientRectangle.Height - this.panelSends.Top - 10;
                this.panelSends.Left = this.panelFaders.Right + (5 * multi);
                this.panelHome.Top = this.panelConsole.Bottom + (5 * multi);
                // panelHome and panelUDF take exactly the same rectangle as panelSends, directly
                // under the console panel.
                this.panelHome.Size = this.panelSends.Size;
                this.panelHome.Left = this.panelFaders.Right + (5 * multi);
                this.panelUDF.Top = this.panelConsole.Bottom + (5 * multi);
                this.panelUDF.Size = this.panelSends.Size;
                this.panelUDF.Left = this.panelFaders.Right + (5 * multi);

                
                
                // Setup Faders
                decimal faderWidth = Math.Floor((decimal)(this.panelFaders.Width - (10 * multi)) / ((decimal)numFaders + 1.25m + (decimal)this.masterSection.Count));
                // faderWidth, computed just above, divides the inner fader panel width by the
                // channel strips plus the master strips plus 1.25 strips of spare room; with a
                // 1093 px panel, multi 2, 16 faders and 2 master strips: (1093 - 20) / 19.25 =
                // 55.74, floored to 55.
                if(this.isDebug) { this.logDebug("faderWidth=" + faderWidth.ToString()); }

                // Layer Panel
                if(Settings.Default.layerPos == "Left") {
                    // A left layer panel is reserved before any strip is placed, and currLabelRow
                    // is advanced past it so every channel strip shifts right.
                    this.panelLayer.Width = 60 + (12 * multi);
                    this.panelLayer.Left = (int)currLabelRow + (2 * multi);
                    this.panelLayer.Top = 0;
                    currLabelRow += this.panelLayer.Width + (4 * multi);
                }
                
                if(this.isDebug) { this.logDebug("Setting Fader Size and Location"); }


                // sumLayout totals the weights of the rows in use; each row later gets weight /
                // sumLayout of the panel height left after (rows - 1) gaps of 5 px.
                decimal sumLayout = 0;
                // For example, six rows in a 605 px panel leave 580 px, so a row weighted 1 out of
                // a total of 10 gets 58 px.
                this.arrLayout.ForEach(item => { sumLayout += this.arrLayoutHeight[item]; });
                

                // Each font is fitted once per pass against a sample string, the strip width and
                // its row's share of height, then shared by every strip; the Label lookup, like
                // the Cue, Name and Info lookups below, needs that key in arrLayoutHeight.
                Font lblFont = FontFit("Arial", FontStyle.Bold, "OOOOOO", (int)faderWidth + 4, intRound((panelFaders.Height - ((arrLayout.Count - 1) * 5)) * (arrLayoutHeight["Label"] / sumLayout)), 24);
                Font cueFont = FontFit("Arial", FontStyle.Bold, "OOOOO", (int)faderWidth - 8, intRound((panelFaders.Height - ((arrLayout.Count - 1) * 5)) * (arrLayoutHeight["Cue"] / sumLayout)), 24);
                Font nameFont;
                // On M7CL consoles names are fitted against eight characters instead of six.
                if(Console.type == ConsoleTypes.M7CL) {
                    nameFont = FontFit("Arial", FontStyle.Bold, "OOOOOOOO", (int)faderWidth + 4, intRound((panelFaders.Height - ((arrLayout.Count - 1) * 5)) * (arrLayoutHeight["Name"] / sumLayout)), 24);
                } else {
                    nameFont = FontFit("Arial", FontStyle.Bold, "OOOOOO", (int)faderWidth + 4, intRound((panelFaders.Height - ((arrLayout.Count - 1) * 5)) * (arrLayoutHeight["Name"] / sumLayout)), 24);
                }
                // The info font uses only 45% of the Info row's height.
                Font infoFont = FontFit("Arial", FontStyle.Bold, "Monitor", (int)faderWidth - 10, intRound((panelFaders.Height - ((arrLayout.Count - 1) * 5)) * (arrLayoutHeight["Info"] / sumLayout) * 0.45m), 24);
                // The fader font is fitted to a fixed 20 px height whatever the layout.
                Font faderFont = FontFit("Arial", FontStyle.Bold, "-999.99", (int)faderWidth - 8, 20, 24);

                // Channel strips come first in arrFaders; strips from index numFaders onward
                // belong to the master section.
                for(int i = 0; i < this.arrFaders.Count; i++) {
                    // Master strips are right-aligned by counting back from the panel edge: with a
                    // 1093 px panel, faderWidth 55 and 2 master strips, strip 16 starts at 1093 -
                    // 120 = 973 (978 after the group gap below) and strip 17 at 1093 - 60 = 1033.
                    if(i >= numFaders) {
                        currLabelRow = this.panelFaders.Width - intRound((this.masterSection.Count - (i - numFaders)) * (faderWidth + 5));
                    }

                    // Adds a 5 px gap before each group of eight strips.
                    if(i % 8 == 0) { currLabelRow += 5; }

                    // row is the y position inside the strip; rowError collects height trimmed
                    // from earlier rows so the fader row can absorb it.
                    int row = 0; int rowError = 0;
                    int faderRow = 0;
                    for(int idx = 0; idx < this.arrLayout.Count; idx++) {
                        // Each row's height is its weighted share of the height left after the
                        // gaps between rows.
                        faderRow = intRound((panelFaders.Height - ((arrLayout.Count - 1) * 5)) * (arrLayoutHeight[arrLayout[idx]] / sumLayout));
                        switch(this.arrLayout[idx]) {
                            case "Label":
                                this.arrLabels[i].Font = lblFont;
                                this.arrLabels[i].Width = (int)faderWidth - 2;
                                this.arrLabels[i].Height = faderRow;
                                this.arrLabels[i].Left = (int)currLabelRow;
                                this.arrLabels[i].Top = row;
                                row += this.arrLabels[i].Height + 5;
                                break;
                            case "Cue":
                                this.arrCues[i].Font = cueFont;
                                this.arrCues[i].Width = (int)faderWidth - 2;
                                this.arrCues[i].Height = faderRow;
                                this.arrCues[i].Left = (int)currLabelRow;
                                this.arrCues[i].Top = row;
                                row += this.arrCues[i].Height + 5;
                                // With no Info row in the layout, the info control is laid over
                                // the cue control's bounds; if several of Cue, Pan and Phantom are
                                // present, the last one processed sets its bounds.
                                if(!this.arrLayout.Contains("Info")) {
                                    this.arrInfo[i].Width = this.arrCues[i].Width;
                                    this.arrInfo[i].Height = this.arrCues[i].Height;
                                    this.arrInfo[i].Left = (int)currLabelRow;
                                    this.arrInfo[i].Top = this.arrCues[i].Top;
                                    this.arrInfo[i].Font = infoFont;
                                }
                                break;
                            case "Pan":
                                this.arrPans[i].Width = (int)faderWidth - 2;
                                this.arrPans[i].Height = faderRow;
                                this.arrPans[i].Left = (int)currLabelRow;
                                this.arrPans[i].Top = row;
                                // Pan controls are kept no taller than the strip width; for an 80
                                // px row and faderWidth 55 the height becomes 55 and 25 px go to
                                // rowError.
                                if(this.arrPans[i].Height > faderWidth) {
                                    rowError += this.arrPans[i].Height - intRound(faderWidth);
                                    this.arrPans[i].Height = intRound(faderWidth);
                                }
                                row += this.arrPans[i].Height + 5;

                                if(!this.arrLayout.Contains("Info")) {
                                    this.arrInfo[i].Width = this.arrPans[i].Width;
                                    this.arrInfo[i].Height = this.arrPans[i].Height;
                                    this.arrInfo[i].Left = (int)currLabelRow;
                                    this.arrInfo[i].Top = this.arrPans[i].Top;
                                    this.arrInfo[i].Font = infoFont;
                                }
                                break;
                            case "Phantom":
                                this.arrPhantom[i].Font = cueFont;
                                this.arrPhantom[i].Width = (int)faderWidth - 2;
                                this.arrPhantom[i].Height = faderRow;
                                this.arrPhantom[i].Left = (int)currLabelRow;
                                this.arrPhantom[i].Top = row;
                                row += this.arrPhantom[i].Height + 5;
                                if(!this.arrLayout.Contains("Info")) {
                                    this.arrInfo[i].Width = this.arrPhantom[i].Width;
                                    this.arrInfo[i].Height = this.arrPhantom[i].Height;
                                    this.arrInfo[i].Left = (int)currLabelRow;
                                    this.arrInfo[i].Top = this.arrPhantom[i].Top;
                                    this.arrInfo[i].Font = infoFont;
                                }
                                break;
                            case "HA":
                                this.arrHAs[i].Width = (int)faderWidth - 2;
                                this.arrHAs[i].Height = faderRow;
                                this.arrHAs[i].Left = (int)currLabelRow;
                                this.arrHAs[i].Top = row;
                                // Head-amp controls are capped to the strip width the same way,
                                // and the trimmed height goes to the fader.
                                if(this.arrHAs[i].Height > faderWidth) {
                                    rowError += this.arrHAs[i].Height - intRound(faderWidth);
                                    this.arrHAs[i].Height = intRound(faderWidth);
                                }
                                row += this.arrHAs[i].Height + 5;
                                break;
                            case "Info":
                                this.arrInfo[i].Font = infoFont;
                                this.arrInfo[i].Width = (int)faderWidth - 2;
                                this.arrInfo[i].Height = faderRow;
                                this.arrInfo[i].Left = (int)currLabelRow;
                                this.arrInfo[i].Top = row;
                                row += this.arrInfo[i].Height + 5;
                                break;
                            case "Name":
                                this.arrNames[i].Font = nameFont;
                                this.arrNames[i].Width = (int)faderWidth - 2;
                                this.arrNames[i].Height = faderRow;
                                this.arrNames[i].Left = (int)currLabelRow;
                                this.arrNames[i].Top = row;
                                row += this.arrNames[i].Height + 5;
                                // Adds the difference between the row share and the label's
                                // resulting height to rowError.
                                rowError += faderRow - this.arrNames[i].Height;
                                break;
                            case "Mute":
                                this.arrMutes[i].Font = cueFont;
                                this.arrMutes[i].Width = (int)faderWidth - 2;
                                this.arrMutes[i].Height = faderRow;
                                this.arrMutes[i].Left = (int)currLabelRow;
                                this.arrMutes[i].Top = row;
                                row += this.arrMutes[i].Height + 5;
                                break;
                            case "Fader":
                                this.arrFaders[i].Width = (int)faderWidth - 1;
                                // The fader takes its own share plus all height trimmed so far, so
                                // only rows placed before Fader in arrLayout add to it.
                                this.arrFaders[i].Height = (faderRow + rowError);
                                this.arrFaders[i].Left = (int)currLabelRow;
                                this.arrFaders[i].Top = row;
                                this.arrFaders[i].Font = faderFont;
                                row += this.arrFaders[i].Height + 5;
                                break;

                        }
                    }
                    // Advances by the full strip width while controls are faderWidth - 2 wide,
                    // leaving a 2 px gap between strips.
                    currLabelRow += faderWidth;

                    // A centred layer panel goes right after the middle channel strip (after strip
                    // index 7 for 16 faders), pushing later channel strips right; master strips
                    // are unaffected because their x is recomputed.
                    if(Settings.Default.layerPos == "Center" && i == (numFaders / 2) - 1) {
                        this.panelLayer.Width = 60 + (6 * multi);
                        this.panelLayer.Left = (int)currLabelRow + (2 * multi);
                        this.panelLayer.Top = 0;
                        currLabelRow += this.panelLayer.Width + (4 * multi);
                    }
                }

                // Right Layer Panel
                if(Settings.Default.layerPos == "Right") {
                    // The right layer panel fills the gap between the last channel strip and the
                    // first master strip with 10 px on each side, or reaches to the panel's right
                    // edge when there are no master strips.
                    if(masterSection.Count > 0) {
                        this.panelLayer.Width = this.arrFaders[numFaders].Left - this.arrFaders[numFaders - 1].Right - 20;
                        this.panelLayer.Left = this.arrFaders[numFaders - 1].Right + 10;
                        this.panelLayer.Top = 0;
                        this.panelLayer.Height = this.panelFaders.Height;
                    } else {
                        this.panelLayer.Width = this.panelFaders.Width - this.arrFaders[numFaders - 1].Right - 20;
                        this.panelLayer.Left = this.arrFaders[numFaders - 1].Right + 10;
                        this.panelLayer.Top = 0;
                        this.panelLayer.Height = this.panelFaders.Height;

                    }
                }


                // Setup bank buttons
                if(Settings.Default.maxChannels == 0) {
                    // A zero channel count is replaced by 32 and saved to the settings.
                    MessageBox.Show("ERROR: Max Channels is zero. Attempting to fix...");
                    Settings.Default.maxChannels = 32;
                    Settings.Default.Save();
                }
                if(Console.maxInputs == 0) {
                    MessageBox.Show("ERROR: Console.MaxInputs is zero. Attempting to fix... Notify Support!");
                    // Console.maxInputs is set to 32 in memory for this run only.
                    Console.maxInputs = 32;
                }
                // chanRange is the smaller of maxChannels + maxSTIN and maxInputs; 48 channels
                // plus 8 stereo inputs against 64 inputs gives 56.
                int chanRange = (Settings.Default.maxChannels + Console.maxSTIN < Console.maxInputs) ? Settings.Default.maxChannels + Console.maxSTIN : Console.maxInputs;
                if(this.isDebug) { this.logDebug("chanRange=" + chanRange.ToString() + ", numFaders=" + numFaders.ToString()); }

                // Falls back to 72 when the range still comes out zero.
                if(chanRange == 0) {
                    MessageBox.Show("ERROR: Channel Range is zero. Attempting to fix... Notify Support!");
                    chanRange = 72;
                }

                // Bank buttons
                decimal buttonHeight = 75;
                try {
                    // Integer arithmetic: height less 40 and 10 px per full group of 32 channels,
                    // divided by every control in panelLayer, AirButton or not; 700 px, chanRange
                    // 56 and 10 controls give (700 - 40 - 10) / 10 = 65. With no controls the
                    // division throws, the error is logged and 75 is kept.
                    buttonHeight = ((this.panelLayer.Height - 40 - (10 * (chanRange / 32))) / this.panelLayer.Controls.Count);
                } catch(Exception ex) { logError("Form16Resize_ButtonHeight", "UI", ex.ToString()); }
                // Buttons are never taller than 75 px.
                if(buttonHeight > 75) { buttonHeight = 75; }
                // Bank buttons start 25 px from the top of the layer panel.
                decimal currButtonRow = 25;
                Font fontPatch = FontFit("Arial", FontStyle.Bold, "SLOT9-99", this.panelLayer.Width - 10, (int)Math.Round(buttonHeight / 1.75m) - 3, 20);
                // Sub-labels use a font three quarters the size of the main label.
                Font fontSubPatch = new Font("Arial", fontPatch.Size * 0.75f);
                // Buttons are stacked by their index in Controls, with an extra 10 px gap after
                // indexes 3 and 7; those indexes also count controls that are not AirButtons.
                for(int i = 0; i < this.panelLayer.Controls.Count; i++) {
                    if(this.panelLayer.Controls[i] is AirButton) {
                        this.panelLayer.Controls[i].Font = fontPatch;
                        ((AirButton)this.panelLayer.Controls[i]).SubFont = fontSubPatch;
                        this.panelLayer.Controls[i].Width = this.panelLayer.Width - 6;
                        this.panelLayer.Controls[i].Height = (int)Math.Round(buttonHeight - 4m);
                        this.panelLayer.Controls[i].Left = 3;
                        this.panelLayer.Controls[i].Top = (int)Math.Round(currButtonRow);
                        currButtonRow += buttonHeight;
                        if(i == 3) { currButtonRow += 10; }
                        if(i == 7) { currButtonRow += 10; }
                    }
                }

                // Called directly with a null sender once the panels have their new sizes.
                this.panelSends_Resize(null, System.EventArgs.Empty);
                this.panelHome_Resize(null, System.EventArgs.Empty);
                this.panelTopR_Resize(null, System.EventArgs.Empty);
                this.panelUDF_Resize(null, System.EventArgs.Empty);

                // Resume runs only after every control has been moved, then updateUI refreshes the
                // controls' contents.
                Resume(this);
                updateUI();
            } catch(Exception ex) { logError("Form16Resize()", "UI", ex.ToString()); }
        }

        #region UI Control Events

        /// <summary>
        /// Lays out six page buttons in two columns of three: each is half the inner width minus 4;
        /// a 300 x 200 panel gives 139 x 53 buttons at x = 10 and 153 with rows at y = 19, 74 and
        /// 129.
        /// </summary>
        private void panelConsole_Resize(object sender, System.EventArgs e) {
            try {
                int width = (this.panelConsole.Width - 14) / 2 - 4;
                int height = (this.panelConsole.Height - 41) / 3;
                // The main font is fitted to "CUSTOM" within the button width less 2 and the
                // button height / 1.75 less 2 (28 px for a 53 px button); the sub font is three
                // quarters of that.
                Font fontb = FontFit("Arial", FontStyle.Bold, "CUSTOM", width - 2, (int)Math.Round(height / 1.75) - 2, 20);
                Font fontbs = new Font("Arial", fontb.Size * 0.75f);
                this.btnPageHome.Font = fontb;
                this.btnPageHome.SubFont = fontbs;
                this.btnPageHome.Width = width;
                this.btnPageHome.Height = height;
                this.btnPageHome.Left = 10;
                this.btnPageHome.Top = 19;
                this.btnPageMaster.Font = fontb;
                this.btnPageMaster.SubFont = fontbs;
                this.btnPageMaster.Width = width;
                this.btnPageMaster.Height = height;
                this.btnPageMaster.Left = 10;
                this.btnPageMaster.Top = height + 2 + 19;
                this.btnPageCustom.Font = fontb;
                this.btnPageCustom.SubFont = fontbs;
                this.btnPageCustom.Width = width;
                this.btnPageCustom.Height = height;
                this.btnPageCustom.Left = 10;
                this.btnPageCustom.Top = (2 * height) + (2 * 2) + 19;
                this.btnPageSOF.Font = fontb;
                this.btnPageSOF.SubFont = fontbs;
                this.btnPageSOF.Width = width;
                this.btnPageSOF.Height = height;
                this.btnPageSOF.Left = width + 14;
                this.btnPageSOF.Top = 19;
                this.btnPageMOF.Font = fontb;
                this.btnPageMOF.SubFont = fontbs;
                this.btnPageMOF.Width = width;
                this.btnPageMOF.Height = height;
                this.btnPageMOF.Left = width + 14;
                this.btnPageMOF.Top = height + 2 + 19;
                this.btnPageDCA.Font = fontb;
                this.btnPageDCA.SubFont = fontbs;
                this.btnPageDCA.Width = width;
                this.btnPageDCA.Height = height;
                this.btnPageDCA.Left = width + 14;
                this.btnPageDCA.Top = (2 * height) + (2 * 2) + 19;
            } catch(Exception ex) { this.logError("PanelConsoleResize()", "UI", ex.ToString()); }
        }

        /// <summary>
        /// Puts the title label across the top, then places the AirButtons in two columns of eight
        /// row slots, with a 20 px gap after every eight buttons.
        /// </summary>
        private void panelHome_Resize(object sender, System.EventArgs e) {
            try {
                this.lblPanelHome.Top = 2;
                this.lblPanelHome.Height = 20;
                this.lblPanelHome.Width = this.panelHome.Width - 50;
                this.lblPanelHome.Left = 25;
                Font curFont = FontFit("Arial", FontStyle.Bold, "Sends on Faders", this.lblPanelHome.Width - 8, 20, 20);
                this.lblPanelHome.Font = curFont;
                // homeRows counts buttons, so the height is divided into homeRows / 2 = 8 row
                // slots.
                int homeRows = 16;
                decimal width = (this.panelHome.Width - 14) / 2m;
                // A 458 px tall panel gives (458 - 58) / 8 = 50 px per row.
                decimal height = (this.panelHome.Height - 58) / (homeRows / 2m);
                // The sample text spans two lines, so the font fits two lines of text in one
                // button.
                curFont = FontFit("Arial", FontStyle.Bold, "NO PATCH\nOOOOOOOO", (int)width - 5, (int)height - 8, 20);
                Font subFont = new Font("Arial", curFont.Size * 0.75f);
                int idx = 0;
                foreach(Control btn in this.panelHome.Controls) {
                    if(btn is AirButton) {
                        btn.Font = curFont;
                        ((AirButton)btn).SubFont = subFont;
                        btn.Width = (int)Math.Round(width) - 4;
                        btn.Height = (int)Math.Round(height) - 4;
                        btn.Left = (int)Math.Round((idx % 2) * width) + 10;
                        // Row is idx / 2 and a 20 px gap is added once idx reaches 8; with 50 px
                        // rows, button 8 lands at 4 * 50 + 24 + 20 = 244.
                        btn.Top = (int)Math.Round((idx / 2) * height) + 24 + ((idx / 8) * 20);
                        idx++;
                    }
                }
            } catch(Exception ex) { logError("panelHome_Resize()", "UI", ex.ToString()); }
        }
        
        // Updates the state of the custom buttons.
        // Ensures that updates on non-UI threads happen safely
        private void syncUDFState() {
            // lblDebug stands in for the form's UI thread; BeginInvoke queues this same method
            // there and returns without waiting.
            if(this.lblDebug.InvokeRequired) {
                syncUDFStateD d = new syncUDFStateD(syncUDFState);
                this.BeginInvoke(d);
            } else {
                try {
                    foreach(AirButton btn in this.arrBtnUDF) {
                        int num = 0;
                        string type = "";
                        // The Tag is split on splitChar into at most two parts, a type and an
                        // optional number; a null Tag or a non-numeric number throws, which is
                        // logged and ends the loop for the remaining buttons.
                        string[] tag = btn.Tag.ToString().Split(this.splitChar, 2);
                        type = tag[0];
                        if(tag.Length > 1) { num = int.Parse(tag[1]); }

                        // Buttons with an empty type are hidden; the switch below can hide others
                        // again.
                        if(type == "") { btn.Hide(); } else { btn.Show(); }
                        // Colours are reset before the switch: types containing "~" are greyed,
                        // "tap" keeps its current colours, and all others take the inactive
                        // colours. No case label below contains "~", so those buttons stay grey.
                        if(type.Contains("~")) { btn.BackColor = Settings.Default.c_button_inactive; btn.ForeColor = Color.Gray; } else if(type != "tap") { btn.BackColor = Settings.Default.c_button_inactive; btn.ForeColor = Settings.Default.c_button_inactive_fore; }
                        switch (type) {
                            case "mix":
                                // The odd-numbered half of a paired mix is hidden; otherwise the
                                // button is active when its mix is the current SOF page, stays
                                // visible with inactive colours if the channel is a Mix, and is
                                // hidden for any other channel type.
                                if(MixEngine.chData[num + MixEngine.chOffsetMix].getParam(Channel.Pr.Pair) == 1 && num%2 == 1) {
                                    btn.Hide();
                                    break;
                                }
                                if(this.SOFPage == num && this.faderMode == FaderModes.SOF) {
                                    btn.BackColor = Settings.Default.c_button_active;
                                    btn.ForeColor = Settings.Default.c_button_active_fore;
                                } else if(MixEngine.chData[num + MixEngine.chOffsetMix].channelType == ChannelTypes.Mix) {

                                } else {
                                    btn.Hide();
                                }
                                break;
                            case "matrix":
                                // A matrix button is active only when its number is the current
                                // MOF page in MOF mode.
                                if(this.MOFPage == num && this.faderMode == FaderModes.MOF) {
                                    btn.BackColor = Settings.Default.c_button_active;
                                    btn.ForeColor = Settings.Default.c_button_active_fore;
                                }
                                break;
                            case "mutegroup":
                                // A mute group whose master mute is on is shown red with white
                                // text.
                                if(MixEngine.getParam(num, MixEngine.Pr.MuteMaster, 0) == 1) {
                                    btn.BackColor = Color.Red;
                                    btn.ForeColor = Color.White;
                                }
                                break;
                            case "bounce":
                            // Bounce and tap buttons keep the colours set above.
                            case "tap":
                                break;
                            case "meters":
                                if(this.showMeter) {
                                    btn.BackColor = Settings.Default.c_button_active;
                                    btn.ForeColor = Settings.Default.c_button_active_fore;
                                }
                                break;
                            case "pan":
                                if(this.faderMode == FaderModes.Pan) {
                                    btn.BackColor = Settings.Default.c_button_active;
                                    btn.ForeColor = Settings.Default.c_button_active_fore;
                                }
                                break;
                            case "ha":
                                if(this.faderMode == FaderModes.HA) {
                                    btn.BackColor = Settings.Default.c_button_active;
                                    btn.ForeColor = Settings.Default.c_button_active_fore;
                                }
                                break;
                            case "outportatt":
                                if(this.faderMode == FaderModes.OutportAtt) {
                                    btn.BackColor = Settings.Default.c_button_active;
                                    btn.ForeColor = Settings.Default.c_button_active_fore;
                                }
                                break;
                            case "outportdelay":
                                if(this.faderMode == FaderModes.OutportDelay) {
                                    btn.BackColor = Settings.Default.c_button_active;
                                    btn.ForeColor = Settings.Default.c_button_active_fore;
                                }
                                break;
                            case "lamp":
                                if(Console.LampToggle) {
                                    btn.BackColor = Settings.Default.c_button_active;
                                    btn.ForeColor = Settings.Default.c_button_active_fore;
                                }
                                break;

                        }
                        // The LED takes the final back colour, including for buttons hidden in the
                        // switch.
                        btn.LEDColor = btn.BackColor;
                    }
                } catch(Exception ex) { this.logError("syncUDFState()", "UI", ex.ToString()); }
            }
        }
        #endregion
    }
}
