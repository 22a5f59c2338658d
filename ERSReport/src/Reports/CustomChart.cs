/*
 * Renders a doughnut chart from a DataTable into a PNG held in a MemoryStream. ChartDonut sets up
 * a single area from CreateChartArea that fills the whole image. It stores LetterColor for
 * CreateSeries to read, and builds the series under the en-CA culture before restoring the
 * caller's culture name. CreateSeries turns each table row into one slice, in row order, using its
 * xValue, yValue and show columns. The series and the area are linked by the shared name "Result
 * Chart".
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.DataVisualization;
using System.Globalization;

namespace ERSReport.Reports
{
    public class CustomChart
    {

        #region parameters
        /// <summary>
        /// The constructor creates this table with five columns; yValue is typed as string and
        /// percent as double.
        /// </summary>
        public DataTable ChartData { get; set; }

        public string Title { get; set; }
        #endregion


        #region declaration
        public string[] xValues { get; set; }
        public decimal[] yValues { get; set; }
        /// <summary>
        /// HTML color strings indexed by row position for slice label text; null leaves the default
        /// label color.
        /// </summary>
        public string[] LetterColor { get; set; }
        #endregion

        FontsFactory itFont = new FontsFactory();

        public CustomChart()
        {
            ChartData = new DataTable();
            ChartData.Columns.Add("xValue", Type.GetType("System.String"));
            ChartData.Columns.Add("yValue", Type.GetType("System.String"));
            ChartData.Columns.Add("percent", Type.GetType("System.Double"));
            ChartData.Columns.Add("legend", Type.GetType("System.String"));
            ChartData.Columns.Add("show", Type.GetType("System.String"));
        }
        /// <summary>
        /// dt must hold xValue, yValue and show columns, and colors needs an entry for every row
        /// index used. After SaveImage the stream position is at its end, so a reader must reset
        /// Position first. A save failure is swallowed and the stream comes back as is.
        /// </summary>
        public MemoryStream ChartDonut(DataTable dt, DonutType donutType, string[] colors, string[] letterColor)
        {
            LetterColor = letterColor;
            Chart chart = new Chart();
            chart.Width = 2100;
            chart.Height = 2100;
            chart.ChartAreas.Add(CreateChartArea());
            // Position and InnerPlotPosition are percentages of the chart, so 0/0/100/100 makes
            // the doughnut use the full 2100x2100 image with no margins.
            chart.ChartAreas[0].Position.Auto = false;
            chart.ChartAreas[0].Position.X = 0;
            chart.ChartAreas[0].Position.Y = 0;
            chart.ChartAreas[0].Position.Width = 100;
            chart.ChartAreas[0].Position.Height = 100;
            chart.ChartAreas[0].InnerPlotPosition.Auto = false;
            chart.ChartAreas[0].InnerPlotPosition.X = 0;
            chart.ChartAreas[0].InnerPlotPosition.Y = 0;
            chart.ChartAreas[0].InnerPlotPosition.Width = 100;
            chart.ChartAreas[0].InnerPlotPosition.Height = 100;

            // yValue strings are parsed by culture-sensitive Convert.ToInt32 and double.Parse, so
            // the series is built under en-CA. Both cultures are then set back from the saved
            // CurrentCulture name.
            var previousCulture = Thread.CurrentThread.CurrentCulture.Name;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
            chart.Series.Add(CreateSeries(dt, SeriesChartType.Doughnut, colors));
            Thread.CurrentThread.CurrentCulture = new CultureInfo(previousCulture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(previousCulture);
            // Transparent background and border let the PNG sit on any page color.
            chart.BackColor = Color.Transparent;
            chart.BorderlineColor = Color.Transparent;
            chart.BorderlineWidth = 0;
            chart.BorderlineDashStyle = ChartDashStyle.Solid;
            MemoryStream memoryStream = new MemoryStream();
            try
            {
                chart.SaveImage(memoryStream, ChartImageFormat.Png);
            }
            catch { }
            return memoryStream;
        }
        /// <summary>
        /// Each row adds one point in order. Row i normally takes colors[i], but the fourth row
        /// (i==3) takes colors[4] when the fifth row's show is "no". Reaching i==3 therefore
        /// requires a fifth row, or Rows[4] throws.
        /// </summary>
        public Series CreateSeries(DataTable results, SeriesChartType chartType, string[] colors)
        {
            var series = new Series();
            series.Name = "Result Chart";
            series.BackSecondaryColor = Color.Transparent;
            series.IsValueShownAsLabel = false;
            series.ChartType = chartType;
            series.BorderWidth = 12;
            series.BorderDashStyle = ChartDashStyle.Solid;
            series.BorderColor = Color.Black;
            DataTable percents = new DataTable();
            // Doughnut settings are string custom properties: DoughnutRadius sets the ring size as
            // a percentage, and PieStartAngle turns the starting slice position by 270 degrees.
            series["DoughnutRadius"] = "35";
            series.SetCustomProperty("PieStartAngle", "270");

            DataPoint dataPoint;
            int i = 0, w = 1;
            string mystring = string.Empty;
            int j;
            foreach (DataRow dr in results.Rows)
            {
                dataPoint = new DataPoint();
                j = i;
                if (i == 3 && results.Rows[4]["show"].ToString() == "no")
                    j = 4;

                // A null color entry falls back to the string "#00" + j + "00", for example
                // "#00200" when j is 2.
                if (colors[j] != null)
                    dataPoint.Color = ColorTranslator.FromHtml(colors[j]);
                else
                    dataPoint.Color = ColorTranslator.FromHtml(string.Format("#00{0}00", j));
                // #PERCENT{P0} is replaced at render time with this slice's share of the total,
                // shown with no decimals.
                dataPoint.LegendText = dr["xValue"].ToString() + ".  #PERCENT{P0} JG ";
                // yValue must be an integer string here; "12.5" would throw FormatException.
                // Zero-valued rows get an empty label and no axis label.
                if (Convert.ToInt32(dr["yValue"].ToString()) == 0)
                    dataPoint.Label = "";
                else
                    dataPoint.AxisLabel = dr["xValue"].ToString();
                if (w == 0)
                    w = 1;
                else
                    w = 0;
                // Parsed under whatever culture the caller set; ChartDonut sets en-CA.
                dataPoint.YValues = new double[] { double.Parse(dr["yValue"].ToString()) };
                // The 220-point font is scaled to the 2100-pixel image.
                dataPoint.Font = new Font("Arial Narrow", 220F, FontStyle.Bold, GraphicsUnit.Point);

                // Label colors apply only to rows whose index falls inside LetterColor; rows past
                // its end keep the default color.
                if (LetterColor != null && LetterColor.Length - 1 >= i)
                    dataPoint.LabelForeColor = ColorTranslator.FromHtml(LetterColor[i].ToString());
                series.Points.Add(dataPoint);
                i++;
            }

            // Must match the name CreateChartArea gives its area, otherwise the series has no area
            // to draw in.
            series.ChartArea = "Result Chart";
            return series;
        }
        /// <summary>
        /// Gives a transparent area named "Result Chart" with 40-point bold labels.
        /// FromArgb(64,64,64,64) means alpha 64 out of 255 over RGB 64 each, a faint translucent
        /// gray.
        /// </summary>
        public ChartArea CreateChartArea()
        {
            ChartArea chartArea = new ChartArea();
            chartArea.Name = "Result Chart";
            chartArea.BackColor = Color.Transparent;
            chartArea.AxisX.IsLabelAutoFit = false;
            chartArea.AxisY.IsLabelAutoFit = false;
            chartArea.AxisX.LabelStyle.Font = new Font("Arial", 40F, FontStyle.Bold, GraphicsUnit.Point);
            chartArea.AxisY.LabelStyle.Font = new Font("Arial", 40F, FontStyle.Bold, GraphicsUnit.Point);
            chartArea.AxisY.LineColor = Color.FromArgb(64, 64, 64, 64);
            chartArea.AxisX.LineColor = Color.FromArgb(64, 64, 64, 64);
            chartArea.AxisY.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
            chartArea.AxisX.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);

            return chartArea;
        }
        /// <summary>
        /// Same layout as CreateChartArea but named "Legend Chart", with 68-point regular labels;
        /// Interval 1 puts a label on every X position.
        /// </summary>
        public ChartArea CreateLegendArea()
        {
            ChartArea chartArea = new ChartArea();
            chartArea.Name = "Legend Chart";
            chartArea.BackColor = Color.Transparent;
            chartArea.AxisX.IsLabelAutoFit = false;
            chartArea.AxisY.IsLabelAutoFit = false;
            chartArea.AxisX.LabelStyle.Font = new Font("Verdana,Arial,Helvetica,sans-serif", 68F, FontStyle.Regular);
            chartArea.AxisY.LabelStyle.Font = new Font("Verdana,Arial,Helvetica,sans-serif", 68F, FontStyle.Regular);
            chartArea.AxisY.LineColor = Color.FromArgb(64, 64, 64, 64);
            chartArea.AxisX.LineColor = Color.FromArgb(64, 64, 64, 64);
            chartArea.AxisY.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
            chartArea.AxisX.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
            chartArea.AxisX.Interval = 1;

            return chartArea;
        }
        /// <summary>
        /// Looks up a fixed hex color by doughnut type and slice index 0 to 5; any other index
        /// keeps the initial #000000.
        /// </summary>
        private Color CreateColor(DonutType donut, int partNumber)
        {
            Color chartColor = ColorTranslator.FromHtml("#000000");
            switch (donut)
            {
                case DonutType.EnergyConsumption:
                    switch (partNumber)
                    {
                        case 0:
                            chartColor = ColorTranslator.FromHtml("#000000");
                            break;
                        case 1:
                            chartColor = ColorTranslator.FromHtml("#999999");
                            break;
                        case 2:
                            chartColor = ColorTranslator.FromHtml("#d9d9d9");
                            break;
                        case 3:
                            chartColor = ColorTranslator.FromHtml("#404040");
                            break;
                        case 4:
                            chartColor = ColorTranslator.FromHtml("#b2b2b2");
                            break;
                        case 5:
                            chartColor = ColorTranslator.FromHtml("#666666");
                            break;
                    }
                    break;
                case DonutType.EnergyIsUsed:
                    switch (partNumber)
                    {
                        case 0:
                            chartColor = ColorTranslator.FromHtml("#000300");
                            break;
                        case 1:
                            chartColor = ColorTranslator.FromHtml("#999999");
                            break;
                        case 2:
                            chartColor = ColorTranslator.FromHtml("#09d9d9");
                            break;
                        case 3:
                            chartColor = ColorTranslator.FromHtml("#044040");
                            break;
                        case 4:
                            chartColor = ColorTranslator.FromHtml("#2bb2b2");
                            break;
                        case 5:
                            chartColor = ColorTranslator.FromHtml("#688666");
                            break;
                    }
                    break;
                case DonutType.HeatLoss:
                    switch (partNumber)
                    {
                        case 0:
                            chartColor = ColorTranslator.FromHtml("#300300");
                            break;
                        case 1:
                            chartColor = ColorTranslator.FromHtml("#99ff99");
                            break;
                        case 2:
                            chartColor = ColorTranslator.FromHtml("#ddd9d9");
                            break;
                        case 3:
                            chartColor = ColorTranslator.FromHtml("#04bb40");
                            break;
                        case 4:
                            chartColor = ColorTranslator.FromHtml("#2bb2b2");
                            break;
                        case 5:
                            chartColor = ColorTranslator.FromHtml("#6886e6");
                            break;
                    }
                    break;
            }
            return chartColor;
        }
        /// <summary>
        /// Selects which palette CreateColor uses.
        /// </summary>
        public enum DonutType
        {
            EnergyConsumption,
            HeatLoss,
            EnergyIsUsed
        }
    }
}
