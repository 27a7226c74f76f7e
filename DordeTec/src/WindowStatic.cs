/*
 * Saves and restores a form's placement as a comma-separated string of X, Y, width, height, state
 * name and page number. Parse fills the fields from that string, and Store writes them back in the
 * same order. SetWindow then applies the parsed state to a form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;

namespace DordeTec
{	
	// ---------------------------------------------------------------------------
	#region Utilities
	// ---------------------------------------------------------------------------

	public class WindowStatic
	{
		public bool		Ready;

		public string	WindowState = "Normal";
		public Point	WindowPos = new Point(10,10);
		public Size		WindowSize = new Size(100,100);
		public int		Page;

		public bool Parse(string configParam)
		{

			// A limit of 6 keeps any extra commas inside the last field. With fewer than six
			// fields, list[5] throws, and a non-numeric field makes int.Parse throw.
			string[] list = configParam.Split(new Char[] {','}, 6);
			//split string here
			WindowPos = new Point(int.Parse(list[0]), int.Parse(list[1]));
			WindowSize = new Size(int.Parse(list[2]), int.Parse(list[3]));
			WindowState = list[4];
			Page = int.Parse(list[5]);

			if (!IsVisibleOnAnyScreen(new Rectangle(WindowPos, WindowSize)))
			{
				// This centres the window on the primary working area. For example, with width
				// 1920, left 0 and a window width of 100, X is 960 - 50 = 910.
				WindowPos.X = (int)Math.Round(Screen.PrimaryScreen.WorkingArea.Width / 2.0 - WindowSize.Width / 2.0) + Screen.PrimaryScreen.WorkingArea.Left;
				WindowPos.Y = (int)Math.Round(Screen.PrimaryScreen.WorkingArea.Height / 2.0 - WindowSize.Height / 2.0) + Screen.PrimaryScreen.WorkingArea.Top;
			}

			return true;
		}

		public static string Store(WindowStatic me)
		{
			return
				me.WindowPos.X.ToString() + "," + me.WindowPos.Y.ToString() + "," + me.WindowSize.Width.ToString() + "," + me.WindowSize.Height.ToString() + "," + me.WindowState + "," + me.Page.ToString();
		}

		public bool SetWindow(Form me)
		{

			switch(WindowState)
			{
				case "Normal":
					Ready = false;
					me.WindowState = FormWindowState.Normal;
					me.FormBorderStyle = FormBorderStyle.Sizable;
					me.Location = WindowPos;
					me.Size = WindowSize;
					Ready = true;
					break;
				case "Maximized":
					Ready = false;
					me.WindowState = FormWindowState.Maximized;
					me.FormBorderStyle = FormBorderStyle.Sizable;
					me.Location = WindowPos;
					me.Size = WindowSize;				
					Ready = true;
					break;
				case "Fullscreen":
					Ready = false;
					// The screen is picked from the form's current bounds, and the saved position
					// and size are ignored.
					Screen myScreen = Screen.FromRectangle(me.Bounds);
					me.WindowState = FormWindowState.Normal;
					me.FormBorderStyle = FormBorderStyle.None;
					me.Bounds = myScreen.Bounds;
					Ready = true;
					break;
			}

			// An unrecognised state name leaves the form unchanged but still sets Ready.
			Ready = true;

			return true;
		}

		private bool IsVisibleOnAnyScreen(Rectangle rect)
		{
			foreach (Screen screen in Screen.AllScreens)
			{
				// Any overlap with a working area counts as visible, even one pixel.
				if (screen.WorkingArea.IntersectsWith(rect))
				{
					return true;
				}
			}

			return false;
		}
	}
	#endregion
}
