/*
 * Draws part of section 2 (the clipboard icon with its count, the roadmap headings and the
 * before/after rating graphic) and builds the section 3 recommended-upgrade and water-conservation
 * tables, using iTextSharp tables and cells drawn on the shared canvas cb. Roadmap writes two
 * headings and then a one-column table: a description, the graphic from GraphicAreaTable, and an
 * information table. GraphicAreaTable nests BuildOutsideTable, which calls BuildStandardTable
 * twice, and each of those calls BuildInsideTable twice. Values come from reportUR.HouseOutput and
 * from the household operating conditions flag in reportUR.ersProgram. The section 3 methods share
 * a RowActualPosition: each section works on a copy, advances it through getActualPositionWriteRow
 * as rows are added, and writes the result back before returning.
 */
namespace ERSReport.Reports
{
    public partial class PDFUpgradeReport
    {
        // Draw Icon with text on the left column of Sec02
        private void DrawGenericIcons()
        {
            // Edge length of the icon in inches. InchesToPoints converts at 72 points per inch, so
            // 0.645 in becomes about 46.4 points, and that value is used for both width and
            // height.
            float Scale3 = 0.645f;
            // Index 5 picks this block's slot in the shared icon, number and title position
            // arrays. All three lookups in this method use the same index, so the icon, the count
            // and the caption stay aligned.
            float x = icon_location_x[5];
            float y = icon_location_y[5];
            iTextSharp.text.Image img1 = Utility.SetImage(ResourcesLibrary.ERSReports.ERSImages.image_clipboard_icon, "");
            img1.ScaleAbsolute(iTextSharp.text.Utilities.InchesToPoints(Scale3), iTextSharp.text.Utilities.InchesToPoints(Scale3));
            // SetAbsolutePosition places the lower-left corner of the image, so y is the bottom of
            // the icon in page coordinates, measured upward from the bottom edge.
            img1.SetAbsolutePosition(iTextSharp.text.Utilities.InchesToPoints(x), iTextSharp.text.Utilities.InchesToPoints(y));
            // The image is added straight to the canvas at its absolute position, outside any
            // table layout.
            cb.AddImage(img1);
            // Description
            string theText = "6-" + reportUR.HouseOutput.HouseUpgradeList.Count.ToString();
            iTextSharp.text.Phrase MyPhrase = new iTextSharp.text.Phrase(new iTextSharp.text.Chunk(string.Format("{0}", theText), itFont.GetGrayBoldSec2(12f)));
            x = number_location_x[5];
            y = number_location_y[5];
            // The count is written at the number slot in a box 0.30 in wide and 0.14 in high (21.6
            // by 10.08 points).
            pdfUtility.WriteTextOneLine(MyPhrase,
                                        iTextSharp.text.Utilities.InchesToPoints(x),
                                        iTextSharp.text.Utilities.InchesToPoints(y),
                                        iTextSharp.text.Utilities.InchesToPoints(0.30f),
                                        iTextSharp.text.Utilities.InchesToPoints(0.14f), 0);
            // Title
            x = title_location_x[5];
            y = title_location_y[5];
            // The caption is placed in a borderless, padding-free one-cell table so its text wraps
            // inside the fixed column width instead of running on as one line.
            iTextSharp.text.pdf.PdfPTable table_title = new iTextSharp.text.pdf.PdfPTable(1);
            float[] colWidth_title;
            // Only the exact culture name en-CA gets the 1.0 in column. Every other culture,
            // including en-US and fr-CA, gets 1.15 in (82.8 points).
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "en-CA")
            {
                colWidth_title = new float[] { iTextSharp.text.Utilities.InchesToPoints(1.0f) };
            }
            else
            {
                colWidth_title = new float[] { iTextSharp.text.Utilities.InchesToPoints(1.15f) };
            }
            table_title.SetWidths(colWidth_title);
            table_title.SetTotalWidth(colWidth_title);
            // LockedWidth makes the table keep the total width set above, so WriteSelectedRows
            // lays out the rows at exactly that width.
            table_title.LockedWidth = true;
            iTextSharp.text.pdf.PdfPCell cell_title = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(ResourcesLibrary.ERSReports.URLabels.s02_fr008_t001_more, itFont.GetGraySec2(10f)))
            {
                BorderWidth = 0,
                Padding = 0
            };
            table_title.AddCell(cell_title);
            // WriteSelectedRows takes y as the top edge of the table, so adding 0.28 in raises the
            // caption's top above the stored title position. A start of 0 and an end of -1 write
            // every row.
            table_title.WriteSelectedRows(0, -1, iTextSharp.text.Utilities.InchesToPoints(x), iTextSharp.text.Utilities.InchesToPoints(y + 0.28f), cb);
        }

        // Sec02 Col01 Roadmap
        private void Roadmap(float xLeft, float yTopRUR)
        {
            // RGB 153, 204, 0, a yellow-green used for both heading lines below.
            iTextSharp.text.BaseColor labelColor = new iTextSharp.text.BaseColor(153, 204, 00);
            // Passed as-is to InformationTable together with 0.5f. It is not converted to points
            // here.
            float col02Indent = 2f; // in inches
            try
            {
                // Both headings are placed relative to yTopRUR. The first is upper-cased and sits
                // 1.13 in below it, the second sits 1.37 in below it, and each gets a box the full
                // ContentWidth wide and 0.14 in high.
                iTextSharp.text.Phrase MyPhrase = new iTextSharp.text.Phrase(new iTextSharp.text.Chunk(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s02_fr002_t001_energyaction.ToUpper()), itFont.GetFontColorBold(14f, labelColor)));
                pdfUtility.WriteTextOneLine(MyPhrase, xLeft, yTopRUR - iTextSharp.text.Utilities.InchesToPoints(1.13f), ContentWidth, iTextSharp.text.Utilities.InchesToPoints(0.14f), 0);
                MyPhrase = new iTextSharp.text.Phrase(new iTextSharp.text.Chunk(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s02_fr003_t001_route), itFont.GetFontColorBold(14f, labelColor)));
                pdfUtility.WriteTextOneLine(MyPhrase, xLeft, yTopRUR - iTextSharp.text.Utilities.InchesToPoints(1.37f), ContentWidth, iTextSharp.text.Utilities.InchesToPoints(0.14f), 0);
                // The table starts 1.18 in below yTopRUR, between the two heading positions at
                // 1.13 and 1.37 in. The first cell's 0.1 in top padding pushes its text further
                // down.
                float yTopTable = yTopRUR - iTextSharp.text.Utilities.InchesToPoints(1.18f);
                var table = new iTextSharp.text.pdf.PdfPTable(1);
                float[] cellWidthRow1 = { ContentWidth };
                table.SetWidths(cellWidthRow1);
                table.SetTotalWidth(cellWidthRow1);
                var cell1 = new iTextSharp.text.pdf.PdfPCell();
                // Paragraph(11f) sets an 11-point leading for the 10-point description text.
                iTextSharp.text.Paragraph paragraph = new iTextSharp.text.Paragraph(11f);
                var phrase = new iTextSharp.text.Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s02_fr004_t001_listdescription), itFont.GetBlack(10f));
                paragraph.Add(phrase);
                cell1.AddElement(paragraph);
                cell1.PaddingLeft = 0;
                cell1.PaddingRight = 0;
                cell1.VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP;
                cell1.Border = iTextSharp.text.Rectangle.NO_BORDER;
                // The negative bottom padding lets the content reach 3 points into the cell's
                // lower edge. FixedHeight then holds the row at 72 points whatever the length of
                // the text.
                cell1.PaddingBottom = -3;
                cell1.PaddingTop = iTextSharp.text.Utilities.InchesToPoints(0.1f);
                cell1.FixedHeight = iTextSharp.text.Utilities.InchesToPoints(1f);
                table.AddCell(cell1);
                // second cell
                cell1 = new iTextSharp.text.pdf.PdfPCell(GraphicAreaTable());
                cell1.BorderWidth = 0;
                cell1.Padding = 0;
                table.AddCell(cell1);
                // third cell
                cell1 = new iTextSharp.text.pdf.PdfPCell(InformationTable(ResourcesLibrary.ERSReports.URLabels.s02_fr042_t001_opcon,
                                                            ResourcesLibrary.ERSReports.URLabels.s02_fr043_t001_calculations,
                                                            ResourcesLibrary.ERSReports.ERSImages.Image_information, col02Indent, 0.5f));
                // Row three holds InformationTable's result for the two label strings and the
                // information image. Once all three rows are in, the table is written with its top
                // at yTopTable and its left edge at xLeft.
                cell1.Border = iTextSharp.text.Rectangle.NO_BORDER;
                table.AddCell(cell1);
                // write the table to the canvas
                table.WriteSelectedRows(0, -1, xLeft, yTopTable, cb);
            }
            catch (System.Exception e)
            {
                string str = e.Message;
            }
        }

        // 4-Cell Bar Graph
        private iTextSharp.text.pdf.PdfPTable GraphicAreaTable()
        {
            // The table has two columns, a 2.37 in empty left block and a 4.0 in right block, 6.37
            // in (458.64 points) in total. The right block holds BuildOutsideTable's 3.8 in table,
            // which leaves 0.2 in unused.
            float[] colWidthRow1 = { iTextSharp.text.Utilities.InchesToPoints(2.37f), iTextSharp.text.Utilities.InchesToPoints(4.0f) };
            var table = new iTextSharp.text.pdf.PdfPTable(2);
            table.SetWidths(colWidthRow1);
            table.SetTotalWidth(colWidthRow1);
            table.LockedWidth = true;
            // Add the first block
            var cell1 = new iTextSharp.text.pdf.PdfPCell() { BorderWidth = 0, Padding = 0 };
            // The empty first cell acts as a blank offset, so the graphic appears in the right
            // part of the column.
            table.AddCell(cell1);
            // Add the second block in color
            cell1 = new iTextSharp.text.pdf.PdfPCell(BuildOutsideTable()) { BorderWidth = 0, Padding = 0 };
            table.AddCell(cell1);
            return table;
        }

        // Build Inside Table
        private iTextSharp.text.pdf.PdfPTable BuildInsideTable(string text, string energyValue)
        {
            // 1.96875 in equals the width BuildStandardTable gives to each of its black and green
            // columns, so this inner table fills one of them.
            float[] colWidthSubRowB1 = { iTextSharp.text.Utilities.InchesToPoints(1.96875f) };
            var table = new iTextSharp.text.pdf.PdfPTable(1);
            table.SetWidths(colWidthSubRowB1);
            table.SetTotalWidth(colWidthSubRowB1);
            table.LockedWidth = true;
            iTextSharp.text.Phrase phrase0 = new iTextSharp.text.Phrase();
            // Row one is the caption, followed by a space, in 10-point white, centred in a row
            // fixed at 0.34 in.
            iTextSharp.text.Chunk chunk = new iTextSharp.text.Chunk(string.Format("{0} ", text), itFont.GetWhite(10f));
            phrase0.Add(chunk);
            var cell = new iTextSharp.text.pdf.PdfPCell(phrase0)
            {
                FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.34f),
                Border = iTextSharp.text.Rectangle.NO_BORDER,
                BorderWidth = 0,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER,
            };
            table.AddCell(cell);
            phrase0 = new iTextSharp.text.Phrase();
            // The value is formatted even when it is empty. In that case the phrase holds an empty
            // chunk and the row stays blank.
            chunk = new iTextSharp.text.Chunk(string.Format("{0}", energyValue), itFont.GetWhite(18f));
            phrase0.Add(chunk);
            // The unit label is added only when a value exists, so an empty household estimate
            // shows neither a number nor a unit. A value of "54" prints "54", a space and the
            // GJ_year label.
            if (!string.IsNullOrEmpty(energyValue))
            {
                chunk = new iTextSharp.text.Chunk(string.Format(" {0}", ResourcesLibrary.ERSReports.URLabels.GJ_year), itFont.GetWhite(18f));
                phrase0.Add(chunk);
            }

            // This value row has no FixedHeight, so its height follows the 18-point text.
            cell = new iTextSharp.text.pdf.PdfPCell(phrase0)
            {
                Border = iTextSharp.text.Rectangle.NO_BORDER,
                VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER
            };
            table.AddCell(cell);
            // Spacer
            cell = new iTextSharp.text.pdf.PdfPCell()
            {
                FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.05f),
                Border = iTextSharp.text.Rectangle.NO_BORDER,
                BorderWidth = 0,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER,
            };
            // A blank row 0.05 in high at the bottom adds space under the value inside the
            // coloured background.
            table.AddCell(cell);

            return table;
        }
        // Give the current value and the potential value, this method builds the table
        private iTextSharp.text.pdf.PdfPTable BuildStandardTable(string textCurrent, string energyValueCurrent, string textPotential, string energyValuePotential)
        {
            float[] widths;
            // Three columns hold the black current block, a 0.2 in gap and the green potential
            // block. SetWidths gives them the relative proportions 1.96875 : 0.2 : 1.96875.
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(3);
            widths = new float[] { iTextSharp.text.Utilities.InchesToPoints(1.96875f), iTextSharp.text.Utilities.InchesToPoints(0.2f), iTextSharp.text.Utilities.InchesToPoints(1.96875f) };
            table.SetWidths(widths);
            var cell = new iTextSharp.text.pdf.PdfPCell(); // black
            iTextSharp.text.Image image1 = Utility.SetImage(ResourcesLibrary.ERSReports.ERSImages.image_blacktitle_1, "");
            // The black title image is given to the cell through an ImageCellEvent, while the
            // caption and value table from BuildInsideTable is the cell's content.
            cell.CellEvent = new ImageCellEvent() { CellImage = image1 };
            // Row one, left column: the current caption and value.
            cell.AddElement(BuildInsideTable(textCurrent, energyValueCurrent.ToString()));
            cell.BorderWidth = 0;
            table.AddCell(cell);
            // spacer between
            cell = new iTextSharp.text.pdf.PdfPCell() { Border = iTextSharp.text.Rectangle.NO_BORDER, HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER };
            table.AddCell(cell);

            // green
            iTextSharp.text.Image image2 = Utility.SetImage(ResourcesLibrary.ERSReports.ERSImages.image_greentitle_1, "");
            cell.CellEvent = new ImageCellEvent() { CellImage = image2 };
            // Row one, right column: the potential caption and value on the green title image.
            cell.AddElement(BuildInsideTable(textPotential, energyValuePotential));
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
            table.AddCell(cell);
            // Row two puts the standard-conditions label under the black block and the household
            // label under the green block. The empty cell between them keeps the 0.2 in gap column
            // in line.
            iTextSharp.text.Paragraph paragraph = new iTextSharp.text.Paragraph(paragraph_line_spacing);
            iTextSharp.text.Phrase phrase = new iTextSharp.text.Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s02_fr031_t001_calcstandard), itFont.GetBlack(10f));
            paragraph.Add(phrase);
            cell = new iTextSharp.text.pdf.PdfPCell(paragraph)
            {
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER,
                Border = iTextSharp.text.Rectangle.NO_BORDER
            };
            table.AddCell(cell);
            // spacer between
            cell = new iTextSharp.text.pdf.PdfPCell()
            {
                Border = iTextSharp.text.Rectangle.NO_BORDER,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER
            };
            table.AddCell(cell);
            paragraph = new iTextSharp.text.Paragraph(paragraph_line_spacing);
            phrase = new iTextSharp.text.Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s02_fr032_t001_calchousehold), itFont.GetBlack(10f));
            paragraph.Add(phrase);
            cell = new iTextSharp.text.pdf.PdfPCell(paragraph)
            {
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER,
                Border = iTextSharp.text.Rectangle.NO_BORDER
            };
            table.AddCell(cell);
            return table;
        }
        // Outside table creation
        private iTextSharp.text.pdf.PdfPTable BuildOutsideTable()
        {
            // A single 3.8 in column holds five rows, stacked top to bottom: the before-upgrades
            // title, the current ratings, the roadmap label, the after-upgrade title and the
            // potential ratings.
            float[] colWidthSubRowB1 = { iTextSharp.text.Utilities.InchesToPoints(3.8f) };
            var table = new iTextSharp.text.pdf.PdfPTable(1);
            table.SetWidths(colWidthSubRowB1);
            table.SetTotalWidth(colWidthSubRowB1);
            table.LockedWidth = true;
            table.WriteSelectedRows(0, -1, iTextSharp.text.Utilities.InchesToPoints(1.656f), iTextSharp.text.Utilities.InchesToPoints(0.5f), cb);

            // P.Description: Current Space Rating Title
            iTextSharp.text.Paragraph paragraph = new iTextSharp.text.Paragraph(paragraph_line_spacing);
            iTextSharp.text.Phrase phrase;
            phrase = new iTextSharp.text.Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s02_fr027_t001_beforeupgrades), itFont.GetBlackBold(12f));
            paragraph.Add(phrase);
            var cell = new iTextSharp.text.pdf.PdfPCell(paragraph);
            cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
            cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP;
            // The 0.3 in fixed height (21.6 points) holds the 12-point bold title.
            cell.FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.3f);
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;

            table.AddCell(cell);
            // Current Space Rating data column
            string current;
            // decimal makes Math.Round use its decimal overload, whose default
            // MidpointRounding.ToEven turns 120.5 into 120 and 121.5 into 122.
            decimal rating;
            // Stays empty unless household operating conditions are applied, and then
            // BuildInsideTable leaves the green value row blank with no unit.
            string householdEstimatedUse = string.Empty; 
            rating = (decimal)reportUR.HouseOutput.RatingCurrent;
            rating = System.Math.Round(rating);
            current = ResourcesLibrary.ERSReports.URLabels.Current_space_Rating;
            if (reportUR.ersProgram.ErsOptions.Main.ApplyHouseholdOperatingConditions)
            {
                decimal hoc;
                hoc = (decimal)reportUR.HouseOutput.HOCRatingCurrent;
                hoc = System.Math.Round(hoc);
                // After rounding the value has no decimals, so 87.4 becomes "87".
                householdEstimatedUse = hoc.ToString();
            }
            // Row two holds the current rating on black and the current household estimate on
            // green.
            cell = new iTextSharp.text.pdf.PdfPCell(BuildStandardTable(current, rating.ToString(),
                                                        ResourcesLibrary.ERSReports.URLabels.s02_fr036_t001_estimateuse, householdEstimatedUse)) { Border = iTextSharp.text.Rectangle.NO_BORDER };
            table.AddCell(cell);
            // R.road map
            paragraph = new iTextSharp.text.Paragraph(paragraph_line_spacing);
            // The roadmap label is 24-point bold in HCcolor, centred vertically in a 3.365 in row
            // that fills most of the graphic's height between the two rating blocks.
            phrase = new iTextSharp.text.Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s02_fr033_t001_roadmap), itFont.GetFontColorBold(24f, HCcolor));
            paragraph.Add(phrase);
            cell = new iTextSharp.text.pdf.PdfPCell(paragraph)
            {
                FixedHeight = iTextSharp.text.Utilities.InchesToPoints(3.365f),
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER,
                VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE,
                Border = iTextSharp.text.Rectangle.NO_BORDER
            };
            table.AddCell(cell);
            // R.Afterupgrades Title
            paragraph = new iTextSharp.text.Paragraph(paragraph_line_spacing);
            phrase = new iTextSharp.text.Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s02_fr034_t001_afterupgrade), itFont.GetBlackBold(12f));
            paragraph.Add(phrase);
            cell = new iTextSharp.text.pdf.PdfPCell(paragraph)
            {
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER,
                VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP,
                FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.3f),
                Border = iTextSharp.text.Rectangle.NO_BORDER
            };
            table.AddCell(cell);
            // R.Potential Space Rating data column Row03
            rating = (decimal)reportUR.HouseOutput.RatingPotential;
            rating = System.Math.Round(rating);
            current = ResourcesLibrary.ERSReports.URLabels.Potential_space_Rating;
            // Cleared again here so the current household value cannot carry over when the option
            // is off.
            householdEstimatedUse = string.Empty;
            if (reportUR.ersProgram.ErsOptions.Main.ApplyHouseholdOperatingConditions)
            {
                decimal hoc;
                hoc = (decimal)reportUR.HouseOutput.HOCRatingPotential;
                hoc = System.Math.Round(hoc);
                householdEstimatedUse = hoc.ToString();
            }
            // This last row is fixed at 1.25 in (90 points).
            cell = new iTextSharp.text.pdf.PdfPCell(BuildStandardTable(current, rating.ToString(),
                                                        ResourcesLibrary.ERSReports.URLabels.s02_fr036_t001_estimateuse, householdEstimatedUse))
            { Border = iTextSharp.text.Rectangle.NO_BORDER, FixedHeight = iTextSharp.text.Utilities.InchesToPoints(1.25f), BorderWidth = 0 };
            table.AddCell(cell);
            return table;
        }

        //
        // Section 3 Recommended Upgrades and Results
        //
        private void CreateSec03RecommendedUpgradeResults()
        {
            // Starts at position 0 and is handed to each section in turn. After each section's
            // rows are added, the value returned by getActualPositionWriteRow replaces it.
            RowActualPosition RowPosition = new RowActualPosition(0);
            iTextSharp.text.pdf.PdfPTable table;
            iTextSharp.text.pdf.PdfPCell cell;
            table = new iTextSharp.text.pdf.PdfPTable(1);
            // One full-width column. Each section table goes into a borderless cell with no
            // padding.
            float[] wList = { ContentWidth };
            table.SetWidths(wList);
            table.SetTotalWidth(wList);

            // 1. Recommended Energy Upgrade 
            cell = new iTextSharp.text.pdf.PdfPCell(RecommendedEnergyUpgradesSection(RowPosition))
            {
                Padding = 0,
                Border = iTextSharp.text.Rectangle.NO_BORDER
            };
            table.AddCell(cell);
            // 2. Water Conservation
            if (reportUR.HouseOutput.WaterConservationUpgrade != null)
            {
                // This block runs only when a WaterConservationUpgrade exists, and
                // WaterConservationSection reads its Title and OptionList without a null check, so
                // the test here must stay in front of the call.
                cell = new iTextSharp.text.pdf.PdfPCell(WaterConservationSection(RowPosition))
                {
                    Padding = 0,
                    Border = iTextSharp.text.Rectangle.NO_BORDER
                };
                table.AddCell(cell);
                // Spacer after
                cell = SpacerCell(iTextSharp.text.Utilities.InchesToPoints(0.00f));
                cell.BorderWidthTop = 1.0f;
                cell.BorderColorTop = iTextSharp.text.BaseColor.BLACK;
                table.AddCell(cell);
                // count how many rows that we have so far
                RowPosition = getActualPositionWriteRow(table, RowPosition, 1);
            }
            // 3. Table Legend for Star and Superscript
            cell = new iTextSharp.text.pdf.PdfPCell(TableNotesSection(RowPosition))
            {
                Padding = 0,
                Border = iTextSharp.text.Rectangle.NO_BORDER
            };
            table.AddCell(cell);
            // Spacer after
            table.AddCell(SpacerCell(iTextSharp.text.Utilities.InchesToPoints(0.25f)));

            // The position is recalculated after the notes row and its 0.25 in spacer. When there
            // is no water section, this is the first recalculation in this method.
            RowPosition = getActualPositionWriteRow(table, RowPosition, 1);
            // 4. Warnings
            if (reportUR.HouseOutput.WarningList.Count > 0)
            {
                // The warnings are built only when WarningList has entries. An empty list skips
                // both this section and its 0.2 in spacer.
                cell = new iTextSharp.text.pdf.PdfPCell(WarningSection(RowPosition))
                {
                    Padding = 0,
                    Border = iTextSharp.text.Rectangle.NO_BORDER
                };
                table.AddCell(cell);
                // Spacer after
                table.AddCell(SpacerCell(iTextSharp.text.Utilities.InchesToPoints(0.2f)));

                RowPosition = getActualPositionWriteRow(table, RowPosition, 1);
            }
            // 5. Recommended Upgrade Details
            cell = new iTextSharp.text.pdf.PdfPCell(RecommendedDetailsSection())
            {
                Padding = 0,
                Border = iTextSharp.text.Rectangle.NO_BORDER
            };
            table.AddCell(cell);

            // A final recalculation takes in the details row.
            RowPosition = getActualPositionWriteRow(table, RowPosition, 1);
        }

        // 1. Recommended Energy Upgrade 
        private iTextSharp.text.pdf.PdfPTable RecommendedEnergyUpgradesSection(RowActualPosition RowPosition)
        {
            iTextSharp.text.Chunk ch1;
            iTextSharp.text.Phrase P;
            iTextSharp.text.pdf.PdfPCell c1;
            // Works on a copy seeded with the caller's ActualPosition, so the updates in between
            // stay local until they are written back at the end.
            RowActualPosition RowPositionTmp = new RowActualPosition(RowPosition.ActualPosition);
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(4);
            // Four columns: a 0.28 in bullet column, a flexible description column and two 1.5 in
            // value columns. With a ContentWidth of 540 points, the description column is 540 -
            // 20.16 - 216 = 303.84 points.
            float[] widthList = { iTextSharp.text.Utilities.InchesToPoints(0.28f), ContentWidth - iTextSharp.text.Utilities.InchesToPoints(0.28f) - (iTextSharp.text.Utilities.InchesToPoints(1.5f) * 2), iTextSharp.text.Utilities.InchesToPoints(1.5f), iTextSharp.text.Utilities.InchesToPoints(1.5f) };
            table.SetWidths(widthList);
            table.SetTotalWidth(widthList);

            // Recommended Energy Upgrades Title
            P = new iTextSharp.text.Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s03_fr002_t001_results.ToUpper()), itFont.GetFontColorBold(text_size_title, HCcolor));
            c1 = new iTextSharp.text.pdf.PdfPCell(P);
            c1.Colspan = 4;
            c1.Border = iTextSharp.text.Rectangle.NO_BORDER;
            c1.VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP;
            c1.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
            table.AddCell(c1);

            // getActualPositionWriteRow is called with a step of 1 after each finished row, and
            // its result replaces the local copy.
            RowPositionTmp = getActualPositionWriteRow(table, RowPositionTmp, 1);
            // Line
            c1 = new iTextSharp.text.pdf.PdfPCell();
            // An empty row 0.16 in high whose 0.5-point bottom border draws the line under the
            // title.
            c1.FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.16f);
            c1.Border = iTextSharp.text.Rectangle.NO_BORDER;
            c1.Colspan = 4;
            c1.BorderWidthBottom = 0.5f;
            table.AddCell(c1);

            RowPositionTmp = getActualPositionWriteRow(table, RowPositionTmp, 1);
            iTextSharp.text.Image image1 = Utility.SetImage(ResourcesLibrary.ERSReports.ERSImages.Image_GrayGradient, "");
            P = new iTextSharp.text.Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s03_fr004_t001_recommended.ToUpper()), itFont.GetBlackBold(text_blackBold_size_11));
            // The header row has three cells: the gray gradient label spanning the first two
            // columns, then the black rate-reduction header and the green savings header. Each is
            // 0.48 in high, and the negative top padding lifts the text by 2 points.
            c1 = new iTextSharp.text.pdf.PdfPCell(P)
            {
                PaddingTop = -2f,
                BorderWidth = 0,
                CellEvent = new BackgroundCellEvent() { CellImage = image1, the_height = iTextSharp.text.Utilities.InchesToPoints(0.48f) },
                PaddingLeft = paddingLeftSec3,
                Colspan = 2,
                FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.48f),
                VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT
            };
            table.AddCell(c1);
            // Reduct
            P = new iTextSharp.text.Phrase();
            // Each value header shows two upper-cased label lines, then the A superscript marker,
            // then the GJ unit on a third line.
            ch1 = new iTextSharp.text.Chunk(string.Format("{0}\n{1}", ResourcesLibrary.ERSReports.URLabels.s03_fr005_t001_ratereduct.ToUpper(),ResourcesLibrary.ERSReports.URLabels.s03_fr005_t002_reductions.ToUpper()), itFont.GetWhiteBold(text_whiteBold_size));
            P.Add(ch1);
            P.Add(SuperScript.A_UP);
            ch1 = new iTextSharp.text.Chunk(string.Format("\n{0}", ResourcesLibrary.ERSReports.URLabels.s03_fr006_t002_gj), itFont.GetWhiteBold(text_whiteBold_size));
            P.Add(ch1);
            c1 = new iTextSharp.text.pdf.PdfPCell(P)
            {
                BackgroundColor = iTextSharp.text.BaseColor.BLACK,
                PaddingTop = -2f,
                BorderWidth = 0,
                FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.48f),
                VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER
            };
            table.AddCell(c1);
            // saving
            image1 = Utility.SetImage(ResourcesLibrary.ERSReports.ERSImages.Image_GreenGradient, "");
            P = new iTextSharp.text.Phrase();
            ch1 = new iTextSharp.text.Chunk(string.Format("{0}\n{1}", ResourcesLibrary.ERSReports.URLabels.s03_fr006_t001_savings.ToUpper(), ResourcesLibrary.ERSReports.URLabels.s03_fr006_t002_savings.ToUpper()), itFont.GetWhiteBold(text_whiteBold_size));
            P.Add(ch1);
            P.Add(SuperScript.A_UP);
            ch1 = new iTextSharp.text.Chunk(string.Format("\n{0}", ResourcesLibrary.ERSReports.URLabels.s03_fr006_t002_gj), itFont.GetWhiteBold(text_whiteBold_size));
            P.Add(ch1);
            c1 = new iTextSharp.text.pdf.PdfPCell(P)
            {
                BorderWidth = 0,
                CellEvent = new BackgroundCellEvent() { CellImage = image1, the_height = iTextSharp.text.Utilities.InchesToPoints(0.48f) },
                PaddingTop = -2f,
                FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.48f),
                VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER
            };
            table.AddCell(c1);
            RowPositionTmp = getActualPositionWriteRow(table, RowPositionTmp, 1);
            // Total reductions
            P = new iTextSharp.text.Phrase();
            // In the totals row, the label spans the two left columns and has a 0.5-point bottom
            // rule in color_line_separator_40, the same rule as the two value cells after it.
            ch1 = new iTextSharp.text.Chunk(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s03_fr008_t001_totalreductions), itFont.GetBlackBold(text_blackBold_size_10));
            P.Add(ch1);
            c1 = new iTextSharp.text.pdf.PdfPCell(P)
            {
                BorderWidth = 0,
                PaddingLeft = paddingLeftSec3,
                Colspan = 2,
                FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.34f),
                VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT,
                BackgroundColor = iTextSharp.text.BaseColor.WHITE,
                BorderWidthBottom = 0.5f,
                BorderColorBottom = color_line_separator_40
            };
            table.AddCell(c1);
            // rate rate
            P = new iTextSharp.text.Phrase(new iTextSharp.text.Chunk(string.Format("{0:0.#}", reportUR.HouseOutput.SOCRatingReduction), itFont.GetBlackBold(text_blackBold_size_10)));
            c1 = AlignCenterCell(P, color_background_light_gray, color_background_light_gray);
            c1.BorderWidthBottom = 0.5f;
            c1.BorderColorBottom = color_line_separator_40;
            table.AddCell(c1);
            // saving
            P = new iTextSharp.text.Phrase("");
            if (reportUR.ersProgram.ErsOptions.Main.ApplyHouseholdOperatingConditions)
            {
                ch1 = new iTextSharp.text.Chunk(string.Format("{0:0.#}", reportUR.HouseOutput.HOCRatingReduction), itFont.GetBlackBold(text_blackBold_size_10));
                P.Add(ch1);
            }
            c1 = AlignCenterCell(P, color_background_light_green, color_background_light_green);
            c1.BorderWidthBottom = 0.5f;
            c1.BorderColorBottom = color_line_separator_40;
            table.AddCell(c1);
            RowPositionTmp = getActualPositionWriteRow(table, RowPositionTmp, 1);

            // 1.0 loop on repeating items
            foreach (BusinessObjects.ERS.UpgradeItem upgrade in reportUR.HouseOutput.HouseUpgradeList)
            {
                // Upgrades with a null or empty Title are skipped. Each other upgrade adds its
                // rows to this same table through SingleUpgradeBlock, which also gets the running
                // position copy.
                if (!string.IsNullOrEmpty(upgrade.Title))
                {
                    SingleUpgradeBlock(upgrade, table, RowPositionTmp);
                }
            }

            // We now have all the rows completed, so need to set the last completed row. 
            RowPosition.LastCompletedRowIndex++;
            // RowPosition is updated in two steps: one more completed row for this whole section
            // table, then the ActualPosition the local copy reached.
            RowPosition.ActualPosition = RowPositionTmp.ActualPosition;

            return table;
        }


        // 2. Water Conservation
        private iTextSharp.text.pdf.PdfPTable WaterConservationSection(RowActualPosition RowPosition)
        {
            iTextSharp.text.Chunk ch1;
            iTextSharp.text.pdf.PdfPCell c1;
            iTextSharp.text.Phrase P;
            RowActualPosition RowPositionTmp = new RowActualPosition(RowPosition.ActualPosition);
            // Two columns: the 0.28 in bullet column and the rest of ContentWidth for text.
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(2);
            float[] widthList = { iTextSharp.text.Utilities.InchesToPoints(0.28f), ContentWidth - iTextSharp.text.Utilities.InchesToPoints(0.28f) };
            table.SetWidths(widthList);
            table.SetTotalWidth(widthList);
            // Section Title
            iTextSharp.text.Image image1 = Utility.SetImage(ResourcesLibrary.ERSReports.ERSImages.Image_GrayGradient, "");
            P = new iTextSharp.text.Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s03_fr148_t001_waterconservation.ToUpper()), itFont.GetBlackBold(text_blackBold_size_11));
            c1 = new iTextSharp.text.pdf.PdfPCell(P)
            {
                BorderWidth = 0,
                CellEvent = new BackgroundCellEvent() { CellImage = image1, the_height = iTextSharp.text.Utilities.InchesToPoints(0.48f) },
                PaddingLeft = paddingLeftSec3,
                Colspan = 2,
                FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.48f),
                VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT
            };
            table.AddCell(c1);

            // Counts the title row before the upgrade rows are added.
            RowPositionTmp = getActualPositionWriteRow(table, RowPositionTmp, 1);

            BusinessObjects.ERS.UpgradeItem upgrade = reportUR.HouseOutput.WaterConservationUpgrade;

            P = new iTextSharp.text.Phrase();
            // ==== bullet ====.
            ch1 = new iTextSharp.text.Chunk(string.Format("{0}{1}", "1", "."), itFont.GetBlackBold(text_blackBold_size_10));
            P.Add(ch1);
            // Both cells of this row carry a 0.5-point top border in color_line_separator_25,
            // which draws a rule above the upgrade title.
            c1 = new iTextSharp.text.pdf.PdfPCell(P)
            {
                PaddingLeft = paddingLeftSec3,
                VerticalAlignment = iTextSharp.text.Element.ALIGN_CENTER,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT,
                FixedHeight = iTextSharp.text.Utilities.InchesToPoints(0.26f),
                Border = iTextSharp.text.Rectangle.NO_BORDER,
                BorderWidthBottom = 0,
                BorderColorTop = color_line_separator_25,
                BorderWidthTop = 0.5f
            };
            table.AddCell(c1);
            // ==== Upgrade (just one item) ====.
            P = new iTextSharp.text.Phrase();
            ch1 = new iTextSharp.text.Chunk(string.Format("{0}", upgrade.Title), itFont.GetBlackBold(text_blackBold_size_10));
            P.Add(ch1);
            c1 = new iTextSharp.text.pdf.PdfPCell(P)
            {
                PaddingLeft = 3f,
                VerticalAlignment = iTextSharp.text.Element.ALIGN_CENTER,
                HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT,
                Border = iTextSharp.text.Rectangle.NO_BORDER,
                BorderWidthBottom = 0,
                BorderColorTop = color_line_separator_25,
                BorderWidthTop = 0.5f
            };
            table.AddCell(c1);
            // count how many rows that we have so far
            RowPositionTmp = getActualPositionWriteRow(table, RowPositionTmp, 1);

            // there should only be one item in the option list, but the table supports multiples, just in case
            foreach (BusinessObjects.ERS.UpgradeOption option in upgrade.OptionList)
            {
                // Each string in each option's UpgradeText becomes one row made of a white bullet
                // cell and a text cell. An option with no text adds no rows.
                foreach (string s in option.UpgradeText)
                {
                    // this is weird, but the formating for this one field
                    // should not include the "-" dash
                    table.AddCell(BuildBulletCell(iTextSharp.text.BaseColor.WHITE));

                    // the extra part after the bullet
                    ch1 = new iTextSharp.text.Chunk(s, itFont.GetBlack(text_blackBold_size_10));
                    P = new iTextSharp.text.Phrase(ch1);
                    // Padding 0 is applied first, and the later initialisers then override single
                    // sides: 3 points left, 5 bottom and -1 top.
                    c1 = new iTextSharp.text.pdf.PdfPCell()
                    {
                        Padding = 0,
                        PaddingLeft = 3f,
                        PaddingBottom = 5f,
                        PaddingTop = -1f,
                        Colspan = 1,
                        Phrase = P,
                        VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP,
                        HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT,
                        Border = iTextSharp.text.Rectangle.NO_BORDER
                    };
                    table.AddCell(c1);
                    // count how many rows that we have so far
                    RowPositionTmp = getActualPositionWriteRow(table, RowPositionTmp, 1);
                }
            }

            // We now have all the rows completed, so need to set the last completed row. 
            RowPosition.LastCompletedRowIndex++;
            // As in the energy section, the caller's position gets one more completed row and the
            // ActualPosition reached by the local copy.
            RowPosition.ActualPosition = RowPositionTmp.ActualPosition;

            return table;
        }
    }
}
