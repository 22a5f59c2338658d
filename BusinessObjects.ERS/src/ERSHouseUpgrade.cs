/*
 * Builds the list of upgrade recommendations for a house report. For each upgrade category it
 * compares the upgrade-side components of the house file with the matching existing components,
 * and compares the current ratings with the ratings after upgrade. HouseUpgrades drives the work:
 * it takes the shared house file from ERSUpgradeHouseInstance, loads ersProgram from that file's
 * Program section, sets the thread culture, then calls one step per category, all appending into
 * the same UpgradeList. Foundation, hot water, heating and ventilation go to other classes that
 * receive the same list and data. The finished list is sorted by each item's priority and
 * renumbered from 1, while the water conservation item goes onto HouseOutput instead of the list.
 */
namespace BusinessObjects.ERS
{
    using ca.pelleria.gc.VELVARIX.ERS;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
    using ca.pelleria.gc.VELVARIX.ProgramSDK;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// Official house upgrade class.
    /// </summary>
    public class ERSHouseUpgrade
    {
        /// <summary>
        /// Holds the HOT2000 Base File
        /// </summary>
        public HouseFile h2k = new HouseFile();

        /// <summary>
        /// Holds zone of Climate in string
        /// </summary>
        string zone = string.Empty;
        /// <summary>
        /// Holds ERS properties
        /// </summary>
        public ErsProgram ersProgram = new ErsProgram();
        /// <summary>
        /// Holds list of upgrades
        /// </summary>
        IList<UpgradeItem> UpgradeList = new List<UpgradeItem>();
        /// <summary>
        /// Holds Language Culture
        /// </summary>
        private string CultureLanguage;

        /// <summary>
        /// Holds HouseOutput Properties
        /// </summary>
        public ERSHouseOutput HouseOutput { get; set; }

        /// <summary>
        /// Shared by every instance and written only by the Culturelanguage setter, not by the
        /// two-argument constructor, so it holds whatever language was last assigned through that
        /// property on any instance.
        /// </summary>
        public static string CultureLanguageStatic;
        /// <summary>
        /// Holds building list of houses
        /// </summary>
        public ERSHouseInput.ComponentList BaseHouseComponentsList = new ERSHouseInput.ComponentList();

        /// <summary>
        /// Holds list of upgrade components
        /// </summary>
        public ERSHouseInput.ComponentList UPGComponentsList = new ERSHouseInput.ComponentList();

        /// <summary>
        /// Holds category order list separated by "|" symbol.
        /// </summary>
        public string CategoryOrder;

        public UpgradeType UpgradeType;

        public decimal m_totalHeatLoss;

        /// <summary>
        /// Set language for language specific calculations and upgrades.
        /// </summary>
        public string Culturelanguage
        {
            get
            {
                return this.CultureLanguage;
            }
            set
            {
                // The instance field is what HouseUpgrades turns into a CultureInfo for the
                // thread.
                this.CultureLanguage = value;
                // Keeps the static copy equal to the last language assigned through this property,
                // for readers that have no instance at hand.
                ERSHouseUpgrade.CultureLanguageStatic = value;
            }
        }

        /// <summary>
        /// Empty constructor of Official house upgrade class.
        /// </summary>
        public ERSHouseUpgrade()
        {
        }

        /// <summary>
        /// Constructor to build ERS house
        /// </summary>
        /// <param name="cultureLanguage">Holds Language culture</param>
        /// <param name="houseOutput">Holds House Properties</param>
        public ERSHouseUpgrade(string cultureLanguage, ERSHouseOutput houseOutput)
        {
            // This assigns the backing field directly, so CultureLanguageStatic is left as it was;
            // assign Culturelanguage instead when the static copy must follow.
            this.CultureLanguage = cultureLanguage;
            // HouseUpgrades and the category methods read heat-loss and energy-use percentages
            // from this object for their rationale paragraphs, and HouseUpgrades writes
            // WaterConservationUpgrade back onto it, so it must be non-null before HouseUpgrades
            // runs.
            this.HouseOutput = houseOutput;
        }
        /// <summary>
        /// Method to get all upgrades
        /// </summary>
        /// <returns>List of upgrades</returns>
        public IList<UpgradeItem> HouseUpgrades()
        {
            // A fresh list on each call keeps items from an earlier run from being carried into
            // this one, since every category step appends to this field.
            this.UpgradeList = new List<UpgradeItem>();
            // The empty HouseFile from the field initializer is replaced by the shared instance's
            // file, so every comparison below reads whatever house that instance holds; it has to
            // be loaded before this call.
            this.h2k = ERSUpgradeHouseInstance.Instance.h2k;

            // Every category step reads its ratings from ersProgram.ErsResults (the Tsv values for
            // the current house, and the Ers values for the house after upgrade). Loading must
            // therefore precede all of the calls below.
            this.ersProgram.FromXml(this.h2k.Program);
            // CurrentCulture controls decimal formatting inside the string.Format calls that build
            // upgrade text, and CurrentUICulture is the culture .NET resource lookups use by
            // default; both stay set on this thread after the method returns. A null language
            // makes the CultureInfo constructor throw.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(this.CultureLanguage);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(this.CultureLanguage);
            // The order of these calls only fixes insertion order, because the final order comes
            // from the sort by priority below. Since OrderBy is a stable sort, items with equal
            // priority keep the order in which these calls added them.
            this.CeilingUpgrade();
            this.CathedralCeilingUpgrade();
            this.WallsUpgrade();
            this.FloorUpgrade();
            // Foundation work is done by a static helper that appends into the same UpgradeList,
            // so its items are sorted and renumbered with the rest.
            FoundationComponents.FoundationUpgrade(h2k, ersProgram, UpgradeList, this.HouseOutput);

            // Ventilation, cooling and renewables each check their own upgraded rating and upgrade
            // setting before anything is added.
            this.VentilationUpgrade();
            this.CoolingSystemUpgrade();
            this.RenewablesUpgrade();

            // Air sealing comes before heating here, which matters only when both have the same
            // priority value, because the stable sort keeps this insertion order.
            this.AirSealingUpgrade();
            this.HeatingSystemUpgrade();
            // Hot water is run unconditionally from here; any checks it makes live in the
            // WaterHeating helper, which receives the shared list.
            WaterHeating.HotWaterUpgrade(ersProgram, HouseOutput, h2k, UpgradeList);
            this.DoorsUpgrades();
            this.WindowsUpgrade();

            // Water conservation is kept apart from UpgradeList, so it is never sorted or
            // renumbered, and it is null when the toilet counts do not qualify.
            this.HouseOutput.WaterConservationUpgrade = this.WaterConservation();

            // Sorting is ascending by the priority copied into Order. For example, items added
            // with priorities 3, 1, 3 come out as the priority-1 item first, then the two
            // priority-3 items in the order they were added.
            this.UpgradeList = this.UpgradeList.OrderBy(o => o.Order).ToList();
            // After sorting, the gaps between priorities are closed: the priorities 2, 5, 9 become
            // 1, 2, 3.
            AdjustOrderNumbers(this.UpgradeList);

            return this.UpgradeList;
        }

        /// <summary>
        /// Overwrites each item's Order with its 1-based position in the list's current order,
        /// changing the items in place. An empty list is left untouched, and items are assumed
        /// non-null.
        /// </summary>
        public static void AdjustOrderNumbers(IList<UpgradeItem> UpgradeEnvelopeList)
        {
            int Order = 1;
            foreach (var upg in UpgradeEnvelopeList)
            {
                upg.Order = Order;
                Order += 1;
            }
        }

