/*
 * Builds the values for rating and air-quality fields in ErsTSV. It counts Energy Star windows and
 * doors, low-flush toilets and drain water heat recovery units, and labels hot water equipment. It
 * also reads heat pump capacity and model numbers, solar hot water data, ruleset details and floor
 * area. Base and upgrade values come in pairs, and most upgrade methods use the upgrade list or
 * result set when it has content and otherwise fall back to the base one. Ratings go through
 * GetEnergyConsumptionFuel and getRating, and air-quality figures go through GetAirQuality. Some
 * methods return a value, while the void ones write straight into fields of ErsRes.Tsv.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public partial class ErsTSV
    {
        //TotalEnergyRatingMoreThan40
        private int GetERForty(List<Window> WindowLST)
        {
            // Sums each entry's Number rather than counting entries, so one list entry for 3
            // identical windows adds 3. An entry counts only when its construction is flagged
            // EnergyStar and it has an EnergyStar record rated 40 or more. Example: entries
            // (Number 3, rating 41) and (Number 2, rating 38) give 3.
            return (int)WindowLST.Where(w => w.Construction.EnergyStar &&
                                    w.EnergyStar != null &&
                                    w.EnergyStar.EnergyRating >= 40)
                                 .Sum(w => w.Number);
        }

        //TotalEnergyRatingLessThan40
        private int GetERLessForty(List<Window> WindowLST)
        {
            // Uses the half-open range 34 to under 40, so GetERForty and this method never count
            // the same window. Windows rated below 34 are counted by neither: a rating of 38
            // counts here, 33 does not.
            return (int)WindowLST.Where(w => w.Construction.EnergyStar &&
                                   w.EnergyStar != null &&
                                   w.EnergyStar.EnergyRating >= 34 &&
                                   w.EnergyStar.EnergyRating < 40)
                                 .Sum(w => w.Number);
        }

        //NUMDOORESTAR
        private int NUMDOORESTAR()
        {
            // The base count always comes from DoorBaseList.
            return GetNUMDOORESTAR(DoorBaseList);

        }
        //UGRNUMDOORESTAR
        private int UGRNUMDOORESTAR()
        {
            // Any door upgrade replaces the base list entirely; with no upgrade doors the upgrade
            // field repeats the base count.
            if (DoorUpgradeList.Count > 0)
            {
                return GetNUMDOORESTAR(DoorUpgradeList);
            }
            return GetNUMDOORESTAR(DoorBaseList);
        }
        /// <summary>
        /// Counts list entries whose construction is flagged EnergyStar, one per entry. This
        /// differs from the window methods, which sum a Number field.
        /// </summary>
        private int GetNUMDOORESTAR(List<Door> DoorLST)
        {
            int cnt = 0;
            // An empty list returns 0, the same result the loop would give.
            if (DoorLST.Count > 0)
            {
                for (int i = 0; i < DoorLST.Count; i++)
                {
                    if (DoorLST[i].Construction.EnergyStar.Equals(true))
                    {
                        cnt = cnt + 1;
                    }
                }
                return cnt;
            }
            return 0;
        }

        //LFTOILETS
        private int LFTOILETS()
        {
            // Taken as stored in the water conservation options, with no check against the house
            // data.
            return options.WaterConservation.LowFlushToilets;
        }
        //UGRLFTOILETS
        private int ULFTOILETS()
        {
            // The upgrade value is used only when it exceeds the base value. Example: base 2 and
            // upgrade 1 gives 2, while base 2 and upgrade 3 gives 3.
            if (options.WaterConservation.LowFlushToiletsUpgrade > options.WaterConservation.LowFlushToilets)
            {
                return options.WaterConservation.LowFlushToiletsUpgrade;
            }
            return LFTOILETS();
        }

        //WTHDATA
        private string WthData()
        {
            // String.Replace removes every ".dir" in the library name, not only a trailing one.
            return socHouse.ProgramInformation.Weather.Library.Replace(".dir", "");
        }
        //DRAINWATERHEATRECOVERY
        private void DrainWaterHeatRecovery()
        {
            // When the base hot water list is empty, GetDrainWaterHeatRecovery is not called, so
            // DWHRL1M and DWHRM1M keep whatever they held before.
            if (HotWaterBaseList.Count > 0)
            {
                GetDrainWaterHeatRecovery(HotWaterBaseList, out ErsRes.Tsv.DWHRL1M.Value, out ErsRes.Tsv.DWHRM1M.Value);
            }
        }
        private void UGRDrainWaterHeatRecovery()
        {
            // Upgrade hot water data takes priority; the return keeps the base fallback below from
            // overwriting the upgrade counts.
            if (HotWaterUpgradeList.Count > 0)
            {
                GetDrainWaterHeatRecovery(HotWaterUpgradeList, out ErsRes.Tsv.UDWHRL1M.Value, out ErsRes.Tsv.UDWHRM1M.Value);
                return;
            }
            // With no hot water upgrade, the upgrade fields get the base counts; if both lists are
            // empty they are left unchanged.
            if (HotWaterBaseList.Count > 0)
            {
                GetDrainWaterHeatRecovery(HotWaterBaseList, out ErsRes.Tsv.UDWHRL1M.Value, out ErsRes.Tsv.UDWHRM1M.Value);
            }
        }
        /// <summary>
        /// Looks only at the first hot water entry. Its primary and secondary systems can each add
        /// one to a bucket by drain water heat recovery effectiveness: 30 up to under 42 goes to
        /// the less-than bucket, 42 and above goes to the more-than bucket, and below 30 counts
        /// nowhere. Both outputs are zeroed first, so every call leaves defined values. Example:
        /// primary 45 and secondary 35 give (1, 1).
        /// </summary>
        private void GetDrainWaterHeatRecovery(List<HotWater> HotWaterLST, out int DWHRLessThan1M, out int DWHRMoreThan1M)
        {
            DWHRLessThan1M = 0;
            DWHRMoreThan1M = 0;
            if (HotWaterLST.Count > 0)
            {
                // A missing primary system skips straight to the secondary check.
                if (HotWaterLST[0].Primary != null)
                {
                    //Solar HW system and Swell circuit HW system cant have DWHR
                    if (!HotWaterLST[0].Primary.EnergySource.Code.Equals("9") && !HotWaterLST[0].Primary.EnergySource.Code.Equals("10"))
                    {
                        // The effectiveness ranges are read only when the system is flagged as
                        // having drain water heat recovery.
                        if (HotWaterLST[0].Primary.HasDrainWaterHeatRecovery.Equals(true))
                        {
                            // The bounds meet at 42, so exactly 42.0 goes to the more-than bucket
                            // and 41.9 to the less-than bucket.
                            if (HotWaterLST[0].Primary.DrainWaterHeatRecovery.Effectiveness >= 30M &&
                                HotWaterLST[0].Primary.DrainWaterHeatRecovery.Effectiveness < 42.0M)
                            {
                                DWHRLessThan1M = DWHRLessThan1M + 1;//Less than 1 sqm
                            }
                            else if (HotWaterLST[0].Primary.DrainWaterHeatRecovery.Effectiveness >= 42.0M)
                            {
                                DWHRMoreThan1M = DWHRMoreThan1M + 1; // 1 sqm or more
                            }
                        }
                    }
                }
                // The secondary is excluded only for energy source code "10", while the primary
                // check above excludes both "9" and "10".
                if (HotWaterLST[0].Secondary != null)
                {
                //Solar HW system cant have DWHR
                   if(HotWaterLST[0].Secondary != null &&
                      !HotWaterLST[0].Secondary.EnergySource.Code.Equals("10") &&
                      HotWaterLST[0].Secondary.HasDrainWaterHeatRecovery.Equals(true))
                    {
                        // Same bucket bounds as the primary: 30 up to under 42, or 42 and above.
                        if (HotWaterLST[0].Secondary.DrainWaterHeatRecovery.Effectiveness >= 30M &&
                            HotWaterLST[0].Secondary.DrainWaterHeatRecovery.Effectiveness < 42.0M)
                        {
                            DWHRLessThan1M = DWHRLessThan1M + 1; //Less than 1 sqm
                            return;
                        }
                        else if (HotWaterLST[0].Secondary.DrainWaterHeatRecovery.Effectiveness >= 42.0M)
                        {
                            DWHRMoreThan1M = DWHRMoreThan1M + 1; //1 sqm or more
                        }
                    }
                }
            }
        }

        //PDHWESTAR
        private string pDHWESTAR()
        {
            // Reports the base primary label, or "N/A" when there is no hot water entry or no
            // primary system.
            if (HotWaterBaseList.Count > 0 && HotWaterBaseList[0].Primary != null)
            {
                return GetDHWESTAR(HotWaterBaseList[0].Primary.EnergyStar, HotWaterBaseList[0].Primary.EcoEnergy);
            }
            return "N/A";
        }
        //SDHWESTAR
        private string sDHWESTAR()
        {
            // Same as the primary label but for the secondary system of the first base entry.
            if (HotWaterBaseList.Count > 0 && HotWaterBaseList[0].Secondary != null)
            {
                return GetDHWESTAR(HotWaterBaseList[0].Secondary.EnergyStar, HotWaterBaseList[0].Secondary.EcoEnergy);
            }
            return "N/A";
        }
        //UGRPDHWESTAR
        private string UGRpDHWESTAR()
        {
            // Primary and secondary fall back to base independently, so an upgrade with only a
            // primary system still reports the base secondary label through UGRsDHWESTAR.
            if (HotWaterUpgradeList.Count > 0 && HotWaterUpgradeList[0].Primary != null)
            {
                return GetDHWESTAR(HotWaterUpgradeList[0].Primary.EnergyStar, HotWaterUpgradeList[0].Primary.EcoEnergy);
            }
            return pDHWESTAR();
        }
        //UGRSDHWESTAR
        private string UGRsDHWESTAR()
        {
            // Uses the upgrade secondary when the first upgrade entry has one; otherwise the base
            // secondary label.
            if (HotWaterUpgradeList.Count > 0 && HotWaterUpgradeList[0].Secondary != null)
            {
                return GetDHWESTAR(HotWaterUpgradeList[0].Secondary.EnergyStar, HotWaterUpgradeList[0].Secondary.EcoEnergy);
            }
            return sDHWESTAR();
        }

        /// <summary>
        /// Maps the two flags to four labels: Energy Star only gives "ESTAR", EcoEnergy only gives
        /// "ecoLIST", both give "ESTARecoLIST", and neither gives "N/A".
        /// </summary>
        private string GetDHWESTAR(bool EnergyStar, bool EcoEnergy)
        {
            string DHWSTAR = "";
            if ((EnergyStar.Equals(true)) && (EcoEnergy.Equals(false)))
            {
                DHWSTAR = "ESTAR";
            }
            else if ((EnergyStar.Equals(false)) && (EcoEnergy.Equals(true)))
            {
                DHWSTAR = "ecoLIST";
            }
            else if ((EnergyStar.Equals(true)) && (EcoEnergy.Equals(true)))
            {
                DHWSTAR = "ESTARecoLIST";
            }
            else
            {
                DHWSTAR = "N/A";
            }
            return DHWSTAR;
        }

        //HPCAP
        private decimal HPCAP()
        {
            // Checks air, ground and water heat pumps in that order and uses the first present.
            // The capacity is multiplied by 1000, so an OutputCapacity of 10.5 returns 10500. It
            // returns 0 when there is no base system, no Type2 system or no heat pump.
            decimal HP = 0.0M;
            if ((HeatingCoolingBaseList.Count > 0) &&
                (HeatingCoolingBaseList[0].Type2 != null))
            {
                if (HeatingCoolingBaseList[0].Type2.AirHeatPump != null)
                {
                    HP = HeatingCoolingBaseList[0].Type2.AirHeatPump.Specifications.OutputCapacity.Value * 1000;
                }
                else if (HeatingCoolingBaseList[0].Type2.GroundHeatPump != null)
                {
                    HP = HeatingCoolingBaseList[0].Type2.GroundHeatPump.Specifications.OutputCapacity.Value * 1000;
                }
                else if (HeatingCoolingBaseList[0].Type2.WaterHeatPump != null)
                {
                    HP = HeatingCoolingBaseList[0].Type2.WaterHeatPump.Specifications.OutputCapacity.Value * 1000;
                }
            }
            return HP;
        }

        //ACModelNumber
        private string ACModelNumber()
        {
            // Stays empty when no base system or matching Type2 equipment exists.
            string ACModelNumber = "";
            if (HeatingCoolingBaseList.Count > 0 &&
                HeatingCoolingBaseList[0].Type2 != null)
            {
                // A dedicated air conditioner takes precedence over any heat pump. Its model is
                // returned without checking a function code.
                if (HeatingCoolingBaseList[0].Type2.AirConditioning != null)
                {
                    ACModelNumber = HeatingCoolingBaseList[0].Type2.AirConditioning.EquipmentInformation.Model;
                }
                else if (HeatingCoolingBaseList[0].Type2.AirHeatPump != null)
                {
                    // A heat pump's model is passed through GetACModelNumber, so it appears only
                    // when the pump's function code allows cooling.
                    ACModelNumber = GetACModelNumber(HeatingCoolingBaseList[0].Type2.AirHeatPump.EquipmentInformation.Model, HeatingCoolingBaseList[0].Type2.AirHeatPump.Equipment.Function.Code);
                }
                else if (HeatingCoolingBaseList[0].Type2.GroundHeatPump != null)
                {
                    ACModelNumber = GetACModelNumber(HeatingCoolingBaseList[0].Type2.GroundHeatPump.EquipmentInformation.Model, HeatingCoolingBaseList[0].Type2.GroundHeatPump.Equipment.Function.Code);
                }
                else if (HeatingCoolingBaseList[0].Type2.WaterHeatPump != null)
                {
                    ACModelNumber = GetACModelNumber(HeatingCoolingBaseList[0].Type2.WaterHeatPump.EquipmentInformation.Model, HeatingCoolingBaseList[0].Type2.WaterHeatPump.Equipment.Function.Code);
                }
            }
            return ACModelNumber;
        }
        /// <summary>
        /// Returns the model only when it is not null and the function code is "2"; any other code
        /// gives an empty string.
        /// </summary>
        private string GetACModelNumber(string Model, string Code)
        {
            string Str = "";
            if (Model != null && Code.Equals("2"))
            {
                Str = Model;
            }
            return Str;
        }

        //MIXUSE
        private int MIXUSE()
        {
            // Converts the program's mixed-use flag to 1 or 0 for the output.
            if (socHouse.ProgramInformation.Mixed.Equals(true))
            {
                return 1;
            }
            return 0;
        }

        //PriDHWModel
        private string priDHWModel()
        {
            // Returns an empty string, not null, when there is no base entry, no primary system or
            // no model.
            if (HotWaterBaseList.Count > 0 && HotWaterBaseList[0].Primary != null && HotWaterBaseList[0].Primary.EquipmentInformation.Model != null)
            {
                return HotWaterBaseList[0].Primary.EquipmentInformation.Model;
            }
            return "";
        }

        //NUMSOLSYS
        private int NUMSOLSYS()
        {
            // Counts at most one system: 1 when the first base primary tank type code is "2",
            // otherwise 0.
            if (HotWaterBaseList.Count > 0 && HotWaterBaseList[0].Primary != null &&
                HotWaterBaseList[0].Primary.TankType.Code.Equals("2"))
            {
                return 1;
            }
            return 0;
        }

        //TOTCSIA  
        private decimal TOTCSIA()
        {
            // Reads the primary system's Solar.Rating from the first base entry, or 0 when any
            // link in that chain is missing.
            if (HotWaterBaseList.Count > 0 &&
                HotWaterBaseList[0].Primary != null &&
                HotWaterBaseList[0].Primary.Solar != null)
            {
                return HotWaterBaseList[0].Primary.Solar.Rating;
            }
            return 0.0M;
        }

        //LARGESTCSIA
        private decimal LARGESTCSIA()
        {
            // Reads the same single Solar.Rating as TOTCSIA, so both fields always carry the same
            // value.
            if (HotWaterBaseList.Count > 0 &&
                HotWaterBaseList[0].Primary != null &&
                HotWaterBaseList[0].Primary.Solar != null)
            {
                return HotWaterBaseList[0].Primary.Solar.Rating;
            }
            return 0.0M;
        }

        //HOCERSRating
        private string HOCERSRating()
        {
            // Produces a rating only when household operating conditions are applied, using the
            // base hot water list, hocResultBase and socHouse; otherwise it returns an empty
            // string.
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                SourcesOfEnergy hocEneSource;
                GetEnergyConsumptionFuel(HotWaterBaseList, hocResultBase, out hocEneSource, socHouse);
                return getRating(hocEneSource.Rating);
            }
            return "";
        }

        //HOCUGRERSRating
        private string HOCUGRERSRating()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                SourcesOfEnergy hocEneSource;
                // A non-null HouseCode marks that the upgrade operating-conditions results exist.
                // Without it, the base results and base house are used. With it, the upgrade house
                // is always used, and the hot water list falls back to base when there is no hot
                // water upgrade.
                if (hocResultUpgrade.HouseCode != null)
                {
                    if (HotWaterUpgradeList.Count > 0)
                    {
                        GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultUpgrade, out hocEneSource, socUpgradeHouse);
                    }
                    else
                    {
                        GetEnergyConsumptionFuel(HotWaterBaseList, hocResultUpgrade, out hocEneSource, socUpgradeHouse);
                    }
                }
                else
                {
                    GetEnergyConsumptionFuel(HotWaterBaseList, hocResultBase, out hocEneSource, socHouse);
                }
                return getRating(hocEneSource.Rating);
            }
            return "";
        }

        //ERSRefHouseRating
        private int ERSRefHouseRating()
        {
            // The cast to int truncates, unlike getRating which rounds: a Rating of 72.8 gives 72
            // here but "73" through getRating. Returns 0 when there are no reference results.
            if (refResultBase != null)
            {
                SourcesOfEnergy socEneSource;
                GetEnergyConsumptionFuel(HotWaterBaseList, refResultBase, out socEneSource, socHouse);
                return (int)socEneSource.Rating;
            }
            return 0;
        }
        
        //RulesetVer
        private decimal RulesetVer()
        {
            if (socHouse != null)
            {
                // Joins the version parts with a dot and parses the result; Major 16 and Minor 2
                // give 16.2. Returns 0 when there is no socHouse.
                return StringToDecimal(socHouse.Version.Major.ToString() + "." + socHouse.Version.Minor.ToString());
            }
            return 0.0M;
        }

        //RulesetType
        private string RulesetType()
        {
            if (socHouse != null)
            {
                // Returns the ruleset program text, or an empty string when socHouse is null.
                return socHouse.Program.Value;
            }
            return "";
        }

        /// <summary>
        /// Returns 0 for null, empty or any text the pattern rejects. The pattern allows only
        /// digits with an optional dot and optional fraction digits, so "12." parses to 12, while
        /// "-3", ".5", "1,5" and " 7" all give 0. InvariantCulture keeps the dot as the decimal
        /// separator whatever the machine locale.
        /// </summary>
        public decimal StringToDecimal(string value)
        {
            decimal num;
            num = 0.0M;
            if (value != null && value != ""
            && new Regex(@"^\d+\.?\d*$").Match(value).Success)
            {
                num = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
            return num;
        }

        // HeatedFloorArea
        private decimal HeatedFloorArea()
        {
            // Adds the above-grade and below-grade heated areas of the first base house entry;
            // returns 0 when the list is empty or has no specifications.
            if (HouseBaseList.Count > 0 && HouseBaseList[0].Specifications != null)
            {
                return HouseBaseList[0].Specifications.HeatedFloorArea.AboveGrade + HouseBaseList[0].Specifications.HeatedFloorArea.BelowGrade;
            }
            return 0.0M;
        }

        /// <summary>
        /// Starts from the no-system defaults and scans the whole-house ventilators. Code "1" sets
        /// an HRV label, which depends on HVI certification, and ends the scan, so the first HRV
        /// found wins. Codes "2", "3" and "4" set the fans label but let the scan continue, so a
        /// later HRV still overrides it. Other codes change nothing.
        /// </summary>
        private void VentilationProperties(Ventilation VentilationComponent, out string CenVentSysType, out string HVIEQUIP)
        {
            CenVentSysType = "No ventilation system";
            HVIEQUIP = "N/A";
            if (VentilationComponent.WholeHouseVentilatorList.Count > 0)
            {
                for (int i = 0; i < VentilationComponent.WholeHouseVentilatorList.Count; i++)
                {
                    if (VentilationComponent.WholeHouseVentilatorList[i].VentilatorType.Code.Equals("1"))
                    {
                        if (VentilationComponent.WholeHouseVentilatorList[i].IsHomeVentilatingInstituteCertified)
                        {
                            CenVentSysType = "HVI certified HRV";
                            HVIEQUIP = "HVI";
                        }
                        else
                        {
                            CenVentSysType = "Heat recovery ventilator (HRV)";
                            HVIEQUIP = "N/A";
                        }
                        // Setting i to Count ends the for loop at its next condition check.
                        i = VentilationComponent.WholeHouseVentilatorList.Count;
                    }
                    else if (VentilationComponent.WholeHouseVentilatorList[i].VentilatorType.Code.Equals("2") ||
                             VentilationComponent.WholeHouseVentilatorList[i].VentilatorType.Code.Equals("3") ||
                             VentilationComponent.WholeHouseVentilatorList[i].VentilatorType.Code.Equals("4"))
                    {
                        CenVentSysType = "Fans without heat recovery";
                        HVIEQUIP = "N/A";
                    }
                }
            }
        }

        /// <summary>
        /// Uses only the first present equipment in this order: air conditioner, air heat pump,
        /// ground heat pump, water heat pump. An air conditioner sets only the three
        /// air-conditioner fields. A heat pump always sets COP and HPsourceStr, and sets the
        /// air-conditioner fields only when its function code is "2". With no Type2 system, nothing
        /// is assigned.
        /// </summary>
        private void GetType2SysValues(HeatingCooling HeatingCoolingComponent, Type2SystemValues Type2SysValues)
        {
            if (HeatingCoolingComponent.Type2 != null)
            {
                if (HeatingCoolingComponent.Type2.AirConditioning != null)
                {
                    Type2SysValues.AirConditionerType = HeatingCoolingComponent.Type2.AirConditioning.Equipment.CentralType.English;
                    Type2SysValues.AirConditionerCop = GetAirCondCopValue(HeatingCoolingComponent.Type2.AirConditioning.Specifications.Efficiency.IsCop, HeatingCoolingComponent.Type2.AirConditioning.Specifications.Efficiency.Value);
                    Type2SysValues.AirConditionerEstar = CheckIfESTAR(HeatingCoolingComponent.Type2.AirConditioning.EquipmentInformation.EnergyStar);
                }
                else if (HeatingCoolingComponent.Type2.AirHeatPump != null)
                {
                    if (HeatingCoolingComponent.Type2.AirHeatPump.Equipment.Function.Code.Equals("2"))
                    {
                        // Air heat pumps report their own equipment type text, whereas ground and
                        // water heat pumps below use the fixed label "Conventional A/C".
                        Type2SysValues.AirConditionerType = HeatingCoolingComponent.Type2.AirHeatPump.Equipment.Type.English;
                        Type2SysValues.AirConditionerCop = GetAirCondCopValue(HeatingCoolingComponent.Type2.AirHeatPump.Specifications.CoolingEfficiency.IsCop, HeatingCoolingComponent.Type2.AirHeatPump.Specifications.CoolingEfficiency.Value);
                        Type2SysValues.AirConditionerEstar = CheckIfESTAR(HeatingCoolingComponent.Type2.AirHeatPump.EquipmentInformation.EnergyStar);
                    }
                    Type2SysValues.COP = GetCOPValue(HeatingCoolingComponent.Type2.AirHeatPump.Specifications.HeatingEfficiency.IsCop, HeatingCoolingComponent.Type2.AirHeatPump.Specifications.HeatingEfficiency.Value);
                    Type2SysValues.HPsourceStr = "Air";
                }
                else if (HeatingCoolingComponent.Type2.GroundHeatPump != null)
                {
                    if (HeatingCoolingComponent.Type2.GroundHeatPump.Equipment.Function.Code.Equals("2"))
                    {
                        // The label is fixed here and does not depend on the ground heat pump's
                        // equipment type.
                        Type2SysValues.AirConditionerType = "Conventional A/C";
                        Type2SysValues.AirConditionerCop = GetAirCondCopValue(HeatingCoolingComponent.Type2.GroundHeatPump.Specifications.CoolingEfficiency.IsCop, HeatingCoolingComponent.Type2.GroundHeatPump.Specifications.CoolingEfficiency.Value);
                        Type2SysValues.AirConditionerEstar = CheckIfESTAR(HeatingCoolingComponent.Type2.GroundHeatPump.EquipmentInformation.EnergyStar);
                    }
                    Type2SysValues.COP = GetCOPValue(HeatingCoolingComponent.Type2.GroundHeatPump.Specifications.HeatingEfficiency.IsCop, HeatingCoolingComponent.Type2.GroundHeatPump.Specifications.HeatingEfficiency.Value);
                    Type2SysValues.HPsourceStr = "Ground";
                }
                else if (HeatingCoolingComponent.Type2.WaterHeatPump != null)
                {
                    if (HeatingCoolingComponent.Type2.WaterHeatPump.Equipment.Function.Code.Equals("2"))
                    {
                        Type2SysValues.AirConditionerType = "Conventional A/C";
                        Type2SysValues.AirConditionerCop = GetAirCondCopValue(HeatingCoolingComponent.Type2.WaterHeatPump.Specifications.CoolingEfficiency.IsCop, HeatingCoolingComponent.Type2.WaterHeatPump.Specifications.CoolingEfficiency.Value);
                        Type2SysValues.AirConditionerEstar = CheckIfESTAR(HeatingCoolingComponent.Type2.WaterHeatPump.EquipmentInformation.EnergyStar);
                    }
                    Type2SysValues.COP = GetCOPValue(HeatingCoolingComponent.Type2.WaterHeatPump.Specifications.HeatingEfficiency.IsCop, HeatingCoolingComponent.Type2.WaterHeatPump.Specifications.HeatingEfficiency.Value);
                    Type2SysValues.HPsourceStr = "Water";
                }
            }
        }

        /// <summary>
        /// The house volume comes from the first natural infiltration entry, or 1 when there is
        /// none. The heating degree days come from ventHouse. The three outputs are rounded to two
        /// decimals before being stored.
        /// </summary>
        private void AirQualityFields()
        {
            AirQuality air = new AirQuality();
            GetAirQuality((NaturalAirInfiltrationBaseList.Count > 0 ? NaturalAirInfiltrationBaseList[0].Specifications.House.Volume : 1), ventHouse.ProgramInformation.Weather.HeatingDegreeDay, ventResultBase, out air);
            ErsRes.Tsv.EGHCritNatACH.Value = Math.Round(air.criticalMonthNatural, 2);
            ErsRes.Tsv.EGHCritTotACH.Value = Math.Round(air.criticalMonthTotal, 2);
            ErsRes.Tsv.Qtot.Value = Math.Round(air.Qtot, 2);
        }

        /// <summary>
        /// Uses ventResultUpgrade when it exists, otherwise ventResultBase. Volume and degree days
        /// stay those of the base and ventilation house in both cases.
        /// </summary>
        private void UGRAirQualityFields()
        {
            AirQuality air = new AirQuality();
            decimal volume = (NaturalAirInfiltrationBaseList.Count > 0 ? NaturalAirInfiltrationBaseList[0].Specifications.House.Volume : 1);
            if (ventResultUpgrade != null)
            {
                GetAirQuality(volume, ventHouse.ProgramInformation.Weather.HeatingDegreeDay, ventResultUpgrade, out air);
            }
            else
            {
                GetAirQuality(volume, ventHouse.ProgramInformation.Weather.HeatingDegreeDay, ventResultBase, out air);
            }
            ErsRes.Tsv.UGRCritNatACH.Value = Math.Round(air.criticalMonthNatural, 2);
            ErsRes.Tsv.UGRCritTotACH.Value = Math.Round(air.criticalMonthTotal, 2);
            // The rounded Qtot of the upgrade is stored in upgradeCriticalMonthTotal rather than
            // in a Qtot field.
            ErsRes.Tsv.upgradeCriticalMonthTotal = Math.Round(air.Qtot, 2);
        }

        /// <summary>
        /// Starts at 16. For a single detached house it uses 14.589 times the natural log of the
        /// total heated floor area, minus 52.720, capped at 40. For an apartment unit it uses 16
        /// per dwelling and non-residential unit. Every result is raised to at least 16 and rounded
        /// to two decimals. Example: an area of 200 gives 24.58, the floor applies below about 111
        /// and the cap above about 576.
        /// </summary>
        private decimal Qwarn()
        {
            decimal qWarn = 16M;
            //Single Family detached
            if (socHouse.House.Specifications.BuildingType == building_types.single_detached)
            {
                decimal F25 = socHouse.House.Specifications.HeatedFloorArea.AboveGrade + socHouse.House.Specifications.HeatedFloorArea.BelowGrade;
                // Math.Log gives negative infinity for 0 and NaN for a negative area. Converting
                // either to decimal throws OverflowException, so a detached house needs a positive
                // floor area.
                qWarn = 14.589M * (decimal)Math.Log((double)F25) - 52.720M;
                if (qWarn > 40M)
                {
                    qWarn = 40M;
                }
            }
            else if (socHouse.House.Specifications.BuildingType == building_types.apartment_unit)
            {
                // Example: 3 dwelling units and 1 non-residential unit give 64; 1 dwelling unit
                // gives exactly the floor of 16.
                qWarn = (socHouse.House.Specifications.NumberOf.DwellingUnits + socHouse.House.Specifications.NumberOf.NonResUnits) * 16M;
            }
            if (qWarn < 16M)
            {
                qWarn = 16M;
            }
            return Math.Round(qWarn, 2);
        }

        //UGRCeilingsERSRating
        private string UGRCeilingsERSRating()
        {
            // Each single-component upgrade rating below follows this pattern: a non-null
            // HouseCode means that component's result set exists. The rating is then computed with
            // the upgrade hot water list and socUpgradeHouse and rounded by getRating; otherwise
            // the result is an empty string. Only heating and cooling fall back to the base hot
            // water list.
            if (socResultCeilings.HouseCode != null)
            {
                SourcesOfEnergy ceiEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultCeilings, out ceiEneSource, socUpgradeHouse);

                return getRating(ceiEneSource.Rating);
            }
            return "";
        }

        /// <summary>
        /// Math.Round on a decimal rounds halves to the even neighbour, so 72.5 gives "72" and 73.5
        /// gives "74".
        /// </summary>
        private string getRating(decimal RatingVal)
        {
            return Math.Round(RatingVal).ToString();
           
        }

        /// <summary>
        /// Subtracts the photovoltaic energy that was available but not used from total annual
        /// consumption, then rounds to a whole number. Example: total 100, available 30 and
        /// utilized 20 give 100 - 10 = "90". Returns an empty string when the result set is absent.
        /// </summary>
        private string getRatingByCategory(Results categoryResults)
        {
            decimal AnnualPhotoVoltaicRating = 0.0M;
            if (categoryResults.HouseCode != null)
            {
                AnnualPhotoVoltaicRating = categoryResults.Monthly.Load.PhotoVoltaicAvailable.Annual - categoryResults.Monthly.Load.PhotoVoltaicUtilized.Annual;
				return decimal.Round(categoryResults.Annual.Consumption.Total - AnnualPhotoVoltaicRating,0).ToString();
			}
            return "";
        }

        //UGRCeilingCathFlatERSRating
        private string UGRCeilingCathFlatERSRating()
        {
            // Same pattern for cathedral and flat ceilings, using the upgrade hot water list
            // without a base fallback.
            if (socResultCeilingsCathedralFlat.HouseCode != null)
            {
                SourcesOfEnergy cathFlatEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultCeilingsCathedralFlat, out cathFlatEneSource, socUpgradeHouse);
                return getRating(cathFlatEneSource.Rating);
               
            }
            return "";
        }

        //UGRWallsERSRating
        private string UGRWallsERSRating()
        {
            // Walls upgrade rating; empty string when the walls result set is absent.
            if (socResultWalls.HouseCode != null)
            {
                SourcesOfEnergy wallsEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultWalls, out wallsEneSource, socUpgradeHouse);
                return getRating(wallsEneSource.Rating);
                
            }
            return "";
        }
        //UGRFoundationERSRating
        private string UGRFoundationERSRating()
        {
            // Foundation upgrade rating, built like the other component ratings.
            if (socResultFoundation.HouseCode != null)
            {
                SourcesOfEnergy fondlEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultFoundation, out fondlEneSource, socUpgradeHouse);
                return getRating(fondlEneSource.Rating);
                
            }
            return "";
        }
        //UGRWindowsERSRating
        private string UGRWindowsERSRating()
        {
            // Windows upgrade rating, built the same way.
            if (socResultWindows.HouseCode != null)
            {
                SourcesOfEnergy windowEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultWindows, out windowEneSource, socUpgradeHouse);
                return getRating(windowEneSource.Rating);
                
            }
            return "";
        }
        //UGRDoorsERSRating
        private string UGRDoorsERSRating()
        {
            // Doors upgrade rating, built the same way.
            if (socResultDoors.HouseCode != null)
            {
                SourcesOfEnergy doorEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultDoors, out doorEneSource, socUpgradeHouse);
                return getRating(doorEneSource.Rating);
                
            }
            return "";
        }
        //UGRExposedFloorERSRating
        private string UGRExposedFloorERSRating()
        {
            // Exposed floors upgrade rating, built the same way.
            if (socResultExposedFloors.HouseCode != null)
            {
                SourcesOfEnergy expFlrEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultExposedFloors, out expFlrEneSource, socUpgradeHouse);
                return getRating(expFlrEneSource.Rating);
                
            }
            return "";
        }

        //UGRAirTightnessERSRating
        private string UGRAirTightnessERSRating()
        {
            // Air tightness upgrade rating, built the same way.
            if (socResultAirTightness.HouseCode != null)
            {
                SourcesOfEnergy airTightEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultAirTightness, out airTightEneSource, socUpgradeHouse);
                return getRating(airTightEneSource.Rating);
                
            }
            return "";
        }

        //UGRHeatingERSRating
        private string UGRHeatingERSRating()
        {
            // Unlike most component ratings, heating falls back to the base hot water list and
            // socHouse when there is no hot water upgrade, so it stays computable for heating-only
            // upgrades.
            if (socResultHeating.HouseCode != null)
            {
                SourcesOfEnergy heatEneSOurce;
                if (HotWaterUpgradeList.Count > 0)
                {
                    GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultHeating, out heatEneSOurce, socUpgradeHouse);
                }
                else
                {
                    GetEnergyConsumptionFuel(HotWaterBaseList, socResultHeating, out heatEneSOurce, socHouse);
                }
                return getRating(heatEneSOurce.Rating);
                
            }
            return "";
        }
        //UGRCoolingERSRating
        private string UGRCoolingERSRating()
        {
            // Cooling uses the same base fallback as heating when the hot water upgrade list is
            // empty.
            if (socResultCooling.HouseCode != null)
            {
                SourcesOfEnergy coolEneSOurce;
                if (HotWaterUpgradeList.Count > 0)
                {
                    GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultCooling, out coolEneSOurce, socUpgradeHouse);
                }
                else
                {
                    GetEnergyConsumptionFuel(HotWaterBaseList, socResultCooling, out coolEneSOurce, socHouse);
                }
                return getRating(coolEneSOurce.Rating);
                
            }
            return "";
        }

        //UGRHotWaterERSRating
        private string UGRHotWaterERSRating()
        {
            // Hot water upgrade rating, always with the upgrade list and upgrade house.
            if (socResultHotWater.HouseCode != null)
            {
                SourcesOfEnergy hotWaterEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultHotWater, out hotWaterEneSource, socUpgradeHouse);
                return getRating(hotWaterEneSource.Rating);
                
            }
            return "";
        }
        //UGRVentilationERSRating
        private string UGRVentilationERSRating()
        {
            // Ventilation upgrade rating, built like the other component ratings.
            if (socResultVentilation.HouseCode != null)
            {
                SourcesOfEnergy ventEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultVentilation, out ventEneSource, socUpgradeHouse);
                return getRating(ventEneSource.Rating);
                
            }
            return "";
        }

        //UGRGenerationERSRating
        private string UGRGenerationERSRating()
        {
            // Generation upgrade rating, built the same way.
            if (socResultGeneration.HouseCode != null)
            {
                SourcesOfEnergy genEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultGeneration, out genEneSource, socUpgradeHouse);
                return getRating(genEneSource.Rating);
                
            }
            return "";
        }

        //HOCUGRCeilingsERSRating
        private string HOCUGRCeilingsERSRating()
        {
            // Uses the household operating conditions result set but the same upgrade hot water
            // list and house as the standard ceilings rating. Unlike HOCERSRating, it is not gated
            // on ApplyHouseholdOperatingConditions.
            if (hocResultCeilings.HouseCode != null)
            {
                SourcesOfEnergy hocCeiEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultCeilings, out hocCeiEneSource, socUpgradeHouse);
                return getRating(hocCeiEneSource.Rating);
            }
            return "";
        }
        //HOCUGRCeilingCathFlatERSRating
        private string HOCUGRCeilingCathFlatERSRating()
        {
            // Cathedral and flat ceilings under household operating conditions, built like
            // HOCUGRCeilingsERSRating.
            if (hocResultCeilingsCathedralFlat.HouseCode != null)
            {
                SourcesOfEnergy HocCathFlatEneSource;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultCeilingsCathedralFlat, out HocCathFlatEneSource, socUpgradeHouse);
                return getRating(HocCathFlatEneSource.Rating);
            }
            return "";
        }
		
    }
}
