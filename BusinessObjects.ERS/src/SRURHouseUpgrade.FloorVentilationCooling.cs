/*
 * Builds report entries for three upgrade categories: exposed floors, ventilation and cooling.
 * Each method compares the upgrade components in h2k with the base components and appends an
 * UpgradeItem to the shared UpgradeList when they differ in the ways it checks. A method does
 * nothing unless the upgrade rating result string for its category is non-empty and the matching
 * EnergyUpgrades.Settings entry exists. Each item's SOC and HOC reductions are the base rating
 * minus that category's upgrade rating, and its Order comes from the settings priority. Every item
 * these methods add carries at least one UpgradeOption, because floors and ventilation add the
 * item only after an option was found, and cooling adds its option before the item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ResourcesLibrary;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using static ca.pelleria.gc.VELVARIX.ERS.ErsProgram;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using System.Web;
using ResourcesLibrary.ERSReports;
namespace BusinessObjects.ERS
{
   public partial class SRURHouseUpgrade
    {
       #region "InfoAndOptions"
       /// <summary>
       /// Adds one Floors item listing every upgraded floor whose nominal RSI rises above that of
       /// the base floor with the same Id. If no floor rises, nothing is added.
       /// </summary>
       private void FloorUpgrade()
       {
        // Both values are overwritten on every loop pass before use, so these first instances only
        // give the variables a starting value.
        ERSHouseInput.floor exposedFloor = new ERSHouseInput.floor();
        ERSHouseInput.floor floorUpdate = new ERSHouseInput.floor();
        bool bFound = false;  
        // Base floors and upgrade floors are read separately and paired later by Id, so an upgrade
        // floor is compared against the base floor that shares its Id.
        List<Floor> floorList = h2k.GetComponentsByType<Floor>();
        List<Floor> floorUpgradeList = h2k.GetUpgradesByType<Floor>();


           // Both the category's upgrade rating and the floor settings entry must be present,
           // because the reductions and the Order below read them.
           if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRExposedFloorERSRating.Value)  && h2k.EnergyUpgrades.Settings.Floor != null)
        {
         UpgradeItem upgradeItem = new UpgradeItem();
      
        UpgradeOption upgradeOption = new UpgradeOption();
                    // The reduction is base rating minus upgrade rating. For example, a
                    // Tsv.ERSRating of "150" and an upgrade rating string that parses to 142 give
                    // 8. The HOC line below follows the same pattern with the HOC values.
                    upgradeItem.SOCRatingReduction = Convert.ToDecimal(ersProgram.ErsResults.Tsv.ERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRExposedFloorERSRating.Value);
                    upgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRExposedFloorERSRating.Value);
                    upgradeItem.Order =  Convert.ToInt32(h2k.EnergyUpgrades.Settings.Floor.priority);
                    upgradeItem.UpgradeType = BusinessObjects.ERS.UpgradeType.Floors;
            upgradeItem.Title = ResourcesLibrary.ERSReports.SRURLabels.Exposed_Floors_title;
            // The action paragraph is filled with the exposed-floor share of base heat loss and
            // the building-type text for the house.
            upgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.SRURLabels.Exposed_Floors_Action, HouseOutput.HeatLossBase.ValuesPercent.ExposedFloors, HouseOutput.HouseInfo.BuildingTypeText_varHouse);
            upgradeItem.Icon = ERSImages.RUR_image_floor_icon;
            upgradeItem.AdvisorComments = ersProgram.ErsOptions.RURComments.ExposedFloors;

            // Makes sure the two bullets are attached only to the first qualifying option, so they
            // appear once for the whole item rather than once per floor.
            bool addbullet = false;

            foreach (Floor floorUpgrade in floorUpgradeList)
            {

                Floor floor = floorList.FirstOrDefault(x => x.Id.Equals(floorUpgrade.Id));
                     // CalculateFloor turns each floor into an input record whose nominal_rsi is
                     // compared. The upgrade floor and its base counterpart go through the same
                     // calculation.
                     exposedFloor = ERSUpgradeHouseInstance.CalculateFloor(floorUpgrade);
                     floorUpdate = ERSUpgradeHouseInstance.CalculateFloor(floor);
                     
                        // Only a strict increase counts. An equal or lower upgrade RSI produces no
                        // option and leaves bFound unchanged.
                        if (exposedFloor.nominal_rsi > floorUpdate.nominal_rsi)
                        {
                            upgradeOption = new UpgradeOption();
                            bFound = true;
                            // Worked example: an upgrade RSI of 4.5 against a base of 2.0 gives a
                            // DifferenceRSI of 2.5. That difference is converted with the Rx1000
                            // metric conversion and rounded to one decimal place.
                            upgradeOption.DifferenceRSI = exposedFloor.nominal_rsi - floorUpdate.nominal_rsi;
                            upgradeOption.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.Rx1000, eUnitType.Metric, upgradeOption.DifferenceRSI), 1);

                            upgradeOption.ComponentName = exposedFloor.name;
                            // The upgrade line is formatted with the floor name, the RSI gain and
                            // the converted insulation value, in that order.
                            upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.SRURLabels.Exposed_Floors_Upgrade, upgradeOption.ComponentName, upgradeOption.DifferenceRSI, upgradeOption.DifferenceInsulationValue));
                            if (!addbullet)
                            {
                                upgradeOption.BulletTextList.Add("Exposed_Floors_Bullet1", ResourcesLibrary.ERSReports.SRURLabels.Exposed_Floors_Bullet1);
                                // For this bullet the URL label is used as the key and the general
                                // bullet text as the value.
                                upgradeOption.BulletTextList.Add(ResourcesLibrary.ERSReports.SRURLabels.Bullet2_General_URL, ResourcesLibrary.ERSReports.SRURLabels.Bullet2_General);
                                addbullet = true;
                            }

                                upgradeItem.OptionList.Add(upgradeOption);
                        }
                
            }

            // The item is added only if at least one floor qualified, so a category with no RSI
            // gain leaves UpgradeList untouched.
            if(bFound)
            UpgradeList.Add(upgradeItem);
        }

        }

       /// <summary>
       /// Adds one Ventilation item with an option for each upgrade ventilation component whose
       /// first type-"1" whole-house ventilator is new or differs from the base one. This only
       /// happens when the ventilation upgrade rating and settings entry exist.
       /// </summary>
       private void VentilationUpgrade()
       {
            bool bFound = false;
       if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRVentilationERSRating.Value) && h2k.EnergyUpgrades.Settings.Ventilation != null)
       {
                List<Ventilation> upgrades = h2k.GetUpgradesByType<Ventilation>();
                List<Ventilation> comp = h2k.GetComponentsByType<Ventilation>();

               
               // With no ventilation upgrades there is nothing to compare, so no item is built.
               if (upgrades.Count > 0)
               {
                   UpgradeItem upgradeItem = new UpgradeItem();
                   UpgradeOption upgradeOption = new UpgradeOption();
                   upgradeItem.UpgradeType = BusinessObjects.ERS.UpgradeType.Ventilation;
                   upgradeItem.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.Ventilation.priority);
                   upgradeItem.SOCRatingReduction = Convert.ToDecimal(ersProgram.ErsResults.Tsv.ERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRVentilationERSRating.Value);
                   upgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRVentilationERSRating.Value);
                   upgradeItem.Title = ResourcesLibrary.ERSReports.SRURLabels.Ventilation_System_title;
                   upgradeItem.Paragraph = ResourcesLibrary.ERSReports.SRURLabels.Ventilation_System_Action;
                   upgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_image_ventilation_icon;
                   upgradeItem.AdvisorComments = ersProgram.ErsOptions.RURComments.VentilationSystem;
                   foreach (Ventilation upgradeComponent in upgrades)
                   {                    
                       // The base ventilation component is matched to the upgrade component by Id.
                       Ventilation componentOBj =  comp.FirstOrDefault(x => x.Id.Equals(upgradeComponent.Id));

                       List<VentilatorObjects> whUpgradeVentilatorList = upgradeComponent.WholeHouseVentilatorList;
                       List<VentilatorObjects> whBaseVentilatorList = componentOBj.WholeHouseVentilatorList;

                        // From each side, the first whole-house ventilator whose VentilatorType
                        // code is "1" is taken and cast to Hrv. If either side has none, it stays
                        // null.
                        Hrv upgradeVentilationObj = (Hrv)upgradeComponent.WholeHouseVentilatorList.FirstOrDefault(x => x.VentilatorType.Code.Equals("1"));
                       Hrv ventilationObj = (Hrv)componentOBj.WholeHouseVentilatorList.FirstOrDefault(x => x.VentilatorType.Code.Equals("1"));
                        // An option is produced when the upgrade has this ventilator and the base
                        // does not, or when both have it and any flow rate, fan power,
                        // certification flag, efficiency, preheater, low-temperature reduction or
                        // cooling efficiency value differs. If the upgrade side has none, no
                        // option is produced.
                        if ((upgradeVentilationObj != null && ventilationObj == null) || (upgradeVentilationObj != null && ventilationObj!=null && (upgradeVentilationObj.SupplyFlowrate != ventilationObj.SupplyFlowrate
                       || upgradeVentilationObj.ExhaustFlowrate != ventilationObj.ExhaustFlowrate
                       || upgradeVentilationObj.FanPower1 != ventilationObj.FanPower1
                       || upgradeVentilationObj.IsDefaultFanpower != ventilationObj.IsDefaultFanpower
                       || upgradeVentilationObj.IsEnergyStar != ventilationObj.IsEnergyStar
                       || upgradeVentilationObj.IsHomeVentilatingInstituteCertified != ventilationObj.IsHomeVentilatingInstituteCertified
                       || upgradeVentilationObj.FanPower2 != ventilationObj.FanPower2
                       || upgradeVentilationObj.Efficiency1 != ventilationObj.Efficiency1
                       || upgradeVentilationObj.Efficiency2 != ventilationObj.Efficiency2
                       || upgradeVentilationObj.PreheaterCapacity != ventilationObj.PreheaterCapacity
                       || upgradeVentilationObj.LowTempVentReduction != ventilationObj.LowTempVentReduction
                       || upgradeVentilationObj.CoolingEfficiency != ventilationObj.CoolingEfficiency)))
                       {
                           // Each qualifying component gets its own option carrying the same fixed
                           // upgrade text and three bullets. The third bullet is keyed by its URL
                           // label.
                           upgradeOption = new UpgradeOption();
                           bFound = true;
                           upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.SRURLabels.Ventilation_System_Upgrade);
                           upgradeOption.BulletTextList.Add("Ventilation_System_Bullet1", ResourcesLibrary.ERSReports.SRURLabels.Ventilation_System_Bullet1);
                           upgradeOption.BulletTextList.Add("Ventilation_System_Bullet2", ResourcesLibrary.ERSReports.SRURLabels.Ventilation_System_Bullet2);
                           upgradeOption.BulletTextList.Add(ResourcesLibrary.ERSReports.SRURLabels.Ventilation_System_Bullet3_URL, ResourcesLibrary.ERSReports.SRURLabels.Ventilation_System_Bullet3);
                           upgradeItem.OptionList.Add(upgradeOption);

                       }


                   }

                   // The item is added only when at least one component qualified.
                   if (bFound)
                   UpgradeList.Add(upgradeItem);
               }
           }
       }



       /// <summary>
       /// Adds a single Cooling item when the last upgrade HeatingCooling adds or changes cooling
       /// equipment compared with the house's base HeatingCooling. The checked equipment is air
       /// conditioning, or an air, ground or water heat pump whose function code is "2".
       /// </summary>
       private void CoolingSystemUpgrade()
       {
           
           bool addBullet = false;
           // Both the cooling upgrade rating and the cooling settings entry must exist before any
           // comparison is made.
           if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRCoolingERSRating.Value)  && h2k.EnergyUpgrades.Settings.Cooling != null)
           {
              
                   HeatingCooling cooling = new HeatingCooling();
                   HeatingCooling heatingCooling = new HeatingCooling();

               // The loop overwrites cooling on every pass, so the last upgrade HeatingCooling
               // returned is the one compared. With no upgrades, cooling keeps the fresh instance,
               // whose Type2 is then compared as it stands.
               foreach (HeatingCooling hc in h2k.GetUpgradesByType<HeatingCooling>())
               {
                   cooling = hc;
               }
               if (h2k.House.HeatingCooling != null)
               {
                   // The base system comes from House.HeatingCooling when present. Otherwise
                   // heatingCooling stays a new instance.
                   heatingCooling = (HeatingCooling)h2k.House.HeatingCooling;
               }

               // There are four alternatives, and any one that holds is enough to build the item.
               // Air conditioning qualifies when it is new, or when its central type, Energy Star
               // flag, efficiency value, COP flag or rated capacity differs. Each heat pump
               // qualifies only with function code "2", and then when it is new, or when its
               // heating efficiency, type code, certification flag, capacity code, cutoff type or
               // rating type differs. It also qualifies when both capacity codes are "1" and the
               // capacity values differ.
               if ((cooling.Type2 != null && ((cooling.Type2.AirConditioning != null && heatingCooling.Type2.AirConditioning == null)
                   || (cooling.Type2.AirConditioning != null && heatingCooling.Type2.AirConditioning != null && (cooling.Type2.AirConditioning.Equipment.CentralType != heatingCooling.Type2.AirConditioning.Equipment.CentralType
                   || cooling.Type2.AirConditioning.EquipmentInformation.EnergyStar != heatingCooling.Type2.AirConditioning.EquipmentInformation.EnergyStar
                   || cooling.Type2.AirConditioning.Specifications.Efficiency.Value != heatingCooling.Type2.AirConditioning.Specifications.Efficiency.Value
                   || cooling.Type2.AirConditioning.Specifications.Efficiency.IsCop != heatingCooling.Type2.AirConditioning.Specifications.Efficiency.IsCop
                   || cooling.Type2.AirConditioning.Specifications.RatedCapacity.Value != heatingCooling.Type2.AirConditioning.Specifications.RatedCapacity.Value))))
                   || (cooling.Type2 != null && ((cooling.Type2.AirHeatPump != null && heatingCooling.Type2.AirHeatPump == null && cooling.Type2.AirHeatPump.Equipment.Function.Code == "2") ||
                   ((cooling.Type2.AirHeatPump != null && heatingCooling.Type2.AirHeatPump != null && cooling.Type2.AirHeatPump.Equipment.Function.Code == "2"
                   && (cooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.Value != heatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.Value
                   || cooling.Type2.AirHeatPump.Equipment.Type.Code != heatingCooling.Type2.AirHeatPump.Equipment.Type.Code
                   || cooling.Type2.AirHeatPump.EquipmentInformation.EnergyStar != heatingCooling.Type2.AirHeatPump.EquipmentInformation.EnergyStar
                   || (cooling.Type2.AirHeatPump.Specifications.OutputCapacity.Code == "1" && cooling.Type2.AirHeatPump.Specifications.OutputCapacity.Code == heatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Code
                   && (cooling.Type2.AirHeatPump.Specifications.OutputCapacity.Value != heatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Value))
                   || (cooling.Type2.AirHeatPump.Specifications.OutputCapacity.Code != heatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Code ||
                   cooling.Type2.AirHeatPump.Temperature.CutoffType.Code != heatingCooling.Type2.AirHeatPump.Temperature.CutoffType.Code ||
                   cooling.Type2.AirHeatPump.Temperature.RatingType.Value != heatingCooling.Type2.AirHeatPump.Temperature.RatingType.Value))))))
                   || (cooling.Type2 != null && ((cooling.Type2.GroundHeatPump != null && heatingCooling.Type2.GroundHeatPump == null && cooling.Type2.GroundHeatPump.Equipment.Function.Code == "2") ||
                   ((cooling.Type2.GroundHeatPump != null && heatingCooling.Type2.GroundHeatPump != null && cooling.Type2.GroundHeatPump.Equipment.Function.Code == "2"
                   && (cooling.Type2.GroundHeatPump.Specifications.HeatingEfficiency.Value != heatingCooling.Type2.GroundHeatPump.Specifications.HeatingEfficiency.Value
                   || cooling.Type2.GroundHeatPump.Equipment.Type.Code != heatingCooling.Type2.GroundHeatPump.Equipment.Type.Code
                   || cooling.Type2.GroundHeatPump.EquipmentInformation.CanCsaC448 != heatingCooling.Type2.GroundHeatPump.EquipmentInformation.CanCsaC448
                   || (cooling.Type2.GroundHeatPump.Specifications.OutputCapacity.Code == "1" && cooling.Type2.GroundHeatPump.Specifications.OutputCapacity.Code == heatingCooling.Type2.GroundHeatPump.Specifications.OutputCapacity.Code
                   && (cooling.Type2.GroundHeatPump.Specifications.OutputCapacity.Value != heatingCooling.Type2.GroundHeatPump.Specifications.OutputCapacity.Value))
                   || (cooling.Type2.GroundHeatPump.Specifications.OutputCapacity.Code != heatingCooling.Type2.GroundHeatPump.Specifications.OutputCapacity.Code ||
                   cooling.Type2.GroundHeatPump.Temperature.CutoffType.Code != heatingCooling.Type2.GroundHeatPump.Temperature.CutoffType.Code ||
                   cooling.Type2.GroundHeatPump.Temperature.RatingType.Value != heatingCooling.Type2.GroundHeatPump.Temperature.RatingType.Value))))))
                   || (cooling.Type2 != null && ((cooling.Type2.WaterHeatPump != null && heatingCooling.Type2.WaterHeatPump == null && cooling.Type2.WaterHeatPump.Equipment.Function.Code == "2") ||
                   (cooling.Type2.WaterHeatPump != null && heatingCooling.Type2.WaterHeatPump != null && cooling.Type2.WaterHeatPump.Equipment.Function.Code == "2"
                   && (cooling.Type2.WaterHeatPump.Specifications.HeatingEfficiency.Value != heatingCooling.Type2.WaterHeatPump.Specifications.HeatingEfficiency.Value
                   || cooling.Type2.WaterHeatPump.Equipment.Type.Code != heatingCooling.Type2.WaterHeatPump.Equipment.Type.Code
                   || cooling.Type2.WaterHeatPump.EquipmentInformation.CanCsaC448 != heatingCooling.Type2.WaterHeatPump.EquipmentInformation.CanCsaC448
                   || (cooling.Type2.WaterHeatPump.Specifications.OutputCapacity.Code == "1" && cooling.Type2.WaterHeatPump.Specifications.OutputCapacity.Code == heatingCooling.Type2.WaterHeatPump.Specifications.OutputCapacity.Code
                   && (cooling.Type2.WaterHeatPump.Specifications.OutputCapacity.Value != heatingCooling.Type2.WaterHeatPump.Specifications.OutputCapacity.Value))
                   || (cooling.Type2.WaterHeatPump.Specifications.OutputCapacity.Code != heatingCooling.Type2.WaterHeatPump.Specifications.OutputCapacity.Code ||
                   cooling.Type2.WaterHeatPump.Temperature.CutoffType.Code != heatingCooling.Type2.WaterHeatPump.Temperature.CutoffType.Code ||
                   cooling.Type2.WaterHeatPump.Temperature.RatingType.Value != heatingCooling.Type2.WaterHeatPump.Temperature.RatingType.Value))))))
               {

                   // Unlike the floor and ventilation methods, cooling produces exactly one
                   // option, because the comparison above yields one decision for the whole
                   // system.
                   UpgradeItem upgradeItem = new UpgradeItem();
                   UpgradeOption upgradeOption = new UpgradeOption();
                       upgradeItem.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.Cooling.priority);
                       upgradeItem.UpgradeType = BusinessObjects.ERS.UpgradeType.Cooling;
                       upgradeItem.SOCRatingReduction = Convert.ToDecimal(ersProgram.ErsResults.Tsv.ERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRCoolingERSRating.Value);
                       upgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRCoolingERSRating.Value);
                       upgradeItem.Title = ResourcesLibrary.ERSReports.SRURLabels.Cooling_System_title;
                       // The action paragraph is filled with the space-cooling share of energy use
                       // and the building-type text for the house.
                       upgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.SRURLabels.Cooling_System_Action, HouseOutput.EnergyInUse.ValuesPercent.SpaceCooling, HouseOutput.HouseInfo.BuildingTypeText_varHouse);
                       upgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_image_ac_icon;
                       upgradeItem.AdvisorComments = ersProgram.ErsOptions.RURComments.CoolingSystem;
                   upgradeItem.Order = int.Parse( h2k.EnergyUpgrades.Settings.Cooling.priority.ToString());
                       // The option carries the fixed upgrade text and three bullets. The third
                       // bullet is keyed by its URL label, matching the pattern used for the other
                       // categories.
                       upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.SRURLabels.Cooling_System_Upgrade);
                       upgradeOption.BulletTextList.Add("Cooling_System_Bullet1", ResourcesLibrary.ERSReports.SRURLabels.Cooling_System_Bullet1);
                       upgradeOption.BulletTextList.Add("Cooling_System_Bullet2", ResourcesLibrary.ERSReports.SRURLabels.Cooling_System_Bullet2);
                       upgradeOption.BulletTextList.Add(ResourcesLibrary.ERSReports.SRURLabels.Cooling_System_Bullet3_URL, ResourcesLibrary.ERSReports.SRURLabels.Cooling_System_Bullet3);
                       addBullet = true;
                   
                   // The option is attached before the item goes into UpgradeList, so the added
                   // item is never empty.
                   upgradeItem.OptionList.Add(upgradeOption);
                   if (addBullet)
                   {   
                       UpgradeList.Add(upgradeItem);
                   }
               }
           }
       }
       #endregion
    }
}
