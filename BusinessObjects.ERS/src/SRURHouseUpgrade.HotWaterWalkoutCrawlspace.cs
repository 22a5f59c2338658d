using System;
using System.Collections.Generic;
using System.Linq;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;

using ResourcesLibrary.ERSReports;

namespace BusinessObjects.ERS
{
    /// <summary>
    /// Main business class to deal with completing all of the house upgrade calculations and organizing them for the view.
    /// </summary>
    public partial class SRURHouseUpgrade
    {
        #region Hot Water Upgrade Calculations

        /// <summary>
        /// Builds at most one hot water upgrade item and adds it to UpgradeList only when at least
        /// one option was produced. Nothing is added when the upgrade rating is empty or the
        /// upgrade settings hold no hot water entry.
        /// </summary>
        private void HotWaterUpgrade()
        {
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRHotWaterERSRating.Value))
            {
                if (h2k.EnergyUpgrades.Settings.HotWater != null)
                {
                    UpgradeItem upgradeItem = new UpgradeItem();
                    HotWater upgradeHotWater = h2k.GetUpgradesByType<HotWater>().FirstOrDefault();
                    HotWater currentHotWater = h2k.GetComponentsByType<HotWater>().FirstOrDefault();

                    // A reduction is the current rating minus the rating after this upgrade. For
                    // example, a rating of 120 that drops to 110 gives 10, and a negative value
                    // means the upgrade raised the rating.
                    upgradeItem.SOCRatingReduction = this.ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRHotWaterERSRating.Value);
                    upgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.HOCUGRHotWaterERSRating.Value);
                    // Priority is converted to int. A non-numeric priority throws here instead of
                    // defaulting.
                    upgradeItem.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.HotWater.priority);
                    upgradeItem.UpgradeType = UpgradeType.HotWater;
                    upgradeItem.Title = SRURLabels.Hot_Water_System_title;
                    upgradeItem.Icon = ERSImages.RUR_image_dhw_icon;
                    upgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.HotWaterSystem;

                    if (upgradeHotWater != null && upgradeHotWater.Primary != null && currentHotWater != null && currentHotWater.Primary != null)
                    {
                        // Energy source code "6" on the upgrade primary with a different code on the
                        // current primary takes the solar path. In that path the upgrade secondary
                        // is compared against the current primary or secondary, never the upgrade
                        // primary.
                        if (upgradeHotWater.Primary.EnergySource.Code.Equals("6") &&
                            !currentHotWater.Primary.EnergySource.Code.Equals("6"))
                        {
                            // Something else to SWH
                            SolarWaterHeatRecoveryUpgrade(upgradeHotWater.Primary, currentHotWater.Primary, upgradeItem);                            

                            // When the upgrade secondary matches the current primary, the current
                            // primary is taken to be kept on as the upgrade secondary, so no heating
                            // type or drain recovery options are added for it.
                            if (!DHWcomponentsEqual(upgradeHotWater.Secondary, currentHotWater.Primary))
                            {
                                // A current secondary is compared with the upgrade
                                // secondary. Without one, the current primary is compared with
                                // the upgrade secondary instead.
                                if (currentHotWater.Secondary != null)
                                {
                                    // New Hot Water Heat Type
                                    this.WaterHeatingType(upgradeHotWater.Secondary, currentHotWater.Secondary, upgradeItem, this.ersProgram, false);
                                    // Grey Water Heat Recovery Upgrade
                                    this.DrainWaterHeatRecoveryUpgrade(upgradeHotWater.Secondary, currentHotWater.Secondary, upgradeItem);
                                }
                                else
                                {
                                    // New Hot Water Heat Type
                                    this.WaterHeatingType(upgradeHotWater.Secondary, currentHotWater.Primary, upgradeItem, this.ersProgram, false);
                                    // Grey Water Heat Recovery Upgrade
                                    this.DrainWaterHeatRecoveryUpgrade(upgradeHotWater.Secondary, currentHotWater.Primary, upgradeItem);
                                }
                            }
                        }
                        else
                        {
                            // New Hot Water Heat Type
                            this.WaterHeatingType(upgradeHotWater.Primary, currentHotWater.Primary, upgradeItem, this.ersProgram, true);
                            // Grey Water Heat Recovery Upgrade
                            this.DrainWaterHeatRecoveryUpgrade(upgradeHotWater.Primary, currentHotWater.Primary, upgradeItem);
                        }
                    }

                    // This block runs on top of the one above, so it can add options to the same
                    // item a second time. It skips the solar-added case because that case
                    // already handled the upgrade secondary. Primary is dereferenced here without the
                    // null checks used above.
                    if (upgradeHotWater !=null && upgradeHotWater.Secondary != null && currentHotWater != null)
                    {
                        if (!upgradeHotWater.Primary.EnergySource.Code.Equals("6") ||
                            currentHotWater.Primary.EnergySource.Code.Equals("6"))
                        {
                            this.WaterHeatingType(upgradeHotWater.Secondary, currentHotWater.Secondary, upgradeItem, this.ersProgram, false);
                            // Grey Water Heat Recovery Upgrade
                            this.DrainWaterHeatRecoveryUpgrade(upgradeHotWater.Secondary, currentHotWater.Secondary, upgradeItem);
                        }
                    }

                    // Paragraph text is built only when the item is about to be listed, so items
                    // with no options never format the water heating percentage.
                    if (upgradeItem.OptionList.Count > 0)
                    {
                        upgradeItem.Paragraph = String.Format(SRURLabels.Hot_Water_System_Action, this.HouseOutput.EnergyInUse.ValuesPercent.WaterHeating, this.HouseOutput.HouseInfo.BuildingTypeText_varHouse);
                        this.UpgradeList.Add(upgradeItem);
                    }
                }
            }
        }

        #endregion Hot Water Upgrade Calculations
        #region Foundation Upgrade Calculations

        /// <summary>
        ///     GIVEN an upgraded walkout AND the base walkout with the same id, 
        ///         IF the upgraded wall insulation rank sections are different from the base rank sections, 
        ///             THEN an upgrade option is made
        ///     
        ///     IF the basement floor insulation value is different from the base, 
        ///         THEN an upgrade option is made
        /// </summary>
        /// <param name="foundationUpgrade"> The upgraded walkout. </param>
        /// <param name="basementBase"> The walkouts in the base file. </param>
        /// <param name="upgradeItem"> The upgrade item the options are added to. </param>
        private static void UpgradeWalkout(Walkout foundationUpgrade, List<Walkout> basementBase, UpgradeItem upgradeItem)
        {
            // Base and upgrade walkouts are matched by Id. A missing base walkout is not guarded,
            // and the first foundationBase dereference below would throw.
            Walkout foundationBase = basementBase.FirstOrDefault(x => x.Id.Equals(foundationUpgrade.Id));
            bool upgraded = false;

            UpgradeOption upgradeOption = new UpgradeOption();
            {
                // Sections are matched by Rank. A rank that is absent in the base is compared
                // against an empty RsiSection, so the whole upgraded RSI counts as added. Ranks
                // that exist only in the base are ignored.
                foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.InteriorAddedInsulation.Composite)
                {
                    RsiSection sectionBase = foundationBase.Wall.Construction.InteriorAddedInsulation.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));

                    if (sectionBase == null)
                    {
                        sectionBase = new RsiSection();
                    }

                    if (sectionUpgrade.NominalRsi != sectionBase.NominalRsi)
                    {
                        // The difference is shown in RSI and also converted to the imperial value
                        // rounded to one decimal. For example, 1.76 RSI becomes roughly.
                        upgradeOption.UpgradeText.Add(string.Format(
                            SRURLabels.Foundation_Upgrade_Interior_Basement_Wall,
                            sectionUpgrade.Percentage,
                            foundationUpgrade.Label,
                            sectionUpgrade.NominalRsi - sectionBase.NominalRsi,
                            Math.Round(Conversions.ConvertUnits(eConversionType.RSI_TO_IP, eUnitType.ENERGY, sectionUpgrade.NominalRsi - sectionBase.NominalRsi), 1)));

                        upgraded = true;
                    }
                }

                // All changed sections of one wall face share a single option. Interior, exterior
                // and pony wall each yield their own option, so up to three wall options can
                // appear.
                if (upgraded)
                {
                    // Y/N Changed to evidence of vapor bullet
                    upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                    // BulletTextList is keyed by text id. Each option is a fresh UpgradeOption, so
                    // these keys are added once per option and never collide.
                    upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);

                    upgradeItem.OptionList.Add(upgradeOption);
                }
            }

            upgradeOption = new UpgradeOption();
            upgraded = false;
            {
                foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.ExteriorAddedInsulation.Composite)
                {
                    RsiSection sectionBase = foundationBase.Wall.Construction.ExteriorAddedInsulation.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));

                    if (sectionBase == null)
                    {
                        sectionBase = new RsiSection();
                    }

                    if (sectionUpgrade.NominalRsi != sectionBase.NominalRsi)
                    {
                        upgradeOption.UpgradeText.Add(string.Format(
                            SRURLabels.Foundation_Upgrade_Exterior_Basement_Wall,
                            sectionUpgrade.Percentage,
                            foundationUpgrade.Label,
                            sectionUpgrade.NominalRsi - sectionBase.NominalRsi,
                            Math.Round(Conversions.ConvertUnits(eConversionType.RSI_TO_IP, eUnitType.ENERGY, sectionUpgrade.NominalRsi - sectionBase.NominalRsi), 1)));

                        upgraded = true;
                    }
                }

                if (upgraded)
                {
                    // Y/N Changed to evidence of vapor bullet
                    upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                    upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);

                    upgradeItem.OptionList.Add(upgradeOption);
                }
            }

            upgradeOption = new UpgradeOption();
            upgraded = false;
            // Only the upgraded pony wall is null-checked. The base walkout is assumed to have a
            // pony wall whenever the upgrade has one.
            if (foundationUpgrade.Wall.Construction.PonyWallType != null)
            {
                {
                    foreach (RsiSection sectionUpgrade in foundationUpgrade.Wall.Construction.PonyWallType.Composite)
                    {
                        RsiSection sectionBase = foundationBase.Wall.Construction.PonyWallType.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));

                        if (sectionBase == null)
                        {
                            sectionBase = new RsiSection();
                        }

                        if (sectionUpgrade.NominalRsi != sectionBase.NominalRsi)
                        {
                            upgradeOption.UpgradeText.Add(string.Format(
                                SRURLabels.Foundation_Upgrade_Pony_Wall,
                                sectionUpgrade.Percentage,
                                foundationUpgrade.Label,
                                sectionUpgrade.NominalRsi - sectionBase.NominalRsi,
                                Math.Round(Conversions.ConvertUnits(eConversionType.RSI_TO_IP, eUnitType.ENERGY, sectionUpgrade.NominalRsi - sectionBase.NominalRsi), 1)));

                            upgraded = true;
                        }
                    }

                    if (upgraded)
                    {
                        // Y/N Changed to evidence of vapor bullet
                        upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                        upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);

                        upgradeItem.OptionList.Add(upgradeOption);
                    }
                }
            }

            // A base slab with no added insulation counts as zero, so any upgraded slab insulation
            // shows in full as the difference.
            decimal foundationFloorBaseInsulation = 0;

            if (foundationBase.Floor.Construction.AddedToSlab != null)
            {
                foundationFloorBaseInsulation = foundationBase.Floor.Construction.AddedToSlab.NominalInsulation;
            }

            upgradeOption = new UpgradeOption();
            // A missing upgraded slab produces no option, even if the base had slab insulation.
            // Only a change to an existing upgraded slab is reported.
            if (foundationUpgrade.Floor.Construction.AddedToSlab != null &&
                foundationUpgrade.Floor.Construction.AddedToSlab.NominalInsulation != foundationFloorBaseInsulation)
            {
                // A negative difference is possible here and is reported as is.
                upgradeOption.DifferenceRSI = foundationUpgrade.Floor.Construction.AddedToSlab.NominalInsulation - foundationFloorBaseInsulation;
                upgradeOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.RSI_TO_IP, eUnitType.ENERGY, upgradeOption.DifferenceRSI), 1);

                upgradeOption.UpgradeText.Add(string.Format(
                            SRURLabels.Foundation_Upgrade_Basement_Floor, 
                            foundationUpgrade.Label,
                            upgradeOption.DifferenceRSI,
                            upgradeOption.DifferenceInsulationValue));

                upgradeOption.ComponentName = foundationUpgrade.Label;
                
                // Y/N Changed to evidence of vapor bullet
                upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);

                upgradeItem.OptionList.Add(upgradeOption);
            }            
        }
                

        /// <summary>
        ///     GIVEN an upgraded crawlspace AND the base crawlspace with the same id, 
        ///         IF the upgraded wall type rank sections are different from the base rank sections, 
        ///             THEN an upgrade option is made
        ///     
        ///     IF the crawlspace floor insulation value is different from the base, 
        ///         THEN an upgrade option is made
        /// </summary>
        /// <param name="crawlspaceUpgrade"> The upgraded crawlspace. </param>
        /// <param name="crawlspaceBase"> The crawlspaces in the base file. </param>
        /// <param name="upgradeItem"> The upgrade item the options are added to. </param>
        private static void UpgradeCrawlspace(Crawlspace crawlspaceUpgrade, List<Crawlspace> crawlspaceBase, UpgradeItem upgradeItem)
        {
            bool upgraded = false;
            UpgradeOption upgradeOption = new UpgradeOption();
            // Despite its name, crawlspaceUpgraded is the base crawlspace found by Id. If no match
            // is found, the wall loop throws on its first section.
            Crawlspace crawlspaceUpgraded = crawlspaceBase.FirstOrDefault(x => x.Id.Equals(crawlspaceUpgrade.Id));
            {
                // Wall sections are matched by Rank in the same way as for walkouts. One option
                // collects every changed rank.
                foreach (RsiSection sectionUpgrade in crawlspaceUpgrade.Wall.Construction.Type.Composite)
                {
                    RsiSection sectionBase = crawlspaceUpgraded.Wall.Construction.Type.Composite.FirstOrDefault(x => x.Rank.Equals(sectionUpgrade.Rank));

                    if (sectionBase == null)
                    {
                        sectionBase = new RsiSection();
                    }

                    if (sectionUpgrade.NominalRsi != sectionBase.NominalRsi)
                    {
                        upgradeOption.UpgradeText.Add(string.Format(
                            SRURLabels.Foundation_Upgrade_Crawlspace,
                            sectionUpgrade.Percentage,
                            crawlspaceUpgrade.Label,
                            sectionUpgrade.NominalRsi - sectionBase.NominalRsi,
                            Math.Round(Conversions.ConvertUnits(eConversionType.RSI_TO_IP, eUnitType.ENERGY, sectionUpgrade.NominalRsi - sectionBase.NominalRsi), 1)));

                        upgraded = true;
                    }
                }

                if (upgraded)
                {
                    // Y/N Changed to evidence of vapor bullet
                    upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                    upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);

                    upgradeItem.OptionList.Add(upgradeOption);
                }
            }

            // Both sides default to zero. Unlike the walkout case, a slab removed in the upgrade
            // is reported as a negative difference.
            decimal floorUpgradedInsulation = 0;
            decimal floorBaseInsulation = 0;

            // Check for crawl space floor
            if (crawlspaceUpgrade.Floor.Construction.AddedToSlab != null)
            {
                floorUpgradedInsulation = crawlspaceUpgrade.Floor.Construction.AddedToSlab.NominalInsulation;
            }

            if (crawlspaceUpgraded.Floor.Construction.AddedToSlab != null)
            {
                floorBaseInsulation = crawlspaceUpgraded.Floor.Construction.AddedToSlab.NominalInsulation;
            }

            if (floorUpgradedInsulation != floorBaseInsulation)
            {
                upgradeOption = new UpgradeOption();

                upgradeOption.DifferenceRSI = floorUpgradedInsulation - floorBaseInsulation;
                upgradeOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.RSI_TO_IP, eUnitType.ENERGY, upgradeOption.DifferenceRSI), 1);
                upgradeOption.ComponentName = crawlspaceUpgrade.Label;

                upgradeOption.UpgradeText.Add(string.Format(
                    SRURLabels.Foundation_Upgrade_Crawlspace_Floor,
                    crawlspaceUpgrade.Label,
                    upgradeOption.DifferenceRSI,
                    upgradeOption.DifferenceInsulationValue));

                // Y/N Changed to evidence of vapor bullet
                upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);

                upgradeItem.OptionList.Add(upgradeOption);
            }

            // Check for insulation between floor and crawlspace
            if (!crawlspaceUpgrade.Floor.Construction.HeatedFloor && 
                crawlspaceUpgrade.Floor.Construction.FloorsAbove.NominalInsulation != crawlspaceUpgraded.Floor.Construction.FloorsAbove.NominalInsulation)
            {
                upgradeOption = new UpgradeOption();

                // The difference is upgraded minus base. For example, going from 2.1 to 4.9 RSI
                // reports 2.8, which is about after conversion and rounding.
                upgradeOption.DifferenceRSI = crawlspaceUpgrade.Floor.Construction.FloorsAbove.NominalInsulation - crawlspaceUpgraded.Floor.Construction.FloorsAbove.NominalInsulation;
                upgradeOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.RSI_TO_IP, eUnitType.ENERGY, upgradeOption.DifferenceRSI), 1);
                upgradeOption.ComponentName = crawlspaceUpgrade.Label;

                upgradeOption.UpgradeText.Add(string.Format(
                    SRURLabels.Foundation_Upgrade_Floor_Above_Crawlspace,
                    crawlspaceUpgrade.Label,
                    upgradeOption.DifferenceRSI,
                    upgradeOption.DifferenceInsulationValue));

                // Y/N Changed to evidence of vapor bullet
                upgradeOption.BulletTextList.Add("Foundation_Bullet1", SRURLabels.Foundation_Bullet1);
                upgradeOption.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);

                upgradeItem.OptionList.Add(upgradeOption);
            }
        }

        #endregion Foundation Upgrade Calculations
    }
}
