// Stand-in for System.Windows.Forms.DataVisualization (the MS Chart control): Mono ships only an empty
// assembly whose members throw NotImplementedException. This keeps the members the oscilloscope uses and
// draws plainly: the plot area with its grid and axis labels, the enabled series as lines on the primary or
// secondary Y axis, the strip lines (cursors) and the title; it zooms through the axes' scale views and turns
// pixels into values and back for the mouse cursors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Line, FastLine, Spline, Column, Area }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum AxisEnabled { Auto, True, False }
    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String }
    public enum Docking { Top, Right, Bottom, Left }
    public enum LegendStyle { Column, Row, Table }
    public enum TextOrientation { Auto, Horizontal, Rotated90, Rotated270, Stacked }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Gray;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
        public double Interval { get; set; }
    }

    public class TickMark : Grid
    {
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public string Format { get; set; } = "";
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; }
        public int Angle { get; set; }
        public double Interval { get; set; }
    }

    public class AxisScaleView
    {
        private readonly Axis axis;
        private double from = double.NaN, to = double.NaN;

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
        }

        public bool Zoomable { get; set; } = true;
        public bool IsZoomed { get { return !double.IsNaN(from); } }
        public double ViewMinimum { get { return IsZoomed ? from : axis.Minimum; } }
        public double ViewMaximum { get { return IsZoomed ? to : axis.Maximum; } }
        public double Position { get { return ViewMinimum; } set { Zoom(value, value + Size); } }
        public double Size { get { return ViewMaximum - ViewMinimum; } set { Zoom(ViewMinimum, ViewMinimum + value); } }

        public void Zoom(double viewStart, double viewEnd)
        {
            from = Math.Min(viewStart, viewEnd);
            to = Math.Max(viewStart, viewEnd);
            axis.Invalidate();
        }

        public void ZoomReset()
        {
            ZoomReset(1);
        }

        /// <summary>
        /// Both overloads clear every zoom at once, and numberOfViews is ignored. The library
        /// instead steps back through its saved zoom history: by that many views here, and by one
        /// view for the overload with no argument.
        /// </summary>
        public void ZoomReset(int numberOfViews)
        {
            from = to = double.NaN;
            axis.Invalidate();
        }
    }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class StripLine
    {
        public Color BackColor { get; set; } = Color.Red;
        public Color ForeColor { get; set; } = Color.Black;
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; }
        public double IntervalOffset { get; set; }
        public double StripWidth { get; set; }
        public double Interval { get; set; }
        public string Text { get; set; } = "";
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Far;
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Near;
        public TextOrientation TextOrientation { get; set; }
        public Font Font { get; set; }
        public string ToolTip { get; set; }
    }

    /// <summary>The strip lines of an axis: adding or removing one (the cursors move so) repaints the chart.</summary>
    public class StripLinesCollection : Collection<StripLine>
    {
        internal Axis Owner;

        protected override void InsertItem(int index, StripLine item)
        {
            base.InsertItem(index, item);
            Owner?.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Owner?.Invalidate();
        }
    }

    public class Axis
    {
        internal ChartArea Area;
        internal bool Vertical;
        internal RectangleF Plot;
        private double minimum = double.NaN, maximum = double.NaN;
        internal Tuple<double, double> Range;       // the range of its series, worked out once for a paint

        internal Axis(ChartArea area, bool vertical)
        {
            Area = area;
            Vertical = vertical;
            ScaleView = new AxisScaleView(this);
            StripLines = new StripLinesCollection { Owner = this };
        }

        public AxisEnabled Enabled { get; set; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; } = Color.Black;
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public double Interval { get; set; }
        /// <summary>
        /// IsStartedFromZero is stored, but AutoRange never reads it, and it defaults to false
        /// here. The library defaults it to true and then stretches an automatic range to take in
        /// zero.
        /// </summary>
        public bool IsStartedFromZero { get; set; }
        public string ToolTip { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        public AxisScaleView ScaleView { get; }
        public StripLinesCollection StripLines { get; }

        /// <summary>The axis' lowest value: the one set, else the lowest of its series.</summary>
        public double Minimum
        {
            get { return double.IsNaN(minimum) ? (Range ?? AutoRange()).Item1 : minimum; }
            set { minimum = value; Invalidate(); }
        }

        public double Maximum
        {
            get { return double.IsNaN(maximum) ? (Range ?? AutoRange()).Item2 : maximum; }
            set { maximum = value; Invalidate(); }
        }

        internal void Invalidate()
        {
            Area?.Chart?.Invalidate();
        }

        /// <summary>
        /// Only the bare lowest and highest values are returned, with no margin and no rounding.
        /// The library widens its automatic range to round numbers.
        /// </summary>
        internal Tuple<double, double> AutoRange()
        {
            IEnumerable<double> values = Area?.Chart == null ? Enumerable.Empty<double>() : Area.Chart.Series
                .Where(s => s.Enabled && s.ChartArea == Area.Name && s.Points.Count > 0 && (!Vertical || (s.YAxisType == AxisType.Secondary) == (this == Area.AxisY2)))
                .SelectMany(s => s.Points.Select(p => Vertical ? p.YValues[0] : p.XValue));
            double lo = values.DefaultIfEmpty(0).Min(), hi = values.DefaultIfEmpty(Vertical ? 10 : 100).Max();
            if (hi <= lo) hi = lo + 1;
            return Tuple.Create(lo, hi);
        }

        private RectangleF PlotArea()
        {
            return Plot.Width > 0 ? Plot : Area?.Chart?.PlotRectangle() ?? new RectangleF(0, 0, 100, 100);
        }

        public double PixelPositionToValue(double position)
        {
            RectangleF r = PlotArea();
            double lo = ScaleView.ViewMinimum, hi = ScaleView.ViewMaximum;
            return Vertical ? hi - (position - r.Top) / r.Height * (hi - lo) : lo + (position - r.Left) / r.Width * (hi - lo);
        }

        public double ValueToPixelPosition(double value)
        {
            RectangleF r = PlotArea();
            double lo = ScaleView.ViewMinimum, hi = ScaleView.ViewMaximum;
            double share = hi == lo ? 0 : (value - lo) / (hi - lo);
            return Vertical ? r.Bottom - share * r.Height : r.Left + share * r.Width;
        }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public Color SelectionColor { get; set; } = Color.LightGray;
        public double Interval { get; set; }
        public double Position { get; set; } = double.NaN;
    }

    public class ChartArea
    {
        internal Chart Chart;

        public ChartArea()
        {
            AxisX = new Axis(this, false);
            AxisX2 = new Axis(this, false);
            AxisY = new Axis(this, true);
            AxisY2 = new Axis(this, true);
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; } = "";
        public Axis AxisX { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public Color BackColor { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.Black;
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public bool Visible { get; set; } = true;
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        public ChartArea this[string name]
        {
            // A name that matches no area throws InvalidOperationException from First here. The
            // library's indexer throws ArgumentException instead.
            get { return this.First(a => a.Name == name); }
        }

        public ChartArea Add(string name)
        {
            ChartArea area = new ChartArea(name);
            Add(area);
            return area;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class DataPoint
    {
        public DataPoint() : this(0, 0) { }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string Label { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Series Owner;

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        public int AddY(double yValue)
        {
            return AddXY(Count, yValue);
        }

        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            ClearItems();
            List<object> ys = yValues[0].Cast<object>().ToList();
            int i = 0;
            foreach (object x in xValue)
            {
                if (i >= ys.Count) break;
                base.InsertItem(Count, new DataPoint(Convert.ToDouble(x), Convert.ToDouble(ys[i++])));
            }
            Owner?.Invalidate();
        }

        public void DataBindY(params IEnumerable[] yValues)
        {
            ClearItems();
            foreach (object y in yValues[0])
            {
                base.InsertItem(Count, new DataPoint(Count, Convert.ToDouble(y)));
            }
            Owner?.Invalidate();
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Owner?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Owner?.Invalidate();
        }
    }

    public class Series
    {
        internal Chart Chart;
        private bool enabled = true;

        public Series() : this("")
        {
        }

        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection { Owner = this };
        }

        public string Name { get; set; }
        public DataPointCollection Points { get; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public Color Color { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public AxisType YAxisType { get; set; }
        public AxisType XAxisType { get; set; }
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public string ToolTip { get; set; } = "";
        public string LegendText { get; set; } = "";
        public bool IsVisibleInLegend { get; set; } = true;
        public bool IsValueShownAsLabel { get; set; }
        public bool IsXValueIndexed { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Invalidate(); }
        }

        internal void Invalidate()
        {
            Chart?.Invalidate();
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public Series this[string name]
        {
            // As with areas, a name with no series throws InvalidOperationException here rather
            // than the library's ArgumentException.
            get { return this.First(s => s.Name == name); }
        }

        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = chart;
            if (string.IsNullOrEmpty(item.ChartArea) && chart.ChartAreas.Count > 0)
            {
                item.ChartArea = chart.ChartAreas[0].Name;
            }
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class Legend
    {
        public Legend() { }
        public Legend(string name) { Name = name; }
        public string Name { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Docking Docking { get; set; }
        public LegendStyle LegendStyle { get; set; }
        public Font Font { get; set; }
    }

    public class LegendCollection : Collection<Legend>
    {
    }

    public class Title
    {
        public Title() { }
        public Title(string text) { Text = text; }
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Docking Docking { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
    }

    public class TitleCollection : Collection<Title>
    {
        public Title Add(string name)
        {
            Title title = new Title { Name = name };
            Add(title);
            return title;
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// A series with no colour takes the entry at its index in Series, wrapping after eight.
        /// The library's default palette is different, so the colours will not match it.
        /// </summary>
        private static readonly Color[] Palette = { Color.Red, Color.Lime, Color.Yellow, Color.Cyan, Color.Magenta, Color.Orange, Color.White, Color.DeepSkyBlue };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public LegendCollection Legends { get; } = new LegendCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }

        private Point? selectFrom;

        /// <summary>A drag with the left button zooms the axes whose cursor allows user selection (before the MouseUp event, as the scope expects).</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ChartAreas.Count > 0 && (ChartAreas[0].CursorX.IsUserSelectionEnabled || ChartAreas[0].CursorY.IsUserSelectionEnabled))
            {
                selectFrom = e.Location;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (selectFrom.HasValue && ChartAreas.Count > 0)
            {
                ChartArea a = ChartAreas[0];
                Point p = selectFrom.Value;
                selectFrom = null;
                // ScaleView.Zoomable is not checked here, and no selection rectangle or cursor
                // line is drawn. The library shows both and zooms only a zoomable view.
                if (a.CursorX.IsUserSelectionEnabled && Math.Abs(e.X - p.X) > 3) a.AxisX.ScaleView.Zoom(a.AxisX.PixelPositionToValue(p.X), a.AxisX.PixelPositionToValue(e.X));
                if (a.CursorY.IsUserSelectionEnabled && Math.Abs(e.Y - p.Y) > 3) a.AxisY.ScaleView.Zoom(a.AxisY.PixelPositionToValue(p.Y), a.AxisY.PixelPositionToValue(e.Y));
            }
            base.OnMouseUp(e);
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>
        /// The margins are fixed pixel amounts. The area's Position and InnerPlotPosition are
        /// ignored, and legends are never drawn, whereas the library lays these out and draws its
        /// legends.
        /// </summary>
        internal RectangleF PlotRectangle()
        {
            float top = Titles.Count > 0 ? 30 : 12;
            return new RectangleF(60, top, Math.Max(10, Width - 120), Math.Max(10, Height - top - 30));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            Graphics g = e.Graphics;
            // Only the first chart area is painted, whatever its Visible says, and AxisX2 and axis
            // titles are never drawn. The library paints every visible area and its axis titles.
            ChartArea area = ChartAreas[0];
            RectangleF r = PlotRectangle();
            foreach (Axis axis in new[] { area.AxisX, area.AxisY, area.AxisY2 })
            {
                axis.Plot = r;
                axis.Range = axis.AutoRange();
            }
            using (Brush back = new SolidBrush(area.BackColor == Color.Transparent ? BackColor : area.BackColor))
            {
                g.FillRectangle(back, r);
            }
            DrawAxis(g, area.AxisX, r);
            DrawAxis(g, area.AxisY, r);
            if (Series.Any(s => s.Enabled && s.YAxisType == AxisType.Secondary && s.Points.Count > 0))
            {
                DrawAxis(g, area.AxisY2, r);
            }
            g.SetClip(r);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Every ChartType is drawn as a polyline, so points, columns and areas look like lines
            // here. A series needs at least two points to appear at all.
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                if (!s.Enabled || s.Points.Count < 2 || s.ChartArea != area.Name || s.Color == Color.Transparent) continue;
                Axis y = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                PointF[] pts = s.Points.Select(p => new PointF((float)area.AxisX.ValueToPixelPosition(p.XValue), (float)y.ValueToPixelPosition(p.YValues[0]))).ToArray();
                using (Pen pen = new Pen(s.Color.IsEmpty ? Palette[i % Palette.Length] : s.Color, Math.Max(1, s.BorderWidth)) { DashStyle = Dash(s.BorderDashStyle) })
                {
                    g.DrawLines(pen, pts);
                }
            }
            // Each strip line is drawn as one line in its BackColor at IntervalOffset. Interval,
            // StripWidth and BorderColor are ignored, where the library repeats strips every
            // Interval and fills their width.
            foreach (Axis axis in new[] { area.AxisX, area.AxisY, area.AxisY2 })
            {
                foreach (StripLine line in axis.StripLines)
                {
                    float p = (float)axis.ValueToPixelPosition(line.IntervalOffset);
                    using (Pen pen = new Pen(line.BackColor, Math.Max(1, line.BorderWidth)))
                    using (Brush text = new SolidBrush(line.ForeColor))
                    {
                        if (axis.Vertical)
                        {
                            g.DrawLine(pen, r.Left, p, r.Right, p);
                            g.DrawString(line.Text, Font, text, r.Left + 2, p - Font.Height);
                        }
                        else
                        {
                            g.DrawLine(pen, p, r.Top, p, r.Bottom);
                            g.DrawString(line.Text, Font, text, p + 2, r.Top + 2);
                        }
                    }
                }
            }
            g.ResetClip();
            // Only the first title is drawn, always at the plot's left edge near the top, with
            // Docking and Alignment ignored. The library draws every title where it is docked and
            // aligned.
            if (Titles.Count > 0)
            {
                using (Brush brush = new SolidBrush(Titles[0].ForeColor))
                {
                    g.DrawString(Titles[0].Text, Titles[0].Font ?? Font, brush, r.Left, 4);
                }
            }
            area.AxisX.Range = area.AxisY.Range = area.AxisY2.Range = null;
        }

        private void DrawAxis(Graphics g, Axis axis, RectangleF r)
        {
            double lo = axis.ScaleView.ViewMinimum, hi = axis.ScaleView.ViewMaximum;
            // The view is split into equal steps, 10 when Interval is unset or gives more than 50
            // steps. The minor grid, tick marks and LabelStyle's Interval, Angle and Font are not
            // used, unlike the library.
            int steps = axis.Interval > 0 && (hi - lo) / axis.Interval <= 50 ? (int)Math.Round((hi - lo) / axis.Interval) : 10;
            steps = Math.Max(1, steps);
            bool right = axis == axis.Area.AxisY2;
            using (Pen grid = new Pen(axis.MajorGrid.LineColor) { DashStyle = Dash(axis.MajorGrid.LineDashStyle) })
            using (Pen line = new Pen(axis.LineColor))
            using (Brush label = new SolidBrush(axis.LabelStyle.ForeColor))
            {
                for (int i = 0; i <= steps; i++)
                {
                    double v = lo + (hi - lo) * i / steps;
                    float p = (float)axis.ValueToPixelPosition(v);
                    string text = string.IsNullOrEmpty(axis.LabelStyle.Format) ? v.ToString("0.##") : v.ToString(axis.LabelStyle.Format);
                    SizeF size = g.MeasureString(text, Font);
                    if (axis.Vertical)
                    {
                        if (axis.MajorGrid.Enabled && !right) g.DrawLine(grid, r.Left, p, r.Right, p);
                        g.DrawString(text, Font, label, right ? r.Right + 3 : r.Left - size.Width - 3, p - size.Height / 2);
                    }
                    else
                    {
                        if (axis.MajorGrid.Enabled) g.DrawLine(grid, p, r.Top, p, r.Bottom);
                        g.DrawString(text, Font, label, p - size.Width / 2, r.Bottom + 3);
                    }
                }
                if (axis.Vertical) g.DrawLine(line, right ? r.Right : r.Left, r.Top, right ? r.Right : r.Left, r.Bottom);
                else g.DrawLine(line, r.Left, r.Bottom, r.Right, r.Bottom);
            }
        }

        private static DashStyle Dash(ChartDashStyle style)
        {
            switch (style)
            {
                case ChartDashStyle.Dash: return DashStyle.Dash;
                case ChartDashStyle.DashDot: return DashStyle.DashDot;
                case ChartDashStyle.DashDotDot: return DashStyle.DashDotDot;
                case ChartDashStyle.Dot: return DashStyle.Dot;
                default: return DashStyle.Solid;
            }
        }
    }
}