        /// <summary>
        /// Builds a single Renewables item, which can hold a photovoltaic option, a wind option, or
        /// both, and adds it only when at least one of them qualifies.
        /// </summary>
        private void RenewablesUpgrade()
        {
            // An empty upgraded generation rating means no generation upgrade was evaluated, so
            // the category is skipped.
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRGenerationERSRating.Value))
            {
                if (this.h2k.EnergyUpgrades.Settings.PhotovoltaicGeneration != null)
                {
                    // The flags start false and are set only inside the generation branch, so the
                    // item is added only when the PV check or the wind check succeeds.
                    UpgradeItem UpgradeItem = new UpgradeItem();
                    UpgradeOption UpgradeOption = new UpgradeOption();
                    bool PhotoUpgradeFlag = false;
                    bool WindUpgradeFlag = false;

                    // Only the first Generation from each side is compared, on the upgrade side
                    // and on the existing side; any further Generation entries are ignored.
                    Generation generationUpgrade = this.h2k.GetUpgradesByType<Generation>().FirstOrDefault();
                    Generation generationComponent = this.h2k.GetComponentsByType<Generation>().FirstOrDefault();
                    UpgradeItem.UpgradeType = UpgradeType.Renewables;
                    // With no upgrade Generation, both flags stay false and the item built so far
                    // is dropped.
                    if (generationUpgrade != null)
                    {
                        UpgradeItem.UpgradeFlag = true;
                        // The priority setting of the photovoltaic generation upgrade is used as
                        // the sort key for the whole item, including its wind option.
                        UpgradeItem.Order = (int)this.h2k.EnergyUpgrades.Settings.PhotovoltaicGeneration.priority;
                        // The SOC reduction is the current rating minus the rating with the
                        // generation upgrade; a current rating of 150 and an upgraded rating of
                        // 120 give 30.
                        UpgradeItem.SOCRatingReduction = (decimal)(this.ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.StringToFloat(this.ersProgram.ErsResults.Ers.UGRGenerationERSRating.Value));
                        // The HOC reduction uses the same subtraction on the HOC pair of ratings,
                        // both parsed from strings.
                        UpgradeItem.HOCRatingReduction = (decimal)(ERSHouseBO.StringToFloat(this.ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.StringToFloat(this.ersProgram.ErsResults.Ers.HOCUGRGenerationERSRating.Value));
                        UpgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_add_renewables;
                        UpgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.action_photovoltaicgeneration;
                        UpgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.Renewables;
                        UpgradeItem.Paragraph = ResourcesLibrary.ERSReports.URLabels.s04_rationale_renewable;
                       
                        #region Solar Photovoltaic
                        // Photovoltaic options are considered only when the upgraded PV available
                        // energy exceeds the current PV available energy; otherwise the PV flag
                        // stays false.
                        if (generationUpgrade.PhotovoltaicSystems != null && this.ersProgram.ErsResults.Ers.UGRERSPVAvailableEnergy.Value > this.ersProgram.ErsResults.Ers.ERSPVAvailableEnergy.Value)
                        {
                            // One option is shared by all upgrade arrays in the loop, so several
                            // qualifying arrays still produce a single PV option.
                            UpgradeOption = new UpgradeOption();
                            foreach (Photovoltaic photoUpgrade in generationUpgrade.PhotovoltaicSystems)
                            {
                                // Upgrade arrays are paired with existing arrays by Rank, not by
                                // Id.
                                Photovoltaic pvComponent = generationComponent.PhotovoltaicSystems.Where(x => x.Rank == photoUpgrade.Rank).FirstOrDefault();
                                // An array qualifies either when no existing array has its rank or
                                // when its inverter efficiency is higher than that of the existing
                                // array with the same rank.
                                if ((pvComponent == null && photoUpgrade != null) || (photoUpgrade.Efficiency.InverterEfficiency > pvComponent.Efficiency.InverterEfficiency))
                                {
                                    PhotoUpgradeFlag = true;
                                    // Value is the whole-house PV credit gain, which is the same
                                    // for every array. An upgraded credit of 5000 and a current
                                    // credit of 1200 give 3800.
                                    UpgradeOption.Value = this.ersProgram.ErsResults.Tsv.UGRCredit_PV.Value - this.ersProgram.ErsResults.Tsv.Credit_PV.Value;
                                    // Because Value does not change between arrays, every
                                    // qualifying array formats the same sentence, and this check
                                    // keeps only one copy of it.
                                    if (!UpgradeOption.UpgradeText.Contains(string.Format(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_reneweable_photovoltaic, UpgradeOption.Value)))
                                    {
                                        UpgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_reneweable_photovoltaic, UpgradeOption.Value));
                                    }
                                }
                            }
                            
                            // Bullets are added once, after the loop, and the option joins the
                            // item only if at least one array qualified.
                            if (PhotoUpgradeFlag)
                            {
                                UpgradeOption.BulletTextList.Add("s04_bullet_solar1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_solar1);
                                UpgradeOption.BulletTextList.Add("s04_bullet_solar2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_solar2);
                                UpgradeOption.BulletTextList.Add("s04_bullet_solar3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_solar3);
                                UpgradeOption.BulletTextList.Add("s04_bullet_solar4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_solar4);
                                UpgradeOption.BulletTextList.Add("s04_bullet_solar5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_solar5);
                                UpgradeItem.OptionList.Add(UpgradeOption);
                            }
                        }
                        else
                        {
                            PhotoUpgradeFlag = false;
                        }

                        #endregion Solar Photovoltaic
                        #region Wind
                        
                        // Wind gets its own option and is evaluated whether or not PV qualified.
                        UpgradeOption = new UpgradeOption();
                        // A missing current wind contribution is treated as 0, so any positive
                        // upgrade value counts as an improvement.
                        decimal windComponentContribution = default(decimal);
                        if (generationComponent.WindEnergyContribution.HasValue)
                        {
                            windComponentContribution = generationComponent.WindEnergyContribution.Value;
                        }
                        
                        // The upgrade must be present, positive, and larger than the current
                        // value. With no current wind, an upgrade of 2000 qualifies; with a
                        // current value of 2500, an upgrade of 2000 does not.
                        if (generationUpgrade.WindEnergyContribution.HasValue && generationUpgrade.WindEnergyContribution.Value > 0 && generationUpgrade.WindEnergyContribution.Value > windComponentContribution)
                        {
                            WindUpgradeFlag = true;
                            // Unlike PV, the option value here is the upgraded wind credit by
                            // itself rather than a difference from the current credit.
                            UpgradeOption.Value = this.ersProgram.ErsResults.Tsv.UGRCredit_Wind.Value;
                            // The sentence shows the upgrade's wind contribution, while Value
                            // holds the credit.
                            UpgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_reneweable_wind, generationUpgrade.WindEnergyContribution.Value));
                            UpgradeOption.BulletTextList.Add("s04_bullet_wind1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wind1);
                            UpgradeOption.BulletTextList.Add("s04_bullet_wind2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wind2);
                            UpgradeOption.BulletTextList.Add("s04_bullet_wind3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wind3);
                            UpgradeOption.BulletTextList.Add("s04_bullet_wind4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wind4);
                            UpgradeItem.OptionList.Add(UpgradeOption);
                        }
                        else
                        {
                            WindUpgradeFlag = false;
                        }
                        #endregion Wind
                    }
                    
                    // When both checks pass, the item carries the PV option first and the wind
                    // option second.
                    if (WindUpgradeFlag || PhotoUpgradeFlag)
                    {
                        UpgradeList.Add(UpgradeItem);
                    }
                }
            }
        }

        /// <summary>
        /// Produces one air sealing item from the first infiltration entry on each side, and
        /// recommends it only when the tested air change rate drops by at least a rounded whole
        /// percent.
        /// </summary>
        private void AirSealingUpgrade()
        {
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRAirTightnessERSRating.Value))
            {
                if (this.h2k.EnergyUpgrades.Settings.AirTightness != null)
                {
                    bool airSealUpgradeFlag = false;
                    List<NaturalAirInfiltration> airSealUpgradeList = new List<NaturalAirInfiltration>();
                    List<NaturalAirInfiltration> airSealComponentList = new List<NaturalAirInfiltration>();
                    List<NaturalAirInfiltration> airSealUpg = this.h2k.GetUpgradesByType<NaturalAirInfiltration>();
                    List<NaturalAirInfiltration> airSealCom = this.h2k.GetComponentsByType<NaturalAirInfiltration>();
                    // Without any infiltration upgrade entry there is nothing to compare, so
                    // nothing is added.
                    if (airSealUpg.Count > 0)
                    {
                        UpgradeItem UpgradeItem = new UpgradeItem();
                        UpgradeOption UpgradeOption = new UpgradeOption();

                        // Only the first entry from the upgrade side and from the existing side is
                        // used, even if more are present.
                        NaturalAirInfiltration nAirOption = this.h2k.GetUpgradesByType<NaturalAirInfiltration>().FirstOrDefault();
                        NaturalAirInfiltration nAirComponent = this.h2k.GetComponentsByType<NaturalAirInfiltration>().FirstOrDefault();
                        UpgradeItem.Order = (int)this.h2k.EnergyUpgrades.Settings.AirTightness.priority;
                        UpgradeItem.SOCRatingReduction = (decimal)(this.ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.StringToFloat(this.ersProgram.ErsResults.Ers.UGRAirTightnessERSRating.Value));
                        UpgradeItem.HOCRatingReduction = (decimal)(ERSHouseBO.StringToFloat(this.ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.StringToFloat(this.ersProgram.ErsResults.Ers.HOCUGRAirTightnessERSRating.Value));
                        // The percent change is (1 - upgraded ACH / current ACH) × 100, rounded to
                        // the nearest integer by Convert.ToInt32, with ties going to the even
                        // number. For example, going from 4.0 to 2.5 gives 37.5, which rounds to
                        // 38.
                        UpgradeItem.PercentChange = Convert.ToInt32((1M - (nAirOption.Specifications.BlowerTest.AirChangeRate / nAirComponent.Specifications.BlowerTest.AirChangeRate)) * 100M);
                        UpgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_Air_seal;
                        UpgradeItem.UpgradeType = UpgradeType.AirSeal;
                        UpgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.action_airtightness;
                        // The rationale paragraph quotes the air-leakage share of base heat loss
                        // from HouseOutput.
                        UpgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.URLabels.s04_rationale_airSeal, this.HouseOutput.HeatLossBase.ValuesPercent.AirLeakage);
                        UpgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.AirSeal;

                        // Both conditions are needed. Going from 4.00 to 3.99 lowers the rate but
                        // gives 0.25 percent, which rounds to 0, so no recommendation is made.
                        if (nAirOption.Specifications.BlowerTest.AirChangeRate < nAirComponent.Specifications.BlowerTest.AirChangeRate && UpgradeItem.PercentChange > 0)
                        {
                            airSealUpgradeFlag = true;
                            // The option value is the target air change rate, which the sentence
                            // shows next to the percent reduction.
                            UpgradeOption.Value = nAirOption.Specifications.BlowerTest.AirChangeRate;
                            UpgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_airSealing, UpgradeItem.PercentChange, UpgradeOption.Value));
                            UpgradeOption.BulletTextList.Add("s04_bullet_airseal1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_airseal1);
                            UpgradeOption.BulletTextList.Add("s04_bullet_airseal2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_airseal2);
                            UpgradeOption.BulletTextList.Add("s04_bullet_airseal3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_airseal3);
                            UpgradeOption.BulletTextList.Add("s04_bullet_airseal4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_airseal4);
                            UpgradeOption.BulletTextList.Add("s04_bullet_airseal5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_airseal5);
                            // The QR entry pairs link text, a URL and an italic caption, all taken
                            // from resources.
                            QRImageOption qrCode = new QRImageOption();
                            qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_ConsultKeepingTheHeatIn;
                            qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_AirSealingQRCode1URL;
                            qrCode.TextItalic = ResourcesLibrary.ERSReports.URLabels.s07_fr012_t001_keepheatin;
                            UpgradeOption.QRList.Add(qrCode);
                            UpgradeItem.OptionList.Add(UpgradeOption);
                        }
                        else
                        {
                            airSealUpgradeFlag = false;
                        }

                        // The item is added only when the rate check passed, so an upgrade entry
                        // that does not improve leaves the list unchanged.
                        if (airSealUpgradeFlag)
                        {
                            this.UpgradeList.Add(UpgradeItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Heating is passed to the Heating class with the shared program data, output, house file
        /// and list, and that class appends any heating item itself.
        /// </summary>
        private void HeatingSystemUpgrade()
        {
            // The same two guards as the other categories apply: an upgraded heating rating must
            // exist and a heating upgrade setting must be configured.
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRHeatingERSRating.Value))
            {
                if (this.h2k.EnergyUpgrades.Settings.Heating != null)
                {
                    Heating heatingSystemUpgrade = new Heating(ersProgram, HouseOutput, h2k, UpgradeList);
                    heatingSystemUpgrade.HeatingUpgrade();
                }
            }
        }

        /// <summary>
        /// Ceiling Upgrade
        /// </summary>
        private void CeilingUpgrade()
        {
            // An empty upgraded ceiling rating means no ceiling upgrade was evaluated.
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRCeilingsERSRating.Value))
            {
                // The rating must actually improve. A current rating of 140 against an upgraded
                // 135 proceeds, while 140 against 140 skips the category.
                if (this.h2k.EnergyUpgrades.Settings.Ceilings != null && (decimal)this.ersProgram.ErsResults.Tsv.ERSRating.Value > ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRCeilingsERSRating.Value))
                {
                    bool comparison = false;
                    ERSHouseInput.ceiling calCeilingUpg = new ERSHouseInput.ceiling();
                    ERSHouseInput.ceiling calCeilingComp = new ERSHouseInput.ceiling();
                    List<Ceiling> ceilingUpgrade = new List<Ceiling>();
                    // Ceilings with construction type codes "4" and "5" are left out here, and
                    // CathedralCeilingUpgrade takes exactly those codes, so each ceiling is
                    // handled by only one of the two methods.
                    List<Ceiling> ceilingUpg = this.h2k.GetUpgradesByType<Ceiling>().Where(x => x.Construction.Type.Code != "4" && x.Construction.Type.Code != "5").ToList();
                    List<Ceiling> ceilingComponent = this.h2k.GetComponentsByType<Ceiling>().Where(x => x.Construction.Type.Code != "4" && x.Construction.Type.Code != "5").ToList();
                    UpgradeItem UpgradeItem = new UpgradeItem();
                    UpgradeOption UpgradeOption = new UpgradeOption();
                    // The SOC and HOC reductions are set for the item as a whole from the
                    // ceiling-upgrade ratings, not separately for each ceiling.
                    UpgradeItem.SOCRatingReduction = (decimal)this.ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRCeilingsERSRating.Value);
                    UpgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.HOCUGRCeilingsERSRating.Value);
                    UpgradeItem.Order = Convert.ToInt32(this.h2k.EnergyUpgrades.Settings.Ceilings.priority);
                    UpgradeItem.UpgradeType = UpgradeType.Ceilings;
                    UpgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.action_ceilings;
                    // The paragraph quotes the attic-ceiling share of base heat loss.
                    UpgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.URLabels.s04_bullet_attic_rational, this.HouseOutput.HeatLossBase.ValuesPercent.AtticCeiling);
                    UpgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_insulate_ceilings;
                    UpgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.Ceilings;
                   
                    // This flag puts the bullets and the QR code on the first qualifying option
                    // only, so the report does not repeat them for each ceiling.
                    bool bulletFlag = false;
                    foreach (var componentUpgrade in ceilingUpg)
                    {
                        // Upgrade ceilings are paired with existing ceilings by Id; the
                        // calculation below receives whatever FirstOrDefault returns.
                        Ceiling Component = ceilingComponent.FirstOrDefault(x => x.Id.Equals(componentUpgrade.Id));
                        calCeilingUpg = ERSUpgradeHouseInstance.CalculateCeiling(componentUpgrade);
                        calCeilingComp = ERSUpgradeHouseInstance.CalculateCeiling(Component);
                        // Ceilings are compared on nominal RSI, while doors and windows are
                        // compared on effective RSI.
                        if (calCeilingUpg.nominal_rsi > calCeilingComp.nominal_rsi)
                        {
                            
                            // Every improved ceiling gets its own option with its own name and
                            // difference.
                            UpgradeOption = new UpgradeOption();
                            // The difference in RSI is stored, then converted to imperial R and
                            // rounded to one decimal for the sentence.
                            UpgradeOption.DifferenceRSI = calCeilingUpg.nominal_rsi - calCeilingComp.nominal_rsi;
                            UpgradeOption.DifferenceInsulationValue = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, UpgradeOption.DifferenceRSI), 1);
                            UpgradeOption.ComponentName = calCeilingUpg.name;
                            comparison = true;
                            // Later qualifying ceilings get only their upgrade sentence, because
                            // bulletFlag is already set.
                            if (!bulletFlag)
                            {
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceiling1);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceiling2);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceiling3);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceiling4);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceilingattic1);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling6", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceilingattic2);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling7", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceilingattic3);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling8", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceilingattic4);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling9", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceilingattic5);
                                bulletFlag = true;
                                QRImageOption qrCode = new QRImageOption();
                                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_ConsultKeepingTheHeatIn;
                                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_CeilingQRCode1URL;
                                qrCode.TextItalic = ResourcesLibrary.ERSReports.URLabels.s07_fr012_t001_keepheatin;
                                UpgradeOption.QRList.Add(qrCode);
                            }

