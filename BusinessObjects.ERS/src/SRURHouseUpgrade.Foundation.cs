/*
 * Builds the foundation part of a renovation upgrade report by matching each upgraded foundation
 * component to the base-house component with the same Id and turning every change in nominal
 * insulation into an upgrade option. FoundationUpgrade runs only when an upgraded foundation
 * rating and foundation upgrade settings both exist. It fills one UpgradeItem with rating
 * reductions, text and an icon. It then hands that same item to per-type helpers for basements,
 * walkouts and crawlspaces, and runs its own slab and floor header loops, which append options to
 * it. The item is published to UpgradeList only if at least one option was added.
 */
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ResourcesLibrary.ERSReports;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects.ERS
{
    public partial class SRURHouseUpgrade
    {
        #region Fondation Upgrade Options
        /// <summary>
        /// Reads the ERS results, the house file upgrades and the advisor options, and writes at
        /// most one entry to UpgradeList.
        /// </summary>
        public void FoundationUpgrade()
        {
            // An empty or null upgraded foundation rating skips the whole section.
            // Settings.Foundation must be non-null because its priority is read below.
            if (!String.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRFoundationERSRating.Value) && h2k.EnergyUpgrades.Settings.Foundation != null)
            {
                UpgradeItem upgradeItem = new UpgradeItem();
                // This first instance is never added; each slab and floor header change below
                // replaces it with a fresh option.
                UpgradeOption upgradeOption = new UpgradeOption();
                // The reduction is the base rating minus the rating with the foundation upgrade
                // applied. For example, 120 and 112 give 8.
                upgradeItem.SOCRatingReduction = (decimal)ersProgram.ErsResults.Tsv.ERSRating.Value - BusinessObjects.ERS.ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRFoundationERSRating.Value);
                // Same subtraction for the HOC ratings; both operands arrive as strings and are
                // converted through setStringToDecimal.
                upgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - BusinessObjects.ERS.ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRFoundationERSRating.Value);
                // The configured priority becomes the item's sort order in the report.
                upgradeItem.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.Foundation.priority);
                upgradeItem.UpgradeType = BusinessObjects.ERS.UpgradeType.Foundation;
                upgradeItem.Title = SRURLabels.Foundation_title;
                // Fills the paragraph template with the base house's foundation heat-loss
                // percentage and its building type text.
                upgradeItem.Paragraph = string.Format(SRURLabels.Foundation_Action, HouseOutput.HeatLossBase.ValuesPercent.BasementFoundations, HouseOutput.HouseInfo.BuildingTypeText_varHouse);
                upgradeItem.Icon = ERSImages.RUR_Image_insulate_foundation;
                upgradeItem.AdvisorComments = ersProgram.ErsOptions.RURComments.Foundation;

                // Upgrade components hold the proposed values and base components hold the current
                // house; every comparison pairs them by Id.
                List<Basement> basementsUpgrade = h2k.GetUpgradesByType<Basement>();
                List<Basement> basementBase = h2k.GetComponentsByType<Basement>();
                foreach (Basement foundationUpgrade in basementsUpgrade)
                {
                    // The helper may append options to upgradeItem for interior, exterior and pony
                    // wall insulation and for the basement floor.
                    UpgradeBasement(foundationUpgrade, basementBase, upgradeItem);
                }
                // Walkout
                List<Walkout> walkoutUpgrades = h2k.GetUpgradesByType<Walkout>();
                List<Walkout> walkoutBase = h2k.GetComponentsByType<Walkout>();
                foreach (Walkout foundationUpgrade in walkoutUpgrades)
                {
                    UpgradeWalkout(foundationUpgrade, walkoutBase, upgradeItem);
                }
                // Crawl Space
                List<Crawlspace> crawlspaceUpgrades = h2k.GetUpgradesByType<Crawlspace>();
                List<Crawlspace> crawlspaceBase = h2k.GetComponentsByType<Crawlspace>();
                foreach (Crawlspace foundationUpgrade in crawlspaceUpgrades)
                {
                    UpgradeCrawlspace(foundationUpgrade, crawlspaceBase, upgradeItem);
                }
                // Slab
                List<Slab> slabUpgrades = h2k.GetUpgradesByType<Slab>();
                List<Slab> slabBase = h2k.GetComponentsByType<Slab>();
                foreach (Slab foundationUpgrade in slabUpgrades)
                {
                    // Base slab with the same Id, or null when the base house has none.
                    var baseFoundation = slabBase.FirstOrDefault(x => x.Id.Equals(foundationUpgrade.Id));
                    // Both the upgraded and base slabs go through CalculateSlab, so the edge and
                    // under-slab RSI values being compared come from the same calculation.
                    FoundationComponentItems slab = FoundationComponents.CalculateSlab(foundationUpgrade);
                    FoundationComponentItems baseItems = FoundationComponents.CalculateSlab(baseFoundation);
                    //Slab Edge difference
                    if (slab.ThermalBreakEdge.nominal_rsi != baseItems.ThermalBreakEdge.nominal_rsi)
                    {
                        upgradeOption = new UpgradeOption();
                        // The difference is upgrade minus base. For example, 1.76 against 0 gives
                        // 1.76, shown as RSI and as an R-value rounded to one decimal.
                        upgradeOption.DifferenceRSI = slab.ThermalBreakEdge.nominal_rsi - baseItems.ThermalBreakEdge.nominal_rsi;
                        upgradeOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.RSIToR, eUnitType.NA, upgradeOption.DifferenceRSI), 1);
                        upgradeOption.UpgradeText.Add(String.Format(SRURLabels.Foundation_Upgrade_Slab_On_Grade_Edge, slab.Typename, upgradeOption.DifferenceRSI, upgradeOption.DifferenceInsulationValue));
                        upgradeOption.ComponentName = slab.Typename;
                        // Each option carries the same two bullets, keyed by a fixed name and by
                        // the general URL label.
                        upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                        upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);
                        upgradeItem.OptionList.Add(upgradeOption);
                    }
                    //Slab Added to the Slab Difference
                    if (slab.AddedToSlab.nominal_rsi != baseItems.AddedToSlab.nominal_rsi)
                    {
                        upgradeOption = new UpgradeOption();
                        upgradeOption.DifferenceRSI = slab.AddedToSlab.nominal_rsi - baseItems.AddedToSlab.nominal_rsi;
                        upgradeOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.RSIToR, eUnitType.NA, upgradeOption.DifferenceRSI), 1);
                        upgradeOption.UpgradeText.Add(String.Format(SRURLabels.Foundation_Upgrade_Slab_On_Grade, slab.Typename, upgradeOption.DifferenceRSI, upgradeOption.DifferenceInsulationValue));
                        upgradeOption.ComponentName = slab.Typename;
                        upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                        upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);
                        upgradeItem.OptionList.Add(upgradeOption);
                    }
                }
                // Floor Header
                List<FloorHeader> floorHeaderBase = new List<FloorHeader>();
                foreach (Basement foundationBase in basementBase)
                {
                    for (int i = 0; i < foundationBase.Components.Count; i++)
                    {
                        // An exact type comparison, so only components whose runtime type is
                        // FloorHeader itself are collected, not derived types.
                        if (foundationBase.Components[i].GetType().Equals(typeof(FloorHeader)))
                            floorHeaderBase.Add((FloorHeader)foundationBase.Components[i]);
                    }
                }
                foreach (Crawlspace foundationBase in crawlspaceBase)
                {
                    for (int i = 0; i < foundationBase.Components.Count; i++)
                    {
                        if (foundationBase.Components[i].GetType().Equals(typeof(FloorHeader)))
                            floorHeaderBase.Add((FloorHeader)foundationBase.Components[i]);
                    }
                }
                foreach (Walkout foundationBase in walkoutBase)
                {
                    for (int i = 0; i < foundationBase.Components.Count; i++)
                    {
                        if (foundationBase.Components[i].GetType().Equals(typeof(FloorHeader)))
                            floorHeaderBase.Add((FloorHeader)foundationBase.Components[i]);
                    }
                }
                // floorHeaderUpgrades holds the proposed headers. currentFloorHeaders holds the
                // base headers fetched by type and is where base values are looked up.
                List<FloorHeader> floorHeaderUpgrades = h2k.GetUpgradesByType<FloorHeader>();
                List<FloorHeader> currentFloorHeaders = h2k.GetComponentsByType<FloorHeader>();
                foreach (FloorHeader foundationUpgrade in floorHeaderUpgrades)
                {
                    foreach (FloorHeader foundationBase in floorHeaderBase)
                    {
                        // An upgraded header is compared only when its Id matches a nested base
                        // header. Each matching nested entry runs the comparison once, so a
                        // repeated Id adds the option again.
                        if (foundationBase.Id.Equals(foundationUpgrade.Id))
                        {
                            // Base values come from currentFloorHeaders by Id, not from the nested
                            // entry that matched.
                            var baseFoundation = currentFloorHeaders.FirstOrDefault(x => x.Id.Equals(foundationUpgrade.Id));
                            FoundationComponentItems floorheader = FoundationComponents.CalculateFloorHeader(foundationUpgrade);
                            FoundationComponentItems baseItems = FoundationComponents.CalculateFloorHeader(baseFoundation);
                            //Floor Header
                            if (floorheader.Header.nominal_rsi != baseItems.Header.nominal_rsi)
                            {
                                upgradeOption = new UpgradeOption();
                                upgradeOption.DifferenceRSI = floorheader.Header.nominal_rsi - baseItems.Header.nominal_rsi;
                                upgradeOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.RSIToR, eUnitType.NA, upgradeOption.DifferenceRSI), 1);
                                upgradeOption.ComponentName = floorheader.Typename;
                                // This text names the header by Header.name, while ComponentName
                                // above uses Typename.
                                upgradeOption.UpgradeText.Add(String.Format(SRURLabels.Foundation_Upgrade_Header, floorheader.Header.name, upgradeOption.DifferenceRSI, upgradeOption.DifferenceInsulationValue));
                                upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                                upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);
                                upgradeItem.OptionList.Add(upgradeOption);
                            }
                        }
                    }
                }
                // An item with no options is dropped, so the report shows no foundation section
                // when nothing changed.
                if (upgradeItem.OptionList.Count > 0)
                    UpgradeList.Add(upgradeItem);
            }
        }
        #endregion



        /// <summary>
        /// Compares one upgraded basement with its base by Id. It adds up to four options: interior
        /// wall, exterior wall, pony wall and floor. Each wall option gathers the text for all
        /// changed sections of that layer.
        /// </summary>
        private static void UpgradeBasement(Basement foundationUpgrade, List<Basement> basementBase, UpgradeItem upgradeItem)
        {
            // The matched base basement is reused for every comparison in this method.
            var baseBasemet = basementBase.FirstOrDefault(x => x.Id.Equals(foundationUpgrade.Id));
            bool isupgrade = false;
            UpgradeOption upgradeOption = new UpgradeOption();
            //Basement: Interior Wall upgrade
            foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.InteriorAddedInsulation.Composite)
            {
                // Sections are paired by Rank within the composite, not by position in the list.
                RsiSection sectionFromBase = baseBasemet.Wall.Construction.InteriorAddedInsulation.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));
                // A rank the base lacks is compared against a newly constructed RsiSection, so a
                // section added by the upgrade is still reported.
                if (sectionFromBase == null)
                    sectionFromBase = new RsiSection();
                if (sectionUpgrade.NominalRsi != sectionFromBase.NominalRsi)
                {
                    // Template arguments are the section percentage, the basement label, the RSI
                    // difference and that difference as an R-value rounded to one decimal.
                    upgradeOption.UpgradeText.Add(String.Format(SRURLabels.Foundation_Upgrade_Interior_Basement_Wall, sectionUpgrade.Percentage, foundationUpgrade.Label, sectionUpgrade.NominalRsi - sectionFromBase.NominalRsi, Math.Round(Conversions.ConvertUnits(eConversionType.RSIToR, eUnitType.NA, (sectionUpgrade.NominalRsi - sectionFromBase.NominalRsi)), 1)));
                    isupgrade = true;
                }
            }
            // Bullets are added once per layer after all its sections are checked, and only if
            // some section changed.
            if (isupgrade)
            {
                upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);
                upgradeItem.OptionList.Add(upgradeOption);
            }
            // A fresh option and a cleared flag keep exterior text from merging into the interior
            // option.
            upgradeOption = new UpgradeOption();
            isupgrade = false;
            //Basement: Exterior Wall upgrade
            foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.ExteriorAddedInsulation.Composite)
            {
                RsiSection sectionFromBase = baseBasemet.Wall.Construction.ExteriorAddedInsulation.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));
                if (sectionFromBase == null)
                    sectionFromBase = new RsiSection();

                if (sectionUpgrade.NominalRsi != sectionFromBase.NominalRsi)
                {
                    upgradeOption.UpgradeText.Add(String.Format(SRURLabels.Foundation_Upgrade_Exterior_Basement_Wall, sectionUpgrade.Percentage, foundationUpgrade.Label, sectionUpgrade.NominalRsi - sectionFromBase.NominalRsi, Math.Round(Conversions.ConvertUnits(eConversionType.RSIToR, eUnitType.NA, sectionUpgrade.NominalRsi - sectionFromBase.NominalRsi), 1)));
                    isupgrade = true;
                }
            }
            if (isupgrade)
            {
                upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);
                upgradeItem.OptionList.Add(upgradeOption);
            }
            //Basement: Pony Wall upgrade
            upgradeOption = new UpgradeOption();
            isupgrade = false;
            // Pony wall insulation is compared only when the upgraded basement defines a pony wall
            // type.
            if (foundationUpgrade.Wall.Construction.PonyWallType != null)
            {
                foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.PonyWallType.Composite)
                {
                    // The same Rank pairing as the interior and exterior walls, against the base
                    // basement's pony wall composite.
                    RsiSection sectionFromBase = baseBasemet.Wall.Construction.PonyWallType.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));
                    if (sectionFromBase == null)
                        sectionFromBase = new RsiSection();

                    if (sectionUpgrade.NominalRsi != sectionFromBase.NominalRsi)
                    {
                        upgradeOption.UpgradeText.Add(String.Format(SRURLabels.Foundation_Upgrade_Pony_Wall, sectionUpgrade.Percentage, foundationUpgrade.Label, sectionUpgrade.NominalRsi - sectionFromBase.NominalRsi, Math.Round(Conversions.ConvertUnits(eConversionType.RSIToR, eUnitType.NA, sectionUpgrade.NominalRsi - sectionFromBase.NominalRsi), 1)));
                        isupgrade = true;
                    }
                }
                if (isupgrade)
                {
                    upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                    upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);
                    upgradeItem.OptionList.Add(upgradeOption);
                }
            }
            // When the base floor has no added-to-slab insulation, the baseline is 0. For example,
            // an upgrade of 1.41 then reports a difference of 1.41.
            decimal baseRSIValue = 0;
            if (baseBasemet.Floor.Construction.AddedToSlab != null)
                baseRSIValue = baseBasemet.Floor.Construction.AddedToSlab.NominalInsulation;

            //Basement: Floor 
            upgradeOption = new UpgradeOption();
            // No floor option is produced when the upgraded basement has no added-to-slab
            // insulation, even if the base had some.
            if (foundationUpgrade.Floor.Construction.AddedToSlab != null && foundationUpgrade.Floor.Construction.AddedToSlab.NominalInsulation != baseRSIValue)
            {
                upgradeOption.DifferenceRSI = foundationUpgrade.Floor.Construction.AddedToSlab.NominalInsulation - baseRSIValue;
                upgradeOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.RSIToR, eUnitType.NA, upgradeOption.DifferenceRSI), 1);
                upgradeOption.UpgradeText.Add(String.Format(SRURLabels.Foundation_Upgrade_Basement_Floor, foundationUpgrade.Label, upgradeOption.DifferenceRSI, upgradeOption.DifferenceInsulationValue));
                // Unlike the wall options, the floor option records the basement label as its
                // component name.
                upgradeOption.ComponentName = foundationUpgrade.Label;
                upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);
                upgradeItem.OptionList.Add(upgradeOption);
            }
        }
    }
}
