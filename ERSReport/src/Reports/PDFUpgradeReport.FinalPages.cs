/*
 * Lays out the closing pages of the upgrade report with iTextSharp. It has three sections: upgrade
 * considerations, energy-saving tips and federal resources. Each is built as a PdfPTable with
 * absolute widths and written at fixed coordinates with WriteSelectedRows, not added to the
 * document flow. Each section method takes a top y coordinate and moves down from it by its own
 * fixed margin, so the caller decides where each section starts and must leave room for its full
 * height. The text comes from URLabels resource strings styled through itFont, with links from
 * pdfUtility.CreateLink and QR images from DrawQR. FederalGovernementAction embeds the keep-heat
 * box, which CreateKeepingHeatTable builds by wrapping CreateInsideTable in InformationTable.
 */
using BusinessObjects.ERS;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using ResourcesLibrary.ERSReports;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using Image = iTextSharp.text.Image;

namespace ERSReport.Reports
{
    public partial class PDFUpgradeReport
    {
        #region Properties and Fields
        public string ReportName { get; set; }
        /// <summary>
        /// Fully qualified as System.Drawing.Image because the alias at the top makes an
        /// unqualified Image mean the iTextSharp image type used for the QR codes.
        /// </summary>
        public System.Drawing.Image HousePictureOnFirstPage { get; set; }
        public string FileName { get; set; }
        public List<ERSFieldError> RURFieldErrorList { get; set; }
        public string SelectedCulture { get; set; }

        public ERSHouseBO reportUR { get; set; }

        #endregion


        #region Methods

