// Adapter: iTextSharp 5 names in iTextSharp.text.pdf that the reports (ERSReport) use, handed on to
// iTextSharp.LGPLv2.Core (a port of 4.1.6) as C# 14 extension members, in the global namespace so that
// lines naming the types in full, in files without using directives, find them too.
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Reflection;
using iTextSharp.text;
using iTextSharp.text.pdf;

public static class PdfExtensions
{
    extension(PdfName)
    {
        public static PdfName DISPLAYDOCTITLE => PdfName.Displaydoctitle;
        public static PdfName FIGURE => PdfName.Figure;
        public static PdfName ALT => PdfName.Alt;
        public static PdfName ARTIFACT => new PdfName("Artifact");
    }

    extension(PdfContentByte cb)
    {
        public void SetCMYKColorFill(int cyan, int magenta, int yellow, int black) => cb.SetCmykColorFill(cyan, magenta, yellow, black);
        public void SetCMYKColorStrokeF(float cyan, float magenta, float yellow, float black) => cb.SetCmykColorStrokeF(cyan, magenta, yellow, black);
        public void SetRGBColorFill(int red, int green, int blue) => cb.SetRgbColorFill(red, green, blue);

        public void AddTemplate(PdfTemplate template, Matrix transform)
        {
            float[] m = transform.Elements;
            cb.AddTemplate(template, m[0], m[1], m[2], m[3], m[4], m[5]);
        }
    }

    extension(PdfPTable table)
    {
        public static int ALIGN_LEFT => Element.ALIGN_LEFT;

        public float CalculateHeights() => table.CalculateHeights(true);
    }

    extension(PdfPRow row)
    {
        public float GetMaxRowHeightsWithoutCalculating() => row.MaxHeights;
    }

    extension(ColumnText ct)
    {
        public static int START_COLUMN => 0;

        // Public in 5.x, an internal field in the port.
        public IList<IElement> CompositeElements => (IList<IElement>)typeof(ColumnText).GetField("CompositeElements", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ct);
    }
}
