/*
 * Builds pieces of the upgrade report PDF with iTextSharp: category headings and descriptions, a
 * recommendation box with an icon, advisor comments converted from HTML, QR code rows, and
 * before/after bar charts. Some methods queue content on the shared ColumnText `ct` or draw
 * directly on `cb` at fixed coordinates; others return cells or tables for a caller to place.
 * Advisor comments are parsed by ParseToElementListLocal, which chains XMLWorker's CSS, HTML and
 * element-handler pipelines into an ElementList. Helper methods collapse duplicate QR codes by URL
 * and duplicate bullets by key across an upgrade's options. The chart methods gather base and
 * upgrade values per category and pass them to CreateChart, which renders a PNG and wraps it as a
 * PDF image.
 */
using System;
using System.IO;
using System.Text;
using System.Net.Mail;
using System.Data;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html;
using iTextSharp.tool.xml;
using iTextSharp.tool.xml.html;
using iTextSharp.tool.xml.pipeline;
using iTextSharp.tool.xml.pipeline.html;
using iTextSharp.tool.xml.pipeline.end;
using iTextSharp.tool.xml.pipeline.css;
using iTextSharp.tool.xml.pipeline.css.resolver;
using iTextSharp.tool.xml.css;
using iTextSharp.tool.xml.parser;
using System.Threading;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Security.Cryptography;
using System.Drawing;
using ResourcesLibrary.ERSReports;
using BusinessObjects.ERS;
using System.Windows.Forms.DataVisualization.Charting;
using Image = iTextSharp.text.Image;

namespace ERSReport.Reports
{
    public partial class PDFUpgradeReport
    {
        /// <summary>
        /// Queues a one-column table of exact width ContentWidth on `ct`. The first row holds the
        /// heading and the second holds upgrade.Paragraph in black body text. Nothing is returned,
        /// so the table appears only when `ct` is laid out.
        /// </summary>
        public void CategoryTitleTable(UpgradeItem upgrade)
        {
            float space = 5;
            float noSpace = 5;

            float colHeader2 = 10;

            Paragraph pR = new Paragraph();
            pR.SpacingAfter = space; pR.SpacingBefore = noSpace;
            // Water upgrades get the fixed localized water-conservation heading in HCcolor. Every
            // other type gets a numbered heading; for example, Order 3 with Title "Attic" becomes
            // "3. Attic" in black bold.
            if (upgrade.UpgradeType == UpgradeType.WaterUpgrades)
            {
                pR.Add(new Phrase(colHeader2, new Chunk(ResourcesLibrary.ERSReports.URLabels.s04_fr195_t001_waterconservation, itFont.GetFontColorBold(14, HCcolor))));
            }
            else
            {
                pR.Add(new Phrase(colHeader2, new Chunk(string.Format("{0}. {1}", upgrade.Order, upgrade.Title), itFont.GetBlackBold(text_blackBold_size_14))));
            }

            // Setting the total width and LockedWidth makes the table exactly ContentWidth points
            // wide, whatever column it is added to.
            PdfPTable t = new PdfPTable(1);
            float[] cols = { ContentWidth };
            t.SetWidths(cols);
            t.SetTotalWidth(cols);
            t.LockedWidth = true;

            PdfPCell c1 = new PdfPCell(pR);
            c1.Padding = 0;
            c1.PaddingBottom = 5;
            c1.PaddingTop = 5;
            c1.BorderWidth = 0;
            c1.VerticalAlignment = Element.ALIGN_TOP;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            t.AddCell(c1);

            // The body text gets a new Paragraph object, so its spacing is set again instead of
            // being carried over from the heading.
            pR = new Paragraph(new Phrase(colHeader2, new Chunk(upgrade.Paragraph, itFont.GetBlack(text_size))));
            pR.SpacingAfter = space; 
            pR.SpacingBefore = noSpace;
            c1 = new PdfPCell(pR);
            c1.Padding = 0;
            c1.BorderWidth = 0;
            c1.PaddingBottom = 5;
            c1.PaddingTop = 5;
            c1.VerticalAlignment = Element.ALIGN_TOP;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            t.AddCell(c1);

            ct.AddElement(t);
        }

