using System.Drawing.Text;
using System.Windows.Forms;

namespace AirControls
{
	/// <summary>
	/// A label drawn with a chosen text rendering hint.
	/// </summary>
	public class AirLabel : Label
	{
		public AirLabel()
		{
			// GDI+ text, so the hint applies.
			UseCompatibleTextRendering = true;
		}

		public TextRenderingHint TextRenderingHint { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.TextRenderingHint = TextRenderingHint;
			base.OnPaint(e);
		}
	}
}
