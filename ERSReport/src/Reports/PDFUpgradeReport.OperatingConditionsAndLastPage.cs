/*
 * Lays out two report sections as iText PDF content: the operating-conditions section and the
 * closing pages. CreateSec06OperatingConditions queues a title, three text blocks and a
 * side-by-side pair of condition panels into the shared operatingConditionsColumn, then flows the
 * column onto the page before adding a utility-bills box lower down. Each panel comes from
 * SingleOperatingConditionsTable, which shows either DataTable or NumberOfOccupants0Text in its
 * bottom cell. CreateSec07FinalPages writes the house-as-a-system box straight to cb, then three
 * further blocks across two page breaks, and finishes with a green banner. All sizes go through
 * Utilities.InchesToPoints (72 points per inch), so 0.212in becomes about 15.3pt.
 */
using ResourcesLibrary.ERSReports;
using System;
using iTextSharp.text;
using iTextSharp.text.pdf;
using BusinessObjects.ERS;
using static ResourcesLibrary.ERSReports.ERSImages;

namespace ERSReport.Reports
{
    public partial class PDFUpgradeReport
    {
        /// <summary>
        /// Builds a five-column legend row: a left caption, a small rounded swatch filled with
        /// borderFillColor, headerText, a second swatch with a white border and fillColor inside,
        /// and the after-upgrades label. The widths 1.521, 0.312, 1.454, 0.212 and 3.73 inches add
        /// up to 7.229in, and LockedWidth keeps that total fixed.
        /// </summary>
        private PdfPTable HeaderChart(string borderFillColor,string fillColor, string firstText, string headerText )
        {
            PdfPCell cell;
            
            var headerTable = new PdfPTable(5);
            // SetWidths sets relative widths and SetTotalWidth sets the absolute width; with
            // LockedWidth both are needed for the table to keep exactly these widths.
            float[] headerTableWidths = { Utilities.InchesToPoints(1.521f), Utilities.InchesToPoints(.312f), Utilities.InchesToPoints(1.454f), Utilities.InchesToPoints(.212f) , Utilities.InchesToPoints(3.73f) };
            headerTable.SetWidths(headerTableWidths);
            headerTable.SetTotalWidth(headerTableWidths);
            headerTable.LockedWidth = true;
            cell = new PdfPCell(new Phrase($"{firstText}", this.itFont.GetGrayBold(this.text_size_small)));
            cell.Padding = 0f;
            cell.PaddingTop = 0f;
            // The 0.8in left padding pushes the caption right inside its 1.521in column, and
            // bottom alignment keeps it level with the swatches.
            cell.PaddingLeft = Utilities.InchesToPoints(.8f);
            cell.Colspan = 1;
            cell.Border = 0;
            cell.VerticalAlignment = Element.ALIGN_BOTTOM;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            headerTable.AddCell(cell);

            #region HEADER2
            string  whiteColor = "#FFF";
            // The swatch is an empty fixed-height cell whose RoundRectangleLabel cell event draws
            // the rounded shape. Border and fill both use borderFillColor, so the swatch is a
            // solid block.
            RoundRectangleLabel rr = new RoundRectangleLabel();
            rr.borderColor = borderFillColor;
            rr.fillColor = borderFillColor;
            var table = new PdfPTable(1);
            table.SetWidths(new float[] { Utilities.InchesToPoints(.212f) });
            table.SetTotalWidth(new float[] { Utilities.InchesToPoints(.212f) });
            cell = new PdfPCell() { CellEvent = rr, Padding = 0f };
            cell.FixedHeight = Utilities.InchesToPoints(0.212f);
            cell.Border = 0;
            table.AddCell(cell);
            // Wrapping the one-cell swatch table in an outer cell lets it sit bottom-left in its
            // column instead of stretching across it.
            cell = new PdfPCell(table);
            cell.Padding = 0f;
            cell.Border = 0;
            cell.PaddingLeft = Utilities.InchesToPoints(.1f);
            cell.VerticalAlignment = Element.ALIGN_BOTTOM;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            headerTable.AddCell(cell);


            cell = new PdfPCell(new Phrase($"{headerText}", this.itFont.GetGrayBold(this.text_size_small)));
            cell.Padding = 0f;
            cell.Border = 0;
            cell.PaddingRight = Utilities.InchesToPoints(.4f);
            cell.PaddingLeft = Utilities.InchesToPoints(.05f);
            // A negative top padding lifts the text about 2pt so it lines up with the swatch
            // beside it.
            cell.PaddingTop = -2f;
            headerTable.AddCell(cell);


            rr = new RoundRectangleLabel();
            // This swatch differs from the first: it has a white outline around fillColor.
            rr.borderColor = whiteColor;
            rr.fillColor = fillColor;
            table = new PdfPTable(1);
            table.SetWidths(new float[] { Utilities.InchesToPoints(.212f) });
            table.SetTotalWidth(new float[] { Utilities.InchesToPoints(.212f) });
            cell = new PdfPCell() { CellEvent = rr, Padding = 0f };
            cell.FixedHeight = Utilities.InchesToPoints(0.212f);
            cell.Border = 0;

            table.AddCell(cell);

            cell = new PdfPCell(table);
            cell.Padding = 0f;
            cell.Border = 0;
            cell.VerticalAlignment = Element.ALIGN_BOTTOM;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            headerTable.AddCell(cell);

            cell = new PdfPCell();
            cell.Phrase = new Phrase($"{ResourcesLibrary.ERSReports.URLabels.s05_fr006_t001_afterupgrades}", this.itFont.GetGrayBold(this.text_size_small));
            cell.Padding = 0f;
            cell.Border = 0;
            cell.PaddingTop = -2f;
            cell.PaddingLeft = Utilities.InchesToPoints(.05f);
            // The 2.2in right padding keeps the label in the left part of the 3.73in last column.
            cell.PaddingRight = Utilities.InchesToPoints(2.2f);
            headerTable.AddCell(cell);

            #endregion


            return headerTable;
        }
        /// <summary>
        /// Content is queued in the column first and drawn only when Go runs, so the order of the
        /// calls before the loop is the order things appear on the page.
        /// </summary>
        private void CreateSec06OperatingConditions()
        {
            CreateDocumentTitle();
            CreatesTextBlock($"{URLabels.s06_fr004_t001_operationalinfo}");
            CreatesTextBlock($"{URLabels.s06_fr004_t002_estimateduse}");
            CreatesTextBlock($"{URLabels.s06_fr004_t003_tablesbelow}");
            OperatingConditionsTable();
            var status = ColumnText.START_COLUMN;
            operatingConditionsColumn.ExtraParagraphSpace = 1f;
            // The first column box spans ContentWidth from xLeft and runs from 0.7in below yTop
            // down to the page bottom.
            operatingConditionsColumn.SetSimpleColumn(xLeft,
                Utilities.InchesToPoints(0f),
                xLeft + ContentWidth,
                yTop - Utilities.InchesToPoints(.7f));
            // Fill and stroke on the column's canvas are set to green (153,204,0) before drawing,
            // so any shapes drawn during Go use that colour.
            operatingConditionsColumn.Canvas.SetColorFill(new BaseColor(153, 204, 0));
            operatingConditionsColumn.Canvas.SetColorStroke(new BaseColor(153, 204, 0));
            // Go returns a status flag, and HasMoreText stays true while queued content has not
            // all fit, so the loop keeps calling Go until the column reports it is done.
            while (ColumnText.HasMoreText(status))
            {
                try
                {
                   status = operatingConditionsColumn.Go();                  
                }
                catch (Exception Ex)
                {
                    Ex.ToString();
                }
            }           

            // The column is then moved to a fixed box from 0.69in to 7.81in across, with its top
            // 8.5in below yTop. This places the bills box under the content already drawn.
            operatingConditionsColumn.SetSimpleColumn(Utilities.InchesToPoints(0.69f),
            Utilities.InchesToPoints(0f),
            Utilities.InchesToPoints(7.81f),
                yTop - Utilities.InchesToPoints(8.5f));


            Paragraph paragraph = new Paragraph();
            paragraph.FirstLineIndent = 0f;
            // InsertItalic fills the paragraph from two labels at size 10. Its return value
            // replaces the local paragraph, so the indent set just above holds only if
            // InsertItalic passes that same object through.
            paragraph = pdfUtility.InsertItalic(URLabels.s06_fr043_t001_billsinfo, URLabels.s01_fr043_t001_note3_2, paragraph, 10f);
            operatingConditionsColumn.AddElement(InformationTable(URLabels.s06_fr042_t001_utilitybills, paragraph, Image_information, 2f, 2f, ContentWidth));
            // Only one Go call is made here, so only what fits in the lower box is drawn.
            status = operatingConditionsColumn.Go();
        }

