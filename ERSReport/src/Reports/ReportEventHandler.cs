/*
 * Draws the running header, footer and optional watermark onto each page of an iTextSharp PDF as a
 * page-event handler. OnOpenDocument must fire first: it caches the direct content layer, the base
 * font and a small template that all footers share. When each page ends, OnEndPage records the
 * document, picks the page title and routes to either the ERS/default or the SRUR header and
 * footer writers. Those writers draw straight onto that layer at fixed inch offsets. Each footer
 * prints "page N of" and places the shared template right after it. OnCloseDocument then writes
 * the page total into that template, so every page shows the same count.
 */
using System;
using System.Windows.Forms;

using iTextSharp.text;
using iTextSharp.text.pdf;

using ERSReport.Reports;

using BusinessObjects.ERS;
using ResourcesLibrary.ERSReports;
using static BusinessObjects.ERS.ERSHouseInput;

namespace ERSReport.Reports
{
    /// <summary>
    /// PDF Header and Footer
    /// </summary>
    public class ReportEventHandler : PdfPageEventHelper
    {
        // This is the contentbyte object of the writer
        PdfContentByte ContentByte;
        /// <summary>
        /// We will use a template to write the total number of pages
        /// </summary>
        PdfTemplate total;
        /// <summary>
        /// Refreshed at the start of every OnEndPage; the header, footer and line helpers read the
        /// page size from it.
        /// </summary>
        Document pdfDoc;
        /// <summary>
        /// Base font used both to measure and draw the page-number text and to write the total into
        /// the template.
        /// </summary>
        private BaseFont bf;
        private FontsFactory itFont;
        /// <summary>
        /// Running count of footers drawn, incremented once per page; it only feeds the width
        /// measurement that centres the page-number line, while the printed page number comes from
        /// the writer.
        /// </summary>
        private int countPages;



        /// <summary>
        /// Get/Set  the font size for the footer. Text length must be in PageSize.A4 width
        /// </summary>
        public float FooterFontSize
        {
            get;
            set;
        }

        /// <summary>
        /// Get/Set Page left left position
        /// </summary>
        public float xLeft
        {
            get;
            set;
        }

        /// <summary>
        /// Get/Set Page left left position 075
        /// </summary>
        public float xLeft075
        {
            get;
            set;
        }


        /// <summary>
        /// Get/Set Page left left position 065
        /// </summary>
        public float xLeft065
        {
            get;
            set;
        }


        /// <summary>
        /// Get/Set Page top position
        /// </summary>
        public float yTop
        {
            get;
            set;
        }

        /// <summary>
        /// For information when the report will be broken in more than one page. 
        /// </summary>
        public int TotalPages
        {
            get;
            set;
        }


        /// <summary>
        /// PageTitle
        /// </summary>
        public string PageTitle { get; set; }

        /// <summary>
        /// House information
        /// </summary>
        public BusinessObjects.ERS.ERSHouseInput.House HouseInfo { get; set; }

        /// <summary>
        /// Water mark
        /// </summary>
        public bool WaterMark { get; set; }


        /// <summary>
        /// Watermark text
        /// </summary>
        public string WaterMarkText { get; set; }

        public ERSReportType ReportType { get; set; }


        /// <summary>
        /// Sets ContentByte, bf, itFont and total, which every later callback uses; if this
        /// callback has not run, those fields are null when a page ends.
        /// </summary>
        public override void OnOpenDocument(PdfWriter writer, Document document)
        {
            itFont = new FontsFactory();
            ContentByte = writer.DirectContent;
            //Need to create a bigger font for ERS
            bf = itFont.customfont;

            // A 100 by 100 point template on the direct layer; footers place it on every page
            // while it is still empty, and OnCloseDocument fills it, so one write updates the
            // total shown on all pages.
            total = writer.DirectContent.CreateTemplate(100, 100);
        }



        /// <summary>
        /// creates the header, the footer and he watermark
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="document"></param>
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            // add the page to the document
            pdfDoc = document;

            base.OnEndPage(writer, document);

