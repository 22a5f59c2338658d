/*
 * Draws the first page of the upgrade report and the background of the upgrade-roadmap section
 * onto one shared PdfContentByte (cb). The first page is drawn in this order: a header, a
 * two-column house-characteristics table, a horizontal rule, and a comparison block. The
 * comparison block holds nested tables, a rating chevron, an energy-intensity box and a
 * greenhouse-gas scale. Most positions are inch offsets turned into points with
 * Utilities.InchesToPoints. Some are measured down from yTop, others are fixed page coordinates.
 * All text comes from URLabels and HOISLabels, and the house data comes from reportUR.HouseOutput.
 */
using System;
using System.Linq;
using ResourcesLibrary;
using ResourcesLibrary.ERSReports;
using BusinessObjects;
using BusinessObjects.ERS;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;
using iTextSharp.text.html;
using System.Xml.XPath;
using static BusinessObjects.ERS.ERSHouseInput;


namespace ERSReport.Reports
{
    public partial class PDFUpgradeReport
    {

        private ColumnText ct;
        private float table_y;
        private ColumnText operatingConditionsColumn;


        /// <summary>
        /// Helper used here to write single lines of phrase text into a box and to draw horizontal
        /// rules on cb.
        /// </summary>
        private iTextUtility pdfUtility;
        private FontsFactory itFont;
        /// <summary>
        /// Content stream of the current page; header, tables, images and rating graphics are all
        /// written to it, so anything drawn later paints over earlier drawing where they overlap.
        /// </summary>
        protected PdfContentByte cb;
        /// <summary>
        /// Vertical reference in points from which the first-page sections subtract their inch
        /// offsets; the rule and the comparison table both sit 5.121 inches below it.
        /// </summary>
        private float yTop;
        /// <summary>
        /// Usable page width in points; the characteristics table spans all of it, and the
        /// comparison table splits it into ContentWidth - RightSideWidth on the left and
        /// RightSideWidth on the right.
        /// </summary>
        private float ContentWidth;
        private PdfWriter w;


        private ReadXMLTags readTags = null;

        /// <summary>
        /// Builds page one top to bottom: header, characteristics table (passed yTop + 12, so its
        /// offsets land 12 points higher), a rule at yTop - 5.121 inches, then the comparison
        /// block, which starts at that same y so it begins right at the rule.
        /// </summary>
        private void CreateSec01Page1()
        {

            FirstPageHeader p1 = new FirstPageHeader();
            {
                p1.xLeft = xLeft;
                // The header is handed a top 15 points above the page height and positions itself
                // from that value and from xLeft and contentWidth.
                p1.yTop = docPdf.PageSize.Height + 15;
                p1.contentWidth = ContentWidth;
                p1.reportHOIS = reportUR;
                p1.ContentByte = cb;
                p1.TextGreenLeft = URLabels.Renovation_Upgrade_Report.ToUpper();

                // Text shown at the top left of the header, 9 pt black; the String.Format call
                // only turns the label into a string.
                Phrase phrase = new Phrase(String.Format("{0}", HOISLabels.Page1_Text_beside_house_image), itFont.GetBlack(9));
                p1.TextTopLeft = phrase;

                p1.WriteFirstPageHeader();
            }

            //House Characteristics table
            HouseCharacteristics(xLeft, yTop + 12);

            //Horizontal line 1
            pdfUtility.HorizontLine(cb, 0.63f, yTop - Utilities.InchesToPoints(5.121f), 1f, 8.5f, itFont.GetGreen(), itFont.GetGray());


            ///// How your house compares table
            HouseCompare(xLeft, yTop);

        }

