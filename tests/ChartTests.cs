using System;
using System.Data;
using System.Drawing;
using ERSReport.Reports;
using Xunit;

namespace ERS.Tests
{
    // The report's own doughnut code (ERSReport CustomChart) drawn by the chart replacement.
    public class ChartTests
    {
        [Fact]
        public void DoughnutSegmentsFollowThePoints()
        {
            int[] values = { 40, 30, 15, 10, 5 };
            string[] colors = { "#ff0000", "#00ff00", "#0000ff", "#ffff00", "#ff00ff" };
            var chart = new CustomChart();
            foreach (int v in values)
                chart.ChartData.Rows.Add("", v.ToString(), 0d, "", "yes");   // no text on the slices

            var ms = chart.ChartDonut(chart.ChartData, CustomChart.DonutType.EnergyConsumption, colors, null);
            Assert.True(ms.Length > 0);
            ms.Position = 0;
            using (var png = new Bitmap(ms))
            {
                Assert.Equal(2100, png.Width);
                Assert.Equal(0, png.GetPixel(1050, 1050).A);   // the hole is transparent
                // The ring's middle (radius 1044 less half the 35 % ring), clockwise from the top:
                // each slice covers 360° times its share of the total.
                double start = 270, total = 100, radius = 1044 - 1044 * 0.35 / 2;
                for (int i = 0; i < values.Length; i++)
                {
                    double sweep = values[i] / total * 360;
                    foreach (double at in new[] { 0.15, 0.5, 0.85 })
                    {
                        double a = (start + sweep * at) * Math.PI / 180;
                        Color c = png.GetPixel((int)(1050 + radius * Math.Cos(a)), (int)(1050 + radius * Math.Sin(a)));
                        Assert.Equal(ColorTranslator.FromHtml(colors[i]).ToArgb(), c.ToArgb());
                    }
                    start += sweep;
                }
            }
        }
    }
}
