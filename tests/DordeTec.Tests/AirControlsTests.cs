using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AirControls;
using Xunit;

namespace DordeTec.Tests
{
	public class AirControlsTests
	{
		// The mouse and keys reach the controls through their protected handlers, as the window
		// messages would deliver them.
		static void Send(Control control, string handler, EventArgs e)
		{
			control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}

		// The fader reads the button state from Control.MouseButtons, which Mono keeps in the X11 driver.
		static void HoldLeftButton(bool down)
		{
			typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
				.GetField("MouseState", BindingFlags.Static | BindingFlags.NonPublic)
				.SetValue(null, down ? MouseButtons.Left : MouseButtons.None);
		}

		static MouseEventArgs Mouse(int y)
		{
			return new MouseEventArgs(MouseButtons.Left, 1, 20, y, 0);
		}

		static AirControls.DordeTec ShownFader(Form form)
		{
			var fader = new AirControls.DordeTec { Size = new Size(58, 382), Minimum = -150, Maximum = 150, Steps = 5, ValueType = "div10", Channel = 7, Flag = "GEQ" };
			form.Controls.Add(fader);
			form.Show();
			fader.Refresh(); // the paint lays out the travel the mouse is measured against
			return fader;
		}

		[Fact]
		public void DraggingTheFaderMovesItInStepsWithinRange()
		{
			using (var form = new Form { Size = new Size(200, 450) })
			{
				var fader = ShownFader(form);
				var events = new List<string>();
				fader.FaderChanged += (channel, value, flag) => events.Add(channel + "," + value + "," + flag);

				HoldLeftButton(true);
				try
				{
					Send(fader, "OnMouseDown", Mouse(200));
					Send(fader, "OnMouseMove", Mouse(150));
					Assert.True(fader.Value > 0 && fader.Value % 5 == 0, "moved up in steps of 5: " + fader.Value);
					Assert.Equal("7," + fader.Value + ",GEQ", events[events.Count - 1]);

					Send(fader, "OnMouseMove", Mouse(-2000));
					Assert.Equal(150, fader.Value);
				}
				finally
				{
					HoldLeftButton(false);
				}
				Send(fader, "OnMouseUp", Mouse(-2000));
			}
		}

		[Fact]
		public void TheFaderKeysStepIt()
		{
			using (var form = new Form { Size = new Size(200, 450) })
			{
				var fader = ShownFader(form);
				int events = 0;
				fader.FaderChanged += (channel, value, flag) => events++;

				Send(fader, "OnKeyDown", new KeyEventArgs(Keys.Up));
				Assert.Equal(5, fader.Value);
				Send(fader, "OnKeyDown", new KeyEventArgs(Keys.PageUp)); // wide range: five steps
				Assert.Equal(30, fader.Value);
				Send(fader, "OnKeyDown", new KeyEventArgs(Keys.End));
				Assert.Equal(-150, fader.Value);
				Send(fader, "OnKeyDown", new KeyEventArgs(Keys.Down)); // at the bottom: no change, no event
				Assert.Equal(3, events);

				// A level fader's Home goes to 0 dB.
				fader.Minimum = 0;
				fader.Maximum = 1023;
				fader.ValueType = "fader";
				Send(fader, "OnKeyDown", new KeyEventArgs(Keys.Home));
				Assert.Equal(0m, fader.ValueDB);
				Send(fader, "OnKeyDown", new KeyEventArgs(Keys.Up));
				Assert.Equal(0.05m, fader.ValueDB);
			}
		}

		[Fact]
		public void TurningAKnobMovesItInStepsWithinRange()
		{
			var knob = new AirKnob { Size = new Size(51, 56), Minimum = -960, Maximum = 240, Steps = 10, Channel = 3, Flag = "EQ" };
			var events = new List<string>();
			knob.KnobChanged += (sender, channel, value, flag) => events.Add(channel + "," + value + "," + flag);

			// Three knob heights (168 px) span the whole range, so 14 px turn 100.
			Send(knob, "OnMouseDown", Mouse(100));
			Send(knob, "OnMouseMove", Mouse(86));
			Assert.Equal(100, knob.Value);
			Assert.Equal(new[] { "3,100,EQ" }, events);

			// Fine mode turns a fifth as far, still in whole steps.
			knob.FineMode = true;
			Send(knob, "OnMouseDown", Mouse(100));
			Send(knob, "OnMouseMove", Mouse(86));
			Assert.Equal(120, knob.Value);

			Send(knob, "OnMouseMove", Mouse(-5000));
			Assert.Equal(240, knob.Value);
		}
	}
}