        /// <summary>
        /// Builds the upgrade-considerations section as a one-column table, so blocks stack in the
        /// order they are added. The stack is an accent-coloured title, then bold headings each
        /// followed by body text, with 5 pt spacer rows between topics. The table's top edge goes
        /// 0.20 in (14.4 pt at 72 pt per inch) below yTopRUR.
        /// </summary>
        private void UpgradeConsideration(float yTopRUR)
        {
            // RGB 153,204,0 accent colour, declared again with the same value in each section
            // method so every heading and the call-to-action box match; change every copy
            // together.
            iTextSharp.text.BaseColor YELLOW = new iTextSharp.text.BaseColor(153, 204, 0);
            // PDF y values grow upward, so subtracting moves the section down the page: 0.20 in
            // times 72 gives 14.4 pt below yTopRUR.
            float yTopUC = yTopRUR - Utilities.InchesToPoints(0.20f);
            // Upgrade consideration
            PdfPTable upgradeConsiderationTable = new PdfPTable(1);
            // The same array feeds SetWidths and SetTotalWidth, so relative and absolute widths
            // agree. The absolute total width lets WriteSelectedRows lay the table out without a
            // document column.
            float[] upgradeConsiderationWidths = new float[] { ContentWidth };
            upgradeConsiderationTable.SetWidths(upgradeConsiderationWidths);
            upgradeConsiderationTable.SetTotalWidth(upgradeConsiderationWidths);

            Phrase ucPhrase = null;
            float spaceBefore = 5f;
            // Body text is 9.5 pt and headings are 10 pt bold; the 11 pt value is used below as
            // paragraph leading, not as a font size.
            float fontSizeUC = 9.5f;
            float fontSizeUCToParagraph = 10.0f;
            float fontSizeUCBullet = 11.0f;
            
            // ToUpper uses the current thread culture, so the capitalised heading follows whatever
            // culture the localized label is rendered under.
            Phrase title = new Phrase(new Chunk(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr007_t001_upgradeconsiderations.ToUpper()),
                                                                                itFont.GetFontColorBold(12f, YELLOW)));
            upgradeConsiderationTable.AddCell(UpgradeCell(title));
            // Spacer rows of spaceBefore points separate each heading-and-text pair from the next;
            // removing them makes topics touch.
            upgradeConsiderationTable.AddCell(SpacerCell(spaceBefore));
            ucPhrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t001_buildingcodes), itFont.GetBlackBold(fontSizeUCToParagraph));
            upgradeConsiderationTable.AddCell(UpgradeCell(ucPhrase));
            ucPhrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t002_before), itFont.GetBlack(fontSizeUC));
            upgradeConsiderationTable.AddCell(UpgradeCell(ucPhrase));
            upgradeConsiderationTable.AddCell(SpacerCell(spaceBefore));
            ucPhrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t004_health), itFont.GetBlackBold(fontSizeUCToParagraph));
            upgradeConsiderationTable.AddCell(UpgradeCell(ucPhrase));
            ucPhrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t004_identifiedhazard), itFont.GetBlack(fontSizeUC));
            upgradeConsiderationTable.AddCell(UpgradeCell(ucPhrase));
            upgradeConsiderationTable.AddCell(SpacerCell(spaceBefore));
            ucPhrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t007_hiringcontractor), itFont.GetBlackBold(fontSizeUCToParagraph));
            upgradeConsiderationTable.AddCell(UpgradeCell(ucPhrase));
            ucPhrase = new Phrase(string.Format("{0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t009_hiringcontractor), itFont.GetBlack(fontSizeUC));
            // Several phrases and two links run as one flowing paragraph. Each fragment starts or
            // ends with a space so words don't join where the fragments meet.
            Paragraph paragraphUC = new Paragraph();
            paragraphUC.Add(ucPhrase);
            ucPhrase = new Phrase(string.Format("{0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t010_getinwriting), itFont.GetBlackItalic(fontSizeUC));
            paragraphUC.Add(ucPhrase);
            ucPhrase = new Phrase(string.Format("{0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t012_visit), itFont.GetBlack(fontSizeUC));
            paragraphUC.Add(ucPhrase);
            // Passes fontSizeUC, the same size as the surrounding body text, so the link is sized
            // like the sentence it sits in.
            paragraphUC.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr008_t013_url, fontSizeUC));
            ucPhrase = new Phrase(string.Format(" {0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t014_call), itFont.GetBlack(fontSizeUC));
            paragraphUC.Add(ucPhrase);
            paragraphUC.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr008_t015_chbaurl, fontSizeUC));
            // Closes the sentence after the last link; it is added as its own element because the
            // link text itself carries no period.
            paragraphUC.Add(new Paragraph("."));
            upgradeConsiderationTable.AddCell(UpgradeCell(paragraphUC));
            upgradeConsiderationTable.AddCell(SpacerCell(spaceBefore));
            ucPhrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t016_endorse), itFont.GetBlack(fontSizeUC));
            upgradeConsiderationTable.AddCell(UpgradeCell(ucPhrase));
            upgradeConsiderationTable.AddCell(SpacerCell(spaceBefore));
            ucPhrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t017_asbestos), itFont.GetBlackBold(fontSizeUCToParagraph));
            upgradeConsiderationTable.AddCell(UpgradeCell(ucPhrase));
            ucPhrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t018_vermiculiteasbestos), itFont.GetBlack(fontSizeUC));
            upgradeConsiderationTable.AddCell(UpgradeCell(ucPhrase));
            upgradeConsiderationTable.AddCell(SpacerCell(spaceBefore));


            ucPhrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t019_ifvermiculite1), itFont.GetBlack(fontSizeUC));
            // A 6 pt chunk raised 3 pt above the baseline by SetTextRise acts as a superscript
            // trademark mark after the first vermiculite fragment.
            Chunk TMChunk = new Chunk(URLabels.TM, itFont.GetBlack(6f));
            TMChunk.SetTextRise(3F);
            ucPhrase.Add(new Phrase(TMChunk));
            Phrase TMPhrase = new Phrase();
            // InsertItalic receives both vermiculite fragments, the TMPhrase instance and the body
            // size, and its result is appended after the raised mark inside the same phrase.
            ucPhrase.Add(new Phrase(pdfUtility.InsertItalic(string.Format(" {0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr008_t019_ifvermiculite2),
                                                        ResourcesLibrary.ERSReports.URLabels.s07_fr008_t020_yourhealth, TMPhrase, fontSizeUC)));

            // Paragraph(float) sets leading, so this block gets 11 pt line spacing instead of the
            // parameterless constructor's default used for the earlier paragraph.
            paragraphUC = new Paragraph(fontSizeUCBullet);
            paragraphUC.Add(ucPhrase);
            paragraphUC.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr008_t022_vermurl, fontSizeUC));
            paragraphUC.Add(new Paragraph("."));
            upgradeConsiderationTable.AddCell(UpgradeCell(paragraphUC));

            // Start row 0 and end row -1 write every row, with the table's top-left at (xLeft,
            // yTopUC). WriteSelectedRows does no page breaking, so the space below yTopRUR must
            // fit the full height of the localized text.
            upgradeConsiderationTable.WriteSelectedRows(0, -1, xLeft, yTopUC, cb);


        }

        /// <summary>
        /// Builds the energy-saving-tips section. It writes an intro line, then a two-column block
        /// whose narrow left column holds a large sideways title and whose right column holds a
        /// nested bulleted list of ten tips. The section starts 0.65 in (46.8 pt) below yTopRUR. A
        /// QR image is then drawn at a fixed page position that does not depend on yTopRUR.
        /// </summary>
        private void EnergySavingTips(float yTopRUR)
        {
            // Height in points of the spacer rows placed above each tip.
            float colPadding = 5;
            float yTopET = yTopRUR - Utilities.InchesToPoints(0.65f);
            iTextSharp.text.BaseColor YELLOW = new iTextSharp.text.BaseColor(153, 204, 0);

            PdfPTable SavingTips = new PdfPTable(1);
            float[] SavingTipsWidths = new float[] { ContentWidth };

            SavingTips.SetWidths(SavingTipsWidths);
            SavingTips.SetTotalWidth(SavingTipsWidths);
            PdfPCell cell;

            Phrase phrase;
            Paragraph paragraph;
            float fontsizeSavingTips_12 = 9.5f;
            float fontsizePara_12 = 11f;
            // 0.1 in converts to 7.2 pt of top padding for the intro cell; bottom padding is zero
            // so the title block follows directly.
            float spacebefore = Utilities.InchesToPoints(0.1f);
            float spaceAfter = 0;
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t001_steps), itFont.GetBlack(fontsizeSavingTips_12));
            paragraph = new Paragraph(fontsizePara_12);
            paragraph.Add(phrase);

            cell = new PdfPCell();
            // AddElement puts the cell in composite mode, where the paragraph's own 11 pt leading
            // controls line spacing, not the cell's settings.
            cell.AddElement(paragraph);
            cell.Colspan = 1;

            cell.PaddingTop = Utilities.InchesToPoints(0.18f);
            cell.VerticalAlignment = Element.ALIGN_TOP;
            cell.Border = 0;
            cell.PaddingBottom = spaceAfter;
            cell.PaddingTop = spacebefore;
            SavingTips.AddCell(cell);

            PdfPTable savingstb = new PdfPTable(2);

            // The title column is 1.12 in (80.64 pt) and the list column takes the rest of
            // ContentWidth. For example, if ContentWidth were 540 pt, the list column would be 540
            // − 80.64 = 459.36 pt.
            float[] widths = new float[] { Utilities.InchesToPoints(1.12f), ContentWidth - Utilities.InchesToPoints(1.12f) };

            savingstb.SetWidths(widths);
            savingstb.SetTotalWidth(widths);

            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr017_t001_energytips), itFont.GetFontColorBold(35, YELLOW));
            // The 35 pt title would be far too wide for an 80.64 pt column in normal orientation;
            // it only fits because the cell is rotated.
            cell = new PdfPCell(phrase);

            cell.Border = 0;
            // A rotation of 90 turns the title text to run vertically along the list. iText's
            // PdfPCell accepts only multiples of 90 here and throws on other values.
            cell.Rotation = 90;
            cell.PaddingLeft = 0f;
            cell.PaddingTop = Utilities.InchesToPoints(0.1f);
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            savingstb.AddCell(cell);

            PdfPTable eachsavingTipstb = new PdfPTable(2);

            // A 0.1 in (7.2 pt) bullet column plus ContentWidth − 1.12 in − 0.1 in sums to
            // ContentWidth − 1.12 in, exactly the width of the host column that will contain this
            // table.
            float[] SubWidths = new float[] { Utilities.InchesToPoints(0.1f), ContentWidth - Utilities.InchesToPoints(1.12f) - Utilities.InchesToPoints(0.1f) };

            eachsavingTipstb.SetWidths(SubWidths);
            eachsavingTipstb.SetTotalWidth(SubWidths);
            //1
            eachsavingTipstb.AddCell(SpacerCell(colPadding));
            eachsavingTipstb.AddCell(SpacerCell(colPadding));

            // Cells fill the two columns left to right, so each tip is two rows: a pair of spacer
            // cells, then the bullet and its text. Each tip must add exactly four cells, or every
            // later cell shifts into the wrong column.
            eachsavingTipstb.AddCell(BulletCell());
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t002_thermostat), itFont.GetBlack(fontsizeSavingTips_12));
            eachsavingTipstb.AddCell(UpgradeCell(phrase));
            //----------------------
            //2 
            eachsavingTipstb.AddCell(SpacerCell(colPadding));
            eachsavingTipstb.AddCell(SpacerCell(colPadding));

            eachsavingTipstb.AddCell(BulletCell());
            // Tip two joins two sentences into one paragraph, each ending in a link and a period.
            // The leading space of the second string separates it from the first period.
            phrase = new Phrase(string.Format("{0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t003_enerstar), itFont.GetBlack(fontsizeSavingTips_12));
            paragraph = new Paragraph(fontsizePara_12);
            paragraph.Add(phrase);
            paragraph.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr018_t003_enerstarurl, fontsizeSavingTips_12));
            paragraph.Add(new Paragraph("."));

            phrase = new Phrase(string.Format(" {0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t004_energuide), itFont.GetBlack(fontsizeSavingTips_12));
            paragraph.Add(phrase);
            paragraph.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.EnerGuide_label_link, fontsizeSavingTips_12));
            paragraph.Add(new Paragraph("."));

            eachsavingTipstb.AddCell(UpgradeCell(paragraph));
            //-----------------------
            //3 
            eachsavingTipstb.AddCell(SpacerCell(colPadding));
            eachsavingTipstb.AddCell(SpacerCell(colPadding));

            eachsavingTipstb.AddCell(BulletCell());
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t006_lights), itFont.GetBlack(fontsizeSavingTips_12));
            eachsavingTipstb.AddCell(UpgradeCell(phrase));
            //----------------------
            //4
            eachsavingTipstb.AddCell(SpacerCell(colPadding));
            eachsavingTipstb.AddCell(SpacerCell(colPadding));

            eachsavingTipstb.AddCell(BulletCell());
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t007_insulate), itFont.GetBlack(fontsizeSavingTips_12));
            eachsavingTipstb.AddCell(UpgradeCell(phrase));
            //-----------------------
            //5
            eachsavingTipstb.AddCell(SpacerCell(colPadding));
            eachsavingTipstb.AddCell(SpacerCell(colPadding));

            eachsavingTipstb.AddCell(BulletCell());
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t008_blockheater), itFont.GetBlack(fontsizeSavingTips_12));
            eachsavingTipstb.AddCell(UpgradeCell(phrase));
            //----------------------
            //6
            eachsavingTipstb.AddCell(SpacerCell(colPadding));
            eachsavingTipstb.AddCell(SpacerCell(colPadding));

            eachsavingTipstb.AddCell(BulletCell());
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t009_kitchenexaust), itFont.GetBlack(fontsizeSavingTips_12));
            eachsavingTipstb.AddCell(UpgradeCell(phrase));
            //---------------------
            //7
            eachsavingTipstb.AddCell(SpacerCell(colPadding));
            eachsavingTipstb.AddCell(SpacerCell(colPadding));

            eachsavingTipstb.AddCell(BulletCell());
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t009_bathexhaust), itFont.GetBlack(fontsizeSavingTips_12));
            eachsavingTipstb.AddCell(UpgradeCell(phrase));

            //8
            eachsavingTipstb.AddCell(SpacerCell(colPadding));
            eachsavingTipstb.AddCell(SpacerCell(colPadding));

            eachsavingTipstb.AddCell(BulletCell());
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t010_shower), itFont.GetBlack(fontsizeSavingTips_12));
            eachsavingTipstb.AddCell(UpgradeCell(phrase));

            //9
            eachsavingTipstb.AddCell(SpacerCell(colPadding));
            eachsavingTipstb.AddCell(SpacerCell(colPadding));

            eachsavingTipstb.AddCell(BulletCell());
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t011_faucets), itFont.GetBlack(fontsizeSavingTips_12));
            eachsavingTipstb.AddCell(UpgradeCell(phrase));
            //----------------------
            //10
            eachsavingTipstb.AddCell(SpacerCell(colPadding));
            eachsavingTipstb.AddCell(SpacerCell(colPadding));

            eachsavingTipstb.AddCell(BulletCell());
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t012_standbylosses), itFont.GetBlack(fontsizeSavingTips_12));
            // Tip ten mixes plain and italic fragments with a link in one paragraph so the
            // sentence wraps as a single block under its bullet.
            paragraph = new Paragraph(fontsizePara_12);
            paragraph.Add(phrase);
            phrase = new Phrase(string.Format(" {0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t013_offmeanson), itFont.GetBlackItalic(fontsizeSavingTips_12));
            paragraph.Add(phrase);
            phrase = new Phrase(string.Format(" {0} ", ResourcesLibrary.ERSReports.URLabels.at), itFont.GetBlack(fontsizeSavingTips_12));
            paragraph.Add(phrase);
            paragraph.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr018_t015_standbyurl, fontsizeSavingTips_12));
            phrase = new Phrase(string.Format(" {0}", ResourcesLibrary.ERSReports.URLabels.s07_fr018_t018_moreinfo), itFont.GetBlack(fontsizeSavingTips_12));
            paragraph.Add(phrase);


            eachsavingTipstb.AddCell(UpgradeCell(paragraph));

            // The finished list becomes the second cell of savingstb beside the rotated title.
            // ALIGN_TOP keeps the list level with the title's top edge instead of centred against
            // it.
            cell = new PdfPCell(eachsavingTipstb);
            cell.Border = 0;
            cell.VerticalAlignment = Element.ALIGN_TOP;
            savingstb.AddCell(cell);

            // savingstb is wrapped as the second row of SavingTips, under the intro cell, so the
            // whole section is written by one WriteSelectedRows call.
            cell = new PdfPCell(savingstb);
            cell.Border = 0;
            cell.VerticalAlignment = Element.ALIGN_TOP;
            SavingTips.AddCell(cell);

            // Writes every row with its top-left at (xLeft, yTopET); as in the other sections,
            // nothing breaks onto a new page.
            SavingTips.WriteSelectedRows(0, -1, xLeft, yTopET, cb);

            // The QR image is scaled to 0.8 in (57.6 pt) square. It is placed in absolute page
            // coordinates, 6.33 in (455.76 pt) right of xLeft and 0.65 in (46.8 pt) above the page
            // bottom. It stays put when yTopRUR changes, so the tips text has to stay clear of
            // that corner.
            Image img = DrawQR(ResourcesLibrary.ERSReports.ERSLabels.myenerguide_pelleria_gc_ca);
            img.ScaleAbsolute(Utilities.InchesToPoints(0.8f), Utilities.InchesToPoints(0.8f));
            img.SetAbsolutePosition(xLeft + Utilities.InchesToPoints(6.33f), Utilities.InchesToPoints(0.65f));
            cb.AddImage(img);
        }

        /// <summary>
        /// Builds the federal-resources section: an accent title, then five bold-headed topics.
        /// Each topic has a paragraph mixing plain, italic and link text. After them come the
        /// keep-heat information box, a second accent heading and a padded call-to-action cell on
        /// the accent background. The whole table is written 0.83 in (59.76 pt) below yTopRUR.
        /// </summary>
        private void FederalGovernementAction(float yTopRUR)
        {
            iTextSharp.text.BaseColor YELLOW = new iTextSharp.text.BaseColor(153, 204, 0);

            float yTopFR = yTopRUR - Utilities.InchesToPoints(0.83f);
            PdfPTable fgaTable = new PdfPTable(1);
            float[] fgaTableWidths = new float[] { ContentWidth };
            fgaTable.SetWidths(fgaTableWidths);
            fgaTable.SetTotalWidth(fgaTableWidths);
            PdfPCell cell = new PdfPCell();
            Phrase phrase;

            float spaceBefore = 5f;
            float fontSizeFR = 9.5f;
            float fontSizeFRToParagraph = 10.0f;
            float fontSizeFRBullet = 11.0f;

            phrase = new Phrase(new Chunk(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr010_t001_fedresources.ToUpper()),  
                                          itFont.GetFontColorBold(12f, YELLOW)));
            fgaTable.AddCell(UpgradeCell(phrase));
            fgaTable.AddCell(SpacerCell(spaceBefore));

            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t001_homeeff), itFont.GetBlackBold(fontSizeFRToParagraph));
            fgaTable.AddCell(UpgradeCell(phrase));

            // Each topic body is one paragraph so that publication text, link and phone text wrap
            // together in a single cell beneath the bold heading.
            Paragraph paragraph = new Paragraph();
            phrase = new Paragraph(string.Format("{0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t002_nrcanpubs), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            paragraph.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr011_t003_pubsurl, fontSizeFR));
            phrase = new Paragraph(string.Format(" {0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t003_call), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            fgaTable.AddCell(UpgradeCell(paragraph));

            fgaTable.AddCell(SpacerCell(spaceBefore));
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t004_health), itFont.GetBlackBold(fontSizeFRToParagraph));
            fgaTable.AddCell(UpgradeCell(phrase));
            // A fresh Paragraph is created per topic; reusing the previous instance would append
            // this topic's text to the block already added as a cell.
            paragraph = new Paragraph();
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t005_healthbrocure), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            phrase = new Phrase(string.Format(" {0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t006_planningretrofits), itFont.GetBlackItalic(fontSizeFR));
            paragraph.Add(phrase);
            phrase = new Phrase(string.Format(" {0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t007_informationat), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            paragraph.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr011_t009_healthbrocureurl, fontSizeFR));
            paragraph.Add(new Paragraph("."));
            fgaTable.AddCell(UpgradeCell(paragraph));

            fgaTable.AddCell(SpacerCell(spaceBefore));
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t015_renovations), itFont.GetBlackBold(fontSizeFRToParagraph));
            fgaTable.AddCell(UpgradeCell(phrase));
            paragraph = new Paragraph();
            phrase = new Phrase(string.Format("{0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t016_renopub), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            paragraph.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr011_t017_renourl, fontSizeFR));
            phrase = new Phrase(string.Format(" {0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t018_renocall), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            fgaTable.AddCell(UpgradeCell(paragraph));

            fgaTable.AddCell(SpacerCell(spaceBefore));
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t025_humitycontrol), itFont.GetBlackBold(fontSizeFRToParagraph));
            fgaTable.AddCell(UpgradeCell(phrase));
            paragraph = new Paragraph();
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t026_humityrecommendation), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            phrase = new Phrase(string.Format(" {0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t027_measurehumidity), itFont.GetBlackItalic(fontSizeFR));
            paragraph.Add(phrase);
            phrase = new Phrase(string.Format(" {0} ", ResourcesLibrary.ERSReports.URLabels.at), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            paragraph.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr011_t028_humityityurl, fontSizeFR));
            phrase = new Phrase(string.Format(" {0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t029_givesadvice), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            fgaTable.AddCell(UpgradeCell(paragraph));

            fgaTable.AddCell(SpacerCell(spaceBefore));
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t030_radon), itFont.GetBlackBold(fontSizeFRToParagraph));
            fgaTable.AddCell(UpgradeCell(phrase));
            paragraph = new Paragraph();
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr011_t032_radondescription), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            paragraph.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr011_t035_radonurl, fontSizeFR));
            paragraph.Add(new Paragraph("."));
            fgaTable.AddCell(UpgradeCell(paragraph));

            // A 20 pt gap, wider than the 5 pt spacing between topics, sets the information box
            // apart from the list above it.
            fgaTable.AddCell(SpacerCell(20));

            // The keep-heat table is embedded as a borderless cell, so it fills the single
            // ContentWidth column and stacks in order with the other rows.
            cell = new PdfPCell(CreateKeepingHeatTable());
            cell.Border = 0;
            fgaTable.AddCell(cell);

            fgaTable.AddCell(SpacerCell(Utilities.InchesToPoints(0.2f)));

            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr014_t001_getstarted),
                itFont.GetFontColorBold(12f, YELLOW));
            fgaTable.AddCell(UpgradeCell(phrase));

            fgaTable.AddCell(SpacerCell(spaceBefore));
            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr015_t001_takeaction),
                itFont.GetBlack(fontSizeFR));

            // 11 pt leading for the call-to-action text, matching the bullet paragraphs in the
            // other sections.
            paragraph = new Paragraph(fontSizeFRBullet);
            paragraph.Add(phrase);
            // Two newlines inside the paragraph leave a blank line between the take-action text
            // and the incentives sentence, keeping both in the same coloured cell.
            paragraph.Add("\n\n");
            phrase = new Phrase(string.Format("{0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr015_t002_incentives), itFont.GetBlack(fontSizeFR));
            paragraph.Add(phrase);
            paragraph.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr015_t003_incentiveurl, fontSizeFR));
            paragraph.Add(new Paragraph("."));
            // This cell is built directly rather than through UpgradeCell, so it keeps PdfPCell's
            // default border, drawn in green. It gets 10 pt padding on every side and the accent
            // background.
            cell = new PdfPCell(paragraph);
            cell.PaddingLeft = 10;
            cell.PaddingRight = 10;
            cell.PaddingTop = 10;
            cell.PaddingBottom = 10;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.BorderColor = iTextSharp.text.BaseColor.GREEN;
            cell.BackgroundColor = YELLOW;
            fgaTable.AddCell(cell);

            // Writes all rows with the table's top-left at (xLeft, yTopFR); the caller's yTopRUR
            // must leave room for the box and the call-to-action cell at the bottom.
            fgaTable.WriteSelectedRows(0, -1, xLeft, yTopFR, cb);
        }

        /// <summary>
        /// Passes the keep-heat title label, the QR-and-text table from CreateInsideTable and the
        /// information image to InformationTable, along with the two integer arguments 2 and 2, and
        /// returns the table it builds.
        /// </summary>
        private PdfPTable CreateKeepingHeatTable()
        {
            return InformationTable(ResourcesLibrary.ERSReports.URLabels.s07_fr012_t001_keepheatin, CreateInsideTable(), ResourcesLibrary.ERSReports.ERSImages.Image_information, 2, 2);
        }

        /// <summary>
        /// Builds a one-row, two-column table. The left column is 0.8 in (57.6 pt) and holds a 0.6
        /// in (43.2 pt) QR image. The right column takes the rest of ContentWidth and holds the
        /// guide text, with an italic title and a link.
        /// </summary>
        private PdfPTable CreateInsideTable()
        {
            #region Table Definition
            float[] mainWidths = new float[] { Utilities.InchesToPoints(0.8f), ContentWidth - Utilities.InchesToPoints(0.8f) };
            PdfPTable table = new PdfPTable(2);
            table.SetWidths(mainWidths);
            table.SetTotalWidth(mainWidths);

            //Col1
            Image img = DrawQR(ResourcesLibrary.ERSReports.URLabels.s07_fr004_t006_url);
            img.ScaleAbsolute(Utilities.InchesToPoints(0.6f), Utilities.InchesToPoints(0.6f));
            PdfPCell cell = new PdfPCell();
            // AddElement puts the cell in composite mode, where the cell's HorizontalAlignment no
            // longer positions the content and the image's own alignment applies.
            cell.AddElement(img);
            cell.BorderColor = HCcolor;
            cell.Border = 0;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.VerticalAlignment = Element.ALIGN_TOP;
            table.AddCell(cell);

            // paragraph_line_spacing and text_size are class fields rather than the local sizes
            // the section methods use, so this box's spacing and type size follow those fields.
            Paragraph paragraph = new Paragraph(paragraph_line_spacing);
            Phrase phrase;

            phrase = new Phrase(string.Format("{0}", ResourcesLibrary.ERSReports.URLabels.s07_fr013_t001_guide), itFont.GetBlack(text_size));
            paragraph.Add(phrase);
            // The title is repeated in italic within the sentence; its leading space separates it
            // from the preceding guide text.
            phrase = new Phrase(string.Format(" {0}", ResourcesLibrary.ERSReports.URLabels.s07_fr012_t001_keepheatin), itFont.GetBlackItalic(text_size));
            paragraph.Add(phrase);
            phrase = new Phrase(string.Format(" {0} ", ResourcesLibrary.ERSReports.URLabels.s07_fr013_t003_useful), itFont.GetBlack(text_size));
            paragraph.Add(phrase);
            paragraph.Add(pdfUtility.CreateLink(ResourcesLibrary.ERSReports.URLabels.s07_fr013_t005_guideurl, text_size));
            phrase = new Phrase(string.Format(" {0}", ResourcesLibrary.ERSReports.URLabels.s07_fr013_t007_learnmore), itFont.GetBlack(text_size));
            paragraph.Add(phrase);
            cell = new PdfPCell();
            cell.AddElement(paragraph);

            cell.Border = 0;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.VerticalAlignment = Element.ALIGN_TOP;
            table.AddCell(cell);

            #endregion

            return table;
        }
        #endregion
    }
}
