using System;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ERSReport.Reports
{
    /// <summary>
    /// Helper class that keep track of the table Row we are writing and its vertical position on the page
    /// </summary>
    public class RowActualPosition
    {
        /// <summary>
        /// Vertical postion of the Row we are writing
        /// </summary>
        public float ActualPosition { get; set; }

        /// <summary>
        /// Index of the last row written
        /// </summary>
        public int LastCompletedRowIndex { get; set; }

        /// <summary>
        /// The table starts at row 0 with no vertical position.
        /// </summary>
        public RowActualPosition()
        {
            this.ActualPosition = 0;
            this.LastCompletedRowIndex = 0;
        }

        /// <summary>
        /// actualPosition is in points, measured from the page bottom.
        /// </summary>
        public RowActualPosition(float actualPosition, int lastCompletedRowIndex = 0)
        {
            this.ActualPosition = actualPosition;
            this.LastCompletedRowIndex = lastCompletedRowIndex;
        }
    }
}
