using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AirControls
{
	/// <summary>
	/// A panel drawn by its PanelType with a border; as an EQ graph it draws the curve and band
	/// handles given by SetPoints.
	/// </summary>
	public class AirPanel : Panel
	{
		private Values.panelTypes _panelType;
		private Color _borderColor = Color.Black;
		private float _borderSize = 1;
		private Color _eqColor = Color.Lime;

		private Point[] eqCurve;
		private Point[] eqHandles;
		private int eqNear = -1;
		private int eqActive = -1;

		public AirPanel()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public Values.panelTypes PanelType
		{
			get { return _panelType; }
			set { _panelType = value; Invalidate(); }
		}

		public Color BorderColor
		{
			get { return _borderColor; }
			set { _borderColor = value; Invalidate(); }
		}

		public float BorderSize
		{
			get { return _borderSize; }
			set { _borderSize = value; Invalidate(); }
		}

		public Color EQColor
		{
			get { return _eqColor; }
			set { _eqColor = value; Invalidate(); }
		}

		// curve is a closed outline (its last two points run back along the 0 dB line); near and
		// active are indexes into handles, -1 for none.
		public void SetPoints(Point[] curve, Point[] handles, int near, int active)
		{
			eqCurve = curve;
			eqHandles = handles;
			eqNear = near;
			eqActive = active;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rect = ClientRectangle;

			switch (_panelType)
			{
				case Values.panelTypes.DCA:
				case Values.panelTypes.BLUE_METAL:
				case Values.panelTypes.LCD:
					// Shaded from top to bottom: the panel colour, blue metal or an LCD green.
					Color light = _panelType == Values.panelTypes.DCA ? BackColor : _panelType == Values.panelTypes.LCD ? Color.FromArgb(150, 170, 120) : Color.FromArgb(90, 110, 140);
					using (var brush = new LinearGradientBrush(rect, light, ControlPaint.Dark(light, 0.2f), 90f))
						g.FillRectangle(brush, rect);
					break;
				case Values.panelTypes.Carved:
					ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Sunken);
					return;
				case Values.panelTypes.EQGraph:
					paintEQ(g);
					break;
			}

			if (_borderSize > 0)
			{
				using (var pen = new Pen(_borderColor, _borderSize))
					g.DrawRectangle(pen, _borderSize/2, _borderSize/2, Width - _borderSize, Height - _borderSize);
			}
		}

		private void paintEQ(Graphics g)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;

			// The graph spans -20..+20 dB over the height: a line every 6 dB, 0 dB brighter.
			for (int db = -18; db <= 18; db += 6)
			{
				int y = Height/2 - db*Height/40;
				g.DrawLine(db == 0 ? Pens.Gray : Pens.DimGray, 0, y, Width, y);
			}

			if (eqCurve != null && eqCurve.Length > 2)
			{
				using (var fill = new SolidBrush(Color.FromArgb(60, _eqColor)))
					g.FillPolygon(fill, eqCurve);
				using (var pen = new Pen(_eqColor, 2))
					g.DrawPolygon(pen, eqCurve);
			}

			if (eqHandles == null)
				return;

			for (int i = 0; i < eqHandles.Length; i++)
			{
				var handle = new Rectangle(eqHandles[i].X - 5, eqHandles[i].Y - 5, 10, 10);
				if (i == eqActive)
					using (var brush = new SolidBrush(_eqColor))
						g.FillEllipse(brush, handle);
				g.DrawEllipse(i == eqNear ? Pens.White : Pens.Gray, handle);
			}
		}
	}
}
