/*
 * Shows the scenes in MixEngine.sceneData in a grid and lets the user pick one, either to recall
 * it or as the slot to save into, depending on the mode passed to setMode. On Load it builds a
 * DataTable whose column names match the designer columns' DataPropertyName values, binds it,
 * colours the rows by their active flag and preselects the row at Console.sceneNum. The Load/Save
 * button and a double-click both read the chosen row's number and either call
 * MixEngine.setParam("RecallScene", n) or open frmKeyboard with "SaveScene" and n, then close the
 * form. Window size, position and state live in a WindowStatic that is read from settings at
 * construction, updated on move and resize, and written back on Deactivate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sanford.Multimedia.Midi;

namespace DordeTec {
    public partial class frmScene:Form {

        /// <summary>
        /// Stays empty until setMode is called, and neither mode switch below has a case for "", so
        /// Load/Save and double-click do nothing before setMode runs.
        /// </summary>
        string activeMode = "";
        /// <summary>
        /// Parsed from Properties.Settings.Default.windowScene in the constructor, updated by the
        /// Resize and LocationChanged handlers, and serialized back to that same setting on
        /// Deactivate.
        /// </summary>
        WindowStatic thisWin = new WindowStatic();

        public frmScene() {

            // Must run first, because gridScene is created there and the layout below reads its
            // Right and Bottom.
            InitializeComponent();

            // arrange controls
            gridScene.Left = 0;
            gridScene.Top = 0;
            // With the designer client size of 696×455 the grid becomes 606×445, which leaves a
            // 90-pixel strip on the right for the 70-wide buttons placed 10 pixels past
            // gridScene.Right.
            gridScene.Width = ClientRectangle.Width - 90;
            gridScene.Height = ClientRectangle.Height - 10;

            BackColor = Properties.Settings.Default.c_background;

            //label for scene mode
            lblSceneMode = new Label();
            lblSceneMode.Size = new Size(200, 30);
            lblSceneMode.Top = 20;
            lblSceneMode.Left = 10;
            lblSceneMode.Text = "Select Scene to Load...";
            lblSceneMode.TextAlign = ContentAlignment.MiddleCenter;
            lblSceneMode.ForeColor = Properties.Settings.Default.c_foreground;

            Controls.Add(lblSceneMode);

            //button for Load
            btnLoad = new AirControls.AirButton();
            btnCancel = new AirControls.AirButton();

            btnLoad.Size = new System.Drawing.Size(70, 55);
            btnLoad.Top = 20;
            btnLoad.Left = gridScene.Right + 10;
            btnLoad.Text = "Load";
            btnLoad.ParentColor = BackColor;
            btnLoad.BackColor = Properties.Settings.Default.c_button_inactive;
            btnLoad.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
            btnLoad.Click += new System.EventHandler(this.btnLoad_Click);

            Controls.Add(btnLoad);

            //button for Cancel
            btnCancel.Size = new System.Drawing.Size(70, 55);
            btnCancel.Top = btnLoad.Bottom + 10;
            btnCancel.Left = gridScene.Right + 10;
            btnCancel.Text = "Cancel";
            btnCancel.ParentColor = BackColor;
            btnCancel.BackColor = Properties.Settings.Default.c_button_inactive;
            btnCancel.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            Controls.Add(btnCancel);

            // button for DOWN 5
            btnDown5 = new AirControls.AirButton();
            btnDown5.Size = new System.Drawing.Size(70, 55);
            // The arrow buttons stack upward from the grid's bottom edge, each 55 high with
            // 10-pixel gaps. With a grid bottom of 445 the tops are 390 for Page Down, 325 for
            // Down, 260 for Up and 195 for Page Up.
            btnDown5.Top = gridScene.Bottom - btnDown5.Height ;
            btnDown5.Left = gridScene.Right + 10;
            btnDown5.Text = "Page\nDown";
            // Tag holds the signed row step that btnArrow_Click adds to the selected index:
            // positive for the Down buttons, negative for the Up buttons. The handler reads it
            // back through ToString and int.Parse.
            btnDown5.Tag = 5;
            btnDown5.ParentColor = BackColor;
            btnDown5.BackColor = Properties.Settings.Default.c_button_inactive;
            btnDown5.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
            btnDown5.Click += new System.EventHandler(this.btnArrow_Click);

            Controls.Add(btnDown5);

            // button for DOWN 1
            btnDown = new AirControls.AirButton();
            btnDown.Size = new System.Drawing.Size(70, 55);
            btnDown.Top = btnDown5.Top - btnDown.Height - 10;
            btnDown.Left = gridScene.Right + 10;
            btnDown.Text = "Down";
            btnDown.Tag = 1;
            btnDown.ParentColor = BackColor;
            btnDown.BackColor = Properties.Settings.Default.c_button_inactive;
            btnDown.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
            btnDown.Click += new System.EventHandler(this.btnArrow_Click);

            Controls.Add(btnDown);

            // button for UP 1
            btnUp = new AirControls.AirButton();
            btnUp.Size = new System.Drawing.Size(70, 55);
            btnUp.Top = btnDown.Top - btnUp.Height - 10;
            btnUp.Left = gridScene.Right + 10;
            btnUp.Text = "Up";
            btnUp.Tag = -1;
            btnUp.ParentColor = BackColor;
            btnUp.BackColor = Properties.Settings.Default.c_button_inactive;
            btnUp.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
            btnUp.Click += new System.EventHandler(this.btnArrow_Click);

            Controls.Add(btnUp);

            // button for UP 5
            btnUp5 = new AirControls.AirButton();
            btnUp5.Size = new System.Drawing.Size(70, 55);
            btnUp5.Top = btnUp.Top - btnUp5.Height - 10;
            btnUp5.Left = gridScene.Right + 10;
            btnUp5.Text = "Page\nUp";
            btnUp5.Tag = -5;
            btnUp5.ParentColor = BackColor;
            btnUp5.BackColor = Properties.Settings.Default.c_button_inactive;
            btnUp5.ForeColor = Properties.Settings.Default.c_button_inactive_fore;
            btnUp5.Click += new System.EventHandler(this.btnArrow_Click);

            Controls.Add(btnUp5);

            // These calls come last. frmScene_Resize touches the label and every button, so any
            // resize caused by restoring the window must happen after all of those controls exist.
            thisWin.Parse(Properties.Settings.Default.windowScene);
            thisWin.SetWindow(this);
        }
        
        /// <summary>
        /// Any string other than "SaveScene" or "LoadScene" leaves the button text, the label and
        /// activeMode as they were.
        /// </summary>
        public void setMode(string mode) {

            switch (mode) {
                case "SaveScene":
                    btnLoad.Text = "Save";
                    activeMode = "SaveScene";
                    lblSceneMode.Text = "Select Location to Save Scene...";
                    break;
                case "LoadScene":
                    btnLoad.Text = "Load";
                    activeMode = "LoadScene";
                    lblSceneMode.Text = "Select Scene to Load...";
                    break;
            }

        }

        /// <summary>
        /// The handler steps from the selected row, or from row 0 when nothing is selected, and
        /// clamps the result to the grid. For example, with 12 rows, row 9 selected and Page Down
        /// (+5), 14 is clamped to 11. With row 2 selected and Page Up, −3 becomes 0.
        /// </summary>
        private void btnArrow_Click(object sender, EventArgs e) {

            int activeRow; 

            if (gridScene.SelectedRows.Count == 1) {
                 activeRow = gridScene.SelectedRows[0].Index;
            } else {
                activeRow = 0;
            }
            activeRow += int.Parse(((AirControls.AirButton)sender).Tag.ToString());

            if (activeRow < 0) { activeRow = 0; }
            if (activeRow >= gridScene.Rows.Count) { activeRow = gridScene.Rows.Count - 1; }

            // Mono keeps the rows selected before, though MultiSelect is off.
            gridScene.ClearSelection();
            gridScene.Rows[activeRow].Selected = true;

            if (gridScene.SelectedRows.Count == 1) {

                // The grid scrolls so the selected row sits five rows below the top when it can.
                // For selected row 11 the first displayed row is 6, and indices up to 5 simply
                // scroll to the top.
                if (gridScene.SelectedRows[0].Index <= 5) {
                    gridScene.FirstDisplayedScrollingRowIndex = 0;
                } else {
                    gridScene.FirstDisplayedScrollingRowIndex = gridScene.SelectedRows[0].Index - 5;
                }

            }

        }

        /// <summary>
        /// Only repaints the grid. It does not rebuild the bound table, so new sceneData contents
        /// appear only after frmScene_Load runs again.
        /// </summary>
        public void refreshGrid() { 
            gridScene.Invalidate();
        }

        private void frmScene_Load(object sender, EventArgs e) {

            // Each column name equals the DataPropertyName of a designer column, which is how the
            // binding fills the grid. The hidden sceneActive column carries the "Y"/"N" flag used
            // for colouring.
            DataTable dataSceneTable = new DataTable();
            dataSceneTable.Columns.Add("sceneNumText", typeof(string));
            dataSceneTable.Columns.Add("sceneName", typeof(string));
            dataSceneTable.Columns.Add("sceneComment", typeof(string));
            dataSceneTable.Columns.Add("sceneActive", typeof(string));

            foreach (Scene thisScene in MixEngine.sceneData) {
                // Scene 0 always gets a fixed "Initial Data" row marked active, whatever its own
                // fields hold.
                if (thisScene.sceneNum == 0) {
                    // fixed row for the 'initial' scene
                    dataSceneTable.LoadDataRow(new string[] {
                      "0" , "Initial Data" , "" , "Y"
                    }, LoadOption.OverwriteChanges);
                } else {
                    // The table has no primary key, so each LoadDataRow call adds a new row, and
                    // rows appear in the same order as sceneData.
                    dataSceneTable.LoadDataRow(new string[] {
                    thisScene.sceneNumText, thisScene.sceneName, thisScene.sceneComment,
                    thisScene.isValid ? "Y" : "N"
                    }, LoadOption.OverwriteChanges);
                }

            }

            //show us the table
            gridScene.DataSource = dataSceneTable;

            try {

                foreach (DataGridViewRow gridRow in this.gridScene.Rows) {
                    // The cell is looked up by the column Name "sceneActive", which here matches
                    // its data property. Active rows turn dark green and the rest dim gray.
                    if ((string)gridRow.Cells["sceneActive"].Value == "Y") {
                        gridRow.DefaultCellStyle.BackColor = Color.DarkGreen;
                    } else {
                        gridRow.DefaultCellStyle.BackColor = Color.DimGray;
                }

                }
            } catch (Exception ex) {
                MixEngine.logDebug("** Error Loading Scene List ** " + ex.Message);
            }

            gridScene.ClearSelection();
            // The row index is taken to be the scene number, so this selects the current scene
            // only when sceneData starts at scene 0 and has no gaps.
            gridScene.Rows[Console.sceneNum].Selected = true;

            

        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnLoad_Click(object sender, EventArgs e) {

            try {

                if (gridScene.SelectedRows.Count == 1) {

                    // The scene number is parsed from the displayed sceneNumText. That text must
                    // be a plain integer, or int.Parse throws and the catch below logs the error.
                    int destScene = int.Parse(gridScene.SelectedRows[0].Cells["colSceneNum"].Value.ToString());
                    switch (activeMode) {
                        case "LoadScene":
                            MixEngine.setParam("RecallScene", destScene);
                            this.Close();
                            break;
                        case "SaveScene":
                            
                            // In save mode the chosen slot goes to a new frmKeyboard under the
                            // "SaveScene" property. Show opens it without blocking, so this form
                            // closes right after while the keyboard stays open.
                            frmKeyboard newKB = new frmKeyboard();
                            newKB.setProperty("SaveScene", destScene);
                            newKB.Show();
                            
                            this.Close();
                            break;
                    }

                }

            } catch (Exception er) { MixEngine.logError("GridScene::btnLoad_Click", "UI", er.ToString()); }

        }

        private void gridScene_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {

            try {

                if (gridScene.SelectedRows.Count == 1) {

                    // Uses the double-clicked row rather than the selected one, yet still requires
                    // exactly one selected row. A header double-click gives RowIndex −1, which
                    // throws here and is logged by the catch.
                    int destScene = int.Parse(gridScene.Rows[e.RowIndex].Cells["colSceneNum"].Value.ToString());
                    switch (activeMode) {
                        case "LoadScene":
                            MixEngine.setParam("RecallScene", destScene);
                            this.Close();
                            break;
                        case "SaveScene":
                            
                            frmKeyboard newKB = new frmKeyboard();
                            newKB.setProperty("SaveScene", destScene);
                            newKB.Show();
                            
                            this.Close();
                            break;
                    }

                }

            } catch (Exception er) {MixEngine.logError("GridScene_CellDoubleClick", "UI", er.ToString());}

        }

        /// <summary>
        /// Shrinks the font in 0.5-point steps from maxSize until the measured text fits both
        /// limits. For example, maxSize 20 tries 20, 19.5, 19 and so on. If nothing fits above 4
        /// points it returns 4 points, and on any exception it returns Arial 12. Each rejected font
        /// is disposed, and the caller owns the font that is returned.
        /// </summary>
        private Font FontFit(string fontName, FontStyle fontStyle, string thisText, int thisWide, int thisHigh, float maxSize) {

            try {

                using Graphics g = this.CreateGraphics();

                while (maxSize > 4f) {
                    Font fnt = new Font(fontName, maxSize, fontStyle);
                    SizeF testSize = g.MeasureString(thisText, fnt);
                    if (testSize.Width <= thisWide && testSize.Height <= thisHigh) {
                        return fnt;
                    }
                    fnt.Dispose();
                    maxSize -= 0.5f;
                }

                return new Font(fontName, 4f, fontStyle);

            } catch (Exception) {

                return new Font("Arial", 12);
            }

        }

        private void frmScene_Resize(object sender, EventArgs e) {

            // arrange/resize controls
            gridScene.Top = 40;
            gridScene.Left = 0;
            gridScene.Width = ClientRectangle.Width - 90;
            gridScene.Height = ClientRectangle.Height - 45;

            // label for scene mode
            lblSceneMode.Top = 10;
            lblSceneMode.Height = 25;
            lblSceneMode.Left = 0;
            lblSceneMode.Width = gridScene.Width;

            // The label width follows the grid on each resize, so its font is refitted to the new
            // width.
            lblSceneMode.Font = FontFit("Arial", FontStyle.Bold, lblSceneMode.Text, lblSceneMode.Width, lblSceneMode.Height, 20f);

            // load button first
            Font autoFont = FontFit("Arial", FontStyle.Bold, "Cancel", btnLoad.Width - 4, btnLoad.Height - 4, 20f);

            btnLoad.Font = autoFont;
            btnLoad.Left = gridScene.Right + 10;

            btnCancel.Font = autoFont;
            btnCancel.Left = gridScene.Right + 10;

            // button for DOWN 5
            btnDown5.Font = autoFont;
            btnDown5.Top = gridScene.Bottom - btnDown5.Height;
            btnDown5.Left = gridScene.Right + 10;

            // button for DOWN 1
            btnDown.Font = autoFont;
            btnDown.Top = btnDown5.Top - btnDown.Height - 10;
            btnDown.Left = gridScene.Right + 10;

            // button for UP 1
            btnUp.Font = autoFont;
            btnUp.Top = btnDown.Top - btnUp.Height - 10;
            btnUp.Left = gridScene.Right + 10;

            // button for UP 5
            btnUp5.Font = autoFont;
            btnUp5.Top = btnUp.Top - btnUp5.Height - 10;
            btnUp5.Left = gridScene.Right + 10;

            // track changes for next time we open
            if (WindowState == System.Windows.Forms.FormWindowState.Normal && this.FormBorderStyle == System.Windows.Forms.FormBorderStyle.Sizable) {
                // Only the normal state with a sizable border is recorded, so maximized or
                // borderless full-screen sizes never replace the remembered window size.
                thisWin.WindowSize = Size;
            }

        }

        private void gridScene_SelectionChanged(object sender, EventArgs e) {
        }

        private void frmScene_LocationChanged(object sender, EventArgs e) {

            if (WindowState == System.Windows.Forms.FormWindowState.Normal && this.FormBorderStyle == System.Windows.Forms.FormBorderStyle.Sizable) {
                // Uses the same rule as the size: positions taken while maximized or borderless
                // are not remembered.
                thisWin.WindowPos = Location;
            }
        }

        private void frmScene_Deactivate(object sender, EventArgs e) {

            // A borderless form is stored as "Fullscreen" and any other as its WindowState name.
            // Store serializes thisWin into the windowScene setting, and Save persists it so the
            // next constructor's Parse restores the window.
            thisWin.WindowState = this.FormBorderStyle == System.Windows.Forms.FormBorderStyle.None ? "Fullscreen" : WindowState.ToString();
            Properties.Settings.Default.windowScene = WindowStatic.Store(thisWin);

            Properties.Settings.Default.Save();
        }
    }
}