        /// <summary>
        /// Builds the same "Order. Title" heading as CategoryTitleTable, but as a bare cell with no
        /// border or padding. It has no water special case, so a caller has to choose
        /// WaterConservationTitleCell for water upgrades.
        /// </summary>
        public PdfPCell CategoryTitleCell(UpgradeItem upgrade)
        {
            PdfPCell c1 = new PdfPCell(new Phrase(new Chunk(string.Format("{0}. {1}", upgrade.Order, upgrade.Title), itFont.GetBlackBold(text_blackBold_size_14))));
            c1.Padding = 0;
            c1.Border = 0;
            c1.VerticalAlignment = Element.ALIGN_TOP;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            return c1;
        }

        /// <summary>
        /// Uses the same fixed heading and 14-point HCcolor bold styling as the water branch of
        /// CategoryTitleTable, in a borderless cell with no padding.
        /// </summary>
        public PdfPCell WaterConservationTitleCell()
        {
            PdfPCell c1 = new PdfPCell(new Phrase(new Chunk(URLabels.s04_fr195_t001_waterconservation, itFont.GetFontColorBold(14f, HCcolor))));
            c1.Padding = 0;
            c1.Border = 0;
            c1.VerticalAlignment = Element.ALIGN_TOP;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            return c1;
        }

        /// <summary>
        /// Builds the additional-comments heading with the same styling as the water-conservation
        /// heading, so section titles look alike.
        /// </summary>
        public PdfPCell AdditionalCommentsTitleCell()
        {
            PdfPCell c1 = new PdfPCell(new Phrase(new Chunk(URLabels.ADDITIONAL_COMMENTS, itFont.GetFontColorBold(14f, HCcolor))));
            c1.Padding = 0;
            c1.Border = 0;
            c1.VerticalAlignment = Element.ALIGN_TOP;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            return c1;
        }

        /// <summary>
        /// Builds a cell with plain body text at text_size and no border or padding, for the caller
        /// to place in its own table.
        /// </summary>
        public PdfPCell DescriptionCell(string text)
        {
            PdfPCell c1 = new PdfPCell(new Phrase(new Chunk(text, itFont.GetBlack(text_size))));
            c1.Border = 0;
            c1.Padding = 0;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            c1.VerticalAlignment = Element.ALIGN_TOP;
            return c1;
        }

        /// <summary>
        /// Builds a two-column row: an icon column 0.33 in wide (23.76 pt at 72 pt per inch), and a
        /// text column taking the rest of ContentWidth. The returned table holds the bold
        /// "Recommendation" label followed by the caller's phrase.
        /// </summary>
        public PdfPTable RecommendationTable(Phrase recommendation, string iconName)
        {
            PdfPCell c1;
            PdfPTable table = new PdfPTable(2);
            float[] widths = { Utilities.InchesToPoints(0.33f), ContentWidth - Utilities.InchesToPoints(0.33f)};
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;

            //Analylist Icon
            Image icon = Utility.SetImage(iconName, "");
            // Scales the icon to a fixed 0.65 in square (46.8 pt), whatever size the source image
            // has.
            icon.ScaleAbsolute(Utilities.InchesToPoints(0.65f), Utilities.InchesToPoints(0.65f));
            c1 = new PdfPCell(icon);
            c1.BorderWidth = 0;
            table.AddCell(c1);

            // The bold label chunk is added before the caller's phrase, so both run together as
            // one block of text in the same cell.
            Chunk cc = new Chunk(string.Format("{0}", URLabels.Recommendation), itFont.GetBlackBold(text_blackBold_size_11));
            Phrase p_analyst = new Phrase();
            p_analyst.Add(cc);
            p_analyst.Add(recommendation);

            // Gives the text cell a green background and a 1 pt green border on all four sides.
            // Its left padding is 0.52 in (37.44 pt), and the other three sides are padded by 10
            // pt.
            c1 = new PdfPCell(p_analyst);
            c1.BackgroundColor = itFont.GetGreenBack();
            c1.PaddingLeft = Utilities.InchesToPoints(0.52f);
            c1.PaddingRight = 10;
            c1.PaddingTop = 10;
            c1.PaddingBottom = 10;
            c1.BorderColor = itFont.GetGreen();
            c1.BorderWidthLeft = 1f;
            c1.BorderWidthRight = 1f;
            c1.BorderWidthTop = 1f;
            c1.BorderWidthBottom = 1f;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            c1.VerticalAlignment = Element.ALIGN_MIDDLE;
            table.AddCell(c1);
            c1 = new PdfPCell(table);
            c1.Border = 0;
            c1.BorderColor = itFont.GetGreen();
            c1.BorderWidth = 5;

            return table;
        }

