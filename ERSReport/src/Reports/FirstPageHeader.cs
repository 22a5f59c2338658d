/*
 * Draws the first-page header of a house report directly onto a PdfContentByte at absolute
 * coordinates instead of through document flow. A caller sets ContentByte, reportHOIS,
 * TextTopLeft, TextGreenLeft, xLeft, yTop and contentWidth, then calls WriteFirstPageHeader. That
 * method works out the right-block width and places the regions in turn: a green title banner with
 * a logo, a rating and house-data block over a background image, a link block, a left panel of
 * text beside the house picture, and a closing green rule. Each position is an offset subtracted
 * from yTop, because PDF y values grow upward.
 */
using System;
using iTextSharp.text;
using ResourcesLibrary.ERSReports;
using iTextSharp.text.pdf;

namespace ERSReport.Reports
{
	public class FirstPageHeader
	{
		/// <summary>
		/// WriteFirstPageHeader replaces this with an instance bound to ContentByte; the
		/// constructor builds it without one.
		/// </summary>
		private iTextUtility pdfUtility;
		private FontsFactory itFont = new FontsFactory();
		///house image height
		private float houseImageHeight = iTextSharp.text.Utilities.InchesToPoints(1.65f);
		private float houseImageWidth = iTextSharp.text.Utilities.InchesToPoints(2.4f);
		private float topMargin = iTextSharp.text.Utilities.InchesToPoints(0.65f);
		private float greenBarHeight = iTextSharp.text.Utilities.InchesToPoints(0.74f);
		private float ratingBlockHeight = iTextSharp.text.Utilities.InchesToPoints(1.78f);
		private float linkBlockHeight = iTextSharp.text.Utilities.InchesToPoints(0.28f);
		/// <summary>
		/// Offset from xLeft to the right-hand block. It adds the 4.414 inch title column and the
		/// 0.065 inch gap column of GreenBanner, which gives 4.479 in, about 322.5 pt. The right
		/// block therefore lines up with the banner's third column.
		/// </summary>
		private float xLeftToRightBlock = iTextSharp.text.Utilities.InchesToPoints(4.414f) + iTextSharp.text.Utilities.InchesToPoints(.065f);
		/// <summary>
		/// Set at the start of WriteFirstPageHeader to contentWidth minus xLeftToRightBlock; for
		/// example, a contentWidth of 540 pt gives about 217.5 pt.
		/// </summary>
		private float rightBlockWidth;

		public iTextSharp.text.pdf.PdfContentByte ContentByte { get; set; }
		public BusinessObjects.ERS.ERSHouseBO reportHOIS { get; set; }
		public Phrase TextTopLeft { get; set; }
		public string TextGreenLeft { get; set; }
		public float xLeft { get; set; }
		public float yTop { get; set; }
		public float contentWidth { get; set; }

		public FirstPageHeader()
		{
			pdfUtility = new iTextUtility();
			TextTopLeft = new Phrase();
		}
		/// <summary>
		/// This function writes stuff on the first page page
		/// </summary>
		public void WriteFirstPageHeader()
		{
			// This must run first, because GreenTopRight and GreenBanner size their tables and
			// images from rightBlockWidth.
			rightBlockWidth = contentWidth - xLeftToRightBlock;
			pdfUtility = new iTextUtility(ContentByte);
			// The rating block starts one margin plus one bar height below yTop: 0.65 + 0.74 =
			// 1.39 in, about 100 pt down.
			GreenTopRight(xLeft, yTop - topMargin - greenBarHeight);
			GreenBanner(xLeft, yTop - topMargin);
			// The link block goes in the right column directly under the rating block, 0.65 + 0.74
			// + 1.78 = 3.17 in below yTop.
			pdfUtility.HOISMyEnerguideNRCANGCCA(xLeft + xLeftToRightBlock, yTop - topMargin - greenBarHeight - ratingBlockHeight, rightBlockWidth, linkBlockHeight, 14);
			// The left panel starts 0.242 in below the bottom of the banner.
			TopLeft(xLeft, yTop - topMargin - greenBarHeight - iTextSharp.text.Utilities.InchesToPoints(0.242f));

			// Total header depth is 0.65 + 0.74 + 1.78 + 0.28 = 3.45 in, about 248.4 pt, so the
			// rule is stroked along the bottom of the link block across the full contentWidth.
			float fBottomLineY = topMargin + greenBarHeight + ratingBlockHeight + linkBlockHeight;
			ContentByte.SetLineWidth(1f);
			ContentByte.SetColorStroke(itFont.GetGreen());
			ContentByte.MoveTo(xLeft, yTop - fBottomLineY);
			ContentByte.LineTo(xLeft + contentWidth, yTop - fBottomLineY);
			ContentByte.Stroke();
		}

