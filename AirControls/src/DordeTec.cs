/*
 * Paints one fader control, either as a horizontal slider or as a vertical strip with an optional
 * rotary gain knob and level meter. Scale ticks and their labels come from a per-type switch on
 * _valueType, which picks tick offsets, a marker table from Values and how many minor ticks sit
 * between major ones; the current value's caption comes from a second switch on the same string.
 * Drawing reads shared fields such as faderValue, faderMinimum, faderRange and meterLevel. It
 * writes back travelLeft, travelRight, travelTop, travelBottom, lastXPos, lastYPos and
 * _valueLabel, and the side meter also writes meterLevel.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using AirControls.Properties;
using static AirControls.Values;

namespace AirControls
{
	public partial class DordeTec : UserControl
	{
		/// <summary>
		/// Checks for an unassigned channel first and otherwise takes one of two orientation
		/// branches. Each branch draws, in order: background and border, the scale (or bgCache when
		/// one is set), the value caption, the track and tail, and finally the thumb, so the thumb
		/// always lands on top. Any exception anywhere in the paint ends at the outer catch.
		/// </summary>
		protected void PaintFader(PaintEventArgs e)
		{
			try
			{
				// A channel of -1 gets only a cleared panel, a 20-pixel header strip in the border
				// colour and a one-pixel border, with no scale, value or thumb.
				if (channel == -1)
				{
					e.Graphics.Clear(BackColor);
					e.Graphics.FillRectangle(penBorder.Brush, 0, 0, Width, 20);
					e.Graphics.DrawRectangle(penBorder, 0, 0, Width - 1, Height - 1);
					return;
				}

				// No background bitmap is kept (DrawToBitmap would only run this paint again), so
				// cacheGraphics and the scale branches below run on every paint.
				if (bgCache == null)
				{
					// bgCache is tested again below, so whatever this call leaves in bgCache
					// decides whether the scale is drawn tick by tick or copied as one image.
					cacheGraphics(e.Graphics);
				}
				// Draw the slider

				if (_horizontal)
				{
					// Focus or isActive gives a background darkened by 10 percent and a gold
					// border; otherwise the normal back colour and penBorder are used.
					if (Focused || isActive)
					{
						e.Graphics.Clear(ControlPaint.Dark(BackColor, 0.1f));
						e.Graphics.DrawRectangle(Pens.Gold, 0, 0, Width - 1, Height - 1);
					}
					else
					{
						e.Graphics.Clear(BackColor);
						e.Graphics.DrawRectangle(penBorder, 0, 0, Width - 1, Height - 1);
					}

					// Fixed margins of 58 pixels on the left and 48 on the right leave room for
					// the value box and the end labels, so the usable travel is Width minus 106.
					travelLeft = 58;
					travelRight = 48;

					int travelDistance = Width - travelLeft - travelRight;
					int perYpos = 0;

					// Maps the value linearly onto the travel. For example, Width 306 gives
					// travelDistance 200; with faderMinimum -50, faderRange 100 and faderValue 0,
					// the result is 50*2 + 58 = 158. Math.Round on a decimal rounds halves to
					// even.
					perYpos = (int) Math.Round((faderValue - faderMinimum)*(travelDistance/faderRange), 0) + travelLeft;

					if (bgCache == null)
					{
						// majorMinor is the number of minor lines drawn in each gap between two
						// major ticks.
						decimal majorMinor = 2;
						int[] minorScales;
						string[] scaleMarkers;
						switch (_valueType)
						{
							// A majorMinor of 0 means the inner loop never runs, so on/off sliders
							// show only the two major ticks.
							case "onoff":
								minorScales = new[] {0, 1};
								scaleMarkers = new[] {"Off", "On"};
								majorMinor = 0;
								break;
							case "ha":
								// These ticks are offsets from faderMinimum in value units, not
								// pixels, and are also used below as indexes into scaleMarkers.
								minorScales = new[] {0, 10, 20, 30, 40, 50, 60, 70};
								scaleMarkers = HAMap.ToArray();
								majorMinor = 3;
								break;
							case "pan":
								minorScales = new[] {0, 21, 42, 63, 84, 105, 126};
								scaleMarkers = PanMap.ToArray();
								majorMinor = 3;
								break;
							case "q":
								minorScales = new int[0];
								scaleMarkers = qMap.ToArray();
								majorMinor = 3;
								break;
							case "holdtime44":
								minorScales = new int[0];
								scaleMarkers = holdTime44Map.ToArray();
								majorMinor = 3;
								break;
							case "holdtime48":
								minorScales = new int[0];
								scaleMarkers = holdTime48Map.ToArray();
								majorMinor = 3;
								break;
							case "holdtime88":
								minorScales = new int[0];
								scaleMarkers = holdTime88Map.ToArray();
								majorMinor = 3;
								break;
							case "holdtime96":
								minorScales = new int[0];
								scaleMarkers = holdTime96Map.ToArray();
								majorMinor = 3;
								break;
							case "decay44":
								minorScales = new int[0];
								scaleMarkers = decay44Map.ToArray();
								majorMinor = 3;
								break;
							case "decay48":
								minorScales = new int[0];
								scaleMarkers = decay48Map.ToArray();
								majorMinor = 3;
								break;
							case "decay88":
								minorScales = new int[0];
								scaleMarkers = decay88Map.ToArray();
								majorMinor = 3;
								break;
							case "decay96":
								minorScales = new int[0];
								scaleMarkers = decay96Map.ToArray();
								majorMinor = 3;
								break;
							case "ratio":
								minorScales = new int[0];
								scaleMarkers = ratioMap.ToArray();
								majorMinor = 3;
								break;
							case "expandergain":
								minorScales = new int[0];
								scaleMarkers = expanderGainMap.ToArray();
								majorMinor = 3;
								break;
							case "compandergain":
								minorScales = new int[0];
								scaleMarkers = companderGainMap.ToArray();
								majorMinor = 3;
								break;
							case "knee":
								minorScales = new int[0];
								scaleMarkers = kneeMap.ToArray();
								majorMinor = 3;
								break;
							case "kneewidth":
								minorScales = new int[0];
								scaleMarkers = kneeWidthMap.ToArray();
								majorMinor = 3;
								break;
							case "range":
								minorScales = new int[0];
								scaleMarkers = new string[0];
								majorMinor = 3;
								break;
							case "ms":
								minorScales = new int[0];
								scaleMarkers = new string[0];
								majorMinor = 3;
								break;
							case "freq":
								// Major ticks fall at roughly sixths of the range; each offset is
								// rounded to a whole value step so it can index freqMap.
								minorScales = new[]
								              {
									              0, intRound((decimal) 0.165*faderRange),
									              intRound((decimal) 0.333*faderRange),
									              intRound((decimal) 0.500*faderRange),
									              intRound((decimal) 0.667*faderRange),
									              intRound((decimal) 0.833*faderRange),
									              intRound((decimal) 1.000*faderRange)
								              };
								scaleMarkers = freqMap.ToArray();
								majorMinor = 3;
								break;
							case "geq":
								minorScales = new int[0];
								scaleMarkers = GEQmap.ToArray();
								majorMinor = 5;
								break;
							case "div10":
								// A range symmetric about zero gets ticks at eighths, which puts
								// the middle tick at zero; an asymmetric range gets sixths
								// instead.
								if (Math.Abs(faderMinimum) == Math.Abs(faderMaximum))
								{
									minorScales = new[]
									              {
										              intRound((decimal) 0),
										              intRound((decimal) 0.125*faderRange),
										              intRound((decimal) 0.25*faderRange),
										              intRound((decimal) 0.375*faderRange),
										              intRound((decimal) 0.5*faderRange),
										              intRound((decimal) 0.625*faderRange),
										              intRound((decimal) 0.75*faderRange),
										              intRound((decimal) 0.875*faderRange),
										              intRound((decimal) 1*faderRange)
									              };
								}
								else
								{
									minorScales = new[]
									              {
										              intRound((decimal) 0),
										              intRound((decimal) 1/6*faderRange),
										              intRound((decimal) 1/3*faderRange),
										              intRound((decimal) 0.5*faderRange),
										              intRound((decimal) 2/3*faderRange),
										              intRound((decimal) 5/6*faderRange),
										              intRound((decimal) (1)*faderRange)
									              };
								}
								scaleMarkers = new[] {"A", "B", "C", "D", "E", "F", "G"};
								majorMinor = 2;
								break;
							case "div100":
								if (Math.Abs(faderMinimum) == Math.Abs(faderMaximum))
								{
									minorScales = new[]
									              {
										              (int) Math.Round((decimal) 0),
										              (int) Math.Round((decimal) 0.125*faderRange),
										              (int) Math.Round((decimal) 0.25*faderRange),
										              (int) Math.Round((decimal) 0.375*faderRange),
										              (int) Math.Round((decimal) 0.5*faderRange),
										              (int) Math.Round((decimal) 0.625*faderRange),
										              (int) Math.Round((decimal) 0.75*faderRange),
										              (int) Math.Round((decimal) 0.875*faderRange),
										              (int) Math.Round((decimal) 1*faderRange)
									              };
								}
								else
								{
									minorScales = new[]
									              {
										              (int) Math.Round((decimal) 0),
										              (int) Math.Round((decimal) 1/6*faderRange),
										              (int) Math.Round((decimal) 1/3*faderRange),
										              (int) Math.Round((decimal) 0.5*faderRange),
										              (int) Math.Round((decimal) 2/3*faderRange),
										              (int) Math.Round((decimal) 5/6*faderRange),
										              (int) Math.Round((decimal) (1)*faderRange)
									              };
								}
								scaleMarkers = new[] {"A", "B", "C", "D", "E", "F", "G"};

								majorMinor = 2;
								break;
							default:
								minorScales = new int[0];
								scaleMarkers = new string[0];
								majorMinor = 3;
								break;
						}
						// Types that did not choose their own ticks fall back to eleven ticks at
						// tenths of the range. With faderRange 100, that gives offsets 0, 10, …,
						// 100.
						if (minorScales.Length == 0)
						{
							minorScales = new[]
							              {
								              0, (int) Math.Round((decimal) 0.1*faderRange),
								              (int) Math.Round((decimal) 0.2*faderRange),
								              (int) Math.Round((decimal) 0.3*faderRange),
								              (int) Math.Round((decimal) 0.4*faderRange),
								              (int) Math.Round((decimal) 0.5*faderRange),
								              (int) Math.Round((decimal) 0.6*faderRange),
								              (int) Math.Round((decimal) 0.7*faderRange),
								              (int) Math.Round((decimal) 0.8*faderRange),
								              (int) Math.Round((decimal) 0.9*faderRange),
								              (int) Math.Round((decimal) 1.0*faderRange)
							              };
						}

						// lastValue carries the previous major tick's x position, so the minor
						// lines can be spread across the gap to the current one.
						int lastValue = 0;
						int yPos = 0;
						penMinor.Color = ForeColor;
						penMajor.Color = ForeColor;

						for (int i = 0; i < minorScales.Length; i++)
						{
							// Despite its name, yPos is an x coordinate. With travelDistance 200,
							// faderRange 100 and an offset of 50, it is 58 + 100 - 3 = 155. The -3
							// shifts ticks slightly left of the thumb centre.
							yPos = (int) Math.Round(travelLeft + (decimal) travelDistance*(minorScales[i]/faderRange)) - 3;
							if (i > 0)
							{
								decimal yDif = lastValue - yPos;
								// j starts at 0, so the first minor line is drawn on top of the
								// previous major tick. The remaining lines step toward the current
								// tick in increments of yDif/majorMinor.
								for (var j = 0; j < majorMinor; j++)
								{
									int y = lastValue - (int) Math.Round(j*(yDif/majorMinor));
									e.Graphics.DrawLine(penMinor, y, 20, y, Height - 6);
								}
							}
							lastValue = yPos;

							e.Graphics.DrawLine(penMajor, lastValue, 5, lastValue, Height - 6);

							// Label selection goes in priority order: scaled numeric types, then
							// the "none" label type, then the raw value when there is no marker
							// table, then a table lookup.
							if (_valueType == "div10")
							{
								// The tick offset is turned back into a value and then scaled. For
								// example, faderMinimum -150 and offset 75 give -75/10, which is
								// drawn as "-7.5".
								_valueLabel = ((decimal) (minorScales[i] + faderMinimum)/10).ToString("+0.0;-0.0");
							}
							else if (_valueType == "div100")
							{
								_valueLabel = ((decimal) (minorScales[i] + faderMinimum)/100).ToString("0;-0");
							}
							else if (_labelType == "none")
							{
								_valueLabel = "";
							}
							else if (scaleMarkers.Length == 0)
							{
								_valueLabel = (minorScales[i] + faderMinimum).ToString("0.0;-0.0");
							}
							else if (minorScales[i] + (faderMinimum > 0 ? faderMinimum : 0) < scaleMarkers.Length)
							{
								_valueLabel = scaleMarkers[minorScales[i] + (faderMinimum > 0 ? faderMinimum : 0)];
							}
							else
							{
								_valueLabel = (minorScales[i] + (faderMinimum > 0 ? faderMinimum : 0)).ToString();
							}
							// Unit text is removed so the small tick labels stay short. "m" and
							// "s" are removed first, so "ms" disappears. Replace is
							// case-sensitive, so "HARD" survives and is then shortened to "Hrd".
							_valueLabel = _valueLabel.Replace("m", "");
							_valueLabel = _valueLabel.Replace("s", "");
							_valueLabel = _valueLabel.Replace("dB", "");
							_valueLabel = _valueLabel.Replace("Hz", "");
							_valueLabel = _valueLabel.Replace("HARD", "Hrd");
							e.Graphics.DrawString(_valueLabel, fntArialSM, penFore.Brush, lastValue - 2, 5, formatRight);
						}
					}
					else
					{
						e.Graphics.DrawImageUnscaled(bgCache, Point.Empty);
					}

					try
					{
						// Builds the caption for the current value. The map types index their
						// table by the truncated faderValue, so values outside a table's bounds
						// throw and land in the catch below.
						switch (_valueType)
						{
							case "onoff":
								_valueLabel = faderValue == 1 ? "On" : "Off";
								break;
							case "ha":
								_valueLabel = HAMap[intRound(faderValue - faderMinimum)];
								break;
							case "fader":
								_valueLabel = faderValue == 0 ? "-oo" : ValueDB.ToString("0.00");
								break;
							case "freq":
								_valueLabel = freqMap[(int) faderValue];
								break;
							case "geq":
								_valueLabel = GEQmap[(int) faderValue];
								break;
							case "pan":
								// Zero is shown as "Center". Any other value indexes PanMap by its
								// rounded offset from faderMinimum and gets a percent sign.
								_valueLabel = faderValue == 0 ? "Center" : PanMap[intRound(faderValue - faderMinimum)] + "%";
								break;
							case "div10":
								_valueLabel = (faderValue/10).ToString("+0.0;-0.0");
								break;
							case "div100":
								_valueLabel = (faderValue/100).ToString("0.00;-0.00");
								break;
							case "div105":
								// Multiplying by 2 and then by 0.5 leaves faderValue unchanged, so
								// this caption is just the value with a sign and one decimal
								// place.
								_valueLabel = (faderValue*2*(decimal) 0.5).ToString("+0.0;-0.0");
								break;
							case "q":
								_valueLabel = qMap[(int) faderValue];
								break;
							case "holdtime44":
								_valueLabel = holdTime44Map[(int) faderValue];
								break;
							case "holdtime48":
								_valueLabel = holdTime48Map[(int) faderValue];
								break;
							case "holdtime88":
								_valueLabel = holdTime88Map[(int) faderValue];
								break;
							case "holdtime96":
								_valueLabel = holdTime96Map[(int) faderValue];
								break;
							case "decay44":
								_valueLabel = decay44Map[(int) faderValue];
								break;
							case "decay48":
								_valueLabel = decay48Map[(int) faderValue];
								break;
							case "decay88":
								_valueLabel = decay88Map[(int) faderValue];
								break;
							case "decay96":
								_valueLabel = decay96Map[(int) faderValue];
								break;
							case "ratio":
								_valueLabel = ratioMap[(int) faderValue];
								break;
							case "expandergain":
								_valueLabel = expanderGainMap[(int) faderValue];
								break;
							case "compandergain":
								_valueLabel = companderGainMap[(int) faderValue];
								break;
							case "knee":
								_valueLabel = kneeMap[(int) faderValue];
								break;
							case "kneewidth":
								_valueLabel = kneeWidthMap[(int) faderValue];
								break;
							case "range":
								// The bottom value -70 is shown as "-oo"; everything else is shown
								// as a whole number.
								_valueLabel = faderValue == -70 ? "-oo" : faderValue.ToString("0");
								break;
							case "ms":
								_valueLabel = faderValue.ToString("0") + "ms";
								break;
							case "none":
								_valueLabel = "";
								break;
							default:
								_valueLabel = faderValue.ToString("+0;-0");
								break;
						}
					}
					catch (Exception)
					{
						// Someone is missing resources
						_valueLabel = "ERR";
					}

					// An empty caption, as with the "none" type, skips the value box entirely.
					// Otherwise a 50×15 box sits above the thumb, offset to the left of perYpos.
					if (_valueLabel != "")
					{
						// When focused, the box turns gold and a small coral triangle below it
						// points down at the thumb position.
						if (Focused)
						{
							e.Graphics.FillRectangle(Brushes.Gold, perYpos - 28, 3, 50, 15);
							var myArrowHead = new[]
							                  {
								                  new PointF(perYpos - 07, 18),
								                  new PointF(perYpos + 01, 18),
								                  new PointF(perYpos - 03, 22)
							                  };
							e.Graphics.FillPolygon(Brushes.Coral, myArrowHead);
							e.Graphics.DrawPolygon(Pens.Black, myArrowHead);
							e.Graphics.DrawRectangle(Pens.Black, perYpos - 28, 3, 50, 15);
						}
						else
						{
							e.Graphics.FillRectangle(Brushes.GhostWhite, perYpos - 28, 3, 50, 15);
							e.Graphics.DrawRectangle(Pens.Black, perYpos - 28, 3, 50, 15);
						}
						e.Graphics.DrawString(_valueLabel, fntArial, Brushes.Black, perYpos - 2, 4, formatCtr);
					}

					// The track pen is 8 pixels wide on controls at least 40 high. On shorter ones
					// it is a sixth of the height (integer division, so a height of 30 gives 5).
					penBlack.Width = (Height >= 40) ? 8 : Height/6;

					// The track runs at 7/12 of the height, which is Height/3 + Height/4, from 4
					// pixels before the travel start to 2 pixels past its end.
					e.Graphics.DrawLine(penBlack, travelLeft - 4, Height/3f + (Height/4f),
					                    Width - travelRight + 2, Height/3f + (Height/4f));

					// The coloured tail fills the track from the left end up to the thumb, showing
					// how far the value is above the minimum.
					if (_faderTails && _faderColor != "Missing")
					{
						e.Graphics.DrawLine(penTail, travelLeft - 4, Height/3f + (Height/4f),
						                    perYpos, Height/3f + (Height/4f));
					}
					// Drawing is serialised with any other code that locks the same image object.
					lock (imgHorizThumb)
					{
						// The thumb is Width/12 wide and Height/2 tall, centred on perYpos, and
						// starts at a third of the height. With a Width of 306 it is 25.5 pixels
						// wide, beginning 12.75 pixels left of perYpos.
						e.Graphics.DrawImage(imgHorizThumb, (perYpos - Width/24f), Height/3f, Width/12f, Height/2f);
					}

					// Records where the thumb was last drawn.
					lastXPos = perYpos;
				}
				else
				{
					// use for vertical

					if (Focused || isActive)
					{
						// When focused or active, the header strip turns gold and the background
						// is darkened by 5 percent. Otherwise the strip uses penBorder's colour.
						e.Graphics.Clear(ControlPaint.Dark(BackColor, 0.05f));
						e.Graphics.FillRectangle(Brushes.Gold, 0, 0, Width, 20);
						e.Graphics.DrawRectangle(Pens.Gold, 0, 0, Width - 1, Height - 1);
					}
					else
					{
						e.Graphics.Clear(BackColor);
						e.Graphics.FillRectangle(penBorder.Brush, 0, 0, Width, 20);
						// Strips whose label type is "geq" get no outer border.
						if (_labelType != "geq") e.Graphics.DrawRectangle(penBorder, 0, 0, Width - 1, Height - 1);
					}

					// Draw the gain knob

					int perYpos = 0;
					int gainRange = 0;

					if (_showKnob)
					{
						// The knob needs 30 more pixels at the top than a plain fader. For Height
						// 400, travelTop is 50 + 40 = 90 and travelBottom is 50 - 10 = 40, so
						// gainRange is 400 - 90 - 40 = 270.
						travelTop = (int) Math.Round(Height/8.0) + 40;
						travelBottom = (int) Math.Round(Height/8.0) - 10;
						gainRange = Height - travelTop - travelBottom;
						// perYpos is measured down from travelTop, so the maximum value gives 0
						// and the minimum gives gainRange. With faderMinimum -50, faderRange 100
						// and faderValue 0, it is 50 × 2.7 = 135.
						perYpos = (int) Math.Round((faderRange - faderValue + faderMinimum)*((decimal) gainRange/faderRange),
						                           0);

						// The knob image is loaded from resources the first time it is needed and
						// then reused.
						if (imgKnob == null)
						{
							imgKnob = Resources.knob_white;
						}
						e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
						// The knob sweeps 300 degrees starting at 120. Because screen y points
						// down, the minimum points down-left, the midpoint (270°) points straight
						// up, and the maximum (420°, the same as 60°) points down-right.
						var gainRotation = (faderValue - faderMinimum)/faderRange*300 + 120;
						int radius = (Width - 10)/2;
						// The radius is half the width minus margins, capped so the knob fits
						// above the travel. Width 60 gives 25 and travelTop 90 allows 27, so 25 is
						// kept; Width 100 would give 45 and be capped at 27.
						if (radius > travelTop/2 - 18)
						{
							radius = travelTop/2 - 18;
						}

						lock (imgKnob)
						{
							e.Graphics.DrawImage(imgKnob, (Width/2) - radius + 2, 24, (radius*2) - 2, (radius*2) - 2);
						}
						// The pointer runs from the knob centre at (Width/2, 22 + radius) to the
						// point on the circle at the rotation angle.
						double angle = (double) gainRotation*(Math.PI/180);
						e.Graphics.DrawLine(penBlack, (float) Math.Cos(angle)*radius + (Width/2),
						                    (float) Math.Sin(angle)*radius + 22 + radius, Width/2, 22 + radius);
						e.Graphics.FillEllipse(Brushes.Black, (Width/2) - 2, 20 + radius, 4, 4);
						// The pointer is drawn twice, first with penBlack and then with penMajor
						// over it. penBlack's width is whatever the previous paint set, because it
						// is only assigned further down.
						e.Graphics.DrawLine(penMajor, (float) Math.Cos(angle)*radius + (Width/2),
						                    (float) Math.Sin(angle)*radius + 22 + radius, Width/2, 22 + radius);
					}
					else
					{
						travelTop = (int) Math.Round(Height/8.0) + 10;
						travelBottom = (int) Math.Round(Height/8.0) - 10;
						gainRange = Height - travelTop - travelBottom;
						perYpos = (int) Math.Round((faderRange - faderValue + faderMinimum)*((decimal) gainRange/faderRange),
						                           0);
					}

					int lastValue = 0;

					if (bgCache == null)
					{
						if (_valueType == "fader")
						{
							// Gain faders use a fixed, non-linear scale: each fraction is a height
							// from the bottom of the travel, converted to y as travelTop +
							// gainRange × (1 - fraction).
							float[] yDivisions = {0.93f, 0.843f, 0.813f, 0.783f, 0.718f, 0.688f, 0.658f, 0.57f, 0.4525f, 0.335f, 0.2175f};
							foreach (var yDiv in yDivisions)
							{
								lastValue = (int) Math.Round(travelTop + gainRange*(1 - yDiv));
								penMinor.Color = ForeColor;
								e.Graphics.DrawLine(penMinor, 8, lastValue, Width - 17, lastValue);
							}

							// Each label pairs by index with valueDivisions below. For example,
							// "0" sits at 0.75, which is a quarter of the travel down from
							// travelTop, and "oo" sits at 0, the bottom of the travel.
							string[] labelValues = {"10", "5", "0", "5", "10", "20", "30", "40", "50", "60", "oo"};

							float[] valueDivisions = {1, 0.8735f, 0.75f, 0.625f, 0.510f, 0.3925f, 0.275f, 0.1575f, 0.100f, 0.05f, 0};

							for (int i = 0; i < labelValues.Count(); i++)
							{
								lastValue = (int) Math.Round(travelTop + gainRange*(1 - valueDivisions[i]));
								penMajor.Color = ForeColor;
								e.Graphics.DrawLine(penMajor, 5, lastValue, Width - 17, lastValue);
								// Labels are drawn to the right of the tick lines, raised 6 pixels
								// so the text centres on its line.
								e.Graphics.DrawString(labelValues[i], fntArialSM, penMajor.Brush, Width - 18, lastValue - 6);
							}
						}
						else
						{
							decimal majorMinor = 2;

							penMinor.Color = ForeColor;
							penMajor.Color = ForeColor;

							int[] minorScales;
							string[] scaleMarkers;
							switch (_valueType)
							{
								case "onoff":
									minorScales = new[] {0, 1};
									scaleMarkers = new[] {"Off", "On"};
									// A majorMinor of 7 gives six minor lines between Off and On,
									// because the vertical minor loop starts at 1.
									majorMinor = 7;
									break;
								case "ha":
									minorScales = new[] {0, 10, 20, 30, 40, 50, 60, 70};
									scaleMarkers = HAMap.ToArray();
									majorMinor = 3;
									break;
								case "pan":
									minorScales = new[] {0, 21, 42, 63, 84, 105, 126};
									scaleMarkers = PanMap.ToArray();
									majorMinor = 3;
									break;
								case "q":
									minorScales = new int[0];
									scaleMarkers = qMap.ToArray();
									majorMinor = 3;
									break;
								case "holdtime44":
									minorScales = new int[0];
									scaleMarkers = holdTime44Map.ToArray();
									majorMinor = 3;
									break;
								case "holdtime48":
									minorScales = new int[0];
									scaleMarkers = holdTime48Map.ToArray();
									majorMinor = 3;
									break;
								case "holdtime88":
									minorScales = new int[0];
									scaleMarkers = holdTime88Map.ToArray();
									majorMinor = 3;
									break;
								case "holdtime96":
									minorScales = new int[0];
									scaleMarkers = holdTime96Map.ToArray();
									majorMinor = 3;
									break;
								case "decay44":
									minorScales = new int[0];
									scaleMarkers = decay44Map.ToArray();
									majorMinor = 3;
									break;
								case "decay48":
									minorScales = new int[0];
									scaleMarkers = decay48Map.ToArray();
									majorMinor = 3;
									break;
								case "decay88":
									minorScales = new int[0];
									scaleMarkers = decay88Map.ToArray();
									majorMinor = 3;
									break;
								case "decay96":
									minorScales = new int[0];
									scaleMarkers = decay96Map.ToArray();
									majorMinor = 3;
									break;
								case "ratio":
									minorScales = new int[0];
									scaleMarkers = ratioMap.ToArray();
									majorMinor = 3;
									break;
								case "expandergain":
									minorScales = new int[0];
									scaleMarkers = expanderGainMap.ToArray();
									majorMinor = 3;
									break;
								case "compandergain":
									minorScales = new int[0];
									scaleMarkers = companderGainMap.ToArray();
									majorMinor = 3;
									break;
								case "knee":
									minorScales = new int[0];
									scaleMarkers = kneeMap.ToArray();
									majorMinor = 3;
									break;
								case "kneewidth":
									minorScales = new int[0];
									scaleMarkers = kneeWidthMap.ToArray();
									majorMinor = 3;
									break;
								case "range":
									minorScales = new int[0];
									scaleMarkers = new string[0];
									majorMinor = 3;
									break;
								case "ms":
									minorScales = new int[0];
									scaleMarkers = new string[0];
									majorMinor = 3;
									break;
								case "freq":
									minorScales = new[]
									              {
										              0, (int) Math.Round((decimal) 0.165*faderRange),
										              (int) Math.Round((decimal) 0.333*faderRange),
										              (int) Math.Round((decimal) 0.500*faderRange),
										              (int) Math.Round((decimal) 0.667*faderRange),
										              (int) Math.Round((decimal) 0.833*faderRange),
										              (int) Math.Round((decimal) 1.000*faderRange)
									              };
									scaleMarkers = freqMap.ToArray();
									majorMinor = 3;
									break;
								case "geq":
									// Graphic EQ strips get uneven ticks at 0, 0.1, 0.3, 0.5, 0.7,
									// 0.9 and 1 of the range, with no text markers.
									minorScales = new[]
									              {
										              (int) Math.Round((decimal) 0), (int) Math.Round((decimal) 0.1*faderRange), (int) Math.Round((decimal) 0.300*faderRange),
										              (int) Math.Round((decimal) 0.500*faderRange), (int) Math.Round((decimal) 0.700*faderRange), (int) Math.Round((decimal) 0.900*faderRange), (int) Math.Round((decimal) 1*faderRange)
									              };
									scaleMarkers = new string[0];
									majorMinor = 3;
									break;
								case "div10":
									// A symmetric range gets ticks at tenths, which includes zero
									// at the middle; an asymmetric one gets fifths.
									if (Math.Abs(faderMinimum) == Math.Abs(faderMaximum))
									{
										minorScales = new[]
										              {
											              (int) Math.Round((decimal) 0),
											              (int) Math.Round((decimal) 0.1*faderRange),
											              (int) Math.Round((decimal) 0.2*faderRange),
											              (int) Math.Round((decimal) 0.3*faderRange),
											              (int) Math.Round((decimal) 0.4*faderRange),
											              (int) Math.Round((decimal) 0.5*faderRange),
											              (int) Math.Round((decimal) 0.6*faderRange),
											              (int) Math.Round((decimal) 0.7*faderRange),
											              (int) Math.Round((decimal) 0.8*faderRange),
											              (int) Math.Round((decimal) 0.9*faderRange),
											              (int) Math.Round((decimal) 1*faderRange)
										              };
									}
									else
									{
										minorScales = new[]
										              {
											              (int) Math.Round((decimal) 0),
											              (int) Math.Round((decimal) 0.2*faderRange),
											              (int) Math.Round((decimal) 0.4*faderRange),
											              (int) Math.Round((decimal) 0.6*faderRange),
											              (int) Math.Round((decimal) 0.8*faderRange),
											              (int) Math.Round(1*faderRange)
										              };
									}
									scaleMarkers = new string[0];
									majorMinor = 2;
									break;
								case "div100":
									if (Math.Abs(faderMinimum) == Math.Abs(faderMaximum))
									{
										minorScales = new[]
										              {
											              (int) Math.Round((decimal) 0),
											              (int) Math.Round((decimal) 0.1*faderRange),
											              (int) Math.Round((decimal) 0.2*faderRange),
											              (int) Math.Round((decimal) 0.3*faderRange),
											              (int) Math.Round((decimal) 0.4*faderRange),
											              (int) Math.Round((decimal) 0.5*faderRange),
											              (int) Math.Round((decimal) 0.6*faderRange),
											              (int) Math.Round((decimal) 0.7*faderRange),
											              (int) Math.Round((decimal) 0.8*faderRange),
											              (int) Math.Round((decimal) 0.9*faderRange),
											              (int) Math.Round((decimal) 1*faderRange)
										              };
									}
									else
									{
										minorScales = new[]
										              {
											              (int) Math.Round((decimal) 0),
											              (int) Math.Round((decimal) 0.2*faderRange),
											              (int) Math.Round((decimal) 0.4*faderRange),
											              (int) Math.Round((decimal) 0.6*faderRange),
											              (int) Math.Round((decimal) 0.8*faderRange),
											              (int) Math.Round(1*faderRange)
										              };
									}
									scaleMarkers = new string[0];
									majorMinor = 2;
									break;
								default:
									minorScales = new int[0];
									scaleMarkers = new string[0];
									majorMinor = 3;
									break;
							}

							// The vertical fallback uses about sixths of the range, unlike the
							// tenths used by the horizontal branch.
							if (minorScales.Length == 0)
							{
								minorScales = new[]
								              {
									              0,
									              (int) Math.Round((decimal) 0.165*faderRange),
									              (int) Math.Round((decimal) 0.333*faderRange),
									              (int) Math.Round((decimal) 0.500*faderRange),
									              (int) Math.Round((decimal) 0.667*faderRange),
									              (int) Math.Round((decimal) 0.833*faderRange),
									              (int) Math.Round((decimal) 1.000*faderRange)
								              };
							}

							int lastValue2 = 0;

							for (var i = 0; i < minorScales.Length; i++)
							{
								// The position is measured up from the bottom of the travel and
								// truncated by the int cast rather than rounded. With travelTop
								// 90, gainRange 270, faderRange 100 and an offset of 50, it is 90
								// + 270 - 135 = 225.
								lastValue2 = (int) (travelTop + gainRange - ((decimal) gainRange*(minorScales[i]/faderRange)));
								if (i > 0)
								{
									decimal yDif = lastValue - lastValue2;
									// j starts at 1, so this branch draws majorMinor - 1 minor
									// lines per gap and never redraws the major tick.
									for (var j = 1; j < majorMinor; j++)
									{
										int y = lastValue - (int) Math.Round(j*(yDif/majorMinor));
										// For "geq" labels, minor and major lines span the full
										// width; other types leave room on the right for the
										// labels.
										if (_labelType == "geq")
										{
											e.Graphics.DrawLine(Pens.Gray, 0, y, Width, y);
										}
										else
										{
											e.Graphics.DrawLine(penMinor, 9, y, Width - 21, y);
										}
									}
								}

								lastValue = lastValue2;

								if (_labelType == "geq")
								{
									e.Graphics.DrawLine(penMajor, 0, lastValue, Width, lastValue);
								}
								else
								{
									e.Graphics.DrawLine(penMajor, 5, lastValue, Width - 21, lastValue);
								}

								if (_valueType == "div10")
								{
									_valueLabel = ((decimal) (minorScales[i] + faderMinimum)/10).ToString("+0.0;-0.0");
								}
								else if (_valueType == "div100")
								{
									_valueLabel = ((decimal) (minorScales[i] + faderMinimum)/100).ToString("0;-0");
								}
								else if (_valueType == "geq")
								{
									_valueLabel = "";
								}
								else if (_valueType == "nolabel")
								{
									_valueLabel = "";
								}
								else
								{
									if (scaleMarkers.Length == 0)
									{
										_valueLabel = (minorScales[i] + faderMinimum).ToString("0.0;-0.0");
									}
									else
									{
										// Unlike the horizontal branch, this index is not
										// range-checked. An offset past the end of scaleMarkers
										// throws out to the outer catch rather than falling back
										// to a number.
										_valueLabel = scaleMarkers[minorScales[i] + (faderMinimum > 0 ? faderMinimum : 0)];
									}
								}
								_valueLabel = _valueLabel.Replace("m", "");
								_valueLabel = _valueLabel.Replace("s", "");
								_valueLabel = _valueLabel.Replace("dB", "");
								_valueLabel = _valueLabel.Replace("Hz", "");
								_valueLabel = _valueLabel.Replace("HARD", "Hrd");
								// Tick labels are anchored at the right edge, 2 pixels below their
								// line.
								e.Graphics.DrawString(_valueLabel, fntArialSM, penFore.Brush, Width - 1, lastValue + 2,
								                      formatRight);
							}
						}
					}
					else
					{
						e.Graphics.DrawImageUnscaled(bgCache, Point.Empty);
					}

					// show the meter

					if (_showMeter)
					{
						var cx = 0.0;
						double barValue = 0;
						double px = 0.0;
						double linDb = 0.0;

						// The side meter maps meterLevel between 30 and 127 onto 0 to 1 (cx), then
						// through a quadratic to a fraction of the travel height.
						int rangeTop = 30;
						int rangeBottom = 127;
						int rangeDif = rangeBottom - rangeTop;
						switch (_meterType)
						{
							case "side":
								var meterNeedle = new Pen(Color.LightGreen, 5);
								var meterMiddle = new Pen(Color.Yellow, 5);
								var meterClip = new Pen(Color.Red, 5);
								// The bars are layered. The red clip bar is drawn first, then
								// meterLevel is clamped to 125 so the yellow bar is drawn over it;
								// meterLevel is then clamped to 103 so the green bar covers the
								// lower part. These clamps change the meterLevel field itself.
								if (meterLevel >= 126)
								{
									cx = (meterLevel - rangeTop)/(double) rangeDif;
									// For meterLevel 127, cx is 1 and linDb is 0.0139465 -
									// 0.0128718 + 0.954671 = 0.9557457. With gainRange 270 and
									// travelTop 90, the bar top is round(270 - 258.05) + 90 = 102.
									linDb = 0.0139465 - 0.0128718*cx + 0.9546710*Math.Pow(cx, 2);

									barValue = (int) Math.Round((1.0*(gainRange) - linDb*gainRange)) + travelTop;
									e.Graphics.DrawLine(meterClip, 4, (int) (barValue), 4, Height - travelBottom);
									meterLevel = 125;
								}

								if (meterLevel >= 103)
								{
									cx = (meterLevel - rangeTop)/(double) rangeDif;
									linDb = 0.0139465 - 0.0128718*cx + 0.9546710*Math.Pow(cx, 2);

									barValue = (int) Math.Round((1.0*(gainRange) - linDb*gainRange)) + travelTop;
									e.Graphics.DrawLine(meterMiddle, 4, (int) (barValue), 4, Height - travelBottom);
									meterLevel = 103;
								}
								cx = (meterLevel - rangeTop)/(double) rangeDif;
								linDb = 0.0139465 - 0.0128718*cx + 0.9546710*Math.Pow(cx, 2);
								barValue = (int) Math.Round((1.0*(gainRange) - linDb*gainRange)) + travelTop;
								// Draws the current cx value as text near the top left, with three
								// decimals.
								e.Graphics.DrawString(cx.ToString("0.000"), fntArial, penBlack.Brush, 5, 15);
								e.Graphics.DrawLine(meterNeedle, 4, (int) barValue, 4, Height - travelBottom);

								// The extra increments are applied before the tick is placed, so
								// the loop skips 30. Tracing the loop gives ticks at 42, 56, 62,
								// 66, 70, … in steps of 4 up to 102, then every 2 from 104 to 126,
								// so the ticks get denser toward the top.
								for (var i = rangeTop; i <= rangeBottom; i += 2)
								{
									if (i <= 32 + 19)
									{
										i += 12;
									}
									else if (i <= 32 + 19 + 12)
									{
										i += 4;
									}
									else if (i <= 32 + 71)
									{
										i += 2;
									}
									cx = (i - rangeTop)/(double) rangeDif;
									linDb = 0.0139465 - 0.0128718*cx + 0.9546710*Math.Pow(cx, 2);
									barValue = (int) Math.Round((1.0*(gainRange) - linDb*gainRange)) + travelTop;

									e.Graphics.DrawLine(Pens.Black, 2, (int) barValue, 6, (int) barValue);
								}
								break;
							case "full":
								var meterNeedle2 = new Pen(Color.LimeGreen, Width - 8);
								var meterMiddle2 = new Pen(Color.Gold, Width - 8);
								var meterClip2 = new Pen(Color.Red, Width - 8);

								// The full meter maps meterLevel piecewise-linearly to a fraction
								// px. The breakpoints are 31→0, 51→0.0625, 62→0.125, 102→0.4375,
								// 106→0.5 and 126→1. Levels below 31 give 0, and levels above 126
								// give more than 1, which draws the bar above travelTop.
								if (meterLevel >= 31)
								{
									if (meterLevel < 51)
									{
										// For example, meterLevel 82 falls in the 62–102 segment:
										// 0.125 + 0.3125 × 20/40 = 0.28125.
										px = 0.0625f*(meterLevel - 31)/20f;
									}
									else if (meterLevel < 62)
									{
										px = 0.0625;
										px += 0.0625f*(meterLevel - 51)/11f;
									}
									else if (meterLevel < 102)
									{
										px = 0.0625;
										px += 0.0625;
										px += 0.3125f*(meterLevel - 62)/40f;
									}
									else if (meterLevel < 106)
									{
										px = 0.0625;
										px += 0.0625;
										px += 0.3125;
										px += 0.0625f*(meterLevel - 102)/4f;
									}
									else
									{
										px = 0.0625;
										px += 0.0625;
										px += 0.3125;
										px += 0.0625;
										px += 0.5f*(meterLevel - 106)/20f;
									}
								}
								else
								{
									px = 0;
								}
								// Continuing that example with gainRange 270 and travelTop 90:
								// round(270 - 75.94) + 90 = 284.
								barValue = (int) Math.Round(1.0*(gainRange) - px*gainRange) + travelTop;

								e.Graphics.DrawLine(meterNeedle2, Width/2, (int) (barValue), Width/2, gainRange + travelTop);

								// Above level 102, gold overdraws the green from the bar top down
								// to 0.5625 of the travel, which is the px = 0.4375 point for
								// level 102.
								if (meterLevel > 102)
								{
									e.Graphics.DrawLine(meterMiddle2, Width/2, (int) barValue, Width/2,
									                    (int) Math.Round(0.5625f*gainRange) + travelTop);
								}

								// Above level 125, red overdraws from the bar top down to 0.03125
								// of the travel, which corresponds to px = 0.96875.
								if (meterLevel > 125)
								{
									e.Graphics.DrawLine(meterClip2, Width/2, (int) barValue, Width/2,
									                    (int) Math.Round(0.03125f*gainRange) + travelTop);
								}
								break;
						}
					}

					// The track pen is 8 pixels wide on strips at least 50 wide, and a sixth of
					// the width (integer division) on narrower ones.
					penBlack.Width = (Width >= 50) ? 8 : Width/6;

					// The track is centred 2 pixels left of the middle and extends 6 pixels above
					// the travel and 10 below it.
					e.Graphics.DrawLine(penBlack, Width/2 - 2, travelTop - 6, Width/2 - 2, Height - travelBottom + 10);

					if (_faderTails && _faderColor != "Missing")
					{
						// The vertical tail runs from the thumb down to the bottom end of the
						// track.
						e.Graphics.DrawLine(penTail, Width/2 - 2, perYpos + travelTop, Width/2 - 2,
						                    Height - travelBottom + 10);
					}

					// _valueLabel2 holds a small unit caption shown under the header. It stays
					// empty for types that set none.
					string _valueLabel2 = "";

					try
					{
						switch (_valueType)
						{
							case "onoff":
								_valueLabel = faderValue == 1 ? "On" : "Off";
								break;
							case "ha":
								_valueLabel = HAMap[intRound((faderValue - faderMinimum))];
								_valueLabel2 = "dB";
								break;
							case "fader":
								// Gain faders take their dB text from dbMap keyed by Value, except
								// at 0, which shows "-oo".
								_valueLabel = faderValue == 0 ? "-oo" : dbMap[Value].ToString();
								_valueLabel2 = "dB";
								break;
							case "freq":
								_valueLabel = freqMap[(int) faderValue] + " Hz";
								_valueLabel2 = "Hz";
								break;
							case "pan":
								_valueLabel = faderValue == 0 ? "Center" : PanMap[intRound((faderValue - faderMinimum))] + "%";
								break;
							case "geq":
								_valueLabel = (faderValue/10).ToString("+0.0;-0.0");
								_valueLabel2 = "Hz";
								break;
							case "div10":
								_valueLabel = (faderValue/10).ToString("+0.0;-0.0");
								break;
							case "div100":
								_valueLabel = (faderValue/100).ToString("0.00;-0.00");
								_valueLabel2 = "ms";
								break;
							case "div105":
								// The value is rounded to the nearest 0.5. For example, 3.3
								// becomes round(6.6) × 0.5 = 3.5. Math.Round on a decimal sends
								// ties to the even neighbour, so 1.25 becomes 2 × 0.5 = 1.0.
								_valueLabel = (Math.Round(faderValue*2*(decimal) 0.5*2)*(decimal) 0.5).ToString("+0.0;-0.0");
								break;
							case "q":
								_valueLabel = qMap[(int) faderValue];
								break;
							case "holdtime44":
								_valueLabel = holdTime44Map[(int) faderValue];
								break;
							case "holdtime48":
								_valueLabel = holdTime48Map[(int) faderValue];
								break;
							case "holdtime88":
								_valueLabel = holdTime88Map[(int) faderValue];
								break;
							case "holdtime96":
								_valueLabel = holdTime96Map[(int) faderValue];
								break;
							case "decay44":
								_valueLabel = decay44Map[(int) faderValue];
								break;
							case "decay48":
								_valueLabel = decay48Map[(int) faderValue];
								break;
							case "decay88":
								_valueLabel = decay88Map[(int) faderValue];
								break;
							case "decay96":
								_valueLabel = decay96Map[(int) faderValue];
								break;
							case "ratio":
								_valueLabel = ratioMap[(int) faderValue];
								break;
							case "expandergain":
								_valueLabel = expanderGainMap[(int) faderValue];
								break;
							case "compandergain":
								_valueLabel = companderGainMap[(int) faderValue];
								break;
							case "knee":
								_valueLabel = kneeMap[(int) faderValue];
								break;
							case "kneewidth":
								_valueLabel = kneeWidthMap[(int) faderValue];
								break;
							case "range":
								_valueLabel = faderValue == -70 ? "-oo" : faderValue.ToString("0");
								break;
							case "ms":
								_valueLabel = faderValue.ToString("0") + " ms";
								break;
							default:
								_valueLabel = faderValue.ToString("+0;-0");
								break;
						}
					}
					catch (Exception)
					{
						// Someone is missing resources
						_valueLabel = "ERR";
					}

					// The caption is centred at the top, using the control's Font. It is drawn in
					// WhiteSmoke only when unfocused with the black border pen, because the header
					// strip is then filled black.
					e.Graphics.DrawString(_valueLabel, Font, penBorder == Pens.Black && !Focused ? Brushes.WhiteSmoke : Brushes.Black,
					                      Width/2, 2, formatCtr);

					// The unit caption uses ClearType grid fitting, and the hint is switched to
					// AntiAlias afterwards for the rest of this paint.
					e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

					if (_valueLabel2 != "")
					{
						// The unit caption's colour follows the background: dark blue on light
						// backgrounds (brightness above 0.5) and light gray on dark ones.
						if (BackColor.GetBrightness() > 0.5)
						{
							e.Graphics.DrawString(_valueLabel2, fntArialSM, Brushes.DarkBlue, Width - 1, 20, formatRight);
						}
						else
						{
							e.Graphics.DrawString(_valueLabel2, fntArialSM, Brushes.LightGray, Width - 1, 20, formatRight);
						}
					}
					e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

					if (_labelType == "geq")
					{
						lock (imgThumb)
						{
							// The thumb is an eighth of the height tall and centred on perYpos +
							// travelTop, with a 3-pixel downward nudge. With Height 400 it is 50
							// tall and starts 22 pixels above the position. "geq" strips get a
							// thumb spanning almost the full width.
							e.Graphics.DrawImage(imgThumb, 1, perYpos + travelTop - (int) Math.Round(Height/16.0) + 3, Width - 1,
							                     (int) Math.Round(Height/8.0));
						}
					}
					else
					{
						lock (imgThumb)
						{
							// Other faders get a narrower thumb centred on the track, clear of the scale labels.
							e.Graphics.DrawImage(imgThumb, 13, perYpos + travelTop - (int) Math.Round(Height/16.0) + 3, Width - 30,
							                     (int) Math.Round(Height/8.0));
						}
					}

					// Records where the thumb was last drawn.
					lastYPos = perYpos;
				}
			}
			catch (Exception ex)
			{
				// Any exception during painting shows this message and puts the full exception
				// text on the clipboard. This runs on every paint that fails.
				MessageBox.Show("Error drawing Fader.\nDo you have .NET Framework installed?");
				Clipboard.SetText(ex.ToString());
			}
		}
	}
}
