using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AirControls
{
	/// <summary>
	/// A rotary knob: Value within Minimum..Maximum in Steps, turned by dragging up or down.
	/// </summary>
	public class AirKnob : Control
	{
		public delegate void AirKnobEventHandler(AirKnob sender, int channel, int value, string flag);

		public enum KType { None = 0 }

		public event AirKnobEventHandler KnobChanged;

		private int _value;
		private int _minimum;
		private int _maximum = 100;
		private int _steps = 1;
		private bool _active;
		private string _knobLabel = "";
		private string _valueType = "";

		// The press point and the value it caught.
		private int startY;
		private int startValue;

		private StringFormat formatCtr = new StringFormat {Alignment = StringAlignment.Center};

		public AirKnob()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		#region Properties

		public bool Active
		{
			get { return _active; }
			set { _active = value; Invalidate(); }
		}

		public int Channel { get; set; }

		public bool FineMode { get; set; }

		public string Flag { get; set; }

		public string KnobLabel
		{
			get { return _knobLabel; }
			set { _knobLabel = value; Invalidate(); }
		}

		public Values.knobStyles KnobStyle { get; set; }

		public Values.knobTypes KnobType { get; set; }

		public int Maximum
		{
			get { return _maximum; }
			set { _maximum = value; Invalidate(); }
		}

		public int Minimum
		{
			get { return _minimum; }
			set { _minimum = value; Invalidate(); }
		}

		public int Steps
		{
			get { return _steps; }
			set { _steps = value; }
		}

		// Setting the value turns the knob without raising KnobChanged; it is kept within
		// Minimum..Maximum, so the range must be set first.
		public int Value
		{
			get { return _value; }
			set { _value = Math.Max(_minimum, Math.Min(_maximum, value)); Invalidate(); }
		}

		// The value in dB on the fader scale, shown by "fader" knobs; setting it moves to the
		// nearest step.
		public decimal ValueDB
		{
			get { return _value >= 0 && _value < Values.dbMap.Count ? Values.dbMap[_value] : 0; }
			set { Value = Values.FuzzyFind(Values.dbMap, value); }
		}

		// Labels for Minimum..Maximum; when given they are shown instead of the ValueType format,
		// until the ValueType changes from the one they were made for.
		public List<string> ValueList { get; set; }

		public string ValueType
		{
			get { return _valueType; }
			set { if (_valueType != "" && value != _valueType) ValueList = null; _valueType = value; Invalidate(); }
		}

		#endregion

		#region Mouse

		protected override void OnMouseDown(MouseEventArgs e)
		{
			startY = e.Y;
			startValue = _value;
			Focus();
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			// Like the fader: dragging up raises the value, the whole range takes three knob
			// heights, and fine mode moves a fifth as far. The result snaps to Steps.
			decimal moved = (startY - e.Y)*(decimal) (_maximum - _minimum)/(Height*3)/(FineMode ? 5 : 1);
			int newValue = (int) Math.Round((startValue + moved)/_steps)*_steps;
			newValue = Math.Max(_minimum, Math.Min(_maximum, newValue));

			if (newValue != _value)
			{
				_value = newValue;
				Invalidate();
				if (KnobChanged != null)
					KnobChanged(this, Channel, _value, Flag);
			}
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Brush textBrush = BackColor.GetBrightness() > 0.5 ? Brushes.Black : Brushes.WhiteSmoke;

			// Label line on top, value line below, the knob in between.
			int top = _knobLabel == "" ? 2 : Font.Height;
			int size = Math.Min(Width - 4, Height - top - Font.Height - 2);
			var face = new Rectangle((Width - size)/2, top, size, size);
			bool dark = KnobStyle == Values.knobStyles.Dark;

			using (var faceBrush = new SolidBrush(dark ? Color.FromArgb(60, 60, 60) : Color.Gainsboro))
				g.FillEllipse(faceBrush, face);
			g.DrawEllipse(_active ? new Pen(Color.Gold, 3) : Pens.Black, face);

			// The pointer sweeps 300°, from 120° at Minimum to 420° at Maximum, as on the fader's
			// gain knob.
			double angle = (120 + 300.0*(_value - _minimum)/(_maximum - _minimum))*Math.PI/180;
			float cx = face.X + size/2f;
			float cy = face.Y + size/2f;
			g.DrawLine(new Pen(dark ? Color.WhiteSmoke : Color.Black, 2), cx, cy,
			           cx + (float) Math.Cos(angle)*size/2, cy + (float) Math.Sin(angle)*size/2);

			if (_knobLabel != "")
				g.DrawString(_knobLabel, Font, textBrush, Width/2f, 0, formatCtr);
			g.DrawString(valueText(), Font, textBrush, Width/2f, Height - Font.Height, formatCtr);
		}

		private string valueText()
		{
			try
			{
				if (ValueList != null && ValueList.Count > 0)
					return ValueList[_value - _minimum];

				switch (_valueType)
				{
					case "fader":
						return _value == 0 ? "-oo" : ValueDB.ToString("0.0");
					case "ha":
						return Values.HAMap[_value - _minimum];
					case "pan":
						return Values.PanMap[_value - _minimum];
					case "onoff":
						return _value == 1 ? "On" : "Off";
					case "div10":
						return (_value/10m).ToString("+0.0;-0.0");
					case "div100":
						return (_value/100m).ToString("0.00");
					case "range":
						return _value == -70 ? "-oo" : _value.ToString();
					case "ms":
						return _value + "ms";
				}
				if (_valueType != null && Values.Maps.ContainsKey(_valueType))
					return Values.Maps[_valueType][_value];

				switch (KnobType)
				{
					case Values.knobTypes.TYPE_PERCENT:
						return _value + "%";
					case Values.knobTypes.TYPE_ONOFF:
						return _value == 1 ? "On" : "Off";
					case Values.knobTypes.TYPE_1DECIMAL:
						return (_value/10m).ToString("0.0");
					case Values.knobTypes.TYPE_DELAY:
						return (_value/10m).ToString("0.0") + "ms";
				}
				return _value.ToString();
			}
			catch (ArgumentOutOfRangeException)
			{
				// A value outside its map
				return "ERR";
			}
		}

		#endregion
	}
}
