/*
 * Builds the foundation entry of an upgrade report. It compares each foundation component in the
 * house file's upgrade set with the base component that has the same Id, and records every
 * insulation value that rose. FoundationUpgrade decides whether a foundation item is warranted at
 * all and creates one UpgradeItem. It hands that item to UpgradeBasement, UpgradeWalkout and
 * UpgradeCrawlspace, one call per upgraded component, and each call appends its UpgradeOptions to
 * the item's OptionList. Slabs and stand-alone floor headers are compared inline, with
 * CalculateSlab and CalculateFloorHeader packing their values into FoundationComponentItems. Each
 * option carries text with the RSI gain and its converted value rounded to one decimal, a keyed
 * bullet list, and sometimes a QR image. The item reaches UpgradeList only if at least one option
 * was produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ResourcesLibrary.ERSReports;
using BaseComponent = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseComponent;
using Conversions = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions;
using HouseFileComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using Walkout = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents.Walkout;

namespace BusinessObjects.ERS {
	/// <summary>
	/// Holds no fields. Every method works only on its arguments, and the private helpers hand
	/// their results back by appending options to the UpgradeItem the caller passes in, rather than
	/// by returning anything.
	/// </summary>
	public static class FoundationComponents {
		/// <summary>
		/// Adds at most one Foundation UpgradeItem to UpgradeList. Nothing changes unless three
		/// things hold: the upgraded foundation rating string is non-empty, the house file has
		/// foundation upgrade settings, and the current rating exceeds the upgraded one. Options
		/// are gathered in a fixed order, so OptionList lists basements first, then walkouts,
		/// slabs, crawlspaces and finally floor headers, each group in the order its upgrade list
		/// returns them.
		/// </summary>
		public static void FoundationUpgrade(HouseFile h2k, ErsProgram ersProgram, IList<UpgradeItem> UpgradeList,
			ERSHouseOutput HouseOutput) {
			// Both guards come first because the rating string is parsed below and
			// Settings.Foundation supplies the item's Order through its priority.
			if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRFoundationERSRating.Value) &&
			    h2k.EnergyUpgrades.Settings.Foundation != null) {
				// Shared only by the slab and floor header loops in this method, so just the first
				// option those two loops create gets the QR image. The helper methods keep their
				// own separate flag.
				bool hasQR1 = false;
				// Only a lower rating after the upgrade yields an item. For example, a current
				// rating of 120 against an upgraded rating that setStringToDecimal turns into 95
				// enters the block. Equal values skip it, and so does a higher upgraded value.
				if ((decimal)ersProgram.ErsResults.Tsv.ERSRating.Value >
				    ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRFoundationERSRating.Value)) {
					UpgradeItem upgradeItem = new UpgradeItem();
					UpgradeOption upgradeOption = new UpgradeOption();

					// Continuing the example, SOCRatingReduction is 120 - 95 = 25.
					// HOCRatingReduction below is worked the same way from the second pair of
					// rating strings, both parsed by setStringToDecimal. Unlike the first pair,
					// this difference is not checked and may be zero or negative.
					upgradeItem.SOCRatingReduction = (decimal)ersProgram.ErsResults.Tsv.ERSRating.Value -
					                                 ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers
						                                 .UGRFoundationERSRating.Value);
					upgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) -
					                                 ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRFoundationERSRating
						                                 .Value);
					// The foundation settings' priority, converted to an int, becomes the item's
					// Order.
					upgradeItem.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.Foundation.priority);
					upgradeItem.UpgradeType = UpgradeType.Foundation;
					upgradeItem.Title = URLabels.action_foundation;
					// Inserts the basement foundation share of base heat loss from HouseOutput
					// into the label's format placeholder.
					upgradeItem.Paragraph = string.Format(URLabels.s04_bullet_basementrational,
						HouseOutput.HeatLossBase.ValuesPercent.BasementFoundations);
					upgradeItem.Icon = ERSImages.RUR_Image_insulate_foundation;
					upgradeItem.AdvisorComments = ersProgram.ErsOptions.RURComments.Foundation;

					// Each pair of lists below holds the upgraded and the base components of one
					// type. Every comparison pairs them by Id, so an upgraded component is only
					// ever measured against its own base counterpart.
					List<Basement> basementUpgrade = h2k.GetUpgradesByType<Basement>();
					List<Basement> basementBase = h2k.GetComponentsByType<Basement>();

					// Reused by both the slab loop and the floor header loop. Each iteration
					// assigns both variables before reading them, so nothing carries over from one
					// component to the next.
					FoundationComponentItems upgradedSlabValues;
					FoundationComponentItems baseSlabValues;

					// Each call may append several options for the one basement: interior wall,
					// exterior wall, pony wall, added-to-slab, and one per improved nested floor
					// header.
					foreach (Basement foundationUpgrade in basementUpgrade){
						UpgradeBasement(foundationUpgrade, basementBase, upgradeItem);
					}

					// Walkouts follow the same per-component pattern through UpgradeWalkout,
					// appending to the same item after all basement options.
					List<Walkout> walkoutUpgrade = h2k.GetUpgradesByType<Walkout>();
					List<Walkout> walkoutBase = h2k.GetComponentsByType<Walkout>();

					foreach (Walkout foundationUpgrade in walkoutUpgrade){
						UpgradeWalkout(foundationUpgrade, walkoutBase, upgradeItem);
					}

					List<Slab> slabUpgrade = h2k.GetUpgradesByType<Slab>();
					List<Slab> slabBase = h2k.GetComponentsByType<Slab>();
					// CREATE UPGRADE ITEM
					foreach (Slab foundationUpgrade in slabUpgrade) {
						// The base slab with the same Id. CalculateSlab reads its Label straight
						// away, so every upgraded slab needs a base slab with a matching Id.
						Slab matchedFoundation = slabBase.FirstOrDefault(x => x.Id.Equals(foundationUpgrade.Id));
						// Both sides go through CalculateSlab, so the edge and added-to-slab
						// values compared below come from the same source fields on each side.
						upgradedSlabValues = CalculateSlab(foundationUpgrade);
						baseSlabValues = CalculateSlab(matchedFoundation);

						// Compares nominal thermal break RSI at the slab edge. For example, 1.76
						// upgraded against 0.88 base gives a DifferenceRSI of 0.88, which is then
						// converted and rounded to one decimal for the text.
						if (upgradedSlabValues.ThermalBreakEdge.nominal_rsi > baseSlabValues.ThermalBreakEdge.nominal_rsi) {
							upgradeOption = new UpgradeOption();
							upgradeOption.DifferenceRSI = upgradedSlabValues.ThermalBreakEdge.nominal_rsi -
							                              baseSlabValues.ThermalBreakEdge.nominal_rsi;
							upgradeOption.DifferenceInsulationValue = Math.Round(
								Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, upgradeOption.DifferenceRSI), 1);
							// The edge text receives the slab label, the RSI gain and the
							// converted gain, in that order, as its format arguments.
							upgradeOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_slabOnGrade_edge,
								upgradedSlabValues.Typename, upgradeOption.DifferenceRSI, upgradeOption.DifferenceInsulationValue));
							upgradeOption.ComponentName = upgradedSlabValues.Typename;
							upgradeOption.BulletTextList.Add("s04_bullet_foundationslabedge1", URLabels.s04_bullet_foundationslabedge1);
							upgradeOption.BulletTextList.Add("s04_bullet_foundationslabedge2", URLabels.s04_bullet_foundationslabedge2);

							// Once either loop has attached the QR image, later slab and header
							// options leave this method with an empty QRList.
							if (!hasQR1) {
								QRImageOption qr1 = new QRImageOption();
								qr1.Text = URLabels.s04_FoundationQRCode1Text;
								qr1.Url = URLabels.s04_FoundationQRCode1URL;
								qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
								upgradeOption.QRList.Add(qr1);
								hasQR1 = true;
							}

							upgradeItem.OptionList.Add(upgradeOption);
						}

						// A second, independent test on insulation added to the slab itself, so
						// one slab can contribute up to two options: edge and added-to-slab.
						if (upgradedSlabValues.AddedToSlab.nominal_rsi > baseSlabValues.AddedToSlab.nominal_rsi) {
							upgradeOption = new UpgradeOption();
							upgradeOption.DifferenceRSI = upgradedSlabValues.AddedToSlab.nominal_rsi -
							                              baseSlabValues.AddedToSlab.nominal_rsi;
							upgradeOption.DifferenceInsulationValue = Math.Round(
								Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, upgradeOption.DifferenceRSI), 1);
							upgradeOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_slabOnGrade_addedToSlab,
								upgradedSlabValues.Typename, upgradeOption.DifferenceRSI, upgradeOption.DifferenceInsulationValue));
							upgradeOption.ComponentName = upgradedSlabValues.Typename;
							upgradeOption.BulletTextList.Add("s04_bullet_foundationslab1", URLabels.s04_bullet_foundationslab1);
							upgradeOption.BulletTextList.Add("s04_bullet_foundationslab2", URLabels.s04_bullet_foundationslab2);
							upgradeOption.BulletTextList.Add("s04_bullet_foundationslab3", URLabels.s04_bullet_foundationslab3);


							if (!hasQR1) {
								QRImageOption qr1 = new QRImageOption();
								qr1.Text = URLabels.s04_FoundationQRCode1Text;
								qr1.Url = URLabels.s04_FoundationQRCode1URL;
								qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
								upgradeOption.QRList.Add(qr1);
								hasQR1 = true;
							}

							upgradeItem.OptionList.Add(upgradeOption);
						}
					}

					// Crawlspaces are delegated to UpgradeCrawlspace, which compares walls, floor
					// insulation and nested floor headers.
					List<Crawlspace> crawlspaceUpgrade = h2k.GetUpgradesByType<Crawlspace>();
					List<Crawlspace> crawlspaceBase = h2k.GetComponentsByType <Crawlspace> ();
					foreach (Crawlspace foundationUpgrade in crawlspaceUpgrade) {
						UpgradeCrawlspace(foundationUpgrade, crawlspaceBase, upgradeItem);
					}

					// Floor headers taken from the house file's own lists are compared here. This
					// is separate from the headers the helpers find inside each basement, walkout
					// or crawlspace's Components.
					List<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader> floorheaderUpgrade = h2k.GetUpgradesByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader>();
					List<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader> floorheaderBase = h2k.GetComponentsByType <ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader> ();
					// CREATE UPGRADE ITEM
					foreach (ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader foundationUpgrade in floorheaderUpgrade) {
						// Base header with the same Id. As with slabs, CalculateFloorHeader reads
						// its Label, so a match must exist.
						ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader matchedFoundation = floorheaderBase.FirstOrDefault(x => x.Id.Equals(foundationUpgrade.Id));
						// The slab variables are reused here. CalculateFloorHeader fills only the
						// Header entry, and that is the only entry the comparison reads.
						upgradedSlabValues = CalculateFloorHeader(foundationUpgrade);
						baseSlabValues = CalculateFloorHeader(matchedFoundation);

						// An upgraded header whose construction type is missing carries -1 from
						// CalculateFloorHeader and so never produces an option.
						if (upgradedSlabValues.Header.nominal_rsi > baseSlabValues.Header.nominal_rsi) {
							upgradeOption = new UpgradeOption();
							upgradeOption.DifferenceRSI = upgradedSlabValues.Header.nominal_rsi -
							                              baseSlabValues.Header.nominal_rsi;
							upgradeOption.DifferenceInsulationValue = Math.Round(
								Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, upgradeOption.DifferenceRSI), 1);

							upgradeOption.ComponentName = upgradedSlabValues.Typename;
							// The header text takes Header.name, which CalculateFloorHeader sets
							// from the header label, followed by the RSI gain and the converted
							// gain.
							upgradeOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_header,
								upgradedSlabValues.Header.name, upgradeOption.DifferenceRSI,
								upgradeOption.DifferenceInsulationValue));
							upgradeOption.BulletTextList.Add("s04_bullet_foundationheaders1", URLabels.s04_bullet_foundationheaders1);
							upgradeOption.BulletTextList.Add("s04_bullet_foundationheaders2", URLabels.s04_bullet_foundationheaders2);
							upgradeOption.BulletTextList.Add("s04_bullet_foundationheaders3", URLabels.s04_bullet_foundationheaders3);
							upgradeOption.BulletTextList.Add("s04_bullet_foundationheaders4", URLabels.s04_bullet_foundationheaders4);
							upgradeOption.BulletTextList.Add("s04_bullet_foundationheaders5", URLabels.s04_bullet_foundationheaders5);

							if (!hasQR1) {
								QRImageOption qr1 = new QRImageOption();
								qr1.Text = URLabels.s04_FoundationQRCode1Text;
								qr1.Url = URLabels.s04_FoundationQRCode1URL;
								qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
								upgradeOption.QRList.Add(qr1);
								hasQR1 = true;
							}

							upgradeItem.OptionList.Add(upgradeOption);
						}
					}

					// A rating drop with no component whose insulation rose leaves OptionList
					// empty, and in that case nothing is added to UpgradeList.
					if (upgradeItem.OptionList.Count > 0) {
						UpgradeList.Add(upgradeItem);
					}
				}
			}
		}

		/// <summary>
		/// Compares one upgraded basement with the base basement of the same Id. It appends up to
		/// one option each for interior added insulation, exterior added insulation, pony wall
		/// sections and added-to-slab insulation, then one option per improved nested floor header.
		/// The matched base basement is read without checks, so it must exist and have the same
		/// wall, floor and insulation structure.
		/// </summary>
		private static void UpgradeBasement(Basement foundationUpgrade, List<Basement> basementBase, UpgradeItem upgradeItem) {
			// Local to this call, so each basement attaches the QR image to the first option it
			// creates, independently of other basements.
			bool hasQR1 = false;
			bool upgradeRecommended = false;
			UpgradeOption upOption = new UpgradeOption();
			Basement matchedFoundation = basementBase.FirstOrDefault(x => x.Id.Equals(foundationUpgrade.Id));
			// Each interior composite section is matched to the base section with the same Rank.
			// Every improved section adds one line of text to the same single option.
			foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.InteriorAddedInsulation.Composite) {
				RsiSection matchedSection = matchedFoundation.Wall.Construction.InteriorAddedInsulation.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));
				// When the base has no section of that Rank, a new RsiSection is compared instead,
				// so the upgraded section is measured against that object's NominalRsi.
				if (matchedSection == null) {
					matchedSection = new RsiSection();
				}
				// For example, rank 1 at 2.64 upgraded against 1.41 base adds a line with the
				// label, the section percentage, 1.23 and its converted value rounded to one
				// decimal. Sections that did not improve add no line, but they do not stop later
				// sections from being tested.
				if (sectionUpgrade.NominalRsi > matchedSection.NominalRsi) {
					upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_interiorWall,
						foundationUpgrade.Label, sectionUpgrade.Percentage, sectionUpgrade.NominalRsi - matchedSection.NominalRsi,
						Math.Round(
							Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, sectionUpgrade.NominalRsi - matchedSection.NominalRsi),
							1)));
					upgradeRecommended = true;
				}
			}

			// Bullets, component name and the QR image are added once per option, not once per
			// improved section.
			if (upgradeRecommended) {
				upOption.ComponentName = foundationUpgrade.Label;
				upOption.BulletTextList.Add("s04_bullet_foundationinterior1", URLabels.s04_bullet_foundationinterior1);
				upOption.BulletTextList.Add("s04_bullet_foundationinterior2", URLabels.s04_bullet_foundationinterior2);
				upOption.BulletTextList.Add("s04_bullet_foundationinterior3", URLabels.s04_bullet_foundationinterior3);
				upOption.BulletTextList.Add("s04_bullet_foundationinterior4", URLabels.s04_bullet_foundationinterior4);
				upOption.BulletTextList.Add("s04_bullet_foundationinterior5", URLabels.s04_bullet_foundationinterior5);

				if (!hasQR1) {
					QRImageOption qr1 = new QRImageOption();
					qr1.Text = URLabels.s04_FoundationQRCode1Text;
					qr1.Url = URLabels.s04_FoundationQRCode1URL;
					qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
					upOption.QRList.Add(qr1);
					hasQR1 = true;
				}

				upgradeItem.OptionList.Add(upOption);
			}

			// reset the upgrade recommended bool variable to test for exterior insulation upgrades
			upgradeRecommended = false;
			// A fresh option keeps exterior lines apart from the interior ones. The interior
			// option already added to OptionList is not touched again.
			upOption = new UpgradeOption();
			// Same rank-matching comparison as above, over the exterior added insulation
			// composite, using the exterior text and four exterior bullets.
			foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.ExteriorAddedInsulation.Composite) {
				RsiSection matchedSection = matchedFoundation.Wall.Construction.ExteriorAddedInsulation.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));
				if (matchedSection == null) {
					matchedSection = new RsiSection();
				}
				if (sectionUpgrade.NominalRsi > matchedSection.NominalRsi) {
					upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_exteriorWall,
						foundationUpgrade.Label, sectionUpgrade.Percentage, sectionUpgrade.NominalRsi - matchedSection.NominalRsi,
						Math.Round(
							Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, sectionUpgrade.NominalRsi - matchedSection.NominalRsi),
							1)));
					upgradeRecommended = true;
				}
			}

			if (upgradeRecommended) {
				upOption.ComponentName = foundationUpgrade.Label;
				upOption.BulletTextList.Add("s04_bullet_foundationexterior1", URLabels.s04_bullet_foundationexterior1);
				upOption.BulletTextList.Add("s04_bullet_foundationexterior2", URLabels.s04_bullet_foundationexterior2);
				upOption.BulletTextList.Add("s04_bullet_foundationexterior3", URLabels.s04_bullet_foundationexterior3);
				upOption.BulletTextList.Add("s04_bullet_foundationexterior4", URLabels.s04_bullet_foundationexterior4);

				if (!hasQR1) {
					QRImageOption qr1 = new QRImageOption();
					qr1.Text = URLabels.s04_FoundationQRCode1Text;
					qr1.Url = URLabels.s04_FoundationQRCode1URL;
					qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
					upOption.QRList.Add(qr1);
					hasQR1 = true;
				}
				upgradeItem.OptionList.Add(upOption);
			}

			// reset the upgrade recommended bool variable to test for PonyWallType upgrades
			upgradeRecommended = false;
			upOption = new UpgradeOption();
			// Pony wall sections are tested only when the upgraded basement has a pony wall. The
			// base basement's pony wall composite is then read directly.
			if (foundationUpgrade.Wall.Construction.PonyWallType != null) {
				foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.PonyWallType.Composite) {
					RsiSection matchedSection = matchedFoundation.Wall.Construction.PonyWallType.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));
					if (matchedSection == null) {
						matchedSection = new RsiSection();
					}
					if (sectionUpgrade.NominalRsi > matchedSection.NominalRsi) {
						upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_pony_wall_sections,
							foundationUpgrade.Label, sectionUpgrade.Percentage, sectionUpgrade.NominalRsi - matchedSection.NominalRsi,
							Math.Round(
								Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric,
									sectionUpgrade.NominalRsi - matchedSection.NominalRsi), 1)));
						upgradeRecommended = true;
					}
				}

				if (upgradeRecommended) {
					upOption.ComponentName = foundationUpgrade.Label;
					upOption.BulletTextList.Add("s04_bullet_foundationinterior_pony_wall_01",
						URLabels.s04_bullet_foundationinterior_pony_wall_01);
					upOption.BulletTextList.Add("s04_bullet_foundationinterior_pony_wall_02",
						URLabels.s04_bullet_foundationinterior_pony_wall_02);
					upOption.BulletTextList.Add("s04_bullet_foundationinterior_pony_wall_03",
						URLabels.s04_bullet_foundationinterior_pony_wall_03);
					upOption.BulletTextList.Add("s04_bullet_foundationinterior_pony_wall_04",
						URLabels.s04_bullet_foundationinterior_pony_wall_04);
					upOption.BulletTextList.Add("s04_bullet_foundationinterior_pony_wall_05",
						URLabels.s04_bullet_foundationinterior_pony_wall_05);
					upOption.BulletTextList.Add("s04_bullet_foundationinterior_pony_wall_06",
						URLabels.s04_bullet_foundationinterior_pony_wall_06);
					upOption.BulletTextList.Add("s04_bullet_foundationinterior_pony_wall_07",
						URLabels.s04_bullet_foundationinterior_pony_wall_07);

					if (!hasQR1) {
						QRImageOption qr1 = new QRImageOption();
						qr1.Text = URLabels.s04_FoundationQRCode1Text;
						qr1.Url = URLabels.s04_FoundationQRCode1URL;
						qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
						upOption.QRList.Add(qr1);
						hasQR1 = true;
					}

					upgradeItem.OptionList.Add(upOption);
				}
			}

			// The base added-to-slab value defaults to 0 when the base has none, so any positive
			// upgraded value counts as a gain. For example, 1.76 upgraded with none on the base
			// gives a DifferenceRSI of 1.76.
			decimal baseAddedInsulation = default(decimal);
			// calculate additional change in RSI values for Floor
			if (matchedFoundation.Floor.Construction.AddedToSlab != null) {
				baseAddedInsulation = matchedFoundation.Floor.Construction.AddedToSlab.NominalInsulation;
			}

			// With no added-to-slab insulation on the upgraded basement, no floor option is
			// created, whatever the base holds.
			if ((foundationUpgrade.Floor.Construction.AddedToSlab != null) && foundationUpgrade.Floor.Construction.AddedToSlab.NominalInsulation > baseAddedInsulation) {
				upOption = new UpgradeOption();
				upOption.DifferenceRSI = foundationUpgrade.Floor.Construction.AddedToSlab.NominalInsulation -
				                         baseAddedInsulation;
				upOption.DifferenceInsulationValue = Math.Round(
					Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, upOption.DifferenceRSI), 1);
				upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_addedToSlab, foundationUpgrade.Label,
					upOption.DifferenceRSI, upOption.DifferenceInsulationValue));
				upOption.ComponentName = foundationUpgrade.Label;
				upOption.BulletTextList.Add("s04_bullet_foundationbasement1", URLabels.s04_bullet_foundationbasement1);
				upOption.BulletTextList.Add("s04_bullet_foundationbasement2", URLabels.s04_bullet_foundationbasement2);
				upOption.BulletTextList.Add("s04_bullet_foundationbasement3", URLabels.s04_bullet_foundationbasement3);
				upOption.BulletTextList.Add("s04_bullet_foundationbasement4", URLabels.s04_bullet_foundationbasement4);
				upOption.BulletTextList.Add("s04_bullet_foundationbasement5", URLabels.s04_bullet_foundationbasement5);
				upOption.BulletTextList.Add("s04_bullet_foundationbasement6", URLabels.s04_bullet_foundationbasement6);

				if (!hasQR1) {
					QRImageOption qr1 = new QRImageOption();
					qr1.Text = URLabels.s04_FoundationQRCode1Text;
					qr1.Url = URLabels.s04_FoundationQRCode1URL;
					qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
					upOption.QRList.Add(qr1);
					hasQR1 = true;
				}

				upgradeItem.OptionList.Add(upOption);
			}

			// Floor headers nested in this basement's Components. Each improved header gets its
			// own option, named with the header's label rather than the basement's.
			foreach (BaseComponent baseComponent in foundationUpgrade.Components) {
				if (baseComponent is ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader) {
					// handle special case of floorheader add a floor header class
					ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader headerUpgrade =
						(ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader) baseComponent;
					// The explicit cast needs the base component with the same Id to be a
					// FloorHeader. When no component matches, FirstOrDefault returns null and the
					// cast yields null.
					ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader matchedHeader =
						(ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader) matchedFoundation
							.Components.FirstOrDefault(x => x.Id.Equals(headerUpgrade.Id));
					// Compares the nominal insulation of the two headers' construction types. Only
					// a strict increase produces an option.
					if (headerUpgrade.Construction.Type.NominalInsulation > matchedHeader.Construction.Type.NominalInsulation) {
						upOption = new UpgradeOption();
						upOption.DifferenceRSI = headerUpgrade.Construction.Type.NominalInsulation -
						                         matchedHeader.Construction.Type.NominalInsulation;
						upOption.DifferenceInsulationValue = Math.Round(
							Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, upOption.DifferenceRSI), 1);
						upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_header,
							headerUpgrade.Label, upOption.DifferenceRSI, upOption.DifferenceInsulationValue));
						upOption.ComponentName = headerUpgrade.Label;
						upOption.BulletTextList.Add("s04_bullet_foundationheaders1", URLabels.s04_bullet_foundationheaders1);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders2", URLabels.s04_bullet_foundationheaders2);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders3", URLabels.s04_bullet_foundationheaders3);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders4", URLabels.s04_bullet_foundationheaders4);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders5", URLabels.s04_bullet_foundationheaders5);

						if (!hasQR1){
							QRImageOption qr1 = new QRImageOption();
							qr1.Text = URLabels.s04_FoundationQRCode1Text;
							qr1.Url = URLabels.s04_FoundationQRCode1URL;
							qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
							upOption.QRList.Add(qr1);
							hasQR1 = true;
						}

						upgradeItem.OptionList.Add(upOption);
					}
				}
			}
		}

		/// <summary>
		/// Works like UpgradeBasement for one upgraded walkout and its base of the same Id. It
		/// checks interior, exterior and pony wall composites by Rank, then the floor's FloorsAbove
		/// insulation, then nested floor headers. The floor test reads FloorsAbove on both sides
		/// without a null check, and the matched base walkout must exist.
		/// </summary>
		private static void UpgradeWalkout(Walkout foundationUpgrade, List<Walkout> walkoutBase, UpgradeItem upgradeItem) {
			Walkout matchedFoundation = walkoutBase.FirstOrDefault(x => x.Id.Equals(foundationUpgrade.Id));
			UpgradeOption upOption = new UpgradeOption();
			// Local, so each walkout attaches the QR image to its own first option.
			bool hasQR1 = false;
			bool upgradeRecommended = false;
			
			// Each improved interior section adds a line to one shared option. A base section
			// missing at that Rank is replaced by a new RsiSection for the comparison.
			foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.InteriorAddedInsulation.Composite) {
				RsiSection matchedSection = matchedFoundation.Wall.Construction.InteriorAddedInsulation.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));
				if (matchedSection == null) {
					matchedSection = new RsiSection();
				}
				if (sectionUpgrade.NominalRsi > matchedSection.NominalRsi) {
					upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_interiorWall,
						foundationUpgrade.Label, sectionUpgrade.Percentage, sectionUpgrade.NominalRsi - matchedSection.NominalRsi, 
						Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, sectionUpgrade.NominalRsi - matchedSection.NominalRsi), 1)));
					upgradeRecommended = true;
				}
			}

			if (upgradeRecommended) {
				upOption.ComponentName = foundationUpgrade.Label;
				upOption.BulletTextList.Add("s04_bullet_foundationinterior1", URLabels.s04_bullet_foundationinterior1);
				upOption.BulletTextList.Add("s04_bullet_foundationinterior2", URLabels.s04_bullet_foundationinterior2);
				upOption.BulletTextList.Add("s04_bullet_foundationinterior3", URLabels.s04_bullet_foundationinterior3);
				upOption.BulletTextList.Add("s04_bullet_foundationinterior4", URLabels.s04_bullet_foundationinterior4);

				if (!hasQR1) {
					QRImageOption qr1 = new QRImageOption();
					qr1.Text = URLabels.s04_FoundationQRCode1Text;
					qr1.Url = URLabels.s04_FoundationQRCode1URL;
					qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
					upOption.QRList.Add(qr1);
					hasQR1 = true;
				}

				upgradeItem.OptionList.Add(upOption);
			}

			// reset the upgrade recommended bool variable to test for exterior insulation upgrades
			upgradeRecommended = false;
			// A fresh option, so exterior results form a separate entry in OptionList from the
			// interior results.
			upOption = new UpgradeOption();
			foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.ExteriorAddedInsulation.Composite) {
				RsiSection matchedSection = matchedFoundation.Wall.Construction.ExteriorAddedInsulation.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));
				if (matchedSection == null) {
					matchedSection = new RsiSection();
				}
				if (sectionUpgrade.NominalRsi > matchedSection.NominalRsi) {
					upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_exteriorWall,
						foundationUpgrade.Label, sectionUpgrade.Percentage, sectionUpgrade.NominalRsi - matchedSection.NominalRsi,
						Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, sectionUpgrade.NominalRsi - matchedSection.NominalRsi), 1)));
					upgradeRecommended = true;
				}
			}

			if (upgradeRecommended){
				upOption.ComponentName = foundationUpgrade.Label;
				upOption.BulletTextList.Add("s04_bullet_foundationexterior1", URLabels.s04_bullet_foundationexterior1);
				upOption.BulletTextList.Add("s04_bullet_foundationexterior2", URLabels.s04_bullet_foundationexterior2);
				upOption.BulletTextList.Add("s04_bullet_foundationexterior3", URLabels.s04_bullet_foundationexterior3);
				upOption.BulletTextList.Add("s04_bullet_foundationexterior4", URLabels.s04_bullet_foundationexterior4);

				if (!hasQR1) {
					QRImageOption qr1 = new QRImageOption();
					qr1.Text = URLabels.s04_FoundationQRCode1Text;
					qr1.Url = URLabels.s04_FoundationQRCode1URL;
					qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
					upOption.QRList.Add(qr1);
					hasQR1 = true;
				}

				upgradeItem.OptionList.Add(upOption);
			}

			// reset the upgrade recommended bool variable to test for PonyWallType upgrades
			upgradeRecommended = false;
			upOption = new UpgradeOption();
			// The pony wall test runs only when the upgraded walkout defines a pony wall. Its
			// option receives the four interior bullet keys.
			if (foundationUpgrade.Wall.Construction.PonyWallType != null){
				foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.PonyWallType.Composite) {
					RsiSection matchedSection = matchedFoundation.Wall.Construction.PonyWallType.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));
					if (matchedSection == null) {
						matchedSection = new RsiSection();
					}
					if (sectionUpgrade.NominalRsi > matchedSection.NominalRsi){
						upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_pony_wall_sections,
							foundationUpgrade.Label, sectionUpgrade.Percentage, sectionUpgrade.NominalRsi - matchedSection.NominalRsi,
							Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric,
								sectionUpgrade.NominalRsi - matchedSection.NominalRsi), 1)));
						upgradeRecommended = true;
					}
				}

				if (upgradeRecommended) {
					upOption.ComponentName = foundationUpgrade.Label;
					upOption.BulletTextList.Add("s04_bullet_foundationinterior1", URLabels.s04_bullet_foundationinterior1);
					upOption.BulletTextList.Add("s04_bullet_foundationinterior2", URLabels.s04_bullet_foundationinterior2);
					upOption.BulletTextList.Add("s04_bullet_foundationinterior3", URLabels.s04_bullet_foundationinterior3);
					upOption.BulletTextList.Add("s04_bullet_foundationinterior4", URLabels.s04_bullet_foundationinterior4);

					if (!hasQR1) {
						QRImageOption qr1 = new QRImageOption();
						qr1.Text = URLabels.s04_FoundationQRCode1Text;
						qr1.Url = URLabels.s04_FoundationQRCode1URL;
						qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
						upOption.QRList.Add(qr1);
						hasQR1 = true;
					}
					
					upgradeItem.OptionList.Add(upOption);
				}
			}
			// calculate build option changes to Slab upgrade
			if (foundationUpgrade.Floor.Construction.FloorsAbove.NominalInsulation > matchedFoundation.Floor.Construction.FloorsAbove.NominalInsulation) {
				upOption = new UpgradeOption();
				upOption.DifferenceRSI = foundationUpgrade.Floor.Construction.FloorsAbove.NominalInsulation - matchedFoundation.Floor.Construction.FloorsAbove.NominalInsulation;
				upOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, upOption.DifferenceRSI), 1);
				upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_crawlspace_addedToSlab, foundationUpgrade.Label, upOption.DifferenceRSI,
					upOption.DifferenceInsulationValue));
				upOption.ComponentName = foundationUpgrade.Label;
				upOption.BulletTextList.Add("s04_bullet_foundationbasement1", URLabels.s04_bullet_foundationbasement1);
				upOption.BulletTextList.Add("s04_bullet_foundationbasement2", URLabels.s04_bullet_foundationbasement2);
				upOption.BulletTextList.Add("s04_bullet_foundationbasement3", URLabels.s04_bullet_foundationbasement3);
				upOption.BulletTextList.Add("s04_bullet_foundationbasement4", URLabels.s04_bullet_foundationbasement4);
				upOption.BulletTextList.Add("s04_bullet_foundationbasement5", URLabels.s04_bullet_foundationbasement5);
				upOption.BulletTextList.Add("s04_bullet_foundationbasement6", URLabels.s04_bullet_foundationbasement6);

				if (!hasQR1) {
					QRImageOption qr1 = new QRImageOption();
					qr1.Text = URLabels.s04_FoundationQRCode1Text;
					qr1.Url = URLabels.s04_FoundationQRCode1URL;
					qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
					upOption.QRList.Add(qr1);
					hasQR1 = true;
				}
				
				upgradeItem.OptionList.Add(upOption);
			}

			// Nested floor headers, handled exactly as in UpgradeBasement: one option per header
			// whose construction type's nominal insulation rose.
			foreach (BaseComponent baseComponent in foundationUpgrade.Components) {
				if (baseComponent is ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader) {
					// handle special case of floorheader add a floor header class
					ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader headerUpgrade =
						(ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader) baseComponent;
					ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader matchedHeader =
						(ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader) matchedFoundation
							.Components.FirstOrDefault(x => x.Id.Equals(headerUpgrade.Id));
					if (headerUpgrade.Construction.Type.NominalInsulation > matchedHeader.Construction.Type.NominalInsulation){
						upOption = new UpgradeOption();
						upOption.DifferenceRSI = headerUpgrade.Construction.Type.NominalInsulation -
						                         matchedHeader.Construction.Type.NominalInsulation;
						upOption.DifferenceInsulationValue =
							Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, upOption.DifferenceRSI),
								1);
						upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_header,
							headerUpgrade.Label, upOption.DifferenceRSI, upOption.DifferenceInsulationValue));
						upOption.ComponentName = headerUpgrade.Label;
						upOption.BulletTextList.Add("s04_bullet_foundationheaders1", URLabels.s04_bullet_foundationheaders1);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders2", URLabels.s04_bullet_foundationheaders2);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders3", URLabels.s04_bullet_foundationheaders3);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders4", URLabels.s04_bullet_foundationheaders4);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders5", URLabels.s04_bullet_foundationheaders5);

						if (!hasQR1) {
							QRImageOption qr1 = new QRImageOption();
							qr1.Text = URLabels.s04_FoundationQRCode1Text;
							qr1.Url = URLabels.s04_FoundationQRCode1URL;
							qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
							upOption.QRList.Add(qr1);
							hasQR1 = true;
						}
						upgradeItem.OptionList.Add(upOption);
					}
				}
			}
		}

		/// <summary>
		/// Compares one upgraded crawlspace with the base crawlspace of the same Id. It appends up
		/// to one option for wall sections, one for added-to-slab insulation, one for floor-above
		/// insulation when the floor is not heated, and one per improved nested floor header. The
		/// matched base crawlspace is read without checks, so it must exist.
		/// </summary>
		private static void UpgradeCrawlspace(Crawlspace crawlspaceUpgrade, List<Crawlspace> crawlspaceBase, UpgradeItem upgradeItem) {
			// Local, so each crawlspace attaches the QR image to its own first option.
			bool hasQR1 = false;
			bool upgradeRecommended = false;
			UpgradeOption upOption = new UpgradeOption();
			Crawlspace matchedCrawlspace = crawlspaceBase.FirstOrDefault(x => x.Id.Equals(crawlspaceUpgrade.Id));
			// Test for Foundation Wall (do not test header, a seperate value calculation)
			foreach (RsiSection sectionUpgrade in crawlspaceUpgrade.Wall.Construction.Type.Composite) {
				RsiSection matchedSection = matchedCrawlspace.Wall.Construction.Type.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));
				if (matchedSection == null) {
					matchedSection = new RsiSection();
				}
				if (sectionUpgrade.NominalRsi > matchedSection.NominalRsi) {
					upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_crawlspace_wall,
						crawlspaceUpgrade.Label, sectionUpgrade.Percentage, sectionUpgrade.NominalRsi - matchedSection.NominalRsi,
						Math.Round(
							Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric,
								sectionUpgrade.NominalRsi - matchedSection.NominalRsi), 1)));
					upgradeRecommended = true;
				}
			}

			// The wall option uses the s02 crawlspace bullet keys, while the floor options below
			// use the s04 keys.
			if (upgradeRecommended){
				upOption.ComponentName = crawlspaceUpgrade.Label;
				upOption.BulletTextList.Add("s02_bullet_foundationcrawlspace1", URLabels.s02_bullet_foundationcrawlspace1);
				upOption.BulletTextList.Add("s02_bullet_foundationcrawlspace2", URLabels.s02_bullet_foundationcrawlspace2);
				upOption.BulletTextList.Add("s02_bullet_foundationcrawlspace3", URLabels.s02_bullet_foundationcrawlspace3);
				upOption.BulletTextList.Add("s02_bullet_foundationcrawlspace4", URLabels.s02_bullet_foundationcrawlspace4);

				if (!hasQR1) {
					QRImageOption qr1 = new QRImageOption();
					qr1.Text = URLabels.s04_FoundationQRCode1Text;
					qr1.Url = URLabels.s04_FoundationQRCode1URL;
					qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
					upOption.QRList.Add(qr1);
					hasQR1 = true;
				}

				upgradeItem.OptionList.Add(upOption);
			}

			// calculate additional change in RSI values for Floor
			decimal matchedAddedInsulation = default(decimal);
			decimal upgradedAddedInsulation = default(decimal);
			if (crawlspaceUpgrade.Floor.Construction.AddedToSlab != null) {
				upgradedAddedInsulation = crawlspaceUpgrade.Floor.Construction.AddedToSlab.NominalInsulation;
			}
			if (matchedCrawlspace.Floor.Construction.AddedToSlab != null) {
				matchedAddedInsulation = matchedCrawlspace.Floor.Construction.AddedToSlab.NominalInsulation;
			}
			if (upgradedAddedInsulation > matchedAddedInsulation) {
				upOption = new UpgradeOption();
				upOption.DifferenceRSI = upgradedAddedInsulation - matchedAddedInsulation;
				upOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric,
					upOption.DifferenceRSI), 1);
				upOption.ComponentName = crawlspaceUpgrade.Label;
				upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_crawlspace_floorAbove_heated,
					crawlspaceUpgrade.Label, upOption.DifferenceRSI, upOption.DifferenceInsulationValue));
				upOption.BulletTextList.Add("s04_bullet_foundationcrawlspace1", URLabels.s04_bullet_foundationcrawlspace1);
				upOption.BulletTextList.Add("s04_bullet_foundationcrawlspace2", URLabels.s04_bullet_foundationcrawlspace2);
				upOption.BulletTextList.Add("s04_bullet_foundationcrawlspace3", URLabels.s04_bullet_foundationcrawlspace3);

				if (!hasQR1) {
					QRImageOption qr1 = new QRImageOption();
					qr1.Text = URLabels.s04_FoundationQRCode1Text;
					qr1.Url = URLabels.s04_FoundationQRCode1URL;
					qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
					upOption.QRList.Add(qr1);
					hasQR1 = true;
				}

				upgradeItem.OptionList.Add(upOption);
			}

			// calculate build option changes to FH:Unheated Upgrade
			// if the upgraded floor is heated the floor above insulation is not tested
			if (!crawlspaceUpgrade.Floor.Construction.HeatedFloor){
				// For an unheated floor, a rise in FloorsAbove nominal insulation adds its own
				// option, separate from any added-to-slab option above.
				if (crawlspaceUpgrade.Floor.Construction.FloorsAbove.NominalInsulation > matchedCrawlspace.Floor.Construction.FloorsAbove.NominalInsulation) {
					upOption = new UpgradeOption();
					upOption.DifferenceRSI = crawlspaceUpgrade.Floor.Construction.FloorsAbove.NominalInsulation - matchedCrawlspace.Floor.Construction.FloorsAbove.NominalInsulation;
					upOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.Rsi,
						eUnitType.Metric, upOption.DifferenceRSI), 1);
					upOption.ComponentName = crawlspaceUpgrade.Label;
					upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_crawlspace_floorAbove_unheated,
						crawlspaceUpgrade.Label, upOption.DifferenceRSI, upOption.DifferenceInsulationValue));
					upOption.BulletTextList.Add("s04_bullet_foundationcrawlspace1", URLabels.s04_bullet_foundationcrawlspace1);
					upOption.BulletTextList.Add("s04_bullet_foundationcrawlspace2", URLabels.s04_bullet_foundationcrawlspace2);
					upOption.BulletTextList.Add("s04_bullet_foundationcrawlspace3", URLabels.s04_bullet_foundationcrawlspace3);

					if (!hasQR1) {
						QRImageOption qr1 = new QRImageOption();
						qr1.Text = URLabels.s04_FoundationQRCode1Text;
						qr1.Url = URLabels.s04_FoundationQRCode1URL;
						qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
						upOption.QRList.Add(qr1);
						hasQR1 = true;
					}
					upgradeItem.OptionList.Add(upOption);
				}
			}
	
			// Nested floor headers, handled exactly as in UpgradeBasement, each improved one
			// becoming a separate option named after the header.
			foreach (BaseComponent baseComponent in crawlspaceUpgrade.Components) {
				if (baseComponent is ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader) {
					// handle special case of floorheader add a floor header class
					ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader headerUpgrade =
						(ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader) baseComponent;
					ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader matchedHeader =
						(ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader) matchedCrawlspace
							.Components.FirstOrDefault(x => x.Id.Equals(headerUpgrade.Id));
					if (headerUpgrade.Construction.Type.NominalInsulation > matchedHeader.Construction.Type.NominalInsulation){
						upOption = new UpgradeOption();
						upOption.DifferenceRSI = headerUpgrade.Construction.Type.NominalInsulation -
						                         matchedHeader.Construction.Type.NominalInsulation;
						upOption.DifferenceInsulationValue =
							Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, upOption.DifferenceRSI),
								1);
						upOption.UpgradeText.Add(string.Format(URLabels.s04_upgRec_foundation_basement_header,
							headerUpgrade.Label, upOption.DifferenceRSI, upOption.DifferenceInsulationValue));
						upOption.ComponentName = headerUpgrade.Label;
						upOption.BulletTextList.Add("s04_bullet_foundationheaders1", URLabels.s04_bullet_foundationheaders1);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders2", URLabels.s04_bullet_foundationheaders2);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders3", URLabels.s04_bullet_foundationheaders3);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders4", URLabels.s04_bullet_foundationheaders4);
						upOption.BulletTextList.Add("s04_bullet_foundationheaders5", URLabels.s04_bullet_foundationheaders5);

						if (!hasQR1) {
							QRImageOption qr1 = new QRImageOption();
							qr1.Text = URLabels.s04_FoundationQRCode1Text;
							qr1.Url = URLabels.s04_FoundationQRCode1URL;
							qr1.TextItalic = URLabels.s07_fr012_t001_keepheatin;
							upOption.QRList.Add(qr1);
							hasQR1 = true;
						}
						upgradeItem.OptionList.Add(upOption);
					}
				}
			}
		}

		/// <summary>
		/// Packs a slab's label and up to two insulation entries into a FoundationComponentItems.
		/// AddedToSlab is set only when the slab has a floor with added-to-slab insulation, and
		/// ThermalBreakEdge only when the slab has a wall. Any entry not set here keeps whatever
		/// FoundationComponentItems gives it by default.
		/// </summary>
		public static FoundationComponentItems CalculateSlab(Slab slab) {
			FoundationComponentItems masterItem = new FoundationComponentItems();
			masterItem.Typename = slab.Label;

			// ADD INSULATION START
			ERSHouseInput.foundation addedValue;

			// Both Floor and AddedToSlab are checked, so a slab with a floor but no added
			// insulation leaves AddedToSlab unset.
			if (slab.Floor != null && slab.Floor.Construction.AddedToSlab != null) {
				addedValue = new ERSHouseInput.foundation {
					type = "Slab",
					SubCategory = "AddedToSlab"
				};

				// Effective values come from RValue and nominal values from NominalInsulation.
				// Each RSI is converted and rounded to one decimal for the matching R field.
				addedValue.effective_rsi = slab.Floor.Construction.AddedToSlab.RValue;
				addedValue.effective_r = Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, addedValue.effective_rsi), 1);
				addedValue.nominal_rsi = slab.Floor.Construction.AddedToSlab.NominalInsulation;
				addedValue.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, addedValue.nominal_rsi), 1);
				addedValue.name = slab.Label;
				masterItem.AddedToSlab = addedValue;
			}
			// ADD INSULATION END

			// ADD WALL INSULATION START
			if (slab.Wall != null) {
				addedValue = new ERSHouseInput.foundation {
					type = "Slab",
					SubCategory = "Edge",
				};

				// Both the effective and nominal edge values are taken from the wall's
				// ThermalBreak, so the edge comparison in FoundationUpgrade uses that one number.
				addedValue.effective_rsi = slab.Wall.RValues.ThermalBreak;
				addedValue.effective_r = Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, addedValue.effective_rsi), 1);
				addedValue.name = slab.Label;
				addedValue.nominal_rsi = slab.Wall.RValues.ThermalBreak;
				addedValue.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, addedValue.nominal_rsi), 2);
				masterItem.ThermalBreakEdge = addedValue;
			}
			// ADD WALL INSULATION END

			return masterItem;
		}

		/// <summary>
		/// Packs a floor header's label and a single Header entry into a FoundationComponentItems.
		/// This is the only entry FoundationUpgrade reads when it compares headers.
		/// </summary>
		public static FoundationComponentItems CalculateFloorHeader(ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader floorHeader) {
			FoundationComponentItems masterItem = new FoundationComponentItems();
			masterItem.Typename = floorHeader.Label;
			// ADD INSULATION START
			ERSHouseInput.foundation addedValue;

			addedValue = new ERSHouseInput.foundation {
				type = "FloorHeader",
				SubCategory = "FloorHeader"
			};

			addedValue = new ERSHouseInput.foundation();

			addedValue.name = floorHeader.Label;
			// A missing construction type sets all four numeric fields to -1. No stored nominal
			// value can be below that, so an upgraded header in this state never wins the
			// comparison in FoundationUpgrade.
			if (floorHeader.Construction.Type == null) {
				addedValue.effective_rsi = -1;
				addedValue.effective_r = -1;
				addedValue.nominal_rsi = -1;
				addedValue.nominal_r = -1;
			} else{
				// Effective RSI comes from the type's RValue and nominal RSI from
				// NominalInsulation. Each is converted to the R field.
				addedValue.effective_rsi = floorHeader.Construction.Type.RValue;
				addedValue.effective_r = Math.Round(Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, addedValue.effective_rsi), 1);
				addedValue.nominal_rsi = floorHeader.Construction.Type.NominalInsulation;
				addedValue.nominal_r = Conversions.ConvertUnits(eConversionType.Rsi, eUnitType.Metric, addedValue.nominal_rsi);
			}

			masterItem.Header = addedValue;
			// ADD INSULATION END

			return masterItem;
		}
	}
}