		/// <summary>
		/// Draws a green bar through DrawSquare with sizes of 0.09 and 1.64 in, then places a
		/// two-column table 0.24 in to its right holding TextTopLeft and the house picture.
		/// </summary>
		private void TopLeft(float xLeft, float yTopHOIS)
		{
			pdfUtility.DrawSquare(xLeft, yTopHOIS, iTextSharp.text.Utilities.InchesToPoints(.09f), iTextSharp.text.Utilities.InchesToPoints(1.64f), itFont.GetGreen());

			PdfPTable tbHouseLeft = new PdfPTable(2);
			// The columns are 1.77 in for the text and 2.4 in for the picture. Passing them as
			// both relative and total widths, with LockedWidth set, fixes the table at 4.17 in
			// whatever it contains.
			var tbHouseLeftWidth = new[] { iTextSharp.text.Utilities.InchesToPoints(1.77f), houseImageWidth };
			tbHouseLeft.SetWidths(tbHouseLeftWidth);
			tbHouseLeft.SetTotalWidth(tbHouseLeftWidth);
			tbHouseLeft.LockedWidth = true;

			// The 20 pt right padding keeps the text away from the picture, and the fixed height
			// keeps the row at the picture height however long TextTopLeft is.
			PdfPCell houseCell = new PdfPCell(TextTopLeft) {
				BorderWidth = 0.0f,
				Padding = 0.0f,
				PaddingTop = 0.0f,
				PaddingRight = 20.0f,
				FixedHeight = houseImageHeight,
				HorizontalAlignment = Element.ALIGN_LEFT,
				VerticalAlignment = Element.ALIGN_TOP
			};
			tbHouseLeft.AddCell(houseCell);

			// Fitted to the cell: the PDF library drops a picture taller than the fixed height.
			houseCell = new PdfPCell(Utility.HousePicture(reportHOIS.HouseOutput.HouseInfo.HousePicture, houseImageHeight, houseImageWidth), true) {
				BorderWidth = 0.0f,
				FixedHeight = houseImageHeight,
				HorizontalAlignment = Element.ALIGN_CENTER,
				VerticalAlignment = Element.ALIGN_MIDDLE
			};
			tbHouseLeft.AddCell(houseCell);

			// WriteSelectedRows(0, -1, ...) writes every row, with the table's top-left corner at
			// the given point.
			tbHouseLeft.WriteSelectedRows(0, -1, xLeft + iTextSharp.text.Utilities.InchesToPoints(0.24f), yTopHOIS, ContentByte);
		}
		/// <summary>
		/// This function draws the green banner on the top
		/// </summary>
		/// <param name="xLeft">The left side of the banner</param>
		/// <param name="yTop">The top side of the banner</param>
		private void GreenBanner(float xLeft, float yTop)
		{
			// The three column widths add up to contentWidth: the title column, the gap, and
			// rightBlockWidth.
			PdfPTable tbGreenTopMid = new PdfPTable(3);
			PdfPCell cell;
			var tbBannerWidth = new[] {iTextSharp.text.Utilities.InchesToPoints(4.414f),
					iTextSharp.text.Utilities.InchesToPoints(.065f), rightBlockWidth};
			tbGreenTopMid.SetWidths(tbBannerWidth);
			tbGreenTopMid.SetTotalWidth(tbBannerWidth);
			tbGreenTopMid.LockedWidth = true;

			cell = new PdfPCell(new Phrase(0, TextGreenLeft, itFont.GetBlackBold(21f))) {
				BackgroundColor = itFont.GetGreen(),
				HorizontalAlignment = Element.ALIGN_CENTER,
				VerticalAlignment = Element.ALIGN_MIDDLE,
				BorderWidth = 0f,
				PaddingTop = 0f
			};
			tbGreenTopMid.AddCell(cell);

			cell = new PdfPCell() {
				HorizontalAlignment = Element.ALIGN_CENTER,
				VerticalAlignment = Element.ALIGN_MIDDLE,
				BorderWidth = 0f,
				PaddingTop = 0f
			};
			tbGreenTopMid.AddCell(cell);

			Image imgHeatingSystem = Utility.SetImage(HOISLabels.Image_logo, "");
			// ScaleAbsolute ignores aspect ratio, so the logo fills exactly rightBlockWidth by
			// greenBarHeight whatever its source proportions.
			imgHeatingSystem.ScaleAbsolute(rightBlockWidth, greenBarHeight);

			cell = new PdfPCell(imgHeatingSystem) {
				HorizontalAlignment = Element.ALIGN_CENTER,
				VerticalAlignment = Element.ALIGN_MIDDLE,
				BorderWidth = 0f,
				PaddingTop = 0f
			};
			tbGreenTopMid.AddCell(cell);

			tbGreenTopMid.WriteSelectedRows(0, -1, xLeft, yTop, ContentByte);
		}