        /// <summary>
        /// Draws the "house characteristics" title and a two-column table of eight label/value
        /// pairs at fixed inch offsets below yTopRUR. The values come from the house info, the
        /// house specification, the first heating entry and the getCoolingSystem, getHotwaterSystem
        /// and getURAirtightness_FR026 helpers.
        /// </summary>
        private void HouseCharacteristics(float xLeft, float yTopRUR)
        {
            int spacer = 3;
            string energysource = URLabels.N_A,
                  type = URLabels.N_A;

            // Only the first entry whose type is HEATING is used; with no such entry, energy
            // source and heating system both stay N/A.
            heatingCooling hCooling = (from e in reportUR.HouseOutput.HouseComponentsList.Heating.HeatingList
                                       where e.HeatingCoolingType == HeatingCoolingTypeEnum.HEATING
                                       select e).FirstOrDefault<heatingCooling>();

            if (hCooling != null)
            {
                energysource = hCooling.EnergySource.ToLower();
                type = hCooling.type.ToLower();
            }

            // H10_y is the top edge of the table in PDF points (y grows upward), so a larger inch
            // offset moves it lower on the page; H10_h is only the height of the spanning first
            // row.
            float H10_x = xLeft,
                  H10_y = yTopRUR - Utilities.InchesToPoints(4.211f),
                  H10_h = 12, //<<<No value. Estimated with a proof and error method.
                  H10_w = ContentWidth;

            PdfPTable table = new PdfPTable(2);
            {
                table.TotalWidth = H10_w;
            }

            // Sets the current font state on cb; the table cells below carry their own fonts
            // through their Chunks.
            cb.SetFontAndSize(itFont.customfont, 9);

            PdfPCell cell;
            BaseColor colorbg = new BaseColor(153, 204, 00);
            Phrase phrase = new Phrase(new Chunk(string.Format("{0}", URLabels.s01_fr022_t001_housecharacteristics.ToUpper()), itFont.GetFontColorBold(14, colorbg)));
            // The title is placed 4.311 inches below yTopRUR, in a one-line box 0.16 inch high and
            // ContentWidth wide, in 14 pt bold of the RGB (153, 204, 0) colour.
            pdfUtility.WriteTextOneLine(phrase, xLeft, yTopRUR - Utilities.InchesToPoints(4.311f), ContentWidth, Utilities.InchesToPoints(0.16f), 0);

            // Colspan 2 makes this note fill the whole first row, so the label/value cells after
            // it start a fresh row in the left column.
            cell = new PdfPCell();
            {
                cell.Padding = 0;
                cell.Border = 0;
                cell.Colspan = 2;
                cell.FixedHeight = H10_h;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                cell.VerticalAlignment = Element.ALIGN_CENTER;

                phrase = new Phrase(new Chunk(string.Format("{0}", URLabels.s01_fr023_t001_refer1), itFont.GetBlack(9)));
                phrase.Add(new Phrase(new Chunk(string.Format("{0}", URLabels.s01_fr023_t001_refer2), itFont.GetBlackItalic(9))));

                cell.Phrase = phrase;
            }
            table.AddCell(cell);

            // A two-column PdfPTable fills cells row by row, so the add order sets the layout:
            // house type | main energy, windows | heating system, doors | cooling system,
            // airtightness | hot water. Moving one AddCell swaps entries between columns.
            phrase = new Phrase();
            phrase.Add(new Chunk(String.Format("{0}: ", URLabels.s01_fr024_t001_housetype), itFont.GetBlackBold(9)));
            phrase.Add(new Chunk(String.Format("{0}, {1}", reportUR.HouseOutput.HouseInfo.Storeys.ToLower(), reportUR.HouseOutput.HouseInfo.HouseType.ToLower()), itFont.GetBlack(9)));
            table.AddCell(BuildCharacteristicsCell(phrase, spacer));

            phrase = new Phrase();
            phrase.Add(new Chunk(String.Format("{0}: ", URLabels.s01_fr028_t001_mainenergy), itFont.GetBlackBold(9)));
            phrase.Add(new Chunk(String.Format("{0}", energysource), itFont.GetBlack(9)));
            table.AddCell(BuildCharacteristicsCell(phrase, spacer));


            phrase = new Phrase();
            phrase.Add(new Chunk(String.Format("{0}: ", URLabels.s01_fr025_t001_numberwindows), itFont.GetBlackBold(9)));
            phrase.Add(new Chunk(String.Format("{0}", reportUR.HouseOutput.HouseSpecification.NumWindows), itFont.GetBlack(9)));
            table.AddCell(BuildCharacteristicsCell(phrase, spacer));

            phrase = new Phrase();
            phrase.Add(new Chunk(String.Format("{0}: ", URLabels.s01_fr029_t001_heatingsystem), itFont.GetBlackBold(9)));
            phrase.Add(new Chunk(String.Format("{0}", type), itFont.GetBlack(9)));
            table.AddCell(BuildCharacteristicsCell(phrase, spacer));

            phrase = new Phrase();
            phrase.Add(new Chunk(String.Format("{0}: ", URLabels.s01_fr026_t001_numberofdoors), itFont.GetBlackBold(9)));
            phrase.Add(new Chunk(String.Format("{0}", reportUR.HouseOutput.HouseSpecification.NumDoors), itFont.GetBlack(9)));
            table.AddCell(BuildCharacteristicsCell(phrase, spacer));

            phrase = new Phrase();
            phrase.Add(new Chunk(String.Format("{0}: ", URLabels.s01_fr030_t001_coolingsystem), itFont.GetBlackBold(9)));
            phrase.Add(new Chunk(String.Format("{0}", getCoolingSystem().ToLower()), itFont.GetBlack(9)));
            table.AddCell(BuildCharacteristicsCell(phrase, spacer));

            phrase = new Phrase();
            phrase.Add(new Chunk(String.Format("{0}: ", URLabels.s01_fr027_t001_airtight), itFont.GetBlackBold(9)));
            phrase.Add(new Chunk(String.Format("{0}", getURAirtightness_FR026()), itFont.GetBlack(9)));
            table.AddCell(BuildCharacteristicsCell(phrase, spacer));

            phrase = new Phrase();
            phrase.Add(new Chunk(String.Format("{0}: ", URLabels.s01_fr031_t001_hotwater), itFont.GetBlackBold(9)));
            phrase.Add(new Chunk(String.Format("{0}", getHotwaterSystem().ToLower()), itFont.GetBlack(9)));
            table.AddCell(BuildCharacteristicsCell(phrase, spacer));

            // Rows 0 to -1 mean every row; the table is drawn with its top-left corner at (xLeft,
            // H10_y) directly on cb, outside any document flow.
            table.WriteSelectedRows(0, -1, xLeft, H10_y, cb);
        }