                            // The sentence shows the ceiling name, the RSI gain and the R gain for
                            // this ceiling.
                            UpgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_atticCeiling, UpgradeOption.ComponentName, UpgradeOption.DifferenceRSI, UpgradeOption.DifferenceInsulationValue));
                            UpgradeItem.OptionList.Add(UpgradeOption);
                        }
                    }

                    // The item is added only if at least one ceiling improved on nominal RSI.
                    if (comparison)
                    {
                        this.UpgradeList.Add(UpgradeItem);
                    }
                }
            }
        }

        /// <summary>
        /// Cathedral Ceiling Upgrade
        /// </summary>
        private void CathedralCeilingUpgrade()
        {
            // Mirrors CeilingUpgrade for construction type codes "4" and "5", using the
            // cathedral/flat ratings and priority, while keeping the same UpgradeType, Ceilings.
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRCeilingCathFlatERSRating.Value))
            {
                // Proceeds only when a cathedral/flat upgrade setting exists and the current
                // rating is strictly above the upgraded cathedral/flat rating.
                if (this.h2k.EnergyUpgrades.Settings.CathedralCeilingsFlat != null && (decimal)this.ersProgram.ErsResults.Tsv.ERSRating.Value > ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRCeilingCathFlatERSRating.Value))
                {
                    bool comparison = false;
                    ERSHouseInput.ceiling calCathedralUpg = new ERSHouseInput.ceiling();
                    ERSHouseInput.ceiling calCathedralComp = new ERSHouseInput.ceiling();
                    List<Ceiling> cathedralUpgrade = new List<Ceiling>();
                    // This filter is the complement of the one in CeilingUpgrade, so the same
                    // ceiling never appears in both items.
                    List<Ceiling> cathedralUpg = this.h2k.GetUpgradesByType<Ceiling>().Where(x => x.Construction.Type.Code == "4" || x.Construction.Type.Code == "5").ToList();
                    List<Ceiling> cathedralComponent = this.h2k.GetComponentsByType<Ceiling>().Where(x => x.Construction.Type.Code == "4" || x.Construction.Type.Code == "5").ToList();
                    UpgradeItem UpgradeItem = new UpgradeItem();
                    UpgradeItem.SOCRatingReduction = (decimal)this.ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRCeilingCathFlatERSRating.Value);
                    UpgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.HOCUGRCeilingCathFlatERSRating.Value);
                    UpgradeItem.Order = Convert.ToInt32(this.h2k.EnergyUpgrades.Settings.CathedralCeilingsFlat.priority);
                    UpgradeItem.UpgradeType = UpgradeType.Ceilings;
                    UpgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.action_Cathedral;
                    // The rationale text differs from the attic item, but it quotes the same
                    // attic-ceiling heat-loss percentage.
                    UpgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceiling_rational, this.HouseOutput.HeatLossBase.ValuesPercent.AtticCeiling);
                    UpgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_insulate_ceilings;
                    UpgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.CeilingsCathedral;
                    bool bulletFlag = false;
                    foreach (var cathedralUpgrade1 in cathedralUpg)
                    {
                        // Existing ceilings are matched to upgrade ceilings by Id, in the same way
                        // as for attic ceilings.
                        Ceiling Component = cathedralComponent.FirstOrDefault(x => x.Id.Equals(cathedralUpgrade1.Id));
                        calCathedralUpg = ERSUpgradeHouseInstance.CalculateCeiling(cathedralUpgrade1);
                        calCathedralComp = ERSUpgradeHouseInstance.CalculateCeiling(Component);
                        if (calCathedralUpg.nominal_rsi > calCathedralComp.nominal_rsi)
                        {
                            // Each improved cathedral or flat ceiling gets a new option. Here the
                            // sentence is added before the bullets, while the attic method adds it
                            // after.
                            UpgradeOption UpgradeOption = new UpgradeOption();
                            UpgradeOption.DifferenceRSI = calCathedralUpg.nominal_rsi - calCathedralComp.nominal_rsi;
                            UpgradeOption.DifferenceInsulationValue = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, UpgradeOption.DifferenceRSI), 1);
                            UpgradeOption.ComponentName = calCathedralUpg.name;
                            comparison = true;
                            UpgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_cathFlatCeiling, UpgradeOption.ComponentName, UpgradeOption.DifferenceRSI, UpgradeOption.DifferenceInsulationValue));
                            // Only the first qualifying option gets the shared ceiling bullets,
                            // the flat-ceiling bullets and the QR code.
                            if (!bulletFlag)
                            {
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceiling1);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceiling2);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceiling3);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceiling4);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceilingflat1);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling6", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceilingflat2);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling7", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceilingflat3);
                                UpgradeOption.BulletTextList.Add("s04_bullet_ceiling8", ResourcesLibrary.ERSReports.URLabels.s04_bullet_ceilingflat4);
                                bulletFlag = true;
                                QRImageOption qrCode = new QRImageOption();
                                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_ConsultKeepingTheHeatIn;
                                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_CeilingQRCode1URL;
                                qrCode.TextItalic = ResourcesLibrary.ERSReports.URLabels.s07_fr012_t001_keepheatin;
                                UpgradeOption.QRList.Add(qrCode);
                            }

                            UpgradeItem.OptionList.Add(UpgradeOption);
                        }
                    }
                    
                    // The item joins the list only when some cathedral or flat ceiling gained
                    // nominal RSI.
                    if (comparison)
                    {
                        this.UpgradeList.Add(UpgradeItem);
                    }
                }
            }
        }

        /// <summary>
        /// Wall Upgrade
        /// </summary>
        private void WallsUpgrade()
        {
            // Walls have no construction-type filter: every upgrade wall is compared with the
            // existing wall that has the same Id.
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRWallsERSRating.Value))
            {
                // Requires a main-walls upgrade setting and a current rating strictly above the
                // upgraded wall rating.
                if (this.h2k.EnergyUpgrades.Settings.MainWalls != null && (decimal)this.ersProgram.ErsResults.Tsv.ERSRating.Value > ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRWallsERSRating.Value))
                {
                    bool comparison = false;
                    ERSHouseInput.wall calWallUpgrade = new ERSHouseInput.wall();
                    ERSHouseInput.wall calWallComponent = new ERSHouseInput.wall();
                    List<Wall> mainWallsUpg = new List<Wall>();
                    List<Wall> mainWallsUpgrade = this.h2k.GetUpgradesByType<Wall>();
                    List<Wall> mainWallsComponent = this.h2k.GetComponentsByType<Wall>();
                    UpgradeItem UpgradeItem = new UpgradeItem();
                    UpgradeOption UpgradeOption = new UpgradeOption();
                    // The reductions for the item come from the wall-upgrade ratings and apply to
                    // the whole item.
                    UpgradeItem.SOCRatingReduction = (decimal)this.ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRWallsERSRating.Value);
                    UpgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.HOCUGRWallsERSRating.Value);
                    UpgradeItem.Order = Convert.ToInt32(this.h2k.EnergyUpgrades.Settings.MainWalls.priority);
                    UpgradeItem.UpgradeType = UpgradeType.Walls;
                    UpgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.action_mainwalls;
                    // The rationale paragraph quotes the walls' share of base heat loss.
                    UpgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.URLabels.s04_bullet_mainwallrational, this.HouseOutput.HeatLossBase.ValuesPercent.Walls);
                    UpgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_image_walls_icon;
                    UpgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.MainWalls;
                  
                    foreach (var wallUpgrade in mainWallsUpgrade)
                    {
                        Wall Component = mainWallsComponent.FirstOrDefault(x => x.Id.Equals(wallUpgrade.Id));
                        calWallUpgrade = ERSUpgradeHouseInstance.CalculateWall(wallUpgrade);
                        calWallComponent = ERSUpgradeHouseInstance.CalculateWall(Component);
                        // A new option is created on every pass but is kept only when the wall
                        // improved.
                        UpgradeOption = new UpgradeOption();
                        // Walls are compared on nominal RSI, as ceilings and floors are.
                        if (calWallUpgrade.nominal_rsi > calWallComponent.nominal_rsi)
                        {
                            comparison = true;
                            UpgradeOption.DifferenceRSI = calWallUpgrade.nominal_rsi - calWallComponent.nominal_rsi;
                            UpgradeOption.DifferenceInsulationValue = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, UpgradeOption.DifferenceRSI), 1);
                            UpgradeOption.ComponentName = calWallUpgrade.name;
                            UpgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_mainWall, UpgradeOption.ComponentName, UpgradeOption.DifferenceRSI, UpgradeOption.DifferenceInsulationValue));
                            // Unlike ceilings and floors, every improved wall gets the full bullet
                            // set and its own QR code.
                            UpgradeOption.BulletTextList.Add("s04_bullet_walls1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_walls1);
                            UpgradeOption.BulletTextList.Add("s04_bullet_walls2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_walls2);
                            UpgradeOption.BulletTextList.Add("s04_bullet_walls3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_walls3);
                            UpgradeOption.BulletTextList.Add("s04_bullet_walls4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_walls4);
                            UpgradeOption.BulletTextList.Add("s04_bullet_walls5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_walls5);
                            UpgradeOption.BulletTextList.Add("s04_bullet_walls6", ResourcesLibrary.ERSReports.URLabels.s04_bullet_walls6);
                            UpgradeOption.BulletTextList.Add("s04_bullet_walls7", ResourcesLibrary.ERSReports.URLabels.s04_bullet_walls7);
                            // Insulation layer codes D, 9, A and E (compared case-insensitively)
                            // add six more bullets to this wall's option.
                            if (calWallUpgrade.InsulationLayer1Code.ToUpper() == "D" || calWallUpgrade.InsulationLayer1Code.ToUpper() == "9" || calWallUpgrade.InsulationLayer1Code.ToUpper() == "A" || calWallUpgrade.InsulationLayer1Code.ToUpper() == "E")
                            {
                                UpgradeOption.BulletTextList.Add("s04_bullet_walls8", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wallsblowninsulation1);
                                UpgradeOption.BulletTextList.Add("s04_bullet_walls9", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wallsblowninsulation2);
                                UpgradeOption.BulletTextList.Add("s04_bullet_walls10", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wallsblowninsulation3);
                                UpgradeOption.BulletTextList.Add("s04_bullet_walls11", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wallsblowninsulation4);
                                UpgradeOption.BulletTextList.Add("s04_bullet_walls12", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wallsblowninsulation5);
                                UpgradeOption.BulletTextList.Add("s04_bullet_walls13", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wallsblowninsulation6);
                            }
                            // Size code F adds one more bullet; this check is separate from the
                            // layer check, so a wall can get both additions.
                            if (calWallUpgrade.ComponentTypeSizeCode.ToUpper() == "F")
                            {
                                UpgradeOption.BulletTextList.Add("s04_bullet_walls14", ResourcesLibrary.ERSReports.URLabels.s04_bullet_wallbrick);
                            }

                            QRImageOption qrCode = new QRImageOption();
                            qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_ConsultKeepingTheHeatIn;
                            qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_MainWallQRCode1URL;
                            qrCode.TextItalic = ResourcesLibrary.ERSReports.URLabels.s07_fr012_t001_keepheatin;
                            UpgradeOption.QRList.Add(qrCode);
                                 
                            UpgradeItem.OptionList.Add(UpgradeOption);
                        }
                    }

                    // The walls item is added only when at least one wall gained nominal RSI.
                    if (comparison)
                    {
                        this.UpgradeList.Add(UpgradeItem);
                    }
                }
            }
        }

        /// <summary>
        /// Floor Upgrade
        /// </summary>
        private void FloorUpgrade()
        {
            // Floors need an upgraded exposed-floor rating and a floor upgrade setting before any
            // comparison is made.
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRExposedFloorERSRating.Value))
            {
                if (this.h2k.EnergyUpgrades.Settings.Floor != null)
                {
                    decimal socKWRating = 0;
                    decimal floorSOCRating = 0;
                    // Instead of comparing ratings, this scans every result set for SOC results
                    // whose English label contains "Base Case" or "Floor" and takes their annual
                    // total consumption. When several sets match, the last one wins; when none
                    // match, the value stays 0.
                    foreach (ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents.Results results in h2k.AllResults)
                    {
                        if (results.HouseCode == "SOC" && results.Labels.English.Contains("Base Case"))
                        {
                            socKWRating = results.Annual.Consumption.Total;
                        }

                        if (results.HouseCode == "SOC" && results.Labels.English.Contains("Floor"))
                        {
                            floorSOCRating = results.Annual.Consumption.Total;
                        }
                    }

                    // The floor upgrade must lower total consumption. A base of 30000 against
                    // 28500 with the floor upgrade proceeds; with no matching results both values
                    // are 0 and nothing is offered.
                    if (socKWRating > floorSOCRating)
                    {
                        bool comparison = false;
                        ERSHouseInput.floor calFloorUpgrade = new ERSHouseInput.floor();
                        ERSHouseInput.floor calFloorComponent = new ERSHouseInput.floor();
                        List<Floor> floorUpgrade;
                        floorUpgrade = this.h2k.GetUpgradesByType<Floor>();
                        List<Floor> floorComponent = this.h2k.GetComponentsByType<Floor>();
                        UpgradeItem UpgradeItem = new UpgradeItem();
                        UpgradeOption UpgradeOption = new UpgradeOption();
                        // The reductions for the item still come from the exposed-floor ratings,
                        // even though the gate above used consumption totals.
                        UpgradeItem.SOCRatingReduction = ((decimal)this.ersProgram.ErsResults.Tsv.ERSRating.Value) - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRExposedFloorERSRating.Value);
                        UpgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.HOCUGRExposedFloorERSRating.Value);
                        UpgradeItem.Order = Convert.ToInt32(this.h2k.EnergyUpgrades.Settings.Floor.priority);
                        UpgradeItem.UpgradeType = UpgradeType.Floors;
                        UpgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.action_floor;
                        UpgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.URLabels.s04_bullet_exposedfloorrational, this.HouseOutput.HeatLossBase.ValuesPercent.ExposedFloors);
                        UpgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_image_floor_icon;
                        UpgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.ExposedFloors;
                        // As with ceilings, the bullets and the QR code go only on the first
                        // qualifying floor option.
                        bool bulletFlag = false;
                        foreach (var floorUpg in floorUpgrade)
                        {
                            // Upgrade floors are paired with existing floors by Id before their
                            // nominal RSI is compared.
                            Floor Component = floorComponent.FirstOrDefault(x => x.Id.Equals(floorUpg.Id));
                            calFloorUpgrade = ERSUpgradeHouseInstance.CalculateFloor(floorUpg);
                            calFloorComponent = ERSUpgradeHouseInstance.CalculateFloor(Component);
                            if (calFloorUpgrade.nominal_rsi > calFloorComponent.nominal_rsi)
                            {
                                UpgradeOption = new UpgradeOption();
                                comparison = true;
                                UpgradeOption.DifferenceRSI = calFloorUpgrade.nominal_rsi - calFloorComponent.nominal_rsi;
                                UpgradeOption.DifferenceInsulationValue = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, UpgradeOption.DifferenceRSI), 1);
                                UpgradeOption.ComponentName = calFloorUpgrade.name;
                                // The sentence uses the calculated upgrade name directly, which is
                                // the same value stored in ComponentName.
                                UpgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_exposedFloor, calFloorUpgrade.name, UpgradeOption.DifferenceRSI, UpgradeOption.DifferenceInsulationValue));
                                if (!bulletFlag)
                                {
                                    UpgradeOption.BulletTextList.Add("s04_bullet_floors1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_floors1);
                                    UpgradeOption.BulletTextList.Add("s04_bullet_floors2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_floors2);
                                    UpgradeOption.BulletTextList.Add("s04_bullet_floors3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_floors3);
                                    UpgradeOption.BulletTextList.Add("s04_bullet_floors4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_floors4);
                                    UpgradeOption.BulletTextList.Add("s04_bullet_floors5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_floors5);
                                    UpgradeOption.BulletTextList.Add("s04_bullet_floors6", ResourcesLibrary.ERSReports.URLabels.s04_bullet_floors6);
                                    bulletFlag = true;
                                    QRImageOption qrCode = new QRImageOption();
                                    qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_ConsultKeepingTheHeatIn;
                                    qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_ExposedFloorQRCode1URL;
                                    qrCode.TextItalic = ResourcesLibrary.ERSReports.URLabels.s07_fr012_t001_keepheatin;
                                    UpgradeOption.QRList.Add(qrCode);
                                }

                                UpgradeItem.OptionList.Add(UpgradeOption);
                            }
                        }

                        // The floors item is added only if at least one floor improved.
                        if (comparison)
                        {
                            this.UpgradeList.Add(UpgradeItem);
                        }
                    }
                }
            }
        }

        #region Foundation
        /// <summary>
        /// Summarizes a walkout's insulation into one FoundationComponentItems record: exterior and
        /// interior wall insulation, floors above, slab insulation and a floor header. Each part
        /// that is present fills its own slot; parts that are absent leave that slot untouched.
        /// </summary>
        private FoundationComponentItems CalculateWalkout(Walkout walkout)
        {
            ERSHouseInput.foundation m;
            FoundationComponentItems foundationComponentItems = new FoundationComponentItems();
            foundationComponentItems.Typename = walkout.Label;
            if (walkout.Wall != null)
            {
                // Exterior insulation is recorded only when it exists, has at least one composite
                // layer and has a positive effective RSI at index 0.
                if (walkout.Wall.Construction.ExteriorAddedInsulation != null && walkout.Wall.Construction.ExteriorAddedInsulation.Composite.Count > 0 && walkout.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(0) > 0)
                {
                    m = new ERSHouseInput.foundation();
                    m.type = "Walkout";
                    m.name = walkout.Label;
                    m.SubCategory = "Walls";
                    m.effective_rsi = walkout.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(0);
                    // Each effective and nominal RSI is converted to imperial R and rounded to one
                    // decimal.
                    m.effective_r = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, m.effective_rsi), 1);
                    m.nominal_rsi = walkout.Wall.Construction.ExteriorAddedInsulation.NominalInsulation;
                    m.nominal_r = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, m.nominal_rsi), 1);
                    foundationComponentItems.WallExterior = m;
                }

                // Interior insulation uses the same three tests as the exterior and fills the
                // WallInterior slot.
                if (walkout.Wall.Construction.InteriorAddedInsulation != null && walkout.Wall.Construction.InteriorAddedInsulation.Composite.Count > 0 && walkout.Wall.Construction.InteriorAddedInsulation.EffectiveRsiValue(0) > 0)
                {
                    m = new ERSHouseInput.foundation();
                    m.type = "Walkout";
                    m.name = walkout.Label;
                    m.SubCategory = "Walls";
                    m.effective_rsi = walkout.Wall.Construction.InteriorAddedInsulation.EffectiveRsiValue(0);
                    m.effective_r = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, m.effective_rsi), 1);
                    m.nominal_rsi = walkout.Wall.Construction.InteriorAddedInsulation.NominalInsulation;
                    m.nominal_r = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, m.nominal_rsi), 1);
                    foundationComponentItems.WallInterior = m;
                }
            }

            if (walkout.Floor != null)
            {
                if (walkout.Floor.Construction.FloorsAbove != null)
                {
                    m = new ERSHouseInput.foundation();
                    m.SubCategory = "FloorsAbove";
                    m.name = walkout.Label;
                    // For the floors-above part, the effective RSI is read from RValue, and
                    // NominalInsulation supplies the nominal value.
                    m.effective_rsi = walkout.Floor.Construction.FloorsAbove.RValue;
                    m.effective_r = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, m.effective_rsi), 1);
                    m.nominal_rsi = walkout.Floor.Construction.FloorsAbove.NominalInsulation;
                    m.nominal_r = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, m.nominal_rsi), 1);
                    foundationComponentItems.FloorsAboveFoundation = m;
                }

                if (walkout.Floor.Construction.AddedToSlab != null)
                {
                    m = new ERSHouseInput.foundation();
                    m.type = "Walkout";
                    m.SubCategory = "AddedToSlab";
                    m.name = walkout.Label;
                    m.effective_rsi = walkout.Floor.Construction.AddedToSlab.RValue;
                    m.effective_r = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, m.effective_rsi), 1);
                    // The slab's nominal RSI is rounded to one decimal before conversion, so its R
                    // value comes from the rounded number. For example, 1.76 becomes 1.8 first.
                    m.nominal_rsi = System.Math.Round(walkout.Floor.Construction.AddedToSlab.NominalInsulation, 1);
                    m.nominal_r = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, m.nominal_rsi), 1);
                    foundationComponentItems.AddedToSlab = m;
                }
            }

            // Every FloorHeader in the walkout's components writes to the same Header slot, so
            // when there are several, the last one wins.
            foreach (object o in walkout.Components)
            {
                if (o is FloorHeader)
                {
                    m = new ERSHouseInput.foundation();
                    m.type = "Walkout";
                    var floorHeader = (FloorHeader)o;
                    m.name = walkout.Label;
                    m.SubCategory = "FloorHeader";
                    m.effective_rsi = floorHeader.Construction.Type.RValue;
                    m.effective_r = System.Math.Round(global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, m.effective_rsi), 1);
                    m.nominal_rsi = floorHeader.Construction.Type.NominalInsulation;
                    // Unlike the other parts, the header's nominal R is kept without rounding.
                    m.nominal_r = global::ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions.ConvertUnits(eConversionType.RSI, eUnitType.IP, m.nominal_rsi);
                    foundationComponentItems.Header = m;
                }
            }
            return foundationComponentItems;
        }
        #endregion Foundation End

        /// <summary>
        /// Counts improved doors, split into ENERGY STAR and other doors, and builds at most two
        /// options. Each door counts as one, whereas windows count by their number field.
        /// </summary>
        private void DoorsUpgrades()
        {
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRDoorsERSRating.Value))
            {
                if (this.h2k.EnergyUpgrades.Settings.Doors != null)
                {
                    bool comparison = false;
                    ERSHouseInput.door calDoorUpgrade = new ERSHouseInput.door();
                    ERSHouseInput.door calDoorComponent = new ERSHouseInput.door();
                    List<Door> doorUpgrade;
                    doorUpgrade = this.h2k.GetUpgradesByType<Door>();
                    List<Door> doorComponet;
                    doorComponet = this.h2k.GetComponentsByType<Door>();
                    UpgradeItem UpgradeItem = new UpgradeItem();
                    UpgradeOption UpgradeOption = new UpgradeOption();
                    int estarDoors = 0;
                    int DoorsCount = 0;
                    // The climate zone comes from heating degree days and is stored in the zone
                    // field, then placed into the door sentences.
                    this.zone = ClimateZones(this.h2k.ProgramInformation.Weather.HeatingDegreeDay);
                    // Without any door upgrade entry, no item is built.
                    if (doorUpgrade.Count > 0)
                    {
                        UpgradeItem.Order = Convert.ToInt32(this.h2k.EnergyUpgrades.Settings.Doors.priority);
                        UpgradeItem.UpgradeType = UpgradeType.Doors;
                        UpgradeItem.SOCRatingReduction = (decimal)this.ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRDoorsERSRating.Value);
                        UpgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.HOCUGRDoorsERSRating.Value);
                        UpgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.action_doors;
                        UpgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.URLabels.s_Doors_Relational_statment, HouseOutput.HeatLossBase.ValuesPercent.ExteriorDoors);
                        UpgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_upgrade_windows_doors;
                        UpgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.Doors;
                        foreach (var componentUpgrade in doorUpgrade)
                        {
                            // Upgrade doors are paired with existing doors by Id.
                            Door Component = doorComponet.FirstOrDefault(x => x.Id.Equals(componentUpgrade.Id));
                            calDoorUpgrade = ERSUpgradeHouseInstance.CalculateDoor(componentUpgrade);
                            calDoorComponent = ERSUpgradeHouseInstance.CalculateDoor(Component);
                            // Doors are compared on effective RSI. An improved door goes into
                            // exactly one of the two counters, depending on the upgrade's ENERGY
                            // STAR flag.
                            if (calDoorUpgrade.effective_rsi > calDoorComponent.effective_rsi)
                            {
                                if (calDoorUpgrade.isEnergyStar)
                                {
                                    estarDoors = estarDoors + 1;
                                    comparison = true;
                                }
                                else
                                {
                                    comparison = true;
                                    DoorsCount = DoorsCount + 1;
                                }
                            }
                        }

                        // This records whether the ENERGY STAR option was built, so the general
                        // door bullets are not repeated on the other option.
                        bool eStarNRCDoors = false;
                        if (comparison)
                        {
                            if (estarDoors > 0)
                            {
                                eStarNRCDoors = true;
                                UpgradeOption = new UpgradeOption();
                                // The sentence is filled with the count of ENERGY STAR doors and
                                // the climate zone.
                                UpgradeOption.UpgradeText.Add(string.Format(
                                                                      ResourcesLibrary.ERSReports.URLabels.s04_upgRec_door_estar,
                                                                       estarDoors,
                                                                      this.zone));
                                UpgradeOption.BulletTextList.Add("s01_bullet_doors1", ResourcesLibrary.ERSReports.URLabels.s01_bullet_doors1);
                                UpgradeOption.BulletTextList.Add("s01_bullet_doors2", ResourcesLibrary.ERSReports.URLabels.s01_bullet_doors2);
                                UpgradeOption.BulletTextList.Add("s01_bullet_doors3", ResourcesLibrary.ERSReports.URLabels.s01_bullet_doors3);
                                UpgradeOption.BulletTextList.Add("s01_bullet_doors4", ResourcesLibrary.ERSReports.URLabels.s01_bullet_doors4);
                                UpgradeOption.BulletTextList.Add("s01_bullet_doors5", ResourcesLibrary.ERSReports.URLabels.s01_bullet_doors5);
                                UpgradeItem.OptionList.Add(UpgradeOption);
                            }
                            if (DoorsCount > 0)
                            {
                                UpgradeOption = new UpgradeOption();
                                // These bullets use the same resource texts as the ENERGY STAR
                                // option under s02 keys, minus the second bullet, and are added
                                // only when that option is absent.
                                if (!eStarNRCDoors)
                                {
                                    UpgradeOption.BulletTextList.Add("s02_bullet_doors1", ResourcesLibrary.ERSReports.URLabels.s01_bullet_doors1);
                                    UpgradeOption.BulletTextList.Add("s02_bullet_doors3", ResourcesLibrary.ERSReports.URLabels.s01_bullet_doors3);
                                    UpgradeOption.BulletTextList.Add("s02_bullet_doors4", ResourcesLibrary.ERSReports.URLabels.s01_bullet_doors4);
                                    UpgradeOption.BulletTextList.Add("s02_bullet_doors5", ResourcesLibrary.ERSReports.URLabels.s01_bullet_doors5);
                                }
                                // The sentence is filled with the count of other improved doors
                                // and the climate zone.
                                UpgradeOption.UpgradeText.Add(string.Format(
                                                                      ResourcesLibrary.ERSReports.URLabels.s04_upgRec_door_efficient,
                                                                      DoorsCount, this.zone));
                                UpgradeItem.OptionList.Add(UpgradeOption);
                            }
                            // Both QR codes go onto whichever option was created last: the
                            // non-ENERGY STAR option when DoorsCount is positive, otherwise the
                            // ENERGY STAR option.
                            QRImageOption qrCode = new QRImageOption();
                            qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_WindowsDoorsQRCode1Text;
                            qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_WindowsDoorsQRCode1URL;
                            qrCode.TextItalic = ResourcesLibrary.ERSReports.URLabels.s04_WindowsDoorsQRCode1Italic;
                            UpgradeOption.QRList.Add(qrCode);
                            qrCode = new QRImageOption();
                            qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_DoorsQRCode1Text;
                            qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_DoorsQRCode1URL;
                            UpgradeOption.QRList.Add(qrCode);
                        }

                        // The item is added only when at least one door improved, in which case it
                        // holds one or two options.
                        if (comparison) { this.UpgradeList.Add(UpgradeItem); }
                    }
                }
            }
        }

        /// <summary>
        /// Maps heating degree days to a zone string. Below 3500 gives "1", 3500 up to but not
        /// including 6000 gives "2", and 6000 or more gives "3". For example, 3499 gives "1",
        /// 5999.9 gives "2" and 6000 gives "3".
        /// </summary>
        public static string ClimateZones(decimal heatingDegreeDays)
        {
            string zone = string.Empty;
            if (heatingDegreeDays < 3500)
            {
                zone = "1";
            }
            else if (heatingDegreeDays >= 3500 && heatingDegreeDays < 6000)
            {
                zone = "2";
            }
            else if (heatingDegreeDays >= 6000)
            {
                zone = "3";
            }

            return zone;
        }

        /// <summary>
        /// Counts improved windows into ENERGY STAR and other totals using each upgrade window's
        /// number, then builds one or two options.
        /// </summary>
        private void WindowsUpgrade()
        {
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRWindowsERSRating.Value))
            {
                if (this.h2k.EnergyUpgrades.Settings.Windows != null)
                {
                    bool comparison = false;
                    List<Window> windowUpgrade;
                    windowUpgrade = this.h2k.GetUpgradesByType<Window>();
                    List<Window> windowComponent;
                    windowComponent = this.h2k.GetComponentsByType<Window>();
                    ERSHouseInput.window calWindowUpgrade = new ERSHouseInput.window();
                    ERSHouseInput.window calWindowComponent = new ERSHouseInput.window();
                    int estarWindows = 0;
                    int WindowsCount = 0;
                    // The zone is recomputed here from the same heating degree days, so the field
                    // holds the same value the door step set.
                    this.zone = ClimateZones(this.h2k.ProgramInformation.Weather.HeatingDegreeDay);
                    // With no window upgrade entries, the item is not built at all.
                    if (windowUpgrade.Count > 0)
                    {
                        UpgradeItem UpgradeItem = new UpgradeItem();
                        UpgradeOption UpgradeOption = new UpgradeOption();
                        UpgradeItem.UpgradeType = UpgradeType.Windows;
                        UpgradeItem.Order = Convert.ToInt32(this.h2k.EnergyUpgrades.Settings.Windows.priority);
                        UpgradeItem.SOCRatingReduction = (decimal)this.ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRWindowsERSRating.Value);
                        UpgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.HOCUGRWindowsERSRating.Value);
                        UpgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.action_windows;
                        UpgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.URLabels.s04_bullet_windowsrational, this.HouseOutput.HeatLossBase.ValuesPercent.Windows);
                        UpgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_upgrade_windows_doors;
                        UpgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.Windows;

                        // Walks the upgrade windows one at a time; the using block disposes the
                        // enumerator when the loop ends.
                        using (IEnumerator<Window> enumerator = windowUpgrade.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                Window upgradeComponent = enumerator.Current;
                                UpgradeOption = new UpgradeOption();
                                // Each upgrade window is matched by Id to an existing window
                                // before the calculations run.
                                Window Component = windowComponent.FirstOrDefault(x => x.Id.Equals(upgradeComponent.Id));
                                calWindowUpgrade = ERSUpgradeHouseInstance.CalculateWindow(upgradeComponent);
                                calWindowComponent = ERSUpgradeHouseInstance.CalculateWindow(Component);
                                // Only upgrade windows with a matched existing window and a higher
                                // effective RSI are counted.
                                if (Component != null && calWindowUpgrade.effective_rsi > calWindowComponent.effective_rsi)
                                {
                                    comparison = true;

                                    // Counts add the window's number, so an upgrade entry with
                                    // number 3 adds 3 to the total.
                                    if (calWindowUpgrade.isEnergyStar)
                                    {
                                        estarWindows = estarWindows + calWindowUpgrade.number;
                                    }
                                    else if (calWindowUpgrade.effective_rsi > calWindowComponent.effective_rsi)
                                    {
                                        WindowsCount = WindowsCount + calWindowUpgrade.number;
                                    }
                                }
                            }
                        }

                        // The comparison flag is set only when a window was counted, so an item
                        // reaching this block always gets at least one option.
                        if (comparison)
                        {
                            bool eStarNRCwindCheck = false;
                            if (estarWindows > 0)
                            {
                                eStarNRCwindCheck = true;
                                UpgradeOption = new UpgradeOption();
                                // The ENERGY STAR sentence is filled with the ENERGY STAR window
                                // total and the climate zone.
                                UpgradeOption.UpgradeText.Add(string.Format(
                                                                  ResourcesLibrary.ERSReports.URLabels.s04_upgRec_window_estar,
                                                                   estarWindows,
                                                                  this.zone));
                                comparison = true;

                                // The ENERGY STAR option uses the windowsestar2 text in the second
                                // bullet slot.
                                UpgradeOption.BulletTextList.Add("s04_bullet_windows1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_windows1);
                                UpgradeOption.BulletTextList.Add("s04_bullet_windows2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_windowsestar2);
                                UpgradeOption.BulletTextList.Add("s04_bullet_windows3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_windows3);
                                UpgradeOption.BulletTextList.Add("s04_bullet_windows5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_windows5);

                                QRImageOption qrCode = new QRImageOption();
                                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_WindowsDoorsQRCode1Text;
                                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_WindowsDoorsQRCode1URL;
                                qrCode.TextItalic = ResourcesLibrary.ERSReports.URLabels.s04_WindowsDoorsQRCode1Italic;
                                UpgradeOption.QRList.Add(qrCode);
                                UpgradeItem.OptionList.Add(UpgradeOption);
                            }

                            // The efficient-window option always gets two QR codes of its own, but
                            // it gets the window bullets only when no ENERGY STAR option was
                            // built.
                            if (WindowsCount > 0)
                            {
                                UpgradeOption = new UpgradeOption();
                                UpgradeOption.UpgradeText.Add(string.Format(
                                                       ResourcesLibrary.ERSReports.URLabels.s04_upgRec_window_efficient,
                                                        WindowsCount,
                                                       this.zone));

                                QRImageOption qrCode = new QRImageOption();
                                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_WindowsQRCode2Text;
                                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_WindowsQRCode2URL;
                                UpgradeOption.QRList.Add(qrCode);

                                qrCode = new QRImageOption();
                                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_WindowsQRCode3Text;
                                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_WindowsQRCode3URL;
                                UpgradeOption.QRList.Add(qrCode);
                                if (!eStarNRCwindCheck)
                                {
                                    UpgradeOption.BulletTextList.Add("s04_bullet_windows1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_windows1);
                                    UpgradeOption.BulletTextList.Add("s04_bullet_windows2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_windows2);
                                    UpgradeOption.BulletTextList.Add("s04_bullet_windows3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_windows3);
                                    UpgradeOption.BulletTextList.Add("s04_bullet_windows4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_windows4);
                                    UpgradeOption.BulletTextList.Add("s04_bullet_windows5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_windows5);
                                }
                                UpgradeItem.OptionList.Add(UpgradeOption);
                            }
                            // Reaching this point means at least one window counted, so the item
                            // is added together with its options.
                            this.UpgradeList.Add(UpgradeItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ventilation is passed, under the same two guards, to a static helper that appends into
        /// the shared list.
        /// </summary>
        private void VentilationUpgrade()
        {
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRVentilationERSRating.Value))
            {
                if (this.h2k.EnergyUpgrades.Settings.Ventilation != null)
                {
                    VentilationComponents.VentilationUpgrade(this.ersProgram, this.h2k, this.UpgradeList);
                }
            }
        }

        /// <summary>
        /// Builds one cooling item when the upgrade adds air conditioning or improves on the
        /// existing unit, choosing ENERGY STAR or general text from the upgrade unit's flag.
        /// </summary>
        private void CoolingSystemUpgrade()
        {
            if (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRCoolingERSRating.Value))
            {
                if (this.h2k.EnergyUpgrades.Settings.Cooling != null)
                {
                    HeatingCooling UpgradeEquipment = new HeatingCooling();
                    HeatingCooling ComponentEquipment = new HeatingCooling();
                    bool flag = false;
                    // Only the last HeatingCooling upgrade entry is kept; with none,
                    // UpgradeEquipment stays a new empty object.
                    foreach (var upgrade in this.h2k.GetUpgradesByType<HeatingCooling>())
                    {
                        UpgradeEquipment = upgrade;
                    }

                    // The existing equipment comes from House.HeatingCooling when present;
                    // otherwise a new empty object is used.
                    if (this.h2k.House.HeatingCooling != null)
                    {
                        ComponentEquipment = this.h2k.House.HeatingCooling;
                    }

                    if ((UpgradeEquipment.Type2 != null) && (!string.IsNullOrEmpty(this.ersProgram.ErsResults.Ers.UGRCoolingERSRating.Value)))
                    {
                        // Three cases qualify. First, both have air conditioning with the same
                        // IsCop flag and the upgrade's value is higher, for example 14 against 13.
                        // Second, both have air conditioning but their IsCop flags differ, and the
                        // values are not compared. Third, the upgrade adds air conditioning where
                        // there was none.
                        if ((UpgradeEquipment.Type2.AirConditioning != null && ComponentEquipment.Type2.AirConditioning != null && UpgradeEquipment.Type2.AirConditioning.Specifications.Efficiency.IsCop == ComponentEquipment.Type2.AirConditioning.Specifications.Efficiency.IsCop && UpgradeEquipment.Type2.AirConditioning.Specifications.Efficiency.Value > ComponentEquipment.Type2.AirConditioning.Specifications.Efficiency.Value) ||
                            (UpgradeEquipment.Type2.AirConditioning != null && ComponentEquipment.Type2.AirConditioning != null && UpgradeEquipment.Type2.AirConditioning.Specifications.Efficiency.IsCop != ComponentEquipment.Type2.AirConditioning.Specifications.Efficiency.IsCop ||
                            (UpgradeEquipment.Type2.AirConditioning != null && ComponentEquipment.Type2.AirConditioning == null)))
                        {
                            UpgradeItem UpgradeItem = new UpgradeItem();
                            UpgradeOption UpgradeOption = new UpgradeOption();
                            UpgradeItem.Order = Convert.ToInt32(this.h2k.EnergyUpgrades.Settings.Cooling.priority);
                            UpgradeItem.UpgradeType = UpgradeType.Cooling;
                            UpgradeItem.SOCRatingReduction = (decimal)this.ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.UGRCoolingERSRating.Value);
                            UpgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(this.ersProgram.ErsResults.Ers.HOCUGRCoolingERSRating.Value);
                            UpgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.action_cooling;
                            // The paragraph quotes the space-cooling share of energy use, not a
                            // heat-loss share.
                            UpgradeItem.Paragraph = string.Format(ResourcesLibrary.ERSReports.URLabels.s04_bullet_coolingrational, this.HouseOutput.EnergyInUse.ValuesPercent.SpaceCooling);

                            UpgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_image_ac_icon;
                            UpgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.CoolingSystem;
                            // The ENERGY STAR branch adds its own first bullet and two QR codes;
                            // the other branch adds a general first bullet and three QR codes.
                            if (UpgradeEquipment.Type2.AirConditioning.EquipmentInformation.EnergyStar)
                            {
                                // Order is assigned again with the same priority, this time parsed
                                // from its string form.
                                UpgradeItem.Order = int.Parse(this.h2k.EnergyUpgrades.Settings.Cooling.priority.ToString());
                                UpgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_spaceCooling_estarAC);
                                UpgradeOption.BulletTextList.Add("s04_bullet_coolingestar1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_coolingestar1);
                                UpgradeOption.BulletTextList.Add("s04_bullet_cooling2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_cooling2);
                                UpgradeOption.BulletTextList.Add("s04_bullet_cooling3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_cooling3);
                                UpgradeOption.BulletTextList.Add("s04_bullet_cooling4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_cooling4);
                                UpgradeOption.BulletTextList.Add("s04_bullet_cooling5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_cooling5);
                                QRImageOption qrCode = new QRImageOption();
                                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode28Text;
                                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode28URL;
                                qrCode.TextItalic = ResourcesLibrary.ERSReports.URLabels.Air_Conditioning_Your_Home;
                                UpgradeOption.QRList.Add(qrCode);
                                qrCode = new QRImageOption();
                                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode29Text;
                                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode29URL;
                                UpgradeOption.QRList.Add(qrCode);
                                flag = true;
                            }
                            else
                            {
                                UpgradeItem.Order = int.Parse(this.h2k.EnergyUpgrades.Settings.Cooling.priority.ToString());
                                UpgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_spaceCooling_efficientAC);
                                UpgradeOption.BulletTextList.Add("s04_bullet_cooling1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_cooling1);
                                UpgradeOption.BulletTextList.Add("s04_bullet_cooling2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_cooling2);
                                UpgradeOption.BulletTextList.Add("s04_bullet_cooling3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_cooling3);
                                UpgradeOption.BulletTextList.Add("s04_bullet_cooling4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_cooling4);
                                UpgradeOption.BulletTextList.Add("s04_bullet_cooling5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_cooling5);
                                QRImageOption qrCode = new QRImageOption();
                                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode28Text;
                                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode28URL;
                                qrCode.TextItalic = ResourcesLibrary.ERSReports.URLabels.Air_Conditioning_Your_Home;
                                UpgradeOption.QRList.Add(qrCode);
                                qrCode = new QRImageOption();
                                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode30Text;
                                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode30URL;
                                UpgradeOption.QRList.Add(qrCode);
                                qrCode = new QRImageOption();
                                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode31Text;
                                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode31URL;
                                UpgradeOption.QRList.Add(qrCode);
                                flag = true;
                            }
                            UpgradeItem.OptionList.Add(UpgradeOption);
                            // Both branches set flag, so the item is always added once this point
                            // is reached.
                            if (flag)
                            {
                                this.UpgradeList.Add(UpgradeItem);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a water conservation item when the ULFTOILETS count is positive and greater than
        /// the LFTOILETS count, for example 2 against 1; otherwise it returns null. The item never
        /// receives an Order, and HouseUpgrades stores it on HouseOutput instead of in the sorted
        /// list.
        /// </summary>
        public UpgradeItem WaterConservation()
        {
            UpgradeItem UpgradeItem = null;
            if (this.ersProgram.ErsResults.Tsv.ULFTOILETS.Value > 0 && this.ersProgram.ErsResults.Tsv.ULFTOILETS.Value > this.ersProgram.ErsResults.Tsv.LFTOILETS.Value)
            {
                UpgradeItem = new UpgradeItem();
                UpgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.s04_toilet;
                UpgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_ToiletIcon;
                UpgradeItem.UpgradeType = UpgradeType.WaterConservation;
                UpgradeItem.Paragraph = ResourcesLibrary.ERSReports.URLabels.s04_waterconservationrational;
                UpgradeItem.AdvisorComments = this.ersProgram.ErsOptions.RURComments.WaterConservation;
                // The item holds a single option with the low-flow toilet sentence, five bullets
                // and one QR code.
                UpgradeOption UpgradeOption = new UpgradeOption();
                UpgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s04_upgRec_waterCon_LfToilet);
                UpgradeOption.BulletTextList.Add("s04_bullet_waterconservation1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_waterconservation1);
                UpgradeOption.BulletTextList.Add("s04_bullet_waterconservation2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_waterconservation2);
                UpgradeOption.BulletTextList.Add("s04_bullet_waterconservation3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_waterconservation3);
                UpgradeOption.BulletTextList.Add("s04_bullet_waterconservation4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_waterconservation4);
                UpgradeOption.BulletTextList.Add("s04_bullet_waterconservation5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_waterconservation5);
                QRImageOption qrCode = new QRImageOption();
                qrCode.Text = ResourcesLibrary.ERSReports.URLabels.s04_WaterConversationQRCode1Text;
                qrCode.Url = ResourcesLibrary.ERSReports.URLabels.s04_WaterConversationURL;
                UpgradeOption.QRList.Add(qrCode);
                UpgradeItem.OptionList.Add(UpgradeOption);
            }

            return UpgradeItem;
        }
    }
}
