using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using AirControls.Properties;
using static AirControls.Values;

namespace AirControls
{
	public partial class DordeTec : UserControl
	{
		#region Fields

		public event DordeTecEventHandler FaderChanged;

		// Written by the forms directly as well as through FineMode.
		public bool fineMode;

		private IContainer components = null;
		private Label lblDB;
		private Label lblValue;
		private Label lblFaderValue;

		private int channel;
		private int faderValue;
		private int faderMinimum;
		private int faderMaximum = 1023;
		private decimal faderRange = 1023;
		private int faderSteps = 1;
		private string _valueType = "fader";
		private string _labelType = "fader";
		private string _meterType = "side";
		private string _faderColor;
		private string _valueLabel = "";
		private bool _horizontal;
		private bool _faderTails;
		private bool _showKnob;
		private bool _showMeter;
		private bool isActive;
		private int meterLevel;

		// Mouse state: the press point, the gap between press and thumb, and whether the press
		// caught the thumb.
		private int startX;
		private int startY;
		private int offsetX;
		private int offsetY;
		private bool thumbed;
		private bool shifted;

		// Layout found by the last paint.
		private int travelLeft;
		private int travelRight;
		private int travelTop;
		private int travelBottom;
		private int lastXPos;
		private int lastYPos;

		private Bitmap bgCache = null; // none is kept, see PaintFader
		private Bitmap imgThumb;
		private Bitmap imgHorizThumb;
		private Bitmap imgKnob;
		private Pen penBlack = new Pen(Color.Black, 8);
		private Pen penMajor = new Pen(Color.Black);
		private Pen penMinor = new Pen(Color.Black);
		private Pen penBorder;
		private Pen penFore;
		private Pen penTail;
		private Font fntArial = new Font("Arial", 8f);
		private Font fntArialSM = new Font("Arial", 6.5f);
		private StringFormat formatCtr = new StringFormat {Alignment = StringAlignment.Center};
		private StringFormat formatRight = new StringFormat {Alignment = StringAlignment.Far};

		#endregion

		public DordeTec()
		{
			InitializeComponent();
			DoubleBuffered = true;
			FaderColor = "Blue";
			KnobColor = "White";
			TailColor = Color.Coral;
		}

		#region Properties

		public int Channel
		{
			get { return channel; }
			set { channel = value; Invalidate(); }
		}

		// The colour names pick the thumb image (thumb_blue, thumb_red ...); "Missing" marks a
		// channel the console lacks.
		public string FaderColor
		{
			get { return _faderColor; }
			set
			{
				_faderColor = value;
				imgThumb = (Bitmap) Resources.ResourceManager.GetObject("thumb_" + value.ToLower()) ?? Resources.thumb_lessblue;
				imgHorizThumb = imgThumb;
				Invalidate();
			}
		}

		// "White" or "Red"; any other name falls back to the white knob when painting.
		public string KnobColor
		{
			get { return _knobColor; }
			set { _knobColor = value; imgKnob = (Bitmap) Resources.ResourceManager.GetObject("knob_" + value.ToLower()); Invalidate(); }
		}
		private string _knobColor;

		public Values.faderTypes FaderStyle { get; set; }

		public bool FaderTails
		{
			get { return _faderTails; }
			set { _faderTails = value; Invalidate(); }
		}

		public bool FineMode
		{
			get { return fineMode; }
			set { fineMode = value; }
		}

		public string Flag { get; set; }

		public bool Horizontal
		{
			get { return _horizontal; }
			set { _horizontal = value; Invalidate(); }
		}

		public bool IsActive
		{
			get { return isActive; }
			set { isActive = value; Invalidate(); }
		}

		public string LabelType
		{
			get { return _labelType; }
			set { _labelType = value; Invalidate(); }
		}

		public int Maximum
		{
			get { return faderMaximum; }
			set { faderMaximum = value; faderRange = faderMaximum - faderMinimum; Invalidate(); }
		}

		public int Minimum
		{
			get { return faderMinimum; }
			set { faderMinimum = value; faderRange = faderMaximum - faderMinimum; Invalidate(); }
		}

		public int MeterLevel
		{
			get { return meterLevel; }
			set { meterLevel = value; Invalidate(); }
		}

		public string MeterType
		{
			get { return _meterType; }
			set { _meterType = value; Invalidate(); }
		}

		public bool ShowKnob
		{
			get { return _showKnob; }
			set { _showKnob = value; Invalidate(); }
		}

		public bool ShowMeter
		{
			get { return _showMeter; }
			set { _showMeter = value; Invalidate(); }
		}

		public int Steps
		{
			get { return faderSteps; }
			set { faderSteps = value; }
		}

		public Color TailColor { get; set; }

		public string TickType { get; set; }

		// Setting the value moves the fader without raising FaderChanged; it is kept within
		// Minimum..Maximum, so the range must be set first.
		public int Value
		{
			get { return faderValue; }
			set { faderValue = Math.Max(faderMinimum, Math.Min(faderMaximum, value)); Invalidate(); }
		}

		// The value in dB on the fader scale; setting it moves to the nearest step.
		public decimal ValueDB
		{
			get { return faderValue >= 0 && faderValue < dbMap.Count ? dbMap[faderValue] : 0; }
			set { Value = FuzzyFind(dbMap, value); }
		}

		public int ValueInt
		{
			get { return Value; }
			set { Value = value; }
		}

		public string ValueType
		{
			get { return _valueType; }
			set { _valueType = value; Invalidate(); }
		}

		// The thumb position of the last paint: x includes travelLeft, y is below travelTop.
		private int XPos
		{
			get { return lastXPos; }
		}

		private int YPos
		{
			get { return lastYPos; }
		}

		// Pixel length of the travel.
		private decimal travelSpace
		{
			get { return _horizontal ? Width - travelLeft - travelRight : Height - travelTop - travelBottom; }
		}

		#endregion

		#region Methods

		// Moves the fader and reports the move as a user change would.
		public void SetValue(int newValue)
		{
			int oldValue = faderValue;
			Value = newValue;

			if (faderValue != oldValue)
				OnFaderChanged(EventArgs.Empty);
		}

		protected virtual void OnFaderChanged(EventArgs e)
		{
			Invalidate();
			if (FaderChanged != null)
				FaderChanged(channel, faderValue, Flag);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			PaintFader(e);
		}

		// Pens that follow the colour properties.
		private void cacheGraphics(Graphics g)
		{
			g.TextRenderingHint = TextRenderingHint.AntiAlias;
			penBorder = _faderColor == "Missing" ? Pens.Black : new Pen(Color.FromName(_faderColor));
			penFore = new Pen(ForeColor);
			penTail = new Pen(TailColor, 4);
		}

		private int intRound(decimal d)
		{
			return (int) Math.Round(d);
		}

		#endregion
	}
}