        /// <summary>
        /// Optionally queues the advisor information header, then renders the comments as HTML
        /// inside a one-column table on `ct`. With null comments, only the header is output, and
        /// only if useInfoTable is set.
        /// </summary>
        public void AdvisorCommentsTable(string AdvisorComments, string icon, bool useInfoTable)
        {
            if (useInfoTable == true)
            {
                ct.AddElement(InformationTable(URLabels.s03_fr159_t001_advisor, "", icon, 5, 1));

            }
            // Registers the system font folders with FontFactory, so XMLWorker can resolve the
            // "arial narrow" family named in the inline style through FontFactory.FontImp.
            FontFactory.RegisterDirectories();
            foreach (string fontName in FontFactory.RegisteredFamilies)
            {
                
            }
            if (AdvisorComments != null)
            {
                try
                {
                    // Switches the thread to the en-CA culture while parsing. The finally block
                    // resets it to SelectedCulture on both success and failure.
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");
                    
                    // Wraps the comments in a body element with inline styles: 10pt, arial narrow,
                    // line-height 1.0. Each CRLF pair becomes <br /> so that line breaks survive
                    // HTML parsing, while a lone LF is left as is. Any markup in the comments is
                    // interpreted as HTML, and the empty css argument means only inline styles
                    // apply.
                    ElementList list = ParseToElementListLocal(string.Format("<body style='font-size: 10pt;  font-family: arial narrow; line-height: 1.0;'>{0}</body>", AdvisorComments.Replace("\r\n", "<br />")), "");

                    PdfPTable table = new PdfPTable(1);
                    float[] widths = { ContentWidth };
                    table.SetWidths(widths);
                    table.SetTotalWidth(widths);
                    table.LockedWidth = true;
                    Phrase p_analyst = new Phrase();

                    Paragraph paragraph = new Paragraph();
                    // Puts every parsed element into one Paragraph. The paragraph is added with
                    // AddElement, which puts the cell in composite mode, so the elements' own
                    // formatting is used instead of the cell's alignment settings.
                    foreach (IElement e in list)
                    {
                        paragraph.Add(e);
                    }

                    PdfPCell c1 = new PdfPCell();
                    c1.AddElement(paragraph);
                    c1.BorderWidth = 0;
                    c1.Padding = 0;
                    table.AddCell(c1);

                    ct.AddElement(table);
                }
                catch (Exception ex)
                {
                    // If building the comment table throws, a one-column table showing the
                    // exception message in 10pt black is queued instead. The report still renders,
                    // with the error text where the comments would be.
                    PdfPTable table = new PdfPTable(1);
                    float[] widths = { ContentWidth };
                    table.SetWidths(widths);
                    table.SetTotalWidth(widths);
                    table.LockedWidth = true;
                    Phrase p_analyst = new Phrase();
                    PdfPCell c1 = new PdfPCell(new Phrase(ex.Message, itFont.GetBlack(10)));
                    c1.AddElement(p_analyst);
                    c1.BorderWidth = 0;
                    c1.Padding = 0;
                    table.AddCell(c1);

                    ct.AddElement(table);

                    string tt = ex.Message;
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(SelectedCulture);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SelectedCulture);
                }
            }

        }

