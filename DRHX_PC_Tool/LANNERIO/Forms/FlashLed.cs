/*
 * A round LED control that shows lime while lit and dim gray while dark; setting Flash true starts
 * a 500 ms timer whose every tick flips the lit state and repaints, so the LED blinks once a
 * second, and setting it false stops the timer and leaves the LED gray.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LANNERIO.Forms
{
	/// <summary>
	/// A round status LED that blinks while Flash is true and stays dark otherwise.
	/// </summary>
	public class FlashLed : Control
	{
		private readonly Timer blinkTimer = new Timer();
		private bool flash;
		private bool lit;

		public FlashLed()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			Size = new Size(16, 16);
			blinkTimer.Interval = 500;
			blinkTimer.Tick += (s, e) =>
			{
				lit = !lit;
				Invalidate();
			};
		}

		/// <summary>
		/// True makes the LED blink, false turns it off.
		/// </summary>
		[DefaultValue(false)]
		public bool Flash
		{
			get { return flash; }
			set
			{
				flash = value;
				// Setting lit with flash makes the LED change at once when blinking starts or
				// stops, rather than at the next tick.
				lit = value;
				blinkTimer.Enabled = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// One pixel less than the smaller side keeps the outline's right and bottom edge
			// inside the control: 16 x 16 gives a 15-pixel circle.
			int diameter = Math.Min(ClientSize.Width, ClientSize.Height) - 1;
			if (diameter <= 0)
			{
				return;
			}
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Rectangle led = new Rectangle((ClientSize.Width - diameter) / 2, (ClientSize.Height - diameter) / 2, diameter, diameter);
			using (Brush brush = new SolidBrush(lit ? Color.Lime : Color.DimGray))
			{
				e.Graphics.FillEllipse(brush, led);
			}
			e.Graphics.DrawEllipse(Pens.Black, led);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				blinkTimer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
