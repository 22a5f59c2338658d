/*
 * Rewrites the ventilation section of one house file as a reference system, reading building type,
 * unit counts and existing whole-house exhaust flow from a second house file. SetVentilationParams
 * first derives a minimum and maximum required flow. It then picks one of four cases from whether
 * the comparison house has whole-house ventilators and whether the house being changed has one or
 * several supplemental fans. Each case replaces the changed house's whole-house ventilators with a
 * single utility fan, and the several-fan cases also adjust its range hood and bathroom fans.
 * getWholeHouseExhaustFlow supplies the summed flow the first two cases start from.
 */
#region

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using H2kResources = ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

#endregion

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public class ERSReferenceVentilation
    {
        /// <summary>
        /// Only houseToChange is written to; comparisonHouse is only read. If the comparison house
        /// has no ventilation, or the changed house has no supplemental fans, none of the four
        /// cases match and nothing changes.
        /// </summary>
        public static void SetVentilationParams(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            
            var houseToChange_Ventilation = houseToChange.House.Ventilation;
            var comparisonHouse_Ventilation = comparisonHouse.House.Ventilation;

            decimal vRequired = 0;
            uint MinFlowRequired, MaxFlowRequired;

            // Small houses get fixed bounds of 22 and 28; other building types scale 16 and 22 by
            // a unit count.
            if (comparisonHouse.House.Specifications.BuildingType == building_types.SmallHouse)
            {
                MinFlowRequired = 22;
                MaxFlowRequired = 28;
            }
            else
            {

                // A multi-unit residential unit counts as one; any other type adds dwelling and
                // non-residential units, so 3 dwellings plus 1 non-residential unit give bounds of
                // 64 and 88.
                var dwellingQty = (comparisonHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialUnit) ? 1 : comparisonHouse.House.Specifications.NumberOf.DwellingUnits + comparisonHouse.House.Specifications.NumberOf.NonResUnits;

                MinFlowRequired = 16 * (uint)dwellingQty;
                MaxFlowRequired = 22 * (uint)dwellingQty;

            }

            if (comparisonHouse_Ventilation != null)
            {
               
                // Has whole house vent and local vent fan
                if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count >= 1 && houseToChange_Ventilation.SupplementalVentilatorList.Count == 1)
                {
                    // The comparison house's total whole-house exhaust is kept unless it falls
                    // below the minimum; for a small house totalling 18, 22 is used.
                    vRequired = getWholeHouseExhaustFlow(comparisonHouse_Ventilation);
                    if (vRequired < MinFlowRequired) vRequired = MinFlowRequired;
                    buildWholeHouseSystem_NBC(vRequired, houseToChange_Ventilation, comparisonHouse_Ventilation);
                    return;
                }

                // Has whole house vent and several local vent fans
                if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count >= 1 && houseToChange_Ventilation.SupplementalVentilatorList.Count > 1)
                {
                    vRequired = getWholeHouseExhaustFlow(comparisonHouse_Ventilation);
                    if (vRequired < MinFlowRequired) vRequired = MinFlowRequired;
                    buildWholeHouseFanForMixedSystem_NBC(vRequired, houseToChange_Ventilation, comparisonHouse_Ventilation);
                    setSupplementalSystemNBC_noHRV(houseToChange_Ventilation, houseToChange);
                   return;
                }

                // With no whole-house ventilator to copy, the maximum bound becomes the flow.
                if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count == 0 && houseToChange_Ventilation.SupplementalVentilatorList.Count > 1)
                {
                    vRequired = MaxFlowRequired;
                    buildWholeHouseFanForMixedSystem_NBC(vRequired, houseToChange_Ventilation, comparisonHouse_Ventilation);
                    setSupplementalSystemNBC_noHRV(houseToChange_Ventilation, houseToChange);
                    return;
                }

                if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count == 0 && houseToChange_Ventilation.SupplementalVentilatorList.Count == 1)
                {
                    vRequired = MaxFlowRequired;
                    buildWholeHouseSystem_NBC(vRequired, houseToChange_Ventilation, comparisonHouse_Ventilation);
                    return;
                }

            }
        }

        /// <summary>
        /// The flow is scaled by 0.85 + 0.15 × 2.5 = 1.225, so 22 becomes 26.95, and fan power is
        /// 0.232 times that, 6.2524. Supply equals exhaust, and the schedule is set to
        /// FourHundredEightyMinsPerDay.
        /// </summary>
        private static void buildWholeHouseSystem_NBC(decimal totalExhaustFlow, Ventilation houseToChange_Ventilation, Ventilation comparisonHouse_Ventilation)
        {
            totalExhaustFlow = 0.85M * totalExhaustFlow + 0.15M * totalExhaustFlow * 2.5M;

            // Clearing before inserting leaves the new ventilator as the only whole-house entry.
            houseToChange_Ventilation.WholeHouseVentilatorList.Clear();

            var ventilatorToAdd = new VentilatorObjects
            {
                VentilatorType = H2kResources.VentilatorTypes.Utility,
                IsDefaultFanpower = false,
                ExhaustFlowrate = totalExhaustFlow,
                SupplyFlowrate = totalExhaustFlow,
                FanPower1 = 0.232M * totalExhaustFlow
            };

            houseToChange_Ventilation.WholeHouseVentilatorList.Insert(0, ventilatorToAdd);
            houseToChange_Ventilation.SupplyAndExhaust.OperationSchedule = H2kResources.OperationSchedules.FourHundredEightyMinsPerDay;
        }

        /// <summary>
        /// Builds the same fan as buildWholeHouseSystem_NBC, but uses the given flow without the
        /// 1.225 scaling and sets a user-specified schedule of 408.0.
        /// </summary>
        private static void buildWholeHouseFanForMixedSystem_NBC(decimal totalExhaustFlow, Ventilation houseToChange_Ventilation, Ventilation comparisonHouse_Ventilation)
        {
            houseToChange_Ventilation.WholeHouseVentilatorList.Clear();

            var ventilatorToAdd = new VentilatorObjects
            {
                VentilatorType = H2kResources.VentilatorTypes.Utility,
                IsDefaultFanpower = false,
                ExhaustFlowrate = totalExhaustFlow,
                SupplyFlowrate = totalExhaustFlow,
                FanPower1 = 0.232M * totalExhaustFlow
            };

            houseToChange_Ventilation.WholeHouseVentilatorList.Insert(0, ventilatorToAdd);
            // The Value is written through a ResourceValueList cast, so the schedule assigned here
            // must be of that type or the cast throws InvalidCastException.
            houseToChange_Ventilation.SupplyAndExhaust.OperationSchedule = H2kResources.OperationSchedules.UserSpecified;
            ((H2kResources.ResourceValueList)houseToChange_Ventilation.SupplyAndExhaust.OperationSchedule).Value = 408.0M;
        }

        /// <summary>
        /// Set the supplemental system with no heat recovery
        /// </summary>
        /// <param name="houseToChange_Ventilation"></param>
        /// <param name="houseToChange"></param>

