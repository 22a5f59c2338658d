/*
 * Builds the iTextSharp tables for the recommendations part of the upgrade report. These cover
 * table notes, warnings, the advisor's recommended-details block, per-upgrade rating rows with
 * bullet lines, and the section-4 content that flows over several pages. Section builders that
 * take a RowActualPosition record each finished row through getActualPositionWriteRow, then write
 * the final ActualPosition and a row count back into the caller's object. CreateSec04BulletPoints
 * puts a new ColumnText in the shared field ct. BuildingEnvelopeCell and MechanicalSystemCell
 * append tables to ct, and CheckRecomendationTablePosition measures what ct already holds, so ct
 * must be created before they run. The loop at the end of CreateSec04BulletPoints then writes ct
 * out one page at a time until nothing is left.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using iTextSharp.text;
using iTextSharp.text.pdf;
using BusinessObjects.ERS;
using ResourcesLibrary.ERSReports;
using iTextSharp.text.pdf.draw;

namespace ERSReport.Reports
{
    public partial class PDFUpgradeReport
    {
        /// <summary>
        /// Two-column notes table: a 0.68-inch label column and the rest of ContentWidth for text.
        /// Rows are tracked on a local RowActualPosition that starts at the caller's ActualPosition
        /// with index 0. At the end, the caller's object gets the final position and counts the
        /// whole table as one completed row.
        /// </summary>
        private PdfPTable TableNotesSection(RowActualPosition RowPosition)
        {
            RowActualPosition rowPosition = new RowActualPosition(RowPosition.ActualPosition, 0);
            PdfPTable table = new PdfPTable(2);
            float[] widths = new float[] { Utilities.InchesToPoints(0.68f), ContentWidth - Utilities.InchesToPoints(0.68f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);

            // Note B is written only when the house upgrade list contains a PV system entry. The
            // same flag decides which row carries the closing bottom rule, so the rule always sits
            // under the last note.
            bool hasUpgradeRenewableEnergy = reportUR.HouseOutput.HouseUpgradeList.Any<BusinessObjects.ERS.UpgradeItem>(cus => (cus.UpgradeType == BusinessObjects.ERS.UpgradeType.PVSystem));

            // The title spans both label and text columns, has a fixed height of 0.35 inch, and
            // draws a 0.5-point black rule across its top.
            Phrase phrase2 = new Phrase(string.Format("{0}", URLabels.s03_fr152_t001_tablenotes.ToUpper()), itFont.GetBlackBold(text_blackBold_size_10));
            PdfPCell cell2 = new PdfPCell
            {
                Border = 0,
                Padding = 0,
                PaddingLeft = paddingLeftSec3,
                PaddingTop = -2.5f,
                Colspan = 2,
                FixedHeight = Utilities.InchesToPoints(0.35f),
                Phrase = phrase2,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                HorizontalAlignment = Element.ALIGN_LEFT,            
                BorderWidthTop = 0.5f,
                BorderColorTop = BaseColor.BLACK,
            };
            table.AddCell(cell2);

            // Called once per completed row, here after the single colspan-2 title cell fills the
            // row.
            rowPosition = getActualPositionWriteRow(table, rowPosition, 1);

            phrase2 = new Phrase();
            Chunk chunk = new Chunk("A.", itFont.GetBlackBold(text_blackBold_size_10));
            phrase2.Add(chunk);
            cell2 = new PdfPCell
            {
                Border = 0,
                Padding = 0,
                PaddingLeft = paddingLeftSec3 + 1.0f,
                PaddingTop = -1f,
                Colspan = 1,
                Phrase = phrase2,
                VerticalAlignment = Element.ALIGN_TOP,
                HorizontalAlignment = Element.ALIGN_CENTER,
            };

            // Without note B, row A is the last row, so both of its cells get the bottom rule to
            // form one continuous line under the table.
            if (!hasUpgradeRenewableEnergy)
            {
                cell2.BorderWidthBottom = 0.5f;
                cell2.BorderColorBottom = BaseColor.BLACK;
            }

            table.AddCell(cell2);

            phrase2 = new Phrase();
            chunk = new Chunk(string.Format("{0}", URLabels.s03_fr153_t001_a), itFont.GetBlack(text_blackBold_size_10));
            phrase2.Add(chunk);
            cell2 = new PdfPCell
            {
                Border = 0,
                Padding = 0,
                PaddingLeft = 5,
                PaddingBottom = 5f,
                PaddingTop = -1f,
                Colspan = 1,
                Phrase = phrase2,
                VerticalAlignment = Element.ALIGN_TOP,
                HorizontalAlignment = Element.ALIGN_LEFT,
            };

            if (!hasUpgradeRenewableEnergy)
            {
                // Bottom padding grows from 5 to 7 points when A is the last row, matching the
                // padding note B uses when it closes the table.
                cell2.PaddingBottom = 7f;
                cell2.BorderWidthBottom = 0.5f;
                cell2.BorderColorBottom = BaseColor.BLACK;
            }

            table.AddCell(cell2);

            // Row A is complete once both its label and text cells are added.
            rowPosition = getActualPositionWriteRow(table, rowPosition, 1);

            // Both B cells always carry the bottom rule, because B is only written when it is the
            // last row.
            if (hasUpgradeRenewableEnergy)
            {

                phrase2 = new Phrase();
                chunk = new Chunk("B.", itFont.GetBlackBold(text_blackBold_size_10));
                phrase2.Add(chunk);
                cell2 = new PdfPCell
                {
                    Border = 0,
                    Padding = 0,
                    PaddingLeft = paddingLeftSec3 + 1.0f,
                    PaddingTop = -1f,
                    PaddingBottom = 7f,
                    Colspan = 1,
                    Phrase = phrase2,
                    VerticalAlignment = Element.ALIGN_TOP,
                    HorizontalAlignment = Element.ALIGN_CENTER,
                    BorderWidthBottom = 0.5f,
                    BorderColorBottom = BaseColor.BLACK,
                };
                table.AddCell(cell2);

                phrase2 = new Phrase();
                chunk = new Chunk(string.Format("{0}", URLabels.s03_fr154_t001_b), itFont.GetBlack(text_blackBold_size_10));
                phrase2.Add(chunk);
                cell2 = new PdfPCell
                {
                    Border = 0,
                    Padding = 0,
                    PaddingLeft = 5,
                    PaddingBottom = 7f,
                    PaddingTop = -1f,
                    Colspan = 1,
                    Phrase = phrase2,
                    VerticalAlignment = Element.ALIGN_TOP,
                    HorizontalAlignment = Element.ALIGN_LEFT,
                    BorderWidthBottom = 0.5f,
                    BorderColorBottom = BaseColor.BLACK,
                };
                table.AddCell(cell2);

                rowPosition = getActualPositionWriteRow(table, rowPosition, 1);
            }

            // The caller's object is changed in place, so the caller sees the new ActualPosition.
            // LastCompletedRowIndex rises by exactly one, whether the table holds one or two
            // notes.
            RowPosition.LastCompletedRowIndex = RowPosition.LastCompletedRowIndex + 1;
            RowPosition.ActualPosition = rowPosition.ActualPosition;

            return table;
        }

        /// <summary>
        /// Uses the same two-column geometry as the notes table. It writes a title row, then for
        /// each warning an icon-and-text row followed by a 5-point spacer row. An empty WarningList
        /// yields only the title row.
        /// </summary>
        private PdfPTable WarningSection(RowActualPosition RowPosition)
        {
            RowActualPosition rowPosition = new RowActualPosition(RowPosition.ActualPosition, 0);
            PdfPTable table = new PdfPTable(2);
            float[] widths = new float[] { Utilities.InchesToPoints(0.68f), ContentWidth - Utilities.InchesToPoints(0.68f) };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);

            PdfPCell cell;
            Phrase phrase;
            // The icon is loaded and scaled to 0.3 inch once, then passed to a new cell for every
            // warning row.
            Image imgWarning = Utility.SetImage(ERSImages.Image_warning, "");
            imgWarning.ScaleAbsolute(Utilities.InchesToPoints(0.3f), Utilities.InchesToPoints(0.3f));
            // The title uses the title size and HCcolor and spans both columns, so one row is
            // recorded for it below.
            phrase = new Phrase(string.Format("{0}", URLabels.s03_fr161_t001_warning.ToUpper()), itFont.GetFontColorBold(text_size_title,HCcolor));
            cell = new PdfPCell
            {
                Padding = 0,
                PaddingTop = 5,
                PaddingBottom = 10f,
                Colspan = 2,
                Border = 0,
                VerticalAlignment = Element.ALIGN_TOP,
                HorizontalAlignment = Element.ALIGN_LEFT,
                Phrase = phrase,
            };
            table.AddCell(cell);

            rowPosition = getActualPositionWriteRow(table, rowPosition, 1);

            // Each pass adds two complete rows, so the recorded position advances twice per
            // warning.
            foreach (ERSHouseInput.Warning warning in reportUR.HouseOutput.WarningList)
            {
                cell = new PdfPCell(imgWarning)
                {
                    Padding = 0,
                    PaddingLeft = paddingLeftSec3 + 1.0f,
                    Colspan = 1,
                    Border = 0,
                    FixedHeight = Utilities.InchesToPoints(0.4f),
                    VerticalAlignment = Element.ALIGN_TOP,
                    HorizontalAlignment = Element.ALIGN_CENTER,
                };
                table.AddCell(cell);

                iTextUtility tbUtil = new iTextUtility();

                phrase = new Phrase();
                // WarningId chooses the formatting. For "combustion", the message goes to
                // InsertItalic with a label string. For "vermiculite", the message goes to
                // InsertItalic with another label, followed by a space, the warning's link and a
                // period. Any other id is added as plain 10-point text.
                if (warning.WarningId == "combustion")
                {
                    phrase = tbUtil.InsertItalic(warning.WarningMessage, HOISLabels.warning_combustion_2, phrase, 10);
                }
                else if (warning.WarningId == "vermiculite")
                {
                    phrase = tbUtil.InsertItalic(warning.WarningMessage, URLabels.s07_fr008_t020_yourhealth, phrase, 10);
                    phrase.Add(new Phrase(" "));
                    phrase.Add(tbUtil.CreateLink(warning.WarningLink, 10));
                    phrase.Add(new Phrase("."));
                    
                }
                else 
                {
                    phrase.Add(new Chunk(warning.WarningMessage, itFont.GetBlack(text_blackBold_size_10)));
                }


                // The text cell sits in the second column next to the icon, with 5 points of left
                // padding and 3 points below.
                cell = new PdfPCell
                {
                    Padding = 0,
                    PaddingLeft = 5,
                    PaddingBottom = 3f,
                    Colspan = 1,
                    Border = 0,
                    VerticalAlignment = Element.ALIGN_TOP,
                    HorizontalAlignment = Element.ALIGN_LEFT,
                    Phrase = phrase,
                    
                };
                table.AddCell(cell);

                rowPosition = getActualPositionWriteRow(table, rowPosition, 1);

                // Two spacer cells are needed to fill both columns of the gap row. With only one,
                // the next warning's icon would land in the text column and shift every later
                // cell.
                table.AddCell(SpacerCell(5f));
                table.AddCell(SpacerCell(5f));

                rowPosition = getActualPositionWriteRow(table, rowPosition, 1);
            }

            // As in the notes table, the caller's index grows by one for the whole section,
            // however many warnings were written.
            RowPosition.LastCompletedRowIndex = RowPosition.LastCompletedRowIndex + 1;
            RowPosition.ActualPosition = rowPosition.ActualPosition;

            return table;
        }

        /// <summary>
        /// Single-column block with no row tracking. It holds a coloured title cell, then the
        /// InformationTable built from the advisor and comments labels, nested in a borderless
        /// cell.
        /// </summary>
        private PdfPTable RecommendedDetailsSection()
        {
            PdfPCell cell;
            Phrase phrase;
            PdfPTable table = new PdfPTable(1);
            float[] widths = new float[] { ContentWidth };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);

            Image imgBullet = Utility.SetImage(ERSImages.Image_information, "");
            imgBullet.ScaleAbsolute(Utilities.InchesToPoints(0.2f), Utilities.InchesToPoints(0.2f));

            phrase = new Phrase(string.Format("{0}", URLabels.s03_fr157_t001_recommended.ToUpper()), itFont.GetFontColorBold(text_size_title, HCcolor));
            cell = new PdfPCell
            {
                Padding = 0,
                PaddingTop = 5,
                PaddingBottom = 10f,
                Border = 0,
                VerticalAlignment = Element.ALIGN_TOP,
                HorizontalAlignment = Element.ALIGN_LEFT,
                Phrase = phrase

            };
            table.AddCell(cell);

            // The InformationTable is wrapped in a cell so that it becomes one row of this
            // single-column table.
            cell = new PdfPCell(InformationTable(URLabels.s03_fr159_t001_advisor, URLabels.s03_fr160_t001_comments, ERSImages.Image_information, Utilities.InchesToPoints(0.08f), 2))
            {
                Border = 0
            };

            table.AddCell(cell);

            return table;
        }

        /// <summary>
        /// Writes one upgrade into the caller's table. Every row here adds four cells (number,
        /// title or text, shaded SOC cell, shaded HOC cell), so the table needs four columns for
        /// rows to line up. Reassigning the RowPosition parameter does not change the caller's
        /// reference.
        /// </summary>
        private void SingleUpgradeBlock(UpgradeItem upgrade, PdfPTable table, RowActualPosition RowPosition)
        {
            Chunk chunk;
            PdfPCell cell;
            Phrase phrase;

            phrase = new Phrase();
            // Produces the row number with a trailing dot, e.g. Order 3 gives "3.".
            chunk = new Chunk(string.Format("{0}{1}", upgrade.Order, "."), itFont.GetBlackBold(text_blackBold_size_10));
            phrase.Add(chunk);
            // Header cells draw a 0.5-point top rule in the separator colour, which marks the
            // start of each upgrade block.
            cell = new PdfPCell(phrase)
            {
                PaddingLeft = paddingLeftSec3,
                VerticalAlignment = Element.ALIGN_CENTER,
                HorizontalAlignment = Element.ALIGN_LEFT,
                FixedHeight = Utilities.InchesToPoints(0.26f),
                Border = 0,
                BorderWidthBottom = 0.0f,
                BorderColorTop = color_line_separator_25,
                BorderWidthTop = 0.5f,
            };
            table.AddCell(cell);

            phrase = new Phrase();
            chunk = new Chunk(string.Format("{0}", upgrade.Title), itFont.GetBlackBold(text_blackBold_size_10));
            phrase.Add(chunk);
            cell = new PdfPCell(phrase)
            {
                PaddingLeft = 3,
                VerticalAlignment = Element.ALIGN_CENTER,
                HorizontalAlignment = Element.ALIGN_LEFT,
                Border = 0,
                BorderWidthBottom = 0.0f,
                BorderColorTop = color_line_separator_25,
                BorderWidthTop = 0.5f,

            };
            table.AddCell(cell);

            phrase = new Phrase();
            // The "0.#" format keeps at most one decimal, e.g. 12.34 becomes "12.3" and 5.0
            // becomes "5".
            chunk = new Chunk(string.Format("{0:0.#}", upgrade.SOCRatingReduction), itFont.GetBlackBold(text_blackBold_size_10));
            phrase.Add(chunk);
            // PV rows get the superscript B marker, which pairs with note B that TableNotesSection
            // adds only when a PV upgrade exists.
            if(upgrade.UpgradeType == UpgradeType.PVSystem)
            {
                phrase.Add(SuperScript.B_UP_Black);
            }
            table.AddCell(AlignCenterCell(phrase, color_background_light_gray, color_line_separator_25));

            phrase = new Phrase("");
            // When household operating conditions are off, the green cell is still added but left
            // empty, so the row keeps its four cells.
            if (reportUR.ersProgram.ErsOptions.Main.ApplyHouseholdOperatingConditions)
            {
                chunk = new Chunk(string.Format("{0:0.#}", upgrade.HOCRatingReduction), itFont.GetBlackBold(text_blackBold_size_10));
                phrase.Add(chunk);
                if (upgrade.UpgradeType == UpgradeType.PVSystem)
                {
                    phrase.Add(SuperScript.B_UP_Black);
                }
            }
            table.AddCell(AlignCenterCell(phrase, color_background_light_green, color_line_separator_25));

            RowPosition = getActualPositionWriteRow(table, RowPosition, 1);

            foreach (UpgradeOption upgradeOption in upgrade.OptionList)
            {
                SingleRecommendationBulletRow(upgradeOption, table);
                // The count passed is the number of text lines in the option, since
                // SingleRecommendationBulletRow writes one row per line.
                RowPosition=getActualPositionWriteRow(table, RowPosition, upgradeOption.UpgradeText.Count);
                // With three text lines the index goes up by two here, on top of whatever the
                // helper records. An option with no text lines lowers it by one.
                RowPosition.LastCompletedRowIndex = RowPosition.LastCompletedRowIndex + upgradeOption.UpgradeText.Count - 1;
            }
        }

        /// <summary>
        /// Turns each text line of the option into a four-cell row: bullet, text, and two empty
        /// shaded cells that continue the gray and green columns down the block.
        /// </summary>
        private void SingleRecommendationBulletRow(BusinessObjects.ERS.UpgradeOption option, PdfPTable table)
        {
            Chunk chunk = new Chunk();
            PdfPCell cell = new PdfPCell();
            Phrase phrase = new Phrase();

            foreach (string itext in option.UpgradeText)
            {
                chunk = new iTextSharp.text.Chunk(itext, itFont.GetBlack(text_blackBold_size_10));

                // A white top border makes the bullet cell's 0.5-point rule invisible, so no
                // separator shows between lines of the same upgrade.
                table.AddCell(BuildBulletCell(BaseColor.WHITE));
                phrase = new Phrase(chunk);

                cell = new PdfPCell
                {
                    Border = 0,
                    Padding = 0,
                    PaddingLeft = 3,
                    PaddingBottom = 5,
                    Colspan = 1,
                    Phrase = phrase,
                    VerticalAlignment = Element.ALIGN_TOP,
                    HorizontalAlignment = Element.ALIGN_LEFT,
                    PaddingTop = -1,
                };
                table.AddCell(cell);


                phrase = new Phrase("");
                // Both shaded cells share one empty phrase. Their border colour equals their
                // background, which hides the top rule and keeps each shaded column unbroken.
                table.AddCell(AlignCenterCell(phrase, color_background_light_gray, color_background_light_gray));
                table.AddCell(AlignCenterCell(phrase, color_background_light_green, color_background_light_green));
            }
        }

        /// <summary>
        /// Bullet cell whose only visible edge is a 0.5-point top border in the given colour.
        /// Callers pass the background colour to hide that edge.
        /// </summary>
        private PdfPCell BuildBulletCell(BaseColor color)
        {
            PdfPCell cell = new PdfPCell(new Phrase(new Chunk("•", itFont.GetBlackBold(text_blackBold_size_10))))
            {
                PaddingLeft = paddingLeftSec3 + 1.0f,
                PaddingTop = -1,
                VerticalAlignment = Element.ALIGN_TOP,
                HorizontalAlignment = Element.ALIGN_LEFT,
                Border = 0,
                BorderWidthBottom = 0.0f,
                BorderColorTop = color,
                BorderWidthTop = 0.5f,
            };

            return cell;
        }

        /// <summary>
        /// Object initialisers run in order, so BorderWidth = 0 clears every side first and
        /// BorderWidthTop = 0.5 then restores only the top edge. Swapping those two lines would
        /// remove the top rule.
        /// </summary>
        private PdfPCell AlignCenterCell(iTextSharp.text.Phrase text, BaseColor colorBackground, BaseColor colorBorder)
        {
            PdfPCell cell = new PdfPCell(text)
            {
                BorderWidth = 0,
                BackgroundColor = colorBackground,
                VerticalAlignment = Element.ALIGN_MIDDLE,
                HorizontalAlignment = Element.ALIGN_CENTER,
                BorderWidthBottom = 0.0f,
                BorderWidthTop = 0.5f,
                BorderColorTop = colorBorder,
            };
            return cell;
        }

        private void CreateSec04BulletPoints()
        {
            // Replaces the shared ColumnText on the content byte writer. Every AddElement made
            // during this method, including those inside BuildingEnvelopeCell and
            // MechanicalSystemCell, lands in this new instance.
            ct = new ColumnText(cb);
            RowActualPosition rowPosition = new RowActualPosition(0, 0);

            // Puts table_y 0.83 inch, that is 59.76 points, below yTop.
            table_y = yTop - Utilities.InchesToPoints(0.65f) - Utilities.InchesToPoints(0.18f);

            foreach (UpgradeItem upgrade in reportUR.HouseOutput.HouseUpgradeList)
            {
                // Called for every upgrade, including those skipped below for having no title.
                getUniqueBulletList(upgrade);

                // An upgrade with a null or empty title produces no title, body or advisor
                // comments.
                if (!string.IsNullOrEmpty(upgrade.Title))
                {
                    CategoryTitleTable(upgrade);

                    // Envelope types, including PV, get one table that merges the text of all
                    // their options. Mechanical types get one table per option. A type listed in
                    // neither group still gets its title and advisor comments, but no body.
                    switch (upgrade.UpgradeType)
                    {
                        case UpgradeType.Wall:
                        case UpgradeType.Ducting:
                        case UpgradeType.AttachAttic:
                        case UpgradeType.Basement:
                        case UpgradeType.Windows:
                        case UpgradeType.Doors:
                        case UpgradeType.AirSealing:
                        case UpgradeType.Insulation:
                        case UpgradeType.PVSystem:
                            BuildingEnvelopeCell(upgrade, rowPosition);
                            break;

                        case UpgradeType.HeatingSystem:
                        case UpgradeType.CoolingSystem:
                        case UpgradeType.DuctSealing:
                        case UpgradeType.WaterHeater:
                        case UpgradeType.Water:
                            MechanicalSystemCell(upgrade, rowPosition);
                            break;
                    }

                    AdvisorCommentsTable(upgrade.AdvisorComments, upgrade.Icon, true);
                }
            }

            // The water-conservation upgrade always goes through the envelope layout, whatever its
            // type, and its title is not checked.
            if (reportUR.HouseOutput.WaterConservationUpgrade != null)
            {
                CategoryTitleTable(reportUR.HouseOutput.WaterConservationUpgrade);
                BuildingEnvelopeCell(reportUR.HouseOutput.WaterConservationUpgrade, rowPosition);
                AdvisorCommentsTable(reportUR.HouseOutput.WaterConservationUpgrade.AdvisorComments, reportUR.HouseOutput.WaterConservationUpgrade.Icon, true);
            }
            // The additional-comments heading is added straight to ct as a green 14-point phrase.
            ct.AddElement(new Phrase(new Chunk(URLabels.ADDITIONAL_COMMENTS, itFont.GetFontColorBold(14, itFont.GetGreen()))));
            AdvisorCommentsTable(reportUR.HouseOutput.AdditionalComments, ERSImages.image_clipboard_icon, false);
            int go = 0;
            int i = 0;
            ct.ExtraParagraphSpace = 1f;
            // go starts at 0, so the loop runs at least once, and it ends once Go reports that no
            // text remains. Only the first pass reuses the current page; every later pass starts a
            // new page. Each page's column sits 30 points inside the document's top and bottom
            // margins.
            while (ColumnText.HasMoreText(go))
            {
                if (i == 0)
                {
                    ct.SetSimpleColumn(xLeft, docPdf.Bottom + 30f, ContentWidth + xLeft, docPdf.Top - 30);
                    i++;
                }
                else
                {
                    docPdf.NewPage();
                    ct.SetSimpleColumn(xLeft, docPdf.Bottom + 30f, ContentWidth + xLeft, docPdf.Top - 30);
                }
                // YLine is reset to the column top on every pass, so writing on each new page
                // starts at the top of the column.
                ct.YLine = docPdf.Top - 30;
                go = ct.Go();
            }
        }


        /// <summary>
        /// Builds a borderless single-column table holding the additional-comments title, then the
        /// InformationTable with the clipboard icon and the given comments 5 points below. The
        /// table is returned wrapped in one borderless cell so the caller can place it as a single
        /// cell.
        /// </summary>
        public PdfPCell PopulateAdditionalCommentsCell(Phrase comments)
        {
            PdfPTable table = new PdfPTable(1);
            float[] widths = new float[] { ContentWidth };
            table.SetWidths(widths);
            table.SetTotalWidth(widths);

            table.AddCell(new PdfPCell(AdditionalCommentsTitleCell())
            {
                Border = 0
            });

            table.AddCell(new PdfPCell(InformationTable(URLabels.s03_fr159_t001_advisor, comments, ERSImages.image_clipboard_icon, Utilities.InchesToPoints(0.08f), 1, ContentWidth))
            {
                Border = 0,
                PaddingTop = 5
            });

            return new PdfPCell(table)
            {
                Border = 0
            };
        }
        
        /// <summary>
        /// Merges the text lines of every option into one phrase, puts it in a recommendation
        /// table, then adds each option's bullets and the upgrade's QR tables. Everything is queued
        /// on ct as one locked-width table. The RowPosition passed in is returned unchanged.
        /// </summary>
        public RowActualPosition BuildingEnvelopeCell(UpgradeItem upgrade, RowActualPosition RowPosition)
        {
            Phrase phrase = new Phrase();
            Chunk chunk = new Chunk();
            PdfPTable tableNotes = new PdfPTable(1);
            float[] widthsNotes = new float[] { ContentWidth };
            tableNotes.SetWidths(widthsNotes);
            tableNotes.SetTotalWidth(widthsNotes);
            tableNotes.LockedWidth = true;
                      
            foreach (UpgradeOption upgradeOption in upgrade.OptionList)
            {
                foreach (string itext in upgradeOption.UpgradeText)
                {
                    // Each line is prefixed with a newline, so the phrase begins with a line break
                    // and every text line starts on its own line.
                    chunk = new Chunk(string.Format("\n{0}", itext), itFont.GetBlack(text_blackBold_size_10));
                    phrase.Add(chunk);
                }
            }

            var tableRecomendation = RecommendationTable(phrase, upgrade.Icon);
            // Runs before the recommendation cell is added, so the spacer it may insert ends up
            // above the recommendation table in tableNotes.
            CheckRecomendationTablePosition(tableNotes, tableRecomendation.TotalHeight);
            var recomendationCell = new PdfPCell();
            recomendationCell.AddElement(tableRecomendation);
            recomendationCell.BorderWidth = 0;

            tableNotes.AddCell(recomendationCell);
                      
            tableNotes.AddCell(SpacerCell());

            foreach (UpgradeOption upgradeOption in upgrade.OptionList)
            {               
                // Only the Value of each pair is rendered. Each bullet row is followed by a spacer
                // cell.
                foreach (KeyValuePair<string, string> pattern in upgradeOption.BulletTextList)
                {
                    tableNotes.AddCell(BulletsRow(pattern.Value));                   
                    tableNotes.AddCell(SpacerCell());
                }
            }

            // QR entries whose Url is null or empty are left out of the table.
            List<QRImageOption> uniqueQr = getUniqueQRListUpgrade(upgrade);

            foreach (QRImageOption qr in uniqueQr)
            {
                if (!string.IsNullOrEmpty(qr.Url))
                {
                    tableNotes.AddCell(QRTable(qr));
                }
            }
            tableNotes.AddCell(SpacerCell());
            // Nothing is drawn here. The table is only queued on ct until the page loop in
            // CreateSec04BulletPoints writes it.
            ct.AddElement(tableNotes);
            
            return RowPosition;
        }

        /// <summary>
        /// Estimates the height already queued in ct. Tables count their TotalHeight. Every other
        /// element is cast to Paragraph and counts each chunk's font size plus 2 points, and an
        /// element of any other type throws InvalidCastException. Usable page height is the body
        /// height minus the 60 points of column margins.
        /// </summary>
        private void CheckRecomendationTablePosition(PdfPTable table, double tableHeight)
        {
            double totalHeight = 0.0;


            foreach (object element in ct.CompositeElements)
            {
                if (element is PdfPTable)
                {
                    totalHeight += ((PdfPTable)element).TotalHeight;
                }
                else
                {
                    Paragraph p = (Paragraph)element;

                    for (int i = 0; i < p.Chunks.Count; i++)
                    {
                        Font f = p.Chunks[i].Font;
                        totalHeight += Convert.ToDouble(f.CalculatedSize);
                        totalHeight += 2;
                    }
                }
            }

            double pageHeight = docPdf.Top - docPdf.Bottom - 60;
            // Counts how many whole usable pages the queued content fills, e.g. 1500 points over a
            // 700-point page gives 2.
            int pagesInTable = (int)Math.Truncate((totalHeight / pageHeight));

            double remainingHeight;

            // For example, with a 700-point page and 550 points queued, remainingHeight is 150; in
            // the else branch, 1500 queued points give 1500 - 1400 = 100.
            if (pagesInTable == 0)
            {
                remainingHeight = pageHeight - totalHeight;
            }
            else
            {
                double fullPagesHeight = pageHeight * pagesInTable;

                remainingHeight = totalHeight - fullPagesHeight;
            }
                        
            // With remainingHeight 150 and a 160-point table, 150 < 165, so a 4-point spacer cell
            // is added to the given table.
            if (remainingHeight < (tableHeight + 5))
            {
                table.AddCell(SpacerCell(4f));
            }

        }

        /// <summary>
        /// Builds a separate table per option: the option's text in a recommendation table, its
        /// bullets, then every QR entry from getUniqueQRListOption. Each table is queued on ct
        /// before the next option is measured, so each position check includes the earlier option
        /// tables. The RowPosition passed in is returned unchanged.
        /// </summary>
        public RowActualPosition MechanicalSystemCell(UpgradeItem upgrade, RowActualPosition RowPosition)
        {
            foreach (UpgradeOption upgradeOption in upgrade.OptionList)
            {
                Phrase phrase = new Phrase();

                foreach (string itext in upgradeOption.UpgradeText)
                {
                    // As in the envelope layout, each line is prefixed with a newline so it starts
                    // on its own line.
                    Chunk chunk = new Chunk(string.Format("\n{0}", itext), itFont.GetBlack(text_blackBold_size_10));
                    phrase.Add(chunk);
                }

                var tableNotes = new PdfPTable(1);
                float[] widthsNotes = new float[] { ContentWidth };
                tableNotes.SetWidths(widthsNotes);
                tableNotes.SetTotalWidth(widthsNotes);
                tableNotes.LockedWidth = true;

                var tableRecomendation = RecommendationTable(phrase, upgrade.Icon);

                CheckRecomendationTablePosition(tableNotes, tableRecomendation.TotalHeight);

                var recomendationCell = new PdfPCell();
                recomendationCell.AddElement(tableRecomendation);
                recomendationCell.BorderWidth = 0;

                tableNotes.AddCell(recomendationCell);
                tableNotes.AddCell(SpacerCell());

                foreach (KeyValuePair<string, string> pattern in upgradeOption.BulletTextList)
                {
                    tableNotes.AddCell(BulletsRow(pattern.Value));
                    tableNotes.AddCell(SpacerCell());
                }

                foreach (QRImageOption qr in getUniqueQRListOption(upgradeOption))
                {
                    tableNotes.AddCell(QRTable(qr));
                }
                                
                tableNotes.AddCell(SpacerCell());
                ct.AddElement(tableNotes);
            }
            return RowPosition;
        }

        /// <summary>
        /// Returns a borderless cell holding a nested two-column table: a 0.1-inch bullet image in
        /// a 0.46-inch column, and the text in the remaining width.
        /// </summary>
        public PdfPCell BulletsRow(string bulletPointText)
        {
            #region First Cell
            PdfPTable tableBullet = new PdfPTable(2);
            float[] widthA = new float[] { Utilities.InchesToPoints(0.46f), ContentWidth - Utilities.InchesToPoints(0.46f) };
            tableBullet.SetWidths(widthA);
            tableBullet.SetTotalWidth(widthA);

            Image imgBullet = Utility.SetImage(ERSImages.Image_bullet, "");
            imgBullet.ScaleAbsolute(Utilities.InchesToPoints(0.1f), Utilities.InchesToPoints(0.1f));

            PdfPCell cell = new PdfPCell(imgBullet)
            {
                Border = 0,
                BorderWidth = 0,
                Padding = 0,
                PaddingTop = 3,
                PaddingLeft = 6,
                HorizontalAlignment = Element.ALIGN_CENTER,
                VerticalAlignment = Element.ALIGN_TOP
            };

            tableBullet.AddCell(cell);
            #endregion

            #region Second Cell
            Paragraph p = new Paragraph() { FirstLineIndent = 0 };
            // Text that contains the note label goes through pdfUtility.InsertItalic with that
            // label. Otherwise the paragraph built above is replaced by a plain 10-point black
            // paragraph.
            if (bulletPointText.Contains(URLabels.s01_fr043_t001_note3_2))
            {
                p = pdfUtility.InsertItalic(bulletPointText, URLabels.s01_fr043_t001_note3_2, p, text_blackBold_size_10);
            }
            else
            {
                p = new Paragraph(bulletPointText, itFont.GetBlack(text_blackBold_size_10));
            }

            cell = new PdfPCell(p)
            {
                Border = 0,
                BorderWidth = 0,
                Padding = 0,
                HorizontalAlignment = Element.ALIGN_LEFT,
                VerticalAlignment = Element.ALIGN_TOP
            };

            tableBullet.AddCell(cell);
            #endregion

            cell = new PdfPCell(tableBullet)
            {
                Border = 0,
                BorderWidth = 0
            };

            return cell;
        }
    }
}