            // Page number
            int PageNo = writer.PageNumber;
            // The title is read from the handler registered on the writer, not from this instance,
            // and the cast requires that handler to be a ReportEventHandler.
            string strPageTitle = ((ReportEventHandler)writer.PageEvent).PageTitle;
            // Equals is reached only when ReportType is SRUR, so PageTitle may be null for other
            // report types; from page 3 on, the renovation-upgrades title gets the continued
            // suffix, e.g. "<title> - <continued label>".
            if (this.ReportType == ERSReportType.SRUR && strPageTitle.Equals(SRURLabels.RECOMMENDED_RENOVATION_UPGRADES) && PageNo > 2)
            {
                strPageTitle = string.Format("{0} - {1}", strPageTitle, SRURLabels.CONTINUED);
            }


            // ERS and every type other than SRUR share the same header and footer; SRUR gets its
            // own title header and an 11 pt footer.
            if (this.ReportType == ERSReportType.ERS)
            {
                WriteHeader(PageNo);
                WriteFooter(PageNo);
            }
            else if (this.ReportType == ERSReportType.SRUR)
            {
                WriteHeaderSRUR(PageNo, strPageTitle);
                WriteFooterSRUR(PageNo);
            }
            else
            {
                WriteHeader(PageNo);
                WriteFooter(PageNo);
            }

            //Write watermark if needed
            iTextUtility itUuility = new iTextUtility();
            // The watermark is drawn after the header and footer, anchored at the page's left and
            // top edges.
            if (WaterMark)
            {
                itUuility.WriteWaterMark(document, document.PageSize.Left, document.PageSize.Top, writer, WaterMarkText);
            }
        }


        /// <summary>
        /// SRUR footer: a green rule at 0.65 in, a two-column table with the upgrade label on the
        /// left and today's date on the right, then a centred "Page N of" line at 11 pt followed by
        /// the shared total template.
        /// </summary>
        private void WriteFooterSRUR(int CurrentPage)
        {
            float yBottomLine = iTextSharp.text.Utilities.InchesToPoints((0.65f));

            PdfPTable footerTable = new PdfPTable(2);

            //Colum size
            float[] widths = new float[] { iTextSharp.text.Utilities.InchesToPoints(3.5f),
                                  iTextSharp.text.Utilities.InchesToPoints(3.5f)};
            // Set column widths
            footerTable.SetWidths(widths);

            // Set the width
            footerTable.SetTotalWidth(widths);

            footerTable.HorizontalAlignment = PdfPTable.ALIGN_LEFT;

            // With the width locked, the table keeps the 504 points set above (two 3.5 in columns)
            // and is placed at x = xLeft065.
            footerTable.LockedWidth = true;
            footerTable.SplitRows = false;
            footerTable.SplitLate = false;

            PdfPCell cell = new PdfPCell(new Phrase(new Chunk("")));



            //Green lign
            HorizontLineBottom(xLeft065, yBottomLine, itFont.GetGreen());


            cell = new PdfPCell(new Phrase(ResourcesLibrary.ERSReports.SRURLabels.Renovation_Upgrade, itFont.GetBlack(11)));
            cell.BorderWidth = 0f;
            cell.Padding = 1f;
            cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
            cell.VerticalAlignment = (int)(Element.ALIGN_TOP);
            cell.BorderWidthRight = 0f;
            footerTable.AddCell(cell);

            string strPage = string.Format("{0} {1} {2} ", ResourcesLibrary.ERSReports.SRURLabels.Page, CurrentPage, ResourcesLibrary.ERSReports.SRURLabels.of);

            // Width of "Page N of " at 11 pt, which is how far the template must sit from where
            // the text starts.
            float StringPageNumberLength = bf.GetWidthPoint(strPage, 11);
            //Date
            string strFormat = "{0} {1: MMMM d, yyyy}";
            // French-Canadian culture puts the day before the month; any other culture gets the
            // month-first pattern, and both use the current culture's month names.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "fr-CA")
                strFormat = "{0} {1:d MMMM  yyyy}";
            cell = new PdfPCell(new Phrase(new Chunk(string.Format(strFormat, ResourcesLibrary.ERSReports.SRURLabels.Report_date,
                System.DateTime.Now), itFont.GetBlack(11))));
            cell.BorderWidth = 0f;
            cell.Padding = 1f;
            cell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
            cell.VerticalAlignment = (int)(Element.ALIGN_TOP);
            cell.BorderWidthRight = 0f;
            footerTable.AddCell(cell);

            //Put the pdf tablle on the pdf
            //Put the pdf tablle on the pdf
            footerTable.WriteSelectedRows(0, -1, xLeft065, yBottomLine - 7, ContentByte);

            ContentByte.BeginText();
            ContentByte.SetFontAndSize(bf, 11);
           
            // countPages is bumped before measuring, so on the n-th footer strText ends with n.
            countPages++;
            string strText = strPage + " " + countPages.ToString();

            // Half of strText's width; the text starts this far left of the page centre, so the
            // whole "Page N of n" line is centred even though only strPage is shown here.
            float PageNumberWidth = bf.GetWidthPoint(strText, 11) / 2;
            float diffblpage = StringPageNumberLength - PageNumberWidth;

            ContentByte.SetTextMatrix(pdfDoc.PageSize.Width / 2 - PageNumberWidth, yBottomLine - 17);
            ContentByte.ShowText(strPage);
            ContentByte.EndText();
            // The template lands at centre + (width of strPage − half of strText), exactly where
            // strPage ends; e.g. a 600-point page, strPage 50 wide and strText 60 wide puts the
            // text at 270 and the template at 320.
            ContentByte.AddTemplate(total, pdfDoc.PageSize.Width / 2 + diffblpage, yBottomLine - 17);
        }

