/*
 * Loads three TrueType fonts embedded as manifest resources in the calling assembly and hands out
 * iTextSharp Font and BaseColor values built on them. The constructor reads each resource into a
 * byte array and creates a Cp1252 BaseFont from it. It then fills the public preset Font fields
 * from the first of those fonts. The getter methods build a new Font or BaseColor on every call,
 * so callers may change what they receive. Every Font shares one of the three BaseFont fields, so
 * a change made to a BaseFont reaches every Font built on it.
 */
using System.IO;
using System.Reflection;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace ERSReport.Reports
{
	public class FontsFactory
	{
		/// <summary>
		/// Preset fonts, each built in the constructor on customfont at the size and style in its
		/// name.
		/// </summary>
		public Font ArialNarrowBlack6;
		public Font ArialNarrowBlack7;
		public Font ArialNarrowBlack8;
		public Font ArialNarrowBlack7Bold;
		public Font ArialNarrowBlack8Bold;
		public Font ArialNarrowBlack9;
		public Font ArialNarrowBlack9Bold;
		public Font ArialNarrowBlack10;
		public Font ArialNarrowBlack10Bold;
		public Font ArialNarrowBlack12Bold;
		public Font ArialNarrowBlack12;
		public Font ArialNarrowBlack14;
		public Font ArialNarrowBlack15;
		public Font ArialNarrowBlack32;
		public Font ArialNarrowBlack14Bold;
		public Font ArialNarrowBlack16Bold;
		public Font ArialNarrowBlack38;
		public Font ArialNarrowBlack38Bold;
		public Font ArialNarrowBlack10Underline;
		public Font ArialNarrowWhite7;
		public Font ArialNarrowWhite7Bold;
		public Font ArialNarrowWhite10;
		public Font ArialNarrowWhite10Bold;
		public Font ArialNarrowBlack15Bold;
		public Font ArialNarrowBlack18;
		public Font ArialNarrowBlack18Bold;

		//custom fonts
		public BaseFont customfont;
		/// <summary>
		/// Within this class, these two are used only by the Lucida and Arial getters.
		/// </summary>
		public BaseFont customfontLucida;
		public BaseFont customfontArial;

		//constructor which intializes the objects of standard fonts
		public FontsFactory()
		{
			//custom font for the entire project
			Stream customFontStream;
			// Resource names are the calling assembly's name plus ".Fonts." and the file name, so
			// the font files must be embedded in the assembly that constructs this class. If a
			// resource is missing, GetManifestResourceStream returns null and the Length read
			// throws.
			Assembly assembly = Assembly.GetCallingAssembly();
			string strAssemblyNameFontName = assembly.GetName().Name + ".Fonts.ARIALN.TTF";
			customFontStream = assembly.GetManifestResourceStream(strAssemblyNameFontName);
			// The buffer holds the whole resource, but the loop still reads until Read returns
			// zero, because a single Read may return fewer bytes than requested.
			byte[] bytes = new byte[customFontStream.Length];
			using(MemoryStream ms = new MemoryStream()) 
			{
                while (true)
                {
                    int br = customFontStream.Read(bytes, 0, bytes.Length);
                    if (br <= 0)
                        break;
                    ms.Write(bytes, 0, br);
                }
				// Arguments are the file name as font name, Cp1252 encoding, embedding in the PDF,
				// BaseFont caching, and the raw bytes as the source, so no font file is opened
				// from disk.
				customfont = BaseFont.CreateFont("ARIALN.TTF",
                                                 "Cp1252", true, true, ms.ToArray(), null);
			}

			// Reads the next resource the same way, reusing customFontStream and allocating a new
			// buffer sized to it.
			customFontStream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".Fonts.LTYPEBO.TTF");
			bytes = new byte[customFontStream.Length];
			using(MemoryStream ms = new MemoryStream()) 
			{
                while (true)
                {
                    int br = customFontStream.Read(bytes, 0, bytes.Length);
                    if (br <= 0)
                        break;
                    ms.Write(bytes, 0, br);
                }
				customfontLucida = BaseFont.CreateFont("LTYPEBO.TTF",
                                                       "Cp1252", true, true, ms.ToArray(), null);
			}

			customFontStream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".Fonts.ariblk.ttf");
			bytes = new byte[customFontStream.Length];
			using(MemoryStream ms = new MemoryStream()) 
			{
                while (true)
                {
                    int br = customFontStream.Read(bytes, 0, bytes.Length);
                    if (br <= 0)
                        break;
                    ms.Write(bytes, 0, br);
                }
				customfontArial = BaseFont.CreateFont("ariblk.ttf",
                                                      "Cp1252", true, true, ms.ToArray(), null);
			}

			// Every preset uses customfont. Only the last six set a color; the rest keep the Font
			// default color.
			ArialNarrowBlack8 = new Font(customfont, 8, Font.NORMAL);
			ArialNarrowBlack7 = new Font(customfont, 7, Font.NORMAL);
			ArialNarrowBlack8Bold = new Font(customfont, 8, Font.BOLD);
			ArialNarrowBlack7Bold = new Font(customfont, 7, Font.BOLD);
			ArialNarrowBlack10Bold = new Font(customfont, 10, Font.BOLD);
			ArialNarrowBlack12Bold = new Font(customfont, 12, Font.BOLD);
			ArialNarrowBlack10 = new Font(customfont, 10, Font.NORMAL);
			ArialNarrowBlack10Underline = new Font(customfont, 10, Font.UNDERLINE);
			ArialNarrowBlack12 = new Font(customfont, 12, Font.NORMAL);
			ArialNarrowBlack6 = new Font(customfont, 6, Font.NORMAL);
			ArialNarrowBlack14 = new Font(customfont, 14, Font.NORMAL);
			ArialNarrowBlack15 = new Font(customfont, 15, Font.NORMAL);
			ArialNarrowBlack15Bold = new Font(customfont, 15, Font.BOLD);
			ArialNarrowBlack18 = new Font(customfont, 18, Font.NORMAL);
			ArialNarrowBlack18Bold = new Font(customfont, 18, Font.BOLD);
			ArialNarrowBlack38 = new Font(customfont, 38, Font.NORMAL);
			ArialNarrowBlack38Bold = new Font(customfont, 38, Font.BOLD);
			ArialNarrowBlack32 = new Font(customfont, 32, Font.NORMAL);
			ArialNarrowBlack14Bold = new Font(customfont, 14, Font.BOLD, BaseColor.BLACK);
			ArialNarrowBlack16Bold = new Font(customfont, 16, Font.BOLD, BaseColor.BLACK);
			ArialNarrowWhite7 = new Font(customfont, 7, Font.NORMAL, BaseColor.WHITE);
			ArialNarrowWhite7Bold = new Font(customfont, 7, Font.BOLD, BaseColor.WHITE);
			ArialNarrowWhite10 = new Font(customfont, 10, Font.NORMAL, BaseColor.WHITE);
			ArialNarrowWhite10Bold = new Font(customfont, 10, Font.BOLD, BaseColor.WHITE);
		}
		/// <summary>
		/// The color getters return a new BaseColor built from fixed RGB components on each call.
		/// </summary>
		public BaseColor GetGreen()
		{
			return new BaseColor(153, 204, 0);
		}

		public BaseColor GetGraySRUR()
		{
			return new BaseColor(189, 190, 192);
		}
		public BaseColor GetGreenBack()
		{
			return new BaseColor(212, 255, 91);
		}

		public Font GetBlack(float size)
		{
			// The nested initializer sets Subset on the shared customfont object itself, not on a
			// copy. Once this getter has been called, every Font built on customfont carries that
			// setting.
			return new Font(customfont, size, Font.NORMAL) { BaseFont = { Subset = true }, Color = BaseColor.BLACK };
		}

		public Font GetBlackBold(float size)
		{
			return new Font(customfont, size, Font.BOLD) { Color = BaseColor.BLACK };
		}

		public Font GetWhite(float size)
		{
			return new Font(customfont, size, Font.NORMAL) { Color = BaseColor.WHITE };
		}
		public Font GetWhiteBold(float size)
		{
			return new Font(customfont, size, Font.BOLD) { Color = BaseColor.WHITE };
		}

		public Font GetWhiteBoldItalic(float size)
		{
			return new Font(customfont, size, Font.BOLDITALIC) { Color = BaseColor.WHITE };
		}

		public Font GetBlackBoldItalic(float size)
		{
			return new Font(customfont, size, Font.BOLDITALIC) { Color = BaseColor.BLACK };
		}

		public Font GetFontColor(float size, BaseColor bColor)
		{
			return new Font(customfont, size, Font.NORMAL, bColor);
		}

		public Font GetFontColorBold(float size, BaseColor bColor)
		{
			return new Font(customfont, size, Font.BOLD, bColor);
		}

		public Font GetBlackUnderline(float size)
		{
			// No color is passed, so the Font default color applies.
			return new Font(customfont, size, Font.UNDERLINE);
		}

		public Font GetBlueUnderline(float size)
		{
			return new Font(customfont, size, Font.UNDERLINE, BaseColor.BLUE);
		}

		public Font GetBlueItalicUnderline(float size)
		{
			// Style flags are separate bits, so adding ITALIC and UNDERLINE gives both styles.
			return new Font(customfont, size, Font.ITALIC + Font.UNDERLINE, BaseColor.BLUE);
		}

		/// <summary>
		/// This parameterless overload returns a BaseColor parsed from an HTML hex string, whereas
		/// GetGray(float) returns a Font.
		/// </summary>
		public BaseColor GetGray()
		{
			return new BaseColor(System.Drawing.ColorTranslator.FromHtml("#d9d9d9"));
		}

		//LUCIDA FONT
		public Font GetLucidaBlackItalic(float size)
		{
			return new Font(customfontLucida, size, Font.ITALIC) { Color = BaseColor.BLACK };
		}

		//ARIAL 
		public Font GetArialBlack(float size)
		{
			return new Font(customfontArial, size, Font.NORMAL) { Color = BaseColor.BLACK };
		}

		//LUCIDA
		public Font GetBlackLucida(float size)
		{
			return new Font(customfontLucida, size, Font.NORMAL) { Color = BaseColor.BLACK };
		}
		public Font GetBlackItalic(float size)
		{
			return new Font(customfont, size, Font.ITALIC) { Color = BaseColor.BLACK };
		}
		public Font GetWhiteItalic(float size)
		{
			return new Font(customfont, size, Font.ITALIC) { Color = BaseColor.WHITE };
		}
		public Font GetGrayBold(float size)
		{
			return new Font(customfont, size, Font.BOLD) { Color = new BaseColor(50, 50, 50) };
		}
		public Font GetGray(float size)
		{
			return new Font(customfont, size, Font.NORMAL) { Color = new BaseColor(50, 50, 50) };
		}
		public Font GetGraySec2(float size)
		{
			return new Font(customfont, size, Font.NORMAL) { Color = new BaseColor(102, 102, 102) };
		}
		public Font GetGrayBoldSec2(float size)
		{
			return new Font(customfont, size, Font.BOLD) { Color = new BaseColor(102, 102, 102) };
		}

		public Font GetArialGreen(float size)
		{
			return new Font(customfontArial, size, Font.NORMAL) { Color = BaseColor.GREEN };
		}
	}
}
