/*
 * Builds a multi-page, encrypted PDF report about a house and its recommended upgrades with
 * iTextSharp, writing it into the caller's MemoryStream. CreateSuReport loads the house data
 * first, and only when that load reports no field errors does it open the document and call the
 * page builders in a fixed order, with docPdf.NewPage between them. Most pages place tables at
 * absolute coordinates on the shared direct content cb. The upgrades section instead queues tables
 * in the ColumnText ct and flows them over as many pages as needed. The builders share the width
 * fields set in CreateSuReport, the mutable yTop, and the ReportEventHandler whose PageTitle later
 * sections change.
 */
using BusinessObjects.ERS;
using ERSReport.Reports;
using ResourcesLibrary.ERSReports;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

using iTextSharp.text;
using BaseColor = iTextSharp.text.BaseColor;
using Font = iTextSharp.text.Font;
using Image = iTextSharp.text.Image;
using Rectangle = iTextSharp.text.Rectangle;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml.pipeline.css;
using iTextSharp.tool.xml.html;
using iTextSharp.tool.xml.pipeline.end;
using iTextSharp.tool.xml.pipeline.html;
using iTextSharp.tool.xml.parser;
using iTextSharp.tool.xml;
using iTextSharp.tool.xml.css;
using Chart = System.Windows.Forms.DataVisualization.Charting.Chart;
using System.Globalization;
using Point = System.Drawing.Point;

namespace ERSReport.SimplRUReport
{
    /// <summary>
    /// Holds the rendering state for one report. cb, w and pdfUtility are assigned only inside
    /// CreateSuReport, so the page methods work only while that method has the document open.
    /// </summary>
    public class SimplRuReport
    {

        #region Private Members

        /// <summary>
        /// Letter-size page, 612 by 792 points at 72 points per inch; every width computed in
        /// CreateSuReport is derived from this size.
        /// </summary>
        private Document docPdf = new Document(PageSize.LETTER);

        /// <summary>
        /// Column text over the direct content, created right after the document is opened.
        /// </summary>
        private ColumnText urs;

        /// <summary>
        /// Direct content of the writer. Every absolute WriteSelectedRows call and every drawing
        /// helper writes onto this canvas.
        /// </summary>
        protected PdfContentByte cb;

        /// <summary>
        /// Drawing and text helper. It is created in CreateSuReport and then replaced in WriteTop
        /// by one built from cb.
        /// </summary>
        private iTextUtility pdfUtility;

        /// <summary>
        /// Source of the report fonts and of the green and grey colours used throughout.
        /// </summary>
        private FontsFactory itFont;

        /// <summary>
        /// Reference top y, set to 792 + 7.2 = 799.2 points when rendering starts. Many positions
        /// are yTop minus an offset, and the page-4 methods shift this field in place, so changing
        /// their call order moves everything placed after them.
        /// </summary>
        private float yTop;

        /// <summary>
        /// Page width less two 0.5in margins: 612 - 72 = 540 points. This is the width of the
        /// upgrade blocks and of most nested tables.
        /// </summary>
        private float ContentWidth;

        /// <summary>
        /// Page width less two 0.75in margins: 612 - 108 = 504 points. It matches the 504-point
        /// flow column used in CreateSec04BulletPoints.
        /// </summary>
        private float ContentWidth075;

        /// <summary>
        /// Page width less two 0.65in margins: 612 - 93.6 = 518.4 points. This is the main content
        /// width on pages 1, 5 and 7.
        /// </summary>
        private float ContentWidth065;

        /// <summary>
        /// Page width less two 1in margins: 468 points.
        /// </summary>
        private float ContentWidthInner;

        private float PageWidth;

        /// <summary>
        /// The PdfWriter, kept so the section methods can read the registered ReportEventHandler
        /// back through w.PageEvent.
        /// </summary>
        private PdfWriter w;

        /// <summary>
        /// 0.5in = 36 points.
        /// </summary>
        private float xLeft05 = Utilities.InchesToPoints(0.5f);

        /// <summary>
        /// 0.75in = 54 points.
        /// </summary>
        private float xLeft075 = Utilities.InchesToPoints(0.75f);

        /// <summary>
        /// 0.65in = 46.8 points. This is the left edge of most absolutely placed tables.
        /// </summary>
        private float xLeft065 = Utilities.InchesToPoints(0.65f);

        private readonly float text_size11 = 11f;

        private readonly float title_size_large14 = 14f;

        private readonly float titleSize = 16f;

        /// <summary>
        /// 11in = 792 points. The page-1 header and house block are positioned down from this value
        /// instead of from yTop.
        /// </summary>
        private float pageHeight = Utilities.InchesToPoints(11);

        /// <summary>
        /// Colour of the large rotated heading on the last page.
        /// </summary>
        private readonly BaseColor HCcolor = new BaseColor(153, 204, 0);

        /// <summary>
        /// Tag reader built over the house XML passed to CreateSuReport.
        /// </summary>
        private ReadXMLTags readTags;

        /// <summary>
        /// Horizontal pitch of the roadmap slots, set in CreateRoadmapChart to (518.4 + 7.2) / 5 =
        /// 105.12 points. DrawUpgradeIcons and DrawUpgradeDesc read it, so they must run after it
        /// is set.
        /// </summary>
        private float _biasX;

        /// <summary>
        /// Number of roadmap slots. Four hold upgrades and the fifth holds the arrow and the
        /// closing caption.
        /// </summary>
        private const int MaxNumberOfIcons = 5;

        /// <summary>
        /// Flow column for the upgrades section, created in CreateSec04BulletPoints. OneCellTable,
        /// NotesTable and LearnMoreSection add to it, so it must exist before they are called.
        /// </summary>
        private ColumnText ct;

        /// <summary>
        /// Last measured height, written by TextCell and AdvisorCommentsRowTable.
        /// </summary>
        private float headerHight;

        /// <summary>
        /// Height of the last table built by OneCellTable.
        /// </summary>
        private float positionY;

        //Houseinformation table
        private float houseImageHeight = Utilities.InchesToPoints(1.5f);

        /// <summary>
        /// 2.5in = 180 points wide; the height above is 1.5in = 108 points. The house picture is
        /// fitted into this box.
        /// </summary>
        private float houseImageWidth = Utilities.InchesToPoints(2.5f);
        /// <summary>
        /// 2.75in = 198 points, the width of the description columns on page 4.
        /// </summary>
        private readonly float descWidth = Utilities.InchesToPoints(2.75f);
        /// <summary>
        /// 7in = 504 points, the width of the disclaimer table and the base width of the health
        /// bullet table.
        /// </summary>
        private readonly float tablewidth = Utilities.InchesToPoints(7f);

        /// <summary>
        /// The flow column spans x 54 to 558, which is 504 points wide.
        /// </summary>
        private static float leftMargin = Utilities.InchesToPoints(0.75f);
        private static float rightMargin = Utilities.InchesToPoints(7.75f);
        /// <summary>
        /// 10.35in - 0.15in = 10.2in = 734.4 points, the top of the flow column.
        /// </summary>
        private static float topMargin = Utilities.InchesToPoints(10.35f) - Utilities.InchesToPoints(0.15f);
        /// <summary>
        /// 0.65in + 0.15in = 0.8in = 57.6 points, the bottom of the flow column.
        /// </summary>
        private static float bottomMargin = Utilities.InchesToPoints(0.65f) + Utilities.InchesToPoints(0.15f);
        /// <summary>
        /// Usable column height, 734.4 - 57.6 = 676.8 points. CheckTablePosition and
        /// CheckRowPosition use it as the page size when estimating breaks.
        /// </summary>
        private static float pageAreaHight = topMargin - bottomMargin;
        #endregion

        #region Public Members
        /// <summary>
        /// Picture copied onto the house info before rendering, so TopLeftHouseImage can place it
        /// on page 1.
        /// </summary>
        public System.Drawing.Image HousePictureOnFirstPage { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Receives copies of the load errors. When CreateSuReport adds entries here, no PDF
        /// content is written.
        /// </summary>
        public List<ERSFieldError> RURFieldErrorList { get; set; }

        /// <summary>
        /// Culture name handed to the business object and used to restore the thread culture in the
        /// comment methods. It must be a valid name, because new CultureInfo throws on null or
        /// unknown names.
        /// </summary>
        public string SelectedCulture { get; set; }
        /// <summary>
        /// True only for exactly "en-CA"; any other English culture gives false. While
        /// AdvisorCommentsTable has switched the thread to en-CA, this reads true.
        /// </summary>
        public static bool IsEnglishCulture
        {
            get
            {
                return System.Threading.Thread.CurrentThread.CurrentCulture.Name == "en-CA";
            }
        }

        public ERSHouseBO ReportSurHouseBo { get; set; }

        #endregion

        /// <summary>
        /// Prepares the fonts, an empty house object and an empty error list. If the house object's
        /// constructor throws, the message is dropped and ReportSurHouseBo stays null.
        /// </summary>
        public SimplRuReport()
        {
            itFont = new FontsFactory();

            try
            {
                ReportSurHouseBo = new ERSHouseBO();
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }

            RURFieldErrorList = new List<ERSFieldError>();
        }

        #region PDFCreation

        /// <summary>
        /// CreatePDF from Simple RUR report
        /// </summary>
        /// <param name="ms">Memory stream</param>
        /// <param name="houseFile">house file</param>
        /// <param name="h2kFile">house file as XML</param>

        public void CreateSuReport(MemoryStream ms, HouseFile houseFile, XDocument h2kFile)
        {
            // Worked widths for the Letter page: ContentWidth 540, ContentWidth075 504,
            // ContentWidth065 518.4, ContentWidthInner 468 points.
            PageWidth = docPdf.PageSize.Width;
            ContentWidth = PageWidth - xLeft05 * 2;
            ContentWidth075 = PageWidth - xLeft075 * 2;
            ContentWidth065 = PageWidth - xLeft065 * 2;
            ContentWidthInner = PageWidth - Utilities.InchesToPoints(1) * 2;

            // The culture must be set on the business object before PopulateFromH2K, which
            // produces the text used in the labels.
            ReportSurHouseBo.SelectedCulture = SelectedCulture;
            ReportSurHouseBo.CultureLanguage = SelectedCulture;
            // Fills HouseOutput and FieldErrorList. The error count decides whether anything is
            // drawn.
            ReportSurHouseBo.PopulateFromH2K(houseFile, true, ERSReportType.SRUR);

            // Any load error stops rendering. The errors are copied to RURFieldErrorList, and
            // since no writer is created, nothing is written to ms.
            if (ReportSurHouseBo.FieldErrorList.Count != 0)
            {
                if (ReportSurHouseBo.FieldErrorList.Count > 0)
                {
                    foreach (ERSFieldError fieldError in ReportSurHouseBo.FieldErrorList)
                    {
                        RURFieldErrorList.Add(fieldError);
                    }
                }
            }
            else
            {
                // Set before the pages are built, because TopLeftHouseImage reads the picture from
                // the house info.
                ReportSurHouseBo.HouseOutput.HouseInfo.HousePicture = HousePictureOnFirstPage;

                // 0.1in above the page top: 792 + 7.2 = 799.2 points.
                yTop = docPdf.PageSize.Height + Utilities.InchesToPoints(0.1f);
                readTags = new ReadXMLTags(h2kFile);
                try
                {
                    // Attaches the writer to the caller's stream; the using block disposes it
                    // after docPdf.Close.
                    using (w = PdfWriter.GetInstance(docPdf, ms))
                    {
                        UTF8Encoding encoding = new UTF8Encoding();

                        // Default permission mask. It is replaced by printing plus screen-reader
                        // access when the "printable" setting is true.
                        int userPermissions = 512;

                        // Convert.ToBoolean returns false for a missing setting. Text that is not
                        // a boolean throws FormatException, which the outer catch turns into error
                        // S10006.
                        if (Convert.ToBoolean(ConfigurationManager.AppSettings["printable"]))
                        {
                            userPermissions = PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_SCREENREADERS;
                        }

                        // Encryption must be set before docPdf.Open. A null user password lets the
                        // file open without one. The owner password is passed as UTF-8 bytes.
                        w.SetEncryption(null, encoding.GetBytes("OWNER_PASSWORD_PLACEHOLDER"), userPermissions, false);

                        // The handler carries the page title, house info, margins, footer size and
                        // the watermark switch read from configuration. It is registered before
                        // Open so it receives events from the first page on.
                        var eventhandler = new ReportEventHandler
                        {
                            ReportType = ERSReportType.SRUR,
                            PageTitle = "",
                            yTop = yTop,
                            HouseInfo = ReportSurHouseBo.HouseOutput.HouseInfo,
                            xLeft = Utilities.InchesToPoints(0.5f),
                            xLeft075 = Utilities.InchesToPoints(0.75f),
                            xLeft065 = Utilities.InchesToPoints(0.65f),
                            WaterMarkText = HOISLabels.Sample,
                            WaterMark = Convert.ToBoolean(ConfigurationManager.AppSettings["watermarkrur"]),
                            FooterFontSize = text_size11
                        };

                        w.PageEvent = eventhandler;
                        // The document must be open before w.DirectContent is used.
                        docPdf.Open();
                        cb = w.DirectContent;
                        urs = new ColumnText(cb);
                        pdfUtility = new iTextUtility
                        {
                            cb = w.DirectContent
                        };
                        // Makes viewers show the document title rather than the file name.
                        w.AddViewerPreference(PdfName.DISPLAYDOCTITLE, new PdfBoolean(true));

                        // Page 1 sets no title, so the empty PageTitle given to the handler
                        // applies to it.
                        CreatePage1();

                        docPdf.NewPage();

                        // A failure anywhere in the upgrades section is swallowed here, so the
                        // remaining pages are still produced after whatever part of the section
                        // was already written.
                        try
                        {
                            CreateSec04BulletPoints();
                        }
                        catch (Exception ex)
                        {
                            string msg = ex.Message;
                        }

                        // Each later section starts on a fresh page; these sections are absolutely
                        // positioned and each fits on a single page.
                        docPdf.NewPage();
                        CreateSURPage4();

                        docPdf.NewPage();
                        CreatePage05ForecastContinued();

                        docPdf.NewPage();
                        CreateSURPage6();

                        docPdf.NewPage();
                        CreatePage07AdditionalInfo();

                        // Close writes the remaining PDF structure into ms before the writer is
                        // disposed.
                        docPdf.Close();
                    }
                }
                catch (Exception)
                {
                    // Any exception during rendering is recorded in
                    // ReportSurHouseBo.FieldErrorList rather than RURFieldErrorList, and then a
                    // new exception with a resource message is thrown. The details of the original
                    // exception are not carried over.
                    ERSFieldError ersFieldError = new ERSFieldError
                    {
                        ErrorCode = "S10006",
                        FieldName = ResourcesLibrary.ErrorMessages.houseFileLoadFailure
                    };
                    // Replaces the FieldName set in the initializer above.
                    ersFieldError.FieldName = ERSMessages.S10006;
                    ersFieldError.ErrorLevel = ERSFieldError.enErrorLevel.Error;
                    ReportSurHouseBo.FieldErrorList.Add(ersFieldError);
                    throw new Exception(ResourcesLibrary.ErrorMessages.Correct_H2K_file);
                }

            }
        }
        #endregion

        #region Chevron

        /// <summary>
        /// Creates the chevron.
        /// </summary>
        /// <param name="chevronXLeft">The chevron x left.</param>
        /// <param name="chevronYTop">The chevron y top.</param>
        private void CreateRatingChevron(float chevronXLeft, float chevronYTop)
        {
            // Column widths: 0.52in = 37.44 points and 2.66in = 191.52 points. The scale starts
            // after the first column, so it lines up under the middle label column.
            float star_icon_width = Utilities.InchesToPoints(0.52f);
            float chevron_width = Utilities.InchesToPoints(2.66f);

            // A label row above the scale with three cells: the left label, an empty span over the
            // scale, and the right label. Total width is 37.44 + 191.52 + 28.8 = 257.76 points.
            PdfPTable toptable = new PdfPTable(3);
            float[] toptablewidths = new[] { star_icon_width, chevron_width, Utilities.InchesToPoints(0.4f) };
            toptable.SetWidths(toptablewidths);
            toptable.SetTotalWidth(toptablewidths);
            toptable.LockedWidth = true;
            

            PdfPCell bestPerformnceCell = new PdfPCell(new Phrase(SRURLabels.Best_energy_performance, itFont.GetBlack(8f)))
            {
                PaddingLeft = 0,
                PaddingTop = 0,
                PaddingRight = 0,
                PaddingBottom = 0,
                BorderWidth = 0,
                HorizontalAlignment = Element.ALIGN_LEFT
            };

            toptable.AddCell(bestPerformnceCell);

            //create spacer cell and add it to table
            bestPerformnceCell = new PdfPCell
            {
                PaddingLeft = 0,
                PaddingTop = 0,
                PaddingRight = 0,
                PaddingBottom = 0,
                BorderWidth = 0,
            };

            toptable.AddCell(bestPerformnceCell);

            bestPerformnceCell = new PdfPCell(new Phrase(SRURLabels.Uses_most_energy, itFont.GetBlack(8f)))
            {
                PaddingLeft = 0,
                PaddingTop = 0,
                PaddingRight = 0,
                PaddingBottom = 0,
                BorderWidth = 0,
                HorizontalAlignment = Element.ALIGN_RIGHT
            };
            toptable.AddCell(bestPerformnceCell);
            // Written 0.15in (10.8 points) above chevronYTop, so the labels sit just over the
            // scale.
            toptable.WriteSelectedRows(0, -1, chevronXLeft, chevronYTop + Utilities.InchesToPoints(0.15f), cb);

            // Current, potential and reference ratings are drawn on the scale. A reference below 1
            // is raised to 1, so 0.4 is drawn as 1.
            var surRatingScale = new SurERSScaleRatingGHG(ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeSuffix)
            {
                ChevronHeight = Utilities.InchesToPoints(0.245f),
                ChevronWidth = chevron_width,
                cb = cb,
                CurrentRating = ReportSurHouseBo.HouseOutput.RatingCurrent,
                PotencialRating = ReportSurHouseBo.HouseOutput.RatingPotential,
                xLeft = chevronXLeft + star_icon_width,
                yTop = chevronYTop,
                HouseReferenceRating =
                    ReportSurHouseBo.HouseOutput.RatingReference < 1
                        ? 1
                        : ReportSurHouseBo.HouseOutput.RatingReference,
                ChevronImageLink = ERSImages.Image_shevron,
                RatingUnitsText = SRURLabels.Rating_in_GJ_year,
                ArrowDownImageLink = ERSImages.Image_arrow_down,
                ArrowUpImageLink = ERSImages.Image_arrow_up,
                RatingFontSize = 14f,
                PointZeroLabel = SRURLabels.A_net_zero_house
            };
      
            surRatingScale.DrawChevron();

        }


        #endregion

        /// <summary>
        /// Changes PageTitle on the handler registered in CreateSuReport. Sections call this at
        /// their start so that the title is in place for the pages they produce.
        /// </summary>
        private void CreatePageTitle(string pageTitle)
        {
            var eventhandler = (ReportEventHandler)w.PageEvent;
            eventhandler.PageTitle = pageTitle;
        }

        /// <summary>
        /// Creates a empty cell for spacing purpose
        /// </summary>
        /// <param name="FixedHeight">Cell height</param>
        /// <returns>PdfPCell</returns>
        private PdfPCell SpacerCell(float FixedHeight)
        {
            // Empty borderless cell with a fixed height. It is used as vertical spacing in tables
            // and, in the page-break checks, to push content onto the next page.
            return new PdfPCell()
            {
                FixedHeight = FixedHeight,
                Border = 0
            };
        }

        /// <summary>
        /// BulletCell returns bullet cell.
        /// </summary>
        /// <returns>PdfPCell</returns>
        private PdfPCell BulletCell()
        {
            // 0.1in (7.2 point) square bullet. The 5-point top padding drops it toward the first
            // text line.
            Image bulletImage = Utility.SetImage(ERSImages.square_bullet2, "");
            bulletImage.ScaleAbsolute(Utilities.InchesToPoints(0.1f), Utilities.InchesToPoints(0.1f));
            var _bulletCell = new PdfPCell(bulletImage)
            {
                Border = 0,
                BorderWidth = 0,
                Padding = 0f,
                PaddingTop = 5f,
                PaddingLeft = 3f
               
            };

            return _bulletCell;
        }

        /// <summary>
        /// Return upgrade cell
        /// </summary>
        /// <param name="text">table upgrade</param>
        /// <returns>PdfPCell</returns>
        private PdfPCell UpgradeCell(Phrase text)
        {
            PdfPCell _upgradeCell = new PdfPCell(text)
            {
                Border = 0,
                PaddingLeft = 0f,
                PaddingTop = 0f,
                PaddingBottom = 0,
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment =
                    Element.ALIGN_TOP
            };
            // Leading is 2 + 1 × font size, so 11-point text gets 13-point line spacing.
            _upgradeCell.SetLeading(2.0f, 1.0f);

            return _upgradeCell;
        }

        /// <summary>
        /// Return upgrade cell
        /// </summary>
        /// <param name="text">table upgrade</param>
        /// <returns>PdfPCell</returns>
        private PdfPCell UpgradeCell(Paragraph text)
        {
            PdfPCell _upgradeCell = new PdfPCell(text)
            {
                Border = 0,
                PaddingLeft = 0f,
                PaddingTop = 0f,
                PaddingBottom = 0,
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment =
                    Element.ALIGN_TOP
            };
            // Same leading rule as the Phrase overload: 2 points plus the font size.
            _upgradeCell.SetLeading(2.0f, 1.0f);
            return _upgradeCell;
        }

        /// <summary>
        /// For VR report. We need to check, that on page still have enough space.
        /// Otherwise new page will be created
        /// </summary>
        /// <param name="table">Existing table</param>
        /// <param name="RowPosition">Current row position</param>
        /// <param name="rowsAmount">Amount of rows to write</param>
        /// <returns>RowActualPosition: if new page created - use stanadart y variable, else use last row y coordinate</returns>
        private RowActualPosition getActualPositionWriteRow(PdfPTable table, RowActualPosition RowPosition, int rowsAmount = 1)
        {
            // Writes the next rowsAmount rows at the current y if more than 0.75in (54 points)
            // would remain below the next row. Otherwise it opens a new page and writes them at
            // repeatMarginTop.
            float marginBottomInch = 0.75f;
            float lastRowHeight = 0f;
            // 799.2 - 46.8 - 12.96 = 739.44 points when yTop is at its starting value.
            float repeatMarginTop = yTop - Utilities.InchesToPoints(0.65f) - Utilities.InchesToPoints(0.18f);
            // LastCompletedRowIndex is where writing starts, so this is the height of the row
            // about to be written.
            lastRowHeight = table.GetRowHeight(RowPosition.LastCompletedRowIndex);

            // Example: at y 100 with a 40-point row, 60 points (about 0.83in) would remain, which
            // exceeds 0.75in, so the row is written on the current page.
            if (Utilities.PointsToInches(RowPosition.ActualPosition - lastRowHeight) > marginBottomInch)
            {
                // WriteSelectedRows returns the y below the rows it wrote; that value becomes the
                // next starting position.
                RowPosition.ActualPosition = table.WriteSelectedRows(RowPosition.LastCompletedRowIndex, RowPosition.LastCompletedRowIndex + rowsAmount, xLeft05, RowPosition.ActualPosition, cb);
            }
            else
            {
                docPdf.NewPage();
                RowPosition.ActualPosition = table.WriteSelectedRows(RowPosition.LastCompletedRowIndex, RowPosition.LastCompletedRowIndex + rowsAmount, xLeft05, repeatMarginTop, cb);
            }
            // The index advances by one per call, whatever rowsAmount is.
            RowPosition.LastCompletedRowIndex++;

            return RowPosition;
        }  // getActualPositionWriteRow



        #region CreatePage1()

        /// <summary>
        /// Creates the page1.
        /// </summary>
        private void CreatePage1()
        {
            // The assessment block starts 4in below yTop (511.2 points) and returns the y of its
            // lower rule, which is where the overview begins. The roadmap heading, chart and
            // footer use fixed offsets from yTop and do not move with the overview.
            WriteTop();
            float YPosition = WriteAssessmentDetails(yTop - Utilities.InchesToPoints(4));
            WriteOverview(YPosition);
            WriteRoadMap();
            CreateRoadmapFooter();
        } // CreatePage1
        #endregion

        #region WriteRoadMap
        private void WriteRoadMap()
        {
            // The heading and intro text are written first; the chart below them uses its own
            // fixed offsets.
            WriteRoadmapText();
            CreateRoadmapChart();
        }
        #endregion

        #region WriteTop
        /// <summary>
        /// Writes the top.
        /// </summary>
        private void WriteTop()
        {
            // Rebuilds the helper on cb. Then it places the header at 792 - 32.4 = 759.6, the
            // house block at 792 - 105.84 = 686.16, and the rating scale at x 306, y 612.
            pdfUtility = new iTextUtility(cb);
            GreenBannerHeader(xLeft065, pageHeight - Utilities.InchesToPoints(0.45f));
            TopLeftHouseImage(xLeft065, pageHeight - Utilities.InchesToPoints(1.47f));
            CreateRatingChevron(xLeft065 + Utilities.InchesToPoints(3.6f), Utilities.InchesToPoints(8.5f));
        }
        #endregion

        #region GreenBannerHeader
        private void GreenBannerHeader(float xLeft, float yTop)
        {
            // Three columns of 4.414in, 0.065in and 2.75in. Row one holds the file number, row two
            // holds the green title band, a narrow gap and the logo.
            PdfPTable toptable = new PdfPTable(3);

            float[] widthstoptable = new[] { Utilities.InchesToPoints(4.414f), Utilities.InchesToPoints(0.065f), Utilities.InchesToPoints(2.75f) };
            toptable.SetWidths(widthstoptable);
            toptable.SetTotalWidth(widthstoptable);
            toptable.LockedWidth = true;
            // The file number spans the first two columns; the empty right cell completes the row.
            PdfPCell cell = new PdfPCell(new Phrase(string.Format("{0} {1}",SRURLabels.File_Number,ReportSurHouseBo.HouseOutput.HouseInfo.FileNumber), itFont.GetBlack(text_size11)))
            {
                VerticalAlignment = Element.ALIGN_TOP,
                Padding = 0f,
                PaddingBottom = Utilities.InchesToPoints(0.04f),
                BorderWidth = 0,
                Colspan = 2,
            };
            toptable.AddCell(cell);
            cell = new PdfPCell()
            {
                HorizontalAlignment = Element.ALIGN_RIGHT,
                VerticalAlignment = Element.ALIGN_TOP,
                Padding = 0f,
                PaddingBottom = Utilities.InchesToPoints(0.04f),
                BorderWidth = 0,
            };
            toptable.AddCell(cell);
            //real ERS Report title
            cell = new PdfPCell(new Phrase(SRURLabels.RENOVATION_UPGRADE_REPORT, itFont.GetBlackBold(21f)))
            {
                BackgroundColor = itFont.GetGreen(),
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidth = 0,
                PaddingTop = 14f
            };
            toptable.AddCell(cell);
            //space cell left from greenbar
            cell = new PdfPCell
            {
                BorderWidth = 0
            };
            toptable.AddCell(cell);
            // Logo scaled to 2.75in by 0.75in, which is 198 by 54 points.
            Image imageLogo = Utility.SetImage(HOISLabels.Image_logo, "");
            imageLogo.ScaleAbsolute(Utilities.InchesToPoints(2.75f), Utilities.InchesToPoints(0.75f));
            cell = new PdfPCell(imageLogo)
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0
            };
            toptable.AddCell(cell);
            //Write table;
            toptable.WriteSelectedRows(0, -1, xLeft, yTop, cb);
        }
        #endregion