        /// <summary>
        /// ERS/default footer: same layout as the SRUR footer but at 9 pt, starting at xLeft, with
        /// two 3.615 in columns (520.56 points in all).
        /// </summary>
        private void WriteFooter(int CurrentPage)
        {
            float yBottomLine = iTextSharp.text.Utilities.InchesToPoints((0.65f));

            // Besides the green rule, this leaves the fill colour gray on ContentByte for any
            // later drawing that sets no colour of its own.
            HOISHorizontLineBottom(xLeft, yBottomLine);

            PdfPTable footerTable = new PdfPTable(2);

            //Colum size
            float[] widths = new float[] { iTextSharp.text.Utilities.InchesToPoints(3.615f),
                                  iTextSharp.text.Utilities.InchesToPoints(3.615f)};
            // Set column widths
            footerTable.SetWidths(widths);

            // Set the width
            footerTable.SetTotalWidth(widths);

            footerTable.HorizontalAlignment = PdfPTable.ALIGN_LEFT;

            footerTable.LockedWidth = true;
            footerTable.SplitRows = false;
            footerTable.SplitLate = false;

            PdfPCell cell = new PdfPCell(new Phrase(new Chunk("")));


            // Within this method, ERS shows the rounding disclaimer on every page; other types
            // reaching here show it on page 1 only and an empty cell after that.
            if (this.ReportType == ERSReportType.ERS)
            {
                cell = new PdfPCell(new Phrase(ERSLabels.Rounding_disclaimer, itFont.GetBlack(9)));
            }
            else
            {
                if (CurrentPage == 1)
                {
                    cell = new PdfPCell(new Phrase(ERSLabels.Rounding_disclaimer, itFont.GetBlack(9)));
                }
                else
                {
                    cell = new PdfPCell(new Phrase(string.Empty, itFont.GetBlack(9)));
                }
            }

            cell.BorderWidth = 0f;
            cell.Padding = 1f;
            cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
            cell.VerticalAlignment = (int)(Element.ALIGN_TOP);
            cell.BorderWidthRight = 0f;
            footerTable.AddCell(cell);

            string strPage = string.Format("{0} {1} {2} ", ResourcesLibrary.ERSReports.HOISLabels.Page, CurrentPage, ResourcesLibrary.ERSReports.HOISLabels.of);

            float StringPageNumberLength = bf.GetWidthPoint(strPage, 9);
            //Date
            string strFormat = "{0} {1: MMMM d, yyyy}";
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "fr-CA")
                strFormat = "{0} {1:d MMMM  yyyy}";
            cell = new PdfPCell(new Phrase(new Chunk(string.Format(strFormat, ResourcesLibrary.ERSReports.HOISLabels.Report_date,
                System.DateTime.Now), itFont.GetBlack(9))));
            cell.BorderWidth = 0f;
            cell.Padding = 1f;
            cell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
            cell.VerticalAlignment = (int)(Element.ALIGN_TOP);
            cell.BorderWidthRight = 0f;
            footerTable.AddCell(cell);

