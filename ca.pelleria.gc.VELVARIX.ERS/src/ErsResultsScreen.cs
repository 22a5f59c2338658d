/*
 * Shows energy-rating results for one or more houses on three tabs: base, upgrade and advanced.
 * PopulateScreen splits each house's Results into base and upgrade lists, drops HOC and ROC rows
 * the options leave off, stores the option flags, and then calls OnLanguageChange to do all the
 * drawing. OnLanguageChange reapplies localized resources, rebuilds both list views and then fills
 * the text boxes. The list views must be built first, because UpdateListView sets ERS, SOC and
 * upgradeSOC, which the base and upgrade percent figures read. Most totals come from
 * ersResults.Tsv, divided by 1000 and rounded. Per-fuel net values come from the matching Results
 * row.
 */
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace ca.pelleria.gc.VELVARIX.ERS {
    /// <summary>
    /// The class for the ERS Results.
    /// </summary>
    public partial class ErsResultsScreen : BaseScreen {
        /// <summary>
        /// The list of result houses for the base.
        /// </summary>
        private List<Results> baseResults = new List<Results>();

        /// <summary>
        /// The list of result houses for the upgrades.
        /// </summary>
        private List<Results> upgradeResults = new List<Results>();

        /// <summary>
        /// The unit conversion factor used for consumption.
        /// </summary>
        private decimal conversionFactor = 1;

        /// <summary>
        /// Copied from the options in PopulateScreen. When this and isRocChecked are both true, the
        /// ROC row becomes the source of SOC and upgradeSOC, and the ENERGY STAR panel on the
        /// advanced tab is shown.
        /// </summary>
        public bool energyStarChk;

        /// <summary>
        /// Holds Main.ApplyReducedOperatingConditions from the last PopulateScreen call.
        /// UpdateListView and the advanced tab read it together with energyStarChk.
        /// </summary>
        public bool isRocChecked;

        /// <summary>
        /// Net consumption of the "Reference" row, taken from the last list view rebuild. It is the
        /// denominator of both percent-better-than-reference figures, and a value of 0 leaves those
        /// figures at 0.
        /// </summary>
        public decimal ERS;

        /// <summary>
        /// Net consumption of the base SOC row, or of the ROC row when energyStarChk and
        /// isRocChecked are both set. If more than one row matches, the last one in the list wins.
        /// </summary>
        public decimal SOC;

        /// <summary>
        /// Set like SOC, but only from upgrade rows whose Type is "AllUpgrades". It feeds the
        /// upgrade tab's percent-better-than-reference figure.
        /// </summary>
        public decimal upgradeSOC;

        /// <summary>
        /// An instance of the ERS Results object.
        /// </summary>
        private ErsResults ersResults;

        /// <summary>
        /// An instance of the building type for the house.
        /// </summary>
        private building_types buildingType;
        public ErsResultsScreen() {
            InitializeComponent();
        }

        /// <summary>
        /// Walks the control tree depth first and applies the resource entry keyed by each
        /// control's Name. ColumnHeaders are not in any Controls collection, so OnLanguageChange
        /// has to apply them separately.
        /// </summary>
        protected void RefreshUI(ComponentResourceManager formResource, Control topControl) {

            // A null manager or control ends that branch quietly, so a null child only stops its
            // own subtree.
            if (formResource == null || topControl == null)
                return;

            formResource.ApplyResources(topControl, topControl.Name);

            foreach (Control child in topControl.Controls) {
                RefreshUI(formResource, child);
            }
        }

        /// <summary>
        /// Populates the screen.
        /// </summary>
        /// <param name="resultHouses">The list of result houses to display.</param>
        public void PopulateScreen(ErsResults ersResults, List<HouseFile> resultHouses, ErsOptions programOptions) {

            // Only houses that carry results are used. If none do, the method returns before
            // clearing anything, so results shown earlier stay on screen.
            List<HouseFile> filteredResults = resultHouses.Where(h => h.AllResults != null).ToList();
            if ((filteredResults == null) || (filteredResults.Count == 0)) {
                return;
            }
            // Both lists are emptied first so repeated calls replace earlier results instead of
            // adding to them.
            baseResults.Clear();
            upgradeResults.Clear();

            foreach (HouseFile house in filteredResults) {
                // Rows typed Base go to the base list and every other type goes to the upgrade
                // list.
                List<Results> l = house.AllResults.Where(r => r.Type == ResultsType.Base).ToList();
                if ((l != null) && (l.Count > 0)) {
                    baseResults.AddRange(l);
                }
                l = house.AllResults.Where(r => r.Type != ResultsType.Base).ToList();
                if ((l != null) && (l.Count > 0)) {
                    upgradeResults.AddRange(l);
                }
            }
            // The factor comes from the first house only: 1 when its UI units are "Metric",
            // otherwise the library's metric volume factor.
            conversionFactor = filteredResults[0].UiUnits == "Metric" ? Decimal.One : (decimal)Conversions.GetFactor(eConversionType.Volume, eUnitType.Metric);

            // Like the unit choice, the building type comes from the first house and controls the
            // multi-unit labels on the base tab.
            buildingType = filteredResults[0].House.Specifications.BuildingType;

            // This is checked before FilterResults runs, so it reflects the upgrade count before
            // HOC and ROC rows are removed.
            UpgradeTab.Enabled = upgradeResults.Count > 0;
            this.ersResults = ersResults;
            // Filtering happens in place on the shared lists, so the removed rows are gone for
            // every later redraw until PopulateScreen runs again.
            FilterResults(baseResults, programOptions);
            FilterResults(upgradeResults, programOptions);
            // The flags must be set before OnLanguageChange, because UpdateListView reads them to
            // choose the SOC source.
            energyStarChk = programOptions.ReducedOperatingConditions.IsEnergyStar;
            isRocChecked = programOptions.Main.ApplyReducedOperatingConditions;
            OnLanguageChange();
        }

        /// <summary>
        /// Removes rows from the list in place by house code: "HOC" rows when household operating
        /// conditions are off, and "ROC" rows when reduced operating conditions are off. An empty
        /// or null list is left as it is.
        /// </summary>
        private void FilterResults(List<Results> data, ErsOptions programOptions) {

            //Filters for Household Operating Conditions
            if (data == null || data.Count == 0) {
                return;
            }

            if (!programOptions.Main.ApplyHouseholdOperatingConditions) {

                data.RemoveAll(x => x.HouseCode.Equals("HOC"));

            }


            //Filters for Reduced Operating Conditions
            if (!programOptions.Main.ApplyReducedOperatingConditions) {
                data.RemoveAll(x => x.HouseCode.Equals("ROC"));
            }
        }

        /// <summary>
        /// Updates the list view.
        /// </summary>
        /// <param name="data">The data to use to build the list.</param>
        /// <param name="resultsList">The list to update.</param>
        /// <param name="decimalPlaces">The number of decimal places to display the consumption values to.</param>
        private void UpdateListView(List<Results> data, ListView resultsList, bool isBase, int decimalPlaces = 2) {
            // With no target list there is nothing to clear or fill.
            if (resultsList == null) {
                return;
            }
            // Items are cleared before the data check, so an empty or null data list leaves the
            // view empty.
            resultsList.Items.Clear();
            if ((data == null) || (data.Count == 0)) {
                return;
            }
            ListViewItem item = new ListViewItem("");
            // Rows coded "HCV" never appear and never set ERS or SOC. The item declared above is
            // replaced on each pass.
            foreach (Results result in data.Where(r => r.HouseCode != "HCV")) {
                // Only the last column is filled. The two empty sub-items hold the places of the
                // AEC and AEP columns.
                item = new ListViewItem(CurrentLanguage == LanguageOptions.French ? result.Labels.French : result.Labels.English);
                item.SubItems.Add("");
                item.SubItems.Add("");
                decimal RenewableElecGen = 0.0M;
                // For rows other than the user house, the reference, and codes starting with "ON",
                // unused photovoltaic output (available minus utilized) is taken off the total.
                if (result.HouseCode != "UserHouse" && result.HouseCode != "Reference" && result.HouseCode.Substring(0, 2) != "ON") {
                    RenewableElecGen = (result.Monthly.Load.PhotoVoltaicAvailable.Annual - result.Monthly.Load.PhotoVoltaicUtilized.Annual);
                }
                // The net value is clamped at zero and rounded. For example, a total of 120.456
                // with 10 available and 4 utilized gives 120.456 − 6 = 114.456, shown as "114.46".
                string netEnergyConsumption = Decimal.Round(Math.Max(0, result.Annual.Consumption.Total - RenewableElecGen), decimalPlaces).ToString();
                item.SubItems.Add(netEnergyConsumption);
                if (result.HouseCode == "Reference") {
                    // ERS is parsed back from the rounded text, so it carries the same two-place
                    // rounding as the list.
                    ERS = Convert.ToDecimal(netEnergyConsumption);
                }
                if (isBase) {
                    // When both flags are set, the ROC row supplies SOC in place of the SOC row.
                    if (energyStarChk && isRocChecked) {
                        if (result.HouseCode == "ROC") {
                            SOC = Convert.ToDecimal(netEnergyConsumption);
                        }
                    } else {
                        if (result.HouseCode == "SOC") {
                            SOC = Convert.ToDecimal(netEnergyConsumption);
                        }
                    }
                } else {
                    // Only the combined-upgrades row feeds upgradeSOC; single-upgrade rows are
                    // listed but not used for it.
                    if ((string)result.Type == "AllUpgrades") {
                        if (energyStarChk && isRocChecked) {
                            if (result.HouseCode == "ROC") {
                                upgradeSOC = Convert.ToDecimal(netEnergyConsumption);
                            }
                        } else {
                            if (result.HouseCode == "SOC") {
                                upgradeSOC = Convert.ToDecimal(netEnergyConsumption);
                            }
                        }

                    }
                }

                resultsList.Items.Add(item);
            }
        }

        /// <summary>
        /// Handles the language change event.
        /// </summary>
        protected override void OnLanguageChange() {
            // A fresh manager is needed so the resources resolve for the current UI culture.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErsResultsScreen));
            RefreshUI(resources, this);
            // The column headers are reapplied by name because RefreshUI only reaches Controls.
            resources.ApplyResources(BaseHouseNameColumn, "BaseHouseNameColumn");
            resources.ApplyResources(BaseAecColumn, "BaseAecColumn");
            resources.ApplyResources(BaseAepColumn, "BaseAepColumn");
            resources.ApplyResources(UpgradeHouseNameColumn, "UpgradeHouseNameColumn");
            resources.ApplyResources(UpgradeAecColumn, "UpgradeAecColumn");
            resources.ApplyResources(UpgradeAepColumn, "UpgradeAepColumn");
            // The list views must be rebuilt before the base and upgrade boxes, since this sets
            // ERS, SOC and upgradeSOC.
            UpdateListView(baseResults, BaseResultsListView, true, 2);
            UpdateListView(upgradeResults, UpgradeResultsListView, false, 2);
            resultsScreenAdvancedPopulateTextBoxes();
            resultsScreenBasePopulateTextBoxes();
            // The upgrade boxes are filled only when upgrade rows exist. Otherwise they keep
            // whatever they showed before.
            if (upgradeResults.Count > 0) {
                resultsScreenUpgradePopulateTextBoxes();
            }
        }

        private void resultsScreenBasePopulateTextBoxes() {
            decimal percentBetterRefHse = 0.0M;
            decimal equipment;
            // Takes the first base row whose code equals the data set value (for example "SOC" or
            // "ROC"). If none matches, an empty Results is used, and the per-fuel net block below
            // runs only when its Annual.Consumption is non-null.
            Results sResult = baseResults.Where(r => r.HouseCode == ersResults.Tsv.DataSet.Value).FirstOrDefault();


            if (sResult == null) {
                sResult = new Results();
            }

            // The "ROC applied" note shows only when the data set is ROC.
            lblRocApplied.Visible = ersResults.Tsv.DataSet.Value == "ROC" ? true : false;

            // Multi-unit labels and the unit count show for any building type other than single
            // detached. The count is dwelling units plus non-residential units.
            bool flag = buildingType != building_types.Single_Detached;
            lblMurbType.Visible = flag;
            lblMurbTypeUG.Visible = flag;
            lblNumUnits.Visible = flag;
            txtNumUnits.Visible = flag;
            txtNumUnits.Text = buildingType != building_types.Single_Detached ? (ersResults.Tsv.NumDwellingUnits.Value + ersResults.Tsv.NumNonResUnits.Value).ToString() : "0";
            // A multi-attached building replaces the unit label on both tabs with the
            // whole-building text.
            if (buildingType == building_types.Multi_Attached) {
                lblMurbType.Text = Resources.Labels.lblMurbTypeWhole;
                lblMurbTypeUG.Text = Resources.Labels.lblMurbTypeWhole;
            }
            txtRating.Text = ersResults.Tsv.ERSRating.Value.ToString();
            txtEUI.Text = ersResults.Tsv.ERSEnergyIntensity.Value.ToString();
            // The energy-intensity box turns tomato-coloured when its value is greater than the
            // rating value, and goes back to the window colour otherwise.
            if (ersResults.Tsv.ERSEnergyIntensity.Value > ersResults.Tsv.ERSRating.Value) {
                txtEUI.BackColor = Color.Tomato;
            } else {
                txtEUI.BackColor = SystemColors.Window;
            }
            txtGHG.Text = Math.Round(ersResults.Tsv.ERSGHG.Value, 1).ToString();
            // Percent better than reference is 100 × (ERS − SOC) / ERS. For example, ERS 150 and
            // SOC 120 give 20, shown as "20" with the "Lower" wording. A negative result switches
            // to "Higher" and shows the absolute value.
            if (ERS != 0) {
                percentBetterRefHse = 100 * ((ERS - SOC) / ERS);
            }
            lblPercentToRefHse.Text = String.Format(Resources.Labels.PercentThan,
                percentBetterRefHse >= 0 ? Resources.Labels.Lower : Resources.Labels.Higher,
                Resources.Labels.RefHse);
            txtPercentToRefHse.Text = Convert.ToString(Math.Abs(Math.Round(percentBetterRefHse, 1)));
            txtRefHse.Text = ersResults.Tsv.ERSRefHouseRating.Value.ToString();
            txtNatAch.Text = ersResults.Tsv.EGHCritNatACH.Value.ToString();
            txtQTot.Text = Math.Round(ersResults.Tsv.Qtot.Value, 1).ToString();
            txtQWarn.Text = ersResults.Tsv.Qwarn.Value.ToString();
            // The Tsv energy fields are divided by 1000 and shown to two places. For example,
            // 45678 becomes 45.68.
            txtSpaceHeating.Text = Math.Round(ersResults.Tsv.EGHSpaceEnergy.Value / 1000, 2).ToString();
            txtSpaceCooling.Text = Math.Round(ersResults.Tsv.ERSSpaceCoolEnergy.Value / 1000, 2).ToString();
            txtDhw.Text = Math.Round(ersResults.Tsv.ERSWaterHeatingEnergy.Value / 1000, 2).ToString();
            txtVentElect.Text = Math.Round(ersResults.Tsv.ERSVentilationEnergy.Value / 1000, 2).ToString();
            // Baseloads are lighting and appliance energy plus other electrical energy.
            equipment = ersResults.Tsv.ERSLightApplianceEnergy.Value + ersResults.Tsv.ERSOtherElecEnergy.Value;
            txtBaseloads.Text = Math.Round(equipment / 1000, 2).ToString();
            txtTotalAec.Text = Math.Round(ersResults.Tsv.EGHFconTotal.Value / 1000, 2).ToString();
            txtElectGen.Text = Math.Round(ersResults.Tsv.ERSRenewableElec.Value / 1000, 2).ToString();
            txtAnnualSolarDhw.Text = Math.Round(ersResults.Tsv.ERSRenewableSolar.Value / 1000, 2).ToString();
            // Total production is renewable electricity plus solar hot water. Net, on the next
            // line, is total consumption minus the separate renewable production field.
            txtTotalAep.Text = Math.Round((ersResults.Tsv.ERSRenewableElec.Value + ersResults.Tsv.ERSRenewableSolar.Value) / 1000, 2).ToString();
            txtNet.Text = Math.Round(((ersResults.Tsv.EGHFconTotal.Value - ersResults.Tsv.ERSRenewableProd.Value) / 1000), 2).ToString();
            // The window-to-wall ratio is shown as a percent to one place. For example, 0.1734 is
            // shown as 17.3.
            if (ersResults.RefHse != null) {
                txtFDWR.Text = Math.Round(ersResults.RefHse.theHouseFDWR.Value * 100, 1).ToString();
            }
            if (ersResults.RefHse != null) {
                txtRefHseFDWR.Text = Math.Round(ersResults.RefHse.theRefHseFDWR.Value * 100, 1).ToString();
            }

            // Each design-load box is filled only when its field exists, and is shown divided by
            // 1000 to one place.
            if (ersResults.Tsv.EGHDesHtLoss != null) {
                txtDesignHeatLoss.Text = Math.Round(ersResults.Tsv.EGHDesHtLoss.Value / 1000, 1).ToString();
            }
            if (ersResults.Ers.ERSDesCoolLoss != null)
                txtDesignHeatGain.Text = Math.Round(ersResults.Ers.ERSDesCoolLoss.Value / 1000, 1).ToString();
            // Gross fuel use is shown in native units, rounded to whole numbers. Wood is
            // multiplied by 1000 before display.
            txtElectricityKwh.Text = Math.Round(ersResults.Tsv.EGHFconElec.Value, 0).ToString();
            txtNaturalGasM3.Text = Math.Round(ersResults.Tsv.EGHFconNGas.Value, 0).ToString();
            txtOilL.Text = Math.Round(ersResults.Tsv.EGHFconOil.Value, 0).ToString();
            txtWoodKg.Text = Math.Round(ersResults.Tsv.EGHFconWood.Value * 1000, 0).ToString();
            txtPropaneL.Text = Math.Round(ersResults.Tsv.EGHFconProp.Value, 0).ToString();
            // The GJ boxes use fixed per-unit factors. For electricity, 10000 kWh × 0.0036 gives
            // 36.0 GJ. Wood GJ comes from its own field instead of a factor.
            txtElectricityGJ.Text = Math.Round(ersResults.Tsv.EGHFconElec.Value * 0.0036M, 1).ToString();
            txtNaturalGasGJ.Text = Math.Round(ersResults.Tsv.EGHFconNGas.Value * 0.037259M, 1).ToString();
            txtOilGJ.Text = Math.Round(ersResults.Tsv.EGHFconOil.Value * 0.038524M, 1).ToString();
            txtWoodGJ.Text = Math.Round(ersResults.Tsv.EGHFconWoodGJ.Value, 1).ToString();
            txtPropaneGJ.Text = Math.Round(ersResults.Tsv.EGHFconProp.Value * 0.0256M, 1).ToString();

            if (sResult.Annual.Consumption != null) {
                txtNaturalGasM3Net.Text = Math.Round(sResult.Annual.Consumption.NaturalGas.TotalInCubicMetres, 0).ToString();
                txtOilLNet.Text = Math.Round(sResult.Annual.Consumption.Oil.TotalInLitres, 0).ToString();
                txtPropaneLNet.Text = Math.Round(sResult.Annual.Consumption.Propane.TotalInLitres, 0).ToString();
                // Net electricity is reduced by any wind credit converted from kWh to GJ, with a
                // floor of zero. The kWh box is then worked back from that reduced GJ value so the
                // two boxes agree.
                decimal elecGJ = sResult.Annual.Consumption.Electrical.TotalInGigaJoules;
                if (ersResults.Tsv.Credit_Wind.Value > 0) {
                    elecGJ = Math.Max(0, (elecGJ - Conversions.KiloWattHoursToGigaJoules(ersResults.Tsv.Credit_Wind.Value)));
                }
                txtElectricityGJNet.Text = Math.Round(elecGJ, 1).ToString();
                txtElectricityKwhNet.Text = Math.Round(Conversions.GigaJoulesToKiloWattHours(elecGJ), 0).ToString();
                txtNaturalGasGJNet.Text = Math.Round(((Consummable)sResult.Annual.Consumption.NaturalGas).TotalInGigaJoules, 1).ToString();
                txtOilGJNet.Text = Math.Round(((Consummable)sResult.Annual.Consumption.Oil).TotalInGigaJoules, 1).ToString();
                txtWoodGJNet.Text = Math.Round(((Consummable)sResult.Annual.Consumption.Wood).TotalInGigaJoules, 1).ToString();
                // Net wood mass starts from the gross Tsv wood value, not from the row. It is
                // reduced by the solar hot-water contribution, converted to wood tonnes × 1000,
                // only when solar is positive and the hot-water secondary fuel is wood.
                decimal woodKg = ersResults.Tsv.EGHFconWood.Value * 1000;
                if (ersResults.Tsv.ERSRenewableSolar.Value > 0 && DomesticHotWater.IsHotWaterSourceWood(ersResults.Tsv.baseHotWaterSecondaryFuelCode)) {
                    woodKg = woodKg - ((decimal)Conversions.GigaJoulesToTonneOfWood((double)sResult.Monthly.SolarHotWaterEnergyContribution.Annual, ersResults.Tsv.baseHotWaterSecondaryFuelCode) * 1000M);
                }
                txtWoodKgNet.Text = Math.Round(woodKg, 0).ToString();
                txtPropaneGJNet.Text = Math.Round(((Consummable)sResult.Annual.Consumption.Propane).TotalInGigaJoules, 1).ToString();
            }
        }

        private void resultsScreenUpgradePopulateTextBoxes() {
            decimal upgradePercentBetterRefHse = 0.0M;
            decimal upgradePercentBetterBaseHse = 0.0M;
            // For the SOC data set, takes the first SOC row of type AllUpgrades. For ROC, takes
            // the first ROC upgrade row of any type. Any other data set leaves an empty Results.
            Results sResult = new Results();
            if (ersResults.Tsv.DataSet.Value == "SOC") {
                for (int i = 0; i < upgradeResults.Count; i++) {
                    if (upgradeResults[i].HouseCode == "SOC" && upgradeResults[i].TypeXml == "AllUpgrades") {
                        sResult = upgradeResults[i];
                        break;
                    }
                }
            } else if (ersResults.Tsv.DataSet.Value == "ROC") {
                for (int i = 0; i < upgradeResults.Count; i++) {
                    if (upgradeResults[i].HouseCode == "ROC") {
                        sResult = upgradeResults[i];
                        break;
                    }
                }
            }

            // The matching base row is chosen the same way, without the type test, and is the
            // baseline for the savings percentages.
            Results bResult = new Results();
            if (ersResults.Tsv.DataSet.Value == "SOC") {
                for (int i = 0; i < baseResults.Count; i++) {
                    if (baseResults[i].HouseCode == "SOC") {
                        bResult = baseResults[i];
                        break;
                    }
                }
            } else if (ersResults.Tsv.DataSet.Value == "ROC") {
                for (int i = 0; i < baseResults.Count; i++) {
                    if (baseResults[i].HouseCode == "ROC") {
                        bResult = baseResults[i];
                        break;
                    }
                }
            }

            lblRocAppliedUG.Visible = ersResults.Tsv.DataSet.Value == "ROC" ? true : false;

            txtRatingUG.Text = ersResults.Tsv.UGRERSRating.Value.ToString();
            txtEUIUG.Text = ersResults.Tsv.UGRERSEnergyIntensity.Value.ToString();
            txtGHGUG.Text = ersResults.Tsv.UGRERSGHG.Value.ToString();
            txtRefHseUG.Text = ersResults.Tsv.ERSRefHouseRating.Value.ToString();
            if (ERS != 0) {
                // Worked like the base figure, with upgradeSOC in place of SOC.
                upgradePercentBetterRefHse = 100 * ((ERS - upgradeSOC) / ERS);
            }
            lblPercentToRefHseUG.Text = String.Format(Resources.Labels.PercentThan,
                upgradePercentBetterRefHse >= 0 ? Resources.Labels.Lower : Resources.Labels.Higher,
                Resources.Labels.RefHse);
            txtPercentToRefHseUG.Text = Convert.ToString(Math.Abs(Math.Round(upgradePercentBetterRefHse, 1)));
            txtBaseHouse.Text = ersResults.Tsv.ERSRating.Value.ToString();
            if (ersResults.Tsv.ERSRating.Value != 0) {
                // This percentage compares rating values, not consumption. For example, a base
                // rating of 100 and an upgrade rating of 80 give 20, shown with the "Lower"
                // wording.
                upgradePercentBetterBaseHse = 100 * ((decimal)ersResults.Tsv.ERSRating.Value - (decimal)ersResults.Tsv.UGRERSRating.Value) / (decimal)ersResults.Tsv.ERSRating.Value;
            }
            lblPercentToBaseHseUG.Text = String.Format(Resources.Labels.PercentThan,
                upgradePercentBetterBaseHse >= 0 ? Resources.Labels.Lower : Resources.Labels.Higher,
                Resources.Labels.BaseHse);
            txtPercentToBaseHseUG.Text = Convert.ToString(Math.Abs(Math.Round(upgradePercentBetterBaseHse, 1)));
            txtNatAchUG.Text = ersResults.Tsv.UGRCritNatACH.Value.ToString();
            AirQuality aqSpecs = new AirQuality();
            txtQTotUG.Text = Math.Round(ersResults.Tsv.upgradeCriticalMonthTotal, 1).ToString();
            txtSpaceHeatingUG.Text = Math.Round(ersResults.Tsv.UGRSpaceEnergy.Value / 1000, 2).ToString();
            txtSpaceCoolingUG.Text = Math.Round(ersResults.Tsv.UGRERSSpaceCoolEnergy.Value / 1000, 2).ToString();
            txtDhwUG.Text = Math.Round(ersResults.Tsv.UGRERSWaterHeatingEnergy.Value / 1000, 2).ToString();
            txtVentElectUG.Text = Math.Round(ersResults.Tsv.UGRERSVentilationEnergy.Value / 1000, 2).ToString();
            txtBaseloadsUG.Text = Math.Round((ersResults.Tsv.UGRERSLightApplianceEnergy.Value + ersResults.Tsv.UGRERSOtherElecEnergy.Value) / 1000, 2).ToString();
            txtTotalAecUG.Text = Math.Round(ersResults.Tsv.UGRFconTotal.Value / 1000, 2).ToString();
            txtElectGenUG.Text = Math.Round(ersResults.Ers.UGRERSRenewableElec.Value / 1000, 2).ToString();
            txtAnnualSolarDhwUG.Text = Math.Round(ersResults.Ers.UGRERSRenewableSolar.Value / 1000, 2).ToString();
            txtTotalAepUG.Text = Math.Round((ersResults.Ers.UGRERSRenewableElec.Value + ersResults.Ers.UGRERSRenewableSolar.Value) / 1000, 2).ToString();
            txtNetUG.Text = Math.Round(((ersResults.Tsv.UGRFconTotal.Value - ersResults.Ers.UGRERSRenewableProd.Value) / 1000), 2).ToString();
            decimal[] fdwr = new decimal[2];
            if (ersResults.RefHse != null) {
                if (ersResults.RefHse.theHouseFDWR != null) {
                    txtFDWRUG.Text = Math.Round(ersResults.RefHse.theHouseFDWR.Value * 100, 1).ToString();
                }
            }
            if (ersResults.Tsv.EGHDesHtLoss != null) {
                txtDesignHeatLossUG.Text = Math.Round(ersResults.Tsv.UGRDesHtLoss.Value / 1000, 1).ToString();
            }
            // Design heat gain here comes from the selected upgrade row's cooling load rate, not
            // from ersResults.
            txtDesignHeatGainUG.Text = Math.Round((sResult.Other.DesignCoolLossRate / 1000), 1).ToString();
            txtElectricityKwhUG.Text = Math.Round(ersResults.Tsv.UGRFconElec.Value, 0).ToString();
            txtNaturalGasM3UG.Text = Math.Round(ersResults.Tsv.UGRFconNGas.Value, 0).ToString();
            txtOilLUG.Text = Math.Round(ersResults.Tsv.UGRFconOil.Value, 0).ToString();
            txtWoodKgUG.Text = Math.Round(ersResults.Tsv.UGRFconWood.Value * 1000, 0).ToString();
            txtPropaneLUG.Text = Math.Round(ersResults.Tsv.UGRFconProp.Value, 0).ToString();
            // These use the same per-unit GJ factors as the base tab.
            txtElectricityGJUG.Text = Math.Round(ersResults.Tsv.UGRFconElec.Value * 0.0036M, 1).ToString();
            txtNaturalGasGJUG.Text = Math.Round(ersResults.Tsv.UGRFconNGas.Value * 0.037259M, 1).ToString();
            txtOilGJUG.Text = Math.Round(ersResults.Tsv.UGRFconOil.Value * 0.038524M, 1).ToString();
            txtPropaneGJUG.Text = Math.Round(ersResults.Tsv.UGRFconProp.Value * 0.0256M, 1).ToString();

            if (sResult.Annual.Consumption != null) {
                txtElectricityKwhNetUG.Text = Math.Round(sResult.Annual.Consumption.Electrical.TotalInKiloWattHours, 0).ToString();
                txtNaturalGasM3NetUG.Text = Math.Round(sResult.Annual.Consumption.NaturalGas.TotalInCubicMetres, 0).ToString();
                txtOilLNetUG.Text = Math.Round(sResult.Annual.Consumption.Oil.TotalInLitres, 0).ToString();
                // When solar hot water is positive and the upgrade hot-water secondary fuel is
                // wood, wood mass goes down by the solar share and wood GJ goes up by it.
                decimal woodKg = (ersResults.Tsv.UGRFconWood.Value * 1000);
                decimal woodGJ = ((Consummable)sResult.Annual.Consumption.Wood).TotalInGigaJoules;
                if ((ersResults.Ers.UGRERSRenewableSolar.Value > 0) && (DomesticHotWater.IsHotWaterSourceWood(ersResults.Tsv.upgradeHotWaterSecondaryFuelCode))) {
                    woodKg = woodKg - ((decimal)Conversions.GigaJoulesToTonneOfWood((double)sResult.Monthly.SolarHotWaterEnergyContribution.Annual, ersResults.Tsv.upgradeHotWaterSecondaryFuelCode) * 1000M);
                    woodGJ += sResult.Monthly.SolarHotWaterEnergyContribution.Annual;
                }
                txtWoodKgNetUG.Text = Math.Round(woodKg, 0).ToString();
                // The adjusted wood GJ goes into the gross wood GJ box. The net wood GJ box below
                // shows the row's unadjusted value.
                txtWoodGJUG.Text = Math.Round(woodGJ, 1).ToString();
                txtPropaneLNetUG.Text = Math.Round(sResult.Annual.Consumption.Propane.TotalInLitres, 0).ToString();
                txtElectricityGJNetUG.Text = Math.Round(sResult.Annual.Consumption.Electrical.TotalInGigaJoules, 1).ToString();
                txtNaturalGasGJNetUG.Text = Math.Round(((Consummable)sResult.Annual.Consumption.NaturalGas).TotalInGigaJoules, 1).ToString();
                txtOilGJNetUG.Text = Math.Round(((Consummable)sResult.Annual.Consumption.Oil).TotalInGigaJoules, 1).ToString();
                txtWoodGJNetUG.Text = Math.Round(((Consummable)sResult.Annual.Consumption.Wood).TotalInGigaJoules, 1).ToString();
                txtPropaneGJNetUG.Text = Math.Round(((Consummable)sResult.Annual.Consumption.Propane).TotalInGigaJoules, 1).ToString();

                // Each savings figure is 100 × (base − upgrade) / base, rounded to whole percent.
                // For example, 50 GJ base and 40 GJ upgrade give "20". A zero base shows "0"
                // instead of dividing.
                if (bResult.Annual.Consumption != null) {
                    if (bResult.Annual.Consumption.Electrical.TotalInGigaJoules != 0) {
                        txtElectricitySavUG.Text = Math.Round(100 * ((bResult.Annual.Consumption.Electrical.TotalInGigaJoules - sResult.Annual.Consumption.Electrical.TotalInGigaJoules) / bResult.Annual.Consumption.Electrical.TotalInGigaJoules), 0).ToString();
                    } else {
                        txtElectricitySavUG.Text = "0";
                    }

                    if (((Consummable)bResult.Annual.Consumption.NaturalGas).TotalInGigaJoules != 0) {
                        txtNaturalGasSavUG.Text = Math.Round(100 * ((((Consummable)bResult.Annual.Consumption.NaturalGas).TotalInGigaJoules - ((Consummable)sResult.Annual.Consumption.NaturalGas).TotalInGigaJoules) / ((Consummable)bResult.Annual.Consumption.NaturalGas).TotalInGigaJoules), 0).ToString();
                    } else {
                        txtNaturalGasSavUG.Text = "0";
                    }

                    if (((Consummable)bResult.Annual.Consumption.Oil).TotalInGigaJoules != 0) {
                        txtOilSavUG.Text = Math.Round(100 * ((((Consummable)bResult.Annual.Consumption.Oil).TotalInGigaJoules - ((Consummable)sResult.Annual.Consumption.Oil).TotalInGigaJoules) / ((Consummable)bResult.Annual.Consumption.Oil).TotalInGigaJoules), 0).ToString();
                    } else {
                        txtOilSavUG.Text = "0";
                    }

                    if (((Consummable)bResult.Annual.Consumption.Wood).TotalInGigaJoules != 0) {
                        txtWoodSavUG.Text = Math.Round(100 * ((((Consummable)bResult.Annual.Consumption.Wood).TotalInGigaJoules - ((Consummable)sResult.Annual.Consumption.Wood).TotalInGigaJoules) / ((Consummable)bResult.Annual.Consumption.Wood).TotalInGigaJoules), 0).ToString();
                    } else {
                        txtWoodSavUG.Text = "0";
                    }

                    if (((Consummable)bResult.Annual.Consumption.Propane).TotalInGigaJoules != 0) {
                        txtPropaneSavUG.Text = Math.Round(100 * ((((Consummable)bResult.Annual.Consumption.Propane).TotalInGigaJoules - ((Consummable)sResult.Annual.Consumption.Propane).TotalInGigaJoules) / ((Consummable)bResult.Annual.Consumption.Propane).TotalInGigaJoules), 0).ToString();
                    } else {
                        txtPropaneSavUG.Text = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Fills the advanced tab. It splits the rated house's net use into baseloads and space
        /// plus hot water, compares the space and hot-water part with the reference house, and
        /// shows the ENERGY STAR panel when it applies.
        /// </summary>
        private void resultsScreenAdvancedPopulateTextBoxes() {

            if (ersResults.Tsv.DataSet.Value != "ROC") {
                lblSocRocHouseADV.Text = Resources.Labels.SocHouse;
            } else {
                lblSocRocHouseADV.Text = Resources.Labels.RocHouse;
            }

            // Net consumption is the Tsv total minus renewable production. It stays unscaled here,
            // and each display divides by 1000 to one place.
            decimal netConsumption = ersResults.Tsv.EGHFconTotal.Value - ersResults.Tsv.ERSRenewableProd.Value;
            txtNetADV.Text = Math.Round((netConsumption / 1000), 1).ToString();

            decimal equipment = ersResults.Tsv.ERSLightApplianceEnergy.Value + ersResults.Tsv.ERSOtherElecEnergy.Value;
            txtRatedBaseloadsADV.Text = Math.Round((equipment / 1000), 1).ToString();

            // Space and hot-water energy is net consumption minus baseloads.
            txtRatedSpaceDhwADV.Text = Math.Round((((ersResults.Tsv.EGHFconTotal.Value - ersResults.Tsv.ERSRenewableProd.Value - equipment)) / 1000), 1).ToString();

            // This is −1.0, so the first "ON" row with any non-negative rounded total replaces it.
            decimal refHseAec = new Decimal(10, 0, 0, true, 1);
            decimal refHseBaseload = 0.0M;
            // A "Reference" row wins outright and ends the loop. Before one is found, the "ON" row
            // with the largest rounded total is kept. With neither present, the values stay at
            // −1.0 and 0.
            for (int i = 0; i < baseResults.Count; i++) {
                if (baseResults[i].HouseCode == "Reference") {
                    refHseBaseload = baseResults[i].Annual.Consumption.Electrical.Baseload;
                    refHseAec = decimal.Round(Math.Max((decimal)0, (decimal)baseResults[i].Annual.Consumption.Total), (int)2);
                    break;
                }
                if (baseResults[i].HouseCode.Substring(0, 2) == "ON") {
                    if (decimal.Round(Math.Max((decimal)0, (decimal)baseResults[i].Annual.Consumption.Total), (int)2) > refHseAec) {
                        refHseBaseload = baseResults[i].Annual.Consumption.Electrical.Baseload;
                        refHseAec = decimal.Round(Math.Max((decimal)0, (decimal)baseResults[i].Annual.Consumption.Total), (int)2);
                        continue;
                    }
                }
            }
            txtRefHseADV.Text = Math.Round(refHseAec, 1).ToString();
            txtRefHseBaseloadsADV.Text = Math.Round(refHseBaseload, 1).ToString();
            txtRefHseSpaceDhwADV.Text = Math.Round((refHseAec - refHseBaseload), 1).ToString();

            // Compares space plus hot water with the reference: 100 × (refSpaceDhw −
            // ratedSpaceDhw) / refSpaceDhw. The rated part is divided by 1000 here; the reference
            // values from Results are used as they are. For example, 150 − 30 = 120 against 80
            // gives 33.3.
            decimal percentBetterRefHseNoBaseloads = 100 * ((refHseAec - refHseBaseload - ((netConsumption - equipment) / 1000)) / (refHseAec - refHseBaseload));
            lblPercentBetterRefHseNoBaseloadsADV.Text = String.Format(Resources.Labels.PercentThan,
                percentBetterRefHseNoBaseloads >= 0 ? Resources.Labels.Lower : Resources.Labels.Higher,
                Resources.Labels.RefHse);
            txtPercentToRefHseNoBaseloadsADV.Text = Convert.ToString(Math.Abs(Math.Round(percentBetterRefHseNoBaseloads, 1)));

            //Reduced Operating Conditions Specific Panel

            decimal refHseEnergyStar = ersResults.Tsv.ROCToReferenceRatioEnergyStar.Value;

            // The ENERGY STAR panel is shown only when both flags are set. This method never hides
            // it.
            if (energyStarChk && isRocChecked) {
                panel8.Visible = true;

                // A negative ratio is shown without its first character, the minus sign, under the
                // "Lower" wording. A zero or positive ratio is shown as is under "Higher". Any
                // language other than "en" gets the French text.
                if (refHseEnergyStar < 0) {
                    if (CurrentLanguage.CultureInfo.TwoLetterISOLanguageName == "en") {
                        grpEnergyStar.Text = "ENERGY STAR for New Homes";
                        lblEnergyStar.Text = "% Lower Than Ref Hse without renewables";
                        txtESCertified.Text = refHseEnergyStar.ToString().Substring(1);
                    } else {   // French;
                        grpEnergyStar.Text = "ENERGY STAR pour les maisons neuves";
                        lblEnergyStar.Text = "% inférieur à la maison référence sans énergie renouvelable";
                        // The French text is longer, so the group is widened and the box and its
                        // label are moved to fit.
                        grpEnergyStar.Width = 400; label58.Location = new Point(370, 41);
                        txtESCertified.Location = new Point(325, 38);
                        txtESCertified.Text = refHseEnergyStar.ToString().Substring(1);
                    }
                } else {
                    if (CurrentLanguage.CultureInfo.TwoLetterISOLanguageName == "en") {
                        grpEnergyStar.Text = "ENERGY STAR for New Homes";
                        lblEnergyStar.Text = "% Higher Than Ref Hse without renewables";
                        txtESCertified.Text = refHseEnergyStar.ToString();
                    } else {  //French
                        grpEnergyStar.Text = "ENERGY STAR pour les maisons neuves";
                        lblEnergyStar.Text = "% supérieur à la maison référence sans énergie renouvelable";
                        grpEnergyStar.Width = 400; label58.Location = new Point(370, 41);
                        txtESCertified.Location = new Point(330, 38);
                        txtESCertified.Text = refHseEnergyStar.ToString();
                    }
                }
            }
            Helper.Flag = true;

        }
    }
}
