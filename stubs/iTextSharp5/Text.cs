// Adapter: iTextSharp 5 names in iTextSharp.text that the reports (ERSReport) use, handed on to
// iTextSharp.LGPLv2.Core (a port of 4.1.6) as C# 14 extension members, in the global namespace so that
// lines naming the types in full, in files without using directives, find them too.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Image = iTextSharp.text.Image;
using Rectangle = iTextSharp.text.Rectangle;

public static class TextExtensions
{
    extension(BaseColor)
    {
        public static BaseColor WHITE => BaseColor.White;
        public static BaseColor BLACK => BaseColor.Black;
        public static BaseColor BLUE => BaseColor.Blue;
        public static BaseColor CYAN => BaseColor.Cyan;
        public static BaseColor GREEN => BaseColor.Green;
        public static BaseColor YELLOW => BaseColor.Yellow;
    }

    extension(PageSize)
    {
        public static Rectangle LETTER => PageSize.Letter;
    }

    extension(Chunk chunk)
    {
        public static Chunk NEWLINE => Chunk.Newline;

        // 4.1.6 has no line height per chunk; the phrase leading applies.
        public Chunk setLineHeight(float lineheight) => chunk;
    }

    extension(Phrase phrase)
    {
        public bool Add(string s) => phrase.Add(new Chunk(s, phrase.Font));
    }

    extension(Document document)
    {
        // 5.x writes /Lang into the catalog; the port does it through the writer's ExtraCatalog.
        public bool AddLanguage(string language)
        {
            var listeners = (System.Collections.IEnumerable)typeof(Document).GetField("_listeners", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(document);
            foreach (var listener in listeners)
                if (listener is PdfDocument pdf)
                {
                    var writer = (PdfWriter)typeof(PdfDocument).GetField("Writer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pdf);
                    writer.ExtraCatalog.Put(PdfName.Lang, new PdfString(language));
                    return true;
                }
            return false;
        }
    }

    extension(Image image)
    {
        // Transparent pixels take the given colour, as in 5.x; the picture goes to the port as PNG.
        public static Image GetInstance(System.Drawing.Image picture, BaseColor color)
        {
            using (var bitmap = new Bitmap(picture.Width, picture.Height))
            using (var ms = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    if (color != null)
                        g.Clear(Color.FromArgb(color.ToArgb()));
                    g.DrawImage(picture, 0, 0, picture.Width, picture.Height);
                }
                bitmap.Save(ms, ImageFormat.Png);
                return Image.GetInstance(ms.ToArray());
            }
        }

        // 5.x defaults this to true; 4.1.6 has no such flag (cells fit images through PdfPCell).
        public bool ScaleToFitHeight { set { } }

        public void SetAccessibleAttribute(PdfName key, PdfObject value)
        {
            if (PdfName.Alt.Equals(key))
                image.Alt = value.ToString();
        }
    }
}
