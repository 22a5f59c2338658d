/*
 * Builds a horizontal two-series bar chart that compares two float arrays over the same category
 * labels. The constructor only stores the arrays and HTML color strings. createBarChart then
 * builds a new Chart on each call. It takes the Y-axis maximum from the larger peak of the two
 * arrays, adds one custom X label per category, and binds one Bar series per array so that the two
 * bars for each category sit side by side.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace ERSReport.Reports
{
    /// <summary>
    /// Holds data and colors between the constructor and createBarChart; no chart object exists
    /// until createBarChart runs.
    /// </summary>
    class BarChart
    {
        /// <summary>
        /// Replaced with a fresh Chart on every createBarChart call; the returned instance belongs
        /// to the caller.
        /// </summary>
        Chart chart;
        float barWidth =10;
        float[] yvals, yvals2;
        //------------------------------------------------------------------------------------
        string[] xicons, xvals;
        //------------------------------------------------------------------------------------
        float interval;
        /// <summary>
        /// HTML color strings read through ColorTranslator.FromHtml: bar1Color colors both fill and
        /// border of the first series, and bar2ColorFill does the same for the second.
        /// </summary>
        string bar1Color, bar2ColorFill, bar2ColorOutline;
        //------------------------------------------------------------------------------------
        int width;
        //------------------------------------------------------------------------------------
        public BarChart(float[] yvals, float[] yvals2, string[] xvals, float interval,
            string bar1Color, string bar2ColorFill, string bar2ColorOutline, float barWidth, int width)
        {
            this.xvals = xvals;
            this.yvals = yvals;
            this.yvals2 = yvals2;
            this.xicons = new string[6] { "", "", "", "", "", "" };
            this.interval = interval;
            this.bar1Color = bar1Color;
            this.bar2ColorFill = bar2ColorFill;
            this.bar2ColorOutline = bar2ColorOutline;
            this.width = width;
        }
        //------------------------------------------------------------------------------------
        public Chart createBarChart()
        {
            FontsFactory itFont = new FontsFactory();
            float sizeLabel = 50;
            //------------------------------------------------------------------------------------
            chart = new Chart();
            // Fixed 4000x1800 pixel canvas, sized to fit the 50-point fonts and the 170-pixel bars
            // set below.
            chart.Size = new Size(4000, 1800);
            barWidth = 170;
            chart.Legends.Add(new Legend("Legend1")
            {
                Docking = Docking.Left,
                Alignment = StringAlignment.Center,
                Font = new Font("ArialNarrow", sizeLabel, FontStyle.Bold)
            });
            //------------------------------------------------------------------------------------
            ChartArea ca = new ChartArea();
            // Y labels show whole numbers followed by GJ, so a tick at 123.6 reads "124GJ".
            ca.AxisY.LabelStyle.Format = "{0:0}GJ";
            ca.AxisX.LabelStyle.Format = "{0, -27}";
            ca.AxisX.MajorGrid.LineColor = Color.White;
            ca.AxisY.MajorGrid.LineColor = Color.Gray;
            ca.AxisX.LineColor = Color.White;
            ca.AxisY.LineColor = Color.White;
            //------------------------------------------------------------------------------------
            double maxVal,interval = 50,intervalPlus=5, maxValRounded;
            // Enumerable.Max throws InvalidOperationException on an empty array, so both yvals and
            // yvals2 need at least one element.
            if (yvals.Max() > yvals2.Max())
                maxVal = yvals.Max();
            else
                maxVal = yvals2.Max();
            // The tick step grows with the peak value. intervalPlus adds extra headroom above the
            // tallest bar, which leaves room for its value label.
            if (maxVal > 1000)
                interval = 500;
            else if (maxVal > 200)
                interval = maxVal / 10;
            else if (maxVal > 100)
                interval = 15;
            else if (maxVal > 50)
            {
                intervalPlus = 4;
                interval = 5;
            }
            else if (maxVal > 10)
            {
                intervalPlus = 4;
                interval = 1;
            }
            else
            {
                intervalPlus = 0;
                interval = 1;
            }

            // Worked example: maxVal 137 gives interval 15 and intervalPlus 5. 137/15 is 9.13,
            // which rounds to 9, so maxValRounded is 135. The difference of 2 is under 15, so the
            // axis maximum is 135+15+5=155.
            maxValRounded = Math.Round(maxVal / interval) * interval;
            // Second example: maxVal 1234 gives interval 500. 2.468 rounds to 2, giving 1000, and
            // the maximum becomes 1000+500+5=1505, which stays above the peak.
            ca.AxisY.Maximum = Math.Abs(maxVal - maxValRounded) < interval ? maxValRounded + interval + intervalPlus : maxValRounded + interval;
            ca.AxisX.LabelStyle.Font = new Font("ArialNarrow", sizeLabel, FontStyle.Bold);
            CustomLabel c1;
            // Indexed points sit at X=1..n, so a label spanning 0.5 to 1.5 centers on the first
            // bar, and each later label shifts by one.
            double i = 0.5;
            for (int z = 0; z < xvals.Length; z++)
            {
                c1 = new CustomLabel();
                // Pads each name with trailing spaces to at least 27 characters; longer names are
                // kept whole.
                c1.Text = string.Format("{0,-27}", xvals[z]);
                c1.FromPosition = i;
                i += 1;
                c1.ToPosition = i;
                ca.AxisX.LineColor = Color.Gray;
                ca.AxisX.MinorTickMark.Enabled = false;
                ca.AxisX.CustomLabels.Add(c1);
            }
            ca.AxisX.LabelStyle.IntervalOffset = 3;
            ca.AxisX.InterlacedColor = Color.White;
            ca.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            ca.AxisX.LineColor = Color.Gray;
            ca.AxisX.MinorTickMark.Enabled = false;
            ca.AxisX.MinorTickMark.LineColor = Color.Blue;
            ca.AxisX.MinorTickMark.LineWidth = 0;
            // When labels don't fit, auto-fit may rotate them in 90-degree steps.
            ca.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.LabelsAngleStep90;
            ca.AxisY.LabelStyle.Font = new Font("ArialNarrow", sizeLabel, FontStyle.Bold);
            ca.AxisY.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
            ca.AlignmentOrientation = AreaAlignmentOrientations.Horizontal;
            ca.AxisY.MajorTickMark.Enabled = false;
            ca.AxisX.MajorTickMark.Enabled = false;
            ca.AxisY.IsLabelAutoFit = true;
            chart.ChartAreas.Add(ca);
            //------------------------------------------------------------------------------------
            chart.ChartAreas[0].AxisX.IsMarginVisible = false;
            // Bar series with IsXValueIndexed place categories evenly in array order, not by
            // value. The label "#VAL{0}" prints each value with no decimals.
            Series serie = new Series();
            serie.Name = "Series1";
            serie.ChartType = SeriesChartType.Bar;
            serie.YValueType = ChartValueType.Double;
            serie.Color = System.Drawing.ColorTranslator.FromHtml(bar1Color);
            serie.BorderColor = System.Drawing.ColorTranslator.FromHtml(bar1Color);
            serie.IsValueShownAsLabel = true;
            serie.Label = "#VAL{0}";
            serie.Font = new Font("ArialNarrow", sizeLabel, FontStyle.Bold);
            serie.IsVisibleInLegend = false;
            serie.IsXValueIndexed = true;
            chart.Series.Add(serie);
            chart.BorderlineWidth = 3;
            // DataBindXY pairs xvals[k] with yvals[k], so the two arrays should be the same
            // length.
            chart.Series["Series1"].Points.DataBindXY(xvals, yvals);
            // PixelPointWidth is a string custom property that fixes each bar's thickness at
            // barWidth pixels, here "170".
            chart.Series["Series1"]["PixelPointWidth"] = string.Format("{0}", barWidth);
            // The second series binds the same xvals, so its bars pair with the first series' bars
            // category by category.
            serie = new Series();
            serie.Name = "Series2";
            serie.ChartType = SeriesChartType.Bar;
            serie.YValueType = ChartValueType.Double;
            serie.Color = System.Drawing.ColorTranslator.FromHtml(bar2ColorFill);
            serie.BorderColor = System.Drawing.ColorTranslator.FromHtml(bar2ColorFill);
            serie.IsVisibleInLegend = false;
            serie.IsValueShownAsLabel = true;
            serie.IsXValueIndexed = true;
            serie.Label = "#VAL{0}";
            serie.Font = new Font("ArialNarrow", sizeLabel, FontStyle.Bold);
            serie.IsVisibleInLegend = false;
            chart.Series.Add(serie);
            chart.Series[0].IsValueShownAsLabel = true;
            chart.Series["Series2"].Points.DataBindXY(xvals, yvals2);
            chart.Series["Series2"]["PixelPointWidth"] = string.Format("{0}", barWidth);
            chart.Invalidate();
            return chart;
        }
    }
}
