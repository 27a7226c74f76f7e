/*
 * Turns mouse and keyboard input into changes of faderValue for a fader or knob that runs either
 * horizontally or vertically. A mouse press records the start point and an offset from the thumb
 * position, and sets the thumbed and shifted flags that later moves read. While the left button is
 * held, each move maps the pointer back through travelSpace and faderRange to a value, five times
 * slower in fine mode. Keys, clicks on the track ends and double clicks step the value instead.
 * The key, drag and click paths clamp to faderMinimum..faderMaximum and call OnFaderChanged only
 * when the value really changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static AirControls.Values;

namespace AirControls
{
    public partial class DordeTec : UserControl
    {
        // UDT
        public delegate void DordeTecEventHandler(int channel, int value, string flag);

        // ----- MOUSE EVENT HANDLAER -----------------------

        // ----- Mouse-Down-Event -------
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // OnMouseMove drags only while thumbed is true, so each press clears it first and sets
            // it again only if the press hits the track or the thumb.
            thumbed = false;

            if (_horizontal)
            {
                startX = e.X;
                // OnMouseMove adds this offset back to e.X, so when a drag starts the value maps
                // to XPos - travelLeft and the thumb stays where it was grabbed instead of jumping
                // to the pointer.
                offsetX = XPos - e.X - travelLeft;

                if (startX >= travelLeft && startX < this.Width - travelRight)
                    thumbed = true;

                // A press within Width/24 of XPos, shifted 8 pixels left, also counts as a grab,
                // even if it falls outside the travel range checked above.
                if (startX > XPos - (this.Width / 24f) - 8 && startX < XPos + (this.Width / 24f) - 8)
                    thumbed = true;

            }
            else
            {
                startY = e.Y;
                // Does the same anchoring as offsetX: at the start of a drag, e.Y + offsetY equals
                // YPos.
                offsetY = YPos - e.Y;

                if (startY >= travelTop && startY < this.Height - travelBottom)
                    thumbed = true;

                // A band from 32 pixels above to 38 pixels below YPos + travelTop also counts as a
                // grab on the thumb.
                if (startY > YPos + travelTop - 32 && startY < YPos + travelTop + 38)
                    thumbed = true;

            }

            // shifted stays true until OnMouseUp, so the whole drag stays in fine mode even if
            // Shift is let go.
            if ((ModifierKeys & Keys.Shift) != 0)
                shifted = true;


            // Takes focus so the later key presses reach OnKeyDown.
            this.Focus();
        }

        // ----- Key-Press -------

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
        }

        // ----- Key-Down -------

        protected override void OnKeyDown(KeyEventArgs e)
        {

            decimal oldVal = faderValue;
            decimal faderValue_db = ValueDB;

            // Fader types step in raw units and react only to Up and Down; Clear and Home set the
            // Value property to the entry FuzzyFind returns from dbMap for 0.00.
            if (_valueType == "fader")
            {

                if (e.KeyCode == Keys.Up)
                    faderValue++;

                if (e.KeyCode == Keys.Down)
                    faderValue--;

                if (e.KeyCode == Keys.PageUp)
                    faderValue = faderValue + 16;

                if (e.KeyCode == Keys.PageDown)
                    faderValue = faderValue - 16;

                if (e.KeyCode == Keys.Clear)
                    Value = FuzzyFind(dbMap, 0.00M); // 0 db

                if (e.KeyCode == Keys.Home)
                    Value = FuzzyFind(dbMap, 0.00M); // 0 db

                if (e.KeyCode == Keys.End)
                    faderValue = faderMinimum;

                if (e.KeyCode == Keys.Insert)
                    faderValue = faderMaximum;

                if (e.KeyCode == Keys.Delete)
                    faderValue = faderMinimum;

            }
            else if (_valueType == "busfader")
            {

                if (e.KeyCode == Keys.Up)
                    faderValue++;

                if (e.KeyCode == Keys.Down)
                    faderValue--;

                if (e.KeyCode == Keys.PageUp)
                    faderValue = faderValue + 16;

                if (e.KeyCode == Keys.PageDown)
                    faderValue = faderValue - 16;

                if (e.KeyCode == Keys.Clear)
                    Value = FuzzyFind(dbMapBus, 0.00M); // 0 db

                if (e.KeyCode == Keys.Home)
                    Value = FuzzyFind(dbMapBus, 0.00M); // 0 db

                if (e.KeyCode == Keys.End)
                    faderValue = faderMinimum;

                if (e.KeyCode == Keys.Insert)
                    faderValue = faderMaximum;

                if (e.KeyCode == Keys.Delete)
                    faderValue = faderMinimum;

            }
            else
            {

                // Other types move by faderSteps and also accept Right and Left.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Right)
                    faderValue = faderValue + faderSteps;

                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Left)
                    faderValue = faderValue - faderSteps;

                if (e.KeyCode == Keys.PageUp)
                {
                    // Wide ranges take bigger page steps: with faderSteps 1, a faderRange of 100
                    // moves 5 per PageUp, and a faderRange of 40 moves 2.
                    if (faderRange >= 84)
                        faderValue = faderValue + (faderSteps * 5);
                    else
                        faderValue = faderValue + (faderSteps * 2);
                }

                if (e.KeyCode == Keys.PageDown)
                {
                    if (faderRange >= 84)
                        faderValue = faderValue - (faderSteps * 5);
                    else
                        faderValue = faderValue - (faderSteps * 2);
                }

                // Sets the midpoint of the range: with faderRange 100 and faderMinimum -50, this
                // gives Round(50) + (-50) = 0.
                if (e.KeyCode == Keys.Clear)
                    faderValue = Convert.ToInt32(Math.Round(faderRange * 0.5m) + faderMinimum);

                if (e.KeyCode == Keys.Home)
                    faderValue = Convert.ToInt32(Math.Round(faderRange * 0.5m) + faderMinimum);

                if (e.KeyCode == Keys.End)
                    faderValue = faderMinimum;

                if (e.KeyCode == Keys.Insert)
                    faderValue = faderMaximum;

                if (e.KeyCode == Keys.Delete)
                    faderValue = faderMinimum;

                // snap to bestimmtem wert
                faderValue = (faderValue / faderSteps) * faderSteps;
            }

            // The clamp runs after every branch, so a step of 16 that starts near faderMaximum
            // stops at faderMaximum.
            if (faderValue > faderMaximum)
                faderValue = faderMaximum;

            if (faderValue < faderMinimum)
                faderValue = faderMinimum;


            // Listeners hear only real changes, so a key that does nothing at a limit raises no
            // event.
            if (faderValue != oldVal)
                OnFaderChanged(EventArgs.Empty); // Value Change

        }

        // ----- MOUSE MOVE -------

        protected override void OnMouseMove(MouseEventArgs e)
        {

            decimal oldVal = faderValue;
            decimal tmpValue = 0;
            int mouseVal = 0;

            // Mousepressed and Fader Grabbed at the right Position
            if ((MouseButtons & MouseButtons.Left) != 0 && thumbed == true)
            {

                // Shifting Mode
                if ((shifted == true || fineMode == true) && _valueType != "onoff")
                {

                    // Fine mode moves the pointer position only one fifth as far: with travelSpace
                    // 300 and faderRange 100, a drag of 50 pixels counts as 10 pixels, about 3
                    // units. Horizontally the subtractions cancel, so the left end gives
                    // faderMinimum.
                    if (_horizontal == true)
                        tmpValue = Math.Round(faderRange - (travelSpace - ((startX - ((startX - e.X) / 5.0m)) + offsetX)) / (travelSpace / faderRange) + faderMinimum);
                    else
                        tmpValue = Math.Round((travelSpace - ((startY - ((startY - e.Y) / 5.0m)) + offsetY)) / (travelSpace / faderRange) + faderMinimum);

                }
                else // NO SHIFT !
                {

                    // Normal drag maps position linearly: the value changes by faderRange units
                    // per travelSpace pixels.
                    if (_horizontal == true)
                    {
                        mouseVal = (e.X + offsetX);
                        tmpValue = ((e.X + offsetX) / (travelSpace / faderRange) + faderMinimum);
                    }
                    else
                    {
                        mouseVal = e.Y + offsetY;

                        // Vertically the scale is flipped, so the top gives the maximum: with
                        // travelSpace 300, faderRange 100, faderMinimum 0 and mouseVal 150,
                        // tmpValue is (300 - 150) / 3 = 50.
                        if (ValueType == "fader")
                            tmpValue = (travelSpace - mouseVal) / (travelSpace / faderRange) + faderMinimum;
                        else
                            tmpValue = (travelSpace - mouseVal) / (travelSpace / faderRange) + faderMinimum;
                    }
                }

                // Rounds to the nearest multiple of faderSteps: a tmpValue of 47 with faderSteps 5
                // gives Round(9.4) * 5 = 45. Decimal Math.Round rounds midpoints to even, so 12.5
                // gives 10.
                faderValue = Convert.ToInt32(Math.Round(tmpValue / faderSteps) * faderSteps);


                if (faderValue < faderMinimum)
                    faderValue = faderMinimum;

                if (faderValue > faderMaximum)
                    faderValue = faderMaximum;


                if (faderValue != oldVal)
                    OnFaderChanged(EventArgs.Empty); // Value Change

            }

        }

        // ----- Mouse-Up-Event -------

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only clearing shifted ends the Shift fine mode; thumbed stays set, but OnMouseMove
            // also needs the left button down.
            shifted = false;

            // Framebox checken um roten background zu vermeiden
            if (_faderColor == "Missing")
                SetValue(faderMinimum);
        }

        // ----- Mouse-Click-Event -------

        protected override void OnMouseClick(MouseEventArgs e)
        {

            decimal oldVal = faderValue;

            // Click left or right side if horizontal is true
            if (_horizontal == true)
            {

                // A click left of the track area is a single step down, and a click right of it is
                // a step up; such clicks usually leave thumbed false, so they do not drag.
                if (e.X < travelLeft)
                    faderValue = faderValue - faderSteps;

                if (e.X > this.Width - travelRight)
                    faderValue = faderValue + faderSteps;

                // Click above or below if horizontal is false
            }
            else
            {

                // A click below the track lowers the value and a click above raises it: fader
                // types change by 16, or by 1 in fine mode, and other types by faderSteps.
                if (e.Y > (this.Height - travelBottom))
                {


                    // -16 for Pan and Fader | -10 for Points and Limit
                    if (_valueType == "fader" || _valueType == "busfader")
                    {

                        if (fineMode == true)
                        {
                            faderValue--;
                        }
                        else
                        {
                            faderValue = faderValue - 16;
                        }

                    }
                    else
                        faderValue = faderValue - faderSteps;

                }
                else if (e.Y < travelTop)
                {

                    if (_valueType == "fader" || _valueType == "busfader")
                    {
                        if (fineMode == true)
                        {
                            faderValue++;
                        }
                        else
                        {
                            faderValue = faderValue + 16;
                        }
                    }
                    else
                        faderValue = faderValue + faderSteps;

                }

            }                      

            if (faderValue > faderMaximum)
                faderValue = faderMaximum;

            if (faderValue < faderMinimum)
                faderValue = faderMinimum;

            if (faderValue != oldVal)
                OnFaderChanged(EventArgs.Empty);

            // The base call raises the MouseClick event for subscribers after the value is
            // settled.
            base.OnMouseClick(e);
        }

        // ----- Mouse-Double-Click-Event -------

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {

            decimal oldVal = faderValue;

            // Doppelklick im Pan zum Zurücksetzen
            // Nur am Color-Button, oben, da dort der Klick nichts tut!
            if (_showKnob == true && _valueType == "pan" && e.Y < travelTop)
            {

                // A pan double click above the track sets the value to 0, the middle, without
                // clamping.
                faderValue = 0;  // Set to Middle

                if (faderValue != oldVal)
                    OnFaderChanged(EventArgs.Empty);

                // Bei sonstigen Fadern wie Regular und DKs
            }
            else
            {
                // WinForms raises no MouseClick for the second press of a double click, so passing
                // it on here lets that press step the value too.
                OnMouseClick(e);
            }

        }

        // ----- Is-Input-Key -------

        protected override bool IsInputKey(Keys keyData)
        {
            // By default, some control keys are not handled by KeyDown event handlers 
            // Here the up arrow, down arrow, left arrow, and right arrow keys are sent to the KeyPress event handler. 
            if (_horizontal == true)
            {
                // Masking with KeyCode drops modifiers, so Shift+Right counts as well; this lets
                // the arrow keys along the axis reach OnKeyDown instead of moving focus.
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Right:
                    case Keys.Left:
                        return true;
                }

                // All other keys get the default handling.
                return base.IsInputKey(keyData);
            }
            else
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Up:
                    case Keys.Down:
                        return true;
                }
                return base.IsInputKey(keyData);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components, hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDB = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblFaderValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDB
            // 
            this.lblDB.BackColor = System.Drawing.Color.Transparent;
            this.lblDB.Location = new System.Drawing.Point(3, 0);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(55, 27);
            this.lblDB.TabIndex = 0;
            this.lblDB.Text = "0";
            this.lblDB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDB.Visible = false;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.BackColor = System.Drawing.Color.White;
            this.lblValue.ForeColor = System.Drawing.Color.Black;
            this.lblValue.Location = new System.Drawing.Point(3, 27);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(34, 13);
            this.lblValue.TabIndex = 1;
            this.lblValue.Text = "Value";
            this.lblValue.Visible = false;
            // 
            // lblFaderValue
            // 
            this.lblFaderValue.AutoSize = true;
            this.lblFaderValue.BackColor = System.Drawing.Color.White;
            this.lblFaderValue.ForeColor = System.Drawing.Color.Black;
            this.lblFaderValue.Location = new System.Drawing.Point(3, 43);
            this.lblFaderValue.Name = "lblFaderValue";
            this.lblFaderValue.Size = new System.Drawing.Size(61, 13);
            this.lblFaderValue.TabIndex = 2;
            this.lblFaderValue.Text = "FaderValue";
            this.lblFaderValue.Visible = false;
            // 
            // DordeTec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblFaderValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblDB);
            this.Name = "DordeTec";
            this.Size = new System.Drawing.Size(58, 382);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
