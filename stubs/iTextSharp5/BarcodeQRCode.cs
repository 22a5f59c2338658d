// Stand-in for iTextSharp 5's BarcodeQRCode (absent from iTextSharp.LGPLv2.Core): QRCoder draws the code.
using System;
using System.Collections;
using QRCoder;

namespace iTextSharp.text.pdf
{
    public class BarcodeQRCode
    {
        readonly QRCodeData data;
        readonly int pixelsPerModule;

        // As in 5.x, width and height are the smallest size in pixels, quiet zone included.
        public BarcodeQRCode(string content, int width, int height, IDictionary hints)
        {
            data = new QRCodeGenerator().CreateQrCode(content, QRCodeGenerator.ECCLevel.L);
            pixelsPerModule = Math.Max(1, Math.Min(width, height) / data.ModuleMatrix.Count);
        }

        public Image GetImage() => Image.GetInstance(new PngByteQRCode(data).GetGraphic(pixelsPerModule));
    }
}