        /// <summary>
        /// Returns a borderless, zero-padding, top-left-aligned cell. SetLeading(spacer, 1.0f)
        /// gives a line spacing of spacer plus one times the font size, e.g. 3 + 9 = 12 points for
        /// the 9 pt characteristics text and 2 + 12 = 14 points for the 12 pt rating heading.
        /// </summary>
        private PdfPCell BuildCharacteristicsCell(Phrase text, int spacer)
        {
            PdfPCell result = new PdfPCell();
            {
                result.Padding = 0;
                result.Border = 0;
                result.HorizontalAlignment = Element.ALIGN_LEFT;
                result.VerticalAlignment = Element.ALIGN_TOP;
                result.SetLeading(spacer, 1.0f);

                result.Phrase = text;
            }

            return result;
        }

        /// <summary>
        /// Left half of the comparison block: a one-column table locked to ContentWidth -
        /// RightSideWidth holding only the rating heading in a 20-point-high cell. The chevron
        /// drawn later in HouseCompare fills the area below it.
        /// </summary>
        private PdfPTable BuildLeftCompareTable()
        {
            PdfPTable result = new PdfPTable(1);
            {
                float[] widths = new float[] { (ContentWidth - RightSideWidth) };

                result.SetWidths(widths);
                result.SetTotalWidth(widths);
                result.LockedWidth = true;

                PdfPCell cell;
                Phrase phrase = new Phrase(new Chunk(URLabels.s01_fr033_t001_Rating, itFont.GetBlackBold(12)));

                cell = BuildCharacteristicsCell(phrase, 2);
                cell.FixedHeight = 20.0f;

                result.AddCell(cell);
            }

            return result;
        }

