// Stand-in for the NPlot charting library's drawables (LinePlot, Grid, VerticalLine), which no
// package registry serves. Only the members the tool calls; each adds itself to a ZedGraph pane.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZedGraph;

namespace NPlot
{
	/// <summary>
	/// A line through points given by OrdinateData (y values) and AbscissaData (x values:
	/// numbers or DateTime; without it the point index).
	/// </summary>
	public class LinePlot : IDrawable, IPaneItem
	{
		public string Label { get; set; }

		public Color Color { get; set; } = Color.Black;

		public object OrdinateData { get; set; }

		public object AbscissaData { get; set; }

		/// <summary>
		/// The points as world values (DateTime as ticks); dates tells whether x held DateTime.
		/// </summary>
		private void GetPoints(out double[] xs, out double[] ys, out bool dates)
		{
			var y = new List<double>();
			var x = new List<double>();
			dates = false;
			if (OrdinateData is IEnumerable ordinate)
				foreach (object o in ordinate)
					y.Add(Convert.ToDouble(o));
			if (AbscissaData is IEnumerable abscissa)
				foreach (object o in abscissa)
				{
					dates |= o is DateTime;
					x.Add(o is DateTime d ? d.Ticks : Convert.ToDouble(o));
				}
			else
				for (int i = 0; i < y.Count; i++)
					x.Add(i);

			int n = Math.Min(x.Count, y.Count);
			xs = x.GetRange(0, n).ToArray();
			ys = y.GetRange(0, n).ToArray();
		}

		void IPaneItem.FitAxes(Axis xAxis, Axis yAxis)
		{
			GetPoints(out double[] xs, out double[] ys, out bool dates);
			if (xs.Length == 0)
				return;
			xAxis.Dates |= dates;
			xAxis.Include(xs.Min(), xs.Max());
			yAxis.Include(ys.Min(), ys.Max());
		}

		void IPaneItem.AddTo(GraphPane pane, bool x2, bool y2, bool inFront, Func<double, double> toX)
		{
			GetPoints(out double[] xs, out double[] ys, out bool dates);
			for (int i = 0; i < xs.Length; i++)
				xs[i] = toX(xs[i]);
			LineItem curve = pane.AddCurve(Label ?? "", xs, ys, Color, SymbolType.None);
			curve.IsX2Axis = x2;
			curve.IsY2Axis = y2;
		}
	}

	/// <summary>
	/// Grid lines at the major steps of the axes it is added on.
	/// </summary>
	public class Grid : IDrawable, IPaneItem
	{
		void IPaneItem.FitAxes(Axis xAxis, Axis yAxis)
		{
		}

		void IPaneItem.AddTo(GraphPane pane, bool x2, bool y2, bool inFront, Func<double, double> toX)
		{
			(x2 ? (ZedGraph.Axis)pane.X2Axis : pane.XAxis).MajorGrid.IsVisible = true;
			(y2 ? (ZedGraph.Axis)pane.Y2Axis : pane.YAxis).MajorGrid.IsVisible = true;
		}
	}

	/// <summary>
	/// A line from the bottom to the top of the plot at one x value (DateTime ticks on a time axis).
	/// </summary>
	public class VerticalLine : IDrawable, IPaneItem
	{
		private readonly double abscissaValue;
		private readonly Color color;

		public VerticalLine(double abscissaValue, Color color)
		{
			this.abscissaValue = abscissaValue;
			this.color = color;
		}

		void IPaneItem.FitAxes(Axis xAxis, Axis yAxis)
		{
		}

		void IPaneItem.AddTo(GraphPane pane, bool x2, bool y2, bool inFront, Func<double, double> toX)
		{
			double x = toX(abscissaValue);
			var line = new LineObj(color, x, 0, x, 1);
			line.Location.CoordinateFrame = CoordType.XScaleYChartFraction;
			line.IsClippedToChartRect = true;
			line.ZOrder = inFront ? ZOrder.A_InFront : ZOrder.E_BehindCurves;
			pane.GraphObjList.Add(line);
		}
	}
}
