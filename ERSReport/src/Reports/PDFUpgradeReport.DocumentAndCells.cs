/*
 * Builds the RUR upgrade PDF and supplies the layout pieces its section methods share.
 * CreateUpgradeReport parses the house file into reportUR. If the parser reports any field error,
 * it returns those errors and writes nothing; otherwise it opens an encrypted PdfWriter on the
 * caller's stream, attaches a page-event handler and draws sections one to seven, each on its own
 * page. Before the sections run it sets xLeft, ContentWidth, yTop, cb and pdfUtility, which the
 * table builders and getActualPositionWriteRow read. The InformationTable overloads all funnel
 * into one builder of a framed title-plus-body table, and the nested cell-event classes paint
 * images or rounded shapes behind cells during layout.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Xml.Linq;
using BusinessObjects.ERS;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ResourcesLibrary.ERSReports;

namespace ERSReport.Reports
{
    /// <summary>
    /// The explicit values start at 1, so default(ImmageType), which is 0, matches neither member.
    /// </summary>
    public enum ImmageType
    {
        Warning = 1,
        CercularBullet = 2
    }

    public enum Unit
    {
        Metric,
        Imperial
    }

    public partial class PDFUpgradeReport
    {
        private float RightSideWidth = Utilities.InchesToPoints(2.9f);

        //Spaceing
        private float paragraph_line_spacing = 11f;

        //Coordinates of icon on table
        private float[] icon_location_x = new float[] {2.07f, 1.46f, 1.12f, 1.10f, 1.42f, 1.99f};
        private float[] icon_location_y = new float[] {7.68f, 6.95f, 6.08f, 5.13f, 4.28f, 3.56f};

        //Coordinate of number icon on table
        private float[] number_location_x = new float[] {1.90f, 1.25f, 0.91f, 0.90f, 1.20f, 1.70f};
        private float[] number_location_y = new float[] {7.94f, 7.14f, 6.23f, 5.23f, 4.33f, 3.53f};

        //Coordinate of title on table
        private float[] title_location_x = new float[] {2.80f, 2.20f, 1.84f, 1.84f, 2.10f, 2.73f};
        private float[] title_location_y = new float[] {7.63f, 7.08f, 6.23f, 5.38f, 4.68f, 4.18f};

        //Font sizes
        private float text_size_data = 9.0f;


        //Colours
        private BaseColor color_line_separator_25 = new BaseColor(192, 192, 192);
        private BaseColor color_line_separator_40 = new BaseColor(153, 153, 153);
        private BaseColor color_background_light_green = new BaseColor(183, 231, 160);
        private BaseColor color_background_light_gray = new BaseColor(242, 242, 242);

        //Dimentions
        private Document docPdf = new Document(PageSize.LETTER);
        /// <summary>
        /// Left margin. CreateUpgradeReport resets it to the same 0.63 in and applies it on both
        /// sides to derive ContentWidth, and getActualPositionWriteRow writes every table at this
        /// x.
        /// </summary>
        private float xLeft = Utilities.InchesToPoints(0.63f);

        private float paddingLeftSec3 = Utilities.InchesToPoints(0.12f);
        private float text_size = 10f;

        private string houseTypeSuffix = string.Empty;
        private string buildingTypeSuffix = string.Empty;

        private float text_size_small = 8.5f;

        private float text_size_title = 14f;

        private float text_blackBold_size_11 = 11f;

        private float text_whiteBold_size = 9.5f;

        private float text_blackBold_size_10 = 10f;

        private float text_blackBold_size_14 = 14f;

        private float paddingLeft = Utilities.InchesToPoints(0.235f);

        private BaseColor HCcolor = new BaseColor(153, 204, 0);

        /// <summary>
        /// RURFieldErrorList is created only here, so errors keep accumulating across several
        /// CreateUpgradeReport calls on one instance. If building ERSHouseBO throws, the exception
        /// is caught, only its message is read, and reportUR stays null.
        /// </summary>
        public PDFUpgradeReport()
        {
            itFont = new FontsFactory();
            try
            {
                reportUR = new ERSHouseBO();
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            RURFieldErrorList = new List<ERSFieldError>();
        }

        /// <summary>
        /// Create an upgrade report
        /// </summary>
        /// <param name="ms"></param>
        /// <param name="houseFile"></param>
        public void CreateUpgradeReport(MemoryStream ms, ca.pelleria.gc.VELVARIX.HouseFileLibrary.HouseFile houseFile, XDocument h2kFile)
        {
            xLeft = Utilities.InchesToPoints(0.63f);
            // ContentWidth is the page width less equal margins on both sides. On Letter (8.5 in
            // wide) that is 8.5 − 2 × 0.63 = 7.24 in, the width every default InformationTable
            // uses.
            ContentWidth = docPdf.PageSize.Width - xLeft * 2;

            // The culture must be set before PopulateFromH2K, which fills the HouseOutput and
            // FieldErrorList read just below.
            reportUR.SelectedCulture = SelectedCulture;
            reportUR.CultureLanguage = SelectedCulture;
            reportUR.PopulateFromH2K(houseFile, true, ERSReportType.RUR);

            //Return field errors
            if (reportUR.FieldErrorList.Count != 0 && reportUR.FieldErrorList.Count > 0)
            {
                // Any field error from parsing stops the report: the errors are copied to
                // RURFieldErrorList and nothing is written to ms.
                foreach (var fe in reportUR.FieldErrorList)
                {
                    RURFieldErrorList.Add(fe);
                }
            }
            else
            {
                // This is set before HouseInfo is handed to the page-event handler further down.
                reportUR.HouseOutput.HouseInfo.HousePicture = HousePictureOnFirstPage;
                readTags = new ReadXMLTags(h2kFile);
                // yTop sits 0.1 in above the top edge of the page, and layout code measures
                // downward from it; for example, getActualPositionWriteRow restarts new pages at
                // yTop − 0.83 in.
                yTop = docPdf.PageSize.Height + Utilities.InchesToPoints(0.1f);

                try
                {
                    // docPdf.Close runs inside this block, so the document is completed in ms
                    // before the writer is disposed.
                    using (w = PdfWriter.GetInstance(docPdf, ms))
                    {
                        UTF8Encoding encoding = new UTF8Encoding();
                        // Screen-reader access is always granted. Printing is added only when the
                        // "printable" app setting reads true; a missing setting counts as false,
                        // and any other text makes Convert.ToBoolean throw, which the outer catch
                        // turns into error S10006.
                        int perm = PdfWriter.ALLOW_SCREENREADERS;
                        if (Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["printable"]))
                        {
                            perm += PdfWriter.ALLOW_PRINTING;
                        }
                        byte[] userpass = encoding.GetBytes("OWNER_PASSWORD_PLACEHOLDER");
                        // A null user password lets the file open without one, while the byte
                        // array becomes the owner password that enforces perm.
                        w.SetEncryption(null, userpass, perm, false);
                        // The handler is configured and attached before docPdf.Open, so it
                        // receives the opening and every page, including the first.
                        ReportEventHandler ev = new ReportEventHandler();
                        ev.ReportType = ERSReportType.RUR;
                        ev.yTop = yTop;
                        ev.HouseInfo = reportUR.HouseOutput.HouseInfo;
                        ev.xLeft = Utilities.InchesToPoints(0.63f);
                        ev.FooterFontSize = 9f;
                        ev.WaterMarkText = HOISLabels.Sample;
                        // The watermark is drawn only when the "watermarkrur" setting parses as
                        // true.
                        ev.WaterMark = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["watermarkrur"]);
                        w.PageEvent = ev;
                        docPdf.Open();
                        // cb, the column and pdfUtility all draw on the writer's direct content,
                        // and both the section methods and getActualPositionWriteRow rely on cb
                        // being set here.
                        cb = w.DirectContent;
                        operatingConditionsColumn = new ColumnText(cb);
                        pdfUtility = new iTextUtility();
                        pdfUtility.cb = w.DirectContent;
                        // Viewers show the document title in the window bar instead of the file
                        // name.
                        w.AddViewerPreference(PdfName.DISPLAYDOCTITLE, new PdfBoolean(true));

                        // Sections are written in a fixed order, each starting on a fresh page
                        // through the NewPage calls between them.
                        CreateSec01Page1();
                        docPdf.NewPage();
                        CreateSec02SwooshActionRoadmap();
                        docPdf.NewPage();
                        CreateSec03RecommendedUpgradeResults();
                        docPdf.NewPage();
                        try
                        {
                            // Section four is wrapped on its own, so if it throws, the exception
                            // is dropped and the remaining sections still render.
                            CreateSec04BulletPoints();
                        }
                        catch (Exception ex)
                        {
                            string msg = ex.Message;
                        }
                        docPdf.NewPage();
                        CreateSec05ComGraphs();
                        docPdf.NewPage();
                        CreateSec06OperatingConditions();

                        docPdf.NewPage();
                        CreateSec07FinalPages();

                        // Close flushes the last page and fires the close events, which leaves the
                        // finished bytes in ms.
                        docPdf.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while writing adds warning S10006 to reportUR.FieldErrorList,
                    // not to RURFieldErrorList, and then throws a new exception that carries only
                    // the correction message.
                    ERSFieldError fe = new ERSFieldError();
                    fe.ErrorCode = "S10006";
                    fe.FieldName = ResourcesLibrary.ErrorMessages.houseFileLoadFailure;
                    fe.FieldName = ResourcesLibrary.ERSReports.ERSMessages.S10006;
                    fe.ErrorLevel = ERSFieldError.enErrorLevel.WARNING;
                    reportUR.FieldErrorList.Add(fe);
                    throw new Exception(ResourcesLibrary.ErrorMessages.Correct_H2K_file);
                }
            }
        }

        /// <summary>
        /// Draw a QR code.
        /// </summary>
        /// <param name="link">The URL.</param>
        /// <returns>The QR code.</returns>
        private Image DrawQR(string link)
        {
            float size = 0.875f;
            QRImage qr = new QRImage();

            // A QR code is created, 0.875 in square, only for a non-empty link; otherwise
            // QRCodeImage is returned as QRImage left it.
            if (!string.IsNullOrEmpty(link))
            {
                qr.CreateQR(link, Utilities.InchesToPoints(size));
            }

            return qr.QRCodeImage;
        }

        /// <summary>
        /// Draw an information table.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="text">The text.</param>
        /// <param name="imagePath">The image path.</param>
        /// <param name="borderWidth">The border width of the table.</param>
        /// <param name="spacing">The spacing.</param>
        /// <returns>The information table.</returns>
        private PdfPTable InformationTable(string title, string text, string imagePath, float borderWidth, float spacing)
        {
            PdfPCell bottomCell = null;

            // Null or empty text leaves bottomCell null, which makes the builder produce a
            // header-only table whose top cell closes the frame itself.
            if (!string.IsNullOrEmpty(text))
            {
                bottomCell = new PdfPCell(new Phrase(text, itFont.GetBlack(10)));
            }

            // This overload uses the report-wide ContentWidth, while the Paragraph and Phrase
            // overloads let the caller pass a width.
            return InformationTable(title, bottomCell, imagePath, borderWidth, spacing, this.ContentWidth);
        }

        private PdfPTable InformationTable(string title, Paragraph text, string imagePath, float borderWidth, float spacing, float ContentWidth)
        {
            PdfPCell bottomCell = new PdfPCell(text);

            return InformationTable(title, bottomCell, imagePath, borderWidth, spacing, ContentWidth);
        }

        private PdfPTable InformationTable(string title, Phrase phrase, string imagePath, float borderWidth, float spacing, float ContentWidth)
        {
            PdfPCell bottomCell = new PdfPCell(phrase);

            return InformationTable(title, bottomCell, imagePath, borderWidth, spacing, ContentWidth);
        }

        private PdfPTable InformationTable(string title, PdfPTable text, string imagePath, float borderWidth, float spacing)
        {
            // A whole nested table becomes the body cell.
            PdfPCell bottomCell = new PdfPCell(text);

            return InformationTable(title, bottomCell, imagePath, borderWidth, spacing, ContentWidth);
        }

        /// <summary>
        /// Creates a styled information table where text is displayed along with an image.
        /// </summary>
        /// <param name="imagePath">The complete path to the image to be displayed beside the table title.</param>
        /// <param name="title">The large green text displayed at the top of the table.</param>
        /// <param name="bottomCell">The cell displayed at the bottom of the table.</param>
        /// <param name="borderWidth">The width of the table border.</param>
        /// <param name="spacing">The spacing between the lines of text</param>
        /// <returns>A sytled DataTable</returns>
        private PdfPTable InformationTable(string title, PdfPCell bottomCell, string imagePath, float borderWidth, float spacing, float ContentWidth)
        {
            // Build the table and return the table object to be added to the document.
            PdfPTable mainTable = new PdfPTable(1);
            // The single column is locked to the given width so the table keeps that size instead
            // of stretching to the page, and SplitRows lets a tall body row break across pages.
            float[] widths = new float[] { ContentWidth };
            mainTable.SetWidths(widths);
            mainTable.SetTotalWidth(widths);
            mainTable.LockedWidth = true;
            mainTable.SplitRows = true;
            Image img = Utility.SetImage(imagePath);
            img.ScaleAbsolute(Utilities.InchesToPoints(0.23f), Utilities.InchesToPoints(0.23f));

            // The header is a nested two-column table of icon and title; this outer cell has no
            // padding so the header controls its own spacing.
            PdfPCell topCell = new PdfPCell(InformationTableHeader(title, imagePath, ContentWidth));
            topCell.BorderColor = itFont.GetGreen();
            topCell.PaddingLeft = 0;
            topCell.PaddingTop = 0;
            topCell.PaddingRight = 0;
            topCell.PaddingBottom = 0;
            // The left, right and top borders are always drawn. A bottom border is added only in
            // the header-only case, so the green frame closes exactly once around the whole table.
            topCell.BorderWidthLeft = borderWidth;
            topCell.BorderWidthRight = borderWidth;
            topCell.BorderWidthTop = borderWidth;
            topCell.BorderWidthBottom = 0;
            if (bottomCell != null)
            {
                // Some info tables don't have bottom cells.  Therefore we need to check, otherwise we get a null reference execption error
                topCell.PaddingBottom = 0;
                topCell.BorderWidthBottom = 0;

                mainTable.AddCell(topCell);

                bottomCell.BorderColor = itFont.GetGreen();
                // Leading is spacing plus 1 × the font size; for example, spacing 2 with 10 pt
                // text gives 12 pt lines.
                bottomCell.SetLeading(spacing, 1f);
                bottomCell.PaddingBottom = 10;
                bottomCell.PaddingRight = 10;
                bottomCell.PaddingTop = 0;
                bottomCell.PaddingLeft = 10;
                bottomCell.BorderWidthLeft = borderWidth;
                bottomCell.BorderWidthRight = borderWidth;
                bottomCell.BorderWidthTop = 0;
                bottomCell.BorderWidthBottom = borderWidth;
                bottomCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                bottomCell.MinimumHeight = 10;
                mainTable.AddCell(bottomCell);
            }
            else
            {
                // With no body, the header cell closes the frame itself and gets 10 pt of bottom
                // padding.
                topCell.PaddingBottom = 10;
                topCell.BorderWidthBottom = borderWidth;
                mainTable.AddCell(topCell);
            }

            return mainTable;
        }

        /// <summary>
        /// Creates the header of an information table: an image beside the title.
        /// </summary>
        /// <param name="title">The text displayed at the top of the table.</param>
        /// <param name="imagePath">The complete path to the image to be displayed beside the table title.</param>
        /// <param name="ContentWidth">The width of the table.</param>
        /// <returns>A sytled DataTable</returns>
        private PdfPTable InformationTableHeader(string title, string imagePath, float ContentWidth)
        {
            // Build the table and return the table object to be added to the document.
            PdfPTable header = new PdfPTable(2);
            // The icon column is 0.44 in wide and the title takes the rest, for example 7.24 −
            // 0.44 = 6.80 in at the default width.
            float[] widths = new float[] { Utilities.InchesToPoints(0.44f), ContentWidth - Utilities.InchesToPoints(0.44f) };
            header.SetWidths(widths);

            header.SetTotalWidth(widths);
            header.LockedWidth = true;
            // SplitRows false keeps the icon and title row whole on one page.
            header.SplitRows = false;
            Image img = Utility.SetImage(imagePath);
            // The icon is drawn at a fixed 0.23 in square, whatever the size of the source image.
            img.ScaleAbsolute(Utilities.InchesToPoints(0.23f), Utilities.InchesToPoints(0.23f));

            PdfPCell imgCell = new PdfPCell(img);
            imgCell.BorderColor = itFont.GetGreen();
            imgCell.PaddingLeft = 10;
            imgCell.PaddingTop = 10;
            imgCell.PaddingRight = 0;
            imgCell.PaddingBottom = 0;
            imgCell.BorderWidthLeft = 0;
            imgCell.BorderWidthRight = 0;
            imgCell.BorderWidthTop = 0;
            imgCell.BorderWidthBottom = 0;
            imgCell.VerticalAlignment = 1;
            header.AddCell(imgCell);

            // The title is 12 pt bold with a 10 pt leading, tighter than its font size, which
            // keeps wrapped titles compact.
            PdfPCell titleCell = new PdfPCell(new Paragraph(new Phrase(10f, string.Format("{0}", title), itFont.GetBlackBold(12))));
            titleCell.BorderColor = itFont.GetGreen();
            titleCell.PaddingLeft = 0;
            titleCell.PaddingTop = 10;
            titleCell.PaddingRight = 10;
            titleCell.PaddingBottom = 0;
            titleCell.BorderWidthLeft = 0;
            titleCell.BorderWidthRight = 0;
            titleCell.BorderWidthTop = 0;
            titleCell.BorderWidthBottom = 0;
            titleCell.VerticalAlignment = 1;

            header.AddCell(titleCell);

            return header;
        }

        /// <summary>
        /// Draw a spacer for a cell.
        /// </summary>
        /// <param name="FixedHeight">The height to draw at.</param>
        /// <returns>A cell.</returns>
        private PdfPCell SpacerCell(float FixedHeight = 5f)
        {
            // A borderless blank cell of fixed height, 5 pt by default, used as a vertical gap.
            return new PdfPCell() { FixedHeight = FixedHeight, Border = 0 };
        }

        /// <summary>
        /// Draw a bullet cell.
        /// </summary>
        /// <returns>A bullet cell.</returns>
        private PdfPCell BulletCell()
        {
            float factor = -0.02f;
            PdfPCell bulletCell = UpgradeCell(new Phrase("•"));
            // A negative top padding of −0.02 in lifts the bullet slightly against the text in
            // neighbouring cells.
            bulletCell.PaddingTop = Utilities.InchesToPoints(factor);

            return bulletCell;
        }

        /// <summary>
        /// Draw an upgrade cell.
        /// </summary>
        /// <param name="text">The text to display in the cell.</param>
        /// <returns>A styled cell.</returns>
        private PdfPCell UpgradeCell(Phrase text)
        {
            // No border and no padding except on the right, so text starts flush with the column;
            // the leading is 2 pt plus the font size.
            PdfPCell cell = new PdfPCell(text) { Border = 0, PaddingLeft = 0, PaddingTop = 0, PaddingBottom = 0 };
            cell.SetLeading(2, 1f);
            cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
            cell.VerticalAlignment = PdfPCell.ALIGN_TOP;
            return cell;
        }

        /// <summary>
        /// Draw an upgrade cell.
        /// </summary>
        /// <param name="text">The text to display in the cell.</param>
        /// <returns>A styled cell.</returns>
        private PdfPCell UpgradeCell(Paragraph text)
        {
            PdfPCell cell = new PdfPCell(text) { Border = 0, PaddingLeft = 0, PaddingTop = 0, PaddingBottom = 0 };
            cell.SetLeading(2, 1f);
            cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
            cell.VerticalAlignment = PdfPCell.ALIGN_TOP;
            return cell;
        }

        /// <summary>
        /// Write the next rows of a table, starting a new page when there isn't enough room left.
        /// </summary>
        /// <param name="table">The table to write.</param>
        /// <param name="RowPosition">The row to write and its vertical position.</param>
        /// <param name="rowsAmount">The number of rows to write.</param>
        /// <returns>The updated row position.</returns>
        private RowActualPosition getActualPositionWriteRow(PdfPTable table, RowActualPosition RowPosition, int rowsAmount = 1)
        {
            // Rows must end more than 0.75 in above the bottom of the page; otherwise a new page
            // is started.
            float bottomLimit = 0.75f;
            float rowHeight = 0f;
            // This is the restart point on a new page, yTop − 0.65 in − 0.18 in, which is 0.73 in
            // below the top edge because yTop sits 0.1 in above it.
            float newPageTop = yTop - Utilities.InchesToPoints(0.65f) - Utilities.InchesToPoints(0.18f);
            // Only the height of the first row in the range is tested, even when rowsAmount is
            // greater than one.
            rowHeight = table.GetRowHeight(RowPosition.LastCompletedRowIndex);
            // For example, at ActualPosition 2 in with a 1 in row, 1 in is greater than 0.75, so
            // the row is written here; a 1.5 in row would leave 0.5 in and force a new page.
            if (Utilities.PointsToInches(RowPosition.ActualPosition - rowHeight) > bottomLimit)
            {
                // WriteSelectedRows draws rows from LastCompletedRowIndex up to, but not
                // including, that index plus rowsAmount, and returns the y just below them, which
                // becomes the next position.
                RowPosition.ActualPosition = table.WriteSelectedRows(RowPosition.LastCompletedRowIndex, RowPosition.LastCompletedRowIndex + rowsAmount, xLeft, RowPosition.ActualPosition, cb);
            }
            else
            {
                docPdf.NewPage();
                RowPosition.ActualPosition = table.WriteSelectedRows(RowPosition.LastCompletedRowIndex, RowPosition.LastCompletedRowIndex + rowsAmount, xLeft, newPageTop, cb);
            }
            // The index moves by exactly one whatever rowsAmount is, and it names the next row to
            // write.
            RowPosition.LastCompletedRowIndex++;
            return RowPosition;
        }

        /// <summary>
        /// Represents the styled background with rounded corners on some styled cells.
        /// </summary>
        public class RoundRectangle : IPdfPCellEvent
        {
            public void CellLayout(PdfPCell cell, Rectangle rect, PdfContentByte[] canvas)
            {
                // The shape is drawn on the line canvas, which iText paints above the background
                // but below the cell text, so the filled shape sits behind the content.
                PdfContentByte cb = canvas[PdfPTable.LINECANVAS];
                cb.RoundRectangle(
                    rect.Left, rect.Bottom, rect.Width, rect.Height, 4);
                cb.SetLineWidth(0f);
                cb.SetCMYKColorStrokeF(0f, 0f, 0f, 0f);
                // The int CMYK overload takes values from 0 to 255, so a black value of 100 gives
                // a partial grey fill. The zero-width, zero-ink stroke adds no visible outline.
                cb.SetCMYKColorFill(0, 0, 0, 100);
                cb.FillStroke();
            }
        }

        private class BackgroundCellEvent : IPdfPCellEvent
        {
            public Image CellImage;
            /// <summary>
            /// CellImage and the_height must both be set before layout; the image is stretched to
            /// the_height and to the cell's width and placed at the cell's bottom-left corner.
            /// </summary>
            public float the_height;

            public void CellLayout(PdfPCell cell, Rectangle position, PdfContentByte[] canvases)
            {
                PdfContentByte cb = canvases[PdfPTable.BACKGROUNDCANVAS];
                CellImage.ScaleAbsoluteHeight(the_height);
                CellImage.ScaleAbsoluteWidth(cell.Width);
                CellImage.SetAbsolutePosition(position.Left, position.Bottom);
                cb.AddImage(CellImage);
            }
        }

        /// <summary>
        /// Represents the styled background with rounded corners on some styled cells.
        /// </summary>
        public class RoundRectangleLabel : IPdfPCellEvent
        {
            public string borderColor { get; set; }

            public string fillColor { get; set; }
            public void CellLayout(PdfPCell cell, Rectangle rect, PdfContentByte[] canvas)
            {
                PdfContentByte cb = canvas[PdfPTable.LINECANVAS];
                cb.RoundRectangle(
                    rect.Left, rect.Bottom, rect.Width, rect.Height, 4);
                // Colours come from HTML strings, so "#99CC00" gives 153, 204, 0; any alpha is
                // dropped when the values are copied into BaseColor.
                System.Drawing.Color bordercolor = System.Drawing.ColorTranslator.FromHtml(borderColor);
                System.Drawing.Color fillcolor = System.Drawing.ColorTranslator.FromHtml(fillColor);

                // A 1 pt border in borderColor is stroked around the fillColor interior, with a 4
                // pt corner radius, on the line canvas beneath the text.
                cb.SetLineWidth(1f);
                cb.SetColorStroke(new BaseColor(bordercolor.R, bordercolor.G, bordercolor.B));
                cb.SetColorFill(new BaseColor(fillcolor.R, fillcolor.G, fillcolor.B));
                cb.FillStroke();
            }
        }

        private class PDFUpgradeReportEventHandler : PdfPageEventHelper
        {
            /// <summary>
            /// This placeholder template is shared by every page footer. Its text is written only
            /// once, at close, so all pages show the same total.
            /// </summary>
            private PdfTemplate total;
            private PdfContentByte cb;
            private BaseFont bf;

            /// <summary>
            /// "of" in "Page x of n" in the language of the report
            /// </summary>
            public string getOf { get; set; }

            public override void OnOpenDocument(PdfWriter writer, Document document)
            {
                cb = writer.DirectContent;
                // Standard Helvetica in CP1252, not embedded.
                bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);
                total = writer.DirectContent.CreateTemplate(100f, 100f);
            }

            public override void OnEndPage(PdfWriter writer, Document document)
            {
                base.OnEndPage(writer, document);
                int pageN = writer.PageNumber;
                // Only "of" is localised; "Page" and the number are fixed text.
                string text = "Page " + pageN.ToString() + " " + string.Format("{0}", getOf) + " ";
                // The width of the text at 8 pt is used to centre it on x = 4.15 in.
                float len = bf.GetWidthPoint(text, 8);
                cb.SetRGBColorFill(0, 0, 0);
                cb.BeginText();
                cb.SetFontAndSize(bf, 8);
                // The footer on the first page sits higher, at 0.75 in from the bottom, than on
                // the other pages, at 0.45 in.
                if (writer.PageNumber == 1)
                {
                    cb.SetTextMatrix(Utilities.InchesToPoints(4.15f) - len / 2, Utilities.InchesToPoints(0.75f));
                }
                else
                {
                    cb.SetTextMatrix(Utilities.InchesToPoints(4.15f) - len / 2, Utilities.InchesToPoints(0.45f));
                }
                cb.ShowText(text);
                cb.EndText();
                if (writer.PageNumber == 1)
                {
                    // The total template is placed right where the text ends, so a footer such as
                    // "Page 3 of " is followed by the count.
                    cb.AddTemplate(total, Utilities.InchesToPoints(4.15f) - len / 2 + len, Utilities.InchesToPoints(0.75f));
                }
                else
                {
                    cb.AddTemplate(total, Utilities.InchesToPoints(4.15f) - len / 2 + len, Utilities.InchesToPoints(0.45f));
                }
            }

            public override void OnCloseDocument(PdfWriter writer, Document document)
            {
                base.OnCloseDocument(writer, document);

                total.BeginText();
                total.SetFontAndSize(bf, 8);
                total.SetTextMatrix(0, 0);
                // At close, the writer's page number is one past the last page, so PageNumber − 1
                // is the total; after a 9-page report it reads 10 and 9 is drawn.
                total.ShowText(string.Empty + (writer.PageNumber - 1));
                total.EndText();
            }
        }

    }

    internal class ImageCellEvent : IPdfPCellEvent
    {
        public Image CellImage;

        public void CellLayout(PdfPCell cell, Rectangle position, PdfContentByte[] canvases)
        {
            PdfContentByte cb = canvases[PdfPTable.BACKGROUNDCANVAS];
            // The image is drawn at a fixed 1.96875 × 0.708 in regardless of cell size, shifted
            // 0.04 in left and 0.04 in up from the cell's bottom-left corner.
            CellImage.ScaleAbsoluteHeight(Utilities.InchesToPoints(0.708f));
            CellImage.ScaleAbsoluteWidth(Utilities.InchesToPoints(1.96875f));


            CellImage.SetAbsolutePosition(position.Left - Utilities.InchesToPoints(0.04f), position.Bottom + Utilities.InchesToPoints(0.04f));
            cb.AddImage(CellImage);
        }
    }

    internal class HouseCellEvent : IPdfPCellEvent
    {
        public Image CellImage;

        public void CellLayout(PdfPCell cell, Rectangle position, PdfContentByte[] canvases)
        {
            PdfContentByte cb = canvases[PdfPTable.BACKGROUNDCANVAS];
            // The image is drawn at a fixed 3.20 × 2.723 in from the cell's bottom-left corner, so
            // it spills past any smaller cell.
            CellImage.ScaleAbsoluteHeight(Utilities.InchesToPoints(2.723f));
            CellImage.ScaleAbsoluteWidth(Utilities.InchesToPoints(3.20f));
            CellImage.SetAbsolutePosition(position.Left, position.Bottom);
            cb.AddImage(CellImage);
        }
    }

    internal class TitleCellEvent : IPdfPCellEvent
    {
        public Image CellImage;

        public void CellLayout(PdfPCell cell, Rectangle position, PdfContentByte[] canvases)
        {
            PdfContentByte cb = canvases[PdfPTable.BACKGROUNDCANVAS];
            // Same fixed 3.20 in width as HouseCellEvent but with a 0.6 in height, drawn on the
            // background canvas behind the cell's content.
            CellImage.ScaleAbsoluteHeight(Utilities.InchesToPoints(0.6f));
            CellImage.ScaleAbsoluteWidth(Utilities.InchesToPoints(3.20f));
            CellImage.SetAbsolutePosition(position.Left, position.Bottom);
            cb.AddImage(CellImage);
        }
    }
}
