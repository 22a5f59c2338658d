/*
 * Draws an energy rating chevron onto a PDF page with iTextSharp. The drawing has four parts: a
 * scaled chevron image, an up arrow with a zero value at the left end, fixed captions at both
 * ends, and a table marking the reference house value at a point scaled along the bar. Callers set
 * cb, xLeft, yTop and HouseReferenceRating, then call CreateSurChevronByRatio, which fixes the
 * layout fields the private writers read (wall edges, zero point, scale ratio, the row below the
 * bar). WriteSurGHGOnTop draws the current and potential value tables above the bar, each with a
 * down arrow. It reads xWallRight, which only CreateSurChevronByRatio sets, and it needs xCurrent,
 * xPotencial, RatingCurrent and RatingPotential from the caller. Everything goes straight to cb in
 * absolute page coordinates, and content added later paints over earlier content.
 */
using System;
using System.Text;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Drawing;
using Image = iTextSharp.text.Image;
using Rectangle = iTextSharp.text.Rectangle;
using System.Resources;
using ResourcesLibrary.ERSReports;

namespace ERSReport.Reports
{
    // This chevron presents GHG value.
    public class SurERSRatingScale
    {
        /// <summary>
        /// Right edge of the chevron box (xLeft + ChevronWidth). Only CreateSurChevronByRatio sets
        /// it, and WriteSurGHGOnTop and WriteSurUsesMostEnergy treat it as the limit that value
        /// tables and the right caption must stay inside.
        /// </summary>
        private float xWallRight;
        private float xWallLeft;
        /// <summary>
        /// Content layer that receives every image and table this class draws. It must be assigned
        /// before CreateSurChevronByRatio or WriteSurGHGOnTop is called.
        /// </summary>
        public PdfContentByte cb { get; set; }

        // Rating value. The value for the house being evaluated.
        public float HouseRating { get; set; }
        // The value of the target House.
        public float HouseReferenceRating { get; set; }
        /// <summary>
        /// Preferred side for the reference value table; true means the table extends to the right
        /// of its arrow. WriteSurReferenceHouseValue may still switch to the left for one call when
        /// there is too little room, without changing this field.
        /// </summary>
        private bool rightSideReference;

        public float xLeft { get; set; }
        /// <summary>
        /// yTop goes to SetAbsolutePosition, which places an image's lower-left corner, so the
        /// chevron spans yTop to yTop + ChevronHeight. Labels below the bar are measured down from
        /// yTop, and value tables above it up from yTop + ChevronHeight.
        /// </summary>
        public float yTop { get; set; }
        // xZero is the starting location for drawing the energy value (GJ/Y) on X axe.
        public float xZero { get; set; }
        // xZeroForArrow is the starting location for the arrow icon.
        public float xZeroForArrow { get; set; }
        /// <summary>
        /// x of the potential rating's down arrow, supplied by the caller. WriteSurGHGOnTop may
        /// overwrite it and xCurrent when it shifts both arrows left to keep their tables inside
        /// the chevron.
        /// </summary>
        public float xPotencial { get; set; }
        public float xCurrent { get; set; }

        // Most Energy - The energy value on X axe point where the Chevron.
        public float xMaxEnergy { get; set; }

        // The height of chevron on the Y axe.
        public float ChevronHeight { get; set; }
        
        // The width of chevron on the X axe.
        public float ChevronWidth { get; set; }
        /// <summary>
        /// Rightmost x allowed for the reference arrow. With the default 4-inch width it is xLeft +
        /// 288 - 32.4 - 15 = xLeft + 240.6.
        /// </summary>
        private float xRightMostEnergy;

        // Scale ratio indicates how many pixel represents 1 energy value.
        public float ScaleRatio { get; set; }
        // The location on Y axe for drawing the reference house value.
        private float yRefGJYear;

        /// <summary>
        /// Printed in the potential table with at most one decimal, and compared with RatingCurrent
        /// when placing the tables side by side.
        /// </summary>
        public float RatingPotential { get; set; }
        public float RatingCurrent { get; set; }
        /// <summary>
        /// x of the reference house arrow under the bar, derived in CreateSurChevronByRatio from
        /// HouseReferenceRating and ScaleRatio.
        /// </summary>
        private float xHouseReferenceValue;

        FontsFactory itFont;
        private const float descChevron = 9f;

        /// <summary>
        /// Appended to the resource keys of the two caption lines under the reference value, so
        /// each building type can have its own wording. The constructor stores the argument
        /// unchanged.
        /// </summary>
        private string buildingTypeSuffix = string.Empty;