		/// <summary>
		/// Draws the rating and data block under the banner: a background image filling the right
		/// block, then a one-column table of fixed-height rows laid over it.
		/// </summary>
		private void GreenTopRight(float xLeft, float yTop)
		{
			float padding = 5f;
			float tbXLeft = xLeft + xLeftToRightBlock + padding;
			float tbYTop = yTop;
			float greenDataCellWidth = rightBlockWidth;

			Image imgGreenBackground = Utility.SetImage(HOISLabels.Image_Green, "");
			imgGreenBackground.ScaleAbsolute(rightBlockWidth, ratingBlockHeight);
			// SetAbsolutePosition takes the image's lower-left corner, which is why the block
			// height is subtracted from yTop.
			imgGreenBackground.SetAbsolutePosition(xLeft + xLeftToRightBlock, yTop - ratingBlockHeight);
			ContentByte.AddImage(imgGreenBackground);

			PdfPTable tbGreenDataFrame = new PdfPTable(1);
			// The table is narrower by the same 5 pt that tbXLeft is shifted right, so its right
			// edge meets the background's right edge.
			var tbGreenDataFrameWidth = new[] { greenDataCellWidth - padding };
			tbGreenDataFrame.SetWidths(tbGreenDataFrameWidth);
			tbGreenDataFrame.SetTotalWidth(tbGreenDataFrameWidth);
			tbGreenDataFrame.LockedWidth = true;
			ContentByte.SetFontAndSize(itFont.customfont, 9.0f);

			PdfPCell cell = new PdfPCell();
			cell.Padding = 0;
			cell.BorderWidth = 0;
			cell.HorizontalAlignment = Element.ALIGN_LEFT;

			tbGreenDataFrame.AddCell(WriteRating());
			tbGreenDataFrame.AddCell(CreateCell(new Phrase(string.Format("{0} {1:0.0} m{2} ({3:0.0} {4}{5})",
				HOISLabels.Page1_Header_Heated_Floor_Area,
				reportHOIS.HouseOutput.HouseSpecification.HeatedFloorAreaM2,
				Convert.ToChar(178),
				reportHOIS.HouseOutput.HouseSpecification.HeatedFloorAreaFt2,
				HOISLabels.ft,
				Convert.ToChar(178)),
				itFont.GetBlack(9.0f))));

			tbGreenDataFrame.AddCell(CreateCell(new Phrase(string.Format("{0} {1:0.00} {2} ",
				HOISLabels.Rated_Energy_Intensity,
				reportHOIS.HouseOutput.RatedEnergyIntensity,
				ERSLabels.GJ_m2_year), itFont.GetBlack(9.0f))));


			// Free-text names are cut down to 2.7 in by TrancateValue, and the chunk it returns
			// carries its own 9 pt font.
			tbGreenDataFrame.AddCell(CreateCell(new Phrase(TrancateValue(string.Format("{0} {1} ", HOISLabels.Home_evaluated_by, reportHOIS.HouseOutput.HouseInfo.EvaluatedBy)))));

			tbGreenDataFrame.AddCell(CreateCell(new Phrase(TrancateValue(string.Format("{0} {1} ", HOISLabels.Quality_assured_by, reportHOIS.HouseOutput.HouseInfo.Company)))));

			tbGreenDataFrame.AddCell(CreateCell(new Phrase(string.Format("{0} {1}", HOISLabels.File_Number, reportHOIS.HouseOutput.HouseInfo.FileNumber), itFont.GetBlack(9.0f))));

			string displayDate = string.Empty;
			var rawDate = reportHOIS.HouseOutput.HouseInfo.EntryDate;
			// The culture name must match exactly. Only en-CA gets the month-first "MMMM d, yyyy"
			// format; every other culture gets "d MMMM, yyyy". Month names follow the current
			// culture.
			if (System.Threading.Thread.CurrentThread.CurrentCulture.Name == "en-CA") {
				displayDate = string.Format("{0:MMMM d, yyyy}", reportHOIS.HouseOutput.HouseInfo.EntryDate);
			} else {
				displayDate = string.Format("{0:d MMMM, yyyy}", reportHOIS.HouseOutput.HouseInfo.EntryDate);
			}
			tbGreenDataFrame.AddCell(CreateCell(new Phrase(string.Format("{0} {1}", HOISLabels.Data_Collected, displayDate), itFont.GetBlack(9.0f))));

			tbGreenDataFrame.AddCell(CreateCell(new Phrase(string.Format("{0} {1}", HOISLabels.Year_Built, reportHOIS.HouseOutput.HouseInfo.YearBuilt), itFont.GetBlack(9.0f))));

			tbGreenDataFrame.WriteSelectedRows(0, -1, tbXLeft, tbYTop, ContentByte);
			Phrase ph = new Phrase();
			ph.Add(SuperScript.superscript1Up);
			ph.Add(new Phrase(10f, HOISLabels.see_glossary, itFont.GetBlack(6.0f)));
			ph.Font = itFont.GetBlack(6.0f);
		}


