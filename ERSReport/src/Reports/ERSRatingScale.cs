/*
 * Draws an energy rating scale onto a PDF content layer. It places a chevron image, an up arrow
 * with a 0 at the zero point, an up arrow with the reference house's value and description, a down
 * arrow with the rated house's value in large type, and labels under both ends of the bar.
 * CreateChevron is the public entry point: it derives the marker x positions from xLeft and a
 * shared points-per-GJ ratio, then calls the drawing methods, which read those fields. The caller
 * must set cb, xLeft, yTop, xMaxEnergy, both ratings and the suffixes first.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Threading;
using ResourcesLibrary.ERSReports;
using System.Resources;

namespace ERSReport.Reports
{
    public class ERSRatingScale
    {
        /// <summary>
        /// Looks up localised strings by key at run time, so keys can be built from the
        /// BuildingTypeSuffix and HouseTypeSuffix variants. Fixed labels come from the typed
        /// ERSLabels properties instead.
        /// </summary>
        private ResourceManager ERSLabelsRes = new ResourceManager("ResourcesLibrary.ERSReports.ERSLabels", typeof(ERSLabels).Assembly);

        public PdfContentByte cb { get; set; }

        /// <summary>
        /// Points per GJ/year along the bar, set in CreateChevron. Each marker's x is xZero plus
        /// its rating times this ratio.
        /// </summary>
        private float ScaleRatio;
        /// <summary>
        /// The chevron is drawn 4 in by 0.313 in (288 by about 22.5 points). ChevronWidth also
        /// fixes xWallRight.
        /// </summary>
        private float ChevronHeight = Utilities.InchesToPoints(0.313f);
        private float ChevronWidth = Utilities.InchesToPoints(4f);
        private float xWallRight;
        private float xWallLeft;
        /// <summary>
        /// Baseline for the labels under the bar, 18 points below yTop. The zero table and the
        /// reference table both put their top at yRefGJYear + 19, so their rows line up.
        /// </summary>
        private float yRefGJYear;

        public float HouseRating { get; set; }

        public float HouseReferenceRating { get; set; }

        public float xLeft { get; set; }
        public float yTop { get; set; }
        public float xZero { get; set; }
        /// <summary>
        /// Rightmost left edge allowed for the house's down arrow; WriteHouseRating clamps to it.
        /// xZero, by contrast, is overwritten by CreateChevron.
        /// </summary>
        public float xMaxEnergy { get; set; }

        /// <summary>
        /// Only tested for being above zero: a positive count puts a superscript star before the
        /// house label.
        /// </summary>
        public float HouseComponentsListCount { get; set; }

        private float xHouseReferenceValue;
        private float xRatingValue;
        private FontsFactory itFont;

        public string BuildingTypeSuffix { get; set; }
        public string HouseTypeSuffix { get; set; }

        public ERSRatingScale(string buildingType)
        {
            itFont = new FontsFactory();
        }

        public void CreateChevron(ColumnText ct)
        {
            // The fields set here are read by every drawing method below, so they must be computed
            // before any draw call. xZero sits 0.28 in (20.16 points) in from the chevron's left
            // end.
            xWallRight = xLeft + ChevronWidth;
            xWallLeft = xLeft;
            xZero = xLeft + Utilities.InchesToPoints(0.28f);
            yRefGJYear = yTop - 18f;
            // Negative ratings are clamped to 0 so no marker lands left of the zero arrow.
            // WriteHouseRating then treats 0 as the case of a house that produces more energy than
            // it uses.
            if (HouseRating < 0)
            {
                HouseRating = 0;
            }

            if (HouseReferenceRating < 0)
            {
                HouseReferenceRating = 0;
            }

            // Places the reference house 1.65 in (118.8 points) right of xZero. For example,
            // reference 100 and house 150 give 1.188 points per GJ, so the house marker lands at
            // xZero + 178.2. With no reference, the house itself sits at 118.8. With both at 0 the
            // ratio is 0 and both markers sit on xZero.
            ScaleRatio = CalculateChevronUnit(Utilities.InchesToPoints(1.65f));

            xRatingValue = xZero + (HouseRating * ScaleRatio);
            xHouseReferenceValue = xZero + (HouseReferenceRating * ScaleRatio);

            // The chevron is added first so the arrows and text drawn after it appear on top of
            // it.
            DrawChevronImage();

            WriteReferenceHouseValue();

            WriteHouseRating(ct);

            DrawLeftZeroArrow(ct, 18);

            WriteUsesMostEnergy();

            WriteBestEnergyPerformance();
        }

        private float CalculateChevronUnit(float scale)
        {
            // Falls back to the house rating when there is no reference rating, and returns 0 when
            // both are 0, so it never divides by zero.
            if (HouseReferenceRating <= 0)
            {
                return HouseRating > 0 ? scale / HouseRating : 0f;
            }
            return scale / HouseReferenceRating;
        }

        private void DrawChevronImage()
        {
            Image image = Utility.SetImage(ERSLabels.Image_shevron, "");

            // The lower-left corner goes at (xLeft, yTop), so yTop is the bar's bottom edge and
            // yTop + ChevronHeight its top.
            image.ScaleAbsolute(ChevronWidth, ChevronHeight);
            image.SetAbsolutePosition(xLeft, yTop);
            cb.AddImage(image);
        }

        private void DrawLeftZeroArrow(ColumnText ct, int fontSize)
        {
            Image image = Utility.SetImage(ERSLabels.Image_Arrow_Up, "");
            // The arrow image is 0.12 in wide, so moving it left by 0.06 in centres it on xZero.
            // Its bottom sits on yRefGJYear, below the bar.
            image.SetAbsolutePosition(xZero - Utilities.InchesToPoints(0.06f), yRefGJYear);
            image.ScaleAbsolute(Utilities.InchesToPoints(0.12f), Utilities.InchesToPoints(0.2f));
            cb.AddImage(image);

            ct = new ColumnText(cb);

            Chunk chunk = new Chunk("0", itFont.GetBlackBold(fontSize));

            Phrase phrase = new Phrase(0f, chunk);
            float width = chunk.GetWidthPoint() + 2f;
            // A reference rating of 0 marks the zero value with a superscript star. The first
            // column is widened by the star's width so the value doesn't wrap.
            if (HouseReferenceRating == 0)
            {
                phrase.Add(SuperScript.superscriptStarUpSized(fontSize));
                width = width + SuperScript.superscriptStarUpSized(fontSize).GetWidthPoint();
            }
            Chunk chunk2 = new Chunk(string.Format("{0}/", ERSLabels.GJ), itFont.GetBlack(8f));
            Chunk chunk3 = new Chunk(ERSLabels.Year, itFont.GetBlack(8f));
            Phrase phrase2 = new Phrase(0F, chunk2);
            phrase2.Add("\n");
            phrase2.Add(chunk3);

            // Two fixed-width columns: the value sized to its text plus 2 points, and 70 points
            // for the stacked GJ/Year unit.
            PdfPTable table = new PdfPTable(2);
            float[] widths = new float[2] { width, 70f };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.HorizontalAlignment = 0;
            table.LockedWidth = true;


            PdfPCell cell = new PdfPCell(phrase);
            cell.BorderWidth = 0f;
            cell.Padding = 0f;
            cell.PaddingTop = 0.5f;
            cell.BorderWidthLeft = 0f;
            cell.BorderColor = BaseColor.CYAN;
            cell.PaddingLeft = 0f;
            cell.BorderWidthRight = 0f;
            cell.HorizontalAlignment = 0;
            // 6 is iTextSharp's bottom alignment, so the value and the two-line unit both sit at
            // the bottom of the row.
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

            float heightTable = 19f;

            // Written 8 points right of xZero so it clears the arrow's right half.
            table.WriteSelectedRows(0, -1, (xZero + 8f), (yRefGJYear + heightTable), cb);
        }

        private void WriteHouseRating(ColumnText ct)
        {
            Chunk chunk;
            Phrase phrase;
            // Left edge of the 0.12 in down arrow, centred on the rating position. It is clamped
            // to xMaxEnergy so a very high rating keeps the arrow and number within that limit.
            float xVariable = xRatingValue - Utilities.InchesToPoints(0.06f);
            // 28 points above yTop puts the arrow just above the chevron's top edge, which is
            // about 22.5 points up.
            float yVariable = yTop + 28f;
            string textRes = String.Empty;
            float variableWidth = 0f;

            if (xRatingValue > xMaxEnergy)
            {
                xVariable = xMaxEnergy;
            }

            Image image = Utility.SetImage(ERSImages.Image_arrow_down, "");
            image.ScaleAbsolute(Utilities.InchesToPoints(0.12f), Utilities.InchesToPoints(0.2f));

            // After the clamping in CreateChevron, this branch means a rating of exactly 0. Both
            // label keys are resource keys built by appending HouseTypeSuffix.
            if (HouseRating <= 0)
            {
                textRes = ERSLabelsRes.GetString("This_house_produces_more_energy_than_it_uses" + this.HouseTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                phrase = new Phrase(new Chunk(textRes, itFont.GetBlack(8f)));
                phrase.Add(new Chunk(string.Format("\n{0}", ERSLabels.GJYear), itFont.GetBlackBold(8f)));
                chunk = new Chunk("0", itFont.GetBlackBold(38f));
            }
            else
            {
                // The rating is rounded to a whole number for the 38-point figure; for example,
                // 149.6 prints as 150.
                string value = string.Format("{0:0}", HouseRating);

                textRes = ERSLabelsRes.GetString("This_House" + this.HouseTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                if (HouseComponentsListCount > 0)
                {
                    phrase = new Phrase(0f, SuperScript.superscriptStarDownSized(10));
                    phrase.Add(new Phrase(0f, string.Format("{0}", textRes), itFont.GetBlack(8f)));
                }
                else
                {
                    phrase = new Phrase(0f, string.Format("{0}", textRes), itFont.GetBlack(8f));
                }

                phrase.Add(new Chunk(string.Format("\n{0}", ERSLabels.GJYear), itFont.GetBlackBold(8f)));
                chunk = new Chunk(value, itFont.GetBlackBold(38f));
            }

            ct = new ColumnText(cb);


            // Within 0.6 in (43.2 points) of zero, variableWidth moves the number to the right of
            // the arrow. The column then runs from xVariable + 9.64 to xVariable + number width +
            // 10.64. Otherwise the number ends at xVariable, left of the arrow.
            if ((xRatingValue - xZero) <= Utilities.InchesToPoints(0.6f))
            {
                variableWidth = chunk.GetWidthPoint() + 2f + Utilities.InchesToPoints(0.12f);
            }
            
            ct.SetSimpleColumn(new Phrase(chunk), xVariable - chunk.GetWidthPoint() - 1f + variableWidth, yVariable, xVariable + variableWidth, 20f, 0f, 0);
            
            ct.Go();

            // A rating exactly at zero puts the label just past the number and adds a small star
            // image above it. A near-zero rating puts the label right after the shifted number.
            // Farther ratings get a 55-point column starting at the arrow and reaching down to
            // yTop.
            if (xRatingValue == xZero)
            {
                ct.SetSimpleColumn(phrase, xVariable + 5f + variableWidth, yVariable - 10f, xVariable + 135f + variableWidth , yVariable + 30f, 8f, 0);

                Image image2 = Utility.SetImage(ERSLabels.Image_Star, "");
                image2.SetAbsolutePosition(xVariable + chunk.GetWidthPoint() - 5f + Utilities.InchesToPoints(0.2f), yVariable + 23f);
                image2.ScaleAbsolute(Utilities.InchesToPoints(0.08f), Utilities.InchesToPoints(0.08f));
                cb.AddImage(image2);
            }
            else if ((xRatingValue - xZero) < Utilities.InchesToPoints(0.6f))
            {
                ct.SetSimpleColumn(phrase, xVariable + variableWidth, yVariable - 10f, xVariable + 135f + variableWidth, yVariable + 30f, 8f, 0);
            }
            else
            {
                ct.SetSimpleColumn(phrase, xVariable, yTop, xVariable + 55f, yVariable + 30f, 8f, 0);
            }
            ct.Go();

            // The down arrow is added last, with its bottom 2 points under yVariable, above the
            // chevron.
            image.SetAbsolutePosition(xVariable, yVariable - 2f);
            cb.AddImage(image);
        }

        private void WriteReferenceHouseValue()
        {
            // The reference rating is rounded to whole GJ in 18-point bold. The unit is split over
            // two lines, GJ/ above Year.
            Chunk chunk = new Chunk(String.Format("{0:0}", HouseReferenceRating), itFont.GetBlackBold(18f));

            Chunk chunk2 = new Chunk(String.Format("{0}/", ERSLabels.GJ), itFont.GetBlack(8f));
            Chunk chunk3 = new Chunk(ERSLabels.Year, itFont.GetBlack(8f));

            // Unit column width: the wider of the two unit lines plus 2 points.
            float hypFirstWidth = chunk2.GetWidthPoint() > chunk3.GetWidthPoint() ? chunk2.GetWidthPoint() + 2f : chunk3.GetWidthPoint() + 2f;

            Phrase phrase = new Phrase(1f, chunk2);
            phrase.Add("\n");
            phrase.Add(chunk3);

            PdfPTable table = new PdfPTable(3);

            // Both description lines come from keys built with BuildingTypeSuffix, so each
            // building type needs its own pair of resource entries.
            string text = ERSLabelsRes.GetString("Chevron_FR35_A_typical_new_house_Text001" + this.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture); 

            Chunk chunk4 = new Chunk(text, itFont.GetBlack(8f));

            text = ERSLabelsRes.GetString("Chevron_FR35_A_typical_new_house_Text002" + this.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);

            Chunk chunk5 = new Chunk(String.Format("\n{0}", text), itFont.GetBlack(8f));

            float widthChunkUp = chunk4.GetWidthPoint() > chunk5.GetWidthPoint() ? chunk4.GetWidthPoint() : chunk5.GetWidthPoint();
            float widthChunkDown; 

            // Sizes the third column so the first row is at least as wide as the spanning
            // description below it. For example, an arrow of 8.64, a value of 20 and a unit of 15
            // total 43.64. If the wider description line is 100, the third column becomes 100 -
            // 28.64 = 71.36; otherwise it stays at the unit width.
            if ((Utilities.InchesToPoints(0.12f) + chunk.GetWidthPoint() + hypFirstWidth) > widthChunkUp)
            {
                widthChunkDown = hypFirstWidth;
            }
            else
            {
                widthChunkDown = (widthChunkUp - (Utilities.InchesToPoints(0.12f) + chunk.GetWidthPoint()));
            }

            float[] widths = new float[3]
            {
                Utilities.InchesToPoints(0.12f),
                chunk.GetWidthPoint() + 2f,
                widthChunkDown
            };

            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.HorizontalAlignment = 0;
            table.LockedWidth = true;

            Phrase phrase3 = new Phrase(chunk4);
            phrase3.Add(chunk5);

            Image image = Utility.SetImage(ERSLabels.Image_Arrow_Up, "");
            image.ScaleAbsolute(Utilities.InchesToPoints(0.12f), Utilities.InchesToPoints(0.20f));

            PdfPCell cell = new PdfPCell(image);
            cell.BorderWidth = 0f;
            cell.BorderColorRight = BaseColor.BLUE;
            cell.BorderWidthRight = 0f;
            cell.Padding = 0f; ;
            cell.PaddingTop = 4f;
            // The fixed 19-point height matches the 19 points added to yRefGJYear when writing, so
            // this row's bottom falls on yRefGJYear, where the zero arrow's bottom also sits.
            cell.FixedHeight = 19f;
            cell.HorizontalAlignment = 0;
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(chunk));
            cell.BorderWidth = 0f;
            cell.Padding = 0f;
            cell.PaddingTop = 0.5f;
            cell.BorderWidthLeft = 0f;
            cell.PaddingLeft = 0f;
            cell.BorderWidthRight = 0f;
            cell.FixedHeight = 19f;
            // 2 is right alignment, which pushes the value against the unit column.
            cell.HorizontalAlignment = 2;
            table.AddCell(cell);

            cell = new PdfPCell(phrase);
            cell.BorderWidth = 0f;
            cell.Padding = 0f;
            cell.PaddingTop = 2.5f; 
            cell.BorderWidthLeft = 0f;
            cell.BorderWidthRight = 0f;
            cell.PaddingLeft = 0f;
            cell.HorizontalAlignment = 0;
            table.AddCell(cell);

            cell = new PdfPCell(phrase3);
            cell.BorderWidth = 0f;
            cell.Padding = 0f;
            cell.PaddingTop = 0f;
            cell.BorderWidthLeft = 0f;
            cell.PaddingLeft = 0f;
            // The description spans all three columns as a second row under the arrow, value and
            // unit.
            cell.Colspan = 3;
            cell.HorizontalAlignment = 0;
            table.AddCell(cell);

            // Shifted left by half the arrow width so the arrow in the first column is centred on
            // the reference position.
            table.WriteSelectedRows(0, -1, (xHouseReferenceValue - Utilities.InchesToPoints(0.06f)), (yRefGJYear + 19f) , cb);
        }

        private void WriteBestEnergyPerformance()
        {
            float xPostition = xLeft + Utilities.InchesToPoints(0.094f);
            ColumnText ct = new ColumnText(cb);
            string text = ERSLabels.Best_energy_performance;
            // The label sits under the chevron's left end, in a column reaching from yRefGJYear
            // down 35 points.
            ct.SetSimpleColumn(new Phrase(new Chunk(text, itFont.GetBlack(8f))), xPostition, yRefGJYear - 35f, xLeft + Utilities.InchesToPoints(0.282f) + 60f, yRefGJYear, 8f, 0);
            ct.Go();
        }

        private void WriteUsesMostEnergy()
        {
            ColumnText ct = new ColumnText(cb);
            Chunk chunk = new Chunk(ERSLabels.Uses_most_energy, itFont.GetBlack(8f));
            // Alignment 2 right-aligns the label in a column exactly its own width, ending 0.094
            // in short of the chevron's right end.
            ct.SetSimpleColumn(new Phrase(chunk), xWallRight - chunk.GetWidthPoint() - Utilities.InchesToPoints(0.094f), yRefGJYear - 15f, xWallRight - Utilities.InchesToPoints(0.094f), yRefGJYear + 15f, 8f, 2);
            ct.Go();
        }
    }
}
