/*
 * Rewrites a house file's operating conditions from the program options, editing the house in
 * place. It removes cooling when the option gives zero cooling months, and sets occupant counts
 * when the option gives a positive number. It then resets base loads to non-advanced input and
 * switches lighting and refrigerator to user-specified values, keeping their existing numbers and
 * applying the energy-saver reductions. After that it copies the thermostat set points and calls
 * the shower adjustment. Last, it writes the cooling season window and the clothes-washer rating.
 * Every base-loads and heating/cooling edit goes to the first component of that type found in the
 * house.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using Type2 = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2.Type2;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// Changes the house configuration to match energy efficiency rating standards
    /// </summary>
    public class HouseOperatingConditions
    {
        /// <summary>
        /// Change the house's operating conditions to match energy efficiency rating standards
        /// </summary>
        /// <param name="houseToChange"></param>
        /// <param name="comparisonHouse"></param>
        /// <param name="programOptions"></param>
        public static void SetHouseOperatingConditions(HouseFile houseToChange, HouseFile comparisonHouse, ErsOptions programOptions)
        {
            //Remove cooling
            if (programOptions.HouseholdOperatingConditions.CoolingSeasonMonths == 0)
            {
                // The Type2 section is read without a null check, so cooling removal needs the
                // house to have one. An air conditioner is removed on its own; heat pumps are only
                // examined when there is no air conditioner.
                Type2 firstHeatingCoolingType2 = houseToChange.House.HeatingCooling.Type2;
                if (firstHeatingCoolingType2.AirConditioning != null)
                {
                    firstHeatingCoolingType2.AirConditioning = null;
                }
                else
                {
                    //Heat pumps
                    HeatPump firstHeatPumpFound = null;
                    // Only one heat pump is handled, chosen in the fixed order air, water, then
                    // ground.
                    if (firstHeatingCoolingType2.AirHeatPump != null)
                    {
                        firstHeatPumpFound = firstHeatingCoolingType2.AirHeatPump;
                    }
                    else if (firstHeatingCoolingType2.WaterHeatPump != null)
                    {
                        firstHeatPumpFound = firstHeatingCoolingType2.WaterHeatPump;
                    }
                    else if (firstHeatingCoolingType2.GroundHeatPump != null)
                    {
                        firstHeatPumpFound = firstHeatingCoolingType2.GroundHeatPump;
                    }

                    // A pump already set to heating only, or any other function, is left as it is.
                    // A heating-and-cooling pump is made heating only, and its cooling efficiency
                    // and cooling parameters are cleared with it.
                    if (firstHeatPumpFound != null && firstHeatPumpFound.Equipment.Function == HeatPumpFunctions.HeatingCooling)
                    {
                        firstHeatPumpFound.Equipment.Function = HeatPumpFunctions.Heating;
                        firstHeatPumpFound.Specifications.CoolingEfficiency = null;
                        firstHeatPumpFound.CoolingParameters = null;
                    }
                }
            }

            //Set occupancy (number of occupants)
            if (programOptions.HouseholdOperatingConditions.NumberOfOccupants > 0)
            {
                // Occupancy is only touched for a positive count, so zero or a negative count
                // leaves the house's existing occupancy as it is. Every positive count sets the
                // same at-home fractions: half for adults and children, none for infants.
                houseToChange.GetComponentsByType<BaseLoads>()[0].Occupancy.IsHouseOccupied = true;
                houseToChange.GetComponentsByType<BaseLoads>()[0].Occupancy.Adults.AtHome = 0.5M;
                houseToChange.GetComponentsByType<BaseLoads>()[0].Occupancy.Children.AtHome = 0.5M;
                houseToChange.GetComponentsByType<BaseLoads>()[0].Occupancy.Infants.AtHome = 0.0M;
                // Beyond two people, the first two are adults and the rest are children. For
                // example, 5 occupants gives 2 adults and 3 children. Infants are always zero.
                if (programOptions.HouseholdOperatingConditions.NumberOfOccupants > 2)
                {
                    houseToChange.GetComponentsByType<BaseLoads>()[0].Occupancy.Adults.Occupants = 2;
                    houseToChange.GetComponentsByType<BaseLoads>()[0].Occupancy.Children.Occupants =
                        (ushort)(programOptions.HouseholdOperatingConditions.NumberOfOccupants - 2);
                    houseToChange.GetComponentsByType<BaseLoads>()[0].Occupancy.Infants.Occupants = 0;
                }
                else
                {
                    // One or two occupants are all counted as adults, and children and infants are
                    // zeroed.
                    houseToChange.GetComponentsByType<BaseLoads>()[0].Occupancy.Adults.Occupants = (ushort) programOptions.HouseholdOperatingConditions.NumberOfOccupants;
                    houseToChange.GetComponentsByType<BaseLoads>()[0].Occupancy.Children.Occupants = 0;
                    houseToChange.GetComponentsByType<BaseLoads>()[0].Occupancy.Infants.Occupants = 0;
                }
            }

            //Set appliances
            houseToChange.House.BaseLoads.AdvancedUserSpecified = null;

            // Electrical and water usage sections are created if absent, so the lighting,
            // refrigerator and washer writes below have an object to write to.
            if (houseToChange.House.BaseLoads.ElectricalUsage == null)
            {
                houseToChange.House.BaseLoads.ElectricalUsage = new ElectricalUsage();
            }

            if (houseToChange.House.BaseLoads.WaterUsage == null)
            {
                houseToChange.House.BaseLoads.WaterUsage = new WaterUsage();
            }

            //Save original electrical usage values
            decimal interiorLighting =
                houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.InteriorLighting.Value;
            // The lighting value is read before the type switch and written back after it. This
            // way the entry becomes user-specified but keeps the house's existing number.
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.InteriorLighting =
                InteriorLightingTypes.UserSpecified;
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.InteriorLighting.Value =
                interiorLighting;

            //Set lighting
            if (programOptions.HouseholdOperatingConditions.IsLightingEnergySaver)
            {
                // The energy-saver option subtracts 1 from the kept value. For example, 3.0
                // becomes 2.0. No lower bound is applied.
                houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.InteriorLighting.Value -= 1M;
            }

            //Save original electrical usage values
            decimal refrigerator =
                houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.Refrigerator.Value;
            // Same read, switch and write-back order as for lighting, so the refrigerator keeps
            // its existing consumption as a user-specified value.
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.Refrigerator =
                RefrigeratorRatedConsumptions.UserSpecified;
            houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.Refrigerator.Value =
                refrigerator;

            //Set refrigerator
            if (programOptions.HouseholdOperatingConditions.AreAppliancesEnergySaver)
            {
                // The energy-saver option subtracts 365 from the kept value. For example, 639
                // becomes 274. No lower bound is applied.
                houseToChange.GetComponentsByType<BaseLoads>()[0].ElectricalUsage.Refrigerator.Value -= 365;
            }
            
            //Set thermostat set points
            houseToChange.House.Temperatures.MainFloors.DaytimeHeatingSetPoint =
                programOptions.HouseholdOperatingConditions.Thermostat.HeatingDaytime;
            // The night heating and cooling set points, like the daytime heating set point, are
            // copied straight from the options for the main floors only.
            houseToChange.House.Temperatures.MainFloors.NighttimeHeatingSetPoint =
                programOptions.HouseholdOperatingConditions.Thermostat.HeatingNighttime;
            houseToChange.House.Temperatures.MainFloors.CoolingSetPoint =
                programOptions.HouseholdOperatingConditions.Thermostat.Cooling;

            //Set number of showers relative to occupancy
            DomesticHotWater.SetNumberShowersRelativeToOccupancy(houseToChange);


            //Set cooling schedule
            if (programOptions.HouseholdOperatingConditions.CoolingSeasonMonths > 0)
            {
                // Zero months was handled at the top by removing cooling, and negative values skip
                // this block, so the existing season stays in both cases. Each case extends the
                // window outward from August, and the design month is July in every case.
                switch (programOptions.HouseholdOperatingConditions.CoolingSeasonMonths)
                {
                    // One month covers August only.
                    case 1:
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Start = Months.August;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.End = Months.August;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Design = Months.July;
                        break;
                    // Two months cover July through August.
                    case 2:
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Start = Months.July;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.End = Months.August;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Design = Months.July;
                        break;
                    // Three months cover June through August.
                    case 3:
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Start = Months.June;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.End = Months.August;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Design = Months.July;
                        break;
                    // Four months cover June through September.
                    case 4:
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Start = Months.June;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.End = Months.September;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Design = Months.July;
                        break;
                    // Five months cover May through September.
                    case 5:
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Start = Months.May;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.End = Months.September;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Design = Months.July;
                        break;
                    // Any count of six or more covers May through October, the widest window.
                    default:
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Start = Months.May;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.End = Months.October;
                        houseToChange.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>()[0].CoolingSeason.Design = Months.July;
                        break;
                }
            }

            //Set clothes washer
            if (programOptions.HouseholdOperatingConditions.IsClothesWasherEnergySaver)
            {
                // Without the energy-saver option, the washer's rated values are left unchanged.
                // With it, the rated water per cycle and the code are both overwritten.
                houseToChange.GetComponentsByType<BaseLoads>()[0].WaterUsage.ClothesWasher.RatedValues.RatedWaterConsumptionPerCycle =
                    25.9M;
                houseToChange.GetComponentsByType<BaseLoads>()[0].WaterUsage.ClothesWasher.RatedValues.Code = "0";
            }
        }
    }
}
