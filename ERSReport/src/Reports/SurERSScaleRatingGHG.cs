/*
 * Draws a rating scale onto a PDF content byte: a chevron image, an up arrow with "0" at the zero
 * point, down arrows for the current and potential ratings with labels above them, and an up arrow
 * with the reference-house value and text below. Callers set the public layout and image
 * properties and then call DrawChevron. DrawChevron computes the zero point, the right end and the
 * points-per-unit ratio into private fields before any drawing helper reads them. The
 * reference-house rating always lands at the middle of the usable bar, and higher ratings pin to
 * its right end.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Reflection;
using System.Resources;
using System.Threading;
using System;
using System.Data;
using Microsoft.Win32;
using ResourcesLibrary.ERSReports;

namespace ERSReport.Reports
{
	/// <summary>
	/// Summary description for SurERSScaleRating.
	/// </summary>
	public class SurERSScaleRatingGHG
	{

		/// <summary>
		/// Minimum horizontal gap, in points, between the current and potential arrows; closer than
		/// this, WriteArrowLabels pushes their labels apart.
		/// </summary>
		private const float MaxDistance = 28;
		/// <summary>
		/// Arrow images are scaled to 0.2 by 0.12 inch (14.4 by 8.64 points at 72 points per inch),
		/// and these sizes also set the vertical offsets used to place labels.
		/// </summary>
		private float ArrowHeight = Utilities.InchesToPoints(0.2F);
		private float ArrowWidth = Utilities.InchesToPoints(0.12F);

		/// <summary>
		/// These fields are filled by DrawChevron in order, so the drawing helpers see valid values
		/// only when called from it.
		/// </summary>
		private float ScaleRatio = 0;
		private float xPotencial = 0.0f;
		private float xCurrent = 0.0f;
		private float xRightMax = 0;
		private float ZeroToMaxDistance = 0;
		private float xZero = 0;
		private const float LabelFontSize = 8;
		private float xHouseReferenceValue = 0;

		private FontsFactory itFont;

		private string buildingTypeSuffix = string.Empty;

		public PdfContentByte cb { get; set; }
		public float HouseReferenceRating { get; set; }
		public float xLeft { get; set; }
		public float yTop { get; set; }
		public float CurrentRating { get; set; }
		public float PotencialRating { get; set; }
		public float ChevronHeight { get; set; }
		public float ChevronWidth { get; set; }
		public string ChevronImageLink { get; set; }
		public string RatingUnitsText { get; set; }
		public string ArrowUpImageLink { get; set; }
		public string ArrowDownImageLink { get; set; }
		public float RatingFontSize { get; set; }
		public string PointZeroLabel { get; set; }

		/// <summary>
		/// The building type is appended to the resource keys in WriteReferenceHouseLabel, so it
		/// selects which text variants appear.
		/// </summary>
		public SurERSScaleRatingGHG(string buildingType)
		{
			itFont = new FontsFactory();
			buildingTypeSuffix = buildingType;
		}

		public void DrawChevron()
		{
			// yTop serves as the chevron image's lower-left y (iText y grows upward), so items
			// above the bar add ChevronHeight and items below subtract. The 0.15 inch is taken off
			// the property itself, so a second call on the same object lowers the scale again.
			xZero = xLeft + (ChevronWidth * 0.078F);   // Sets xZero position based on chevron width		
			yTop -= Utilities.InchesToPoints(0.15F);   // Default top position

			// The usable bar runs from 7.8% to 86.2% of the chevron width; a 400-point chevron
			// gives xZero = xLeft + 31.2 and a 329.6-point span.
			ZeroToMaxDistance = ChevronWidth * 0.824F; // Left-side adjustment for chevron width calculation
			xRightMax = xZero + ZeroToMaxDistance;     // Maximum width of GHG rating bar

			DrawChevronImage();                        // Chevron bar
			WriteLeftZeroArrow(xZero - (ArrowWidth / 2));

			// Half the span divided by the reference rating puts the reference at mid-bar: span
			// 329.6 and reference 10 give 16.48 points per unit, so the reference sits at xZero +
			// 164.8 and a rating of 30 (494.4) is clamped to xRightMax. ScaleRatio must be set
			// before the rating positions are computed.
			ScaleRatio = CalculateChevronUnit(ZeroToMaxDistance / 2);
			xHouseReferenceValue = (xZero + HouseReferenceRating * ScaleRatio);
			xPotencial = GetPosition(PotencialRating);
			xCurrent = GetPosition(CurrentRating);

			WriteRatingUnits(xLeft + ChevronWidth);
			// Rating arrows sit 2 points above the chevron top, and the reference arrow 2 points
			// below its bottom edge, where its label table is then hung.
			DrawArrow(xPotencial - (ArrowWidth / 2), yTop + ChevronHeight + 2, ArrowDownImageLink);
			DrawArrow(xCurrent - (ArrowWidth / 2), yTop + ChevronHeight + 2, ArrowDownImageLink);
			DrawArrow(xHouseReferenceValue - (ArrowWidth / 2), yTop - ArrowHeight - 2, ArrowUpImageLink);
			WriteReferenceHouseLabel();

			WriteArrowLabels();
		}

		private float GetPosition(float RatingValue)
		{
			float x = xZero + (ScaleRatio * RatingValue);
			if (x > xRightMax)
				x = xRightMax;

			return x;
		}

		/// <summary>
		/// A zero reference rating is replaced by 0.1 in the property itself, so the reference
		/// label later prints 0.1 and the ratio becomes scale × 10.
		/// </summary>
		private float CalculateChevronUnit(float scale)
		{
			if (HouseReferenceRating == 0)
				HouseReferenceRating = 0.1F;
			return (scale / HouseReferenceRating);
		}

		/// <summary>
		/// When the arrows are closer than MaxDistance, each label moves half the shortfall away
		/// from the other: arrows 10 points apart give a shortfall of 18, so the lower rating's
		/// label moves 9 left and the higher one's 9 right. Both tables share one top y, chosen so
		/// their bottoms sit 2 points above the arrow tops.
		/// </summary>
		private void WriteArrowLabels()
		{
			PdfPTable potencialtabParam = TextTable(ResourcesLibrary.ERSReports.SRURLabels.Potential, PotencialRating);
			PdfPTable currentTabParam = TextTable(ResourcesLibrary.ERSReports.SRURLabels.Current, CurrentRating);

			float yAsignment = yTop + ChevronHeight + potencialtabParam.TotalHeight + ArrowHeight + 4;
			float xLabelMove = 0;
			float yLabelMove = 0;
			float moduleDistance = 0;

			float realDistance = Math.Abs(xPotencial - xCurrent);

			if (realDistance < MaxDistance)
			{
				moduleDistance = (MaxDistance - realDistance) / 2;

				if (PotencialRating <= CurrentRating)
				{
					xLabelMove = -moduleDistance;
					yLabelMove = moduleDistance;
				}
				else
				{
					xLabelMove = moduleDistance;
					yLabelMove = -moduleDistance;
				}
			}

			potencialtabParam.WriteSelectedRows(0, -1, xPotencial - potencialtabParam.TotalWidth / 2 + xLabelMove, yAsignment, cb);
			currentTabParam.WriteSelectedRows(0, -1, xCurrent - currentTabParam.TotalWidth / 2 + yLabelMove, yAsignment, cb);
		}

		private void DrawArrow(float xLeft, float yTop, string ArrowImageLink)
		{
			Image arrowCopy = Utility.SetImage(ArrowImageLink, "");
			arrowCopy.ScaleAbsolute(ArrowWidth, ArrowHeight);
			arrowCopy.SetAbsolutePosition(xLeft, yTop);
			cb.AddImage(arrowCopy);
		}

		private void DrawChevronImage()
		{
			Image img2 = Utility.SetImage(ChevronImageLink, "");
			img2.ScaleAbsolute(ChevronWidth, ChevronHeight);
			img2.SetAbsolutePosition(xLeft, yTop);
			cb.AddImage(img2);
		}

		/// <summary>
		/// The parameter is the zero point minus half an arrow width, so the left-aligned arrow
		/// cell centres the arrow on zero. The 0.65-inch table stacks the arrow, a bold "0" and
		/// PointZeroLabel, with its top at the chevron's bottom.
		/// </summary>
		private void WriteLeftZeroArrow(float xZero)
		{
			// create image
			Image arrowCopy = Utility.SetImage(ArrowUpImageLink, "");
			arrowCopy.ScaleAbsolute(ArrowWidth, ArrowHeight);

			// create table cells
			Chunk chunk_value = new Chunk("0", itFont.GetBlackBold(RatingFontSize));
			Phrase regular_phrase = new Phrase(0, chunk_value);

			PdfPTable table = new PdfPTable(1);
			float[] xValues = { Utilities.InchesToPoints(0.65F) };
			table.SetWidths(xValues);
			table.SetTotalWidth(xValues);
			table.HorizontalAlignment = 0;
			table.LockedWidth = true;

			PdfPCell imageCell1 = new PdfPCell(arrowCopy)
			{
				Padding = 0,
				PaddingLeft = 0,
				PaddingTop = 2,
				BorderWidth = 0,
				BorderWidthLeft = 0,
				BorderWidthRight = 0,
				HorizontalAlignment = Rectangle.ALIGN_LEFT,
				VerticalAlignment = Rectangle.ALIGN_BOTTOM
			};
			table.AddCell(imageCell1);

			PdfPCell textCell1 = new PdfPCell(regular_phrase)
			{
				Padding = 0,
				PaddingLeft = 1,
				PaddingTop = 0,
				BorderWidth = 0,
				BorderWidthLeft = 0,
				BorderWidthRight = 0,
				HorizontalAlignment = Rectangle.ALIGN_LEFT,
				VerticalAlignment = Rectangle.ALIGN_BOTTOM
			};
			table.AddCell(textCell1);

			Phrase belowPhrase = new Phrase(PointZeroLabel, itFont.GetBlack(LabelFontSize));
			PdfPCell textCell2 = new PdfPCell(belowPhrase)
			{
				Padding = 0,
				PaddingTop = 0,
				PaddingLeft = 0,
				BorderWidth = 0,
				BorderWidthLeft = 0,
				BorderWidthRight = 0,
				VerticalAlignment = Rectangle.ALIGN_BOTTOM,
				HorizontalAlignment = Rectangle.ALIGN_LEFT
			};

			table.AddCell(textCell2);
			table.WriteSelectedRows(0, -1, xZero, yTop, cb);
		}

		/// <summary>
		/// Right-aligns the units text in a column ending at the chevron's right edge, starting 1.2
		/// inches beyond the text width to its left, between 0.25 and 0.67 inch below the chevron's
		/// bottom.
		/// </summary>
		private void WriteRatingUnits(float xRef)
		{
			ColumnText ctUnits = new ColumnText(cb);
			Chunk ChkUnits = new Chunk(RatingUnitsText, itFont.GetBlack(LabelFontSize));
			ctUnits.SetSimpleColumn(
				new Phrase(ChkUnits),
				xRef - ChkUnits.GetWidthPoint() - Utilities.InchesToPoints(1.2F),
				yTop - Utilities.InchesToPoints(0.67F),
				xRef,
				yTop - Utilities.InchesToPoints(0.25F),
				LabelFontSize,
				Element.ALIGN_RIGHT);
			ctUnits.Go();
		}

		private PdfPTable TextTable(string firstRowText, float valueGHG)
		{
			Chunk regular_chunkFirst = new Chunk(firstRowText, itFont.GetBlack(LabelFontSize));
			PdfPTable table = new PdfPTable(1);
			float[] xValues = { regular_chunkFirst.GetWidthPoint() + 2 };

			table.SetWidths(xValues);
			table.SetTotalWidth(xValues);
			table.HorizontalAlignment = 0;
			table.LockedWidth = true;

			PdfPCell text1 = new PdfPCell(new Phrase(regular_chunkFirst))
			{
				HorizontalAlignment = PdfPCell.ALIGN_CENTER,
				Padding = 0,
				BorderWidth = 0
			};
			table.AddCell(text1);

			// At most one decimal and no trailing zero: 12.34 prints as 12.3 and 5.0 as 5, with
			// the current culture's decimal separator.
			string stringGHG = String.Format("{0:0.#}", valueGHG);

			Chunk chunkGHGValue = new Chunk(stringGHG, itFont.GetBlackBold(RatingFontSize));

			PdfPCell text2 = new PdfPCell(new Phrase(chunkGHGValue))  //Value of GHG
			{
				HorizontalAlignment = PdfPCell.ALIGN_CENTER,
				Padding = 0,
				BorderWidth = 0
			};
			table.AddCell(text2);

			return table;
		}

		/// <summary>
		/// Both text keys end with the building-type suffix and are read for the current UI
		/// culture; the second string starts on a new line in the same cell. The table is the wider
		/// line plus 2 points wide, centred on the reference arrow, with the bold value above the
		/// text.
		/// </summary>
		private void WriteReferenceHouseLabel()
		{
			ResourceManager rm = new ResourceManager("ResourcesLibrary.ERSReports.ERSLabels", typeof(ERSLabels).Assembly);

			string House_reference_value_text_001 = rm.GetString("Chevron_FR35_A_typical_new_house_Text001" + buildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
			Chunk regular_chunk = new Chunk(House_reference_value_text_001, itFont.GetBlack(LabelFontSize));

			string House_reference_value_text_002 = rm.GetString("Chevron_FR35_A_typical_new_house_Text002" + buildingTypeSuffix, Thread.CurrentThread.CurrentUICulture);
			Chunk regular_chunk2 = new Chunk(string.Format("\n{0}", House_reference_value_text_002), itFont.GetBlack(LabelFontSize));

			float maxChunkWidth = (regular_chunk.GetWidthPoint() > regular_chunk2.GetWidthPoint()) ? regular_chunk.GetWidthPoint() : regular_chunk2.GetWidthPoint();

			Phrase regular_phrase = new Phrase();
			regular_phrase.Add(regular_chunk);
			regular_phrase.Add(regular_chunk2);

			PdfPTable table = new PdfPTable(1);
			float[] xValue = { maxChunkWidth + 2 };

			table.SetWidths(xValue);
			table.SetTotalWidth(xValue);
			table.HorizontalAlignment = 0;
			table.LockedWidth = true;

			string StringhouseReferenceValue = String.Format("{0:0.#}", HouseReferenceRating);
			Chunk chunkGHG = new Chunk(StringhouseReferenceValue, itFont.GetBlackBold(RatingFontSize));

			//This is the value of GHG
			PdfPCell imageCell1 = new PdfPCell(new Phrase(chunkGHG))
			{
				HorizontalAlignment = PdfPCell.ALIGN_CENTER,
				Padding = 0,                                    // Set Padding to 0
				BorderWidth = 0
			};
			table.AddCell(imageCell1);

			PdfPCell textCell1 = new PdfPCell(regular_phrase)
			{
				HorizontalAlignment = PdfPCell.ALIGN_CENTER,
				Padding = 0,                                    // Set Padding to 0
				BorderWidth = 0
			};
			table.AddCell(textCell1);

			table.WriteSelectedRows(0, -1, xHouseReferenceValue - (maxChunkWidth / 2), yTop - ArrowHeight - 2, cb);
		}

	}
}