        /// <summary>
        /// Right half of the comparison block, stacked as one column: spacer, "comparators"
        /// heading, comparators table, spacer, "notes" heading, notes table, spacer, footnote.
        /// SetTotalWidth with LockedWidth keeps the column at exactly RightSideWidth.
        /// </summary>
        private PdfPTable BuildRightCompareTable()
        {
            PdfPTable result = new PdfPTable(1);
            {
                float[] widths = new float[] { RightSideWidth };
                result.SetWidths(widths);
                result.SetTotalWidth(widths);
                result.LockedWidth = true;

                ERSRatingScale ratingScale = new ERSRatingScale("");
                int spacer = 292;

                ratingScale.HouseRating = ERSHouseBO.StringToFloat(reportUR.HouseOutput.RatingCurrent.ToString());
                ratingScale.HouseReferenceRating = ERSHouseBO.StringToFloat(reportUR.HouseOutput.RatingReference.ToString());
                ratingScale.xLeft = xLeft + Utilities.InchesToPoints(0.03f);
                ratingScale.yTop = spacer;

                // SpacerCell calls with the amounts 2, 45 and 50 separate the blocks of this
                // column; changing them shifts everything beneath.
                result.AddCell(SpacerCell(2.0f));

                PdfPCell cell;

                Phrase phrase = new Phrase(new Chunk(String.Format("{0} ", URLabels.s01_fr035_t001_comparators).ToUpper(), itFont.GetFontColorBold(10, HCcolor)));

                cell = BuildCharacteristicsCell(phrase, 2);
                cell.FixedHeight = 20.0f;

                result.AddCell(cell);

                // Nested tables go inside cells with a FixedHeight, so each block's row keeps its
                // 1.146 inch (and later 1.521 inch) height however much the nested table holds.
                cell = new PdfPCell(BuildComparatorsTable());
                cell.Border = 0;
                cell.FixedHeight = Utilities.InchesToPoints(1.146f);

                result.AddCell(cell);

                result.AddCell(SpacerCell(45.0f));


                phrase = new Phrase(new Chunk(String.Format("{0} ", URLabels.s01_fr040_t001_notes).ToUpper(), itFont.GetFontColorBold(10, HCcolor)));

                cell = BuildCharacteristicsCell(phrase, 2);
                cell.FixedHeight = 20.0f;

                result.AddCell(cell);

                cell = new PdfPCell(BuildNotesTable());
                cell.Border = 0;
                cell.FixedHeight = Utilities.InchesToPoints(1.521f);

                result.AddCell(cell);

                result.AddCell(SpacerCell(50.0f));

                // The footnote is the only cell in this column without a fixed height, so its row
                // grows to fit the 8 pt text.
                phrase = new Phrase();
                phrase.Add(new Chunk(String.Format("{0} ", URLabels.s01_fr045_t001_footnote2), itFont.GetBlack(8)));

                cell = BuildCharacteristicsCell(phrase, 2);

                result.AddCell(cell);
            }

            return result;
        }

        /// <summary>
        /// One-row, two-column table: a 0.93 inch column with the reference rating in bold followed
        /// by the GJ/year label, and the rest of RightSideWidth for the "typical new" label.
        /// </summary>
        private PdfPTable BuildComparatorsTable()
        {
            int spacer = 2;
            PdfPTable result = new PdfPTable(2);
            {
                float[] widths = new float[] { Utilities.InchesToPoints(0.93f), (RightSideWidth - Utilities.InchesToPoints(0.93f)) };

                result.SetWidths(widths);
                result.SetTotalWidth(widths);
                result.LockedWidth = true;

                Phrase phrase = new Phrase();
                // The "#" format shows a numeric value with no decimal places.
                phrase.Add(new Chunk(String.Format("{0:#} ", reportUR.HouseOutput.RatingReference), itFont.GetBlackBold(9)));
                phrase.Add(new Chunk(String.Format("{0}", URLabels.GJ_year), itFont.GetBlack(9)));

                result.AddCell(BuildCharacteristicsCell(phrase, spacer));

                phrase = new Phrase();
                phrase.Add(new Chunk(String.Format("{0}", URLabels.s01_fr039_t001_typicalnew), itFont.GetBlack(9)));

                result.AddCell(BuildCharacteristicsCell(phrase, spacer));
            }

            return result;
        }

