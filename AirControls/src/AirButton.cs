/*
 * A Windows Forms button that paints itself as a rounded, gradient-filled body with a border and
 * centered text, plus an optional smaller second line and a small colored ellipse. Gradient and
 * solid brushes are cached in fields; the constructor, the BackColor setter and OnResize rebuild
 * them whenever the client area is non-empty, and OnPaint only reads them. Mouse down and up flip
 * a flag that makes OnPaint pick the darker pressed gradient. The nested ExtendedGraphics builds
 * the rounded paths used both for drawing and for the control's Region, which clips everything
 * outside the rounded outline.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AirControls
{
  public class AirButton : Button
  {
    private bool _highlight;
    private Color _borderColor = Color.Black;
    /// <summary>
    /// Two-pixel outline pen, replaced whenever BorderColor changes.
    /// </summary>
    private Pen _borderPen;
    /// <summary>
    /// Both gradients are sized to ClientRectangle when created, so they must be rebuilt after a
    /// size change. Normal goes from the back color to 10% darker; pressed goes from 5% to 15%
    /// darker.
    /// </summary>
    private Brush _fillBrush;
    private Brush _fillClickBrush;
    /// <summary>
    /// Color the whole client area is cleared to before drawing; it shows in the corners outside
    /// the rounded body.
    /// </summary>
    private Color _parentColor = Color.Gray;
    private Color _backColor = Color.Gray;
    /// <summary>
    /// The BackColor setter resets this to the back color, which hides the ellipse until LEDColor
    /// gives it a different value.
    /// </summary>
    private Color _LED = Color.Gray;
    private Brush _LEDBrush;
    private Brush _textBrush;
    /// <summary>
    /// Filled with a font at 75% of Font's size only when the constructor sees a non-empty client
    /// area, e.g. 8pt gives 6pt.
    /// </summary>
    public Font SubFont;
    private string _backText= "";
    public string Flag = "";
    /// <summary>
    /// True from a left-button press until any button is released.
    /// </summary>
    private bool _mouseDown;
    private IContainer components;

    public AirButton() : base()
    {
      // With UserPaint and an empty OnPaintBackground, OnPaint draws every pixel itself,
      // double-buffered to avoid flicker.
      DoubleBuffered = true;
      SetStyle(ControlStyles.UserPaint |
               ControlStyles.SupportsTransparentBackColor |
               ControlStyles.AllPaintingInWmPaint |
               ControlStyles.OptimizedDoubleBuffer, true);
      UpdateStyles();
      // The x passed to DrawString is the horizontal center, and Near line alignment makes y the
      // top of the text, which OnPaint relies on when it subtracts half the measured heights.
      formatCenter = new StringFormat();
      formatCenter.Alignment = StringAlignment.Center;
      formatCenter.LineAlignment = StringAlignment.Near;


      // Runs before the brushes are built, so the 90x88 size it sets is the rectangle they are
      // sized to.
      InitializeComponent();
      _borderPen = new Pen(_borderColor, 2.0f);
      // A gradient brush cannot be built from an empty rectangle, so every rebuild checks both
      // dimensions first.
      if (ClientRectangle.Width > 0)
      {
        if (ClientRectangle.Height > 0)
        {
          _fillBrush = new LinearGradientBrush(ClientRectangle, _backColor, ControlPaint.Dark(_backColor, 0.1f), 45.0f);
          _fillClickBrush = new LinearGradientBrush(ClientRectangle, ControlPaint.Dark(_backColor, 0.05f), ControlPaint.Dark(_backColor, 0.15f), 45.0f);
          _LEDBrush = new SolidBrush(_LED);
          _textBrush = new SolidBrush(ForeColor);
          if (SubFont == null)
          {
            SubFont = new Font(Font.FontFamily, Font.Size * 0.75f, Font.Style);
          }
        }
      }

    }

    public Color BorderColor
    {
      get { return _borderColor; }
      set { _borderColor = value; _borderPen = new Pen(_borderColor, 2.0f); Invalidate(); }
    }

    public override Color BackColor
    {
      get
      {
        return _backColor;
      }
      set
      {
        // The _LED color is overwritten too, so LEDColor must be set after BackColor to show the
        // ellipse. base.BackColor is never set. With an empty client area the old brushes stay
        // until OnResize rebuilds them.
        _LED = value;
        _backColor = value;
        if (ClientRectangle.Width > 0)
        {
          if (ClientRectangle.Height > 0)
          {
            _fillBrush = new LinearGradientBrush(ClientRectangle, _backColor, ControlPaint.Dark(_backColor, 0.1f), 45.0f);
            _fillClickBrush = new LinearGradientBrush(ClientRectangle, ControlPaint.Dark(_backColor, 0.05f), ControlPaint.Dark(_backColor, 0.15f), 45.0f);
            _LEDBrush = new SolidBrush(_LED);
            Invalidate();
          }
        }
      }
    }

    public override Color ForeColor
    {
      get
      {
        return base.ForeColor;
      }
      set
      {
        base.ForeColor = value;
        // The text brush is used for both text lines in OnPaint.
        _textBrush = new SolidBrush(base.ForeColor);
      }
    }

    public Color LEDColor
    {
      get
      {
        return _LED;
      }
      set
      {
        _LED = value;
        _LEDBrush = new SolidBrush(_LED);
        Invalidate();
      }
    }
    public override Font Font
    {
      get
      {
        return base.Font;
      }
      set
      {
        base.Font = value;
      }
    }
    public string BackText
    {
      get
      {
        return _backText;
      }
      set
      {
        _backText = value;
        this.Invalidate();
      }
    }
    public Color ParentColor
    {
      get
      {
        return _parentColor;
      }
      set
      {
        _parentColor = value;
        Invalidate();
      }
    }
    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        base.Text = value;
      }
    }

    /// <summary>
    /// Steps down from maxSize in 0.5-point steps until the measured text fits both limits; maxSize
    /// 10 tries 10, 9.5, and so on down to 4.5. A 4-point font is returned when nothing larger
    /// fits.
    /// </summary>
    private Font FontFit(string fontName, FontStyle fontStyle, string thisText,
                     int thisWide, int thisHigh, float maxSize)
    {
      Graphics G = CreateGraphics();
      for (;
           maxSize > 4;
           maxSize -= 0.5f)
      {
        Font thisFont = new Font(fontName, maxSize, fontStyle);
        SizeF thisSize = G.MeasureString(thisText, thisFont);
        if ((thisSize.Width <= thisWide) &&
            (thisSize.Height <= thisHigh))
        {
          return thisFont;
        }
      }

      // Can't fit at any larger size, just return 4 point
      return new Font(fontName, 4, fontStyle);
    }


    /// <summary>
    /// Adds the four corner arcs clockwise from the top right, each in a 2*radius box, so AddArc
    /// joins them with straight edges. It fills, then outlines, and returns the path.
    /// </summary>
    private GraphicsPath RoundRectangle(Graphics objG, Brush fillBrush, Pen objP, float h, float v,
float width, float height, float radius)
    {
      GraphicsPath gp = new GraphicsPath();
      gp.AddArc(h + width - (radius * 2), v, radius * 2, radius * 2, 270, 90);
      gp.AddArc(h + width - (radius * 2), v + height -
(radius * 2), radius * 2, radius * 2, 0, 90);
      gp.AddArc(h, v + height - (radius * 2), radius * 2, radius * 2, 90, 90);
      gp.AddArc(h, v, radius * 2, radius * 2, 180, 90);
      objG.FillPath(fillBrush, gp);
      objG.DrawPath(objP, gp);
      return gp;
    }


    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0) return;
      _fillBrush = new LinearGradientBrush(ClientRectangle, _backColor, ControlPaint.Dark(_backColor, 0.1f), 45.0f);
      _fillClickBrush = new LinearGradientBrush(ClientRectangle, ControlPaint.Dark(_backColor, 0.05f), ControlPaint.Dark(_backColor, 0.15f), 45.0f);
      _LEDBrush = new SolidBrush(_LED);
      Invalidate();
    }

    /// <summary>
    /// Left empty so the default background is not painted; OnPaint clears with _parentColor
    /// instead.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {

    }

    protected override void OnMouseDown(MouseEventArgs mevent)
    {
      // Only the left button selects the pressed look, but any press repaints.
      if (mevent.Button == MouseButtons.Left)
      {
        _mouseDown = true;
      }
      Invalidate();
      base.OnMouseDown(mevent);
    }

    protected override void OnMouseUp(MouseEventArgs mevent)
    {
      _mouseDown = false;
      Invalidate();
      base.OnMouseUp(mevent);
    }

    StringFormat formatCenter;
    protected override void OnPaint(PaintEventArgs e)
    {
      if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0) return;
      ExtendedGraphics path = new ExtendedGraphics(e.Graphics);
      e.Graphics.Clear(_parentColor);
      
      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
      e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

      if (_mouseDown)
      {
        // The path spans 0 to Width-2 and Height-2, leaving room for the 2-pixel pen. At 90x88,
        // 86/2 = 43 exceeds radius 12, so real rounded corners are drawn; at height 20, 18/2 = 9
        // is below 12, so a capsule is drawn.
        path.FillRoundRectangle(_fillClickBrush, 0, 0, Width - 2, Height - 2, 12);
   
        path.DrawRoundRectangle(_borderPen, 0, 0, Width - 2, Height - 2, 12);
      }
      else
      {
        path.FillRoundRectangle(_fillBrush, 0, 0, Width - 2, Height - 2, 12);
 
        path.DrawRoundRectangle(_borderPen, 0, 0, Width - 2, Height - 2, 12);
      }
      // Reset on every paint so the hit-test and visible area follow the current size. The
      // rectangle reaches one pixel past each edge, and radius 10 rounds the corners.
      Region = new Region(path.GetRoundedRect(new Rectangle(-1, -1, Width+1, Height+1), 10.0f));

      // Measure the text heights to center the lines vertically
      float hh = 0f;
      float hh2 = 0f;
      if (_backText.Length > 0)
      {
        // Measuring with Width as the layout width accounts for wrapping, and the 0.95 factor
        // tightens the line spacing. The block of both lines is centered: with Height 88, hh 19
        // and hh2 14, the first line's top is 44 - 16.5 - 1 = 26.5 and the second's is 44 - 16.5 +
        // 19 - 2 = 44.5.
        hh = e.Graphics.MeasureString(Text, Font, this.Width).Height * 0.95f;
        hh2 = e.Graphics.MeasureString(_backText, SubFont, this.Width).Height * 0.95f;

        e.Graphics.DrawString(Text, Font, _textBrush, Width / 2, Height / 2.0f - (hh+hh2) / 2.0f - 1, formatCenter);
        e.Graphics.DrawString(_backText, SubFont, _textBrush, Width / 2, Height / 2.0f - (hh + hh2) / 2.0f + hh - 2, formatCenter);
      }
      else
      {
        // A single line's top is half its height above the vertical center.
        hh = e.Graphics.MeasureString(Text, Font, this.Width).Height * 0.95f;
        e.Graphics.DrawString(Text, Font, _textBrush, Width / 2.0f, Height / 2.0f - hh / 2.0f - 0, formatCenter);
      }

      // The ellipse spans 40% to 60% of the width and 7.5% to 22.5% of the height; at 90x88 that
      // is x 36, y 6.6, size 18 by 13.2.
      if (_LED != _backColor)
        e.Graphics.FillEllipse(_LEDBrush, Width * 0.4f, Height * 0.075f, Width * 0.2f, Height * 0.15f);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sets the default 90x88 size between suspend and resume layout.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.BackgroundImageLayout = ImageLayout.Stretch;
      this.Name = "AirMeter";
      this.Size = new Size(90, 88);
      this.ResumeLayout(false);
    }


    /// <summary>
    /// Wraps a Graphics object; the int overloads convert their arguments to float and forward them
    /// to the float versions.
    /// </summary>
    public class ExtendedGraphics
    {
        public ExtendedGraphics(System.Drawing.Graphics graphics)
        {
            Graphics = graphics;
        }

        private System.Drawing.Graphics mGraphics = null;
        public System.Drawing.Graphics Graphics
        {
            get { return mGraphics; }
            set { mGraphics = value; }
        }

        #region FillRoundRectangleMethods

        public void FillRoundRectangle(System.Drawing.Brush brush, int x, int y, int width, int height, int radius)
        {
            // Convert the values
            float dblX = Convert.ToSingle(x);
            float dblY = Convert.ToSingle(y);
            float dblWidth = Convert.ToSingle(width);
            float dblHeight = Convert.ToSingle(height);
            float dblRadius = Convert.ToSingle(radius);

            FillRoundRectangle(brush, dblX, dblY, dblWidth, dblHeight, dblRadius);
        }

        public void FillRoundRectangle(System.Drawing.Brush brush,
        float x,
        float y,
        float width,
        float height,
        float radius)
        {
            RectangleF r = new RectangleF(x, y, width, height);
            System.Drawing.Drawing2D.GraphicsPath GraphPath = GetRoundedRect(r, radius);
            Graphics.FillPath(brush, GraphPath);
        }

        #endregion

        #region DrawRoundRectangleMethods

        public void DrawRoundRectangle(System.Drawing.Pen pen, int x, int y, int width, int height, int radius)
        {
            // Convert the values
            float dblX = Convert.ToSingle(x);
            float dblY = Convert.ToSingle(y);
            float dblWidth = Convert.ToSingle(width);
            float dblHeight = Convert.ToSingle(height);
            float dblRadius = Convert.ToSingle(radius);

            DrawRoundRectangle(pen, dblX, dblY, dblWidth, dblHeight, dblRadius);
        }

        public void DrawRoundRectangle(System.Drawing.Pen pen,
        float x,
        float y,
        float width,
        float height,
        float radius)
        {
            RectangleF r = new RectangleF(x, y, width, height);
            System.Drawing.Drawing2D.GraphicsPath GraphPath = GetRoundedRect(r, radius);
            Graphics.DrawPath(pen, GraphPath);
        }

        #endregion

        public System.Drawing.Drawing2D.GraphicsPath GetRoundedRect(RectangleF baseRect, float radius)
        {
            // A zero or negative radius yields a plain rectangle.
            if (radius <= 0.0F)
            {
                GraphicsPath mPath = new GraphicsPath();
                mPath.AddRectangle(baseRect);
                mPath.CloseFigure();
                return mPath;
            }

            // If the radius is at least as large as half of the width or height, 
            // then we need to cap it, or the arc will never close.
            if (radius >= (Math.Min(baseRect.Width, baseRect.Height)) / 2.0)
                return GetCapsule(baseRect);

            // Next, create a path that's a series of lines and arcs.
            float diameter = radius * 2.0F;
            // One diameter-sized arc box is moved from corner to corner. AddArc joins consecutive
            // arcs with straight lines, which form the four edges before CloseFigure seals the
            // path.
            SizeF sizeF = new SizeF(diameter, diameter);

            RectangleF arc = new RectangleF(baseRect.Location, sizeF);
            GraphicsPath path = new GraphicsPath();

            // top left
            path.AddArc(arc, 180, 90);

            // top right
            arc.X = baseRect.Right - diameter;
            path.AddArc(arc, 270, 90);

            // bottom right
            arc.Y = baseRect.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // bottom left
            arc.X = baseRect.Left;
            path.AddArc(arc, 90, 90);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Used when the radius reaches half the shorter side. Both ends become semicircles whose
        /// diameter is the shorter side, and a square gives a circle. If building the path throws,
        /// an ellipse over the rectangle is added instead.
        /// </summary>
        private GraphicsPath GetCapsule(RectangleF baseRect)
        {
            float diameter;
            RectangleF arc;
            GraphicsPath mPath = new GraphicsPath();
            try
            {
                if (baseRect.Width > baseRect.Height)
                {
                    // return horizontal capsule
                    diameter = baseRect.Height;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    mPath.AddArc(arc, 90, 180);
                    arc.X = baseRect.Right - diameter;
                    mPath.AddArc(arc, 270, 180);
                }
                else if (baseRect.Width < baseRect.Height)
                {
                    // return vertical capsule
                    diameter = baseRect.Width;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    mPath.AddArc(arc, 180, 180);
                    arc.Y = baseRect.Bottom - diameter;
                    mPath.AddArc(arc, 0, 180);
                }
                else
                {
                    // return circle
                    mPath.AddEllipse(baseRect);
                }
            }
            catch (Exception)
            {
                mPath.AddEllipse(baseRect);
            }
            finally
            {
                // Closes whichever figure was added, on both the normal and the exception path.
                mPath.CloseFigure();
            }
            return mPath;
        }
    }

  }
}
