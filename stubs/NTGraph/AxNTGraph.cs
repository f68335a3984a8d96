// Stand-in for the NTGraph ActiveX control (CLSID C9FE01C2-2746-479B-96AB-E0BE9931B018) and its
// AxHost wrapper AxNTGRAPHLib.AxNTGraph. AxHost controls can't show on Mono, so this is a plain
// managed Control that draws the plot itself with GDI+: elements (traces) with their line colour,
// width, line type and name, PlotXY/PlotY, SetRange, grid, axis tick labels in the printf formats
// the callers give, caption and axis labels, ClearGraph/AddElement. Only the members that
// ControlPanel, CANControlPanel and UARTControlPanel call are here. It is compiled into
// AxNTGRAPHLib's assembly AxNTGRAPHLib.dll beside AxNTGRAPHLib's event classes and multicaster.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxNTGRAPHLib
{
	public class AxNTGraph : Control, ISupportInitialize
	{
		private class GraphElement
		{
			public Color LineColor = Color.Lime;
			public int Width = 1;
			public NTGRAPHLib.LineType LineType = NTGRAPHLib.LineType.Solid;
			public string Name = string.Empty;
			public List<double> X = new List<double>();
			public List<double> Y = new List<double>();
		}

		private readonly List<GraphElement> elements = new List<GraphElement>();
		private short element;
		private double xMin = 0, xMax = 10, yMin = 0, yMax = 10;
		private short xGridNumber = 5, yGridNumber = 5;
		private bool showGrid = true;
		private Color labelColor = Color.White, gridColor = Color.Gray, axisColor = Color.White;
		private Color plotAreaColor = Color.Black, controlFrameColor = Color.Black;
		private string caption = string.Empty, xLabel = string.Empty, yLabel = string.Empty;
		private string formatAxisBottom = "%g", formatAxisLeft = "%g";
		private NTGRAPHLib.FrameStyle frameStyle = NTGRAPHLib.FrameStyle.Flat;
		private readonly AxNTGraphEventMulticaster eventMulticaster;

		public event EventHandler ClickEvent;
		public event _DNTGraphEvents_TrackModeChangedEventHandler TrackModeChanged;
		public event _DNTGraphEvents_CursorPositionEventHandler CursorPosition;

		public AxNTGraph()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			elements.Add(new GraphElement());
			eventMulticaster = new AxNTGraphEventMulticaster(this);
		}

		// The ActiveX's saved state: kept as given (the resources may hold none).
		public AxHost.State OcxState { get; set; }
		/// <summary>
		/// ContainingControl is only stored here and never read. AxHost uses it to find the form
		/// that hosts the ActiveX control.
		/// </summary>
		public ContainerControl ContainingControl { get; set; }
		public bool XTime { get; set; }
		public short CursorMode { get; set; }

		/// <summary>
		/// BeginInit does nothing and EndInit only repaints. With AxHost, the wrapped ActiveX
		/// control is created when initialisation ends.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { Invalidate(); }

		public bool ShowGrid { get { return showGrid; } set { showGrid = value; Invalidate(); } }
		public short XGridNumber { get { return xGridNumber; } set { xGridNumber = value; Invalidate(); } }
		public short YGridNumber { get { return yGridNumber; } set { yGridNumber = value; Invalidate(); } }
		public Color LabelColor { get { return labelColor; } set { labelColor = value; Invalidate(); } }
		public Color GridColor { get { return gridColor; } set { gridColor = value; Invalidate(); } }
		public Color AxisColor { get { return axisColor; } set { axisColor = value; Invalidate(); } }
		public Color PlotAreaColor { get { return plotAreaColor; } set { plotAreaColor = value; Invalidate(); } }
		public Color ControlFrameColor { get { return controlFrameColor; } set { controlFrameColor = value; Invalidate(); } }
		public string Caption { get { return caption; } set { caption = value ?? string.Empty; Invalidate(); } }
		public string XLabel { get { return xLabel; } set { xLabel = value ?? string.Empty; Invalidate(); } }
		public string YLabel { get { return yLabel; } set { yLabel = value ?? string.Empty; Invalidate(); } }
		public string FormatAxisBottom { get { return formatAxisBottom; } set { formatAxisBottom = value; Invalidate(); } }
		public string FormatAxisLeft { get { return formatAxisLeft; } set { formatAxisLeft = value; Invalidate(); } }
		public NTGRAPHLib.FrameStyle FrameStyle { get { return frameStyle; } set { frameStyle = value; Invalidate(); } }

		// The element the Element* properties and PlotXY/PlotY refer to.
		public short Element
		{
			get { return element; }
			set
			{
				if (value < 0 || value >= elements.Count)
					throw new ArgumentOutOfRangeException("Element");
				element = value;
			}
		}
		public short ElementCount { get { return (short)elements.Count; } }
		public Color ElementLineColor { get { return Current.LineColor; } set { Current.LineColor = value; Invalidate(); } }
		public int ElementWidth { get { return Current.Width; } set { Current.Width = value; Invalidate(); } }
		public NTGRAPHLib.LineType ElementLinetype { get { return Current.LineType; } set { Current.LineType = value; Invalidate(); } }
		public string ElementName { get { return Current.Name; } set { Current.Name = value ?? string.Empty; Invalidate(); } }

		private GraphElement Current { get { return elements[element]; } }

		public void SetRange(double xmin, double xmax, double ymin, double ymax)
		{
			xMin = xmin; xMax = xmax; yMin = ymin; yMax = ymax;
			Invalidate();
		}

		// Back to one empty element, as the control starts.
		public void ClearGraph()
		{
			GraphElement first = elements[0];
			first.X.Clear();
			first.Y.Clear();
			elements.Clear();
			elements.Add(first);
			element = 0;
			Invalidate();
		}

		// A new element with the current one's line settings; it becomes the current element.
		public void AddElement()
		{
			GraphElement e = new GraphElement();
			e.LineColor = Current.LineColor;
			e.Width = Current.Width;
			e.LineType = Current.LineType;
			elements.Add(e);
			element = (short)(elements.Count - 1);
			Invalidate();
		}

		public void PlotXY(double x, double y, short elementID)
		{
			GraphElement e = ElementAt(elementID);
			e.X.Add(x);
			e.Y.Add(y);
			Invalidate();
		}

		// Y only: the point's x is its index in the element.
		public void PlotY(double y, short elementID)
		{
			GraphElement e = ElementAt(elementID);
			e.X.Add(e.X.Count);
			e.Y.Add(y);
			Invalidate();
		}

		private GraphElement ElementAt(short elementID)
		{
			while (elementID >= elements.Count)
				elements.Add(new GraphElement());
			return elements[elementID];
		}

		// The points of an element as plotted (for checks and copying).
		public double[] GetElementX(short elementID) { return elements[elementID].X.ToArray(); }
		public double[] GetElementY(short elementID) { return elements[elementID].Y.ToArray(); }

		internal void RaiseOnClickEvent(object sender, EventArgs e)
		{
			if (ClickEvent != null)
				ClickEvent(sender, e);
		}
		internal void RaiseOnTrackModeChanged(object sender, _DNTGraphEvents_TrackModeChangedEvent e)
		{
			if (TrackModeChanged != null)
				TrackModeChanged(sender, e);
		}
		internal void RaiseOnCursorPosition(object sender, _DNTGraphEvents_CursorPositionEvent e)
		{
			if (CursorPosition != null)
				CursorPosition(sender, e);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			eventMulticaster.Click();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Rectangle plot = PlotRectangle();
			double x0, x1, y0, y1;
			GetRange(out x0, out x1, out y0, out y1);
			if (plot.Width > 0 && plot.Height > 0 && plot.Contains(e.Location))
				eventMulticaster.CursorPosition(x0 + (e.X - plot.Left) * (x1 - x0) / plot.Width,
					y1 - (e.Y - plot.Top) * (y1 - y0) / plot.Height);
		}

		// printf-style "%.2f", "%g", "%e", "%d" as the ActiveX takes them.
		private static string FormatValue(string format, double value)
		{
			Match m = Regex.Match(format ?? string.Empty, @"%[-+ #0]*\d*(?:\.(\d+))?([fFgGeEdi])");
			if (!m.Success)
				return value.ToString("G4", CultureInfo.InvariantCulture);
			string digits = m.Groups[1].Success ? m.Groups[1].Value : string.Empty;
			string kind = m.Groups[2].Value;
			string text;
			if (kind == "d" || kind == "i")
				text = Math.Round(value).ToString("0", CultureInfo.InvariantCulture);
			else if (kind == "f" || kind == "F")
				text = value.ToString("F" + (digits.Length > 0 ? digits : "6"), CultureInfo.InvariantCulture);
			else if (kind == "e" || kind == "E")
				text = value.ToString(kind + (digits.Length > 0 ? digits : "6"), CultureInfo.InvariantCulture);
			else
				text = value.ToString("G" + (digits.Length > 0 ? digits : "6"), CultureInfo.InvariantCulture);
			return format.Substring(0, m.Index) + text + format.Substring(m.Index + m.Length);
		}

		// A usable range even before the callers have set one (equal or unset limits).
		private void GetRange(out double x0, out double x1, out double y0, out double y1)
		{
			x0 = xMin; x1 = xMax; y0 = yMin; y1 = yMax;
			if (!(x1 > x0) || double.IsInfinity(x1 - x0)) { x0 = 0; x1 = 1; }
			if (double.IsInfinity(y1 - y0) || double.IsNaN(y1 - y0) || y1 < y0) { y0 = 0; y1 = 1; }
			else if (y1 == y0) { y0 -= 1; y1 += 1; }
		}

		private Rectangle PlotRectangle()
		{
			int left = 14 + Font.Height + TextRenderer.MeasureText(FormatValue(formatAxisLeft, -8888.8888), Font).Width;
			int top = 8 + (caption.Length > 0 ? Font.Height + 4 : 0);
			int bottom = 2 * Font.Height + 14;
			int right = 6 + TextRenderer.MeasureText(FormatValue(formatAxisBottom, xMax), Font).Width / 2;
			return new Rectangle(left, top, Math.Max(0, Width - left - right), Math.Max(0, Height - top - bottom));
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			g.Clear(controlFrameColor);
			if (frameStyle == NTGRAPHLib.FrameStyle.Scope)
				ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
			Rectangle plot = PlotRectangle();
			if (plot.Width < 2 || plot.Height < 2)
				return;
			double x0, x1, y0, y1;
			GetRange(out x0, out x1, out y0, out y1);

			using (Brush area = new SolidBrush(plotAreaColor))
				g.FillRectangle(area, plot);
			int nx = Math.Max((int)xGridNumber, 1), ny = Math.Max((int)yGridNumber, 1);
			// Axis lines in AxisColor; the numbers, like the captions, in LabelColor.
			using (Pen grid = new Pen(gridColor))
			using (Brush axisText = new SolidBrush(labelColor))
			{
				grid.DashStyle = DashStyle.Dot;
				StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
				StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
				// Every step-th grid line gets a label, so that the labels don't overlap.
				float labelWidth = g.MeasureString(FormatValue(formatAxisBottom, x1), Font).Width + 6;
				int step = Math.Max(1, (int)Math.Ceiling(labelWidth * nx / plot.Width));
				for (int i = 0; i <= nx; i++)
				{
					float px = plot.Left + (float)plot.Width * i / nx;
					if (showGrid && i > 0 && i < nx)
						g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
					if (i % step == 0)
						g.DrawString(FormatValue(formatAxisBottom, x0 + (x1 - x0) * i / nx), Font, axisText, px, plot.Bottom + 3, center);
				}
				for (int i = 0; i <= ny; i++)
				{
					float py = plot.Bottom - (float)plot.Height * i / ny;
					if (showGrid && i > 0 && i < ny)
						g.DrawLine(grid, plot.Left, py, plot.Right, py);
					g.DrawString(FormatValue(formatAxisLeft, y0 + (y1 - y0) * i / ny), Font, axisText, plot.Left - 3, py, right);
				}
			}
			using (Pen axis = new Pen(axisColor))
				g.DrawRectangle(axis, plot);

			GraphicsState state = g.Save();
			g.SetClip(plot);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			foreach (GraphElement e in elements)
				DrawElement(g, e, plot, x0, x1, y0, y1);
			g.Restore(state);

			using (Brush label = new SolidBrush(labelColor))
			{
				StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
				if (caption.Length > 0)
					g.DrawString(caption, Font, label, Width / 2f, 4, center);
				g.DrawString(xLabel, Font, label, plot.Left + plot.Width / 2f, plot.Bottom + Font.Height + 6, center);
				GraphicsState s = g.Save();
				g.TranslateTransform(4, plot.Top + plot.Height / 2f);
				g.RotateTransform(-90);
				g.DrawString(yLabel, Font, label, 0, 0, center);
				g.Restore(s);
			}
			// The names of the elements when there is more than one trace.
			if (elements.Count > 1)
			{
				float y = plot.Top + 4;
				foreach (GraphElement e in elements)
				{
					if (e.Name.Length == 0)
						continue;
					using (Brush b = new SolidBrush(e.LineColor))
						g.DrawString(e.Name, Font, b, plot.Right - 4 - g.MeasureString(e.Name, Font).Width, y);
					y += Font.Height;
				}
			}
		}

		private static void DrawElement(Graphics g, GraphElement e, Rectangle plot, double x0, double x1, double y0, double y1)
		{
			if (e.Y.Count == 0 || e.LineType == NTGRAPHLib.LineType.Null)
				return;
			PointF[] points = new PointF[e.Y.Count];
			for (int i = 0; i < points.Length; i++)
			{
				double px = plot.Left + (e.X[i] - x0) * plot.Width / (x1 - x0);
				double py = plot.Bottom - (e.Y[i] - y0) * plot.Height / (y1 - y0);
				points[i] = new PointF((float)Math.Max(-1e6, Math.Min(1e6, px)), (float)Math.Max(-1e6, Math.Min(1e6, py)));
			}
			using (Pen pen = new Pen(e.LineColor, Math.Max(1, e.Width)))
			{
				switch (e.LineType)
				{
					case NTGRAPHLib.LineType.Dash: pen.DashStyle = DashStyle.Dash; break;
					case NTGRAPHLib.LineType.Dot: pen.DashStyle = DashStyle.Dot; break;
					case NTGRAPHLib.LineType.DashDot: pen.DashStyle = DashStyle.DashDot; break;
					case NTGRAPHLib.LineType.DashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
				}
				if (e.LineType == NTGRAPHLib.LineType.Bars || e.LineType == NTGRAPHLib.LineType.Stick)
				{
					float zero = (float)(plot.Bottom - (Math.Max(y0, Math.Min(y1, 0)) - y0) * plot.Height / (y1 - y0));
					foreach (PointF p in points)
						g.DrawLine(pen, p.X, zero, p.X, p.Y);
				}
				else if (points.Length == 1)
					g.DrawRectangle(pen, points[0].X, points[0].Y, 1, 1);
				else
					g.DrawLines(pen, points);
			}
		}
	}
}