        /// <summary>
        /// Sets a chevron 22.536 points high and 288 points wide (0.313 and 4 inches at 72 points
        /// per inch). Position, content layer and ratings must still be set through the properties.
        /// </summary>
        public SurERSRatingScale(string buildingType) {
            // Default target house value. This house value is written on the right end of chevron.
            rightSideReference = true;
            ChevronHeight = Utilities.InchesToPoints(0.313f);
            ChevronWidth = Utilities.InchesToPoints(4);
            itFont = new FontsFactory();

            buildingTypeSuffix = buildingType;
        }
        /// <summary>
        /// Draws the chevron at 90% of ChevronWidth and full height; the overload below takes both
        /// scale factors from the caller. Both anchor the image's lower-left corner at (xLeft,
        /// yTop).
        /// </summary>
        private void DrawSurChevronImage() {
            Image chevronImage = Utility.SetImage(ERSLabels.Image_shevron, "");
            chevronImage.ScaleAbsolute(ChevronWidth * 0.9f, this.ChevronHeight);
            chevronImage.SetAbsolutePosition(this.xLeft, this.yTop);
            cb.AddImage(chevronImage);
        }
        /// <summary>
        /// Computes every layout field first, because each writer called afterwards reads them. It
        /// then paints the image before the arrows and captions, so they end up on top of it. ct is
        /// only passed on to WriteSurLeftZeroArrow, which assigns its own ColumnText to that
        /// parameter.
        /// </summary>
        public void CreateSurChevronByRatio(ColumnText ct, float widthRatio, float heightRatio) {
            this.xWallRight = xLeft + ChevronWidth;
            this.xWallLeft = xLeft;
            // The value zero point sits 50 points in from the left edge, while its arrow sits
            // 0.188 inch (13.536 points) in.
            this.xZero = xLeft + 50f;
            this.xZeroForArrow = xLeft + Utilities.InchesToPoints(0.188f);
            this.xRightMostEnergy = xLeft + ChevronWidth - Utilities.InchesToPoints(0.45f) - 15f;
            // Tables under the bar are written with their top at yRefGJYear + 19 and 19-point
            // first rows. Their first row therefore runs from 1 point above yTop down to
            // yRefGJYear, level with the standalone zero arrow placed at yRefGJYear.
            this.yRefGJYear = yTop - 18.0f;
            // Safty procedure
            if (this.HouseRating < 0) this.HouseRating = 0;
            if (this.HouseReferenceRating < 0) this.HouseReferenceRating = 0;

            // A nonzero reference always lands 1.65 inches (118.8 points) right of xZero. For
            // example, a reference of 100 gives ScaleRatio 1.188 points per unit, and 100 * 1.188
            // = 118.8. A zero reference makes the float division yield infinity, so the next line
            // tests for zero and uses xZero rather than multiplying by the ratio.
            this.ScaleRatio = CalculateChevronUnit(Utilities.InchesToPoints(1.65f));
            this.xHouseReferenceValue = this.HouseReferenceRating > 0 ? xZero + (this.HouseReferenceRating * ScaleRatio) : xZero;
            DrawSurChevronImage(widthRatio, heightRatio);
            WriteSurLeftZeroArrow(ct, this.xZeroForArrow, 16);
            WriteSurUsesMostEnergy(xWallRight);
            WriteSurBestEnergyPerformance();
            // With the default 4-inch width, a nonzero reference lands at xLeft + 168.8, only 71.8
            // points short of xRightMostEnergy, so WriteSurReferenceHouseValue puts its table on
            // the left side. A zero reference sits at xZero and keeps the right side.
            WriteSurReferenceHouseValue(HouseReferenceRating, this.xHouseReferenceValue, this.yRefGJYear, rightSideReference, this.xRightMostEnergy);
        }
        /// <summary>
        /// Returns points per rating unit, so that HouseReferenceRating maps exactly onto the given
        /// span.
        /// </summary>
        private Single CalculateChevronUnit(Single scale) {
            return scale / HouseReferenceRating;
        }
        /// <summary>
        /// Builds a three-column table with an arrow, the bold 18-point reference value, and "GJ/"
        /// stacked over the year label. Below it, a full-width row holds two caption lines read
        /// from the resource file for the current UI culture.
        /// </summary>
        private PdfPTable TableTypicalNewHouseGHGValue() {
            string typicalRefFR = string.Format("{0:0}", this.HouseReferenceRating);
            Chunk typicalRefFRChunk = new Chunk(typicalRefFR, itFont.GetBlackBold(18));

            Chunk w = new Chunk(string.Format("{0}/", ERSLabels.GJ), itFont.GetBlack(8));
            Chunk y = new Chunk(ERSLabels.Year, itFont.GetBlack(8));

            // len is the wider of the two unit lines plus 2 points, so the stacked unit column
            // fits either line.
            float len = w.GetWidthPoint() > y.GetWidthPoint() ? w.GetWidthPoint() + 2 : y.GetWidthPoint() + 2;
            Phrase values = new Phrase(1.0f, w);
            values.Add("\n");
            values.Add(y);

            PdfPTable tableRef = new PdfPTable(3);
            ResourceManager rm = new ResourceManager("ResourcesLibrary.ERSReports.ERSLabels", typeof(ERSLabels).Assembly);
            string labelText = rm.GetString("Chevron_FR35_A_typical_new_house_Text001" + this.buildingTypeSuffix, System.Threading.Thread.CurrentThread.CurrentUICulture);
            Chunk chnkTypicalLine1 = new Chunk(labelText, itFont.GetBlack(8));
            labelText = rm.GetString("Chevron_FR35_A_typical_new_house_Text002" + this.buildingTypeSuffix, System.Threading.Thread.CurrentThread.CurrentUICulture);
            Chunk chnkTypicalLine2 = new Chunk(string.Format("\n{0}", labelText), itFont.GetBlack(8));
            float typicalLength = chnkTypicalLine1.GetWidthPoint() > chnkTypicalLine2.GetWidthPoint() ?
                chnkTypicalLine1.GetWidthPoint() : chnkTypicalLine2.GetWidthPoint();
            float[] widthTableRef = new float[3];
            var formattedLen = Utilities.InchesToPoints(0.12f) + typicalRefFRChunk.GetWidthPoint() + len;
            // The last column either just fits the units, when arrow + value + units are already
            // wider than the caption, or takes the rest of the caption width. Example: caption
            // 120, value 20 and units 25 give 8.64 + 20 + 25 = 53.64 < 120, so the column is 120 -
            // 28.64 = 91.36 and the table is 122 points wide including the value's 2-point
            // padding.
            widthTableRef[2] = formattedLen > typicalLength ?
                len : typicalLength - (Utilities.InchesToPoints(0.12f) + typicalRefFRChunk.GetWidthPoint());
            widthTableRef[0] = Utilities.InchesToPoints(0.12f);
            widthTableRef[1] = typicalRefFRChunk.GetWidthPoint() + 2;
            tableRef.SetWidths(widthTableRef);
            // Setting the total width from the same array and locking it makes the widths absolute
            // points rather than relative ratios, which positioning with WriteSelectedRows needs.
            tableRef.SetTotalWidth(widthTableRef);
            tableRef.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            tableRef.LockedWidth = true;

            Phrase r = new Phrase(0.0f, typicalRefFRChunk);
            Phrase values1 = new Phrase(chnkTypicalLine1);
            values1.Add(chnkTypicalLine2);

            var img = Utility.SetImage(ERSLabels.Image_Arrow_Up, "");
            img.ScaleAbsolute(Utilities.InchesToPoints(0.12f), Utilities.InchesToPoints(0.20f));

            PdfPCell cellimgTable = new PdfPCell(img);
            cellimgTable.BorderWidth = 0;
            cellimgTable.BorderColorRight = new iTextSharp.text.BaseColor(System.Drawing.Color.Blue);
            cellimgTable.BorderWidthRight = 0;
            cellimgTable.Padding = 0;
            cellimgTable.PaddingTop = 4;
            // The 19-point fixed height matches the +19 that callers add to the y passed to
            // WriteSelectedRows, so this row's bottom lands on the intended y.
            cellimgTable.FixedHeight = 19f;
            cellimgTable.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            tableRef.AddCell(cellimgTable);

            cellimgTable = new PdfPCell(new Phrase(typicalRefFRChunk));
            cellimgTable.BorderWidth = 0;
            cellimgTable.Padding = 0;
            cellimgTable.PaddingTop = 0.5f;
            cellimgTable.BorderWidthLeft = 0;
            cellimgTable.PaddingLeft = 0;
            cellimgTable.BorderWidthRight = 0;
            cellimgTable.FixedHeight = 19f;
            cellimgTable.HorizontalAlignment = Rectangle.ALIGN_RIGHT;
            tableRef.AddCell(cellimgTable);

            cellimgTable = new PdfPCell(values);
            cellimgTable.BorderWidth = 0;
            cellimgTable.Padding = 0;
            cellimgTable.PaddingTop = 2.5f;
            cellimgTable.BorderWidthLeft = 0;
            cellimgTable.BorderWidthRight = 0;
            cellimgTable.PaddingLeft = 0;
            cellimgTable.HorizontalAlignment = Rectangle.ALIGN_CENTER;
            cellimgTable.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            tableRef.AddCell(cellimgTable);

            cellimgTable = new PdfPCell(values1);
            cellimgTable.BorderWidth = 0;
            cellimgTable.Padding = 0;
            cellimgTable.PaddingTop = 0;
            cellimgTable.BorderWidthLeft = 0;
            cellimgTable.PaddingLeft = 0;
            // The caption row spans all three columns, so it can be wider than arrow, value and
            // units together.
            cellimgTable.Colspan = 3;
            cellimgTable.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            tableRef.AddCell(cellimgTable);

            return tableRef;
        }
        /// <summary>
        /// Writes the table shifted 0.06 inch (4.32 points) left, half the 0.12-inch arrow width,
        /// so the arrow is centered on xRef. The table's top sits 19 points above yRef.
        /// </summary>
        private void WriteReferenceHouseGHGValue(float xRef, float yRef) {
            var superRefHouseTable = TableTypicalNewHouseGHGValue();
            float x = xRef - Utilities.InchesToPoints(0.06f);
            float y = yRef + 19f;
            superRefHouseTable.WriteSelectedRows(0, -1, x, y, cb);
        }