		/// <summary>
		/// Removes trailing characters one at a time and re-measures at 9 pt until the width is at
		/// most 2.7 in (194.4 pt). No ellipsis is added. A string that already fits, including an
		/// empty one, is returned unchanged.
		/// </summary>
		private Chunk TrancateValue(string displayValue)
		{
			float maxWidth = iTextSharp.text.Utilities.InchesToPoints(2.7f);
			Chunk myChunk = new Chunk(displayValue, itFont.GetBlack(9.0f));
			while (myChunk.GetWidthPoint() > maxWidth)
			{
				displayValue = displayValue.Substring(0, displayValue.Length - 1);
				myChunk = new Chunk(displayValue, itFont.GetBlack(9.0f));
			}

			return myChunk;
		}

		/// <summary>
		/// Every data row is 13.5 pt high with 4.5 pt of top padding and no border, so row
		/// positions do not depend on the text.
		/// </summary>
		private PdfPCell CreateCell(Phrase displayValue)
		{
			return new PdfPCell(displayValue) {
				Padding = 0f,
				PaddingTop = 4.5f,
				BorderWidth = 0f,
				FixedHeight = 13.5f
			};
		}


		/// <summary>
		/// Builds the rating line as a nested two-column table inside a single cell. The rating
		/// goes on the left in 24 pt bold, rounded to a whole number by {1:0}; two 9 pt lines go on
		/// the right.
		/// </summary>
		private PdfPCell WriteRating()
		{
			PdfPCell returnCell = new PdfPCell();
			PdfPTable ratingBlock = new PdfPTable(2);

			Chunk leftFirstLine = new Chunk(string.Format("{0} {1:0}", HOISLabels.Page1_Rating, reportHOIS.HouseOutput.RatingCurrent), itFont.GetBlackBold(24f));

			Chunk rightFirstLine = new Chunk(string.Format("{0}", HOISLabels.Page1_Rating_Text_beside01), itFont.GetBlack(9f));
			// The leading newline puts this text on a second line inside the same phrase as the
			// first.
			Chunk rightSecondLine = new Chunk(string.Format("\n{0}", HOISLabels.Page1_Rating_Text_beside02), itFont.GetBlack(9f));

			// Each column is its measured text width plus 1 pt, and the right column uses the
			// wider of its two lines. For example, a left text of 60 pt and right lines of 80 and
			// 95 pt give widths of 61 and 96.
			float[] tableWidth = {
				leftFirstLine.GetWidthPoint() + 1f,
				rightFirstLine.GetWidthPoint() > rightSecondLine.GetWidthPoint() ? rightFirstLine.GetWidthPoint() + 1f : rightSecondLine.GetWidthPoint() + 1f
			};

			ratingBlock.SetWidths(tableWidth);
			ratingBlock.SetTotalWidth(tableWidth);
			ratingBlock.LockedWidth = true;
			ratingBlock.HorizontalAlignment = Element.ALIGN_LEFT;

			PdfPCell rateCell = new PdfPCell(new Phrase(8.0f, leftFirstLine)) {
				BorderWidth = 0f,
				Padding = 0f,
				VerticalAlignment = Element.ALIGN_MIDDLE
			};
			ratingBlock.AddCell(rateCell);

			Phrase phRating = new Phrase(15f, rightFirstLine);
			phRating.Add(rightSecondLine);

			rateCell = new PdfPCell(phRating) {
				Border = Rectangle.NO_BORDER,
				Padding = 0f,
				PaddingLeft = 0f,
				PaddingTop = 0f,
				HorizontalAlignment = Element.ALIGN_LEFT,
				VerticalAlignment = Element.ALIGN_MIDDLE
			};

			ratingBlock.AddCell(rateCell);

			returnCell.AddElement(ratingBlock);
			returnCell.BorderWidth = 0;

			return returnCell;
		}
	}
}
