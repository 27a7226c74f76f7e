/*
 * Draws a tab control's headers by hand, using the background and foreground colours from the
 * saved application settings. The constructor turns on owner-drawn, double-buffered user painting
 * and subscribes a DrawItem handler. OnPaint does most of the work: it shrinks the font to fit the
 * first tab, then draws every unselected tab lowered and shaded, and then draws the selected tab
 * over them so that it joins the page. OnResize forces a repaint, and OnPaintBackground clears the
 * whole control to the background colour.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DordeTec
{
    /* TABCONTROL */

    public class CTabControl : TabControl
    {
        public CTabControl()
        {
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            // With UserPaint set, OnPaint below draws the tab strip, and the double-buffering
            // flags keep repaints from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DrawItem += new DrawItemEventHandler(RepaintControls);
            
            this.Invalidate();
        }
        /// <summary>
        /// Steps from maxSize down in half points until thisText measures no wider than thisWide,
        /// and returns that font. For example, with a limit of 60 pixels it tries 16, 15.5, 15 and
        /// so on. If even 4.5 points is too wide, the loop stops and a 4-point font is returned.
        /// Each rejected font is disposed, and the caller owns the returned font.
        /// </summary>
        private Font FontFit(Font thisFont, string thisText, int thisWide, float maxSize)
        {
            using (Graphics g = this.CreateGraphics())
            {
                float stringWidth = 0;
                for (; maxSize > 4; maxSize -= .5f)
                {
                    Font helpfont = new Font(thisFont.FontFamily, maxSize, thisFont.Style);
                    stringWidth = g.MeasureString(thisText, helpfont).Width;
                    if (stringWidth <= thisWide)
                        return helpfont;
                    helpfont.Dispose();
                }
                return new Font(thisFont.FontFamily, 4, thisFont.Style);
            }
        }

        #region Event Handling

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The tab rectangles change size with the control, so the whole control is repainted.
            this.Invalidate();
        }
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            pevent.Graphics.Clear(Properties.Settings.Default.c_background);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Returns when no tab is selected, which includes a control with no pages. The code
            // below reads tab 0 and the selected tab, so it needs both to exist.
            if (this.SelectedIndex == -1)
                return;

            // Sizes the font so the word "Sends" fits the first tab less 4 pixels, so every tab
            // shares one font no larger than 16 points.
            // Only a different font is set: Mono repaints on every Font set, even of an equal font.
            Font fit = FontFit(this.Font, "Sends", this.GetTabRect(0).Width - 4, 16);
            if (!fit.Equals(this.Font)) this.Font = fit;

            Brush foreBrush;
            Brush backBrush;
            Pen bordPen;
            int i;

            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;

            bordPen = new Pen(Brushes.LightGray, 3f);

            for (i = 0; i < this.TabCount; i++)
            {
                Rectangle _TabRect = this.GetTabRect(i);
                // Unselected tabs are moved down and shortened by 3 pixels, so the selected tab
                // stands taller than the rest.
                if (i != this.SelectedIndex)
                {
                    _TabRect.Y += 3;
                    _TabRect.Height -= 3;
                    // A dark background, with lightness under 0.5, gets factors above 1 for the
                    // fill and the border. A light background gets factors below 1.
                    if (Properties.Settings.Default.c_background.GetBrightness() < 0.5)
                    {
                        backBrush = new SolidBrush(RGBHSL.ModifyBrightness(Properties.Settings.Default.c_background, 1.6));
                        bordPen.Brush = new SolidBrush(RGBHSL.ModifyBrightness(Properties.Settings.Default.c_background, 2));
                        foreBrush = new SolidBrush(Properties.Settings.Default.c_foreground);
                    }
                    else
                    {
                        backBrush = new SolidBrush(RGBHSL.ModifyBrightness(Properties.Settings.Default.c_background, 0.4));
                        bordPen.Brush = new SolidBrush(RGBHSL.ModifyBrightness(Properties.Settings.Default.c_background, 0.2));
                        foreBrush = new SolidBrush(Properties.Settings.Default.c_foreground);
                    }

                    string tabName = this.TabPages[i].Text;

                    // Draw the background.
                    e.Graphics.FillRectangle(backBrush, _TabRect);
                    // The text is drawn into the tab's full, unshifted rectangle, so it is centred
                    // as it would be on the selected tab.
                    e.Graphics.DrawRectangle(bordPen, _TabRect);

                    // Draw the tab header text.
                    e.Graphics.DrawString(this.TabPages[i].Text, this.Font, Brushes.WhiteSmoke, this.GetTabRect(i), drawFormat);
                }
            }

            Rectangle _BorderRect = this.TabPages[0].ClientRectangle;
            _BorderRect.Y += this.GetTabRect(0).Height + 2;
            _BorderRect.X += 1;
            _BorderRect.Height += 4;
            _BorderRect.Width += 4;


            // The selected tab is drawn after the loop, so its fill and border are painted over
            // the edges of its neighbours.
            i = this.SelectedIndex;
            Rectangle _TabRect2 = this.GetTabRect(i);

            backBrush = new SolidBrush(Properties.Settings.Default.c_background);
            foreBrush = new SolidBrush(Properties.Settings.Default.c_foreground);
            string tabName2 = this.TabPages[i].Text;


            // Draw the background.
            e.Graphics.FillRectangle(backBrush, _TabRect2);

            bordPen.Color = Color.LightGray;
            e.Graphics.DrawRectangle(bordPen, _TabRect2);

            bordPen.Color = Properties.Settings.Default.c_background;
            // A line in the background colour is drawn along the selected tab's bottom edge and
            // covers that part of the border, so the tab looks joined to its page.
            e.Graphics.DrawLine(bordPen, _TabRect2.X + 2, _TabRect2.Y + _TabRect2.Height, _TabRect2.X + _TabRect2.Width - 1, _TabRect2.Y + _TabRect2.Height);

            // Draw the tab header text.
            e.Graphics.DrawString(this.TabPages[i].Text, this.Font, foreBrush, this.GetTabRect(i), drawFormat);


            // The base call comes after the custom drawing, so it raises Paint for any
            // subscribers.
            base.OnPaint(e);
        }

        #endregion

        #region Drawing Stuff

        /// <summary>
        /// Handles DrawItem for a single tab, and also fills the strip to the right of the last
        /// tab.
        /// </summary>
        private void RepaintControls(object sender, DrawItemEventArgs e)
        {
            Font currentFont;
            Brush textBrush;
            Brush backBrush;
            Rectangle tabBounds = e.Bounds;

            // Each page's BackColor is set to the settings colour as its tab is drawn, and the
            // unselected branch below reads that value.
            TabPages[e.Index].BackColor = Properties.Settings.Default.c_background;

            if (e.Index == this.SelectedIndex)
            {
                currentFont = new Font(e.Font, e.Font.Style);
                textBrush = new SolidBrush(Color.DimGray);
                backBrush = new SolidBrush(Properties.Settings.Default.c_foreground);
                // The selected tab is inset by half of Padding.X on each side and by Padding.Y at
                // the top and bottom. With a padding of (6,3), bounds of (0,0,80,20) become
                // (3,3,74,14).
                tabBounds = new Rectangle(tabBounds.X + Padding.X / 2, tabBounds.Y + Padding.Y, tabBounds.Width - Padding.X, tabBounds.Height - Padding.Y * 2);
            }
            else // This tab is not selected, use the background color for the tab number text.
            {
                currentFont = new Font(e.Font, e.Font.Style & ~FontStyle.Bold);
                // For unselected tabs, the page's BackColor fills the rectangle and its ForeColor
                // draws the text.
                textBrush = new SolidBrush(this.TabPages[e.Index].BackColor);
                backBrush = new SolidBrush(this.TabPages[e.Index].ForeColor);
            }
            string tabName = this.TabPages[e.Index].Text;

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Draw the background.
            e.Graphics.FillRectangle(textBrush, tabBounds);

            // Draw the tab name.
            e.Graphics.DrawString(tabName, currentFont, backBrush, tabBounds, stringFormat);

            #region extend tabs

            Brush br = new SolidBrush(Color.DodgerBlue);
            Rectangle _TabRect = this.GetTabRect(this.TabPages.Count - 1);
            Rectangle _Area = new Rectangle();
            // The area starts at the last tab's right edge plus the control's Left. For example, a
            // right edge of 200 and Left of 10 give x = 210, and with Right at 500 the width is
            // 290.
            _Area.Location = new Point(_TabRect.Right + this.Left, this.Top);
            _Area.Size = new Size(this.Right - _Area.Left, _TabRect.Height);
            e.Graphics.FillRectangle(br, _Area);
            br.Dispose();

            #endregion

            // Release resources.
            stringFormat.Dispose();
            // The brushes, font and format made on each call are disposed here, so repeated
            // DrawItem events do not pile up GDI objects.
            textBrush.Dispose();
            backBrush.Dispose();
            currentFont.Dispose();
        }
        #endregion

    }
}
