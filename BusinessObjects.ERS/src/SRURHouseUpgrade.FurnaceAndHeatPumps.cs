/*
 * Compares a base house's heating equipment with an upgraded copy and turns a detected change into
 * report text for the caller's UpgradeItem. Furnace handles the Type1 furnace directly.
 * HeatingType2 picks one heat pump kind from the Type2 upgrade and hands it to its private
 * comparer. Each path builds at most one UpgradeOption, fills its UpgradeText from SRURLabels
 * resources, attaches the same three heating bullets and appends it to upgradeItem.OptionList.
 * When the upgrade matches the base, or lacks the equipment, nothing is added.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;

namespace BusinessObjects.ERS
{
    public partial class SRURHouseUpgrade
    {
        /// <summary>
        /// Static, so one HouseFile is shared by every SRURHouseUpgrade instance and is created
        /// when the type is first initialized, not per upgrade.
        /// </summary>
        public static HouseFile h2k = new HouseFile();

        /// <summary>
        /// Adds a furnace option to upgradeItem only when the upgrade has a furnace and either the
        /// base has none or a compared field differs. It also needs an energy source and equipment
        /// type combination that the branches below recognise. The whole comparison is read from
        /// both Type1 objects, so their Furnace sub-objects and FansAndPump must be populated
        /// whenever both furnaces exist.
        /// </summary>
        public void Furnace(Type1 type1Upgrade, Type1 type1Base, UpgradeItem upgradeItem)
        {
            UpgradeOption upgradeOption = new UpgradeOption();
            // Some branches under the change test add no text, so this flag, not the change test,
            // decides whether the option and bullets are added.
            bool upgradeOptionCreated = false;

            // A missing base furnace counts as an upgrade without any field comparison. Otherwise
            // any single difference is enough, including the FansAndPump motor flag, which sits
            // outside Furnace. Output capacity is checked twice. When both codes are "1" the
            // values are compared, so 20 against 25 counts. Any code mismatch, such as "1" against
            // "2", counts through the following clause. With both codes "1" and equal values, that
            // clause stays silent.
            if ((type1Upgrade.Furnace != null) && ((type1Base.Furnace == null) || ((type1Upgrade.Furnace != null) &&
                (type1Base.Furnace != null) &&
                ((type1Upgrade.Furnace.Equipment.EquipmentType.Code != type1Base.Furnace.Equipment.EquipmentType.Code) ||
                (type1Upgrade.FansAndPump.HasEnergyEfficientMotor != type1Base.FansAndPump.HasEnergyEfficientMotor) ||
                (type1Upgrade.Furnace.EquipmentInformation.EnergyStar != type1Base.Furnace.EquipmentInformation.EnergyStar) ||
                (type1Upgrade.Furnace.EquipmentInformation.EpaCsa != type1Base.Furnace.EquipmentInformation.EpaCsa) ||
                (type1Upgrade.Furnace.Equipment.EnergySource.Code != type1Base.Furnace.Equipment.EnergySource.Code) ||
                (type1Upgrade.Furnace.Specifications.Efficiency != type1Base.Furnace.Specifications.Efficiency) ||
                (type1Upgrade.Furnace.Specifications.IsSteadyState != type1Base.Furnace.Specifications.IsSteadyState) ||
                (type1Upgrade.Furnace.Specifications.PilotLight != type1Base.Furnace.Specifications.PilotLight) ||
                (type1Upgrade.Furnace.Specifications.FlueDiameter != type1Base.Furnace.Specifications.FlueDiameter) ||
                (type1Upgrade.Furnace.Specifications.OutputCapacity.Code.Equals("1") && type1Base.Furnace.Specifications.OutputCapacity.Code.Equals("1") &&
                    type1Upgrade.Furnace.Specifications.OutputCapacity.Value != type1Base.Furnace.Specifications.OutputCapacity.Value) ||
                (type1Upgrade.Furnace.Specifications.OutputCapacity.Code != type1Base.Furnace.Specifications.OutputCapacity.Code) ||
                (type1Upgrade.Furnace.EquipmentInformation.Manufacturer != type1Base.Furnace.EquipmentInformation.Manufacturer) ||
                (type1Upgrade.Furnace.EquipmentInformation.Model != type1Base.Furnace.EquipmentInformation.Model)))))
            {
                // Energy source "2" or "4" yields text only for equipment type "5". Any other type
                // with these sources leaves the flag false and adds nothing.
                if ((type1Upgrade.Furnace.Equipment.EnergySource.Code.Equals("2")) || (type1Upgrade.Furnace.Equipment.EnergySource.Code.Equals("4")))
                {
                    if (type1Upgrade.Furnace.Equipment.EquipmentType.Code.Equals("5"))
                    {
                        upgradeOptionCreated = true;
                        // Value is set before formatting because the label's argument is
                        // Value.ToString(), not the efficiency read directly.
                        upgradeOption.Value = type1Upgrade.Furnace.Specifications.Efficiency;
                        upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Upgrade_gas_condensing_forced_air_furnace, upgradeOption.Value.ToString()));
                    }
                }
                else if (type1Upgrade.Furnace.Equipment.EnergySource.Code.Equals("3"))
                {
                    upgradeOptionCreated = true;
                    // Energy source "3" needs no equipment type check; the efficiency fills the
                    // oil label the same way.
                    upgradeOption.Value = type1Upgrade.Furnace.Specifications.Efficiency;
                    upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Upgrade_oil_forced_air_furnace, upgradeOption.Value.ToString()));
                }
                else if (type1Upgrade.Furnace.Equipment.EnergySource.Code.Equals("1"))
                {
                    // Energy source "1" leaves Value unset and adds the electric label without
                    // formatting.
                    upgradeOptionCreated = true;
                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Upgrade_electric_furnace);
                }
                else if ((type1Upgrade.Furnace.Equipment.EnergySource.Code.Equals("5")) || (type1Upgrade.Furnace.Equipment.EnergySource.Code.Equals("6")) || (type1Upgrade.Furnace.Equipment.EnergySource.Code.Equals("7")) || (type1Upgrade.Furnace.Equipment.EnergySource.Code.Equals("8")))
                {
                    // For energy sources "5" to "8", equipment type "7" and type "3" get their own
                    // labels. Every other type falls to the solid fuel label, so any of these
                    // sources always produces an option. An energy source outside "1" to "8" adds
                    // nothing even when fields differ.
                    if (type1Upgrade.Furnace.Equipment.EquipmentType.Code.Equals("7"))
                    {
                        upgradeOptionCreated = true;
                        upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Upgrade_Masonary_Heater);
                    }
                    else if (type1Upgrade.Furnace.Equipment.EquipmentType.Code.Equals("3"))
                    {
                        upgradeOptionCreated = true;
                        upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Upgrade_not_masonary_furnace);
                    }
                    else
                    {
                        upgradeOptionCreated = true;
                        upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Upgrade_solid_fuel);
                    }
                }
            }

            // Bullets are attached only here, after a branch has produced text, so a change with
            // no matching branch leaves upgradeItem untouched.
            if (upgradeOptionCreated)
            {
                upgradeOption.BulletTextList.Add("Heating_System_Bullet1", ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet1);
                upgradeOption.BulletTextList.Add("Heating_System_Bullet2", ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet2);
                // Unlike the first two bullets, this entry's key is the Heating_System_Bullet3_URL
                // resource value rather than a fixed string.
                upgradeOption.BulletTextList.Add(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet3_URL, ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet3);

                // The option is appended, never replacing earlier entries, so calling Furnace
                // again with the same arguments adds a second option.
                upgradeItem.OptionList.Add(upgradeOption);
            }
        }

        /// <summary>
        /// Only the first non-null heat pump in the order air, water, ground is examined. An
        /// upgrade holding several kinds is reported as its air unit alone, and one holding none
        /// adds nothing.
        /// </summary>
        public void HeatingType2 (Type2 type2Upgrade, Type2 type2Base, UpgradeItem upgradeItem)
        {
            if (type2Upgrade.AirHeatPump != null)
            {
                AirHeatPump(type2Upgrade, type2Base, upgradeItem);
            }
            else if (type2Upgrade.WaterHeatPump != null)
            {
                WaterHeatPump(type2Upgrade, type2Base, upgradeItem);
            }
            else if (type2Upgrade.GroundHeatPump != null)
            {
                GroundHeatPump(type2Upgrade, type2Base, upgradeItem);
            }

        }

        /// <summary>
        /// Air heat pumps are compared on heating efficiency, equipment type, Energy Star flag,
        /// output capacity, cutoff type and rating type. Manufacturer and model are not compared
        /// here, so changing only those adds no option. A missing base air heat pump always counts
        /// as an upgrade. No flag is needed because every detected change produces text.
        /// </summary>
        private void AirHeatPump(Type2 type2Upgrade, Type2 type2Base, UpgradeItem upgradeItem)
        {
            UpgradeOption upgradeOption = new UpgradeOption();

            if ((type2Upgrade.AirHeatPump != null) && ((type2Base.AirHeatPump == null) || ((type2Upgrade.AirHeatPump != null) &&
                (type2Base.AirHeatPump != null) && ((type2Upgrade.AirHeatPump.Specifications.HeatingEfficiency.Value != type2Base.AirHeatPump.Specifications.HeatingEfficiency.Value) ||
                (type2Upgrade.AirHeatPump.Equipment.Type.Code != type2Base.AirHeatPump.Equipment.Type.Code) ||
                (type2Upgrade.AirHeatPump.EquipmentInformation.EnergyStar != type2Base.AirHeatPump.EquipmentInformation.EnergyStar) ||
                (type2Upgrade.AirHeatPump.Specifications.OutputCapacity.Code.Equals("1") && type2Base.AirHeatPump.Specifications.OutputCapacity.Code.Equals("1") &&
                  type2Upgrade.AirHeatPump.Specifications.OutputCapacity.Value != type2Base.AirHeatPump.Specifications.OutputCapacity.Value) ||
                (type2Upgrade.AirHeatPump.Specifications.OutputCapacity.Code != type2Base.AirHeatPump.Specifications.OutputCapacity.Code) ||
                (type2Upgrade.AirHeatPump.Temperature.CutoffType.Code != type2Base.AirHeatPump.Temperature.CutoffType.Code) ||
                (type2Upgrade.AirHeatPump.Temperature.RatingType.Value != type2Base.AirHeatPump.Temperature.RatingType.Value)))))
            {
                // The heating efficiency value becomes Value and fills the air source heat pump
                // label.
                upgradeOption.Value = type2Upgrade.AirHeatPump.Specifications.HeatingEfficiency.Value;
                upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Upgrade_air_source_heat_pump, upgradeOption.Value.ToString()));

                upgradeOption.BulletTextList.Add("Heating_System_Bullet1", ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet1);
                upgradeOption.BulletTextList.Add("Heating_System_Bullet2", ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet2);
                upgradeOption.BulletTextList.Add(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet3_URL, ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet3);

                upgradeItem.OptionList.Add(upgradeOption);
            }

        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, cooling efficiency counts in two cases. One is
        /// when the upgrade has it and the base does not. The other is when both have it and the
        /// values differ. With upgrade null and base non-null, the cooling test is false and only
        /// the other fields can trigger.
        /// </summary>
        private void WaterHeatPump(Type2 type2Upgrade, Type2 type2Base, UpgradeItem upgradeItem)
        {
            UpgradeOption upgradeOption = new UpgradeOption();

            // Besides cooling, a change is any difference in heating efficiency, the CanCsaC448
            // flag, output capacity (same two-step check as the furnace), cutoff type, rating
            // type, manufacturer or model. A missing base water heat pump counts on its own.
            if ((type2Upgrade.WaterHeatPump != null) && ((type2Base.WaterHeatPump == null) || ((type2Upgrade.WaterHeatPump != null) &&
                (type2Base.WaterHeatPump != null) && ((type2Upgrade.WaterHeatPump.Specifications.HeatingEfficiency.Value != type2Base.WaterHeatPump.Specifications.HeatingEfficiency.Value) ||
                ((type2Upgrade.WaterHeatPump.Specifications.CoolingEfficiency != null) && (type2Base.WaterHeatPump.Specifications.CoolingEfficiency == null) ||
                ((type2Upgrade.WaterHeatPump.Specifications.CoolingEfficiency != null) && (type2Base.WaterHeatPump.Specifications.CoolingEfficiency != null) &&
                 (type2Upgrade.WaterHeatPump.Specifications.CoolingEfficiency.Value != type2Base.WaterHeatPump.Specifications.CoolingEfficiency.Value) ||
                (type2Upgrade.WaterHeatPump.EquipmentInformation.CanCsaC448 != type2Base.WaterHeatPump.EquipmentInformation.CanCsaC448) ||
                (type2Upgrade.WaterHeatPump.Specifications.OutputCapacity.Code.Equals("1") && type2Base.WaterHeatPump.Specifications.OutputCapacity.Code.Equals("1") &&
                  type2Upgrade.WaterHeatPump.Specifications.OutputCapacity.Value != type2Base.WaterHeatPump.Specifications.OutputCapacity.Value) ||
                (type2Upgrade.WaterHeatPump.Specifications.OutputCapacity.Code != type2Base.WaterHeatPump.Specifications.OutputCapacity.Code) ||
                (type2Upgrade.WaterHeatPump.Temperature.CutoffType.Code != type2Base.WaterHeatPump.Temperature.CutoffType.Code) ||
                (type2Upgrade.WaterHeatPump.Temperature.RatingType.Value != type2Base.WaterHeatPump.Temperature.RatingType.Value) ||
                (type2Upgrade.WaterHeatPump.EquipmentInformation.Manufacturer != type2Base.WaterHeatPump.EquipmentInformation.Manufacturer) ||
                (type2Upgrade.WaterHeatPump.EquipmentInformation.Model != type2Base.WaterHeatPump.EquipmentInformation.Model)))))))
            {
                upgradeOption.Value = type2Upgrade.WaterHeatPump.Specifications.HeatingEfficiency.Value;
                // Water and ground heat pumps share the earth energy system label, so the report
                // text does not say which kind changed.
                upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Upgrade_earth_energy_system, upgradeOption.Value.ToString()));

                upgradeOption.BulletTextList.Add("Heating_System_Bullet1", ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet1);
                upgradeOption.BulletTextList.Add("Heating_System_Bullet2", ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet2);
                upgradeOption.BulletTextList.Add(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet3_URL, ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet3);

                upgradeItem.OptionList.Add(upgradeOption);
            }
        }

        /// <summary>
        /// Mirrors WaterHeatPump field for field on GroundHeatPump, including the cooling
        /// efficiency precedence rule. A change in one comparer therefore usually needs the same
        /// change in the other.
        /// </summary>
        private void GroundHeatPump(Type2 type2Upgrade, Type2 type2Base, UpgradeItem upgradeItem)
        {
            UpgradeOption upgradeOption = new UpgradeOption();

            if ((type2Upgrade.GroundHeatPump != null) && ((type2Base.GroundHeatPump == null) || ((type2Upgrade.GroundHeatPump != null) &&
                (type2Base.GroundHeatPump != null) && ((type2Upgrade.GroundHeatPump.Specifications.HeatingEfficiency.Value != type2Base.GroundHeatPump.Specifications.HeatingEfficiency.Value) ||
                ((type2Upgrade.GroundHeatPump.Specifications.CoolingEfficiency != null) && (type2Base.GroundHeatPump.Specifications.CoolingEfficiency == null) ||
                ((type2Upgrade.GroundHeatPump.Specifications.CoolingEfficiency != null) && (type2Base.GroundHeatPump.Specifications.CoolingEfficiency != null) &&
                 (type2Upgrade.GroundHeatPump.Specifications.CoolingEfficiency.Value != type2Base.GroundHeatPump.Specifications.CoolingEfficiency.Value) ||
                (type2Upgrade.GroundHeatPump.EquipmentInformation.CanCsaC448 != type2Base.GroundHeatPump.EquipmentInformation.CanCsaC448) ||
                (type2Upgrade.GroundHeatPump.Specifications.OutputCapacity.Code.Equals("1") && type2Base.GroundHeatPump.Specifications.OutputCapacity.Code.Equals("1") &&
                  type2Upgrade.GroundHeatPump.Specifications.OutputCapacity.Value != type2Base.GroundHeatPump.Specifications.OutputCapacity.Value) ||
                (type2Upgrade.GroundHeatPump.Specifications.OutputCapacity.Code != type2Base.GroundHeatPump.Specifications.OutputCapacity.Code) ||
                (type2Upgrade.GroundHeatPump.Temperature.CutoffType.Code != type2Base.GroundHeatPump.Temperature.CutoffType.Code) ||
                (type2Upgrade.GroundHeatPump.Temperature.RatingType.Value != type2Base.GroundHeatPump.Temperature.RatingType.Value) ||
                (type2Upgrade.GroundHeatPump.EquipmentInformation.Manufacturer != type2Base.GroundHeatPump.EquipmentInformation.Manufacturer) ||
                (type2Upgrade.GroundHeatPump.EquipmentInformation.Model != type2Base.GroundHeatPump.EquipmentInformation.Model)))))))
            {
                // Value comes from the ground unit's heating efficiency and is formatted into the
                // same earth energy system label as the water path.
                upgradeOption.Value = type2Upgrade.GroundHeatPump.Specifications.HeatingEfficiency.Value;
                upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Upgrade_earth_energy_system, upgradeOption.Value.ToString()));

                upgradeOption.BulletTextList.Add("Heating_System_Bullet1", ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet1);
                upgradeOption.BulletTextList.Add("Heating_System_Bullet2", ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet2);
                upgradeOption.BulletTextList.Add(ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet3_URL, ResourcesLibrary.ERSReports.SRURLabels.Heating_System_Bullet3);

                // As in the other paths, the option is added with the same three bullets, so
                // report entries from every heating path carry the same bullet text.
                upgradeItem.OptionList.Add(upgradeOption);
            }
        }
    }
}
