/*
 * Rewrites the domestic hot water systems of one house file to reference values taken from a
 * second, comparison house file. setDomesticHotWaterSystems reads the comparison house's first
 * HotWater component and takes one of three paths. If the comparison's Type1 heating entry has
 * ComboHeatDhw or P9 set, it only strips drain water heat recovery. If the primary is solar, it
 * replaces it with the comparison's secondary system. Otherwise it passes each system through
 * setNonSolarDHWSystems, which branches on energy source and tank type to set tank volume, energy
 * factor, standby loss and input capacity. calcInputCapacity inverts the energy factor expression
 * that getEnergyFactor evaluates forward, and SetNumberShowersRelativeToOccupancy uses
 * GetNumberHotWaterTank to share daily showers between the drain water heat recovery units.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using System;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// Stateless: it holds only static methods, and wherever a HouseFile is queried for hot water
    /// data, only its first HotWater component is used.
    /// </summary>
    public class DomesticHotWater
    {
        /// <summary>
        /// Only houseToChange is modified; comparisonHouse is read to choose the path and supply
        /// source values. The paths are: no change, drain water heat recovery removal only,
        /// solar-to-secondary replacement, or per-system standardisation. Both houses must hold at
        /// least one HotWater component, since every lookup indexes element 0.
        /// </summary>
        public static void setDomesticHotWaterSystems(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // When either of these two members is set on the comparison house, the systems are
            // left as they are apart from dropping drain water heat recovery on both primary and
            // secondary. The method then returns before any energy factor work.
            if (comparisonHouse.House.HeatingCooling.Type1.ComboHeatDhw != null || comparisonHouse.House.HeatingCooling.Type1.P9 != null)
            {
                if (houseToChange.GetComponentsByType<HotWater>()[0].Primary != null && houseToChange.GetComponentsByType<HotWater>()[0].Primary.HasDrainWaterHeatRecovery)
                {
                    houseToChange.GetComponentsByType<HotWater>()[0].Primary.HasDrainWaterHeatRecovery = false;
                    houseToChange.GetComponentsByType<HotWater>()[0].Primary.DrainWaterHeatRecovery = null;
                }
                if (houseToChange.GetComponentsByType<HotWater>()[0].Secondary != null && houseToChange.GetComponentsByType<HotWater>()[0].Secondary.HasDrainWaterHeatRecovery)
                {
                    houseToChange.GetComponentsByType<HotWater>()[0].Secondary.HasDrainWaterHeatRecovery = false;
                    houseToChange.GetComponentsByType<HotWater>()[0].Secondary.DrainWaterHeatRecovery = null;
                }
                // Skipping the rest here means a combined system never reaches
                // setNonSolarDHWSystems or the shower recalculation.
                return;
            }
            // A comparison primary with no energy source means there is nothing to standardise, so
            // houseToChange is left untouched.
            if (comparisonHouse.GetComponentsByType<HotWater>()[0].Primary.EnergySource == DhwEnergySources.NotApplicable)
                return;
            if (comparisonHouse.GetComponentsByType<HotWater>()[0].Primary != null)
            {
                HotWater houseToChange_HW = houseToChange.GetComponentsByType<HotWater>()[0];
                HotWaterComponent houseToChange_DHW = houseToChange_HW.Primary;
                HotWaterComponent comparisonHouse_DHW = comparisonHouse.GetComponentsByType<HotWater>()[0].Primary;
                if (comparisonHouse_DHW.EnergySource != DhwEnergySources.Solar)
                {
                    // A uniform energy factor on the comparison system is turned into a
                    // non-uniform one without a draw pattern on the changed house, before the
                    // standard values are written.
                    if (comparisonHouse_DHW.EnergyFactor.isUniform)
                    {
                        houseToChange_DHW.EnergyFactor.isUniform = false;
                        houseToChange_DHW.DrawPattern = null;
                    }
                    setNonSolarDHWSystems(houseToChange_DHW, comparisonHouse_DHW, comparisonHouse);

                    // The secondary is only processed for non-solar primaries, and it uses the
                    // same uniform-flag rule and the same standardisation as the primary.
                    if (comparisonHouse.GetComponentsByType<HotWater>()[0].Secondary != null)
                    {
                        HotWaterComponent houseToChange_DHW2 = houseToChange.GetComponentsByType<HotWater>()[0].Secondary;
                        HotWaterComponent comparisonHouse_DHW2 = comparisonHouse.GetComponentsByType<HotWater>()[0].Secondary;
                        if (comparisonHouse_DHW2.EnergyFactor.isUniform)
                        {
                            houseToChange_DHW2.EnergyFactor.isUniform = false;
                            houseToChange_DHW2.DrawPattern = null;
                        }
                        setNonSolarDHWSystems(houseToChange_DHW2, comparisonHouse_DHW2, comparisonHouse);
                    }
                }
                else if (comparisonHouse_DHW.EnergySource == DhwEnergySources.Solar)
                {
                    // A solar primary without a secondary, or with a secondary whose source is
                    // NotApplicable, falls through and leaves houseToChange unchanged.
                    if (comparisonHouse.GetComponentsByType<HotWater>()[0].Secondary != null)
                    {
                        HotWaterComponent comparisonHouse_Secondary = comparisonHouse.GetComponentsByType<HotWater>()[0].Secondary;
                        if (comparisonHouse_Secondary.EnergySource != DhwEnergySources.NotApplicable)
                        {
                            replaceSolarDHWWithSecondaryDHW(houseToChange_DHW, comparisonHouse_Secondary);
                            // After the copy, this flag is the one carried over from the
                            // comparison secondary's energy factor, so the check mirrors the
                            // uniform rule applied in the non-solar path.
                            if (houseToChange_DHW.EnergyFactor.isUniform)
                            {
                                houseToChange_DHW.EnergyFactor.isUniform = false;
                                houseToChange_DHW.DrawPattern = null;
                            }
                            // The comparison secondary, not the solar primary, is the source for
                            // the standard values because it is what now describes the changed
                            // primary.
                            setNonSolarDHWSystems(houseToChange_DHW, comparisonHouse_Secondary, comparisonHouse);

                            // The changed house's own secondary is neutralised. Its energy factor
                            // takes the primary's freshly computed value, and its source is set to
                            // NotApplicable on the next step.
                            if (houseToChange.GetComponentsByType<HotWater>()[0].Secondary.EnergyFactor.isUniform)
                            {
                                houseToChange.GetComponentsByType<HotWater>()[0].Secondary.EnergyFactor.isUniform = false;
                                houseToChange.GetComponentsByType<HotWater>()[0].Secondary.DrawPattern = null;
                                houseToChange.GetComponentsByType<HotWater>()[0].Secondary.EnergyFactor.Value = houseToChange_DHW.EnergyFactor.Value;
                            }
                            houseToChange.GetComponentsByType<HotWater>()[0].Secondary.EnergySource = DhwEnergySources.NotApplicable;
                            houseToChange_HW.SetFractionOfPrimary(0.75M);
                            // By this point the secondary's source is NotApplicable, so
                            // GetNumberHotWaterTank returns 1. The primary's drain water heat
                            // recovery showers are therefore not scaled by any fraction.
                            SetNumberShowersRelativeToOccupancy(houseToChange);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes reference values into houseToChange_DHW based on the comparison system's source,
        /// tank type, volume and input capacity. It then clears the insulating blanket and drain
        /// water heat recovery and relocates tanks that sit outside the heated space. Any source or
        /// tank type not matched below only gets those final steps.
        /// </summary>
        private static void setNonSolarDHWSystems(HotWaterComponent houseToChange_DHW, HotWaterComponent comparisonHouse_DHW, HouseFile comparisonHouse)
        {
            // Captured before any writes so the comparison system's energy factor can be the
            // target for calcInputCapacity.
            decimal EnergyFactor = comparisonHouse_DHW.EnergyFactor.Value;
            decimal thermalEfficiencyRatio = comparisonHouse_DHW.EnergyFactor.ThermalEfficiency;
            decimal calculatedInputCapacity;
            if (comparisonHouse_DHW.EnergySource == DhwEnergySources.Electricity)
            {
                // Electric systems use a fixed ratio of 0.98 regardless of the comparison's stored
                // efficiency. It is written as the percentage 98, which getEnergyFactor divides
                // back by 100.
                thermalEfficiencyRatio = 0.98M;

                houseToChange_DHW.EnergyFactor.ThermalEfficiency = thermalEfficiencyRatio * 100;
                // Zero stays in place unless the 50 to 270 conventional or conserver branch
                // recomputes it. Mode 0 is replaced only by the large-capacity case below.
                houseToChange_DHW.EnergyFactor.Value = 0.0M;
                houseToChange_DHW.EnergyFactor.Code = "3";
                houseToChange_DHW.EnergyFactor.StandbyHeatLossMode = 0;
                if (comparisonHouse_DHW.TankType == DhwTankTypeElectric.ConventionalTank || comparisonHouse_DHW.TankType == DhwTankTypeElectric.ConserverTank)
                {
                    if (comparisonHouse_DHW.EnergyFactor.InputCapacity > 12000 && comparisonHouse_DHW.TankVolume.Value > 75) // To eliminate a completely wrong calcul of tankVolume <=75 case
                    {
                        houseToChange_DHW.EnergyFactor.StandbyHeatLossMode = 1;
                        // In mode 1 the loss is per unit of volume. With a volume of 180, 0.30 +
                        // 27 / 180 = 0.45, and getEnergyFactor later scales this by 0.432 × 180 to
                        // about 34.99.
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 0.30M + 27 / (comparisonHouse_DHW.TankVolume.Value);
                    }
                    else if (comparisonHouse_DHW.TankVolume.Value >= 50 && comparisonHouse_DHW.TankVolume.Value <= 270)
                    {// if tankvolume is outside these bounds the conserver default values will be used during the calculation
                        // With a volume of 180: 40 + 0.20 × 180 = 76.
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 40 + 0.20M * comparisonHouse_DHW.TankVolume.Value;
                        // The input capacity is replaced only when the comparison's is below the
                        // minimum. A result of 0 from calcInputCapacity means no reasonable
                        // capacity was found, so the small-tank default is used instead.
                        if (comparisonHouse_DHW.EnergyFactor.InputCapacity < Constants.ERSRefHouseAssumed.minimumInputCapacity)
                        {
                            calculatedInputCapacity = calcInputCapacity(EnergyFactor, thermalEfficiencyRatio, houseToChange_DHW.EnergyFactor.StandbyHeatLoss);
                            if (calculatedInputCapacity == 0.0M)
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = Constants.ERSRefHouseAssumed.smallElectTankCapacity;
                            }
                            else
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = calculatedInputCapacity;
                            }
                        }
                        // This branch alone recomputes the energy factor value, from the fixed
                        // 0.98 ratio, the new standby loss and whatever input capacity
                        // houseToChange now holds.
                        houseToChange_DHW.EnergyFactor.Value = HelperFunctions.EnergyFactorValue(thermalEfficiencyRatio, houseToChange_DHW.EnergyFactor.StandbyHeatLoss, houseToChange_DHW.EnergyFactor.InputCapacity);
                    }
                    else if (comparisonHouse_DHW.TankVolume.Value > 270)
                    {
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 0.0472M * comparisonHouse_DHW.TankVolume.Value - 33.5M;
                        if (comparisonHouse_DHW.EnergyFactor.InputCapacity < Constants.ERSRefHouseAssumed.minimumInputCapacity)
                        {
                            calculatedInputCapacity = calcInputCapacity(EnergyFactor, thermalEfficiencyRatio, houseToChange_DHW.EnergyFactor.StandbyHeatLoss);
                            if (calculatedInputCapacity == 0.0M)
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = Constants.ERSRefHouseAssumed.largeElectTankCapacity;
                            }
                            else
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = calculatedInputCapacity;
                            }
                        }
                    }
                    else                                // if tankvolume <50
                    {
                        // The volume passes to houseToChange only when the comparison tank is
                        // below the minimum size. Otherwise the changed house keeps its existing
                        // volume, and that volume, not the comparison's, feeds the standby loss.
                        if (comparisonHouse_DHW.TankVolume.Value < Constants.ERSRefHouseAssumed.minimumTankSize)
                        {
                            houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                            houseToChange_DHW.TankVolume.Value = 184.0M;
                        }
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 40 + 0.20M * houseToChange_DHW.TankVolume.Value;
                        if (comparisonHouse_DHW.EnergyFactor.InputCapacity < Constants.ERSRefHouseAssumed.minimumInputCapacity)
                        {
                            calculatedInputCapacity = calcInputCapacity(EnergyFactor, thermalEfficiencyRatio, houseToChange_DHW.EnergyFactor.StandbyHeatLoss);
                            if (calculatedInputCapacity == 0.0M)
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = Constants.ERSRefHouseAssumed.smallElectTankCapacity;
                            }
                            else
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = calculatedInputCapacity;
                            }
                        }
                    }
                }
                else if (comparisonHouse_DHW.TankType == DhwTankTypeElectric.Instantaneous || comparisonHouse_DHW.TankType == DhwTankTypeElectric.TanklessHeatPump)
                {
                    // Tankless electric systems become a 184 conserver tank. The standby loss is
                    // 40 + 0.20 × 184 = 76.8, and the capacity is the small-tank default.
                    houseToChange_DHW.TankType = DhwTankTypeElectric.ConserverTank;
                    houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                    houseToChange_DHW.TankVolume.Value = 184.0M;
                    houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 40.0M + 0.20M * houseToChange_DHW.TankVolume.Value;
                    houseToChange_DHW.EnergyFactor.InputCapacity = Constants.ERSRefHouseAssumed.smallElectTankCapacity;
                }
                else if (comparisonHouse_DHW.TankType == DhwTankTypeElectric.IntegratedHeatPump || comparisonHouse_DHW.TankType == DhwTankTypeElectric.HeatPump)
                {
                    houseToChange_DHW.TankType = DhwTankTypeElectric.ConserverTank;
                    // This uses the changed house's current volume. Anything under 50 becomes 184,
                    // so the 270 test below selects between the two standby loss formulas.
                    if (houseToChange_DHW.TankVolume.Value < 50)
                    {
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = 184.0M;
                    }
                    if (houseToChange_DHW.TankVolume.Value > 270)
                    {
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 0.0472M * houseToChange_DHW.TankVolume.Value - 33.5M;
                        houseToChange_DHW.EnergyFactor.InputCapacity = Constants.ERSRefHouseAssumed.largeElectTankCapacity;
                    }
                    else
                    {
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 40 + 0.20M * houseToChange_DHW.TankVolume.Value;
                        houseToChange_DHW.EnergyFactor.InputCapacity = Constants.ERSRefHouseAssumed.smallElectTankCapacity;
                    }
                }
            }
            else if (comparisonHouse_DHW.EnergySource == DhwEnergySources.NaturalGas || comparisonHouse_DHW.EnergySource == DhwEnergySources.Propane)
            {
                // Tanked gas and propane types share one rule. Smaller cases get code "2" and a
                // volume-based energy factor; larger ones get code "3" with an 80 percent thermal
                // efficiency and a capacity-based standby loss.
                if (comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.Condensing || comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.ConventionalTank || comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.ConventionalTankPilot
                    || comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.DirectVentSealed || comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.DirectVentSealedPilot || comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.InducedDraftFan
                    || comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.InducedDraftFanPilot)
                {
                    if (houseToChange_DHW.TankVolume.Value <= 270 || comparisonHouse_DHW.EnergyFactor.InputCapacity <= 22000)
                    {
                        if (comparisonHouse_DHW.TankVolume.Value < Constants.ERSRefHouseAssumed.minimumTankSize)
                        {
                            houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                            houseToChange_DHW.TankVolume.Value = 184.0M;
                        }
                        houseToChange_DHW.EnergyFactor.Code = "2";
                        // With a volume of 184: 0.67 − 0.0005 × 184 = 0.578.
                        houseToChange_DHW.EnergyFactor.Value = 0.67M - 0.0005M * houseToChange_DHW.TankVolume.Value;
                    }
                    else if (comparisonHouse_DHW.EnergyFactor.InputCapacity > 22000)
                    {
                        if (comparisonHouse_DHW.TankVolume.Value < Constants.ERSRefHouseAssumed.minimumTankSize)
                        {
                            houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                            houseToChange_DHW.TankVolume.Value = 279.0M;
                        }
                        houseToChange_DHW.EnergyFactor.Code = "3";
                        // The square root is truncated by the int cast in the next statement. With
                        // a volume of 279, √279 ≈ 16.70 becomes 16, the divisor is 800 + 16.57 ×
                        // 16 = 1065.12, and a 25000 capacity gives a standby loss of about 23.47.
                        var sqrtTankVolume = Math.Sqrt((double)houseToChange_DHW.TankVolume.Value);
                        houseToChange_DHW.EnergyFactor.ThermalEfficiency = 80.0M; // house file used
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = comparisonHouse_DHW.EnergyFactor.InputCapacity / (800 + 16.57M * (int)sqrtTankVolume);
                    }
                }
                else if (comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.TanklessCoil)
                {
                    // Tankless coils are always converted to a conventional tank. Its size, 184 or
                    // 279, and its code, "2" or "3", are chosen by whether the comparison capacity
                    // exceeds 22000.
                    if (comparisonHouse_DHW.EnergyFactor.InputCapacity <= 22000)
                    {
                        houseToChange_DHW.TankType = DhwTankTypeGasPropane.ConventionalTank;
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = 184.0M;
                        houseToChange_DHW.EnergyFactor.Code = "2";
                        houseToChange_DHW.EnergyFactor.Value = 0.67M - 0.0005M * houseToChange_DHW.TankVolume.Value;
                    }
                    else
                    {
                        houseToChange_DHW.TankType = DhwTankTypeGasPropane.ConventionalTank;
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = 279.00M;
                        houseToChange_DHW.EnergyFactor.Code = "3";
                        var sqrtTankVolume = Math.Sqrt((double)houseToChange_DHW.TankVolume.Value); // tankVolume is USR
                        houseToChange_DHW.EnergyFactor.ThermalEfficiency = 80.0M; // house file used
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = comparisonHouse_DHW.EnergyFactor.InputCapacity / (800 + 16.57M * (int)sqrtTankVolume);
                    }
                }
                else if (comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.Instantaneous || comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.InstantaneousCondensing || comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.InstantaneousPilot)
                {
                    // Only the energy factor value is set for instantaneous gas and propane. It is
                    // 0.80 at or below a 73200 capacity and 0.77 above it, and the tank fields are
                    // kept.
                    if (comparisonHouse_DHW.EnergyFactor.InputCapacity <= 73200)
                    {
                        houseToChange_DHW.EnergyFactor.Value = 0.80M;
                    }
                    else if (comparisonHouse_DHW.EnergyFactor.InputCapacity > 73200)
                    {
                        houseToChange_DHW.EnergyFactor.Value = 0.77M;
                    }
                    else
                    {
                        houseToChange_DHW.EnergyFactor.Value = 0.80M;
                    }
                }
            }
            else if (comparisonHouse_DHW.EnergySource == DhwEnergySources.Oil)
            {
                // Oil follows the same two-way split as tanked gas, with a 30500 capacity
                // threshold, a 0.59 base energy factor and a 78 percent thermal efficiency. With a
                // volume of 184, the value is 0.59 − 0.092 = 0.498.
                if (comparisonHouse_DHW.TankType == DhwTankTypeOil.ConventionalTank)
                {
                    if (houseToChange_DHW.TankVolume.Value <= 270 || comparisonHouse_DHW.EnergyFactor.InputCapacity <= 30500)
                    {
                        if (comparisonHouse_DHW.TankVolume.Value < Constants.ERSRefHouseAssumed.minimumTankSize)
                        {
                            houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                            houseToChange_DHW.TankVolume.Value = 184.0M;
                        }
                        houseToChange_DHW.EnergyFactor.Code = "2";
                        houseToChange_DHW.EnergyFactor.Value = 0.59M - 0.0005M * houseToChange_DHW.TankVolume.Value;
                    }
                    else if (comparisonHouse_DHW.EnergyFactor.InputCapacity > 30500)
                    {
                        if (comparisonHouse_DHW.TankVolume.Value < Constants.ERSRefHouseAssumed.minimumTankSize)
                        {
                            houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                            houseToChange_DHW.TankVolume.Value = 279.0M;
                        }
                        houseToChange_DHW.EnergyFactor.Code = "3";
                        var sqrtTankVolume = Math.Sqrt((double)houseToChange_DHW.TankVolume.Value);
                        houseToChange_DHW.EnergyFactor.ThermalEfficiency = 78.0M; // house file used
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = comparisonHouse_DHW.EnergyFactor.InputCapacity / (800 + 16.57M * (int)sqrtTankVolume);
                    }
                }
                else if (comparisonHouse_DHW.TankType == DhwTankTypeOil.TanklessCoil)
                {
                    if (comparisonHouse_DHW.EnergyFactor.InputCapacity <= 30500)
                    {
                        houseToChange_DHW.TankType = DhwTankTypeOil.ConventionalTank;
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = 184.0M;
                        houseToChange_DHW.EnergyFactor.Code = "2";
                        houseToChange_DHW.EnergyFactor.Value = 0.59M - 0.0005M * houseToChange_DHW.TankVolume.Value;
                    }
                    else
                    {
                        houseToChange_DHW.TankType = DhwTankTypeOil.ConventionalTank;
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = 279.00M;
                        houseToChange_DHW.EnergyFactor.Code = "3";
                        var sqrtTankVolume = Math.Sqrt((double)houseToChange_DHW.TankVolume.Value);
                        houseToChange_DHW.EnergyFactor.ThermalEfficiency = 78.0M; // house file used
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = houseToChange_DHW.EnergyFactor.InputCapacity / (800 + 16.57M * (int)sqrtTankVolume);
                    }
                }
            }
            else if (comparisonHouse_DHW.HasWoodEnergySource && comparisonHouse_DHW.TankType != DhwTankTypeWood.NotApplicable)
            {
                if (comparisonHouse_DHW.EnergyFactor.InputCapacity <= 30500)
                {
                    houseToChange_DHW.TankType = DhwTankTypeOil.ConventionalTank;
                    houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                    houseToChange_DHW.TankVolume.Value = 184.0M;
                    houseToChange_DHW.EnergyFactor.Code = "2";
                    houseToChange_DHW.EnergyFactor.Value = 0.59M - 0.0005M * houseToChange_DHW.TankVolume.Value;
                }
                else
                {
                    houseToChange_DHW.TankType = DhwTankTypeOil.ConventionalTank;
                    houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                    houseToChange_DHW.TankVolume.Value = 279.00M;
                    houseToChange_DHW.EnergyFactor.Code = "3";
                    var sqrtTankVolume = Math.Sqrt((double)houseToChange_DHW.TankVolume.Value);
                    houseToChange_DHW.EnergyFactor.ThermalEfficiency = 78.0M; // house file used
                    houseToChange_DHW.EnergyFactor.StandbyHeatLoss = houseToChange_DHW.EnergyFactor.InputCapacity / (800 + 16.57M * (int)sqrtTankVolume);
                }
            }
            // These resets run for every source, including ones matched by no branch above.
            houseToChange_DHW.InsulatingBlanket = 0.0M;
            houseToChange_DHW.HasDrainWaterHeatRecovery = false;
            houseToChange_DHW.DrainWaterHeatRecovery = null;

            //determining tank location independent of fuel type, small improvement in reporting accuracy.
            if (comparisonHouse_DHW.TankLocation == DhwTankLocations.Attic || comparisonHouse_DHW.TankLocation == DhwTankLocations.Garage || comparisonHouse_DHW.TankLocation == DhwTankLocations.Outside
               || comparisonHouse_DHW.TankLocation == DhwTankLocations.Porch)
            {
                // GetType equality matches only objects whose exact type is Basement or Walkout,
                // not subclasses. Any one such foundation on the comparison house sends the tank
                // to the basement. Tanks in other locations keep their location.
                if (comparisonHouse.GetComponentsByType<Foundation>().FindAll((Foundation Fnd) => Fnd.GetType() == typeof(Basement) || Fnd.GetType() == typeof(Walkout)).Count > 0)
                {
                    houseToChange_DHW.TankLocation = DhwTankLocations.Basement;
                }
                else
                {
                    houseToChange_DHW.TankLocation = DhwTankLocations.MainFloor;
                }
            }
        }

        /// <summary>
        /// Searches for the input capacity, in steps of 50, at which the energy factor expression
        /// used by getEnergyFactor comes within 0.005 of EF. It returns 0 when no reasonable
        /// capacity exists, and callers replace 0 with a default capacity.
        /// </summary>
        private static decimal calcInputCapacity(decimal EF, decimal thermalEfficiencyRatio, decimal StandbyLossWatts)
        {
            int G16 = 450; //start value for input capacity in Watts
            decimal H26; // assigning variables
            // An energy factor of 1 or more, or a ratio above 1, cannot be matched by the
            // expression, so the search is skipped.
            if (EF >= 1 || thermalEfficiencyRatio > 1)
                return 0.0M;
            do
            {
                // The step comes before the evaluation, so the first capacity tried is 500, not
                // 450. For example, with a ratio of 0.98 and a standby loss of 76, a capacity of
                // 3000 evaluates to about 0.872.
                G16 = G16 + 50;
                H26 = 43.3M / (((43.3M) / thermalEfficiencyRatio) + (StandbyLossWatts * (0.0864M - 43.3M / ((thermalEfficiencyRatio) * G16))));
            }
            while (Math.Abs(EF - H26) > 0.005M && G16 < 12000);
            // A capacity smaller than the standby loss, or an energy factor of 1 or more at the
            // final step, is treated as no result.
            if (H26 >= 1 || G16 < StandbyLossWatts) // unreasonable cases
            {
                G16 = 0;
            }
            return G16;
        }

        /// <summary>
        /// Makes the changed house's solar primary take on the comparison house's secondary system:
        /// source, equipment, flue, pilot and tank settings. Drain water heat recovery and the
        /// insulating blanket are dropped, and the solar data is removed.
        /// </summary>
        public static void replaceSolarDHWWithSecondaryDHW(HotWaterComponent houseToChangePrimary_DHW, HotWaterComponent comparisonHouseSecondary_DHW)
        {

            houseToChangePrimary_DHW.EnergySource = comparisonHouseSecondary_DHW.EnergySource;
            // The EnergyFactor is copied, not shared, so the standard values set on the primary
            // afterwards leave the comparison house's secondary as it is.
            houseToChangePrimary_DHW.EnergyFactor = HouseFile.XmlDeserializer<EnergyFactor>(HouseFile.XmlSerializer(comparisonHouseSecondary_DHW.EnergyFactor));
            houseToChangePrimary_DHW.CombinedFlue = comparisonHouseSecondary_DHW.CombinedFlue;
            houseToChangePrimary_DHW.HasDrainWaterHeatRecovery = false;
            houseToChangePrimary_DHW.EcoEnergy = comparisonHouseSecondary_DHW.EcoEnergy;
            houseToChangePrimary_DHW.EnergyStar = comparisonHouseSecondary_DHW.EnergyStar;
            houseToChangePrimary_DHW.EquipmentInformation = comparisonHouseSecondary_DHW.EquipmentInformation;
            houseToChangePrimary_DHW.FlueDiameter = comparisonHouseSecondary_DHW.FlueDiameter;
            houseToChangePrimary_DHW.PilotEnergy = comparisonHouseSecondary_DHW.PilotEnergy;
            houseToChangePrimary_DHW.TankLocation = comparisonHouseSecondary_DHW.TankLocation;
            houseToChangePrimary_DHW.TankType = comparisonHouseSecondary_DHW.TankType;
            houseToChangePrimary_DHW.TankVolume = comparisonHouseSecondary_DHW.TankVolume;
            houseToChangePrimary_DHW.UserDefinedPilot = comparisonHouseSecondary_DHW.UserDefinedPilot;
            houseToChangePrimary_DHW.InsulatingBlanket = 0.0M;
            // The solar fields are zeroed before the Solar object itself is set to null, so the
            // primary no longer carries any solar settings.
            houseToChangePrimary_DHW.Solar.Azimuth = 0.0M;
            houseToChangePrimary_DHW.Solar.Rating = 0.0M;
            houseToChangePrimary_DHW.Solar.Slope = 0.0M;
            houseToChangePrimary_DHW.Solar = null;
        }

        /// <summary>
        /// Determines how many domestic hot water tanks are in a house. 
        /// </summary>
        /// <param name="currentHouse"></param>
        /// <returns></returns>
        public static int GetNumberHotWaterTank(HouseFile currentHouse)
        {
            // The result is 0, 1 or 2, counting each of primary and secondary that exists and has
            // a source other than NotApplicable.
            var numTank = 0;
            if (currentHouse.GetComponentsByType<HotWater>()[0].Primary != null)
            {
                if (currentHouse.GetComponentsByType<HotWater>()[0].Primary.EnergySource != DhwEnergySources.NotApplicable)
                {
                    numTank++;
                }
            }

            if (currentHouse.GetComponentsByType<HotWater>()[0].Secondary != null)
            {
                if (currentHouse.GetComponentsByType<HotWater>()[0].Secondary.EnergySource != DhwEnergySources.NotApplicable)
                {
                    numTank++;
                }
            }

            return numTank;
        }

        /// <summary>
        /// Determines if the energy source is Wood.
        /// </summary>
        /// <param name="energySource"></param>
        /// <returns></returns>
        public static bool IsHotWaterSourceWood(short energySource)
        {
            // Works on the raw short code rather than the enum and is true exactly for 5, 8, 9 and
            // 10. For example, 7 and 11 give false.
            return (energySource == 5 || (energySource >= 8 && energySource <= 10));
        }

        /// <summary>
        /// Sets the daily showers and shower head type on each drain water heat recovery unit. The
        /// occupancy-based shower count is split between primary and secondary by the primary's
        /// fraction when two tanks are counted, then scaled for apartments by connected units over
        /// dwellings.
        /// </summary>
        public static void SetNumberShowersRelativeToOccupancy(HouseFile currentHouse)
        {
            uint dwellingCount = 1;
            if (currentHouse.House.Specifications.BuildingType != building_types.SingleDetached)
            {
                // Single detached and double duplex buildings count as one dwelling. Other types
                // add dwelling units and non-residential units, for example 6 + 2 = 8.
                dwellingCount = (currentHouse.House.Specifications.BuildingType == building_types.DoubleDuplex) ? 1 : currentHouse.House.Specifications.NumberOf.DwellingUnits + currentHouse.House.Specifications.NumberOf.NonResUnits;
            }

            // This default applies only when the first BaseLoads entry is null.
            decimal dailyShowers = 2.23M;
            if (currentHouse.GetComponentsByType<BaseLoads>()[0] != null)
            {
                var baseLoads = currentHouse.GetComponentsByType<BaseLoads>()[0];

                // The weekly per-occupant count times all occupants, divided by 7. For example, 7
                // showers a week with 2 adults and 1 child gives 7 × 3 / 7 = 3 a day.
                dailyShowers = (baseLoads.WaterUsage.Shower.NumberPerOccupantPerWeek * (baseLoads.Occupancy.Adults.Occupants + baseLoads.Occupancy.Children.Occupants)) / 7;
            }

            decimal fraction = 1.0M;
            int numTank = GetNumberHotWaterTank(currentHouse);
            HotWater hotWater = currentHouse.GetComponentsByType<HotWater>()[0];
            if (hotWater.Primary != null)
            {
                // A zero fraction is ignored, so the primary keeps the full count rather than
                // none.
                if (hotWater.Secondary != null && hotWater.Primary.Fraction > 0) // fraction between hot water usage for primary when there is a secondary system
                {
                    fraction = hotWater.Primary.Fraction;
                }

                if (hotWater.Primary.HasDrainWaterHeatRecovery)
                {
                    hotWater.Primary.DrainWaterHeatRecovery.DailyShowers = dailyShowers;
                    // With 3 daily showers and a fraction of 0.75, the primary gets 2.25, and the
                    // secondary below gets 3 × (1 − 0.75) = 0.75.
                    if (numTank == 2)
                    {
                        hotWater.Primary.DrainWaterHeatRecovery.DailyShowers *= fraction;
                    }
                    // In an apartment, 2.25 showers with 4 connected units out of 8 dwellings
                    // gives 2.25 × 4 / 8 = 1.125.
                    if (currentHouse.House.Specifications.BuildingType == building_types.Apartment)
                    {
                        hotWater.Primary.DrainWaterHeatRecovery.DailyShowers = hotWater.Primary.DrainWaterHeatRecovery.DailyShowers * hotWater.Primary.ConnectedUnitsDwhr / dwellingCount;
                    }
                    // The shower head type is chosen from the build year alone: later than 2016
                    // gives LowFlow, and 2016 or earlier gives Standard.
                    if (currentHouse.House.Specifications.YearBuilt.Value > 2016)
                    {
                        hotWater.Primary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.LowFlow;
                    }
                    else
                    {
                        hotWater.Primary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.Standard;
                    }
                }
            }

            if (hotWater.Secondary != null && hotWater.Secondary.HasDrainWaterHeatRecovery)
            {
                hotWater.Secondary.DrainWaterHeatRecovery.DailyShowers = dailyShowers;
                // With a solar primary, the secondary keeps the full shower count even when two
                // tanks are counted.
                if (numTank == 2 && hotWater.Primary.EnergySource != DhwEnergySources.Solar)
                {
                    hotWater.Secondary.DrainWaterHeatRecovery.DailyShowers *= (1.0M - fraction);
                }
                if (currentHouse.House.Specifications.BuildingType == building_types.Apartment)
                {
                    hotWater.Secondary.DrainWaterHeatRecovery.DailyShowers = hotWater.Secondary.DrainWaterHeatRecovery.DailyShowers * hotWater.Secondary.ConnectedUnitsDwhr / dwellingCount;
                }
                if (currentHouse.House.Specifications.YearBuilt.Value > 2016)
                {
                    hotWater.Secondary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.LowFlow;
                }
                else
                {
                    hotWater.Secondary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.Standard;
                }
            }
        }

        /// <summary>
        /// Evaluates the energy factor from thermal efficiency (stored as a percentage), standby
        /// heat loss and input capacity. This is the same expression calcInputCapacity searches
        /// over, and it returns 0 when the inputs would leave a zero divisor.
        /// </summary>
        public static decimal getEnergyFactor(HotWaterComponent currentHouse_DHW)
        {
            decimal EF = 0.0M;
            decimal thermalEfficiencyRatio = currentHouse_DHW.EnergyFactor.ThermalEfficiency / 100.0M;
            decimal StandbyHeatLoss = currentHouse_DHW.EnergyFactor.StandbyHeatLoss;
            decimal tankVolume = currentHouse_DHW.TankVolume.Value;
            decimal InputCapacity = currentHouse_DHW.EnergyFactor.InputCapacity;

            // In mode 1 the stored loss is per unit of volume and is scaled by 0.432 × volume. For
            // example, 0.45 with a volume of 180 becomes about 34.99.
            if (currentHouse_DHW.EnergyFactor.StandbyHeatLossMode == 1)
            {
                StandbyHeatLoss = StandbyHeatLoss * 0.432M * tankVolume;
            }
            // Returns 0 before the division when the ratio and loss are both zero or when ratio
            // times capacity is zero, which would divide by zero below.
            if (thermalEfficiencyRatio + StandbyHeatLoss == 0.0M || thermalEfficiencyRatio * InputCapacity == 0.0M)
            {
                return EF;
            }

            // With a thermal efficiency of 98, a standby loss of 76 and a capacity of 3000: 43.3 /
            // (44.18 + 76 × (0.0864 − 0.01473)) ≈ 0.872.
            EF = 43.3M / (((43.3M) / thermalEfficiencyRatio) + (StandbyHeatLoss * (0.0864M - 43.3M / ((thermalEfficiencyRatio) * InputCapacity))));
            return EF;
        }
    }
}