            //Put the pdf tablle on the pdf
            //Put the pdf tablle on the pdf
            footerTable.WriteSelectedRows(0, -1, xLeft, yBottomLine - 7, ContentByte);

            ContentByte.BeginText();
            ContentByte.SetFontAndSize(bf, 9);
            countPages++;
            string strText = strPage + " " + countPages.ToString();

            // Same centring scheme as WriteFooterSRUR, measured at 9 pt.
            float PageNumberWidth = bf.GetWidthPoint(strText,9) / 2;
            float diffblpage = StringPageNumberLength - PageNumberWidth;

            ContentByte.SetTextMatrix(pdfDoc.PageSize.Width / 2 - PageNumberWidth, yBottomLine - 17);
            ContentByte.ShowText(strPage);
            ContentByte.EndText();
            ContentByte.AddTemplate(total, pdfDoc.PageSize.Width / 2 + diffblpage, yBottomLine - 17);
        }

        /// <summary>
        /// Centres the home address across the full page width near the top, then draws a green
        /// rule 0.65 in below the top on every page but the first.
        /// </summary>
        private void WriteHeader(int CurrentPage)
        {
            float yTableHeader = yTop - (iTextSharp.text.Utilities.InchesToPoints((0.65f)));

            // This page-height value is the one the rule uses: 0.65 in, or 46.8 points, below the
            // top edge.
            yTableHeader = pdfDoc.PageSize.Height - (iTextSharp.text.Utilities.InchesToPoints((0.65f)));

            string strPostalCode = string.Empty;
            // A postal code without a space at index 3 gets one after its third character, e.g.
            // "A1A1A1" becomes "A1A 1A1"; Substring(3, 3) needs at least six characters and drops
            // anything past the sixth.
            if (HouseInfo.PostalCode.Length > 0)
            {
                if (HouseInfo.PostalCode.IndexOf(" ") == 3)
                    strPostalCode = HouseInfo.PostalCode;
                else
                    strPostalCode = string.Format("{0} {1}", HouseInfo.PostalCode.Substring(0, 3), HouseInfo.PostalCode.Substring(3, 3));
            }
            // HouseInfo, PostalCode, Street, City and ProvinceCode are all dereferenced here or
            // above, so none may be null.
            Phrase p = new Phrase(string.Format("{0} {1}, {2}, {3}, {4}", HOISLabels.Home_Address, HouseInfo.Street.Trim(), HouseInfo.City.Trim(), HouseInfo.ProvinceCode.Trim(), strPostalCode), itFont.GetBlack(9));

            PdfPTable table = new PdfPTable(1);
            PdfPCell cell;

            //Column size
            float[] widths = new float[] { pdfDoc.PageSize.Width };

            // Set column widths
            table.SetWidths(widths);

            // Set the width
            table.SetTotalWidth(widths);


            table.LockedWidth = true;

            cell = new PdfPCell(p);
            cell.BorderWidth = 0f;
            cell.Padding = 0f;
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.VerticalAlignment = (int)(Element.ALIGN_BOTTOM);
            table.AddCell(cell);

            // WriteSelectedRows takes the table's top y, so adding TotalHeight puts the table's
            // bottom edge 0.6 in (43.2 points) below the page top; starting at x = 0 centres the
            // text on the page.
            table.WriteSelectedRows(0, -1, 0, (pdfDoc.PageSize.GetTop(0)) - iTextSharp.text.Utilities.InchesToPoints((0.6f)) + table.TotalHeight, ContentByte);


            iTextUtility itUtility = new iTextUtility();
            itUtility.cb = ContentByte;

            ContentByte.SetLineWidth(1f);
            ContentByte.SetColorStroke(itFont.GetGreen());

            // Do Not print on the first page
            if (CurrentPage != 1)
            {
                ContentByte.MoveTo(xLeft, yTableHeader);
                ContentByte.LineTo(pdfDoc.PageSize.Width - xLeft, yTableHeader);
            }

            ContentByte.Stroke();



        }

        /// <summary>
        /// SRUR header: the page title in 16 pt bold green, left-padded by xLeft065, with its
        /// bottom xLeft065 below the page top; the same distance places the green rule, which is
        /// again skipped on page 1.
        /// </summary>
        private void WriteHeaderSRUR(int CurrentPage, string pageTitle)
        {
            float yTableHeader = (pdfDoc.PageSize.Height - (xLeft065));

            Phrase p = new Phrase(pageTitle, itFont.GetFontColorBold(16, itFont.GetGreen()));

            PdfPTable table = new PdfPTable(1);
            //Column size
            float[] widths = new float[] { pdfDoc.PageSize.Width };

            // Set column widths
            table.SetWidths(widths);

            // Set the width
            table.SetTotalWidth(widths);

            table.LockedWidth = true;

            PdfPCell cellTtile = new PdfPCell(p);
            cellTtile.BorderWidth = 0f;
            cellTtile.Padding = 0f;
            cellTtile.PaddingLeft = xLeft065;
            // 0.05 in gives 3.6 points between the title and the rule beneath it.
            cellTtile.PaddingBottom = iTextSharp.text.Utilities.InchesToPoints(0.05f);
            cellTtile.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
            cellTtile.VerticalAlignment = (int)(Element.ALIGN_BOTTOM);
            table.AddCell(cellTtile);

            table.WriteSelectedRows(0, -1, 0, (pdfDoc.PageSize.GetTop(0)) - xLeft065 + table.TotalHeight, ContentByte);


            iTextUtility itUtility = new iTextUtility();
            itUtility.cb = ContentByte;

            ContentByte.SetLineWidth(1f);
            ContentByte.SetColorStroke(itFont.GetGreen());

            // Do Not print on the first page
            if (CurrentPage != 1)
            {
                ContentByte.MoveTo(xLeft065, yTableHeader);
                ContentByte.LineTo(pdfDoc.PageSize.Width - xLeft065, yTableHeader);
            }

            ContentByte.Stroke();

        }

        /// <param name="xLeft">position left</param>
        private void HOISHorizontLineBottom(float xLeft, float yBottomLine)
        {
            // A zero y falls back to the 0.65 in (46.8 point) footer line; the rule runs from
            // xLeft to the same inset from the right edge.
            if (yBottomLine == 0)
                yBottomLine = iTextSharp.text.Utilities.InchesToPoints((0.65f)); ;

            ContentByte.SetLineWidth(1f);
            //Green top line
            ContentByte.SetColorStroke(itFont.GetGreen());
            ContentByte.MoveTo(xLeft, yBottomLine);
            ContentByte.LineTo(pdfDoc.PageSize.Width - xLeft, yBottomLine);
            ContentByte.Stroke();
            ContentByte.SetColorFill(itFont.GetGray());


        }


        /// <param name="xLeft">position left</param>
        private void HorizontLineBottom(float xLeft, float yBottomLine, BaseColor lineColor)
        {
            // Same as HOISHorizontLineBottom but with the caller's colour, used both for the
            // stroke and for the fill colour it leaves set.
            if (yBottomLine == 0)
                yBottomLine = iTextSharp.text.Utilities.InchesToPoints((0.65f)); ;

            ContentByte.SetLineWidth(1f);
            //Green top line
            ContentByte.SetColorStroke(lineColor);
            ContentByte.MoveTo(xLeft, yBottomLine);
            ContentByte.LineTo(pdfDoc.PageSize.Width - xLeft, yBottomLine);
            ContentByte.Stroke();
            ContentByte.SetColorFill(lineColor);


        }

        /// <summary>
        /// Write the Total number of pages into the template at the right place
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="document"></param>
        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            base.OnCloseDocument(writer, document);
            total.BeginText();
            // The total's size comes from FooterFontSize alone, while the "Page N of" text beside
            // it is drawn at 9 pt or 11 pt.
            total.SetFontAndSize(bf, FooterFontSize);
            // The template's origin is the point every footer placed right after its "Page N of"
            // text.
            total.SetTextMatrix(0, 0);
            // The total comes from the writer's page number, not from countPages; the PDF library's
            // close has already counted the page after the last one.
            total.ShowText((writer.PageNumber - 1).ToString());


            total.EndText();
        }

    }
}
