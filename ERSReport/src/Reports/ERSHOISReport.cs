/*
 * Builds an encrypted, multi-page PDF information sheet for one house in a memory stream. A house
 * file is first turned into a report business object. If that step reports field errors, no PDF is
 * written. Otherwise CreateHOIS runs a fixed sequence: TablesCalculation packs every building
 * component and mechanical section into 3.5-inch column tables sized against a 610-point budget,
 * and then the first page, one detail page per pair of column tables, the glossary page, and a
 * last page are written. The last page carries the imported label PDF plus closing text. The page
 * builders share the report object, the column-table list and the writer's direct content as
 * fields, and the thread culture is set before drawing so every localized text comes out in the
 * selected language.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Web;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using ERSReport.Reports;
using BusinessObjects.ERS;
using static BusinessObjects.ERS.ERSHouseInput;
using EnergySourcePerformance = BusinessObjects.ERS.ERSHouseInput.EnergySourcePerformance;
using Labels = ResourcesLibrary.Labels;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ResourcesLibrary;
using ResourcesLibrary.ERSReports;


#endregion

namespace ERSReport.Reports
{
    /// <summary>
    /// Holds the state of one report build. The page-building methods read fields that only
    /// CreateHOIS assigns (reportHOIS, cb, pdfUtility, pageWidth, tablesCollection), so they can
    /// only run inside that call.
    /// </summary>
    public class ERSHOISReport
    {
        #region Declarations
        /// <summary>
        /// Column tables produced by TablesCalculation, each 3.5 inches wide and filled up to the
        /// 610-point height budget. CreateHOIS prints them two per page, left then right, so their
        /// count sets how many detail pages the sheet has.
        /// </summary>
        private List<PdfPTable> tablesCollection;
        /// <summary>
        /// Report business object created and populated in CreateHOIS. Every section and page
        /// builder reads its HouseOutput or AllResults, so it must be populated before any of them
        /// runs.
        /// </summary>
        private ERSHouseBO reportHOIS = null;
        /// <summary>
        /// Line width in points used for cell borders and for the sum line above the rating. Using
        /// one shared value keeps every table rule the same weight.
        /// </summary>
        private float borderTable = 1.0f;
        /// <summary>
        /// Left x position of page content: 0.63 inch, which is 45.36 points. CreateHOIS passes it
        /// as the left edge for the first page, the detail pages, the glossary and the page event
        /// handler.
        /// </summary>
        private float xTop = Utilities.InchesToPoints(0.63f);
        /// <summary>
        /// Horizontal margin used only to derive contentWidth. On a 612-point Letter page this
        /// gives 612 − 2 × 45.36 = 521.28 points.
        /// </summary>
        private float xMargin = Utilities.InchesToPoints(0.63f);
        /// <summary>
        /// Pages beyond the base four, worked out from the number of column tables. It is only used
        /// to give the footer handler its total page count, and CreateHOIS resets it to zero right
        /// afterwards.
        /// </summary>
        private int extraPage = 0;
        /// <summary>
        /// Reference top line for positioning: page height plus 15 points, which is 792 + 15 = 807
        /// on Letter. Vertical offsets on the first three pages and in the page event handler are
        /// measured down from it.
        /// </summary>
        private float yTopHOIS;
        /// <summary>
        /// Gray background for the nested insulation-value header in TableHeaderType2. That header
        /// is a separate inner table, so it needs its own background to match the surrounding
        /// header cells.
        /// </summary>
        private readonly string colorHtml = "#d9d9d9";

        /// <summary>
        /// Text helper bound to the writer's direct content inside CreateHOIS. It writes
        /// single-line titles and link blocks on the detail, glossary and last pages.
        /// </summary>
        private iTextUtility pdfUtility;
        /// <summary>
        /// Supplies every font and color used in cells and headings. It is created in the
        /// constructor, so it is ready before any table is built.
        /// </summary>
        private FontsFactory itFont;
        /// <summary>
        /// Writer's direct content, assigned once the document is open. The vertical divider, the
        /// glossary background, the detail-page tables and the glossary columns all draw on it.
        /// </summary>
        private PdfContentByte cb;

        /// <summary>
        /// Width of the Letter page in points, set after the document is opened. The right detail
        /// column on each detail page starts at half of this width.
        /// </summary>
        private float pageWidth;
        /// <summary>
        /// Page width minus both margins. It is passed as the content width of the first-page
        /// header.
        /// </summary>
        private float contentWidth;

        /// <summary>
        /// Resource lookup used wherever the wording depends on building type. A base key is joined
        /// with HouseInfo.BuildingTypeSuffix and read in the current UI culture, so every such key
        /// must exist for every suffix the report object can produce.
        /// </summary>
        private ResourceManager HOISLabelsRes = new ResourceManager("ResourcesLibrary.ERSReports.HOISLabels",
                                                                    typeof (ERSLabels).Assembly);
        #endregion

        #region Properties
        /// <summary>
        /// Receives the report object's field errors when population fails. It is only appended to,
        /// so repeated CreateHOIS calls on one instance accumulate errors.
        /// </summary>
        public List<ERSFieldError> HOISFieldErrorList { get; set; }
        /// <summary>
        /// Copied into the house info before any page is drawn, so it must be assigned before
        /// CreateHOIS is called.
        /// </summary>
        public System.Drawing.Image HousePictureOnFirstPage { get; set; }
        /// <summary>
        /// Set by CreateHOIS to "HOIS-" followed by the house file number; for example, file number
        /// 1234 gives "HOIS-1234".
        /// </summary>
        public string PdfFileName { get; set; }
        /// <summary>
        /// Culture name handed to the report object. It becomes the thread culture while pages are
        /// drawn and is also passed to the label builder, so it must be set to a valid culture name
        /// before CreateHOIS.
        /// </summary>
        public string SelectedCulture { get; set; }
        public string FileName { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Prepares only the fonts factory and the error list. Everything tied to a particular
        /// document is created inside CreateHOIS.
        /// </summary>
        public ERSHOISReport()
        {
            itFont = new FontsFactory();
            HOISFieldErrorList = new List<ERSFieldError>();
        }
        #endregion

        #region Public functions

        /// <summary>
        /// Fills mmemoryStream with the complete sheet for houseFile. If population reports field
        /// errors, they are copied into HOISFieldErrorList and nothing is written, so callers must
        /// check that list. Otherwise pages are written in this order: first page, detail pages in
        /// pairs, glossary, then the label together with the closing text. Any exception while
        /// writing adds error S10006 to the report object's own list and is replaced by a new
        /// exception with a localized message; the caught exception is not attached to it.
        /// </summary>
        public void CreateHOIS(MemoryStream mmemoryStream, HouseFile houseFile)
        {
            reportHOIS = new ERSHouseBO();
            reportHOIS.SelectedCulture = SelectedCulture;
            reportHOIS.CultureLanguage = SelectedCulture;

            // Population for the combined label-and-sheet type fills HouseOutput, AllResults and
            // FieldErrorList. Every step below reads what this call produces.
            reportHOIS.PopulateFromH2K(houseFile, false, ERSReportType.LabelAndHOIS);

            // Any single field error stops the build: no PDF content is produced and the stream is
            // left as it was received.
            if (reportHOIS.FieldErrorList != null && reportHOIS.FieldErrorList.Count > 0)
            {
                foreach (var item in reportHOIS.FieldErrorList)
                    HOISFieldErrorList.Add(item);
            }
            else
            {
                // The picture is placed in the house info, which is later handed both to the page
                // event handler and, through reportHOIS, to the first-page header.
                reportHOIS.HouseOutput.HouseInfo.HousePicture = HousePictureOnFirstPage;
                this.PdfFileName = string.Format("HOIS-{0}", reportHOIS.HouseOutput.HouseInfo.FileNumber);

                // Creation doc object
                var docPdf = new Document(PageSize.LETTER);

                // On Letter this is 792 + 15 = 807 points. It must be set before TablesCalculation
                // and the page builders use it.
                yTopHOIS = docPdf.PageSize.Height + 15;
                try
                {
                    // The document is closed inside this block, so the writer is disposed only
                    // after all pages have been written.
                    using (PdfWriter pdfWriter = PdfWriter.GetInstance(docPdf, mmemoryStream))
                    {
                        var encoding = new UTF8Encoding();

                        // Encryption information
                        int permissions = 512; // do not allow to modify the document
                        // Printing is allowed ONLY in the printable version
                        if (Convert.ToBoolean(ConfigurationManager.AppSettings["printable"]))
                        {
                            // The wider permission set is used only when the "printable" setting
                            // converts to true. A missing setting converts to false and keeps the
                            // restricted mask; a value that is neither true nor false throws and
                            // ends in the S10006 path.
                            permissions = 2564; //print and low res
                        }
                        // Encryption has to be configured before the document is opened. No user
                        // password is given, so the file opens without a prompt, and the owner
                        // password and permission mask decide what viewers allow.
                        pdfWriter.SetEncryption(null, encoding.GetBytes("<owner-password>"), permissions, false);

                        // Tables are computed before any page is opened because their count fixes
                        // the total page count that the footer handler needs from the start.
                        TablesCalculation();

                        // Each detail page holds two column tables, so n tables give 1 + ceil(n/2)
                        // + 2 pages in all. With 1 or 2 tables that is 4 pages, with 3 or 4 it is
                        // 5, and with 5 or 6 it is 6, which matches 4 + extraPage.
                        if (tablesCollection.Count == 3 || tablesCollection.Count == 4)
                        {
                            extraPage = 1;
                        }
                        else if (tablesCollection.Count > 4)
                        {
                            extraPage = 2;
                        }

                        // The page event handler draws headers, footers and the optional
                        // watermark. It receives the same top line and left edge as the body text
                        // and a total page count fixed here, before any page exists.
                        var ie = new ReportEventHandler
                                      {
                                          ReportType = ERSReportType.HOIS,
                                          TotalPages = 4 + extraPage,
                                          yTop = yTopHOIS,
                                          HouseInfo = reportHOIS.HouseOutput.HouseInfo,
                                          xLeft = xTop,
                                          WaterMark = Convert.ToBoolean(ConfigurationManager.AppSettings["watermarkhois"]),
                                          WaterMarkText = HOISLabels.Sample,
                                          FooterFontSize = 9f,
                                      };
                        // The handler is attached before Open so that it also sees the first page.
                        pdfWriter.PageEvent = ie;

                        // Setting both cultures makes number formatting and every resource lookup,
                        // including the building-type keys read with CurrentUICulture, use the
                        // report language. An unknown culture name throws here and ends in the
                        // S10006 path.
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(reportHOIS.CultureLanguage);
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(reportHOIS.CultureLanguage);

                        // Opening comes after encryption and the page event are set, because both
                        // affect the output from the first page on.
                        docPdf.Open();
                        pdfUtility = new iTextUtility();
                        // The writer's direct content is bound only once the document is open. The
                        // helper and cb both point at it, so text written by either ends up on the
                        // same page.
                        pdfUtility.cb = pdfWriter.DirectContent;
                        cb = pdfWriter.DirectContent;
                        // The handler has already copied the total page count, so the field is
                        // cleared.
                        extraPage = 0;
                        pageWidth = docPdf.PageSize.Width;
                        contentWidth = pageWidth - (2 * xMargin);

                        // iTextSharp does not emit a blank page when NewPage is called on a page
                        // with no content, so this does not add an empty first page.
                        docPdf.NewPage();
                        // Tells PDF viewers to show the document title in their title bar rather
                        // than the file name.
                        pdfWriter.AddViewerPreference(PdfName.DISPLAYDOCTITLE, new PdfBoolean(true));
                        // The language entry is written as English-Canada whatever SelectedCulture
                        // holds.
                        docPdf.AddLanguage("en-CA");
                        docPdf.AddKeywords(Labels.HOIS);
                        docPdf.AddAuthor(Labels.Author);
                        var cbPage = pdfWriter.DirectContent;

                        // The first page is drawn with the writer's direct content, the same
                        // surface as cb.
                        CreateHOISFirstPage(docPdf, xTop, contentWidth, cbPage);
                        // Detail pages are numbered from 2. CreateHOISSecondPage adds the building
                        // envelope subtitle only on page number 2.
                        int numPage = 2;
                        // Walks the tables in pairs: table i goes on the left and table i + 1,
                        // when it exists, on the right. With 5 tables this gives pages (0,1),
                        // (2,3) and (4, none).
                        for (int i = 0; i < tablesCollection.Count; i += 2)
                        {
                            docPdf.NewPage();
                            var firstTable = tablesCollection[i];
                            PdfPTable secondTable = null;

                            if (i + 1 < tablesCollection.Count)
                                secondTable = tablesCollection[i + 1];

                            CreateHOISSecondPage(xTop, firstTable, secondTable, numPage);
                            numPage++;
                        }

                        // The glossary always follows the last detail page.
                        docPdf.NewPage();
                        numPage++;
                        CreateHOISThirdPage(docPdf, xTop);
                        
                        // The page opened here receives both the imported label and the closing
                        // text from CreateHOISFourthPage; no further NewPage follows.
                        docPdf.NewPage();

                        var ersLabel = new ERSLabel();

                        // CreateERSLabel returns its own stream through the out parameter, so this
                        // freshly created stream is replaced by it.
                        var ms = new MemoryStream();
                        // The culture is set again just before the label is built, so the label is
                        // produced in the same culture as the sheet.
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(reportHOIS.CultureLanguage);
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(reportHOIS.CultureLanguage);
                            ersLabel.CreateERSLabel(out ms, this.reportHOIS, SelectedCulture);

                        // The label PDF is read back from the stream's underlying buffer.
                        var reader = new PdfReader(ms.GetBuffer());
                        int n = reader.NumberOfPages;
                        // Every page of the label PDF is drawn onto the same current page; none of
                        // them starts a new page.
                        for (int j = 0; j < n; ++j)
                        {
                            var page = pdfWriter.GetImportedPage(reader, j + 1);
                            System.Drawing.Drawing2D.Matrix m = new System.Drawing.Drawing2D.Matrix();
                            // Scales the label to 95% of its width and 99% of its height and
                            // shifts it right and up from the page bottom. Translate is prepended
                            // to Scale, so the shift is scaled as well, for example 35 × 0.95 ≈ 33
                            // points across.
                            m.Scale(.95F, .99F);
                            m.Translate(35, docPdf.PageSize.Bottom + 20);
                            pdfWriter.DirectContent.AddTemplate(page, m);
                        }

                        // The closing text shares the label's page and is written after it, so it
                        // is drawn on top of the imported content.
                        CreateHOISFourthPage(docPdf, cb);

                        // Closing writes the trailer. With the writer's default settings this also
                        // closes mmemoryStream, so callers read its contents with ToArray rather
                        // than by seeking.
                        docPdf.Close();
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    var ff = new ERSFieldError
                                 {
                                     ErrorCode = "S10006",
                                     FieldName = ResourcesLibrary.ERSReports.ERSMessages.S10006,
                                     ErrorLevel = ERSFieldError.enErrorLevel.Error
                                 };
                    // The error is added to the report object's list, not to HOISFieldErrorList.
                    reportHOIS.FieldErrorList.Add(ff);
                    // A new exception carrying a localized message replaces the caught one.
                    throw new Exception(ResourcesLibrary.ErrorMessages.Correct_H2K_file);
                }
            }
        }

        /// <summary>
        /// Draws page one: a header band, then a left column with the rating arithmetic, the energy
        /// source tables and the comparison with a reference house, and a right column with two
        /// donut charts and a footnote, separated by a vertical rule. One ColumnText instance is
        /// filled and flushed twice. Go consumes the elements it places, so the right-column
        /// elements added after the first loop start on an empty queue.
        /// </summary>
        private void CreateHOISFirstPage(Document docPdf, float xLeft, float widthSheet, PdfContentByte cb)
        {
            string text;
            var colText = new ColumnText(cb);

            // The header object writes the top band, using the report object and the text placed
            // beside the house image; the column text below starts 3.726 inches under yTopHOIS to
            // stay clear of it.
            new FirstPageHeader
                {
                    xLeft = xLeft,
                    yTop = docPdf.PageSize.Height,
                    contentWidth = widthSheet,
                    reportHOIS = reportHOIS,
                    ContentByte = cb,
                    TextGreenLeft = HOISLabels.Homeowner_Information_Sheet.ToUpper(),
                    TextTopLeft = new Phrase(HOISLabels.Page1_Text_beside_house_image, itFont.GetBlack(9.5f))
                }.WriteFirstPageHeader();

            // Shared leading of 10 points and spacing of 0.1 inch (7.2 points) used between the
            // first-page blocks.
            float leading = 10f;
            float spacing = Utilities.InchesToPoints(0.1f);

            var paragraph = new iTextSharp.text.Paragraph(leading + 5f, HOISLabels.HOW_YOUR_RATING_IS_CALCULATED,
                                                          itFont.GetFontColorBold(14f, itFont.GetGreen()))
                {
                    SpacingAfter = spacing - 4f,
                    SpacingBefore = 0f,
                    Alignment = Element.ALIGN_LEFT
                };
            colText.AddElement(paragraph);
            colText.AddElement(CalculatedRatingTable());

            text = HOISLabelsRes.GetString(
                    "FR19_001_You_rated_annual_energy" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                    Thread.CurrentThread.CurrentUICulture);
            // UtilizedSolarGains is divided by 1000 before being formatted into the localized
            // sentence; for example, 5400 becomes 5.4, shown in whatever format the resource text
            // applies.
            paragraph = new iTextSharp.text.Paragraph(leading,
                                                      string.Format(text, reportHOIS.HouseOutput.UtilizedSolarGains / 1000m),
                                                      itFont.GetBlack(10f))
                {
                    SpacingAfter = spacing,
                    SpacingBefore = spacing
                };
            colText.AddElement(paragraph);
            colText.AddElement(AnnualEnergyContributionTable());

            text = HOISLabelsRes.GetString(
                    "FR20_001_On_site_sources_of_renewable" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                    Thread.CurrentThread.CurrentUICulture);
            var renewableParagraph = new iTextSharp.text.Paragraph(leading, text, itFont.GetBlack(10f));
            // A superscript footnote marker follows the renewable sentence. The phrase is wrapped
            // in a new Paragraph so that spacing can be set on it.
            renewableParagraph.Add(SuperScript.superscript1Up);
            paragraph = new iTextSharp.text.Paragraph(renewableParagraph) { SpacingBefore = 5f, SpacingAfter = spacing };
            colText.AddElement(paragraph);
            colText.AddElement(RenewableEnergyContributionTable());

            // Empty paragraph used only for vertical space between the renewable table and the
            // next heading.
            paragraph = new iTextSharp.text.Paragraph { SpacingBefore = 5f, SpacingAfter = spacing };
            colText.AddElement(paragraph);

            paragraph = new iTextSharp.text.Paragraph(15f, HOISLabels.HOW_YOUR_CONSUMPTION_COMPARES,
                                                      itFont.GetFontColorBold(14f, itFont.GetGreen()))
                {
                    SpacingBefore = 5f,
                    SpacingAfter = spacing - 5f,
                    Alignment = Element.ALIGN_LEFT
                };
            colText.AddElement(paragraph);
            colText.AddElement(Page1LeftGreenGasCalculated());

            // Status starts at 0 so that HasMoreText lets the loop run at least once.
            int status = 0;
            colText.ExtraParagraphSpace = 1f;
            colText.Alignment = Element.ALIGN_LEFT;
            float topOffset = 3.726f;
            while (ColumnText.HasMoreText(status))
            {
                // Left column rectangle: from the left edge to 3.525 inches (253.8 points) further
                // right, and from 0.15 inch above the bottom margin up to 3.726 inches below
                // yTopHOIS (about 807 − 268.3 = 538.7 on Letter). Each pass sets the same
                // rectangle, so the left-column content has to fit inside it.
                colText.SetSimpleColumn(xLeft, docPdf.Bottom + Utilities.InchesToPoints(0.15f),
                                        xLeft + Utilities.InchesToPoints(3.525f),
                                        yTopHOIS - Utilities.InchesToPoints(topOffset));
                // Moving YLine back to the top makes each Go start at the top edge of the
                // rectangle.
                colText.YLine = yTopHOIS - Utilities.InchesToPoints(topOffset);
                status = colText.Go();
            }

            // From here on, the elements are for the right column; they go into the same
            // ColumnText, now empty after the first loop.
            paragraph = new iTextSharp.text.Paragraph(leading + 5f, HOISLabels.HOW_YOUR_RATED_ENERGY_IS_USED,
                                                      itFont.GetFontColorBold(14f, itFont.GetGreen()))
                {
                    SpacingBefore = 0f,
                    SpacingAfter = spacing
                };
            colText.AddElement(paragraph);

            text = HOISLabelsRes.GetString(
                    "Page1_FR32_001_The_Chart_below_represents" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                    Thread.CurrentThread.CurrentUICulture);
            paragraph = new iTextSharp.text.Paragraph(leading, text, itFont.GetBlack(10f)) { SpacingBefore = 0f, SpacingAfter = spacing };
            colText.AddElement(paragraph);
            // The chart type string decides which data set, colors and donut style
            // PieChartAndLegend uses.
            colText.AddElement(PieChartAndLegend(PieChartType.EnergyInUse));

            text = HOISLabelsRes.GetString(
                    "WHERE_YOUR_HOME_LOSES_HEAT" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                    Thread.CurrentThread.CurrentUICulture);
            paragraph = new iTextSharp.text.Paragraph(leading + 5f, text, itFont.GetFontColorBold(14f, itFont.GetGreen()))
                {
                    SpacingBefore = spacing,
                    SpacingAfter = spacing
                };
            colText.AddElement(paragraph);

            text = HOISLabelsRes.GetString(
                    "Houses_lose_through" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                    Thread.CurrentThread.CurrentUICulture);
            paragraph = new iTextSharp.text.Paragraph(leading, text, itFont.GetBlack(10f)) { SpacingBefore = 0f, SpacingAfter = spacing };
            colText.AddElement(paragraph);
            // Heat-loss chart built from the base heat-loss data, with the same layout as the
            // energy-use chart.
            colText.AddElement(PieChartAndLegend(PieChartType.HeatLoss));

            // Two-line footnote in 8-point type, indented 30 points, closing the right column.
            paragraph = new iTextSharp.text.Paragraph(leading,
                                                      string.Format("{0}\n{1}", HOISLabels.EnerGuide_is_an_official_mark,
                                                                    HOISLabels.Refer_to_the_glossary_section),
                                                      itFont.GetBlack(8f))
                {
                    SpacingBefore = spacing,
                    SpacingAfter = 0f,
                    IndentationLeft = 30f
                };
            colText.AddElement(paragraph);

            // Status is reset so the loop runs again for the newly added right-column elements.
            status = 0;
            colText.ExtraParagraphSpace = 1f;
            colText.Alignment = Element.ALIGN_LEFT;
            float rightMargin = 15f;
            while (ColumnText.HasMoreText(status))
            {
                // Right column rectangle: starts at 4.35 inches (313.2 points) and ends 15 points
                // inside the document's right margin, with the same top and bottom as the left
                // column.
                colText.SetSimpleColumn(Utilities.InchesToPoints(4.25f) + Utilities.InchesToPoints(0.1f),
                                        docPdf.Bottom + Utilities.InchesToPoints(0.15f),
                                        docPdf.Right - rightMargin,
                                        yTopHOIS - Utilities.InchesToPoints(topOffset));
                colText.YLine = yTopHOIS - Utilities.InchesToPoints(topOffset);
                status = colText.Go();
            }

            // Draws the divider at 4.245 inches, just left of the right column, starting lower on
            // page one to clear the header.
            HOISDrawVerticalLine(yTopHOIS, 1);
        }

        /// <summary>
        /// Builds a two-cell row: a donut chart 1.442 inches square and its legend. chartType
        /// selects the energy-in-use data by string equality, and any other value falls through to
        /// heat loss. Any exception is swallowed, and the table is returned with whatever cells
        /// were added before the failure.
        /// </summary>
        private PdfPTable PieChartAndLegend(string chartType)
        {
            var chartTable = new PdfPTable(2);
            // Column widths of 1.54 and 2 inches, 3.54 inches in all, fitting within the
            // 3.525-inch right column's available width after its start offset.
            var columnsWidth = new[] { Utilities.InchesToPoints(1.54f), Utilities.InchesToPoints(2f) };
            chartTable.SetWidths(columnsWidth);
            chartTable.SetTotalWidth(columnsWidth);
            chartTable.LockedWidth = true;
            chartTable.HorizontalAlignment = Element.ALIGN_LEFT;

            try
            {
                MemoryStream chartStream;
                var chart = new CustomChart();
                if (chartType.Equals(PieChartType.EnergyInUse))
                {
                    chartStream = chart.ChartDonut(reportHOIS.HouseOutput.EnergyInUse.ChartData,
                                                   CustomChart.DonutType.EnergyIsUsed,
                                                   reportHOIS.HouseOutput.EnergyInUse.Colors,
                                                   reportHOIS.HouseOutput.EnergyInUse.LetterColors);
                }
                else
                {
                    chartStream = chart.ChartDonut(reportHOIS.HouseOutput.HeatLossBase.ChartData,
                                                   CustomChart.DonutType.HeatLoss,
                                                   reportHOIS.HouseOutput.HeatLossBase.Colors,
                                                   reportHOIS.HouseOutput.HeatLossBase.LetterColors);
                }

                // The chart stream is read from its underlying buffer. The gray background is set
                // on the first image, and a second instance is scaled and placed in the cell.
                Image chartImage = Image.GetInstance(chartStream.GetBuffer());
                chartImage.BackgroundColor = itFont.GetGray();
                Image scaledImage = Image.GetInstance(chartImage);
                scaledImage.ScaleAbsolute(Utilities.InchesToPoints(1.442f), Utilities.InchesToPoints(1.442f));

                var cell = new PdfPCell(scaledImage) { BorderWidth = 0, Padding = 0, HorizontalAlignment = Element.ALIGN_LEFT };
                chartTable.AddCell(cell);

                PdfPTable legendTable;
                if (chartType.Equals(PieChartType.EnergyInUse))
                {
                    // Legend swatches are 0.16 inch (11.52 points) high, matching the chart row.
                    legendTable = LegendChart(reportHOIS.HouseOutput.EnergyInUse.ChartData, Utilities.InchesToPoints(0.16f),
                                              reportHOIS.HouseOutput.EnergyInUse.Colors);
                }
                else
                {
                    legendTable = LegendChart(reportHOIS.HouseOutput.HeatLossBase.ChartData, Utilities.InchesToPoints(0.16f),
                                              reportHOIS.HouseOutput.HeatLossBase.Colors);
                }

                cell = new PdfPCell(legendTable) { HorizontalAlignment = Element.ALIGN_LEFT, BorderWidth = 0, Padding = 0, PaddingTop = 5 };
                chartTable.AddCell(cell);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }

            return chartTable;
        }

        /// <summary>
        /// Builds a four-column legend with one row per DataTable row: a color swatch, a letter, a
        /// label and a percentage. Colors are taken by row index, so colors must have at least as
        /// many entries as there are rows. Rows whose "show" column is not "yes" get an uncolored
        /// swatch and no letter, but still show their label and percentage.
        /// </summary>
        private PdfPTable LegendChart(DataTable chartTable, float cellHeight, string[] colors)
        {
            var legendTable = new PdfPTable(4);
            // The swatch column is cellHeight + 6 points wide while the swatch itself is
            // cellHeight − 1 points square; with cellHeight 11.52 that is a 17.52-point column
            // holding a 10.52-point swatch.
            var columnsWidth = new[]
                {
                    cellHeight + 6f, Utilities.InchesToPoints(0.15f), Utilities.InchesToPoints(1.25f),
                    Utilities.InchesToPoints(0.25f)
                };
            legendTable.SetWidths(columnsWidth);
            legendTable.SetTotalWidth(columnsWidth);
            legendTable.LockedWidth = true;
            legendTable.HorizontalAlignment = Element.ALIGN_LEFT;

            float fontSize = 10f;
            int colorGap = 1;
            PdfPCell cell;
            for (int i = 0; i < chartTable.Rows.Count; i++)
            {
                // A nested one-cell table gives the swatch both a fixed width and a fixed height,
                // which a plain cell in the legend row would not keep.
                var colorTable = new PdfPTable(1);
                var colorWidth = new[] { cellHeight - colorGap };
                colorTable.SetWidths(colorWidth);
                colorTable.SetTotalWidth(colorWidth);
                colorTable.LockedWidth = true;

                cell = new PdfPCell { BorderWidth = 0, Padding = 0, PaddingLeft = 0, FixedHeight = cellHeight - colorGap };
                if (chartTable.Rows[i]["show"].ToString() == "yes")
                {
                    cell.BackgroundColor = new BaseColor(System.Drawing.ColorTranslator.FromHtml(colors[i]));
                }
                colorTable.AddCell(cell);

                // A border color is set, but the border width is 0, so no border is drawn.
                cell = new PdfPCell { Padding = 0, PaddingRight = 0, PaddingTop = 1, BorderWidth = 0, BorderColor = BaseColor.YELLOW };
                cell.AddElement(colorTable);
                legendTable.AddCell(cell);

                Phrase phrase;
                if (chartTable.Rows[i]["show"].ToString() == "yes")
                {
                    phrase = new Phrase(string.Format("{0}.", chartTable.Rows[i]["xValue"]), itFont.GetBlackBold(fontSize));
                }
                else
                {
                    phrase = new Phrase(string.Empty, itFont.GetBlackBold(fontSize));
                }
                cell = new PdfPCell(phrase)
                    {
                        Border = 0,
                        Padding = 0,
                        PaddingRight = 0,
                        PaddingLeft = 0,
                        PaddingBottom = 4f,
                        HorizontalAlignment = Element.ALIGN_LEFT
                    };
                legendTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(string.Format("{0}", chartTable.Rows[i]["legend"]), itFont.GetBlack(fontSize)))
                    {
                        BorderWidth = 0,
                        Padding = 0,
                        PaddingLeft = 2f,
                        BorderWidthLeft = 0,
                        HorizontalAlignment = Element.ALIGN_LEFT
                    };
                legendTable.AddCell(cell);

                // The value is parsed with the current culture, which CreateHOIS set to the report
                // culture. Zero gets an explicit "0%" because the "##" pattern prints nothing for
                // zero; other values round to whole percents, for example 37.6 becomes "38%".
                double percent = double.Parse(chartTable.Rows[i]["percent"].ToString());
                if (percent == 0d)
                {
                    phrase = new Phrase("0%", itFont.GetBlackBold(fontSize));
                }
                else
                {
                    phrase = new Phrase(string.Format("{0:##}%", percent), itFont.GetBlackBold(fontSize));
                }
                cell = new PdfPCell(phrase) { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 0, BorderWidth = 0 };
                legendTable.AddCell(cell);
            }

            return legendTable;
        }

        /// <summary>
        /// Builds a fixed four-column table, 0.9 + 0.75 + 0.75 + 1.1 = 3.5 inches wide. It always
        /// has a gray header, electricity and solar water heating rows, and a gray total row. The
        /// total amount is summed here from the two rows, while the total GHG comes from the report
        /// object.
        /// </summary>
        private PdfPTable RenewableEnergyContributionTable()
        {
            var table = new PdfPTable(4);
            var columnsWidth = new[]
                {
                    Utilities.InchesToPoints(0.9f), Utilities.InchesToPoints(0.75f), Utilities.InchesToPoints(0.75f),
                    Utilities.InchesToPoints(1.1f)
                };
            table.SetWidths(columnsWidth);
            table.SetTotalWidth(columnsWidth);
            table.LockedWidth = true;
            table.HorizontalAlignment = Element.ALIGN_LEFT;

            table.AddCell(TableColumnCell(HOISLabels.Page1_Table2_Header_Col1, itFont.GetBlackBold(9f), itFont.GetGray()));
            table.AddCell(TableColumnCell(HOISLabels.Page1_Table2_Header_Col2_Line01, itFont.GetBlackBold(9f), itFont.GetGray()));
            table.AddCell(TableColumnCell(HOISLabels.Page1_Table2_Header_Col3_Line01, itFont.GetBlackBold(9f), itFont.GetGray()));
            table.AddCell(TableColumnCell(HOISLabels.Page1_Table2_Header_Col4_Line01, itFont.GetBlackBold(9f), itFont.GetGray()));

            var renewable = reportHOIS.HouseOutput.RenewableEnergy;

            table.AddCell(TableColumnCell(HOISLabels.Page1_RenewableTable_Row1, itFont.GetBlack(9f), BaseColor.WHITE));
            table.AddCell(TableColumnCell(string.Format("{0:0}", renewable.Electricity.EstimatedAmount), itFont.GetBlack(9f), BaseColor.WHITE));
            table.AddCell(TableColumnCell(string.Format("{0:0} {1}", renewable.Electricity.EquivalentUnits, HOISLabels.kWh), itFont.GetBlack(9f), BaseColor.WHITE));
            // GHG values keep one decimal, while amounts and equivalent units are rounded to whole
            // numbers.
            table.AddCell(TableColumnCell(string.Format("{0:0.0}", renewable.Electricity.GHG), itFont.GetBlack(9f), BaseColor.WHITE));

            table.AddCell(TableColumnCell(HOISLabels.Page1_RenewableTable_Row2, itFont.GetBlack(9f), BaseColor.WHITE));
            table.AddCell(TableColumnCell(string.Format("{0:0}", renewable.SolarWaterHeating.EstimatedAmount), itFont.GetBlack(9f), BaseColor.WHITE));
            table.AddCell(TableColumnCell(string.Format("{0:0} {1}", renewable.SolarWaterHeating.EquivalentUnits, renewable.SolarWaterHeating.Unit), itFont.GetBlack(9f), BaseColor.WHITE));
            table.AddCell(TableColumnCell(string.Format("{0:0.0}", renewable.SolarWaterHeating.GHG), itFont.GetBlack(9f), BaseColor.WHITE));

            table.AddCell(TableColumnCell(string.Format("{0}", HOISLabels.Total), itFont.GetBlack(9f), itFont.GetGray()));
            // For example, 12.4 + 3.7 = 16.1, shown as "16" by the "{0:0}" format.
            double totalAmount = renewable.Electricity.EstimatedAmount + renewable.SolarWaterHeating.EstimatedAmount;
            table.AddCell(TableColumnCell(string.Format("{0:0}", totalAmount), itFont.GetBlack(9f), itFont.GetGray()));
            // The equivalent-units column has no total because the two rows may use different
            // units.
            table.AddCell(TableColumnCell(" ", itFont.GetBlack(9f), itFont.GetGray()));
            table.AddCell(TableColumnCell(string.Format("{0:0.0}", renewable.TotalGHG), itFont.GetBlack(9f), itFont.GetGray()));

            return table;
        }

        /// <summary>
        /// Lists only energy sources with a positive estimated amount, largest first, followed by a
        /// gray total row. The totals are read from the report object, not summed from the listed
        /// rows.
        /// </summary>
        private PdfPTable AnnualEnergyContributionTable()
        {
            var table = new PdfPTable(4);
            var columnsWidth = new[]
                {
                    Utilities.InchesToPoints(0.9f), Utilities.InchesToPoints(0.75f), Utilities.InchesToPoints(0.75f),
                    Utilities.InchesToPoints(1.1f)
                };
            table.SetWidths(columnsWidth);
            table.SetTotalWidth(columnsWidth);
            table.LockedWidth = true;
            table.HorizontalAlignment = Element.ALIGN_LEFT;

            table.AddCell(TableColumnCell(HOISLabels.Page1_Table3_Header_Col1_Text001, itFont.GetBlackBold(9f), itFont.GetGray()));
            table.AddCell(TableColumnCell(HOISLabels.Page1_Table3_Header_Col2_Text001, itFont.GetBlackBold(9f), itFont.GetGray()));
            table.AddCell(TableColumnCell(HOISLabels.Page1_Table3_Header_Col3_Text001, itFont.GetBlackBold(9f), itFont.GetGray()));
            table.AddCell(TableColumnCell(HOISLabels.Page1_Table3_Header_Col4_Text001, itFont.GetBlackBold(9f), itFont.GetGray()));

            var energySources = reportHOIS.HouseOutput.EnergySources;
            var sources = new List<EnergySourcePerformance>();
            // Sources are checked in a fixed order. Because OrderByDescending is stable, sources
            // with equal amounts keep this order.
            if (energySources.Electricity.EstimatedAmount > 0d)
                sources.Add(energySources.Electricity);
            if (energySources.NaturalGas.EstimatedAmount > 0d)
                sources.Add(energySources.NaturalGas);
            if (energySources.Oil.EstimatedAmount > 0d)
                sources.Add(energySources.Oil);
            if (energySources.Propane.EstimatedAmount > 0d)
                sources.Add(energySources.Propane);
            if (energySources.Wood.EstimatedAmount > 0d)
                sources.Add(energySources.Wood);

            // For example, electricity 40, natural gas 70 and wood 0 give the rows natural gas,
            // then electricity; wood is left out.
            foreach (var source in sources.OrderByDescending(x => x.EstimatedAmount))
            {
                Page1SecondTableRow(table, source);
            }

            table.AddCell(TableColumnCell(string.Format("{0}", HOISLabels.Total), itFont.GetBlack(9f), itFont.GetGray()));
            table.AddCell(TableColumnCell(string.Format("{0:0}", energySources.TotalEstimatedAmount), itFont.GetBlack(9f), itFont.GetGray()));
            table.AddCell(TableColumnCell(" ", itFont.GetBlack(9f), itFont.GetGray()));
            table.AddCell(TableColumnCell(string.Format("{0:0.0}", energySources.TotalGHG), itFont.GetBlack(9f), itFont.GetGray()));

            return table;
        }

        /// <summary>
        /// Writes one four-cell row for a source. Cubic metres are shown with a superscript 3
        /// instead of the literal "m3"; other units are printed as given after the rounded
        /// equivalent amount.
        /// </summary>
        private void Page1SecondTableRow(PdfPTable acTable, EnergySourcePerformance item)
        {
            acTable.AddCell(TableColumnCell(string.Format("{0:0} ", item.EnergySource), itFont.GetBlack(9f), BaseColor.WHITE));
            acTable.AddCell(TableColumnCell(string.Format("{0:0} ", item.EstimatedAmount), itFont.GetBlack(9f), BaseColor.WHITE));

            string units = string.Empty;
            if (item.Unit == "m3")
            {
                units = string.Format("{0:0} m{1}", item.EquivalentUnits, SuperScript.Up3);
            }
            else
            {
                units = string.Format("{0:0} {1}", item.EquivalentUnits, item.Unit);
            }
            acTable.AddCell(TableColumnCell(units, itFont.GetBlack(9f), BaseColor.WHITE));
            acTable.AddCell(TableColumnCell(string.Format("{0:0.0} ", item.GHG), itFont.GetBlack(9f), BaseColor.WHITE));
        }

        /// <summary>
        /// Lays out the rating arithmetic in three lines: consumption, minus renewables, equals the
        /// rating, with a rule above the result. The value column is sized to the widest of the
        /// three formatted values so that they right-align under the rule.
        /// </summary>
        private PdfPTable CalculatedRatingTable()
        {
            float tableWidthInches = 3.615f;

            var consumptionChunk = new Chunk(string.Format("{0:0} {1}", reportHOIS.HouseOutput.AnnualEnergyConsumption, HOISLabels.GJ_year),
                                             itFont.GetBlack(10f));
            var renewableChunk = new Chunk(string.Format("- {0:0} {1}", reportHOIS.HouseOutput.RenewableEnergy.Total, HOISLabels.GJ_year),
                                           itFont.GetBlack(10f));
            var ratingChunk = new Chunk(string.Format("= {0:0} {1}", reportHOIS.HouseOutput.RatingCurrent, HOISLabels.GJ_year),
                                        itFont.GetBlackBold(10f));

            // The widest of the three chunks, measured in their own fonts; the bold rating is
            // measured in bold, so it is never clipped.
            float valueWidth = Math.Max(Math.Max(consumptionChunk.GetWidthPoint(), renewableChunk.GetWidthPoint()),
                                        ratingChunk.GetWidthPoint());

            var ratingTable = new PdfPTable(3);
            // The columns always total 3.615 inches minus 10 points, which is 250.28 points. With
            // valueWidth 60 the widths are 14.4, 245.88 − 60 − 20 = 165.88, and 70.
            var columnsWidth = new[]
                {
                    Utilities.InchesToPoints(0.2f),
                    Utilities.InchesToPoints(tableWidthInches - 0.2f) - valueWidth - 20f,
                    valueWidth + 10f
                };
            ratingTable.SetWidths(columnsWidth);
            ratingTable.SetTotalWidth(columnsWidth);
            ratingTable.HorizontalAlignment = Element.ALIGN_LEFT;
            ratingTable.LockedWidth = true;

            float paddingTop = 1f;
            float padding = 0f;
            float paddingBottom = 2f;

            var cell = new PdfPCell(new Phrase("I.", itFont.GetBlack(10f)))
                {
                    HorizontalAlignment = Element.ALIGN_LEFT, Border = 0, Padding = padding, PaddingTop = paddingTop, PaddingBottom = paddingBottom
                };
            ratingTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(HOISLabels.Page1_Table1_FR18_Line1, itFont.GetBlack(10f)))
                {
                    HorizontalAlignment = Element.ALIGN_LEFT, Border = 0, Padding = padding, PaddingTop = paddingTop, PaddingBottom = paddingBottom
                };
            ratingTable.AddCell(cell);
            // The two upper value cells have a fixed height of 0.15 inch (10.8 points), keeping
            // the first two lines evenly spaced.
            cell = new PdfPCell(new Phrase(consumptionChunk))
                {
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    Border = 0,
                    FixedHeight = Utilities.InchesToPoints(0.15f),
                    Padding = padding,
                    PaddingTop = paddingTop,
                    PaddingBottom = paddingBottom
                };
            ratingTable.AddCell(cell);

            cell = new PdfPCell(new Phrase("II.", itFont.GetBlack(10f)))
                {
                    HorizontalAlignment = Element.ALIGN_LEFT, Border = 0, Padding = padding, PaddingTop = paddingTop, PaddingBottom = paddingBottom
                };
            ratingTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(HOISLabels.Page1_Table1_FR18_Line2, itFont.GetBlack(10f)))
                {
                    HorizontalAlignment = Element.ALIGN_LEFT, Border = 0, Padding = padding, PaddingTop = paddingTop, PaddingBottom = paddingBottom
                };
            ratingTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(renewableChunk))
                {
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    Border = 0,
                    Padding = padding,
                    PaddingTop = paddingTop,
                    PaddingBottom = paddingBottom,
                    FixedHeight = Utilities.InchesToPoints(0.15f)
                };
            ratingTable.AddCell(cell);

            // Empty first cell so that the result line has no numeral.
            cell = new PdfPCell { Border = 0 };
            ratingTable.AddCell(cell);

            var lineThree = new Phrase(10f, string.Format("{0} ", HOISLabels.Page1_Table1_FR18_Line3_001), itFont.GetBlack(10f));
            lineThree.Add(new Chunk(HOISLabels.Page1_Table1_FR18_Line3_002, itFont.GetBlackBold(10f)));
            cell = new PdfPCell(lineThree)
                {
                    HorizontalAlignment = Element.ALIGN_LEFT, Border = 0, Padding = padding, PaddingTop = paddingTop, PaddingBottom = paddingBottom
                };
            ratingTable.AddCell(cell);
            // The top border on this cell alone draws the sum line, and it spans only the value
            // column.
            cell = new PdfPCell(new Phrase(ratingChunk))
                {
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    BorderWidth = 0,
                    BorderWidthTop = borderTable,
                    Padding = padding,
                    PaddingTop = paddingTop,
                    PaddingBottom = paddingBottom
                };
            ratingTable.AddCell(cell);

            return ratingTable;
        }

        /// <summary>
        /// Compares the house with its reference house in two ways. The first compares the rounded
        /// consumption with the reference rating. The second compares total consumption minus
        /// electrical baseload with reference consumption minus that same baseload. When both
        /// comparisons round to zero, a single statement is printed; otherwise a lead sentence is
        /// followed by one line per comparison, each reading either "same amount" or a percentage
        /// more or less.
        /// </summary>
        private PdfPTable Page1LeftGreenGasCalculated()
        {
            float fontSize = 9f;
            // Consumption is rounded to whole units before the comparison, so, for example, 99.6
            // against a reference of 100 compares as 100 and gives 0.0.
            decimal rating = Math.Round(reportHOIS.HouseOutput.AnnualEnergyConsumption, 0);
            decimal referenceRating = (decimal)reportHOIS.HouseOutput.ersProgram.ErsResults.Tsv.ERSRefHouseRating.Value;
            decimal referenceConsumption = 0;

            var resultsBase = reportHOIS.AllResults.resultStandardBase;
            decimal baseload = resultsBase.Annual.Consumption.Electrical.Baseload;
            // Totals the electrical baseload, space heating, space cooling, ventilation and hot
            // water, each fuel in gigajoules, and the twelve monthly solar hot water contributions
            // from the base results.
            decimal totalConsumption = resultsBase.Annual.Consumption.Electrical.Baseload
                                       + resultsBase.Annual.Consumption.Electrical.SpaceHeating
                                       + resultsBase.Annual.Consumption.Electrical.SpaceCooling
                                       + resultsBase.Annual.Consumption.Electrical.Ventilation
                                       + resultsBase.Annual.Consumption.Electrical.HotWater.Dhw
                                       + resultsBase.Annual.Consumption.NaturalGas.TotalInGigaJoules
                                       + resultsBase.Annual.Consumption.Oil.TotalInGigaJoules
                                       + resultsBase.Annual.Consumption.Propane.TotalInGigaJoules
                                       + resultsBase.Annual.Consumption.Wood.TotalInGigaJoules
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.January
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.February
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.March
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.April
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.May
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.June
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.July
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.August
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.September
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.October
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.November
                                       + resultsBase.Monthly.SolarHotWaterEnergyContribution.December;

            decimal ratingComparison = GetRatingComparison(rating, referenceRating);

            // Only these two ruleset types choose a reference consumption. Any other type leaves
            // it at 0, and GetRatingComparison then divides by 0.1 instead.
            if (reportHOIS.HouseOutput.RulesetType.Equals(RulesetType.EnerGuideRatingSystem))
            {
                referenceConsumption = reportHOIS.AllResults.resultERSReference.Annual.Consumption.Total;
            }
            else if (reportHOIS.HouseOutput.RulesetType.Equals(RulesetType.OntarioReferenceHouse))
            {
                referenceConsumption = reportHOIS.AllResults.resultONRHReference.Annual.Consumption.Total;
            }

            // Subtracting the baseload from both sides takes it out of the second comparison; for
            // example, total 150, reference 130 and baseload 30 give 120 against 100, which is
            // 20.0.
            decimal baseloadComparison = GetRatingComparison(totalConsumption - baseload, referenceConsumption - baseload);

            string text;
            var comparisonTable = new PdfPTable(1);
            var columnsWidth = new[] { Utilities.InchesToPoints(3.5f) };
            comparisonTable.SetWidths(columnsWidth);
            comparisonTable.SetTotalWidth(columnsWidth);
            comparisonTable.HorizontalAlignment = Element.ALIGN_LEFT;
            comparisonTable.LockedWidth = true;

            // Both comparisons being zero selects the single "Scenario2" statement; any non-zero
            // value selects the "Scenario1" lead with two detail lines.
            if (ratingComparison == decimal.Zero && baseloadComparison == decimal.Zero)
            {
                text = HOISLabelsRes.GetString(
                        "Compared_to_a_typical_new_house_Scenario2" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                        Thread.CurrentThread.CurrentUICulture);
                comparisonTable.AddCell(CreateComparisonTableCell(new iTextSharp.text.Paragraph(text, itFont.GetBlackBold(fontSize))));
            }
            else
            {
                text = HOISLabelsRes.GetString(
                        "Compared_to_a_typical_new_house_Scenario1" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                        Thread.CurrentThread.CurrentUICulture);
                comparisonTable.AddCell(CreateComparisonTableCell(new iTextSharp.text.Paragraph(text, itFont.GetBlackBold(fontSize))));

                if (ratingComparison == decimal.Zero)
                {
                    comparisonTable.AddCell(CreateComparisonTableCell(
                        new iTextSharp.text.Paragraph(HOISLabels.The_same_amount_of_energy, itFont.GetBlack(fontSize))));
                }
                else
                {
                    // The ";" ending separates this line from the baseload line that follows.
                    comparisonTable.AddCell(CreateComparisonTableCell(
                        GetRatingComparingPhrase(new iTextSharp.text.Paragraph(";", itFont.GetBlack(fontSize)),
                                                 (double)ratingComparison, fontSize)));
                }

                if (baseloadComparison == decimal.Zero)
                {
                    comparisonTable.AddCell(CreateComparisonTableCell(
                        new iTextSharp.text.Paragraph(HOISLabels.The_same_amount_of_energy_lighting_and_appliances, itFont.GetBlack(fontSize))));
                }
                else
                {
                    comparisonTable.AddCell(CreateComparisonTableCell(
                        GetRatingComparingPhrase(new iTextSharp.text.Paragraph(HOISLabels.when_excluding_the_estimated_energy, itFont.GetBlack(fontSize)),
                                                 (double)baseloadComparison, fontSize)));
                }
            }

            return comparisonTable;
        }

        /// <summary>
        /// Comparison cells have no border and 3 points of padding above and below.
        /// </summary>
        private PdfPCell CreateComparisonTableCell(iTextSharp.text.Paragraph statement)
        {
            float padding = 3f;
            return new PdfPCell(statement) { Border = 0, Padding = 0, PaddingTop = padding, PaddingBottom = padding };
        }

        /// <summary>
        /// Returns the percentage by which rating exceeds referenceRating, rounded to one decimal:
        /// (rating / reference − 1) × 100. For example, 120 against 100 gives 20.0 and 90 against
        /// 100 gives −10.0. A reference below 0.1 is replaced by 0.1 as the divisor, so a zero
        /// reference cannot divide by zero: 5 against 0 gives (50 − 1) × 100 = 4900.0.
        /// </summary>
        private decimal GetRatingComparison(decimal rating, decimal referenceRating)
        {
            decimal difference;
            if (referenceRating < 0.1m)
            {
                difference = (rating / 0.1m - decimal.One) * 100;
            }
            else
            {
                difference = (rating / referenceRating - decimal.One) * 100;
            }

            // Math.Round on a decimal rounds halves to even, so 0.05 would become 0.0 and be
            // reported as the same amount. Nudging it to 0.050001 makes it round to 0.1. Only
            // exactly +0.05 is handled this way.
            if (difference == 0.05m)
            {
                difference = 0.050001m;
            }

            return Math.Round(difference, 1);
        }

        /// <summary>
        /// Chooses the "more" or "less" label by sign and formats the absolute difference into it,
        /// then appends ending. Zero counts as "more", but both callers reach this only when the
        /// comparison is non-zero.
        /// </summary>
        private iTextSharp.text.Paragraph GetRatingComparingPhrase(iTextSharp.text.Paragraph ending, double difference, float fontSize)
        {
            // Rounding again keeps the value handed to the label format at one decimal.
            difference = Math.Round(difference, 1);
            iTextSharp.text.Paragraph phrase;
            if (difference >= 0d)
            {
                phrase = new iTextSharp.text.Paragraph(string.Format(HOISLabels.more_energy, difference), itFont.GetBlack(fontSize));
            }
            else
            {
                phrase = new iTextSharp.text.Paragraph(string.Format(HOISLabels.less_energy, -difference), itFont.GetBlack(fontSize));
            }
            phrase.Add(ending);
            return phrase;
        }

        /// <summary>
        /// Builds tablesCollection by passing each section through one shared HouseComponentTable.
        /// A section builder fills HeaderTable and ComponentTable, then AddHouseComponent moves
        /// them into the current 3.5-inch ColumnTable and starts a new column whenever
        /// CurrentHeight would exceed the 610-point budget. Envelope sections are added only when
        /// their lists are non-empty, while airtightness, cooling, water heating, ventilation and
        /// heated floor area are always attempted. The call order here is the reading order on the
        /// detail pages.
        /// </summary>
        void TablesCalculation()
        {
            string text = string.Empty;
            // Height budget per column table, 610 points or about 8.47 inches, which must stay
            // below the space between the detail-page title and the page bottom.
            float pageHeigh = 610f;

            tablesCollection = new List<PdfPTable>();
            PdfPCell tableCell;
            var houseComponent = new HouseComponentTable();
            houseComponent.CurrentHeight = 0f;
            houseComponent.PageHeigh = pageHeigh;


            #region Attic_Ceilings
            // Each envelope section is built only when its list has entries. An empty list adds
            // neither a title nor a table.
            if (reportHOIS.HouseOutput.HouseComponentsList.Ceilings.Count > 0)
            {
                TableCreationAtticCeiling(houseComponent);
                AddHouseComponentUpperCase(houseComponent, HOISLabels.Attic_Ceiling);
            }
            #endregion

            #region MainWalls_Table
            if (reportHOIS.HouseOutput.HouseComponentsList.Walls.Count > 0)
            {
                TableCreationMainWalls(houseComponent);
                AddHouseComponentUpperCase(houseComponent, HOISLabels.Main_Walls);
            }
            #endregion

            #region ExposedFloors_Table
            if (reportHOIS.HouseOutput.HouseComponentsList.Floors.Count > 0)
            {
                TableCreationExposedFloors(houseComponent);
                AddHouseComponentUpperCase(houseComponent, HOISLabels.Exposed_Floors);
            }
            #endregion

            #region Windows_Table
            if (reportHOIS.HouseOutput.HouseComponentsList.Windows.Count > 0)
            {
                TableCreationWindows(houseComponent);
                AddHouseComponentUpperCase(houseComponent, HOISLabels.Windows);
            }
            #endregion

            #region Doors_Table
            if (reportHOIS.HouseOutput.HouseComponentsList.Doors.Count > 0)
            {
                TableCreationDoors(houseComponent);
                AddHouseComponentUpperCase(houseComponent, HOISLabels.Exterior_Doors);
            }
            #endregion

            #region Basements_Table
            if (reportHOIS.HouseOutput.HouseComponentsList.Foundations.Count > 0)
            {
                TableCreationBasement(houseComponent);
                AddHouseComponentUpperCase(houseComponent, HOISLabels.Basement_Foundation);
            }
            #endregion

            #region Airtightness_Table
            // Airtightness has no list to check; its builder always produces a header-only table.
            TableCreationAirtightness(houseComponent);
            AddHouseComponentUpperCase(houseComponent, HOISLabels.Airtightness);
            #endregion

            #region Section Title: MECHANICAL_SYSTEMS_DETAILS>

            // The mechanical systems title goes straight into the column. CurrentHeight is raised
            // by an estimated 25 points rather than by its measured height.
            tableCell = new PdfPCell(new Phrase(0, HOISLabels.MECHANICAL_SYSTEMS_DETAILS,
                                                itFont.GetFontColor(14f, new BaseColor(153, 204, 0))))
                            {
                                PaddingBottom = 5,
                                PaddingTop = 5,
                                BorderWidth = 0,
                                PaddingLeft = 0
                            };
            houseComponent.CurrentHeight += 25;
            houseComponent.ColumnTable.AddCell(tableCell);

            // Only for the multi-unit whole-building type, an explanatory line follows the title,
            // again counted as 25 points.
            if(reportHOIS.HouseOutput.HouseInfo.BuildingType.CompareTo(BuildingType.MultiUnitWholeBuilding) == 0)
            {
                tableCell = new PdfPCell(new Phrase(new Phrase(0, HOISLabels.Mechanical_Systems_Text, itFont.GetBlack(9f))))
                {
                    PaddingBottom = 0,
                    PaddingTop = 0,
                    BorderWidth = 0,
                    PaddingLeft = 0
                };
                houseComponent.CurrentHeight += 25;
                houseComponent.ColumnTable.AddCell(tableCell);
            }
            
            #endregion

            #region spaceHeating_Table
            if (reportHOIS.HouseOutput.HouseComponentsList.Heating.HeatingList.Count > 0)
            {
                TableCreationSpaceHeating(houseComponent);
                AddHouseComponentUpperCase(houseComponent, HOISLabels.Space_heating);
            }
            #endregion

            #region spaceCooling
            // Cooling and water heating are always added, because their builders fall back to
            // placeholder rows when there is nothing to list.
            TableCreationSpaceCooling(houseComponent);
            AddHouseComponentUpperCase(houseComponent, HOISLabels.Space_cooling);
            #endregion

            #region waterHeating
            TableCreationWaterHeating(houseComponent);
            AddHouseComponentUpperCase(houseComponent, HOISLabels.Water_heating);
            #endregion

            #region wholeHomeVentilator
            // The ventilation title text depends on building type, so it is read through the
            // resource manager rather than the static labels.
            text = HOISLabelsRes.GetString(
                            "Whole_home_Ventilation" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                            Thread.CurrentThread.CurrentUICulture);
            TableCreationVentilation(houseComponent);
            AddHouseComponentUpperCase(houseComponent, text);
            #endregion

            #region heatedFloorArea_Table
            // The heated floor area title uses the green heading style instead of the bold 9-point
            // section title.
            TableCreationHeatedFloorArea(houseComponent);
            AddHouseComponent(houseComponent, new Phrase(0, HOISLabels.HEATED_FLOOR_AREA.ToUpper(),
                                                      itFont.GetFontColor(14f, new BaseColor(153, 204, 0))));
            #endregion

            #region Section Title: NotInRating
            // The not-in-rating heading spans two lines, joined with a line break.
            if (reportHOIS.HouseOutput.HouseComponentsList.NotInRating.Count > 0)
            {
                Phrase notInRatingPhrase = new Phrase(0, HOISLabels.SIGNIFICANT_ENERGY_USES_NOT_INCLUDED_IN_THE_RATING1.ToUpper(),
                                              itFont.GetFontColor(14f, new BaseColor(153, 204, 0)));
                notInRatingPhrase.Add("\n");
                notInRatingPhrase.Add(HOISLabels.SIGNIFICANT_ENERGY_USES_NOT_INCLUDED_IN_THE_RATING2.ToUpper());

                TableCreationNotInRating(houseComponent);
                AddHouseComponent(houseComponent, notInRatingPhrase);
            }
            #endregion

            #region Section Title: Renewable Energy Sources Detected
            // The renewable, warning and reduced-use builders set only ComponentTable. Clearing
            // both tables first stops AddHouseComponent from reusing the previous section's
            // HeaderTable as this section's header.
            houseComponent.HeaderTable.Rows.Clear();
            houseComponent.ComponentTable.Rows.Clear();
            TableCreationRenewable(houseComponent);
            AddHouseComponent(houseComponent, new Phrase(0, HOISLabels.Renewable_Energy_Heading,
                                                        itFont.GetFontColor(14f, new BaseColor(153, 204, 0))));
            #endregion

            #region Warnings_Table
            houseComponent.HeaderTable.Rows.Clear();
            houseComponent.ComponentTable.Rows.Clear();
            // The warnings section appears only when the report has at least one warning.
            if (reportHOIS.HouseOutput.WarningList.Count > 0)
            {
                TableCreationWarnings(houseComponent);
                AddHouseComponent(houseComponent, new Phrase(0, HOISLabels.WARNINGS.ToUpper(), itFont.GetFontColor(14f, new BaseColor(153, 204, 0))));
            }
            #endregion

            #region Section Title: Reduced Energy Use
            houseComponent.HeaderTable.Rows.Clear();
            houseComponent.ComponentTable.Rows.Clear();
            // Reduced-use notes apply only to the house building type. The title is added only
            // when the builder produced at least one row.
            if (reportHOIS.HouseOutput.HouseInfo.BuildingType.Equals(BuildingType.House))
            {
                TableCreationReduceUse(houseComponent);
                if (houseComponent.HeaderTable.Rows.Count > 0 || houseComponent.ComponentTable.Rows.Count > 0)
                {
                    text = HOISLabelsRes.GetString(
                                    "Reduce_use" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                                    Thread.CurrentThread.CurrentUICulture);
                    AddHouseComponent(houseComponent, new Phrase(0, text,
                        itFont.GetFontColor(14f, new BaseColor(153, 204, 0))));
                }
            }
            #endregion

            #region addLastToList
            // The column that is still open holds the last sections and is filed only if it
            // received any cell.
            if (houseComponent.ColumnTable.Rows.Count > 0)
            {
                tablesCollection.Add(houseComponent.ColumnTable);
            }
            #endregion
        }

        /// <summary>
        /// Puts the title in upper case, in bold 9-point type, before placing the section.
        /// </summary>
        private void AddHouseComponentUpperCase(HouseComponentTable houseComponent, string titleText)
        {
            Phrase phraseTitle = new Phrase(string.Format("{0}", titleText.ToUpper()), itFont.GetBlackBold(9f));
            AddHouseComponent(houseComponent, phraseTitle);
        }
        /// <summary>
        /// Places one section into houseComponent.ColumnTable. A title, a copy of the header rows
        /// and the data rows are added while CurrentHeight is tracked against PageHeigh. A section
        /// that would overflow is either moved whole to a new column or split row by row, with the
        /// header repeated and the title marked as continued. Any exception is swallowed and leaves
        /// the section partly placed. The method finishes by setting TableType back to 1.
        /// </summary>
        private void AddHouseComponent(HouseComponentTable houseComponent, Phrase titleText)
        {
            // When both tables are empty, nothing is added, so empty sections leave no title
            // behind.
            if (houseComponent.ComponentTable.Rows.Count > 0 || houseComponent.HeaderTable.Rows.Count > 0)
            {
                var titleTable = new PdfPTable(1);
                var relativeWidths = new[] { Utilities.InchesToPoints(3.5f) };
                titleTable.SetWidths(relativeWidths);
                titleTable.SetTotalWidth(relativeWidths);
                titleTable.LockedWidth = true;
                PdfPCell tableCell = new PdfPCell(titleText) { BorderWidth = 0, PaddingLeft = 0, PaddingTop = 5 };
                titleTable.AddCell(tableCell);

                PdfPTable differentTable;
                // The header rows are copied into a new table that will also receive the data
                // rows. Without a header, an empty table with the column count of the first data
                // row is used instead.
                if (houseComponent.HeaderTable.Rows.Count > 0)
                {
                    houseComponent.HeaderTable.Rows[0].GetCells();
                    differentTable = new PdfPTable(houseComponent.HeaderTable);
                }
                else if (houseComponent.ComponentTable.Rows.Count > 0)
                {
                    differentTable = new PdfPTable(houseComponent.ComponentTable.Rows[0].GetCells().Length);
                }
                else
                {
                    differentTable = new PdfPTable(1);
                }
                string continued = HOISLabels.Continued;
                float titleTableHeight = 0f;
                // TotalHeight can be read here because the title table has a locked width.
                titleTableHeight = titleTable.TotalHeight;

                try
                {
                    float headerTableRowHeight;
                    // Header-only sections (TableType 2), and sections with no data rows, need no
                    // room for a first data row.
                    if (houseComponent.TableType == 2 || houseComponent.ComponentTable.Rows.Count == 0)
                    {
                        headerTableRowHeight = 0f;
                    }
                    else
                    {
                        headerTableRowHeight = houseComponent.ComponentTable.Rows[0].GetMaxRowHeightsWithoutCalculating();
                    }

                    // Prevents a title from being left alone at the bottom: the title, the header,
                    // the first data row and 10 points must all fit. For example, 560 used + 40
                    // header + 20 row + 15 title + 10 = 645 > 610, so the current column is filed
                    // and a new one is started.
                    if (houseComponent.CurrentHeight + differentTable.TotalHeight + headerTableRowHeight + titleTableHeight + 10 >
                        houseComponent.PageHeigh)
                    {
                        tablesCollection.Add(houseComponent.ColumnTable);
                        houseComponent.ColumnTable = new PdfPTable(1);


                        var relativeWidths1 = new[] { Utilities.InchesToPoints(3.5f) };
                        houseComponent.ColumnTable.SetWidths(relativeWidths1);
                        houseComponent.ColumnTable.SetTotalWidth(relativeWidths1);
                        houseComponent.ColumnTable.LockedWidth = true;
                        houseComponent.CurrentHeight = 0;
                    }

                    tableCell = new PdfPCell(titleTable) { BorderWidth = 0 };
                    houseComponent.ColumnTable.AddCell(tableCell);
                    // Only the title and header are counted here; each data row is added to the
                    // height as it is placed.
                    houseComponent.CurrentHeight += differentTable.TotalHeight + titleTableHeight;
                    // Header-only sections skip the row loop. Their ComponentTable may still hold
                    // rows from an earlier section, and those rows are ignored here.
                    if (houseComponent.TableType != 2)
                    {
                        for (int i = 0; i < houseComponent.ComponentTable.Rows.Count; i++)
                        {
                            // When the next row plus 10 points would pass the budget, the partial
                            // table is closed into the current column, that column is filed, and a
                            // new column starts with a repeated header and the title plus the
                            // "continued" text, counted as 14 points.
                            if (houseComponent.ComponentTable.GetRowHeight(i) + 10 + houseComponent.CurrentHeight > houseComponent.PageHeigh)
                            {
                                tableCell = new PdfPCell(differentTable) { BorderWidth = 0 };
                                houseComponent.ColumnTable.AddCell(tableCell);
                                tablesCollection.Add(houseComponent.ColumnTable);
                                houseComponent.ColumnTable = new PdfPTable(1);

                                var relativeWidths1 = new[] { Utilities.InchesToPoints(3.5f) };
                                houseComponent.ColumnTable.SetWidths(relativeWidths1);
                                houseComponent.ColumnTable.SetTotalWidth(relativeWidths1);
                                houseComponent.ColumnTable.LockedWidth = true;
                                houseComponent.CurrentHeight = 0;

                                if (houseComponent.HeaderTable.Rows.Count > 0)
                                {
                                    differentTable = new PdfPTable(houseComponent.HeaderTable);
                                }
                                else
                                {
                                    differentTable = new PdfPTable(houseComponent.ComponentTable.Rows[0].GetCells().Length);
                                }
                                Phrase p = new Phrase(titleText);
                                p.Add(continued);
                                tableCell = new PdfPCell(p) { BorderWidth = 0, PaddingLeft = 0 };
                                houseComponent.ColumnTable.AddCell(tableCell);
                                houseComponent.CurrentHeight += 14;
                            }
                            // The row object itself is moved into the table being built; the
                            // source ComponentTable still refers to it.
                            differentTable.Rows.Add(houseComponent.ComponentTable.Rows[i]);
                            houseComponent.CurrentHeight += houseComponent.ComponentTable.GetRowHeight(i);
                        }
                    }

                    tableCell = new PdfPCell(differentTable) { BorderWidth = 0 };
                    houseComponent.ColumnTable.AddCell(tableCell);
                    // The next section is treated as having data rows unless its own builder sets
                    // TableType to 2 again.
                    houseComponent.TableType = 1;
                }
                catch (Exception ex)
                {
                    var message = ex.Message;
                }
            }

        }

        #region TableCreationTypes

        /// <summary>
        /// Builds a header-only, two-column table of above-grade and below-grade heated area.
        /// TableType 2 makes AddHouseComponent ignore ComponentTable for this section.
        /// </summary>
        private void TableCreationHeatedFloorArea(HouseComponentTable component)
        {
            component.HeaderTable = new PdfPTable(2);
            var columnsWidth = new[] { Utilities.InchesToPoints(1.75f), Utilities.InchesToPoints(1.75f) };
            component.HeaderTable.SetWidths(columnsWidth);
            component.HeaderTable.SetTotalWidth(columnsWidth);
            component.HeaderTable.LockedWidth = true;

            PdfPCell tableCell = TableCellCol1(HOISLabels.Above_Grade_Area);
            tableCell.BorderWidthTop = borderTable;
            component.HeaderTable.AddCell(tableCell);

            var area = string.Empty;
            // A zero above-grade area shows N/A. Otherwise, for example, 120.46 m² and 1296.6 ft²
            // print as "120.5 m² (1297 ft²)"; character 178 is the superscript two.
            if (reportHOIS.HouseOutput.HouseSpecification.AboveGradeHeatedAreaM2 != decimal.Zero)
            {
                area = string.Format("{0:0.#} {1}{2} ({3:0} {4}{5})",
                                         reportHOIS.HouseOutput.HouseSpecification.AboveGradeHeatedAreaM2, "m",
                                         Convert.ToChar(178),
                                         reportHOIS.HouseOutput.HouseSpecification.AboveGradeHeatedAreaFt2,
                                         HOISLabels.ft, Convert.ToChar(178));
            }
            else
            {
                area = HOISLabels.N_A;
            }
            tableCell = TableCellColRest(area);
            tableCell.BorderWidthTop = borderTable;
            component.HeaderTable.AddCell(tableCell);

            // The below-grade row is always formatted, so a zero area prints as "0 m² (0 ft²)".
            component.HeaderTable.AddCell(TableCellCol1(string.Format("{0} ", HOISLabels.Below_Grade_Area)));
            component.HeaderTable.AddCell(TableCellColRest(string.Format("{0:0.#} {1}{2} ({3:0} {4}{5})",
                                                      reportHOIS.HouseOutput.HouseSpecification.BelowGradeHeatedAreaM2,
                                                      "m", Convert.ToChar(178),
                                                      reportHOIS.HouseOutput.HouseSpecification.BelowGradeHeatedAreaFt2,
                                                      HOISLabels.ft, Convert.ToChar(178))));
            component.TableType = 2;
        }    
        /// <summary>
        /// Two columns per entry: the type, and the usage in GJ. A usage of "-1" prints the "not
        /// assessed" label instead of a number.
        /// </summary>
        private void TableCreationNotInRating(HouseComponentTable component)
        {
            component.HeaderTable = TableType8();
            component.ComponentTable = TableType8Structure();

            string usage = string.Empty;
            foreach (notInRating item in reportHOIS.HouseOutput.HouseComponentsList.NotInRating)
            {
                component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}", item.Type)));
                if (item.Usage == "-1")
                {
                    usage = HOISLabels.Not_assessed;
                }
                else
                {
                    usage = string.Format("{0} {1}", item.Usage, HOISLabels.GJ);
                }
                component.ComponentTable.AddCell(TableCellColRest(usage));
            }
        }
        /// <summary>
        /// One row per ventilator with its airflow in L/s and cfm and its efficiency. When the list
        /// is empty, a single row of three N/A cells is written.
        /// </summary>
        private void TableCreationVentilation(HouseComponentTable component)
        {
            component.HeaderTable = TableType6Ventilation();
            component.ComponentTable = TableType6VentilationStructure();

            if (reportHOIS.HouseOutput.HouseComponentsList.Ventilations == null)
                reportHOIS.HouseOutput.HouseComponentsList.Ventilations.Add(new ventilation());

            if (reportHOIS.HouseOutput.HouseComponentsList.Ventilations.Count > 0)
            {
                foreach (var item in reportHOIS.HouseOutput.HouseComponentsList.Ventilations)
                {
                    component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}", item.type)));
                    string cellText;
                    if (item.airflow_rate <= decimal.Zero)
                    {
                        cellText = HOISLabels.N_A;
                    }
                    else
                    {
                         // Counts the digits of the raw airflow text and of the truncated cfm
                         // value. Above 7 characters the cfm part moves to a new line: 47.2 and
                         // 100 give 4 + 3 = 7 and stay on one line, while 123.45 and 262 give 6 +
                         // 3 = 9 and wrap.
                         int totalDigitalNumbers = item.airflow_rate.ToString().Length + decimal.Truncate(item.airflow_ratecfm).ToString().Length;
                        string separator = string.Empty;

                        if (totalDigitalNumbers > 7)
                        {
                            separator = Environment.NewLine;
                        }

                        cellText = string.Format("{0:0.##} {1}{2} ({3:0} {4})",
                                                       item.airflow_rate, HOISLabels.L_s,
                                                       separator, item.airflow_ratecfm, HOISLabels.cfm);
                    }
                    component.ComponentTable.AddCell(TableCellColRest(cellText));

                    // Only a negative efficiency shows N/A; zero prints as "0%".
                    if (item.efficiency_level < decimal.Zero)
                    {
                        cellText = HOISLabels.N_A;
                    }
                    else
                    {
                        cellText = string.Format("{0:0.##}%", item.efficiency_level);
                    }
                    component.ComponentTable.AddCell(TableCellColRest(cellText));
                }
            }
            else
            {
                component.ComponentTable.AddCell(TableCellCol1(HOISLabels.N_A));
                component.ComponentTable.AddCell(TableCellColRest(HOISLabels.N_A));
                component.ComponentTable.AddCell(TableCellColRest(HOISLabels.N_A));
            }
        }
        /// <summary>
        /// Lists water heaters other than code 6 as type, tank size and efficiency rows. Code 6
        /// entries become full-width solar notes placed after all the other rows.
        /// </summary>
        private void TableCreationWaterHeating(HouseComponentTable component)
        {
            component.HeaderTable = TableType7();
            component.ComponentTable = TableType7Structure();

            if (reportHOIS.HouseOutput.HouseComponentsList.Hotwaters == null)
                reportHOIS.HouseOutput.HouseComponentsList.Hotwaters.Add(new hotwater());

            foreach (var item in reportHOIS.HouseOutput.HouseComponentsList.Hotwaters)
            {
                if (!item.code.Equals(6))
                {
                    // An empty type string shows N/A in the first column.
                    component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}", ((item.type.Length == 0) ? HOISLabels.N_A : item.type))));
                    var tankSize = HOISLabels.N_A;
                    if (item.size_l > decimal.Zero)
                        tankSize = string.Format("{0:0}L\n({1:0} {2}) ", item.size_l, item.size_gal, HOISLabels.USG);
                    component.ComponentTable.AddCell(TableCellColRest(tankSize));
                    string efficiencyLevel;
                    if (item.efficiency_level <= decimal.Zero)
                    {
                        efficiencyLevel = HOISLabels.N_A;
                    }
                    else
                    {
                        // EnergyFactor "3" prints the raw efficiency value with its unit attached.
                        // Otherwise the heat-pump add-on, matched against its localized label,
                        // shows its COP, and every other heater shows the efficiency with two
                        // decimals.
                        if (item.EnergyFactor == "3")
                        {
                            efficiencyLevel = string.Format("{0}{1}", item.efficiency_level, item.EfficiencyUnit);
                        }
                        else
                        {
                            //display dhwhp cop
                            if (item.EnergyFactor == "1" && item.type == HOISLabels.Electric_add_on_heat_pump)
                            {
                                // The type is compared with a localized label, so this match
                                // depends on the culture the report object produced the type text
                                // in.
                                efficiencyLevel = string.Format("{0} {1}", item.DHWHPcop_level, HOISLabels.DHWHPcop);
                            }
                            else
                            {
                                efficiencyLevel = string.Format("{0:0.00} {1}", item.efficiency_level, item.EfficiencyUnit);
                            }
                        }
                    }
                    component.ComponentTable.AddCell(TableCellColRest(efficiencyLevel));
                }
            }
            // This second pass adds the solar entries after all tank rows, each spanning the three
            // columns.
            foreach (var item in reportHOIS.HouseOutput.HouseComponentsList.Hotwaters)
            {
                if (item.code.Equals(6))
                {
                    component.ComponentTable.AddCell(
                        TableCellBottom(
                            string.Format(HOISLabels.Solar_domestic_Hot_Water,
                                          item.efficiency_level), 3));
                }
            }
        }
        /// <summary>
        /// Lists cooling units, or a single N/A row when there are none, then a full-width design
        /// cooling load row that shows N/A when the load is not positive.
        /// </summary>
        private void TableCreationSpaceCooling(HouseComponentTable component)
        {
            component.HeaderTable = TableType6();
            component.ComponentTable = TableType6Structure();
            if (reportHOIS.HouseOutput.HouseComponentsList.Cooling.CoolingList.Count == 0)
            {
                component.ComponentTable.AddCell(TableCellCol1(HOISLabels.N_A));
                component.ComponentTable.AddCell(TableCellColRest(HOISLabels.N_A));
                component.ComponentTable.AddCell(TableCellColRest(HOISLabels.N_A));
            }
            else
            {
                // Units are ordered by efficiency, lowest first, and at most 7 are listed.
                foreach (var item in reportHOIS.HouseOutput.HouseComponentsList.Cooling.CoolingList
                                         .OrderBy(x => x.efficiency_level).Take(7))
                {
                    component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}", item.type)));
                    if (item.output_size > decimal.Zero)
                    {
                        // The BTU/h value is rounded up to the next multiple of 500: 17060 / 500 =
                        // 34.12, which rounds up to 35 and gives 17500, while 18000 stays 18000.
                        int roundedBtu = 500 * (Convert.ToInt32(Math.Ceiling(item.output_size_btu/500)));
                        component.ComponentTable.AddCell(TableCellColRest(string.Format("{0:0.##} {1}\n {2} {3}", item.output_size, HOISLabels.kW, roundedBtu, HOISLabels.BTU_hr)));
                    }
                    else
                    {
                        component.ComponentTable.AddCell(TableCellColRest(HOISLabels.N_A));
                    }
                    component.ComponentTable.AddCell(TableCellColRest(string.Format("{0} {1}", item.efficiency_level, item.EfficiencyUnit)));
                }
            }

            decimal designHeatOutput = new decimal();
            string designHeatOutputText = HOISLabels.N_A;
            if (reportHOIS.HouseOutput.HouseComponentsList.Cooling.DesignCoolLossRate > decimal.Zero)
            {
                designHeatOutput = reportHOIS.HouseOutput.HouseComponentsList.Cooling.DesignCoolLossRate;
                designHeatOutputText = string.Format("{0:0.##} {1}", designHeatOutput, HOISLabels.kW);
            }
            component.ComponentTable.AddCell(TableCellBottom(string.Format(HOISLabels.Design_Cooling_Load, designHeatOutputText), 3));
        }

        /// <summary>
        /// Lists every heating system with its output and efficiency, then a full-width design
        /// heating load row.
        /// </summary>
        private void TableCreationSpaceHeating(HouseComponentTable component)
        {
            component.HeaderTable = TableType6();
            component.ComponentTable = TableType6Structure();

            var mainEfficiency = string.Empty;
            var cellText = HOISLabels.N_A;
            foreach (var item in reportHOIS.HouseOutput.HouseComponentsList.Heating.HeatingList)
            {
                component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}", item.type)));
                if (item.output_size > decimal.Zero)
                {
                    // Same rounding up to a multiple of 500 as for cooling; for example, 40100
                    // becomes 40500.
                    int roundedBtu = (Convert.ToInt32(Math.Ceiling(item.output_size_btu/500))) * 500;
                    cellText = string.Format("{0:0.##} {1}\n{2} {3}", item.output_size, HOISLabels.kW, roundedBtu, HOISLabels.BTU_hr);
                }
                else
                {
                    cellText = HOISLabels.N_A;
                }
                component.ComponentTable.AddCell(TableCellColRest(cellText));
                // The efficiency value and unit are joined without any number formatting.
                mainEfficiency = string.Format("{0}{1}", item.efficiency_level, item.EfficiencyUnit);
                component.ComponentTable.AddCell(TableCellColRest(mainEfficiency));
            }
            var designHeatOutPut = new decimal();
            // A zero load leaves designHeatOutPut at 0, so the label is formatted with 0 rather
            // than N/A.
            if (reportHOIS.HouseOutput.HouseComponentsList.Heating.DesignHeatLossRate != decimal.Zero)
                designHeatOutPut = reportHOIS.HouseOutput.HouseComponentsList.Heating.DesignHeatLossRate;

            component.ComponentTable.AddCell(TableCellBottom(string.Format(HOISLabels.Design_Heating_Load, designHeatOutPut),3));
        }

        /// <summary>
        /// Builds a header-only table with the air change rate and the equivalent and normalized
        /// leakage areas in metric and imperial units. TableType 2 makes AddHouseComponent ignore
        /// ComponentTable for this section.
        /// </summary>
        private void TableCreationAirtightness(HouseComponentTable component)
        {
            component.HeaderTable = new PdfPTable(2);
            var columnsWidth = new[] { Utilities.InchesToPoints(1.75f), Utilities.InchesToPoints(1.75f) };
            component.HeaderTable.SetWidths(columnsWidth);
            component.HeaderTable.SetTotalWidth(columnsWidth);
            component.HeaderTable.LockedWidth = true;

            PdfPCell tableCell = TableCellCol1(HOISLabels.Air_Leakage_Rate_at);
            tableCell.BorderWidthTop = borderTable;
            component.HeaderTable.AddCell(tableCell);

            tableCell = TableCellColRest(string.Format("{0:0.##} {1}", reportHOIS.HouseOutput.AirLeakageRate,
                                                       HOISLabels.air_changes_hour));
            tableCell.BorderWidthTop = borderTable;
            component.HeaderTable.AddCell(tableCell);

            component.HeaderTable.AddCell(TableCellCol1(string.Format("{0} ", HOISLabels.Equivalent_leakage_area)));
            component.HeaderTable.AddCell(TableCellColRest(string.Format("{0:0.#} {1}{2} ({3:0} {4}{5})",
                                                      reportHOIS.HouseOutput.EquivalentLeakageArea_cm2, "cm",
                                                      Convert.ToChar(178),
                                                      reportHOIS.HouseOutput.EquivalentLeakageArea_in2,
                                                      HOISLabels.inches_short, Convert.ToChar(178))));
            component.HeaderTable.AddCell(TableCellCol1(string.Format("{0} ", HOISLabels.Normalized_leakage_area)));
            // Normalized leakage prints as cm² per m², followed in brackets by in² per 100 ft².
            component.HeaderTable.AddCell(TableCellColRest(string.Format("{0:0.#} {1}{2}/{3}{4} ({5:0.#} {6}{7}/100 {8}{9})",
                                                      reportHOIS.HouseOutput.NormalizedLeakageArea_cm2_m2, "cm",
                                                      Convert.ToChar(178), "m", Convert.ToChar(178),
                                                      reportHOIS.HouseOutput.NormalizedLeakageArea_in2_ft2,
                                                      HOISLabels.inches_short, Convert.ToChar(178),
                                                      HOISLabels.ft, Convert.ToChar(178))));

            component.TableType = 2;
        }
        /// <summary>
        /// Lists foundations ordered by type and then by exposed area. Composite foundations expand
        /// into one row per section, with the area shared out by percentage.
        /// </summary>
        private void TableCreationBasement(HouseComponentTable component)
        {
            component.HeaderTable = TableType2();
            component.ComponentTable = TableType2Structure();
            var cellText = string.Empty;
            foreach (var item in reportHOIS.HouseOutput.HouseComponentsList.Foundations.OrderBy(x => x.type).ThenBy(x => x.exposed_area_m2))
            {
                if (item.composition)
                {
                    foreach (var section in item.Composite)
                    {
                        component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}", section.Type)));
                        if (section.NominalRsi <= decimal.Zero)
                        {
                            cellText = HOISLabels.N_A;
                        }
                        else
                        {
                            // For sections, the nominal R value is converted from RSI here and
                            // rounded to one decimal, while the effective R value below is rounded
                            // to a whole number.
                            cellText = string.Format(HOISLabels.Format_rsi_r, section.NominalRsi, Math.Round(Conversions.ConvertUnits(eConversionType.CtoR, eUnitType.Metric, section.NominalRsi), 1));
                        }
                        component.ComponentTable.AddCell(TableCellColRest(cellText));
                        if (section.EffectiveRSI <= decimal.Zero)
                        {
                            cellText = HOISLabels.N_A;
                        }
                        else
                        {
                            cellText = string.Format(HOISLabels.Format_rsi_r, section.EffectiveRSI, Math.Round(Conversions.ConvertUnits(eConversionType.CtoR, eUnitType.Metric, section.EffectiveRSI)));
                        }
                        component.ComponentTable.AddCell(TableCellColRest(cellText));

                        // A section takes its percentage of the foundation's exposed area; for
                        // example, 80 m² at 25% gives 20 m².
                        component.ComponentTable.AddCell(TableCellColRest(string.Format(HOISLabels.Format_area,
                                                                     item.exposed_area_m2 * (section.Percent / 100),
                                                                     item.exposed_area_ft2 * (section.Percent / 100))));
                    }

                }
                else
                {
                    component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}", item.type)));
                    if (item.nominal_rsi <= decimal.Zero)
                        cellText = HOISLabels.N_A;
                    else
                        cellText = string.Format(HOISLabels.Format_rsi_r, item.nominal_rsi, item.nominal_r);
                    component.ComponentTable.AddCell(TableCellColRest(cellText));

                    if (item.effective_rsi <= decimal.Zero)
                        cellText = HOISLabels.N_A;
                    else
                        cellText = string.Format(HOISLabels.Format_rsi_r, item.effective_rsi, item.effective_r);
                    component.ComponentTable.AddCell(TableCellColRest(cellText));

                    component.ComponentTable.AddCell(TableCellColRest(string.Format(HOISLabels.Format_area,
                                                                 item.exposed_area_m2, item.exposed_area_ft2)));
                }

            }
        }
        /// <summary>
        /// Lists doors by effective RSI, lowest first, as number, type, U-factor and RSI/R. A
        /// positive RSI is required, otherwise N/A is shown. A full-width row with the total door
        /// area follows.
        /// </summary>
        private void TableCreationDoors(HouseComponentTable component)
        {
            component.ComponentTable = TableType4Structure();
            component.HeaderTable = TableType4();
            foreach (var door in reportHOIS.HouseOutput.HouseComponentsList.Doors.OrderBy(x => x.effective_rsi))
            {
                component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}", door.number)));
                component.ComponentTable.AddCell(TableCellColRest(string.Format("{0}", door.type)));
                component.ComponentTable.AddCell(TableCellColRest(string.Format(HOISLabels.Format_U_factor, door.ufactor_w_m2_c, door.ufactor_btu_ft2_f)));
                string strTemp = HOISLabels.N_A;
                if (door.effective_rsi > decimal.Zero)
                {
                    strTemp = string.Format(HOISLabels.Format_rsi_r, door.effective_rsi, door.effective_r);
                }
                component.ComponentTable.AddCell(TableCellColRest(strTemp));

            }
            component.ComponentTable.AddCell(TableCellBottom(string.Format("{0}: {1:0.##} {2}{3} ({4:0.#} {5}{6})", 
                HOISLabels.Total_door_area, reportHOIS.HouseOutput.HouseComponentsList.DoorsTotalM2, "m", Convert.ToChar(178),
                reportHOIS.HouseOutput.HouseComponentsList.DoorsTotalFt2, HOISLabels.ft, Convert.ToChar(178)),4));
        }
        /// <summary>
        /// Lists windows by effective RSI, lowest first, in the same four-column layout as doors,
        /// followed by a full-width row with the total window area.
        /// </summary>
        private void TableCreationWindows(HouseComponentTable component)
        {
            component.HeaderTable = TableType4();
            component.ComponentTable = TableType4Structure();
            foreach (var item in reportHOIS.HouseOutput.HouseComponentsList.Windows.OrderBy(x => x.effective_rsi))
            {
                component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}", item.number)));
                component.ComponentTable.AddCell(TableCellColRest(string.Format("{0}", item.type)));
                component.ComponentTable.AddCell(TableCellColRest(string.Format(HOISLabels.Format_U_factor, item.ufactor_w_m2_c, item.ufactor_btu_ft2_f)));
                string strTemp = HOISLabels.N_A;
                if (item.effective_rsi > decimal.Zero)
                {
                    strTemp = string.Format(HOISLabels.Format_rsi_r, item.effective_rsi, item.effective_r);
                }
                component.ComponentTable.AddCell(TableCellColRest(strTemp));
            }
            component.ComponentTable.AddCell(TableCellBottom(string.Format("{0}: {1:0.##} {2}{3} ({4:0.#} {5}{6})",
                HOISLabels.Total_window_area, reportHOIS.HouseOutput.HouseComponentsList.WindowsTotalM2, "m", Convert.ToChar(178),
                reportHOIS.HouseOutput.HouseComponentsList.WindowsTotalFt2, HOISLabels.ft, Convert.ToChar(178)),4));
        }
        /// <summary>
        /// Builds the insulation header as one cell spanning all four data columns. Inside it, a
        /// three-column table holds type, a nested two-column block with the "insulation value"
        /// caption over the nominal and effective headings, and area. The middle width is halved
        /// for the nested block, so its two columns match the two 0.75-inch data columns when
        /// col2Width is 1.5 inches.
        /// </summary>
        private PdfPCell TableHeaderType2(float col1Width, float col2Width, float col3Width)
        {
            var columTable = new PdfPTable(3);
            PdfPCell column;
            var columnsWidth = new[] { col1Width, col2Width, col3Width };
            columTable.SetWidths(columnsWidth);
            columTable.SetTotalWidth(columnsWidth);
            columTable.LockedWidth = true;
            var rightTable = new PdfPTable(2);
            columnsWidth = new[] { col2Width / 2, col2Width / 2 };
            rightTable.SetWidths(columnsWidth);
            rightTable.SetTotalWidth(columnsWidth);
            rightTable.LockedWidth = true;

            columTable.AddCell(TableCellHeaderCol1(HOISLabels.TYPE));
            column = TableCellHeaderColRest(HOISLabels.INSULATION_VALUE);
            column.BorderWidthLeft = 0;
            column.BorderWidthRight = borderTable;
            column.BorderWidthTop = 0;
            column.BorderWidthBottom = 0;
            column.Colspan = 2;
            rightTable.AddCell(column);
            column = TableCellHeaderColRest(string.Format("{0} ", HOISLabels.Nominal_RSI_R));
            rightTable.AddCell(column);
            column = TableCellHeaderColRest(string.Format("{0} ", HOISLabels.Effective_RSI_R));
            rightTable.AddCell(column);

            column = new PdfPCell(rightTable)
            {
                BackgroundColor = new BaseColor(System.Drawing.ColorTranslator.FromHtml(colorHtml)),
                BorderWidth = 0,
            };
            columTable.AddCell(column);
            column = TableCellHeaderColRest(string.Format("{0}\n{1}{2} ({3}{4})",
                HOISLabels.Area.ToUpper(), "m", Convert.ToChar(178), HOISLabels.ft, Convert.ToChar(178)));
            columTable.AddCell(column);

            // A fixed height of 0.6 inch fits the two-level heading. All four outer borders are
            // drawn because the inner cells have only some of their borders.
            column = new PdfPCell(columTable) { BorderWidthLeft = borderTable, BorderWidthRight = borderTable, BorderWidthTop = borderTable, BorderWidthBottom = borderTable, Colspan = 4, FixedHeight = Utilities.InchesToPoints(0.6f) };
            return column;
        }
        /// <summary>
        /// Two-column header for the not-in-rating list, 0.3 inch high, built on the same structure
        /// as its data table so the column edges line up.
        /// </summary>
        private PdfPTable TableType8()
        {
            var titleTable = TableType8Structure();
            PdfPCell tableCell = TableCellHeaderCol1(HOISLabels.TYPE);
            tableCell.FixedHeight = Utilities.InchesToPoints(0.3f);
            titleTable.AddCell(tableCell);

            titleTable.AddCell(TableCellHeaderColRest(HOISLabels.ESTIMATED_ENERGY_USE));
            return titleTable;
        }

        /// <summary>
        /// Two equal 1.75-inch columns, 3.5 inches in all, matching the column table width.
        /// </summary>
        private PdfPTable TableType8Structure()
        {
            PdfPTable table = new PdfPTable(2);
            var columnsWidth = new[] { Utilities.InchesToPoints(1.75f), Utilities.InchesToPoints(1.75f) };
            table.SetWidths(columnsWidth);
            table.SetTotalWidth(columnsWidth);
            table.LockedWidth = true;
            return table;
        }
        /// <summary>
        /// Wraps a three-column header into one cell spanning three columns, drawing the outer
        /// borders that the inner header cells leave out.
        /// </summary>
        private PdfPCell TableHeaderType7(float col1Width, float col2Width, float col3Width, string col1Text, string col2Text, string col3Text)
        {
            var relativeWidths = new[] { col1Width, col2Width, col3Width };
            PdfPTable mLeftDoors = new PdfPTable(3);
            mLeftDoors.SetWidths(relativeWidths);
            mLeftDoors.SetTotalWidth(relativeWidths);
            mLeftDoors.LockedWidth = true;
            mLeftDoors.AddCell(TableCellHeaderCol1(col1Text));
            mLeftDoors.AddCell(TableCellHeaderColRest(col2Text));
            mLeftDoors.AddCell(TableCellHeaderColRest(col3Text));
            return new PdfPCell(mLeftDoors) { BorderWidthLeft = borderTable, BorderWidthRight = borderTable, BorderWidthTop = borderTable, BorderWidthBottom = borderTable, Colspan = 3 };
        }

        /// <summary>
        /// Header for the ventilation table. It shares its widths with the data structure, so the
        /// copied header rows and the data rows line up.
        /// </summary>
        private PdfPTable TableType6Ventilation()
        {
            PdfPTable titleTable = TableType6VentilationStructure();
            titleTable.AddCell(TableCellHeaderCol1(HOISLabels.TYPE));
            titleTable.AddCell(TableCellHeaderColRest(HOISLabels.AIR_FLOW_RATE));
            titleTable.AddCell(TableCellHeaderColRest(HOISLabels.EFFICIENCY));
            return titleTable;
        }

        /// <summary>
        /// Widths of 1.5 + 1.0 + 1.0 = 3.5 inches.
        /// </summary>
        private PdfPTable TableType6VentilationStructure()
        {
            PdfPTable table = new PdfPTable(3);
            var columnsWidth = new[] { Utilities.InchesToPoints(1.5f), Utilities.InchesToPoints(1.0f), Utilities.InchesToPoints(1.0f) };
            table.SetWidths(columnsWidth);
            table.SetTotalWidth(columnsWidth);
            table.LockedWidth = true;
            return table;
        }

        /// <summary>
        /// Output-size and efficiency header used by both the heating and cooling tables.
        /// </summary>
        private PdfPTable TableType6()
        {
            PdfPTable titleTable = TableType6Structure();
            titleTable.AddCell(TableCellHeaderCol1(HOISLabels.TYPE));
            titleTable.AddCell(TableCellHeaderColRest(HOISLabels.OUTPUT_SIZE.ToUpper()));
            titleTable.AddCell(TableCellHeaderColRest(HOISLabels.EFFICIENCY));
            return titleTable;
        }

        /// <summary>
        /// Same 3.5-inch split as the ventilation table.
        /// </summary>
        private PdfPTable TableType6Structure()
        {
            PdfPTable table = new PdfPTable(3);
            var columnsWidth = new[] { Utilities.InchesToPoints(1.5f), Utilities.InchesToPoints(1.0f), Utilities.InchesToPoints(1.0f) };
            table.SetWidths(columnsWidth);
            table.SetTotalWidth(columnsWidth);
            table.LockedWidth = true;
            return table;
        }

        /// <summary>
        /// Header for the window and door tables. The first cell is fixed at 0.44 inch so that the
        /// two-line U-factor heading fits.
        /// </summary>
        private PdfPTable TableType4()
        {
            PdfPTable tebleDoors = TableType4Structure();
            PdfPCell tableCell = TableCellHeaderCol1("#");
            tableCell.FixedHeight = Utilities.InchesToPoints(0.44f);
            tebleDoors.AddCell(tableCell);
            tebleDoors.AddCell(TableCellHeaderColRest(HOISLabels.TYPE));
            tebleDoors.AddCell(TableCellHeaderColRest(HOISLabels.Ufactor_W_m2C_Btu_ft2_F));
            tebleDoors.AddCell(TableCellHeaderColRest(HOISLabels.RSI_r));
            return tebleDoors;
        }

        /// <summary>
        /// Widths of 0.25 + 1.75 + 0.75 + 0.75 = 3.5 inches for number, type, U-factor and RSI.
        /// </summary>
        private PdfPTable TableType4Structure()
        {
            PdfPTable tableDoors = new PdfPTable(4);
            float[] relativeWidths = { Utilities.InchesToPoints(0.25f), Utilities.InchesToPoints(1.75f), Utilities.InchesToPoints(0.75f), Utilities.InchesToPoints(0.75f) };
            tableDoors.SetWidths(relativeWidths);
            tableDoors.SetTotalWidth(relativeWidths);
            tableDoors.LockedWidth = true;
            return tableDoors;
        }

        /// <summary>
        /// The header widths 1.0 + 1.5 + 1.0 give the same 3.5 inches as the four data columns.
        /// </summary>
        private PdfPTable TableType2()
        {
            PdfPTable tableFloors = TableType2Structure();
            tableFloors.AddCell(TableHeaderType2(Utilities.InchesToPoints(1.0f), Utilities.InchesToPoints(1.5f), Utilities.InchesToPoints(1.0f)));
            return tableFloors;
        }

        /// <summary>
        /// Widths of 1.0 + 0.75 + 0.75 + 1.0 = 3.5 inches for type, nominal value, effective value
        /// and area.
        /// </summary>
        private PdfPTable TableType2Structure()
        {
            PdfPTable tableFloors = new PdfPTable(4);
            float[] relativeWidths = { Utilities.InchesToPoints(1.0f), Utilities.InchesToPoints(0.75f), Utilities.InchesToPoints(0.75f), Utilities.InchesToPoints(1.0f) };
            tableFloors.SetWidths(relativeWidths);
            tableFloors.SetTotalWidth(relativeWidths);
            tableFloors.LockedWidth = true;
            return tableFloors;
        }

        /// <summary>
        /// Tank header with type, tank volume and efficiency, wrapped in one cell spanning three
        /// columns.
        /// </summary>
        private PdfPTable TableType7()
        {
            PdfPTable tankTable = TableType7Structure();
            tankTable.AddCell(TableHeaderType7(Utilities.InchesToPoints(1.5f), Utilities.InchesToPoints(1.0f), Utilities.InchesToPoints(1.0f), HOISLabels.TYPE, HOISLabels.TANK_VOLUME, HOISLabels.EFFICIENCY));
            return tankTable;
        }

        /// <summary>
        /// Same 1.5 + 1.0 + 1.0 inch split as the other three-column tables.
        /// </summary>
        private PdfPTable TableType7Structure()
        {
            PdfPTable tankTable = new PdfPTable(3);
            var columnsWidth = new[] { Utilities.InchesToPoints(1.5f), Utilities.InchesToPoints(1.0f), Utilities.InchesToPoints(1.0f) };
            tankTable.SetWidths(columnsWidth);
            tankTable.SetTotalWidth(columnsWidth);
            tankTable.LockedWidth = true;
            return tankTable;
        }

        /// <summary>
        /// One row per ceiling in the list's own order. The first cell shows "name: type" and is
        /// left-aligned, unlike the centered first cells of the other tables.
        /// </summary>
        private void TableCreationAtticCeiling(HouseComponentTable component)
        {
            component.HeaderTable = TableType2();
            component.ComponentTable = TableType2Structure();
            PdfPCell tableCell;
            for (int i = 0; i < reportHOIS.HouseOutput.HouseComponentsList.Ceilings.Count; i++)
            {
                ceiling ceiling = reportHOIS.HouseOutput.HouseComponentsList.Ceilings[i];


                tableCell = TableCellCol1(string.Format("{0}: {1}",ceiling.name,ceiling.type));
                tableCell.HorizontalAlignment = Element.ALIGN_LEFT;
                component.ComponentTable.AddCell(tableCell);
                string cellText = HOISLabels.N_A;
                if (ceiling.nominal_rsi > decimal.Zero)
                    cellText = string.Format(HOISLabels.Format_rsi_r, ceiling.nominal_rsi,
                                                         ceiling.nominal_r);
                component.ComponentTable.AddCell(TableCellColRest(cellText));
                cellText = HOISLabels.N_A;
                if (ceiling.effective_rsi > decimal.Zero)
                    cellText = string.Format(HOISLabels.Format_rsi_r, ceiling.effective_rsi,
                                                         ceiling.effective_r);

                component.ComponentTable.AddCell(TableCellColRest(cellText));
                // The area prints with one optional decimal in m² and the ft² value rounded in
                // brackets, with no unit labels.
                component.ComponentTable.AddCell(TableCellColRest(string.Format("{0:0.#} ({1:0})", ceiling.area_m2,
                                                                ceiling.area_ft2)));

            }
        }

        /// <summary>
        /// One row per exposed floor in the list's own order, with the floor label followed by its
        /// name.
        /// </summary>
        private void TableCreationExposedFloors(HouseComponentTable component)
        {
            component.HeaderTable = TableType2();
            component.ComponentTable = TableType2Structure();

            if (reportHOIS.HouseOutput.HouseComponentsList.Floors == null)
                reportHOIS.HouseOutput.HouseComponentsList.Floors = new List<floor>();

            for (int i = 0; i < reportHOIS.HouseOutput.HouseComponentsList.Floors.Count; i++)
            {
                floor floor = reportHOIS.HouseOutput.HouseComponentsList.Floors[i];



                string cellText = HOISLabels.N_A;
                component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}{1}", HOISLabels.Floor, floor.name)));
                if (floor.nominal_rsi > decimal.Zero)
                    cellText = string.Format(HOISLabels.Format_rsi_r, floor.nominal_rsi, floor.nominal_r);
                component.ComponentTable.AddCell(TableCellColRest(cellText));
                cellText = HOISLabels.N_A;
                if (floor.effective_rsi > decimal.Zero)
                    cellText = string.Format(HOISLabels.Format_rsi_r, floor.effective_rsi, floor.effective_r);
                component.ComponentTable.AddCell(TableCellColRest(cellText));
                component.ComponentTable.AddCell(TableCellColRest(string.Format(HOISLabels.Format_area, floor.area_m2, floor.area_ft2)));


            }
        }

        /// <summary>
        /// One row per wall, ordered by area, smallest first; a nominal or effective value that is
        /// not positive shows N/A.
        /// </summary>
        private void TableCreationMainWalls(HouseComponentTable component)
        {
            component.HeaderTable = TableType2();
            component.ComponentTable = TableType2Structure();
            string cellText = string.Empty;
            foreach (var wall in reportHOIS.HouseOutput.HouseComponentsList.Walls.OrderBy(x => x.area_m2))
            {
                component.ComponentTable.AddCell(TableCellCol1(string.Format("{0}", wall.type)));
                if (wall.nominal_rsi <= decimal.Zero)
                    cellText = HOISLabels.N_A;
                else
                    cellText = string.Format(HOISLabels.Format_rsi_r, wall.nominal_rsi, wall.nominal_r);
                component.ComponentTable.AddCell(TableCellColRest(cellText));
                if (wall.effective_rsi <= decimal.Zero)
                    cellText = HOISLabels.N_A;
                else
                    cellText = string.Format(HOISLabels.Format_rsi_r, wall.effective_rsi, wall.effective_r);
                component.ComponentTable.AddCell(TableCellColRest(cellText));
                component.ComponentTable.AddCell(TableCellColRest(string.Format(HOISLabels.Format_area, wall.area_m2, wall.area_ft2)));
            }
        }

        /// <summary>
        /// One full-width row per warning, each holding an icon-and-text sub-table.
        /// </summary>
        private void TableCreationWarnings(HouseComponentTable component)
        {
            component.ComponentTable = TableTypeWarning();

            PdfPCell cellTable;
            foreach (var warning in reportHOIS.HouseOutput.WarningList)
            {
                cellTable = new PdfPCell(WarningTableSign(warning)) { Border = 0, Padding = 0 };
                component.ComponentTable.AddCell(cellTable);
            }
        }

        /// <summary>
        /// Adds a single line with an underlined link, and only when the solar-ready flag is set;
        /// otherwise the table stays empty and AddHouseComponent skips the section.
        /// </summary>
        private void TableCreationRenewable(HouseComponentTable component)
        {
            component.ComponentTable = TableTypeWarning();

            PdfPCell cellTable;

            int paddingMinText = 0;
            if (reportHOIS.HouseOutput.SolarReadyFlag)
            {
                Phrase texto = new Phrase(10f, HOISLabels.Page2_FR171_Your_home_Text001, itFont.GetBlack(9.5f));
                var tlink1 = new Chunk(HOISLabels.Page2_FR171_Your_home_Text002, itFont.GetFontColor(9.5f, BaseColor.BLUE));
                tlink1.SetUnderline(1, -2);
                var link1 = new Anchor(tlink1);
                // The link target and name are both the label text itself.
                link1.Reference = HOISLabels.Page2_FR171_Your_home_Text002;
                link1.Name = HOISLabels.Page2_FR171_Your_home_Text002;

                texto.Add(link1);

                cellTable = new PdfPCell(texto) { Border = 0, Padding = paddingMinText };
                component.ComponentTable.AddCell(cellTable);
            }
        }

        /// <summary>
        /// Collects reduced-use notes for hot water, interior lighting and appliances. Each group
        /// starts with a bold line that includes its savings, followed by one line per
        /// energy-saving item that applies.
        /// </summary>
        private void TableCreationReduceUse(HouseComponentTable component)
        {
            component.ComponentTable = TableTypeWarning();

            string text = string.Empty;

            // The introductory line appears when any of the three savings totals is positive.
            if ((reportHOIS.HouseOutput.NZEReducedUse.SavingAppliance.Savings > decimal.Zero) ||
               (reportHOIS.HouseOutput.NZEReducedUse.SavingsHotWater.Savings > decimal.Zero) ||
               (reportHOIS.HouseOutput.NZEReducedUse.SavingsLight.Savings > decimal.Zero))
                component.ComponentTable.AddCell(WarningCell(new Phrase(10f, HOISLabels.Warning_head_Your_EnerGuide_Rating_includes, itFont.GetBlack(9f))));

            if (reportHOIS.HouseOutput.NZEReducedUse.SavingsHotWater.Savings > decimal.Zero)
            {
                text = HOISLabelsRes.GetString(
                            "Warning_Reduced_Use_Assumptions2" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                            Thread.CurrentThread.CurrentUICulture);
                Phrase ph = new Phrase();
                ph.Add(new Chunk(string.Format(HOISLabels.Warning_Reduced_Use_Assumptions1, reportHOIS.HouseOutput.NZEReducedUse.SavingsHotWater.Savings), itFont.GetBlackBold(9f)));
                ph.Add(new Chunk(string.Format("\n{0}", text), itFont.GetBlack(9f)));
                Phrase phrase = ph;
                component.ComponentTable.AddCell(WarningCellFirstRow(phrase));
                if (reportHOIS.HouseOutput.NZEReducedUse.Showerheads.EnergySaver)
                    component.ComponentTable.AddCell(WarningCell(new Phrase(10f, HOISLabels.Warning_Reduced_Use_Assumptions_Low_Flow_showerheads, itFont.GetBlack(9f))));
                if (reportHOIS.HouseOutput.NZEReducedUse.BathroomFaucets.EnergySaver)
                    component.ComponentTable.AddCell(WarningCell(new Phrase(10f, HOISLabels.Warning_Reduced_Use_Assumptions_Low_Flow_bathroom_faucets, itFont.GetBlack(9f))));
                if (reportHOIS.HouseOutput.NZEReducedUse.ClothesWasherHotWater.EnergySaver)
                    component.ComponentTable.AddCell(WarningCell(new Phrase(10f, HOISLabels.FR182_Warning, itFont.GetBlack(9f))));
                if (reportHOIS.HouseOutput.NZEReducedUse.DishWasherHotWater.EnergySaver)
                    component.ComponentTable.AddCell(WarningCell(new Phrase(10f, HOISLabels.FR183_Warning, itFont.GetBlack(9f))));

            }

            if (reportHOIS.HouseOutput.NZEReducedUse.InteriorLighting.Savings > decimal.Zero)
            {
                // Only lighting codes "1" and "2" produce a note; each code picks its own
                // explanation text.
                if ((reportHOIS.HouseOutput.NZEReducedUse.InteriorLighting.Code == "1") || (reportHOIS.HouseOutput.NZEReducedUse.InteriorLighting.Code == "2"))
                {
                    if (reportHOIS.HouseOutput.NZEReducedUse.InteriorLighting.Code == "1")
                    {
                        text = HOISLabelsRes.GetString(
                            "Warning_Reduced_Use_Assumptions_Lightning_Savings_Mid_25" +
                            reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                    }
                    if (reportHOIS.HouseOutput.NZEReducedUse.InteriorLighting.Code == "2")
                    {
                        text = HOISLabelsRes.GetString(
                            "Warning_Reduced_Use_Assumptions_Lightning_Savings_Mid_75" +
                            reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                    }
                    Phrase ph = new Phrase();
                    ph.Add(new Chunk(string.Format(HOISLabels.Warning_Reduced_Use_Assumptions_Lightning_Savings, reportHOIS.HouseOutput.NZEReducedUse.InteriorLighting.Savings), itFont.GetBlackBold(9f)));
                    ph.Add(new Chunk(string.Format("\n{0}", text), itFont.GetBlack(9f)));
                    Phrase phrase = ph;
                    component.ComponentTable.AddCell(WarningCellFirstRow(phrase));
                }
            }

            if (reportHOIS.HouseOutput.NZEReducedUse.SavingAppliance.Savings > decimal.Zero)
            {
                text = HOISLabelsRes.GetString(
                            "Warning_Reduced_Use_Assumptions_Applliance_Saving2" +
                            reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                Phrase ph = new Phrase();
                ph.Add(new Chunk(string.Format(HOISLabels.Warning_Reduced_Use_Assumptions_Applliance_Saving1, reportHOIS.HouseOutput.NZEReducedUse.SavingAppliance.Savings), itFont.GetBlackBold(9f)));
                ph.Add(new Chunk(string.Format("\n{0}", text), itFont.GetBlack(9f)));
                Phrase phrase = ph;
                component.ComponentTable.AddCell(WarningCellFirstRow(phrase));

                // Each appliance line shows its savings in kWh per year, and only for appliances
                // marked as energy savers.
                if (reportHOIS.HouseOutput.NZEReducedUse.Refrigerator.EnergySaver)
                    component.ComponentTable.AddCell(WarningCell(new Phrase(10f, string.Format("{0}: {1} {2}", HOISLabels.Refrigerator, reportHOIS.HouseOutput.NZEReducedUse.Refrigerator.Savings, HOISLabels.kWh_year), itFont.GetBlack(9f))));

                if (reportHOIS.HouseOutput.NZEReducedUse.Range.EnergySaver)
                    component.ComponentTable.AddCell(WarningCell(new Phrase(10f, string.Format("{0}: {1} {2}", HOISLabels.Electric_Range, reportHOIS.HouseOutput.NZEReducedUse.Range.Savings, HOISLabels.kWh_year), itFont.GetBlack(9f))));

                if (reportHOIS.HouseOutput.NZEReducedUse.DishWasherAppliance.EnergySaver)
                    component.ComponentTable.AddCell(WarningCell(new Phrase(10f, string.Format("{0}: {1} {2}", HOISLabels.Dishwasher, reportHOIS.HouseOutput.NZEReducedUse.DishWasherAppliance.Savings, HOISLabels.kWh_year), itFont.GetBlack(9f))));

                if (reportHOIS.HouseOutput.NZEReducedUse.ClothesWasherAppliance.EnergySaver)
                    component.ComponentTable.AddCell(WarningCell(new Phrase(10f, string.Format("{0}: {1} {2}", HOISLabels.Clothes_Washer, reportHOIS.HouseOutput.NZEReducedUse.ClothesWasherAppliance.Savings, HOISLabels.kWh_year), itFont.GetBlack(9f))));

                if (reportHOIS.HouseOutput.NZEReducedUse.ClothesDryer.EnergySaver)
                    component.ComponentTable.AddCell(WarningCell(new Phrase(10f, string.Format("{0}: {1} {2}", HOISLabels.Electric_Clothes_Dryer, reportHOIS.HouseOutput.NZEReducedUse.ClothesDryer.Savings, HOISLabels.kWh_year), itFont.GetBlack(9f))));
            }
        }
        /// <summary>
        /// One column of 3.5 inches, used for the warning, renewable and reduced-use sections.
        /// </summary>
        private PdfPTable TableTypeWarning()
        {
            var tableWarnings = new PdfPTable(1);
            float[] relativeWidths = { Utilities.InchesToPoints(3.5f) };
            tableWarnings.SetWidths(relativeWidths);
            tableWarnings.SetTotalWidth(relativeWidths);
            tableWarnings.LockedWidth = true;
            return tableWarnings;
        }
        /// <summary>
        /// Plain note line with 2 points of space below.
        /// </summary>
        private PdfPCell WarningCell(Phrase text)
        {
            return new PdfPCell(text) { Border = 0, Padding = 0, PaddingBottom = 2f };
        }
        /// <summary>
        /// Group heading line with 2 points above and 3 below, a little more than WarningCell so
        /// that groups are visibly separated.
        /// </summary>
        private PdfPCell WarningCellFirstRow(Phrase text)
        {
            return new PdfPCell(text) { Border = 0, Padding = 0, PaddingBottom = 3f, PaddingTop = 2f };
        }
        /// <summary>
        /// Builds a two-column sub-table, 0.51 + 2.95 inches: a warning icon scaled to 0.35 inch,
        /// then the message. Combustion and vermiculite warnings get italic insertions, and the
        /// vermiculite one also gets a link followed by a period; all others print plain.
        /// </summary>
        private PdfPTable WarningTableSign(Warning warning)
        {
            PdfPTable subTable = new PdfPTable(2);
            var subTableRelativeWidths = new[] { Utilities.InchesToPoints(0.51f), Utilities.InchesToPoints(2.95f) };
            subTable.SetWidths(subTableRelativeWidths);
            subTable.SetTotalWidth(subTableRelativeWidths);
            subTable.LockedWidth = true;

            iTextSharp.text.Image image = Utility.SetImage(ERSImages.Image_warning, "");
            image.ScaleAbsolute(Utilities.InchesToPoints(0.35f), Utilities.InchesToPoints(0.35f));
            PdfPCell cell = new PdfPCell(image) { Border = 0, PaddingLeft = 0, RightIndent = 0, PaddingTop = 5, BorderWidthLeft = 0, BorderWidthRight = 0, BorderWidthTop = 0 };
            subTable.AddCell(cell);

            iTextUtility utility = new iTextUtility();
            Phrase phraseLine1 = new Phrase();

            if (warning.WarningId == "combustion")
                phraseLine1 = utility.InsertItalic(warning.WarningMessage, HOISLabels.warning_combustion_2, phraseLine1, 9f);
            else if (warning.WarningId == "vermiculite")
            {
                phraseLine1 = utility.InsertItalic(warning.WarningMessage, URLabels.s07_fr008_t020_yourhealth, phraseLine1, 9f);
                phraseLine1.Add(new Chunk(" "));
                phraseLine1.Add(utility.CreateLink(warning.WarningLink, 9f));
                phraseLine1.Add(new Chunk("."));
            }
            else
                phraseLine1.Add(new Chunk(warning.WarningMessage, itFont.GetBlack(9)));

            cell = new PdfPCell(phraseLine1) { Border = 0, BorderWidthTop = 0, HorizontalAlignment=Element.ALIGN_TOP };
            subTable.AddCell(cell);
            return subTable;
        }
        /// <summary>
        /// First-column data cell: left, right and bottom borders with no top border, so it joins
        /// the header or row above without doubling the line.
        /// </summary>
        private PdfPCell TableCellCol1(string phraseText)
        {
            return new PdfPCell(new Phrase(phraseText, itFont.GetBlack(9f)))
                {
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    VerticalAlignment = Element.ALIGN_MIDDLE,
                    Padding = 0f,
                    PaddingLeft = 3,
                    PaddingBottom = 3f,
                    PaddingRight = 3,
                    BorderWidth = 0,
                    BorderWidthLeft = borderTable,
                    BorderWidthRight = borderTable,
                    BorderWidthBottom = borderTable
                };
        }
        /// <summary>
        /// Data cell for later columns: only right and bottom borders, because the cell to its left
        /// already draws the shared edge.
        /// </summary>
        private PdfPCell TableCellColRest(string phraseText)
        {
            return new PdfPCell(new Phrase(phraseText, itFont.GetBlack(9f)))
                {
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    VerticalAlignment = Element.ALIGN_MIDDLE,
                    Padding = 0,
                    PaddingBottom = 4f,
                    PaddingRight = 4f,
                    PaddingLeft = 4f,
                    BorderWidth = 0,
                    BorderWidthLeft = 0,
                    BorderWidthRight = borderTable,
                    BorderWidthBottom = borderTable,
                    BorderWidthTop = 0
                };
        }

        /// <summary>
        /// Left-aligned cell spanning colSpan columns, used for totals and notes under a table; it
        /// draws its own left, right and bottom borders.
        /// </summary>
        private PdfPCell TableCellBottom(string phraseText, int colSpan)
        {
            return new PdfPCell(new Phrase(phraseText, itFont.GetBlack(9f)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                Padding = 0,
                PaddingBottom = 4f,
                PaddingRight = 4f,
                PaddingLeft = 4f,
                BorderWidth = 0,
                BorderWidthLeft = borderTable,
                BorderWidthRight = borderTable,
                BorderWidthBottom = borderTable,
                BorderWidthTop = 0,
                Colspan = colSpan
            };
        }

        /// <summary>
        /// Gray first-column header cell with all four borders.
        /// </summary>
        private PdfPCell TableCellHeaderCol1(string phraseText)
        {
            return new PdfPCell(new Phrase(phraseText, itFont.GetBlackBold(9f)))
                {
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    VerticalAlignment = Element.ALIGN_MIDDLE,
                    BackgroundColor = itFont.GetGray(),
                    Padding = 0,
                    PaddingLeft = 3,
                    PaddingBottom = 3,
                    PaddingTop = 1,
                    PaddingRight = 1,
                    BorderWidthLeft = borderTable,
                    BorderWidthRight = borderTable,
                    BorderWidthBottom = borderTable,
                    BorderWidthTop = borderTable
                };
        }

        /// <summary>
        /// Draws the green divider at 4.245 inches. On page one it starts 3.87 inches below
        /// yTopHOIS to clear the header, and on other pages 1.64 inches below; it always ends 10
        /// inches below, at about 87 points on Letter.
        /// </summary>
        private void HOISDrawVerticalLine(float yTopHOIS, int pageNumber)
        {
            this.cb.SetLineWidth(0.1f);
            this.cb.SetColorStroke(new BaseColor(153, 204, 0));
            this.cb.MoveTo(Utilities.InchesToPoints(4.245f), yTopHOIS - Utilities.InchesToPoints(pageNumber == 1 ? 3.87f : 1.64f));
            this.cb.LineTo(Utilities.InchesToPoints(4.245f), yTopHOIS - Utilities.InchesToPoints(10));
            this.cb.Stroke();

        }

        /// <summary>
        /// Fully bordered, centered cell used in the first-page energy tables; the caller chooses
        /// the font and background color.
        /// </summary>
        private PdfPCell TableColumnCell(string phraseText, Font cellFont, BaseColor cellBackgroundColor)
        {
            var headerCell = new PdfPCell(new Phrase(phraseText, cellFont))
                                 {
                                     HorizontalAlignment = Element.ALIGN_CENTER,
                                     VerticalAlignment = Element.ALIGN_MIDDLE,
                                     BackgroundColor = cellBackgroundColor,
                                     BorderWidth = borderTable,
                                     PaddingBottom=4f
                                 };

            return headerCell;
        }

        #endregion

        /// <summary>
        /// Gray header cell for the columns after the first: no left border, because the
        /// neighbouring cell already draws it.
        /// </summary>
        private PdfPCell TableCellHeaderColRest(string text)
        {
            return new PdfPCell(new Phrase(text, itFont.GetBlackBold(9f)))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BackgroundColor = itFont.GetGray(),
                Padding = 0,
                PaddingLeft = 1,
                PaddingBottom = 4,
                PaddingTop = 2,
                PaddingRight = 1,
                BorderWidthLeft = 0,
                BorderWidthRight = borderTable,
                BorderWidthBottom = borderTable,
                BorderWidthTop = borderTable
            };
        }

        /// <summary>
        /// Writes one detail page: the building-type-specific title, the envelope subtitle on page
        /// 2 only, then leftTable at the left margin and rightTable from the page middle plus 0.1
        /// inch, both drawn directly at a fixed top. The tables are not split here, so their height
        /// depends on the 610-point budget used in TablesCalculation. Exceptions are swallowed.
        /// </summary>
        private void CreateHOISSecondPage(float xLeft, PdfPTable leftTable, PdfPTable rightTable, int pageNumber)
        {
            try
            {
                // The title sits 1.265 inches below yTopHOIS (807 − 91.08 ≈ 715.9 on Letter), and
                // the tables start 0.3 inch lower, at about 694.3.
                float yTop = yTopHOIS - Utilities.InchesToPoints(1.265f);
                float yDecrease = Utilities.InchesToPoints(0.3f);
                float xPadding = Utilities.InchesToPoints(0.1f);
                float tableWidth = Utilities.InchesToPoints(4.46f);

                var titleBigFont = itFont.GetFontColor(18, itFont.GetGreen());
                string text = HOISLabelsRes.GetString(
                                "HOUSE_DETAILS" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                                Thread.CurrentThread.CurrentUICulture);
                pdfUtility.WriteTextOneLine(text.ToUpper(), xLeft, yTop, pageWidth - 2 * xLeft, 5f, titleBigFont, 1);
                yTop -= yDecrease;

                if (pageNumber == 2)
                    pdfUtility.WriteTextOneLine(HOISLabels.BUILDING_ENVELOPE_DETAILS, xLeft, yTop,
                                                tableWidth, 5f,
                                                itFont.GetFontColor(14f, itFont.GetGreen()), 0);

                leftTable.WriteSelectedRows(0, -1, xLeft, yTop , cb);
                // The right table is written only when it exists and the left one has rows; on
                // Letter it starts at 306 + 7.2 = 313.2 points.
                if ((rightTable != null) && (leftTable.Rows.Count > 0))
                    rightTable.WriteSelectedRows(0, -1, (pageWidth / 2) + xPadding, yTop, cb);
                this.HOISDrawVerticalLine(yTopHOIS, 2);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Writes the glossary page. The page gets a background image and a title, and then the
        /// entries are collected, sorted by their title text, and flowed through two columns,
        /// ending with a link line. Exceptions are swallowed.
        /// </summary>
        private void CreateHOISThirdPage(Document docPdf, float xLeft)
        {
            List<PageElement> pageContent = new List<PageElement>();
            string text = string.Empty;
            float textBottomSpace3rdPage = 10f;
            float textBottomSpace3rdPage2 = 9f;
            try
            {
                var imgBackg = Utility.SetImage(HOISLabels.Image_ThirdPageBackGround, "");
                // The background spans the page width minus both side margins and the page height
                // minus 3 × 0.73 inch, starting 0.93 inch above the bottom edge.
                imgBackg.ScaleAbsolute(docPdf.PageSize.Width - 2 * xLeft, docPdf.PageSize.Height - 3 * Utilities.InchesToPoints(0.73f));
                imgBackg.SetAbsolutePosition(xLeft, Utilities.InchesToPoints(0.93f));
                this.cb.AddImage(imgBackg);

                var sup2 = new Chunk("2", itFont.GetBlack(6));
                // A negative text rise lowers the "2", so it prints as a subscript.
                sup2.SetTextRise(-3);
                var colBody = new ColumnText(cb);
                colBody.Alignment = Element.ALIGN_LEFT;
                colBody.ExtraParagraphSpace = 0;
                Phrase ph = new Phrase(5, string.Format("{0}", HOISLabels.GLOSSARY), itFont.GetFontColor(14f, itFont.GetGreen()));
                this.pdfUtility.WriteTextOneLine(ph, xLeft, yTopHOIS - Utilities.InchesToPoints(1.29f), Utilities.InchesToPoints(4.46f), Utilities.InchesToPoints(0.16f), 0);

                text = HOISLabelsRes.GetString(
                       "Page3_Airtightness_text" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                       Thread.CurrentThread.CurrentUICulture);
                CreateParagraph(pageContent, HOISLabels.Airtightness, new Phrase(10f, string.Format("{0}\n", text),
                              itFont.GetBlack(9.5f)));

                text = HOISLabelsRes.GetString(
                        "Page3_Design_Heating_Cooling_Load_Text001" +
                        reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                CreateParagraph(pageContent, HOISLabels.Page3_Design_Heating_Cooling_Load,
                                new Phrase(10f, string.Format("{0}\n", text), itFont.GetBlack(9.5f)));

                CreateParagraph(pageContent, HOISLabels.Page3_Energy_From_Solar_Title001,
                              new Phrase(10f, string.Format("{0}\n", HOISLabels.Page3_Energy_From_Solar_Text001), itFont.GetBlack(9.5f)));

                text = HOISLabelsRes.GetString(
                            "Page3_Energy_From_Solar_Text002" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                            Thread.CurrentThread.CurrentUICulture);
                CreateParagraph(pageContent, HOISLabels.Page3_Energy_From_Solar_Title002,
                              new Phrase(10f, string.Format("{0}\n", text), itFont.GetBlack(9.5f)));

                text = HOISLabelsRes.GetString(
                            "Page3_Gigajoule_Text001" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                            Thread.CurrentThread.CurrentUICulture);
                CreateParagraph(pageContent, HOISLabels.Page3_Gigajoule_GJ, new Phrase(10f, string.Format("{0}\n", text), itFont.GetBlack(9.5f)));

                new Chunk("e", itFont.GetBlack(6)).SetTextRise(-3);

                text = HOISLabelsRes.GetString(
                        "Page3_Greenhouse_Gas_GHG_Emissions_text1" +
                        reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                // The first GHG text is HTML-decoded before use, so entities in that resource
                // print as characters.
                Phrase thirdPageGHG = new Phrase(HttpUtility.HtmlDecode(text), itFont.GetBlack(9.5f));
                thirdPageGHG.Add(sup2);

                text = HOISLabelsRes.GetString(
                        "Page3_Greenhouse_Gas_GHG_Emissions_text2" +
                        reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                thirdPageGHG.Add(new Chunk(text));

                // For fr-CA only, a second subscript and a third text part are appended, reusing
                // the same subscript chunk.
                if (reportHOIS.CultureLanguage == "fr-CA")
                {
                    thirdPageGHG.Add(sup2);
                    text = HOISLabelsRes.GetString(
                            "Page3_Greenhouse_Gas_GHG_Emissions_text3" +
                            reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                    thirdPageGHG.Add(new Chunk(text));
                }

                thirdPageGHG.Leading = 10;
                CreateParagraph(pageContent, HOISLabels.Page3_Greenhouse_Gas_GHG_Emissions,
                                new Phrase(thirdPageGHG));

                text = HOISLabelsRes.GetString(
                            "Page3_Heated_floor_area_text1" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                            Thread.CurrentThread.CurrentUICulture);
                CreateParagraph(pageContent, HOISLabels.Page3_Heated_Floor_Area,
                              new Phrase(10f, string.Format("{0}\n", text), itFont.GetBlack(9.5f)));

                CreateParagraph(pageContent, HOISLabels.Page3_Insulation_values,
                              new Phrase(10f, string.Format("{0}\n", HOISLabels.Page3_Insulation_values_Text001), itFont.GetBlack(9.5f)));

                text = HOISLabelsRes.GetString(
                           "Page3_Rated_Energy_Intensity_text" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                           Thread.CurrentThread.CurrentUICulture);
                CreateParagraph(pageContent, HOISLabels.Page3_Rated_Energy_Intensity_title,
                              new Phrase(10f, string.Format("{0}\n", text), itFont.GetBlack(9.5f)));

                text = HOISLabelsRes.GetString(
                            "Page3_Standard_Operating_Conditions_Text001" +
                            reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                CreateParagraph(pageContent, HOISLabels.Page3_Standard_Operating_Conditions,
                              new Phrase(10f, string.Format("{0}\n", text), itFont.GetBlack(9.5f)), P3T3EnergyStandartOperation());

                CreateParagraph(pageContent, HOISLabels.U_factor, new Phrase(10f, string.Format("{0}\n", HOISLabels.Page3_measures_heat_transferred_or_lost_through), itFont.GetBlack(9.5f)));

                string title = HOISLabelsRes.GetString(
                     "A_typical_new_house" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                     Thread.CurrentThread.CurrentUICulture);

                if (reportHOIS.HouseOutput.RulesetType.Equals(RulesetType.EnerGuideRatingSystem))
                {
                    text = HOISLabelsRes.GetString(
                            "Page3_A_typical_new_house_NBC" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                            Thread.CurrentThread.CurrentUICulture);
                }
                else if (reportHOIS.HouseOutput.RulesetType.Equals(RulesetType.OntarioReferenceHouse))
                {
                    text = HOISLabelsRes.GetString(
                            "Page3_A_typical_new_house_ORBC" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                            Thread.CurrentThread.CurrentUICulture);
                }


                CreateParagraph(pageContent, title, new Phrase(10f, string.Format("{0}\n", text), itFont.GetBlack(9.5f)));

                // Sorting by Key, which is the title, puts the glossary in alphabetical order of
                // the localized titles under the current culture, whatever order the entries were
                // added in.
                foreach (PageElement pElem in pageContent.OrderBy(x => x.Key))
                {
                    colBody.AddElement(pElem.Title);
                    colBody.AddElement(pElem.Text);
                    if (pElem.ListText != null && !pElem.ListText.IsEmpty())
                        colBody.AddElement(pElem.ListText);
                }

                Phrase phraseFmreDetails = new Phrase(10, string.Format("{0} ",
                    HOISLabels.Page3_For_more_details_and_examples_of_the_above_terms), itFont.GetBlack(9.5f));
                phraseFmreDetails.Add(pdfUtility.CreateLink(Labels.myenerguide_pelleria_gc_ca, 9f));
                phraseFmreDetails.Add(new Chunk("."));

                var mParrafo = new iTextSharp.text.Paragraph(phraseFmreDetails) { SpacingBefore = textBottomSpace3rdPage, SpacingAfter = textBottomSpace3rdPage2 };
                colBody.AddElement(mParrafo);
                float gutter = 15;
                // Each column is half of the area between the document margins minus a 15-point
                // gutter: (576 − 36 − 15) / 2 = 262.5 points on Letter with default margins.
                float col = (docPdf.Right - docPdf.Left - gutter) / 2;
                int go = 0;
                int c = 0;
                colBody.ExtraParagraphSpace = 1;
                while (ColumnText.HasMoreText(go))
                {
                    // The first pass uses the left column. Every later pass uses the right column,
                    // because c is increased only once.
                    if (c == 0)
                    {
                        colBody.SetSimpleColumn(docPdf.Left + 30, docPdf.Bottom + 40, docPdf.Left + col, docPdf.Top - 60);
                        c++;
                    }
                    else
                    {
                        colBody.SetSimpleColumn(docPdf.Right - col, docPdf.Bottom + 40, docPdf.Right - 20, docPdf.Top - 60);
                    }

                    // Both columns run from 60 points below the top margin down to 40 points above
                    // the bottom margin.
                    colBody.YLine = docPdf.Top - 60;
                    go = colBody.Go();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Create a paragrapf
        /// </summary>
        /// <param name="pageContent">Current Content List</param>
        /// <param name="title">Title of the paragraph</param>
        /// <param name="text">Text of the paragraph</param>
        /// <param name="listText">List of the paragraph (Optional)</param>
        private void CreateParagraph(List<PageElement> pageContent, string title, Phrase text, List listText = null)
        {
            // The title doubles as the sort key, so entries with equal titles keep the order they
            // were added in. Each title gets 10 points above and 2 below.
            iTextSharp.text.Paragraph mParrafo = new iTextSharp.text.Paragraph(10f, string.Format("{0}\n", title), itFont.GetBlackBold(9.5f)) { SpacingAfter = 2, SpacingBefore = 10 };
            PageElement pContent = new PageElement { Key = title, Title = mParrafo, Text = text, ListText = listText };

            pageContent.Add(pContent);
        }

        /// <summary>
        /// Builds a bulleted list of the four standard operating condition texts, each read for the
        /// current building type, with a 15-point indent.
        /// </summary>
        private List P3T3EnergyStandartOperation()
        {
            string text = string.Empty;

            int tabbing = 15;
            float fonSize = 10;
            var list = new List(false, tabbing);
            list.SetListSymbol("•");
            list.Symbol.Font = itFont.GetArialBlack(10f);
            text = HOISLabelsRes.GetString(
                    "Page3_Standard_Operating_Conditions_Bullet001" +
                    reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
            list.Add(new ListItem(new Phrase(fonSize, text, itFont.GetBlack(9.5f))));

            text = HOISLabelsRes.GetString(
                    "Page3_Standard_Operating_Conditions_Bullet002" +
                    reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
            list.Add(new ListItem(new Phrase(fonSize, text, itFont.GetBlack(9.5f))));

            text = HOISLabelsRes.GetString(
                    "Page3_Standard_Operating_Conditions_Bullet003" +
                    reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
            list.Add(new ListItem(new Phrase(fonSize, text, itFont.GetBlack(9.5f))));

            text = HOISLabelsRes.GetString(
                    "Page3_Standard_Operating_Conditions_Bullet004" +
                    reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
            list.Add(new ListItem(new Phrase(fonSize, text, itFont.GetBlack(9.5f))));

            return list;
        }

        /// <summary>
        /// Writes the closing text on the page that already holds the label. A "visit us" line and
        /// a link block are placed near the bottom right, and the next-steps and upgrade paragraphs
        /// flow into a narrow column on the right.
        /// </summary>
        private void CreateHOISFourthPage(Document docPdf, PdfContentByte cb)
        {
            var colText = new ColumnText(cb);
            int leading = 11;
            float spacingBefore = 0f;
            float spacingAfter = 8f;
            string text = string.Empty;

            var visitPhrase = new Phrase(leading, string.Format("{0} ", HOISLabels.Visit_us_today_at), itFont.GetBlack(9.5f));
            // The line starts at 5.109 inches, 1.1 inches above the page bottom, and its width is
            // the page width minus both margins minus 4.479 inches.
            pdfUtility.WriteTextOneLine(visitPhrase, Utilities.InchesToPoints(5.109f), Utilities.InchesToPoints(1.1f),
                                        docPdf.PageSize.Width - Utilities.InchesToPoints(0.63f) * 2f - Utilities.InchesToPoints(4.479f),
                                        Utilities.InchesToPoints(0.16f), 6);
            pdfUtility.HOISMyEnerguideNRCANGCCA(Utilities.InchesToPoints(4.969f), Utilities.InchesToPoints(1.14f),
                                                docPdf.PageSize.Width - 2f * Utilities.InchesToPoints(0.63f) - Utilities.InchesToPoints(4.339f),
                                                Utilities.InchesToPoints(0.49f), 18f);

            var paragraph = new iTextSharp.text.Paragraph(leading, string.Format("{0}", HOISLabels.Next_Steps),
                                                          itFont.GetFontColorBold(14f, itFont.GetGreen()))
                {
                    SpacingBefore = spacingBefore,
                    SpacingAfter = spacingAfter - 5f
                };
            colText.AddElement(paragraph);

            text = HOISLabelsRes.GetString(
                    "NEXT_STEPS_text1" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                    Thread.CurrentThread.CurrentUICulture);
            paragraph = new iTextSharp.text.Paragraph(new Phrase(leading, string.Format("{0} ", text), itFont.GetBlack(9f)))
                {
                    SpacingBefore = spacingBefore,
                    SpacingAfter = spacingAfter - 5f
                };
            colText.AddElement(paragraph);

            text = HOISLabelsRes.GetString(
                    "NEXT_STEPS_text3" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                    Thread.CurrentThread.CurrentUICulture);
            paragraph = new iTextSharp.text.Paragraph(new Phrase(leading, string.Format("{0} ", text), itFont.GetBlack(9f)))
                {
                    SpacingBefore = spacingBefore,
                    SpacingAfter = spacingAfter
                };
            colText.AddElement(paragraph);

            paragraph = new iTextSharp.text.Paragraph(leading + 5, string.Format("{0}", HOISLabels.Page4_UPGRADE_CONSIDERATIONS),
                                                      itFont.GetFontColorBold(14f, itFont.GetGreen()))
                {
                    SpacingBefore = spacingBefore,
                    SpacingAfter = spacingAfter
                };
            colText.AddElement(paragraph);

            paragraph = new iTextSharp.text.Paragraph(leading, HOISLabels.FR200_001_UPGRADE_CONSIDERATIONS_text, itFont.GetBlack(9f))
                {
                    SpacingBefore = spacingBefore,
                    SpacingAfter = spacingAfter
                };
            colText.AddElement(paragraph);

            text = HOISLabelsRes.GetString(
                    "FR200_002_UPGRADE_CONSIDERATIONS_text" + reportHOIS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                    Thread.CurrentThread.CurrentUICulture);
            paragraph = new iTextSharp.text.Paragraph(leading, text, itFont.GetBlack(9f))
                {
                    SpacingBefore = spacingBefore,
                    SpacingAfter = spacingAfter
                };
            colText.AddElement(paragraph);

            int status = 0;
            colText.ExtraParagraphSpace = 1f;
            float columnRight = docPdf.PageSize.Width - Utilities.InchesToPoints(0.63f);
            while (ColumnText.HasMoreText(status))
            {
                // The column runs from 4.969 inches to 0.63 inch inside the right page edge, about
                // 208.9 points wide on Letter, and from the bottom margin to 40 points below the
                // top margin.
                colText.SetSimpleColumn(Utilities.InchesToPoints(4.969f), docPdf.Bottom, columnRight, docPdf.Top - 40f);
                colText.YLine = docPdf.Top - 40f;
                status = colText.Go();
            }
        }

        #endregion
    }
}