        /// <summary>
        /// Three numbered notes in a 0.41 inch number column and a text column filling the rest of
        /// RightSideWidth; each note is a number cell followed by a text cell.
        /// </summary>
        private PdfPTable BuildNotesTable()
        {
            int spacer = 2;
            PdfPTable result = new PdfPTable(2);
            {
                float[] widths = new float[] { Utilities.InchesToPoints(0.41f), (RightSideWidth - Utilities.InchesToPoints(0.41f)) };

                result.SetWidths(widths);
                result.SetTotalWidth(widths);
                result.LockedWidth = true;

                Phrase phrase;

                //1st note
                phrase = new Phrase();
                phrase.Add(new Chunk(String.Format("1. "), itFont.GetBlack(9)));
                result.AddCell(BuildCharacteristicsCell(phrase, spacer));

                phrase = new Phrase();
                phrase.Add(new Chunk(String.Format("{0}", URLabels.s01_fr041_t001_note1), itFont.GetBlack(9)));
                result.AddCell(BuildCharacteristicsCell(phrase, spacer));

                // Spacer cells are added in pairs because the table has two columns; a single one
                // would push every later number into the text column.
                result.AddCell(SpacerCell(5.0f));
                result.AddCell(SpacerCell(5.0f));


                //2nd note.
                phrase = new Phrase();
                phrase.Add(new Chunk(String.Format("2. "), itFont.GetBlack(9)));
                result.AddCell(BuildCharacteristicsCell(phrase, spacer));

                phrase = new Phrase();
                phrase.Add(new Chunk(String.Format("{0}", URLabels.s01_fr042_t001_note2), itFont.GetBlack(9)));
                result.AddCell(BuildCharacteristicsCell(phrase, spacer));

                result.AddCell(SpacerCell(5.0f));
                result.AddCell(SpacerCell(5.0f));

                //3rd note
                phrase = new Phrase();
                phrase.Add(new Chunk(String.Format("3. "), itFont.GetBlack(9)));
                result.AddCell(BuildCharacteristicsCell(phrase, spacer));

                phrase = new Phrase();
                // Note three is built from three chunks so its middle part can be italic; the
                // first two end with a space so the words stay apart.
                phrase.Add(new Chunk(String.Format("{0} ", URLabels.s01_fr043_t001_note3_1), itFont.GetBlack(9)));
                phrase.Add(new Chunk(String.Format("{0} ", URLabels.s01_fr043_t001_note3_2), itFont.GetBlackItalic(9)));
                phrase.Add(new Chunk(String.Format("{0}", URLabels.s01_fr043_t001_note3_3), itFont.GetBlack(9)));
                result.AddCell(BuildCharacteristicsCell(phrase, spacer));
            }

            return result;
        }

        /// <summary>
        /// Draws the "how your house compares" block. A two-column table has the title plus a
        /// spacer as row one and the left and right compare tables as row two, written 5.121 inches
        /// below yTopRUR. On top of it come the current/reference rating chevron, the
        /// energy-intensity box, the emissions label and the greenhouse-gas scale.
        /// </summary>
        private void HouseCompare(float xLeft, float yTopRUR)
        {
            PdfPCell cell;
            PdfPTable table = new PdfPTable(2);

            float H13_w = ContentWidth,
                  H13_x = xLeft,
                  H13_y = yTopRUR - Utilities.InchesToPoints(5.121f);

            //Set cell's spacer.
            int spacer = 292; //<<<No value. Estimated with a proof and error method.

            // Column widths match BuildLeftCompareTable and BuildRightCompareTable, so each nested
            // table fills its column exactly.
            float[] widths = new float[] { (ContentWidth - RightSideWidth), RightSideWidth };

            table.SetWidths(widths);
            table.SetTotalWidth(widths); //TotalWidth didn't work.
            table.LockedWidth = true;

            Phrase phrase = new Phrase(new Chunk(String.Format("{0}", URLabels.s01_fr032_t001_howcompares.ToUpper()), itFont.GetFontColorBold(14, HCcolor)));
            cell = BuildCharacteristicsCell(phrase, 2);

            cell.FixedHeight = 25.0f;

            table.AddCell(cell);

            // Second cell of the title row; without it the left compare table would take the right
            // column.
            table.AddCell(SpacerCell(25f));

            //Left piece of table.
            cell = new PdfPCell(BuildLeftCompareTable());
            // Border 0 on the wrapping cells hides the outer frame; the nested tables' own cells
            // are already borderless.
            cell.Border = 0;
            table.AddCell(cell);

            //Right piece of table.
            cell = new PdfPCell(BuildRightCompareTable());
            cell.Border = 0;
            table.AddCell(cell);

            //Write content.
            table.WriteSelectedRows(0, -1, H13_x, H13_y, cb);


            //The Shevron
            ERSRatingScale ratingScale = new ERSRatingScale("");
            // A new ColumnText on cb is passed to CreateChevron; it is local to this method and is
            // not the ct field.
            ColumnText ct = new ColumnText(cb);

            ratingScale.HouseRating = ERSHouseBO.StringToFloat(reportUR.HouseOutput.RatingCurrent.ToString());
            ratingScale.HouseReferenceRating = ERSHouseBO.StringToFloat(reportUR.HouseOutput.RatingReference.ToString());

            // Set the rating graph location
            ratingScale.xLeft = xLeft + Utilities.InchesToPoints(0.03f);
            // The chevron top is the absolute value 292 points, not an offset from yTopRUR, so it
            // does not move if yTop changes.
            ratingScale.yTop = spacer;

            ratingScale.cb = cb;

            // The chevron is drawn after the table, so it paints over the left compare column.
            ratingScale.CreateChevron(ct);

            RatedEnergyIntensity();

            //s01_fr034_t001_ratedemissions
            phrase = new Phrase(new Chunk(String.Format("{0}{1}", URLabels.s01_fr034_t001_ratedemissions, Convert.ToChar(179)), itFont.GetBlackBold(12)));
            // The emissions label is placed at a fixed 2.5 inches from the page bottom and is
            // followed by Convert.ToChar(179), the Unicode superscript three.
            pdfUtility.WriteTextOneLine(phrase, xLeft, Utilities.InchesToPoints(2.5f), Utilities.InchesToPoints(7.12f), Utilities.InchesToPoints(0.1f), 0);

            //Rating Graph GHG
            ERSScaleRatingGHG ghgRatingScale = new ERSScaleRatingGHG();
            {
                ghgRatingScale.cb = cb;
                // Both emission totals are cast to float for the scale; the scale's top is a fixed
                // 1.45 inches.
                ghgRatingScale.CurrentGHG = (float)reportUR.HouseOutput.GreenHouseGasEmission;
                ghgRatingScale.PotencialGHG = (float)reportUR.HouseOutput.UGRGreenHouseGasEmission;
                ghgRatingScale.xLeft = xLeft + Utilities.InchesToPoints(0.03f);
                ghgRatingScale.yTop = Utilities.InchesToPoints(1.45f);

                ghgRatingScale.DrawRatingGHG();
            }
        }

