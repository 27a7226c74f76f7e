/*
 * Draws a level bar for a decimal value over an integer Minimum..Maximum range, in one of four
 * styles chosen by BarStyle. Setting Value, TickMark, BarStyle or a colour invalidates the control
 * so the next paint redraws it. OnPaint turns the value into a fraction of the range, fills the
 * bar or LED segments from that fraction, and then outlines the control in BorderColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AirControls
{
	/// <summary>
	/// A level bar for Value within Minimum..Maximum, drawn by its BarStyle.
	/// </summary>
	public class AirMeter : Control
	{
		private decimal _value;
		private decimal _tickMark;
		private Values.meterStyles _barStyle;
		private Color _barColor = Color.Lime;
		private Color _borderColor = Color.DimGray;

		public AirMeter()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
			// With Minimum left at 0, the default range is 0..127.
			Maximum = 127;
		}

		public Color BarColor
		{
			get { return _barColor; }
			set { _barColor = value; Invalidate(); }
		}

		public Values.meterStyles BarStyle
		{
			get { return _barStyle; }
			set { _barStyle = value; Invalidate(); }
		}

		public Color BorderColor
		{
			get { return _borderColor; }
			set { _borderColor = value; Invalidate(); }
		}

		public uint Channel { get; set; }

		public int Maximum { get; set; }

		public int Minimum { get; set; }

		// A mark this many units (dB) below Maximum, drawn on Left meters (the dynamics threshold).
		public decimal TickMark
		{
			get { return _tickMark; }
			set { _tickMark = value; Invalidate(); }
		}

		public decimal Value
		{
			get { return _value; }
			set { _value = value; Invalidate(); }
		}

		public decimal ValueDB { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// This is the filled fraction of the range: Value 64 over 0..127 gives about 0.5. The
			// division is in decimal, so Maximum equal to Minimum throws.
			float part = (float) ((_value - Minimum)/(Maximum - Minimum));

			using (var bar = new SolidBrush(_barColor))
			{
				switch (_barStyle)
				{
					case Values.meterStyles.Left:
						g.FillRectangle(bar, 0, 0, Width*part, Height);
						// With Minimum -60, Maximum 0 and TickMark -20, x is Width*40/60, two
						// thirds across.
						float x = (float) (Width*(Maximum + _tickMark - Minimum)/(Maximum - Minimum));
						g.DrawLine(Pens.Red, x, 0, x, Height);
						break;
					case Values.meterStyles.Coral2Right:
						// Grows from the right edge (gain reduction).
						g.FillRectangle(bar, Width*(1 - part), 0, Width*part, Height);
						break;
					case Values.meterStyles.RightFader:
						g.FillRectangle(bar, 0, Height*(1 - part), Width, Height*part);
						break;
					case Values.meterStyles.LED:
						// Ten segments lit in ForeColor, which the battery display switches.
						using (var led = new SolidBrush(ForeColor))
						{
							// This lights segments while i < part*10, so part 0.35 lights four
							// segments and part 0.3 lights three.
							for (int i = 0; i < 10 && i < part*10; i++)
								g.FillRectangle(led, i*Width/10f + 1, 1, Width/10f - 2, Height - 2);
						}
						break;
				}
			}

			using (var pen = new Pen(_borderColor))
				g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}
	}
}