        private void DrawSurChevronImage(float widthRatio, float heightRatio)
        {
            Image chevronImage = Utility.SetImage(ERSLabels.Image_shevron, "");
            chevronImage.ScaleAbsolute(ChevronWidth * widthRatio, this.ChevronHeight * heightRatio);
            chevronImage.SetAbsolutePosition(this.xLeft, this.yTop);
            cb.AddImage(chevronImage);
        }
        /// <summary>
        /// The xZero parameter hides the property of the same name. The arrow image uses the
        /// parameter, while the "0 GJ/year" table is placed at this.xZero + 8.
        /// </summary>
        private void WriteSurLeftZeroArrow(ColumnText ct, float xZero, int fontSize)
        {
            // UP arrow and 0 GJ
            Image imgArrowUp = Utility.SetImage(ERSLabels.Image_Arrow_Up, "");
            imgArrowUp.SetAbsolutePosition(xZero, this.yRefGJYear);
            imgArrowUp.ScaleAbsolute(Utilities.InchesToPoints(0.12f), Utilities.InchesToPoints(0.20f));
            cb.AddImage(imgArrowUp);

            ct = new ColumnText(cb);
            Chunk z = new Chunk("0", itFont.GetBlackBold(fontSize));
            Phrase value = new Phrase(0.0f, z);
            float valLength = z.GetWidthPoint() + 2;
            // A zero reference rating gets a superscript star after the "0", and the first column
            // grows by the star's width.
            if (this.HouseReferenceRating == 0)
            {
                value.Add(SuperScript.superscriptStarUpSized(fontSize));
                valLength += SuperScript.superscriptStarUpSized(fontSize).GetWidthPoint();
            }

            Chunk gj = new Chunk(string.Format("{0}/", ERSLabels.GJ), itFont.GetBlack(9));
            Chunk year = new Chunk(ERSLabels.Year, itFont.GetBlack(9));
            Phrase values = new Phrase(0.0f, gj);
            values.Add(year);

            PdfPTable refValue = new PdfPTable(2);
            float[] widthHouseRef = new float[2];
            // "0" has different length with [0*].
            widthHouseRef[0] = valLength;
            // The units column is fixed at 70 points whatever the label length.
            widthHouseRef[1] = 70f;
            refValue.SetWidths(widthHouseRef);
            refValue.SetTotalWidth(widthHouseRef);
            refValue.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            refValue.LockedWidth = true;

            PdfPCell cellimgTable = new PdfPCell(value);
            cellimgTable.BorderWidth = 0;
            cellimgTable.Padding = 0;
            cellimgTable.PaddingTop = 0.5f;
            cellimgTable.BorderWidthLeft = 0;
            cellimgTable.BorderColor = iTextSharp.text.BaseColor.CYAN;
            cellimgTable.PaddingLeft = 0;
            cellimgTable.BorderWidthRight = 0;
            cellimgTable.HorizontalAlignment = Rectangle.ALIGN_RIGHT;
            cellimgTable.VerticalAlignment = Rectangle.ALIGN_BOTTOM;
            refValue.AddCell(cellimgTable);

            cellimgTable = new PdfPCell(values);
            cellimgTable.BorderWidth = 0;
            cellimgTable.Padding = 0;
            cellimgTable.PaddingTop = 0.5f;
            cellimgTable.BorderWidthLeft = 0;
            cellimgTable.PaddingLeft = 1;
            cellimgTable.VerticalAlignment = Rectangle.ALIGN_BOTTOM;
            cellimgTable.HorizontalAlignment = Rectangle.ALIGN_CENTER;
            cellimgTable.BorderWidthRight = 0;
            cellimgTable.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            refValue.AddCell(cellimgTable);

            // The table's top is 19 points above yRefGJYear, the same offset the reference tables
            // use.
            float writePos = 19f;
            refValue.WriteSelectedRows(0, -1, this.xZero + 8, yRefGJYear + writePos, cb);
        }
        /// <summary>
        /// Draws the potential and current tables above the bar, each with a down arrow. First it
        /// shifts both arrows left together if a table would cross the right wall. Then it checks
        /// whether centered tables would collide, chooses each table's x, and finally draws the
        /// arrows at the possibly moved positions.
        /// </summary>
        public void WriteSurGHGOnTop()
        {
            PdfPTable potentialTable = TextSurTablePotential(this.RatingPotential);
            PdfPTable currentTable = TextSurTable(URLabels.s01_fr033_t003_current, this.RatingCurrent);

            // Puts the tables' bottom at yTop + ChevronHeight + 20.4. The 14.4-point arrows drawn
            // below span yTop + ChevronHeight + 3 to + 17.4, leaving a 3-point gap. The potential
            // table's height sets the top of both tables.
            float yPos = yTop + 6 + ChevronHeight + potentialTable.TotalHeight + Utilities.InchesToPoints(0.20f);
            float arrowWidth = Utilities.InchesToPoints(0.12f);
            bool isMiddleLine = false;
            float xWriteGHGText;

            bool isPotentialGHGHigher = xPotencial - xCurrent > 0;
            // If the chevron arrow and texts are in the right side of the chevron, 
            // and the text goes out of the chevron, move the arrow and texts to the middle of the chevron.
            if (isPotentialGHGHigher && xPotencial + potentialTable.TotalWidth >= xWallRight) {
                // The shift keeps the distance between the arrows. Example: xWallRight 388, a
                // 40-wide table, xPotencial 370 and xCurrent 340 give a gap of 30, so xPotencial
                // becomes 348 and xCurrent 318. These writes change the public properties
                // themselves.
                float gap = xPotencial - xCurrent;
                xPotencial = xWallRight - potentialTable.TotalWidth;
                xCurrent = xWallRight - potentialTable.TotalWidth - gap;
            }
            else {
                if (xCurrent + currentTable.TotalWidth >= xWallRight) {
                    // Same shift, driven by the current table. gap keeps its sign, so the arrows
                    // keep their order whichever one is on the right.
                    float gap = xCurrent - xPotencial;
                    xPotencial = xWallRight - currentTable.TotalWidth - gap;
                    xCurrent = xWallRight - currentTable.TotalWidth;
                }
            }

            // When the text and the arrow are in the middle of the chevron,
            // the text has to deal with text go into the arrow location issue.
            // 3 points are used for the safety
            if (Math.Abs(xPotencial - xCurrent) < ((potentialTable.TotalWidth / 2.0f) + (currentTable.TotalWidth / 2.0f)) + 3f) {
                // Example: tables 40 and 30 wide count as colliding when their arrows are closer
                // than 20 + 15 + 3 = 38 points. In that case the right-hand table starts near its
                // arrow and the left-hand one ends at its arrow instead of both being centered.
                isMiddleLine = true;
            }

            // Potential GHG text
            if (isMiddleLine)
            {
                if (isPotentialGHGHigher)
                {
                    // Potential on the right: its table starts one arrow width left of the arrow's
                    // corner.
                    xWriteGHGText = xPotencial - arrowWidth;
                }
                // Difference of potential and current is less than 15 GJ/year (15 points)
                else if (Math.Abs(RatingPotential - RatingCurrent) < 15f)
                    xWriteGHGText = xPotencial - potentialTable.TotalWidth - Utilities.InchesToPoints (0.085f);
                else
                {
                    // Potential on the left: the table's right edge sits on the arrow's x.
                    xWriteGHGText = xPotencial - potentialTable.TotalWidth;
                }
            }
            else
            {
                // Centers the table over the arrow. The image's lower-left corner is at
                // xPotencial, so its center is at xPotencial + arrowWidth / 2, with arrowWidth =
                // 8.64 points.
                xWriteGHGText = (xPotencial - (potentialTable.TotalWidth / 2.0f)) + arrowWidth / 2;
            }
            potentialTable.WriteSelectedRows(0, -1, xWriteGHGText, yPos, cb);

            // Current GHG text
            if (isMiddleLine)
            {
                if (!isPotentialGHGHigher)
                {
                    // Current on the right: the table starts just past the arrow. Ratings above
                    // 250 start it 12 points left of the arrow's corner instead.
                    xWriteGHGText = xCurrent + arrowWidth;
                    if (RatingCurrent > 250)
                        xWriteGHGText = xCurrent - 12;
                }
                else
                {
                    // Current on the left: the table's right edge sits on the arrow's x.
                    xWriteGHGText = xCurrent - currentTable.TotalWidth;
                }
            }
            else
            {
                xWriteGHGText = (xCurrent - (currentTable.TotalWidth / 2.0f)) + arrowWidth / 2;
            }
            currentTable.WriteSelectedRows(0, -1, xWriteGHGText, yPos, cb);

            // Arrows use xCurrent and xPotencial as shifted above, so they stay under their
            // tables.
            WriteArrowDown(this.xCurrent, this.yTop + ChevronHeight + 3);
            WriteArrowDown(this.xPotencial, this.yTop + ChevronHeight + 3);
        }

