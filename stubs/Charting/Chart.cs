// Replacement for the chart control of System.Windows.Forms.DataVisualization (Mono's throws
// NotImplementedException): only the members that the reports (ERSReport) call. SaveImage draws the
// doughnut and horizontal bar charts from the series' points with System.Drawing.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Bar, Doughnut }
    public enum ChartDashStyle { NotSet, Solid }
    public enum ChartImageFormat { Png }
    public enum ChartValueType { Auto, Double }
    public enum Docking { Top, Right, Bottom, Left }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    [Flags] public enum LabelAutoFitStyles { None = 0, LabelsAngleStep90 = 32, WordWrap = 128 }
    [Flags] public enum AreaAlignmentOrientations { None = 0, Vertical = 1, Horizontal = 2 }

    public class Chart
    {
        public int Width { get; set; } = 300;
        public int Height { get; set; } = 300;
        public Size Size { get => new Size(Width, Height); set { Width = value.Width; Height = value.Height; } }
        public Color BackColor { get; set; } = Color.White;
        // The chart's own border line is not drawn: the reports set none that shows.
        public Color BorderlineColor { get; set; }
        public int BorderlineWidth { get; set; } = 1;
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        // Legends list only the series visible in them; the reports hide every series, so none is drawn.
        public List<Legend> Legends { get; } = new List<Legend>();

        // The chart is drawn in SaveImage; there is no window to repaint.
        public void Invalidate() { }

        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (var bitmap = new Bitmap(Width, Height))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    g.Clear(BackColor);
                    // Only the first chart area is drawn, and every series is drawn in it whatever
                    // its ChartArea names, where the control draws each area with the series
                    // assigned to it.
                    var area = ChartAreas[0];
                    var areaRect = Place(area.Position, new RectangleF(0, 0, Width, Height));
                    using (var back = new SolidBrush(area.BackColor))
                        g.FillRectangle(back, areaRect);
                    var pie = Series.FirstOrDefault(s => s.ChartType == SeriesChartType.Doughnut);
                    if (pie != null)
                        DrawDoughnut(g, pie, Place(area.InnerPlotPosition, areaRect));
                    var bars = Series.Where(s => s.ChartType == SeriesChartType.Bar).ToList();
                    if (bars.Count > 0)
                        DrawBars(g, area, bars, areaRect);
                }
                // The format argument is ignored and PNG is always written.
                bitmap.Save(imageStream, ImageFormat.Png);
            }
        }

        static RectangleF Place(ElementPosition p, RectangleF outer) => p.Auto ? outer :
            new RectangleF(outer.X + outer.Width * p.X / 100, outer.Y + outer.Height * p.Y / 100, outer.Width * p.Width / 100, outer.Height * p.Height / 100);

        static float Number(string value, float fallback) => value == null ? fallback : float.Parse(value, CultureInfo.InvariantCulture);

        static Color PointColor(Series s, DataPoint p) => p.Color.IsEmpty ? s.Color : p.Color;

        // Keywords in point labels: #VAL or #VAL{format} gives the Y value.
        static string Keywords(string label, double value) =>
            Regex.Replace(label, @"#VAL(\{([^}]*)\})?", m => value.ToString(m.Groups[2].Success ? m.Groups[2].Value : "G", CultureInfo.CurrentCulture));

        static string AxisValue(string format, double value) =>
            string.IsNullOrEmpty(format) ? value.ToString(CultureInfo.CurrentCulture) : format.Contains("{") ? string.Format(format, value) : value.ToString(format);

        // Slices follow the points' values clockwise from PieStartAngle; the ring is DoughnutRadius
        // percent of the radius thick. A point's Label, else its AxisLabel, is written on its slice.
        static void DrawDoughnut(Graphics g, Series s, RectangleF plot)
        {
            float size = Math.Min(plot.Width, plot.Height) - s.BorderWidth;
            var outer = new RectangleF(plot.X + (plot.Width - size) / 2, plot.Y + (plot.Height - size) / 2, size, size);
            float ring = size / 2 * Number(s["DoughnutRadius"], 60) / 100;
            var inner = RectangleF.Inflate(outer, -ring, -ring);
            double total = s.Points.Sum(p => p.YValues[0]);
            float angle = Number(s["PieStartAngle"], 0);
            var labels = new List<Action>();
            foreach (var p in s.Points)
            {
                float sweep = total > 0 ? (float)(p.YValues[0] / total * 360) : 0;
                if (sweep > 0)
                {
                    using (var path = new GraphicsPath())
                    using (var brush = new SolidBrush(PointColor(s, p)))
                    {
                        path.AddArc(outer, angle, sweep);
                        path.AddArc(inner, angle + sweep, -sweep);
                        path.CloseFigure();
                        g.FillPath(brush, path);
                        if (s.BorderWidth > 0 && !s.BorderColor.IsEmpty)
                            using (var pen = new Pen(s.BorderColor, s.BorderWidth))
                                g.DrawPath(pen, path);
                    }
                    // This text is drawn as it stands, with no keyword replacement, so a #VAL in a
                    // doughnut label shows literally, unlike in the control.
                    string text = p.Label ?? p.AxisLabel;
                    double middle = (angle + sweep / 2) * Math.PI / 180;
                    float radius = size / 2 - ring / 2;
                    var at = new PointF(outer.X + size / 2 + radius * (float)Math.Cos(middle), outer.Y + size / 2 + radius * (float)Math.Sin(middle));
                    if (!string.IsNullOrEmpty(text))
                        labels.Add(() => DrawText(g, text, p.Font ?? s.Font, p.LabelForeColor, at, StringAlignment.Center));
                }
                angle += sweep;
            }
            labels.ForEach(draw => draw());
        }

        static void DrawText(Graphics g, string text, Font font, Color color, PointF at, StringAlignment alignment)
        {
            using (var brush = new SolidBrush(color))
            using (var format = new StringFormat(StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap) { Alignment = alignment, LineAlignment = StringAlignment.Center })
                g.DrawString(text, font, brush, at, format);
        }

        // Horizontal bars: categories (indexed points, custom labels) run up the left axis from the
        // bottom, values run right from 0 to AxisY.Maximum; series sit side by side in each category.
        static void DrawBars(Graphics g, ChartArea area, List<Series> bars, RectangleF rect)
        {
            var measure = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);
            float labelWidth = area.AxisX.CustomLabels.Select(c => g.MeasureString(c.Text, area.AxisX.LabelStyle.Font, PointF.Empty, measure).Width).DefaultIfEmpty(0).Max();
            float valueHeight = area.AxisY.LabelStyle.Font.GetHeight(g);
            double max = double.IsNaN(area.AxisY.Maximum) ? bars.SelectMany(s => s.Points).Max(p => p.YValues[0]) : area.AxisY.Maximum;
            float lastHalf = g.MeasureString(AxisValue(area.AxisY.LabelStyle.Format, max), area.AxisY.LabelStyle.Font).Width / 2;
            var plot = new RectangleF(rect.X + labelWidth + 20, rect.Y + valueHeight / 2, rect.Width - labelWidth - 20 - lastHalf, rect.Height - valueHeight * 2);
            double step = area.AxisY.Interval > 0 ? area.AxisY.Interval : NiceStep(max / 8);
            Func<double, float> x = v => plot.X + (float)(v / max) * plot.Width;
            int count = bars.Max(s => s.Points.Count);
            float band = plot.Height / count;
            Func<double, float> y = position => plot.Bottom - (float)(position - 0.5) * band;

            // Grid and axis lines are always 2 pixels wide here; the control's default line width
            // is 1.
            using (var grid = new Pen(area.AxisY.MajorGrid.LineColor, 2))
                for (double v = 0; v <= max + 1e-9; v += step)
                {
                    g.DrawLine(grid, x(v), plot.Top, x(v), plot.Bottom);
                    DrawText(g, AxisValue(area.AxisY.LabelStyle.Format, v), area.AxisY.LabelStyle.Font, Color.Black, new PointF(x(v), plot.Bottom + valueHeight / 2 + 5), StringAlignment.Center);
                }
            using (var axisX = new Pen(area.AxisX.LineColor, 2))
            using (var axisY = new Pen(area.AxisY.LineColor, 2))
            {
                g.DrawLine(axisY, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(axisX, plot.Left, plot.Top, plot.Left, plot.Bottom);
            }
            foreach (var c in area.AxisX.CustomLabels)
                DrawText(g, c.Text, area.AxisX.LabelStyle.Font, Color.Black, new PointF(plot.Left - 10, y((c.FromPosition + c.ToPosition) / 2)), StringAlignment.Far);

            // PixelPointWidth can only narrow the bars here: the thickness never exceeds 0.8 of a
            // category shared among the series, and the largest setting over all series applies to
            // each, while the control draws each series at its own pixel width.
            float thickness = Math.Min(band * 0.8f / bars.Count, bars.Max(s => Number(s["PixelPointWidth"], band * 0.8f / bars.Count)));
            for (int j = 0; j < bars.Count; j++)
            {
                var s = bars[j];
                for (int i = 0; i < s.Points.Count; i++)
                {
                    var p = s.Points[i];
                    double value = p.YValues[0];
                    float top = y(i + 1) + thickness * bars.Count / 2 - thickness * (j + 1);
                    var bar = new RectangleF(plot.Left, top, x(value) - plot.Left, thickness);
                    using (var brush = new SolidBrush(PointColor(s, p)))
                        g.FillRectangle(brush, bar);
                    if (s.BorderWidth > 0 && !s.BorderColor.IsEmpty)
                        using (var pen = new Pen(s.BorderColor, s.BorderWidth))
                            g.DrawRectangle(pen, bar.X, bar.Y, bar.Width, bar.Height);
                    // Keywords replaces only #VAL, so other keywords the control knows, such as
                    // #PERCENT or #AXISLABEL, are drawn as written.
                    string text = p.Label ?? s.Label ?? (s.IsValueShownAsLabel ? "#VAL" : null);
                    if (text != null)
                        DrawText(g, Keywords(text, value), p.Font ?? s.Font, p.LabelForeColor, new PointF(bar.Right + 10, top + thickness / 2), StringAlignment.Near);
                }
            }
        }

        static double NiceStep(double raw)
        {
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double m = raw / power;
            return (m <= 1 ? 1 : m <= 2 ? 2 : m <= 5 ? 5 : 10) * power;
        }
    }

    public class SeriesCollection : List<Series>
    {
        /// <summary>
        /// A name not in the collection gives null here, where the control throws
        /// ArgumentException.
        /// </summary>
        public Series this[string name] => Find(s => s.Name == name);
    }

    public class Series
    {
        readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string ChartArea { get; set; }
        public Color Color { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public bool IsValueShownAsLabel { get; set; }
        public string Label { get; set; }
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public bool IsVisibleInLegend { get; set; } = true;
        public bool IsXValueIndexed { get; set; }
        public ChartValueType YValueType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();

        public string this[string name]
        {
            get => customProperties.TryGetValue(name, out var value) ? value : null;
            set => customProperties[name] = value;
        }

        public void SetCustomProperty(string name, string propertyValue) => this[name] = propertyValue;
    }

    public class DataPoint
    {
        public Color Color { get; set; }
        public string Label { get; set; }
        public string AxisLabel { get; set; }
        public string LegendText { get; set; }
        public double[] YValues { get; set; } = { 0 };
        public Font Font { get; set; }
        public Color LabelForeColor { get; set; } = Color.Black;
    }

    public class DataPointCollection : List<DataPoint>
    {
        // Text X values become the points' axis labels, as the control does.
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            var xs = xValue.Cast<object>().ToList();
            // Only the first Y sequence is read, and every X value, numbers included, becomes an
            // axis label, where the control keeps numeric X values as X values.
            var ys = yValues[0].Cast<object>().ToList();
            for (int i = 0; i < ys.Count; i++)
                Add(new DataPoint { AxisLabel = Convert.ToString(xs[i]), YValues = new[] { Convert.ToDouble(ys[i]) } });
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Axis
    {
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid();
        /// <summary>
        /// No tick marks are drawn here, though Enabled defaults to true as in the control.
        /// </summary>
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public double Maximum { get; set; } = double.NaN;
        public bool IsMarginVisible { get; set; } = true;
        public Color InterlacedColor { get; set; }
        public List<CustomLabel> CustomLabels { get; } = new List<CustomLabel>();
    }

    public class LabelStyle
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);
        public string Format { get; set; }
        public double IntervalOffset { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
    }

    public class CustomLabel
    {
        public string Text { get; set; }
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
    }

    public class Legend
    {
        public Legend(string name) { Name = name; }

        public string Name { get; set; }
        public Docking Docking { get; set; }
        public StringAlignment Alignment { get; set; }
        public Font Font { get; set; }
    }
}
