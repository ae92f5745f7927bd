/*
 * Draws Text turned a quarter turn counterclockwise and centred in the control, repainting
 * whenever the text changes or the control is resized.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LANNERIO.Forms
{
	/// <summary>
	/// A label whose text is drawn turned 90°, reading from bottom to top.
	/// </summary>
	public class VerticalLabel : Control
	{
		public VerticalLabel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			SizeF textSize = e.Graphics.MeasureString(Text, Font);
			// After the turn the text's width runs upward and its height rightward, so the origin
			// goes to the bottom-left of the centred box: 40 x 12 text in a 20 x 60 control starts
			// at (4, 50).
			e.Graphics.TranslateTransform((ClientSize.Width - textSize.Height) / 2, (ClientSize.Height + textSize.Width) / 2);
			e.Graphics.RotateTransform(-90);
			using (Brush brush = new SolidBrush(ForeColor))
			{
				e.Graphics.DrawString(Text, Font, brush, 0, 0);
			}
			e.Graphics.ResetTransform();
		}
	}
}
