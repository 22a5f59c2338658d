/*
 * Static helpers for the report code: saving a finished PDF from a memory stream into a reports
 * folder and opening it, turning System.Drawing images and embedded resources into iText images,
 * resizing bitmaps, decoding base-64, formatting dates, and reading values from an XDocument by a
 * pipe-separated element path. SetImage strips a path prefix and hands the bare name to
 * RestoreImage, which loads it from the calling assembly's manifest resources. HousePicture falls
 * back to such resource images when its source is null or any step throws. Each XML reader walks
 * the document's descendants once, in document order.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

using System.Reflection;
using iTextSharp.text;
using System.Threading;

using ERSReport.Reports;

using ResourcesLibrary;
using ResourcesLibrary.ERSReports;
using ResourcesReports=ResourcesLibrary.ERSReports;



using System.Xml.Linq;
using System.Diagnostics;
using System.Configuration;

namespace ERSReport.Reports //House Report
{
    public static class Utility
    {
        //*// Write PDF file on the disk; the directory is taken from the ReportsFolder setting
        public static void WritePdfOnDisk(System.IO.MemoryStream memoryStr, string reportFileName, string origFileName)
        {
            // When the base directory contains "\bin\", the reports folder is placed beside the
            // part before it; otherwise it is placed inside the base directory. Its name comes
            // from the ReportsFolder app setting.
            string subdirectory;
            int current;
            current = AppDomain.CurrentDomain.BaseDirectory.IndexOf("\\bin\\");
            if (current > 0)
                subdirectory = AppDomain.CurrentDomain.BaseDirectory.Substring(0, current) + "\\" + ConfigurationManager.AppSettings["ReportsFolder"].ToString() + "\\";
            else
                subdirectory = AppDomain.CurrentDomain.BaseDirectory + ConfigurationManager.AppSettings["ReportsFolder"].ToString() + Path.DirectorySeparatorChar;

            if (!Directory.Exists(subdirectory))
                Directory.CreateDirectory(subdirectory);

            // A report with the same name is deleted first, and the new file is opened with
            // FileMode.Create.
            if (File.Exists(subdirectory + reportFileName + ".pdf"))
                File.Delete(subdirectory + reportFileName + ".pdf");

            FileStream fileStream = new FileStream(subdirectory + reportFileName + ".pdf", FileMode.Create, FileAccess.Write);
            // Read starts at the stream's current position, so callers must rewind it first for
            // the whole PDF to be copied. The memory stream is closed here and must not be used
            // afterwards.
            byte[] byteArrayout = new byte[memoryStr.Length];
            memoryStr.Read(byteArrayout, 0, (int)memoryStr.Length);
            fileStream.Write(byteArrayout, 0, byteArrayout.Length);
            memoryStr.Close();
            fileStream.Close();

            // Opens the file with the shell's default handler for .pdf; Mono hands a document to no
            // handler itself, so outside Windows xdg-open is called.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + subdirectory + reportFileName + ".pdf\"");
            else
                System.Diagnostics.Process.Start(subdirectory + reportFileName + ".pdf");
        }

        //*// Create house picture to be printed in the pdf file
        public static iTextSharp.text.Image HousePicture(System.Drawing.Image srcImage, float imageHeight, float imageWidth)
        {
            iTextSharp.text.Image image;

            // Any failure while converting or scaling falls back to the Default_image resource, so
            // bad source data yields an image rather than an exception.
            try
            {
                // A null source uses the default house resource. Sources above 500,000 pixels
                // (e.g. 1000 × 600 = 600,000) are first downsampled to fit twice the target box.
                if (srcImage != null)
                {
                    //*//if image size is bigger than... then scale 
                    if (srcImage.Size.Width * srcImage.Size.Height > 500000)
                        image = iTextSharp.text.Image.GetInstance(ScaleImage(srcImage, imageHeight * 2, imageWidth * 2), BaseColor.WHITE);
                    else
                        image = iTextSharp.text.Image.GetInstance(srcImage, BaseColor.WHITE);
                }
                else
                    image = Utility.SetImage(ResourcesReports.HOISLabels.Image_DefaultHouse);                

                //*//scale according to height or width having higher value
                float sizeX, sizeY;
                // Fits the longer side to the box: a 300 × 400 image with imageHeight 100 becomes
                // 75 × 100, while a wider image takes imageWidth and a proportional height.
                if (image.Height >= image.Width)
                {
                    sizeY = imageHeight;
                    sizeX = sizeY * image.Width / image.Height;
                }
                else
                {
                    sizeX = imageWidth;
                    sizeY = sizeX * image.Height / image.Width;
                }
                image.ScaleAbsolute(sizeX, sizeY);     
            }
            catch
            {
                image = Utility.SetImage(ResourcesReports.HOISLabels.Default_image);
            }
     
            return image;
        }

        //*// Scale image if it is large
        public static System.Drawing.Image ScaleImage(System.Drawing.Image srcImage, float newHeight, float newWidth)
        {
            //*//scale according to height or width having higher value
            if (srcImage.Size.Height > srcImage.Size.Width)
                newWidth = newHeight * srcImage.Size.Width / srcImage.Size.Height;
            else
                newHeight = newWidth * srcImage.Size.Height / srcImage.Size.Width;

            // The branch above keeps the aspect ratio by recomputing one target side from the
            // other: a 2000 × 1000 source with target 200 high by 300 wide becomes 300 × 150. The
            // int overload does the resize, with Convert.ToInt32 rounding each side to the nearest
            // integer.
            MemoryStream ms = new MemoryStream();
            System.Drawing.Image bitmap = Utility.ScaleImage(srcImage, System.Convert.ToInt32(newWidth), System.Convert.ToInt32(newHeight));
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return bitmap;
        }

        // method for changing the size of an image
        public static System.Drawing.Image ScaleImage(System.Drawing.Image srcImage, int newWidth, int newHeight)
        {
            // Create a new resized image frame
            Bitmap resizedbitmap = new Bitmap(newWidth, newHeight);
            // do the resize
            using (Graphics g = Graphics.FromImage(resizedbitmap))
            {
                // The source is stretched to fill the new bitmap exactly, so callers pass sizes
                // that already keep its aspect ratio. Smoothing and pixel offsetting are off, and
                // interpolation is set to Low.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Invalid;
                g.DrawImage(srcImage, new System.Drawing.Rectangle(0, 0, newWidth, newHeight));
            }
            return resizedbitmap;
        }

        public static byte[] DecodeWithString(string codedString)
        {
            try
            {
                MemoryStream earlier = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(codedString));
                StreamReader sr = new StreamReader(earlier, System.Text.Encoding.ASCII);

                char[] chars = new char[earlier.Length];
                int byteReader = sr.Read(chars, 0, (int)earlier.Length);
                string tempValue = new string(chars);
            }
            catch (Exception e)
            {
                Console.WriteLine("{0}", e.Message);
                return null;
            }

            byte[] bytes;

            // Malformed base-64 (bad length or characters) yields null after a console message
            // rather than an exception. A null input also yields null, from the catch in the first
            // try block.
            try
            {
                bytes = Convert.FromBase64String(codedString);
            }
            catch (ArgumentNullException)
            {
                Console.WriteLine("Base 64 string is null.");
                return null;
            }
            catch (FormatException)
            {
                Console.WriteLine("Base 64 string length is not 4 or is not an even multiple of 4.");
                return null;
            }

            return bytes;
        }

        public static string GetFormattedDate()
        {
            // Today's date as full month name, two-digit day and four-digit year, with month names
            // in the current culture.
            return string.Format(string.Format("{0:MMMM dd, yyyy}", DateTime.Today));
        }

        // Get date in proper format
        public static string GetFormattedDate(string date)
        {
            // Expects day/month/year separated by '/'; a missing part, non-numeric text or an
            // impossible date throws. Under fr-CA the day comes first with no comma; otherwise the
            // month name leads.
            int year = Convert.ToInt32(date.Split('/')[2]);
            int month = Convert.ToInt32(date.Split('/')[1]);
            int day = Convert.ToInt32(date.Split('/')[0]);
            DateTime tempDate = new DateTime(year, month, day);

            string strFormat = "{0:MMMM dd, yyyy}";
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "fr-CA")
                strFormat = "{0:dd MMMM yyyy}";

            return string.Format(strFormat, tempDate);
        }

        public static string GetFormattedDate(DateTime date)
        {
            return string.Format(string.Format("{0:MMMM dd, yyyy}", date));
        }
    

        // Load an image embedded in the calling assembly's Images resources
        public static iTextSharp.text.Image RestoreImage(string imageName)
        {
            iTextSharp.text.Image logo = null;

            // The resource name is the calling assembly's name, ".Images." and imageName, so the
            // image must be embedded under that assembly's Images folder. The stream is closed
            // once GetInstance returns.
            System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetCallingAssembly();
            string resourceTxtPath = currentAssembly.GetName().Name + ".Images." + imageName;
            System.IO.Stream resourceStream = currentAssembly.GetManifestResourceStream(resourceTxtPath);
            logo = iTextSharp.text.Image.GetInstance(resourceStream);
            resourceStream.Close();

            return logo;
        }

        public static System.IO.Stream RestoreFileStream(string filePath)
        {
            System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetCallingAssembly();
            // filePath is appended directly after the assembly name, so it must begin with its own
            // separator. The stream is null if no such resource exists, and the caller must close
            // it.
            string resourceTxtPath = currentAssembly.GetName().Name + filePath;
            System.IO.Stream resourceStream = currentAssembly.GetManifestResourceStream(resourceTxtPath);            
            return resourceStream;
        }

        public static iTextSharp.text.Image SetImage(string path, string altText="")
        {
            //*//replacing a part of a path string and leaving actual image name
            iTextSharp.text.Image image = Utility.RestoreImage(path.Replace("/bin/Images/", ""));
            // RestoreImage received the path with "/bin/Images/" removed, so
            // "/bin/Images/arrow.png" resolves to the embedded resource arrow.png. altText becomes
            // the image's Alt text.
            image.Alt = altText;
            return image;
        }

        // Get XML node information
        public static string XmlAttributeValue(System.Xml.Linq.XDocument h2k, string path, string attribute)
        {
            string returnValue;

            int index;
            string data;
            bool found;
            // Segments are matched in order against every element in document order, not strictly
            // parent to child: for "A|B|C", the first A, then the first B after it, then the first
            // C after that. Names compare as XName strings, so namespaced elements must be written
            // {namespace}local. Only the first full match counts, and a missing attribute or no
            // match gives an empty string.
            string[] values = path.Split('|');
            returnValue = "";

            found = false;
            index = 0;

            var matches = h2k.Descendants();
            foreach (var match in matches)
            {
                data = match.Name.ToString();
                if ((!found) && (data == values[index]))
                {
                    if (index == values.Length - 1)
                    {
                        System.Xml.Linq.XAttribute i = match.Attribute(attribute);
                        found = true;
                        if (i != null)
                            returnValue = i.Value.ToString().Trim();
                    }
                    else
                        index++;
                }
            }

            return returnValue;
        }

        public static string XmlDataValue(System.Xml.Linq.XDocument h2k, string path)
        {
            string returnValue;

            int index;
            string data;
            bool found;
            // Same path matching as XmlAttributeValue, but returns the matched element's trimmed
            // text, which includes the text of all its descendants.
            string[] values = path.Split('|');
            returnValue = "";

            found = false;
            index = 0;

            foreach (var match in h2k.Descendants())
            {
                data = match.Name.ToString();
                if ((!found) && (data == values[index]))
                {
                    if (index == values.Length - 1)
                    {
                        returnValue = match.Value.Trim();
                        found = true;
                    }
                    else
                        index++;
                }
            }

            return returnValue;
        }

        public static string XmlAttributeValueBySection(System.Xml.Linq.XDocument h2k, string path, string attribute, string segment)
        {
            string returnValue;

            int index;
            string data;
            bool found;
            bool providingValue = false;

            string[] values = path.Split('|');
            returnValue = "";

            found = false;
            index = 0;

            var matches = h2k.Descendants();
            foreach (var match in matches)
            {
                data = match.Name.ToString();
                // Each English element opens or closes a section: matching is enabled after an
                // English element whose text contains segment and lasts until the next English
                // element. Progress along the path carries across sections.
                if (data == "English")
                {
                    providingValue = false;
                    if (match.Value.ToString().IndexOf(segment) >= 0)
                        providingValue = true;
                }

                if (!found)
                    if ((providingValue) && (data == values[index]))
                    {
                        if (index == values.Length - 1)
                        {
                            System.Xml.Linq.XAttribute i = match.Attribute(attribute);
                            found = true;
                            if (i != null)
                                returnValue = i.Value.ToString().Trim();
                        }
                        else
                            index++;
                    }
            }

            return returnValue;
        }

        static public byte[] ScaleImageToRGB(byte[] imageString, string imageType)
        {
            MemoryStream ms = new MemoryStream();
            ImageConverter ic = new ImageConverter();

            System.Drawing.Image bi = (System.Drawing.Image)ic.ConvertFrom(imageString);

            // Scales to a fixed height of 200 pixels with a proportional width of at least 1,
            // using integer division: 800 × 400 becomes 400 × 200.
            int newWidth = Math.Max(1, bi.Width * 200 / bi.Height);

            using (Bitmap originalBmp = new Bitmap(bi))
            {
                using (Bitmap blackAndWhiteBmp = new Bitmap(newWidth, 200, System.Drawing.Imaging.PixelFormat.Format32bppRgb))
                {

                    using (Graphics grph = Graphics.FromImage(blackAndWhiteBmp))
                    {
                        grph.DrawImage(originalBmp, 0, 0, newWidth, 200);
                    }
                    try
                    {
                        // A failed save is swallowed, so the returned array holds whatever was
                        // written, possibly nothing. The bytes are a BMP of a 32-bit RGB bitmap.
                        blackAndWhiteBmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                    catch (Exception ex)
                    {
                        string message = ex.Message;
                    }
                }
            }

            return ms.ToArray();
        }
    }
}