        /// <summary>
        /// Draws the energy-intensity panel at fixed page positions. The panel has a rounded box,
        /// an arrow inside it, a bold title, the potential value left of the arrow and the current
        /// value right of it.
        /// </summary>
        private void RatedEnergyIntensity()
        {

            ///<<<textbox
            float rect_x = xLeft + Utilities.InchesToPoints(0.5f);
            float rect_y = Utilities.InchesToPoints(3.2f);
            float rect_height = 0.33f;

            // The cell is empty, and its CellEvent (a RoundRectangle) draws the visible box around
            // the cell's 2.925 by 0.33 inch area when the table is written.
            RoundRectangle tblborder = new PDFUpgradeReport.RoundRectangle();
            {
                PdfPTable tbl = new PdfPTable(1);
                tbl.SetWidths(new float[] { Utilities.InchesToPoints(2.925f) });
                tbl.SetTotalWidth(new float[] { Utilities.InchesToPoints(2.925f) });

                PdfPCell cell_blue = new PdfPCell();
                {
                    cell_blue.CellEvent = tblborder;
                    cell_blue.Border = 0;
                    cell_blue.Padding = 4f;
                    cell_blue.FixedHeight = Utilities.InchesToPoints(rect_height);
                }
                tbl.AddCell(cell_blue);

                // Written with its top at 3.2 inches, so the box spans 2.87 to 3.2 inches from the
                // page bottom.
                tbl.WriteSelectedRows(0, -1, rect_x, rect_y, cb);
            }


            ////Addins the arrow
            Image shevronSrc = Utility.SetImage(ERSImages.Image_shevron_arrow, "");
            shevronSrc.ScaleAbsolute(Utilities.InchesToPoints(0.1f), Utilities.InchesToPoints(rect_height));
            // The image is placed by its bottom-left corner: y = 3.2 - 0.33 = 2.87 inches and x =
            // xLeft + 1.9 inches. The 0.1 by 0.33 inch arrow therefore fills the box height 1.4
            // inches in from the box's left edge.
            shevronSrc.SetAbsolutePosition(xLeft + Utilities.InchesToPoints(0.5f) + Utilities.InchesToPoints(1.4f), Utilities.InchesToPoints(3.2f) - Utilities.InchesToPoints(rect_height));
            cb.AddImage(shevronSrc);

            Phrase phrase;

            ////Rated Energy Intensity
            phrase = new Phrase(new Chunk(String.Format("{0}", URLabels.s01_fr033_t008_intensity), itFont.GetBlackBold(9)));
            // The title starts at xLeft + 1.4 inches and 3.15 inches up, near the top of the box.
            pdfUtility.WriteTextOneLine(phrase, xLeft + Utilities.InchesToPoints(1.4f), Utilities.InchesToPoints(3.15f), Utilities.InchesToPoints(7.12f), Utilities.InchesToPoints(0.12f), 0);

            //Potential
            phrase = new Phrase();
            // Convert.ToChar(178) is the Unicode superscript two, appended right after the label
            // text.
            Chunk chunk00 = new Chunk(String.Format("{0}{1}: ", URLabels.s01_fr033_t009_potential, Convert.ToChar(178)), itFont.GetBlackBold(8));
            phrase.Add(chunk00);

            // "0.##" prints up to two decimals with no trailing zeros, e.g. 1.234 as 1.23 and 7 as
            // 7, followed by the unit labels.
            Chunk chunk01 = new Chunk(String.Format("{0:0.##} {1}{2}{3}", reportUR.HouseOutput.UGRRatedEnergyIntensity, URLabels.s01_fr033_t011_gj_m, Convert.ToChar(178), URLabels.s01_fr033_t012_gj_m_year), itFont.GetBlack(8));
            phrase.Add(chunk01);
            pdfUtility.WriteTextOneLine(phrase, xLeft + Utilities.InchesToPoints(0.7f), Utilities.InchesToPoints(2.9f), Utilities.InchesToPoints(7.12f), Utilities.InchesToPoints(0.1f), 0);

            //Current
            phrase = new Phrase();
            Chunk chunk0 = new Chunk(String.Format("{0}: ", URLabels.Current), itFont.GetBlackBold(8));
            phrase.Add(chunk0);

            Chunk chunk1 = new Chunk(String.Format("{0:0.##} {1}{2}{3}", reportUR.HouseOutput.RatedEnergyIntensity, URLabels.s01_fr033_t011_gj_m, Convert.ToChar(178), URLabels.s01_fr033_t012_gj_m_year), itFont.GetBlack(8));
            phrase.Add(chunk1);
            // The current value starts at xLeft + 2.2 inches, right of the arrow (1.9 to 2.0
            // inches), and the potential value at 0.7 inch sits left of it, both 2.9 inches up.
            pdfUtility.WriteTextOneLine(phrase, xLeft + Utilities.InchesToPoints(2.2f), Utilities.InchesToPoints(2.9f), Utilities.InchesToPoints(7.12f), Utilities.InchesToPoints(0.1f), 0);
        }

