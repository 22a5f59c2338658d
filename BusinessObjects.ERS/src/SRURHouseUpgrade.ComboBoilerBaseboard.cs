/*
 * Builds heating-system upgrade recommendations by comparing the upgraded Type1 heating
 * configuration with the base one and appending UpgradeOption entries to the caller's UpgradeItem.
 * Each method handles one kind of equipment: combination heat and hot water, boiler, or
 * baseboards. A method adds output only when the upgrade has that equipment and the base lacks it,
 * or when both have it and a compared field differs. If the upgrade lacks the equipment, nothing
 * is added. Every added option gets the same three heating bullets, with upgrade text chosen per
 * case. Apart from the caller's UpgradeItem, only Baseboard reads class state: the thermostat
 * counts in ersProgram's results.
 */
using ca.pelleria.gc.VELVARIX.ERS;
using System.Web;
using System.Xml.XPath;
using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ResourcesLibrary;
using ResourcesLibrary.ERSReports;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace BusinessObjects.ERS
{
    public partial class SRURHouseUpgrade
    {
        /// <summary>
        /// Adds one combo heating and hot-water option when the upgrade introduces or changes the
        /// combo system. Unlike Boiler, it sets no Value and uses one fixed upgrade text whatever
        /// the energy source is.
        /// </summary>
        private void ComboDHW(Type1 type1Upgrade, Type1 type1Base, UpgradeItem upgradeItem)
        {
            UpgradeOption upgradeOption = new UpgradeOption();
            // Output capacity is compared two ways: the values are compared only when both sides
            // have capacity code "1", and the codes are compared whenever they differ. So base "1"
            // at 20 against upgrade "1" at 25 counts as a change, while two equal codes other than
            // "1" ignore the values. The FansAndPump motor flag is read from Type1 itself, not
            // from the combo. Tank, pump and equipment-information fields sit in the same
            // or-chain, so a different model name alone triggers the option.
            if ((type1Upgrade.ComboHeatDhw != null && type1Base.ComboHeatDhw == null) ||
                (type1Upgrade.ComboHeatDhw != null && type1Base.ComboHeatDhw != null &&
                 (type1Upgrade.ComboHeatDhw.Equipment.EnergySource.Code !=
                  type1Base.ComboHeatDhw.Equipment.EnergySource.Code ||
                  type1Upgrade.ComboHeatDhw.Equipment.EquipmentType.Code !=
                  type1Base.ComboHeatDhw.Equipment.EquipmentType.Code ||
                  type1Upgrade.FansAndPump.HasEnergyEfficientMotor != type1Base.FansAndPump.HasEnergyEfficientMotor ||
                 type1Upgrade.ComboHeatDhw.Equipment.EnergySource.Code !=
                  type1Base.ComboHeatDhw.Equipment.EnergySource.Code ||
                 type1Upgrade.ComboHeatDhw.Specifications.Efficiency !=
                  type1Base.ComboHeatDhw.Specifications.Efficiency ||
                 type1Upgrade.ComboHeatDhw.Specifications.IsSteadyState !=
                  type1Base.ComboHeatDhw.Specifications.IsSteadyState ||
                 type1Upgrade.ComboHeatDhw.Specifications.PilotLight !=
                  type1Base.ComboHeatDhw.Specifications.PilotLight ||
                 type1Upgrade.ComboHeatDhw.Specifications.FlueDiameter !=
                  type1Base.ComboHeatDhw.Specifications.FlueDiameter ||
                 (type1Upgrade.ComboHeatDhw.Specifications.OutputCapacity.Code.Equals("1") &&
                  type1Base.ComboHeatDhw.Specifications.OutputCapacity.Code.Equals("1") &&
                  type1Upgrade.ComboHeatDhw.Specifications.OutputCapacity.Value !=
                   type1Base.ComboHeatDhw.Specifications.OutputCapacity.Value) ||
                 type1Upgrade.ComboHeatDhw.Specifications.OutputCapacity.Code !=
                  type1Base.ComboHeatDhw.Specifications.OutputCapacity.Code ||
        (type1Upgrade.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value != type1Base.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value ||
        type1Upgrade.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value != type1Base.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value ||
        type1Upgrade.ComboHeatDhw.ComboTankAndPump.TankLocation.Code != type1Base.ComboHeatDhw.ComboTankAndPump.TankLocation.Code ||
        type1Upgrade.ComboHeatDhw.ComboTankAndPump.CirculationPump.HasEnergyEfficientMotor != type1Base.ComboHeatDhw.ComboTankAndPump.CirculationPump.HasEnergyEfficientMotor ||
        type1Upgrade.ComboHeatDhw.EquipmentInformation.Manufacturer !=
        type1Base.ComboHeatDhw.EquipmentInformation.Manufacturer || 
        type1Upgrade.ComboHeatDhw.EquipmentInformation.Model != type1Base.ComboHeatDhw.EquipmentInformation.Model))
                ))
            {
                // The third bullet is keyed by the URL label, while the first two use fixed key
                // strings.
                upgradeOption.BulletTextList.Add("Heating_System_Bullet1",
                    SRURLabels.Heating_System_Bullet1);
                upgradeOption.BulletTextList.Add("Heating_System_Bullet2",
                    SRURLabels.Heating_System_Bullet2);
                upgradeOption.BulletTextList.Add(SRURLabels.Heating_System_Bullet3_URL,
                    SRURLabels.Heating_System_Bullet3);
                upgradeOption.UpgradeText.Add(SRURLabels.Heating_System_Upgrade_combo);
                // The option is appended only inside this branch, so an unchanged or absent combo
                // system leaves upgradeItem untouched.
                upgradeItem.OptionList.Add(upgradeOption);
            }
        }

        /// <summary>
        /// Passing the change test is not enough here: the option is added only if the upgrade
        /// boiler's energy source code matches one of the branches below, which hasUpgrade records.
        /// </summary>
        public void Boiler(Type1 type1Upgrade, Type1 type1Base, UpgradeItem upgradeItem)
        {
            UpgradeOption upgradeOption = new UpgradeOption();
            bool hasUpgrade = false;
            // The change test mirrors ComboDHW's, with the EnergyStar and EpaCsa flags added and
            // no tank comparison. A boiler present only in the base, with the upgrade null, never
            // matches.
            if ((type1Upgrade.Boiler != null && type1Base.Boiler == null) ||
                (type1Upgrade.Boiler != null && type1Base.Boiler != null &&
                 (type1Upgrade.Boiler.Equipment.EquipmentType.Code !=
                  type1Base.Boiler.Equipment.EquipmentType.Code ||
                 type1Upgrade.FansAndPump.HasEnergyEfficientMotor !=
                  type1Base.FansAndPump.HasEnergyEfficientMotor ||
                 type1Upgrade.Boiler.EquipmentInformation.EnergyStar != type1Base.Boiler.EquipmentInformation.EnergyStar ||
                 type1Upgrade.Boiler.EquipmentInformation.EpaCsa != type1Base.Boiler.EquipmentInformation.EpaCsa ||
                 type1Upgrade.Boiler.Equipment.EnergySource.Code !=
                  type1Base.Boiler.Equipment.EnergySource.Code ||
                 type1Upgrade.Boiler.Specifications.Efficiency !=
                  type1Base.Boiler.Specifications.Efficiency ||
                 type1Upgrade.Boiler.Specifications.IsSteadyState !=
                  type1Base.Boiler.Specifications.IsSteadyState ||
                 type1Upgrade.Boiler.Specifications.PilotLight !=
                  type1Base.Boiler.Specifications.PilotLight ||
                 type1Upgrade.Boiler.Specifications.FlueDiameter !=
                  type1Base.Boiler.Specifications.FlueDiameter ||
                 (type1Upgrade.Boiler.Specifications.OutputCapacity.Code.Equals("1") &&
                  type1Base.Boiler.Specifications.OutputCapacity.Code.Equals("1") &&
                  type1Upgrade.Boiler.Specifications.OutputCapacity.Value !=
                   type1Base.Boiler.Specifications.OutputCapacity.Value) ||
                 type1Upgrade.Boiler.Specifications.OutputCapacity.Code !=
                  type1Base.Boiler.Specifications.OutputCapacity.Code ||
                 type1Upgrade.Boiler.EquipmentInformation.Manufacturer != 
                 type1Base.Boiler.EquipmentInformation.Manufacturer || 
                 type1Upgrade.Boiler.EquipmentInformation.Model != type1Base.Boiler.EquipmentInformation.Model))
                )
            {
                // Codes "2" and "4" share the gas text. The efficiency is stored in Value and
                // formatted into the label, so an efficiency of 95 puts 95 into the gas label's
                // placeholder.
                if(type1Upgrade.Boiler.Equipment.EnergySource.Code.Equals("2")|| type1Upgrade.Boiler.Equipment.EnergySource.Code.Equals("4"))//gas
                {
                    hasUpgrade = true;
                    upgradeOption.Value = type1Upgrade.Boiler.Specifications.Efficiency;
                    upgradeOption.UpgradeText.Add(
                        String.Format(SRURLabels.Heating_System_Upgrade_gas_boiler,
                        upgradeOption.Value.ToString()));
                }
                else if (type1Upgrade.Boiler.Equipment.EnergySource.Code.Equals("3"))//Oil
                {
                    hasUpgrade = true;
                    // Oil likewise stores the efficiency in Value and formats it into its own
                    // label.
                    upgradeOption.Value = type1Upgrade.Boiler.Specifications.Efficiency;
                    upgradeOption.UpgradeText.Add(
                        String.Format(SRURLabels.Heating_System_Upgrade_oil_boiler,
                        upgradeOption.Value));
                }
                else if (type1Upgrade.Boiler.Equipment.EnergySource.Code.Equals("1"))//electric
                {
                    // Electric, like the solid-fuel codes below, uses fixed text and leaves Value
                    // unset.
                    hasUpgrade = true;
                    upgradeOption.UpgradeText.Add(
                        SRURLabels.Heating_System_Upgrade_electric_boiler);
                }
                else if (type1Upgrade.Boiler.Equipment.EnergySource.Code.Equals("5") ||
                    type1Upgrade.Boiler.Equipment.EnergySource.Code.Equals("6") ||
                    type1Upgrade.Boiler.Equipment.EnergySource.Code.Equals("7") ||
                    type1Upgrade.Boiler.Equipment.EnergySource.Code.Equals("8"))
                {
                    // Codes "5" through "8" all map to the same solid-fuel text. Any code outside
                    // "1" to "8" leaves hasUpgrade false, so a changed boiler with such a source
                    // adds nothing.
                    hasUpgrade = true;
                    upgradeOption.UpgradeText.Add(
                        SRURLabels.Heating_System_Upgrade_solid_fuel);
                }
            }
            // Bullets are attached only when an energy-source branch ran, so an option without
            // upgrade text is never added here.
            if (hasUpgrade)
            {
                upgradeOption.BulletTextList.Add("Heating_System_Bullet1",
                    SRURLabels.Heating_System_Bullet1);
                upgradeOption.BulletTextList.Add("Heating_System_Bullet2",
                    SRURLabels.Heating_System_Bullet2);
                upgradeOption.BulletTextList.Add(SRURLabels.Heating_System_Bullet3_URL,
                    SRURLabels.Heating_System_Bullet3);
                upgradeItem.OptionList.Add(upgradeOption);
            }
        }

        /// <summary>
        /// Can add two separate options to upgradeItem, one for the heaters and one for electronic
        /// thermostats. The two tests are independent, so either, both or neither may appear.
        /// </summary>
        public void Baseboard(Type1 type1Upgrade, Type1 type1Base, UpgradeItem upgradeItem)
        {
            // Left unassigned here because each block below creates its own instance, which keeps
            // the heater and thermostat options as distinct list entries.
            UpgradeOption upgradeOption;
            //add electric baseboard heaters
            if ((type1Upgrade.Baseboards != null && type1Base.Baseboards == null) ||
                (type1Upgrade.Baseboards != null && type1Base.Baseboards != null &&
                 (type1Upgrade.Baseboards.Specifications.OutputCapacity.Code.Equals("1") &&
                  type1Base.Baseboards.Specifications.OutputCapacity.Code.Equals("1") &&
                  type1Upgrade.Baseboards.Specifications.OutputCapacity.Value !=
                  type1Base.Baseboards.Specifications.OutputCapacity.Value ||
                 type1Upgrade.Baseboards.Specifications.OutputCapacity.Code !=
                    type1Base.Baseboards.Specifications.OutputCapacity.Code))
                )
            {
                // Reached when baseboards are new or the output capacity changed. Because && binds
                // tighter than ||, the test reads as (both codes "1" and values differ) or (codes
                // differ). Codes "1" and "1" with values 5 and 8 match, and so do codes "1" and
                // "2" whatever their values.
                upgradeOption = new UpgradeOption();
                upgradeOption.UpgradeText.Add(
                    SRURLabels.Heating_System_Upgrade_electric_baseboard_heater);
                upgradeOption.BulletTextList.Add("Heating_System_Bullet1",
                    SRURLabels.Heating_System_Bullet1);
                upgradeOption.BulletTextList.Add("Heating_System_Bullet2",
                    SRURLabels.Heating_System_Bullet2);
                upgradeOption.BulletTextList.Add(SRURLabels.Heating_System_Bullet3_URL,
                    SRURLabels.Heating_System_Bullet3);
                upgradeItem.OptionList.Add(upgradeOption);
            }
            //add electronic theromostat
            if ((type1Upgrade.Baseboards != null && type1Base.Baseboards == null) ||
                (type1Upgrade.Baseboards != null && type1Base.Baseboards != null &&
                 (type1Upgrade.Baseboards.EquipmentInformation.NumberOfElectronicThermostats > 0 &&
                  type1Upgrade.Baseboards.EquipmentInformation.NumberOfElectronicThermostats !=
                  type1Base.Baseboards.EquipmentInformation.NumberOfElectronicThermostats &&
                  type1Upgrade.Baseboards.EquipmentInformation.NumberOfElectronicThermostats >
                  type1Base.Baseboards.EquipmentInformation.NumberOfElectronicThermostats))
                )
            {
                // The thermostat test passes when baseboards are new, or when the upgrade has more
                // electronic thermostats than the base; the != check is already implied by the >
                // check. New baseboards pass even with zero thermostats, which leaves tempDiff to
                // decide.
                upgradeOption = new UpgradeOption();
                // The count comes from the ersProgram result values, not from the
                // NumberOfElectronicThermostats fields tested above. For example, an upgrade value
                // of 4 and a base value of 1 give 3, which is formatted into the plural label.
                int tempDiff = (ersProgram.ErsResults.Tsv.UGRnELECTHERMOS.Value-
                    ersProgram.ErsResults.Tsv.nELECTHERMOS.Value);
                // A difference of exactly 1 uses the singular label, and more than 1 formats the
                // count into the plural label. Zero or a negative difference adds no upgrade text,
                // and the option is then not added to the list below.
                if (tempDiff.Equals(1)) {
                    upgradeOption.UpgradeText.Add(
                        SRURLabels.Heating_System_Upgrade_thermostat_one);
                }
                else if (tempDiff>1){
                    upgradeOption.UpgradeText.Add(
                        String.Format(SRURLabels.Heating_System_Upgrade_thermostat_many,
                        tempDiff));
                }

                // Bullets are added even when tempDiff is zero or less, but that option is then
                // dropped by the check below.
                upgradeOption.BulletTextList.Add("Heating_System_Bullet1",
                    SRURLabels.Heating_System_Bullet1);
                upgradeOption.BulletTextList.Add("Heating_System_Bullet2",
                    SRURLabels.Heating_System_Bullet2);
                upgradeOption.BulletTextList.Add(SRURLabels.Heating_System_Bullet3_URL,
                    SRURLabels.Heating_System_Bullet3);
                if (tempDiff > 0)
                    upgradeItem.OptionList.Add(upgradeOption);
            }
        }
    }
}