        /// <summary>
        /// Places a 0.12 by 0.20 inch down arrow with its lower-left corner at the given point.
        /// </summary>
        private void WriteArrowDown(float xCoor, float yCoor)
        {
            Image imgArrowDown = Utility.SetImage(ERSImages.Image_arrow_down, "");
            imgArrowDown.SetAbsolutePosition(xCoor, yCoor);
            imgArrowDown.ScaleAbsolute(iTextSharp.text.Utilities.InchesToPoints(0.12f), iTextSharp.text.Utilities.InchesToPoints(0.20f));
            cb.AddImage(imgArrowDown);
        }
        /// <summary>
        /// One column, three rows: the 9-point label, the bold 20-point value with at most one
        /// decimal (87.36 shows as 87.4, 87.0 as 87), and the GJ/year unit. The column is 2 points
        /// wider than the wider of label and value. The width is locked, so TotalWidth and
        /// TotalHeight are known before writing, which WriteSurGHGOnTop relies on.
        /// </summary>
        private PdfPTable TextSurTable(string firstRowText, float valueGHG)
        {
            Chunk text1 = new Chunk(firstRowText, itFont.GetBlack(9));
            Chunk text2 = new Chunk(string.Format("{0:0.#}", valueGHG), itFont.GetBlackBold(20));
            float textWidth = 0.0f;
            if (text1.GetWidthPoint() > text2.GetWidthPoint())
            {
                textWidth = text1.GetWidthPoint();
            }
            else
            {
                textWidth = text2.GetWidthPoint();
            }

            PdfPTable vertRefTable = new PdfPTable(1);
            float[] widthOfTextTable = new float[] { textWidth + 2 };
            vertRefTable.SetWidths(widthOfTextTable);
            vertRefTable.SetTotalWidth(widthOfTextTable);
            vertRefTable.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            vertRefTable.LockedWidth = true;

            PdfPCell cell = new PdfPCell(new Phrase(text1));
            cell.HorizontalAlignment = Rectangle.ALIGN_CENTER;
            cell.Padding = 0;
            cell.BorderWidth = 0;
            vertRefTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(string.Format("{0:0.#}", valueGHG), itFont.GetBlackBold(20)));
            cell.HorizontalAlignment = Rectangle.ALIGN_CENTER;
            cell.Padding = 0;
            cell.BorderWidth = 0;
            vertRefTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(URLabels.GJ_year, itFont.GetBlack(9)));
            cell.HorizontalAlignment = Rectangle.ALIGN_CENTER;
            cell.Padding = 0;
            cell.BorderWidth = 0;
            vertRefTable.AddCell(cell);

