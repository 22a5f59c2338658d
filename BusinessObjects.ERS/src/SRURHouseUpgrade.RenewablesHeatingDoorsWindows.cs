/*
 * For each upgrade category (renewable generation, air sealing, heating, doors and windows), these
 * methods check whether ERS results exist for the upgraded house and the category has an upgrade
 * setting. They then compare the house file's base components with its upgrade components and
 * build an UpgradeItem holding rating reductions, texts, icon and advisor comments. Each method
 * fills its item with UpgradeOptions and appends it to the shared UpgradeList, which all of them
 * write to along with the zone field. The item's Order comes from the category setting's priority.
 * SupplementaryHeating is a helper that HeatingSystemUpgrade calls once for each upgraded
 * supplementary heater.
 */
using BusinessObjects.ERS;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.SupplementaryHeat;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ResourcesLibrary.ERSReports;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects.ERS
{
    public partial class SRURHouseUpgrade
    {
        /// <summary>
        /// Adds one Renewables item holding up to two options, photovoltaic and wind, and adds it
        /// only when at least one of them differs from the base house in the ways checked below.
        /// </summary>
        private void RenewablesUpgrade()
        {
            // An empty generation upgrade rating means no upgraded result was computed for
            // generation, so nothing is reported.
            if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRGenerationERSRating.Value))
            {
                if (h2k.EnergyUpgrades.Settings.PhotovoltaicGeneration != null)
                {
                    UpgradeItem upgradeItem = new UpgradeItem();
                    UpgradeOption upV = new UpgradeOption(); // photovoltaic
                    // These flags decide at the end whether the item goes into UpgradeList; both
                    // start false, so no change found means no item.
                    bool UpgradeFlagPV = false;
                    bool UpgradeFlagWind = false;

                    // Only the first Generation component is used on each side, upgrade and base.
                    Generation GeneUpgrade = h2k.GetUpgradesByType<Generation>().FirstOrDefault();                    
                    Generation GeneBase = h2k.GetComponentsByType<Generation>().FirstOrDefault();                    
                 
                    upgradeItem.UpgradeType = BusinessObjects.ERS.UpgradeType.Renewables;
                    if (GeneUpgrade != null)
                    {
                        upgradeItem.UpgradeFlag = true;
                        upgradeItem.Order = (int)h2k.EnergyUpgrades.Settings.PhotovoltaicGeneration.priority;
                        // The reduction is the base ERS rating minus the rating with the
                        // generation upgrade; for example, a base of 120 and an upgraded 105 give
                        // 15.
                        upgradeItem.SOCRatingReduction = (decimal)(ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.StringToFloat(ersProgram.ErsResults.Ers.UGRGenerationERSRating.Value));
                        // The same subtraction on the HOC ratings, with both sides parsed from
                        // strings through StringToFloat before the result is cast to decimal.
                        upgradeItem.HOCRatingReduction = (decimal)(ERSHouseBO.StringToFloat(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.StringToFloat(ersProgram.ErsResults.Ers.HOCUGRGenerationERSRating.Value));
                        upgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_add_renewables;
                        upgradeItem.Title = ResourcesLibrary.ERSReports.SRURLabels.Renewable_Energy_title;
                        upgradeItem.AdvisorComments = ersProgram.ErsOptions.RURComments.Renewables;
                        upgradeItem.Paragraph = ResourcesLibrary.ERSReports.SRURLabels.Renewable_Energy_Action;

                        if (GeneUpgrade.PhotovoltaicSystems != null)
                        {

                            // The per-system comparison runs only when the upgraded PV available
                            // energy differs from the base value; equal values leave the PV flag
                            // false.
                            if (ersProgram.ErsResults.Ers.UGRERSPVAvailableEnergy.Value != ersProgram.ErsResults.Ers.ERSPVAvailableEnergy.Value) //different
                            {

                                upV = new UpgradeOption();
                                foreach (Photovoltaic photoUpgrade in GeneUpgrade.PhotovoltaicSystems)
                                {

                                    // Upgrade and base PV systems are paired by Rank, and the
                                    // first base system with the same rank is used.
                                    Photovoltaic Base = GeneBase.PhotovoltaicSystems.Where(x => x.Rank == photoUpgrade.Rank).FirstOrDefault();

                                    // A PV upgrade counts when it has no base system of the same
                                    // rank, or when its inverter efficiency is higher than the
                                    // paired base system's.
                                    if ((Base == null && photoUpgrade != null) ||
                                        photoUpgrade.Efficiency.InverterEfficiency > Base.Efficiency.InverterEfficiency)
                                    {
                                        UpgradeFlagPV = true;
                                        upV.Value = ersProgram.ErsResults.Ers.UGRERSPVAvailableEnergy.Value;
                                        // Every counted system formats the text from the same
                                        // upgraded available energy, so the Contains check keeps
                                        // it from being added more than once.
                                        if (!upV.UpgradeText.Contains(string.Format(ResourcesLibrary.ERSReports.SRURLabels.Renewable_Energy_Upgrade_PV, upV.Value)))
                                        {
                                            upV.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.SRURLabels.Renewable_Energy_Upgrade_PV, upV.Value));
                                        }
                                    }

                                }

                                // The PV bullet and option are added only once, after the loop,
                                // and only if at least one system counted.
                                if (UpgradeFlagPV)
                                {
                                    upV.BulletTextList.Add(@"Renewable_Energy_Bullet1", string.Format(ResourcesLibrary.ERSReports.SRURLabels.Renewable_Energy_Bullet1, HouseOutput.HouseInfo.BuildingTypeText_varHome));
                                    upgradeItem.OptionList.Add(upV);
                                }

                            }
                            else
                            {
                                UpgradeFlagPV = false;
                            }
                        }

                        UpgradeOption upW = new UpgradeOption();// wind turbine
                        // A missing base wind contribution is treated as 0, so any positive
                        // upgraded contribution counts as a change against it.
                        decimal valueEnergyContution = 0;
                        if (GeneBase.WindEnergyContribution.HasValue)
                        {
                            valueEnergyContution = GeneBase.WindEnergyContribution.Value;
                        }
                        
                        // Wind counts only when the upgrade sets a positive contribution that
                        // differs from the base; for example, base 0 and upgrade 500 qualify,
                        // while base 500 and upgrade 500 do not.
                        if (GeneUpgrade.WindEnergyContribution.HasValue &&
                            GeneUpgrade.WindEnergyContribution.Value > 0 &&
                            GeneUpgrade.WindEnergyContribution.Value != valueEnergyContution)
                        {

                            UpgradeFlagWind = true;
                            upW.Value = ersProgram.ErsResults.Tsv.UGRCredit_Wind.Value;
                            upW.UpgradeText.Add(String.Format(ResourcesLibrary.ERSReports.SRURLabels.Renewable_Energy_Upgrade_Wind, GeneUpgrade.WindEnergyContribution.Value));
                            upW.BulletTextList.Add("Renewable_Energy_Bullet1", String.Format(ResourcesLibrary.ERSReports.SRURLabels.Renewable_Energy_Bullet1, HouseOutput.HouseInfo.BuildingTypeText_varHouse));
                            upgradeItem.OptionList.Add(upW);

                        }
                        else
                        {
                            UpgradeFlagWind = false;

                        }


                    }

                    // The item may hold the PV option, the wind option or both; it is listed if
                    // either flag is set.
                    if (UpgradeFlagWind || UpgradeFlagPV)
                    {
                        UpgradeList.Add(upgradeItem);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a supplementary heating option to upgradeItem when the upgraded heater is new or
        /// differs from its base heater, and chooses the text from the upgrade's energy source
        /// code.
        /// </summary>
        public void SupplementaryHeating(SupplementaryHeat heatingUpgrade, SupplementaryHeat heatingBase, UpgradeItem upgradeItem, int sourceN)
        {
            UpgradeOption upgradeSupplementaryHeating = new UpgradeOption();
            bool bUpgradeheatingUpgrade = false;
            // Any upgrade heater with no base counts as a change; with both present, a difference
            // in any one listed equipment or specification field counts, such as a changed flue
            // diameter alone.
            if ((heatingUpgrade != null && heatingBase == null) ||
                ((heatingUpgrade != null && heatingBase != null) &&
                ((heatingUpgrade.Equipment.Type.Code != heatingBase.Equipment.Type.Code)
                    || (heatingUpgrade.Equipment.EnergySource.Code != heatingBase.Equipment.EnergySource.Code)
                    || (heatingUpgrade.Specifications.Efficiency != heatingBase.Specifications.Efficiency)
                    || (heatingUpgrade.Specifications.PilotLight != heatingBase.Specifications.PilotLight)
                    || (heatingUpgrade.Specifications.DamperClosed != heatingBase.Specifications.DamperClosed)
                    || (heatingUpgrade.Specifications.OutputCapacity.Value != heatingBase.Specifications.OutputCapacity.Value)
                    || (heatingUpgrade.Specifications.Usage.Code != heatingBase.Specifications.Usage.Code)
                    || (heatingUpgrade.Specifications.LocationHeated.Code != heatingBase.Specifications.LocationHeated.Code)
                    || (heatingUpgrade.Specifications.LocationHeated.Value != heatingBase.Specifications.LocationHeated.Value)
                    || (heatingUpgrade.Specifications.Flue.Area != heatingBase.Specifications.Flue.Area)
                    || (heatingUpgrade.Specifications.Flue.Diameter != heatingBase.Specifications.Flue.Diameter)
                    )
                    ))
            {

                // Code "1" adds the electric baseboard text; it then falls through to the chain
                // below, where it matches no branch.
                if (heatingUpgrade.Equipment.EnergySource.Code.Equals("1"))
                {
                    bUpgradeheatingUpgrade = true;
                    upgradeSupplementaryHeating.UpgradeText.Add(SRURLabels.Heating_System_Upgrade_electric_baseboard_heater);
                }
                // Codes "2" and "4" share the gas text, "3" takes the oil text, and "5" to "8"
                // take the solid fuel text.
                if (heatingUpgrade.Equipment.EnergySource.Code.Equals("2") || heatingUpgrade.Equipment.EnergySource.Code.Equals("4"))
                {
                    bUpgradeheatingUpgrade = true;
                    upgradeSupplementaryHeating.UpgradeText.Add(SRURLabels.Heating_System_Upgrade_gas_space_heater);
                }
                else if (heatingUpgrade.Equipment.EnergySource.Code.Equals("3"))
                {
                    bUpgradeheatingUpgrade = true;
                    upgradeSupplementaryHeating.UpgradeText.Add(SRURLabels.Heating_System_Upgrade_oil_space_heater);
                }
                else if (heatingUpgrade.Equipment.EnergySource.Code.Equals("5") ||
                    heatingUpgrade.Equipment.EnergySource.Code.Equals("6") ||
                    heatingUpgrade.Equipment.EnergySource.Code.Equals("7") ||
                    heatingUpgrade.Equipment.EnergySource.Code.Equals("8"))
                {
                    bUpgradeheatingUpgrade = true;
                    upgradeSupplementaryHeating.UpgradeText.Add(SRURLabels.Heating_System_Upgrade_solid_fuel);
                }


                // A changed heater whose source code matches none of the branches sets no flag, so
                // no option is added for it.
                if (bUpgradeheatingUpgrade)
                {
                    upgradeSupplementaryHeating.BulletTextList.Add(@"Heating_System_Bullet1", SRURLabels.Heating_System_Bullet1);
                    upgradeSupplementaryHeating.BulletTextList.Add(@"Heating_System_Bullet2", SRURLabels.Heating_System_Bullet2);
                    // The third bullet is keyed by its URL label rather than by a name string,
                    // unlike the first two.
                    upgradeSupplementaryHeating.BulletTextList.Add(SRURLabels.Heating_System_Bullet3_URL, SRURLabels.Heating_System_Bullet3);
                    upgradeItem.OptionList.Add(upgradeSupplementaryHeating);
                }
            }
        }


        /// <summary>
        /// Adds an AirSeal item when the upgraded blower test air change rate is lower than the
        /// base rate, and reports the percentage reduction.
        /// </summary>
        private void AirSealingUpgrade()
        {
            if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRAirTightnessERSRating.Value))
            {
                if (h2k.EnergyUpgrades.Settings.AirTightness != null)
                {
                    bool bUpgradeAirSeal = false;
                    List<NaturalAirInfiltration> upgradeList = new List<NaturalAirInfiltration>();
                    List<NaturalAirInfiltration> baseList = new List<NaturalAirInfiltration>();
                    UpgradeItem AirSealingItem = new UpgradeItem();
                    UpgradeOption ClimateUnControlled = new UpgradeOption();
                    List<NaturalAirInfiltration> AirInfilUpgrades = h2k.GetUpgradesByType<NaturalAirInfiltration>();
                    List<NaturalAirInfiltration> AirInfiltBase = h2k.GetComponentsByType<NaturalAirInfiltration>();                                       
                   

                    // The item's fields are filled in here, but the item is listed only if the
                    // rate check further down passes.
                    if (AirInfilUpgrades.Count > 0)
                    {
                        NaturalAirInfiltration AirInfilUpgrd = h2k.GetUpgradesByType<NaturalAirInfiltration>().FirstOrDefault();
                        NaturalAirInfiltration AirInfilBase = h2k.GetComponentsByType<NaturalAirInfiltration>().FirstOrDefault();
                        AirSealingItem.Order = (int)h2k.EnergyUpgrades.Settings.AirTightness.priority;
                        AirSealingItem.SOCRatingReduction = (decimal)(ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.StringToFloat(ersProgram.ErsResults.Ers.UGRAirTightnessERSRating.Value));
                        AirSealingItem.HOCRatingReduction = (decimal)(ERSHouseBO.StringToFloat(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.StringToFloat(ersProgram.ErsResults.Ers.HOCUGRAirTightnessERSRating.Value));
                        // The percentage is one minus the ratio of upgrade to base rate, times
                        // 100, then converted to an integer; for example, base 5.0 and upgrade 3.5
                        // give 30.
                        AirSealingItem.PercentChange = Convert.ToInt32((1 - (AirInfilUpgrd.Specifications.BlowerTest.AirChangeRate / AirInfilBase.Specifications.BlowerTest.AirChangeRate)) * 100);
                        AirSealingItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_Air_seal;
                        AirSealingItem.UpgradeType = BusinessObjects.ERS.UpgradeType.AirSeal;
                        AirSealingItem.Title = SRURLabels.Air_Seal;
                        AirSealingItem.Paragraph = string.Format(SRURLabels.AirSeal_Action, HouseOutput.HeatLossBase.ValuesPercent.AirLeakage, HouseOutput.HouseInfo.BuildingTypeText_varHouse); //per house or townhouse
                        AirSealingItem.AdvisorComments = ersProgram.ErsOptions.RURComments.AirSeal;

                        // A higher upgraded rate gives a negative percentage and is skipped; so is
                        // a change small enough to convert to 0 percent.
                        if (AirInfilUpgrd.Specifications.BlowerTest.AirChangeRate != AirInfilBase.Specifications.BlowerTest.AirChangeRate &&
                                AirSealingItem.PercentChange > 0)
                        {
                            bUpgradeAirSeal = true;
                            // The option value is the upgraded air change rate, and it is
                            // formatted into the text together with the building type and the
                            // percentage.
                            ClimateUnControlled.Value = AirInfilUpgrd.Specifications.BlowerTest.AirChangeRate;
                            ClimateUnControlled.UpgradeText.Add(String.Format(ResourcesLibrary.ERSReports.SRURLabels.AirSeal_Upgrade, HouseOutput.HouseInfo.BuildingTypeText_varHouse, AirSealingItem.PercentChange, ClimateUnControlled.Value));
                            ClimateUnControlled.BulletTextList.Add(@"AirSeal_Bullet1", ResourcesLibrary.ERSReports.SRURLabels.AirSeal_Bullet1);
                            ClimateUnControlled.BulletTextList.Add(ResourcesLibrary.ERSReports.SRURLabels.Bullet2_General_URL, ResourcesLibrary.ERSReports.SRURLabels.Bullet2_General);
                            AirSealingItem.OptionList.Add(ClimateUnControlled);
                        }
                        else
                        {
                            bUpgradeAirSeal = false;
                        }


                        if (bUpgradeAirSeal)
                        {
                            UpgradeList.Add(AirSealingItem);
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Builds one Heating item from the upgrade's Type1 system, its Type2 system and its
        /// supplementary heaters, and lists it only when at least one option was added to it.
        /// </summary>
        public void HeatingSystemUpgrade()
        {
            if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRHeatingERSRating.Value))
            {
                if (h2k.EnergyUpgrades.Settings.Heating != null)
                {
                    // The Heating helper is given the same program, output, house file and
                    // UpgradeList; here it is used only for the Type2 comparison.
                    Heating relatedUpgrade = new Heating(ersProgram, HouseOutput, h2k, UpgradeList);
                    UpgradeItem upgradeItem = new UpgradeItem();
                    // The upgrade side is the first HeatingCooling upgrade component, while the
                    // base side is read directly from the house.
                    HeatingCooling HCUpgrade = h2k.GetUpgradesByType<HeatingCooling>().FirstOrDefault();
                    HeatingCooling HCBase = h2k.House.HeatingCooling;                    
                    
                    if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRHeatingERSRating.Value))
                        if (HCUpgrade != null)
                        {

                            upgradeItem.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.Heating.priority);
                            upgradeItem.UpgradeType = BusinessObjects.ERS.UpgradeType.Heating;
                            // The SOC reduction is the base ERS rating minus the heating upgrade
                            // rating, parsed through setStringToDecimal; for example, 118 minus
                            // 110 gives 8.
                            upgradeItem.SOCRatingReduction = (decimal)ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRHeatingERSRating.Value);
                            upgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRHeatingERSRating.Value);
                            upgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.SRUR_HeatingSystem_20140306;
                            upgradeItem.Title = ResourcesLibrary.ERSReports.SRURLabels.Heating_System_title;
                            upgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Action, HouseOutput.EnergyInUse.ValuesPercent.SpaceHeating, HouseOutput.HouseInfo.BuildingTypeText_varHouse); //per house or townhouse
                            upgradeItem.AdvisorComments = ersProgram.ErsOptions.RURComments.HeatingSystem;
                            UpgradeOption upgradeOption = new UpgradeOption();

                            // HeatingType1 and HeatingType2 receive the same upgradeItem, so
                            // whatever options they add count toward the OptionList check at the
                            // end.
                            if (HCUpgrade != null && HCUpgrade.Type1 != null)
                            {
                                HeatingType1(HCUpgrade.Type1, HCBase.Type1, upgradeItem, ersProgram);
                            }

                            // Type2 is passed on only when CompareType2Equal returns false.
                            if (HCUpgrade != null && HCUpgrade.Type2 != null && !relatedUpgrade.CompareType2Equal())
                            {
                                HeatingType2(HCUpgrade.Type2, HCBase.Type2, upgradeItem);
                            }

                            if (HCUpgrade != null &&
                                HCUpgrade.SupplementaryHeating != null &&
                                HCUpgrade.SupplementaryHeating.Count > 0)
                            {
                                // Each upgraded supplementary heater is matched by Rank against
                                // every base heater, and SupplementaryHeating runs once for each
                                // base heater with the same rank.
                                foreach (SupplementaryHeat heatingUpgrade in HCUpgrade.SupplementaryHeating)
                                {
                                    int found = 0;
                                    foreach (SupplementaryHeat heatingBase in HCBase.SupplementaryHeating)
                                    {
                                        if (heatingUpgrade.Rank == heatingBase.Rank)
                                        {
                                            found = heatingBase.Rank;
                                            SupplementaryHeating(heatingUpgrade, heatingBase, upgradeItem, heatingUpgrade.Rank);
                                        }
                                    }

                                    // When no base heater shares the rank, found stays 0 and the
                                    // heater is treated as a new addition, with a null base.
                                    if (found == 0)
                                    {
                                        SupplementaryHeating(heatingUpgrade, null, upgradeItem, heatingUpgrade.Rank);
                                    }
                                }
                            }


                            // A heating upgrade that produced no option, for example only Type2
                            // equal to the base, adds no item.
                            if (upgradeItem.OptionList.Count > 0)
                                UpgradeList.Add(upgradeItem);
                        }
                }
            }
        }

        /// <summary>
        /// Doors Upgrades
        /// </summary>
        private void DoorsUpgrades()
        {
            // Builds a Doors item whose text depends on how many door upgrade components exist.
            if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRDoorsERSRating.Value))
            {
                if (h2k.EnergyUpgrades.Settings.Doors != null)
                {
                    ERSHouseInput.door newerD = new ERSHouseInput.door();
                    List<Door> doorUpgrade = h2k.GetUpgradesByType<Door>();
                    UpgradeItem Item = new UpgradeItem();
                    UpgradeOption upDoors = new UpgradeOption();
                    // Sets the shared zone field from the weather's heating degree days.
                    zone = ERSHouseUpgrade.ClimateZones(h2k.ProgramInformation.Weather.HeatingDegreeDay);

                    if (doorUpgrade.Count > 0)
                    {
                        Item.Order = System.Convert.ToInt32(h2k.EnergyUpgrades.Settings.Doors.priority);
                        Item.UpgradeType = BusinessObjects.ERS.UpgradeType.Doors;
                        Item.SOCRatingReduction = (decimal)ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRDoorsERSRating.Value);
                        Item.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRDoorsERSRating.Value);
                        Item.Title = ResourcesLibrary.ERSReports.SRURLabels.Doors_title;
                        Item.Paragraph = string.Format(ResourcesLibrary.ERSReports.SRURLabels.Doors_Action, HouseOutput.HeatLossBase.ValuesPercent.ExteriorDoors, HouseOutput.HouseInfo.BuildingTypeText_varHouse); //per house or townhouse
                        Item.Icon = ResourcesLibrary.ERSReports.ERSImages.SRUR_Doors;
                        Item.AdvisorComments = ersProgram.ErsOptions.RURComments.Doors;
                        upDoors = new UpgradeOption();
                        // One door upgrade uses the singular text; more than one puts the
                        // component count into the plural text, so three door upgrades give 3.
                        if (doorUpgrade.Count == 1)
                        {
                            upDoors.UpgradeText.Add(ResourcesLibrary.ERSReports.SRURLabels.Doors_Upgrade_one);
                        }
                        else if (doorUpgrade.Count > 1)
                        {
                            upDoors.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.SRURLabels.Doors_Upgrade_many, doorUpgrade.Count));
                        }
                        upDoors.BulletTextList.Add(@"Doors_Bullet1", ResourcesLibrary.ERSReports.SRURLabels.Doors_Bullet1);
                        upDoors.BulletTextList.Add(ResourcesLibrary.ERSReports.SRURLabels.Bullet2_General_URL, ResourcesLibrary.ERSReports.SRURLabels.Bullet2_General);
                        Item.OptionList.Add(upDoors);
                    }
                    // This Add sits outside the count check, so the Doors item is listed even when
                    // there are no door upgrades, with an empty OptionList and default ratings.
                    UpgradeList.Add(Item);
                }
            }
        }

        /// <summary>
        /// Windows Upgrades
        /// </summary>
        private void WindowsUpgrade()
        {
            // Total Number across all window upgrade components, used only in the plural text.
            decimal sum = 0;


            if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRWindowsERSRating.Value))
            {
                if (h2k.EnergyUpgrades.Settings.Windows != null)
                {
                    List<Window> Upgrades = h2k.GetUpgradesByType<Window>();
                    ERSHouseInput.window types = new ERSHouseInput.window();
                    ERSHouseInput.window glazingW = new ERSHouseInput.window();
                    // Sets the shared zone field from the weather's heating degree days, as
                    // DoorsUpgrades does.
                    zone = ERSHouseUpgrade.ClimateZones(h2k.ProgramInformation.Weather.HeatingDegreeDay);
                    if (Upgrades.Count > 0)
                    {
                        // Sums each upgrade's Number; for example, two upgrades with Number 4 and
                        // 2 give 6.
                        for (int i = 0; i < Upgrades.Count; i++)
                        {
                            sum = sum + Upgrades[i].Number;
                        }
                        UpgradeItem item = new UpgradeItem();
                        item.UpgradeType = BusinessObjects.ERS.UpgradeType.Windows;
                        item.Order = System.Convert.ToInt32(h2k.EnergyUpgrades.Settings.Windows.priority);
                        item.SOCRatingReduction = (decimal)ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRWindowsERSRating.Value);
                        item.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRWindowsERSRating.Value);
                        item.Title = ResourcesLibrary.ERSReports.SRURLabels.Windows_title;
                        item.Paragraph = string.Format(ResourcesLibrary.ERSReports.SRURLabels.Windows_Action, HouseOutput.HeatLossBase.ValuesPercent.Windows, HouseOutput.HouseInfo.BuildingTypeText_varHouse); //per house or townhouse
                        item.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_upgrade_windows_doors;
                        item.AdvisorComments = ersProgram.ErsOptions.RURComments.Windows;
                        UpgradeOption upWindows = new UpgradeOption();
                        // A single upgrade component uses the singular text whatever its Number
                        // is, while several use the summed Number.
                        if (Upgrades.Count == 1)
                        {
                            upWindows.UpgradeText.Add(ResourcesLibrary.ERSReports.SRURLabels.Windows_Upgrade_one);
                        }
                        else if (Upgrades.Count > 1)
                        {
                            upWindows.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.SRURLabels.Windows_Upgrade_many, sum));
                        }
                        upWindows.BulletTextList.Add(@"Windows_Bullet1", ResourcesLibrary.ERSReports.SRURLabels.Windows_Bullet1);
                        upWindows.BulletTextList.Add(ResourcesLibrary.ERSReports.SRURLabels.Bullet2_General_URL, ResourcesLibrary.ERSReports.SRURLabels.Bullet2_General);
                        item.OptionList.Add(upWindows);
                        // Unlike the doors item, the windows item is listed only when at least one
                        // window upgrade exists.
                        UpgradeList.Add(item);
                    }
                }
            }
        }
    }
}
