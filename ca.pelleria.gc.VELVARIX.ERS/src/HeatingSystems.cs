/*
 * Rewrites the heating and cooling equipment of one house file in place, giving it reference-level
 * efficiencies chosen from the equipment found in a comparison house. setHeatingSystems is the
 * entry point that chains the other routines. It handles the Type 1 primary system first, then the
 * Type 2 heat pump or air conditioner, then each supplementary heater in list order. Every
 * decision reads the comparison house (energy source codes, equipment type codes, output
 * capacities), and every write lands on the house being changed. Null checks are made only on the
 * comparison house, so the changed house is expected to hold the same kinds of components at the
 * same positions.
 */
using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;


namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// Stateless holder of static routines. Nothing is cached between calls, so a call simply
    /// overwrites the fields it touches with fixed target values or with values derived from the
    /// comparison house.
    /// </summary>
    public class HeatingSystems
    {

        
        /// <summary>
        /// This function changes all the heating systems of the house to be changed to those of the comparison house
        /// </summary>
        public static void setHeatingSystems(HouseFile houseToChange, HouseFile comparisonHouse, ErsOptions programOptions)
        {

            //Set the type 1 heating systems
            if (comparisonHouse.House.HeatingCooling.Type1 != null)
            {
                // Type 1 is processed before Type 2. The Type 2 path calls
                // SetType1OutputCapacity_For_Type2Systems on the changed house, so with this order
                // that call runs after the Type 1 efficiency settings.
                setTypeOneHeatingSystems(houseToChange, comparisonHouse);
            }

            //Set the type 2 heating systems
            if (comparisonHouse.House.HeatingCooling.Type2 != null)
            {
                // programOptions is used only here, because the choice between replacing a heat
                // pump and keeping it at a standard performance level belongs to the Type 2 path.
                setTypeTwoHeatingSystems(houseToChange, comparisonHouse, programOptions);
            }

            //Set the suppplementary heating
            if (comparisonHouse.House.HeatingCooling.SupplementaryHeating != null)
            {
                // The loop bound is the comparison house's list count, but the called routines
                // index the changed house's list at the same position, so the changed house needs
                // at least as many supplementary heaters. An empty list runs zero times.
                for (short i = 0; i < comparisonHouse.House.HeatingCooling.SupplementaryHeating.Count; i++)
                {
                    // Index 0 has its own routine, which also looks at the comparison house's Type
                    // 1 furnace or boiler for equipment type code "8". Later indices use a shorter
                    // routine that has no such case.
                    if (i == 0)
                    {
                        HeatingSystems.setSupplementaryHeating1(houseToChange, comparisonHouse);
                    }
                    else
                    {
                        // The short loop index is passed straight through as the position in both
                        // houses' lists. For example, i = 2 edits the third heater of the changed
                        // house using the third heater of the comparison house.
                        HeatingSystems.setSupplementaryHeatingRemainding(houseToChange, comparisonHouse, i);
                    }
                }
            }


        }

        //Set the type 1 heating systems
        private static void setTypeOneHeatingSystems(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Both locals are references into the house objects, so assignments made through
            // heatingCoolingChange edit the changed house directly.
            HeatingCooling heatingCoolingChange = houseToChange.House.HeatingCooling;
            HeatingCooling heatingComparison = comparisonHouse.House.HeatingCooling;

            //First set all the heating system parameters to those of the reference house. Do not use the hp
            if (heatingComparison.Type1.Baseboards != null)    //baseboards
            {
                // Only the first non-null kind is processed, in the order baseboards, furnace,
                // boiler, combo, P9. Baseboards only get their efficiency set to 100, and every
                // other baseboard field keeps its value.
                heatingCoolingChange.Type1.Baseboards.Specifications.Efficiency = 100;
            }
            else if (heatingComparison.Type1.Furnace != null)    //furnace
            {
                // The delegated routines read the matching component of the changed house without
                // a null check, so that house must hold the same Type 1 kind as the comparison
                // house.
                ERS.HeatingSystems.setTypeOneFurnace(houseToChange, comparisonHouse);
            }
            else if (heatingComparison.Type1.Boiler != null)    //boiler
            {
                ERS.HeatingSystems.setTypeOneBoiler(houseToChange, comparisonHouse);
            }
            else if (heatingComparison.Type1.ComboHeatDhw != null)    //combination non p9 system
            {
                ERS.HeatingSystems.setTypeOneNonP9Combo(houseToChange, comparisonHouse);
            }
            else if (heatingComparison.Type1.P9 != null)    //combination p9 system
            {
                // If none of the five kinds is present on the comparison house, the method returns
                // without changing anything.
                ERS.HeatingSystems.setTypeOneP9Combo(houseToChange, comparisonHouse);
            }
        }

        /// <summary>
        /// Sets the furnace type, efficiency, steady-state flag, flue diameter and pilot light from
        /// the comparison furnace's energy source code and output capacity. Energy source codes
        /// outside the listed cases leave those fields untouched.
        /// </summary>
        private static void setTypeOneFurnace(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            var heatingCoolingChange = houseToChange.House.HeatingCooling;
            HeatingCooling heatingComparison = comparisonHouse.House.HeatingCooling;

			// The fan helper is called before the switch, so it runs for every furnace whatever
			// its energy source, including codes that no case handles.
			HelperFunctions.setHeatingFanToAutoPSC (heatingCoolingChange);

            //*** Set by order of what we want, to make the setting easier
            switch (heatingComparison.Type1.Furnace.Equipment.EnergySource.Code)
            {
                case "1":    //electric
                    {
                        // Electric furnaces are handed to a helper instead of having their fields
                        // set inline here.
                        ERS.HelperFunctions.setType1ToElectricFurnace(heatingCoolingChange);
                        break;
                    }
                // Codes "2" and "4" share one branch with three capacity bands. Up to and
                // including 65.9 gives a condensing furnace at 92, above 65.9 up to 117.23 gives
                // induced draft at 78.5, and above 117.23 gives induced draft at 82. For example,
                // 50 gives 92, 100 gives 78.5 and 120 gives 82.
                case "2":    //gas
                case "4":
                    {
                        // The bands test the comparison furnace's capacity, not the changed
                        // furnace's, so the target efficiency follows the size of the comparison
                        // house's unit.
                        if (heatingComparison.Type1.Furnace.Specifications.OutputCapacity.Value <= 65.9M)
                        {
                            // IsSteadyState is false only for the condensing choice; both
                            // induced-draft bands set it to true. Flue diameter and pilot light
                            // are zeroed in all three bands.
                            heatingCoolingChange.Type1.Furnace.Equipment.EquipmentType = GasPropaneFurnaceTypes.Condensing;
                            heatingCoolingChange.Type1.Furnace.Specifications.Efficiency = 92;
                            heatingCoolingChange.Type1.Furnace.Specifications.IsSteadyState = false;
                            heatingCoolingChange.Type1.Furnace.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.Furnace.Specifications.PilotLight = 0;
                        }
                        else if (heatingComparison.Type1.Furnace.Specifications.OutputCapacity.Value > 65.9M && heatingComparison.Type1.Furnace.Specifications.OutputCapacity.Value <= 117.23M)
                        {
                            heatingCoolingChange.Type1.Furnace.Equipment.EquipmentType = GasPropaneFurnaceTypes.InducedDraftFanFurnace;
                            heatingCoolingChange.Type1.Furnace.Specifications.Efficiency = 78.5M;
                            heatingCoolingChange.Type1.Furnace.Specifications.IsSteadyState = true;
                            heatingCoolingChange.Type1.Furnace.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.Furnace.Specifications.PilotLight = 0;
                        }
                        else if (heatingComparison.Type1.Furnace.Specifications.OutputCapacity.Value > 117.23M)
                        {
                            heatingCoolingChange.Type1.Furnace.Equipment.EquipmentType = GasPropaneFurnaceTypes.InducedDraftFanFurnace;
                            heatingCoolingChange.Type1.Furnace.Specifications.Efficiency = 82;
                            heatingCoolingChange.Type1.Furnace.Specifications.IsSteadyState = true;
                            heatingCoolingChange.Type1.Furnace.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.Furnace.Specifications.PilotLight = 0;
                        }

                        break;
                    }
                // Oil uses a single split at 66. At or below it gives a mid-efficiency furnace at
                // 85 with steady state off and no flue. Above it gives a flame-retention-head
                // furnace at 80 with steady state on and a flue diameter of 127. A capacity of
                // exactly 66 takes the first branch.
                case "3":    //oil
                    {
                        if (heatingComparison.Type1.Furnace.Specifications.OutputCapacity.Value <= 66M)
                        {
                            heatingCoolingChange.Type1.Furnace.Equipment.EquipmentType = OilFurnaceTypes.MidEffFurnaceNoDilAir;
                            heatingCoolingChange.Type1.Furnace.Specifications.Efficiency = 85;
                            heatingCoolingChange.Type1.Furnace.Specifications.IsSteadyState = false;
                            heatingCoolingChange.Type1.Furnace.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.Furnace.Specifications.PilotLight = 0;
                        }
                        else if (heatingComparison.Type1.Furnace.Specifications.OutputCapacity.Value > 66M)
                        {
                            heatingCoolingChange.Type1.Furnace.Equipment.EquipmentType = OilFurnaceTypes.FurnaceFlameRetHead;
                            heatingCoolingChange.Type1.Furnace.Specifications.Efficiency = 80;
                            heatingCoolingChange.Type1.Furnace.Specifications.IsSteadyState = true;
                            // This is the only furnace branch that writes a non-zero flue
                            // diameter; every other branch that touches the flue sets it to 0.
                            heatingCoolingChange.Type1.Furnace.Specifications.FlueDiameter = 127;
                            heatingCoolingChange.Type1.Furnace.Specifications.PilotLight = 0;
                        }

                        break;
                    }
                // Wood furnaces become a pellet stove at 78 with steady state on. Their flue
                // diameter and pilot light are not touched here, unlike the gas and oil branches.
                case "8":    //wood
                    {
                        heatingCoolingChange.Type1.Furnace.Specifications.Efficiency = 78;
                        heatingCoolingChange.Type1.Furnace.Equipment.EquipmentType = WoodFurnaceTypes.PelletStove;
                        heatingCoolingChange.Type1.Furnace.Specifications.IsSteadyState = true;
                        break;
                    }
                // For codes "5", "6" and "7" capacity plays no part. The comparison furnace's
                // equipment type code picks the efficiency, and the changed furnace's equipment
                // type is kept.
                case "5":    //natural gas propane
                case "6":    //natural gas
                case "7":    //propane
                    {
                        // Type code "2" gives 72, and codes 1, 3, 5, 6, 7 and 10 give 63. Any
                        // other type code leaves the furnace as it was, apart from the fan helper
                        // call made before the switch.
                        if (heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "2")    //mid efficiency furnace
                        {
                            heatingCoolingChange.Type1.Furnace.Specifications.Efficiency = 72;
                            heatingCoolingChange.Type1.Furnace.Specifications.IsSteadyState = true;
                            heatingCoolingChange.Type1.Furnace.Specifications.PilotLight = 0;
                        }
                        else if (heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "1" ||
                            heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "3" ||
                            heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "5" ||
                            heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "6" ||
                            heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "7" ||
                            heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "10")     //low efficiecy furnace
                        {
                            heatingCoolingChange.Type1.Furnace.Specifications.Efficiency = 63;
                            heatingCoolingChange.Type1.Furnace.Specifications.IsSteadyState = true;
                            heatingCoolingChange.Type1.Furnace.Specifications.PilotLight = 0;
                        }
                    }

                    // This break closes the shared "5"/"6"/"7" case; it sits after the braces but
                    // still belongs to that case.
                    break;
            }
        }

        //13 06 03 Set the Type 1 Boiler
        public static void setTypeOneBoiler(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Boiler settings follow the furnace pattern, keyed on the comparison boiler's energy
            // source code and output capacity, but the first capacity band edge is 88 instead of
            // 65.9.
            HeatingCooling heatingCoolingChange = houseToChange.House.HeatingCooling;
            HeatingCooling heatingComparison = comparisonHouse.House.HeatingCooling;

            //Create a pump
            heatingCoolingChange.Type1.FansAndPump.HasEnergyEfficientMotor = false;
            // The pump motor is set to standard and its power to calculated before the switch, so
            // these apply to every boiler, including energy source codes that no case handles.
            heatingCoolingChange.Type1.FansAndPump.Power.IsCalculated = true;

            //*** Set by order of what we want, to make the setting easier
            switch (heatingComparison.Type1.Boiler.Equipment.EnergySource.Code)
            {
                // Electric boilers get the fixed electric boiler type at 100, with steady state on
                // and zero flue diameter and pilot light.
                case "1":    //electric
                    {
                        heatingCoolingChange.Type1.Boiler.Equipment.EquipmentType = ElectricBoilerTypes.ElectricBoiler;
                        heatingCoolingChange.Type1.Boiler.Specifications.Efficiency = 100;
                        heatingCoolingChange.Type1.Boiler.Specifications.IsSteadyState = true;
                        heatingCoolingChange.Type1.Boiler.Specifications.FlueDiameter = 0;
                        heatingCoolingChange.Type1.Boiler.Specifications.PilotLight = 0;
                        break;
                    }
                // Gas bands: up to and including 88 gives a condensing boiler at 90 with steady
                // state off, and anything above 88 gives an induced-draft boiler at 83 with steady
                // state on. For example, 80 gives 90, while 100 and 150 both give 83.
                case "2":    //gas
                case "4":    //method one needs 4 to be gas, not natural gas/propane
                    {
                        if (heatingComparison.Type1.Boiler.Specifications.OutputCapacity.Value <= 88.0M)
                        {
                            heatingCoolingChange.Type1.Boiler.Equipment.EquipmentType = GasPropaneBoilerTypes.Condensing;
                            heatingCoolingChange.Type1.Boiler.Specifications.Efficiency = 90;
                            heatingCoolingChange.Type1.Boiler.Specifications.IsSteadyState = false;
                            heatingCoolingChange.Type1.Boiler.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.Boiler.Specifications.PilotLight = 0;
                        }
                        else if (heatingComparison.Type1.Boiler.Specifications.OutputCapacity.Value > 88.0M && heatingComparison.Type1.Boiler.Specifications.OutputCapacity.Value <= 117.23M)
                        {
                            heatingCoolingChange.Type1.Boiler.Equipment.EquipmentType = GasPropaneBoilerTypes.InducedDraftFanBoiler;
                            heatingCoolingChange.Type1.Boiler.Specifications.Efficiency = 83;
                            heatingCoolingChange.Type1.Boiler.Specifications.IsSteadyState = true;
                            heatingCoolingChange.Type1.Boiler.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.Boiler.Specifications.PilotLight = 0;
                        }
                        else if (heatingComparison.Type1.Boiler.Specifications.OutputCapacity.Value > 117.23M)
                        {
                            heatingCoolingChange.Type1.Boiler.Equipment.EquipmentType = GasPropaneBoilerTypes.InducedDraftFanBoiler;
                            heatingCoolingChange.Type1.Boiler.Specifications.Efficiency = 83;
                            heatingCoolingChange.Type1.Boiler.Specifications.IsSteadyState = true;
                            heatingCoolingChange.Type1.Boiler.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.Boiler.Specifications.PilotLight = 0;
                        }

                        break;
                    }
                // Every oil boiler capacity ends as a mid-efficiency boiler without dilution air
                // at 85, steady state off, with zero flue diameter and pilot light. For example,
                // both 60 and 120 give 85.
                case "3":    //oil
                    {
                        if (heatingComparison.Type1.Boiler.Specifications.OutputCapacity.Value <= 88.0M)
                        {
                            heatingCoolingChange.Type1.Boiler.Equipment.EquipmentType = OilBoilerTypes.MidEffBoilerNoDilAir;
                            heatingCoolingChange.Type1.Boiler.Specifications.Efficiency = 85;
                            heatingCoolingChange.Type1.Boiler.Specifications.IsSteadyState = false;
                            heatingCoolingChange.Type1.Boiler.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.Boiler.Specifications.PilotLight = 0;
                        }
                        else if (heatingComparison.Type1.Boiler.Specifications.OutputCapacity.Value > 88M)
                        {
                            heatingCoolingChange.Type1.Boiler.Equipment.EquipmentType = OilBoilerTypes.MidEffBoilerNoDilAir;
                            heatingCoolingChange.Type1.Boiler.Specifications.Efficiency = 85;
                            heatingCoolingChange.Type1.Boiler.Specifications.IsSteadyState = false;
                            heatingCoolingChange.Type1.Boiler.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.Boiler.Specifications.PilotLight = 0;
                        }

                        break;
                    }
                // Wood boilers get 78 with steady state on. Their equipment type, flue and pilot
                // light are left as they were.
                case "8":    //wood
                    {
                        heatingCoolingChange.Type1.Boiler.Specifications.Efficiency = 78;
                        heatingCoolingChange.Type1.Boiler.Specifications.IsSteadyState = true;
                        break;
                    }
                // Codes "5", "6" and "7" get 63 with steady state on and no pilot light, whatever
                // the capacity or equipment type.
                case "5":    //natural gas propane
                case "6":    //natural gas
                case "7":    //propane
                    {
                        heatingCoolingChange.Type1.Boiler.Specifications.Efficiency = 63;
                        heatingCoolingChange.Type1.Boiler.Specifications.IsSteadyState = true;
                        heatingCoolingChange.Type1.Boiler.Specifications.PilotLight = 0;
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a combined space and water heating unit that is not P9. Only gas ("2", "4") and
        /// oil ("3") change the heater and tank. The pump setting and the tank location step run
        /// for every energy source.
        /// </summary>
        private static void setTypeOneNonP9Combo(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            var heatingCoolingChange = houseToChange.House.HeatingCooling as HeatingCooling;
            var heatingComparison = comparisonHouse.House.HeatingCooling;

            //Create a pump
            heatingCoolingChange.Type1.FansAndPump.HasEnergyEfficientMotor = false;
            // Sets the system pump as the boiler routine does, before the energy source switch, so
            // unhandled energy source codes still get this change.
            heatingCoolingChange.Type1.FansAndPump.Power.IsCalculated = true;

            //*** Set by order of what we want, to make the setting easier
            switch (heatingComparison.Type1.ComboHeatDhw.Equipment.EnergySource.Code)
            {
                // Gas combos up to and including 88 become a condensing heater at 90 with steady
                // state off. Anything above 88 becomes an induced-draft heater at 83 with steady
                // state on. Flue diameter and pilot light are zeroed in every band.
                case "2":    //gas
                case "4":
                    {
                        if (heatingComparison.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value <= 88.0M)
                        {
                            heatingCoolingChange.Type1.ComboHeatDhw.Equipment.EquipmentType = GasPropaneComboHeatDhwTypes.CondensingHeater;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.Efficiency = 90;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.IsSteadyState = false;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.PilotLight = 0;
                        }
                        else if (heatingComparison.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value > 88.0M && heatingComparison.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value <= 117.23M)
                        {
                            heatingCoolingChange.Type1.ComboHeatDhw.Equipment.EquipmentType = GasPropaneComboHeatDhwTypes.HeaterInducedDraftFan;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.Efficiency = 83;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.IsSteadyState = true;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.PilotLight = 0;
                        }
                        else if (heatingComparison.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value > 117.23M)
                        {
                            heatingCoolingChange.Type1.ComboHeatDhw.Equipment.EquipmentType = GasPropaneComboHeatDhwTypes.HeaterInducedDraftFan;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.Efficiency = 83;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.IsSteadyState = true;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.PilotLight = 0;
                        }

                        //Set water tank to RET
                        heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity = DhwTankVolumes.UserSpecified;
                        // The energy factor computed next reads TankCapacity.Value back, so these
                        // two tank lines must run before it. If the order were swapped, the factor
                        // would be derived from whatever size was there before.
                        heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value = Constants.ERH.assumedDHWTankSize;

                        //40100; Average EF for storage type tank hot water heaters in 2008++;1=0.67-(0.0005*#Tanks)
                        //40102; Average EF for demand type tank hot water heaters in 2008++;2=0.62-(0.0008*#Tanks)
                        heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = Math.Round(0.67M - (0.0005M * heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value), 2);
                        // The factor on the previous line is 0.67 minus 0.0005 per unit of tank
                        // size, rounded to two decimals. A size of 151 gives 0.67 - 0.0755 =
                        // 0.5945, stored as 0.59. UseDefaults is turned off so the computed factor
                        // is the one used.
                        heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.UseDefaults = false;

                        // The circulation pump motor is set to standard only inside the gas and
                        // oil branches, not for other energy sources.
                        heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.CirculationPump.HasEnergyEfficientMotor = false;
                        break;
                    }
                // Oil combos of any capacity become a direct-vent non-condensing heater at 85 with
                // steady state off. The tank is then set the same way as for gas.
                case "3":    //oil
                    {
                        if (heatingComparison.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value <= 88.0M)
                        {
                            heatingCoolingChange.Type1.ComboHeatDhw.Equipment.EquipmentType = OilComboHeatDhwTypes.DirectVentNonCondensingHeater;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.Efficiency = 85;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.IsSteadyState = false;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.PilotLight = 0;
                        }
                        else if (heatingComparison.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value > 88M)
                        {
                            heatingCoolingChange.Type1.ComboHeatDhw.Equipment.EquipmentType = OilComboHeatDhwTypes.DirectVentNonCondensingHeater;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.Efficiency = 85;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.IsSteadyState = false;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.FlueDiameter = 0;
                            heatingCoolingChange.Type1.ComboHeatDhw.Specifications.PilotLight = 0;
                        }

                        //Set water tank to RET
                        heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity = DhwTankVolumes.UserSpecified;
                        heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value = Constants.ERH.assumedDHWTankSize;

                        //40055; Average HE for storage type tank oil hot water heaters in 2008++;1=0.59-(0.0005*#Tanks)
                        //40057; Average HE for demand type tank oil hot water heaters in 2008++;2=0.54-(0.0008*#Tanks)
                        heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = Math.Round(0.59M - (0.0005M * heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value), 2);
                        // The oil factor uses 0.59 as its base with the same 0.0005 slope. A size
                        // of 151 gives 0.59 - 0.0755 = 0.5145, stored as 0.51.
                        heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.UseDefaults = false;

                        heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.CirculationPump.HasEnergyEfficientMotor = false;
                        break;
                    }
            }

            //Check if tank is in basement. If not, but if there is one in the model house, then set it to the main floor
            if (heatingComparison.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "3" || heatingComparison.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "5" ||
                heatingComparison.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "7" || heatingComparison.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "6")
            {
                // This runs after the switch for every energy source. When the comparison tank
                // location code is 3, 5, 6 or 7, the tank moves to the basement if the comparison
                // house has a foundation whose exact runtime type is Basement or Walkout, and to
                // the main floor otherwise. Other codes leave the location alone. Because GetType
                // is compared exactly, a subclass of either type would not count.
                if (comparisonHouse.GetComponentsByType<Foundation>().FindAll(f => f.GetType() == typeof(Basement) || f.GetType() == typeof(Walkout)).Count > 0)
                {
                    // Location code "2" is written for the basement and code "1" for the main
                    // floor, each with its text label passed twice.
                    heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Set("2", "Basement", "Basement");
                }
                else
                {
                    heatingCoolingChange.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Set("1", "Main floor", "Main floor");
                }
            }
        }

        //13 06 10 Set the Type 1 P9 Heating
        private static void setTypeOneP9Combo(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Searches for the space heating efficiency that brings the changed P9 system's
            // thermal performance factor (TPF) to a target constant. The search starts from the
            // comparison system's efficiency and moves in steps of 0.1.
            P9 p9Change = houseToChange.House.HeatingCooling.Type1.P9 as P9;
            P9 p9Comparison = comparisonHouse.House.HeatingCooling.Type1.P9 as P9;

            // refEff starts at the comparison efficiency and changes only through the 0.1 steps in
            // the loops. If no loop runs, it is written back unchanged.
            var refEff = p9Comparison.SpaceHeatingEfficiency;
            //Numerator of STat check equation
            var numerator = Constants.CSA_P9_11.CSA_P9_spaceHeatFullLoadHours * (p9Comparison.SpaceHeatingCapacity / 1000m) + Constants.CSA_P9_11.CSA_P9_annualDHWLoad_kWh;
            //Denominator constant of the STat check equation, all else is taken from the comparison house's characteristics
            var constantDen = 6376.8115942028985507246376812m;
            p9Change.IsUserSpecified = true;   //Set the change house to user specified, so we can fix the TPF and set other variables as we want.

            // On each step the TPF is numerator / (load / (refEff/100) + constantDen), where load
            // is full-load hours times capacity/1000 and the numerator is load plus the annual
            // water heating load. Raising refEff shrinks the denominator and raises the TPF;
            // lowering it does the opposite. That is why each loop steps in the direction that
            // moves the TPF toward the target.
            switch (p9Comparison.TestData.EnergySource.Code)
            {
                // Only energy source codes "2", "4" and "3" are handled. For any other code the
                // method only leaves IsUserSpecified set to true, and every other P9 field keeps
                // its value.
                case "2":    //gas
                case "4":
                case "3":    //oil
                    {
                        //If we don't have a user specified Thermal Performance factor, change the space heating efficiency until we do.
                        //If we do have one, set the efficiency to be equal to the reference house efficiency.
                        if (p9Comparison.ThermalPerformanceFactor > Constants.NBC_9_36_3_10.CSA_P9_TPF)
                        {
                            // The comparison TPF only picks the direction; each step recomputes
                            // the changed house's TPF. Because this is a do-while, the first value
                            // tried is already 0.1 below the comparison efficiency. The loop stops
                            // at the first step where the TPF is at or below the target, so it
                            // passes the target by less than one step.
                            do
                            {
                                refEff -= 0.1M;
                                // The 1000.0M and 100.0M literals keep the whole calculation in
                                // decimal. With refEff at 85, the load is divided by 0.85 before
                                // constantDen is added.
                                p9Change.ThermalPerformanceFactor = numerator / ((Constants.CSA_P9_11.CSA_P9_spaceHeatFullLoadHours * (p9Comparison.SpaceHeatingCapacity / 1000.0M)) / (refEff / 100.0M) + constantDen);
                            } while (p9Change.ThermalPerformanceFactor > Constants.NBC_9_36_3_10.CSA_P9_TPF);
                        }
                        else if (p9Comparison.ThermalPerformanceFactor < Constants.NBC_9_36_3_10.CSA_P9_TPF)
                        {
                            // The opposite case raises the efficiency in 0.1 steps until the
                            // computed TPF reaches or passes the target. If the comparison TPF
                            // equals the target exactly, neither loop runs: refEff stays at the
                            // comparison value and the changed house's existing TPF is only
                            // rounded.
                            do
                            {
                                refEff += 0.1M;
                                p9Change.ThermalPerformanceFactor = numerator / ((Constants.CSA_P9_11.CSA_P9_spaceHeatFullLoadHours * (p9Comparison.SpaceHeatingCapacity / 1000.0M)) / (refEff / 100.0M) + constantDen);
                            } while (p9Change.ThermalPerformanceFactor < Constants.NBC_9_36_3_10.CSA_P9_TPF);
                        }
                        // The efficiency from the last step becomes both the headline space
                        // heating efficiency and the three net efficiency entries at the 100, 40
                        // and 15 load points.
                        p9Change.SpaceHeatingEfficiency = refEff;

                        p9Change.TestData.NetEfficiency.LoadPerformance100 = refEff;
                        p9Change.TestData.NetEfficiency.LoadPerformance40 = refEff;
                        p9Change.TestData.NetEfficiency.LoadPerformance15 = refEff;

                        // The water heating performance factor is replaced by a fixed assumed
                        // constant, whatever the comparison house holds.
                        p9Change.WaterHeatingPerformanceFactor = Constants.ERH.CSA_P9_assumedWHPF;
                        // Rounding happens only after the loop, so the loop comparisons use the
                        // unrounded TPF. For example, 0.7849 is stored as 0.78.
                        p9Change.ThermalPerformanceFactor = (Math.Round(p9Change.ThermalPerformanceFactor, 2));
                        break;
                    }

            }
        }

        /// <summary>
        /// Picks one of two treatments for the Type 2 system according to the reference house
        /// options, then clears Type 2 on the changed house if none of its four slots is still
        /// filled.
        /// </summary>
        private static void setTypeTwoHeatingSystems(HouseFile houseToChange, HouseFile comparisonHouse, ErsOptions programOptions)
        {
            var heatingCoolingChange = houseToChange.House.HeatingCooling as HeatingCooling;
            var heatingComparison = comparisonHouse.House.HeatingCooling;


            // HPLoadToType1 is checked first and takes precedence when both options are true. When
            // neither option is set, no component routine runs and only the final empty check
            // applies.
            if (programOptions.ReferenceHouse.HPLoadToType1)
            {
                // In this branch a heat pump is removed from the changed house and its heating is
                // left to the Type 1 system. An air conditioner is added only when the comparison
                // heat pump's function code is "2".
                if (heatingComparison.Type2.AirHeatPump != null)   //air heat pump
                {
                    ERS.HeatingSystems.setTypeTwoAirHeatPump_heatLoadMetWithTypeOne(houseToChange, comparisonHouse);
                }
                else if (heatingComparison.Type2.WaterHeatPump != null)   //water heat pump
                {
                    ERS.HeatingSystems.setTypeTwoWaterHeatPump_heatLoadMetWithTypeOne(houseToChange, comparisonHouse);
                }
                else if (heatingComparison.Type2.GroundHeatPump != null)   //ground heat pump
                {
                    ERS.HeatingSystems.setTypeTwoGroundHeatPump_heatLoadMetWithTypeOne(houseToChange, comparisonHouse);
                }
                else if (heatingComparison.Type2.AirConditioning != null)    //AC
                {
                    // An air conditioner gets the same routine under either option.
                    ERS.HeatingSystems.setTypeTwoAirConditioning(houseToChange, comparisonHouse);
                }
            }
            else if (programOptions.ReferenceHouse.HPStandPerfLevel)
            {

                // In this branch the heat pump is kept, and only its efficiencies are set to fixed
                // standard values.
                if (heatingComparison.Type2.AirHeatPump != null)   //air heat pump
                {
                    ERS.HeatingSystems.setTypeTwoAirHeatPump_toStandardPerformance(houseToChange, comparisonHouse);
                }
                else if (heatingComparison.Type2.WaterHeatPump != null)   //water heat pump
                {
                    ERS.HeatingSystems.setTypeTwoWaterHeatPump_toStandardPerformance(houseToChange, comparisonHouse);
                }
                else if (heatingComparison.Type2.GroundHeatPump != null)   //ground heat pump
                {
                    ERS.HeatingSystems.setTypeTwoGroundHeatPump_toStandardPerformance(houseToChange, comparisonHouse);
                }
                else if (heatingComparison.Type2.AirConditioning != null)    //AC
                {
                    ERS.HeatingSystems.setTypeTwoAirConditioning(houseToChange, comparisonHouse);
                }
            }
            // After the removal branch takes out a heat pump whose function code is not "2", all
            // four slots are null and Type 2 itself is cleared. Under the standard performance
            // option the heat pump stays, so Type 2 is kept. Reading heatingCoolingChange.Type2
            // here requires it to be non-null on entry.
            if (heatingCoolingChange.Type2.AirConditioning == null && heatingCoolingChange.Type2.AirHeatPump == null &&
                heatingCoolingChange.Type2.GroundHeatPump == null && heatingCoolingChange.Type2.WaterHeatPump == null)
            {
                heatingCoolingChange.Type2 = null;      //Just to make sure that it is empty
            }
        }

        //13 06 05 set the Type2 AirHeatPump HeatingSystem
        public static void setTypeTwoAirHeatPump_heatLoadMetWithTypeOne(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Removes the air heat pump from the changed house. When the comparison unit's
            // function code is "2", it is replaced by a new central air conditioner built from the
            // comparison unit's data.
            HeatingCooling heatingCoolingChange = houseToChange.House.HeatingCooling;
            HeatingCooling heatingComparison = comparisonHouse.House.HeatingCooling;

            // heatCoolCompareSystem keeps a reference to the comparison unit, which is still read
            // after the changed house's slot is cleared. The output capacity helper runs while the
            // changed house still holds its heat pump.
            HeatPump heatCoolChangeSystem = houseToChange.House.HeatingCooling.Type2.AirHeatPump;
            HeatPump heatCoolCompareSystem = comparisonHouse.House.HeatingCooling.Type2.AirHeatPump;

            //Output Capacity becomes bigger...instead of HP.Output, it becomes the HP.Output + Baseboard.Output
            HelperFunctions.SetType1OutputCapacity_For_Type2Systems(heatingCoolingChange, heatingComparison);

            //Remove the original HP
            heatingCoolingChange.Type2.AirHeatPump = null;

            //12 04 03 Decided that if there is an AC in the comparison house
            //to just add an AC to the model
            if (heatCoolCompareSystem.Equipment.Function.Code == "2")    // AC
            {
                //13 06 14 Must first create the AC before we can change the HP to AC
                houseToChange.House.HeatingCooling.Type2.AirConditioning = new AirConditioning();

                //Changing from AHP to AC, using the AHP data
                //Use the variables that make sense
                if (heatCoolCompareSystem.Equipment.Type.Code == "2")    //if Equipment is Single Package
                {
                    // Single package units (type code "2") get 14.0. Every other type code falls
                    // to a split system at 14.5.
                    heatingCoolingChange.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSinglePackageSystem;    //0; -1; 41020; central equipment type; Equipment type: AC or HP
                    heatingCoolingChange.Type2.AirConditioning.Specifications.Efficiency.Value = 14.0M;    //41021; Seasonal energy efficiency ratio; among CEER (EER), COP (SEER), CSPF
                }
                else //Default is Split System
                {
                    heatingCoolingChange.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSplitSystem;   //0; -1; 41020; central equipment type; Equipment type: AC or HP
                    heatingCoolingChange.Type2.AirConditioning.Specifications.Efficiency.Value = 14.5M;    //41021; Seasonal energy efficiency ratio; among CEER (EER), COP (SEER), CSPF
                }

                // The cooling helper receives the comparison heat pump's output capacity, so the
                // new air conditioner is sized from the comparison unit rather than from the
                // removed one.
                HelperFunctions.setCoolingParametersAC(heatingCoolingChange.Type2.AirConditioning, heatCoolCompareSystem.Specifications.OutputCapacity.Value);
            }
        }

        //140820 Create a function to set type 2 air heat pumps to standard performance and keep all other features the same
        public static void setTypeTwoAirHeatPump_toStandardPerformance(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Keeps the air heat pump and sets either its cooling efficiency or its heating
            // efficiency, depending on the comparison unit's function code.
            HeatPump hpChange = houseToChange.House.HeatingCooling.Type2.AirHeatPump;
            HeatPump hpComparison = comparisonHouse.House.HeatingCooling.Type2.AirHeatPump;

            //12 04 03 Decided that if there is an AC in the comparison house
            //to just add an AC to the model

            //140321 if the equipment function is cooling (an AC) set the cooling parameters
            if (hpComparison.Equipment.Function.Code == "2")    // AC
            {
                //Parameters to set regardless of what the Equipment type is
                HelperFunctions.setCoolingParametersHP(hpChange);
                    
                // On the cooling path the shared cooling helper runs first. The cooling efficiency
                // is then 14.0 for single package and 14.5 otherwise, and the heating efficiency
                // is left unchanged.
                if (hpComparison.Equipment.Type.Code == "2")    //if Equipment is Single Package in ref house
                {
                    hpChange.Specifications.CoolingEfficiency.Value = 14.0M;    //41021; Seasonal energy efficiency ratio; among CEER (EER), COP (SEER), CSPF
                }
                else //Default is Split System
                {
                    hpChange.Specifications.CoolingEfficiency.Value = 14.5M;    //41021; Seasonal energy efficiency ratio; among CEER (EER), COP (SEER), CSPF
                }
            }
            else    //Set heating parameters, not cooling, air source heat pumps are for heating, do not have combination systems for AC and heating
            {
                // On the heating path the efficiency is stored as a non-COP rating: 7.0 for single
                // package (type code "2") and 7.1 for any other type. Cooling fields are left
                // unchanged on this path.
                hpChange.Specifications.HeatingEfficiency.IsCop = false;
                //Set minimum standards, these may need to be updated in the future to be more accurate
                if (hpComparison.Equipment.Type.Code == "2") //if Equipment is Single Package in ref house
                {
                    //136N C.1 new heating efficiency for type2 Single Package units 7 as of Jan 1, 2023 or later REF 2015 MNECB
                    hpChange.Specifications.HeatingEfficiency.Value = 7.0M;
                }
                else
                {
                    //144N C.2 new heating efficiency for split system units as of Jan 1, 2023 or later REF 2015 MNECB
                    hpChange.Specifications.HeatingEfficiency.Value = 7.1M;
                }
            }
        }

        //13 06 07 Set the Type 2 Water Heat Pump
        public static void setTypeTwoWaterHeatPump_heatLoadMetWithTypeOne(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Water heat pump version of the removal. The capacity helper runs first, then the
            // slot is cleared, then an air conditioner is added when the comparison function code
            // is "2".
            HeatingCooling heatingCoolingChange = houseToChange.House.HeatingCooling;
            HeatingCooling heatingComparison = comparisonHouse.House.HeatingCooling;

            HeatPump heatCoolChangeSystem = houseToChange.House.HeatingCooling.Type2.WaterHeatPump;
            HeatPump heatCoolCompareSystem = comparisonHouse.House.HeatingCooling.Type2.WaterHeatPump;

            //Output Capacity becomes bigger...instead of HP.Output, it becomes the HP.Output + Baseboard.Output
            HelperFunctions.SetType1OutputCapacity_For_Type2Systems(heatingCoolingChange, heatingComparison);

            //Remove the original HP
            heatingCoolingChange.Type2.WaterHeatPump = null;

            //12 04 03 Decided that if there is an AC in the comparison house
            //to just add an AC to the model
            if (heatCoolCompareSystem.Equipment.Function.Code == "2")    // AC
            {
                //Changing from WHP to AC, using the WHP as the guinie pig
                //Use the variables that make sense
                houseToChange.House.HeatingCooling.Type2.AirConditioning = new AirConditioning();
                // Unlike the air heat pump routine, the equipment type is not checked. The new
                // unit is always a central split system at 14.5.
                heatingCoolingChange.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSplitSystem;   //0; -1; 41020; central equipment type; Equipment type: AC or HP
                heatingCoolingChange.Type2.AirConditioning.Specifications.Efficiency.Value = 14.5M;    //41021; Seasonal energy efficiency ratio; among CEER (EER), COP (SEER), CSPF

                // The new unit is sized from the comparison water heat pump's output capacity.
                HelperFunctions.setCoolingParametersAC(heatingCoolingChange.Type2.AirConditioning, heatCoolCompareSystem.Specifications.OutputCapacity.Value);
            }
        }
        //13 09 19 Set the Type2 WaterHeatPump
        public static void setTypeTwoWaterHeatPump_toStandardPerformance(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Keeps the water heat pump and sets a heating COP of 3.6 for every unit. Cooling is
            // changed only when the comparison function code is "2".
            HeatPump hpChange = houseToChange.House.HeatingCooling.Type2.WaterHeatPump;
            HeatPump hpComparison = comparisonHouse.House.HeatingCooling.Type2.WaterHeatPump;

            hpChange.Specifications.HeatingEfficiency.IsCop = true;
            hpChange.Specifications.HeatingEfficiency.Value = 3.6M;
            //12 04 03 Decided that if there is an AC in the comparison house
            //to just add an AC to the model
            if (hpComparison.Equipment.Function.Code == "2")    // AC
            {
                // The shared cooling helper runs before the efficiency is written. IsCop is set to
                // true so that the 4.75 is stored as a COP.
                HelperFunctions.setCoolingParametersHP(hpChange);
                //Cooling efficiency EERs are converted into COPs for storage in the H2K file.
                hpChange.Specifications.CoolingEfficiency.IsCop = true;
                hpChange.Specifications.CoolingEfficiency.Value = 4.75M;    //41021; GSHP EER
            }
        }

        //13 06 07 Set the Type2 GroundHeatPump
        public static void setTypeTwoGroundHeatPump_heatLoadMetWithTypeOne(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Ground heat pump version of the same removal: capacity helper, clear the slot, then
            // add a split-system air conditioner at 14.5 when the comparison unit's function code
            // is "2".
            HeatingCooling heatingCoolingChange = houseToChange.House.HeatingCooling;
            HeatingCooling heatingComparison = comparisonHouse.House.HeatingCooling;

            HeatPump heatCoolChangeSystem = houseToChange.House.HeatingCooling.Type2.GroundHeatPump;
            HeatPump heatCoolCompareSystem = comparisonHouse.House.HeatingCooling.Type2.GroundHeatPump;

            //Output Capacity becomes bigger...instead of HP.Output, it becomes the HP.Output + Baseboard.Output
            HelperFunctions.SetType1OutputCapacity_For_Type2Systems(heatingCoolingChange, heatingComparison);

            //Remove the original HP
            heatingCoolingChange.Type2.GroundHeatPump = null;

            //12 04 03 Decided that if there is an AC in the comparison house
            //to just add an AC to the model
            if (heatCoolCompareSystem.Equipment.Function.Code == "2")    // AC
            {
                //Changing from GHP to AC, using the GHP as the guinie pig
                //Use the variables that make sense
                houseToChange.House.HeatingCooling.Type2.AirConditioning = new AirConditioning();

                heatingCoolingChange.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSplitSystem;    //0; -1; 41020; central equipment type; Equipment type: AC or HP
                heatingCoolingChange.Type2.AirConditioning.Specifications.Efficiency.Value = 14.5M;    //41021; Seasonal energy efficiency ratio; among CEER (EER), COP (SEER), CSPF

                // The new air conditioner takes its size from the comparison ground heat pump's
                // output capacity.
                HelperFunctions.setCoolingParametersAC(heatingCoolingChange.Type2.AirConditioning, heatCoolCompareSystem.Specifications.OutputCapacity.Value);
            }
        }
        //13 09 19 Set the Type2 GroundHeatPump
        public static void setTypeTwoGroundHeatPump_toStandardPerformance(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Keeps the ground heat pump with a heating COP of 3.1. When the comparison function
            // code is "2", it also gets a cooling COP of 3.93, with IsCop set to true for both.
            HeatPump hpChange = houseToChange.House.HeatingCooling.Type2.GroundHeatPump;
            HeatPump hpComparison = comparisonHouse.House.HeatingCooling.Type2.GroundHeatPump;

            hpChange.Specifications.HeatingEfficiency.IsCop = true;
            hpChange.Specifications.HeatingEfficiency.Value = 3.1M;

            //12 04 03 Decided that if there is an AC in the comparison house
            //to just add an AC to the model
            if (hpComparison.Equipment.Function.Code == "2")    // AC
            {
                // As in the water heat pump routine, this branch depends only on the comparison
                // function code, not on the equipment type.
                HelperFunctions.setCoolingParametersHP(hpChange);
                //Cooling efficiency EERs are converted into COPs for storage in the H2K file.
                hpChange.Specifications.CoolingEfficiency.IsCop = true;
                hpChange.Specifications.CoolingEfficiency.Value = 3.93M;    //41021; GSHP EER
            }
        }

        //13 06 07 Set the AirConditioning
        public static void setTypeTwoAirConditioning(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Resets an existing air conditioner in place. No instance is created here, so the
            // changed house must already hold one.
            AirConditioning acChange = houseToChange.House.HeatingCooling.Type2.AirConditioning;
            AirConditioning acComparison = comparisonHouse.House.HeatingCooling.Type2.AirConditioning;

            //Source: A.3 140.4(a) EnerGuide for Houses Non-Refrigerant AC and HP Types	AC, Central Split System EER=14.5	Central Air Conditioner	14.0
            if (acComparison.Equipment.CentralType.Code == "2")  //single package units. Slightly less efficient. 
            {
                // Any central type code other than "2", including codes not listed anywhere, falls
                // to the else branch and gets 14.5.
                acChange.Specifications.Efficiency.Value = 14.0M;
            }
            else						//Central equipment split system air conditioner. A bit more efficient
            {
                acChange.Specifications.Efficiency.Value = 14.5M;
            }


            // The remaining fields are fixed values written whatever the comparison unit holds,
            // except the rated capacity.
            acChange.EquipmentInformation.EnergyStar = false;
            acChange.Equipment.CrankcaseHeater = 60;
            acChange.Specifications.SizingFactor = 1;
            // The rated capacity copies the comparison unit's value in kW under the code "2" entry
            // labelled Calculated.
            acChange.Specifications.RatedCapacity.Set("2", "Calculated", "Calculated", acComparison.Specifications.RatedCapacity.Value, "kW");
            // IsCop is set to false so the 14.0 or 14.5 chosen above is not stored as a COP.
            acChange.Specifications.Efficiency.IsCop = false;
            acChange.CoolingParameters.sensibleHeatRatio = 0.76M;
            acChange.CoolingParameters.openableWindowArea = 0.0M;

            // Auto fan mode and calculated fan power finish the reset.
            acChange.CoolingParameters.FansAndPump.Mode = CoolingFanModes.Auto;
            acChange.CoolingParameters.FansAndPump.Power.IsCalculated = true;
        }

        //131203 Rewrote Set Supplementary heat functions and treated supplementary 1 separately, so that we don't recheck the 
        //if condition for supplementary 1 at each buildings component, just once
        //Set the additional supplementary heating
        private static void setSupplementaryHeating1(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Sets the first supplementary heater. The energy source code is read from the changed
            // house, but the equipment type code and most capacity tests come from the comparison
            // house, so both lists are read at index 0.
            HeatingCooling heatingCoolingChange = houseToChange.House.HeatingCooling;
            HeatingCooling heatingComparison = comparisonHouse.House.HeatingCooling;

            // Unhandled energy source codes, and unhandled type codes inside each case, leave the
            // heater unchanged.
            switch (heatingCoolingChange.SupplementaryHeating[0].Equipment.EnergySource.Code)
            {
                case "1":    //electric
                    {
                        // Electric supplementary heat only has its efficiency set to 100.
                        heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 100;
                        break;
                    }
                case "2":    //gas
                case "4":
                    {
                        switch (heatingComparison.SupplementaryHeating[0].Equipment.Type.Code)
                        {
                            // Type "1" uses the furnace capacity bands: up to 65.9 gives 94.31,
                            // above 65.9 up to 117.23 gives 78.5, and above 117.23 gives 82. Each
                            // band zeroes the flue diameter and pilot light. With 100 in both
                            // houses the result is 78.5.
                            case "1":	// 22 - Natural Gas or Propane-powered Furnace (Standalone Unit; not attached to Central Heating System)
                                {
                                    if (heatingCoolingChange.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 65.9M)
                                    {
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 94.31M;
                                        // This branch zeroes Flue.Diameter directly instead of
                                        // calling resetFlueDimensions, so Flue.Area keeps its
                                        // value.
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    }
                                    else if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 65.9M && heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 117.23M)
                                    {
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 78.5M;
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    }
                                    else if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 117.23M)
                                    {
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 82;
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    }

                                    break;
                                }
                            // Types "2", "3", "6" and "7" all become a sealed spark-ignition
                            // fireplace, with the flue reset and the pilot light zeroed. The
                            // efficiency is not changed here.
                            case "2":
                            case "3":
                            case "6":	// 24 - Natural Gas-powered Fireplace Or 
                            case "7":	// 25 - Propane-powered Fireplace Or
                                {
                                    heatingCoolingChange.SupplementaryHeating[0].Equipment.Type = GasPropaneSupplementaryHeatingTypes.FireplaceSparkIgnitionSealed;
                                    // resetFlueDimensions clears only one flue field: the diameter
                                    // when it is positive, otherwise the area.
                                    resetFlueDimensions(heatingCoolingChange, 0);
                                    heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    break;
                                }
                            // Type "8" borrows the central system bands. With a comparison furnace
                            // the edges are 65.9 and 117.23 (94.31, 78.5, 82); with a comparison
                            // boiler they are 88 and 117.23 (90, 83, 83). If the comparison house
                            // has neither, nothing changes.
                            case "8":
                                {
                                    if (heatingComparison.Type1.Furnace != null)
                                    {
                                        if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 65.9M)
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 94.31M;
                                            resetFlueDimensions(heatingCoolingChange, 0);
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                        else if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 65.9M && heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 117.23M)
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 78.5M;
                                            resetFlueDimensions(heatingCoolingChange, 0);
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                        else if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 117.23M)
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 82;
                                            resetFlueDimensions(heatingCoolingChange, 0);
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                    }
                                    else if (heatingComparison.Type1.Boiler != null)
                                    {
                                        // With a comparison boiler, 80 gives 90, while 100 or 150
                                        // gives 83.
                                        if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 88.0M)
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 90;
                                            resetFlueDimensions(heatingCoolingChange, 0);
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                        else if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 88.0M && heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 117.23M)
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 83;
                                            resetFlueDimensions(heatingCoolingChange, 0);
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                        else if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 117.23M)
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 83;
                                            resetFlueDimensions(heatingCoolingChange, 0);
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                    }

                                    break;
                                }
                        }
                        break;
                    }
                // Oil supplementary heat is handled only for type "8"; other oil types are left
                // alone.
                case "3":    //oil
                    {
                        switch (heatingComparison.SupplementaryHeating[0].Equipment.Type.Code)
                        {
                            case "8":
                                {
                                    // With a comparison furnace the split is at 66 (85 at or
                                    // below, 80 above). With a comparison boiler every capacity
                                    // ends at 85. Flue diameter and pilot light are zeroed
                                    // directly in every branch.
                                    if (heatingComparison.Type1.Furnace != null)
                                    {
                                        if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 66M)
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 85;
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                        else if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 66M)
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 80;
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                    }
                                    else if (heatingComparison.Type1.Boiler != null)
                                    {
                                        if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 88.0M)
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 85;
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                        else if (heatingComparison.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 88.0M)
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 85;
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                    }

                                    break;
                                }
                        }
                        break;
                    }
                // For codes "5", "6" and "7" capacity is never tested; the comparison type code
                // alone picks the efficiency.
                case "5":    //natural gas/propane
                case "6":    //natural gas
                case "7":    //propane
                    {
                        switch (heatingComparison.SupplementaryHeating[0].Equipment.Type.Code)
                        {
                            // Types "1", "5" and "3" get 63 with no pilot light.
                            case "1":	// 28 - Natural Gas or Propane-powered Furnace (Standalone Unit; NOT attached to central heating system)
                            case "5":	// 29 - WINDOWS - Sealed Gas Fireplaces, Stove and Fire Logs
                            case "3":	// NEW - Natural gas, propane, forced draft, wall forced air heater
                                {
                                    heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 63;
                                    heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    break;
                                }
                            // Type "2" gets 72 with no pilot light.
                            case "2":
                                {
                                    heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 72;
                                    heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    break;
                                }
                            // Type "8" follows the comparison central system. Furnace type code
                            // "2" gives 72, furnace codes 1, 3, 5, 6, 7 or 10 give 63, and other
                            // furnace codes change nothing. A boiler gives 63.
                            case "8":
                                {
                                    if (heatingComparison.Type1.Furnace != null)
                                    {
                                        if (heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "2")    //mid efficiency furnace
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 72;
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                        else if (heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "1" ||
                                            heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "3" ||
                                            heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "5" ||
                                            heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "6" ||
                                            heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "7" ||
                                            heatingComparison.Type1.Furnace.Equipment.EquipmentType.Code == "10")     //low efficiecy furnace
                                        {
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 63;
                                            heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                        }
                                    }
                                    else if (heatingComparison.Type1.Boiler != null)
                                    {
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 63;
                                        heatingCoolingChange.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                // Wood supplementary heat only gets 78; its equipment type and flue are not
                // changed.
                case "8":    //wood
                    {
                        heatingCoolingChange.SupplementaryHeating[0].Specifications.Efficiency = 78;
                        break;
                    }
            }
        }
        //Setting the rest of the supplementary heating to match the supplementary heating for 1 in the comparison house (if we elect to add in some)
        private static void setSupplementaryHeatingRemainding(HouseFile houseToChange, HouseFile comparisonHouse, short supplementaryIndex)
        {
            // Handles heaters after the first at supplementaryIndex, using the first heater's
            // rules except that the type "8" cases and the oil case are absent. Those combinations
            // leave the heater unchanged.
            HeatingCooling heatingCoolingChange = houseToChange.House.HeatingCooling;
            HeatingCooling heatingComparison = comparisonHouse.House.HeatingCooling;

            // supplementaryIndex must be a valid position in both houses' lists. setHeatingSystems
            // passes values from 1 up to the comparison count minus one.
            switch (heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Equipment.EnergySource.Code)
            {
                case "1":    //electric
                    {
                        heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 100;
                        break;
                    }
                case "2":    //gas
                case "4":
                    {
                        switch (heatingComparison.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code)
                        {
                            // Same bands as the first heater, but each branch here calls
                            // resetFlueDimensions, so either the diameter or the area is cleared
                            // rather than always the diameter.
                            case "1":	// 22 - Natural Gas or Propane-powered Furnace (Standalone Unit; not attached to Central Heating System)
                                {
                                    if (heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value <= 65.9M)
                                    {
                                        heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 94.31M;
                                        resetFlueDimensions(heatingCoolingChange, supplementaryIndex);
                                        heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                    }
                                    else if (heatingComparison.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value > 65.9M && heatingComparison.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value <= 117.23M)
                                    {
                                        heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 78.5M;
                                        resetFlueDimensions(heatingCoolingChange, supplementaryIndex);
                                        heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                    }
                                    else if (heatingComparison.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value > 117.23M)
                                    {
                                        heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 82;
                                        resetFlueDimensions(heatingCoolingChange, supplementaryIndex);
                                        heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                    }

                                    break;
                                }
                            case "2":
                            case "3":
                            case "6":	// 24 - Natural Gas-powered Fireplace Or 
                            case "7":	// 25 - Propane-powered Fireplace Or
                                {
                                    // Types "2", "3", "6" and "7" become a sealed spark-ignition
                                    // fireplace, with the flue reset and the pilot light zeroed.
                                    heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Equipment.Type = GasPropaneSupplementaryHeatingTypes.FireplaceSparkIgnitionSealed;
                                    resetFlueDimensions(heatingCoolingChange, supplementaryIndex);
                                    heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                    break;
                                }
                        }
                        break;
                    }
                case "5":    //natural gas/propane
                case "6":    //natural gas
                case "7":    //propane
                    {
                        // Types "1", "5" and "3" give 63 and type "2" gives 72, with no capacity
                        // test.
                        switch (heatingComparison.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code)
                        {
                            case "1":	// 28 - Natural Gas or Propane-powered Furnace (Standalone Unit; NOT attached to central heating system)
                            case "5":	// 29 - WINDOWS - Sealed Gas Fireplaces, Stove and Fire Logs	
                            case "3":	// NEW - Natural gas, propane, forced draft, wall forced air heater
                                {
                                    heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 63;
                                    heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                    break;
                                }
                            case "2":
                                {
                                    heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 72;
                                    heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                    break;
                                }

                        }
                        break;
                    }
                case "8":    //wood
                    {
                        // Wood heaters at this index also get 78 and nothing else.
                        heatingCoolingChange.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 78;
                        break;
                    }
            }
        }

        /// <summary>
        /// [12.04.04] : Resets flue dimenions in case the heating type changes to not compatibl with the flue diamter etc.
        /// </summary>
        /// <param name="heatingChanged">The heating and cooling of the house with changes</param>
        /// <param name="supplementaryIndex">The index of the supplementary heating system</param>
        private static void resetFlueDimensions(HeatingCooling heatingChanged, short supplementaryIndex)
        {
            // Exactly one field is cleared per call. A diameter of 100 becomes 0 and the area
            // keeps its value; a diameter of 0 or below is left as it is and the area is zeroed
            // instead. The index must be valid in the list.
            if (heatingChanged.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Diameter > 0)
            {
                heatingChanged.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Diameter = 0;
            }
            else
            {
                heatingChanged.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Area = 0;
            }
        }
    }
}
