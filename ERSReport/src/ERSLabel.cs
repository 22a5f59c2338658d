/*
 * Renders a one-page tagged PDF energy label for a single house with iTextSharp, drawing each
 * element at an absolute position on the writer's direct content. Two public entry points prepare
 * the private reportERS object: one converts a house file, the other takes an already filled
 * object. Each then opens a Letter document over a new MemoryStream and hands off to
 * CreateOnePageOfERSLabel. That method calls DrawFrame first, which sets the frame origin
 * (xTopPage, yTopPage), frameWidth and yGreen. Every later drawing step reads those shared fields,
 * so the call order inside it matters. Layout constants are in inches and are converted to points
 * where they are used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BusinessObjects.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System.Data;
using ERSReport.Reports;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ResourcesLibrary.ERSReports;
using System.Configuration;
using System.Threading;
using System.Globalization;
using System.Resources;

namespace ERSReport
{
    /// <summary>
    /// Per-call layout state lives in fields, so one instance draws one label at a time. The entry
    /// points also set the calling thread's culture.
    /// </summary>
    public class ERSLabel
    {
        /// <summary>
        /// House data being drawn. The second overload and CreateOnePageOfERSLabel replace the
        /// constructor's empty object with the report passed in.
        /// </summary>
        private ERSHouseBO reportERS;
        /// <summary>
        /// Layout constants in inches, converted with Utilities.InchesToPoints (72 points per inch)
        /// at each use. The address band 0.375, logo 1.125, gap 0.5, house 2.125, then 0.109 and
        /// 0.125, and green panel 2.18 add up to the 6.539 inches that yGreen subtracts from
        /// yTopPage.
        /// </summary>
        private readonly float xHouseMargin = .108f;
        private readonly float chartDiameter = 1.313f;
        private readonly float yGreenHeight = 2.18f;
        private readonly float yTopLogo = 1.125f;
        private readonly float yAddress = .375f;
        /// <summary>
        /// The walls are xHouseWidth wide and inset xHouseMargin on each side, so 2 × 0.108 + 4.097
        /// = 4.313 inches. That is the full label width, which the roof line spans.
        /// </summary>
        private readonly float xHouseWidth = 4.097f;
        private readonly float yBetweenLogoHouse = .5f;
        private readonly float yHouseHeight = 2.125f;
        private readonly float yChevronHeight = .313f;
        /// <summary>
        /// Top-left corner of the label frame, in points. The initial 100 matters only before
        /// DrawFrame runs; DrawFrame replaces both with rounded frame coordinates, for example 151
        /// and 720 for a centred label on Letter.
        /// </summary>
        private int xTopPage = 100;
        private int yTopPage = 100;
        private float yCoordinate;
        private int frameWidth;
        /// <summary>
        /// Bottom edge of the green panel, in points. It is derived from yTopPage and then raised
        /// by 0.1 inch inside CreateGreen, so methods called after CreateGreen see the raised
        /// value.
        /// </summary>
        private float yGreen;
        private float xCoordinate;
        /// <summary>
        /// Left x of the one-line footnote under the rating scale. DrawFrame makes it equal to
        /// xTopPage.
        /// </summary>
        private int xChevron;
        private float yPhrase;
        /// <summary>
        /// Helper whose content byte is replaced by each entry point once the writer exists. Here
        /// it is used only to stamp the watermark.
        /// </summary>
        private iTextUtility pdfUtility;
        
        private FontsFactory itFont;
        /// <summary>
        /// Direct content of the current writer, reassigned for each document. The drawing methods
        /// also receive it as a parameter.
        /// </summary>
        private PdfContentByte cb;

        public string FileName
        { get; set; }
        public List<ERSFieldError> HOISFieldErrorList
        { get; set; }

        private Image pieChart;
        /// <summary>
        /// Used where the resource key is built at run time from BuildingTypeSuffix (TextBesideQR
        /// and CreateTopTable), which the static ERSLabels properties cannot do. GetString returns
        /// null for a key that does not exist.
        /// </summary>
        private readonly ResourceManager ERSLabelsRes = new ResourceManager("ResourcesLibrary.ERSReports.ERSLabels", typeof(ResourcesLibrary.ERSReports.ERSLabels).Assembly);
        /// <summary>
        /// Sets up the font factory, an empty report object, the utility helper and the error list.
        /// None of them depends on an open document.
        /// </summary>
        public ERSLabel()
        {
            itFont = new FontsFactory();
            reportERS = new ERSHouseBO();
            pdfUtility = new iTextUtility();
            HOISFieldErrorList = new List<ERSFieldError>();
        }

        #region CreateERSLabel
        /// <summary>
        /// Converts the house file into reportERS and renders the label, centred on a Letter page,
        /// into ms. The PDF is tagged and encrypted with an owner password and no user password. It
        /// always allows screen readers, and also printing when the printable setting is true. A
        /// failure while writing the PDF records an S10006 mandatory error and becomes a generic
        /// exception. A failure inside PopulateFromH2K happens before the try block and reaches the
        /// caller unchanged.
        /// </summary>
        public void CreateERSLabel(out MemoryStream ms, HouseFile houseFile, string language)
        {
            // Stores the requested language and the caller's UI culture on the report before the
            // thread culture is overwritten below.
            reportERS.CultureLanguage = language;
            reportERS.UICultureLanguage = Thread.CurrentThread.CurrentUICulture.Name;

            // Forces en-CA so PopulateFromH2K runs under the same culture whatever language is
            // requested. The requested culture is applied only later, just before drawing.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");

            reportERS.PopulateFromH2K(houseFile, false, ERSReportType.ERSLabel);
            ms = new MemoryStream();
            // Provisional value: yTopPage still holds its initial or previous value here, and
            // DrawFrame recomputes yGreen once the frame position is known. With yTopPage 720 the
            // result is 720 − 6.539 × 72 = 249.192.
            yGreen = yTopPage - Utilities.InchesToPoints(yAddress + yTopLogo + 0.5f + yHouseHeight + 0.109f + 0.125f + yGreenHeight);

            // Frame width in inches (310.536 points), the same 4.313 inches that DrawFrame uses
            // for frameWidth.
            float labelWidth = 4.313f;

            Document doc = new Document(PageSize.LETTER);

            try
            {
                using (PdfWriter writer = PdfWriter.GetInstance(doc, ms))
                {
                    // Tagging is switched on before Open. That way the figure mark from
                    // DrawLogoERS, the artifact mark from CreateGreen and the alt texts go into a
                    // tagged PDF.
                    writer.SetTagged();


                    UTF8Encoding utf8 = new UTF8Encoding();
                    // Screen-reader extraction is always allowed, and printing is added only when
                    // the printable app setting converts to true. A missing setting gives false
                    // through Convert.ToBoolean. A value other than true or false throws a
                    // FormatException, which the catch below turns into the S10006 error.
                    int permissions = PdfWriter.ALLOW_SCREENREADERS;
                    if (Convert.ToBoolean(ConfigurationManager.AppSettings["printable"]) == true)
                        permissions = permissions | PdfWriter.ALLOW_PRINTING;

                    // A null user password lets the file open without a password. The permission
                    // bits above then apply to anyone who does not hold the owner password.
                    writer.SetEncryption(null, utf8.GetBytes("OWNER_PASSWORD_PLACEHOLDER"), permissions, false);

                    doc.Open();
                    pdfUtility = new iTextUtility
                    {
                        cb = writer.DirectContent
                    };
                    // The document language and the metadata strings are written while the thread
                    // is still on en-CA; the switch to the requested culture comes after them.
                    doc.AddLanguage(language);
                    doc.AddSubject(ResourcesLibrary.Labels.ERS_Label);
                    doc.AddKeywords(ResourcesLibrary.Labels.ERS_Label);
                    doc.AddAuthor(ResourcesLibrary.Labels.Author);
                    cb = writer.DirectContent;
                    writer.AddViewerPreference(iTextSharp.text.pdf.PdfName.DISPLAYDOCTITLE, new iTextSharp.text.pdf.PdfBoolean(true));
                    // From here on, the requested culture drives resource lookups and the en-CA
                    // and fr-CA checks in the drawing methods. Examples are the leading in
                    // TextBesideQR, the legend position and the date pattern. The thread keeps
                    // this culture after the method returns.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(language);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
                    doc.NewPage();
                    // An x margin of 0 selects DrawFrame's centred branch: the frame sits in the
                    // middle of the Letter page, with one inch above and below it.
                    this.CreateOnePageOfERSLabel(doc, 0, labelWidth, reportERS, cb);
                    // Stamped after the label content, so it is drawn over it. The setting is
                    // parsed with Convert.ToBoolean in the same way as printable.
                    if (Convert.ToBoolean(ConfigurationManager.AppSettings["watermarklabel"]) == true)
                        pdfUtility.WriteWaterMark(doc, doc.PageSize.Left, doc.PageSize.Width, writer, HOISLabels.Sample); //watermark
                    doc.Close();
                }
            }
            catch
            {
                // Any failure from opening the writer to closing the document lands here. The
                // recorded error goes onto the report object, and the thrown exception carries
                // only the localized correction message.
                ERSFieldError fieldError = new ERSFieldError
            {
                ErrorCode = "S10006",
                FieldName = ERSMessages.S10006,
                ErrorLevel = ERSFieldError.enErrorLevel.Mandatory
            };
            reportERS.FieldErrorList.Add(fieldError);
            throw new Exception(ResourcesLibrary.ErrorMessages.Correct_H2K_file);
            }
        }

        /// <summary>
        /// Renders an already populated report, with no house file conversion and no change to the
        /// thread culture, so drawing follows the caller's current culture. The label is anchored
        /// 0.2 inch from the left edge instead of centred, and the PDF is neither tagged nor
        /// encrypted.
        /// </summary>
        public void CreateERSLabel(out MemoryStream ms, ERSHouseBO ersReport, string language)
        {
            reportERS.CultureLanguage = language;
            reportERS.UICultureLanguage = Thread.CurrentThread.CurrentUICulture.Name;

            reportERS = ersReport;

            ms = new MemoryStream();
            yGreen = yTopPage - Utilities.InchesToPoints(yAddress + yTopLogo + 0.5f + yHouseHeight + 0.109f + 0.125f + yGreenHeight);

            float labelWidth = 4.313f;

            Document doc = new Document(PageSize.LETTER);
            try
            {
                using (PdfWriter writer = PdfWriter.GetInstance(doc, ms))
                {
                    doc.Open();
                    pdfUtility = new iTextUtility
                    {
                        cb = writer.DirectContent
                    };
                    // The document language is fixed to en-CA here, whatever the language argument
                    // is.
                    doc.AddLanguage("en-CA"); //http://www.w3.org/WAI/ER/IG/ert/meta.htm#def-lang
                    doc.AddKeywords(ResourcesLibrary.Labels.ERS_Label);
                    doc.AddAuthor(ResourcesLibrary.Labels.Author);
                    cb = writer.DirectContent;
                    writer.AddViewerPreference(iTextSharp.text.pdf.PdfName.DISPLAYDOCTITLE, new iTextSharp.text.pdf.PdfBoolean(true));
                    if (Convert.ToBoolean(ConfigurationManager.AppSettings["watermarklabel"]) == true)
                        pdfUtility.WriteWaterMark(doc, doc.PageSize.Left, doc.PageSize.Width, writer, String.Empty); //watermark
                    doc.NewPage();
                    // A non-zero margin selects DrawFrame's left-anchored branch. The frame starts
                    // 0.2 inch (14.4 points) from the left edge, and its bottom follows the
                    // document's bottom margin.
                    this.CreateOnePageOfERSLabel(doc, 0.2f, labelWidth, reportERS, cb);
                    doc.Close();
                }
            }
            catch (Exception e)
            {
                // Rethrown as a plain Exception that holds only the message text.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Draws every part of one label onto cb inside the frame chosen by DrawFrame. It is
        /// public, so a caller with its own open document can place a label at a given x margin; a
        /// margin of 0 centres it. The call order is also the paint order, so later elements cover
        /// earlier ones. CreateGreen must run before TextBesideQR because it raises yGreen, which
        /// TextBesideQR reads.
        /// </summary>
        public void CreateOnePageOfERSLabel(Document docPdf, float xERSLabelMargin, float labelWidth, ERSHouseBO report, PdfContentByte cb)
        {
            // Reset for each page so the 0.1-inch raise from CreateGreen on an earlier label does
            // not build up. DrawFrame, called next, computes the same expression again with the
            // new frame origin.
            yGreen = yTopPage - Utilities.InchesToPoints(yAddress + yTopLogo + 0.5f + yHouseHeight + 0.109f + 0.125f + yGreenHeight);

            reportERS = report;

            //load environment
            DrawFrame(docPdf, xERSLabelMargin, labelWidth);
            this.WriteAddressERS(cb);
            this.DrawLogoERS(cb);
            this.WriteTopOfTheRoof(cb);
            this.ChevronDrawHouse(cb);
            this.CreateChevron(cb);
            this.CreateGreen(cb);
            this.TextBesideQR(cb);
            this.WriteBeforeFooterERS(cb);
            this.DrawFooter(cb);
        }
        #endregion

        #region WriteAddressERS
        /// <summary>
        /// Writes the street, followed by a comma, and then "city, PROVINCE, POSTAL" as two centred
        /// lines. They sit in a borderless one-column table as wide as the frame, hanging 5 points
        /// below the frame top. ProvinceCode and PostalCode are upper-cased, so both must be
        /// non-null.
        /// </summary>
        private void WriteAddressERS(PdfContentByte cb)
        {
            PdfPTable pTable = new PdfPTable(1);
            float[] widths = new float[] { frameWidth };
            pTable.SetWidths(widths);
            pTable.SetTotalWidth(widths);
            pTable.LockedWidth = true;
            Chunk cStreet = new Chunk(string.Format("{0},", reportERS.HouseOutput.HouseInfo.Street), itFont.GetBlack(10));
            Chunk cCity = new Chunk(string.Format("{0}, {1}, {2}", reportERS.HouseOutput.HouseInfo.City, reportERS.HouseOutput.HouseInfo.ProvinceCode.ToUpper(), reportERS.HouseOutput.HouseInfo.PostalCode.ToUpper()), itFont.GetBlack(10));

            PdfPCell cell = new PdfPCell(new Phrase(0, cStreet))
            {
                Padding = 0,
                BorderWidth = 0,
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_TOP
            };
            pTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(0, cCity))
            {
                Padding = 0,
                BorderWidth = 0,
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_TOP
            };
            pTable.AddCell(cell);
            // A row range of 0 to -1 writes all rows, and the y argument is the table's top edge.
            pTable.WriteSelectedRows(0, -1, xTopPage, yTopPage - 5, cb);
        }
        #endregion

        #region WriteBeforeFooterERS
        /// <summary>
        /// Writes the one-line site reference centred across the frame, in a 10-point band 590
        /// points below the frame top. For en-CA the band is 3 points higher. With yTopPage 720 it
        /// runs from 133 to 143 for en-CA and from 130 to 140 otherwise.
        /// </summary>
        private void WriteBeforeFooterERS(PdfContentByte cb)
        {
            int yBeforeFooterType = 590;
            ColumnText ctBeforeFooter = new ColumnText(cb);
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "en-CA")
            {//FR44		Visit myenerguide.pelleria.gc.ca
                ctBeforeFooter.SetSimpleColumn(new Phrase(new Chunk(ERSLabels.FR44_vist_myenerguide, itFont.ArialNarrowBlack14Bold)),
                xTopPage, yTopPage - yBeforeFooterType + 3, xTopPage + frameWidth, yTopPage - yBeforeFooterType + 13, 0, Element.ALIGN_CENTER);
            }
            else
            {
                ctBeforeFooter.SetSimpleColumn(new Phrase(new Chunk(ERSLabels.FR44_vist_myenerguide, itFont.ArialNarrowBlack14Bold)),
                xTopPage, yTopPage - yBeforeFooterType, xTopPage + frameWidth, yTopPage - yBeforeFooterType + 10, 0, Element.ALIGN_CENTER);
            }
            ctBeforeFooter.Go();
        }
        #endregion
        
        /// <summary>
        /// Builds the nested two-column list (0.65 and 0.21 inch) of on-site energy sources for
        /// CreateTableRatedAnnualEnergy. The five sources are sorted by estimated amount, largest
        /// first. A source with an amount of 0 or less produces no row, because forceShow is false.
        /// OrderByDescending is stable, so equal amounts keep the listed order, starting with
        /// electricity.
        /// </summary>
        private PdfPTable EnergyOnSiteConsumption()
        {
            PdfPTable table = new PdfPTable(2);
            float[] widths = new float[] { Utilities.InchesToPoints(0.650f), Utilities.InchesToPoints(0.21f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;

            List<ERSHouseInput.EnergySourcePerformance> listEnergy = new List<ERSHouseInput.EnergySourcePerformance> { };
            listEnergy.Add(reportERS.HouseOutput.EnergySources.Electricity);
            listEnergy.Add(reportERS.HouseOutput.EnergySources.NaturalGas);
            listEnergy.Add(reportERS.HouseOutput.EnergySources.Propane);
            listEnergy.Add(reportERS.HouseOutput.EnergySources.Oil);
            listEnergy.Add(reportERS.HouseOutput.EnergySources.Wood);

            foreach (ERSHouseInput.EnergySourcePerformance energy in listEnergy.OrderByDescending(x => x.EstimatedAmount))
            {
                this.CreateTableCellRatedAnnual(table, energy.EstimatedAmount, energy.EnergySource, false);
            }

            return table;
        }

        private void DrawLogoERS(PdfContentByte cb)
        {
            // The logo sits below the address band. Its bottom is at yTopPage − (1.125 + 0.375) ×
            // 72, which is 612 for yTopPage 720. It is scaled to 297 × 81 points, so its top ends
            // 27 points under the frame top.
            Image logo = global::ERSReport.Reports.Utility.SetImage(ERSImages.Image_logo, "");
            logo.Alt = "EnerGuide Logo";
            logo.SetAbsolutePosition(Utilities.InchesToPoints(0.094f) + xTopPage, yTopPage - Utilities.InchesToPoints(yTopLogo) - Utilities.InchesToPoints(yAddress));
            logo.ScaleAbsolute(Utilities.InchesToPoints(4.125f), Utilities.InchesToPoints(yTopLogo));
            cb.BeginMarkedContentSequence(PdfName.FIGURE, new PdfDictionary(), true); // the port leaves the one-argument form unbalanced
            cb.AddImage(logo);
            cb.EndMarkedContentSequence();
        }

        /// <summary>
        /// The footer spans the frame width less 0.094 inch on each side (311 − 13.536 ≈ 297.5
        /// points) and is 54 points tall. Its y is absolute at 77 points from the page bottom, not
        /// derived from yTopPage. It therefore sits 5 points above the frame bottom only in the
        /// centred layout, where that bottom is 72.
        /// </summary>
        private void DrawFooter(PdfContentByte cb)
        {
            Image footer = global::ERSReport.Reports.Utility.SetImage(ERSImages.Image_footer, "");
            footer.SetAccessibleAttribute(PdfName.ALT, new PdfString("PELLERIA Canada"));
            footer.ScaleAbsolute(frameWidth - Utilities.InchesToPoints(0.094f) - Utilities.InchesToPoints(0.094f), Utilities.InchesToPoints(0.75f));
            footer.SetAbsolutePosition(Utilities.InchesToPoints(0.094f) + xTopPage, Utilities.InchesToPoints(1.0f) + 5);

            cb.AddImage(footer);
        }

        /// <summary>
        /// Renders the site reference as a 63-point QR code at the frame's left plus 0.1 inch, with
        /// its bottom edge 0.875 + 0.5 = 1.375 inches (99 points) under yGreen. The same text
        /// serves as its alt text.
        /// </summary>
        private void DrawQR(PdfContentByte cb)
        {
            float fieldWidth = 0.875f;

            QRImage QR = new QRImage();
            QR.CreateQR(ResourcesLibrary.ERSReports.ERSLabels.myenerguide_pelleria_gc_ca, Utilities.InchesToPoints(fieldWidth));
            QR.QRCodeImage.SetAbsolutePosition(xTopPage + Utilities.InchesToPoints(0.1f), yGreen - Utilities.InchesToPoints(fieldWidth + 0.5f));
            QR.QRCodeImage.Alt = ResourcesLibrary.ERSReports.ERSLabels.myenerguide_pelleria_gc_ca.ToString();
            cb.AddImage(QR.QRCodeImage);
        }

        /// <summary>
        /// Fills the column below the green panel with up to two paragraphs. The first is an
        /// optional note, added when any house component is not in the rating. The second holds the
        /// utility-bill sentence, the quality-assurance company and, for some files, the builder.
        /// The column runs from xHouseMargin to the end of the house width, with its top at
        /// yThirdChuckOfText. This method reads yGreen after CreateGreen has raised it.
        /// </summary>
        private void TextBesideQR(PdfContentByte cb)
        {
            ColumnText ctBesideQr = new ColumnText(cb);
            float bSpBP = 0f;
            float bSpAP = 4.5f;
            float leading = 8f;
            Paragraph p;
            Phrase ph;
            string type = string.Empty;
            // Only the leading changes by culture: 8 points for en-CA and 7 for any other culture.
            // Spacing after each paragraph stays at 4.5 points in both cases.
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "en-CA")
            {
                bSpAP = 4.5f;
                leading = 8f;
            }
            else
            {
                bSpAP = 4.5f;
                leading = 7f;
            }
            ph = new Phrase();
            // By default the column top is 0.29 inch (20.88 points) under yGreen. When the note is
            // added, the top moves up to 0.15 inch (10.8 points) under yGreen to leave room for
            // it.
            float yThirdChuckOfText = yGreen - Utilities.InchesToPoints(0.29f);
            if (reportERS.HouseOutput.HouseComponentsList.NotInRating.Count > 0)
            {
                ph.Leading = leading;
                // The key is built from BuildingTypeSuffix and looked up in the current UI
                // culture, so each building type needs its own resource entry.
                type = ERSLabelsRes.GetString("This_house_has_additional" + reportERS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
                ph.Add(new Phrase(leading, new Chunk(string.Format("{0}", type), itFont.GetBlack(9))));
                yThirdChuckOfText = yGreen - Utilities.InchesToPoints(0.15f);
            }

            p = new Paragraph(ph)
            {
                SpacingBefore = bSpBP,
                SpacingAfter = bSpAP
            };

            ctBesideQr.AddElement(p);

            Phrase phraseBesideQr = new Phrase(8, ERSLabels.Your_utility_bills_may_be_higher, itFont.GetBlack(9));

            phraseBesideQr.Add(Chunk.NEWLINE);
            phraseBesideQr.Add(Chunk.NEWLINE);
            #region 20170317
            phraseBesideQr.Add(new Chunk(string.Format("{0} ", ERSLabels.Quality_Assured_By), itFont.GetBlackBold(10)));
            phraseBesideQr.Add(new Chunk(reportERS.HouseOutput.HouseInfo.Company, itFont.ArialNarrowBlack10));
            ph = phraseBesideQr;
            // The builder line appears only when all three hold: the file number has at least five
            // characters, its fifth character is N or n, and the builder name is not empty.
            if (reportERS.HouseOutput.HouseInfo.FileNumber.Length > 4)
            {
                if (reportERS.HouseOutput.HouseInfo.FileNumber[4] == 'N' || reportERS.HouseOutput.HouseInfo.FileNumber[4] == 'n')
                {
                    if (!string.IsNullOrEmpty(reportERS.HouseOutput.HouseInfo.BuilderName))
                    {
                        string builder = String.Empty;
                        int index = reportERS.HouseOutput.HouseInfo.BuilderName.IndexOf(" ");
                        // If the builder name contains any digit, everything up to and including
                        // the first space is dropped, so "12 Example Homes" becomes "Example
                        // Homes". A name with digits but no space gives IndexOf −1 and
                        // Substring(0), which keeps the whole name.
                        builder = reportERS.HouseOutput.HouseInfo.BuilderName.Any(char.IsDigit) ? reportERS.HouseOutput.HouseInfo.BuilderName.Substring(index + 1) : reportERS.HouseOutput.HouseInfo.BuilderName;
                        // Two line breaks with a 6.5-point line height separate the builder line
                        // from the company line.
                        Chunk c1 = new Chunk(string.Format("{0}{0}", Environment.NewLine));
                        c1.setLineHeight(6.5f);
                        ph.Add(c1);
                        ph.Add(new Chunk(string.Format("{0} ", ERSLabels.Builder), itFont.GetBlackBold(10)));
                        ph.Add(new Chunk(builder, itFont.ArialNarrowBlack10));
                    }
                }
            }
            #endregion
            p = new Paragraph(ph)
            {
                SpacingBefore = bSpBP,
                SpacingAfter = bSpAP
            };
            ctBesideQr.AddElement(p);

            // Go returns a status, and the loop repeats while HasMoreText reports text left. The
            // column rectangle is set only on the first pass, tracked by nTry. YLine is moved back
            // to yThirdChuckOfText before each Go, so every pass starts at the column top.
            int status = 0;
            int nTry = 0;
            ctBesideQr.ExtraParagraphSpace = 1;
            while (ColumnText.HasMoreText(status))
            {

                if (nTry == 0)
                {
                    ctBesideQr.SetSimpleColumn(xTopPage + Utilities.InchesToPoints(xHouseMargin),
                                yPhrase - 20f,
                                xTopPage + Utilities.InchesToPoints(xHouseWidth + xHouseMargin),
                                yThirdChuckOfText);
                    nTry++;
                }

                ctBesideQr.YLine = yThirdChuckOfText;
                status = ctBesideQr.Go();
            }
        }

        /// <summary>
        /// Draws the green panel and everything on it: the background image, a bracket line, the
        /// donut chart and its two-line title, the intensity and emissions table, the annual energy
        /// table and the chart legend. It first raises yGreen by 0.1 inch (7.2 points, so 249.192
        /// becomes 256.392 for yTopPage 720). Everything here and in later methods is placed from
        /// the raised value.
        /// </summary>
        private void CreateGreen(PdfContentByte cb)
        {
            ColumnText c1 = new ColumnText(cb);
            yGreen = yGreen + (Utilities.InchesToPoints(0.1f));
            // The image is stretched to frameWidth less the margin on both sides, and 2.18 inches
            // tall. It is wrapped in an artifact marked-content sequence with empty alt text, so
            // tagged output treats it as decoration.
            Image firstImage = global::ERSReport.Reports.Utility.SetImage(ERSImages.Image_Green, "");
            firstImage.SetAbsolutePosition(xTopPage + Utilities.InchesToPoints(xHouseMargin), yGreen);
            firstImage.ScaleAbsolute(frameWidth - Utilities.InchesToPoints(xHouseMargin) - Utilities.InchesToPoints(xHouseMargin), Utilities.InchesToPoints(yGreenHeight));
            firstImage.Alt = "";

            PdfDictionary pd2 = new PdfDictionary();
            pd2.Put(PdfName.ARTIFACT, null);
            cb.BeginMarkedContentSequence(PdfName.ARTIFACT, pd2, true);
            cb.AddImage(firstImage);
            cb.EndMarkedContentSequence();

            float yLines = Utilities.InchesToPoints(0.5f);

            // The bracket sits 1.764 inches from the frame left (0.108 + 1.125 + 0.375 + 0.156). A
            // vertical line runs from 0.094 inch under the panel top down to 0.5 inch above
            // yGreen, with 0.313-inch ticks pointing right at both ends.
            cb.SetLineWidth(1f);
            //Left /\ right
            cb.MoveTo(xTopPage + Utilities.InchesToPoints(xHouseMargin + 1.125f + 0.375f + 0.156f + 0.313f), yGreen + Utilities.InchesToPoints(yGreenHeight) - Utilities.InchesToPoints(0.094f));
            cb.LineTo(xTopPage + Utilities.InchesToPoints(xHouseMargin + 1.125f + 0.375f + 0.156f), yGreen + Utilities.InchesToPoints(yGreenHeight) - Utilities.InchesToPoints(0.094f));
            cb.LineTo(xTopPage + Utilities.InchesToPoints(xHouseMargin + 1.125f + 0.375f + 0.156f), yGreen + yLines);
            cb.LineTo(xTopPage + Utilities.InchesToPoints(xHouseMargin + 1.125f + 0.375f + 0.156f + 0.313f), yGreen + yLines);
            cb.Stroke();

            // A short 0.156-inch tick points left from the bracket, 0.25 inch below the panel top.
            cb.MoveTo(xTopPage + Utilities.InchesToPoints(xHouseMargin + 1.125f + 0.375f + 0.156f), yGreen + Utilities.InchesToPoints(yGreenHeight) - Utilities.InchesToPoints(0.25f));
            cb.LineTo(xTopPage + Utilities.InchesToPoints(xHouseMargin + 1.125f + 0.375f), yGreen + Utilities.InchesToPoints(yGreenHeight) - Utilities.InchesToPoints(0.25f));
            cb.Stroke();

            // Built from ChartData by PieChart and scaled to a 1.313-inch (94.536-point) square.
            pieChart = Image.GetInstance(PieChart());

            pieChart.Border = 0;
            pieChart.ScaleAbsolute(Utilities.InchesToPoints(chartDiameter), Utilities.InchesToPoints(chartDiameter));

            if (pieChart != null)
            {
                // The chart's left edge is 1.698 inches from the frame left. Its bottom is 2.18 −
                // 0.094 − 0.108 − 1.313 = 0.665 inch above yGreen, which puts its top 0.202 inch
                // under the panel top.
                pieChart.SetAbsolutePosition(xTopPage + Utilities.InchesToPoints(xHouseMargin + 1.125f + 0.355f + 0.11f), yGreen + Utilities.InchesToPoints(yGreenHeight - 0.094f - xHouseMargin - 1.313f));
                cb.AddImage(pieChart);
            }

            // The title column starts 0.108 + 1.125 + 0.375 + 0.156 + 0.156 = 1.92 inches (138.24
            // points) right of the frame left and is 1.75 inches wide.
            xCoordinate = xTopPage + Utilities.InchesToPoints(xHouseMargin) + Utilities.InchesToPoints(1.125f) + Utilities.InchesToPoints(0.375f) + Utilities.InchesToPoints(0.156f) + Utilities.InchesToPoints(0.156f);

            ColumnText columnText = new ColumnText(cb);
            Chunk ck1 = new Chunk(string.Format("{0}", ERSLabels.Breakdown_of_Annual_Energy_Consumption), itFont.GetBlackBold(8));
            Chunk ck2 = new Chunk(ERSLabels.Breakdown_of_Annual_Energy_Consumption1, itFont.GetBlackBold(8));

            Phrase ph = new Phrase(ck1);
            ph.Add("\n");
            ph.Add(ck2);
            // The title band runs 0.394 inch down from the panel top, centred, with 8-point
            // leading between its two lines.
            columnText.SetSimpleColumn(ph,
                xCoordinate,
                yGreen + Utilities.InchesToPoints(yGreenHeight - .094f - .300f),
                xCoordinate + Utilities.InchesToPoints(1.75f),
                yGreen + Utilities.InchesToPoints(yGreenHeight),
                8, Element.ALIGN_CENTER); //Optimal value 9.5f
            columnText.Go();

            // These three tables read yGreen as raised above, so they stay aligned with the
            // background image and the bracket.
            this.WriteRatedEnergyIntensityAndGHG(cb);
            CreateTableRatedAnnualEnergy(cb);

            ERSTableLegendChart(cb);
        }

        /// <summary>
        /// Builds a borderless two-column table (1.143 and 1.1 inches) with the rated energy
        /// intensity and the greenhouse gas emissions, values in bold. Its top is 0.5 inch above
        /// yGreen, at the bracket's x, which is where the bracket ends, so the table hangs below
        /// it. Emissions are shown to one decimal, so 4.26 becomes "4.3" followed by the
        /// tonnes-per-year unit.
        /// </summary>
        private void WriteRatedEnergyIntensityAndGHG(PdfContentByte cb)
        {
            PdfPTable table = new PdfPTable(2);
            float[] widths = new float[] { Utilities.InchesToPoints(1.143f), Utilities.InchesToPoints(1.1f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;
            float padding = 0;
            Chunk c1 = new Chunk(string.Format("{0}", ERSLabels.Rated_Energy_Intensity), itFont.GetBlack(9));
            Chunk c2 = new Chunk(string.Format("{0:0.0.0} ", reportERS.HouseOutput.RatedEnergyIntensity), itFont.GetBlackBold(9));
            Phrase phTemp = new Phrase();
            phTemp.Add(c2);
            phTemp.Add(new Chunk(string.Format("{0}", ERSLabels.GJ_m2_year), itFont.GetBlackBold(9)));
            PdfPCell cell = new PdfPCell(new Phrase(c1))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                BorderWidthLeft = 0f,
                BorderWidthBottom = 0f,
                BorderWidth = 0f,
                Padding = padding,
                VerticalAlignment = Element.ALIGN_BOTTOM
            };
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(phTemp))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                BorderWidthLeft = 0f,
                BorderWidthBottom = 0f,
                BorderWidth = 0f,
                Padding = padding,
                VerticalAlignment = Element.ALIGN_BOTTOM
            };
            table.AddCell(cell);
            phTemp = new Phrase(new Chunk(string.Format("{0}\n", ERSLabels.FR38_Green_House_Gas_Emission_Text001), itFont.GetBlack(9)));
            phTemp.Add(new Chunk(string.Format("{0}", ERSLabels.FR38_Green_House_Gas_Emission_Text002), itFont.GetBlack(9)));
            c2 = new Chunk(string.Format("{0:0.0} {1}", reportERS.HouseOutput.GreenHouseGasEmission, ERSLabels.tonnes_year), itFont.GetBlackBold(9));
            cell = new PdfPCell(new Phrase(phTemp))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                BorderWidthLeft = 0f,
                BorderWidth = 0f,
                Padding = padding,
                PaddingTop = 3,
                VerticalAlignment = Element.ALIGN_BOTTOM
            };
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(c2))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                BorderWidthLeft = 0f,
                BorderWidth = 0f,
                Padding = padding,
                PaddingTop = 3,
                VerticalAlignment = Element.ALIGN_BOTTOM
            };
            table.AddCell(cell);
            table.WriteSelectedRows(0, -1,
            xTopPage + Utilities.InchesToPoints(xHouseMargin + 1.125f + 0.375f + 0.156f),
            yGreen + Utilities.InchesToPoints(0.5f), cb);
        }

        #region CreateTableRatedAnnualEnergy
        /// <summary>
        /// Builds the boxed energy summary in the left part of the green panel. It holds a gray
        /// rated-consumption header with the total in whole GJ, the nested source list, the
        /// renewable header and list, a black rating row and a full-width rounding disclaimer. The
        /// columns are 1 and 0.455 inch wide. The table is written with its top 0.094 inch under
        /// the panel top and its left 0.171 inch right of the frame left.
        /// </summary>
        private void CreateTableRatedAnnualEnergy(PdfContentByte cb)
        {
            float sizeFont = 7;
            float paddingLeft = 1;
            float padding = 2;
            float paddingBottom = 5.5f;
            PdfPTable table = new PdfPTable(2);
            float[] widths = new float[] { Utilities.InchesToPoints(1f), Utilities.InchesToPoints(0.455f) };

            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;

            PdfPCell cell = new PdfPCell(new Phrase(string.Format("{0}",
                ERSLabels.FR13_text001_Rated_Annual_Energy_Consumption), itFont.GetBlackBold(sizeFont)))
            {
                BackgroundColor = itFont.GetGray(),
                BorderColor = BaseColor.BLACK,
                HorizontalAlignment = Element.ALIGN_LEFT,
                BorderWidthLeft = 1f,
                BorderWidthRight = 0f,
                BorderWidthTop = 1f,
                BorderWidthBottom = 0f,
                FixedHeight = Utilities.InchesToPoints(0.25f)
            };
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(string.Format("{0:0} GJ",
                reportERS.HouseOutput.AnnualEnergyConsumption), itFont.GetBlackBold(sizeFont)))
            {
                BackgroundColor = itFont.GetGray(),
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderColor = BaseColor.BLACK,
                BorderWidthLeft = 1f,
                BorderWidthRight = 1f,
                BorderWidthTop = 1f,
                BorderWidthBottom = 0f,
                Padding = padding,
                PaddingBottom = paddingBottom,
                FixedHeight = Utilities.InchesToPoints(0.25f)
            };
            table.AddCell(cell);

            // The left cell of the second row holds the table from EnergyOnSiteConsumption. The
            // cell beside it is a blank white cell with a fixed 0.75-inch height.
            cell = new PdfPCell
            {
                Padding = padding,
                HorizontalAlignment = Element.ALIGN_LEFT,
                BorderWidthBottom = 0f,
                BorderWidthLeft = 1f,
                BorderWidthRight = 0f,
                BorderWidthTop = 0f,
                PaddingLeft = paddingLeft,
                PaddingTop = 3
            };
            cell.Padding = padding;
            cell.AddElement(EnergyOnSiteConsumption());
            cell.BackgroundColor = BaseColor.WHITE;


            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(" ", itFont.GetBlackBold(sizeFont)))
            {
                BackgroundColor = BaseColor.WHITE,
                BorderColorLeft = BaseColor.BLACK,
                BorderWidthBottom = 0f,
                BorderWidthLeft = 1f,
                BorderWidthRight = 1f,
                BorderWidthTop = 0f,
                FixedHeight = Utilities.InchesToPoints(0.750f)
            };
            table.AddCell(cell);

            cell = new PdfPCell
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                BorderWidthBottom = 0f,
                BorderWidthLeft = 1f,
                BorderWidthRight = 0f,
                BorderWidthTop = 0f,
                VerticalAlignment = Element.ALIGN_TOP,
                PaddingLeft = paddingLeft,
                PaddingTop = 0
            };
            // EnergyOnSiteRenewable adds its gray header and total cells to this table before it
            // returns. Those two cells form a full row ahead of this cell, which holds the
            // renewable source list.
            cell.AddElement(this.EnergyOnSiteRenewable(table));
            cell.BackgroundColor = BaseColor.WHITE;
            cell.Padding = padding;
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(" ", itFont.GetBlack(sizeFont)))
            {
                BackgroundColor = BaseColor.WHITE,
                BorderColorLeft = BaseColor.BLACK,
                BorderWidthBottom = 0f,
                BorderWidthLeft = 1f,
                BorderWidthRight = 1f,
                BorderWidthTop = 0f
            };
            table.AddCell(cell);

            // Rating row in white on black: the label on the left and " = N GJ" on the right,
            // rounded to whole gigajoules, so 98.6 becomes " = 99 GJ".
            cell = new PdfPCell(new Phrase(0, string.Format("{0}", ERSLabels.EnerGuide_RATING), itFont.GetWhiteBold(sizeFont)))
            {
                BackgroundColor = BaseColor.BLACK,
                PaddingBottom = 5,
                Padding = padding,
                BorderWidth = 0,
                VerticalAlignment = Element.ALIGN_CENTER
            };

            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(0, string.Format(" = {0:0} GJ",
                reportERS.HouseOutput.RatingCurrent), itFont.GetWhiteBold(sizeFont)))
            {
                BackgroundColor = BaseColor.BLACK,
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderColorLeft = BaseColor.WHITE,
                BorderWidth = 0,
                BorderWidthLeft = 1,
                Padding = 0,
                PaddingBottom = 5
            };
            cell.Padding = padding;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            table.AddCell(cell);

            // Colspan 2 makes the disclaimer a full-width last row, and the negative top padding
            // pulls it up by 1 point.
            cell = new PdfPCell(new Phrase(0, ERSLabels.Rounding_disclaimer, itFont.GetBlack(8)))
            {
                HorizontalAlignment = Element.ALIGN_LEFT,
                BorderWidth = 0,
                Padding = 0,
                PaddingTop = -1,
                Colspan = 2,
                VerticalAlignment = Element.ALIGN_TOP
            };
            table.AddCell(cell);

            table.WriteSelectedRows(0, -1,
                xTopPage + Utilities.InchesToPoints(0.063f) + Utilities.InchesToPoints(xHouseMargin),
                yGreen + Utilities.InchesToPoints(yGreenHeight - 0.094f),
                cb);
        }
        #endregion

        /// <summary>
        /// Writes the donut legend as a three-column table (xValue, legend, percent) at 3.015
        /// inches from the frame left. It reads exactly the first six rows of ChartData, so that
        /// table must have at least six rows with those three columns. For en-CA the table top is
        /// 1.648 inches above yGreen; otherwise it is 1.774 inches, about 9 points higher.
        /// </summary>
        private void ERSTableLegendChart(PdfContentByte cb)
        {
            PdfPTable pTable = new PdfPTable(3);
            DataTable myDataTable = reportERS.HouseOutput.EnergyInUse.ChartData;
            float[] widths = new float[] {
                Utilities.InchesToPoints(0.1f),
                Utilities.InchesToPoints(0.7f),
                Utilities.InchesToPoints(0.175f)
            };
            pTable.SetWidths(widths);
            pTable.SetTotalWidth(widths);
            pTable.LockedWidth = true;

            PdfPCell cell;
            float bottomPaddingValue = 3;
            for (int i = 0; i < 6; i++)
            {
                cell = new PdfPCell(new Phrase(string.Format("{0}", myDataTable.Rows[i]["xValue"]), itFont.GetBlackBold(7)))
                {
                    Border = 0,
                    Padding = 0,
                    PaddingRight = 5,
                    PaddingLeft = 0,
                    PaddingBottom = bottomPaddingValue,
                    HorizontalAlignment = Element.ALIGN_LEFT
                };
                pTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(string.Format("{0}", myDataTable.Rows[i]["legend"]), itFont.GetBlack(7)))
                {
                    Border = 0,
                    Padding = 0,
                    PaddingBottom = bottomPaddingValue,
                    HorizontalAlignment = Element.ALIGN_LEFT
                };
                pTable.AddCell(cell);

                // The percent value is parsed from its string form under the current thread
                // culture. Zero is written as "0%" explicitly because the "##" format prints
                // nothing for 0. Other values round to whole numbers, so 37.6 becomes "38%".
                if (double.Parse(myDataTable.Rows[i]["percent"].ToString()) == 0)
                    cell = new PdfPCell(new Phrase("0%", itFont.GetBlackBold(7)));
                else
                    cell = new PdfPCell(new Phrase(string.Format("{0:##}%", double.Parse(myDataTable.Rows[i]["percent"].ToString())), itFont.GetBlackBold(7)));

                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell.Padding = 0;
                cell.PaddingBottom = bottomPaddingValue;
                cell.Border = 0;
                pTable.AddCell(cell);
            }

            if (System.Globalization.CultureInfo.CurrentCulture.Name == "en-CA")
            {
                pTable.WriteSelectedRows(0, -1,
            xTopPage + Utilities.InchesToPoints(xHouseMargin + 1.125f + 0.375f + 0.031f + 1.313f + 0.063f),
            yGreen + Utilities.InchesToPoints(1.648f),
            cb);
            }
            else
            {
                pTable.WriteSelectedRows(0, -1,
            xTopPage + Utilities.InchesToPoints(xHouseMargin + 1.125f + 0.375f + 0.031f + 1.313f + 0.063f),
            yGreen + Utilities.InchesToPoints(yGreenHeight - .156f - 0.25f),
            cb);
            }
        }

        /// <summary>
        /// Adds the gray renewable header row (label and a "- N GJ" total) straight to parentTable.
        /// It then returns a separate two-column list with electricity and solar water heating
        /// rows. Both rows are forced, so they appear even when the amount is 0.
        /// </summary>
        private PdfPTable EnergyOnSiteRenewable(PdfPTable parentTable)
        {
            PdfPCell cell = new PdfPCell(new Phrase(string.Format("{0}\n{1}",
                ERSLabels.On_site_renewable_energy_production,
                ERSLabels.On_site_renewable_energy_production1), itFont.GetBlackBold(7)))
            {
                BackgroundColor = itFont.GetGray(),
                BorderWidthBottom = 0f,
                BorderWidthLeft = 1f,
                BorderWidthRight = 0f,
                BorderWidthTop = 0f,
                PaddingBottom = 4,
                HorizontalAlignment = Element.ALIGN_LEFT
            };
            parentTable.AddCell(cell);

            cell = new PdfPCell(new Phrase(string.Format("- {0:0} GJ", reportERS.HouseOutput.RenewableEnergy.Total),
                itFont.GetBlackBold(7)))
            {
                BackgroundColor = itFont.GetGray(),
                BorderColorLeft = BaseColor.BLACK,
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                BorderWidthBottom = 0f,
                BorderWidthLeft = 1f,
                BorderWidthRight = 1f,
                BorderWidthTop = 0f,
                PaddingBottom = 4,
            };
            parentTable.AddCell(cell);
            PdfPTable table = new PdfPTable(2);
            float[] widths = new float[] { Utilities.InchesToPoints(0.650f), Utilities.InchesToPoints(0.21f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;
            CreateTableCellRatedAnnual(table, reportERS.HouseOutput.RenewableEnergy.Electricity.EstimatedAmount,
                ERSLabels.Electricity, true);
            CreateTableCellRatedAnnual(table, reportERS.HouseOutput.RenewableEnergy.SolarWaterHeating.EstimatedAmount,
                ERSLabels.FR54_text001_Solar_water_heating, true);
            return table;
        }

        /// <summary>
        /// Appends one row to energyTable: a bulleted label on the left and the amount rounded to a
        /// whole number on the right. Nothing is added when the amount is 0 or negative, unless
        /// forceShow is set.
        /// </summary>
        private void CreateTableCellRatedAnnual(PdfPTable energyTable, double energyValue, string cellText, bool forceShow)
        {
            if ((energyValue > 0) | (forceShow))
            {
                PdfPCell cell;
                List list = new List(false, 3f);
                list.SetListSymbol("•");
                list.IndentationLeft = 0f;
                list.Add(new ListItem(6f, new Chunk(cellText, itFont.GetBlack(7))));
                list.Autoindent = true;

                cell = new PdfPCell
                {
                    BorderWidthBottom = 0f,
                    BorderWidthLeft = 0f,
                    BorderWidthRight = 0f,
                    BorderWidthTop = 0f,
                    Padding = 0,
                    BorderWidth = 0,
                    PaddingBottom = 3,
                    HorizontalAlignment = Element.ALIGN_LEFT,
                    VerticalAlignment = Element.ALIGN_MIDDLE,
                    BackgroundColor = BaseColor.WHITE
                };

                cell.AddElement(list);
                energyTable.AddCell(cell);

                cell = new PdfPCell(new Phrase(string.Format("{0:0}", energyValue), itFont.GetBlack(7)))
                {
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    VerticalAlignment = Element.ALIGN_MIDDLE,
                    BackgroundColor = BaseColor.WHITE,
                    BorderWidth = 0,
                    Padding = 0,
                    PaddingBottom = 3
                };

                energyTable.AddCell(cell);
            }
        }

        /// <summary>
        /// Passes the current and reference ratings, the count of components not in the rating and
        /// the type suffixes to ERSRatingScale, which draws the scale through myContent. The scale
        /// top is 0.375 + 1.125 + 1.469 + 0.313 = 3.282 inches under yTopPage, which is 483.7 for
        /// yTopPage 720. A white footnote then goes in a 310-point band 293 to 300 points below the
        /// frame top, starting at xChevron.
        /// </summary>
        private void CreateChevron(PdfContentByte cb)
        {
            ColumnText myContent = new ColumnText(cb);

            ERSRatingScale ersRating = new ERSRatingScale(reportERS.HouseOutput.HouseInfo.BuildingTypeSuffix)
            {
                cb = cb,
                HouseRating = ERSHouseBO.StringToFloat(reportERS.HouseOutput.RatingCurrent.ToString()),
                HouseReferenceRating = ERSHouseBO.StringToFloat(reportERS.HouseOutput.RatingReference.ToString()),
                xLeft = xTopPage + Utilities.InchesToPoints(0.16f),
                yTop = yTopPage - Utilities.InchesToPoints(yAddress) - Utilities.InchesToPoints(yTopLogo) - Utilities.InchesToPoints(1.469f + yChevronHeight),
                HouseComponentsListCount = reportERS.HouseOutput.HouseComponentsList.NotInRating.Count,
                BuildingTypeSuffix = reportERS.HouseOutput.HouseInfo.BuildingTypeSuffix,
                HouseTypeSuffix = reportERS.HouseOutput.HouseInfo.HouseTypeSuffix,
                xMaxEnergy = xTopPage + Utilities.InchesToPoints(3.6f)
            };


            ersRating.CreateChevron(myContent);

            myContent.SetSimpleColumn(new Phrase(new Chunk(ERSLabels.One_gigajoule_GJ_equals_the_energy_from_two_BBQ_propane_tanks, itFont.GetWhite(8))),
                xChevron, yTopPage - 300, xChevron + 310, yTopPage - 293, 0, Element.ALIGN_CENTER);
            myContent.Go();
        }
        /// <summary>
        /// Writes the evaluation date, file number and evaluator in a table 1.1 inches right of the
        /// frame left. Its top is 2.219 − 0.42 = 1.799 inches under yTopPage, which is 590.5 for
        /// 720. Only fr-CA gets the day-first date pattern; every other culture uses month first
        /// with a comma.
        /// </summary>
        private void WriteTopOfTheRoof(PdfContentByte cb)
        {
            string dataFormat = "{0:MMMM d, yyyy}";
            if (Thread.CurrentThread.CurrentCulture.Name == "fr-CA")
                dataFormat = "{0:d MMMM yyyy}";
            ColumnText c1 = new ColumnText(cb);

            yCoordinate = yTopPage - Utilities.InchesToPoints(yAddress) - Utilities.InchesToPoints(yTopLogo) - Utilities.InchesToPoints(0.031f) - Utilities.InchesToPoints(0.250f) - Utilities.InchesToPoints(0.438f);
            PdfPTable topTable = CreateTopTable(dataFormat);
            topTable.WriteSelectedRows(0, -1, xTopPage + Utilities.InchesToPoints(1.1f), yCoordinate + Utilities.InchesToPoints(.42f), cb);
        }

        /// <summary>
        /// Builds three label/value rows: labels right-aligned in a 1.2-inch column, values
        /// left-aligned in a 1.8-inch column. The date is formatted in the current culture, so
        /// month names follow the requested language. The evaluator label key is built from
        /// BuildingTypeSuffix, as in TextBesideQR. EvaluatedBy passes through string.Format, so it
        /// must be non-null.
        /// </summary>
        private PdfPTable CreateTopTable(string dateFormat)
        {
            PdfPTable table = new PdfPTable(2);

            float[] widths = new float[] { Utilities.InchesToPoints(1.2f), Utilities.InchesToPoints(1.8f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            Chunk ck1 = new Chunk(string.Format(ERSLabels.FR8_text001_Evaluated_on), itFont.GetBlack(9));
            Chunk ck2 = new Chunk(string.Format(dateFormat, reportERS.HouseOutput.HouseInfo.EntryDate), itFont.GetBlack(9));
            Chunk ck3 = new Chunk(string.Format(ERSLabels.File_Number), itFont.GetBlack(9));
            Chunk ck4 = new Chunk(reportERS.HouseOutput.HouseInfo.FileNumber, itFont.GetBlackBold(10));
            Chunk ck5 = new Chunk(string.Format(ERSLabelsRes.GetString("Home_evaluated_by" + reportERS.HouseOutput.HouseInfo.BuildingTypeSuffix, Thread.CurrentThread.CurrentUICulture)), itFont.GetBlack(9));
            Chunk ck6 = new Chunk(string.Format(reportERS.HouseOutput.HouseInfo.EvaluatedBy), itFont.GetBlack(9));

            PdfPCell cell = new PdfPCell(new Phrase(ck1));
            PdfPCell cell1 = new PdfPCell(new Phrase(ck2));
            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
            cell1.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.BorderWidth = 0;
            cell1.BorderWidth = 0;
            table.AddCell(cell);
            table.AddCell(cell1);

            PdfPCell cell2 = new PdfPCell(new Phrase(ck3));
            PdfPCell cell3 = new PdfPCell(new Phrase(ck4));
            cell2.HorizontalAlignment = Element.ALIGN_RIGHT;
            cell3.HorizontalAlignment = Element.ALIGN_LEFT;
            cell2.BorderWidth = 0;
            cell3.BorderWidth = 0;
            table.AddCell(cell2);
            table.AddCell(cell3);

            PdfPCell cell4 = new PdfPCell(new Phrase(ck5));
            PdfPCell cell5 = new PdfPCell(new Phrase(ck6));
            cell4.HorizontalAlignment = Element.ALIGN_RIGHT;
            cell5.HorizontalAlignment = Element.ALIGN_LEFT;
            cell4.BorderWidth = 0;
            cell5.BorderWidth = 0;
            table.AddCell(cell4);
            table.AddCell(cell5);
            return table;
        }

        /// <summary>
        /// Strokes the house with 2-point lines. The walls and floor form an open U that starts 2
        /// points above the eaves and drops 2.125 inches less 0.1 inch. The roof runs from the
        /// frame's left edge up to an apex at the frame centre (2.1565 inches in), 0.031 inch below
        /// the logo, then down to 4.313 inches. Last comes a filled rounded rectangle 0.218 inch
        /// tall with radius 8, inset 0.094 inch from each wall and centred on the wall bottom.
        /// </summary>
        private void ChevronDrawHouse(PdfContentByte cb)
        {
            cb.SetLineWidth(2);

            float factor = Utilities.InchesToPoints(0.100f);
            //TL
            cb.MoveTo(xTopPage + Utilities.InchesToPoints(xHouseMargin),
            yTopPage - Utilities.InchesToPoints(yAddress) - Utilities.InchesToPoints(yTopLogo) - Utilities.InchesToPoints(yBetweenLogoHouse) + 2);

            //BL
            cb.LineTo(xTopPage + Utilities.InchesToPoints(xHouseMargin),
                yTopPage - Utilities.InchesToPoints(yAddress) - Utilities.InchesToPoints(yTopLogo) - Utilities.InchesToPoints(yBetweenLogoHouse) - Utilities.InchesToPoints(yHouseHeight) + factor);
            //BR
            cb.LineTo(xTopPage + Utilities.InchesToPoints(xHouseMargin) + Utilities.InchesToPoints(xHouseWidth), yTopPage - Utilities.InchesToPoints(yAddress) - Utilities.InchesToPoints(yTopLogo) - Utilities.InchesToPoints(yBetweenLogoHouse) - Utilities.InchesToPoints(yHouseHeight) + factor);
            //TR
            cb.LineTo(xTopPage + Utilities.InchesToPoints(xHouseMargin) + Utilities.InchesToPoints(xHouseWidth),
            yTopPage - Utilities.InchesToPoints(yAddress) - Utilities.InchesToPoints(yTopLogo) - Utilities.InchesToPoints(yBetweenLogoHouse) + 2);
            cb.Stroke();

            cb.SetColorStroke(BaseColor.BLACK);

            cb.MoveTo(xTopPage, yTopPage - Utilities.InchesToPoints(yAddress) - Utilities.InchesToPoints(yTopLogo)
                                                  - Utilities.InchesToPoints(yBetweenLogoHouse + 0.0045f));

            cb.LineTo(xTopPage + Utilities.InchesToPoints(xHouseMargin) + (Utilities.InchesToPoints(xHouseWidth) / 2),
                yTopPage - Utilities.InchesToPoints(yAddress) - Utilities.InchesToPoints(yTopLogo) - Utilities.InchesToPoints(0.031f));
            cb.LineTo(xTopPage + Utilities.InchesToPoints(xHouseMargin) * 2 + Utilities.InchesToPoints(xHouseWidth),
                yTopPage - Utilities.InchesToPoints(yAddress) - Utilities.InchesToPoints(yTopLogo) - Utilities.InchesToPoints(yBetweenLogoHouse + 0.0045f));
            cb.Stroke();

            cb.RoundRectangle(xTopPage + Utilities.InchesToPoints(xHouseMargin) + Utilities.InchesToPoints(0.094f),
            yTopPage - Utilities.InchesToPoints(yAddress) - Utilities.InchesToPoints(yTopLogo) - Utilities.InchesToPoints(yBetweenLogoHouse) - Utilities.InchesToPoints(yHouseHeight) - Utilities.InchesToPoints(0.109f) + factor,
            Utilities.InchesToPoints(xHouseWidth) - Utilities.InchesToPoints(0.094f) * 2,
            Utilities.InchesToPoints(0.109f) * 2,
            8);
            cb.FillStroke();
        }
        /// <summary>
        /// Fixes the frame and the shared layout fields. With xMargin 0 the frame is centred: on a
        /// 612 × 792 Letter page the side gap is (612 − 310.536) / 2 = 150.732, giving xTopPage 151
        /// and yTopPage 720. With any other margin the frame starts xMargin inches from the left
        /// edge, and its bottom is the document's bottom margin. frameWidth is always round(4.313 ×
        /// 72) = 311, whatever labelWidth is.
        /// </summary>
        private void DrawFrame(Document doc, float xMargin, float labelWidth)
        {
            frameWidth = int.Parse(System.Math.Round(Utilities.InchesToPoints(4.313f)).ToString());
            Rectangle rect = new Rectangle(doc.PageSize);

            if (xMargin == 0)
            {
                xChevron = int.Parse(System.Math.Round((doc.PageSize.Width - Utilities.InchesToPoints(labelWidth)) / 2).ToString());
                rect.Left += ((doc.PageSize.Width - Utilities.InchesToPoints(labelWidth)) / 2);
                rect.Right -= ((doc.PageSize.Width - Utilities.InchesToPoints(labelWidth)) / 2);
                rect.Top -= int.Parse(System.Math.Round(Utilities.InchesToPoints(1)).ToString());
                rect.Bottom += int.Parse(System.Math.Round(Utilities.InchesToPoints(1)).ToString());
            }
            else
            {
                rect.Left += Utilities.InchesToPoints(xMargin);
                rect.Right = Utilities.InchesToPoints(xMargin + labelWidth);
                rect.Top -= int.Parse(System.Math.Round(Utilities.InchesToPoints(1)).ToString());
                rect.Bottom += doc.BottomMargin;
            }
            yTopPage = int.Parse(System.Math.Round(rect.Top).ToString());
            xTopPage = int.Parse(System.Math.Round(rect.Left).ToString());
            xChevron = xTopPage;

            // Recomputed from the rounded yTopPage: 720 − 470.808 = 249.192.
            yGreen = yTopPage - Utilities.InchesToPoints(yAddress + yTopLogo + 0.5f + yHouseHeight + 0.109f + 0.125f + yGreenHeight);
        }

        /// <summary>
        /// Renders the donut from ChartData, using the gray colour and letter sets, into a buffer
        /// and wraps that buffer as an iText image.
        /// </summary>
        private Image PieChart()
        {
            CustomChart chart = new CustomChart();
            Image image = Image.GetInstance(chart.ChartDonut(reportERS.HouseOutput.EnergyInUse.ChartData, CustomChart.DonutType.EnergyConsumption, reportERS.HouseOutput.EnergyInUse.ColorsGray, reportERS.HouseOutput.EnergyInUse.LetterGray).GetBuffer());
            return image;
        }
    }
}
