/*
 * Connects the ERS options model to the controls of a tabbed screen, fills their captions from
 * localized resources, checks numeric entries against ranges, and shows or hides tab pages from
 * the Main tab checkboxes. The constructor builds the controls and labels. DataBind then binds
 * each tab through its own binding method, and the Load handler sets unit captions and visibility
 * from Units, BuildingType and currentYearBuilt. Removing a tab page clears its bindings, and
 * adding it back rebinds it. The lighting combobox is not data-bound. Instead, selectedLight,
 * Helper.Flag and Helper.Source coordinate ROCDataBinding, the Energy Star checkbox and the
 * lighting selection handler, and the static commname carries the last chosen remote community
 * between binds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary; // Required for accessing H2K objects.
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using System.ComponentModel.Composition;
using ca.pelleria.gc.VELVARIX.ERS.Resources; // For labels.
using Labels = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels;
using ca.pelleria.gc.VELVARIX.ERS.Options;
using System.Globalization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using System.Threading;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    public partial class ErsOptionsScreen : BaseScreen
    {
        /// <summary>
        /// Lighting code parsed from the model's Lighting.Code. ROCDataBinding and
        /// chkEnergyStar_CheckedChanged refresh it. It is 0 whenever the code does not parse as an
        /// integer.
        /// </summary>
        private int selectedLight;
        /// <summary>
        /// Static, so every instance of the screen shares it. It holds the last item picked in
        /// cbxCommunity, and GreenerHomesBinding uses it to preselect a community when the model
        /// has none.
        /// </summary>
        public static string commname;

        public ErsOptionsScreen()
        {
            InitializeComponent();
            LoadLabels();
            // chkGreenerHomesTab starts unchecked, so the Greener Homes page is removed here,
            // before any binding exists. A later change of that checkbox runs
            // chkGreenerHomes_CheckedChanged, which adds the page back.
            UpdateTab(tabGreener, chkGreenerHomesTab.Checked);
        }

#region Databinding
        /// <summary>
        /// Every binding uses formatting and DataSourceUpdateMode.OnPropertyChanged. The model
        /// therefore changes as soon as a control's property changes, not when the control is
        /// validated. The Main tab checkboxes are bound first, and binding them can fire their
        /// CheckedChanged handlers, which add or remove tab pages.
        /// </summary>
        public override void DataBind(IProgram programInstance)
        {
            base.DataBind(programInstance);
            // Throws InvalidCastException if the program instance is not an ErsProgram. Every
            // handler below that casts programInstance relies on the same type.
            ErsProgram ers = (ErsProgram)programInstance;

            chkHOC.DataBindings.Add("Checked", ers.ErsOptions.Main, "ApplyHouseholdOperatingConditions", true, DataSourceUpdateMode.OnPropertyChanged);
            chkROC.DataBindings.Add("Checked", ers.ErsOptions.Main, "ApplyReducedOperatingConditions", true, DataSourceUpdateMode.OnPropertyChanged);
            chkElectrical.DataBindings.Add("Checked", ers.ErsOptions.Main, "AtypicalElectricalLoads", true, DataSourceUpdateMode.OnPropertyChanged);
            chkWater.DataBindings.Add("Checked", ers.ErsOptions.Main, "WaterConservation", true, DataSourceUpdateMode.OnPropertyChanged);
            chkHouse.DataBindings.Add("Checked", ers.ErsOptions.Main, "ReferenceHouse", true, DataSourceUpdateMode.OnPropertyChanged);
            chkGreenerHomesTab.DataBindings.Add("Checked", ers.ErsOptions.Main, "GreenerHomesTab", true, DataSourceUpdateMode.OnPropertyChanged);
            // SelectedIndex is bound to a string property, so formatting converts it to and from
            // an index. The DataSource set in LoadLabels must already be in place for the index to
            // select an item. Index 0 triggers the warning in OnKillFocus.
            cbxVermiculite.DataBindings.Add("SelectedIndex", ers.ErsOptions.Main.Vermiculite, "CodeAsString", true, DataSourceUpdateMode.OnPropertyChanged);

            HOCDataBinding(ers);
            ROCDataBinding(ers);
            ATypicalDataBinding(ers);
            WaterConservationDataBinding(ers);
            ReferenceHouseDataBinding(ers);
            RURCommentDataBinding(ers);
            GreenerHomesBinding(ers);
        }

        /// <summary>
        /// Binds the household operating conditions controls. Each thermostat text box binds to
        /// either the Celsius or the Fahrenheit property, so the model does the unit conversion and
        /// the box shows the value in the screen's units.
        /// </summary>
        private void HOCDataBinding(ErsProgram ers)
        {
            txtOccupants.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions, "NumberOfOccupants", true, DataSourceUpdateMode.OnPropertyChanged);
            txtCoolingMonths.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions, "CoolingSeasonMonths", true, DataSourceUpdateMode.OnPropertyChanged);
            chkClothesWasher.DataBindings.Add("Checked", ers.ErsOptions.HouseholdOperatingConditions, "IsClothesWasherEnergySaver", true, DataSourceUpdateMode.OnPropertyChanged);
            chkBulbs.DataBindings.Add("Checked", ers.ErsOptions.HouseholdOperatingConditions, "IsLightingEnergySaver", true, DataSourceUpdateMode.OnPropertyChanged);
            chk5YearsOld.DataBindings.Add("Checked", ers.ErsOptions.HouseholdOperatingConditions, "AreAppliancesEnergySaver", true, DataSourceUpdateMode.OnPropertyChanged);

            // The thermostat validating handlers convert their Celsius limits by the same Units
            // test, so what is checked matches what is shown.
            if (this.Units == unit_classes.METRIC)
            {
                txtDaytime.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "HeatingDaytime", true, DataSourceUpdateMode.OnPropertyChanged);
                txtNighttime.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "HeatingNighttime", true, DataSourceUpdateMode.OnPropertyChanged);
                txtCooling.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "Cooling", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                txtDaytime.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "HeatingDaytimeInFahrenheit", true, DataSourceUpdateMode.OnPropertyChanged);
                txtNighttime.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "HeatingNighttimeInFahrenheit", true, DataSourceUpdateMode.OnPropertyChanged);
                txtCooling.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "CoolingInFahrenheit", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }

        /// <summary>
        /// Binds the fifteen comment text boxes. btnDetails_Click later edits these same boxes
        /// through its own arrays, and the binding carries the edited text into the model.
        /// </summary>
        private void RURCommentDataBinding(ErsProgram ers)
        {
            txtAirSeal.DataBindings.Add("Text", ers.ErsOptions.RURComments, "AirSeal", true, DataSourceUpdateMode.OnPropertyChanged);
            txtMainWalls.DataBindings.Add("Text", ers.ErsOptions.RURComments, "MainWalls", true, DataSourceUpdateMode.OnPropertyChanged);
            txtCeilings.DataBindings.Add("Text", ers.ErsOptions.RURComments, "Ceilings", true, DataSourceUpdateMode.OnPropertyChanged);
            txtCeilingsCathedral.DataBindings.Add("Text", ers.ErsOptions.RURComments, "CeilingsCathedral", true, DataSourceUpdateMode.OnPropertyChanged);
            txtExposedFloors.DataBindings.Add("Text", ers.ErsOptions.RURComments, "ExposedFloors", true, DataSourceUpdateMode.OnPropertyChanged);
            txtFoundation.DataBindings.Add("Text", ers.ErsOptions.RURComments, "Foundation", true, DataSourceUpdateMode.OnPropertyChanged);
            txtWindows.DataBindings.Add("Text", ers.ErsOptions.RURComments, "Windows", true, DataSourceUpdateMode.OnPropertyChanged);
            txtDoors.DataBindings.Add("Text", ers.ErsOptions.RURComments, "Doors", true, DataSourceUpdateMode.OnPropertyChanged);
            txtVentilationSystem.DataBindings.Add("Text", ers.ErsOptions.RURComments, "VentilationSystem", true, DataSourceUpdateMode.OnPropertyChanged);
            txtHotWaterSystem.DataBindings.Add("Text", ers.ErsOptions.RURComments, "HotWaterSystem", true, DataSourceUpdateMode.OnPropertyChanged);
            txtHeatingSystem.DataBindings.Add("Text", ers.ErsOptions.RURComments, "HeatingSystem", true, DataSourceUpdateMode.OnPropertyChanged);
            txtCoolingSystem.DataBindings.Add("Text", ers.ErsOptions.RURComments, "CoolingSystem", true, DataSourceUpdateMode.OnPropertyChanged);
            txtRenewables.DataBindings.Add("Text", ers.ErsOptions.RURComments, "Renewables", true, DataSourceUpdateMode.OnPropertyChanged);
            txtWaterConservation.DataBindings.Add("Text", ers.ErsOptions.RURComments, "WaterConservation", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalComments.DataBindings.Add("Text", ers.ErsOptions.RURComments, "AdditionalComments", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Binds the reference house options. This runs again each time the reference house page is
        /// added back, so it always binds to the ReferenceHouse object the options hold at that
        /// moment.
        /// </summary>
        private void ReferenceHouseDataBinding(ErsProgram ers)
        {
            chkGeneration.DataBindings.Add("Checked", ers.ErsOptions.ReferenceHouse, "IncludeGeneration", true, DataSourceUpdateMode.OnPropertyChanged);
            radioHPHeatLoadToType1.DataBindings.Add("Checked", ers.ErsOptions.ReferenceHouse, "HPLoadToType1", true, DataSourceUpdateMode.OnPropertyChanged);
            radioHPStandPerfLevel.DataBindings.Add("Checked", ers.ErsOptions.ReferenceHouse, "HPStandPerfLevel", true, DataSourceUpdateMode.OnPropertyChanged);
            chkNeutralWin.DataBindings.Add("Checked", ers.ErsOptions.ReferenceHouse, "NeutraliseFenestration", true, DataSourceUpdateMode.OnPropertyChanged);
            // The HDD box binds the same property in both unit systems.
            txtUserHDD.DataBindings.Add("Text", ers.ErsOptions.ReferenceHouse, "userHDD", true, DataSourceUpdateMode.OnPropertyChanged);
            // The party wall area boxes bind to square metres or square feet to match the unit
            // caption set in the Load handler.
            if (Units == unit_classes.METRIC)
            {
                txtAreaAgPw.DataBindings.Add("Text", ers.ErsOptions.ReferenceHouse, "areaAgPw", true, DataSourceUpdateMode.OnPropertyChanged);
                txtAreaBgPw.DataBindings.Add("Text", ers.ErsOptions.ReferenceHouse, "areaBgPw", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                txtAreaAgPw.DataBindings.Add("Text", ers.ErsOptions.ReferenceHouse, "areaAgPwInFt2", true, DataSourceUpdateMode.OnPropertyChanged);
                txtAreaBgPw.DataBindings.Add("Text", ers.ErsOptions.ReferenceHouse, "areaBgPwInFt2", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            // DataBindings[0] is the area binding added just above, the only binding on each box.
            // The format shows up to four decimals without trailing zeros: 12.345678 shows as
            // 12.3457 and 5 shows as 5.
            txtAreaAgPw.DataBindings[0].FormatString = "0.####";
            txtAreaBgPw.DataBindings[0].FormatString = "0.####";
        }

        private void WaterConservationDataBinding(ErsProgram ers)
        {
            // Both NumericUpDown controls allow 0 to 10 toilets: their Maximum is 10 and their
            // Minimum keeps its default of 0.
            numToiletsBase.DataBindings.Add("Value", ers.ErsOptions.WaterConservation, "LowFlushToilets", true, DataSourceUpdateMode.OnPropertyChanged);
            numToiletsUpgrade.DataBindings.Add("Value", ers.ErsOptions.WaterConservation, "LowFlushToiletsUpgrade", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void ATypicalDataBinding(ErsProgram ers)
        {
            chkDeIcing.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "DeIcingCables", true, DataSourceUpdateMode.OnPropertyChanged);
            chkEVChargingStation.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "EvChargingStation", true, DataSourceUpdateMode.OnPropertyChanged);
            chkGarage.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "HeatedGarage", true, DataSourceUpdateMode.OnPropertyChanged);
            chkTub.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "HotTub", true, DataSourceUpdateMode.OnPropertyChanged);
            chkLighting.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "ExteriorLighting", true, DataSourceUpdateMode.OnPropertyChanged);
            chkOutdoorGas.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "OutdoorGasAppliances", true, DataSourceUpdateMode.OnPropertyChanged);
            chkPool.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "Pool", true, DataSourceUpdateMode.OnPropertyChanged);
            chkMixedUse.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "MixedUse", true, DataSourceUpdateMode.OnPropertyChanged);
            // When binding sets this checkbox, chkPortablAC_CheckedChanged enables or disables the
            // two count boxes to match.
            chkPortablAC.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "portableAirConditioning", true, DataSourceUpdateMode.OnPropertyChanged);
            // The count boxes are bound even while they are disabled, so the model keeps its
            // counts when the room air conditioner option is off.
            txtUnitCount.DataBindings.Add("Text", ers.ErsOptions.AtypicalElectricalLoads, "TotalUnits", true, DataSourceUpdateMode.OnPropertyChanged);
            txtEnergyStarCount.DataBindings.Add("Text", ers.ErsOptions.AtypicalElectricalLoads, "EnergyStarUnits", true, DataSourceUpdateMode.OnPropertyChanged);
            chkCommonSpace.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "CommonSpace", true, DataSourceUpdateMode.OnPropertyChanged);
            chkElevator.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "Elevator", true, DataSourceUpdateMode.OnPropertyChanged);
            chkFitnessRoom.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "FitnessRoom", true, DataSourceUpdateMode.OnPropertyChanged);
            chkSnowmeltSystem.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "SnowmeltSystem", true, DataSourceUpdateMode.OnPropertyChanged);
            chkUnheatedGarage.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "UnheatedGarage", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// The lighting combobox gets no data binding. It is filled from a semicolon-separated
        /// resource list, and its index is set by hand. Only cbxLighting_SelectionChangeCommitted
        /// writes a choice back to the model.
        /// </summary>
        private void ROCDataBinding(ErsProgram ers)
        {
            // TryParse leaves selectedLight at 0 when Code is not a number.
            Int32.TryParse(((CodeAndText)ers.ErsOptions.ReducedOperatingConditions.Lighting).Code, out selectedLight);

            //---Changes to the lighting combobox based on label switching between energy star and not energy star
            if (Helper.Flag == true && Helper.Source == "ES" && selectedLight == 0)
            {
                string str = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLighting;
                string dec = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLightingValue;
                string[] values = str.Split(';');
                string[] dvalues = dec.Split(';');
                cbxLighting.DataSource = values;
                this.cbxLighting.SelectedIndex = 1;
                
                // Clearing the flag means a later rebind, such as re-adding this page, takes the
                // direct mapping in the final branch.
                Helper.Flag = false;
            }
            else
            {
                
                // Same shift for code 1, which selects index 2 in the standard list.
                if (Helper.Flag == true && Helper.Source == "ES" && selectedLight == 1)
                {
                    string str = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLighting;
                    string dec = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLightingValue;
                    string[] values = str.Split(';');
                    string[] dvalues = dec.Split(';');
                    cbxLighting.DataSource = values;
                    this.cbxLighting.SelectedIndex = 2;
                    
                    Helper.Flag = false;
                }
                else
                {
                    // Direct mapping: code "2" selects index 2. The code must be a valid index
                    // into the standard list.
                    int convertEnergyStar = 0;
                    Int32.TryParse(((CodeAndText)ers.ErsOptions.ReducedOperatingConditions.Lighting).Code, out convertEnergyStar);
                    string str = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLighting;
                    string dec = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLightingValue;
                    string[] values = str.Split(';');
                    string[] dvalues = dec.Split(';');
                    cbxLighting.DataSource = values;
                    this.cbxLighting.SelectedIndex = convertEnergyStar;
                    
                }
            }
            txtDryer.DataBindings.Add("Text", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "ClothesDryer", true, DataSourceUpdateMode.OnPropertyChanged);
            txtWasher.DataBindings.Add("Text", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "ClothesWasher", true, DataSourceUpdateMode.OnPropertyChanged);
            txtDishwasher.DataBindings.Add("Text", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "DishWasher", true, DataSourceUpdateMode.OnPropertyChanged);
            txtRefrigerator.DataBindings.Add("Text", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "Refrigerator", true, DataSourceUpdateMode.OnPropertyChanged);
            // chkEnergyStar_CheckedChanged disables this box and writes 565 into it when the
            // Energy Star option is on.
            txtRange.DataBindings.Add("Text", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "Range", true, DataSourceUpdateMode.OnPropertyChanged);
            chkCloathesEnergystar.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "IsClothesWasherEnergyStar", true, DataSourceUpdateMode.OnPropertyChanged);
            chkDishesEnergystar.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "IsDishWasherEnergyStar", true, DataSourceUpdateMode.OnPropertyChanged);
            chkDryerEnergyStar.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "IsClothesDryerEnergyStar", true, DataSourceUpdateMode.OnPropertyChanged);
            chkRefrigeratorEnergyStar.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "IsRefrigeratorEnergyStar", true, DataSourceUpdateMode.OnPropertyChanged);
            chkFaucets.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.HotWater, "AreFaucetsReducedRate", true, DataSourceUpdateMode.OnPropertyChanged);
            chkShowers.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.HotWater, "AreShowerHeadsReducedRate", true, DataSourceUpdateMode.OnPropertyChanged);
            // Bound last, so if binding turns the checkbox on, its handler switches cbxLighting to
            // the Energy Star list after the standard list has been loaded above.
            chkEnergyStar.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions, "IsEnergyStar", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Binds the Greener Homes options and fills the community list. Only DataBind calls this,
        /// because removing and re-adding the Greener Homes page never clears or rebinds its
        /// controls.
        /// </summary>
        private void GreenerHomesBinding(ErsProgram ers)
        {
            chkBSI.DataBindings.Add("Checked", ers.ErsOptions.GreenerHomes, "BasementSlabInsulated", true, DataSourceUpdateMode.OnPropertyChanged);
            chkMPC.DataBindings.Add("Checked", ers.ErsOptions.GreenerHomes, "MoistureProofCrawlSpace", true, DataSourceUpdateMode.OnPropertyChanged);
            chkWP.DataBindings.Add("Checked", ers.ErsOptions.GreenerHomes, "Waterproofing", true, DataSourceUpdateMode.OnPropertyChanged);
            chkRoofingMembrane.DataBindings.Add("Checked", ers.ErsOptions.GreenerHomes, "RoofingMembrane", true, DataSourceUpdateMode.OnPropertyChanged);
            chkMR10CEF.DataBindings.Add("Checked", ers.ErsOptions.GreenerHomes, "MinR10ContinuousExposedFloors", true, DataSourceUpdateMode.OnPropertyChanged);
            chkBackwater.DataBindings.Add("Checked", ers.ErsOptions.GreenerHomes, "BackwaterValve", true, DataSourceUpdateMode.OnPropertyChanged);
            chkSumpPump.DataBindings.Add("Checked", ers.ErsOptions.GreenerHomes, "SumpPump", true, DataSourceUpdateMode.OnPropertyChanged);
            chkSmartThermostats.DataBindings.Add("Checked", ers.ErsOptions.GreenerHomes, "SmartThermostats", true, DataSourceUpdateMode.OnPropertyChanged);
            txtEvaluationCost.DataBindings.Add("Text", ers.ErsOptions.GreenerHomes, "EvaluationCostString", true, DataSourceUpdateMode.OnPropertyChanged);
            chkRemoteCommunities.DataBindings.Add("Checked", ers.ErsOptions.GreenerHomes, "RemoteCommunities", true, DataSourceUpdateMode.OnPropertyChanged);

            // When ClientRegion names a valid province or territory, only its communities are
            // listed. Otherwise every community is listed.
            string[] cbxValues = ProvinceOrTerritory.IsValidName(ClientRegion) ? RemoteCommunity.CERRCByProvinceOrTerritory(ProvinceOrTerritory.GetByName(ClientRegion)) : RemoteCommunity.CERRCAll();
            // "N/A" sits at index 0, so list entry i appears at combobox index i + 1.
            this.cbxCommunity.Items.Insert(0, "N/A");
            this.cbxCommunity.Items.AddRange(cbxValues);
            if (cbxValues.Length > 0)
            {
                // If the model already names a community, the matching entry is selected.
                // Otherwise the static commname is used: with entries {A, B}, a null model and
                // commname "B", the model gets "B" and index 2 is selected.
                for (int i = 0; i < cbxValues.Length; i++)
                {
                    if (ers.ErsOptions.GreenerHomes.Community != null)
                    {
                        if (cbxValues[i] == ers.ErsOptions.GreenerHomes.Community)
                        {
                            this.cbxCommunity.SelectedIndex = i+1;
                        }
                    }
                    else if(cbxValues[i] == commname)
                    {
                        ers.ErsOptions.GreenerHomes.Community = commname;
                        this.cbxCommunity.SelectedIndex = i + 1;
                    }
                }
                // With no match, "N/A" is selected and stored as the model's community text.
                if (this.cbxCommunity.SelectedIndex < 0)
                {
                    this.cbxCommunity.SelectedIndex = 0;
                    ers.ErsOptions.GreenerHomes.Community = this.cbxCommunity.SelectedItem.ToString();
                }
            }
            else
            {
                // An empty list leaves only "N/A" in the combobox. The model's community is not
                // changed here.
                this.cbxCommunity.Items.Clear();
                this.cbxCommunity.Items.Add("N/A");
                this.cbxCommunity.SelectedIndex = 0;
            }
        }

#endregion
        /// <summary>
        /// Called from the constructor, so captions and the vermiculite list exist before DataBind.
        /// Some controls reuse another key: chkWater uses the tabWater text, and tabElectrical uses
        /// the chkElectrical text.
        /// </summary>
        public void LoadLabels()
        {
            /* Main Tab */
            tabMain.Text = Labels.tabMain;
            chkHOC.Text = Labels.chkHOC;
            chkROC.Text = Labels.chkROC;
            chkElectrical.Text = Labels.chkElectrical;
            chkWater.Text = Labels.tabWater;
            chkHouse.Text = Labels.chkHouse;
            chkGreenerHomesTab.Text = Labels.tabGreener;
            lblVermiculite.Text = Labels.lblVermiculite;
            // The vermiculite choices come from one semicolon-separated resource string. Each part
            // becomes one item, and its position is the bound index.
            cbxVermiculite.DataSource = Labels.cbxVermiculite.Split(';');

            /* HOC Tab */
            tabHOC.Text = Labels.tabHOC;
            lblOccupants.Text = Labels.lblOccupants;
            lblDaytime.Text = Labels.lblDaytime;
            lblNighttime.Text = Labels.lblNighttime;
            lblCooling.Text = Labels.lblCooling;
            lblCoolingMonths.Text = Labels.lblCoolingMonths;
            chkClothesWasher.Text = Labels.chkClothesWasher;
            chkBulbs.Text = Labels.chkBulbs;
            chk5YearsOld.Text = Labels.chk5YearsOld;
            lbl5YearsOld.Text = Labels.lbl5YearsOld;
            grpThermostat.Text = Labels.grpThermostat;

            /* ROC Tab */
            tabROC.Text = Labels.tabROC;
            lblLighting.Text = Labels.lblLighting;
            grpAppliances.Text = Labels.grpAppliances;
            lblDryer.Text = Labels.lblDryer;
            lblWasher.Text = Labels.lblWasher;
            lblDishwasher.Text = Labels.lblDishwasher;
            lblRefrigerator.Text = Labels.lblRefrigerator;
            lblRange.Text = Labels.lblRange;
            chkCloathesEnergystar.Text = Labels.chkCloathesEnergystar;
            chkDishesEnergystar.Text = Labels.chkDishesEnergystar;
            chkDryerEnergyStar.Text = Labels.chkDryerEnergyStar;
            chkRefrigeratorEnergyStar.Text = Labels.chkRefrigeratorEnergyStar;
            grpHotWater.Text = Labels.grpHotWater;
            chkShowers.Text = Labels.chkShowers;
            chkFaucets.Text = Labels.chkFaucets;
            chkEnergyStar.Text = Labels.chkEnergyStar;

            /* Electrical Tab */
            tabElectrical.Text = Labels.chkElectrical;
            chkDeIcing.Text = Labels.chkDeIcing;
            chkEVChargingStation.Text = Labels.chkEVChargingStation;
            chkGarage.Text = Labels.chkGarage;
            chkMixedUse.Text = Labels.chkMixedUse;
            chkOutdoorGas.Text = Labels.chkOutdoorGas;
            chkPool.Text = Labels.chkPool;
            chkLighting.Text = Labels.chkLighting;
            chkTub.Text = Labels.chkTub;
            chkMixedUse.Text = Labels.chkMixedUse;
            chkPortablAC.Text = Labels.chkPortablAC;
            lblUnitCount.Text = Labels.lblUnitCount;
            lblEnergyStarCount.Text = Labels.lblEnergyStarCount;
            chkCommonSpace.Text = Labels.chkCommonSpace;
            chkElevator.Text = Labels.chkElevator;
            chkFitnessRoom.Text = Labels.chkFitnessRoom;
            chkSnowmeltSystem.Text = Labels.chkSnowmeltSystem;
            chkUnheatedGarage.Text = Labels.chkUnheatedGarage;

            /* Water Tab */
            tabWater.Text = Labels.tabWater;
            groupBoxToilets.Text = Labels.lblToilets;
            lblBaseToilets.Text = Labels.lblBaseToilets;
            lblUpgradeToilets.Text = Labels.lblUpgradeToilets;


            /* House Tab */
            tabHouse.Text = Labels.chkHouse;
            chkGeneration.Text = Labels.chkGeneration;
            groupHeatPump.Text = Labels.groupHeatPump;
            radioHPHeatLoadToType1.Text = Labels.radioHPHeatLoadToType1;
            radioHPStandPerfLevel.Text = Labels.radioHPStandPerfLevel;

            /* Comments tab */
            tabComments.Text = Labels.tabComments;
            lblAirSeal.Text = Labels.lblAirSeal;
            lblMainWalls.Text = Labels.lblMainWalls;
            lblCeilings.Text = Labels.lblCeilings;
            lblCeilingsCathedral.Text = Labels.lblCeilingsCathedral;
            lblExposedFloors.Text = Labels.lblExposedFloors;
            lblFoundation.Text = Labels.lblFoundation;
            lblDoors.Text = Labels.lblDoors;
            lblWindows.Text = Labels.lblWindows;
            lblVentilationSystem.Text = Labels.lblVentilationSystem;
            lblHotWaterSystem.Text = Labels.lblHotWaterSystem;
            lblHeatingSystem.Text = Labels.lblHeatingSystem;
            lblCoolingSystem.Text = Labels.lblCoolingSystem;
            lblRenewables.Text = Labels.lblRenewables;
            lblWaterConservation.Text = Labels.lblWaterConservation;
            lblAdditionalComments.Text = Labels.lblAdditionalComments;

            /* Fenestration */
            grpFenestration.Text = Labels.grpFenestration;

            /* Party wall shielding */
            grpUserPartyWall.Text = Labels.grpUserPartyWall;
            lblAreaBgPw.Text = Labels.lblAreaBgPw;
            lblArea.Text = Labels.lblArea;
            lblUserHDD.Text = Labels.lblUserHDD;
            lblUserHDDUnit.Text = Labels.lblUserHDDUnit;

            /*Greener Homes*/
            tabGreener.Text = Labels.tabGreener;
            chkBSI.Text = Labels.chkBSI;
            chkMPC.Text = Labels.chkMPC;
            chkWP.Text = Labels.chkWP;
            chkRoofingMembrane.Text = Labels.chkRoofingMembrane;
            chkMR10CEF.Text = Labels.chkMR10CEF;
            chkRemoteCommunities.Text = Labels.chkRemoteCommunities;
            lblCommunity.Text = Labels.lblCommunity;
            chkBackwater.Text = Labels.chkBackwater;
            chkSumpPump.Text = Labels.chkSumpPump;
            chkSmartThermostats.Text = Labels.chkSmartThermostats;
            lblEvaluationCost.Text = Labels.lblEvaluationCost;
            // In the French UI culture the "$" label moves from x=543, left of the cost box, to
            // x=631, just right of the box, which spans 560 to 625.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture == LanguageOptions.French.CultureInfo)
            {
                this.lblEvaluationCostUnit.Location = new System.Drawing.Point(631, 151);
            }
        }

        /// <summary>
        /// Only warns when vermiculite is left at index 0. Leaving the screen is not blocked.
        /// </summary>
        public override void OnKillFocus()
        {
            if (cbxVermiculite.SelectedIndex == 0)
            {
                MessageBox.Show(ErrorMessages.InvalidVermiculite);
            }

            
        }

        private void txtUSerHDD_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !DoRangeCheck(txtUserHDD, 1500, 15000, 1700,12000);
        }

        /// <summary>
        /// The arguments are hard minimum, hard maximum, then the suggested minimum and maximum.
        /// Entering 30 occupants exceeds 27, so the box becomes 9, a message appears, and Cancel
        /// keeps focus in the box.
        /// </summary>
        private void txtOccupants_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !DoRangeCheck(txtOccupants, 0, 27, 3, 9);
        }

        private void txtDaytime_Validating(object sender, CancelEventArgs e)
        {
            // Limits are in Celsius. The overload converts them when the screen shows imperial
            // units.
            e.Cancel = !DoRangeCheck(txtDaytime, 10, 30, 18, 23, eConversionType.TEMPERATURE);
        }

        private void txtNighttime_Validating(object sender, CancelEventArgs e)
        {
            // Same check as daytime, but the night setting falls back to 16 or 21.
            e.Cancel = !DoRangeCheck(txtNighttime, 10, 30, 16, 21, eConversionType.TEMPERATURE);
        }

        private void txtCooling_Validating(object sender, CancelEventArgs e)
        {
            // Cooling accepts 15 to 30 degrees. An entry of 12 becomes 20.
            e.Cancel = !DoRangeCheck(txtCooling, 15, 30, 20, 30, eConversionType.TEMPERATURE);
        }

        private void txtCoolingMonths_Validating(object sender, CancelEventArgs e)
        {
            // Accepts 0 to 12 months. An entry of 14 becomes 9.
            e.Cancel = !DoRangeCheck(txtCoolingMonths, 0, 12, 4, 9);
        }

        private void txtDryer_Validating(object sender, CancelEventArgs e)
        {
            // Appliance limits are in kWh/a and are not converted. A dryer value of 6000 becomes
            // 2000.
            e.Cancel = !DoRangeCheck(txtDryer, 0, 5000, 500, 2000);
        }

        private void txtWasher_Validating(object sender, CancelEventArgs e)
        {
            // An entry of -5 is below 0, so it becomes 50.
            e.Cancel = !DoRangeCheck(txtWasher, 0, 2500, 50, 1000);
        }

        private void txtDishwasher_Validating(object sender, CancelEventArgs e)
        {
            // Dishwasher entries above 2500 become 1500.
            e.Cancel = !DoRangeCheck(txtDishwasher, 0, 2500, 50, 1500);
        }

        private void txtRefrigerator_Validating(object sender, CancelEventArgs e)
        {
            // Refrigerator entries above 5000 become 2000.
            e.Cancel = !DoRangeCheck(txtRefrigerator, 0, 5000, 50, 2000);
        }

        private void txtRange_Validating(object sender, CancelEventArgs e)
        {
            // Uses the same limits as the refrigerator.
            e.Cancel = !DoRangeCheck(txtRange, 0, 5000, 50, 2000);
        }

        #region Electrical
        /// <summary>
        /// The unit and ENERGY STAR count boxes can be typed into only while room air conditioners
        /// are checked.
        /// </summary>
        private void chkPortablAC_CheckedChanged(object sender, EventArgs e)
        {
            txtUnitCount.Enabled = chkPortablAC.Checked;
            txtEnergyStarCount.Enabled = chkPortablAC.Checked;
        }

        private void txtUnitCount_Validating(object sender, CancelEventArgs e)
        {
            // Accepts 0 to 25 units. A value above 25 becomes 10, and a negative one becomes 0.
            if (!DoRangeCheck(txtUnitCount, 0, 25, 0, 10))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Validated runs only when Validating did not cancel, so the count passed its range check
        /// before the totals are compared.
        /// </summary>
        private void txtUnitCount_Validated(object sender, EventArgs e)
        {
            CheckTotal();
        }

        private void txtEnergyStarCount_Validating(object sender, CancelEventArgs e)
        {
            // Uses the same 0 to 25 range as the unit count.
            e.Cancel = !DoRangeCheck(txtEnergyStarCount, 0, 25, 0, 10);
        }

        private void txtEnergyStarCount_Validated(object sender, EventArgs e)
        {
            CheckTotal();
        }

        /// <summary>
        /// Returns false without any message if either box does not parse, for example while one is
        /// still empty. Otherwise it clamps the ENERGY STAR count to the unit count.
        /// </summary>
        private Boolean CheckTotal()
        {
            decimal energyStarCount, unitCount;
            if (!decimal.TryParse(txtEnergyStarCount.Text, out energyStarCount) || !decimal.TryParse(txtUnitCount.Text, out unitCount))
            {
                return false;
            }
            if (energyStarCount > unitCount)
            {
                // With 3 units and 5 ENERGY STAR units, the ENERGY STAR box is set to "3" before
                // the message is shown.
                txtEnergyStarCount.Text = txtUnitCount.Text;
                if (System.Threading.Thread.CurrentThread.CurrentUICulture == LanguageOptions.French.CultureInfo)
                {
                    MessageBox.Show("Number of ENERGY STAR portable A/C units cannot be greater than the total number of portable A/C units.");
                }
                else
                {
                    MessageBox.Show("Number of ENERGY STAR portable A/C units cannot be greater than the total number of portable A/C units.");
                }
                return false;
            }
            return true;
        }
        #endregion

        #region helper check


        /// <summary>
        /// Parses with the current culture. Text that does not parse returns false with no message
        /// and no change. Bounds are inclusive. A value outside them is replaced by a suggested
        /// value, not by the bound it crossed: a daytime 35 against 10 to 30 becomes 23.
        /// </summary>
        private Boolean DoRangeCheck(TextBox fieldToCheck, decimal minValue, decimal maxValue, decimal suggestedMin, decimal suggestedMax)
        {
            decimal value;
            if (!decimal.TryParse(fieldToCheck.Text, out value))
                return false;
            
            bool InRange = false;
            if(value < minValue)
            {
                value = suggestedMin;
            }
            else if(value > maxValue)
            {
                value = suggestedMax;
            }
            else
            {
                    InRange = true;
            }

            // Writing the suggestion into the box updates the bound model property, because the
            // bindings update on property change.
            if (!InRange)
            {
                fieldToCheck.Text = value.ToString();
                MessageBox.Show("This entry is out of range (min=" + minValue.ToString() + ", max=" + maxValue.ToString() + "). (Suggestion min=" + suggestedMin + ", max=" + suggestedMax + ")");
            }
            return InRange;
        }

        private Boolean DoRangeCheck(TextBox fieldToCheck, decimal minValue, decimal maxValue, decimal suggestedMin, decimal suggestedMax, eConversionType conversion)
        {
            // Uses the screen's own unit setting.
            return DoRangeCheck(fieldToCheck, minValue, maxValue, suggestedMin, suggestedMax, conversion, this.Units);
        }

        private Boolean DoRangeCheck(TextBox fieldToCheck, decimal minValue, decimal maxValue, decimal suggestedMin, decimal suggestedMax, eConversionType conversion, unit_classes desiredUnits)
        {
            // Limits are given in metric. For metric screens they are used as they are.
            if (desiredUnits == unit_classes.METRIC)
            {
               return DoRangeCheck(fieldToCheck, minValue, maxValue, suggestedMin, suggestedMax);
            }
            else
            {
                // Converts all four limits from metric into the displayed unit, so they match the
                // bound Fahrenheit value. If the conversion is Celsius to Fahrenheit, 10 to 30
                // becomes 50 to 86 and the suggestions 18 to 23 become 64.4 to 73.4.
                eUnitType englishUnit = Conversions.GetEUnitType(unit_classes.METRIC, desiredUnits);
                decimal convertedMinValue = Conversions.ConvertUnits(conversion, englishUnit, minValue);
                decimal convertedMaxValue = Conversions.ConvertUnits(conversion, englishUnit, maxValue);
                decimal convertedSuggestedMin = Conversions.ConvertUnits(conversion, englishUnit, suggestedMin);
                decimal convertedSuggestedMax = Conversions.ConvertUnits(conversion, englishUnit, suggestedMax);

                return DoRangeCheck(fieldToCheck, convertedMinValue, convertedMaxValue, convertedSuggestedMin, convertedSuggestedMax);
            }
        }
        #endregion


        #region tabs
        private void UpdateAllTabs()
        {
            UpdateTab(tabHOC, chkHOC.Checked);
            UpdateTab(tabROC, chkROC.Checked);
            UpdateTab(tabElectrical, chkElectrical.Checked);
            UpdateTab(tabWater, chkWater.Checked);
            UpdateTab(tabHouse, chkHouse.Checked);
            UpdateTab(tabGreener, chkGreenerHomesTab.Checked);
        }

        /// <summary>
        /// Adding a page puts it at the end of TabPages, not back in its first position. Each Add
        /// or Remove raises ControlAdded or ControlRemoved, which clear the page's bindings and
        /// bind it again.
        /// </summary>
        private void UpdateTab(TabPage tab, bool visible)
        {
            bool inList = this.tabsERS.TabPages.Contains(tab);
            if (visible && !inList)
            {
                this.tabsERS.TabPages.Add(tab);
            }
            else if (!visible & inList)
            {
                this.tabsERS.TabPages.Remove(tab);
            }
            this.tabsERS.Refresh();
        }

        /// <summary>
        /// Unchecking removes the page, so the UpdateTab call that follows finds it gone and does
        /// nothing more. Checking adds the page back. The same pattern drives the next three
        /// handlers.
        /// </summary>
        private void chkHOC_CheckedChanged(object sender, EventArgs e)
        {
            ErsProgram p = (ErsProgram)programInstance;
            if (!chkHOC.Checked)
            {
                this.tabsERS.TabPages.Remove(tabHOC);
            }
            UpdateTab(tabHOC, chkHOC.Checked);
        }

        /// <summary>
        /// Shows or hides the reduced operating conditions page the same way.
        /// </summary>
        private void chkROC_CheckedChanged(object sender, EventArgs e)
        {
            ErsProgram p = (ErsProgram)programInstance;
            if (!chkROC.Checked)
            {
                this.tabsERS.TabPages.Remove(tabROC);
            }
            UpdateTab(tabROC, chkROC.Checked);
        }

        /// <summary>
        /// Shows or hides the atypical energy loads page the same way.
        /// </summary>
        private void chkElectrical_CheckedChanged(object sender, EventArgs e)
        {
            ErsProgram p = (ErsProgram)programInstance;
            if (!chkElectrical.Checked)
            {
                this.tabsERS.TabPages.Remove(tabElectrical);
            }
            UpdateTab(tabElectrical, chkElectrical.Checked);
        }

        /// <summary>
        /// Shows or hides the water conservation page the same way.
        /// </summary>
        private void chkWater_CheckedChanged(object sender, EventArgs e)
        {
            ErsProgram p = (ErsProgram)programInstance;
            if (!chkWater.Checked)
            {
                this.tabsERS.TabPages.Remove(tabWater);
            }
            UpdateTab(tabWater, chkWater.Checked);
        }

        /// <summary>
        /// Same pattern for the reference house page. chkHouse_Click below is the only path that
        /// changes this checkbox from the screen.
        /// </summary>
        private void chkHouse_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkHouse.Checked)
            {
                this.tabsERS.TabPages.Remove(tabHouse);
            }
            UpdateTab(tabHouse, chkHouse.Checked);
        }

        /// <summary>
        /// AutoCheck is off, so a click does not toggle the box and this handler decides.
        /// Confirming with OK replaces ReferenceHouse with a new object and unchecks the box, which
        /// removes the page and clears its bindings. Checking it again re-adds the page, and
        /// ControlAdded binds to the new object. Clicking while unchecked simply checks the box
        /// again.
        /// </summary>
        private void chkHouse_Click(object sender, EventArgs e)
        {
            if (chkHouse.Checked)
            {
                ErsProgram ers = (ErsProgram)programInstance;
                // The dialog title is the program's French or English name, chosen by the UI
                // culture.
                string houseFileName = (Thread.CurrentThread.CurrentUICulture == LanguageOptions.French.CultureInfo) ? ers.FrenchName : ers.EnglishName;
                if (MessageBox.Show(ErrorMessages.ResetReferenceHouse, houseFileName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    ers.ErsOptions.ReferenceHouse = new ReferenceHouse();
                    chkHouse.Checked = false;
                }
            }
            else
            {
                chkHouse.Checked = true;
            }
        }
        #endregion

        private void chkGreenerHomes_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking clears every Greener Homes checkbox and the cost text. These controls are
            // bound with updates on property change, so the model values are cleared too. Clearing
            // chkRemoteCommunities also runs its handler, which hides the community picker.
            if (!chkGreenerHomesTab.Checked)
            {
                chkBSI.Checked = false;
                chkBackwater.Checked = false;
                chkMPC.Checked = false;
                chkSumpPump.Checked = false;
                chkWP.Checked = false;
                chkSmartThermostats.Checked = false;
                chkRoofingMembrane.Checked = false;
                chkMR10CEF.Checked = false;
                chkRemoteCommunities.Checked = false;

                this.txtEvaluationCost.Text = "";
            }
            UpdateTab(tabGreener, chkGreenerHomesTab.Checked);
        }

        private void chkHeatPump_CheckedChanged(object sender, EventArgs e)
        {

        }



        private void chkGeneration_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The two radio buttons share a group, and each is bound to its own model flag. If a
        /// change leaves the other one unchecked as well, this one is checked again, so one option
        /// always stays selected.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioHPStandPerfLevel.Checked)
            {
                radioHPHeatLoadToType1.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of the handler above for the standard performance option.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioHPHeatLoadToType1.Checked)
            {
                radioHPStandPerfLevel.Checked = true;
            }
        }

        private void radioHPHeatLoadToElecRes_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter_1(object sender, EventArgs e)
        {

        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            // "btnDetails" is 10 characters long, so the rest of the name is the button number:
            // "btnDetails15" gives 15. A name without a number after that prefix would throw.
            short buttonNumber = (Convert.ToInt16((sender as Button).Name.Substring(10)));

            // The arrays are ordered by button number, not by screen position. Button n uses
            // element n - 1, so btnDetails15 maps to the Foundation pair and btnDetails6 to
            // Windows. A new button must be appended in the same position in both arrays.
            Label[] lbl = { lblAirSeal, lblMainWalls, lblCeilings, lblCeilingsCathedral, lblExposedFloors, lblWindows, lblDoors, lblVentilationSystem, lblHotWaterSystem, lblHeatingSystem, lblCoolingSystem, lblRenewables, lblWaterConservation, lblAdditionalComments, lblFoundation };  //storing all labels in an array
            TextBox[] txtbox = { txtAirSeal, txtMainWalls, txtCeilings, txtCeilingsCathedral, txtExposedFloors, txtWindows, txtDoors, txtVentilationSystem, txtHotWaterSystem, txtHeatingSystem, txtCoolingSystem, txtRenewables, txtWaterConservation, txtAdditionalComments, txtFoundation };  //storing all text boxes in an array
            string tabpageTitle = this.tabComments.Text;

            RURCommentsDetails featureClass = new RURCommentsDetails(tabpageTitle, lbl[buttonNumber - 1].Text, txtbox[buttonNumber - 1].Text);
            // The dialog is modal and opens with the tab title, the field caption and the current
            // text. On OK the text box gets the edited comment, and its binding passes it to the
            // model.
            featureClass.ShowDialog();
            if (featureClass.DialogResult == DialogResult.OK)
            {
                txtbox[buttonNumber - 1].Text = featureClass.Comments;
                return;
            }                    
        }

        /// <summary>
        /// A tab page that is removed loses its bindings in ControlRemoved. Re-adding the page
        /// binds its controls again here, so they show the current model values. The comments tab
        /// is never removed and the Greener Homes tab keeps its bindings, so they are not rebound.
        /// </summary>
        private void tabsERS_ControlAdded(object sender, ControlEventArgs e)
        {
            // These handlers are attached in InitializeComponent after the pages are added, so
            // this runs only for later adds, when programInstance is set. Clearing first matters
            // because adding a second binding to the same control property throws.
            ErsProgram ers = (ErsProgram)programInstance;
            if (e.Control != tabGreener)
            {
                ResetBindings(e.Control);
            }

            if (e.Control == tabROC)
            {
                ROCDataBinding(ers);
            }
            else if (e.Control == tabHOC)
            {
                HOCDataBinding(ers);
            }
            else if (e.Control == tabElectrical)
            {
                ATypicalDataBinding(ers);
            }
            else if (e.Control == tabWater)
            {
                WaterConservationDataBinding(ers);
            }
            else if (e.Control == tabHouse)
            {
                ReferenceHouseDataBinding(ers);
            }
            // The Main and comments pages fall through the chain without being rebound.
            this.tabsERS.Refresh();
        }

        /// <summary>
        /// Clears the bindings of every removed page except Greener Homes, which keeps its bindings
        /// while hidden.
        /// </summary>
        private void tabsERS_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control != tabGreener)
            {
                ResetBindings(e.Control);
            }
            this.tabsERS.Refresh();
        }

        /// <summary>
        /// Types are compared exactly, so subclasses of these controls are skipped. The method
        /// recurses only into GroupBox children, which covers the thermostat, appliance and air
        /// conditioning groups. Labels and buttons are left alone.
        /// </summary>
        private void ResetBindings(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.GetType() == typeof(TextBox) || c.GetType() == typeof(CheckBox) || c.GetType() == typeof(ComboBox) || c.GetType() == typeof(RadioButton) || c.GetType() == typeof(NumericUpDown))
                {
                    // Clears the control's binding collection, so the binding method for that page
                    // can add fresh bindings.
                    c.ResetBindings();
                }
                else if (c.GetType() == typeof(GroupBox))
                {
                    ResetBindings(c);
                }
            }
        }

        private void ErsOptionsScreen_Load(object sender, EventArgs e)
        {
            string temperatureUnits = (this.Units == unit_classes.METRIC) ? "°C" : "°F";
            lblDegreesDaytime.Text = temperatureUnits;
            lblDegreesNighttime.Text = temperatureUnits;
            lblDegreesCooling.Text = temperatureUnits;

            string areaUnits = (this.Units == unit_classes.METRIC) ? "m²" : "ft²";
            lblAreaUnitAg.Text = areaUnits;
            lblAreaUnitBg.Text = areaUnits;

            // The common space, elevator, fitness room, snowmelt and unheated garage options show
            // only for building types other than Detached.
            bool visibility = BuildingType != building_types.Detached;
            chkCommonSpace.Visible = visibility;
            chkElevator.Visible = visibility;
            chkFitnessRoom.Visible = visibility;
            chkSnowmeltSystem.Visible = visibility;
            chkUnheatedGarage.Visible = visibility;

            // The hot water group shows for houses built before 2017. A year of 2010 shows it, and
            // 2017 hides it.
            if (currentYearBuilt < 2017)
            {
                grpHotWater.Visible = true;
            }
            else
            {
                grpHotWater.Visible = false;
            }

        }

        /// <summary>
        /// Raised only by a user choice, not by setting SelectedIndex in code. The model stores the
        /// chosen index as Code, the shown item as both texts, and the matching entry of the value
        /// list as Value. The value list must have at least as many entries as the shown list.
        /// </summary>
        private void cbxLighting_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (chkEnergyStar.Checked)
            {
                CodeTextAndValue lighting = ((ErsProgram)programInstance).ErsOptions.ReducedOperatingConditions.Lighting;
                lighting.Code = this.cbxLighting.SelectedIndex.ToString();
                lighting.EnglishText = this.cbxLighting.SelectedItem.ToString();
                lighting.FrenchText = this.cbxLighting.SelectedItem.ToString();
                // A value entry that does not parse leaves lighting.Value at 0, because TryParse
                // always sets its out argument.
                Decimal.TryParse(ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLightingValueEnergyStar.Split(';')[cbxLighting.SelectedIndex], out lighting.Value);
                // Marks the code as an index into the Energy Star list. The Energy Star checkbox
                // handler and ROCDataBinding read this mark to shift the index by one between
                // lists.
                Helper.Source = "ES";
            }
            else
            {
                CodeTextAndValue lighting = ((ErsProgram)programInstance).ErsOptions.ReducedOperatingConditions.Lighting;
                lighting.Code = this.cbxLighting.SelectedIndex.ToString();
                lighting.EnglishText = this.cbxLighting.SelectedItem.ToString();
                lighting.FrenchText = this.cbxLighting.SelectedItem.ToString();
                Decimal.TryParse(ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLightingValue.Split(';')[cbxLighting.SelectedIndex], out lighting.Value);
                // Marks the code as an index into the standard list.
                Helper.Source = "NES";
            }
        }

        private void chkEnergyStar_CheckedChanged(object sender, EventArgs e)
        {


            // Turning Energy Star on locks the range consumption at 565. The box is bound, so the
            // model receives that value as well.
            if (chkEnergyStar.Checked)
            {
                Int32.TryParse(((CodeAndText)((ErsProgram)programInstance).ErsOptions.ReducedOperatingConditions.Lighting).Code, out selectedLight);
                txtRange.Enabled = false;
                txtRange.Text = "565";
                string str = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLightingEnergyStar;
                string dec = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLightingValueEnergyStar;
                string[] values = str.Split(';');
                string[] dvalues = dec.Split(';');
                // Replacing the DataSource selects the new list's first item. The code below then
                // moves the selection.
                cbxLighting.DataSource = values;
                // Maps the saved code onto the Energy Star list: code 2 becomes index 1. Code 1
                // becomes index 0 when it came from the standard list, and index 1 when it came
                // from the Energy Star list.
                if (selectedLight == 2)
                {
                    this.cbxLighting.SelectedIndex = selectedLight - 1;
                    return;
                }
                if (selectedLight == 1 && Helper.Source == "NES")
                {
                    this.cbxLighting.SelectedIndex = 0;
                    return;
                }
                if (selectedLight == 1 && Helper.Source == "ES")
                {
                    this.cbxLighting.SelectedIndex = 1;
                    return;

                }
                // Code 0 keeps index 0. Only this case also rewrites the model's texts and Value.
                if (selectedLight == 0)
                {
                    this.cbxLighting.SelectedIndex = 0;
                    CodeTextAndValue lighting = ((ErsProgram)programInstance).ErsOptions.ReducedOperatingConditions.Lighting;
                    lighting.FrenchText = "25 % -75 % LFC ou DEL";
                    lighting.EnglishText = "25% - 75% CFL or LED";
                    // Value is parsed from the Energy Star value list at index 0.
                    Decimal.TryParse(dvalues[cbxLighting.SelectedIndex], out lighting.Value);
                }


            }
            else
            {
                Int32.TryParse(((CodeAndText)((ErsProgram)programInstance).ErsOptions.ReducedOperatingConditions.Lighting).Code, out selectedLight);
                // Turning Energy Star off unlocks the range box but keeps whatever number it
                // holds.
                txtRange.Enabled = true;
                string str = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLighting;
                string dec = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels.cbxLightingValue;
                string[] values = str.Split(';');
                string[] dvalues = dec.Split(';');
                cbxLighting.DataSource = values;
                // Maps the code back onto the standard list: 0 becomes 1, 1 from the standard list
                // stays 1, 1 from the Energy Star list becomes 2, and 2 stays 2. Any other code
                // leaves the first item selected.
                if (selectedLight == 0)
                {
                    this.cbxLighting.SelectedIndex = (selectedLight + 1);

                }
                if (selectedLight == 1 && Helper.Source == "NES")
                {
                    this.cbxLighting.SelectedIndex = selectedLight;
                }
                if (selectedLight == 1 && Helper.Source == "ES")
                {
                    this.cbxLighting.SelectedIndex = (selectedLight+1);
                }
                if (selectedLight == 2)
                {
                    this.cbxLighting.SelectedIndex = selectedLight;
                }
            }
        }

        /// <summary>
        /// Unchecking clears the model's community. The next GreenerHomesBinding then falls back to
        /// the static commname to choose a selection.
        /// </summary>
        private void chkRemoteCommunities_CheckedChanged(object sender, EventArgs e)
        {
            lblCommunity.Visible = chkRemoteCommunities.Checked;
            cbxCommunity.Visible = chkRemoteCommunities.Checked;

            if (!chkRemoteCommunities.Checked)
            {
                ((ErsProgram)programInstance).ErsOptions.GreenerHomes.Community = null;
            }
            
        }

        /// <summary>
        /// Unlike SelectionChangeCommitted, this also runs when the index is set in code. It stores
        /// the chosen text in the model and in the static commname shared by every instance.
        /// </summary>
        private void cbxCommunity_SelectedIndexChanged(object sender, EventArgs e)
        {
                ((ErsProgram)programInstance).ErsOptions.GreenerHomes.Community = this.cbxCommunity.SelectedItem.ToString();
                commname = this.cbxCommunity.SelectedItem.ToString();

        }
    }
}