//		Rules for setting the Local or Supplemental systems
//		1) Range Hood = 50 l/s
//		2) Bathroom Fans = 25 l/s

        private static void setSupplementalSystemNBC_noHRV(Ventilation houseToChange_Ventilation, HouseFile houseToChange)
        {
            // Flow floors scale by unit count only for a multi-unit residential building; every
            // other type uses 1. Two dwellings plus one non-residential unit give floors of 150
            // for range hoods and 75 for bathroom fans.
            uint dwellingQty = 1;
            if (houseToChange.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding)
            {
                dwellingQty = houseToChange.House.Specifications.NumberOf.DwellingUnits + houseToChange.House.Specifications.NumberOf.NonResUnits;
            }
            for (var i = 0; i < houseToChange_Ventilation.SupplementalVentilatorList.Count; i++)
            {
                if (houseToChange_Ventilation.SupplementalVentilatorList[i].VentilatorType == H2kResources.VentilatorTypes.RangeHood)
                {
                    // Flows already at or above the floor are kept, and fan power is computed from
                    // the final flow.
                    if (houseToChange_Ventilation.SupplementalVentilatorList[i].ExhaustFlowrate < 50 * dwellingQty)
                    {
                        houseToChange_Ventilation.SupplementalVentilatorList[i].ExhaustFlowrate = 50 * dwellingQty;
                    }
                    houseToChange_Ventilation.SupplementalVentilatorList[i].IsDefaultFanpower = false;
                    // Zeroing supply makes the fan exhaust-only; the user-specified schedule of
                    // 72.0 matches the one given to bathroom fans.
                    houseToChange_Ventilation.SupplementalVentilatorList[i].SupplyFlowrate = 0.0M;
                    houseToChange_Ventilation.SupplementalVentilatorList[i].FanPower1 = (0.232M * houseToChange_Ventilation.SupplementalVentilatorList[i].ExhaustFlowrate);
                    houseToChange_Ventilation.SupplementalVentilatorList[i].OperationSchedule = H2kResources.OperationSchedules.UserSpecified;
                    ((H2kResources.ResourceValueList)houseToChange_Ventilation.SupplementalVentilatorList[i].OperationSchedule).Value = 72.0M;
                }
                else if (houseToChange_Ventilation.SupplementalVentilatorList[i].VentilatorType == H2kResources.VentilatorTypes.Bathroom)
                {
                    // Bathroom fans follow the range hood rules with a floor of 25; supplemental
                    // fans of any other type are left untouched.
                    if (houseToChange_Ventilation.SupplementalVentilatorList[i].ExhaustFlowrate < 25 * dwellingQty)
                    {
                        houseToChange_Ventilation.SupplementalVentilatorList[i].ExhaustFlowrate = 25 * dwellingQty;
                    }
                    houseToChange_Ventilation.SupplementalVentilatorList[i].IsDefaultFanpower = false;
                    houseToChange_Ventilation.SupplementalVentilatorList[i].SupplyFlowrate = 0.0M;
                    houseToChange_Ventilation.SupplementalVentilatorList[i].FanPower1 = (0.232M * houseToChange_Ventilation.SupplementalVentilatorList[i].ExhaustFlowrate);
                    houseToChange_Ventilation.SupplementalVentilatorList[i].OperationSchedule = H2kResources.OperationSchedules.UserSpecified;
                    ((H2kResources.ResourceValueList)houseToChange_Ventilation.SupplementalVentilatorList[i].OperationSchedule).Value = 72.0M;
                }
            }
        }

        /// <summary>
        /// Sums exhaust flow over every whole-house ventilator; an empty list returns 0.
        /// </summary>
        public static decimal getWholeHouseExhaustFlow(Ventilation comparisonHouse_Ventilation)
        {
            decimal returnValue = 0.0M;
            for (var i = 0; i < comparisonHouse_Ventilation.WholeHouseVentilatorList.Count; i++)
            {
                returnValue += comparisonHouse_Ventilation.WholeHouseVentilatorList[i].ExhaustFlowrate;
            }
            return returnValue;
        }
    }
}