        /// <summary>
        /// Returns the type of the first COOLING entry in the cooling list, lowercased, or N/A when
        /// the list is empty or has no such entry.
        /// </summary>
        private string getCoolingSystem()
        {
            string type = URLabels.N_A;

            if (reportUR.HouseOutput.HouseComponentsList.Cooling.CoolingList.Count > 0)
            {
                heatingCooling hCooling = (from e in reportUR.HouseOutput.HouseComponentsList.Cooling.CoolingList
                                           where e.HeatingCoolingType == HeatingCoolingTypeEnum.COOLING
                                           select e).FirstOrDefault<heatingCooling>();
                if (hCooling != null)
                {
                    type = hCooling.type;
                }
            }

            return type.ToLower();
        }

        /// <summary>
        /// Uses only the first hot-water entry; an empty list gives N/A. The result is always
        /// lowercased.
        /// </summary>
        private string getHotwaterSystem()
        {
            var type = "";

            if (reportUR.HouseOutput.HouseComponentsList.Hotwaters.Count > 0)
            {
                type = reportUR.HouseOutput.HouseComponentsList.Hotwaters[0].type;
            }
            else
            {
                type = URLabels.N_A;
            }
            return type.ToLower();
        }

        /// <summary>
        /// The air-leakage rate with up to two decimals, then the air-change label, with leading
        /// and trailing whitespace trimmed.
        /// </summary>
        private string getURAirtightness_FR026()
        {
            return String.Format("{0:0.##} {1}", reportUR.HouseOutput.AirLeakageRate, URLabels.s01_fr027_t002_airchange).Trim();
        }

        /// <summary>
        /// Order matters: the swoosh image goes first, then the upgrade icons on top of it, then
        /// the roadmap, so later drawing sits above earlier drawing on cb.
        /// </summary>
        private void CreateSec02SwooshActionRoadmap()
        {
            CreateBackgroundGraphics();
            AddIconsToBackground();
            Roadmap(xLeft, yTop);
        }

        /// <summary>
        /// Places the swoosh image 1.995 by 5.3 inches with its bottom-left corner at (1.2, 3.23)
        /// inches.
        /// </summary>
        private void CreateBackgroundGraphics()
        {
            try
            {
                Image aImage = Utility.SetImage(ERSImages.RUR_UpdradeSwoosh, "");
                aImage.ScaleAbsolute(Utilities.InchesToPoints(1.995f), Utilities.InchesToPoints(5.3f));
                aImage.SetAbsolutePosition(Utilities.InchesToPoints(1.2f), Utilities.InchesToPoints(3.23f));
                cb.AddImage(aImage);
            }
            catch (Exception exc)
            {
                // Any failure to load or place the image is caught here, so the page continues
                // without the swoosh.
                String sErrMsg = exc.Message;
            }
        }

