/*
 * Draws text, links, shapes, watermarks and images onto iTextSharp PDF pages for the reports. Most
 * instance methods draw on the shared `cb` canvas. It is set by the constructor or replaced by the
 * writer's direct content in `WriteWaterMark`, so it must be set before any other drawing call.
 * Text goes into rectangular columns through ColumnText. The fragment helpers wrap a substring in
 * '|' markers, split on them, and rebuild the text with a second font or a link for that
 * substring. `BuildQRMessage` joins those helpers around a `QRImageOption`, and `QRImage` builds
 * the QR code picture itself.
 */
using BusinessObjects;
using BusinessObjects.ERS;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ResourcesLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ERSReport.Reports
{
    public class iTextUtility
    {
        /// <summary>
        /// Source of the fonts and the green fill colour used below.
        /// </summary>
        private readonly FontsFactory itFont = new FontsFactory();

        /// <summary>
        /// Shared canvas for every drawing method except the static `CreateLink` and
        /// `HorizontLine`, which takes its own canvas as a parameter.
        /// </summary>
        public PdfContentByte cb { get; set; }

        public iTextUtility()
        {
        }

        public iTextUtility(PdfContentByte contentByte)
        {
            cb = contentByte;
        }

        /// <summary>
        /// Places a watermark of custom text on the current page of the writer.
        /// </summary>
        /// <param name="docPdf">The PDF document.</param>
        /// <param name="w">The writer whose direct content receives the watermark.</param>
        /// <param name="waterMarkText">The text to use as the watermark.</param>
        public void WriteWaterMark(Document docPdf, float xLeft, float yTopHOIS, PdfWriter w, string waterMarkText = "")
        {
            try
            {
                PdfGState gState = new PdfGState()
                {
                    StrokeOpacity = 0.3f,
                    FillOpacity = 0.3f
                };

                // Rebinds the shared canvas to the writer's current page, so later calls on this
                // instance draw there too.
                cb = w.DirectContent;
                // Paired with RestoreState at the end so the 30% opacity applies only to the
                // watermark.
                cb.SaveState();
                cb.SetGState(gState);

                // The label matching `URLabels.Incomplete` is set at 115pt. Under the en-CA thread
                // culture, any other text is 140pt. Under every other culture it is 70pt.
                if (waterMarkText == ResourcesLibrary.ERSReports.URLabels.Incomplete)
                {
                    cb.SetFontAndSize(BaseFont.CreateFont(), 115f);
                }
                else if (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "en-CA")
                {
                    if (waterMarkText == ResourcesLibrary.ERSReports.URLabels.Incomplete)
                    {
                        cb.SetFontAndSize(BaseFont.CreateFont(), 120f);
                    }
                    else
                    {
                        cb.SetFontAndSize(BaseFont.CreateFont(), 140f);
                    }
                }
                else
                {
                    cb.SetFontAndSize(BaseFont.CreateFont(), 70f);
                }
                cb.BeginText();
                cb.SetColorFill(itFont.GetGreen());
                // Anchored at the fixed point (70,150) and rotated 45 degrees, so the text runs
                // diagonally up the page.
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, waterMarkText, 70f, 150f, 45);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            // Placed outside the try so the saved graphics state is restored even when drawing
            // inside it throws.
            cb.EndText();
            cb.Stroke();
            cb.RestoreState();
        }

        /// <summary>
        /// The rectangle is given by its bottom-left corner plus size. Example: x=50, y=100, w=200,
        /// h=20 gives the column (50,100)–(250,120). `element` is the alignment and `leading` the
        /// line spacing.
        /// </summary>
        public void WriteText(Phrase phraseText, float xLeftBottom, float yLeftBottom, float width, float height, Font customFont, int element, int leading)
        {
            cb.SetColorStroke(BaseColor.BLACK);
            ColumnText columnText = new ColumnText(cb);
            columnText.SetSimpleColumn(phraseText, xLeftBottom, yLeftBottom, xLeftBottom + width, yLeftBottom + height, leading, element);
            columnText.Go();
        }

        /// <summary>
        /// Single-line variant with leading 0. Any exception during layout is caught and dropped,
        /// so nothing reaches the caller.
        /// </summary>
        public void WriteTextOneLine(String phraseText, float xLeftBottom, float yLeftBottom, float width, float height, Font customFont, int element)
        {
            try
            {
                Phrase phrase = new Phrase(phraseText, customFont);
                cb.SetColorStroke(BaseColor.BLACK);
                ColumnText columnText = new ColumnText(cb);
                columnText.SetSimpleColumn(phrase, xLeftBottom, yLeftBottom, xLeftBottom + width, yLeftBottom + height, 0, element);
                columnText.Go();
                cb.SetColorStroke(BaseColor.BLACK);
            }
            catch (Exception ex)
            {
                var _ = ex.Message;
            }
        }

        public void WriteTextOneLine(Phrase phraseText, float xLeftBottom, float yLeftBottom, float width, float height, int element)
        {
            cb.SetColorStroke(BaseColor.BLACK);
            ColumnText columnText = new ColumnText(cb);
            columnText.SetSimpleColumn(phraseText, xLeftBottom, yLeftBottom, xLeftBottom + width, yLeftBottom + height, 0, element);
            columnText.Go();
        }

        /// <summary>
        /// Fills a green box hanging down from its top-left corner. It then centres the link in a
        /// column that runs from the box bottom up to half of (height − 9). Example: height 29 puts
        /// the column top 10 points above the bottom.
        /// </summary>
        public void HOISMyEnerguideNRCANGCCA(float xLeft, float yLeftTop, float width, float height, float fontSize)
        {
            DrawSquare(xLeft, yLeftTop, width, height, new BaseColor(153, 204, 0));

            try
            {
                cb.SetColorStroke(BaseColor.BLACK);
                ColumnText columnText = new ColumnText(cb);
                columnText.SetSimpleColumn(CreateLink(Labels.myenerguide_pelleria_gc_ca, Labels.myenerguide_pelleria_gc_ca, itFont.GetBlackBold(fontSize)),
                                           xLeft, yLeftTop - height,
                                           xLeft + width, yLeftTop - height + (height - 9) / 2, 0f, Element.ALIGN_CENTER);
                columnText.Go();
                cb.SetColorStroke(BaseColor.BLACK);

            }
            catch (Exception ex)
            {
                var _ = ex.Message;
            }
        }

        /// <summary>
        /// `yLeftTop` is the top edge and the box extends downward. Stroke and fill are reset to
        /// black afterwards so later text is not drawn in the box colour.
        /// </summary>
        public void DrawSquare(float xLeftTop, float yLeftTop, float width, float height, BaseColor bColor)
        {
            cb.SetColorStroke(bColor);
            cb.SetColorFill(bColor);
            cb.SetLineWidth(0f);
            cb.MoveTo(xLeftTop, yLeftTop);
            cb.LineTo(xLeftTop + width, yLeftTop);
            cb.LineTo(xLeftTop + width, yLeftTop - height);
            cb.LineTo(xLeftTop, yLeftTop - height);
            cb.LineTo(xLeftTop, yLeftTop);
            cb.FillStroke();
            cb.Stroke();

            cb.SetColorStroke(BaseColor.BLACK);
            cb.SetColorFill(BaseColor.BLACK);
        }

        /// <summary>
        /// x and y are the center of the circle.
        /// </summary>
        public void DrawCircle(float x, float y, float radius, BaseColor bColor)
        {
            cb.SetColorStroke(bColor);
            cb.SetColorFill(bColor);
            cb.SetLineWidth(1f);
            cb.Circle(x, y, radius);
            cb.FillStroke();
            cb.Stroke();
        }


        public static Anchor CreateLink(String linkText, String URL, Font font)
        {
            Anchor anchoRef;
            Chunk chunck;
            if(linkText.Contains("http://"))
                chunck = new Chunk(linkText.Remove(linkText.IndexOf("http://"), "http://".Length), font); //No http:
            else
                chunck = new Chunk(linkText, font);

            anchoRef = new Anchor(chunck);
            if (URL.Length > 0)
            {
                if (!URL.Contains("http://") && !URL.Contains("https://"))
                     anchoRef.Reference = "http://" + URL;
                else
                    anchoRef.Reference = URL;

                anchoRef.Name = linkText;
            }
            else
            {
                anchoRef.Reference = "";
            }
            return anchoRef;
        }

        /// <summary>
        /// Uses the same string as both the shown text and the target, in blue underline.
        /// </summary>
        public Anchor CreateLink(String linkText, float fontSize)
        {
            return CreateLink(linkText, linkText, itFont.GetBlueUnderline(fontSize));
        }

        /// <summary>
        /// Draws on the canvas passed in, not the `cb` field. The fill colour is set after stroking
        /// so later fills use `fillColor`.
        /// </summary>
        public void HorizontLine(PdfContentByte cb, float xCoorLeft, float yCoor, float lineWidth, float xCoorRight, BaseColor lineColor, BaseColor fillColor)
        {
            cb.SetLineWidth(lineWidth);
            cb.SetColorStroke(lineColor);
            cb.MoveTo(xCoorLeft, yCoor);
            cb.LineTo(xCoorRight, yCoor);
            cb.Stroke();
            cb.SetColorFill(fillColor);
        }

        public void HorizontLine(PdfContentByte cb, float xCoorLeft, float yCoor, float lineWidth, float xCoorRight, BaseColor lineColor)
        {
            HorizontLine(cb, xCoorLeft, yCoor, lineWidth, xCoorRight, lineColor, lineColor);
        }

        public Paragraph InsertItalic(string BaseText, string italicFragment, Paragraph paragraph, float TextSize)
        {
            return InsertFragment(BaseText, italicFragment, paragraph, itFont.GetBlack(TextSize), itFont.GetBlackItalic(TextSize), TextSize, string.Empty);
        }

        public Paragraph InsertBlackBold(string BaseText, string balckboldFragment, Paragraph paragraph, float TextSize)
        {
            return InsertFragment(BaseText, balckboldFragment, paragraph, itFont.GetBlack(TextSize), itFont.GetBlackBold(TextSize), TextSize, string.Empty);
        }

        public Paragraph InsertItalicLink(string BaseText, string italicFragment, string URL, Paragraph paragraph, float TextSize)
        {
            return InsertFragment(BaseText, italicFragment, paragraph, itFont.GetBlack(TextSize), itFont.GetBlueItalicUnderline(TextSize), TextSize, URL);
        }

        /// <summary>
        /// The pair's Key is both the highlighted fragment and the link target. The Value is the
        /// surrounding text.
        /// </summary>
        public Paragraph InsertLink(KeyValuePair<string, string> bulletPoint, Paragraph paragraph, float TextSize)
        {
            return InsertFragment(bulletPoint.Value, bulletPoint.Key, paragraph, itFont.GetBlack(TextSize), itFont.GetBlueUnderline(TextSize), TextSize, bulletPoint.Key);
        }

        /// <summary>
        /// Example: "See the guide now" with fragment "guide" splits into "See the ", "guide", "
        /// now", and only the middle piece gets `fragmentFont` or becomes a link. A text without
        /// the fragment is added whole in the base font. Any '|' already in the text also splits
        /// it. An empty fragment makes Replace throw ArgumentException.
        /// </summary>
        public Paragraph InsertFragment(string baseText, string fragment, Paragraph paragraph, Font baseFont, Font fragmentFont, float TextSize, string URL)
        {
            string[] subs = baseText.Replace(fragment, "|" + fragment + "|").Split('|');
            foreach (string sub in subs)
            {
                if (sub.Contains(fragment))
                {
                    if (string.IsNullOrEmpty(URL))
                    {
                        paragraph.Add((new Paragraph(sub + " ", fragmentFont)));
                    }
                    else
                    {
                        paragraph.Add(CreateLink(fragment, URL, fragmentFont));
                    }
                }
                else
                {
                    paragraph.Add((new Paragraph(sub, baseFont)));
                }
            }
            return paragraph;
        }


        /// <summary>
        /// If Url does not occur in Text, the split gives one piece: the text is written, then a
        /// newline, then the link. Otherwise the link replaces each occurrence in place. Example:
        /// "Visit x.ca today" gives "Visit ", link, " today".
        /// </summary>
        public Phrase BuildQRMessage(QRImageOption QROption, Phrase phrase, float TextSize)
        {
            string[] subs = QROption.Text.Replace(QROption.Url, "|" + QROption.Url + "|").Split('|');

            if (subs.GetLength(0) == 1)
            {
                phrase = InsertItalic(QROption.Text, QROption.TextItalic, phrase, TextSize);
                phrase.Add(new Chunk("\n"));
                phrase.Add(this.CreateLink(QROption.Url, TextSize));
            }
            else
            {
                foreach (string sub in subs)
                {
                    if (sub.Contains(QROption.Url))
                    {
                        phrase.Add(this.CreateLink(QROption.Url, TextSize));
                    }
                    else
                    {
                        phrase = InsertItalic(sub, QROption.TextItalic, phrase, TextSize);
                    }
                }
            }
            return phrase;
        }

        /// <summary>
        /// A null or empty fragment skips the marking. An empty fragment also fails the `!= ""`
        /// test, so the whole text stays in the plain black font.
        /// </summary>
        public Phrase InsertItalic(string BaseText, string italicFragment,  Phrase phrase, float TextSize)
        {
            string[] subs = null;
            string baseText = string.Empty;

            if (italicFragment != null && italicFragment.Length > 0)
                baseText = BaseText.Replace(italicFragment, "|" + italicFragment + "|");
            else
                baseText = BaseText;

            subs = baseText.Split('|');
            foreach (string sub in subs)
            {
                if (sub.Contains(italicFragment) && italicFragment != "")
                {
                    phrase.Add((new Phrase(sub + " ", itFont.GetBlackItalic(TextSize))));
                }
                else
                {
                    phrase.Add((new Phrase(sub, itFont.GetBlack(TextSize))));
                }
            }
            return phrase;
        }

        public PdfPCell CreateImageCell(string path, float size)
        {
            return CreateImageCell(path, size, true);
        }

        /// <summary>
        /// When an image is returned, it is scaled to a size×size square in a borderless cell,
        /// right-aligned and vertically centred. Otherwise an empty cell keeps the table's column
        /// count intact.
        /// </summary>
        public PdfPCell CreateImageCell(string path, float size, bool fit)
        {
            iTextSharp.text.Image image = Utility.SetImage(path, "");

            if (image != null)
            {
                image.ScaleAbsolute(size, size);
                return new PdfPCell(image, fit) { HorizontalAlignment = PdfPCell.ALIGN_RIGHT, VerticalAlignment = PdfPCell.ALIGN_MIDDLE, BorderWidth = 0, PaddingTop = 0f };
            }
            else
            {
                return new PdfPCell();
            }
        }

        /// <summary>
        /// Scales and positions the loaded image; it does nothing when no image is returned.
        /// </summary>
        public void SetImage(string path, float width, float height, float x, float y)
        {
            iTextSharp.text.Image image = Utility.SetImage(path, "");
            if (image != null)
            {
                image.ScaleAbsolute(width, height);
                image.SetAbsolutePosition(x, y);
            }
        }
    }




    public class QRImage
    {
        public string Url { get; set; }

        public string Text { get; set; }

        public float Width { get; set; }

        public iTextSharp.text.Image QRCodeImage { get; set; }

        public QRImage()
        {
            Url = string.Empty;
            Text = string.Empty;
        }

        /// <summary>
        /// Encodes `QRContent` with width and height 1 and no hints, then scales the result to a
        /// square 25 points larger than `size`, so 60 gives 85. `Width` is not set here.
        /// </summary>
        public void CreateQR(string QRContent, float size)
        {
            BarcodeQRCode barcodeQRCode = new BarcodeQRCode(QRContent, 1, 1, null);
            QRCodeImage = barcodeQRCode.GetImage();
            QRCodeImage.ScaleAbsolute(size + 25, size + 25);
            QRCodeImage.BorderWidth = 0f;
        }
    }
}
