/*
 * Draws a greenhouse-gas scale onto a PDF content layer: a chevron image, a zero marker with its
 * caption below, and two down arrows above the bar for current and potential tonnes per year, each
 * with a value table over it. DrawRatingGHG is the entry point. It fixes the zero position and a
 * points-per-tonne scale, and nudges the two arrows apart when they nearly coincide. WriteGHGOnTop
 * then reads the adjusted arrow positions from fields to place the tables. cb, xLeft, yTop and
 * both values must be set before calling.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using ResourcesLibrary.ERSReports;
using System.Resources;

namespace ERSReport.Reports
{
    public class ERSScaleRatingGHG
    {
        /// <summary>
        /// Largest value the bar represents: 10 tonnes, unless either value exceeds 10, in which
        /// case the larger value.
        /// </summary>
        private float maxPoint;
        private float scale;
        private float xZero;
        private float xRightMax;
        /// <summary>
        /// Left edges of the two down arrows in page points, set in DrawRatingGHG.
        /// </summary>
        private float xPotencial;
        private float xCurrent;

        private FontsFactory itFont;

        public PdfContentByte cb { get; set; }

        public float CurrentGHG { get; set; }
        public float PotencialGHG { get; set; }

        public float xLeft { get; set; }
        public float yTop { get; set; }
        public float ChevronHeight { get; set; }
        public float ChevronWidth { get; set; }

        public ERSScaleRatingGHG()
        {
            ChevronHeight = Utilities.InchesToPoints(0.313f);
            ChevronWidth = Utilities.InchesToPoints(4f);
            itFont = new FontsFactory();
        }

        public void DrawRatingGHG()
        {
            int maxConst = 10;
            // Zero sits 0.188 in (about 13.5 points) in from the left end.
            xZero = xLeft + Utilities.InchesToPoints(0.188f);
            DrawChevronImage();
            WriteLeftZeroArrow(xZero);
            // Right end of the usable scale: 4 in, less 0.45 in, less 20 points, which is xLeft +
            // 235.6.
            xRightMax = xLeft + ChevronWidth - Utilities.InchesToPoints(0.45000002f) - 20f;
            float startPosition = 0f;
            // When both values are under 5, the scale still covers 10 tonnes, but both markers are
            // shifted 35 points right.
            if (PotencialGHG < 5f && CurrentGHG < 5f)
            {
                maxPoint = maxConst;
                startPosition = 35f;
            }
            else if (PotencialGHG <= maxConst && CurrentGHG <= maxConst)
            {
                maxPoint = maxConst;
            }

            // Runs after the two cases above so that a value over 10 always widens the scale to
            // the larger value.
            if (PotencialGHG > maxConst || CurrentGHG > maxConst)
            {
                maxPoint = PotencialGHG > CurrentGHG ? PotencialGHG : CurrentGHG;
            }

            // For example, with xLeft 0 the span is 235.6 - 13.536 = 222.064 points over 10
            // tonnes, about 22.2 points per tonne. Current 3 and potential 2 (both under 5) land
            // at about 115.2 and 92.9.
            scale = (xRightMax - xZero) / maxPoint;
            xPotencial = startPosition + xZero + (scale * PotencialGHG);
            xCurrent = startPosition + xZero + (scale * CurrentGHG);
            // Arrows closer than 8 points are moved 8 points. Past x 150, an absolute page
            // position, the arrow at the smaller x moves left. Otherwise the smaller one moves
            // right; when the potential arrow is the smaller or equal one, it moves only if
            // PotencialGHG is at least 1.
            if (Math.Abs(xPotencial - xCurrent) < 8f)
            {
                if (xPotencial > 150f)
                {
                    if (xPotencial > xCurrent)
                    {
                        xCurrent -= 8f;
                    }
                    else
                    {
                        xPotencial -= 8f;
                    }
                }
                else if (xPotencial > xCurrent)
                {
                    xCurrent += 8f;
                }
                else if (PotencialGHG >= 1f)
                {
                    xPotencial += 8f;
                }
            }
            DrawArrowDown(xPotencial);
            DrawArrowDown(xCurrent);
            WriteGHGOnTop();
        }

        private void WriteGHGOnTop()
        {
            PdfPTable table = TextTable(URLabels.Potential_GHGs, PotencialGHG);
            PdfPTable table2 = TextTable(URLabels.Current_GHGs, CurrentGHG);
            // Both tables share one top, taken from the potential table's height, which leaves
            // their bottoms 2 points above the 0.2 in arrows drawn at chevron top + 2.
            float yheight = (yTop + ChevronHeight) + table.TotalHeight + Utilities.InchesToPoints(0.20f) + 4f;
            float dopushOneSide = Utilities.InchesToPoints(0.12f);
            bool isOverlay = false;
            bool isXPotencialBigger = (xPotencial - xCurrent) > 0 ? true : false;
            // The tables clash when the gap between arrows is less than half of each table's width
            // plus 3 points. In that case the table for the higher x starts one arrow width past
            // its arrow, and the other ends at its arrow's left edge.
            if (Math.Abs(xPotencial - xCurrent) < (table.TotalWidth / 2f) + (table2.TotalWidth / 2f) + 3)
            {
                isOverlay = true;
            }

            float xPut;
            if (isOverlay)
            {
                if (isXPotencialBigger)
                {
                    xPut = xPotencial + dopushOneSide;
                }
                else
                {
                    xPut = xPotencial - table.TotalWidth;
                }
            }
            else
            {
                // Without a clash, each table is centred over its arrow: the arrow's x, minus half
                // the table width, plus half the 0.12 in arrow.
                xPut = (xPotencial - (table.TotalWidth / 2f)) + (dopushOneSide / 2f);
            }

            table.WriteSelectedRows(0, -1, xPut, yheight, cb);

            if (isOverlay)
            {
                if (!isXPotencialBigger)
                {
                    xPut = xCurrent + dopushOneSide;
                }
                else
                {
                    xPut = xCurrent - table2.TotalWidth;
                }
            }
            else
            {
                xPut = (xCurrent - (table2.TotalWidth / 2f)) + (dopushOneSide / 2f);
            }

            table2.WriteSelectedRows(0, -1, xPut, yheight, cb);
        }


        private void DrawArrowDown(float xLeft)
        {
            // The parameter hides the xLeft property and is the arrow's left edge. The arrow's
            // bottom sits 2 points above the chevron top.
            Image image = Utility.SetImage(ERSImages.Image_arrow_down_ghgs, "");
            image.ScaleAbsolute(Utilities.InchesToPoints(0.12f), Utilities.InchesToPoints(0.2f));
            image.SetAbsolutePosition(xLeft, (yTop + ChevronHeight) + 2f);
            cb.AddImage(image);
        }

        private void DrawChevronImage()
        {
            Image image = Utility.SetImage(ERSImages.RUR_ChevronGHGScale, "");
            image.ScaleAbsolute(ChevronWidth, ChevronHeight);
            // Lower-left corner at (xLeft, yTop), so the bar spans yTop to yTop + ChevronHeight.
            image.SetAbsolutePosition(xLeft, yTop);
            cb.AddImage(image);
        }

        private void WriteLeftZeroArrow(float xZero)
        {
            Image image = Utility.SetImage(ERSImages.Image_arrow_up_ghgs, "");
            image.ScaleAbsolute(Utilities.InchesToPoints(0.12f), Utilities.InchesToPoints(0.2f));

            Chunk chunk = new Chunk("0", itFont.GetBlackBold(18f));


            Phrase phrase = new Phrase(0F, chunk);
            float width = chunk.GetWidthPoint() + 2f;

            Chunk chunk2 = new Chunk(String.Format("{0}", URLabels.tonnes_year), itFont.GetBlack(8f));
            Phrase phrase2 = new Phrase(0F, chunk2);

            // The first row holds the up arrow, an 18-point 0 and the unit in a 170-point column.
            // The second row spans all three columns with the caption.
            PdfPTable table = new PdfPTable(3);
            float[] widths = new float[3]
            {
                Utilities.InchesToPoints(0.12f) + 2f,
                width,
                170f
            };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.HorizontalAlignment = 0;
            table.LockedWidth = true;


            PdfPCell cell = new PdfPCell(image);
            cell.BorderWidth = 0f;
            cell.Padding = 0f;
            cell.PaddingTop = 0.5f;
            cell.BorderWidthLeft = 0f;
            cell.BorderColor = BaseColor.CYAN;
            cell.PaddingLeft = 0f;
            cell.BorderWidthRight = 0f;
            cell.HorizontalAlignment = 0;
            cell.VerticalAlignment = 6;
            table.AddCell(cell);

            cell = new PdfPCell(phrase);
            cell.BorderWidth = 0f;
            cell.Padding = 0f;
            cell.PaddingTop = 0.5f;
            cell.BorderWidthLeft = 0f;
            cell.BorderColor = BaseColor.CYAN;
            cell.PaddingLeft = 0f;
            cell.BorderWidthRight = 0f;
            cell.HorizontalAlignment = 0;
            cell.VerticalAlignment = 6;
            table.AddCell(cell);

            cell = new PdfPCell(phrase2);
            cell.BorderWidth = 0f;
            cell.Padding = 0f;

            cell.PaddingTop = 0.5f;
            cell.BorderWidthLeft = 0f;
            cell.PaddingLeft = 1f;
            cell.VerticalAlignment = 6;
            cell.BorderWidthRight = 0f;
            cell.HorizontalAlignment = 0;
            table.AddCell(cell);


            cell = new PdfPCell(new Phrase(URLabels.A_house_with_no_greenhouse_gas_emissions, itFont.GetBlack(9f)));
            cell.BorderWidth = 0f;
            cell.Padding = 0f;

            cell.PaddingTop = 0.5f;
            cell.BorderWidthLeft = 0f;
            cell.PaddingLeft = 1f;
            cell.VerticalAlignment = 6;
            cell.BorderWidthRight = 0f;
            cell.Colspan = 3;
            cell.HorizontalAlignment = 0;
            table.AddCell(cell);

            // Top-left at (xZero, yTop), so the table hangs below the chevron with the arrow's
            // left edge on xZero.
            table.WriteSelectedRows(0, -1, xZero, yTop, cb);
        }

        /// <summary>
        /// Builds a one-column table as wide as the label plus 2 points, holding the label, the
        /// value to at most one decimal place (12.34 prints as 12.3, 7 as 7) and the unit, each
        /// centred. WriteGHGOnTop uses its TotalWidth and TotalHeight to place it.
        /// </summary>
        private PdfPTable TextTable(string firstRowText, float valueGHG)
        {
            Chunk chunk = new Chunk(firstRowText, itFont.GetBlack(9f));

            PdfPTable table = new PdfPTable(1);
            float[] widths = new float[1] { (chunk.GetWidthPoint() + 2f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.HorizontalAlignment = 0;
            table.LockedWidth = true;

            PdfPCell cell = new PdfPCell(new Phrase(chunk));
            cell.HorizontalAlignment = 1;
            cell.Padding = 0f;
            cell.BorderWidth = 0f;
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(string.Format("{0:0.#}", valueGHG), itFont.GetBlack(14f)));
            cell.HorizontalAlignment = 1;
            cell.Padding = 0f;
            cell.BorderWidth = 0f;
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(URLabels.tonnes_year, itFont.GetBlack(9f)));
            cell.HorizontalAlignment = 1;
            cell.Padding = 0f;
            cell.BorderWidth = 0f;
            table.AddCell(cell);

            return table;
        }

    }
}
