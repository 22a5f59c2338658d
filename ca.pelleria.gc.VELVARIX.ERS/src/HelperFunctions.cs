/*
 * Static routines that rewrite parts of a house model in place: hot water defaults chosen by
 * energy source and tank type, type 1 heating output capacity switched to calculated according to
 * which equipment a comparison house has, electric furnace and heating fan settings, fixed air
 * conditioner and heat pump cooling values, and water heater energy factor arithmetic. The methods
 * keep no state of their own; each one mutates only the objects passed to it, and the caller
 * decides which to apply and in what order.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using System;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public class HelperFunctions 
    {
        /// <summary>
        /// Adjust the fan power of the H2k ventilation component (Fan_power) to match the referenced ventilator component (Fan_power)
        /// </summary>
        /// <param name="changeVent"></param>
        /// <param name="refVent"></param>
        /// <param name="distributedSystem"></param>
        public static void SetFanPower(Ventilation changeVent, Ventilation refVent, bool distributedSystem)
        {

        }

        /// <summary>
        /// Sets the DHW key values in the DHW model to those used in the PelleRia NEEM version of HOT2000 used to generate the EnerGuide Rating Database
        /// </summary>
        /// <param name="changedDHW"></param>
        public static void SetDHWH2kDefaults(ref HotWaterComponent changedDHW)
        {
            #region setting defaults that are the same, irrespective of what the DHW unit is
            // Because the parameter is passed by ref, a null input is replaced by a fresh
            // component that the caller then holds; without ref the new object would be lost on
            // return.
            if (changedDHW == null)
                changedDHW = new HotWaterComponent();

            // Tank location, manufacturer and model are only filled when missing, so existing
            // values survive, while drain water heat recovery always ends up false and the
            // insulating blanket is always zeroed.
            if (changedDHW.TankLocation == null)
                changedDHW.TankLocation = DhwTankLocations.Basement;

            if (changedDHW.HasDrainWaterHeatRecovery)
                changedDHW.HasDrainWaterHeatRecovery = false;

            if (changedDHW.EquipmentInformation.Manufacturer == null)
                changedDHW.EquipmentInformation.Manufacturer = "ERH DHW man";

            if (changedDHW.EquipmentInformation.Model == null)
                changedDHW.EquipmentInformation.Model = "ERH DHW mod";

            changedDHW.InsulatingBlanket = 0;
            #endregion
            #region specifics for Electric DHW
            // The source branches are exclusive and tested in order: electricity, gas or propane,
            // oil, the wood flag, solar, then none, so only the first match applies, and wood is
            // reached only when the source is none of the earlier ones.
            if (changedDHW.EnergySource == DhwEnergySources.Electricity)
            {
                // An integrated heat pump tank gets a literal pilot energy of 2.00 with the
                // FlueDiameter_0_0 constant, other electric tank types get the PilotLight_0_0
                // constant with the same flue, and NotApplicable leaves both values as they were.
                if (changedDHW.TankType == DhwTankTypeElectric.IntegratedHeatPump)
                {
                    changedDHW.PilotEnergy = 2.00M;
                    changedDHW.FlueDiameter = Constants.DHW_Defaults.FlueDiameter_0_0;
                }
                else if (changedDHW.TankType != DhwTankTypeElectric.NotApplicable)
                {
                    changedDHW.PilotEnergy = Constants.DHW_Defaults.PilotLight_0_0;
                    changedDHW.FlueDiameter = Constants.DHW_Defaults.FlueDiameter_0_0;
                }
            }    
            #endregion
            #region specifics for Gas or Propane DHW
            else if (changedDHW.EnergySource == DhwEnergySources.NaturalGas || changedDHW.EnergySource == DhwEnergySources.Propane)
            {
                // Gas and propane tank types fall into three groups: vented tanks without a pilot
                // get PilotLight_0_0 with FlueDiameter_76_2, pilot variants get PilotLight_17_7
                // with the same flue, and tankless, instantaneous, direct vent and condensing
                // units get both zero-named constants; any other tank type keeps its current pilot
                // and flue.
                if (changedDHW.TankType == DhwTankTypeGasPropane.ConventionalTank || changedDHW.TankType == DhwTankTypeGasPropane.InducedDraftFan)
                {
                    changedDHW.PilotEnergy = Constants.DHW_Defaults.PilotLight_0_0;
                    changedDHW.FlueDiameter = Constants.DHW_Defaults.FlueDiameter_76_2;
                }
                else if (changedDHW.TankType == DhwTankTypeGasPropane.ConventionalTankPilot || changedDHW.TankType == DhwTankTypeGasPropane.InstantaneousPilot || changedDHW.TankType == DhwTankTypeGasPropane.InducedDraftFanPilot)
                {
                    changedDHW.PilotEnergy = Constants.DHW_Defaults.PilotLight_17_7;
                    changedDHW.FlueDiameter = Constants.DHW_Defaults.FlueDiameter_76_2;
                }
                else if (changedDHW.TankType == DhwTankTypeGasPropane.TanklessCoil || changedDHW.TankType == DhwTankTypeGasPropane.Instantaneous || changedDHW.TankType == DhwTankTypeGasPropane.DirectVentSealed || changedDHW.TankType == DhwTankTypeGasPropane.Condensing)
                {
                    changedDHW.PilotEnergy = Constants.DHW_Defaults.PilotLight_0_0;
                    changedDHW.FlueDiameter = Constants.DHW_Defaults.FlueDiameter_0_0;
                }
            }   
            #endregion
            #region specifics for Oil DHW
            else if (changedDHW.EnergySource == DhwEnergySources.Oil)
            {
                // Every oil tank type except NotApplicable gets the no-pilot constant and a
                // literal flue diameter of 101.60 rather than a named constant.
                if (changedDHW.TankType != DhwTankTypeOil.NotApplicable)
                {
                    changedDHW.PilotEnergy = Constants.DHW_Defaults.PilotLight_0_0;
                    changedDHW.FlueDiameter = 101.60m;
                }
            }    
            #endregion
            #region specifics for Wood DHW
            else if(changedDHW.HasWoodEnergySource)
            {
                // Every wood tank type except NotApplicable gets the no-pilot constant and a
                // literal flue diameter of 127.00.
                if (changedDHW.TankType != DhwTankTypeWood.NotApplicable)
                {
                    changedDHW.PilotEnergy = Constants.DHW_Defaults.PilotLight_0_0;
                    changedDHW.FlueDiameter = 127.00m;
                }
            }
            #endregion
            #region specifics for Solar DHW
            else if (changedDHW.EnergySource == DhwEnergySources.Solar)
            {
                // Only the collector system tank type is touched: pilot and flue take the
                // zero-named constants, rating and azimuth become 0.0, and slope takes the
                // Solar_Slope_value constant.
                if (changedDHW.TankType == DhwTankTypeSolar.SolarCollectorSystem)
                {
                    changedDHW.PilotEnergy = Constants.DHW_Defaults.PilotLight_0_0;
                    changedDHW.FlueDiameter = Constants.DHW_Defaults.FlueDiameter_0_0;
                    changedDHW.Solar.Rating = 0.0m;
                    changedDHW.Solar.Slope = Constants.DHW_Defaults.Solar_Slope_value;
                    changedDHW.Solar.Azimuth = 0.0m;
                }
            }
            #endregion
            #region specifics for 'None' DHW
            else if (changedDHW.EnergySource == DhwEnergySources.NotApplicable && changedDHW.TankType == null)
            {
                // This case needs both a NotApplicable source and a null tank type; a
                // NotApplicable source with any tank type set gets only the common defaults above.
                changedDHW.PilotEnergy = Constants.DHW_Defaults.PilotLight_0_0;
                changedDHW.FlueDiameter = Constants.DHW_Defaults.FlueDiameter_0_0;
            } 
            #endregion
        }

        /// <summary>
        /// Sets the ventilation key values in the ventilation model to those used in the PelleRia NEEM version of HOT2000 used to generate the EnerGuide Rating Database
        /// </summary>
        /// <param name="changedVent"></param>
        public static void SetVentilationH2kDefaults(ref Ventilation changedVent)
        {
            
        }

        /// <summary>
        /// The comparison house's type 1 equipment is checked in the order furnace, boiler, combo,
        /// baseboards, and only the first non-null one decides which equipment on the house being
        /// changed gets output capacity code "2" with "Calculated" in both text fields. That same
        /// equipment must exist on the house being changed, because it is written without a null
        /// check; when the comparison house has none of the four, nothing changes.
        /// </summary>
        public static void SetType1OutputCapacity_For_Type2Systems(HeatingCooling houseToChange_HeatCool, HeatingCooling comparisonHouse_HeatCool)
        {
            #region check what type of type 1 the comparison house has, and set its output capacity to calculated
            if (comparisonHouse_HeatCool.Type1.Furnace != null)
            {
                houseToChange_HeatCool.Type1.Furnace.Specifications.OutputCapacity.Code = "2";
                houseToChange_HeatCool.Type1.Furnace.Specifications.OutputCapacity.EnglishText = "Calculated";
                houseToChange_HeatCool.Type1.Furnace.Specifications.OutputCapacity.FrenchText = "Calculated";
            }
            else if (comparisonHouse_HeatCool.Type1.Boiler != null)
            {
                houseToChange_HeatCool.Type1.Boiler.Specifications.OutputCapacity.Code = "2";
                houseToChange_HeatCool.Type1.Boiler.Specifications.OutputCapacity.EnglishText = "Calculated";
                houseToChange_HeatCool.Type1.Boiler.Specifications.OutputCapacity.FrenchText = "Calculated";
            }
            else if (comparisonHouse_HeatCool.Type1.ComboHeatDhw != null)
            {
                houseToChange_HeatCool.Type1.ComboHeatDhw.Specifications.OutputCapacity.Code = "2";
                houseToChange_HeatCool.Type1.ComboHeatDhw.Specifications.OutputCapacity.EnglishText = "Calculated";
                houseToChange_HeatCool.Type1.ComboHeatDhw.Specifications.OutputCapacity.FrenchText = "Calculated";
            }
            else if (comparisonHouse_HeatCool.Type1.Baseboards != null)
            {
                houseToChange_HeatCool.Type1.Baseboards.Specifications.OutputCapacity.Code = "2";
                houseToChange_HeatCool.Type1.Baseboards.Specifications.OutputCapacity.EnglishText = "Calculated";
                houseToChange_HeatCool.Type1.Baseboards.Specifications.OutputCapacity.FrenchText = "Calculated";
            }
            #endregion
        }

        /// <summary>
        /// Rewrites the existing type 1 furnace as an electric furnace with efficiency 100, steady
        /// state, and zero flue diameter and pilot light; Type1.Furnace must be non-null, and other
        /// type 1 equipment is left as it is.
        /// </summary>
        public static void setType1ToElectricFurnace(HeatingCooling houseToChange_HeatCool)
        {
            houseToChange_HeatCool.Type1.Furnace.Equipment.EnergySource = HeatingEnergySources.Electric;
            houseToChange_HeatCool.Type1.Furnace.Equipment.EquipmentType = ElectricFurnaceTypes.ElectricFurnace;
            houseToChange_HeatCool.Type1.Furnace.Specifications.Efficiency = 100;
            houseToChange_HeatCool.Type1.Furnace.Specifications.IsSteadyState = true;
            houseToChange_HeatCool.Type1.Furnace.Specifications.FlueDiameter = 0;
            houseToChange_HeatCool.Type1.Furnace.Specifications.PilotLight = 0;
        }

        /// <summary>
        /// Clears the energy-efficient motor flag, sets the fan mode to auto and flags fan power as
        /// calculated.
        /// </summary>
        public static void setHeatingFanToAutoPSC(HeatingCooling houseToChange_HeatCool)
        {
            houseToChange_HeatCool.Type1.FansAndPump.HasEnergyEfficientMotor = false;
            houseToChange_HeatCool.Type1.FansAndPump.Mode = HeatingFanModes.Auto;
            houseToChange_HeatCool.Type1.FansAndPump.Power.IsCalculated = true;
        }

        /// <summary>
        /// Applies fixed cooling values: not Energy Star, crankcase heater 60, sizing factor 1,
        /// efficiency not given as a COP, sensible heat ratio 0.76, no openable window area, and an
        /// auto fan with calculated power. Rated capacity is set to code "2" and "Calculated" while
        /// still storing the supplied outputCapacity in kW.
        /// </summary>
        public static void setCoolingParametersAC(HouseFileLibrary.Components.HeatingCoolingComponents.Type2.AirConditioning houseToChange_AirConditioning, decimal outputCapacity)
        {
            houseToChange_AirConditioning.EquipmentInformation.EnergyStar = false;
            houseToChange_AirConditioning.Equipment.CrankcaseHeater = 60;
            houseToChange_AirConditioning.Specifications.SizingFactor = 1;
            houseToChange_AirConditioning.Specifications.RatedCapacity.Set("2", "Calculated", "Calculated", outputCapacity, "kW");
            houseToChange_AirConditioning.Specifications.Efficiency.IsCop = false;                                           
            houseToChange_AirConditioning.CoolingParameters.sensibleHeatRatio = 0.76M;
            houseToChange_AirConditioning.CoolingParameters.openableWindowArea = 0;
            houseToChange_AirConditioning.CoolingParameters.FansAndPump.Mode = CoolingFanModes.Auto;
            houseToChange_AirConditioning.CoolingParameters.FansAndPump.Power.IsCalculated = true;
        }

        /// <summary>
        /// Uses the same cooling values as the air conditioner setter except sizing factor and
        /// rated capacity, and it changes only the cooling efficiency's COP flag, so the heating
        /// side of the heat pump is left untouched.
        /// </summary>
        public static void setCoolingParametersHP(HouseFileLibrary.Components.HeatingCoolingComponents.Type2.HeatPump houseToChange_HeatPump)
        {
            houseToChange_HeatPump.EquipmentInformation.EnergyStar = false;
            houseToChange_HeatPump.Equipment.CrankcaseHeater = 60;
            houseToChange_HeatPump.Specifications.CoolingEfficiency.IsCop = false;
            houseToChange_HeatPump.CoolingParameters.sensibleHeatRatio = 0.76M;
            houseToChange_HeatPump.CoolingParameters.openableWindowArea = 0;
            houseToChange_HeatPump.CoolingParameters.FansAndPump.Mode = CoolingFanModes.Auto;
            houseToChange_HeatPump.CoolingParameters.FansAndPump.Power.IsCalculated = true;
        }

        /// <summary>
        /// Computes EF = 43.3 / (43.3/TE + SL·(0.0864 − 43.3/(TE·IC))). For example, with TE 0.8,
        /// SL 1 and IC 10: 43.3/0.8 = 54.125 and 43.3/8 = 5.4125, so the denominator is 54.125 +
        /// (0.0864 − 5.4125) = 48.7989, giving about 0.8873. A zero thermal efficiency, a zero
        /// input capacity or a zero overall denominator throws DivideByZeroException, since the
        /// arithmetic is decimal.
        /// </summary>
        public static decimal EnergyFactorValue(decimal ThermalEfficiency, decimal StandbyLoss, decimal InputCapacity)
        {
            //document for this number may be here, energy factors; Eq 7-3 on p211 of http://www.acca.org/publications/submittals/standard-3-full-text.pdf
            decimal myValue = 43.3M / (43.3M / ThermalEfficiency + StandbyLoss * (0.0864M - 43.3M / (ThermalEfficiency * InputCapacity)));
            return myValue;
        }

        /// <summary>
        /// Lowers a value by 0.0005 per unit of tank volume, so 0.62 with a volume of 40 gives 0.62
        /// − 0.02 = 0.60.
        /// </summary>
        public static decimal EnergyFactorValue(decimal myValue, decimal tankVolumeValue)
        {
            return myValue - (0.0005M * tankVolumeValue);
        }

        /// <summary>
        /// Takes the square root through Math.Pow with exponent 0.5 and casts the result to
        /// decimal, so 49 gives 7; a negative volume produces NaN, and casting NaN to decimal
        /// throws OverflowException.
        /// </summary>
        public static decimal getVolumeFactor(double tankVolumeValue)
        {
            return (decimal)Math.Pow(tankVolumeValue, 0.5);
        }

    }
}