        /// <summary>
        /// Walks the upgrades in list order. The first five each get their icon. A sixth gets its
        /// own icon only when the list has exactly six; with more than six, the sixth slot gets
        /// DrawGenericIcons instead and later upgrades draw nothing here. With eight upgrades: five
        /// icons, one generic set, two skipped.
        /// </summary>
        private void AddIconsToBackground()
        {
            int count = 0;
            foreach (UpgradeItem upgrade in reportUR.HouseOutput.HouseUpgradeList)
            {
                try
                {
                    //Regular Upgrades
                    if (count < 5)
                    {
                        DrawUpgradeIcons(upgrade);
                    }
                    //6 or more upgrades
                    //Special Upgrade Only
                    else if (count == 5 && reportUR.HouseOutput.HouseUpgradeList.Count == 6)
                    {
                        DrawUpgradeIcons(upgrade);
                    }
                    //6 or more upgrades
                    //Special Upgrade + 2 Generics
                    else if (count == 5 && reportUR.HouseOutput.HouseUpgradeList.Count > 6)
                    {
                        DrawGenericIcons();
                    }

                    // count is only advanced when the drawing call returns without throwing, since
                    // a thrown exception skips to the catch.
                    count++;
                }
                catch (Exception ex) { ex.ToString(); }
            }
        }

        /// <summary>
        /// Draws one upgrade's icon (0.645 inch square), its order number and its title at
        /// positions looked up by the upgrade's Order. The location arrays hold inch values that
        /// are converted to points here.
        /// </summary>
        private void DrawUpgradeIcons(UpgradeItem upgrade)
        {
            const float imageSize = 0.645f;

            //Draw icon images.
            Image aImage = Utility.SetImage(upgrade.Icon, "");
            aImage.ScaleAbsolute(Utilities.InchesToPoints(imageSize), Utilities.InchesToPoints(imageSize));

            // Order is 1-based: Order 1 reads index 0. An Order outside the arrays throws, and
            // AddIconsToBackground catches it.
            float icon_x = icon_location_x[upgrade.Order - 1];
            float icon_y = icon_location_y[upgrade.Order - 1];

            aImage.SetAbsolutePosition(Utilities.InchesToPoints(icon_x), Utilities.InchesToPoints(icon_y));
            cb.AddImage(aImage);

            //Draw number series order over the icons.
            float number_x = number_location_x[upgrade.Order - 1];
            float number_y = number_location_y[upgrade.Order - 1];
            string number_count = upgrade.Order.ToString();

            // The number is written with two leading spaces, left-aligned in a 0.14 inch box, in
            // 12 pt gray bold.
            Phrase aPhrase = new Phrase(new Chunk(string.Format("  {0}", number_count), itFont.GetGrayBoldSec2(12)));
            pdfUtility.WriteTextOneLine(aPhrase, Utilities.InchesToPoints(number_x), Utilities.InchesToPoints(number_y), Utilities.InchesToPoints(0.14f), Utilities.InchesToPoints(0.14f), Element.ALIGN_LEFT);

            //Titles.
            float title_x = title_location_x[upgrade.Order - 1];
            float title_y = title_location_y[upgrade.Order - 1];

            PdfPTable tableTitle = new PdfPTable(1);

            float[] widths = new float[] { Utilities.InchesToPoints(0.8f) };

            tableTitle.SetWidths(widths);
            tableTitle.SetTotalWidth(widths); //TotalWidth didn't work.
            tableTitle.LockedWidth = true;

            PdfPCell cell = new PdfPCell(new Phrase(upgrade.Title, itFont.GetGraySec2(10)));
            cell.BorderWidth = 0;
            cell.Padding = 0;

            tableTitle.AddCell(cell);

            // The title sits in a 0.8 inch wide one-column table so long titles wrap, with its top
            // 0.28 inch above the looked-up title_y.
            tableTitle.WriteSelectedRows(0, -1, Utilities.InchesToPoints(title_x), Utilities.InchesToPoints(title_y + 0.28f), cb);

        }

    }
}
