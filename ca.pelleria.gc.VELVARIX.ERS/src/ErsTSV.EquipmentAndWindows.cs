/*
 * Derives equipment, ventilation, generation and window figures for the TSV result from the
 * house's component lists, each held as a base list and an upgrade list. Most pairs share one
 * pattern: a plain method passes the base list to a shared Get helper, and a UGR-prefixed twin
 * passes the upgrade list when it is non-empty and the base list otherwise. Some twins, such as
 * UGRkW, UGRbatteryStorage, UGRNumberOfHeads and most upgrade window counts, read the upgrade list
 * with no fallback. Most helpers look only at the first element of a list. The void methods write
 * straight into ErsRes.Tsv fields, so ErsRes.Tsv must already exist when they run.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public partial class ErsTSV
    {
        /// <summary>
        /// Sums GetFloorArea over the Floor of each base slab, so two slabs whose floors give 40
        /// and 25 yield 65; with no slabs the result is 0.
        /// </summary>
        private decimal SlabFloorArea()
        {
            decimal Area = 0;
            if (SlabBaseList.Count > 0)
            {
                for (int i = 0; i < SlabBaseList.Count; i++)
                {
                    Area = Area + GetFloorArea(SlabBaseList[i].Floor);
                }
                return Area;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads only the first natural air infiltration entry. The result is an empty string when
        /// there is no entry, "None" when the air-tightness test code is anything other than "x",
        /// and otherwise "CGSB" or "As operated" depending on the blower test's IsCgsbTest flag.
        /// The code is checked first, so IsCgsbTest is never read when the code differs from "x".
        /// </summary>
        private string BlowerDoorTest()
        {
            if (NaturalAirInfiltrationBaseList.Count > 0)
            {
                if (!NaturalAirInfiltrationBaseList[0].Specifications.House.AirTightnessTest.Code.Equals("x"))
                {
                    return "None";
                }

                if (NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.IsCgsbTest.Equals(true))
                {
                    return "CGSB";
                }
                else
                {
                    return "As operated";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Rates the first additional opening of the first base heating/cooling entry through
        /// GetFireplaceDamp. The checks run left to right, so the list is tested for null before
        /// Count and for Count before indexing. With no entry or no openings the result is 2, the
        /// same value GetFireplaceDamp gives for an opening it does not rate.
        /// </summary>
        private int FireplaceDamp1()
        {
            if (HeatingCoolingBaseList.Count > 0 &&
                HeatingCoolingBaseList[0].AdditionalOpenings != null &&
                HeatingCoolingBaseList[0].AdditionalOpenings.Count > 0)
            {
                return GetFireplaceDamp(HeatingCoolingBaseList[0].AdditionalOpenings[0].Code,
                    HeatingCoolingBaseList[0].AdditionalOpenings[0].FlueDiameter,
                    HeatingCoolingBaseList[0].AdditionalOpenings[0].DamperClosed);
            }

            return 2;
        }

        /// <summary>
        /// Same as FireplaceDamp1 but for the second opening (index 1), so it needs at least two
        /// openings; with one or none it returns 2.
        /// </summary>
        private int FireplaceDamp2()
        {
            if (HeatingCoolingBaseList.Count > 0 &&
                HeatingCoolingBaseList[0].AdditionalOpenings != null &&
                HeatingCoolingBaseList[0].AdditionalOpenings.Count > 1)
            {
                return GetFireplaceDamp(HeatingCoolingBaseList[0].AdditionalOpenings[1].Code,
                    HeatingCoolingBaseList[0].AdditionalOpenings[1].FlueDiameter,
                    HeatingCoolingBaseList[0].AdditionalOpenings[1].DamperClosed);
            }

            return 2;
        }

        /// <summary>
        /// Maps code "1" to 1 and "2" to 2; any other code, null included, falls through the switch
        /// and leaves 0.
        /// </summary>
        private int GetHeatSysSizeOP(string Code)
        {
            int Value = 0;

            switch (Code)
            {
                case "1":
                    Value = 1;
                    break;
                case "2":
                    Value = 2;
                    break;
            }

            return Value;
        }

        /// <summary>
        /// Returns 2 when the code is "1" or the flue diameter is not positive. Otherwise it
        /// returns 0 for a closed damper and 1 for an open one. For example, code "2" with flue
        /// 0.15 and DamperClosed false gives 1, while the same opening with flue 0 gives 2.
        /// </summary>
        private int GetFireplaceDamp(string Code, decimal FlueDiameter, bool DamperClosed)
        {
            int Value = 0;

            if (Code != "1" &&
                FlueDiameter > 0.0M)
            {
                if (DamperClosed.Equals(true))
                    Value = 0; // Yes
                else if (DamperClosed.Equals(false))
                    Value = 1; // No

                return Value;
            }

            return 2;
        }

        private decimal TotalVentSupply()
        {
            return GetTotalVentSupply(VentilationBaseList);
        }

        /// <summary>
        /// Uses the upgrade ventilation list when it has any entry, else the base list, so a house
        /// with no ventilation upgrade reports its base supply.
        /// </summary>
        private decimal UGRTotalVentSup()
        {
            return GetTotalVentSupply(VentilationUpgradeList.Count > 0 ? VentilationUpgradeList : VentilationBaseList);
        }

        /// <summary>
        /// Sums SupplyFlowrate over the whole-house ventilators of the first ventilation entry
        /// only, so later entries in the list never count. Two ventilators at 30 and 25 give 55,
        /// and an empty list gives 0.
        /// </summary>
        private decimal GetTotalVentSupply(List<HouseFileLibrary.Components.VentilationComponents.Ventilation>
            VentilationLST)
        {
            return VentilationLST.Count > 0
                ? VentilationLST[0].WholeHouseVentilatorList.Sum(x => x.SupplyFlowrate)
                : 0.0M;
        }

        private decimal TotalVentExh()
        {
            return GetTotalVentExh(VentilationBaseList);
        }

        /// <summary>
        /// Same upgrade-or-base choice as UGRTotalVentSup, applied to exhaust flow.
        /// </summary>
        private decimal UGRTotalVentExh()
        {
            return GetTotalVentExh(VentilationUpgradeList.Count > 0 ? VentilationUpgradeList : VentilationBaseList);
        }

        /// <summary>
        /// Converts the base simulation's annual utilized photovoltaic energy from gigajoules to
        /// kilowatt-hours and rounds it to one decimal. Math.Round on a decimal rounds midpoints to
        /// even by default, so 12.25 becomes 12.2.
        /// </summary>
        private decimal Credit_PV()
        {
            return Math.Round(
                    (Conversions.GigaJoulesToKiloWattHours(socResultBase.Monthly.Load.PhotoVoltaicUtilized.Annual)), 1)
                ;
        }

        /// <summary>
        /// Exhaust counterpart of GetTotalVentSupply: sums ExhaustFlowrate over the first
        /// ventilation entry's whole-house ventilators, or returns 0 when the list is empty.
        /// </summary>
        private decimal GetTotalVentExh(List<HouseFileLibrary.Components.VentilationComponents.Ventilation>
            VentilationLST)
        {
            if (VentilationLST.Count > 0)
            {
                return VentilationLST[0].WholeHouseVentilatorList.Sum(x => x.ExhaustFlowrate);
            }

            return 0.0M;
        }

        private decimal Credit_Wind()
        {
            return getWindCredit(GenerationBaseList);
        }

        private decimal kW()
        {
            return getkW(GenerationBaseList);
        }

        private Boolean batteryStorage()
        {
            return getbatteryStorage(GenerationBaseList);
        }

        /// <summary>
        /// Reads the upgrade generation list with no fallback. When no generation upgrade exists
        /// the result is 0 rather than the base capacity, and UGRbatteryStorage likewise gives
        /// false.
        /// </summary>
        private decimal UGRkW()
        {
            return getkW(GenerationUpgradeList);
        }

        private Boolean UGRbatteryStorage()
        {
            return getbatteryStorage(GenerationUpgradeList);
        }

        /// <summary>
        /// Uses the upgrade simulation's annual utilized photovoltaic energy only when the upgrade
        /// result has a non-null HouseCode. Otherwise it falls back to Credit_PV, so both paths
        /// convert and round the same way.
        /// </summary>
        private decimal UGRCredit_PV()
        {
            if (socResultUpgrade.HouseCode != null)
            {
                return Math.Round((Conversions.GigaJoulesToKiloWattHours(socResultUpgrade.Monthly.Load
                    .PhotoVoltaicUtilized.Annual)), 1);
            }

            return Credit_PV();
        }

        /// <summary>
        /// Unlike UGRkW, this falls back to the base wind credit when the upgrade generation list
        /// is empty.
        /// </summary>
        private decimal UGRCredit_Wind()
        {
            return GenerationUpgradeList.Count > 0 ? getWindCredit(GenerationUpgradeList) : Credit_Wind();
        }


        /// <summary>
        /// Returns the first generation entry's WindEnergyContribution value; an empty list or a
        /// null contribution gives 0.
        /// </summary>
        private decimal getWindCredit(List<HouseFileLibrary.Components.GenerationComponents.Generation> GenerationLST)
        {
            decimal value = 0.0M;
            if (GenerationLST.Count > 0 && GenerationLST[0].WindEnergyContribution != null)
            {
                value = GenerationLST[0].WindEnergyContribution.Value;
            }

            return value;
        }

        /// <summary>
        /// Returns the first generation entry's PhotovoltaicCapacity value; an empty list or a null
        /// capacity gives 0.
        /// </summary>
        private decimal getkW(List<HouseFileLibrary.Components.GenerationComponents.Generation> GenerationLST)
        {
            decimal value = 0.0M;
            if (GenerationLST.Count > 0 && GenerationLST[0].PhotovoltaicCapacity != null)
            {
                value = GenerationLST[0].PhotovoltaicCapacity.Value;
            }

            return value;
        }

        private Boolean getbatteryStorage(
            List<HouseFileLibrary.Components.GenerationComponents.Generation> GenerationLST)
        {
            // The && short-circuits, so element 0 is read only when the list is non-empty; an
            // empty list gives false.
            return GenerationLST.Count > 0 && GenerationLST[0].BatteryStorage;
        }

        /// <summary>
        /// Writes two base window codes into the TSV. WindowCode gets the type with the largest
        /// total area and WindowCodeNum the type with the most windows. Both stay empty when no
        /// window has a six-digit type.
        /// </summary>
        private void MostUsedWindowCode()
        {
            string WindowCode = "";
            string WindowCodeNum = "";

            GetMostUsedWindowCode(WindowBaseList, out WindowCode, out WindowCodeNum);

            ErsRes.Tsv.WindowCode.Value = WindowCode;
            ErsRes.Tsv.WindowCodeNum.Value = WindowCodeNum;
        }

        /// <summary>
        /// Picks from the upgrade window list when it is non-empty, else from the base list, and
        /// writes the same pair of codes to the upgrade TSV fields.
        /// </summary>
        private void UGRMostUsedWindowCode()
        {
            string WindowCode = "";
            string WindowCodeNum = "";

            if (WindowUpgradeList.Count > 0)
            {
                GetMostUsedWindowCode(WindowUpgradeList, out WindowCode, out WindowCodeNum);
            }
            else
            {
                GetMostUsedWindowCode(WindowBaseList, out WindowCode, out WindowCodeNum);
            }

            ErsRes.Tsv.UGRWindowCode.Value = WindowCode;
            ErsRes.Tsv.UWindowCodeNum.Value = WindowCodeNum;
        }

        /// <summary>
        /// Groups windows by construction type text, keeping only types that are exactly six
        /// digits, and for each type adds up the area times the window count and the window count.
        /// For example, type A with area 1.5 and 4 windows plus a later type A entry with area 2
        /// and 1 window gives a total area of 8 and a count of 5.
        /// </summary>
        private void GetMostUsedWindowCode(List<HouseFileLibrary.Components.WindowComponents.Window> WindowLST,
            out string WindowCode, out string WindowCodeNum)
        {
            WindowCode = "";
            WindowCodeNum = "";
            Boolean found = false;
            List<WindowObject> WindowList = new List<WindowObject>();

            for (int i = 0; i < WindowLST.Count; i++)
            {
                //Check if window is standard or built in W6 form.

                HouseFileLibrary.Components.WindowComponents.Window Window = WindowLST[i];
                WindowObject window = new WindowObject();
                // found must be reset for each window; otherwise a match on an earlier window
                // would stop a new type from being added.
                found = false;

                //Code in the W6 form window code
                System.Text.RegularExpressions.Regex rg =
                    new System.Text.RegularExpressions.Regex(@"^\d{6}$");
                // Type text that is not exactly six digits is skipped entirely and adds to neither
                // total.
                if (rg.IsMatch(Window.Construction.Type.Text))
                {
                    //look for duplicates, add area if found

                    for (int j = 0; j < WindowList.Count; j++)
                    {
                        // Types in WindowList are unique, so at most one entry matches even though
                        // the loop does not stop early.
                        if (Window.Construction.Type.Text == WindowList[j].Type)
                        {
                            // (int)Window.Number truncates a fractional count toward zero before
                            // the multiplication, so a Number of 2.7 adds the area twice.
                            WindowList[j].TotalArea = WindowList[j].TotalArea +
                                                      (Window.Measurements.Area * (int)Window.Number);
                            WindowList[j].Count = WindowList[j].Count + (int)Window.Number;
                            found = true;
                        }
                    }

                    //if the window was not found as a duplicate, add it to the WindowObject array

                    if (!found)
                    {
                        window.Type = Window.Construction.Type.Text;
                        window.TotalArea = Window.Measurements.Area * (int)Window.Number;
                        window.Count = (int)Window.Number;
                        WindowList.Add(window);
                    }
                }
            }
            //compare the different indexes of the array to determine which values were most prominent, print those results to the TSV

            if (WindowList.Count > 0)
            {
                // OrderByDescending is a stable sort, so on a tie the type added to the list first
                // wins. Count and area are ranked separately, so the two codes can differ.
                WindowObject MaxTotalWindowCount =
                    WindowList.OrderByDescending(x => x.Count).First();
                WindowObject MaxAreaWindow =
                    WindowList.OrderByDescending(x => x.TotalArea).First();

                WindowCodeNum = MaxTotalWindowCount.Type;
                WindowCode = MaxAreaWindow.Type;
            }
        }


        /// <summary>
        /// Scans the first base ventilation entry's whole-house ventilators and returns Efficiency1
        /// of the first one whose VentilatorType code is "1". An entry with that code must actually
        /// be an Hrv, because the cast through object throws otherwise. With no match, or no
        /// ventilators, the result is 0.
        /// </summary>
        private decimal HRVEFF0C()
        {
            if (VentilationBaseList.Count > 0 && VentilationBaseList[0].WholeHouseVentilatorList.Count > 0)
            {
                //Multiple HRVs could be defined, Loop through until HRV is found.
                for (int i = 0; i < VentilationBaseList[0].WholeHouseVentilatorList.Count; i++)
                {
                    if (VentilationBaseList[0].WholeHouseVentilatorList[i].VentilatorType.Code.Equals("1"))
                    {
                        return ((HouseFileLibrary.Components.VentilationComponents.Hrv
                            )(object)VentilationBaseList[0].WholeHouseVentilatorList[i]).Efficiency1;
                    }
                }
            }

            return 0.0M;
        }

        /// <summary>
        /// When the first entry has a Type2 system, joins the given model with the model of the
        /// first heat pump present, checked in the order air, water, ground, so only one heat pump
        /// contributes. Without Type2 the given model passes through unchanged, and a null result
        /// becomes an empty string.
        /// </summary>
        private string GetFurnaceModel(
            List<HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling> HeatingCoolingLST,
            string FurnaceModel)
        {
            if (HeatingCoolingLST.Count > 0 && HeatingCoolingLST[0].Type2 != null)
            {
                if (HeatingCoolingLST[0].Type2.AirHeatPump != null)
                {
                    FurnaceModel = FormatFurnaceModel(FurnaceModel,
                        HeatingCoolingLST[0].Type2.AirHeatPump.EquipmentInformation
                            .Model);
                }
                else if (HeatingCoolingLST[0].Type2.WaterHeatPump != null)
                {
                    FurnaceModel = FormatFurnaceModel(FurnaceModel,
                        HeatingCoolingLST[0].Type2.WaterHeatPump.EquipmentInformation.Model);
                }
                else if (HeatingCoolingLST[0].Type2.GroundHeatPump != null)
                {
                    FurnaceModel = FormatFurnaceModel(FurnaceModel,
                        HeatingCoolingLST[0].Type2.GroundHeatPump.EquipmentInformation.Model);
                }
            }

            if (FurnaceModel == null)
            {
                FurnaceModel = "";
            }

            return FurnaceModel;
        }

        /// <summary>
        /// Joins the two models with a semicolon: ("A","B") gives "A;B", ("A",null) gives "A",
        /// (null,"B") gives ";B" with a leading semicolon, and both null gives an empty string.
        /// </summary>
        private string FormatFurnaceModel(string Type1Model, string Type2Model)
        {
            string FurnaceModel = "";

            if (Type1Model != null && Type2Model != null)
            {
                FurnaceModel = Type1Model + ";" + Type2Model;
            }
            else if (Type1Model != null && Type2Model == null)
            {
                FurnaceModel = Type1Model;
            }
            else if (Type2Model != null)
            {
                FurnaceModel = ";" + Type2Model;
            }

            return FurnaceModel;
        }


        private int FURDCMOTOR()
        {
            return GetFURDCMOTOR(HeatingCoolingBaseList);
        }

        private int UGRFURDCMOTOR()
        {
            // Uses the upgrade heating/cooling list when it is non-empty, else the base list.
            return GetFURDCMOTOR(HeatingCoolingUpgradeList.Count > 0 ? HeatingCoolingUpgradeList : HeatingCoolingBaseList);
        }

        /// <summary>
        /// Returns 1 only when the first entry's Type1 FansAndPump reports an energy-efficient
        /// motor. The null checks run left to right, so each property is read only after its parent
        /// is known to exist. An empty list, a missing part or a false flag gives 0.
        /// </summary>
        private int GetFURDCMOTOR(List<HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>
            HeatingCoolingLST)
        {
            if (HeatingCoolingLST.Count > 0 && HeatingCoolingLST[0].Type1 != null &&
                HeatingCoolingLST[0].Type1.FansAndPump != null &&
                HeatingCoolingLST[0].Type1.FansAndPump.HasEnergyEfficientMotor)
            {
                return 1;
            }

            return 0;
        }

        private string HPESTAR()
        {
            return GetHPESTAR(HeatingCoolingBaseList);
        }

        private string UGRHPESTAR()
        {
            return GetHPESTAR(HeatingCoolingUpgradeList.Count > 0 ? HeatingCoolingUpgradeList : HeatingCoolingBaseList);
        }

        /// <summary>
        /// Checks the air heat pump's ENERGY STAR flag first, so such a unit reports "ESTAR" even
        /// if a ground or water heat pump also has the C448 flag. Next comes "C448" when the ground
        /// or water heat pump has CanCsaC448. Every other case, an empty list or no Type2 included,
        /// gives "N/A".
        /// </summary>
        private string GetHPESTAR(List<HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>
            HeatingCoolingLST)
        {
            if (HeatingCoolingLST.Count > 0 && HeatingCoolingLST[0].Type2 != null)
            {
                if (HeatingCoolingLST[0].Type2.AirHeatPump != null &&
                    HeatingCoolingLST[0].Type2.AirHeatPump.EquipmentInformation.EnergyStar)
                {
                    return "ESTAR";
                }

                if ((HeatingCoolingLST[0].Type2.GroundHeatPump != null &&
                     HeatingCoolingLST[0].Type2.GroundHeatPump.EquipmentInformation.CanCsaC448) ||
                    (HeatingCoolingLST[0].Type2.WaterHeatPump != null &&
                     HeatingCoolingLST[0].Type2.WaterHeatPump.EquipmentInformation.CanCsaC448))
                {
                    return "C448";
                }
            }

            return "N/A";
        }

        private int AHRI()
        {
            return GetAHRI(HeatingCoolingBaseList);
        }

        private Boolean CCASHP()
        {
            return GetCCASHP(HeatingCoolingBaseList);
        }

        /// <summary>
        /// Like the other CCASHP wrappers, this passes the base list with a fixed key to
        /// GetCCASHPNumbers.
        /// </summary>
        private decimal CCASHPCOP()
        {
            return GetCCASHPNumbers(HeatingCoolingBaseList, "COP");
        }

        private decimal CCASHPSEER()
        {
            return GetCCASHPNumbers(HeatingCoolingBaseList, "SEER");
        }

        private decimal CCASHPCap()
        {
            return GetCCASHPNumbers(HeatingCoolingBaseList, "Cap");
        }

        private decimal CCASHPHSPF()
        {
            return GetCCASHPNumbers(HeatingCoolingBaseList, "HSPF");
        }

        private decimal CCASHPCapacityMaintenance()
        {
            return GetCCASHPNumbers(HeatingCoolingBaseList, "CapM");
        }

        private Boolean UGRCCASHP()
        {
            return GetCCASHP(HeatingCoolingUpgradeList.Count > 0 ? HeatingCoolingUpgradeList : HeatingCoolingBaseList);
        }

        private int NumberOfHeads()
        {
            return GetNumberOfHeads(HeatingCoolingBaseList);
        }


        /// <summary>
        /// Returns 0 rather than the base count when there is no heating/cooling upgrade, unlike
        /// UGRCCASHP, which falls back to the base list.
        /// </summary>
        private int UGRNumberOfHeads()
        {
            return HeatingCoolingUpgradeList.Count > 0
                ? GetNumberOfHeads(HeatingCoolingUpgradeList)
                : 0;
        }

        /// <summary>
        /// Expects a non-empty list whose first entry has a non-null Type2, since both are read
        /// without a check. Returns the AHRI number of the first heat pump present, in the order
        /// air, water, ground, or 0 when none exists.
        /// </summary>
        private int GetAHRI(List<HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling> HeatingCoolingLST)
        {
            if (HeatingCoolingLST[0].Type2.AirHeatPump != null)
            {
                return HeatingCoolingLST[0].Type2.AirHeatPump.EquipmentInformation.AHRI;
            }
            else if (HeatingCoolingLST[0].Type2.WaterHeatPump != null)
            {
                return HeatingCoolingLST[0].Type2.WaterHeatPump.EquipmentInformation.AHRI;
            }
            else if (HeatingCoolingLST[0].Type2.GroundHeatPump != null)
            {
                return HeatingCoolingLST[0].Type2.GroundHeatPump.EquipmentInformation.AHRI;
            }

            return 0;
        }

        /// <summary>
        /// True when the first entry's air heat pump exists and carries a ColdClimateHeatPump
        /// object; no flag is read. Like GetAHRI, it expects element 0 and its Type2 to exist.
        /// </summary>
        private Boolean GetCCASHP(List<HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>
            HeatingCoolingLST)
        {
            return HeatingCoolingLST[0].Type2.AirHeatPump != null &&
                   HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump != null;
        }

        /// <summary>
        /// Returns the air heat pump's NumberOfHeads only when its equipment type code is "3"; any
        /// other type, or no air heat pump, gives 0.
        /// </summary>
        private int GetNumberOfHeads(
            List<HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling> HeatingCoolingLST)
        {
            if (HeatingCoolingLST[0].Type2.AirHeatPump != null)
            {
                return HeatingCoolingLST[0].Type2.AirHeatPump.Equipment.Type.Code == "3"
                    ? HeatingCoolingLST[0].Type2.AirHeatPump.Equipment.NumberOfHeads
                    : 0;
            }

            return 0;
        }

        /// <summary>
        /// Selects one cold-climate figure by the key "COP", "HSPF", "SEER", "Cap" or "CapM". HSPF
        /// maps to HeatingEfficiency and SEER to CoolingEfficiency. The keys match
        /// case-sensitively, so any other string, or a unit without cold-climate data, gives 0.
        /// </summary>
        private decimal GetCCASHPNumbers(List<HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling>
            HeatingCoolingLST, string Component)
        {
            if (GetCCASHP(HeatingCoolingLST))
            {
                if (Component == "COP")
                {
                    return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.Cop;
                }
                else if (Component == "HSPF")
                {
                    return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.HeatingEfficiency;
                }
                else if (Component == "SEER")
                {
                    return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.CoolingEfficiency;
                }
                else if (Component == "Cap")
                {
                    return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.Capacity;
                }
                else if (Component == "CapM")
                {
                    return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.CapacityMaintenance;
                }
            }

            return 0.0M;
        }

        private int nELECTHERMOS()
        {
            return GetnELECTHERMOS(HeatingCoolingBaseList);
        }

        /// <summary>
        /// Uses the upgrade heating/cooling list when it is non-empty, else the base list.
        /// </summary>
        private int UGRnELECTHERMOS()
        {
            return GetnELECTHERMOS(HeatingCoolingUpgradeList.Count > 0
                ? HeatingCoolingUpgradeList
                : HeatingCoolingBaseList);
        }

        /// <summary>
        /// Fills a new SupplementarySystemValues from the first supplementary heater of the first
        /// base heating/cooling entry, if there is one, then copies its three fields into the TSV.
        /// With no heater, the TSV receives whatever the new object holds on construction.
        /// </summary>
        private void SupplementarySys1Values()
        {
            SupplementarySystemValues SupplementarySys1 = new SupplementarySystemValues();

            if (HeatingCoolingBaseList.Count > 0 && HeatingCoolingBaseList[0].SupplementaryHeating != null &&
                HeatingCoolingBaseList[0].SupplementaryHeating.Count > 0)
            {
                GetSupplementarySysValues(HeatingCoolingBaseList[0].SupplementaryHeating[0], SupplementarySys1);
            }

            ErsRes.Tsv.SuppHtgType1.Value = SupplementarySys1.SuppHtgType;
            ErsRes.Tsv.SuppHtgFuel1.Value = SupplementarySys1.SuppHtgFuel;
            ErsRes.Tsv.EPACSASuppHtg1.Value = SupplementarySys1.EPACSASuppHtg;
        }

        /// <summary>
        /// Same as SupplementarySys1Values for the second heater (index 1), which needs at least
        /// two heaters.
        /// </summary>
        private void SupplementarySys2Values()
        {
            SupplementarySystemValues SupplementarySys2 = new SupplementarySystemValues();

            if (HeatingCoolingBaseList.Count > 0 && HeatingCoolingBaseList[0].SupplementaryHeating != null &&
                HeatingCoolingBaseList[0].SupplementaryHeating.Count > 1)
            {
                GetSupplementarySysValues(HeatingCoolingBaseList[0].SupplementaryHeating[1], SupplementarySys2);
            }

            ErsRes.Tsv.SuppHtgType2.Value = SupplementarySys2.SuppHtgType;
            ErsRes.Tsv.SuppHtgFuel2.Value = SupplementarySys2.SuppHtgFuel;
            ErsRes.Tsv.EPACSASuppHtg2.Value = SupplementarySys2.EPACSASuppHtg;
        }

        /// <summary>
        /// Uses the upgrade list's first heater when it exists, else the base list's first heater.
        /// The fallback is decided per heater, so an upgrade entry with no supplementary heating
        /// still reports the base heater.
        /// </summary>
        private void UGRSupplementarySys1Values()
        {
            SupplementarySystemValues SupplementarySys1 = new SupplementarySystemValues();

            if (HeatingCoolingUpgradeList.Count > 0 && HeatingCoolingUpgradeList[0].SupplementaryHeating != null &&
                HeatingCoolingUpgradeList[0].SupplementaryHeating.Count > 0)
            {
                GetSupplementarySysValues(HeatingCoolingUpgradeList[0].SupplementaryHeating[0], SupplementarySys1);
            }
            else if (HeatingCoolingBaseList.Count > 0 && HeatingCoolingBaseList[0].SupplementaryHeating != null &&
                     HeatingCoolingBaseList[0].SupplementaryHeating.Count > 0)
            {
                GetSupplementarySysValues(HeatingCoolingBaseList[0].SupplementaryHeating[0], SupplementarySys1);
            }

            ErsRes.Tsv.UGRSuppHtgType1.Value = SupplementarySys1.SuppHtgType;
            ErsRes.Tsv.UGRSuppHtgFuel1.Value = SupplementarySys1.SuppHtgFuel;
            ErsRes.Tsv.UEPACSASuppHtg1.Value = SupplementarySys1.EPACSASuppHtg;
        }

        /// <summary>
        /// Chooses index 1 independently of UGRSupplementarySys1Values. With one upgrade heater and
        /// two base heaters, slot 1 comes from the upgrade list and slot 2 from the base list.
        /// </summary>
        private void UGRSupplementarySys2Values()
        {
            SupplementarySystemValues SupplementarySys2 = new SupplementarySystemValues();

            if (HeatingCoolingUpgradeList.Count > 0 && HeatingCoolingUpgradeList[0].SupplementaryHeating != null &&
                HeatingCoolingUpgradeList[0].SupplementaryHeating.Count > 1)
            {
                GetSupplementarySysValues(HeatingCoolingUpgradeList[0].SupplementaryHeating[1], SupplementarySys2);
            }
            else if (HeatingCoolingBaseList.Count > 0 && HeatingCoolingBaseList[0].SupplementaryHeating != null &&
                     HeatingCoolingBaseList[0].SupplementaryHeating.Count > 1)
            {
                GetSupplementarySysValues(HeatingCoolingBaseList[0].SupplementaryHeating[1], SupplementarySys2);
            }

            ErsRes.Tsv.UGRSuppHtgType2.Value = SupplementarySys2.SuppHtgType;
            ErsRes.Tsv.UGRSuppHtgFuel2.Value = SupplementarySys2.SuppHtgFuel;
            ErsRes.Tsv.UEPACSASuppHtg2.Value = SupplementarySys2.EPACSASuppHtg;
        }

        /// <summary>
        /// Sets the type from the equipment's English label and the fuel from GetSpaceHeatingFuel
        /// on the energy source code. EPACSASuppHtg becomes "EPACSA" only when CsaEpa is true and
        /// the code is "5", "6", "7" or "8"; otherwise the field keeps its earlier value, which is
        /// why each heater gets a new object.
        /// </summary>
        private void GetSupplementarySysValues(
            HouseFileLibrary.Components.HeatingCoolingComponents.SupplementaryHeat.SupplementaryHeat SupplHeat,
            SupplementarySystemValues SupplSystemValues)
        {
            SupplSystemValues.SuppHtgType = SupplHeat.Equipment.Type.English;
            SupplSystemValues.SuppHtgFuel = GetSpaceHeatingFuel(SupplHeat.Equipment.EnergySource.Code);
            if (SupplHeat.EquipmentInformation.CsaEpa.Equals(true))
            {
                if (SupplHeat.Equipment.EnergySource.Code.Equals("5")
                    || SupplHeat.Equipment.EnergySource.Code.Equals("6")
                    || SupplHeat.Equipment.EnergySource.Code.Equals("7")
                    || SupplHeat.Equipment.EnergySource.Code.Equals("8"))
                {
                    SupplSystemValues.EPACSASuppHtg = "EPACSA";
                }
            }
        }

        /// <summary>
        /// Returns the electronic thermostat count of the first entry's Type1 baseboards, cast to
        /// int. An empty list, or missing baseboards or equipment information, gives 0. Type1
        /// itself must be non-null, since it is read without a check.
        /// </summary>
        private int GetnELECTHERMOS(
            List<HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling> HeatingCoolingLST)
        {
            if (HeatingCoolingLST.Count > 0 && HeatingCoolingLST[0].Type1.Baseboards != null &&
                HeatingCoolingLST[0].Type1.Baseboards.EquipmentInformation != null)
            {
                return (int)HeatingCoolingLST[0].Type1.Baseboards.EquipmentInformation
                    .NumberOfElectronicThermostats;
            }

            return 0;
        }

        /// <summary>
        /// Adds each base window's Number after truncating it to int, so counts of 2.5 and 1.5
        /// total 3, not 4.
        /// </summary>
        private int NUMWINDOWS()
        {
            int result = 0;
            foreach (var window in WindowBaseList)
            {
                result = result + (int)(window.Number);
            }

            return result;
        }

        private int NUMWINESTAR()
        {
            return GetNUMWINESTAR(WindowBaseList);
        }

        private int NUMWIN105()
        {
            return GetNUMWIN105(WindowBaseList);
        }

        private int NUMWIN122()
        {
            return GetNUMWIN122(WindowBaseList);
        }

        /// <summary>
        /// Counts the upgrade window list with GetNUMWIN105 and no fallback to the base list, so it
        /// returns 0 when no window upgrade exists. UGRNUMWIN122, UGRNumER40plus and UGRNumER34to39
        /// behave the same way.
        /// </summary>
        private int UGRNUMWIN108()
        {
            return GetNUMWIN105(WindowUpgradeList);
        }

        private int UGRNUMWIN122()
        {
            return GetNUMWIN122(WindowUpgradeList);
        }

        private int NumER40plus()
        {
            return GetERForty(WindowBaseList);
        }

        private int NumER34to39()
        {
            return GetERLessForty(WindowBaseList);
        }

        private int UGRNumER40plus()
        {
            return GetERForty(WindowUpgradeList);
        }

        private int UGRNumER34to39()
        {
            return GetERLessForty(WindowUpgradeList);
        }

        /// <summary>
        /// Unlike the other upgrade window counts, this falls back to the base list when there is
        /// no window upgrade.
        /// </summary>
        private int UGRNUMWINESTAR()
        {
            return GetNUMWINESTAR(WindowUpgradeList.Count > 0 ? WindowUpgradeList : WindowBaseList);
        }

        /// <summary>
        /// Sums Number over windows whose construction has the ENERGY STAR flag. decimal.ToInt32
        /// truncates each entry toward zero before adding, and an empty list gives 0.
        /// </summary>
        private int GetNUMWINESTAR(List<HouseFileLibrary.Components.WindowComponents.Window> WindowLST)
        {
            int Result = 0;
            if (WindowLST.Count > 0)
            {
                for (int i = 0; i < WindowLST.Count; i++)
                {
                    if (WindowLST[i].Construction.EnergyStar.Equals(true))
                    {
                        Result = Result + decimal.ToInt32(WindowLST[i].Number);
                    }
                }

                return Result;
            }

            return 0;
        }

        /// <summary>
        /// Counts ENERGY STAR windows that have EnergyStar details with no EnergyRating and a
        /// UValueRange of 0. Sum adds the decimal Numbers and the total is cast once, so 2.5 and
        /// 1.5 give 4 here, where GetNUMWINESTAR would give 3.
        /// </summary>
        private int GetNUMWIN105(List<HouseFileLibrary.Components.WindowComponents.Window> WindowLST)
        {
            return (int)WindowLST.Where(w => w.Construction.EnergyStar && w.EnergyStar != null &&
                                             w.EnergyStar.EnergyRating == null &&
                                             w.EnergyStar.UValueRange == 0)
                .Sum(w => w.Number);
        }

        /// <summary>
        /// Same filter as GetNUMWIN105 but with UValueRange 1. A window with an EnergyRating set is
        /// counted by neither method.
        /// </summary>
        private int GetNUMWIN122(List<HouseFileLibrary.Components.WindowComponents.Window> WindowLST)
        {
            return (int)WindowLST.Where(w => w.Construction.EnergyStar && w.EnergyStar != null &&
                                             w.EnergyStar.EnergyRating == null &&
                                             w.EnergyStar.UValueRange == 1)
                .Sum(w => w.Number);
        }
    }
}