        #region TopLeftHouseImage
        /// <summary>
        /// Writes the top left house image.
        /// </summary>
        /// <param name="xLeft">The x left.</param>
        /// <param name="yTop">The y top.</param>
        private void TopLeftHouseImage(float xLeft, float yTop)
        {
            // Passes a 0.045in by 2.2in green box at xLeft, yTop to DrawSquare, beside the address
            // and picture block.
            pdfUtility.DrawSquare(xLeft, yTop, Utilities.InchesToPoints(0.045f), Utilities.InchesToPoints(2.2f), itFont.GetGreen());
            PdfPTable table = new PdfPTable(2);
            // Two columns totalling 1.7 + 1.6 = 3.3in (237.6 points). Most cells span both
            // columns; the last row splits year built and unit count.
            float[] widths = new[] { Utilities.InchesToPoints(1.7f), Utilities.InchesToPoints(1.6f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);

            // Builds "City, PR CODE" from trimmed parts. City, ProvinceAbbr and PostalCode must be
            // non-null, because Trim is called on each.
            string cityAndPostalCode = string.Format("{0}, {1} {2}", ReportSurHouseBo.HouseOutput.HouseInfo.City.Trim(), ReportSurHouseBo.HouseOutput.HouseInfo.ProvinceAbbr.Trim(), ReportSurHouseBo.HouseOutput.HouseInfo.PostalCode.Trim());
            // Commas in the street are replaced by spaces, so the address prints as a single run
            // of words.
            PdfPCell cell = new PdfPCell(new Phrase(ReportSurHouseBo.HouseOutput.HouseInfo.Street.Replace(",", " ").Trim(), itFont.GetBlackBold(text_size11)))
            {
                PaddingTop = 8f,
                BorderWidth = 0,
                HorizontalAlignment = Element.ALIGN_CENTER,
                Colspan = 2
            };
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(cityAndPostalCode, itFont.GetBlackBold(text_size11)))
            {
                BorderWidth = 0,
                PaddingBottom = 6f,
                HorizontalAlignment = Element.ALIGN_CENTER,
                Colspan = 2
            };
            table.AddCell(cell);

            // Fitted to the cell: the PDF library drops a picture taller than the fixed height.
            cell = new PdfPCell(Utility.HousePicture(ReportSurHouseBo.HouseOutput.HouseInfo.HousePicture, houseImageHeight, houseImageWidth), true)
            {
                BorderWidth = 0,
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                FixedHeight = houseImageHeight,
                Colspan = 2
            };
            table.AddCell(cell);

            Phrase yearBuildPh = new Phrase();

            // Row label in bold followed by the raw year value in regular weight.
            Phrase yearPh = new Phrase(string.Format("{0} ", SRURLabels.Year_Built), itFont.GetBlackBold(text_size11));

            yearBuildPh.Add(yearPh);

            yearPh = new Phrase(ReportSurHouseBo.ersProgram.ErsResults.Tsv.YearBuilt.Value, itFont.GetBlack(text_size11));

            yearBuildPh.Add(yearPh);
            
            cell = new PdfPCell(yearBuildPh)
            {
                Padding = 0f,
                BorderWidth = 0,
                HorizontalAlignment = Element.ALIGN_LEFT,
                PaddingTop = 5f
            };
            table.AddCell(cell);

            // Only non-house building types show a unit count. A house gets an empty right cell,
            // so the last row still has both of its cells.
            if (ReportSurHouseBo.HouseOutput.HouseInfo.BuildingType != BuildingType.House)
            {
                Phrase noOfUnitsPh = new Phrase();

                var finalString = new Phrase(String.Format("{0} ", SRURLabels.Number_of_units), itFont.GetBlackBold(text_size11));

                noOfUnitsPh.Add(finalString);

                finalString = new Phrase(ReportSurHouseBo.ersProgram.ErsResults.Tsv.UnitsMURB.Value.ToString(), itFont.GetBlack(text_size11));

                noOfUnitsPh.Add(finalString);

                cell = new PdfPCell(noOfUnitsPh)
                {
                    Padding = 0f,
                    BorderWidth = 0,
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    PaddingTop = 5f
                };
            }
            else
            {
                cell = new PdfPCell(new Phrase())
                {
                    Padding = 0f,
                    BorderWidth = 0,
                    HorizontalAlignment = Element.ALIGN_RIGHT,
                    PaddingTop = 5f
                };
            }
            table.AddCell(cell);
            // Placed at x 54 + 3.6 = 57.6 and raised 0.09in (6.48 points) above yTop; from
            // WriteTop that is 686.16 + 6.48 = 692.64.
            table.WriteSelectedRows(0, -1, xLeft075 + Utilities.InchesToPoints(0.05f), yTop + Utilities.InchesToPoints(0.09f), cb);
        }
        #endregion

        #region CreateRoadmapChart
        private void CreateRoadmapChart()
        {
            // 0.25in (18 point) band height, 0.1in (7.2 point) gap, and margin (2.1in - 0.1in) / 2
            // = 1in = 72 points.
            float iconSpace = Utilities.InchesToPoints(0.25f);
            float greenBarSpace = Utilities.InchesToPoints(0.1f);
            float greenBarMargin = (Utilities.InchesToPoints(2.1f) - greenBarSpace) / 2f;

            // 799.2 - 568.8 = 230.4 points when yTop has its page-1 value.
            float yTopPosition1 = yTop - Utilities.InchesToPoints(7.9f);
            // Icon centres sit at the band's middle line: 230.4 - 9 = 221.4.
            float iconPosition = yTopPosition1 - iconSpace / 2f;
            // The band starts at x 72 + 7.2 = 79.2 and is 597.6 - 144 = 453.6 points wide.
            pdfUtility.DrawSquare(greenBarMargin + Utilities.InchesToPoints(0.1f), yTopPosition1, Utilities.InchesToPoints(8.3f) - 2 * greenBarMargin, iconSpace, itFont.GetGreen());

            int i = 1;
            // 105.12 points per slot. Icons and captions for slot n are offset by (n - 1) ×
            // 105.12.
            _biasX = (ContentWidth065 + greenBarSpace) / MaxNumberOfIcons;

            // A sorted copy by Order. The house's own list is left in its original order, and that
            // order is what the upgrades section uses.
            List<UpgradeItem> upgradelist = ReportSurHouseBo.HouseOutput.HouseUpgradeList.OrderBy(u => u.Order).ToList();
            //move the ventilation upgrade to the end.
            UpgradeItem ventilation = ReportSurHouseBo.HouseOutput.HouseUpgradeList.FirstOrDefault(u => u.UpgradeType == UpgradeType.Ventilation);

            // Only the first ventilation upgrade found is moved to the end. ToList copied
            // references, so Remove finds the same object in the sorted copy.
            if (ventilation != null)
            {
                upgradelist.Remove(ventilation);
                upgradelist.Add(ventilation);
            }
            //add water conservation upgrade at the end.
            if (ReportSurHouseBo.HouseOutput.WaterConservationUpgrade != null)
            {
                // Water conservation always goes after everything else, including ventilation.
                upgradelist.Add(ReportSurHouseBo.HouseOutput.WaterConservationUpgrade);
            }

            // Nothing below the band is drawn when there are no upgrades, not even the arrow slot.
            int UpgradeCount = upgradelist.Count;
            if (UpgradeCount > 0)
            {
                PdfPTable iconCaptionsTable;

                string textForLastCell;
                // Fewer than five upgrades (for example 3) give a table with that many columns, 3
                // × 105.12 = 315.36 points wide, and the "more details" caption. Five or more give
                // four columns and the "additional recommendations" caption.
                if (UpgradeCount < MaxNumberOfIcons)
                {
                    iconCaptionsTable = new PdfPTable(UpgradeCount);
                    iconCaptionsTable.TotalWidth = UpgradeCount * _biasX;
                    textForLastCell = SRURLabels.More_details_on_next_pages;
                }
                else
                {
                    iconCaptionsTable = new PdfPTable(MaxNumberOfIcons - 1);
                    iconCaptionsTable.TotalWidth = (MaxNumberOfIcons - 1) * _biasX;
                    textForLastCell = SRURLabels.Addtional_Recommendations;
                }
                // Slot 5 always holds the arrow icon, whatever the upgrade count.
                DrawUpgradeIcons(MaxNumberOfIcons, SRURLabels.Arrow, greenBarMargin, iconPosition);

                //create text chunk for the last cell
                Chunk moreDetails = new Chunk(string.Format(textForLastCell), itFont.GetBlackItalic(text_size11));
                //create pdfptable for chunk text
                PdfPTable table = new PdfPTable(1);
                //set width
                float[] cellWidthtableAdvisorComments = { ContentWidth065 / MaxNumberOfIcons};
                // The caption column is 518.4 / 5 = 103.68 points wide.
                table.SetWidths(cellWidthtableAdvisorComments);
                table.SetTotalWidth(cellWidthtableAdvisorComments);
                //create pdfcell and add phrase with chunk
                PdfPCell bottomText = new PdfPCell(new Phrase(moreDetails))
                {
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    PaddingRight = greenBarSpace,
                    BorderWidth = 0
                };
                //add cell to pdfptable
                table.AddCell(bottomText);

                // Placed under slot 5 at x 46.8 + 4 × 105.12 = 467.28, 36 points below the icon
                // centres.
                table.WriteSelectedRows(0, -1, xLeft065 + (MaxNumberOfIcons - 1) * _biasX, iconPosition - Utilities.InchesToPoints(0.5f), cb);

                // At most four upgrades are drawn; with six upgrades, only the first four of the
                // reordered list appear.
                foreach (UpgradeItem upgrade in upgradelist)
                {
                    if (i > 4)
                    {
                        break;
                    }

                    // Icon slot i matches caption column i, and the caption is numbered i by
                    // position, not by the upgrade's Order.
                    DrawUpgradeIcons(i, upgrade.Icon, greenBarMargin, iconPosition);

                    PdfPCell cell = new PdfPCell(DrawUpgradeDesc(i, upgrade, greenBarSpace))
                    {
                        BorderWidth = 0,
                    };
                    // The loop adds exactly as many cells as the table has columns, so the
                    // captions fill one row.
                    iconCaptionsTable.AddCell(cell);
                    i++;
                }
                // Captions start at xLeft065 (46.8), while the icon slots start at the 72-point
                // band margin.
                iconCaptionsTable.WriteSelectedRows(0, -1, xLeft065, iconPosition - Utilities.InchesToPoints(0.5f), cb);
            }
        }

        private PdfPTable DrawUpgradeDesc(int orderNum, UpgradeItem upgrade, float rightPadding)
        {
            #region setWidth
            // Each caption is 0.8 × 105.12, about 84.1 points wide.
            PdfPTable recommendationDescriptionTable = new PdfPTable(1)
            {
                TotalWidth = _biasX * 0.8F
            };
            #endregion

            Phrase txt = new Phrase();
            // "n. " in green bold, then the title in black bold.
            txt.Add(new Chunk(string.Format("{0}. ", orderNum), itFont.GetFontColorBold(text_size11, itFont.GetGreen())));
            txt.Add(new Chunk(upgrade.Title, itFont.GetBlackBold(text_size11)));

            PdfPCell cell = new PdfPCell(txt)
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                PaddingRight = rightPadding,
                PaddingBottom = 10f,
                BorderWidth = 0
            };
            recommendationDescriptionTable.AddCell(cell);

            // Water conservation has no savings figure. Other upgrades get an 8-point "[ ... ]"
            // line with SOCRatingReduction formatted into the label.
            if (upgrade.UpgradeType == UpgradeType.WaterConservation)
            {
                txt = new Phrase(string.Empty);
            }
            else
            {
                txt = new Phrase();
                txt.Add(new Chunk("[ ", itFont.GetFontColorBold(8.0f, itFont.GetGreen())));
                txt.Add(new Chunk(string.Format(SRURLabels.Save_GJ_Year, upgrade.SOCRatingReduction), itFont.GetBlackBold(8f)));
                txt.Add(new Chunk(" ]", itFont.GetFontColorBold(8.0f, itFont.GetGreen())));
            }

            cell = new PdfPCell(txt)
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_BOTTOM,
                BorderWidth = 0
            };
            recommendationDescriptionTable.AddCell(cell);

