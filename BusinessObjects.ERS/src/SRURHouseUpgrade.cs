/*
 * Builds the list of recommended upgrades for a house report by comparing each base house
 * component with its upgraded counterpart in the shared h2k house data. HouseUpgrades loads the
 * program results from h2k, sets the thread culture, and then runs one method per category. Each
 * category method adds at most one UpgradeItem to UpgradeList, and only when the program holds a
 * rating for that upgrade and the upgrade settings define that category. An item carries the
 * rating drop, localized texts, an icon, advisor comments, and one option per changed component
 * with its RSI and imperial differences. AdjustOrderNumbers then sorts the items by priority and
 * renumbers them so that renewables come last.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ResourcesLibrary.ERSReports;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace BusinessObjects.ERS
{
    public partial class SRURHouseUpgrade
    {

        public ERSHouseInput.ComponentList BaseHouseComponentsList = new ERSHouseInput.ComponentList();
        public ERSHouseInput.ComponentList UPGComponentsList = new ERSHouseInput.ComponentList();
        /// <summary>
        /// Supplies the heat loss percentages and the building type text used in item paragraphs,
        /// and receives the water conservation result.
        /// </summary>
        public ERSHouseOutput HouseOutput { get; set; }

        public string CategoryOrder;
        public UpgradeType UpgradeType; 

        /// <summary>
        /// Filled from h2k.Program at the start of HouseUpgrades, and every category method reads
        /// its ratings and comments from it, so the category methods give meaningful results only
        /// after that load.
        /// </summary>
        public ca.pelleria.gc.VELVARIX.ERS.ErsProgram ersProgram = new ca.pelleria.gc.VELVARIX.ERS.ErsProgram();
        string zone = string.Empty;
        public decimal m_totalHeatLoss = default(decimal);
        /// <summary>
        /// Used to set the thread culture in HouseUpgrades; the constructor sets only this field
        /// and leaves the static copy unchanged.
        /// </summary>
        private string CultureLanguage = string.Empty;
        public static string CultureLanguageStatic = string.Empty;
        public SRURHouseUpgrade(string cultureLanguage, ERSHouseOutput houseOutput)
        {
            CultureLanguage = cultureLanguage;
            HouseOutput = houseOutput;
        }

        /// <summary>
        /// The setter updates both the instance value and the static copy, so code that reads
        /// CultureLanguageStatic sees the language set here.
        /// </summary>
        public string Culturelanguage
        {
            get
            {
                return CultureLanguage;
            }
            set
            {
                CultureLanguage = value;
                CultureLanguageStatic = value;
            }
        }
        /// <summary>
        /// Collects the items added by the category methods; HouseUpgrades replaces it with a new
        /// list on every call, so repeated calls do not accumulate duplicates.
        /// </summary>
        IList<UpgradeItem> UpgradeList = new List<UpgradeItem>();

        public IList<UpgradeItem> HouseUpgrades()
        {
            UpgradeList = new List<UpgradeItem>();
            // The house data comes from the shared singleton instance and must be assigned before
            // ersProgram parses its Program section on the next line.
            h2k = ERSUpgradeHouseInstance.Instance.h2k;
            ersProgram.FromXml(h2k.Program);
            // Both cultures stay set on the calling thread after this method returns; the
            // string.Format calls below format their decimals with this culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);

            // The order of these calls only sets insertion order, which decides ties between equal
            // priorities because OrderBy is a stable sort; AdjustOrderNumbers sets the final
            // order.
            CeilingUpgrade();

            CathedralCeilingUpgrade();

            WallsUpgrade();

            FloorUpgrade();

            FoundationUpgrade();

            VentilationUpgrade();

            CoolingSystemUpgrade();

            RenewablesUpgrade();

            AirSealingUpgrade();

            HeatingSystemUpgrade();

            HotWaterUpgrade();

            DoorsUpgrades();

            WindowsUpgrade();

            // Water conservation is stored on HouseOutput and is not added to the upgrade list, so
            // it takes no part in ordering.
            HouseOutput.WaterConservationUpgrade = WaterConservation();

            UpgradeList = AdjustOrderNumbers(UpgradeList);
            return UpgradeList;
        }

        /// <summary>
        /// Sorts the items by their priority-based Order, then numbers the items that are not
        /// renewables 1, 2, 3 in that sequence and gives each renewable the list count, so
        /// renewables sort last. Example: Walls 3, Ceilings 1, Renewables 2 sorts to Ceilings,
        /// Renewables, Walls; the numbers become Ceilings 1, Renewables 3, Walls 2; the final list
        /// is Ceilings, Walls, Renewables.
        /// </summary>
        private static IList<UpgradeItem> AdjustOrderNumbers(IList<UpgradeItem> UpgradeEnvelopeList)
        {
            // The sort builds a new list and leaves the caller's list order as it was, but the
            // items are the same objects, so the Order values written below change them for every
            // holder.
            UpgradeEnvelopeList = UpgradeEnvelopeList.OrderBy(o => o.Order).ToList();

            int OrderCounter = 1;
            foreach (UpgradeItem o in UpgradeEnvelopeList)
            {
                if (o.UpgradeType != UpgradeType.Renewables)
                {
                    o.Order = OrderCounter;
                    OrderCounter++;
                }
                else
                {
                    // With more than one renewable, each one gets the same value, so renewables
                    // tie at the end and keep their relative order.
                    o.Order = UpgradeEnvelopeList.Count;
                }
            }

            // A second sort is needed because renewables kept their earlier positions in the loop
            // but now carry the highest number.
            return UpgradeEnvelopeList.OrderBy(o => o.Order).ToList();
        }

        #region Upgrade Considerations      
        /// <summary>
        /// Handles the ceilings that are not type code 4 or 5, which are left to
        /// CathedralCeilingUpgrade. It runs only when the program has a ceilings upgrade rating and
        /// the Ceilings upgrade settings exist.
        /// </summary>
        private void CeilingUpgrade()
        {

            if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRCeilingsERSRating.Value))
            {
                if (!(h2k.EnergyUpgrades.Settings.Ceilings == null))
                {
                    bool ceilingsSelected = false;
                    ERSHouseInput.ceiling ceilingInfoUPG = new ERSHouseInput.ceiling();
                    ERSHouseInput.ceiling ceilingInfoBase = new ERSHouseInput.ceiling();
                    List<Ceiling> Ceilings = new List<Ceiling>();
                    // Applying the same type filter to both the upgrade list and the base list
                    // keeps this method and the cathedral method working on disjoint sets of
                    // ceilings.
                    List<Ceiling> CeilingUpgradeList = h2k.GetUpgradesByType<Ceiling>().Where(x => x.Construction.Type.Code != "4" && x.Construction.Type.Code != "5").ToList();
                    List<Ceiling> BaseCeilings = h2k.GetComponentsByType<Ceiling>().Where(x => x.Construction.Type.Code != "4" && x.Construction.Type.Code != "5").ToList();
                    UpgradeItem ua = new UpgradeItem();
                    UpgradeOption o = new UpgradeOption();


                    // The rating reduction is the base ERS rating minus the rating with only
                    // ceilings upgraded; for example, a base of 120 and an upgraded 112 give 8.
                    // The HOC reduction on the next line does the same with the HOC ratings.
                    ua.SOCRatingReduction = (decimal)ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRCeilingsERSRating.Value);
                    ua.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRCeilingsERSRating.Value);

                    // The configured priority becomes Order, which AdjustOrderNumbers later
                    // replaces with a sequential position.
                    ua.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.Ceilings.priority);
                    ua.UpgradeType = UpgradeType.Ceilings;
                    ua.Title = SRURLabels.Attics_title;
                    ua.Paragraph = string.Format(SRURLabels.Attics_Action, HouseOutput.HeatLossBase.ValuesPercent.AtticCeiling, HouseOutput.HouseInfo.BuildingTypeText_varHouse);
                    ua.Icon = ERSImages.RUR_Image_insulate_ceilings;
                    ua.AdvisorComments = ersProgram.ErsOptions.RURComments.Ceilings;
                  


                    bool bulletTextAdded = false;

                    foreach (Ceiling ceilingUpgrade in CeilingUpgradeList) //The right join that compares the base with the upgrades
                    {
                        o = new UpgradeOption();
                        // Each upgraded ceiling is paired with the base ceiling that has the same
                        // Id, so the difference compares the same component before and after.
                        Ceiling ceilingBase = BaseCeilings.FirstOrDefault(x => x.Id.Equals(ceilingUpgrade.Id));

                        ceilingInfoUPG = ERSUpgradeHouseInstance.CalculateCeiling(ceilingUpgrade);
                        ceilingInfoBase = ERSUpgradeHouseInstance.CalculateCeiling(ceilingBase);
                        // Every upgraded ceiling yields an option, including when the RSI
                        // difference is zero or negative.
                        o.DifferenceRSI = ceilingInfoUPG.nominal_rsi - ceilingInfoBase.nominal_rsi;
                        // The RSI difference is converted to the imperial insulation value and
                        // rounded to one decimal, so a converted 9.993 is shown as 10.0.
                        o.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.SI, eUnitType.Imperial, o.DifferenceRSI), 1);
                        o.ComponentName = ceilingInfoUPG.name;
                        ceilingsSelected = true;

                        // add bullet text only once.
                        if (!bulletTextAdded)
                        {
                            o.BulletTextList.Add("Attic_Bullet1", SRURLabels.Attic_Bullet1);
                            o.BulletTextList.Add("Attic_Bullet1_1", SRURLabels.Attic_Bullet1_1);
                            o.BulletTextList.Add("Attic_Bullet1_2", SRURLabels.Attic_Bullet1_2);
                            o.BulletTextList.Add("Attic_Bullet1_3", SRURLabels.Attic_Bullet1_3);
                            o.BulletTextList.Add("Attic_Bullet1_4", SRURLabels.Attic_Bullet1_4);
                            o.BulletTextList.Add("Attic_Bullet1_5", SRURLabels.Attic_Bullet1_5);
                            o.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);
                            bulletTextAdded = true;
                        }
                        
                        // Format arguments are the component name, the RSI gain, and the imperial
                        // gain, in that order.
                        o.UpgradeText.Add(String.Format(SRURLabels.Attics_Upgrade, o.ComponentName, o.DifferenceRSI, o.DifferenceInsulationValue));
                        ua.OptionList.Add(o);
                    }

                    // The item is added only if at least one upgraded ceiling passed the filter;
                    // an empty upgrade list adds nothing.
                    if (ceilingsSelected)
                    {
                        UpgradeList.Add(ua);
                    }

                }
            }

        }
        /// <summary>
        /// Handles ceilings with type code 4 or 5 under their own rating and settings, producing an
        /// Order from the CathedralCeilingsFlat priority and the same Ceilings upgrade type as the
        /// attic item.
        /// </summary>
        private void CathedralCeilingUpgrade()
        {

            if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRCeilingCathFlatERSRating.Value))
            {

                if (!(h2k.EnergyUpgrades.Settings.CathedralCeilingsFlat == null))
                {
                    bool Cathedral = false;
                    ERSHouseInput.ceiling ceilingInfoUPG = new ERSHouseInput.ceiling();
                    ERSHouseInput.ceiling ceilingInfoBase = new ERSHouseInput.ceiling();
                    List<Ceiling> Ceilings = new List<Ceiling>();
                    List<Ceiling> CathedralUpgradeList = h2k.GetUpgradesByType<Ceiling>().Where(x => x.Construction.Type.Code == "4" || x.Construction.Type.Code == "5").ToList();
                    List<Ceiling> BaseCeilings = h2k.GetComponentsByType<Ceiling>().Where(x => x.Construction.Type.Code == "4" || x.Construction.Type.Code == "5").ToList();
                    UpgradeItem ua = new UpgradeItem();


                    ua.SOCRatingReduction = (decimal)ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRCeilingCathFlatERSRating.Value);
                    ua.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRCeilingCathFlatERSRating.Value);
                    ua.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.CathedralCeilingsFlat.priority);
                    ua.UpgradeType = UpgradeType.Ceilings;
                    ua.Title = SRURLabels.Cathedral_Ceilings_title;
                    // The paragraph uses the same attic ceiling heat loss percentage as
                    // CeilingUpgrade.
                    ua.Paragraph = string.Format(SRURLabels.Cathedral_Ceilings_Action, HouseOutput.HeatLossBase.ValuesPercent.AtticCeiling, HouseOutput.HouseInfo.BuildingTypeText_varHouse);
                    ua.Icon = ERSImages.RUR_Image_insulate_ceilings;
                    ua.AdvisorComments = ersProgram.ErsOptions.RURComments.CeilingsCathedral;





                    bool bulletTextAdded = false;

                    foreach (Ceiling cathedralUpgrade in CathedralUpgradeList) //The right join that compares the base with the upgrades
                    {
                        Ceiling cathedralBase = BaseCeilings.FirstOrDefault(x => x.Id.Equals(cathedralUpgrade.Id));

                        ceilingInfoUPG = ERSUpgradeHouseInstance.CalculateCeiling(cathedralUpgrade);
                        ceilingInfoBase = ERSUpgradeHouseInstance.CalculateCeiling(cathedralBase);

                        string ceilingtype = string.Empty;
                        // Code 5 is described with the flat roof label; every other code reaching
                        // here, which can only be 4, gets the sloped ceiling label.
                        if (cathedralUpgrade.Construction.Type.Code == "5")
                        {
                            ceilingtype = SRURLabels.flat_roof;
                        }
                        else
                        {
                            ceilingtype = SRURLabels.sloped_ceiling;
                        }

                        // Unlike CeilingUpgrade, an option is created only when the nominal RSI
                        // changed; a decrease also counts, and an item whose ceilings are all
                        // unchanged is not added.
                        if (ceilingInfoUPG.nominal_rsi != ceilingInfoBase.nominal_rsi)
                        {
                            UpgradeOption optionC = new UpgradeOption();
                            optionC.DifferenceRSI = ceilingInfoUPG.nominal_rsi - ceilingInfoBase.nominal_rsi;
                            optionC.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.SI, eUnitType.Imperial, optionC.DifferenceRSI), 1);
                            optionC.ComponentName = ceilingInfoUPG.name;
                            Cathedral = true;
                            optionC.UpgradeText.Add(String.Format(SRURLabels.Cathedral_Ceilings_Upgrade, ceilingtype, optionC.ComponentName, optionC.DifferenceRSI, optionC.DifferenceInsulationValue));

                            // The flag is set only inside the changed-RSI branch, so the guidance
                            // goes on the first option actually added, not on the first ceiling
                            // examined.
                            if (!bulletTextAdded)
                            {
                                optionC.BulletTextList.Add("Cathedral_Ceilings_Bullet1", SRURLabels.Cathedral_Ceilings_Bullet1);
                                optionC.BulletTextList.Add("Cathedral_Ceilings_Bullet1_1", SRURLabels.Cathedral_Ceilings_Bullet1_1);
                                optionC.BulletTextList.Add("Cathedral_Ceilings_Bullet1_2", SRURLabels.Cathedral_Ceilings_Bullet1_2);
                                optionC.BulletTextList.Add("Cathedral_Ceilings_Bullet1_3", SRURLabels.Cathedral_Ceilings_Bullet1_3);
                                optionC.BulletTextList.Add("Cathedral_Ceilings_Bullet1_4", SRURLabels.Cathedral_Ceilings_Bullet1_4);
                                optionC.BulletTextList.Add("Cathedral_Ceilings_Bullet1_5", SRURLabels.Cathedral_Ceilings_Bullet1_5);
                                optionC.BulletTextList.Add("Cathedral_Ceilings_Bullet2", SRURLabels.Cathedral_Ceilings_Bullet2);
                                optionC.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);
                                bulletTextAdded = true;
                            }

                            ua.OptionList.Add(optionC);
                        }
                    }

                    if (Cathedral)
                    {
                        UpgradeList.Add(ua);
                    }

                }
            }

        }
        /// <summary>
        /// Builds one walls item from two sources: main walls whose nominal insulation increased,
        /// and floor headers nested in base walls that have an upgrade with a matching Id.
        /// </summary>
        private void WallsUpgrade()
        {
            if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRWallsERSRating.Value))
            {
                if (!(h2k.EnergyUpgrades.Settings.MainWalls == null))
                {
                    bool Walls = false;
                    List<Wall> walls = new List<Wall>();

                    List<Wall> BaseWalls = h2k.GetComponentsByType<Wall>();
                    List<Wall> wallUpgrades = h2k.GetUpgradesByType<Wall>();

                    UpgradeItem ua = new UpgradeItem();
                    UpgradeOption o = new UpgradeOption();

                    ua.SOCRatingReduction = (decimal)ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRWallsERSRating.Value);
                    ua.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRWallsERSRating.Value);

                    ua.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.MainWalls.priority);
                    ua.UpgradeType = UpgradeType.Walls;
                    ua.Title = SRURLabels.Main_Walls_title;
                    ua.Paragraph = string.Format(SRURLabels.Main_Walls_Action, HouseOutput.HeatLossBase.ValuesPercent.Walls, HouseOutput.HouseInfo.BuildingTypeText_varHouse);
                    ua.Icon = ERSImages.RUR_image_walls_icon;
                    ua.AdvisorComments = ersProgram.ErsOptions.RURComments.MainWalls;

                    foreach (Wall wallUpgrade in wallUpgrades)
                    {
                        Wall wallBase = BaseWalls.FirstOrDefault(x => x.Id.Equals(wallUpgrade.Id));
                        o = new UpgradeOption();
                        // Only an increase in nominal insulation produces an option; equal or
                        // lower values are skipped.
                        if (wallUpgrade.Construction.Type.NominalInsulation > wallBase.Construction.Type.NominalInsulation)
                        {
                            Walls = true;
                            o.DifferenceRSI = wallUpgrade.Construction.Type.NominalInsulation - wallBase.Construction.Type.NominalInsulation;
                            o.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.SI, eUnitType.Imperial, o.DifferenceRSI), 1);
                            o.ComponentName = wallUpgrade.Label;
                            o.UpgradeText.Add(String.Format(SRURLabels.Main_Walls_Upgrade, o.ComponentName, o.DifferenceRSI, o.DifferenceInsulationValue));
                            // Each wall option carries its own bullet entries, with no once-only
                            // flag as in the ceiling methods.
                            o.BulletTextList.Add("Main_Walls_Bullet1", SRURLabels.Main_Walls_Bullet1);
                            o.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);

                            ua.OptionList.Add(o);
                        }
                    }

                    //Walls - header
                    List<FloorHeader> floorHeaders = h2k.GetComponentsByType<FloorHeader>();
                    List<FloorHeader> floorHeaderUpgrades = h2k.GetUpgradesByType<FloorHeader>();

                    // Gathers the floor headers nested in the base walls' Components; the exact
                    // type comparison means only objects whose runtime type is FloorHeader are
                    // collected, not subclasses.
                    List<FloorHeader> floorHeaderlist = new List<FloorHeader>();
                    foreach (Wall w in BaseWalls)
                    {
                        for (int i = 0; i < w.Components.Count; i++)
                        {
                            if (w.Components[i].GetType().Equals(typeof(FloorHeader)))
                            {
                                floorHeaderlist.Add((FloorHeader)w.Components[i]);
                            }
                        }
                    }

                    // An upgraded header yields an option for each nested base header with the
                    // same Id, with no check on the sign of the difference, so an unchanged header
                    // still yields an option with a zero gain.
                    foreach (FloorHeader floorHeaderUpgrade in floorHeaderUpgrades) //The right join that compares the base with the upgrades
                    {
                        foreach (FloorHeader floorheader in floorHeaderlist)
                        {
                            if (floorheader.Id.Equals(floorHeaderUpgrade.Id))
                            {
                                // The base insulation value is read from the top-level floor
                                // header components matched by Id, not from the nested instance
                                // that matched.
                                FloorHeader floorHeader = floorHeaders.FirstOrDefault(x => x.Id.Equals(floorHeaderUpgrade.Id));
                                o = new UpgradeOption();
                                Walls = true;
                                o.DifferenceRSI = floorHeaderUpgrade.Construction.Type.NominalInsulation - floorHeader.Construction.Type.NominalInsulation;
                                o.DifferenceInsulationValue = Math.Round(Conversions.ConvertUnits(eConversionType.SI, eUnitType.Imperial, o.DifferenceRSI), 1);
                                o.ComponentName = floorHeaderUpgrade.Label;
                                o.UpgradeText.Add(String.Format(SRURLabels.Main_Walls_Upgrade_header, o.ComponentName, o.DifferenceRSI, o.DifferenceInsulationValue));
                                o.BulletTextList.Add(SRURLabels.Bullet2_General_URL, SRURLabels.Bullet2_General);

                                ua.OptionList.Add(o);
                            }
                        }
                    }


                    // The item is added if any wall increased or any header matched, so one header
                    // match alone is enough to include the walls item.
                    if (Walls)
                    {
                        UpgradeList.Add(ua);
                    }

                }
            }
        }
        #endregion



    }
}
