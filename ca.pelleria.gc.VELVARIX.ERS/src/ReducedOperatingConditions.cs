/*
 * Overwrites a house file's base loads with the reduced operating conditions held in the ERS
 * options. The advanced user-specified block is cleared, and any missing electrical or water usage
 * section is created. Lighting and each appliance consumption are then set to user-specified
 * values taken from the options. Hot water settings change only where an option flag is set, so
 * unflagged washer, dishwasher, faucet and shower settings keep what the house already had. The
 * house is changed in place and nothing is returned.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public class ReducedOperatingConditions
    {
        /// <summary>
        /// Sets the base loads to the values from the ERS program options
        /// </summary>
        /// <remarks>The house base loads must be existing enabled and prepared for if they are present in the comparison house.</remarks>
        public static void SetReducedOperatingConditions(HouseFile houseToChange, HouseFile comparisonHouse, ErsOptions programOptions)
        {
            // Changes done when Show Advanced User Specified is selected
            houseToChange.House.BaseLoads.AdvancedUserSpecified = null;
            // Empty usage sections are created only when absent, so an existing section keeps any
            // values that are not overwritten below.
            if (houseToChange.House.BaseLoads.ElectricalUsage == null)
            {
                houseToChange.House.BaseLoads.ElectricalUsage = new ElectricalUsage();
            }
            if (houseToChange.House.BaseLoads.WaterUsage == null)
            {
                houseToChange.House.BaseLoads.WaterUsage = new WaterUsage();
            }


            #region Electrical Usage
            // Electrical Usage
            // Set lighting to user specified, and value specified in ERS properties
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.InteriorLighting = InteriorLightingTypes.UserSpecified;
            // The lighting type is assigned first and its Value written afterwards onto the object
            // now held in InteriorLighting; reversing the two lines would leave the newly assigned
            // entry without the options value.
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.InteriorLighting.Value = programOptions.ReducedOperatingConditions.Lighting.Value;

            // Appliances
            // Clothes dryer
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.ClothesDryer.RatedValue = DryerRatedConsumptions.UserSpecified;
            // This follows the same order as lighting: the dryer rating switches to user
            // specified, then takes the options figure.
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.ClothesDryer.RatedValue.Value =
                programOptions.ReducedOperatingConditions.ApplianceConsumption.ClothesDryer;

            // Clothes washer
            // Shortcut for easy writing
            var clothesWasherShortcut = houseToChange.GetComponentsByType<BaseLoads>()[0].WaterUsage.ClothesWasher.RatedValues;
            // The washer and dishwasher keep their existing rating objects and only have their
            // annual energy and code replaced, unlike the dryer, refrigerator and stove, whose
            // rating type is swapped.
            clothesWasherShortcut.RatedAnnualEnergyConsumption =
                programOptions.ReducedOperatingConditions.ApplianceConsumption.ClothesWasher;
            clothesWasherShortcut.Code = "0"; // Don't use forced specified value

            // Dishwasher
            var dishwasherShortcut = houseToChange.GetComponentsByType<BaseLoads>()[0].WaterUsage.DishWasher.RatedValues;
            dishwasherShortcut.RatedAnnualEnergyConsumption =
                programOptions.ReducedOperatingConditions.ApplianceConsumption.DishWasher;
            dishwasherShortcut.Code = "0"; // Don't use forced specified value

            // Refrigerator
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.Refrigerator = RefrigeratorRatedConsumptions.UserSpecified;
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.Refrigerator.Value =
                programOptions.ReducedOperatingConditions.ApplianceConsumption.Refrigerator;

            // Stove
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.Stove.RatedValue = StoveRatedConsumptions.UserSpecified;
            // The stove consumption comes from the options' Range value.
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.Stove.RatedValue.Value = programOptions.ReducedOperatingConditions.ApplianceConsumption.Range;
            #endregion

            #region Hot Water
            // When this flag is false, the existing per-cycle water consumption is left untouched
            // rather than reset.
            if (programOptions.ReducedOperatingConditions.ApplianceConsumption.IsClothesWasherEnergyStar)
            {
                houseToChange.GetComponentsByType<BaseLoads>()[0].WaterUsage.ClothesWasher.RatedValues.RatedWaterConsumptionPerCycle = 31.9M;
            }

            if (programOptions.ReducedOperatingConditions.ApplianceConsumption.IsDishWasherEnergyStar)
            {
                houseToChange.GetComponentsByType<BaseLoads>()[0].WaterUsage.DishWasher.RatedValues.RatedWaterConsumptionPerCycle = 13.9M;
            }

            // Bathroom faucets
            if (programOptions.ReducedOperatingConditions.HotWater.AreFaucetsReducedRate)
            {
                // Code and Value are set together here; when the flag is off, both stay as they
                // were in the house.
                houseToChange.GetComponentsByType<BaseLoads>()[0].WaterUsage.BathroomFaucets.Code = "1";
                houseToChange.GetComponentsByType<BaseLoads>()[0].WaterUsage.BathroomFaucets.Value = 5.7M;
            }

            // Shower heads
            if (programOptions.ReducedOperatingConditions.HotWater.AreShowerHeadsReducedRate)
            {
                // Only the flow rate type changes here; no numeric flow value is written.
                houseToChange.GetComponentsByType<BaseLoads>()[0].WaterUsage.Shower.FlowRate = BaseShowerFlowRates.LowFlow;
            }

            #endregion
        }
    }
}
