/*
 * Two plain data holders with no behavior. RowActualPosition pairs a float position with a row
 * index, and both start at zero. ChartAxises groups category labels, two float value arrays and
 * color strings, matching what BarChart's constructor takes.
 */
using BusinessObjects;
using ERSReport.Reports;
using ResourcesLibrary;
using System.Windows.Forms.DataVisualization.Charting;
using DataVisualization = System.Windows.Forms.DataVisualization;

namespace ERSReport.SimplRUReport
{
    public class RowActualPosition
    {
        public float ActualPosition { get; set; }
        public int LastCompletedRowIndex { get; set; }
        public RowActualPosition()
        {
            this.ActualPosition = 0;
            this.LastCompletedRowIndex = 0;
        }
        /// <summary>
        /// Sets both values in one step, unlike the parameterless constructor, which zeroes them.
        /// </summary>
        public RowActualPosition(float actualPosition, int lastCompletedRowIndex)
        {
            this.ActualPosition=actualPosition;
            this.LastCompletedRowIndex = lastCompletedRowIndex;
        }
    }
    public class ChartAxises
    {
        public string[] xvals { get; set; }

        public string[] xvals_filler { get; set; }

        public string[] xicons { get; set; }

        /// <summary>
        /// yvals and yvals2 pair by index with xvals, matching the two series BarChart binds.
        /// </summary>
        public float[] yvals { get; set; }

        public float[] yvals2 { get; set; }

        public string color1 { get; set; }

        public string color2 { get; set; }

        public string border_color { get; set; }

    }
}