            return recommendationDescriptionTable;
        }

        /// <summary>
        /// Draws the upgrade bubble icons from 1 to MaxNumberOfIcons(which redering differently)
        /// </summary>
        /// <param name="orderNum">The order num.</param>
        /// <param name="upgradeIcon">The upgrade icon.</param>
        /// <param name="greenBarMargin">The green bar margin.</param>
        /// <param name="yTop">The y top.</param>
        private void DrawUpgradeIcons(int orderNum, string upgradeIcon, float greenBarMargin, float yTop)
        {
            // 0.65in = 46.8-point circle, radius 23.4.
            float boundingCircleWidth = Utilities.InchesToPoints(0.65f);
            float radius = boundingCircleWidth * 0.5f;
            
            //get x coordinate of circle central pointer
            float x = greenBarMargin + (orderNum - 1) * _biasX + radius;
            float y = yTop;
            pdfUtility.DrawCircle(x, y, radius, itFont.GetGreen());

            // A null or empty icon name leaves only the green circle.
            if (!string.IsNullOrEmpty(upgradeIcon))
            {
                Image icon = Utility.SetImage(upgradeIcon, "");
                icon.ScaleAbsolute(boundingCircleWidth, boundingCircleWidth);

                // The lower-left corner sits one radius left of and below the centre, so the
                // 46.8-point icon covers the circle exactly.
                float iconX = greenBarMargin + (orderNum - 1) * _biasX;
                float iconY = yTop - boundingCircleWidth / 2f;
                icon.SetAbsolutePosition(iconX, iconY);
                cb.AddImage(icon);
            }
        }
        #endregion

        #region WriteRoadmapFooter
       /// <summary>
        /// Writes the roadmap footer.
        /// </summary>
        private void CreateRoadmapFooter()
        {
            // Emission reduction equals current emissions minus emissions after upgrades.
            decimal GHGEmissions = ReportSurHouseBo.HouseOutput.GreenHouseGasEmission -
                                   ReportSurHouseBo.HouseOutput.UGRGreenHouseGasEmission;
            // The footer appears only for a positive reduction. A zero or negative result leaves
            // the area blank.
            if (GHGEmissions > 0)
            {
                float ho = Utilities.InchesToPoints(1.73f);
                PdfPTable foottable = new PdfPTable(2);
                // 612 - 2 × 124.56 + 14.4 = 377.28 points wide.
                foottable.TotalWidth = PageWidth - ho * 2 + Utilities.InchesToPoints(0.2f);
                // A 0.6in (43.2 point) icon column; the remaining 334.08 points hold the text.
                float[] footwidths = new[] { Utilities.InchesToPoints(0.6f), foottable.TotalWidth - Utilities.InchesToPoints(0.6f) };
                foottable.SetWidths(footwidths);
                foottable.SetTotalWidth(footwidths);
                foottable.LockedWidth = true;
                PdfPCell cell = new PdfPCell(pdfUtility.CreateImageCell(SRURLabels.iStock, Utilities.InchesToPoints(0.5f)))
                {
                    BorderWidth = 0,
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    VerticalAlignment = Element.ALIGN_MIDDLE
                };
                foottable.AddCell(cell);

                Phrase ph = new Phrase(SRURLabels.Roadmap_Footer_Text1, itFont.GetBlack(text_size11));
                ph.Add(new Phrase(Environment.NewLine, itFont.GetBlack(text_size11)));
                // The reduction is formatted into the bold second line.
                ph.Add(new Phrase(String.Format(SRURLabels.Roadmap_Footer_Text2, GHGEmissions), itFont.GetBlackBold(text_size11)));

                cell = new PdfPCell(ph)
                {
                    BorderWidth = 0,
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    VerticalAlignment = Element.ALIGN_MIDDLE
                };
                foottable.AddCell(cell);
                // Placed at x 124.56, y 799.2 - 698.4 = 100.8 near the page bottom.
                foottable.WriteSelectedRows(0, -1, ho, yTop - Utilities.InchesToPoints(9.7f), cb);
            }
        }
        #endregion

        #region WriteRoadmapText
        private void WriteRoadmapText()
        {
            PdfPTable table = new PdfPTable(1)
            {
                TotalWidth = ContentWidth065
            };

            // Centred heading with padding above and below, then the intro text row.
            PdfPCell cell = new PdfPCell(new Phrase(0f, SRURLabels.YOUR_ENERGY_EFFICIENCY_ROADMAP, itFont.GetBlackBold(title_size_large14)))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidth = 0,
                PaddingTop = 5f,
                PaddingBottom = 10f,
            };
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(0f, SRURLabels.Your_Energy_Advisor_has_prioritized, itFont.GetBlack(text_size11)))
            {
                BorderWidth = 0
            };
            table.AddCell(cell);
            // 799.2 - 482.4 = 316.8 points, above the roadmap band.
            table.WriteSelectedRows(0, -1, xLeft065, yTop - Utilities.InchesToPoints(6.7f), cb);
        } 
        #endregion

        #region WriteOverview
        private void WriteOverview(float yTopPosition)
        {
            // A 14.4-point icon column and a 504-point text column, 518.4 points in total.
            PdfPTable tableBullet = new PdfPTable(2);
            float[] WidthstableBullet = new[] { Utilities.InchesToPoints(0.2f), ContentWidth065 - Utilities.InchesToPoints(0.2f) };
            tableBullet.SetWidths(WidthstableBullet);
            tableBullet.SetTotalWidth(WidthstableBullet);
            tableBullet.HorizontalAlignment = Element.ALIGN_LEFT;
            tableBullet.LockedWidth = true;

            // The intro spans both columns, with the building-type wording formatted in.
            PdfPCell introducingText = new PdfPCell(new Phrase(string.Format(SRURLabels.Introduction_text_FR81_001, ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeText_varHome), itFont.GetBlack(text_size11)))
            {
                BorderWidth = 0,
                PaddingBottom = 10,
                Colspan = 2,
            };

            tableBullet.AddCell(introducingText);

            // The same icon cell is passed to each of the three bullet rows.
            PdfPCell imageCell = new PdfPCell(pdfUtility.CreateImageCell(SRURLabels.SRUR_Home_bullet, Utilities.InchesToPoints(0.11f), false))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_TOP,
                BorderWidth = 0,
                PaddingTop = 5f
            };

            WriteBulletRow(tableBullet, imageCell, string.Format(SRURLabels.Action_Plan_bullet_FR84_001, ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeText_varHome));

            // Bold lead-in text, then the same paragraph extended with an italic link.
            var paragraph = pdfUtility.InsertBlackBold(SRURLabels.Financial_Incentives_Bullet_1, SRURLabels.financial_incentives, new Paragraph(), text_size11);
            paragraph = pdfUtility.InsertItalicLink(SRURLabels.Financial_Incentives_Bullet_2, SRURLabels.Bullet_2_URL_text, SRURLabels.Bullet_2_URL, paragraph, text_size11);
            WriteBulletRow(tableBullet, imageCell, paragraph);

            paragraph = pdfUtility.InsertBlackBold(SRURLabels.Need_help_getting_started_Bullet_1, SRURLabels.resources, new Paragraph(), text_size11);
            paragraph = pdfUtility.InsertItalicLink(SRURLabels.Need_help_getting_started_Bullet_2, SRURLabels.Bullet_3_URL_text, SRURLabels.Bullet_3_URL, paragraph, text_size11);
            WriteBulletRow(tableBullet, imageCell, paragraph);

            // Starts 7.2 points below the lower rule of the assessment block.
            tableBullet.WriteSelectedRows(0, -1, xLeft065, yTopPosition - Utilities.InchesToPoints(0.1f), cb);
        }

        /// <summary>
        /// Adds exactly two cells, which is one full row of the two-column bullet table.
        /// </summary>
        private void WriteBulletRow(PdfPTable tableBullet, PdfPCell iconCell, string bulletText)
        {
            tableBullet.AddCell(iconCell);
            PdfPCell rowCell = new PdfPCell(new Phrase(bulletText, itFont.GetBlack(text_size11)))
            {
                BorderWidth = 0,
            };
            tableBullet.AddCell(rowCell);
        }

        /// <summary>
        /// Same two-cell row, with a pre-built paragraph that may contain links.
        /// </summary>
        private void WriteBulletRow(PdfPTable tableBullet, PdfPCell iconCell, Paragraph bulletText)
        {
            tableBullet.AddCell(iconCell);
            PdfPCell rowCell = new PdfPCell(bulletText)
            {
                BorderWidth = 0,
            };
            tableBullet.AddCell(rowCell);
        } 
        #endregion

        #region WriteAssessmentDetails
        /// <summary>
        /// Draws a green rule, the table, and a green rule under it. TotalHeight is known before
        /// layout because the width is locked. Returns the y of the lower rule.
        /// </summary>
        private float WriteAssessmentDetails(float yTopPosition)
        {
            //Horizontal line;
            pdfUtility.HorizontLine(cb, xLeft065, yTopPosition, 0.8f, ContentWidth065 + xLeft065, itFont.GetGreen());
            PdfPTable assesmentDetailsTable = GetAssessmentDetailsTable();
            assesmentDetailsTable.WriteSelectedRows(0, -1, xLeft065, yTopPosition, cb);
            //Horizontal line;
            pdfUtility.HorizontLine(cb, xLeft065, yTopPosition - assesmentDetailsTable.TotalHeight, 0.8f, ContentWidth065 + xLeft065, itFont.GetGreen());
            return yTopPosition - assesmentDetailsTable.TotalHeight;
        }

        private PdfPTable GetAssessmentDetailsTable()
        {
            // Three equal 172.8-point columns. Nine cells fill three rows: labels, then date,
            // evaluator and company, then a blank and two phone lines.
            PdfPTable assessmentTable = new PdfPTable(3);
            float[] assessmentWidths = new[] { ContentWidth065 / 3, ContentWidth065 / 3, ContentWidth065 / 3 };
            assessmentTable.SetWidths(assessmentWidths);
            assessmentTable.SetTotalWidth(assessmentWidths);
            assessmentTable.LockedWidth = true;

            PdfPCell cell = new PdfPCell(new Phrase(SRURLabels.Assessment_date, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            assessmentTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(SRURLabels.Evaluated_by, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            assessmentTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(SRURLabels.Quality_assured_by, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            assessmentTable.AddCell(cell);

            // The date text comes from Utility.GetFormattedDate.
            cell = new PdfPCell(new Phrase(Utility.GetFormattedDate(ReportSurHouseBo.ersProgram.ErsResults.Tsv.EntryDate.Value), itFont.GetBlack(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            assessmentTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(ReportSurHouseBo.ersProgram.ErsResults.Tsv.EntryBy.Value, itFont.GetBlack(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            assessmentTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(ReportSurHouseBo.HouseOutput.HouseInfo.Company, itFont.GetBlack(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            assessmentTable.AddCell(cell);

            // Blank under the date, so the two phone lines fall under the second and third
            // columns.
            cell = new PdfPCell()
            {
                BorderWidth = 0,
                PaddingTop = 0f
            };
            assessmentTable.AddCell(cell);

            // Phone and extension joined by a space; an empty extension leaves a trailing space.
            cell = new PdfPCell(new Phrase(string.Format("{0} {1}", ReportSurHouseBo.ersProgram.ErsResults.Ers.EAphone.Value, ReportSurHouseBo.ersProgram.ErsResults.Ers.EAextension.Value), itFont.GetBlack(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            assessmentTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(string.Format("{0} {1}", ReportSurHouseBo.ersProgram.ErsResults.Ers.SOphone.Value, ReportSurHouseBo.ersProgram.ErsResults.Ers.SOextension.Value), itFont.GetBlack(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            assessmentTable.AddCell(cell);
            return assessmentTable;
        }
        #endregion

        /// <summary>
        /// Creates the recommended upgrades section: the description, one block per upgrade,
        /// the additional advisor comments and the notes, flowed over as many pages as needed.
        /// </summary>

        private void CreateSec04BulletPoints()
        {
            // Every page of this section carries this title, since it is not changed until the
            // flow ends.
            CreatePageTitle(SRURLabels.RECOMMENDED_RENOVATION_UPGRADES);

            // The flow column. OneCellTable, the bigTable and NotesTable are queued here before
            // any layout happens.
            ct = new ColumnText(cb)
            {
                Alignment = Element.ALIGN_LEFT
            };

            RowActualPosition RowPosition = new RowActualPosition(0, 0);
            //Main body first table has this description
            OneCellTable(ContentWidth065, new Paragraph(new Chunk(string.Format(SRURLabels.Section_Description_Text_FR10_1, ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeText_varHome), itFont.GetBlack(text_size11))));

            // The description was already queued by OneCellTable. Everything else goes into
            // bigTable, a locked 540-point single column holding the upgrade blocks in order.
            PdfPTable bigTable = new PdfPTable(1);

            float[] cellWidthtable = { ContentWidth };
            bigTable.SetWidths(cellWidthtable);
            bigTable.SetTotalWidth(cellWidthtable);
            bigTable.LockedWidth = true;
            bigTable.DefaultCell.BorderWidth = 0;

            // The upgrades are walked in the list's own order. Duplicates are removed for every
            // upgrade, but upgrades with an empty title get no block.
            foreach (UpgradeItem upgrade in ReportSurHouseBo.HouseOutput.HouseUpgradeList)
            {
                GetUniqueBulletList(upgrade);
                if (!string.IsNullOrEmpty(upgrade.Title))
                {
                    bigTable = BuildingEnvelope(upgrade, bigTable);
                }
            }

            //for water conservation upgrade
            if (ReportSurHouseBo.HouseOutput.WaterConservationUpgrade != null)
            {
                // The water conservation block always follows the regular upgrade blocks.
                bigTable =
                    BuildingEnvelope(ReportSurHouseBo.HouseOutput.WaterConservationUpgrade,
                        bigTable);
            }

            // The additional comments block is added only when the text is non-empty.
            if (!string.IsNullOrEmpty(ReportSurHouseBo.HouseOutput.AdditionalComments))
            {
                bigTable = AdditionalCommentsTable(
                    SRURLabels.Additional_Energy_Advisor_Comments,
                    ERSImages.ClipboardSRUR,
                    ReportSurHouseBo.HouseOutput.AdditionalComments,
                    bigTable);
            }

            // The upgrade blocks are queued after the description.
            ct.AddElement(bigTable);

            // The notes are queued last, so they follow the blocks.
            NotesTable();
            // go starts at 0, and HasMoreText(0) is true, so there is always at least one layout
            // pass.
            int go = 0;
            int pages = 0;
            while (ColumnText.HasMoreText(go))
            {
                // The first pass uses the page CreateSuReport just opened. Each later pass opens a
                // new page with the same 504 by 676.8-point column.
                if (pages == 0)
                {
                    ct.SetSimpleColumn(leftMargin, bottomMargin, rightMargin, topMargin);
                    pages++;
                }
                else
                {
                    docPdf.NewPage();
                    ct.SetSimpleColumn(leftMargin, bottomMargin, rightMargin, topMargin);
                }
                //This line must be after setting column settings, else it will be default.
                ct.YLine = topMargin;
                // Go lays out as much queued content as fits and returns a status. The loop ends
                // when that status reports no more text.
                go = ct.Go();
            }
        }

        #region method

        /// <summary>
        /// Gets the unique bullet list.
        /// </summary>
        /// <param name="upgrade">The upgrade.</param>
        public void GetUniqueBulletList(UpgradeItem upgrade)
        {
            // Keys already seen within this upgrade. The set is fresh per call, so duplicates are
            // removed only within one upgrade.
            Dictionary<string, string> processedKeyValuePair = new Dictionary<string, string>();

            foreach (UpgradeOption upgradeOption in upgrade.OptionList)
            {
                Dictionary<string, string> bulletLists = new Dictionary<string, string>();

                foreach (KeyValuePair<string, string> bulletText in upgradeOption.BulletTextList)
                {
                    // Empty keys and keys seen in an earlier option are dropped. Example: options
                    // {k1, k2} and {k2, k3} become {k1, k2} and {k3}.
                    if (!string.IsNullOrEmpty(bulletText.Key) && (processedKeyValuePair.All(cus => cus.Key != bulletText.Key)))
                    {
                        bulletLists.Add(bulletText.Key, bulletText.Value);
                        processedKeyValuePair.Add(bulletText.Key, bulletText.Value);
                    }
                }
                // Each option's bullet list is replaced by its filtered copy.
                upgradeOption.BulletTextList = bulletLists;
            }
        } // GetUniqueBulletList

        /// <summary>
        /// CreateTable for RUR report
        /// </summary>
        /// <param name="upgrade">Upgradem house model</param>
        /// <param name="table">Table where new info will be appended</param>
        /// <returns>Edited pdfptable</returns>
        public PdfPTable BuildingEnvelope(UpgradeItem upgrade, PdfPTable table)
        {
            //Draws the box including the Title, Chart and the Advisor Comments.
            DrawRecommendationGreenBox(table, upgrade);

            // The block order is: green box, 10-point gap, the "did you know" heading and
            // paragraph, the tips heading, the bullets, the comment heading, and the comments.
            table.AddCell(SpacerCell(10));

            table.AddCell(TextCell(SRURLabels.Did_you_know, itFont.GetBlackBold(text_size11)));
            table.AddCell(TextCell(upgrade.Paragraph, itFont.GetBlack(text_size11)));

            table.AddCell(SpacerCell(10));
            table.AddCell(TextCell(SRURLabels.Useful_Tips, itFont.GetBlackBold(text_size11)));

            table.AddCell(SpacerCell(5));

            // Bullets from all options are listed together, each followed by a 5-point gap.
            foreach (UpgradeOption option in upgrade.OptionList)
            {
                foreach (KeyValuePair<string, string> bulletPoint in option.BulletTextList)
                {
                    table.AddCell(BulletsRow(bulletPoint, ContentWidth075));

                    table.AddCell(SpacerCell(5));
                }
            }

            table.AddCell(SpacerCell(5));

            bool needBullets;

            // Air sealing gets its own heading and bulleted comments; every other type gets the
            // generic heading with unbulleted comments.
            if (upgrade.UpgradeType == UpgradeType.AirSeal)
            {
                table.AddCell(TextCell(SRURLabels.AirSeal_Comment, itFont.GetBlackBold(text_size11)));
                needBullets = true;
            }
            else
            {
                table.AddCell(TextCell(SRURLabels.Your_Energy_Advisors_Comments, itFont.GetBlackBold(text_size11)));
                needBullets = false;
            }

            table.AddCell(SpacerCell(5));

            // Null comments are passed as "", which still produces an empty framed comment box.
            if (upgrade.AdvisorComments != null)
            {
                AdvisorCommentsTable(upgrade.AdvisorComments, table, needBullets, false);
            }
            else
            {
                AdvisorCommentsTable("", table, false, false);
            }

            table.AddCell(SpacerCell(10));
            // The same table instance is returned, with the new rows appended.
            return table;
        }

        /// <summary>
        /// Need to check, if our table puts on next page and we have enough space
        /// </summary>
        /// <param name="table">Table name</param>
        /// <param name="newTableHeight">Height of the table to be added</param>
        private void CheckTablePosition(PdfPTable table, double newTableHeight)
        {
            // Estimates how much of the current column page is already filled by the elements
            // queued in ct.
            float spaceTakenOnCPage = 0;
            // Row heights of queued tables are summed. When the total passes 676.8, the count
            // restarts at that row's height, as if a new page had begun.
            foreach (object element in ct.CompositeElements)
            {
                if (element is PdfPTable)
                {
                    PdfPTable containerTable = (PdfPTable)element;

                    foreach (PdfPRow pdfPRow in containerTable.Rows)
                    {
                        spaceTakenOnCPage = spaceTakenOnCPage + pdfPRow.MaxHeights;
                        if (spaceTakenOnCPage > pageAreaHight)
                        {
                            spaceTakenOnCPage = pdfPRow.MaxHeights;
                        }
                    }
                }
                else
                {
                    // Non-table elements are cast to Paragraph and counted as font size plus 2
                    // points per chunk.
                    int ch;
                    Paragraph _p = (Paragraph)element;
                    for (ch = 0; ch < _p.Chunks.Count; ch++)
                    {
                        spaceTakenOnCPage = spaceTakenOnCPage + _p.Chunks[ch].Font.CalculatedSize;
                        spaceTakenOnCPage = spaceTakenOnCPage + 2;
                    }
                }
            }

            // Example: 600 points used leaves 76.8. A 90-point header then gets a 71.8-point
            // spacer, so it starts on the next page.
            var spaceLeft = pageAreaHight - spaceTakenOnCPage;
            if (spaceLeft < newTableHeight)
            {
                // The spacer fills the rest of the page, 5 points short, so the next cell starts
                // on a new page.
                PdfPCell theSpacerCell = SpacerCell(spaceLeft - 5);
                theSpacerCell.Border = Rectangle.NO_BORDER;
                theSpacerCell.BorderWidth = 0;
                table.AddCell(theSpacerCell);
            }
        }

        private bool CheckRowPosition(PdfPTable table, double newTableHeight, int count)
        {
            // Starts at 15 points, then sums the rows already in table, wrapping at 676.8 the same
            // way as CheckTablePosition.
            var i = 15f;
            bool secondColumnNeed = false;
            foreach (var pdfPRow in table.Rows)
            {
                i = i + pdfPRow.MaxHeights;
                if (i > pageAreaHight)
                {
                    i = pdfPRow.MaxHeights;
                }
            }

            var spaceLeft = pageAreaHight - i;

            // When the next row would not fit, a one-row subtable with a spacer is appended to
            // push that row onto the next page, and true is returned.
            if (spaceLeft < newTableHeight)
            {
                secondColumnNeed = true;
                PdfPTable subTable = new PdfPTable(1);
                float[] cellWidthtableAdvisorComments = { ContentWidth075 };
                subTable.SetWidths(cellWidthtableAdvisorComments);
                subTable.SetTotalWidth(cellWidthtableAdvisorComments);
                subTable.LockedWidth = true;
                subTable.DefaultCell.BorderWidth = 0;


                // The spacer is 5 points shorter than the space left, leaving a small margin
                // before the page end.
                var theSpacerCell = SpacerCell(spaceLeft - 5f);
                theSpacerCell.BorderWidthBottom = 0;
                // For a row after the first, a 1-point grey top border is drawn on the spacer
                // directly under the previous row, which closes the comment frame before the
                // break.
                if (count == 1)
                {
                    theSpacerCell.BorderWidthTop = 0;
                }
                else
                {
                    theSpacerCell.BorderWidthTop = 1;
                    theSpacerCell.BorderColorTop = itFont.GetGraySRUR();
                }
                subTable.AddCell(theSpacerCell);
                table.AddCell(subTable);
            }
            // True tells the caller to rebuild the row as the opening row of a new frame.
            return secondColumnNeed;
        }
        #endregion

        #region PDF Cell functions

        /// <summary>
        /// Draws the recommendation green box.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="upgrade">The upgrade.</param>
        private void DrawRecommendationGreenBox(PdfPTable table, UpgradeItem upgrade)
        {
            // Water conservation shows its bare title; other upgrades are prefixed with their
            // Order, as in "2. " before the title.
            var title = string.Empty;
            if (upgrade.UpgradeType == UpgradeType.WaterConservation)
            {
                title = upgrade.Title;
            }
            else
            {
                title = string.Format("{0}. {1}", upgrade.Order, upgrade.Title);
            }

            //Recommendation title
            var cell = new PdfPCell(RecommendationBoxSection(RecommendationTitleTable(title), 15f, 0f, 0f, 0f, true, upgrade.Icon))
            {
                Border = 0,
                PaddingBottom = 0f,
                PaddingTop = 0f
            };
            // The title band comes first, with the upgrade icon in the left column and 15 points
            // of space above the band.
            table.AddCell(cell);

            //Recommendation bullets
            foreach (UpgradeOption upgradeOption in upgrade.OptionList)
            {
                // Each line of UpgradeText in each option becomes its own bulleted band section,
                // padded 2, 2, 0 and 5.
                foreach (string upgradeText in upgradeOption.UpgradeText)
                {
                    cell = new PdfPCell(RecommendationBoxSection(RecommendationBulletTable(upgradeText), 2f, 2f, 0f, 5f, false, ""))
                    {
                        Border = 0,
                        PaddingBottom = 0f,
                        PaddingTop = 0f
                    };

                    table.AddCell(cell);

                }
            }

            //Recommendation conclusion
            cell = new PdfPCell(RecommendationBoxSection(RecommendationConclusionTable(upgrade), 2f, 2f, 0f, 0f, false, ""))
            {
                Border = 0,
                PaddingBottom = 0f,
                PaddingTop = 0f
            };
            // The conclusion band closes the green box.
            table.AddCell(cell);

        }

        /// <summary>
        /// Writes the recommendation container
        /// </summary>
        /// <param name="innerBox">Table with content</param>
        /// <param name="topPaddingCell1">Padding top Cell1</param>
        /// <param name="bottomPaddingCell1">Padding bottom Cell1</param>
        /// <param name="topPaddingCell2">Padding top Cell2</param>
        /// <param name="bottomPaddingCell2">Padding bottom Cell2</param>
        /// <returns>PdfPTable</returns>
        private PdfPTable RecommendationBoxSection(PdfPTable innerBox, float topPaddingCell1, float bottomPaddingCell1,
            float topPaddingCell2, float bottomPaddingCell2, bool isTitleBox, string imageLink)
        {
            // Three columns: 45 points, 540 - 90 = 450 points, and 45 points. The band sits in the
            // middle column.
            PdfPTable table = new PdfPTable(3);

            float[] cellWidthtableAdvisorComments = { Utilities.InchesToPoints(0.625f), ContentWidth - Utilities.InchesToPoints(0.625f) * 2, Utilities.InchesToPoints(0.625f) };
            table.SetWidths(cellWidthtableAdvisorComments);
            table.SetTotalWidth(cellWidthtableAdvisorComments);
            table.LockedWidth = true;
            PdfPCell cell;
            // Only the title section shows the icon, scaled to 45 by 45 points. Other sections get
            // an empty left cell, so the bands stay aligned.
            if (isTitleBox)
            {
                Image imageLogo = Utility.SetImage(imageLink, "");
                imageLogo.ScaleAbsolute(Utilities.InchesToPoints(0.625f), Utilities.InchesToPoints(0.625f));

                cell = new PdfPCell(imageLogo)
                {
                    Border = 0,
                    PaddingBottom = 0f,
                    PaddingTop = 0f

                };
            }
            else
            {
                cell = new PdfPCell()
                {
                    Border = 0,
                    PaddingBottom = 0f,
                    PaddingTop = 0f

                };
            }
            table.AddCell(cell);

            // The first two padding values space the empty row above the band; the last two pad
            // the band's content.
            cell = new PdfPCell(RecommendationGreenBox(innerBox, topPaddingCell1, bottomPaddingCell1, topPaddingCell2, bottomPaddingCell2))
            {
                Border = 0,
                PaddingBottom = 0f,
                PaddingTop = 0f
            };

            table.AddCell(cell);

            //write spacer
            cell = new PdfPCell()
            {
                Border = 0,
                PaddingBottom = 0f,
                PaddingTop = 0f
            };
            // The empty right column balances the 45-point icon column.
            table.AddCell(cell);

            return table;
        }

        /// <summary>
        /// Recommendations the green box.
        /// </summary>
        /// <param name="innerBox">The inner box.</param>
        /// <param name="topPaddingCell1">The top padding cell1.</param>
        /// <param name="bottomPaddingCell1">The bottom padding cell1.</param>
        /// <param name="topPaddingCell2">The top padding cell2.</param>
        /// <param name="bottomPaddingCell2">The bottom padding cell2.</param>
        /// <returns>PdfPTable.</returns>
        private PdfPTable RecommendationGreenBox(PdfPTable innerBox, float topPaddingCell1, float bottomPaddingCell1, float topPaddingCell2, float bottomPaddingCell2)
        {
            // Two rows: an empty cell whose paddings set the gap above, then the content cell
            // drawn over the green image.
            PdfPTable table = new PdfPTable(1);
            float[] tableWidth = { ContentWidth };
            table.SetWidths(tableWidth);
            table.SetTotalWidth(tableWidth);
            table.LockedWidth = true;
            // A fresh image is loaded for each box, and the cell event scales it to its own cell.
            Image greenParallelogram = Utility.SetImage(ERSImages.green_parallelogram, "");

            var cell = new PdfPCell()
            {
                Border = 0,
                PaddingTop = topPaddingCell1,
                PaddingBottom = bottomPaddingCell1

            };
            table.AddCell(cell);
            // 0.85in (61.2 point) side padding keeps the text inside the slanted image.
            cell = new PdfPCell(innerBox)
            {
                PaddingLeft = Utilities.InchesToPoints(0.85f),
                PaddingRight = Utilities.InchesToPoints(0.85f),
                PaddingTop = topPaddingCell2,
                PaddingBottom = bottomPaddingCell2,
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                Border = 0,
                CellEvent = new UpgradeTitleCellEvent()
                {
                    CellImage = greenParallelogram
                }
            };
            table.AddCell(cell);
            return table;
        }

        /// <summary>
        /// Recommendations the conclusion table.
        /// </summary>
        /// <param name="upgrade">The upgrade.</param>
        /// <returns>PdfPTable.</returns>
        private PdfPTable RecommendationConclusionTable(UpgradeItem upgrade)
        {
            PdfPTable table = new PdfPTable(1);
            // 540 - 122.4 = 417.6 points, the same as the title table, to fit inside the padded
            // band.
            float[] tableWidth = { ContentWidth - Utilities.InchesToPoints(0.85f) * 2 };
            table.SetWidths(tableWidth);
            table.SetTotalWidth(tableWidth);
            table.LockedWidth = true;
            var saveConsumption = string.Empty;
            var SOCRatingReduction = upgrade.SOCRatingReduction;
            PdfPCell cell;
            // The sign chooses the wording. Positive values use the "reduce" label. Zero and
            // negative values use "increase" with the sign removed, so -3.5 prints as 3.5.
            if (upgrade.UpgradeType != UpgradeType.WaterConservation)
            {
                if (SOCRatingReduction > 0)
                {
                    saveConsumption = SRURLabels.Reduce;
                }
                else
                {
                    SOCRatingReduction = -SOCRatingReduction;
                    saveConsumption = SRURLabels.Increase;
                }
                // The label is formatted with the direction word, the building-type text and the
                // amount.
                cell = new PdfPCell(new Phrase(string.Format(SRURLabels.Upgrade_consumption, saveConsumption, ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeText_varHouse, SOCRatingReduction), itFont.GetBlackBold(11.0f)))
                {
                    Border = 0,
                    PaddingBottom = 13f,
                    PaddingTop = 3f
                };
            }
            else
            {
                // Water conservation gets a single blank 8-point line instead of a savings
                // sentence.
                cell = new PdfPCell(new Phrase(" ", itFont.GetBlackBold(8.0f)))
                {
                    Border = 0,
                    PaddingBottom = 0f,
                    PaddingTop = 0f
                };
            }
            
            table.AddCell(cell);
            return table;
        }

        /// <summary>
        /// Recommendations the title table.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <returns>PdfPTable.</returns>
        private PdfPTable RecommendationTitleTable(string title)
        {
            PdfPTable table = new PdfPTable(1);
            float[] tableWidth = { ContentWidth - Utilities.InchesToPoints(0.85f) * 2 };
            table.SetWidths(tableWidth);
            table.SetTotalWidth(tableWidth);
            table.LockedWidth = true;
            // 14-point bold title with 13 points of padding above it inside the band.
            var cell = new PdfPCell(new Phrase(title, itFont.GetBlackBold(14f)))
            {
                Border = 0,
                PaddingTop = 13f,
                PaddingBottom = 0f
            };
            table.AddCell(cell);
            return table;
        }

        /// <summary>
        /// Recommendations the bullet table.
        /// </summary>
        /// <param name="upgradeText">The upgrade text.</param>
        /// <returns>PdfPTable.</returns>
        private PdfPTable RecommendationBulletTable(string upgradeText)
        {
            PdfPTable table = new PdfPTable(2);
            // A 14.4-point bullet column; the text column is 540 - 122.4 - 14.4 = 403.2 points.
            float[] tableWidth = { Utilities.InchesToPoints(0.2f), ContentWidth - Utilities.InchesToPoints(0.85f) * 2 - Utilities.InchesToPoints(0.2f) };
            table.SetWidths(tableWidth);
            table.SetTotalWidth(tableWidth);
            table.LockedWidth = true;

            Image bulletImage = Utility.SetImage(ERSImages.square_bullet_green, "");
            bulletImage.ScaleAbsolute(Utilities.InchesToPoints(0.1f), Utilities.InchesToPoints(0.1f));
            PdfPCell cell = new PdfPCell(bulletImage)
            {
                Border = 0,
                BorderWidth = 0,
                Padding = 0f,
                PaddingTop = 4f,
                PaddingBottom = 0f,
                PaddingLeft = 3f
            };

            table.AddCell(cell);

            // Bullet text is bold 11-point with no padding.
            cell = new PdfPCell(new Paragraph(upgradeText, itFont.GetBlackBold(text_size11)))
            {
                Border = 0,
                BorderWidth = 0,
                Padding = 0f,
                PaddingTop = 0f,
                PaddingBottom = 0f
            };

            table.AddCell(cell);
            return table;
        }

        /// <summary>
        /// Advisors the comments bullets table.
        /// </summary>
        /// <param name="commentsRow">The comments row.</param>
        /// <param name="bottomPadding">Bottom padding</param>
        /// <returns>PdfPTable.</returns>
        private PdfPTable AdvisorCommentsBulletsTable(string commentsRow, float bottomPadding)
        {
            PdfPTable table = new PdfPTable(2);
            // A 14.4-point bullet column and 540 - 93.6 - 14.4 = 432 points of text.
            float[] tableWidth = { Utilities.InchesToPoints(0.2f), ContentWidth - Utilities.InchesToPoints(0.65f) * 2 - Utilities.InchesToPoints(0.2f) };
            table.SetWidths(tableWidth);
            table.SetTotalWidth(tableWidth);
            table.LockedWidth = true;
            table.DefaultCell.BorderWidth = 0;

            Image bulletImage = Utility.SetImage(ERSImages.square_bullet, "");
            bulletImage.ScaleAbsolute(Utilities.InchesToPoints(0.1f), Utilities.InchesToPoints(0.1f));
            // Null text returns the table with no cells. Otherwise it holds one row with a bullet
            // and the text, padded below by the caller's value (3 or 10).
            if (commentsRow != null)
            {
                PdfPCell cell = new PdfPCell(bulletImage)
                {
                    Border = Rectangle.NO_BORDER,
                    BorderWidth = 0,
                    Padding = 0f,
                    PaddingTop = 5f,
                    PaddingLeft = 3f
                };

                table.AddCell(cell);

                cell = new PdfPCell(new Paragraph(commentsRow, itFont.GetBlack(text_size11)))
                {
                    //Row cell
                    PaddingBottom = bottomPadding,
                    Border = Rectangle.NO_BORDER
                };
                table.AddCell(cell);
            }
            return table;
        }

        /// <summary>
        /// Advisors the comments table.
        /// </summary>
        /// <param name="AdvisorComments">The advisor comments.</param>
        /// <param name="table">The table.</param>
        /// <param name="needBullet">Whether the comment rows get bullets</param>
        /// <param name="isAdditionalComment">Whether the comment is an additional comment</param>
        /// <returns>PdfPTable.</returns>
        private PdfPTable AdvisorCommentsTable(string AdvisorComments, PdfPTable table, bool needBullet, bool isAdditionalComment)
        {
            // These two locals are passed on as the row table's border width (1 point) and its
            // spacing argument.
            int rowCount = 1;
            int totalRowCount = 10;
            PdfPTable containerTable = new PdfPTable(1);
            // 540 - 93.6 = 446.4 points.
            float[] tableContainerWidth = { ContentWidth - Utilities.InchesToPoints(0.65f) * 2 };
            containerTable.SetWidths(tableContainerWidth);
            containerTable.SetTotalWidth(tableContainerWidth);
            containerTable.LockedWidth = true;
            containerTable.DefaultCell.BorderWidth = 0;
            Image bulletImage = Utility.SetImage(ERSImages.square_bullet, "");
            bulletImage.ScaleAbsolute(Utilities.InchesToPoints(0.1f), Utilities.InchesToPoints(0.1f));

            if (AdvisorComments != null)
            {
                try
                {
                    // The thread is switched to en-CA while the comment is parsed and its rows are
                    // built, and switched back to SelectedCulture afterwards.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");
                    AdvisorComments = AdvisorComments.Trim();
                    
                    // The comment is wrapped in a styled body, with CRLF line breaks turned into
                    // <br />. Each parsed element then gives one row from its first chunk.
                    List<IElement> advisorCommnetsElements = ParseToElementListLocal(string.Format("<body style='font-size: 10pt;  font-family: arial narrow; line-height: 1.0;'>{0}</body>", AdvisorComments.Replace("\r\n", "<br />")), "");
                        
                    int i = 1;
                   
                    if (advisorCommnetsElements.Count > 0)
                    {
                        // Elements whose first chunk is "\n" produce no row, but i still counts
                        // them, so row numbers and the last-row test are based on every element.
                        foreach (IElement part in advisorCommnetsElements)
                        {
                            if (!part.Chunks[0].ToString().Equals("\n"))
                            {
                                PdfPTable _subTable = AdvisorCommentsRowTable(part.Chunks[0].ToString(), ERSImages.Hammer, rowCount, totalRowCount, ContentWidth075, needBullet, i, advisorCommnetsElements.Count, isAdditionalComment);
                                // When the row would not fit, a break spacer is added and the row
                                // is rebuilt as an opening row. Its total is 1 if it is the last
                                // element, otherwise the element count. It is also flagged as an
                                // additional comment, which gives it no icon and a top border on
                                // both columns.
                                if (CheckRowPosition(table, _subTable.TotalHeight, i))
                                {
                                    // Example: with 4 elements and a break before the third, that
                                    // row opens a new frame as row 1 of 4, and row 4 still closes
                                    // it with the bottom border.
                                    var localTotalLineNum = (i == advisorCommnetsElements.Count) ? 1 : advisorCommnetsElements.Count;

                                    _subTable = AdvisorCommentsRowTable(part.Chunks[0].ToString(), ERSImages.Hammer, rowCount, totalRowCount, ContentWidth075, needBullet, 1, localTotalLineNum, true);
                                }
                                // Rows are added straight to the caller's table; the container
                                // returned at the end receives no cells.
                                PdfPCell cell = new PdfPCell(_subTable);
                                cell.Border = Rectangle.NO_BORDER;
                                table.AddCell(cell);
                            }
                            i++;
                        }
                    }
                    else
                    {
                        // When parsing yields no elements, one row is both first and last, giving
                        // a closed empty box with the icon.
                        int localTotalLineNum = i;
                        PdfPCell cell = new PdfPCell(AdvisorCommentsRowTable("", ERSImages.Hammer, rowCount, totalRowCount, ContentWidth075, needBullet, i, localTotalLineNum, isAdditionalComment));
                        cell.Border = Rectangle.NO_BORDER;
                        table.AddCell(cell);
                    }
                    
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(SelectedCulture);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SelectedCulture);
                    
                }
                catch (Exception)
                {
                    // After an exception the culture is restored; rows already added to the table
                    // stay.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(SelectedCulture);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SelectedCulture);
                }
            }
            return containerTable;
        }

        /// <summary>
        /// Parses to box for additional elements
        /// </summary>
        /// <param name="commentsRow">Additional comment text</param>
        /// <param name="bottomPadding">Bottom padding</param>
        /// <returns>PdfPTable</returns>
        private PdfPTable AdvisorCommentsTableRow(string commentsRow, float bottomPadding)
        {
            // The same 446.4-point container as AdvisorCommentsTable, holding a single unbulleted
            // paragraph.
            PdfPTable containerTable = new PdfPTable(1);
            float[] tableContainerWidth = { ContentWidth - Utilities.InchesToPoints(0.65f) * 2 };
            containerTable.SetWidths(tableContainerWidth);
            containerTable.SetTotalWidth(tableContainerWidth);
            containerTable.LockedWidth = true;
            containerTable.DefaultCell.BorderWidth = 0;
            Image bulletImage = Utility.SetImage(ERSImages.square_bullet, "");
            bulletImage.ScaleAbsolute(Utilities.InchesToPoints(0.1f), Utilities.InchesToPoints(0.1f));

            if (commentsRow != null)
            {
                // The thread culture is en-CA only while the paragraph is created, then restored
                // to SelectedCulture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
                PdfPCell cell = new PdfPCell(new Paragraph(commentsRow, itFont.GetBlack(text_size11)))
                {
                    Border = Rectangle.NO_BORDER,
                    PaddingBottom = bottomPadding
                };
                containerTable.AddCell(cell);
                Thread.CurrentThread.CurrentCulture = new CultureInfo(SelectedCulture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(SelectedCulture);
            }
            return containerTable;
        }

        /// <summary>
        /// Creates bullet table with information
        /// </summary>
        /// <param name="AdvisorComments">Full advisor comments text</param>
        /// <param name="imagePath">image Path</param>
        /// <param name="borderWidth">Border width</param>
        /// <param name="spacing">Spacing</param>
        /// <param name="ContentWidth">Content width</param>
        /// <param name="needBullets">Need add bullet or not</param>
        /// <param name="rowCount">Number of the current row</param>
        /// <param name="totalRowCount">Total number of rows</param>
        /// <param name="isAdditionalComment">Whether the comment is an additional comment</param>
        /// <returns>PdfPTable</returns>
        private PdfPTable AdvisorCommentsRowTable(string AdvisorComments, string imagePath, float borderWidth, float spacing, float ContentWidth, bool needBullets, int rowCount, int totalRowCount, bool isAdditionalComment)
        {
            // A 27-point left column and a right column for the text. The ContentWidth parameter
            // hides the field of the same name; the callers pass 504, which leaves 477 points.
            PdfPTable table = new PdfPTable(2);
            float[] tableWidth = { Utilities.InchesToPoints(0.375f), ContentWidth - Utilities.InchesToPoints(0.375f)  };
            
            table.SetWidths(tableWidth);
            table.SetTotalWidth(tableWidth);
            table.LockedWidth = true;
            table.SplitRows = true;
            table.DefaultCell.BorderWidth = 0;
            PdfPCell pdfPCell;
            //If it's first row - create image column
            if (rowCount == 1)
            {
                // Opening row: the left column becomes a nested table, with the icon (or a blank
                // cell) above a cell that starts the frame's left edge.
                PdfPTable subTable = new PdfPTable(1);

                float[] subtableWidth = { Utilities.InchesToPoints(0.375f)};
                subTable.SetWidths(subtableWidth);
                subTable.SetTotalWidth(subtableWidth);
                subTable.LockedWidth = true;
                subTable.SplitRows = true;
                subTable.DefaultCell.BorderWidth = 0;
                //Check if its additional comment, do not add any image
                if (!isAdditionalComment)
                {
                    // The icon is scaled to 27 by 27 points.
                    Image imageForTable = Utility.SetImage(imagePath, "");
                    imageForTable.ScaleAbsolute(Utilities.InchesToPoints(0.375f), Utilities.InchesToPoints(0.375f));
                    pdfPCell = new PdfPCell(imageForTable);
                }
                else
                {
                    pdfPCell = new PdfPCell();
                }
                
                pdfPCell.PaddingLeft = 0f;
                pdfPCell.PaddingTop = 0f;
                pdfPCell.PaddingRight = 0f;
                pdfPCell.PaddingBottom = 0f;

                pdfPCell.Border = Rectangle.NO_BORDER;
                pdfPCell.BorderWidthLeft = 0f;
                pdfPCell.BorderWidthRight = 0;
                pdfPCell.BorderWidthTop = 0f;
                pdfPCell.BorderWidthBottom = 0f;
                pdfPCell.HorizontalAlignment = Element.ALIGN_LEFT;
                pdfPCell.VerticalAlignment = Element.ALIGN_TOP;
                subTable.AddCell(pdfPCell);

                // The lower left cell carries the grey frame edge below the icon.
                pdfPCell = new PdfPCell();
                pdfPCell.BorderColor = itFont.GetGraySRUR();
                pdfPCell.PaddingLeft = 0f;
                pdfPCell.PaddingTop = 0f;
                pdfPCell.PaddingRight = 0f;
                pdfPCell.PaddingBottom = 0f;
                //Check if its additional comment, do not add any border
                if (!isAdditionalComment)
                {
                    pdfPCell.BorderWidthLeft = borderWidth;
                    pdfPCell.BorderWidthTop = 0f;
                    //no comments advisor comments case
                    if(AdvisorComments.Equals(""))
                    {
                        // An empty comment fixes this cell at 27 points, so the empty box still
                        // has height.
                        pdfPCell.FixedHeight = Utilities.InchesToPoints(0.375f);
                    }
                }
                else
                {
                    // Additional comments have no icon, so this cell also draws the top edge,
                    // keeping the frame's top line continuous.
                    pdfPCell.BorderWidthLeft = borderWidth;
                    pdfPCell.BorderWidthTop = borderWidth;
                }
                pdfPCell.BorderWidthRight = 0f;
                pdfPCell.BorderWidthBottom = 0f;



                subTable.AddCell(pdfPCell);

                // The wrapper cell has no left border; the frame edge comes from the nested cell
                // inside it.
                pdfPCell = new PdfPCell(subTable);

                pdfPCell.BorderWidthLeft = 0f;
            }
            else
            {
                // Continuation rows draw only the left edge in the left column.
                pdfPCell = new PdfPCell();
                pdfPCell.BorderWidthLeft = borderWidth;
            }
            pdfPCell.BorderColor = itFont.GetGraySRUR();
            pdfPCell.PaddingLeft = 0f;
            pdfPCell.PaddingTop = 0f;
            pdfPCell.PaddingRight = 0f;
            pdfPCell.PaddingBottom = 0f;
            pdfPCell.BorderWidthRight = 0f;
            pdfPCell.BorderWidthTop = 0f;
            // Rows are padded 3 points below, and the last row 10 points.
            var paddingBottom = 3f;
            //Last row - bottom border
            if (rowCount == totalRowCount)
            {
                // The last row closes the frame with a bottom edge. Example for 3 rows: row 1
                // draws top and sides, row 2 draws the sides, row 3 draws the sides and the
                // bottom.
                pdfPCell.BorderWidthBottom = borderWidth;
                paddingBottom = 10f;
            }
            else
            {
                pdfPCell.BorderWidthBottom = 0f;
            }
            pdfPCell.HorizontalAlignment = Element.ALIGN_LEFT;
            pdfPCell.VerticalAlignment = Element.ALIGN_TOP;
            table.AddCell(pdfPCell);
            // The right column holds the text, as a bulleted row or a plain paragraph.
            if (needBullets)
            {
                pdfPCell = new PdfPCell(AdvisorCommentsBulletsTable(AdvisorComments, paddingBottom));
            }
            else
            {
                pdfPCell = new PdfPCell(AdvisorCommentsTableRow(AdvisorComments, paddingBottom));
            }
            pdfPCell.BorderColor = itFont.GetGraySRUR();
            pdfPCell.PaddingLeft = 0f;
            pdfPCell.PaddingTop = 0f;
            pdfPCell.PaddingRight = 0f;
            pdfPCell.PaddingBottom = 0f;
            pdfPCell.BorderWidthLeft = 0f;
            // The right edge of the frame is drawn on every row.
            pdfPCell.BorderWidthRight = borderWidth;
            // The opening row draws the top edge and bottom-aligns its text next to the taller
            // icon column.
            if (rowCount == 1)
            {
                pdfPCell.BorderWidthTop = borderWidth;
                pdfPCell.VerticalAlignment = Element.ALIGN_BOTTOM;
            }
            else
            {
                pdfPCell.BorderWidthTop = 0f;
            }
            if (rowCount == totalRowCount)
            {
                pdfPCell.BorderWidthBottom = borderWidth;
            }
            else
            {
                pdfPCell.BorderWidthBottom = 0f;
            }
            table.AddCell(pdfPCell);
            // The last measured height is stored in the shared field.
            headerHight = table.TotalHeight;
          
            return table;
        }

        /// <summary>
        /// Converting a html string into an element list supplemented with a string containing CSS elements.
        /// </summary>
        /// <param name="html">string containing html elements</param>
        /// <param name="css">string containing CSS elements</param>
        /// <returns>a list containing list of elements</returns>
        public static ElementList ParseToElementListLocal(string html, string css)
        {
            // CSS
            ICSSResolver cssResolver = new StyleAttrCSSResolver();
            //if css has some value then add it into css file interface
            if (css != null && css.Length > 0)
            {
                // CSS text is read with the system default encoding; the HTML below is read as
                // UTF-8.
                ICssFile cssFile = XMLWorkerHelper.GetCSS(new MemoryStream(Encoding.Default.GetBytes(css)));
                cssResolver.AddCss(cssFile);
            }
            // HTML
            HtmlPipelineContext htmlContext = new HtmlPipelineContext(new CssAppliersImpl(FontFactory.FontImp));
            htmlContext.SetTagFactory(Tags.GetHtmlTagProcessorFactory());
            htmlContext.AutoBookmark(false);
            // Pipelines
            var elements = new ElementList();
            // Pipeline chain: the CSS resolver feeds the HTML pipeline, which hands finished
            // elements to the handler that fills elements.
            ElementHandlerPipeline end = new ElementHandlerPipeline(elements, null);
            HtmlPipeline h2 = new HtmlPipeline(htmlContext, end);
            CssResolverPipeline css1 = new CssResolverPipeline(cssResolver, h2);
            // XML Worker
            XMLWorker worker = new XMLWorker(css1, true);
            XMLParser p = new XMLParser(worker);
            try
            {
                // Parse errors are swallowed, so the elements collected before the error are
                // returned.
                p.Parse(new MemoryStream(Encoding.UTF8.GetBytes(html)));
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            return elements;
        }

        /// <summary>
        /// Additional comments table
        /// </summary>
        /// <param name="recommendation">Recommendation</param>
        /// <param name="iconName">Icon name</param>
        /// <param name="commentText">Comment text</param>
        /// <param name="table">PdfPTable</param>
        /// <returns>PdfPTable</returns>
        public PdfPTable AdditionalCommentsTable(string recommendation, string iconName, string commentText, PdfPTable table)
        {
            // The header is built first so its height is known for the page-break check.
            PdfPTable headerTable = AdditionalCommentsHeaderTable(recommendation, iconName);
            // May add a spacer that moves the header to the next page.
            CheckTablePosition(table, headerTable.TotalHeight);
            table.AddCell(headerTable);
           
            table.AddCell(SpacerCell(5));

            // Additional comments are unbulleted and flagged as additional, so they get no icon
            // and a fully drawn top edge.
            AdvisorCommentsTable(commentText, table, false, true);
            return table;
        }

        public void LearnMoreSection()
        {
            // A single 518.4-point column: a 25-point gap, then a five-column row under a grey
            // rule.
            PdfPTable bigLearnMore = new PdfPTable(1);
            float[] cellWidthtableAdvisorComments = { ContentWidth065 };
            bigLearnMore.SetWidths(cellWidthtableAdvisorComments);
            bigLearnMore.SetTotalWidth(cellWidthtableAdvisorComments);
            bigLearnMore.LockedWidth = true;

            bigLearnMore.AddCell(SpacerCell(25f));
            PdfPTable LearnMore = new PdfPTable(5);
            // Columns of 72, 90, 0, 306 and 72 points, 540 in total. The third column has zero
            // width.
            float[] cellImageTable = { Utilities.InchesToPoints(1f), Utilities.InchesToPoints(1.25f), Utilities.InchesToPoints(7.5f) - Utilities.InchesToPoints(7.5f), Utilities.InchesToPoints(4.25f), Utilities.InchesToPoints(1f) };
            LearnMore.SetWidths(cellImageTable);
            LearnMore.SetTotalWidth(cellImageTable);
            LearnMore.LockedWidth = true;

            LearnMore.DefaultCell.BorderWidth = 0;
            Image _itext;
            // The picture follows the thread culture: the English image only for en-CA, the other
            // image for any other culture.
            if (IsEnglishCulture)
            {
                _itext = Utility.SetImage(ERSImages.KeepingTheHeatIn, "");
            }
            else
            {
                _itext = Utility.SetImage(ERSImages.KeepingTheHeatIn_FR, "");
            }
            
            // Scaled to 86.4 by 112.32 points.
            _itext.ScaleAbsolute(Utilities.InchesToPoints(1.2f), Utilities.InchesToPoints(1.56f));

            PdfPCell cell = new PdfPCell();
            cell.Border = Rectangle.NO_BORDER;
            LearnMore.AddCell(cell);

            cell = new PdfPCell(_itext);
            cell.Border = Rectangle.NO_BORDER;
            LearnMore.AddCell(cell);

            cell = new PdfPCell();
            cell.Border = Rectangle.NO_BORDER;
            LearnMore.AddCell(cell);

            cell = new PdfPCell(LearnMoreTable());
            cell.Border = Rectangle.NO_BORDER;
            LearnMore.AddCell(cell);

            cell = new PdfPCell();
            cell.Border = Rectangle.NO_BORDER;
            LearnMore.AddCell(cell);

            // The wrapper cell draws a 1-point grey rule above the row, with 15 points of padding.
            PdfPCell cell1 = new PdfPCell(LearnMore);
            cell1.BorderWidth = 0;
            cell1.PaddingTop = 15F;
            cell1.BorderWidthTop = 1f;
            cell1.BorderColorTop = itFont.GetGraySRUR();
            bigLearnMore.AddCell(cell1);
            // Queued in ct. It is laid out only if added before the flow loop in
            // CreateSec04BulletPoints runs.
            ct.AddElement(bigLearnMore);
        }

        public PdfPTable LearnMoreTable()
        {
            // A 306-point column matching the fourth column of LearnMoreSection.
            PdfPTable contentTable = new PdfPTable(1);
            float[] cellContentTable = { Utilities.InchesToPoints(4.25f) };
            contentTable.SetWidths(cellContentTable);
            contentTable.SetTotalWidth(cellContentTable);
            contentTable.LockedWidth = true;

            PdfPCell cell = new PdfPCell(new Phrase(SRURLabels.Learn_More_Title, itFont.GetBlackBold(title_size_large14)));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = Rectangle.NO_BORDER;
            cell.PaddingBottom = 5f;
            contentTable.AddCell(cell);
            cell = new PdfPCell(pdfUtility.InsertItalicLink(SRURLabels.Learn_More_Text, SRURLabels.Keeping_the_Heat_In, SRURLabels.Keeping_the_Heat_In_URL, new Paragraph(), text_size11))
            {
                BorderWidth = 0,
                Padding = 9f,
                PaddingTop = 0f
            };
            // Leading is 6 + font size, which spaces the 11-point text at 17 points.
            cell.SetLeading(6.0f, 1.0f);
            contentTable.AddCell(cell);
            return contentTable;
        }

        private void NotesTable()
        {
            // Notes block: a 25-point gap, a heading with a grey rule above it, then two bulleted
            // lines.
            PdfPTable bigNotes = new PdfPTable(1)
            {
                TotalWidth = ContentWidth065
            };
            bigNotes.LockedWidth = true;
            bigNotes.DefaultCell.BorderWidth = 0;
            bigNotes.AddCell(SpacerCell(25f));

            PdfPCell cell = new PdfPCell(new Phrase(0f, SRURLabels.NOTES, itFont.GetBlackBold(10f)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 5f,
                BorderWidthTop = 1f,
                BorderColorTop = itFont.GetGraySRUR(),
            };
            bigNotes.AddCell(cell);
            // The bullet rows are inset 1.44 points from the block's width.
            PdfPTable subTable = new PdfPTable(2)
            {
                TotalWidth = ContentWidth065 - Utilities.InchesToPoints(0.02f)
            };
            float[] subtableWidth = { Utilities.InchesToPoints(0.2f), subTable.TotalWidth - Utilities.InchesToPoints(0.1f) };
            subTable.SetWidths(subtableWidth);
            subTable.SetTotalWidth(subtableWidth);
            subTable.HorizontalAlignment = Element.ALIGN_LEFT;
            subTable.LockedWidth = true;
            subTable.DefaultCell.BorderWidth = 0;
            // One bullet cell is passed to both rows.
            PdfPCell bulletCell = pdfUtility.CreateImageCell(SRURLabels.SRUR_Home_bullet, Utilities.InchesToPoints(0.11f),false);
            bulletCell.HorizontalAlignment = Element.ALIGN_LEFT;
            bulletCell.VerticalAlignment = Element.ALIGN_TOP;
            bulletCell.BorderWidth = 0;
            bulletCell.PaddingTop = 2.5f;
            bulletCell.PaddingLeft = 3f;
            PdfPCell cellFirst = new PdfPCell(new Phrase(0f, SRURLabels.Notes_Bulet1, itFont.GetBlack(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            subTable.AddCell(bulletCell);
            subTable.AddCell(cellFirst);
            PdfPCell cellSecond = new PdfPCell(new Phrase(0f, SRURLabels.Notes_Bulet2, itFont.GetBlack(text_size11)))
            {
                BorderWidth = 0,
                PaddingTop = 0f
            };
            subTable.AddCell(bulletCell);
            subTable.AddCell(cellSecond);

            PdfPCell cellNotes = new PdfPCell(subTable);
            cellNotes.BorderWidth = 0;
            cellNotes.PaddingTop = 5f;
            bigNotes.AddCell(cellNotes);
            // Queued after bigTable, so the notes follow the upgrade blocks in the flow.
            ct.AddElement(bigNotes);
        }

        /// <summary>
        /// Creates additional comments header table
        /// </summary>
        /// <param name="recommendation">Recommendation</param>
        /// <param name="iconName">Icon name</param>
        /// <returns>PdfPTable</returns>
        public PdfPTable AdditionalCommentsHeaderTable(string recommendation, string iconName)
        {
            PdfPCell cell;
            PdfPTable table = new PdfPTable(2);
            // A 45-point icon column and a 495-point heading column, 540 points in total.
            float[] tableWidth = { Utilities.InchesToPoints(0.625f), ContentWidth - Utilities.InchesToPoints(0.625f) };
            table.SetWidths(tableWidth);
            table.SetTotalWidth(tableWidth);
            table.LockedWidth = true;
            Image _itext = Utility.SetImage(iconName, "");
            // The icon is scaled to 45 by 70.2 points.
            _itext.ScaleAbsolute(Utilities.InchesToPoints(0.625f), Utilities.InchesToPoints(0.975f));
            cell = new PdfPCell(_itext);
            cell.Border = Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(recommendation, itFont.GetBlackBold(title_size_large14)));
            cell.Border = Rectangle.NO_BORDER;

            Image _background = Utility.SetImage(ERSImages.Additional_comments_background, "");
            // The background image is drawn behind the heading cell by the cell event.
            cell.CellEvent = new AdditionalCommentCellEvent()
            {
                CellImage = _background
            };
            cell.PaddingLeft = Utilities.InchesToPoints(0.52f);
            // This later assignment wins, so the left padding is 10 points.
            cell.PaddingLeft = 10f;
            cell.PaddingTop = 15f;
            cell.PaddingBottom = 10f;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            table.AddCell(cell);
            return table;
        }

        public PdfPTable BulletsRow(KeyValuePair<string, string> bulletPoint, float ContentWidth)
        {

            // Columns of 12.96 and 7.2 points, then the rest of the width; with 504 passed in,
            // that is 483.84 points.
            PdfPTable bigNestedTable = new PdfPTable(3);
            float[] tableWidth = { Utilities.InchesToPoints(0.18f), Utilities.InchesToPoints(0.1f), ContentWidth - (Utilities.InchesToPoints(0.18f) + Utilities.InchesToPoints(0.1f)) };
            bigNestedTable.SetWidths(tableWidth);
            bigNestedTable.SetTotalWidth(tableWidth);
            bigNestedTable.LockedWidth = true;
            bigNestedTable.DefaultCell.BorderWidth = 0;
            PdfPCell cell;
            // The bullet value must be non-empty, because its first character is read. A leading
            // '□' selects the small-square layout.
            if (bulletPoint.Value[0].Equals('□'))
            {
                // The small square is 0.05in (3.6 points).
                Image bulletImage = Utility.SetImage(ERSImages.square_bullet, "");
                bulletImage.ScaleAbsolute(Utilities.InchesToPoints(0.05f),Utilities.InchesToPoints(0.05f));
                cell = new PdfPCell()
                {
                    Border = Rectangle.NO_BORDER,
                    BorderWidth = 0,
                    Padding = 0f,
                    PaddingTop = 3f,
                    PaddingLeft = 0,
                };

                bigNestedTable.AddCell(cell);
                cell = new PdfPCell(bulletImage)
                {
                    Border = Rectangle.NO_BORDER,
                    BorderWidth = 0,
                    Padding = 0f,
                    PaddingTop = 3f,
                    PaddingLeft = 0
                };

                bigNestedTable.AddCell(cell);
                // Every "□ " in the value is removed before the text is formatted.
                cell = new PdfPCell(FormatParagraph(new KeyValuePair<string, string>(bulletPoint.Key, bulletPoint.Value.Replace("□ ", ""))))
                {
                    // Negative padding pulls the text 4 points up and lets it run 2 points below
                    // the cell.
                    Border = Rectangle.NO_BORDER,
                    BorderWidth = 1,
                    Padding = 0f,
                    PaddingTop = -4,
                    PaddingBottom = -2,
                    HorizontalAlignment = Element.ALIGN_LEFT,
                    VerticalAlignment = Element.ALIGN_TOP,
                };
                // Leading is 0 + 1 × font size, so 11-point text gets 11-point spacing.
                cell.SetLeading(0f, 1f);
                bigNestedTable.AddCell(cell);
            }
            else
            {
                // Without the marker, the first column is blank and the text spans the other two.
                cell = new PdfPCell();
                cell.Border = Rectangle.NO_BORDER;
                cell.BorderWidth = 0;
                bigNestedTable.AddCell(cell);
                cell = new PdfPCell(FormatParagraph(bulletPoint))
                {
                    Colspan = 2,
                    Border = Rectangle.NO_BORDER,
                    BorderWidth = 0,
                    Padding = 0,
                    HorizontalAlignment = Element.ALIGN_LEFT,
                    VerticalAlignment = Element.ALIGN_TOP
                };
                bigNestedTable.AddCell(cell);
            }


            return bigNestedTable;

        }

        private Paragraph FormatParagraph(KeyValuePair<string, string> bulletPoint)
        {
            Paragraph list = new Paragraph();
            list.FirstLineIndent = 0f;
            if (bulletPoint.Value.Contains(SRURLabels.resources))
            {
                // The resources label is set in bold.
                list = pdfUtility.InsertBlackBold(bulletPoint.Value, SRURLabels.resources, list, text_size11);
                for (int i = 0; i < list.Count; i++)
                {
                    if (((Paragraph)list[i]).Content.Contains("www."))
                    {
                        List<IElement> inlineLink = (List<IElement>)pdfUtility.InsertItalicLink(((Paragraph)list[i]).Content, bulletPoint.Key, bulletPoint.Key, (Paragraph)list[i], text_size11);
                        inlineLink.Remove((Chunk)inlineLink[0]);
                    }
                }

            }
            else if (bulletPoint.Value.Contains(URLabels.s01_fr043_t001_note3_2))
            {
                // The note label inside the value is set in italics.
                list = pdfUtility.InsertItalic(bulletPoint.Value, URLabels.s01_fr043_t001_note3_2, list, text_size11);
            }
            else if (bulletPoint.Value.Contains(SRURLabels.Keeping_the_Heat_In))
            {
                // The guide title becomes an italic link to its resource URL.
                list = pdfUtility.InsertItalicLink(bulletPoint.Value, SRURLabels.Keeping_the_Heat_In, SRURLabels.Keeping_the_Heat_In_URL, list, text_size11);
            }
            else if (bulletPoint.Value.Contains("https://") || bulletPoint.Value.Contains("http://"))
            {
                string toBeRemoved = String.Empty;
                if (bulletPoint.Value.Contains("https://"))
                {
                    toBeRemoved = "https://";
                }
                else if(bulletPoint.Value.Contains("http://"))
                {
                    toBeRemoved = "http://";
                }
                // The scheme is cut from both key and value. Then the key serves as both the link
                // text and the target inside the value.
                KeyValuePair<string, string> bulletPointHTTPS = new KeyValuePair<string, string>(RemoveFragment(bulletPoint.Key, toBeRemoved), RemoveFragment(bulletPoint.Value, toBeRemoved));
                list = pdfUtility.InsertItalicLink(bulletPointHTTPS.Value, bulletPointHTTPS.Key, bulletPointHTTPS.Key, list, text_size11);
            }
            else if (bulletPoint.Value.Contains("www."))
            {
                list = pdfUtility.InsertLink(bulletPoint, list, text_size11);
            }
            else
            {
                // Plain values become a single black 11-point paragraph.
                list = new Paragraph(bulletPoint.Value, itFont.GetBlack(text_size11));
            }
            return list;
        }

        public string RemoveFragment(string text, string fragment)
        {
            // Removes the first occurrence only. IndexOf returns -1 when the fragment is absent,
            // and Remove then throws ArgumentOutOfRangeException, so text must contain fragment.
            return text.Remove(text.IndexOf(fragment), fragment.Length);
        }

        /// <summary>
        /// Creates an indented text cell without border
        /// </summary>
        /// <param name="titleText">Cell text</param>
        /// <param name="font">Text font</param>
        /// <returns>PdfPCell</returns>
        public PdfPCell TextCell(string titleText, Font font)
        {
            PdfPCell cell = new PdfPCell(new Paragraph(titleText, font));
            // A 0.25in (18 point) indent sets these headings and paragraphs in from the green
            // boxes.
            cell.PaddingLeft = Utilities.InchesToPoints(0.25f);
            cell.Border = Rectangle.NO_BORDER;
            // Read before layout, so this is the cell's unlaid-out height.
            headerHight = cell.Height;
            return cell;
        }

        /// <summary>
        /// Creates a one cell table with the paragraph and adds it to the column
        /// </summary>
        /// <param name="ContentWidth">Table width</param>
        /// <param name="paragraph">Cell content</param>
        /// <returns>PdfPTable</returns>
        public PdfPTable OneCellTable(float ContentWidth, Paragraph paragraph)
        {
            // Single locked column, left-aligned with no left padding.
            PdfPTable table = new PdfPTable(1);
            float[] tableWidth = { ContentWidth };
            table.SetWidths(tableWidth);
            table.SetTotalWidth(tableWidth);
            table.LockedWidth = true;
            PdfPCell cell = new PdfPCell(paragraph);
            cell.PaddingLeft = 0f;
            cell.Border = Rectangle.NO_BORDER;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            table.AddCell(cell);
            // Stores the table height for later position checks.
            positionY = table.TotalHeight;
            // Queues the table in ct, so ct must exist first.
            ct.AddElement(table);
            return table;
        }

        #endregion

        /// <summary>
        /// This Overrides methods PdfPCellEvent interface.
        /// </summary>
        private class UpgradeTitleCellEvent : IPdfPCellEvent
        {
            /// <summary>
            /// Cell image.
            /// </summary>
            public iTextSharp.text.Image CellImage;

            public void CellLayout(PdfPCell cell, Rectangle position, PdfContentByte[] canvases)
            {
                // The background canvas is painted below the cell's text, so the image sits behind
                // the title.
                var canvas = canvases[PdfPTable.BACKGROUNDCANVAS];
                // Stretched to the cell's current height and width, so the image fills the cell
                // whatever the text length.
                CellImage.ScaleAbsoluteHeight(cell.Height);
               
                CellImage.ScaleAbsoluteWidth(cell.Width);
                // Anchored at the bottom-left corner of the laid-out cell.
                CellImage.SetAbsolutePosition(position.Left, position.Bottom);

                canvas.AddImage(CellImage);
            }
        }

        private class AdditionalCommentCellEvent : IPdfPCellEvent
        {
            public iTextSharp.text.Image CellImage;

            public void CellLayout(PdfPCell cell, Rectangle position, PdfContentByte[] canvases)
            {
                var canvas = canvases[PdfPTable.BACKGROUNDCANVAS];
                CellImage.ScaleAbsoluteHeight(cell.Height);
                CellImage.ScaleAbsoluteWidth(cell.Width);
                // The same stretch as UpgradeTitleCellEvent, but shifted up 0.15in (10.8 points).
                CellImage.SetAbsolutePosition(position.Left, position.Bottom + Utilities.InchesToPoints(0.15f));
                canvas.AddImage(CellImage);
            }
        }

        public class RoundRectangleLabel : iTextSharp.text.pdf.IPdfPCellEvent
        {
            /// <summary>
            /// Colour strings are converted with ColorTranslator.FromHtml, so they use HTML colour
            /// syntax such as "#RRGGBB".
            /// </summary>
            public string borderColor { get; set; }


            public string fillColor { get; set; }



            public void CellLayout(PdfPCell cell, iTextSharp.text.Rectangle rect, PdfContentByte[] canvas)
            {
                // Drawn on the line canvas, above the cell background.
                PdfContentByte cb = canvas[PdfPTable.LINECANVAS];
                // Rounded rectangle over the cell's laid-out bounds, with corner radius 4.
                cb.RoundRectangle(rect.Left, rect.Bottom, rect.Width, rect.Height, 4);

                System.Drawing.Color borderRgb = System.Drawing.ColorTranslator.FromHtml(borderColor);

                System.Drawing.Color fillRgb = System.Drawing.ColorTranslator.FromHtml(fillColor);
                cb.SetLineWidth(1);
                cb.SetColorStroke(new BaseColor(borderRgb.R, borderRgb.G, borderRgb.B));
                cb.SetColorFill(new BaseColor(fillRgb.R, fillRgb.G, fillRgb.B));
                // Fills with the fill colour and strokes a 1-point border with the border colour.
                cb.FillStroke();
            }
        }

        #region CreateSURPage4()

        private void CreateSURPage4()
        {
            CreatePageTitle(SRURLabels.ENERGY_FORECAST);

            // The order of these calls matters. DrawIntensity, DrawRoundrectangle,
            // RatedEnergyIntensityDecs and CreateSurGHGDesc change yTop by +0.1, -0.4, +0.15 and
            // +0.1 inches, so later blocks move with each step. yTop ends 3.6 points lower than it
            // started.
            CreateHomeEnergyPotential();
            //Rated energy performance in gj
            WriteRating();

            //Rated Energy Intensity
            WriteIntensity();
            //Rated Green House Gas
            WriteGHG();
        }

        private void WriteGHG()
        {
            // The emissions heading is placed from yTop as shifted by the intensity blocks: 788.4
            // when the page starts from 799.2.
            DrawGreenLine(7.25f, SRURLabels.Rated_greenhouse_gas_title_01);
            CreateSurRatingGHG();
            CreateSurGHGDesc();
        }

        private void WriteIntensity()
        {
            // Placed before DrawIntensity changes yTop, so this heading uses the unshifted value.
            DrawGreenLine(5.7f, SRURLabels.Rated_energy_intensity_title_01);
            DrawIntensity();
        }

        private void DrawIntensity()
        {
            // Together with DrawRoundrectangle's -0.4in, this puts the green bar and its values
            // 21.6 points below the unshifted positions.
            yTop += Utilities.InchesToPoints(0.1f);
            DrawRoundrectangle();
            RatedEnergyIntensityDecs();
        }

        private void WriteRating()
        {
            // The heading text sits at 799.2 - 259.2 = 540; DrawSquare receives 590.4 for the
            // vertical marker and 568.8 for the underline.
            DrawGreenLine(2.9f, SRURLabels.EnerGuide_Rating);
            // The scale is placed at x 46.8 + 9.36 = 56.16 and y 799.2 - 309.6 = 489.6.
            CreateRatingChevron(xLeft065 + Utilities.InchesToPoints(0.13f), yTop - Utilities.InchesToPoints(4.3f));
            CreateUnitDesc();
        }

        private void CreateSurGHGDesc()
        {
            // yTop goes from 788.4 to 795.6, and the icon and text positions below follow.
            yTop += Utilities.InchesToPoints(0.1f);

            PdfPTable imageTable = new PdfPTable(1)
            {
                TotalWidth = descWidth,
                LockedWidth = true
            };
            // The icon cell is written alone, above the text.
            PdfPCell cellDesc = pdfUtility.CreateImageCell(SRURLabels.iStock, Utilities.InchesToPoints(0.5f), false);
            cellDesc.PaddingTop = 0f;
            cellDesc.PaddingBottom = 0f;
            cellDesc.BorderWidth = 0;
            cellDesc.HorizontalAlignment = Element.ALIGN_LEFT;
            cellDesc.VerticalAlignment = Element.ALIGN_BASELINE;
            imageTable.AddCell(cellDesc);

            // x = 46.8 + 270 + 15.84 = 332.64, the right half of the page; y = yTop - 576.
            imageTable.WriteSelectedRows(0, -1, xLeft065 + (ContentWidth / 2) + Utilities.InchesToPoints(0.22f), yTop - Utilities.InchesToPoints(8f), cb);

            PdfPTable table = new PdfPTable(1)
            {
                TotalWidth = descWidth,
                LockedWidth = true
            };

            Phrase phrase = new Phrase();
            phrase.Add(new Phrase(SRURLabels.Every_time_we_use, itFont.GetBlack(text_size11)));
            phrase.Add(new Phrase(SRURLabels.greenhouse_gas_emissions, itFont.GetBlackBold(text_size11)));
            phrase.Add(new Phrase(SRURLabels.that_contribute_to_climate_change, itFont.GetBlack(text_size11)));

            PdfPCell cell = new PdfPCell(phrase)
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_BOTTOM,
                BorderWidth = 0,
                PaddingTop = 0f,
                NoWrap = false
            };

            table.AddCell(cell);
            
            // The text is placed 0.4in below the icon, and a grey rule of the text's height is
            // drawn to its left.
            table.WriteSelectedRows(0, -1, xLeft065 + (ContentWidth / 2) + Utilities.InchesToPoints(0.22f), yTop - Utilities.InchesToPoints(8.4f), cb);
            DrawGreyLine(xLeft065 + (ContentWidth / 2) + Utilities.InchesToPoints(0.1f), yTop - Utilities.InchesToPoints(8.45f), table);
        }

        private void CreateSurRatingGHG()
        {
            // Uses a fixed yTop of 2in (144 points), independent of the shifted field yTop.
            var surRatingScaleGHG = new SurERSScaleRatingGHG(ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeSuffix)
            {
                ChevronHeight = Utilities.InchesToPoints(0.313f),
                ChevronWidth = Utilities.InchesToPoints(3.4f),
                cb = cb,
                CurrentRating = (float)ReportSurHouseBo.HouseOutput.GreenHouseGasEmission,
                PotencialRating = (float)ReportSurHouseBo.HouseOutput.UGRGreenHouseGasEmission,
                xLeft = xLeft065 + Utilities.InchesToPoints(0.45f)/2,
                yTop = Utilities.InchesToPoints(2f),
                HouseReferenceRating = (float)ReportSurHouseBo.HouseOutput.RatingReferenceGHG < 0.1f ? 0.1f : (float)ReportSurHouseBo.HouseOutput.RatingReferenceGHG,
                ChevronImageLink = ERSImages.RUR_ChevronGHGScale,
                RatingUnitsText = SRURLabels.Rating_in_tonnes_year,
                ArrowDownImageLink = ERSImages.Image_arrow_down_ghgs,
                ArrowUpImageLink = ERSImages.Image_arrow_up_ghgs,
                RatingFontSize = 14f,
                PointZeroLabel = SRURLabels.A_house_with_no_emissions
            };
            surRatingScaleGHG.DrawChevron();
        }

        private void RatedEnergyIntensityDecs()
        {
            // yTop goes from 777.6 to 788.4 before the paragraph is placed.
            yTop += Utilities.InchesToPoints(0.15f);

            PdfPTable rateEnergyintensityDecsTable = new PdfPTable(1)
            {
                TotalWidth = descWidth,
                LockedWidth = true
            };

            // The building-type text is formatted in, and then the intensity term is set in bold.
            string tobeReplace = string.Format(SRURLabels.Rated_Energy_Intensity_Paragraph, ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeText_varHome);
            PdfPCell cellDescParghraph = new PdfPCell(pdfUtility.InsertBlackBold(tobeReplace, SRURLabels.Rated_Energy_Intensity, new Paragraph(), text_size11))
            {
                BorderWidth = 0
            };

            rateEnergyintensityDecsTable.AddCell(cellDescParghraph);

            // x = 46.8 + 280.8 = 327.6; y = 788.4 - 435.6 = 352.8 on a normal run.
            rateEnergyintensityDecsTable.WriteSelectedRows(0, -1, xLeft065 + Utilities.InchesToPoints(3.9f), yTop - Utilities.InchesToPoints(6.05f), cb);
            DrawGreyLine(xLeft065 + (ContentWidth / 2) + Utilities.InchesToPoints(0.08f), yTop - Utilities.InchesToPoints(6.1f),rateEnergyintensityDecsTable);
        }

        private void DrawRoundrectangle()
        {
            // Lowers yTop by 28.8 points for the bar and its values, and for everything placed
            // after them on this page.
            yTop -= Utilities.InchesToPoints(0.4f);
            WriteGreenRectangle();
            WriteIntensityData();
        }

        private void WriteIntensityData()
        {
            // Columns of 108, 21.6 and 100.8 points, 230.4 in total. The three cells fill one row:
            // potential on the left, a gap, current on the right.
            PdfPTable roundRectangleTable = new PdfPTable(3)
            {
                TotalWidth = Utilities.InchesToPoints(3.2f)
            };
            float[] cellWidthRoundReactangle = { Utilities.InchesToPoints(1.5f), Utilities.InchesToPoints(0.3f), Utilities.InchesToPoints(1.4f) };
            roundRectangleTable.SetWidths(cellWidthRoundReactangle);
            decimal ugrERSEnergyIntensity = ReportSurHouseBo.ersProgram.ErsResults.Tsv.UGRERSEnergyIntensity.Value;
            decimal ersEnergyIntensity = ReportSurHouseBo.ersProgram.ErsResults.Tsv.ERSEnergyIntensity.Value;

            // "0.##" keeps at most two decimals, so 0.456 prints as 0.46 and 1.50 as 1.5. The
            // separator follows the thread culture.
            string trimmedugrERSEnergyIntensity = String.Format("{0:0.##}", ugrERSEnergyIntensity);
            string trimmedersEnergyIntensity = String.Format("{0:0.##}", ersEnergyIntensity);

            Phrase ph1 = new Phrase(string.Format("{0}:", SRURLabels.Potential), itFont.GetBlackBold(8));
            Phrase ph2 = new Phrase(" " + trimmedugrERSEnergyIntensity + " " + SRURLabels.GJ_m2_year, itFont.GetBlack(8f));
            Phrase ph = new Phrase();
            ph.Add(ph1);
            ph.Add(ph2);
            
            PdfPCell cell = new PdfPCell(ph)
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            roundRectangleTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(0f, string.Empty, itFont.GetBlack(8f)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            roundRectangleTable.AddCell(cell);
            Phrase ph3 = new Phrase(string.Format("{0}:", SRURLabels.Current), itFont.GetBlackBold(8));
            Phrase ph4 = new Phrase(" " + trimmedersEnergyIntensity + " " + SRURLabels.GJ_m2_year, itFont.GetBlack(8f));
            Phrase ph_1 = new Phrase();
            ph_1.Add(ph3);
            ph_1.Add(ph4);
            cell = new PdfPCell(ph_1)
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            roundRectangleTable.AddCell(cell);
            // x = 61.2; y = yTop - 448.56, so the values sit over the green bar drawn just before.
            roundRectangleTable.WriteSelectedRows(0, -1, xLeft065 + Utilities.InchesToPoints(0.2f), yTop - Utilities.InchesToPoints(6.23f), cb);
        }

        private void WriteGreenRectangle()
        {
            cb.SetColorStroke(itFont.GetGreen());
            cb.SetColorFill(itFont.GetGreen());
            cb.SetLineWidth(0);
            // Rounded bar at x 54, 252 by 23.04 points, corner radius 5, filled and stroked green.
            cb.RoundRectangle(xLeft065 + Utilities.InchesToPoints(0.1f), yTop - Utilities.InchesToPoints(6.46f), Utilities.InchesToPoints(3.5f), Utilities.InchesToPoints(0.32f), 5);
            cb.ClosePathFillStroke();

            // A thin closed polygon between the two values forms a left-pointing arrowhead, filled
            // white over the bar.
            cb.MoveTo(xLeft065 + Utilities.InchesToPoints(1.8f), yTop - Utilities.InchesToPoints(6.5f));
            cb.LineTo(xLeft065 + Utilities.InchesToPoints(1.65f), yTop - Utilities.InchesToPoints(6.3f));
            cb.LineTo(xLeft065 + Utilities.InchesToPoints(1.8f), yTop - Utilities.InchesToPoints(6.1f));
            cb.LineTo(xLeft065 + Utilities.InchesToPoints(1.85f), yTop - Utilities.InchesToPoints(6.1f));
            cb.LineTo(xLeft065 + Utilities.InchesToPoints(1.7f), yTop - Utilities.InchesToPoints(6.3f));
            cb.LineTo(xLeft065 + Utilities.InchesToPoints(1.85f), yTop - Utilities.InchesToPoints(6.5f));
            cb.LineTo(xLeft065 + Utilities.InchesToPoints(1.8f), yTop - Utilities.InchesToPoints(6.5f));
            cb.SetColorStroke(new BaseColor(255, 255, 255));
            cb.SetColorFill(new BaseColor(255, 255, 255));
            cb.ClosePathFillStroke();
        }

        private void CreateUnitDesc()
        {
            PdfPTable table2 = new PdfPTable(1)
            {
                TotalWidth = descWidth,
                LockedWidth = true
            };
            PdfPCell cell = new PdfPCell((pdfUtility.InsertBlackBold(SRURLabels.A_gigajoule_is_a_unit, SRURLabels.gigajoule, new Paragraph(), text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 0f,
                NoWrap = false
            };
            table2.AddCell(cell);

            // Fixed 4.32-point gap row.
            cell = new PdfPCell(new Phrase(0f, string.Empty, itFont.GetBlack(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                FixedHeight = Utilities.InchesToPoints(0.06f),
                BorderWidth = 0,
                PaddingTop = 0f
            };
            table2.AddCell(cell);

            // Resource names are built from a base name plus the building-type suffix, so a
            // resource must exist for each suffix. GetString returns null for a missing name.
            var _rm = new ResourceManager("ResourcesLibrary.ERSReports.SRURLabels", typeof(SRURLabels).Assembly);
            string typicalText = _rm.GetString("A_typical_new_house_is_a_reference" + ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
            string highLight = _rm.GetString("typical_new_house" + ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
            cell = new PdfPCell(pdfUtility.InsertBlackBold(typicalText, highLight, new Paragraph(), text_size11))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 0f,
                NoWrap = false
            };

            table2.AddCell(cell);

            // x = 46.8 + 270 + 14.4 = 331.2; y = yTop - 270; the grey rule is drawn 7.2 points to
            // the left.
            table2.WriteSelectedRows(0, -1, xLeft065 + (ContentWidth / 2) + Utilities.InchesToPoints(0.2f), yTop - Utilities.InchesToPoints(3.75f), cb);
            DrawGreyLine(xLeft065 + (ContentWidth / 2) + Utilities.InchesToPoints(0.1f), yTop - Utilities.InchesToPoints(3.8f), table2);
        }

        private void DrawGreyLine(float x, float y, PdfPTable table)
        {
            // A 0.72-point grey strip whose height is the table's height minus 5.76 points.
            pdfUtility.DrawSquare(x, y, Utilities.InchesToPoints(0.01f), table.CalculateHeights() - Utilities.InchesToPoints(0.08f), new BaseColor(211, 211, 211));

        }

        private void DrawGreenLine(float greenLineY, string text)
        {
            // The heading text sits 0.7in below greenLineY; the two green boxes are drawn at
            // greenLineY and 0.3in lower.
            pdfUtility.WriteTextOneLine(text, xLeft065 + Utilities.InchesToPoints(0.08f) , yTop - Utilities.InchesToPoints(greenLineY + 0.7f), ContentWidth / 2, Utilities.InchesToPoints(0.5f), itFont.GetBlackBold(title_size_large14), 0);
            pdfUtility.DrawSquare(xLeft065, yTop - Utilities.InchesToPoints(greenLineY), Utilities.InchesToPoints(0.0015f), Utilities.InchesToPoints(0.3f), itFont.GetGreen());
            pdfUtility.DrawSquare(xLeft065, yTop - Utilities.InchesToPoints(greenLineY + 0.3f), ContentWidth - Utilities.InchesToPoints(0.4f), Utilities.InchesToPoints(0.001f), itFont.GetGreen());
        }

        private void CreateHomeEnergyPotential()
        {
            // 72-point image size and a 93.6-point first column, leaving 424.8 points for the
            // text.
            float hausImgSize = Utilities.InchesToPoints(1f);
            float hausImgSize2 = hausImgSize + Utilities.InchesToPoints(0.3f);
            PdfPTable table = new PdfPTable(2);
            float[] hausImgWidths = new[] { hausImgSize2, ContentWidth065 - hausImgSize2 };
            table.SetWidths(hausImgWidths);
            table.SetTotalWidth(hausImgWidths);
            table.LockedWidth = true;

            // The heading is upper-cased with the thread culture's casing rules.
            PdfPCell cell = new PdfPCell(new Phrase(string.Format(SRURLabels.YOUR_HOME_ENERGY_POTENTIAL_FR141_001, ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeText_varHome).ToUpper(), itFont.GetBlackBold(titleSize)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                BorderWidth = 0,
                PaddingBottom = 12f,
                Colspan = 2
            };
            table.AddCell(cell);

            Image circleImage = Utility.SetImage(SRURLabels.haas, "");
            // The image is scaled to 86.4 by 72 points.
            circleImage.ScaleAbsolute(hausImgSize * 1.2f, hausImgSize);
            cell = new PdfPCell(circleImage)
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                PaddingTop = 0f,
                BorderWidth = 0
            };
            table.AddCell(cell);

            // The main paragraph, two blank lines, then the note with the information-sheet name
            // in italics.
            Phrase phrase = (Phrase)new Paragraph(SRURLabels.By_implementing_these_recommended, itFont.GetBlack(text_size11));
            phrase.Add(new Paragraph("\n\n", itFont.GetBlack(text_size11)));
            phrase.Add(new Paragraph(pdfUtility.InsertItalic(SRURLabels.Note_that_the_energy_consumption, SRURLabels.Homeowner_Information_Sheet, new Paragraph(), text_size11)));
                                         
            cell = new PdfPCell(phrase)
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            table.AddCell(cell);
            // Written at yTop - 57.6, the top of page 4.
            table.WriteSelectedRows(0, -1, xLeft065, yTop - Utilities.InchesToPoints(0.8f), cb);
        }

        #endregion

        /// <summary>
        /// Cretes Chart Page
        /// </summary>
        private void CreatePage05ForecastContinued()
        {
            var eventhandler = (ReportEventHandler)w.PageEvent;
            eventhandler.PageTitle = SRURLabels.ENERGY_FORECAST_CONTINUED;

            // 10.25in - 0.07in = 10.18in = 732.96 points, the top of both chart blocks.
            float topMarginFirstChart = Utilities.InchesToPoints(10.25f) - Utilities.InchesToPoints(0.07f);

            ChartAxises heatLossAxises = getHeatLossChartAxises(new ChartAxises());
            ChartAxises estimatedEnergyUseAxises = getEstimatedEnergyUseChartAxises(new ChartAxises());

            // Both chart blocks go into one 518.4-point table written once, so the second block
            // follows the first directly.
            PdfPTable bigChartTable = new PdfPTable(1);

            float[] cellWidthtableAdvisorComments = { ContentWidth065 };
            bigChartTable.SetWidths(cellWidthtableAdvisorComments);
            bigChartTable.SetTotalWidth(cellWidthtableAdvisorComments);
            bigChartTable.LockedWidth = true;

            #region RecommendationOne

            // Returns the y where the first block's category icons start, measured before its
            // chart image is added.
            float heatLossIconsTop = ChartBlock(bigChartTable, heatLossAxises, SRURLabels.Estimated_Heat_Loss, string.Format(SRURLabels.Estimated_Heat_Loss_text, ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeText_varHouse), SRURLabels.Heat_Loss, SRURLabels.Current_GJ_year, topMarginFirstChart);

            #endregion

            #region RecommendationTwo

            bigChartTable.AddCell(SpacerCell(5f));
            // Because the table already holds the first block, the returned y also accounts for
            // it. table_y is lowered by another 2.16 points.
            float energyUseIconsTop = ChartBlock(bigChartTable, estimatedEnergyUseAxises, SRURLabels.Estimated_energy_use, string.Format(SRURLabels.Estimated_energy_use_text, ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeText_varHouse), SRURLabels.Energy_consumed, SRURLabels.Current_Consumption, topMarginFirstChart - Utilities.InchesToPoints(0.03f));

            bigChartTable.WriteSelectedRows(0, -1, xLeft065, topMarginFirstChart, cb);

            #endregion

            // Spacer heights differ (0.11in and 0.18in) because the two charts have seven and six
            // categories over the same image height.
            TitleIconTable(heatLossIconsTop, heatLossAxises, 0.11f);
            TitleIconTable(energyUseIconsTop, estimatedEnergyUseAxises, 0.18f);

            //Calculated text

            PdfPTable lastTable = new PdfPTable(1);

            float[] cellWidthtable = { ContentWidth065 };
            lastTable.SetWidths(cellWidthtable);
            lastTable.SetTotalWidth(cellWidthtable);
            lastTable.DefaultCell.Border = 0;

            // The note is added as the table's single default-styled cell.
            lastTable.AddCell(pdfUtility.InsertItalic(SRURLabels.Calculated_using_SOC, SRURLabels.Homeowner_Information_Sheet, new Paragraph(), text_size11));
            // 11in - (11in - 1.11in) = 1.11in = 79.92 points from the page bottom.
            lastTable.WriteSelectedRows(0, -1, xLeft065, Utilities.InchesToPoints(11f) - (Utilities.InchesToPoints(11f) - Utilities.InchesToPoints(1.11f)), cb);
        }

        private float ChartBlock(PdfPTable table, ChartAxises chartAxises, string header, string text, string chartHeaderTitle, string chartHeaderCurrent, float table_y)
        {
            // Three text rows are added first: header, description and legend. The chart row
            // follows.
            PdfPCell cell = new PdfPCell(new Phrase(header, itFont.GetBlackBold(text_size11)))
            {
                Padding = 0f,
                PaddingTop = 0f,
                PaddingLeft = 0f,
                Border = Rectangle.NO_BORDER,
                VerticalAlignment = Element.ALIGN_TOP,
                HorizontalAlignment = Element.ALIGN_LEFT

            };
            table.AddCell(cell);

            // The description uses a fixed 10-point leading.
            cell = new PdfPCell(new Phrase(10f, text, itFont.GetBlack(text_size11)))
            {
                Padding = 0f,
                PaddingTop = 7f,
                PaddingLeft = 0f,
                Border = Rectangle.NO_BORDER,
                VerticalAlignment = Element.ALIGN_TOP,
                HorizontalAlignment = Element.ALIGN_LEFT
            };

            table.AddCell(cell);

            cell = new PdfPCell(HeaderChart(chartAxises.color1, chartAxises.color2, chartHeaderTitle, chartHeaderCurrent))
            {
                Padding = 0f,
                Border = Rectangle.NO_BORDER,
                PaddingTop = 10f
            };

            table.AddCell(cell);
            // Example: 732.96 with 80 points of rows gives 732.96 - 80 - 12.96 = 640.0 for the
            // icon column.
            float chartY = (table_y - table.TotalHeight) - Utilities.InchesToPoints(0.18f);

            // The chart is indented 0.97in (69.84 points) so the label column drawn by
            // TitleIconTable fits to its left.
            cell = new PdfPCell(CreateChart(chartAxises))
            {
                PaddingLeft = Utilities.InchesToPoints(0.97f),
                Border = Rectangle.NO_BORDER,
                PaddingTop = 3f
            };

            table.AddCell(cell);
            return chartY;
        }

        private void TitleIconTable(float tablePosition, ChartAxises chartAxises, float spacer)
        {
            PdfPCell cell;
            PdfPTable table = new PdfPTable(2);
            // A 90.72-point label column and a 21.6-point icon column.
            float[] columnWidthsBarChart = { Utilities.InchesToPoints(1.26f), Utilities.InchesToPoints(0.3f) };
            table.SetWidths(columnWidthsBarChart);
            table.SetTotalWidth(columnWidthsBarChart);
            table.LockedWidth = true;

            // Runs from the last entry to the first, so the last category is drawn at the top.
            for (int i = chartAxises.xvals.Length - 1; i >= 0; i--)
            {
                // Labels are upper-cased here whether or not the caller already did.
                cell = new PdfPCell(new Phrase(chartAxises.xvals[i].ToUpper(), itFont.GetBlack(9f)))
                {
                    Padding = 0f,
                    PaddingRight = 3f,
                    Border = Rectangle.NO_BORDER,
                    FixedHeight = Utilities.InchesToPoints(0.3f),
                    VerticalAlignment = Element.ALIGN_CENTER,
                    HorizontalAlignment = Element.ALIGN_RIGHT
                };
                table.AddCell(cell);

                // xicons must be at least as long as xvals, because both are read with the same
                // index.
                Image upgradeIcon = Utility.SetImage(chartAxises.xicons[i], "");
                upgradeIcon.ScaleAbsolute(Utilities.InchesToPoints(0.25f), Utilities.InchesToPoints(0.25f));
                cell = new PdfPCell(upgradeIcon)
                {
                    FixedHeight = Utilities.InchesToPoints(0.3f),
                    Padding = 0f,
                    Border = Rectangle.NO_BORDER
                };
                table.AddCell(cell);
                // Row pitch is 21.6 points plus the spacer: 29.52 per category for heat loss and
                // 34.56 for energy use.
                cell = new PdfPCell()
                {
                    FixedHeight = Utilities.InchesToPoints(spacer),
                    Colspan = 2,
                    Padding = 0f,
                    Border = Rectangle.NO_BORDER
                };
                table.AddCell(cell);
            }
            // Placed at x 46.8 - 3.6 = 43.2, just inside the page margin.
            table.WriteSelectedRows(0, -1, xLeft065 - Utilities.InchesToPoints(0.05f), tablePosition, cb);
        }

        private PdfPTable HeaderChart(string fillColor1, string fillColor2, string firstText, string headerText)
        {
            PdfPTable table = new PdfPTable(5);
            PdfPCell cell;
            // Columns of 82.8, 19.44, 108, 19.44 and 144 points: caption, first swatch, current
            // label, second swatch, after-upgrade label.
            float[] cellImageWidth = { Utilities.InchesToPoints(1.15f), Utilities.InchesToPoints(0.27f), Utilities.InchesToPoints(1.5f), Utilities.InchesToPoints(0.27f), Utilities.InchesToPoints(2f) };
            table.SetWidths(cellImageWidth);
            table.SetTotalWidth(cellImageWidth);
            table.LockedWidth = true;

            // -2 points of top padding lifts the 10-point captions toward the top of the 0.26in
            // row.
            cell = new PdfPCell(new Phrase(firstText, itFont.GetBlack(10f)))
            {
                Padding = 0f,
                PaddingTop = -2f,
                Colspan = 1,
                Border = Rectangle.NO_BORDER,
                FixedHeight = Utilities.InchesToPoints(0.26f),
                VerticalAlignment = Element.ALIGN_TOP,
                HorizontalAlignment = Element.ALIGN_LEFT
            };
            table.AddCell(cell);

            // The swatch is a nested table whose cell event paints the rounded colour box.
            cell = new PdfPCell(RectangleImage(fillColor1, fillColor1))
            {
                Padding = 0f,
                Border = Rectangle.NO_BORDER,
                FixedHeight = Utilities.InchesToPoints(0.25f),
                VerticalAlignment = Element.ALIGN_TOP,
                HorizontalAlignment = Element.ALIGN_LEFT
            };
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(headerText, itFont.GetBlack(10f)))
            {
                Padding = 0f,
                Border = Rectangle.NO_BORDER,
                PaddingLeft = Utilities.InchesToPoints(0.05f),
                FixedHeight = Utilities.InchesToPoints(0.26f),
                PaddingTop = -2f
            };
            table.AddCell(cell);

            cell = new PdfPCell(RectangleImage(fillColor2, fillColor2))
            {
                Padding = 0f,
                Border = Rectangle.NO_BORDER,
                VerticalAlignment = Element.ALIGN_TOP,
                HorizontalAlignment = Element.ALIGN_LEFT,
                FixedHeight = Utilities.InchesToPoints(0.25f)
            };
            table.AddCell(cell);

            cell = new PdfPCell();
            cell.Phrase = new Phrase(SRURLabels.After_recommended_upgrades, itFont.GetBlack(10f));
            cell.Padding = 0f;
            cell.Border = Rectangle.NO_BORDER;
            cell.PaddingTop = -2f;
            cell.FixedHeight = Utilities.InchesToPoints(0.26f);

            cell.PaddingLeft = Utilities.InchesToPoints(0.05f);
            table.AddCell(cell);
            return table;
        }

        /// <summary>
        /// Draw chart legend
        /// </summary>
        private PdfPTable RectangleImage(string fillColor, string borderFillColor)
        {
            // The same colour is used for border and fill, so the swatch is one solid colour.
            RoundRectangleLabel rectLabel = new RoundRectangleLabel
            {
                borderColor = borderFillColor,
                fillColor = fillColor
            };
            PdfPTable table = new PdfPTable(1);
            table.SetWidths(new float[] { Utilities.InchesToPoints(0.25f) });
            table.SetTotalWidth(new float[] { Utilities.InchesToPoints(0.25f) });
            table.LockedWidth = true;
            // A single 18 by 18-point cell painted by the event, with no border of its own.
            PdfPCell cell = new PdfPCell
            {
                CellEvent = rectLabel,
                Padding = 0f
            };
            cell.FixedHeight = Utilities.InchesToPoints(0.25f);
            cell.Border = Rectangle.NO_BORDER;
            table.AddCell(cell);
            return table;
        }

        private iTextSharp.text.Image CreateChart(ChartAxises chartAxises)
        {
            // Height 170 and width 1800 are passed to BarChart together with both value series and
            // the colours.
            float barChartHight = 170f;
            int width = 1800;
            var barChart = new BarChart(chartAxises.yvals, chartAxises.yvals2, chartAxises.xvals_filler, 0f, chartAxises.color1, chartAxises.color2, chartAxises.border_color, barChartHight, width);

            System.Windows.Forms.DataVisualization.Charting.Chart chart = barChart.createBarChart();
            var stream = new MemoryStream();
            // The chart is rendered to PNG in memory and loaded into iText from that buffer.
            chart.SaveImage(stream, ChartImageFormat.Png);
            var img = iTextSharp.text.Image.GetInstance(stream.GetBuffer());
            img.ScaleToFitHeight = true;
            // The image is stretched to 6.5in by 3.2in (468 by 230.4 points).
            img.ScaleAbsolute(Utilities.InchesToPoints(6.5f), Utilities.InchesToPoints(3.2f));
            return img;
        }

        private ChartAxises getHeatLossChartAxises(ChartAxises chartAxises)
        {
            // First colour for current values, second for values after upgrades, and the border
            // colour for the bars.
            chartAxises.color1 = "#5A5A5A";
            chartAxises.color2 = "#FFC000";
            chartAxises.border_color = "#FFF";
            // Seven blank axis labels, one per category; the real labels are drawn by
            // TitleIconTable beside the chart.
            chartAxises.xvals_filler = new string[] { "", "", "", "", "", "", "" };
            chartAxises.xvals = new string[] { SRURLabels.Air_Leakage_Ventilation.ToUpper(), SRURLabels.Basement_Foundation.ToUpper(), SRURLabels.Doors.ToUpper(), SRURLabels.Windows.ToUpper(), SRURLabels.Exposed_Floors.ToUpper(), SRURLabels.Main_Walls.ToUpper(), SRURLabels.Attic_Ceiling.ToUpper() };

            chartAxises.xicons = new string[]
            {
                ERSImages.RUR_Image_Air_seal,
                ERSImages.RUR_Image_insulate_foundation,
                ERSImages.SRUR_Doors,
                ERSImages.RUR_Image_upgrade_windows_doors,
                ERSImages.RUR_image_floor_icon,
                ERSImages.RUR_image_walls_icon,
                ERSImages.RUR_Image_insulate_ceilings
            };
            // Position i in xvals, xicons, yvals and yvals2 always refers to the same category,
            // from air leakage to attic or ceiling.
            chartAxises.yvals = new float[] { ReportSurHouseBo.HouseOutput.HeatLossBase.ValuesGJ.AirLeakage, ReportSurHouseBo.HouseOutput.HeatLossBase.ValuesGJ.BasementFoundations, ReportSurHouseBo.HouseOutput.HeatLossBase.ValuesGJ.ExteriorDoors, ReportSurHouseBo.HouseOutput.HeatLossBase.ValuesGJ.Windows, ReportSurHouseBo.HouseOutput.HeatLossBase.ValuesGJ.ExposedFloors, ReportSurHouseBo.HouseOutput.HeatLossBase.ValuesGJ.Walls, ReportSurHouseBo.HouseOutput.HeatLossBase.ValuesGJ.AtticCeiling };
            chartAxises.yvals2 = new float[] { ReportSurHouseBo.HouseOutput.HeatLossUpgrade.ValuesGJ.AirLeakage, ReportSurHouseBo.HouseOutput.HeatLossUpgrade.ValuesGJ.BasementFoundations, ReportSurHouseBo.HouseOutput.HeatLossUpgrade.ValuesGJ.ExteriorDoors, ReportSurHouseBo.HouseOutput.HeatLossUpgrade.ValuesGJ.Windows, ReportSurHouseBo.HouseOutput.HeatLossUpgrade.ValuesGJ.ExposedFloors, ReportSurHouseBo.HouseOutput.HeatLossUpgrade.ValuesGJ.Walls, ReportSurHouseBo.HouseOutput.HeatLossUpgrade.ValuesGJ.AtticCeiling };
            return chartAxises;
        }

        private ChartAxises getEstimatedEnergyUseChartAxises(ChartAxises estimatedEnergyUseAxises)
        {
            // Same pattern with six categories, current values in the first colour and upgraded
            // values in the second.
            estimatedEnergyUseAxises.color1 = "#000000";
            estimatedEnergyUseAxises.color2 = "#B5E61D";
            estimatedEnergyUseAxises.border_color = "#FFF";
            estimatedEnergyUseAxises.xvals_filler = new string[] { "", "", "", "", "", "" };
            estimatedEnergyUseAxises.xicons = new string[]
            {
                ERSImages.SRUR_Socket,
                ERSImages.SRUR_Lightbulb,
                ERSImages.RUR_image_ventilation_icon,
                ERSImages.RUR_image_dhw_icon,
                ERSImages.RUR_image_ac_icon,
                ERSImages.SRUR_HeatingSystem_20140306
            };

            // The same six categories in the same order as the icons and the value arrays.
            estimatedEnergyUseAxises.xvals = new string[] { SRURLabels.Other_Electrical_title, SRURLabels.Lights_Appliances_title, SRURLabels.Ventilation, SRURLabels.Water_heating, SRURLabels.Space_cooling, SRURLabels.Space_heating };
            estimatedEnergyUseAxises.yvals = new float[] { ReportSurHouseBo.HouseOutput.EnergyInUse.ValuesGJ.OtherElectricity, ReportSurHouseBo.HouseOutput.EnergyInUse.ValuesGJ.LightsAppliances, ReportSurHouseBo.HouseOutput.EnergyInUse.ValuesGJ.Ventilation, ReportSurHouseBo.HouseOutput.EnergyInUse.ValuesGJ.WaterHeating, ReportSurHouseBo.HouseOutput.EnergyInUse.ValuesGJ.SpaceCooling, ReportSurHouseBo.HouseOutput.EnergyInUse.ValuesGJ.SpaceHeating };
            estimatedEnergyUseAxises.yvals2 = new float[] { ReportSurHouseBo.HouseOutput.EnergyInUseUpgrade.ValuesGJ.OtherElectricity, ReportSurHouseBo.HouseOutput.EnergyInUseUpgrade.ValuesGJ.LightsAppliances, ReportSurHouseBo.HouseOutput.EnergyInUseUpgrade.ValuesGJ.Ventilation, ReportSurHouseBo.HouseOutput.EnergyInUseUpgrade.ValuesGJ.WaterHeating, ReportSurHouseBo.HouseOutput.EnergyInUseUpgrade.ValuesGJ.SpaceCooling, ReportSurHouseBo.HouseOutput.EnergyInUseUpgrade.ValuesGJ.SpaceHeating };
            return estimatedEnergyUseAxises;
        }

        #region Page 06 Methods



        /// <summary>
        /// Creates page 6
        /// </summary>
        private void CreateSURPage6()
        {
            CreatePageTitle(SRURLabels.ADDITIONAL_INFORMATION);
            CreateHealthInfoAndDisclaimer();
        }

        private void CreateHealthInfoAndDisclaimer()
        {
            // A single 518.4-point column: heading, a blank row, the intro, a gap, the bullet
            // table, a gap, and the disclaimers.
            PdfPTable ownerTable = new PdfPTable(1)
            {
                TotalWidth = ContentWidth065
            };

            //heading
            PdfPCell cell = new PdfPCell(new Phrase(0f, SRURLabels.HEALTH_AND_SAFETY_INFORMATION, itFont.GetBlackBold(titleSize)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            ownerTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(0f, string.Empty, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            ownerTable.AddCell(cell);
            // The information-sheet name is set in italics within the intro, and the italic
            // follow-up paragraph is appended.
            Phrase phrase = (Phrase)pdfUtility.InsertItalic(string.Format(SRURLabels.If_your_energy_advisor_has_identified, ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeText_varHome), SRURLabels.Homeowner_Information_Sheet, new Paragraph(), text_size11);
            phrase.Add(new Paragraph(SRURLabels.If_your_energy_advisor_has_identified_ItalicText, itFont.GetBlackItalic(text_size11)));
            cell = new PdfPCell(phrase)
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 6f
            };
            ownerTable.AddCell(cell);


            // Fixed 7.2-point gap before the bullets.
            cell = new PdfPCell(new Phrase(0f, string.Empty, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                FixedHeight = Utilities.InchesToPoints(0.1f),
                BorderWidth = 0,
                PaddingTop = 0f
            };
            ownerTable.AddCell(cell);
            cell = new PdfPCell(CreateBulletTable())
            {
                BorderWidth = 0,
                PaddingTop = 0f
            };
            ownerTable.AddCell(cell);

            // The gap above the disclaimers is 14.4 points for en-CA and 10.8 points for other
            // cultures.
            float height = IsEnglishCulture ? 0.2f : 0.15f;
            cell = new PdfPCell(new Phrase(0f, string.Empty, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                FixedHeight = Utilities.InchesToPoints(height),
                BorderWidth = 0,
                PaddingTop = 0f,
                PaddingBottom = 0f
            };
            ownerTable.AddCell(cell);
            cell = new PdfPCell(CreateDisclaimerTable())
            {
                BorderWidth = 0,
                PaddingTop = 0f
            };
            ownerTable.AddCell(cell);
            // Written at 732.96 points, the same top as the page-5 charts.
            ownerTable.WriteSelectedRows(0, -1, xLeft065, Utilities.InchesToPoints(10.25f) - Utilities.InchesToPoints(0.07f), cb);
        }
        private PdfPTable CreateBulletTable()
        {
            // 504 - 7.2 = 496.8 points wide, with a 14.4-point bullet column and a 489.6-point
            // text column.
            PdfPTable bulletTable = new PdfPTable(2)
            {
                TotalWidth = tablewidth - Utilities.InchesToPoints(0.1f)
            };
            float[] bulletTableColumnsWidth = { Utilities.InchesToPoints(0.2f), bulletTable.TotalWidth - Utilities.InchesToPoints(0.1f) };
            bulletTable.SetWidths(bulletTableColumnsWidth);
            bulletTable.SetTotalWidth(bulletTableColumnsWidth);
            bulletTable.HorizontalAlignment = Element.ALIGN_LEFT;
            bulletTable.LockedWidth = true;

            // One bullet cell is passed to all four heading rows.
            PdfPCell bulletCell = pdfUtility.CreateImageCell(SRURLabels.SRUR_Home_bullet, Utilities.InchesToPoints(0.11f), false);
            bulletCell.HorizontalAlignment = Element.ALIGN_RIGHT;
            bulletCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            bulletCell.BorderWidth = 0;
            bulletCell.PaddingTop = 6f;

            // One empty cell is passed under each bullet, so the body text lines up with the
            // heading text.
            PdfPCell emptyCell = new PdfPCell(new Phrase(0f, string.Empty, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 5f
            };

            PdfPCell cell = new PdfPCell(new Phrase(0f, SRURLabels.Humidity_control, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 5f
            };
            // Each topic adds two rows: bullet and bold heading, then a blank cell and the body
            // text.
            bulletTable.AddCell(bulletCell);
            bulletTable.AddCell(cell);

            // The referenced publication name in the body text is set in italics.
            cell = new PdfPCell((Phrase)pdfUtility.InsertItalic(SRURLabels.A_relative_humidity_level, SRURLabels.Measuring_Humidity, new Paragraph(), text_size11))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 5f
            };
            bulletTable.AddCell(emptyCell);
            bulletTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(0f, SRURLabels.Radon, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 5f
            };
            bulletTable.AddCell(bulletCell);
            bulletTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(0f, SRURLabels.Radon_is_a_naturally_occurring, itFont.GetBlack(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 5f
            };
            bulletTable.AddCell(emptyCell);
            bulletTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(0f, SRURLabels.Vermiculite_insulation, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 5f
            };
            bulletTable.AddCell(bulletCell);
            bulletTable.AddCell(cell);

            cell =
                new PdfPCell(new Phrase(0f, SRURLabels.Vermiculite_insulation_may_contain, itFont.GetBlack(text_size11)))
                {
                    HorizontalAlignment = Element.ALIGN_LEFT,
                    VerticalAlignment = Element.ALIGN_MIDDLE,
                    BorderWidth = 0,
                    PaddingTop = 5f
                };
            bulletTable.AddCell(emptyCell);
            bulletTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(0f, SRURLabels.Combustion_Fumes, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 5f
            };
            bulletTable.AddCell(bulletCell);
            bulletTable.AddCell(cell);

            cell = new PdfPCell(new Phrase((Phrase)pdfUtility.InsertItalic(SRURLabels.The_use_of_fuel_fired_and_solid_fuel, SRURLabels.Combustion_gases_in_your, new Paragraph(), text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 5f
            };
            bulletTable.AddCell(emptyCell);
            bulletTable.AddCell(cell);
            return bulletTable;
        }

        private PdfPTable CreateDisclaimerTable()
        {
            // A single 504-point column: heading, blank row, then the disclaimer text.
            PdfPTable disclaimerTable = new PdfPTable(1)
            {
                TotalWidth = tablewidth
            };
            PdfPCell cell = new PdfPCell(new Phrase(0f, SRURLabels.DISCLAIMERS, itFont.GetBlackBold(titleSize)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            disclaimerTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(0f, string.Empty, itFont.GetBlackBold(text_size11)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 0f
            };
            disclaimerTable.AddCell(cell);
            Chunk chunk1 = new Chunk(SRURLabels.EnerGuide_is_an_official_mark_0, itFont.GetBlack(text_size11));
            Chunk chunk2 = new Chunk(SRURLabels.EnerGuide_is_an_official_mark_1, itFont.GetBlack(text_size11));
            // The superscript registered sign is placed between the second and third chunks, right
            // after the mark name.
            Chunk chunkRegisteredSign = SuperScript.SuperscriptRegisteredSign(10);
            Chunk chunk3 = new Chunk(String.Format(SRURLabels.EnerGuide_is_an_official_mark_2, ReportSurHouseBo.HouseOutput.HouseInfo.BuildingTypeText_varHome), itFont.GetBlack(text_size11));
            // The first chunk is followed by a line break; the other chunks run on together.
            Phrase ph = new Phrase();
            ph.Add(chunk1);
            ph.Add(new Chunk(Environment.NewLine));
            ph.Add(chunk2);
            ph.Add(chunkRegisteredSign);
            ph.Add(chunk3);
            cell = new PdfPCell(ph)
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidth = 0,
                PaddingTop = 10f
            };
            disclaimerTable.AddCell(cell);
            return disclaimerTable;
        }


        #endregion



        #region Page 07 Methods


        /// <summary>
        /// Create Page 7
        /// </summary>
        private void CreatePage07AdditionalInfo()
        {
            // The title is set before anything is placed on the page.
            var eventhandler = (ReportEventHandler)w.PageEvent;
            eventhandler.PageTitle = SRURLabels.ADDITIONAL_INFORMATION_CONTINUED;

            // 792 - 46.8 = 745.2 points, the top of the first table.
            float yTopPos1 = Utilities.InchesToPoints(11f) - xLeft065;

            PdfPTable mainEnergySavings = new PdfPTable(1);
            float[] cellWidthtableAdvisorComments = { ContentWidth065 };
            mainEnergySavings.SetWidths(cellWidthtableAdvisorComments);
            mainEnergySavings.SetTotalWidth(cellWidthtableAdvisorComments);

            float paddBo = 11;
            float paddTop01 = Utilities.InchesToPoints(0.1f);
            float paddBottom = 0f;

            PdfPCell cell;

            Phrase phrase = new Phrase(SRURLabels.ENERGY_SAVING_TIPS_Text, itFont.GetBlack(text_size11));

            // A paragraph with 11-point leading holding the intro text.
            Paragraph paragraph = new Paragraph(paddBo);

            paragraph.Add(phrase);

            cell = new PdfPCell();
            cell.AddElement(paragraph);
            cell.Colspan = 1;
            // The later assignment below replaces this, so the top padding is 7.2 points.
            cell.PaddingTop = Utilities.InchesToPoints(0.18f);
            cell.VerticalAlignment = Element.ALIGN_TOP;
            cell.Border = Rectangle.NO_BORDER;
            cell.PaddingBottom = paddBottom;
            cell.PaddingTop = paddTop01;
            mainEnergySavings.AddCell(cell);

            // The tips table sits under the intro, followed by a 10-point gap and the notes
            // heading with a grey rule.
            cell = new PdfPCell(EnergySavingParentTable());
            cell.Border = Rectangle.NO_BORDER;
            cell.VerticalAlignment = Element.ALIGN_TOP;
            mainEnergySavings.AddCell(cell);
            mainEnergySavings.AddCell(SpacerCell(10f));

            cell = new PdfPCell(new Phrase(SRURLabels.NOTES, itFont.GetBlackBold(16)))
            {
                Border = Rectangle.NO_BORDER,
                BorderWidthTop = 1f,
                BorderColorTop = itFont.GetGraySRUR(),
                PaddingTop = Utilities.InchesToPoints(0.1f)
            };
            mainEnergySavings.AddCell(cell);

            // The first table starts at 745.2 points.
            mainEnergySavings.WriteSelectedRows(0, -1, xLeft065, yTopPos1, cb);

            // The contact block is placed from the bottom at 11in - (11in - 1.2in) = 86.4 points.
            PdfPTable _itextSecond = new PdfPTable(1);
            float[] cellWidthtable1 = { ContentWidth065 };
            _itextSecond.SetWidths(cellWidthtable1);
            _itextSecond.SetTotalWidth(cellWidthtable1);

            _itextSecond.DefaultCell.Border = Rectangle.NO_BORDER;
            _itextSecond.AddCell(new Phrase(SRURLabels.Questions_about_this_report, itFont.GetBlackBold(16)));
            _itextSecond.AddCell(new Phrase(SRURLabels.Please_contact, itFont.GetBlackBold(text_size11)));
            _itextSecond.WriteSelectedRows(0, -1, xLeft065, Utilities.InchesToPoints(11f) - (Utilities.InchesToPoints(11f) - Utilities.InchesToPoints(1.2f)), cb);

            // A single borderless empty cell, 0.29in tall, placed at x 388.8 and y 68.4.
            PdfPTable _itext075 = new PdfPTable(1);
            float[] cellWidthtableAdvisorComments1 = { Utilities.InchesToPoints(2.45f) };
            _itext075.SetWidths(cellWidthtableAdvisorComments1);
            _itext075.SetTotalWidth(cellWidthtableAdvisorComments1);
            cell = new PdfPCell();
            cell.Border = Rectangle.NO_BORDER;
            cell.PaddingBottom = 2;
            cell.FixedHeight = Utilities.InchesToPoints(0.29f);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            _itext075.AddCell(cell);
            _itext075.WriteSelectedRows(0, -1, Utilities.InchesToPoints(5.4f), Utilities.InchesToPoints(11f) - (Utilities.InchesToPoints(11f) - Utilities.InchesToPoints(0.95f)), cb);
        }

        /// <summary>
        /// Create EnergySavingParentTable
        /// </summary>
        /// <returns>PdfPTable</returns>
        private PdfPTable EnergySavingParentTable()
        {
            // A 43.2-point column for the rotated title and 496.8 points for the bullets.
            PdfPTable bigEnergySaving = new PdfPTable(2);
            float[] rowImageTableWidth = { Utilities.InchesToPoints(0.6f), ContentWidth - Utilities.InchesToPoints(0.6f) };

            bigEnergySaving.SetWidths(rowImageTableWidth);
            bigEnergySaving.SetTotalWidth(rowImageTableWidth);
            bigEnergySaving.DefaultCell.Border = Rectangle.NO_BORDER;

            PdfPCell cell = new PdfPCell(new Phrase(SRURLabels.ENERGY_SAVING_TIPS, itFont.GetFontColorBold(36, HCcolor)));
            cell.Border = Rectangle.NO_BORDER;
            // Rotated 90 degrees, so the 36-point title runs up the narrow left column.
            cell.Rotation = 90;
            cell.PaddingLeft = 0;
            cell.PaddingTop = Utilities.InchesToPoints(0.1f);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            bigEnergySaving.AddCell(cell);

            bigEnergySaving.AddCell(EnergySavingBulletTable());
            return bigEnergySaving;
        }
        /// <summary>
        /// EnergySavingBulletTable is Page 7 RecommendationOne Table 
        /// </summary>
        /// <returns>PdfPTable</returns>
        private PdfPTable EnergySavingBulletTable()
        {

            // Height in points of each spacer row between the bullets.
            float _rowCount = 5;

            PdfPTable _itext = new PdfPTable(2);
            // A 18.72-point bullet column and a 540 - 43.2 - 18.72 = 478.08-point text column.
            float[] rowImageTableWidth = { Utilities.InchesToPoints(0.26f), ContentWidth - Utilities.InchesToPoints(0.6f) - Utilities.InchesToPoints(0.26f) };

            _itext.SetWidths(rowImageTableWidth);
            _itext.SetTotalWidth(rowImageTableWidth);

            // Each tip adds two rows: a 5-point spacer row, then the bullet and the text. The
            // table holds ten tips.
            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(BulletCell());
            //Page 7 RecommendationOne bullet point 1 cell 
            Phrase bulletText = new Phrase(SRURLabels.ENERGY_SAVING_TIPS_Bullet1, itFont.GetBlack(text_size11));

            _itext.AddCell(UpgradeCell(bulletText));
            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(SpacerCell(_rowCount));

            _itext.AddCell(BulletCell());
            //Page 7 RecommendationOne bullet point 2 cell 
            Paragraph _bulletpoint2 = pdfUtility.InsertItalicLink(SRURLabels.ENERGY_SAVING_TIPS_Bullet2, SRURLabels.energystar_gc_ca, SRURLabels.ENERGY_SAVING_TIPS_Bullet2_URL, new Paragraph(), text_size11);
            _itext.AddCell(UpgradeCell(_bulletpoint2));
            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(SpacerCell(_rowCount));

            _itext.AddCell(BulletCell());
            //Page 7 RecommendationOne bullet point 3 cell 
            bulletText = new Phrase(SRURLabels.ENERGY_SAVING_TIPS_Bullet3, itFont.GetBlack(text_size11));
            _itext.AddCell(UpgradeCell(bulletText));

            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(BulletCell());
            //Page 7 RecommendationOne bullet point 4 cell 
            bulletText = new Phrase(SRURLabels.ENERGY_SAVING_TIPS_Bullet4, itFont.GetBlack(text_size11));
            _itext.AddCell(UpgradeCell(bulletText));
            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(SpacerCell(_rowCount));

            _itext.AddCell(BulletCell());
            //Page 7 RecommendationOne bullet point 5 cell 
            bulletText = new Phrase(SRURLabels.ENERGY_SAVING_TIPS_Bullet5, itFont.GetBlack(text_size11));
            _itext.AddCell(UpgradeCell(bulletText));

            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(SpacerCell(_rowCount));

            _itext.AddCell(BulletCell());
            //Page 7 RecommendationOne bullet point 6 cell 
            bulletText = new Phrase(SRURLabels.ENERGY_SAVING_TIPS_Bullet6, itFont.GetBlack(text_size11));
            _itext.AddCell(UpgradeCell(bulletText));

            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(SpacerCell(_rowCount));

            _itext.AddCell(BulletCell());
            //Page 7 RecommendationOne bullet point 7 cell 
            bulletText = new Phrase(SRURLabels.ENERGY_SAVING_TIPS_Bullet7, itFont.GetBlack(text_size11));
            _itext.AddCell(UpgradeCell(bulletText));

            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(SpacerCell(_rowCount));

            _itext.AddCell(BulletCell());
            //Page 7 RecommendationOne bullet point 8 cell 
            bulletText = new Phrase(SRURLabels.ENERGY_SAVING_TIPS_Bullet8, itFont.GetBlack(text_size11));
            _itext.AddCell(UpgradeCell(bulletText));

            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(BulletCell());
            //Page 7 RecommendationOne bullet point 9 cell 
            bulletText = new Phrase(SRURLabels.ENERGY_SAVING_TIPS_Bullet9, itFont.GetBlack(text_size11));
            _itext.AddCell(UpgradeCell(bulletText));

            _itext.AddCell(SpacerCell(_rowCount));
            _itext.AddCell(SpacerCell(_rowCount));

            _itext.AddCell(BulletCell());
            //Page 7 RecommendationOne bullet point 10 cell 
            bulletText = new Phrase(SRURLabels.ENERGY_SAVING_TIPS_Bullet10, itFont.GetBlack(text_size11));
            _itext.AddCell(UpgradeCell(bulletText));
            return _itext;

        }
        #endregion

    }
}