        /// <summary>
        /// Static and independent of instance state. It parses an HTML string, plus optional CSS,
        /// into iText elements. Data flows CssResolverPipeline → HtmlPipeline →
        /// ElementHandlerPipeline, which collects the finished elements into the returned list.
        /// </summary>
        public static iTextSharp.tool.xml.ElementList ParseToElementListLocal(string html, string css)
        {
            // CSS
            ICSSResolver cssResolver = new StyleAttrCSSResolver();

            // Extra CSS is added only when it is non-null and non-empty. StyleAttrCSSResolver
            // still applies inline style attributes without it. The CSS is read with
            // Encoding.Default, while the HTML is read as UTF-8.
            if ((css != null) && (css.Length > 0))
            {
                ICssFile cssFile = XMLWorkerHelper.GetCSS(new MemoryStream(Encoding.Default.GetBytes(css)));
                cssResolver.AddCss(cssFile);
            }

            // HTML
            HtmlPipelineContext htmlContext = new HtmlPipelineContext(new CssAppliersImpl(FontFactory.FontImp));
            htmlContext.SetTagFactory(Tags.GetHtmlTagProcessorFactory());
            // Turning off auto-bookmarking stops heading tags in the comments from adding entries
            // to the PDF's bookmark outline.
            htmlContext.AutoBookmark(false);

            // Pipelines
            ElementList elements = new ElementList();
            ElementHandlerPipeline end = new ElementHandlerPipeline(elements, null);
            HtmlPipeline htmlPipeline = new HtmlPipeline(htmlContext, end);
            CssResolverPipeline cssPipeline = new CssResolverPipeline(cssResolver, htmlPipeline);

            // XML Worker
            XMLWorker worker = new XMLWorker(cssPipeline, true);
            XMLParser p = new XMLParser(worker);

            // Any parse exception is swallowed, and the list is returned with whatever elements
            // were produced before the error. Because of this, callers such as
            // AdvisorCommentsTable never see parse failures from this method.
            try
            {
                p.Parse(new MemoryStream(Encoding.UTF8.GetBytes(html)));
            }
            catch (Exception er)
            {
                string tt = er.Message;
            }

            
            return elements;
        }