        private void CreateDocumentTitle()
        {
            // The title is upper-cased at run time and uses 14pt green bold type, with 0.18in of
            // space before the next block.
            var headerText = new Paragraph($"{URLabels.s02_fr042_t001_opcon.ToUpper()}", itFont.GetFontColorBold(14f, this.itFont.GetGreen()));
            headerText.SpacingAfter = Utilities.InchesToPoints(0.18f);
            operatingConditionsColumn.AddElement(headerText);
        }
        private void CreatesTextBlock(string text)
        {
            // Each block is 10pt black text on a fixed 12pt leading, with 0.1in after it. The text
            // is passed to the column as is, with no wrapping or escaping.
            var p = new Paragraph($"{text}", this.itFont.GetBlack(10));
            p.SpacingAfter = Utilities.InchesToPoints(.1f);
            p.Leading = 12;
            operatingConditionsColumn.AddElement(p);
        }

        /// <summary>
        /// Builds a three-column row of two 3.2in panels with an empty 0.4in gutter column between
        /// them. The cells must be added left, gutter, right to fill that single row.
        /// </summary>
        private void OperatingConditionsTable()
        {
            PdfPCell cell;
            var table = new PdfPTable(3);
            float[] widths = new float[] { Utilities.InchesToPoints(3.2f), Utilities.InchesToPoints(.4f), Utilities.InchesToPoints(3.2f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;
            table.SpacingAfter = Utilities.InchesToPoints(.33f);
            table.SpacingBefore = Utilities.InchesToPoints(.08f);
             OperatingConditions  reportFurnace = new OperatingConditions(reportUR.HouseOutput);
                // DataTable prints ThermostatCooling as stored, so the left panel's value is first
                // rounded to a whole number and given the °C unit here. For example, a string
                // parsed as 24.6 becomes "25°C".
                reportFurnace.OperatingCondData.ThermostatCooling = $"{BusinessObjects.ERS.ERSHouseBO.StringToFloat(reportFurnace.OperatingCondData.ThermostatCooling) :0}" + $"{"°"}C";
                cell =new PdfPCell(SingleOperatingConditionsTable(reportFurnace));
                cell.Border = 0;
                table.AddCell(cell);
                cell = new PdfPCell();
                cell.Border = 0;
                // This empty cell fills the 0.4in gutter column; leaving it out would push the
                // right panel into the gutter.
                table.AddCell(cell);
                 OperatingConditions operatingConditions = new OperatingConditions(reportUR.HouseOutput);
                 // The right panel is built from the same HouseOutput but then goes through
                 // PopulateHouseOpCond. Its ThermostatCooling is not reformatted here, so it shows
                 // whatever that call leaves in the string.
                 operatingConditions.PopulateHouseOpCond(reportUR.HouseOutput);
                cell = new PdfPCell(SingleOperatingConditionsTable(operatingConditions));
                cell.Border = 0;
                table.AddCell(cell);
            operatingConditionsColumn.AddElement(table);
        }
        /// <summary>
        /// Stacks one panel as five rows in a single column: an italic-bold title, a 20pt title
        /// bar, a 6pt strip with the title image, a 2.264in cell with the bullets and house image,
        /// and a 2.15in data cell. The fixed heights keep the two panels side by side at the same
        /// height.
        /// </summary>
        private PdfPTable SingleOperatingConditionsTable(OperatingConditions OpratingConditionsData)
        {

            var headerTable = new PdfPTable(1);            
            headerTable.HorizontalAlignment = Element.ALIGN_CENTER;
            PdfPCell cell;
            // The first row has no background colour, unlike the rows below it.
            cell = new PdfPCell(new Phrase(20f, OpratingConditionsData.TitleItalicBold, itFont.GetWhiteBoldItalic(12)));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_BOTTOM;
            cell.Border = 0;
            headerTable.AddCell(cell);// Furnace                     
            cell = new PdfPCell(new Phrase(20f, OpratingConditionsData.Title, itFont.GetWhite(10)));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_TOP;
            cell.Border = 0;
            cell.FixedHeight = 20f;
            cell.BackgroundColor = OpratingConditionsData.CellBackgroundColor;
            // Top padding is zero so the title text sits higher in the fixed 20pt bar.
            cell.PaddingTop = 0; // move text up
            headerTable.AddCell(cell);// Title Bar        
            cell = new PdfPCell();
            cell.FixedHeight = 6f;
            cell.Border = 0;
            cell.BackgroundColor = OpratingConditionsData.CellBackgroundColor;
            iTextSharp.text.Image TitleCellEventimage = Utility.SetImage(OpratingConditionsData.TitleImagePath, "");
            // The 6pt strip holds no text; TitleCellEvent draws CellImage when the cell is
            // rendered.
            cell.CellEvent = new TitleCellEvent() { CellImage = TitleCellEventimage };
            headerTable.AddCell(cell);
            iTextSharp.text.Image HouseCellEventimage = Utility.SetImage(OpratingConditionsData.ImagePath, "");//join image
            cell = new PdfPCell();
            Phrase phrase = new Phrase(20f, OpratingConditionsData.Bullets, OpratingConditionsData.BulletsFont);
            cell.FixedHeight = Utilities.InchesToPoints(2.264f);
            cell.Phrase = phrase;
            // SetLeading(4, 1) gives 4pt fixed plus 1 times the font size between the bullet
            // lines. For example, a 10pt bullet font gives 14pt line spacing.
            cell.SetLeading(4, 1);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_TOP;
            cell.BackgroundColor = OpratingConditionsData.CellBackgroundColor;
            cell.Border = 0;
            cell.PaddingBottom = 8;
            // HouseCellEvent draws the house image over this cell at render time, on top of the
            // bullet text and the background colour.
            cell.CellEvent = new HouseCellEvent() { CellImage = HouseCellEventimage };
            headerTable.AddCell(cell);// House Drawing
            cell = new PdfPCell();

            // When DisplayTableFlag is false, a notice replaces the figures. Both choices are
            // built to the same 2.97in width, so the panel keeps the same shape either way.
            if (OpratingConditionsData.DisplayTableFlag)
            {
                cell.AddElement(DataTable(OpratingConditionsData));
            }
            else
            {
                cell.AddElement(NumberOfOccupants0Text());
            }
            cell.BackgroundColor = OpratingConditionsData.CellBackgroundColor;
            cell.Border = 0;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.PaddingBottom = 4;
            cell.PaddingTop = 4;
            cell.FixedHeight = Utilities.InchesToPoints(2.15f);
            headerTable.AddCell(cell);// Data Table
            return headerTable;
        }
        /// <summary>
        /// Builds a two-column label/value table: 1.9in labels and 1.07in values. The cells fill
        /// the table row by row, so each label must be followed at once by its value; 18 cells give
        /// 9 rows.
        /// </summary>
        private PdfPTable DataTable(OperatingConditions OpratingConditionsData)
        {
            float[] widths = new float[] { Utilities.InchesToPoints(1.9f), Utilities.InchesToPoints(1.07f) };
            var table = new PdfPTable(2);
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;
            char c;
            // (char)176 is the degree sign, used to build each °C value.
            c = (char)176;// degree sign
            table.SpacingAfter = Utilities.InchesToPoints(.33f);
            table.SpacingBefore = Utilities.InchesToPoints(.08f);
            table.AddCell(CreateCell(new Phrase(URLabels.s06_fr013_t001_occupants1, itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase(OpratingConditionsData.OperatingCondData.NumberOfOccupants.ToString(), itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase(URLabels.s06_fr014_t001_app1, itFont.GetBlack(text_size_data))));
            // The format 0.# keeps at most one decimal, so 12.34 prints as "12.3" and 12.0 prints
            // as "12".
            table.AddCell(CreateCell(new Phrase($"{OpratingConditionsData.OperatingCondData.ApplianceLoad:0.#} {URLabels.kWh_per_day }", itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase($"{URLabels.s06_fr015_t001_light1}", itFont.GetBlack(text_size_data))));
            // Unlike ApplianceLoad, the lighting and other electrical loads are printed with their
            // default formatting and no rounding.
            table.AddCell(CreateCell(new Phrase($"{OpratingConditionsData.OperatingCondData.LightingLoad} {URLabels.kWh_per_day}", itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase(URLabels.s06_fr016_t001_other1, itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase($"{OpratingConditionsData.OperatingCondData.OtherElectricalLoad} {URLabels.kWh_per_day}", itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase(URLabels.s06_fr017_t001_daytimeheat1, itFont.GetBlack(text_size_data))));
            // The heating setpoints are parsed from strings with StringToFloat and rounded to
            // whole degrees, so "20.7" prints as "21°C".
            table.AddCell(CreateCell(new Phrase($"{BusinessObjects.ERS.ERSHouseBO.StringToFloat(OpratingConditionsData.OperatingCondData.ThermostatHeatingDaytime):0}" + $"{c}" + "C", itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase(URLabels.s06_fr018_t001_nightheat1, itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase($"{BusinessObjects.ERS.ERSHouseBO.StringToFloat(OpratingConditionsData.OperatingCondData.ThermostatHeatingNighttime) :0}" + $"{c}" + "C", itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase(URLabels.s06_fr019_t001_cooling1, itFont.GetBlack(text_size_data))));
            // The cooling value is printed with no unit, because any unit must already be in the
            // string (see OperatingConditionsTable).
            table.AddCell(CreateCell(new Phrase($"{OpratingConditionsData.OperatingCondData.ThermostatCooling}", itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase(URLabels.s06_fr020_t001_coolmonths1, itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase($"{OpratingConditionsData.OperatingCondData.CoolingSeasonMonths}", itFont.GetBlack(text_size_data))));
            table.AddCell(CreateCell(new Phrase(URLabels.s06_fr021_t001_hotwater1, itFont.GetBlack(text_size_data))));
            // The hot-water row joins the load, a per-day label, the temperature and °C into one
            // cell. The load and temperature are printed unformatted.
            table.AddCell(CreateCell(new Phrase($"{OpratingConditionsData.OperatingCondData.HotWaterLoad} { URLabels.L_per_day_at} {OpratingConditionsData.OperatingCondData.HotWaterTemperature}" + $"{c}" + "C", itFont.GetBlack(text_size_data))));
            return table;
        }
        private PdfPCell CreateCell(Phrase text)
        {
            PdfPCell cell = new PdfPCell(text);
            cell.BackgroundColor = BaseColor.WHITE;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            // In iText, border value 1 is the top border only, so each row is set off by a thin
            // line above it. The colour is light grey with alpha 80, so the line is partly
            // transparent.
            cell.Border = 1;
            cell.BorderColor = new BaseColor(200, 200, 200, 80);
            return cell;
        }
        /// <summary>
        /// Stands in for DataTable when there is no data to show. Its single column is 1.9in +
        /// 1.07in = 2.97in wide, so it takes up the same space as DataTable.
        /// </summary>
        private PdfPTable NumberOfOccupants0Text()
        {
            float[] widths = new float[] { Utilities.InchesToPoints(1.9f) + Utilities.InchesToPoints(1.07f) };
            var table = new PdfPTable(1);
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;
            table.SpacingAfter = Utilities.InchesToPoints(.33f);
            table.SpacingBefore = Utilities.InchesToPoints(.08f);
            var cell = new PdfPCell(new Paragraph(URLabels.s06_fr039_t001_infonotavailable, itFont.GetBlackBold(9)));
            cell.BackgroundColor = BaseColor.WHITE;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = 0;
            cell.SetLeading(3, 1);
            table.AddCell(cell);// Title Bar
            cell = new PdfPCell(new Paragraph(URLabels.Number_of_Occupants_0_Text, itFont.GetBlack(9)));
            cell.BackgroundColor = BaseColor.WHITE;
            // The explanation is indented 0.25in and held to a fixed 1.37in height, so longer text
            // is cut off rather than growing the panel.
            cell.Indent = Utilities.InchesToPoints(0.25f);
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.FixedHeight = Utilities.InchesToPoints(1.37f);
            cell.Border = 0;
            cell.SetLeading(4, 1);
            table.AddCell(cell);// the data table
            return table;
        }
        /// <summary>
        /// HouseAsSystemConcept returns the y just below the box it draws, and UpgradeConsideration
        /// starts there, so both share the first page. The next two blocks each begin at yTop on a
        /// fresh page.
        /// </summary>
        private void CreateSec07FinalPages()
        {
            float yTopTmp = HouseAsSystemConcept(yTop);
            UpgradeConsideration(yTopTmp);
            docPdf.NewPage();
            FederalGovernementAction(yTop);
            docPdf.NewPage();
            EnergySavingTips(yTop);
            // The banner is drawn after EnergySavingTips with no page break, so it lands on the
            // same page at 1.05in from the bottom, 3.46in wide and 0.4in tall.
            MyEnerguideNRCANGCCA_lastpage(xLeft + Utilities.InchesToPoints(2.85f), Utilities.InchesToPoints(1.05f), Utilities.InchesToPoints(3.46f), Utilities.InchesToPoints(.4f), itFont.ArialNarrowBlack18Bold);
        }
        /// <summary>
        /// The xLeft parameter hides the field of the same name inside this method.
        /// </summary>
        private void MyEnerguideNRCANGCCA_lastpage(float xLeft, float yLeftTop, float width, float height, Font the_font)
        {
            pdfUtility.DrawSquare(xLeft, yLeftTop, width, height, new BaseColor(153, 204, 0));
            // The text baseline is yLeftTop minus height, at the bottom edge of the square. The
            // fifth argument, (height - 9) / 2, is 9.9 for the 28.8pt banner height.
            pdfUtility.WriteTextOneLine(URLabels.myenerguide_pelleria_gc_ca.ToLower(), xLeft, yLeftTop - height, width, (height - 9) / 2, the_font, Element.ALIGN_CENTER);
        }
        /// <summary>
        /// Draws an outlined two-cell box at 0.83in below yTopRUR and returns the y below it, as
        /// WriteSelectedRows reports after writing all rows (0 to -1).
        /// </summary>
        private float HouseAsSystemConcept(float yTopRUR)
        {
            var outlineColor = new BaseColor(153, 204, 0);//tile outlines
            float outlineLineWidth = 2.0f;
            float leading = 11f, fontSize = 9.5f;
            var table = new PdfPTable(2);
            float yLeftTmp = yTopRUR - Utilities.InchesToPoints(.83f);
            float[] widths = new float[] { ContentWidth - Utilities.InchesToPoints(2.52f), Utilities.InchesToPoints(2.52f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;
            // The image goes straight onto cb at a fixed position instead of into a cell. At 2.3in
            // square it spans 0.97in to 3.27in below yTopRUR. That falls inside the empty right
            // cell, which runs from 0.83in to at least 3.40in below it.
            Image imWin = Utility.SetImage(ERSImages.RUR_HouseAsSystem, "");
            imWin.ScaleAbsolute(Utilities.InchesToPoints(2.3f), Utilities.InchesToPoints(2.3f));
            imWin.SetAbsolutePosition(xLeft + Utilities.InchesToPoints(4.8f), yTopRUR - Utilities.InchesToPoints(3.27f));
            cb.AddImage(imWin);
            Phrase ph = new Phrase($"{URLabels.s07_fr004_t002_houseoperatesassystem} ", this.itFont.GetBlack(fontSize));
            var paragraph = new Paragraph(leading);
            paragraph.Add(ph);
            paragraph.FirstLineIndent = 0f;
            paragraph.Alignment = Element.ALIGN_LEFT;
            paragraph.SpacingAfter = 10;
            // The two leading newlines make a blank line between the intro text and the
            // more-information sentence, whose italic title and text chunks are then added to the
            // same phrase.
            ph = new Phrase($"\n\n{URLabels.s07_fr004_t003_moreinfo}", this.itFont.GetBlack(fontSize));
            var chunk = new Chunk($" {URLabels.s07_fr012_t001_keepheatin}", this.itFont.GetBlackItalic(fontSize));
            ph.Add(chunk);
            chunk = new Chunk($" {URLabels.s07_fr004_t005_available} ", this.itFont.GetBlack(fontSize));
            ph.Add(chunk);
            paragraph.Add(ph);
            paragraph.Add(pdfUtility.CreateLink(URLabels.s07_fr004_t006_url, fontSize));
            paragraph.Add(new Paragraph("."));
            // The left cell holds the information table at the left column's width. Its right
            // border is zero and the right cell's left border is zero, so the two cells read as
            // one green outlined box with no divider.
            var cell = new PdfPCell(InformationTable(URLabels.s07_fr004_t001_housesystem, paragraph, Image_information, 0.0f, 2, ContentWidth - Utilities.InchesToPoints(2.52f)));            
            cell.BorderColor = outlineColor;
            cell.BorderWidthTop = outlineLineWidth;
            cell.BorderWidthRight = 0;
            cell.BorderWidthBottom = outlineLineWidth; ;
            cell.BorderWidthLeft = outlineLineWidth;       
            table.AddCell(cell);
            cell = new PdfPCell();
            cell.BorderColor = outlineColor;
            cell.BorderWidthTop = outlineLineWidth;
            cell.BorderWidthRight = outlineLineWidth;
            cell.BorderWidthBottom = outlineLineWidth;
            cell.BorderWidthLeft = 0;
            // The empty right cell's 2.57in minimum height keeps the box tall enough for the image
            // above, even when the text is short.
            cell.MinimumHeight = Utilities.InchesToPoints(2.57f);
            table.AddCell(cell);
            return table.WriteSelectedRows(0, -1, xLeft, yLeftTmp, cb);
        }
    }
}
