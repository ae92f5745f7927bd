// Stand-in for the NPlot charting library's plot surfaces (NPlot.PlotSurface2D and the Windows
// Forms control NPlot.Windows.PlotSurface2D), which no package registry serves. It holds only the
// members the tool calls; the drawing is handed on to ZedGraph (NuGet package ZedGraph).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace NPlot
{
	/// <summary>
	/// The sides of a plot surface a drawable or a legend is attached to.
	/// </summary>
	public static class PlotSurface2D
	{
		public enum XAxisPosition { Top, Bottom }

		public enum YAxisPosition { Left, Right }
	}

	/// <summary>
	/// Something that can be added to a plot surface.
	/// </summary>
	public interface IDrawable
	{
	}

	/// <summary>
	/// What a drawable gives the ZedGraph pane it is drawn on.
	/// </summary>
	internal interface IPaneItem
	{
		/// <summary>Widens the given axes so that they hold the item's data.</summary>
		void FitAxes(Axis xAxis, Axis yAxis);

		/// <summary>Adds the item to the pane; toX turns a world x value into the pane's x scale.</summary>
		void AddTo(GraphPane pane, bool x2, bool y2, bool inFront, Func<double, double> toX);
	}

	/// <summary>
	/// One axis of a plot surface: its label and its world range (NaN while no data set it).
	/// </summary>
	public class Axis
	{
		public string Label { get; set; }

		public double WorldMin { get; set; } = double.NaN;

		public double WorldMax { get; set; } = double.NaN;

		/// <summary>True when the world values are DateTime ticks.</summary>
		internal bool Dates;

		internal void Include(double min, double max)
		{
			WorldMin = double.IsNaN(WorldMin) ? min : Math.Min(WorldMin, min);
			WorldMax = double.IsNaN(WorldMax) ? max : Math.Max(WorldMax, max);
		}

		internal void ApplyTo(ZedGraph.Axis axis, bool visible)
		{
			axis.IsVisible = visible;
			axis.Title.Text = Label ?? "";
			axis.Type = Dates ? AxisType.Date : AxisType.Linear;
			axis.MajorGrid.IsVisible = false;
			// A range holding one value or none is left to ZedGraph to pick.
			bool fixedRange = WorldMax > WorldMin;
			axis.Scale.MinAuto = !fixedRange;
			axis.Scale.MaxAuto = !fixedRange;
			if (fixedRange)
			{
				axis.Scale.Min = Dates ? TicksToXDate(WorldMin) : WorldMin;
				axis.Scale.Max = Dates ? TicksToXDate(WorldMax) : WorldMax;
			}
		}

		internal static double TicksToXDate(double ticks)
		{
			return new XDate(new DateTime((long)ticks));
		}
	}
}

namespace NPlot.Windows
{
	/// <summary>
	/// Windows Forms plot surface: keeps the added drawables, axes, title and legend, and shows
	/// them in a ZedGraph control that fills it. Changes show on the next Refresh().
	/// </summary>
	public class PlotSurface2D : Control
	{
		private class Entry
		{
			public IDrawable Drawable;
			public NPlot.PlotSurface2D.XAxisPosition X;
			public NPlot.PlotSurface2D.YAxisPosition Y;
			public int ZOrder;
		}

		/// <summary>z-order of drawables added without one: in front of those added with 0.</summary>
		private const int DefaultZOrder = 1;

		private readonly ZedGraphControl zedGraph = new ZedGraphControl();
		private readonly List<Entry> drawables = new List<Entry>();
		private Axis xAxis2;

		public PlotSurface2D()
		{
			zedGraph.Dock = DockStyle.Fill;
			Controls.Add(zedGraph);
			Clear();
			UpdatePane();
		}

		public string Title { get; set; }

		public Axis XAxis1 { get; private set; }

		public Axis YAxis1 { get; private set; }

		public Axis YAxis2 { get; private set; }

		public Legend Legend { get; set; }

		/// <summary>
		/// Removes every drawable, the title, the legend and the axes' labels and ranges.
		/// </summary>
		public void Clear()
		{
			drawables.Clear();
			Title = null;
			Legend = null;
			XAxis1 = new Axis();
			xAxis2 = new Axis();
			YAxis1 = new Axis();
			YAxis2 = new Axis();
		}

		public void Add(IDrawable drawable, NPlot.PlotSurface2D.XAxisPosition xp, NPlot.PlotSurface2D.YAxisPosition yp)
		{
			Add(drawable, xp, yp, DefaultZOrder);
		}

		/// <summary>
		/// Adds a drawable on the given axes and widens those axes to its data. Drawables of a
		/// higher zOrder are drawn over those of a lower one.
		/// </summary>
		public void Add(IDrawable drawable, NPlot.PlotSurface2D.XAxisPosition xp, NPlot.PlotSurface2D.YAxisPosition yp, int zOrder)
		{
			drawables.Add(new Entry { Drawable = drawable, X = xp, Y = yp, ZOrder = zOrder });
			(drawable as IPaneItem)?.FitAxes(xp == NPlot.PlotSurface2D.XAxisPosition.Top ? xAxis2 : XAxis1,
				yp == NPlot.PlotSurface2D.YAxisPosition.Right ? YAxis2 : YAxis1);
		}

		public override void Refresh()
		{
			UpdatePane();
			base.Refresh();
		}

		/// <summary>
		/// Builds the ZedGraph pane anew from the drawables, axes, title and legend.
		/// </summary>
		private void UpdatePane()
		{
			GraphPane pane = zedGraph.GraphPane;
			pane.CurveList.Clear();
			pane.GraphObjList.Clear();

			pane.Title.Text = Title ?? "";
			pane.Title.IsVisible = !string.IsNullOrEmpty(Title);

			bool anyX2 = drawables.Any(d => d.X == NPlot.PlotSurface2D.XAxisPosition.Top);
			bool anyY2 = drawables.Any(d => d.Y == NPlot.PlotSurface2D.YAxisPosition.Right);
			XAxis1.ApplyTo(pane.XAxis, true);
			xAxis2.ApplyTo(pane.X2Axis, anyX2);
			YAxis1.ApplyTo(pane.YAxis, true);
			YAxis2.ApplyTo(pane.Y2Axis, anyY2);

			// ZedGraph draws the first curve on top, so the highest zOrder goes first; things
			// below the lowest zOrder of the curves are drawn behind the curves.
			var ordered = drawables.OrderByDescending(d => d.ZOrder).ToList();
			int lowestCurve = drawables.Where(d => d.Drawable is LinePlot).Select(d => d.ZOrder).DefaultIfEmpty(int.MinValue).Min();
			foreach (Entry e in ordered)
			{
				bool x2 = e.X == NPlot.PlotSurface2D.XAxisPosition.Top;
				Axis xAxis = x2 ? xAxis2 : XAxis1;
				Func<double, double> toX = xAxis.Dates ? (Func<double, double>)Axis.TicksToXDate : v => v;
				(e.Drawable as IPaneItem)?.AddTo(pane, x2, e.Y == NPlot.PlotSurface2D.YAxisPosition.Right, e.ZOrder >= lowestCurve, toX);
			}

			pane.Legend.IsVisible = Legend != null;
			Legend?.ApplyTo(pane.Legend);

			zedGraph.AxisChange();
			zedGraph.Invalidate();
		}
	}
}
