// Stand-in for the NPlot charting library's legend (Legend and its base LegendBase), which no
// package registry serves. Only the members the tool calls; it sets up a ZedGraph legend.
using System.Drawing;
using ZedGraph;

namespace NPlot
{
	/// <summary>
	/// The look of a legend's frame.
	/// </summary>
	public class LegendBase
	{
		public enum BorderType { None, Line, Shadow }

		public BorderType BorderStyle { get; set; } = BorderType.Shadow;

		internal void ApplyBorder(ZedGraph.Legend legend)
		{
			// ZedGraph legends have no shadow: Shadow is drawn as a broader dark frame.
			legend.Border.IsVisible = BorderStyle != BorderType.None;
			legend.Border.Width = BorderStyle == BorderType.Shadow ? 2f : 1f;
			legend.Border.Color = BorderStyle == BorderType.Shadow ? Color.DimGray : Color.Black;
		}
	}

	/// <summary>
	/// The list of the plots' labels, placed at a corner of the plot, inside or outside it.
	/// </summary>
	public class Legend : LegendBase
	{
		public enum Placement { Inside, Outside }

		private PlotSurface2D.XAxisPosition xPosition = PlotSurface2D.XAxisPosition.Top;
		private PlotSurface2D.YAxisPosition yPosition = PlotSurface2D.YAxisPosition.Right;

		/// <summary>Inside or outside the plot at the attached left or right edge.</summary>
		public Placement VerticalEdgePlacement { get; set; } = Placement.Inside;

		/// <summary>Inside or outside the plot at the attached top or bottom edge.</summary>
		public Placement HorizontalEdgePlacement { get; set; } = Placement.Inside;

		/// <summary>
		/// Puts the legend at the corner of the plot where the given edges meet.
		/// </summary>
		public void AttachTo(PlotSurface2D.XAxisPosition xp, PlotSurface2D.YAxisPosition yp)
		{
			xPosition = xp;
			yPosition = yp;
		}

		internal void ApplyTo(ZedGraph.Legend legend)
		{
			bool top = xPosition == PlotSurface2D.XAxisPosition.Top;
			bool left = yPosition == PlotSurface2D.YAxisPosition.Left;
			if (VerticalEdgePlacement == Placement.Outside)
				legend.Position = left ? LegendPos.Left : LegendPos.Right;
			else if (HorizontalEdgePlacement == Placement.Outside)
				legend.Position = top ? (left ? LegendPos.TopFlushLeft : LegendPos.Top) : (left ? LegendPos.BottomFlushLeft : LegendPos.Bottom);
			else
				legend.Position = top ? (left ? LegendPos.InsideTopLeft : LegendPos.InsideTopRight) : (left ? LegendPos.InsideBotLeft : LegendPos.InsideBotRight);
			ApplyBorder(legend);
		}
	}
}