        /// <summary>
        /// Returns a string made by joining the 4-digit hex UTF-16 code of every character that is
        /// not a space. For example, "Aé b" yields "0041" + "00E9" + "0062" = "004100E90062".
        /// Windows-1252 encodes each char as one byte, so the loop covers the whole string.
        /// </summary>
        private string DecodeSpecial(string comment)
        {
            System.Text.Encoding encode = System.Text.Encoding.GetEncoding(1252);
            System.Text.Encoding.GetEncoding("windows-1252");
            byte[] encodedBytes = encode.GetBytes(comment);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < encodedBytes.Length; i++)
            {
                if (comment[i].Equals(' ') == false)
                {
                    sb.Append(GetCodePoint(comment[i]));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Encoding.Unicode is little-endian, so 'A' encodes as bytes 41 00. Reading the bytes in
        /// reverse gives the big-endian code "0041": always four hex digits for a single UTF-16
        /// char.
        /// </summary>
        private static string GetCodePoint(char ch)
        {
            string enco = "";
            byte[] buffer = Encoding.Unicode.GetBytes(ch.ToString());
            for (int i = buffer.Length - 1; i >= 0; --i)
            {
                enco += buffer[i].ToString("X2");
            }
            return enco;
        }

        /// <summary>
        /// Returns a borderless cell that wraps a two-column table. The first column is 0.58 in
        /// (41.76 pt) wide and holds a QR code drawn from qr.Url, scaled to fill it. The second
        /// holds the message built by iTextUtility.BuildQRMessage, set 0.18 in from the image and
        /// vertically centred.
        /// </summary>
        public PdfPCell QRTable(QRImageOption qr)
        {
            Phrase phrase_qr = new Phrase();
            PdfPCell c1;

            PdfPTable table = new PdfPTable(2);
            float[] widths = { Utilities.InchesToPoints(0.58f), ContentWidth - Utilities.InchesToPoints(0.58f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;

            Image qrImage = DrawQR(qr.Url);
            qrImage.ScaleAbsolute(Utilities.InchesToPoints(0.58f), Utilities.InchesToPoints(0.58f));
            c1 = new PdfPCell();
            c1.Border = 0;
            c1.Padding = 0;
            c1.AddElement(qrImage);
            table.AddCell(c1);

            iTextUtility it = new iTextUtility();
            it.CreateLink(URLabels.The_Link, 10);
            phrase_qr = it.BuildQRMessage(qr, phrase_qr, text_blackBold_size_10);

            c1 = new PdfPCell(phrase_qr);
            c1.Border = 0;
            c1.PaddingLeft = Utilities.InchesToPoints(0.18f);
            c1.PaddingTop = 0;
            c1.PaddingBottom = 0;
            
            c1.VerticalAlignment = Element.ALIGN_MIDDLE;
            table.AddCell(c1);
            c1 = new PdfPCell(table);
            c1.Border = 0;

            return c1;
        }

        /// <summary>
        /// Walks the options in order and keeps the first QR entry for each Url, compared with
        /// case-sensitive string equality. For example, options with URLs [a,b] and [b,c] yield a,
        /// b, c, and b keeps the text from the first option. Entries are rebuilt from Url, Text and
        /// TextItalic, and the lookup is linear per item.
        /// </summary>
        public List<QRImageOption> getUniqueQRListUpgrade(UpgradeItem upgrade)
        {
            List<QRImageOption> QRlisttemp = new List<QRImageOption>();
            foreach (UpgradeOption option in upgrade.OptionList)
            {
                foreach (QRImageOption qr in option.QRList)
                {
                    if (QRlisttemp.Any(cus => cus.Url == qr.Url) == false)
                    {
                        QRlisttemp.Add(new QRImageOption(qr.Url, qr.Text, qr.TextItalic));
                    }
                }
            }

            return QRlisttemp;
        }

        /// <summary>
        /// Removes duplicate URLs within a single option, keeping the first entry for each Url,
        /// with the same rules as getUniqueQRListUpgrade.
        /// </summary>
        public List<QRImageOption> getUniqueQRListOption(UpgradeOption option)
        {
            List<QRImageOption> QRlisttemp = new List<QRImageOption>();
                foreach (QRImageOption qr in option.QRList)
                {
                    if (QRlisttemp.Any(cus => cus.Url == qr.Url) == false)
                    {
                        QRlisttemp.Add(new QRImageOption(qr.Url, qr.Text, qr.TextItalic));
                    }
                }
            
            return QRlisttemp;
        }

        /// <summary>
        /// Changes the upgrade in place: each option's BulletTextList is replaced with only those
        /// bullets whose key has not appeared earlier in that option or in an earlier option. Null
        /// or empty keys are dropped. For example, options {k1,k2} and {k2,k3} become {k1,k2} and
        /// {k3}.
        /// </summary>
        public void getUniqueBulletList(UpgradeItem upgrade)
        {
            Dictionary<string,string> bulletsSoFar = new Dictionary<string, string>();
            Dictionary<string, string> upgradeBullets;
            foreach (UpgradeOption option in upgrade.OptionList)
            {
                upgradeBullets = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> bulletText in option.BulletTextList)
                {
                    if (String.IsNullOrEmpty(bulletText.Key) == false)
                    {
                        if (bulletsSoFar.Any(cus => cus.Key == bulletText.Key) == false)
                        {
                            upgradeBullets.Add(bulletText.Key, bulletText.Value);
                            bulletsSoFar.Add(bulletText.Key, bulletText.Value);
                        }
                    }
                }
                option.BulletTextList = upgradeBullets;
                
            }
        }

        #region Grpahs

        /// <summary>
        /// Builds section 5 as one table: a heading, explanatory text, a legend and the heat-loss
        /// chart, then the same four parts for energy consumption. The table is written directly to
        /// `cb` rather than flowing through `ct`, so its position is fixed and it does not break
        /// across pages.
        /// </summary>
        private void CreateSec05ComGraphs()
        {
            float x = xLeft;
            // Places the top edge of the table 0.83 in (59.76 pt) below yTop, starting at xLeft.
            float y = yTop - Utilities.InchesToPoints(.65f) - Utilities.InchesToPoints(.18f); ;

            PdfPTable table = new PdfPTable(1);
            float[] widths = { ContentWidth };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);
            table.LockedWidth = true;
            PdfPCell c1;

            c1 = new PdfPCell(new Phrase(String.Format("{0}", URLabels.s05_fr002_t001_beforeafter.ToUpper()), itFont.GetFontColorBold(text_size_title, HCcolor)));
            c1.Padding = 0;
            c1.PaddingTop = 10;
            c1.PaddingLeft = 0;
            c1.Colspan = 6;
            c1.Border = 0;
            c1.VerticalAlignment = Element.ALIGN_TOP;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            table.AddCell(c1);

            // When household operating conditions are applied, the wording is chosen to match;
            // otherwise the standard-conditions text is used. The same choice is made again for
            // the energy section.
            if (reportUR.HouseOutput.ersProgram.ErsOptions.Main.ApplyHouseholdOperatingConditions)
            {
                c1 = new PdfPCell(new Phrase(10, String.Format("{0}", URLabels.s05_fr003_information_household), itFont.GetBlack(text_size)));
            }
            else
            {
                c1 = new PdfPCell(new Phrase(10, String.Format("{0}", URLabels.s05_fr003_information_standard), itFont.GetBlack(text_size)));
            }
            c1.Padding = 0;
            c1.PaddingTop = 10;
            c1.PaddingLeft = 0;
            c1.Colspan = 6;
            c1.Border = 0;
            c1.VerticalAlignment = Element.ALIGN_TOP;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            table.AddCell(c1);

            // The legend colours #5A5A5A and #FFC000 match the base and upgrade bar colours in
            // HeatLossChart, so the legend lines up with the bars.
            c1 = new PdfPCell(HeaderChart("#5A5A5A", "#FFC000", URLabels.s05_fr004_t001_heatlossthrough, URLabels.s05_fr005_t001_current));
            c1.Padding = 0;
            c1.Border = 0;
            c1.PaddingTop = 10;
            table.AddCell(c1);

            c1 = new PdfPCell(HeatLossChart());
            c1.Padding = 0;
            c1.Border = 0;
            c1.Colspan = 6;
            c1.PaddingTop = 10;
            table.AddCell(c1);

            c1 = new PdfPCell(new Phrase(10, String.Format("{0}", URLabels.s05_fr027_t001_beforeafter.ToUpper()), itFont.GetFontColorBold(text_size_title, HCcolor)));
            c1.Padding = 0;
            c1.PaddingTop = 10;
            c1.PaddingLeft = 0;
            c1.Colspan = 6;
            c1.Border = 0;
            c1.VerticalAlignment = Element.ALIGN_TOP;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            table.AddCell(c1);

            if (reportUR.HouseOutput.ersProgram.ErsOptions.Main.ApplyHouseholdOperatingConditions)
            {
                c1 = new PdfPCell(new Phrase(10, String.Format("{0}", URLabels.s05_fr028_information_household), itFont.GetBlack(text_size)));
            }
            else
            {
                c1 = new PdfPCell(new Phrase(10, String.Format("{0}", URLabels.s05_fr028_information_standard), itFont.GetBlack(text_size)));
            }
            c1.Padding = 0;
            c1.PaddingTop = 10;
            c1.PaddingLeft = 0;
            c1.Colspan = 6;
            c1.Border = 0;
            c1.VerticalAlignment = Element.ALIGN_TOP;
            c1.HorizontalAlignment = Element.ALIGN_LEFT;
            table.AddCell(c1);

            // The legend colours #000 and #B8ACCD match the bar colours passed by
            // EstimatedEnergyChart.
            c1 = new PdfPCell(HeaderChart("#000", "#B8ACCD", URLabels.s05_fr028_t001_consumed, URLabels.Current_Consumption));
            c1.Padding = 0;
            c1.Border = 0;
            c1.PaddingTop = 10;
            table.AddCell(c1);

            c1 = new PdfPCell(EstimatedEnergyChart());
            c1.Padding = 0;
            c1.Border = 0;
            c1.Colspan = 6;
            c1.PaddingTop = 10;
            table.AddCell(c1);

            // Row range 0 to -1 writes every row. The y value gives the top edge of the table on
            // the direct content.
            table.WriteSelectedRows(0, -1, x, y, cb);
        }

        /// <summary>
        /// Charts six energy end uses, comparing current use (EnergyInUse) with use after upgrades
        /// (EnergyInUseUpgrade) in GJ. Index i of xvals, yvals1 and yvals2 describes the same
        /// category, so all three arrays must stay in the same order.
        /// </summary>
        private Image EstimatedEnergyChart()
        {
            string[] xvals = { URLabels.s05_fr033_t006_other, URLabels.s05_fr033_t005_lights, URLabels.s05_fr033_t004_vent, URLabels.s05_fr033_t003_water, URLabels.s05_fr033_t002_spacecool, URLabels.s05_fr033_t001_spaceheat };
            float[] yvals1 = { reportUR.HouseOutput.EnergyInUse.ValuesGJ.OtherElectricity, reportUR.HouseOutput.EnergyInUse.ValuesGJ.LightsAppliances, reportUR.HouseOutput.EnergyInUse.ValuesGJ.Ventilation, reportUR.HouseOutput.EnergyInUse.ValuesGJ.WaterHeating, reportUR.HouseOutput.EnergyInUse.ValuesGJ.SpaceCooling, reportUR.HouseOutput.EnergyInUse.ValuesGJ.SpaceHeating };
            float[] yvals2 = { reportUR.HouseOutput.EnergyInUseUpgrade.ValuesGJ.OtherElectricity, reportUR.HouseOutput.EnergyInUseUpgrade.ValuesGJ.LightsAppliances, reportUR.HouseOutput.EnergyInUseUpgrade.ValuesGJ.Ventilation, reportUR.HouseOutput.EnergyInUseUpgrade.ValuesGJ.WaterHeating, reportUR.HouseOutput.EnergyInUseUpgrade.ValuesGJ.SpaceCooling, reportUR.HouseOutput.EnergyInUseUpgrade.ValuesGJ.SpaceHeating };

            float barWidth = 10;
            int width = 50;

            return CreateChart(yvals1, yvals2, xvals, "#000", "#B8ACCD", "#FFF", barWidth, width);
        }

        /// <summary>
        /// Charts seven heat-loss components, comparing HeatLossBase with HeatLossUpgrade in GJ.
        /// The labels and both value arrays are matched by index, from air leakage through to
        /// attic.
        /// </summary>
        private Image HeatLossChart()
        {
            string bar1Color = "#5A5A5A";
            string bar2ColorOutline = "#FFF";
            string bar2ColorFill = "#FFC000";


            string[] xvals = { URLabels.s05_fr008_t007_airleakage, URLabels.s05_fr008_t006_basement, URLabels.s05_fr008_t005_doors, URLabels.s05_fr008_t004_windows, URLabels.s05_fr008_t003_floors, URLabels.s05_fr008_t002_walls, URLabels.s05_fr008_t001_attic };
            float[] yvals1 = { reportUR.HouseOutput.HeatLossBase.ValuesGJ.AirLeakage, reportUR.HouseOutput.HeatLossBase.ValuesGJ.BasementFoundations, reportUR.HouseOutput.HeatLossBase.ValuesGJ.ExteriorDoors, reportUR.HouseOutput.HeatLossBase.ValuesGJ.Windows, reportUR.HouseOutput.HeatLossBase.ValuesGJ.ExposedFloors, reportUR.HouseOutput.HeatLossBase.ValuesGJ.Walls, reportUR.HouseOutput.HeatLossBase.ValuesGJ.AtticCeiling };
            float[] yvals2 = { reportUR.HouseOutput.HeatLossUpgrade.ValuesGJ.AirLeakage, reportUR.HouseOutput.HeatLossUpgrade.ValuesGJ.BasementFoundations, reportUR.HouseOutput.HeatLossUpgrade.ValuesGJ.ExteriorDoors, reportUR.HouseOutput.HeatLossUpgrade.ValuesGJ.Windows, reportUR.HouseOutput.HeatLossUpgrade.ValuesGJ.ExposedFloors, reportUR.HouseOutput.HeatLossUpgrade.ValuesGJ.Walls, reportUR.HouseOutput.HeatLossUpgrade.ValuesGJ.AtticCeiling };

            float barWidth = 170;
            int width = 1800;
            return CreateChart(yvals1, yvals2, xvals, bar1Color, bar2ColorFill, bar2ColorOutline, barWidth, width);
        }

        /// <summary>
        /// Renders the chart to a PNG in memory and loads those bytes as an iTextSharp image. The
        /// image is then forced to 7 in × 3.2 in (504 × 230.4 pt), so both charts take the same
        /// space whatever their pixel size.
        /// </summary>
        private Image CreateChart(float[] yvals, float[] yvals2, string[] xvals, string bar1Color, string bar2ColorFill, string bar2ColorOutline, float barWidth, int width)
        {
            BarChart barchar = new BarChart(yvals, yvals2, xvals, 0, bar1Color, bar2ColorFill, bar2ColorOutline, barWidth, width);
            System.Windows.Forms.DataVisualization.Charting.Chart chart = barchar.createBarChart();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            chart.SaveImage(ms, ChartImageFormat.Png);
            Image bc = Image.GetInstance(ms.GetBuffer());
            bc.ScaleToFitHeight = true;
            bc.ScaleAbsolute(Utilities.InchesToPoints(7f), Utilities.InchesToPoints(3.2f));
            return bc;
        }

        #endregion

    }
}