            return vertRefTable;
        }
        /// <summary>
        /// Same layout as TextSurTable, with the potential label fixed instead of taken from the
        /// caller.
        /// </summary>
        private PdfPTable TextSurTablePotential(float valueGHG)
        {
            Chunk text1 = new Chunk(URLabels.s01_fr033_t002_potential, itFont.GetBlack(9));
            Chunk text2 = new Chunk(string.Format("{0:0.#}", valueGHG), itFont.GetBlackBold(20));
            float textWidth = 0.0f;
            // As in TextSurTable, the column fits the wider of the label and the value.
            textWidth = Math.Max(text1.GetWidthPoint(), text2.GetWidthPoint());

            PdfPTable vertRefTable = new PdfPTable(1);
            float[] widthOfTextTable = new float[] { textWidth + 2 };
            vertRefTable.SetWidths(widthOfTextTable);
            vertRefTable.SetTotalWidth(widthOfTextTable);
            vertRefTable.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            vertRefTable.LockedWidth = true;

            PdfPCell cell = new PdfPCell(new Phrase(text1));
            cell.HorizontalAlignment = Rectangle.ALIGN_CENTER;
            cell.Padding = 0;
            cell.BorderWidth = 0;
            vertRefTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(string.Format("{0:0.#}", valueGHG), itFont.GetBlackBold(20)));
            cell.HorizontalAlignment = Rectangle.ALIGN_CENTER;
            cell.Padding = 0;
            cell.BorderWidth = 0;
            vertRefTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(URLabels.GJ_year, itFont.GetBlack(9)));
            cell.HorizontalAlignment = Rectangle.ALIGN_CENTER;
            cell.Padding = 0;
            cell.BorderWidth = 0;
            vertRefTable.AddCell(cell);

            return vertRefTable;
        }
        // side = true(right)/false(left)
        private void WriteSurReferenceHouseValue(double gjRefYearValue, float xRef, float yRef, bool sideRight, float xMostEnergy)
        {
            // xRef is clamped to xMostEnergy. If fewer than 82 points then remain to its right,
            // the table goes on the left, and references above 280 move it 0.17 inch (12.24
            // points) right. On the right side the table's left edge sits at xRef, on the left
            // side its right edge does, and its top is 19 points above yRef.
            if (xRef > xMostEnergy)
            {
                xRef = xMostEnergy;
            }
            // Reference house value and "Your new house"
            ColumnText ct = new ColumnText(cb);
            // Empty three-column table that SurTableTypicalNewHouseValue gives widths, fills and
            // returns.
            PdfPTable typicalNewHouse = new PdfPTable(3);
            if (sideRight && xMostEnergy - xRef < 82f)
            {
                sideRight = false;
            }
            typicalNewHouse = SurTableTypicalNewHouseValue(sideRight, typicalNewHouse);
            if (gjRefYearValue > 280)
            {
                xRef += Utilities.InchesToPoints(0.17f);
            }
            float xCoor = xRef;
            if (!sideRight) xCoor -= typicalNewHouse.TotalWidth;
            typicalNewHouse.WriteSelectedRows(0, -1, xCoor, yRef + 19f, cb);
        }

        /// <summary>
        /// Fills refValue, which must have three columns to match the width arrays. The right side
        /// orders the cells arrow, value, units; the left side orders them value, units, arrow, so
        /// the arrow column is next to xRef in both layouts. A caption row spanning all three
        /// columns follows, and the same table is returned.
        /// </summary>
        private PdfPTable SurTableTypicalNewHouseValue(bool sideRight, PdfPTable refValue)
        {
            string typicalRefFR = string.Format("{0:0}", this.HouseReferenceRating);
            Chunk typicalRefFRChunk = new Chunk(typicalRefFR, itFont.GetBlackBold(16));

            Chunk w = new Chunk(string.Format("{0}/", ERSLabels.GJ), itFont.GetBlack(9));
            Chunk y = new Chunk(ERSLabels.Year, itFont.GetBlack(9));

            float len = w.GetWidthPoint() > y.GetWidthPoint() ? w.GetWidthPoint() + 2 : y.GetWidthPoint() + 2;
            Phrase values = new Phrase(20.0f, w);
            values.Add("\n");
            values.Add(y);

            Chunk refValueChunk = typicalRefFRChunk;

            ResourceManager rm = new ResourceManager("ResourcesLibrary.ERSReports.ERSLabels", typeof(ERSLabels).Assembly);
            string labelText = rm.GetString("Chevron_FR35_A_typical_new_house_Text001" + this.buildingTypeSuffix, System.Threading.Thread.CurrentThread.CurrentUICulture);
            // The first caption line ends with a newline, so the second chunk starts on its own
            // line within the same phrase.
            Chunk chnkTypicalLine1 = new Chunk(labelText + Environment.NewLine, itFont.GetBlack(9));
            labelText = rm.GetString("Chevron_FR35_A_typical_new_house_Text002" + this.buildingTypeSuffix, System.Threading.Thread.CurrentThread.CurrentUICulture);
            Chunk chnkTypicalLine2 = new Chunk(string.Format("{0}", labelText), itFont.GetBlack(9));
            // 9.5/8 = 1.19 is for the annoying 'x'
            float typicalLength = chnkTypicalLine1.GetWidthPoint() > chnkTypicalLine2.GetWidthPoint() ?
                chnkTypicalLine1.GetWidthPoint()*9.5f/8f : chnkTypicalLine2.GetWidthPoint() * 9.5f / 8f;

            float[] widthOfNewHouseTable;
            Image imgTable;
            PdfPCell valuTypical;

            if (sideRight)
            {
                // If arrow + value + units are wider than the scaled caption, the last column
                // takes the units width; otherwise it takes the remaining caption width. Either
                // way it is set to three times that amount.
                float scondColLeft = Utilities.InchesToPoints(0.12f) + refValueChunk.GetWidthPoint() + len > typicalLength ?
                len : typicalLength - (Utilities.InchesToPoints(0.12f) + refValueChunk.GetWidthPoint());

                widthOfNewHouseTable = new float[] { Utilities.InchesToPoints(0.12f),
                0 + refValueChunk.GetWidthPoint() + 2, 3 * scondColLeft };
            }
            else
            {
                // The left side measures the remainder against value and units, falling back to
                // 0.12 inch; the arrow column then gets three times that amount.
                float firstColRight = Utilities.InchesToPoints(0.12f) + refValueChunk.GetWidthPoint() + len > typicalLength ?
                Utilities.InchesToPoints(0.12f) : typicalLength - (len + refValueChunk.GetWidthPoint());

                widthOfNewHouseTable = new float[] { refValueChunk.GetWidthPoint() + 2, len, 3 * firstColRight };
            }

            // Typical new house table at the bottom
            refValue.SetWidths(widthOfNewHouseTable);
            refValue.SetTotalWidth(widthOfNewHouseTable);
            refValue.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            refValue.LockedWidth = true;

            Phrase r = new Phrase(0.0f, refValueChunk);
            Phrase values1 = new Phrase(chnkTypicalLine1);
            values1.Add(chnkTypicalLine2);

            imgTable = Utility.SetImage(ERSLabels.Image_Arrow_Up, "");
            imgTable.ScaleAbsolute(Utilities.InchesToPoints(0.12f), Utilities.InchesToPoints(0.20f));

            if (sideRight)
            {
                valuTypical = new PdfPCell(imgTable);
                valuTypical.BorderWidth = 0;
                valuTypical.BorderColorRight = new iTextSharp.text.BaseColor(System.Drawing.Color.Blue);
                valuTypical.BorderWidthRight = 0;
                valuTypical.Padding = 0;
                valuTypical.PaddingTop = 4;
                valuTypical.FixedHeight = 19f;
                valuTypical.HorizontalAlignment = Rectangle.ALIGN_LEFT;
                refValue.AddCell(valuTypical);
            }

            valuTypical = new PdfPCell(new Phrase(refValueChunk));
            valuTypical.BorderWidth = 0;
            valuTypical.Padding = 0;
            valuTypical.PaddingTop = 0.5f;
            valuTypical.BorderWidthLeft = 0;
            valuTypical.PaddingLeft = 0;
            valuTypical.BorderWidthRight = 0;
            valuTypical.FixedHeight = 19f;
            valuTypical.HorizontalAlignment = Rectangle.ALIGN_RIGHT;
            refValue.AddCell(valuTypical);

            valuTypical = new PdfPCell(values);
            valuTypical.BorderWidth = 0;
            valuTypical.Padding = 0;
            valuTypical.PaddingTop = 2.5f;
            valuTypical.BorderWidthLeft = 0;
            valuTypical.BorderWidthRight = 0;
            valuTypical.PaddingLeft = 0;
            valuTypical.HorizontalAlignment = Rectangle.ALIGN_CENTER;
            valuTypical.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            valuTypical.VerticalAlignment = Rectangle.ALIGN_MIDDLE;
            refValue.AddCell(valuTypical);

            if (!sideRight)
            {
                valuTypical = new PdfPCell(imgTable);
                valuTypical.BorderWidth = 0;
                valuTypical.BorderColorRight = new iTextSharp.text.BaseColor(System.Drawing.Color.Blue);
                valuTypical.BorderWidthRight = 0;
                valuTypical.Padding = 0;
                valuTypical.PaddingTop = 4;
                valuTypical.FixedHeight = 19f;
                valuTypical.HorizontalAlignment = Rectangle.ALIGN_LEFT;
                valuTypical.VerticalAlignment = Rectangle.ALIGN_MIDDLE;
                refValue.AddCell(valuTypical);
            }

            valuTypical = new PdfPCell(values1);
            valuTypical.BorderWidth = 0;
            valuTypical.Padding = 0;
            valuTypical.PaddingTop = 0;
            valuTypical.BorderWidthLeft = 0;
            valuTypical.PaddingLeft = 0;
            valuTypical.Colspan = 3;
            valuTypical.HorizontalAlignment = Rectangle.ALIGN_LEFT;
            refValue.AddCell(valuTypical);

            return refValue;
        }
        private void WriteSurBestEnergyPerformance()
        {
            // The caption column runs from xLeft + 5.76 to xLeft + 80.3, between 37 and 2 points
            // below yRefGJYear, left-aligned with 8-point leading. ColumnText.Go leaves out any
            // text that does not fit the box.
            float xCoor = xLeft + Utilities.InchesToPoints(0.08f);
            ColumnText ct = new ColumnText(cb);
            string text = ERSLabels.Best_energy_performance;
            // Height of the column to leave at least one blank line up and below.
            ct.SetSimpleColumn(new Phrase(new Chunk(text, itFont.GetBlack(8))), xCoor, yRefGJYear - (35 * 1) - 2, xLeft + Utilities.InchesToPoints(0.282f) + 60, yRefGJYear - 2, 8, 0);
            ct.Go();
        }

        private void WriteSurUsesMostEnergy(float xRight)
        {
            ColumnText ct = new ColumnText(cb);
            Chunk text = new Chunk(ERSLabels.Uses_most_energy, itFont.GetBlack(8));
            // The column is exactly as wide as the caption, with its right edge 26.17 points
            // (0.294 inch plus 5) inside xWallRight. It is right-aligned (alignment 2) and spans
            // 15 points above and below yRefGJYear.
            ct.SetSimpleColumn(new Phrase(text), xWallRight - text.GetWidthPoint() - Utilities.InchesToPoints(0.294f) - 5, yRefGJYear - 15, xWallRight - Utilities.InchesToPoints(0.294f) - 5, yRefGJYear + 15, 8, 2);
            ct.Go();
        }
    }
}
