// Stand-in for the AGauge dial control (class System.Windows.Forms.AGauge), which no package
// registry serves. Only the member the tool calls (Value); drawn as a simple dial whose scale runs
// from 0 to 100, the percent of the speed range the tool sets.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms
{
	/// <summary>
	/// A round dial with a scale from 0 to 100 over a 270 degree arc and a needle at Value.
	/// </summary>
	public class AGauge : Control
	{
		private const float MinValue = 0f;
		private const float MaxValue = 100f;
		private const float StartAngle = 135f;
		private const float SweepAngle = 270f;

		private float value;

		public AGauge()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		/// <summary>
		/// The value the needle shows; values outside the scale put it at the scale's end.
		/// </summary>
		public float Value
		{
			get { return value; }
			set
			{
				this.value = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			float size = Math.Min(ClientSize.Width, ClientSize.Height) - 4f;
			if (size <= 10f)
				return;
			float r = size / 2f;
			var center = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);

			using (var face = new SolidBrush(Color.WhiteSmoke))
				g.FillEllipse(face, center.X - r, center.Y - r, size, size);
			using (var rim = new Pen(Color.DimGray, 2f))
				g.DrawEllipse(rim, center.X - r, center.Y - r, size, size);

			// Scale: a tick every 10, labelled every 20.
			using (var tick = new Pen(ForeColor, 1.5f))
			using (var text = new SolidBrush(ForeColor))
			using (var font = new Font(Font.FontFamily, Math.Max(6f, r / 9f)))
			{
				for (int i = 0; i <= 10; i++)
				{
					float v = MinValue + (MaxValue - MinValue) * i / 10f;
					double a = AngleOf(v);
					float inner = i % 2 == 0 ? r * 0.78f : r * 0.84f;
					g.DrawLine(tick, PointAt(center, inner, a), PointAt(center, r * 0.92f, a));
					if (i % 2 == 0)
					{
						string label = v.ToString("0");
						SizeF ls = g.MeasureString(label, font);
						PointF p = PointAt(center, r * 0.62f, a);
						g.DrawString(label, font, text, p.X - ls.Width / 2f, p.Y - ls.Height / 2f);
					}
				}

				string valueText = float.IsNaN(value) ? "-" : value.ToString("0.0");
				SizeF vs = g.MeasureString(valueText, font);
				g.DrawString(valueText, font, text, center.X - vs.Width / 2f, center.Y + r * 0.45f);
			}

			// Needle; a value that is no number has none.
			if (!float.IsNaN(value))
				using (var needle = new Pen(Color.Red, Math.Max(2f, r / 30f)))
				{
					needle.EndCap = LineCap.Triangle;
					g.DrawLine(needle, center, PointAt(center, r * 0.8f, AngleOf(value)));
				}
			using (var hub = new SolidBrush(Color.DimGray))
				g.FillEllipse(hub, center.X - r / 12f, center.Y - r / 12f, r / 6f, r / 6f);
		}

		/// <summary>
		/// Angle in radians of a value on the scale, clamped to the scale's ends.
		/// </summary>
		private static double AngleOf(float v)
		{
			float f = (Math.Min(Math.Max(v, MinValue), MaxValue) - MinValue) / (MaxValue - MinValue);
			return (StartAngle + SweepAngle * f) * Math.PI / 180.0;
		}

		private static PointF PointAt(PointF center, float radius, double angle)
		{
			return new PointF(center.X + radius * (float)Math.Cos(angle), center.Y + radius * (float)Math.Sin(angle));
		}
	}
}
