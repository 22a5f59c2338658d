namespace ca.pelleria.gc.VELVARIX.ERS
{
    partial class ErsOptionsScreen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabsERS = new System.Windows.Forms.TabControl();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.chkGreenerHomesTab = new System.Windows.Forms.CheckBox();
            this.lblVermiculite = new System.Windows.Forms.Label();
            this.cbxVermiculite = new System.Windows.Forms.ComboBox();
            this.chkHouse = new System.Windows.Forms.CheckBox();
            this.chkWater = new System.Windows.Forms.CheckBox();
            this.chkElectrical = new System.Windows.Forms.CheckBox();
            this.chkROC = new System.Windows.Forms.CheckBox();
            this.chkHOC = new System.Windows.Forms.CheckBox();
            this.tabHOC = new System.Windows.Forms.TabPage();
            this.lbl5YearsOld = new System.Windows.Forms.Label();
            this.chk5YearsOld = new System.Windows.Forms.CheckBox();
            this.chkClothesWasher = new System.Windows.Forms.CheckBox();
            this.chkBulbs = new System.Windows.Forms.CheckBox();
            this.lblCoolingMonths = new System.Windows.Forms.Label();
            this.txtCoolingMonths = new System.Windows.Forms.TextBox();
            this.lblOccupants = new System.Windows.Forms.Label();
            this.grpThermostat = new System.Windows.Forms.GroupBox();
            this.lblDegreesCooling = new System.Windows.Forms.Label();
            this.lblDegreesNighttime = new System.Windows.Forms.Label();
            this.lblDegreesDaytime = new System.Windows.Forms.Label();
            this.txtCooling = new System.Windows.Forms.TextBox();
            this.lblCooling = new System.Windows.Forms.Label();
            this.txtNighttime = new System.Windows.Forms.TextBox();
            this.lblNighttime = new System.Windows.Forms.Label();
            this.txtDaytime = new System.Windows.Forms.TextBox();
            this.lblDaytime = new System.Windows.Forms.Label();
            this.txtOccupants = new System.Windows.Forms.TextBox();
            this.tabROC = new System.Windows.Forms.TabPage();
            this.chkEnergyStar = new System.Windows.Forms.CheckBox();
            this.grpHotWater = new System.Windows.Forms.GroupBox();
            this.chkShowers = new System.Windows.Forms.CheckBox();
            this.chkFaucets = new System.Windows.Forms.CheckBox();
            this.grpAppliances = new System.Windows.Forms.GroupBox();
            this.chkRefrigeratorEnergyStar = new System.Windows.Forms.CheckBox();
            this.chkDryerEnergyStar = new System.Windows.Forms.CheckBox();
            this.lblRangeUnits = new System.Windows.Forms.Label();
            this.lblRefrigeratorUnits = new System.Windows.Forms.Label();
            this.lblDishwasherUnits = new System.Windows.Forms.Label();
            this.lblWasherUnits = new System.Windows.Forms.Label();
            this.lblDryerUnits = new System.Windows.Forms.Label();
            this.chkDishesEnergystar = new System.Windows.Forms.CheckBox();
            this.chkCloathesEnergystar = new System.Windows.Forms.CheckBox();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.txtRefrigerator = new System.Windows.Forms.TextBox();
            this.lblRefrigerator = new System.Windows.Forms.Label();
            this.txtDishwasher = new System.Windows.Forms.TextBox();
            this.lblDishwasher = new System.Windows.Forms.Label();
            this.txtWasher = new System.Windows.Forms.TextBox();
            this.lblWasher = new System.Windows.Forms.Label();
            this.txtDryer = new System.Windows.Forms.TextBox();
            this.lblDryer = new System.Windows.Forms.Label();
            this.cbxLighting = new System.Windows.Forms.ComboBox();
            this.lblLighting = new System.Windows.Forms.Label();
            this.tabElectrical = new System.Windows.Forms.TabPage();
            this.chkUnheatedGarage = new System.Windows.Forms.CheckBox();
            this.chkFitnessRoom = new System.Windows.Forms.CheckBox();
            this.chkElevator = new System.Windows.Forms.CheckBox();
            this.chkOutdoorGas = new System.Windows.Forms.CheckBox();
            this.chkEVChargingStation = new System.Windows.Forms.CheckBox();
            this.chkSnowmeltSystem = new System.Windows.Forms.CheckBox();
            this.chkCommonSpace = new System.Windows.Forms.CheckBox();
            this.chkPortablAC = new System.Windows.Forms.CheckBox();
            this.grpAirConditioning = new System.Windows.Forms.GroupBox();
            this.txtUnitCount = new System.Windows.Forms.TextBox();
            this.txtEnergyStarCount = new System.Windows.Forms.TextBox();
            this.lblEnergyStarCount = new System.Windows.Forms.Label();
            this.lblUnitCount = new System.Windows.Forms.Label();
            this.chkTub = new System.Windows.Forms.CheckBox();
            this.chkGarage = new System.Windows.Forms.CheckBox();
            this.chkMixedUse = new System.Windows.Forms.CheckBox();
            this.chkPool = new System.Windows.Forms.CheckBox();
            this.chkLighting = new System.Windows.Forms.CheckBox();
            this.chkDeIcing = new System.Windows.Forms.CheckBox();
            this.tabWater = new System.Windows.Forms.TabPage();
            this.groupBoxToilets = new System.Windows.Forms.GroupBox();
            this.lblUpgradeToilets = new System.Windows.Forms.Label();
            this.numToiletsUpgrade = new System.Windows.Forms.NumericUpDown();
            this.lblBaseToilets = new System.Windows.Forms.Label();
            this.numToiletsBase = new System.Windows.Forms.NumericUpDown();
            this.tabHouse = new System.Windows.Forms.TabPage();
            this.lblUserHDDUnit = new System.Windows.Forms.Label();
            this.grpUserPartyWall = new System.Windows.Forms.GroupBox();
            this.lblAreaUnitBg = new System.Windows.Forms.Label();
            this.lblAreaUnitAg = new System.Windows.Forms.Label();
            this.txtAreaBgPw = new System.Windows.Forms.TextBox();
            this.lblAreaBgPw = new System.Windows.Forms.Label();
            this.txtAreaAgPw = new System.Windows.Forms.TextBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.txtUserHDD = new System.Windows.Forms.TextBox();
            this.lblUserHDD = new System.Windows.Forms.Label();
            this.grpFenestration = new System.Windows.Forms.GroupBox();
            this.chkNeutralWin = new System.Windows.Forms.CheckBox();
            this.groupHeatPump = new System.Windows.Forms.GroupBox();
            this.radioHPStandPerfLevel = new System.Windows.Forms.RadioButton();
            this.radioHPHeatLoadToType1 = new System.Windows.Forms.RadioButton();
            this.chkGeneration = new System.Windows.Forms.CheckBox();
            this.tabComments = new System.Windows.Forms.TabPage();
            this.btnDetails15 = new System.Windows.Forms.Button();
            this.txtFoundation = new System.Windows.Forms.TextBox();
            this.lblFoundation = new System.Windows.Forms.Label();
            this.btnDetails6 = new System.Windows.Forms.Button();
            this.txtWindows = new System.Windows.Forms.TextBox();
            this.lblWindows = new System.Windows.Forms.Label();
            this.btnDetails4 = new System.Windows.Forms.Button();
            this.txtCeilingsCathedral = new System.Windows.Forms.TextBox();
            this.lblCeilingsCathedral = new System.Windows.Forms.Label();
            this.btnDetails2 = new System.Windows.Forms.Button();
            this.btnDetails14 = new System.Windows.Forms.Button();
            this.btnDetails13 = new System.Windows.Forms.Button();
            this.btnDetails12 = new System.Windows.Forms.Button();
            this.btnDetails11 = new System.Windows.Forms.Button();
            this.btnDetails10 = new System.Windows.Forms.Button();
            this.btnDetails9 = new System.Windows.Forms.Button();
            this.btnDetails8 = new System.Windows.Forms.Button();
            this.btnDetails7 = new System.Windows.Forms.Button();
            this.btnDetails5 = new System.Windows.Forms.Button();
            this.btnDetails3 = new System.Windows.Forms.Button();
            this.btnDetails1 = new System.Windows.Forms.Button();
            this.txtAdditionalComments = new System.Windows.Forms.TextBox();
            this.lblAdditionalComments = new System.Windows.Forms.Label();
            this.txtWaterConservation = new System.Windows.Forms.TextBox();
            this.lblWaterConservation = new System.Windows.Forms.Label();
            this.txtRenewables = new System.Windows.Forms.TextBox();
            this.lblRenewables = new System.Windows.Forms.Label();
            this.txtCoolingSystem = new System.Windows.Forms.TextBox();
            this.lblCoolingSystem = new System.Windows.Forms.Label();
            this.txtHeatingSystem = new System.Windows.Forms.TextBox();
            this.lblHeatingSystem = new System.Windows.Forms.Label();
            this.txtHotWaterSystem = new System.Windows.Forms.TextBox();
            this.lblHotWaterSystem = new System.Windows.Forms.Label();
            this.txtVentilationSystem = new System.Windows.Forms.TextBox();
            this.lblVentilationSystem = new System.Windows.Forms.Label();
            this.txtDoors = new System.Windows.Forms.TextBox();
            this.lblDoors = new System.Windows.Forms.Label();
            this.txtExposedFloors = new System.Windows.Forms.TextBox();
            this.lblExposedFloors = new System.Windows.Forms.Label();
            this.txtCeilings = new System.Windows.Forms.TextBox();
            this.lblCeilings = new System.Windows.Forms.Label();
            this.txtMainWalls = new System.Windows.Forms.TextBox();
            this.lblMainWalls = new System.Windows.Forms.Label();
            this.txtAirSeal = new System.Windows.Forms.TextBox();
            this.lblAirSeal = new System.Windows.Forms.Label();
            this.tabGreener = new System.Windows.Forms.TabPage();
            this.lblEvaluationCostUnit = new System.Windows.Forms.Label();
            this.chkSmartThermostats = new System.Windows.Forms.CheckBox();
            this.lblEvaluationCost = new System.Windows.Forms.Label();
            this.txtEvaluationCost = new System.Windows.Forms.TextBox();
            this.chkSumpPump = new System.Windows.Forms.CheckBox();
            this.chkBackwater = new System.Windows.Forms.CheckBox();
            this.lblCommunity = new System.Windows.Forms.Label();
            this.cbxCommunity = new System.Windows.Forms.ComboBox();
            this.chkRemoteCommunities = new System.Windows.Forms.CheckBox();
            this.chkMR10CEF = new System.Windows.Forms.CheckBox();
            this.chkRoofingMembrane = new System.Windows.Forms.CheckBox();
            this.chkWP = new System.Windows.Forms.CheckBox();
            this.chkMPC = new System.Windows.Forms.CheckBox();
            this.chkBSI = new System.Windows.Forms.CheckBox();
            this.tabsERS.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabHOC.SuspendLayout();
            this.grpThermostat.SuspendLayout();
            this.tabROC.SuspendLayout();
            this.grpHotWater.SuspendLayout();
            this.grpAppliances.SuspendLayout();
            this.tabElectrical.SuspendLayout();
            this.grpAirConditioning.SuspendLayout();
            this.tabWater.SuspendLayout();
            this.groupBoxToilets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numToiletsUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numToiletsBase)).BeginInit();
            this.tabHouse.SuspendLayout();
            this.grpUserPartyWall.SuspendLayout();
            this.grpFenestration.SuspendLayout();
            this.groupHeatPump.SuspendLayout();
            this.tabComments.SuspendLayout();
            this.tabGreener.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabsERS
            // 
            this.tabsERS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabsERS.Controls.Add(this.tabMain);
            this.tabsERS.Controls.Add(this.tabHOC);
            this.tabsERS.Controls.Add(this.tabROC);
            this.tabsERS.Controls.Add(this.tabElectrical);
            this.tabsERS.Controls.Add(this.tabWater);
            this.tabsERS.Controls.Add(this.tabHouse);
            this.tabsERS.Controls.Add(this.tabComments);
            this.tabsERS.Controls.Add(this.tabGreener);
            this.tabsERS.Location = new System.Drawing.Point(3, 3);
            this.tabsERS.Name = "tabsERS";
            this.tabsERS.SelectedIndex = 0;
            this.tabsERS.Size = new System.Drawing.Size(706, 484);
            this.tabsERS.TabIndex = 0;
            this.tabsERS.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabsERS_ControlAdded);
            this.tabsERS.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabsERS_ControlRemoved);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.chkGreenerHomesTab);
            this.tabMain.Controls.Add(this.lblVermiculite);
            this.tabMain.Controls.Add(this.cbxVermiculite);
            this.tabMain.Controls.Add(this.chkHouse);
            this.tabMain.Controls.Add(this.chkWater);
            this.tabMain.Controls.Add(this.chkElectrical);
            this.tabMain.Controls.Add(this.chkROC);
            this.tabMain.Controls.Add(this.chkHOC);
            this.tabMain.Location = new System.Drawing.Point(4, 22);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(698, 458);
            this.tabMain.TabIndex = 3;
            this.tabMain.Text = "Main";
            this.tabMain.UseVisualStyleBackColor = true;
            // 
            // chkGreenerHomesTab
            // 
            this.chkGreenerHomesTab.AutoSize = true;
            this.chkGreenerHomesTab.Location = new System.Drawing.Point(37, 145);
            this.chkGreenerHomesTab.Name = "chkGreenerHomesTab";
            this.chkGreenerHomesTab.Size = new System.Drawing.Size(100, 17);
            this.chkGreenerHomesTab.TabIndex = 7;
            this.chkGreenerHomesTab.Text = "Greener Homes";
            this.chkGreenerHomesTab.UseVisualStyleBackColor = true;
            this.chkGreenerHomesTab.CheckedChanged += new System.EventHandler(this.chkGreenerHomes_CheckedChanged);
            // 
            // lblVermiculite
            // 
            this.lblVermiculite.AutoSize = true;
            this.lblVermiculite.Location = new System.Drawing.Point(34, 173);
            this.lblVermiculite.Name = "lblVermiculite";
            this.lblVermiculite.Size = new System.Drawing.Size(161, 13);
            this.lblVermiculite.TabIndex = 6;
            this.lblVermiculite.Text = "Indicate presence of Vermiculite:";
            // 
            // cbxVermiculite
            // 
            this.cbxVermiculite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVermiculite.FormattingEnabled = true;
            this.cbxVermiculite.Location = new System.Drawing.Point(37, 190);
            this.cbxVermiculite.Name = "cbxVermiculite";
            this.cbxVermiculite.Size = new System.Drawing.Size(100, 21);
            this.cbxVermiculite.TabIndex = 5;
            // 
            // chkHouse
            // 
            this.chkHouse.AutoCheck = false;
            this.chkHouse.AutoSize = true;
            this.chkHouse.Checked = true;
            this.chkHouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHouse.Location = new System.Drawing.Point(37, 122);
            this.chkHouse.Name = "chkHouse";
            this.chkHouse.Size = new System.Drawing.Size(110, 17);
            this.chkHouse.TabIndex = 4;
            this.chkHouse.Text = "Reference House";
            this.chkHouse.UseVisualStyleBackColor = true;
            this.chkHouse.CheckedChanged += new System.EventHandler(this.chkHouse_CheckedChanged);
            this.chkHouse.Click += new System.EventHandler(this.chkHouse_Click);
            // 
            // chkWater
            // 
            this.chkWater.AutoSize = true;
            this.chkWater.Checked = true;
            this.chkWater.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWater.Location = new System.Drawing.Point(37, 76);
            this.chkWater.Name = "chkWater";
            this.chkWater.Size = new System.Drawing.Size(120, 17);
            this.chkWater.TabIndex = 3;
            this.chkWater.Text = "Water Conservation";
            this.chkWater.UseVisualStyleBackColor = true;
            this.chkWater.CheckedChanged += new System.EventHandler(this.chkWater_CheckedChanged);
            // 
            // chkElectrical
            // 
            this.chkElectrical.AutoSize = true;
            this.chkElectrical.Checked = true;
            this.chkElectrical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkElectrical.Location = new System.Drawing.Point(37, 53);
            this.chkElectrical.Name = "chkElectrical";
            this.chkElectrical.Size = new System.Drawing.Size(126, 17);
            this.chkElectrical.TabIndex = 2;
            this.chkElectrical.Text = "Atypical energy loads";
            this.chkElectrical.UseVisualStyleBackColor = true;
            this.chkElectrical.CheckedChanged += new System.EventHandler(this.chkElectrical_CheckedChanged);
            // 
            // chkROC
            // 
            this.chkROC.AutoSize = true;
            this.chkROC.Checked = true;
            this.chkROC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkROC.Location = new System.Drawing.Point(37, 99);
            this.chkROC.Name = "chkROC";
            this.chkROC.Size = new System.Drawing.Size(339, 17);
            this.chkROC.TabIndex = 1;
            this.chkROC.Text = "Apply Reduced Operating Conditions And Energy Star New House";
            this.chkROC.UseVisualStyleBackColor = true;
            this.chkROC.CheckedChanged += new System.EventHandler(this.chkROC_CheckedChanged);
            // 
            // chkHOC
            // 
            this.chkHOC.AutoSize = true;
            this.chkHOC.Checked = true;
            this.chkHOC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHOC.Location = new System.Drawing.Point(37, 30);
            this.chkHOC.Name = "chkHOC";
            this.chkHOC.Size = new System.Drawing.Size(207, 17);
            this.chkHOC.TabIndex = 0;
            this.chkHOC.Text = "Apply Household Operating Conditions";
            this.chkHOC.UseVisualStyleBackColor = true;
            this.chkHOC.CheckedChanged += new System.EventHandler(this.chkHOC_CheckedChanged);
            // 
            // tabHOC
            // 
            this.tabHOC.Controls.Add(this.lbl5YearsOld);
            this.tabHOC.Controls.Add(this.chk5YearsOld);
            this.tabHOC.Controls.Add(this.chkClothesWasher);
            this.tabHOC.Controls.Add(this.chkBulbs);
            this.tabHOC.Controls.Add(this.lblCoolingMonths);
            this.tabHOC.Controls.Add(this.txtCoolingMonths);
            this.tabHOC.Controls.Add(this.lblOccupants);
            this.tabHOC.Controls.Add(this.grpThermostat);
            this.tabHOC.Controls.Add(this.txtOccupants);
            this.tabHOC.Location = new System.Drawing.Point(4, 22);
            this.tabHOC.Name = "tabHOC";
            this.tabHOC.Padding = new System.Windows.Forms.Padding(3);
            this.tabHOC.Size = new System.Drawing.Size(698, 458);
            this.tabHOC.TabIndex = 0;
            this.tabHOC.Text = "Household Operating Conditions";
            this.tabHOC.UseVisualStyleBackColor = true;
            // 
            // lbl5YearsOld
            // 
            this.lbl5YearsOld.AutoSize = true;
            this.lbl5YearsOld.Location = new System.Drawing.Point(371, 122);
            this.lbl5YearsOld.Name = "lbl5YearsOld";
            this.lbl5YearsOld.Size = new System.Drawing.Size(145, 13);
            this.lbl5YearsOld.TabIndex = 8;
            this.lbl5YearsOld.Text = "Fridge, stove and dishwasher";
            this.lbl5YearsOld.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chk5YearsOld
            // 
            this.chk5YearsOld.AutoSize = true;
            this.chk5YearsOld.Location = new System.Drawing.Point(354, 138);
            this.chk5YearsOld.Name = "chk5YearsOld";
            this.chk5YearsOld.Size = new System.Drawing.Size(140, 17);
            this.chk5YearsOld.TabIndex = 8;
            this.chk5YearsOld.Text = "are less than 5 years old";
            this.chk5YearsOld.UseVisualStyleBackColor = true;
            // 
            // chkClothesWasher
            // 
            this.chkClothesWasher.AutoSize = true;
            this.chkClothesWasher.Location = new System.Drawing.Point(354, 41);
            this.chkClothesWasher.Name = "chkClothesWasher";
            this.chkClothesWasher.Size = new System.Drawing.Size(177, 17);
            this.chkClothesWasher.TabIndex = 6;
            this.chkClothesWasher.Text = "Clothes washer: front load or ES";
            this.chkClothesWasher.UseVisualStyleBackColor = true;
            // 
            // chkBulbs
            // 
            this.chkBulbs.AutoSize = true;
            this.chkBulbs.Location = new System.Drawing.Point(354, 82);
            this.chkBulbs.Name = "chkBulbs";
            this.chkBulbs.Size = new System.Drawing.Size(183, 17);
            this.chkBulbs.TabIndex = 7;
            this.chkBulbs.Text = "More than 50% CFL or LED bulbs";
            this.chkBulbs.UseVisualStyleBackColor = true;
            // 
            // lblCoolingMonths
            // 
            this.lblCoolingMonths.AutoSize = true;
            this.lblCoolingMonths.Location = new System.Drawing.Point(31, 177);
            this.lblCoolingMonths.Name = "lblCoolingMonths";
            this.lblCoolingMonths.Size = new System.Drawing.Size(144, 13);
            this.lblCoolingMonths.TabIndex = 6;
            this.lblCoolingMonths.Text = "Cooling season (# of months)";
            // 
            // txtCoolingMonths
            // 
            this.txtCoolingMonths.Location = new System.Drawing.Point(189, 204);
            this.txtCoolingMonths.Name = "txtCoolingMonths";
            this.txtCoolingMonths.Size = new System.Drawing.Size(49, 20);
            this.txtCoolingMonths.TabIndex = 5;
            this.txtCoolingMonths.Validating += new System.ComponentModel.CancelEventHandler(this.txtCoolingMonths_Validating);
            // 
            // lblOccupants
            // 
            this.lblOccupants.AutoSize = true;
            this.lblOccupants.Location = new System.Drawing.Point(31, 30);
            this.lblOccupants.Name = "lblOccupants";
            this.lblOccupants.Size = new System.Drawing.Size(109, 13);
            this.lblOccupants.TabIndex = 3;
            this.lblOccupants.Text = "Number of occupants";
            // 
            // grpThermostat
            // 
            this.grpThermostat.Controls.Add(this.lblDegreesCooling);
            this.grpThermostat.Controls.Add(this.lblDegreesNighttime);
            this.grpThermostat.Controls.Add(this.lblDegreesDaytime);
            this.grpThermostat.Controls.Add(this.txtCooling);
            this.grpThermostat.Controls.Add(this.lblCooling);
            this.grpThermostat.Controls.Add(this.txtNighttime);
            this.grpThermostat.Controls.Add(this.lblNighttime);
            this.grpThermostat.Controls.Add(this.txtDaytime);
            this.grpThermostat.Controls.Add(this.lblDaytime);
            this.grpThermostat.Location = new System.Drawing.Point(24, 61);
            this.grpThermostat.Name = "grpThermostat";
            this.grpThermostat.Size = new System.Drawing.Size(314, 102);
            this.grpThermostat.TabIndex = 1;
            this.grpThermostat.TabStop = false;
            this.grpThermostat.Text = "Thermostat settings:";
            // 
            // lblDegreesCooling
            // 
            this.lblDegreesCooling.AutoSize = true;
            this.lblDegreesCooling.Location = new System.Drawing.Point(260, 74);
            this.lblDegreesCooling.Name = "lblDegreesCooling";
            this.lblDegreesCooling.Size = new System.Drawing.Size(18, 13);
            this.lblDegreesCooling.TabIndex = 10;
            this.lblDegreesCooling.Text = "°C";
            // 
            // lblDegreesNighttime
            // 
            this.lblDegreesNighttime.AutoSize = true;
            this.lblDegreesNighttime.Location = new System.Drawing.Point(260, 48);
            this.lblDegreesNighttime.Name = "lblDegreesNighttime";
            this.lblDegreesNighttime.Size = new System.Drawing.Size(18, 13);
            this.lblDegreesNighttime.TabIndex = 9;
            this.lblDegreesNighttime.Text = "°C";
            // 
            // lblDegreesDaytime
            // 
            this.lblDegreesDaytime.AutoSize = true;
            this.lblDegreesDaytime.Location = new System.Drawing.Point(260, 22);
            this.lblDegreesDaytime.Name = "lblDegreesDaytime";
            this.lblDegreesDaytime.Size = new System.Drawing.Size(18, 13);
            this.lblDegreesDaytime.TabIndex = 8;
            this.lblDegreesDaytime.Text = "°C";
            // 
            // txtCooling
            // 
            this.txtCooling.Location = new System.Drawing.Point(205, 71);
            this.txtCooling.Name = "txtCooling";
            this.txtCooling.Size = new System.Drawing.Size(49, 20);
            this.txtCooling.TabIndex = 4;
            this.txtCooling.Validating += new System.ComponentModel.CancelEventHandler(this.txtCooling_Validating);
            // 
            // lblCooling
            // 
            this.lblCooling.AutoSize = true;
            this.lblCooling.Location = new System.Drawing.Point(16, 74);
            this.lblCooling.Name = "lblCooling";
            this.lblCooling.Size = new System.Drawing.Size(109, 13);
            this.lblCooling.TabIndex = 6;
            this.lblCooling.Text = "Cooling season          ";
            // 
            // txtNighttime
            // 
            this.txtNighttime.Location = new System.Drawing.Point(205, 45);
            this.txtNighttime.Name = "txtNighttime";
            this.txtNighttime.Size = new System.Drawing.Size(49, 20);
            this.txtNighttime.TabIndex = 3;
            this.txtNighttime.Validating += new System.ComponentModel.CancelEventHandler(this.txtNighttime_Validating);
            // 
            // lblNighttime
            // 
            this.lblNighttime.AutoSize = true;
            this.lblNighttime.Location = new System.Drawing.Point(16, 48);
            this.lblNighttime.Name = "lblNighttime";
            this.lblNighttime.Size = new System.Drawing.Size(186, 13);
            this.lblNighttime.TabIndex = 4;
            this.lblNighttime.Text = "Heating season - nighttime                  ";
            // 
            // txtDaytime
            // 
            this.txtDaytime.Location = new System.Drawing.Point(205, 19);
            this.txtDaytime.Name = "txtDaytime";
            this.txtDaytime.Size = new System.Drawing.Size(49, 20);
            this.txtDaytime.TabIndex = 2;
            this.txtDaytime.Validating += new System.ComponentModel.CancelEventHandler(this.txtDaytime_Validating);
            // 
            // lblDaytime
            // 
            this.lblDaytime.AutoSize = true;
            this.lblDaytime.Location = new System.Drawing.Point(16, 22);
            this.lblDaytime.Name = "lblDaytime";
            this.lblDaytime.Size = new System.Drawing.Size(162, 13);
            this.lblDaytime.TabIndex = 2;
            this.lblDaytime.Text = "Heating season - daytime            ";
            // 
            // txtOccupants
            // 
            this.txtOccupants.Location = new System.Drawing.Point(189, 27);
            this.txtOccupants.Name = "txtOccupants";
            this.txtOccupants.Size = new System.Drawing.Size(49, 20);
            this.txtOccupants.TabIndex = 0;
            this.txtOccupants.Validating += new System.ComponentModel.CancelEventHandler(this.txtOccupants_Validating);
            // 
            // tabROC
            // 
            this.tabROC.Controls.Add(this.chkEnergyStar);
            this.tabROC.Controls.Add(this.grpHotWater);
            this.tabROC.Controls.Add(this.grpAppliances);
            this.tabROC.Controls.Add(this.cbxLighting);
            this.tabROC.Controls.Add(this.lblLighting);
            this.tabROC.Location = new System.Drawing.Point(4, 22);
            this.tabROC.Name = "tabROC";
            this.tabROC.Padding = new System.Windows.Forms.Padding(3);
            this.tabROC.Size = new System.Drawing.Size(698, 458);
            this.tabROC.TabIndex = 1;
            this.tabROC.Text = "Reduced Operating Conditions";
            this.tabROC.UseVisualStyleBackColor = true;
            // 
            // chkEnergyStar
            // 
            this.chkEnergyStar.AutoSize = true;
            this.chkEnergyStar.Location = new System.Drawing.Point(35, 28);
            this.chkEnergyStar.Name = "chkEnergyStar";
            this.chkEnergyStar.Size = new System.Drawing.Size(140, 17);
            this.chkEnergyStar.TabIndex = 10;
            this.chkEnergyStar.Text = "Energy Star New House";
            this.chkEnergyStar.UseVisualStyleBackColor = true;
            this.chkEnergyStar.CheckedChanged += new System.EventHandler(this.chkEnergyStar_CheckedChanged);
            // 
            // grpHotWater
            // 
            this.grpHotWater.Controls.Add(this.chkShowers);
            this.grpHotWater.Controls.Add(this.chkFaucets);
            this.grpHotWater.Location = new System.Drawing.Point(26, 279);
            this.grpHotWater.Name = "grpHotWater";
            this.grpHotWater.Size = new System.Drawing.Size(456, 65);
            this.grpHotWater.TabIndex = 9;
            this.grpHotWater.TabStop = false;
            this.grpHotWater.Text = "Hot Water";
            this.grpHotWater.Visible = false;
            // 
            // chkShowers
            // 
            this.chkShowers.AutoSize = true;
            this.chkShowers.Location = new System.Drawing.Point(23, 42);
            this.chkShowers.Name = "chkShowers";
            this.chkShowers.Size = new System.Drawing.Size(200, 17);
            this.chkShowers.TabIndex = 11;
            this.chkShowers.Text = "Shower heads - reduced flow rate     ";
            this.chkShowers.UseVisualStyleBackColor = true;
            // 
            // chkFaucets
            // 
            this.chkFaucets.AutoSize = true;
            this.chkFaucets.Location = new System.Drawing.Point(23, 19);
            this.chkFaucets.Name = "chkFaucets";
            this.chkFaucets.Size = new System.Drawing.Size(200, 17);
            this.chkFaucets.TabIndex = 10;
            this.chkFaucets.Text = "Bathroom faucets - reduced flow rate";
            this.chkFaucets.UseVisualStyleBackColor = true;
            // 
            // grpAppliances
            // 
            this.grpAppliances.Controls.Add(this.chkRefrigeratorEnergyStar);
            this.grpAppliances.Controls.Add(this.chkDryerEnergyStar);
            this.grpAppliances.Controls.Add(this.lblRangeUnits);
            this.grpAppliances.Controls.Add(this.lblRefrigeratorUnits);
            this.grpAppliances.Controls.Add(this.lblDishwasherUnits);
            this.grpAppliances.Controls.Add(this.lblWasherUnits);
            this.grpAppliances.Controls.Add(this.lblDryerUnits);
            this.grpAppliances.Controls.Add(this.chkDishesEnergystar);
            this.grpAppliances.Controls.Add(this.chkCloathesEnergystar);
            this.grpAppliances.Controls.Add(this.txtRange);
            this.grpAppliances.Controls.Add(this.lblRange);
            this.grpAppliances.Controls.Add(this.txtRefrigerator);
            this.grpAppliances.Controls.Add(this.lblRefrigerator);
            this.grpAppliances.Controls.Add(this.txtDishwasher);
            this.grpAppliances.Controls.Add(this.lblDishwasher);
            this.grpAppliances.Controls.Add(this.txtWasher);
            this.grpAppliances.Controls.Add(this.lblWasher);
            this.grpAppliances.Controls.Add(this.txtDryer);
            this.grpAppliances.Controls.Add(this.lblDryer);
            this.grpAppliances.Location = new System.Drawing.Point(26, 107);
            this.grpAppliances.Name = "grpAppliances";
            this.grpAppliances.Size = new System.Drawing.Size(474, 162);
            this.grpAppliances.TabIndex = 1;
            this.grpAppliances.TabStop = false;
            this.grpAppliances.Text = "Appliances";
            // 
            // chkRefrigeratorEnergyStar
            // 
            this.chkRefrigeratorEnergyStar.AutoSize = true;
            this.chkRefrigeratorEnergyStar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRefrigeratorEnergyStar.Location = new System.Drawing.Point(355, 102);
            this.chkRefrigeratorEnergyStar.Name = "chkRefrigeratorEnergyStar";
            this.chkRefrigeratorEnergyStar.Size = new System.Drawing.Size(100, 17);
            this.chkRefrigeratorEnergyStar.TabIndex = 25;
            this.chkRefrigeratorEnergyStar.Text = "ENERGYSTAR";
            this.chkRefrigeratorEnergyStar.UseVisualStyleBackColor = true;
            // 
            // chkDryerEnergyStar
            // 
            this.chkDryerEnergyStar.AutoSize = true;
            this.chkDryerEnergyStar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDryerEnergyStar.Location = new System.Drawing.Point(355, 24);
            this.chkDryerEnergyStar.Name = "chkDryerEnergyStar";
            this.chkDryerEnergyStar.Size = new System.Drawing.Size(100, 17);
            this.chkDryerEnergyStar.TabIndex = 24;
            this.chkDryerEnergyStar.Text = "ENERGYSTAR";
            this.chkDryerEnergyStar.UseVisualStyleBackColor = true;
            // 
            // lblRangeUnits
            // 
            this.lblRangeUnits.AutoSize = true;
            this.lblRangeUnits.Location = new System.Drawing.Point(302, 129);
            this.lblRangeUnits.Name = "lblRangeUnits";
            this.lblRangeUnits.Size = new System.Drawing.Size(41, 13);
            this.lblRangeUnits.TabIndex = 13;
            this.lblRangeUnits.Text = "kWh/a";
            // 
            // lblRefrigeratorUnits
            // 
            this.lblRefrigeratorUnits.AutoSize = true;
            this.lblRefrigeratorUnits.Location = new System.Drawing.Point(302, 103);
            this.lblRefrigeratorUnits.Name = "lblRefrigeratorUnits";
            this.lblRefrigeratorUnits.Size = new System.Drawing.Size(41, 13);
            this.lblRefrigeratorUnits.TabIndex = 12;
            this.lblRefrigeratorUnits.Text = "kWh/a";
            // 
            // lblDishwasherUnits
            // 
            this.lblDishwasherUnits.AutoSize = true;
            this.lblDishwasherUnits.Location = new System.Drawing.Point(302, 77);
            this.lblDishwasherUnits.Name = "lblDishwasherUnits";
            this.lblDishwasherUnits.Size = new System.Drawing.Size(41, 13);
            this.lblDishwasherUnits.TabIndex = 11;
            this.lblDishwasherUnits.Text = "kWh/a";
            // 
            // lblWasherUnits
            // 
            this.lblWasherUnits.AutoSize = true;
            this.lblWasherUnits.Location = new System.Drawing.Point(302, 51);
            this.lblWasherUnits.Name = "lblWasherUnits";
            this.lblWasherUnits.Size = new System.Drawing.Size(41, 13);
            this.lblWasherUnits.TabIndex = 10;
            this.lblWasherUnits.Text = "kWh/a";
            // 
            // lblDryerUnits
            // 
            this.lblDryerUnits.AutoSize = true;
            this.lblDryerUnits.Location = new System.Drawing.Point(302, 25);
            this.lblDryerUnits.Name = "lblDryerUnits";
            this.lblDryerUnits.Size = new System.Drawing.Size(41, 13);
            this.lblDryerUnits.TabIndex = 9;
            this.lblDryerUnits.Text = "kWh/a";
            // 
            // chkDishesEnergystar
            // 
            this.chkDishesEnergystar.AutoSize = true;
            this.chkDishesEnergystar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDishesEnergystar.Location = new System.Drawing.Point(355, 76);
            this.chkDishesEnergystar.Name = "chkDishesEnergystar";
            this.chkDishesEnergystar.Size = new System.Drawing.Size(100, 17);
            this.chkDishesEnergystar.TabIndex = 6;
            this.chkDishesEnergystar.Text = "ENERGYSTAR";
            this.chkDishesEnergystar.UseVisualStyleBackColor = true;
            // 
            // chkCloathesEnergystar
            // 
            this.chkCloathesEnergystar.AutoSize = true;
            this.chkCloathesEnergystar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCloathesEnergystar.Location = new System.Drawing.Point(355, 50);
            this.chkCloathesEnergystar.Name = "chkCloathesEnergystar";
            this.chkCloathesEnergystar.Size = new System.Drawing.Size(100, 17);
            this.chkCloathesEnergystar.TabIndex = 4;
            this.chkCloathesEnergystar.Text = "ENERGYSTAR";
            this.chkCloathesEnergystar.UseVisualStyleBackColor = true;
            // 
            // txtRange
            // 
            this.txtRange.Location = new System.Drawing.Point(242, 126);
            this.txtRange.Name = "txtRange";
            this.txtRange.Size = new System.Drawing.Size(54, 20);
            this.txtRange.TabIndex = 8;
            this.txtRange.Validating += new System.ComponentModel.CancelEventHandler(this.txtRange_Validating);
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(20, 129);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(103, 13);
            this.lblRange.TabIndex = 8;
            this.lblRange.Text = "Range Consumption";
            // 
            // txtRefrigerator
            // 
            this.txtRefrigerator.Location = new System.Drawing.Point(242, 100);
            this.txtRefrigerator.Name = "txtRefrigerator";
            this.txtRefrigerator.Size = new System.Drawing.Size(54, 20);
            this.txtRefrigerator.TabIndex = 7;
            this.txtRefrigerator.Validating += new System.ComponentModel.CancelEventHandler(this.txtRefrigerator_Validating);
            // 
            // lblRefrigerator
            // 
            this.lblRefrigerator.AutoSize = true;
            this.lblRefrigerator.Location = new System.Drawing.Point(20, 103);
            this.lblRefrigerator.Name = "lblRefrigerator";
            this.lblRefrigerator.Size = new System.Drawing.Size(126, 13);
            this.lblRefrigerator.TabIndex = 6;
            this.lblRefrigerator.Text = "Refrigerator Consumption";
            // 
            // txtDishwasher
            // 
            this.txtDishwasher.Location = new System.Drawing.Point(242, 74);
            this.txtDishwasher.Name = "txtDishwasher";
            this.txtDishwasher.Size = new System.Drawing.Size(54, 20);
            this.txtDishwasher.TabIndex = 5;
            this.txtDishwasher.Validating += new System.ComponentModel.CancelEventHandler(this.txtDishwasher_Validating);
            // 
            // lblDishwasher
            // 
            this.lblDishwasher.AutoSize = true;
            this.lblDishwasher.Location = new System.Drawing.Point(20, 77);
            this.lblDishwasher.Name = "lblDishwasher";
            this.lblDishwasher.Size = new System.Drawing.Size(126, 13);
            this.lblDishwasher.TabIndex = 4;
            this.lblDishwasher.Text = "Dishwasher Consumption";
            // 
            // txtWasher
            // 
            this.txtWasher.Location = new System.Drawing.Point(242, 48);
            this.txtWasher.Name = "txtWasher";
            this.txtWasher.Size = new System.Drawing.Size(54, 20);
            this.txtWasher.TabIndex = 3;
            this.txtWasher.Validating += new System.ComponentModel.CancelEventHandler(this.txtWasher_Validating);
            // 
            // lblWasher
            // 
            this.lblWasher.AutoSize = true;
            this.lblWasher.Location = new System.Drawing.Point(20, 51);
            this.lblWasher.Name = "lblWasher";
            this.lblWasher.Size = new System.Drawing.Size(146, 13);
            this.lblWasher.TabIndex = 2;
            this.lblWasher.Text = "Clothes Washer Consumption";
            // 
            // txtDryer
            // 
            this.txtDryer.Location = new System.Drawing.Point(242, 22);
            this.txtDryer.Name = "txtDryer";
            this.txtDryer.Size = new System.Drawing.Size(54, 20);
            this.txtDryer.TabIndex = 2;
            this.txtDryer.Validating += new System.ComponentModel.CancelEventHandler(this.txtDryer_Validating);
            // 
            // lblDryer
            // 
            this.lblDryer.AutoSize = true;
            this.lblDryer.Location = new System.Drawing.Point(20, 25);
            this.lblDryer.Name = "lblDryer";
            this.lblDryer.Size = new System.Drawing.Size(134, 13);
            this.lblDryer.TabIndex = 0;
            this.lblDryer.Text = "Clothes Dryer Consumption";
            // 
            // cbxLighting
            // 
            this.cbxLighting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLighting.FormattingEnabled = true;
            this.cbxLighting.Location = new System.Drawing.Point(146, 72);
            this.cbxLighting.Name = "cbxLighting";
            this.cbxLighting.Size = new System.Drawing.Size(120, 21);
            this.cbxLighting.TabIndex = 0;
            this.cbxLighting.SelectionChangeCommitted += new System.EventHandler(this.cbxLighting_SelectionChangeCommitted);
            // 
            // lblLighting
            // 
            this.lblLighting.AutoSize = true;
            this.lblLighting.Location = new System.Drawing.Point(32, 75);
            this.lblLighting.Name = "lblLighting";
            this.lblLighting.Size = new System.Drawing.Size(44, 13);
            this.lblLighting.TabIndex = 0;
            this.lblLighting.Text = "Lighting";
            // 
            // tabElectrical
            // 
            this.tabElectrical.Controls.Add(this.chkUnheatedGarage);
            this.tabElectrical.Controls.Add(this.chkFitnessRoom);
            this.tabElectrical.Controls.Add(this.chkElevator);
            this.tabElectrical.Controls.Add(this.chkOutdoorGas);
            this.tabElectrical.Controls.Add(this.chkEVChargingStation);
            this.tabElectrical.Controls.Add(this.chkSnowmeltSystem);
            this.tabElectrical.Controls.Add(this.chkCommonSpace);
            this.tabElectrical.Controls.Add(this.chkPortablAC);
            this.tabElectrical.Controls.Add(this.grpAirConditioning);
            this.tabElectrical.Controls.Add(this.chkTub);
            this.tabElectrical.Controls.Add(this.chkGarage);
            this.tabElectrical.Controls.Add(this.chkMixedUse);
            this.tabElectrical.Controls.Add(this.chkPool);
            this.tabElectrical.Controls.Add(this.chkLighting);
            this.tabElectrical.Controls.Add(this.chkDeIcing);
            this.tabElectrical.Location = new System.Drawing.Point(4, 22);
            this.tabElectrical.Name = "tabElectrical";
            this.tabElectrical.Size = new System.Drawing.Size(698, 458);
            this.tabElectrical.TabIndex = 2;
            this.tabElectrical.Text = "Atypical energy loads";
            this.tabElectrical.UseVisualStyleBackColor = true;
            // 
            // chkUnheatedGarage
            // 
            this.chkUnheatedGarage.AutoSize = true;
            this.chkUnheatedGarage.Location = new System.Drawing.Point(274, 122);
            this.chkUnheatedGarage.Name = "chkUnheatedGarage";
            this.chkUnheatedGarage.Size = new System.Drawing.Size(109, 17);
            this.chkUnheatedGarage.TabIndex = 14;
            this.chkUnheatedGarage.Text = "Unheated garage";
            this.chkUnheatedGarage.UseVisualStyleBackColor = true;
            this.chkUnheatedGarage.Visible = false;
            // 
            // chkFitnessRoom
            // 
            this.chkFitnessRoom.AutoSize = true;
            this.chkFitnessRoom.Location = new System.Drawing.Point(274, 76);
            this.chkFitnessRoom.Name = "chkFitnessRoom";
            this.chkFitnessRoom.Size = new System.Drawing.Size(90, 17);
            this.chkFitnessRoom.TabIndex = 13;
            this.chkFitnessRoom.Text = "Fitness Room";
            this.chkFitnessRoom.UseVisualStyleBackColor = true;
            this.chkFitnessRoom.Visible = false;
            // 
            // chkElevator
            // 
            this.chkElevator.AutoSize = true;
            this.chkElevator.Location = new System.Drawing.Point(274, 53);
            this.chkElevator.Name = "chkElevator";
            this.chkElevator.Size = new System.Drawing.Size(65, 17);
            this.chkElevator.TabIndex = 12;
            this.chkElevator.Text = "Elevator";
            this.chkElevator.UseVisualStyleBackColor = true;
            this.chkElevator.Visible = false;
            // 
            // chkOutdoorGas
            // 
            this.chkOutdoorGas.AutoSize = true;
            this.chkOutdoorGas.Location = new System.Drawing.Point(37, 168);
            this.chkOutdoorGas.Name = "chkOutdoorGas";
            this.chkOutdoorGas.Size = new System.Drawing.Size(138, 17);
            this.chkOutdoorGas.TabIndex = 11;
            this.chkOutdoorGas.Text = "Outdoor gas appliances";
            this.chkOutdoorGas.UseVisualStyleBackColor = true;
            // 
            // chkEVChargingStation
            // 
            this.chkEVChargingStation.AutoSize = true;
            this.chkEVChargingStation.Location = new System.Drawing.Point(37, 53);
            this.chkEVChargingStation.Name = "chkEVChargingStation";
            this.chkEVChargingStation.Size = new System.Drawing.Size(176, 17);
            this.chkEVChargingStation.TabIndex = 10;
            this.chkEVChargingStation.Text = "Electric vehicle charging station";
            this.chkEVChargingStation.UseVisualStyleBackColor = true;
            // 
            // chkSnowmeltSystem
            // 
            this.chkSnowmeltSystem.AutoSize = true;
            this.chkSnowmeltSystem.Location = new System.Drawing.Point(274, 99);
            this.chkSnowmeltSystem.Name = "chkSnowmeltSystem";
            this.chkSnowmeltSystem.Size = new System.Drawing.Size(109, 17);
            this.chkSnowmeltSystem.TabIndex = 9;
            this.chkSnowmeltSystem.Text = "Snowmelt System";
            this.chkSnowmeltSystem.UseVisualStyleBackColor = true;
            this.chkSnowmeltSystem.Visible = false;
            // 
            // chkCommonSpace
            // 
            this.chkCommonSpace.AutoSize = true;
            this.chkCommonSpace.Location = new System.Drawing.Point(274, 30);
            this.chkCommonSpace.Name = "chkCommonSpace";
            this.chkCommonSpace.Size = new System.Drawing.Size(101, 17);
            this.chkCommonSpace.TabIndex = 8;
            this.chkCommonSpace.Text = "Common Space";
            this.chkCommonSpace.UseVisualStyleBackColor = true;
            this.chkCommonSpace.Visible = false;
            // 
            // chkPortablAC
            // 
            this.chkPortablAC.AutoSize = true;
            this.chkPortablAC.Location = new System.Drawing.Point(37, 224);
            this.chkPortablAC.Name = "chkPortablAC";
            this.chkPortablAC.Size = new System.Drawing.Size(123, 17);
            this.chkPortablAC.TabIndex = 6;
            this.chkPortablAC.Text = "Room air conditioner";
            this.chkPortablAC.UseVisualStyleBackColor = true;
            this.chkPortablAC.CheckedChanged += new System.EventHandler(this.chkPortablAC_CheckedChanged);
            // 
            // grpAirConditioning
            // 
            this.grpAirConditioning.Controls.Add(this.txtUnitCount);
            this.grpAirConditioning.Controls.Add(this.txtEnergyStarCount);
            this.grpAirConditioning.Controls.Add(this.lblEnergyStarCount);
            this.grpAirConditioning.Controls.Add(this.lblUnitCount);
            this.grpAirConditioning.Location = new System.Drawing.Point(23, 224);
            this.grpAirConditioning.Name = "grpAirConditioning";
            this.grpAirConditioning.Size = new System.Drawing.Size(255, 93);
            this.grpAirConditioning.TabIndex = 7;
            this.grpAirConditioning.TabStop = false;
            this.grpAirConditioning.Text = "                                               ";
            // 
            // txtUnitCount
            // 
            this.txtUnitCount.Enabled = false;
            this.txtUnitCount.Location = new System.Drawing.Point(190, 28);
            this.txtUnitCount.Name = "txtUnitCount";
            this.txtUnitCount.Size = new System.Drawing.Size(44, 20);
            this.txtUnitCount.TabIndex = 8;
            this.txtUnitCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtUnitCount_Validating);
            this.txtUnitCount.Validated += new System.EventHandler(this.txtUnitCount_Validated);
            // 
            // txtEnergyStarCount
            // 
            this.txtEnergyStarCount.Enabled = false;
            this.txtEnergyStarCount.Location = new System.Drawing.Point(190, 57);
            this.txtEnergyStarCount.Name = "txtEnergyStarCount";
            this.txtEnergyStarCount.Size = new System.Drawing.Size(44, 20);
            this.txtEnergyStarCount.TabIndex = 9;
            this.txtEnergyStarCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtEnergyStarCount_Validating);
            this.txtEnergyStarCount.Validated += new System.EventHandler(this.txtEnergyStarCount_Validated);
            // 
            // lblEnergyStarCount
            // 
            this.lblEnergyStarCount.AutoSize = true;
            this.lblEnergyStarCount.Location = new System.Drawing.Point(20, 60);
            this.lblEnergyStarCount.Name = "lblEnergyStarCount";
            this.lblEnergyStarCount.Size = new System.Drawing.Size(155, 13);
            this.lblEnergyStarCount.TabIndex = 1;
            this.lblEnergyStarCount.Text = "Count of ENERGY STAR units:";
            // 
            // lblUnitCount
            // 
            this.lblUnitCount.AutoSize = true;
            this.lblUnitCount.Location = new System.Drawing.Point(20, 31);
            this.lblUnitCount.Name = "lblUnitCount";
            this.lblUnitCount.Size = new System.Drawing.Size(75, 13);
            this.lblUnitCount.TabIndex = 0;
            this.lblUnitCount.Text = "Count of units:";
            // 
            // chkTub
            // 
            this.chkTub.AutoSize = true;
            this.chkTub.Location = new System.Drawing.Point(37, 122);
            this.chkTub.Name = "chkTub";
            this.chkTub.Size = new System.Drawing.Size(61, 17);
            this.chkTub.TabIndex = 4;
            this.chkTub.Text = "Hot tub";
            this.chkTub.UseVisualStyleBackColor = true;
            // 
            // chkGarage
            // 
            this.chkGarage.AutoSize = true;
            this.chkGarage.Location = new System.Drawing.Point(37, 99);
            this.chkGarage.Name = "chkGarage";
            this.chkGarage.Size = new System.Drawing.Size(97, 17);
            this.chkGarage.TabIndex = 2;
            this.chkGarage.Text = "Heated garage";
            this.chkGarage.UseVisualStyleBackColor = true;
            // 
            // chkMixedUse
            // 
            this.chkMixedUse.AutoSize = true;
            this.chkMixedUse.Location = new System.Drawing.Point(37, 145);
            this.chkMixedUse.Name = "chkMixedUse";
            this.chkMixedUse.Size = new System.Drawing.Size(210, 17);
            this.chkMixedUse.TabIndex = 5;
            this.chkMixedUse.Text = "Non-residential Occupancy (mixed use)";
            this.chkMixedUse.UseVisualStyleBackColor = true;
            // 
            // chkPool
            // 
            this.chkPool.AutoSize = true;
            this.chkPool.Location = new System.Drawing.Point(37, 191);
            this.chkPool.Name = "chkPool";
            this.chkPool.Size = new System.Drawing.Size(96, 17);
            this.chkPool.TabIndex = 3;
            this.chkPool.Text = "Swimming pool";
            this.chkPool.UseVisualStyleBackColor = true;
            // 
            // chkLighting
            // 
            this.chkLighting.AutoSize = true;
            this.chkLighting.Location = new System.Drawing.Point(37, 76);
            this.chkLighting.Name = "chkLighting";
            this.chkLighting.Size = new System.Drawing.Size(145, 17);
            this.chkLighting.TabIndex = 1;
            this.chkLighting.Text = "Extensive exterior lighting";
            this.chkLighting.UseVisualStyleBackColor = true;
            // 
            // chkDeIcing
            // 
            this.chkDeIcing.AutoSize = true;
            this.chkDeIcing.Location = new System.Drawing.Point(37, 30);
            this.chkDeIcing.Name = "chkDeIcing";
            this.chkDeIcing.Size = new System.Drawing.Size(99, 17);
            this.chkDeIcing.TabIndex = 0;
            this.chkDeIcing.Text = "De-icing cables";
            this.chkDeIcing.UseVisualStyleBackColor = true;
            // 
            // tabWater
            // 
            this.tabWater.Controls.Add(this.groupBoxToilets);
            this.tabWater.Location = new System.Drawing.Point(4, 22);
            this.tabWater.Name = "tabWater";
            this.tabWater.Size = new System.Drawing.Size(698, 458);
            this.tabWater.TabIndex = 4;
            this.tabWater.Text = "Water Conservation";
            this.tabWater.UseVisualStyleBackColor = true;
            // 
            // groupBoxToilets
            // 
            this.groupBoxToilets.Controls.Add(this.lblUpgradeToilets);
            this.groupBoxToilets.Controls.Add(this.numToiletsUpgrade);
            this.groupBoxToilets.Controls.Add(this.lblBaseToilets);
            this.groupBoxToilets.Controls.Add(this.numToiletsBase);
            this.groupBoxToilets.Location = new System.Drawing.Point(17, 19);
            this.groupBoxToilets.Name = "groupBoxToilets";
            this.groupBoxToilets.Size = new System.Drawing.Size(414, 138);
            this.groupBoxToilets.TabIndex = 2;
            this.groupBoxToilets.TabStop = false;
            this.groupBoxToilets.Text = "Number of low flush toilets";
            this.groupBoxToilets.Enter += new System.EventHandler(this.groupBox1_Enter_1);
            // 
            // lblUpgradeToilets
            // 
            this.lblUpgradeToilets.AutoSize = true;
            this.lblUpgradeToilets.Location = new System.Drawing.Point(6, 59);
            this.lblUpgradeToilets.Name = "lblUpgradeToilets";
            this.lblUpgradeToilets.Size = new System.Drawing.Size(127, 13);
            this.lblUpgradeToilets.TabIndex = 3;
            this.lblUpgradeToilets.Text = "Recommended (upgrade)";
            // 
            // numToiletsUpgrade
            // 
            this.numToiletsUpgrade.Location = new System.Drawing.Point(212, 57);
            this.numToiletsUpgrade.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numToiletsUpgrade.Name = "numToiletsUpgrade";
            this.numToiletsUpgrade.Size = new System.Drawing.Size(46, 20);
            this.numToiletsUpgrade.TabIndex = 2;
            // 
            // lblBaseToilets
            // 
            this.lblBaseToilets.AutoSize = true;
            this.lblBaseToilets.Location = new System.Drawing.Point(6, 30);
            this.lblBaseToilets.Name = "lblBaseToilets";
            this.lblBaseToilets.Size = new System.Drawing.Size(85, 13);
            this.lblBaseToilets.TabIndex = 0;
            this.lblBaseToilets.Text = "Observed (base)";
            // 
            // numToiletsBase
            // 
            this.numToiletsBase.Location = new System.Drawing.Point(212, 28);
            this.numToiletsBase.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numToiletsBase.Name = "numToiletsBase";
            this.numToiletsBase.Size = new System.Drawing.Size(46, 20);
            this.numToiletsBase.TabIndex = 1;
            // 
            // tabHouse
            // 
            this.tabHouse.Controls.Add(this.lblUserHDDUnit);
            this.tabHouse.Controls.Add(this.grpUserPartyWall);
            this.tabHouse.Controls.Add(this.txtUserHDD);
            this.tabHouse.Controls.Add(this.lblUserHDD);
            this.tabHouse.Controls.Add(this.grpFenestration);
            this.tabHouse.Controls.Add(this.groupHeatPump);
            this.tabHouse.Controls.Add(this.chkGeneration);
            this.tabHouse.Location = new System.Drawing.Point(4, 22);
            this.tabHouse.Name = "tabHouse";
            this.tabHouse.Size = new System.Drawing.Size(698, 458);
            this.tabHouse.TabIndex = 5;
            this.tabHouse.Text = "Reference House";
            this.tabHouse.UseVisualStyleBackColor = true;
            // 
            // lblUserHDDUnit
            // 
            this.lblUserHDDUnit.AutoSize = true;
            this.lblUserHDDUnit.Location = new System.Drawing.Point(537, 31);
            this.lblUserHDDUnit.Name = "lblUserHDDUnit";
            this.lblUserHDDUnit.Size = new System.Drawing.Size(93, 13);
            this.lblUserHDDUnit.TabIndex = 8;
            this.lblUserHDDUnit.Text = "°C-day, 18°C base";
            // 
            // grpUserPartyWall
            // 
            this.grpUserPartyWall.Controls.Add(this.lblAreaUnitBg);
            this.grpUserPartyWall.Controls.Add(this.lblAreaUnitAg);
            this.grpUserPartyWall.Controls.Add(this.txtAreaBgPw);
            this.grpUserPartyWall.Controls.Add(this.lblAreaBgPw);
            this.grpUserPartyWall.Controls.Add(this.txtAreaAgPw);
            this.grpUserPartyWall.Controls.Add(this.lblArea);
            this.grpUserPartyWall.Location = new System.Drawing.Point(37, 238);
            this.grpUserPartyWall.Name = "grpUserPartyWall";
            this.grpUserPartyWall.Size = new System.Drawing.Size(240, 81);
            this.grpUserPartyWall.TabIndex = 7;
            this.grpUserPartyWall.TabStop = false;
            this.grpUserPartyWall.Text = "User Specified Party Wall Area";
            // 
            // lblAreaUnitBg
            // 
            this.lblAreaUnitBg.AutoSize = true;
            this.lblAreaUnitBg.Location = new System.Drawing.Point(168, 49);
            this.lblAreaUnitBg.Name = "lblAreaUnitBg";
            this.lblAreaUnitBg.Size = new System.Drawing.Size(18, 13);
            this.lblAreaUnitBg.TabIndex = 37;
            this.lblAreaUnitBg.Text = "m²";
            // 
            // lblAreaUnitAg
            // 
            this.lblAreaUnitAg.AutoSize = true;
            this.lblAreaUnitAg.Location = new System.Drawing.Point(168, 26);
            this.lblAreaUnitAg.Name = "lblAreaUnitAg";
            this.lblAreaUnitAg.Size = new System.Drawing.Size(18, 13);
            this.lblAreaUnitAg.TabIndex = 36;
            this.lblAreaUnitAg.Text = "m²";
            // 
            // txtAreaBgPw
            // 
            this.txtAreaBgPw.Location = new System.Drawing.Point(128, 46);
            this.txtAreaBgPw.Name = "txtAreaBgPw";
            this.txtAreaBgPw.Size = new System.Drawing.Size(39, 20);
            this.txtAreaBgPw.TabIndex = 35;
            // 
            // lblAreaBgPw
            // 
            this.lblAreaBgPw.AutoSize = true;
            this.lblAreaBgPw.Location = new System.Drawing.Point(8, 49);
            this.lblAreaBgPw.Name = "lblAreaBgPw";
            this.lblAreaBgPw.Size = new System.Drawing.Size(99, 13);
            this.lblAreaBgPw.TabIndex = 34;
            this.lblAreaBgPw.Text = "Area Below Ground";
            // 
            // txtAreaAgPw
            // 
            this.txtAreaAgPw.Location = new System.Drawing.Point(128, 23);
            this.txtAreaAgPw.Name = "txtAreaAgPw";
            this.txtAreaAgPw.Size = new System.Drawing.Size(39, 20);
            this.txtAreaAgPw.TabIndex = 33;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(6, 26);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(101, 13);
            this.lblArea.TabIndex = 26;
            this.lblArea.Text = "Area Above Ground";
            // 
            // txtUserHDD
            // 
            this.txtUserHDD.Location = new System.Drawing.Point(469, 28);
            this.txtUserHDD.Name = "txtUserHDD";
            this.txtUserHDD.Size = new System.Drawing.Size(62, 20);
            this.txtUserHDD.TabIndex = 6;
            // 
            // lblUserHDD
            // 
            this.lblUserHDD.AutoSize = true;
            this.lblUserHDD.Location = new System.Drawing.Point(330, 31);
            this.lblUserHDD.Name = "lblUserHDD";
            this.lblUserHDD.Size = new System.Drawing.Size(103, 13);
            this.lblUserHDD.TabIndex = 5;
            this.lblUserHDD.Text = "User Specified HDD";
            // 
            // grpFenestration
            // 
            this.grpFenestration.Controls.Add(this.chkNeutralWin);
            this.grpFenestration.Location = new System.Drawing.Point(37, 132);
            this.grpFenestration.Name = "grpFenestration";
            this.grpFenestration.Size = new System.Drawing.Size(200, 100);
            this.grpFenestration.TabIndex = 4;
            this.grpFenestration.TabStop = false;
            this.grpFenestration.Text = "Windows, Doors, and Skylights";
            // 
            // chkNeutralWin
            // 
            this.chkNeutralWin.AutoSize = true;
            this.chkNeutralWin.Location = new System.Drawing.Point(7, 20);
            this.chkNeutralWin.Name = "chkNeutralWin";
            this.chkNeutralWin.Size = new System.Drawing.Size(73, 17);
            this.chkNeutralWin.TabIndex = 0;
            this.chkNeutralWin.Text = "Neutralise";
            this.chkNeutralWin.UseVisualStyleBackColor = true;
            // 
            // groupHeatPump
            // 
            this.groupHeatPump.Controls.Add(this.radioHPStandPerfLevel);
            this.groupHeatPump.Controls.Add(this.radioHPHeatLoadToType1);
            this.groupHeatPump.Location = new System.Drawing.Point(37, 53);
            this.groupHeatPump.Name = "groupHeatPump";
            this.groupHeatPump.Size = new System.Drawing.Size(290, 73);
            this.groupHeatPump.TabIndex = 3;
            this.groupHeatPump.TabStop = false;
            this.groupHeatPump.Text = "Space Conditioning Heat Pump";
            this.groupHeatPump.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // radioHPStandPerfLevel
            // 
            this.radioHPStandPerfLevel.AutoSize = true;
            this.radioHPStandPerfLevel.Location = new System.Drawing.Point(7, 42);
            this.radioHPStandPerfLevel.Name = "radioHPStandPerfLevel";
            this.radioHPStandPerfLevel.Size = new System.Drawing.Size(184, 17);
            this.radioHPStandPerfLevel.TabIndex = 2;
            this.radioHPStandPerfLevel.Text = "Set to standard performance level";
            this.radioHPStandPerfLevel.UseVisualStyleBackColor = true;
            this.radioHPStandPerfLevel.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioHPHeatLoadToType1
            // 
            this.radioHPHeatLoadToType1.AutoSize = true;
            this.radioHPHeatLoadToType1.Checked = true;
            this.radioHPHeatLoadToType1.Location = new System.Drawing.Point(7, 19);
            this.radioHPHeatLoadToType1.Name = "radioHPHeatLoadToType1";
            this.radioHPHeatLoadToType1.Size = new System.Drawing.Size(172, 17);
            this.radioHPHeatLoadToType1.TabIndex = 0;
            this.radioHPHeatLoadToType1.TabStop = true;
            this.radioHPHeatLoadToType1.Text = "Transfer all heat load to Type 1";
            this.radioHPHeatLoadToType1.UseVisualStyleBackColor = true;
            this.radioHPHeatLoadToType1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // chkGeneration
            // 
            this.chkGeneration.AutoSize = true;
            this.chkGeneration.Location = new System.Drawing.Point(37, 30);
            this.chkGeneration.Name = "chkGeneration";
            this.chkGeneration.Size = new System.Drawing.Size(215, 17);
            this.chkGeneration.TabIndex = 1;
            this.chkGeneration.Text = "Include electricity generation (neutralise)";
            this.chkGeneration.UseVisualStyleBackColor = true;
            this.chkGeneration.CheckedChanged += new System.EventHandler(this.chkGeneration_CheckedChanged);
            // 
            // tabComments
            // 
            this.tabComments.Controls.Add(this.btnDetails15);
            this.tabComments.Controls.Add(this.txtFoundation);
            this.tabComments.Controls.Add(this.lblFoundation);
            this.tabComments.Controls.Add(this.btnDetails6);
            this.tabComments.Controls.Add(this.txtWindows);
            this.tabComments.Controls.Add(this.lblWindows);
            this.tabComments.Controls.Add(this.btnDetails4);
            this.tabComments.Controls.Add(this.txtCeilingsCathedral);
            this.tabComments.Controls.Add(this.lblCeilingsCathedral);
            this.tabComments.Controls.Add(this.btnDetails2);
            this.tabComments.Controls.Add(this.btnDetails14);
            this.tabComments.Controls.Add(this.btnDetails13);
            this.tabComments.Controls.Add(this.btnDetails12);
            this.tabComments.Controls.Add(this.btnDetails11);
            this.tabComments.Controls.Add(this.btnDetails10);
            this.tabComments.Controls.Add(this.btnDetails9);
            this.tabComments.Controls.Add(this.btnDetails8);
            this.tabComments.Controls.Add(this.btnDetails7);
            this.tabComments.Controls.Add(this.btnDetails5);
            this.tabComments.Controls.Add(this.btnDetails3);
            this.tabComments.Controls.Add(this.btnDetails1);
            this.tabComments.Controls.Add(this.txtAdditionalComments);
            this.tabComments.Controls.Add(this.lblAdditionalComments);
            this.tabComments.Controls.Add(this.txtWaterConservation);
            this.tabComments.Controls.Add(this.lblWaterConservation);
            this.tabComments.Controls.Add(this.txtRenewables);
            this.tabComments.Controls.Add(this.lblRenewables);
            this.tabComments.Controls.Add(this.txtCoolingSystem);
            this.tabComments.Controls.Add(this.lblCoolingSystem);
            this.tabComments.Controls.Add(this.txtHeatingSystem);
            this.tabComments.Controls.Add(this.lblHeatingSystem);
            this.tabComments.Controls.Add(this.txtHotWaterSystem);
            this.tabComments.Controls.Add(this.lblHotWaterSystem);
            this.tabComments.Controls.Add(this.txtVentilationSystem);
            this.tabComments.Controls.Add(this.lblVentilationSystem);
            this.tabComments.Controls.Add(this.txtDoors);
            this.tabComments.Controls.Add(this.lblDoors);
            this.tabComments.Controls.Add(this.txtExposedFloors);
            this.tabComments.Controls.Add(this.lblExposedFloors);
            this.tabComments.Controls.Add(this.txtCeilings);
            this.tabComments.Controls.Add(this.lblCeilings);
            this.tabComments.Controls.Add(this.txtMainWalls);
            this.tabComments.Controls.Add(this.lblMainWalls);
            this.tabComments.Controls.Add(this.txtAirSeal);
            this.tabComments.Controls.Add(this.lblAirSeal);
            this.tabComments.Location = new System.Drawing.Point(4, 22);
            this.tabComments.Name = "tabComments";
            this.tabComments.Padding = new System.Windows.Forms.Padding(3);
            this.tabComments.Size = new System.Drawing.Size(698, 458);
            this.tabComments.TabIndex = 6;
            this.tabComments.Text = "RUR Comments";
            this.tabComments.UseVisualStyleBackColor = true;
            // 
            // btnDetails15
            // 
            this.btnDetails15.Location = new System.Drawing.Point(549, 175);
            this.btnDetails15.Name = "btnDetails15";
            this.btnDetails15.Size = new System.Drawing.Size(35, 20);
            this.btnDetails15.TabIndex = 53;
            this.btnDetails15.Text = "...";
            this.btnDetails15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails15.UseVisualStyleBackColor = true;
            this.btnDetails15.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // txtFoundation
            // 
            this.txtFoundation.Location = new System.Drawing.Point(186, 176);
            this.txtFoundation.Multiline = true;
            this.txtFoundation.Name = "txtFoundation";
            this.txtFoundation.Size = new System.Drawing.Size(357, 20);
            this.txtFoundation.TabIndex = 52;
            // 
            // lblFoundation
            // 
            this.lblFoundation.AutoSize = true;
            this.lblFoundation.Location = new System.Drawing.Point(27, 179);
            this.lblFoundation.Name = "lblFoundation";
            this.lblFoundation.Size = new System.Drawing.Size(60, 13);
            this.lblFoundation.TabIndex = 51;
            this.lblFoundation.Text = "Foundation";
            // 
            // btnDetails6
            // 
            this.btnDetails6.Location = new System.Drawing.Point(549, 206);
            this.btnDetails6.Name = "btnDetails6";
            this.btnDetails6.Size = new System.Drawing.Size(35, 20);
            this.btnDetails6.TabIndex = 50;
            this.btnDetails6.Text = "...";
            this.btnDetails6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails6.UseVisualStyleBackColor = true;
            this.btnDetails6.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // txtWindows
            // 
            this.txtWindows.Location = new System.Drawing.Point(186, 206);
            this.txtWindows.Multiline = true;
            this.txtWindows.Name = "txtWindows";
            this.txtWindows.Size = new System.Drawing.Size(357, 20);
            this.txtWindows.TabIndex = 48;
            // 
            // lblWindows
            // 
            this.lblWindows.AutoSize = true;
            this.lblWindows.Location = new System.Drawing.Point(27, 209);
            this.lblWindows.Name = "lblWindows";
            this.lblWindows.Size = new System.Drawing.Size(51, 13);
            this.lblWindows.TabIndex = 49;
            this.lblWindows.Text = "Windows";
            this.lblWindows.UseMnemonic = false;
            // 
            // btnDetails4
            // 
            this.btnDetails4.Location = new System.Drawing.Point(549, 123);
            this.btnDetails4.Name = "btnDetails4";
            this.btnDetails4.Size = new System.Drawing.Size(35, 20);
            this.btnDetails4.TabIndex = 47;
            this.btnDetails4.Text = "...";
            this.btnDetails4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails4.UseVisualStyleBackColor = true;
            this.btnDetails4.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // txtCeilingsCathedral
            // 
            this.txtCeilingsCathedral.Location = new System.Drawing.Point(186, 123);
            this.txtCeilingsCathedral.Multiline = true;
            this.txtCeilingsCathedral.Name = "txtCeilingsCathedral";
            this.txtCeilingsCathedral.Size = new System.Drawing.Size(357, 20);
            this.txtCeilingsCathedral.TabIndex = 46;
            // 
            // lblCeilingsCathedral
            // 
            this.lblCeilingsCathedral.AutoSize = true;
            this.lblCeilingsCathedral.Location = new System.Drawing.Point(27, 126);
            this.lblCeilingsCathedral.Name = "lblCeilingsCathedral";
            this.lblCeilingsCathedral.Size = new System.Drawing.Size(125, 13);
            this.lblCeilingsCathedral.TabIndex = 45;
            this.lblCeilingsCathedral.Text = "Cathedral Ceilings + Flats";
            // 
            // btnDetails2
            // 
            this.btnDetails2.Location = new System.Drawing.Point(549, 71);
            this.btnDetails2.Name = "btnDetails2";
            this.btnDetails2.Size = new System.Drawing.Size(35, 20);
            this.btnDetails2.TabIndex = 44;
            this.btnDetails2.Text = "...";
            this.btnDetails2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails2.UseVisualStyleBackColor = true;
            this.btnDetails2.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails14
            // 
            this.btnDetails14.Location = new System.Drawing.Point(549, 423);
            this.btnDetails14.Name = "btnDetails14";
            this.btnDetails14.Size = new System.Drawing.Size(35, 20);
            this.btnDetails14.TabIndex = 43;
            this.btnDetails14.Text = "...";
            this.btnDetails14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails14.UseVisualStyleBackColor = true;
            this.btnDetails14.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails13
            // 
            this.btnDetails13.Location = new System.Drawing.Point(549, 396);
            this.btnDetails13.Name = "btnDetails13";
            this.btnDetails13.Size = new System.Drawing.Size(35, 20);
            this.btnDetails13.TabIndex = 42;
            this.btnDetails13.Text = "...";
            this.btnDetails13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails13.UseVisualStyleBackColor = true;
            this.btnDetails13.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails12
            // 
            this.btnDetails12.Location = new System.Drawing.Point(549, 363);
            this.btnDetails12.Name = "btnDetails12";
            this.btnDetails12.Size = new System.Drawing.Size(35, 20);
            this.btnDetails12.TabIndex = 41;
            this.btnDetails12.Text = "...";
            this.btnDetails12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails12.UseVisualStyleBackColor = true;
            this.btnDetails12.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails11
            // 
            this.btnDetails11.Location = new System.Drawing.Point(549, 337);
            this.btnDetails11.Name = "btnDetails11";
            this.btnDetails11.Size = new System.Drawing.Size(35, 20);
            this.btnDetails11.TabIndex = 40;
            this.btnDetails11.Text = "...";
            this.btnDetails11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails11.UseVisualStyleBackColor = true;
            this.btnDetails11.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails10
            // 
            this.btnDetails10.Location = new System.Drawing.Point(549, 311);
            this.btnDetails10.Name = "btnDetails10";
            this.btnDetails10.Size = new System.Drawing.Size(35, 20);
            this.btnDetails10.TabIndex = 39;
            this.btnDetails10.Text = "...";
            this.btnDetails10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails10.UseVisualStyleBackColor = true;
            this.btnDetails10.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails9
            // 
            this.btnDetails9.Location = new System.Drawing.Point(549, 285);
            this.btnDetails9.Name = "btnDetails9";
            this.btnDetails9.Size = new System.Drawing.Size(35, 20);
            this.btnDetails9.TabIndex = 38;
            this.btnDetails9.Text = "...";
            this.btnDetails9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails9.UseVisualStyleBackColor = true;
            this.btnDetails9.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails8
            // 
            this.btnDetails8.Location = new System.Drawing.Point(549, 259);
            this.btnDetails8.Name = "btnDetails8";
            this.btnDetails8.Size = new System.Drawing.Size(35, 20);
            this.btnDetails8.TabIndex = 37;
            this.btnDetails8.Text = "...";
            this.btnDetails8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails8.UseVisualStyleBackColor = true;
            this.btnDetails8.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails7
            // 
            this.btnDetails7.Location = new System.Drawing.Point(549, 231);
            this.btnDetails7.Name = "btnDetails7";
            this.btnDetails7.Size = new System.Drawing.Size(35, 20);
            this.btnDetails7.TabIndex = 36;
            this.btnDetails7.Text = "...";
            this.btnDetails7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails7.UseVisualStyleBackColor = true;
            this.btnDetails7.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails5
            // 
            this.btnDetails5.Location = new System.Drawing.Point(549, 148);
            this.btnDetails5.Name = "btnDetails5";
            this.btnDetails5.Size = new System.Drawing.Size(35, 20);
            this.btnDetails5.TabIndex = 35;
            this.btnDetails5.Text = "...";
            this.btnDetails5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails5.UseVisualStyleBackColor = true;
            this.btnDetails5.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails3
            // 
            this.btnDetails3.Location = new System.Drawing.Point(549, 97);
            this.btnDetails3.Name = "btnDetails3";
            this.btnDetails3.Size = new System.Drawing.Size(35, 20);
            this.btnDetails3.TabIndex = 34;
            this.btnDetails3.Text = "...";
            this.btnDetails3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails3.UseVisualStyleBackColor = true;
            this.btnDetails3.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails1
            // 
            this.btnDetails1.Location = new System.Drawing.Point(549, 45);
            this.btnDetails1.Name = "btnDetails1";
            this.btnDetails1.Size = new System.Drawing.Size(35, 20);
            this.btnDetails1.TabIndex = 33;
            this.btnDetails1.Text = "...";
            this.btnDetails1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails1.UseVisualStyleBackColor = true;
            this.btnDetails1.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // txtAdditionalComments
            // 
            this.txtAdditionalComments.Location = new System.Drawing.Point(186, 423);
            this.txtAdditionalComments.Multiline = true;
            this.txtAdditionalComments.Name = "txtAdditionalComments";
            this.txtAdditionalComments.Size = new System.Drawing.Size(357, 20);
            this.txtAdditionalComments.TabIndex = 31;
            // 
            // lblAdditionalComments
            // 
            this.lblAdditionalComments.AutoSize = true;
            this.lblAdditionalComments.Location = new System.Drawing.Point(29, 426);
            this.lblAdditionalComments.Name = "lblAdditionalComments";
            this.lblAdditionalComments.Size = new System.Drawing.Size(105, 13);
            this.lblAdditionalComments.TabIndex = 32;
            this.lblAdditionalComments.Text = "Additional Comments";
            // 
            // txtWaterConservation
            // 
            this.txtWaterConservation.Location = new System.Drawing.Point(186, 393);
            this.txtWaterConservation.Multiline = true;
            this.txtWaterConservation.Name = "txtWaterConservation";
            this.txtWaterConservation.Size = new System.Drawing.Size(357, 20);
            this.txtWaterConservation.TabIndex = 30;
            // 
            // lblWaterConservation
            // 
            this.lblWaterConservation.AutoSize = true;
            this.lblWaterConservation.Location = new System.Drawing.Point(29, 396);
            this.lblWaterConservation.Name = "lblWaterConservation";
            this.lblWaterConservation.Size = new System.Drawing.Size(101, 13);
            this.lblWaterConservation.TabIndex = 29;
            this.lblWaterConservation.Text = "Water Conservation";
            // 
            // txtRenewables
            // 
            this.txtRenewables.Location = new System.Drawing.Point(186, 363);
            this.txtRenewables.Multiline = true;
            this.txtRenewables.Name = "txtRenewables";
            this.txtRenewables.Size = new System.Drawing.Size(357, 20);
            this.txtRenewables.TabIndex = 27;
            // 
            // lblRenewables
            // 
            this.lblRenewables.AutoSize = true;
            this.lblRenewables.Location = new System.Drawing.Point(28, 366);
            this.lblRenewables.Name = "lblRenewables";
            this.lblRenewables.Size = new System.Drawing.Size(66, 13);
            this.lblRenewables.TabIndex = 28;
            this.lblRenewables.Text = "Renewables";
            // 
            // txtCoolingSystem
            // 
            this.txtCoolingSystem.Location = new System.Drawing.Point(186, 337);
            this.txtCoolingSystem.Multiline = true;
            this.txtCoolingSystem.Name = "txtCoolingSystem";
            this.txtCoolingSystem.Size = new System.Drawing.Size(357, 20);
            this.txtCoolingSystem.TabIndex = 26;
            // 
            // lblCoolingSystem
            // 
            this.lblCoolingSystem.AutoSize = true;
            this.lblCoolingSystem.Location = new System.Drawing.Point(28, 340);
            this.lblCoolingSystem.Name = "lblCoolingSystem";
            this.lblCoolingSystem.Size = new System.Drawing.Size(79, 13);
            this.lblCoolingSystem.TabIndex = 25;
            this.lblCoolingSystem.Text = "Cooling System";
            // 
            // txtHeatingSystem
            // 
            this.txtHeatingSystem.Location = new System.Drawing.Point(186, 311);
            this.txtHeatingSystem.Multiline = true;
            this.txtHeatingSystem.Name = "txtHeatingSystem";
            this.txtHeatingSystem.Size = new System.Drawing.Size(357, 20);
            this.txtHeatingSystem.TabIndex = 24;
            // 
            // lblHeatingSystem
            // 
            this.lblHeatingSystem.AutoSize = true;
            this.lblHeatingSystem.Location = new System.Drawing.Point(28, 314);
            this.lblHeatingSystem.Name = "lblHeatingSystem";
            this.lblHeatingSystem.Size = new System.Drawing.Size(81, 13);
            this.lblHeatingSystem.TabIndex = 23;
            this.lblHeatingSystem.Text = "Heating System";
            // 
            // txtHotWaterSystem
            // 
            this.txtHotWaterSystem.Location = new System.Drawing.Point(186, 285);
            this.txtHotWaterSystem.Multiline = true;
            this.txtHotWaterSystem.Name = "txtHotWaterSystem";
            this.txtHotWaterSystem.Size = new System.Drawing.Size(357, 20);
            this.txtHotWaterSystem.TabIndex = 22;
            // 
            // lblHotWaterSystem
            // 
            this.lblHotWaterSystem.AutoSize = true;
            this.lblHotWaterSystem.Location = new System.Drawing.Point(28, 288);
            this.lblHotWaterSystem.Name = "lblHotWaterSystem";
            this.lblHotWaterSystem.Size = new System.Drawing.Size(93, 13);
            this.lblHotWaterSystem.TabIndex = 20;
            this.lblHotWaterSystem.Text = "Hot Water System";
            // 
            // txtVentilationSystem
            // 
            this.txtVentilationSystem.Location = new System.Drawing.Point(186, 259);
            this.txtVentilationSystem.Multiline = true;
            this.txtVentilationSystem.Name = "txtVentilationSystem";
            this.txtVentilationSystem.Size = new System.Drawing.Size(357, 20);
            this.txtVentilationSystem.TabIndex = 21;
            // 
            // lblVentilationSystem
            // 
            this.lblVentilationSystem.AutoSize = true;
            this.lblVentilationSystem.Location = new System.Drawing.Point(28, 262);
            this.lblVentilationSystem.Name = "lblVentilationSystem";
            this.lblVentilationSystem.Size = new System.Drawing.Size(93, 13);
            this.lblVentilationSystem.TabIndex = 19;
            this.lblVentilationSystem.Text = "Ventilation System";
            // 
            // txtDoors
            // 
            this.txtDoors.Location = new System.Drawing.Point(186, 231);
            this.txtDoors.Multiline = true;
            this.txtDoors.Name = "txtDoors";
            this.txtDoors.Size = new System.Drawing.Size(357, 20);
            this.txtDoors.TabIndex = 17;
            // 
            // lblDoors
            // 
            this.lblDoors.AutoSize = true;
            this.lblDoors.Location = new System.Drawing.Point(27, 234);
            this.lblDoors.Name = "lblDoors";
            this.lblDoors.Size = new System.Drawing.Size(35, 13);
            this.lblDoors.TabIndex = 18;
            this.lblDoors.Text = "Doors";
            this.lblDoors.UseMnemonic = false;
            // 
            // txtExposedFloors
            // 
            this.txtExposedFloors.Location = new System.Drawing.Point(186, 149);
            this.txtExposedFloors.Multiline = true;
            this.txtExposedFloors.Name = "txtExposedFloors";
            this.txtExposedFloors.Size = new System.Drawing.Size(357, 20);
            this.txtExposedFloors.TabIndex = 16;
            // 
            // lblExposedFloors
            // 
            this.lblExposedFloors.AutoSize = true;
            this.lblExposedFloors.Location = new System.Drawing.Point(27, 152);
            this.lblExposedFloors.Name = "lblExposedFloors";
            this.lblExposedFloors.Size = new System.Drawing.Size(79, 13);
            this.lblExposedFloors.TabIndex = 15;
            this.lblExposedFloors.Text = "Exposed Floors";
            // 
            // txtCeilings
            // 
            this.txtCeilings.Location = new System.Drawing.Point(186, 97);
            this.txtCeilings.Multiline = true;
            this.txtCeilings.Name = "txtCeilings";
            this.txtCeilings.Size = new System.Drawing.Size(357, 20);
            this.txtCeilings.TabIndex = 14;
            // 
            // lblCeilings
            // 
            this.lblCeilings.AutoSize = true;
            this.lblCeilings.Location = new System.Drawing.Point(27, 100);
            this.lblCeilings.Name = "lblCeilings";
            this.lblCeilings.Size = new System.Drawing.Size(43, 13);
            this.lblCeilings.TabIndex = 13;
            this.lblCeilings.Text = "Ceilings";
            // 
            // txtMainWalls
            // 
            this.txtMainWalls.Location = new System.Drawing.Point(186, 71);
            this.txtMainWalls.Multiline = true;
            this.txtMainWalls.Name = "txtMainWalls";
            this.txtMainWalls.Size = new System.Drawing.Size(357, 20);
            this.txtMainWalls.TabIndex = 12;
            // 
            // lblMainWalls
            // 
            this.lblMainWalls.AutoSize = true;
            this.lblMainWalls.Location = new System.Drawing.Point(27, 74);
            this.lblMainWalls.Name = "lblMainWalls";
            this.lblMainWalls.Size = new System.Drawing.Size(59, 13);
            this.lblMainWalls.TabIndex = 10;
            this.lblMainWalls.Text = "Main Walls";
            // 
            // txtAirSeal
            // 
            this.txtAirSeal.Location = new System.Drawing.Point(186, 45);
            this.txtAirSeal.Multiline = true;
            this.txtAirSeal.Name = "txtAirSeal";
            this.txtAirSeal.Size = new System.Drawing.Size(357, 20);
            this.txtAirSeal.TabIndex = 11;
            // 
            // lblAirSeal
            // 
            this.lblAirSeal.AutoSize = true;
            this.lblAirSeal.Location = new System.Drawing.Point(27, 48);
            this.lblAirSeal.Name = "lblAirSeal";
            this.lblAirSeal.Size = new System.Drawing.Size(43, 13);
            this.lblAirSeal.TabIndex = 9;
            this.lblAirSeal.Text = "Air Seal";
            // 
            // tabGreener
            // 
            this.tabGreener.Controls.Add(this.lblEvaluationCostUnit);
            this.tabGreener.Controls.Add(this.chkSmartThermostats);
            this.tabGreener.Controls.Add(this.lblEvaluationCost);
            this.tabGreener.Controls.Add(this.txtEvaluationCost);
            this.tabGreener.Controls.Add(this.chkSumpPump);
            this.tabGreener.Controls.Add(this.chkBackwater);
            this.tabGreener.Controls.Add(this.lblCommunity);
            this.tabGreener.Controls.Add(this.cbxCommunity);
            this.tabGreener.Controls.Add(this.chkRemoteCommunities);
            this.tabGreener.Controls.Add(this.chkMR10CEF);
            this.tabGreener.Controls.Add(this.chkRoofingMembrane);
            this.tabGreener.Controls.Add(this.chkWP);
            this.tabGreener.Controls.Add(this.chkMPC);
            this.tabGreener.Controls.Add(this.chkBSI);
            this.tabGreener.Location = new System.Drawing.Point(4, 22);
            this.tabGreener.Name = "tabGreener";
            this.tabGreener.Size = new System.Drawing.Size(698, 458);
            this.tabGreener.TabIndex = 7;
            this.tabGreener.Text = "Greener Homes";
            this.tabGreener.UseVisualStyleBackColor = true;
            // 
            // lblEvaluationCostUnit
            // 
            this.lblEvaluationCostUnit.AutoSize = true;
            this.lblEvaluationCostUnit.Location = new System.Drawing.Point(543, 151);
            this.lblEvaluationCostUnit.Name = "lblEvaluationCostUnit";
            this.lblEvaluationCostUnit.Size = new System.Drawing.Size(13, 13);
            this.lblEvaluationCostUnit.TabIndex = 24;
            this.lblEvaluationCostUnit.Text = "$";
            // 
            // chkSmartThermostats
            // 
            this.chkSmartThermostats.AutoSize = true;
            this.chkSmartThermostats.Location = new System.Drawing.Point(269, 109);
            this.chkSmartThermostats.Name = "chkSmartThermostats";
            this.chkSmartThermostats.Size = new System.Drawing.Size(232, 17);
            this.chkSmartThermostats.TabIndex = 23;
            this.chkSmartThermostats.Text = "Programmable, smart or adaptive thermostat";
            this.chkSmartThermostats.UseVisualStyleBackColor = true;
            // 
            // lblEvaluationCost
            // 
            this.lblEvaluationCost.AutoSize = true;
            this.lblEvaluationCost.Location = new System.Drawing.Point(437, 151);
            this.lblEvaluationCost.Name = "lblEvaluationCost";
            this.lblEvaluationCost.Size = new System.Drawing.Size(83, 13);
            this.lblEvaluationCost.TabIndex = 15;
            this.lblEvaluationCost.Text = "Evaluation cost:";
            // 
            // txtEvaluationCost
            // 
            this.txtEvaluationCost.Location = new System.Drawing.Point(560, 148);
            this.txtEvaluationCost.Name = "txtEvaluationCost";
            this.txtEvaluationCost.Size = new System.Drawing.Size(65, 20);
            this.txtEvaluationCost.TabIndex = 13;
            // 
            // chkSumpPump
            // 
            this.chkSumpPump.AutoSize = true;
            this.chkSumpPump.Location = new System.Drawing.Point(269, 70);
            this.chkSumpPump.Name = "chkSumpPump";
            this.chkSumpPump.Size = new System.Drawing.Size(227, 17);
            this.chkSumpPump.TabIndex = 11;
            this.chkSumpPump.Text = "Sump pump with alarm and battery backup";
            this.chkSumpPump.UseVisualStyleBackColor = true;
            // 
            // chkBackwater
            // 
            this.chkBackwater.AutoSize = true;
            this.chkBackwater.Location = new System.Drawing.Point(269, 31);
            this.chkBackwater.Name = "chkBackwater";
            this.chkBackwater.Size = new System.Drawing.Size(156, 17);
            this.chkBackwater.TabIndex = 10;
            this.chkBackwater.Text = "Backwater valve with alarm";
            this.chkBackwater.UseVisualStyleBackColor = true;
            // 
            // lblCommunity
            // 
            this.lblCommunity.AutoSize = true;
            this.lblCommunity.Location = new System.Drawing.Point(192, 227);
            this.lblCommunity.Name = "lblCommunity";
            this.lblCommunity.Size = new System.Drawing.Size(225, 13);
            this.lblCommunity.TabIndex = 9;
            this.lblCommunity.Text = "Community name; Alternative community name";
            this.lblCommunity.Visible = false;
            // 
            // cbxCommunity
            // 
            this.cbxCommunity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCommunity.FormattingEnabled = true;
            this.cbxCommunity.Location = new System.Drawing.Point(195, 244);
            this.cbxCommunity.Name = "cbxCommunity";
            this.cbxCommunity.Size = new System.Drawing.Size(385, 21);
            this.cbxCommunity.TabIndex = 8;
            this.cbxCommunity.Visible = false;
            this.cbxCommunity.SelectedIndexChanged += new System.EventHandler(this.cbxCommunity_SelectedIndexChanged);
            // 
            // chkRemoteCommunities
            // 
            this.chkRemoteCommunities.AutoSize = true;
            this.chkRemoteCommunities.Location = new System.Drawing.Point(32, 226);
            this.chkRemoteCommunities.Name = "chkRemoteCommunities";
            this.chkRemoteCommunities.Size = new System.Drawing.Size(124, 17);
            this.chkRemoteCommunities.TabIndex = 6;
            this.chkRemoteCommunities.Text = "Remote communities";
            this.chkRemoteCommunities.UseVisualStyleBackColor = true;
            this.chkRemoteCommunities.CheckedChanged += new System.EventHandler(this.chkRemoteCommunities_CheckedChanged);
            // 
            // chkMR10CEF
            // 
            this.chkMR10CEF.AutoSize = true;
            this.chkMR10CEF.Location = new System.Drawing.Point(32, 188);
            this.chkMR10CEF.Name = "chkMR10CEF";
            this.chkMR10CEF.Size = new System.Drawing.Size(231, 17);
            this.chkMR10CEF.TabIndex = 5;
            this.chkMR10CEF.Text = "Minimum R10 continuous for exposed floors";
            this.chkMR10CEF.UseVisualStyleBackColor = true;
            // 
            // chkRoofingMembrane
            // 
            this.chkRoofingMembrane.AutoSize = true;
            this.chkRoofingMembrane.Location = new System.Drawing.Point(32, 150);
            this.chkRoofingMembrane.Name = "chkRoofingMembrane";
            this.chkRoofingMembrane.Size = new System.Drawing.Size(329, 17);
            this.chkRoofingMembrane.TabIndex = 4;
            this.chkRoofingMembrane.Text = "Adhesive waterproof ice and water barrier underlayment for roofs";
            this.chkRoofingMembrane.UseVisualStyleBackColor = true;
            // 
            // chkWP
            // 
            this.chkWP.AutoSize = true;
            this.chkWP.Location = new System.Drawing.Point(32, 109);
            this.chkWP.Name = "chkWP";
            this.chkWP.Size = new System.Drawing.Size(93, 17);
            this.chkWP.TabIndex = 3;
            this.chkWP.Text = "Waterproofing";
            this.chkWP.UseVisualStyleBackColor = true;
            // 
            // chkMPC
            // 
            this.chkMPC.AutoSize = true;
            this.chkMPC.Location = new System.Drawing.Point(32, 70);
            this.chkMPC.Name = "chkMPC";
            this.chkMPC.Size = new System.Drawing.Size(150, 17);
            this.chkMPC.TabIndex = 2;
            this.chkMPC.Text = "Moisture proof crawlspace";
            this.chkMPC.UseVisualStyleBackColor = true;
            // 
            // chkBSI
            // 
            this.chkBSI.AutoSize = true;
            this.chkBSI.Location = new System.Drawing.Point(32, 31);
            this.chkBSI.Name = "chkBSI";
            this.chkBSI.Size = new System.Drawing.Size(140, 17);
            this.chkBSI.TabIndex = 1;
            this.chkBSI.Text = "Basement slab insulated";
            this.chkBSI.UseVisualStyleBackColor = true;
            // 
            // ErsOptionsScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabsERS);
            this.Name = "ErsOptionsScreen";
            this.Size = new System.Drawing.Size(730, 505);
            this.Load += new System.EventHandler(this.ErsOptionsScreen_Load);
            this.tabsERS.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.tabHOC.ResumeLayout(false);
            this.tabHOC.PerformLayout();
            this.grpThermostat.ResumeLayout(false);
            this.grpThermostat.PerformLayout();
            this.tabROC.ResumeLayout(false);
            this.tabROC.PerformLayout();
            this.grpHotWater.ResumeLayout(false);
            this.grpHotWater.PerformLayout();
            this.grpAppliances.ResumeLayout(false);
            this.grpAppliances.PerformLayout();
            this.tabElectrical.ResumeLayout(false);
            this.tabElectrical.PerformLayout();
            this.grpAirConditioning.ResumeLayout(false);
            this.grpAirConditioning.PerformLayout();
            this.tabWater.ResumeLayout(false);
            this.groupBoxToilets.ResumeLayout(false);
            this.groupBoxToilets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numToiletsUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numToiletsBase)).EndInit();
            this.tabHouse.ResumeLayout(false);
            this.tabHouse.PerformLayout();
            this.grpUserPartyWall.ResumeLayout(false);
            this.grpUserPartyWall.PerformLayout();
            this.grpFenestration.ResumeLayout(false);
            this.grpFenestration.PerformLayout();
            this.groupHeatPump.ResumeLayout(false);
            this.groupHeatPump.PerformLayout();
            this.tabComments.ResumeLayout(false);
            this.tabComments.PerformLayout();
            this.tabGreener.ResumeLayout(false);
            this.tabGreener.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabsERS;
        private System.Windows.Forms.TabPage tabHOC;
        private System.Windows.Forms.Label lblOccupants;
        private System.Windows.Forms.GroupBox grpThermostat;
        private System.Windows.Forms.Label lblDegreesCooling;
        private System.Windows.Forms.Label lblDegreesNighttime;
        private System.Windows.Forms.Label lblDegreesDaytime;
        private System.Windows.Forms.TextBox txtCooling;
        private System.Windows.Forms.Label lblCooling;
        private System.Windows.Forms.TextBox txtNighttime;
        private System.Windows.Forms.Label lblNighttime;
        private System.Windows.Forms.TextBox txtDaytime;
        private System.Windows.Forms.Label lblDaytime;
        private System.Windows.Forms.TextBox txtOccupants;
        private System.Windows.Forms.TabPage tabROC;
        private System.Windows.Forms.Label lblCoolingMonths;
        private System.Windows.Forms.TextBox txtCoolingMonths;
        private System.Windows.Forms.Label lbl5YearsOld;
        private System.Windows.Forms.CheckBox chk5YearsOld;
        private System.Windows.Forms.CheckBox chkClothesWasher;
        private System.Windows.Forms.CheckBox chkBulbs;
        private System.Windows.Forms.TabPage tabElectrical;
        private System.Windows.Forms.GroupBox grpAppliances;
        private System.Windows.Forms.Label lblDryer;
        private System.Windows.Forms.Label lblLighting;
        private System.Windows.Forms.CheckBox chkDishesEnergystar;
        private System.Windows.Forms.CheckBox chkCloathesEnergystar;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.TextBox txtRefrigerator;
        private System.Windows.Forms.Label lblRefrigerator;
        private System.Windows.Forms.TextBox txtDishwasher;
        private System.Windows.Forms.Label lblDishwasher;
        private System.Windows.Forms.TextBox txtWasher;
        private System.Windows.Forms.Label lblWasher;
        private System.Windows.Forms.TextBox txtDryer;
        private System.Windows.Forms.GroupBox grpHotWater;
        private System.Windows.Forms.CheckBox chkFaucets;
        private System.Windows.Forms.CheckBox chkShowers;
        private System.Windows.Forms.GroupBox grpAirConditioning;
        private System.Windows.Forms.TextBox txtUnitCount;
        private System.Windows.Forms.TextBox txtEnergyStarCount;
        private System.Windows.Forms.Label lblEnergyStarCount;
        private System.Windows.Forms.Label lblUnitCount;
        private System.Windows.Forms.CheckBox chkTub;
        private System.Windows.Forms.CheckBox chkGarage;
        private System.Windows.Forms.CheckBox chkMixedUse;
        private System.Windows.Forms.CheckBox chkPool;
        private System.Windows.Forms.CheckBox chkLighting;
        private System.Windows.Forms.CheckBox chkDeIcing;
        private System.Windows.Forms.CheckBox chkPortablAC;
        private System.Windows.Forms.TabPage tabMain;
        private System.Windows.Forms.TabPage tabWater;
        private System.Windows.Forms.TabPage tabHouse;
        private System.Windows.Forms.NumericUpDown numToiletsBase;
        private System.Windows.Forms.Label lblBaseToilets;
        private System.Windows.Forms.CheckBox chkGeneration;
        private System.Windows.Forms.CheckBox chkHOC;
        private System.Windows.Forms.CheckBox chkROC;
        private System.Windows.Forms.CheckBox chkHouse;
        private System.Windows.Forms.CheckBox chkWater;
        private System.Windows.Forms.CheckBox chkElectrical;
        private System.Windows.Forms.GroupBox groupHeatPump;
        private System.Windows.Forms.RadioButton radioHPStandPerfLevel;
        private System.Windows.Forms.RadioButton radioHPHeatLoadToType1;
        private System.Windows.Forms.GroupBox groupBoxToilets;
        private System.Windows.Forms.Label lblUpgradeToilets;
        private System.Windows.Forms.NumericUpDown numToiletsUpgrade;
        private System.Windows.Forms.TabPage tabComments;
        private System.Windows.Forms.TextBox txtDoors;
        private System.Windows.Forms.Label lblDoors;
        private System.Windows.Forms.TextBox txtExposedFloors;
        private System.Windows.Forms.Label lblExposedFloors;
        private System.Windows.Forms.TextBox txtCeilings;
        private System.Windows.Forms.Label lblCeilings;
        private System.Windows.Forms.TextBox txtMainWalls;
        private System.Windows.Forms.Label lblMainWalls;
        private System.Windows.Forms.TextBox txtAirSeal;
        private System.Windows.Forms.Label lblAirSeal;
        private System.Windows.Forms.TextBox txtRenewables;
        private System.Windows.Forms.Label lblRenewables;
        private System.Windows.Forms.TextBox txtCoolingSystem;
        private System.Windows.Forms.Label lblCoolingSystem;
        private System.Windows.Forms.TextBox txtHeatingSystem;
        private System.Windows.Forms.Label lblHeatingSystem;
        private System.Windows.Forms.TextBox txtHotWaterSystem;
        private System.Windows.Forms.Label lblHotWaterSystem;
        private System.Windows.Forms.TextBox txtVentilationSystem;
        private System.Windows.Forms.Label lblVentilationSystem;
        private System.Windows.Forms.TextBox txtAdditionalComments;
        private System.Windows.Forms.Label lblAdditionalComments;
        private System.Windows.Forms.TextBox txtWaterConservation;
        private System.Windows.Forms.Label lblWaterConservation;
        private System.Windows.Forms.Button btnDetails1;
        private System.Windows.Forms.Button btnDetails2;
        private System.Windows.Forms.Button btnDetails14;
        private System.Windows.Forms.Button btnDetails13;
        private System.Windows.Forms.Button btnDetails12;
        private System.Windows.Forms.Button btnDetails11;
        private System.Windows.Forms.Button btnDetails10;
        private System.Windows.Forms.Button btnDetails9;
        private System.Windows.Forms.Button btnDetails8;
        private System.Windows.Forms.Button btnDetails7;
        private System.Windows.Forms.Button btnDetails5;
        private System.Windows.Forms.Button btnDetails3;
        private System.Windows.Forms.Button btnDetails6;
        private System.Windows.Forms.TextBox txtWindows;
        private System.Windows.Forms.Label lblWindows;
        private System.Windows.Forms.Button btnDetails4;
        private System.Windows.Forms.TextBox txtCeilingsCathedral;
        private System.Windows.Forms.Label lblCeilingsCathedral;
        private System.Windows.Forms.Button btnDetails15;
        private System.Windows.Forms.TextBox txtFoundation;
        private System.Windows.Forms.Label lblFoundation;
        private System.Windows.Forms.GroupBox grpFenestration;
        private System.Windows.Forms.CheckBox chkNeutralWin;
        private System.Windows.Forms.Label lblUserHDD;
        private System.Windows.Forms.TextBox txtUserHDD;
        private System.Windows.Forms.GroupBox grpUserPartyWall;
        private System.Windows.Forms.TextBox txtAreaAgPw;
        private System.Windows.Forms.TextBox txtAreaBgPw;
        private System.Windows.Forms.Label lblAreaBgPw;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label lblAreaUnitBg;
        private System.Windows.Forms.Label lblAreaUnitAg;
        private System.Windows.Forms.Label lblVermiculite;
        private System.Windows.Forms.ComboBox cbxVermiculite;
        private System.Windows.Forms.Label lblDryerUnits;
        private System.Windows.Forms.Label lblRangeUnits;
        private System.Windows.Forms.Label lblRefrigeratorUnits;
        private System.Windows.Forms.Label lblDishwasherUnits;
        private System.Windows.Forms.Label lblWasherUnits;
        private System.Windows.Forms.CheckBox chkUnheatedGarage;
        private System.Windows.Forms.CheckBox chkFitnessRoom;
        private System.Windows.Forms.CheckBox chkElevator;
        private System.Windows.Forms.CheckBox chkOutdoorGas;
        private System.Windows.Forms.CheckBox chkEVChargingStation;
        private System.Windows.Forms.CheckBox chkSnowmeltSystem;
        private System.Windows.Forms.CheckBox chkCommonSpace;
        private System.Windows.Forms.CheckBox chkEnergyStar;
        private System.Windows.Forms.CheckBox chkRefrigeratorEnergyStar;
        private System.Windows.Forms.CheckBox chkDryerEnergyStar;
        private System.Windows.Forms.ComboBox cbxLighting;
        private System.Windows.Forms.Label lblUserHDDUnit;
        private System.Windows.Forms.TabPage tabGreener;
        private System.Windows.Forms.CheckBox chkBSI;
        private System.Windows.Forms.CheckBox chkWP;
        private System.Windows.Forms.CheckBox chkMPC;
        private System.Windows.Forms.CheckBox chkRoofingMembrane;
        private System.Windows.Forms.CheckBox chkMR10CEF;
        private System.Windows.Forms.CheckBox chkRemoteCommunities;
        private System.Windows.Forms.ComboBox cbxCommunity;
        private System.Windows.Forms.Label lblCommunity;
        private System.Windows.Forms.CheckBox chkSumpPump;
        private System.Windows.Forms.CheckBox chkBackwater;
        private System.Windows.Forms.TextBox txtEvaluationCost;
        private System.Windows.Forms.Label lblEvaluationCost;
        private System.Windows.Forms.CheckBox chkSmartThermostats;
        private System.Windows.Forms.CheckBox chkGreenerHomesTab;
        private System.Windows.Forms.Label lblEvaluationCostUnit;
    }
}
