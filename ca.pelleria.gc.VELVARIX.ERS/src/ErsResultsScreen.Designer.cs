namespace ca.pelleria.gc.VELVARIX.ERS {
    partial class ErsResultsScreen {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErsResultsScreen));
			this.ErsResultsTabs = new System.Windows.Forms.TabControl();
			this.BaseTab = new System.Windows.Forms.TabPage();
			this.lblMurbType = new System.Windows.Forms.Label();
			this.lblRocApplied = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblWalls2 = new System.Windows.Forms.Label();
			this.lblRefHseA2 = new System.Windows.Forms.Label();
			this.lblWinDoors2 = new System.Windows.Forms.Label();
			this.lblRefHseA1 = new System.Windows.Forms.Label();
			this.lblWalls1 = new System.Windows.Forms.Label();
			this.lblA2 = new System.Windows.Forms.Label();
			this.lblWinDoors1 = new System.Windows.Forms.Label();
			this.lblA1 = new System.Windows.Forms.Label();
			this.label57 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDesignHeatGain = new System.Windows.Forms.TextBox();
			this.lblDesignHeatGain = new System.Windows.Forms.Label();
			this.lblDesignHeatLoss = new System.Windows.Forms.Label();
			this.txtDesignHeatLoss = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.txtRefHseFDWR = new System.Windows.Forms.TextBox();
			this.txtFDWR = new System.Windows.Forms.TextBox();
			this.lbl10GJ = new System.Windows.Forms.Label();
			this.lbl9GJ = new System.Windows.Forms.Label();
			this.lbl8GJ = new System.Windows.Forms.Label();
			this.lbl7GJ = new System.Windows.Forms.Label();
			this.lbl6 = new System.Windows.Forms.Label();
			this.lbl5GJ = new System.Windows.Forms.Label();
			this.lbl4GJ = new System.Windows.Forms.Label();
			this.lbl3GJ = new System.Windows.Forms.Label();
			this.lbl2GJ = new System.Windows.Forms.Label();
			this.lbl1GJ = new System.Windows.Forms.Label();
			this.lblNet = new System.Windows.Forms.Label();
			this.lblTotalAep = new System.Windows.Forms.Label();
			this.lblSolarDhw = new System.Windows.Forms.Label();
			this.lblElectGen = new System.Windows.Forms.Label();
			this.txtNet = new System.Windows.Forms.TextBox();
			this.txtTotalAep = new System.Windows.Forms.TextBox();
			this.txtAnnualSolarDhw = new System.Windows.Forms.TextBox();
			this.txtElectGen = new System.Windows.Forms.TextBox();
			this.txtTotalAec = new System.Windows.Forms.TextBox();
			this.txtBaseloads = new System.Windows.Forms.TextBox();
			this.txtVentElect = new System.Windows.Forms.TextBox();
			this.txtDhw = new System.Windows.Forms.TextBox();
			this.txtSpaceCooling = new System.Windows.Forms.TextBox();
			this.txtSpaceHeating = new System.Windows.Forms.TextBox();
			this.lblTotalAec = new System.Windows.Forms.Label();
			this.lblBaseloads = new System.Windows.Forms.Label();
			this.lblVentElect = new System.Windows.Forms.Label();
			this.lblDhw = new System.Windows.Forms.Label();
			this.lblSpaceCooling = new System.Windows.Forms.Label();
			this.lblSpaceHeating = new System.Windows.Forms.Label();
			this.lblRaep = new System.Windows.Forms.Label();
			this.lblRaec = new System.Windows.Forms.Label();
			this.lblERSResults = new System.Windows.Forms.Label();
			this.BaseResultsListView = new System.Windows.Forms.ListView();
			this.BaseHouseNameColumn = new System.Windows.Forms.ColumnHeader();
			this.BaseAecColumn = new System.Windows.Forms.ColumnHeader();
			this.BaseAepColumn = new System.Windows.Forms.ColumnHeader();
			this.BaseNetColumn = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblNumUnits = new System.Windows.Forms.Label();
			this.txtNumUnits = new System.Windows.Forms.TextBox();
			this.lblWarn = new System.Windows.Forms.Label();
			this.lblTot = new System.Windows.Forms.Label();
			this.txtGHG = new System.Windows.Forms.TextBox();
			this.lblLperS = new System.Windows.Forms.Label();
			this.lbl2LperS = new System.Windows.Forms.Label();
			this.txtRating = new System.Windows.Forms.TextBox();
			this.txtEUI = new System.Windows.Forms.TextBox();
			this.lblGJperM2perYear = new System.Windows.Forms.Label();
			this.lblPercentToRefHse = new System.Windows.Forms.Label();
			this.lblGHG = new System.Windows.Forms.Label();
			this.txtQWarn = new System.Windows.Forms.TextBox();
			this.lblRefHse = new System.Windows.Forms.Label();
			this.lblQWarn = new System.Windows.Forms.Label();
			this.lblEUI = new System.Windows.Forms.Label();
			this.txtPercentToRefHse = new System.Windows.Forms.TextBox();
			this.txtQTot = new System.Windows.Forms.TextBox();
			this.lblQTot = new System.Windows.Forms.Label();
			this.labelRating = new System.Windows.Forms.Label();
			this.txtRefHse = new System.Windows.Forms.TextBox();
			this.txtNatAch = new System.Windows.Forms.TextBox();
			this.lblPercent = new System.Windows.Forms.Label();
			this.lbl2GJperYear = new System.Windows.Forms.Label();
			this.lblNatAch = new System.Windows.Forms.Label();
			this.lblGJperYear = new System.Windows.Forms.Label();
			this.lblTperYear = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.grpNet = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.txtPropaneGJNet = new System.Windows.Forms.TextBox();
			this.txtWoodGJNet = new System.Windows.Forms.TextBox();
			this.txtOilGJNet = new System.Windows.Forms.TextBox();
			this.txtNaturalGasGJNet = new System.Windows.Forms.TextBox();
			this.txtElectricityGJNet = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.txtPropaneLNet = new System.Windows.Forms.TextBox();
			this.txtWoodKgNet = new System.Windows.Forms.TextBox();
			this.txtOilLNet = new System.Windows.Forms.TextBox();
			this.txtNaturalGasM3Net = new System.Windows.Forms.TextBox();
			this.txtElectricityKwhNet = new System.Windows.Forms.TextBox();
			this.grpGross = new System.Windows.Forms.GroupBox();
			this.lbl15GJ = new System.Windows.Forms.Label();
			this.lbl14GJ = new System.Windows.Forms.Label();
			this.lbl13GJ = new System.Windows.Forms.Label();
			this.lbl12GJ = new System.Windows.Forms.Label();
			this.lbl11GJ = new System.Windows.Forms.Label();
			this.txtPropaneGJ = new System.Windows.Forms.TextBox();
			this.txtWoodGJ = new System.Windows.Forms.TextBox();
			this.txtOilGJ = new System.Windows.Forms.TextBox();
			this.txtNaturalGasGJ = new System.Windows.Forms.TextBox();
			this.txtElectricityGJ = new System.Windows.Forms.TextBox();
			this.lbl2Litres = new System.Windows.Forms.Label();
			this.lblKg = new System.Windows.Forms.Label();
			this.lbl1Litres = new System.Windows.Forms.Label();
			this.lblM3 = new System.Windows.Forms.Label();
			this.lblKwh = new System.Windows.Forms.Label();
			this.txtPropaneL = new System.Windows.Forms.TextBox();
			this.txtWoodKg = new System.Windows.Forms.TextBox();
			this.txtOilL = new System.Windows.Forms.TextBox();
			this.txtNaturalGasM3 = new System.Windows.Forms.TextBox();
			this.txtElectricityKwh = new System.Windows.Forms.TextBox();
			this.lblPropane = new System.Windows.Forms.Label();
			this.lblWood = new System.Windows.Forms.Label();
			this.lblOil = new System.Windows.Forms.Label();
			this.lblNatGas = new System.Windows.Forms.Label();
			this.lblElect = new System.Windows.Forms.Label();
			this.lblAFC = new System.Windows.Forms.Label();
			this.UpgradeTab = new System.Windows.Forms.TabPage();
			this.lblMurbTypeUG = new System.Windows.Forms.Label();
			this.lblRocAppliedUG = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.grpNetSavings = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPropaneSavUG = new System.Windows.Forms.TextBox();
			this.txtWoodSavUG = new System.Windows.Forms.TextBox();
			this.txtOilSavUG = new System.Windows.Forms.TextBox();
			this.txtNaturalGasSavUG = new System.Windows.Forms.TextBox();
			this.txtElectricitySavUG = new System.Windows.Forms.TextBox();
			this.grpNetUG = new System.Windows.Forms.GroupBox();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.txtPropaneGJNetUG = new System.Windows.Forms.TextBox();
			this.txtWoodGJNetUG = new System.Windows.Forms.TextBox();
			this.txtOilGJNetUG = new System.Windows.Forms.TextBox();
			this.txtNaturalGasGJNetUG = new System.Windows.Forms.TextBox();
			this.txtElectricityGJNetUG = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.txtPropaneLNetUG = new System.Windows.Forms.TextBox();
			this.txtWoodKgNetUG = new System.Windows.Forms.TextBox();
			this.txtOilLNetUG = new System.Windows.Forms.TextBox();
			this.txtNaturalGasM3NetUG = new System.Windows.Forms.TextBox();
			this.txtElectricityKwhNetUG = new System.Windows.Forms.TextBox();
			this.grpGrossUG = new System.Windows.Forms.GroupBox();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.txtPropaneGJUG = new System.Windows.Forms.TextBox();
			this.txtWoodGJUG = new System.Windows.Forms.TextBox();
			this.txtOilGJUG = new System.Windows.Forms.TextBox();
			this.txtNaturalGasGJUG = new System.Windows.Forms.TextBox();
			this.txtElectricityGJUG = new System.Windows.Forms.TextBox();
			this.label53 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.txtPropaneLUG = new System.Windows.Forms.TextBox();
			this.txtWoodKgUG = new System.Windows.Forms.TextBox();
			this.txtOilLUG = new System.Windows.Forms.TextBox();
			this.txtNaturalGasM3UG = new System.Windows.Forms.TextBox();
			this.txtElectricityKwhUG = new System.Windows.Forms.TextBox();
			this.lblPropaneUG = new System.Windows.Forms.Label();
			this.lblWoodUG = new System.Windows.Forms.Label();
			this.lblOilUG = new System.Windows.Forms.Label();
			this.lblNatGasUG = new System.Windows.Forms.Label();
			this.lblElectUG = new System.Windows.Forms.Label();
			this.lblAFCUG = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblWallsUG = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.lblWinDoorsUP = new System.Windows.Forms.Label();
			this.label68 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.txtDesignHeatGainUG = new System.Windows.Forms.TextBox();
			this.lblDesignHeatGainUG = new System.Windows.Forms.Label();
			this.lblDesignHeatLossUG = new System.Windows.Forms.Label();
			this.txtDesignHeatLossUG = new System.Windows.Forms.TextBox();
			this.label59 = new System.Windows.Forms.Label();
			this.txtFDWRUG = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.lblNetUG = new System.Windows.Forms.Label();
			this.lblTotalAepUG = new System.Windows.Forms.Label();
			this.lblSolarDhwUG = new System.Windows.Forms.Label();
			this.lblElectGenUG = new System.Windows.Forms.Label();
			this.txtNetUG = new System.Windows.Forms.TextBox();
			this.txtTotalAepUG = new System.Windows.Forms.TextBox();
			this.txtAnnualSolarDhwUG = new System.Windows.Forms.TextBox();
			this.txtElectGenUG = new System.Windows.Forms.TextBox();
			this.txtTotalAecUG = new System.Windows.Forms.TextBox();
			this.txtBaseloadsUG = new System.Windows.Forms.TextBox();
			this.txtVentElectUG = new System.Windows.Forms.TextBox();
			this.txtDhwUG = new System.Windows.Forms.TextBox();
			this.txtSpaceCoolingUG = new System.Windows.Forms.TextBox();
			this.txtSpaceHeatingUG = new System.Windows.Forms.TextBox();
			this.lblTotalAecUG = new System.Windows.Forms.Label();
			this.lblBaseloadsUG = new System.Windows.Forms.Label();
			this.lblVentElectUG = new System.Windows.Forms.Label();
			this.lblDhwUG = new System.Windows.Forms.Label();
			this.lblSpaceCoolingUG = new System.Windows.Forms.Label();
			this.lblSpaceHeatingUG = new System.Windows.Forms.Label();
			this.lblRaepUG = new System.Windows.Forms.Label();
			this.lblRaecUG = new System.Windows.Forms.Label();
			this.lblERSResultsUG = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblWarnUG = new System.Windows.Forms.Label();
			this.label70 = new System.Windows.Forms.Label();
			this.label71 = new System.Windows.Forms.Label();
			this.txtGHGUG = new System.Windows.Forms.TextBox();
			this.label72 = new System.Windows.Forms.Label();
			this.lblGJPerA3 = new System.Windows.Forms.Label();
			this.txtEUIUG = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtRatingUG = new System.Windows.Forms.TextBox();
			this.txtBaseHouse = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblBaseHse = new System.Windows.Forms.Label();
			this.txtQWarnUG = new System.Windows.Forms.TextBox();
			this.txtQTotUG = new System.Windows.Forms.TextBox();
			this.lblPercentToBaseHseUG = new System.Windows.Forms.Label();
			this.txtNatAchUG = new System.Windows.Forms.TextBox();
			this.txtPercentToBaseHseUG = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lblPercentToRefHseUG = new System.Windows.Forms.Label();
			this.lblNatAchUG = new System.Windows.Forms.Label();
			this.lblRefHseUG = new System.Windows.Forms.Label();
			this.lblGHGUG = new System.Windows.Forms.Label();
			this.txtPercentToRefHseUG = new System.Windows.Forms.TextBox();
			this.txtRefHseUG = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.lblEUIUG = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lblTperYearUG = new System.Windows.Forms.Label();
			this.labelRatingUG = new System.Windows.Forms.Label();
			this.UpgradeResultsListView = new System.Windows.Forms.ListView();
			this.UpgradeHouseNameColumn = new System.Windows.Forms.ColumnHeader();
			this.UpgradeAecColumn = new System.Windows.Forms.ColumnHeader();
			this.UpgradeAepColumn = new System.Windows.Forms.ColumnHeader();
			this.UpgradeNetColumn = new System.Windows.Forms.ColumnHeader();
			this.Advanced = new System.Windows.Forms.TabPage();
			this.panel8 = new System.Windows.Forms.Panel();
			this.grpEnergyStar = new System.Windows.Forms.GroupBox();
			this.label58 = new System.Windows.Forms.Label();
			this.lblEnergyStar = new System.Windows.Forms.Label();
			this.txtESCertified = new System.Windows.Forms.TextBox();
			this.label80 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lblPercentBetterRefHseNoBaseloadsADV = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.grpSpaceDhwADV = new System.Windows.Forms.GroupBox();
			this.label63 = new System.Windows.Forms.Label();
			this.label62 = new System.Windows.Forms.Label();
			this.lblEqualsSign = new System.Windows.Forms.Label();
			this.lblMinusSignADV = new System.Windows.Forms.Label();
			this.lblNetAecAepADV = new System.Windows.Forms.Label();
			this.txtNetADV = new System.Windows.Forms.TextBox();
			this.lblSocRocHouseADV = new System.Windows.Forms.Label();
			this.lblBaseloadsADV = new System.Windows.Forms.Label();
			this.lblRefHseADV = new System.Windows.Forms.Label();
			this.txtRefHseADV = new System.Windows.Forms.TextBox();
			this.txtRefHseSpaceDhwADV = new System.Windows.Forms.TextBox();
			this.txtRatedBaseloadsADV = new System.Windows.Forms.TextBox();
			this.txtRatedSpaceDhwADV = new System.Windows.Forms.TextBox();
			this.txtRefHseBaseloadsADV = new System.Windows.Forms.TextBox();
			this.lblSpaceDhwADV = new System.Windows.Forms.Label();
			this.lblPercentBetterRefHseNoBaseloads1ADV = new System.Windows.Forms.Label();
			this.txtPercentToRefHseNoBaseloadsADV = new System.Windows.Forms.TextBox();
			this.lblSpaceAndDhw = new System.Windows.Forms.Label();
			this.ErsResultsTabs.SuspendLayout();
			this.BaseTab.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.grpNet.SuspendLayout();
			this.grpGross.SuspendLayout();
			this.UpgradeTab.SuspendLayout();
			this.panel6.SuspendLayout();
			this.grpNetSavings.SuspendLayout();
			this.grpNetUG.SuspendLayout();
			this.grpGrossUG.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.Advanced.SuspendLayout();
			this.panel8.SuspendLayout();
			this.grpEnergyStar.SuspendLayout();
			this.panel7.SuspendLayout();
			this.grpSpaceDhwADV.SuspendLayout();
			this.SuspendLayout();
			// 
			// ErsResultsTabs
			// 
			resources.ApplyResources(this.ErsResultsTabs, "ErsResultsTabs");
			this.ErsResultsTabs.Controls.Add(this.BaseTab);
			this.ErsResultsTabs.Controls.Add(this.UpgradeTab);
			this.ErsResultsTabs.Controls.Add(this.Advanced);
			this.ErsResultsTabs.Name = "ErsResultsTabs";
			this.ErsResultsTabs.SelectedIndex = 0;
			// 
			// BaseTab
			// 
			this.BaseTab.Controls.Add(this.lblMurbType);
			this.BaseTab.Controls.Add(this.lblRocApplied);
			this.BaseTab.Controls.Add(this.panel2);
			this.BaseTab.Controls.Add(this.lblERSResults);
			this.BaseTab.Controls.Add(this.BaseResultsListView);
			this.BaseTab.Controls.Add(this.panel1);
			this.BaseTab.Controls.Add(this.panel3);
			resources.ApplyResources(this.BaseTab, "BaseTab");
			this.BaseTab.Name = "BaseTab";
			this.BaseTab.UseVisualStyleBackColor = true;
			// 
			// lblMurbType
			// 
			resources.ApplyResources(this.lblMurbType, "lblMurbType");
			this.lblMurbType.Name = "lblMurbType";
			// 
			// lblRocApplied
			// 
			resources.ApplyResources(this.lblRocApplied, "lblRocApplied");
			this.lblRocApplied.Name = "lblRocApplied";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.lblWalls2);
			this.panel2.Controls.Add(this.lblRefHseA2);
			this.panel2.Controls.Add(this.lblWinDoors2);
			this.panel2.Controls.Add(this.lblRefHseA1);
			this.panel2.Controls.Add(this.lblWalls1);
			this.panel2.Controls.Add(this.lblA2);
			this.panel2.Controls.Add(this.lblWinDoors1);
			this.panel2.Controls.Add(this.lblA1);
			this.panel2.Controls.Add(this.label57);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.txtDesignHeatGain);
			this.panel2.Controls.Add(this.lblDesignHeatGain);
			this.panel2.Controls.Add(this.lblDesignHeatLoss);
			this.panel2.Controls.Add(this.txtDesignHeatLoss);
			this.panel2.Controls.Add(this.label49);
			this.panel2.Controls.Add(this.label48);
			this.panel2.Controls.Add(this.txtRefHseFDWR);
			this.panel2.Controls.Add(this.txtFDWR);
			this.panel2.Controls.Add(this.lbl10GJ);
			this.panel2.Controls.Add(this.lbl9GJ);
			this.panel2.Controls.Add(this.lbl8GJ);
			this.panel2.Controls.Add(this.lbl7GJ);
			this.panel2.Controls.Add(this.lbl6);
			this.panel2.Controls.Add(this.lbl5GJ);
			this.panel2.Controls.Add(this.lbl4GJ);
			this.panel2.Controls.Add(this.lbl3GJ);
			this.panel2.Controls.Add(this.lbl2GJ);
			this.panel2.Controls.Add(this.lbl1GJ);
			this.panel2.Controls.Add(this.lblNet);
			this.panel2.Controls.Add(this.lblTotalAep);
			this.panel2.Controls.Add(this.lblSolarDhw);
			this.panel2.Controls.Add(this.lblElectGen);
			this.panel2.Controls.Add(this.txtNet);
			this.panel2.Controls.Add(this.txtTotalAep);
			this.panel2.Controls.Add(this.txtAnnualSolarDhw);
			this.panel2.Controls.Add(this.txtElectGen);
			this.panel2.Controls.Add(this.txtTotalAec);
			this.panel2.Controls.Add(this.txtBaseloads);
			this.panel2.Controls.Add(this.txtVentElect);
			this.panel2.Controls.Add(this.txtDhw);
			this.panel2.Controls.Add(this.txtSpaceCooling);
			this.panel2.Controls.Add(this.txtSpaceHeating);
			this.panel2.Controls.Add(this.lblTotalAec);
			this.panel2.Controls.Add(this.lblBaseloads);
			this.panel2.Controls.Add(this.lblVentElect);
			this.panel2.Controls.Add(this.lblDhw);
			this.panel2.Controls.Add(this.lblSpaceCooling);
			this.panel2.Controls.Add(this.lblSpaceHeating);
			this.panel2.Controls.Add(this.lblRaep);
			this.panel2.Controls.Add(this.lblRaec);
			this.panel2.Name = "panel2";
			// 
			// lblWalls2
			// 
			resources.ApplyResources(this.lblWalls2, "lblWalls2");
			this.lblWalls2.Name = "lblWalls2";
			// 
			// lblRefHseA2
			// 
			resources.ApplyResources(this.lblRefHseA2, "lblRefHseA2");
			this.lblRefHseA2.Name = "lblRefHseA2";
			// 
			// lblWinDoors2
			// 
			resources.ApplyResources(this.lblWinDoors2, "lblWinDoors2");
			this.lblWinDoors2.Name = "lblWinDoors2";
			// 
			// lblRefHseA1
			// 
			resources.ApplyResources(this.lblRefHseA1, "lblRefHseA1");
			this.lblRefHseA1.Name = "lblRefHseA1";
			// 
			// lblWalls1
			// 
			resources.ApplyResources(this.lblWalls1, "lblWalls1");
			this.lblWalls1.Name = "lblWalls1";
			// 
			// lblA2
			// 
			resources.ApplyResources(this.lblA2, "lblA2");
			this.lblA2.Name = "lblA2";
			// 
			// lblWinDoors1
			// 
			resources.ApplyResources(this.lblWinDoors1, "lblWinDoors1");
			this.lblWinDoors1.Name = "lblWinDoors1";
			// 
			// lblA1
			// 
			resources.ApplyResources(this.lblA1, "lblA1");
			this.lblA1.Name = "lblA1";
			// 
			// label57
			// 
			resources.ApplyResources(this.label57, "label57");
			this.label57.Name = "label57";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// txtDesignHeatGain
			// 
			this.txtDesignHeatGain.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtDesignHeatGain, "txtDesignHeatGain");
			this.txtDesignHeatGain.Name = "txtDesignHeatGain";
			this.txtDesignHeatGain.ReadOnly = true;
			// 
			// lblDesignHeatGain
			// 
			resources.ApplyResources(this.lblDesignHeatGain, "lblDesignHeatGain");
			this.lblDesignHeatGain.Name = "lblDesignHeatGain";
			// 
			// lblDesignHeatLoss
			// 
			resources.ApplyResources(this.lblDesignHeatLoss, "lblDesignHeatLoss");
			this.lblDesignHeatLoss.Name = "lblDesignHeatLoss";
			// 
			// txtDesignHeatLoss
			// 
			this.txtDesignHeatLoss.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtDesignHeatLoss, "txtDesignHeatLoss");
			this.txtDesignHeatLoss.Name = "txtDesignHeatLoss";
			this.txtDesignHeatLoss.ReadOnly = true;
			// 
			// label49
			// 
			resources.ApplyResources(this.label49, "label49");
			this.label49.Name = "label49";
			// 
			// label48
			// 
			resources.ApplyResources(this.label48, "label48");
			this.label48.Name = "label48";
			// 
			// txtRefHseFDWR
			// 
			this.txtRefHseFDWR.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtRefHseFDWR, "txtRefHseFDWR");
			this.txtRefHseFDWR.Name = "txtRefHseFDWR";
			this.txtRefHseFDWR.ReadOnly = true;
			// 
			// txtFDWR
			// 
			this.txtFDWR.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtFDWR, "txtFDWR");
			this.txtFDWR.Name = "txtFDWR";
			this.txtFDWR.ReadOnly = true;
			// 
			// lbl10GJ
			// 
			resources.ApplyResources(this.lbl10GJ, "lbl10GJ");
			this.lbl10GJ.Name = "lbl10GJ";
			// 
			// lbl9GJ
			// 
			resources.ApplyResources(this.lbl9GJ, "lbl9GJ");
			this.lbl9GJ.Name = "lbl9GJ";
			// 
			// lbl8GJ
			// 
			resources.ApplyResources(this.lbl8GJ, "lbl8GJ");
			this.lbl8GJ.Name = "lbl8GJ";
			// 
			// lbl7GJ
			// 
			resources.ApplyResources(this.lbl7GJ, "lbl7GJ");
			this.lbl7GJ.Name = "lbl7GJ";
			// 
			// lbl6
			// 
			resources.ApplyResources(this.lbl6, "lbl6");
			this.lbl6.Name = "lbl6";
			// 
			// lbl5GJ
			// 
			resources.ApplyResources(this.lbl5GJ, "lbl5GJ");
			this.lbl5GJ.Name = "lbl5GJ";
			// 
			// lbl4GJ
			// 
			resources.ApplyResources(this.lbl4GJ, "lbl4GJ");
			this.lbl4GJ.Name = "lbl4GJ";
			// 
			// lbl3GJ
			// 
			resources.ApplyResources(this.lbl3GJ, "lbl3GJ");
			this.lbl3GJ.Name = "lbl3GJ";
			// 
			// lbl2GJ
			// 
			resources.ApplyResources(this.lbl2GJ, "lbl2GJ");
			this.lbl2GJ.Name = "lbl2GJ";
			// 
			// lbl1GJ
			// 
			resources.ApplyResources(this.lbl1GJ, "lbl1GJ");
			this.lbl1GJ.Name = "lbl1GJ";
			// 
			// lblNet
			// 
			resources.ApplyResources(this.lblNet, "lblNet");
			this.lblNet.Name = "lblNet";
			// 
			// lblTotalAep
			// 
			resources.ApplyResources(this.lblTotalAep, "lblTotalAep");
			this.lblTotalAep.Name = "lblTotalAep";
			// 
			// lblSolarDhw
			// 
			resources.ApplyResources(this.lblSolarDhw, "lblSolarDhw");
			this.lblSolarDhw.Name = "lblSolarDhw";
			// 
			// lblElectGen
			// 
			resources.ApplyResources(this.lblElectGen, "lblElectGen");
			this.lblElectGen.Name = "lblElectGen";
			// 
			// txtNet
			// 
			this.txtNet.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNet, "txtNet");
			this.txtNet.Name = "txtNet";
			this.txtNet.ReadOnly = true;
			// 
			// txtTotalAep
			// 
			this.txtTotalAep.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtTotalAep, "txtTotalAep");
			this.txtTotalAep.Name = "txtTotalAep";
			this.txtTotalAep.ReadOnly = true;
			// 
			// txtAnnualSolarDhw
			// 
			this.txtAnnualSolarDhw.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtAnnualSolarDhw, "txtAnnualSolarDhw");
			this.txtAnnualSolarDhw.Name = "txtAnnualSolarDhw";
			this.txtAnnualSolarDhw.ReadOnly = true;
			// 
			// txtElectGen
			// 
			this.txtElectGen.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectGen, "txtElectGen");
			this.txtElectGen.Name = "txtElectGen";
			this.txtElectGen.ReadOnly = true;
			// 
			// txtTotalAec
			// 
			this.txtTotalAec.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtTotalAec, "txtTotalAec");
			this.txtTotalAec.Name = "txtTotalAec";
			this.txtTotalAec.ReadOnly = true;
			// 
			// txtBaseloads
			// 
			this.txtBaseloads.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtBaseloads, "txtBaseloads");
			this.txtBaseloads.Name = "txtBaseloads";
			this.txtBaseloads.ReadOnly = true;
			// 
			// txtVentElect
			// 
			this.txtVentElect.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtVentElect, "txtVentElect");
			this.txtVentElect.Name = "txtVentElect";
			this.txtVentElect.ReadOnly = true;
			// 
			// txtDhw
			// 
			this.txtDhw.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtDhw, "txtDhw");
			this.txtDhw.Name = "txtDhw";
			this.txtDhw.ReadOnly = true;
			// 
			// txtSpaceCooling
			// 
			this.txtSpaceCooling.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtSpaceCooling, "txtSpaceCooling");
			this.txtSpaceCooling.Name = "txtSpaceCooling";
			this.txtSpaceCooling.ReadOnly = true;
			// 
			// txtSpaceHeating
			// 
			this.txtSpaceHeating.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtSpaceHeating, "txtSpaceHeating");
			this.txtSpaceHeating.Name = "txtSpaceHeating";
			this.txtSpaceHeating.ReadOnly = true;
			// 
			// lblTotalAec
			// 
			resources.ApplyResources(this.lblTotalAec, "lblTotalAec");
			this.lblTotalAec.Name = "lblTotalAec";
			// 
			// lblBaseloads
			// 
			resources.ApplyResources(this.lblBaseloads, "lblBaseloads");
			this.lblBaseloads.Name = "lblBaseloads";
			// 
			// lblVentElect
			// 
			resources.ApplyResources(this.lblVentElect, "lblVentElect");
			this.lblVentElect.Name = "lblVentElect";
			// 
			// lblDhw
			// 
			resources.ApplyResources(this.lblDhw, "lblDhw");
			this.lblDhw.Name = "lblDhw";
			// 
			// lblSpaceCooling
			// 
			resources.ApplyResources(this.lblSpaceCooling, "lblSpaceCooling");
			this.lblSpaceCooling.Name = "lblSpaceCooling";
			// 
			// lblSpaceHeating
			// 
			resources.ApplyResources(this.lblSpaceHeating, "lblSpaceHeating");
			this.lblSpaceHeating.Name = "lblSpaceHeating";
			// 
			// lblRaep
			// 
			resources.ApplyResources(this.lblRaep, "lblRaep");
			this.lblRaep.Name = "lblRaep";
			// 
			// lblRaec
			// 
			resources.ApplyResources(this.lblRaec, "lblRaec");
			this.lblRaec.Name = "lblRaec";
			// 
			// lblERSResults
			// 
			resources.ApplyResources(this.lblERSResults, "lblERSResults");
			this.lblERSResults.Name = "lblERSResults";
			// 
			// BaseResultsListView
			// 
			resources.ApplyResources(this.BaseResultsListView, "BaseResultsListView");
			this.BaseResultsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.BaseHouseNameColumn,
            this.BaseAecColumn,
            this.BaseAepColumn,
            this.BaseNetColumn});
			this.BaseResultsListView.FullRowSelect = true;
			this.BaseResultsListView.HideSelection = false;
			this.BaseResultsListView.Name = "BaseResultsListView";
			this.BaseResultsListView.UseCompatibleStateImageBehavior = false;
			this.BaseResultsListView.View = System.Windows.Forms.View.Details;
			// 
			// BaseHouseNameColumn
			// 
			resources.ApplyResources(this.BaseHouseNameColumn, "BaseHouseNameColumn");
			// 
			// BaseAecColumn
			// 
			resources.ApplyResources(this.BaseAecColumn, "BaseAecColumn");
			// 
			// BaseAepColumn
			// 
			resources.ApplyResources(this.BaseAepColumn, "BaseAepColumn");
			// 
			// BaseNetColumn
			// 
			resources.ApplyResources(this.BaseNetColumn, "BaseNetColumn");
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lblNumUnits);
			this.panel1.Controls.Add(this.txtNumUnits);
			this.panel1.Controls.Add(this.lblWarn);
			this.panel1.Controls.Add(this.lblTot);
			this.panel1.Controls.Add(this.txtGHG);
			this.panel1.Controls.Add(this.lblLperS);
			this.panel1.Controls.Add(this.lbl2LperS);
			this.panel1.Controls.Add(this.txtRating);
			this.panel1.Controls.Add(this.txtEUI);
			this.panel1.Controls.Add(this.lblGJperM2perYear);
			this.panel1.Controls.Add(this.lblPercentToRefHse);
			this.panel1.Controls.Add(this.lblGHG);
			this.panel1.Controls.Add(this.txtQWarn);
			this.panel1.Controls.Add(this.lblRefHse);
			this.panel1.Controls.Add(this.lblQWarn);
			this.panel1.Controls.Add(this.lblEUI);
			this.panel1.Controls.Add(this.txtPercentToRefHse);
			this.panel1.Controls.Add(this.txtQTot);
			this.panel1.Controls.Add(this.lblQTot);
			this.panel1.Controls.Add(this.labelRating);
			this.panel1.Controls.Add(this.txtRefHse);
			this.panel1.Controls.Add(this.txtNatAch);
			this.panel1.Controls.Add(this.lblPercent);
			this.panel1.Controls.Add(this.lbl2GJperYear);
			this.panel1.Controls.Add(this.lblNatAch);
			this.panel1.Controls.Add(this.lblGJperYear);
			this.panel1.Controls.Add(this.lblTperYear);
			this.panel1.Name = "panel1";
			// 
			// lblNumUnits
			// 
			resources.ApplyResources(this.lblNumUnits, "lblNumUnits");
			this.lblNumUnits.Name = "lblNumUnits";
			// 
			// txtNumUnits
			// 
			this.txtNumUnits.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNumUnits, "txtNumUnits");
			this.txtNumUnits.Name = "txtNumUnits";
			this.txtNumUnits.ReadOnly = true;
			// 
			// lblWarn
			// 
			resources.ApplyResources(this.lblWarn, "lblWarn");
			this.lblWarn.Name = "lblWarn";
			// 
			// lblTot
			// 
			resources.ApplyResources(this.lblTot, "lblTot");
			this.lblTot.Name = "lblTot";
			// 
			// txtGHG
			// 
			this.txtGHG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtGHG, "txtGHG");
			this.txtGHG.Name = "txtGHG";
			this.txtGHG.ReadOnly = true;
			// 
			// lblLperS
			// 
			resources.ApplyResources(this.lblLperS, "lblLperS");
			this.lblLperS.Name = "lblLperS";
			// 
			// lbl2LperS
			// 
			resources.ApplyResources(this.lbl2LperS, "lbl2LperS");
			this.lbl2LperS.Name = "lbl2LperS";
			// 
			// txtRating
			// 
			this.txtRating.BackColor = System.Drawing.SystemColors.Window;
			this.txtRating.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.txtRating, "txtRating");
			this.txtRating.Name = "txtRating";
			this.txtRating.ReadOnly = true;
			// 
			// txtEUI
			// 
			this.txtEUI.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtEUI, "txtEUI");
			this.txtEUI.Name = "txtEUI";
			this.txtEUI.ReadOnly = true;
			// 
			// lblGJperM2perYear
			// 
			resources.ApplyResources(this.lblGJperM2perYear, "lblGJperM2perYear");
			this.lblGJperM2perYear.Name = "lblGJperM2perYear";
			// 
			// lblPercentToRefHse
			// 
			resources.ApplyResources(this.lblPercentToRefHse, "lblPercentToRefHse");
			this.lblPercentToRefHse.Name = "lblPercentToRefHse";
			// 
			// lblGHG
			// 
			resources.ApplyResources(this.lblGHG, "lblGHG");
			this.lblGHG.Name = "lblGHG";
			// 
			// txtQWarn
			// 
			this.txtQWarn.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtQWarn, "txtQWarn");
			this.txtQWarn.Name = "txtQWarn";
			this.txtQWarn.ReadOnly = true;
			// 
			// lblRefHse
			// 
			resources.ApplyResources(this.lblRefHse, "lblRefHse");
			this.lblRefHse.Name = "lblRefHse";
			// 
			// lblQWarn
			// 
			resources.ApplyResources(this.lblQWarn, "lblQWarn");
			this.lblQWarn.Name = "lblQWarn";
			// 
			// lblEUI
			// 
			resources.ApplyResources(this.lblEUI, "lblEUI");
			this.lblEUI.Name = "lblEUI";
			// 
			// txtPercentToRefHse
			// 
			this.txtPercentToRefHse.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPercentToRefHse, "txtPercentToRefHse");
			this.txtPercentToRefHse.Name = "txtPercentToRefHse";
			this.txtPercentToRefHse.ReadOnly = true;
			// 
			// txtQTot
			// 
			this.txtQTot.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtQTot, "txtQTot");
			this.txtQTot.Name = "txtQTot";
			this.txtQTot.ReadOnly = true;
			// 
			// lblQTot
			// 
			resources.ApplyResources(this.lblQTot, "lblQTot");
			this.lblQTot.Name = "lblQTot";
			// 
			// labelRating
			// 
			resources.ApplyResources(this.labelRating, "labelRating");
			this.labelRating.Name = "labelRating";
			// 
			// txtRefHse
			// 
			this.txtRefHse.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtRefHse, "txtRefHse");
			this.txtRefHse.Name = "txtRefHse";
			this.txtRefHse.ReadOnly = true;
			// 
			// txtNatAch
			// 
			this.txtNatAch.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNatAch, "txtNatAch");
			this.txtNatAch.Name = "txtNatAch";
			this.txtNatAch.ReadOnly = true;
			// 
			// lblPercent
			// 
			resources.ApplyResources(this.lblPercent, "lblPercent");
			this.lblPercent.Name = "lblPercent";
			// 
			// lbl2GJperYear
			// 
			resources.ApplyResources(this.lbl2GJperYear, "lbl2GJperYear");
			this.lbl2GJperYear.Name = "lbl2GJperYear";
			// 
			// lblNatAch
			// 
			resources.ApplyResources(this.lblNatAch, "lblNatAch");
			this.lblNatAch.Name = "lblNatAch";
			// 
			// lblGJperYear
			// 
			resources.ApplyResources(this.lblGJperYear, "lblGJperYear");
			this.lblGJperYear.Name = "lblGJperYear";
			// 
			// lblTperYear
			// 
			resources.ApplyResources(this.lblTperYear, "lblTperYear");
			this.lblTperYear.Name = "lblTperYear";
			// 
			// panel3
			// 
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.grpNet);
			this.panel3.Controls.Add(this.grpGross);
			this.panel3.Controls.Add(this.lblPropane);
			this.panel3.Controls.Add(this.lblWood);
			this.panel3.Controls.Add(this.lblOil);
			this.panel3.Controls.Add(this.lblNatGas);
			this.panel3.Controls.Add(this.lblElect);
			this.panel3.Controls.Add(this.lblAFC);
			this.panel3.Name = "panel3";
			// 
			// grpNet
			// 
			this.grpNet.Controls.Add(this.label10);
			this.grpNet.Controls.Add(this.label11);
			this.grpNet.Controls.Add(this.label13);
			this.grpNet.Controls.Add(this.label14);
			this.grpNet.Controls.Add(this.label29);
			this.grpNet.Controls.Add(this.txtPropaneGJNet);
			this.grpNet.Controls.Add(this.txtWoodGJNet);
			this.grpNet.Controls.Add(this.txtOilGJNet);
			this.grpNet.Controls.Add(this.txtNaturalGasGJNet);
			this.grpNet.Controls.Add(this.txtElectricityGJNet);
			this.grpNet.Controls.Add(this.label30);
			this.grpNet.Controls.Add(this.label31);
			this.grpNet.Controls.Add(this.label32);
			this.grpNet.Controls.Add(this.label33);
			this.grpNet.Controls.Add(this.label34);
			this.grpNet.Controls.Add(this.txtPropaneLNet);
			this.grpNet.Controls.Add(this.txtWoodKgNet);
			this.grpNet.Controls.Add(this.txtOilLNet);
			this.grpNet.Controls.Add(this.txtNaturalGasM3Net);
			this.grpNet.Controls.Add(this.txtElectricityKwhNet);
			resources.ApplyResources(this.grpNet, "grpNet");
			this.grpNet.Name = "grpNet";
			this.grpNet.TabStop = false;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label29
			// 
			resources.ApplyResources(this.label29, "label29");
			this.label29.Name = "label29";
			// 
			// txtPropaneGJNet
			// 
			this.txtPropaneGJNet.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPropaneGJNet, "txtPropaneGJNet");
			this.txtPropaneGJNet.Name = "txtPropaneGJNet";
			this.txtPropaneGJNet.ReadOnly = true;
			// 
			// txtWoodGJNet
			// 
			this.txtWoodGJNet.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtWoodGJNet, "txtWoodGJNet");
			this.txtWoodGJNet.Name = "txtWoodGJNet";
			this.txtWoodGJNet.ReadOnly = true;
			// 
			// txtOilGJNet
			// 
			this.txtOilGJNet.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtOilGJNet, "txtOilGJNet");
			this.txtOilGJNet.Name = "txtOilGJNet";
			this.txtOilGJNet.ReadOnly = true;
			// 
			// txtNaturalGasGJNet
			// 
			this.txtNaturalGasGJNet.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNaturalGasGJNet, "txtNaturalGasGJNet");
			this.txtNaturalGasGJNet.Name = "txtNaturalGasGJNet";
			this.txtNaturalGasGJNet.ReadOnly = true;
			// 
			// txtElectricityGJNet
			// 
			this.txtElectricityGJNet.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectricityGJNet, "txtElectricityGJNet");
			this.txtElectricityGJNet.Name = "txtElectricityGJNet";
			this.txtElectricityGJNet.ReadOnly = true;
			// 
			// label30
			// 
			resources.ApplyResources(this.label30, "label30");
			this.label30.Name = "label30";
			// 
			// label31
			// 
			resources.ApplyResources(this.label31, "label31");
			this.label31.Name = "label31";
			// 
			// label32
			// 
			resources.ApplyResources(this.label32, "label32");
			this.label32.Name = "label32";
			// 
			// label33
			// 
			resources.ApplyResources(this.label33, "label33");
			this.label33.Name = "label33";
			// 
			// label34
			// 
			resources.ApplyResources(this.label34, "label34");
			this.label34.Name = "label34";
			// 
			// txtPropaneLNet
			// 
			this.txtPropaneLNet.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPropaneLNet, "txtPropaneLNet");
			this.txtPropaneLNet.Name = "txtPropaneLNet";
			this.txtPropaneLNet.ReadOnly = true;
			// 
			// txtWoodKgNet
			// 
			this.txtWoodKgNet.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtWoodKgNet, "txtWoodKgNet");
			this.txtWoodKgNet.Name = "txtWoodKgNet";
			this.txtWoodKgNet.ReadOnly = true;
			// 
			// txtOilLNet
			// 
			this.txtOilLNet.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtOilLNet, "txtOilLNet");
			this.txtOilLNet.Name = "txtOilLNet";
			this.txtOilLNet.ReadOnly = true;
			// 
			// txtNaturalGasM3Net
			// 
			this.txtNaturalGasM3Net.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNaturalGasM3Net, "txtNaturalGasM3Net");
			this.txtNaturalGasM3Net.Name = "txtNaturalGasM3Net";
			this.txtNaturalGasM3Net.ReadOnly = true;
			// 
			// txtElectricityKwhNet
			// 
			this.txtElectricityKwhNet.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectricityKwhNet, "txtElectricityKwhNet");
			this.txtElectricityKwhNet.Name = "txtElectricityKwhNet";
			this.txtElectricityKwhNet.ReadOnly = true;
			// 
			// grpGross
			// 
			this.grpGross.Controls.Add(this.lbl15GJ);
			this.grpGross.Controls.Add(this.lbl14GJ);
			this.grpGross.Controls.Add(this.lbl13GJ);
			this.grpGross.Controls.Add(this.lbl12GJ);
			this.grpGross.Controls.Add(this.lbl11GJ);
			this.grpGross.Controls.Add(this.txtPropaneGJ);
			this.grpGross.Controls.Add(this.txtWoodGJ);
			this.grpGross.Controls.Add(this.txtOilGJ);
			this.grpGross.Controls.Add(this.txtNaturalGasGJ);
			this.grpGross.Controls.Add(this.txtElectricityGJ);
			this.grpGross.Controls.Add(this.lbl2Litres);
			this.grpGross.Controls.Add(this.lblKg);
			this.grpGross.Controls.Add(this.lbl1Litres);
			this.grpGross.Controls.Add(this.lblM3);
			this.grpGross.Controls.Add(this.lblKwh);
			this.grpGross.Controls.Add(this.txtPropaneL);
			this.grpGross.Controls.Add(this.txtWoodKg);
			this.grpGross.Controls.Add(this.txtOilL);
			this.grpGross.Controls.Add(this.txtNaturalGasM3);
			this.grpGross.Controls.Add(this.txtElectricityKwh);
			resources.ApplyResources(this.grpGross, "grpGross");
			this.grpGross.Name = "grpGross";
			this.grpGross.TabStop = false;
			// 
			// lbl15GJ
			// 
			resources.ApplyResources(this.lbl15GJ, "lbl15GJ");
			this.lbl15GJ.Name = "lbl15GJ";
			// 
			// lbl14GJ
			// 
			resources.ApplyResources(this.lbl14GJ, "lbl14GJ");
			this.lbl14GJ.Name = "lbl14GJ";
			// 
			// lbl13GJ
			// 
			resources.ApplyResources(this.lbl13GJ, "lbl13GJ");
			this.lbl13GJ.Name = "lbl13GJ";
			// 
			// lbl12GJ
			// 
			resources.ApplyResources(this.lbl12GJ, "lbl12GJ");
			this.lbl12GJ.Name = "lbl12GJ";
			// 
			// lbl11GJ
			// 
			resources.ApplyResources(this.lbl11GJ, "lbl11GJ");
			this.lbl11GJ.Name = "lbl11GJ";
			// 
			// txtPropaneGJ
			// 
			this.txtPropaneGJ.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPropaneGJ, "txtPropaneGJ");
			this.txtPropaneGJ.Name = "txtPropaneGJ";
			this.txtPropaneGJ.ReadOnly = true;
			// 
			// txtWoodGJ
			// 
			this.txtWoodGJ.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtWoodGJ, "txtWoodGJ");
			this.txtWoodGJ.Name = "txtWoodGJ";
			this.txtWoodGJ.ReadOnly = true;
			// 
			// txtOilGJ
			// 
			this.txtOilGJ.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtOilGJ, "txtOilGJ");
			this.txtOilGJ.Name = "txtOilGJ";
			this.txtOilGJ.ReadOnly = true;
			// 
			// txtNaturalGasGJ
			// 
			this.txtNaturalGasGJ.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNaturalGasGJ, "txtNaturalGasGJ");
			this.txtNaturalGasGJ.Name = "txtNaturalGasGJ";
			this.txtNaturalGasGJ.ReadOnly = true;
			// 
			// txtElectricityGJ
			// 
			this.txtElectricityGJ.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectricityGJ, "txtElectricityGJ");
			this.txtElectricityGJ.Name = "txtElectricityGJ";
			this.txtElectricityGJ.ReadOnly = true;
			// 
			// lbl2Litres
			// 
			resources.ApplyResources(this.lbl2Litres, "lbl2Litres");
			this.lbl2Litres.Name = "lbl2Litres";
			// 
			// lblKg
			// 
			resources.ApplyResources(this.lblKg, "lblKg");
			this.lblKg.Name = "lblKg";
			// 
			// lbl1Litres
			// 
			resources.ApplyResources(this.lbl1Litres, "lbl1Litres");
			this.lbl1Litres.Name = "lbl1Litres";
			// 
			// lblM3
			// 
			resources.ApplyResources(this.lblM3, "lblM3");
			this.lblM3.Name = "lblM3";
			// 
			// lblKwh
			// 
			resources.ApplyResources(this.lblKwh, "lblKwh");
			this.lblKwh.Name = "lblKwh";
			// 
			// txtPropaneL
			// 
			this.txtPropaneL.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPropaneL, "txtPropaneL");
			this.txtPropaneL.Name = "txtPropaneL";
			this.txtPropaneL.ReadOnly = true;
			// 
			// txtWoodKg
			// 
			this.txtWoodKg.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtWoodKg, "txtWoodKg");
			this.txtWoodKg.Name = "txtWoodKg";
			this.txtWoodKg.ReadOnly = true;
			// 
			// txtOilL
			// 
			this.txtOilL.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtOilL, "txtOilL");
			this.txtOilL.Name = "txtOilL";
			this.txtOilL.ReadOnly = true;
			// 
			// txtNaturalGasM3
			// 
			this.txtNaturalGasM3.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNaturalGasM3, "txtNaturalGasM3");
			this.txtNaturalGasM3.Name = "txtNaturalGasM3";
			this.txtNaturalGasM3.ReadOnly = true;
			// 
			// txtElectricityKwh
			// 
			this.txtElectricityKwh.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectricityKwh, "txtElectricityKwh");
			this.txtElectricityKwh.Name = "txtElectricityKwh";
			this.txtElectricityKwh.ReadOnly = true;
			// 
			// lblPropane
			// 
			resources.ApplyResources(this.lblPropane, "lblPropane");
			this.lblPropane.Name = "lblPropane";
			// 
			// lblWood
			// 
			resources.ApplyResources(this.lblWood, "lblWood");
			this.lblWood.Name = "lblWood";
			// 
			// lblOil
			// 
			resources.ApplyResources(this.lblOil, "lblOil");
			this.lblOil.Name = "lblOil";
			// 
			// lblNatGas
			// 
			resources.ApplyResources(this.lblNatGas, "lblNatGas");
			this.lblNatGas.Name = "lblNatGas";
			// 
			// lblElect
			// 
			resources.ApplyResources(this.lblElect, "lblElect");
			this.lblElect.Name = "lblElect";
			// 
			// lblAFC
			// 
			resources.ApplyResources(this.lblAFC, "lblAFC");
			this.lblAFC.Name = "lblAFC";
			// 
			// UpgradeTab
			// 
			this.UpgradeTab.Controls.Add(this.lblMurbTypeUG);
			this.UpgradeTab.Controls.Add(this.lblRocAppliedUG);
			this.UpgradeTab.Controls.Add(this.panel6);
			this.UpgradeTab.Controls.Add(this.panel5);
			this.UpgradeTab.Controls.Add(this.lblERSResultsUG);
			this.UpgradeTab.Controls.Add(this.panel4);
			this.UpgradeTab.Controls.Add(this.UpgradeResultsListView);
			resources.ApplyResources(this.UpgradeTab, "UpgradeTab");
			this.UpgradeTab.Name = "UpgradeTab";
			this.UpgradeTab.UseVisualStyleBackColor = true;
			// 
			// lblMurbTypeUG
			// 
			resources.ApplyResources(this.lblMurbTypeUG, "lblMurbTypeUG");
			this.lblMurbTypeUG.Name = "lblMurbTypeUG";
			// 
			// lblRocAppliedUG
			// 
			resources.ApplyResources(this.lblRocAppliedUG, "lblRocAppliedUG");
			this.lblRocAppliedUG.Name = "lblRocAppliedUG";
			// 
			// panel6
			// 
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.grpNetSavings);
			this.panel6.Controls.Add(this.grpNetUG);
			this.panel6.Controls.Add(this.grpGrossUG);
			this.panel6.Controls.Add(this.lblPropaneUG);
			this.panel6.Controls.Add(this.lblWoodUG);
			this.panel6.Controls.Add(this.lblOilUG);
			this.panel6.Controls.Add(this.lblNatGasUG);
			this.panel6.Controls.Add(this.lblElectUG);
			this.panel6.Controls.Add(this.lblAFCUG);
			this.panel6.Name = "panel6";
			// 
			// grpNetSavings
			// 
			this.grpNetSavings.Controls.Add(this.label9);
			this.grpNetSavings.Controls.Add(this.label7);
			this.grpNetSavings.Controls.Add(this.label6);
			this.grpNetSavings.Controls.Add(this.label5);
			this.grpNetSavings.Controls.Add(this.label4);
			this.grpNetSavings.Controls.Add(this.txtPropaneSavUG);
			this.grpNetSavings.Controls.Add(this.txtWoodSavUG);
			this.grpNetSavings.Controls.Add(this.txtOilSavUG);
			this.grpNetSavings.Controls.Add(this.txtNaturalGasSavUG);
			this.grpNetSavings.Controls.Add(this.txtElectricitySavUG);
			resources.ApplyResources(this.grpNetSavings, "grpNetSavings");
			this.grpNetSavings.Name = "grpNetSavings";
			this.grpNetSavings.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// txtPropaneSavUG
			// 
			this.txtPropaneSavUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPropaneSavUG, "txtPropaneSavUG");
			this.txtPropaneSavUG.Name = "txtPropaneSavUG";
			this.txtPropaneSavUG.ReadOnly = true;
			// 
			// txtWoodSavUG
			// 
			this.txtWoodSavUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtWoodSavUG, "txtWoodSavUG");
			this.txtWoodSavUG.Name = "txtWoodSavUG";
			this.txtWoodSavUG.ReadOnly = true;
			// 
			// txtOilSavUG
			// 
			this.txtOilSavUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtOilSavUG, "txtOilSavUG");
			this.txtOilSavUG.Name = "txtOilSavUG";
			this.txtOilSavUG.ReadOnly = true;
			// 
			// txtNaturalGasSavUG
			// 
			this.txtNaturalGasSavUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNaturalGasSavUG, "txtNaturalGasSavUG");
			this.txtNaturalGasSavUG.Name = "txtNaturalGasSavUG";
			this.txtNaturalGasSavUG.ReadOnly = true;
			// 
			// txtElectricitySavUG
			// 
			this.txtElectricitySavUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectricitySavUG, "txtElectricitySavUG");
			this.txtElectricitySavUG.Name = "txtElectricitySavUG";
			this.txtElectricitySavUG.ReadOnly = true;
			// 
			// grpNetUG
			// 
			this.grpNetUG.Controls.Add(this.label35);
			this.grpNetUG.Controls.Add(this.label36);
			this.grpNetUG.Controls.Add(this.label37);
			this.grpNetUG.Controls.Add(this.label38);
			this.grpNetUG.Controls.Add(this.label39);
			this.grpNetUG.Controls.Add(this.txtPropaneGJNetUG);
			this.grpNetUG.Controls.Add(this.txtWoodGJNetUG);
			this.grpNetUG.Controls.Add(this.txtOilGJNetUG);
			this.grpNetUG.Controls.Add(this.txtNaturalGasGJNetUG);
			this.grpNetUG.Controls.Add(this.txtElectricityGJNetUG);
			this.grpNetUG.Controls.Add(this.label40);
			this.grpNetUG.Controls.Add(this.label44);
			this.grpNetUG.Controls.Add(this.label45);
			this.grpNetUG.Controls.Add(this.label46);
			this.grpNetUG.Controls.Add(this.label47);
			this.grpNetUG.Controls.Add(this.txtPropaneLNetUG);
			this.grpNetUG.Controls.Add(this.txtWoodKgNetUG);
			this.grpNetUG.Controls.Add(this.txtOilLNetUG);
			this.grpNetUG.Controls.Add(this.txtNaturalGasM3NetUG);
			this.grpNetUG.Controls.Add(this.txtElectricityKwhNetUG);
			resources.ApplyResources(this.grpNetUG, "grpNetUG");
			this.grpNetUG.Name = "grpNetUG";
			this.grpNetUG.TabStop = false;
			// 
			// label35
			// 
			resources.ApplyResources(this.label35, "label35");
			this.label35.Name = "label35";
			// 
			// label36
			// 
			resources.ApplyResources(this.label36, "label36");
			this.label36.Name = "label36";
			// 
			// label37
			// 
			resources.ApplyResources(this.label37, "label37");
			this.label37.Name = "label37";
			// 
			// label38
			// 
			resources.ApplyResources(this.label38, "label38");
			this.label38.Name = "label38";
			// 
			// label39
			// 
			resources.ApplyResources(this.label39, "label39");
			this.label39.Name = "label39";
			// 
			// txtPropaneGJNetUG
			// 
			this.txtPropaneGJNetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPropaneGJNetUG, "txtPropaneGJNetUG");
			this.txtPropaneGJNetUG.Name = "txtPropaneGJNetUG";
			this.txtPropaneGJNetUG.ReadOnly = true;
			// 
			// txtWoodGJNetUG
			// 
			this.txtWoodGJNetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtWoodGJNetUG, "txtWoodGJNetUG");
			this.txtWoodGJNetUG.Name = "txtWoodGJNetUG";
			this.txtWoodGJNetUG.ReadOnly = true;
			// 
			// txtOilGJNetUG
			// 
			this.txtOilGJNetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtOilGJNetUG, "txtOilGJNetUG");
			this.txtOilGJNetUG.Name = "txtOilGJNetUG";
			this.txtOilGJNetUG.ReadOnly = true;
			// 
			// txtNaturalGasGJNetUG
			// 
			this.txtNaturalGasGJNetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNaturalGasGJNetUG, "txtNaturalGasGJNetUG");
			this.txtNaturalGasGJNetUG.Name = "txtNaturalGasGJNetUG";
			this.txtNaturalGasGJNetUG.ReadOnly = true;
			// 
			// txtElectricityGJNetUG
			// 
			this.txtElectricityGJNetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectricityGJNetUG, "txtElectricityGJNetUG");
			this.txtElectricityGJNetUG.Name = "txtElectricityGJNetUG";
			this.txtElectricityGJNetUG.ReadOnly = true;
			// 
			// label40
			// 
			resources.ApplyResources(this.label40, "label40");
			this.label40.Name = "label40";
			// 
			// label44
			// 
			resources.ApplyResources(this.label44, "label44");
			this.label44.Name = "label44";
			// 
			// label45
			// 
			resources.ApplyResources(this.label45, "label45");
			this.label45.Name = "label45";
			// 
			// label46
			// 
			resources.ApplyResources(this.label46, "label46");
			this.label46.Name = "label46";
			// 
			// label47
			// 
			resources.ApplyResources(this.label47, "label47");
			this.label47.Name = "label47";
			// 
			// txtPropaneLNetUG
			// 
			this.txtPropaneLNetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPropaneLNetUG, "txtPropaneLNetUG");
			this.txtPropaneLNetUG.Name = "txtPropaneLNetUG";
			this.txtPropaneLNetUG.ReadOnly = true;
			// 
			// txtWoodKgNetUG
			// 
			this.txtWoodKgNetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtWoodKgNetUG, "txtWoodKgNetUG");
			this.txtWoodKgNetUG.Name = "txtWoodKgNetUG";
			this.txtWoodKgNetUG.ReadOnly = true;
			// 
			// txtOilLNetUG
			// 
			this.txtOilLNetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtOilLNetUG, "txtOilLNetUG");
			this.txtOilLNetUG.Name = "txtOilLNetUG";
			this.txtOilLNetUG.ReadOnly = true;
			// 
			// txtNaturalGasM3NetUG
			// 
			this.txtNaturalGasM3NetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNaturalGasM3NetUG, "txtNaturalGasM3NetUG");
			this.txtNaturalGasM3NetUG.Name = "txtNaturalGasM3NetUG";
			this.txtNaturalGasM3NetUG.ReadOnly = true;
			// 
			// txtElectricityKwhNetUG
			// 
			this.txtElectricityKwhNetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectricityKwhNetUG, "txtElectricityKwhNetUG");
			this.txtElectricityKwhNetUG.Name = "txtElectricityKwhNetUG";
			this.txtElectricityKwhNetUG.ReadOnly = true;
			// 
			// grpGrossUG
			// 
			this.grpGrossUG.Controls.Add(this.label41);
			this.grpGrossUG.Controls.Add(this.label42);
			this.grpGrossUG.Controls.Add(this.label50);
			this.grpGrossUG.Controls.Add(this.label51);
			this.grpGrossUG.Controls.Add(this.label52);
			this.grpGrossUG.Controls.Add(this.txtPropaneGJUG);
			this.grpGrossUG.Controls.Add(this.txtWoodGJUG);
			this.grpGrossUG.Controls.Add(this.txtOilGJUG);
			this.grpGrossUG.Controls.Add(this.txtNaturalGasGJUG);
			this.grpGrossUG.Controls.Add(this.txtElectricityGJUG);
			this.grpGrossUG.Controls.Add(this.label53);
			this.grpGrossUG.Controls.Add(this.label54);
			this.grpGrossUG.Controls.Add(this.label55);
			this.grpGrossUG.Controls.Add(this.label56);
			this.grpGrossUG.Controls.Add(this.label43);
			this.grpGrossUG.Controls.Add(this.txtPropaneLUG);
			this.grpGrossUG.Controls.Add(this.txtWoodKgUG);
			this.grpGrossUG.Controls.Add(this.txtOilLUG);
			this.grpGrossUG.Controls.Add(this.txtNaturalGasM3UG);
			this.grpGrossUG.Controls.Add(this.txtElectricityKwhUG);
			resources.ApplyResources(this.grpGrossUG, "grpGrossUG");
			this.grpGrossUG.Name = "grpGrossUG";
			this.grpGrossUG.TabStop = false;
			// 
			// label41
			// 
			resources.ApplyResources(this.label41, "label41");
			this.label41.Name = "label41";
			// 
			// label42
			// 
			resources.ApplyResources(this.label42, "label42");
			this.label42.Name = "label42";
			// 
			// label50
			// 
			resources.ApplyResources(this.label50, "label50");
			this.label50.Name = "label50";
			// 
			// label51
			// 
			resources.ApplyResources(this.label51, "label51");
			this.label51.Name = "label51";
			// 
			// label52
			// 
			resources.ApplyResources(this.label52, "label52");
			this.label52.Name = "label52";
			// 
			// txtPropaneGJUG
			// 
			this.txtPropaneGJUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPropaneGJUG, "txtPropaneGJUG");
			this.txtPropaneGJUG.Name = "txtPropaneGJUG";
			this.txtPropaneGJUG.ReadOnly = true;
			// 
			// txtWoodGJUG
			// 
			this.txtWoodGJUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtWoodGJUG, "txtWoodGJUG");
			this.txtWoodGJUG.Name = "txtWoodGJUG";
			this.txtWoodGJUG.ReadOnly = true;
			// 
			// txtOilGJUG
			// 
			this.txtOilGJUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtOilGJUG, "txtOilGJUG");
			this.txtOilGJUG.Name = "txtOilGJUG";
			this.txtOilGJUG.ReadOnly = true;
			// 
			// txtNaturalGasGJUG
			// 
			this.txtNaturalGasGJUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNaturalGasGJUG, "txtNaturalGasGJUG");
			this.txtNaturalGasGJUG.Name = "txtNaturalGasGJUG";
			this.txtNaturalGasGJUG.ReadOnly = true;
			// 
			// txtElectricityGJUG
			// 
			this.txtElectricityGJUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectricityGJUG, "txtElectricityGJUG");
			this.txtElectricityGJUG.Name = "txtElectricityGJUG";
			this.txtElectricityGJUG.ReadOnly = true;
			// 
			// label53
			// 
			resources.ApplyResources(this.label53, "label53");
			this.label53.Name = "label53";
			// 
			// label54
			// 
			resources.ApplyResources(this.label54, "label54");
			this.label54.Name = "label54";
			// 
			// label55
			// 
			resources.ApplyResources(this.label55, "label55");
			this.label55.Name = "label55";
			// 
			// label56
			// 
			resources.ApplyResources(this.label56, "label56");
			this.label56.Name = "label56";
			// 
			// label43
			// 
			resources.ApplyResources(this.label43, "label43");
			this.label43.Name = "label43";
			// 
			// txtPropaneLUG
			// 
			this.txtPropaneLUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPropaneLUG, "txtPropaneLUG");
			this.txtPropaneLUG.Name = "txtPropaneLUG";
			this.txtPropaneLUG.ReadOnly = true;
			// 
			// txtWoodKgUG
			// 
			this.txtWoodKgUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtWoodKgUG, "txtWoodKgUG");
			this.txtWoodKgUG.Name = "txtWoodKgUG";
			this.txtWoodKgUG.ReadOnly = true;
			// 
			// txtOilLUG
			// 
			this.txtOilLUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtOilLUG, "txtOilLUG");
			this.txtOilLUG.Name = "txtOilLUG";
			this.txtOilLUG.ReadOnly = true;
			// 
			// txtNaturalGasM3UG
			// 
			this.txtNaturalGasM3UG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNaturalGasM3UG, "txtNaturalGasM3UG");
			this.txtNaturalGasM3UG.Name = "txtNaturalGasM3UG";
			this.txtNaturalGasM3UG.ReadOnly = true;
			// 
			// txtElectricityKwhUG
			// 
			this.txtElectricityKwhUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectricityKwhUG, "txtElectricityKwhUG");
			this.txtElectricityKwhUG.Name = "txtElectricityKwhUG";
			this.txtElectricityKwhUG.ReadOnly = true;
			// 
			// lblPropaneUG
			// 
			resources.ApplyResources(this.lblPropaneUG, "lblPropaneUG");
			this.lblPropaneUG.Name = "lblPropaneUG";
			// 
			// lblWoodUG
			// 
			resources.ApplyResources(this.lblWoodUG, "lblWoodUG");
			this.lblWoodUG.Name = "lblWoodUG";
			// 
			// lblOilUG
			// 
			resources.ApplyResources(this.lblOilUG, "lblOilUG");
			this.lblOilUG.Name = "lblOilUG";
			// 
			// lblNatGasUG
			// 
			resources.ApplyResources(this.lblNatGasUG, "lblNatGasUG");
			this.lblNatGasUG.Name = "lblNatGasUG";
			// 
			// lblElectUG
			// 
			resources.ApplyResources(this.lblElectUG, "lblElectUG");
			this.lblElectUG.Name = "lblElectUG";
			// 
			// lblAFCUG
			// 
			resources.ApplyResources(this.lblAFCUG, "lblAFCUG");
			this.lblAFCUG.Name = "lblAFCUG";
			// 
			// panel5
			// 
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.lblWallsUG);
			this.panel5.Controls.Add(this.label66);
			this.panel5.Controls.Add(this.lblWinDoorsUP);
			this.panel5.Controls.Add(this.label68);
			this.panel5.Controls.Add(this.label65);
			this.panel5.Controls.Add(this.label64);
			this.panel5.Controls.Add(this.txtDesignHeatGainUG);
			this.panel5.Controls.Add(this.lblDesignHeatGainUG);
			this.panel5.Controls.Add(this.lblDesignHeatLossUG);
			this.panel5.Controls.Add(this.txtDesignHeatLossUG);
			this.panel5.Controls.Add(this.label59);
			this.panel5.Controls.Add(this.txtFDWRUG);
			this.panel5.Controls.Add(this.label19);
			this.panel5.Controls.Add(this.label20);
			this.panel5.Controls.Add(this.label21);
			this.panel5.Controls.Add(this.label22);
			this.panel5.Controls.Add(this.label23);
			this.panel5.Controls.Add(this.label24);
			this.panel5.Controls.Add(this.label25);
			this.panel5.Controls.Add(this.label26);
			this.panel5.Controls.Add(this.label27);
			this.panel5.Controls.Add(this.label28);
			this.panel5.Controls.Add(this.lblNetUG);
			this.panel5.Controls.Add(this.lblTotalAepUG);
			this.panel5.Controls.Add(this.lblSolarDhwUG);
			this.panel5.Controls.Add(this.lblElectGenUG);
			this.panel5.Controls.Add(this.txtNetUG);
			this.panel5.Controls.Add(this.txtTotalAepUG);
			this.panel5.Controls.Add(this.txtAnnualSolarDhwUG);
			this.panel5.Controls.Add(this.txtElectGenUG);
			this.panel5.Controls.Add(this.txtTotalAecUG);
			this.panel5.Controls.Add(this.txtBaseloadsUG);
			this.panel5.Controls.Add(this.txtVentElectUG);
			this.panel5.Controls.Add(this.txtDhwUG);
			this.panel5.Controls.Add(this.txtSpaceCoolingUG);
			this.panel5.Controls.Add(this.txtSpaceHeatingUG);
			this.panel5.Controls.Add(this.lblTotalAecUG);
			this.panel5.Controls.Add(this.lblBaseloadsUG);
			this.panel5.Controls.Add(this.lblVentElectUG);
			this.panel5.Controls.Add(this.lblDhwUG);
			this.panel5.Controls.Add(this.lblSpaceCoolingUG);
			this.panel5.Controls.Add(this.lblSpaceHeatingUG);
			this.panel5.Controls.Add(this.lblRaepUG);
			this.panel5.Controls.Add(this.lblRaecUG);
			this.panel5.Name = "panel5";
			// 
			// lblWallsUG
			// 
			resources.ApplyResources(this.lblWallsUG, "lblWallsUG");
			this.lblWallsUG.Name = "lblWallsUG";
			// 
			// label66
			// 
			resources.ApplyResources(this.label66, "label66");
			this.label66.Name = "label66";
			// 
			// lblWinDoorsUP
			// 
			resources.ApplyResources(this.lblWinDoorsUP, "lblWinDoorsUP");
			this.lblWinDoorsUP.Name = "lblWinDoorsUP";
			// 
			// label68
			// 
			resources.ApplyResources(this.label68, "label68");
			this.label68.Name = "label68";
			// 
			// label65
			// 
			resources.ApplyResources(this.label65, "label65");
			this.label65.Name = "label65";
			// 
			// label64
			// 
			resources.ApplyResources(this.label64, "label64");
			this.label64.Name = "label64";
			// 
			// txtDesignHeatGainUG
			// 
			this.txtDesignHeatGainUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtDesignHeatGainUG, "txtDesignHeatGainUG");
			this.txtDesignHeatGainUG.Name = "txtDesignHeatGainUG";
			this.txtDesignHeatGainUG.ReadOnly = true;
			// 
			// lblDesignHeatGainUG
			// 
			resources.ApplyResources(this.lblDesignHeatGainUG, "lblDesignHeatGainUG");
			this.lblDesignHeatGainUG.Name = "lblDesignHeatGainUG";
			// 
			// lblDesignHeatLossUG
			// 
			resources.ApplyResources(this.lblDesignHeatLossUG, "lblDesignHeatLossUG");
			this.lblDesignHeatLossUG.Name = "lblDesignHeatLossUG";
			// 
			// txtDesignHeatLossUG
			// 
			this.txtDesignHeatLossUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtDesignHeatLossUG, "txtDesignHeatLossUG");
			this.txtDesignHeatLossUG.Name = "txtDesignHeatLossUG";
			this.txtDesignHeatLossUG.ReadOnly = true;
			// 
			// label59
			// 
			resources.ApplyResources(this.label59, "label59");
			this.label59.Name = "label59";
			// 
			// txtFDWRUG
			// 
			this.txtFDWRUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtFDWRUG, "txtFDWRUG");
			this.txtFDWRUG.Name = "txtFDWRUG";
			this.txtFDWRUG.ReadOnly = true;
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			// 
			// lblNetUG
			// 
			resources.ApplyResources(this.lblNetUG, "lblNetUG");
			this.lblNetUG.Name = "lblNetUG";
			// 
			// lblTotalAepUG
			// 
			resources.ApplyResources(this.lblTotalAepUG, "lblTotalAepUG");
			this.lblTotalAepUG.Name = "lblTotalAepUG";
			// 
			// lblSolarDhwUG
			// 
			resources.ApplyResources(this.lblSolarDhwUG, "lblSolarDhwUG");
			this.lblSolarDhwUG.Name = "lblSolarDhwUG";
			// 
			// lblElectGenUG
			// 
			resources.ApplyResources(this.lblElectGenUG, "lblElectGenUG");
			this.lblElectGenUG.Name = "lblElectGenUG";
			// 
			// txtNetUG
			// 
			this.txtNetUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNetUG, "txtNetUG");
			this.txtNetUG.Name = "txtNetUG";
			this.txtNetUG.ReadOnly = true;
			// 
			// txtTotalAepUG
			// 
			this.txtTotalAepUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtTotalAepUG, "txtTotalAepUG");
			this.txtTotalAepUG.Name = "txtTotalAepUG";
			this.txtTotalAepUG.ReadOnly = true;
			// 
			// txtAnnualSolarDhwUG
			// 
			this.txtAnnualSolarDhwUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtAnnualSolarDhwUG, "txtAnnualSolarDhwUG");
			this.txtAnnualSolarDhwUG.Name = "txtAnnualSolarDhwUG";
			this.txtAnnualSolarDhwUG.ReadOnly = true;
			// 
			// txtElectGenUG
			// 
			this.txtElectGenUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtElectGenUG, "txtElectGenUG");
			this.txtElectGenUG.Name = "txtElectGenUG";
			this.txtElectGenUG.ReadOnly = true;
			// 
			// txtTotalAecUG
			// 
			this.txtTotalAecUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtTotalAecUG, "txtTotalAecUG");
			this.txtTotalAecUG.Name = "txtTotalAecUG";
			this.txtTotalAecUG.ReadOnly = true;
			// 
			// txtBaseloadsUG
			// 
			this.txtBaseloadsUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtBaseloadsUG, "txtBaseloadsUG");
			this.txtBaseloadsUG.Name = "txtBaseloadsUG";
			this.txtBaseloadsUG.ReadOnly = true;
			// 
			// txtVentElectUG
			// 
			this.txtVentElectUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtVentElectUG, "txtVentElectUG");
			this.txtVentElectUG.Name = "txtVentElectUG";
			this.txtVentElectUG.ReadOnly = true;
			// 
			// txtDhwUG
			// 
			this.txtDhwUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtDhwUG, "txtDhwUG");
			this.txtDhwUG.Name = "txtDhwUG";
			this.txtDhwUG.ReadOnly = true;
			// 
			// txtSpaceCoolingUG
			// 
			this.txtSpaceCoolingUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtSpaceCoolingUG, "txtSpaceCoolingUG");
			this.txtSpaceCoolingUG.Name = "txtSpaceCoolingUG";
			this.txtSpaceCoolingUG.ReadOnly = true;
			// 
			// txtSpaceHeatingUG
			// 
			this.txtSpaceHeatingUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtSpaceHeatingUG, "txtSpaceHeatingUG");
			this.txtSpaceHeatingUG.Name = "txtSpaceHeatingUG";
			this.txtSpaceHeatingUG.ReadOnly = true;
			// 
			// lblTotalAecUG
			// 
			resources.ApplyResources(this.lblTotalAecUG, "lblTotalAecUG");
			this.lblTotalAecUG.Name = "lblTotalAecUG";
			// 
			// lblBaseloadsUG
			// 
			resources.ApplyResources(this.lblBaseloadsUG, "lblBaseloadsUG");
			this.lblBaseloadsUG.Name = "lblBaseloadsUG";
			// 
			// lblVentElectUG
			// 
			resources.ApplyResources(this.lblVentElectUG, "lblVentElectUG");
			this.lblVentElectUG.Name = "lblVentElectUG";
			// 
			// lblDhwUG
			// 
			resources.ApplyResources(this.lblDhwUG, "lblDhwUG");
			this.lblDhwUG.Name = "lblDhwUG";
			// 
			// lblSpaceCoolingUG
			// 
			resources.ApplyResources(this.lblSpaceCoolingUG, "lblSpaceCoolingUG");
			this.lblSpaceCoolingUG.Name = "lblSpaceCoolingUG";
			// 
			// lblSpaceHeatingUG
			// 
			resources.ApplyResources(this.lblSpaceHeatingUG, "lblSpaceHeatingUG");
			this.lblSpaceHeatingUG.Name = "lblSpaceHeatingUG";
			// 
			// lblRaepUG
			// 
			resources.ApplyResources(this.lblRaepUG, "lblRaepUG");
			this.lblRaepUG.Name = "lblRaepUG";
			// 
			// lblRaecUG
			// 
			resources.ApplyResources(this.lblRaecUG, "lblRaecUG");
			this.lblRaecUG.Name = "lblRaecUG";
			// 
			// lblERSResultsUG
			// 
			resources.ApplyResources(this.lblERSResultsUG, "lblERSResultsUG");
			this.lblERSResultsUG.Name = "lblERSResultsUG";
			// 
			// panel4
			// 
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.lblWarnUG);
			this.panel4.Controls.Add(this.label70);
			this.panel4.Controls.Add(this.label71);
			this.panel4.Controls.Add(this.txtGHGUG);
			this.panel4.Controls.Add(this.label72);
			this.panel4.Controls.Add(this.lblGJPerA3);
			this.panel4.Controls.Add(this.txtEUIUG);
			this.panel4.Controls.Add(this.label8);
			this.panel4.Controls.Add(this.txtRatingUG);
			this.panel4.Controls.Add(this.txtBaseHouse);
			this.panel4.Controls.Add(this.label2);
			this.panel4.Controls.Add(this.lblBaseHse);
			this.panel4.Controls.Add(this.txtQWarnUG);
			this.panel4.Controls.Add(this.txtQTotUG);
			this.panel4.Controls.Add(this.lblPercentToBaseHseUG);
			this.panel4.Controls.Add(this.txtNatAchUG);
			this.panel4.Controls.Add(this.txtPercentToBaseHseUG);
			this.panel4.Controls.Add(this.label3);
			this.panel4.Controls.Add(this.label12);
			this.panel4.Controls.Add(this.lblPercentToRefHseUG);
			this.panel4.Controls.Add(this.lblNatAchUG);
			this.panel4.Controls.Add(this.lblRefHseUG);
			this.panel4.Controls.Add(this.lblGHGUG);
			this.panel4.Controls.Add(this.txtPercentToRefHseUG);
			this.panel4.Controls.Add(this.txtRefHseUG);
			this.panel4.Controls.Add(this.label15);
			this.panel4.Controls.Add(this.lblEUIUG);
			this.panel4.Controls.Add(this.label16);
			this.panel4.Controls.Add(this.label17);
			this.panel4.Controls.Add(this.lblTperYearUG);
			this.panel4.Controls.Add(this.labelRatingUG);
			this.panel4.Name = "panel4";
			// 
			// lblWarnUG
			// 
			resources.ApplyResources(this.lblWarnUG, "lblWarnUG");
			this.lblWarnUG.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.lblWarnUG.Name = "lblWarnUG";
			// 
			// label70
			// 
			resources.ApplyResources(this.label70, "label70");
			this.label70.Name = "label70";
			// 
			// label71
			// 
			resources.ApplyResources(this.label71, "label71");
			this.label71.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label71.Name = "label71";
			// 
			// txtGHGUG
			// 
			this.txtGHGUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtGHGUG, "txtGHGUG");
			this.txtGHGUG.Name = "txtGHGUG";
			this.txtGHGUG.ReadOnly = true;
			// 
			// label72
			// 
			resources.ApplyResources(this.label72, "label72");
			this.label72.Name = "label72";
			// 
			// lblGJPerA3
			// 
			resources.ApplyResources(this.lblGJPerA3, "lblGJPerA3");
			this.lblGJPerA3.Name = "lblGJPerA3";
			// 
			// txtEUIUG
			// 
			this.txtEUIUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtEUIUG, "txtEUIUG");
			this.txtEUIUG.Name = "txtEUIUG";
			this.txtEUIUG.ReadOnly = true;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// txtRatingUG
			// 
			this.txtRatingUG.BackColor = System.Drawing.SystemColors.Window;
			this.txtRatingUG.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.txtRatingUG, "txtRatingUG");
			this.txtRatingUG.Name = "txtRatingUG";
			this.txtRatingUG.ReadOnly = true;
			// 
			// txtBaseHouse
			// 
			this.txtBaseHouse.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtBaseHouse, "txtBaseHouse");
			this.txtBaseHouse.Name = "txtBaseHouse";
			this.txtBaseHouse.ReadOnly = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label2.Name = "label2";
			// 
			// lblBaseHse
			// 
			resources.ApplyResources(this.lblBaseHse, "lblBaseHse");
			this.lblBaseHse.Name = "lblBaseHse";
			// 
			// txtQWarnUG
			// 
			this.txtQWarnUG.BackColor = System.Drawing.SystemColors.ControlLight;
			this.txtQWarnUG.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.txtQWarnUG, "txtQWarnUG");
			this.txtQWarnUG.Name = "txtQWarnUG";
			this.txtQWarnUG.ReadOnly = true;
			// 
			// txtQTotUG
			// 
			this.txtQTotUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtQTotUG, "txtQTotUG");
			this.txtQTotUG.Name = "txtQTotUG";
			this.txtQTotUG.ReadOnly = true;
			// 
			// lblPercentToBaseHseUG
			// 
			resources.ApplyResources(this.lblPercentToBaseHseUG, "lblPercentToBaseHseUG");
			this.lblPercentToBaseHseUG.Name = "lblPercentToBaseHseUG";
			// 
			// txtNatAchUG
			// 
			this.txtNatAchUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNatAchUG, "txtNatAchUG");
			this.txtNatAchUG.Name = "txtNatAchUG";
			this.txtNatAchUG.ReadOnly = true;
			// 
			// txtPercentToBaseHseUG
			// 
			this.txtPercentToBaseHseUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPercentToBaseHseUG, "txtPercentToBaseHseUG");
			this.txtPercentToBaseHseUG.Name = "txtPercentToBaseHseUG";
			this.txtPercentToBaseHseUG.ReadOnly = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label12.Name = "label12";
			// 
			// lblPercentToRefHseUG
			// 
			resources.ApplyResources(this.lblPercentToRefHseUG, "lblPercentToRefHseUG");
			this.lblPercentToRefHseUG.Name = "lblPercentToRefHseUG";
			// 
			// lblNatAchUG
			// 
			resources.ApplyResources(this.lblNatAchUG, "lblNatAchUG");
			this.lblNatAchUG.Name = "lblNatAchUG";
			// 
			// lblRefHseUG
			// 
			resources.ApplyResources(this.lblRefHseUG, "lblRefHseUG");
			this.lblRefHseUG.Name = "lblRefHseUG";
			// 
			// lblGHGUG
			// 
			resources.ApplyResources(this.lblGHGUG, "lblGHGUG");
			this.lblGHGUG.Name = "lblGHGUG";
			// 
			// txtPercentToRefHseUG
			// 
			this.txtPercentToRefHseUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPercentToRefHseUG, "txtPercentToRefHseUG");
			this.txtPercentToRefHseUG.Name = "txtPercentToRefHseUG";
			this.txtPercentToRefHseUG.ReadOnly = true;
			// 
			// txtRefHseUG
			// 
			this.txtRefHseUG.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtRefHseUG, "txtRefHseUG");
			this.txtRefHseUG.Name = "txtRefHseUG";
			this.txtRefHseUG.ReadOnly = true;
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// lblEUIUG
			// 
			resources.ApplyResources(this.lblEUIUG, "lblEUIUG");
			this.lblEUIUG.Name = "lblEUIUG";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// lblTperYearUG
			// 
			resources.ApplyResources(this.lblTperYearUG, "lblTperYearUG");
			this.lblTperYearUG.Name = "lblTperYearUG";
			// 
			// labelRatingUG
			// 
			resources.ApplyResources(this.labelRatingUG, "labelRatingUG");
			this.labelRatingUG.Name = "labelRatingUG";
			// 
			// UpgradeResultsListView
			// 
			resources.ApplyResources(this.UpgradeResultsListView, "UpgradeResultsListView");
			this.UpgradeResultsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.UpgradeHouseNameColumn,
            this.UpgradeAecColumn,
            this.UpgradeAepColumn,
            this.UpgradeNetColumn});
			this.UpgradeResultsListView.FullRowSelect = true;
			this.UpgradeResultsListView.HideSelection = false;
			this.UpgradeResultsListView.Name = "UpgradeResultsListView";
			this.UpgradeResultsListView.UseCompatibleStateImageBehavior = false;
			this.UpgradeResultsListView.View = System.Windows.Forms.View.Details;
			// 
			// UpgradeHouseNameColumn
			// 
			resources.ApplyResources(this.UpgradeHouseNameColumn, "UpgradeHouseNameColumn");
			// 
			// UpgradeAecColumn
			// 
			resources.ApplyResources(this.UpgradeAecColumn, "UpgradeAecColumn");
			// 
			// UpgradeAepColumn
			// 
			resources.ApplyResources(this.UpgradeAepColumn, "UpgradeAepColumn");
			// 
			// UpgradeNetColumn
			// 
			resources.ApplyResources(this.UpgradeNetColumn, "UpgradeNetColumn");
			// 
			// Advanced
			// 
			this.Advanced.Controls.Add(this.panel8);
			this.Advanced.Controls.Add(this.panel7);
			resources.ApplyResources(this.Advanced, "Advanced");
			this.Advanced.Name = "Advanced";
			this.Advanced.UseVisualStyleBackColor = true;
			// 
			// panel8
			// 
			resources.ApplyResources(this.panel8, "panel8");
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel8.Controls.Add(this.grpEnergyStar);
			this.panel8.Controls.Add(this.label80);
			this.panel8.Name = "panel8";
			// 
			// grpEnergyStar
			// 
			this.grpEnergyStar.Controls.Add(this.label58);
			this.grpEnergyStar.Controls.Add(this.lblEnergyStar);
			this.grpEnergyStar.Controls.Add(this.txtESCertified);
			resources.ApplyResources(this.grpEnergyStar, "grpEnergyStar");
			this.grpEnergyStar.Name = "grpEnergyStar";
			this.grpEnergyStar.TabStop = false;
			// 
			// label58
			// 
			resources.ApplyResources(this.label58, "label58");
			this.label58.Name = "label58";
			// 
			// lblEnergyStar
			// 
			resources.ApplyResources(this.lblEnergyStar, "lblEnergyStar");
			this.lblEnergyStar.Name = "lblEnergyStar";
			// 
			// txtESCertified
			// 
			this.txtESCertified.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtESCertified, "txtESCertified");
			this.txtESCertified.Name = "txtESCertified";
			this.txtESCertified.ReadOnly = true;
			// 
			// label80
			// 
			resources.ApplyResources(this.label80, "label80");
			this.label80.Name = "label80";
			// 
			// panel7
			// 
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel7.Controls.Add(this.lblPercentBetterRefHseNoBaseloadsADV);
			this.panel7.Controls.Add(this.label61);
			this.panel7.Controls.Add(this.grpSpaceDhwADV);
			this.panel7.Controls.Add(this.lblPercentBetterRefHseNoBaseloads1ADV);
			this.panel7.Controls.Add(this.txtPercentToRefHseNoBaseloadsADV);
			this.panel7.Controls.Add(this.lblSpaceAndDhw);
			this.panel7.Name = "panel7";
			// 
			// lblPercentBetterRefHseNoBaseloadsADV
			// 
			resources.ApplyResources(this.lblPercentBetterRefHseNoBaseloadsADV, "lblPercentBetterRefHseNoBaseloadsADV");
			this.lblPercentBetterRefHseNoBaseloadsADV.Name = "lblPercentBetterRefHseNoBaseloadsADV";
			// 
			// label61
			// 
			resources.ApplyResources(this.label61, "label61");
			this.label61.Name = "label61";
			// 
			// grpSpaceDhwADV
			// 
			this.grpSpaceDhwADV.Controls.Add(this.label63);
			this.grpSpaceDhwADV.Controls.Add(this.label62);
			this.grpSpaceDhwADV.Controls.Add(this.lblEqualsSign);
			this.grpSpaceDhwADV.Controls.Add(this.lblMinusSignADV);
			this.grpSpaceDhwADV.Controls.Add(this.lblNetAecAepADV);
			this.grpSpaceDhwADV.Controls.Add(this.txtNetADV);
			this.grpSpaceDhwADV.Controls.Add(this.lblSocRocHouseADV);
			this.grpSpaceDhwADV.Controls.Add(this.lblBaseloadsADV);
			this.grpSpaceDhwADV.Controls.Add(this.lblRefHseADV);
			this.grpSpaceDhwADV.Controls.Add(this.txtRefHseADV);
			this.grpSpaceDhwADV.Controls.Add(this.txtRefHseSpaceDhwADV);
			this.grpSpaceDhwADV.Controls.Add(this.txtRatedBaseloadsADV);
			this.grpSpaceDhwADV.Controls.Add(this.txtRatedSpaceDhwADV);
			this.grpSpaceDhwADV.Controls.Add(this.txtRefHseBaseloadsADV);
			this.grpSpaceDhwADV.Controls.Add(this.lblSpaceDhwADV);
			resources.ApplyResources(this.grpSpaceDhwADV, "grpSpaceDhwADV");
			this.grpSpaceDhwADV.Name = "grpSpaceDhwADV";
			this.grpSpaceDhwADV.TabStop = false;
			// 
			// label63
			// 
			resources.ApplyResources(this.label63, "label63");
			this.label63.Name = "label63";
			// 
			// label62
			// 
			resources.ApplyResources(this.label62, "label62");
			this.label62.Name = "label62";
			// 
			// lblEqualsSign
			// 
			resources.ApplyResources(this.lblEqualsSign, "lblEqualsSign");
			this.lblEqualsSign.Name = "lblEqualsSign";
			// 
			// lblMinusSignADV
			// 
			resources.ApplyResources(this.lblMinusSignADV, "lblMinusSignADV");
			this.lblMinusSignADV.Name = "lblMinusSignADV";
			// 
			// lblNetAecAepADV
			// 
			resources.ApplyResources(this.lblNetAecAepADV, "lblNetAecAepADV");
			this.lblNetAecAepADV.Name = "lblNetAecAepADV";
			// 
			// txtNetADV
			// 
			this.txtNetADV.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtNetADV, "txtNetADV");
			this.txtNetADV.Name = "txtNetADV";
			this.txtNetADV.ReadOnly = true;
			// 
			// lblSocRocHouseADV
			// 
			resources.ApplyResources(this.lblSocRocHouseADV, "lblSocRocHouseADV");
			this.lblSocRocHouseADV.Name = "lblSocRocHouseADV";
			// 
			// lblBaseloadsADV
			// 
			resources.ApplyResources(this.lblBaseloadsADV, "lblBaseloadsADV");
			this.lblBaseloadsADV.Name = "lblBaseloadsADV";
			// 
			// lblRefHseADV
			// 
			resources.ApplyResources(this.lblRefHseADV, "lblRefHseADV");
			this.lblRefHseADV.Name = "lblRefHseADV";
			// 
			// txtRefHseADV
			// 
			this.txtRefHseADV.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtRefHseADV, "txtRefHseADV");
			this.txtRefHseADV.Name = "txtRefHseADV";
			this.txtRefHseADV.ReadOnly = true;
			// 
			// txtRefHseSpaceDhwADV
			// 
			this.txtRefHseSpaceDhwADV.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtRefHseSpaceDhwADV, "txtRefHseSpaceDhwADV");
			this.txtRefHseSpaceDhwADV.Name = "txtRefHseSpaceDhwADV";
			this.txtRefHseSpaceDhwADV.ReadOnly = true;
			// 
			// txtRatedBaseloadsADV
			// 
			this.txtRatedBaseloadsADV.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtRatedBaseloadsADV, "txtRatedBaseloadsADV");
			this.txtRatedBaseloadsADV.Name = "txtRatedBaseloadsADV";
			this.txtRatedBaseloadsADV.ReadOnly = true;
			// 
			// txtRatedSpaceDhwADV
			// 
			this.txtRatedSpaceDhwADV.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtRatedSpaceDhwADV, "txtRatedSpaceDhwADV");
			this.txtRatedSpaceDhwADV.Name = "txtRatedSpaceDhwADV";
			this.txtRatedSpaceDhwADV.ReadOnly = true;
			// 
			// txtRefHseBaseloadsADV
			// 
			this.txtRefHseBaseloadsADV.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtRefHseBaseloadsADV, "txtRefHseBaseloadsADV");
			this.txtRefHseBaseloadsADV.Name = "txtRefHseBaseloadsADV";
			this.txtRefHseBaseloadsADV.ReadOnly = true;
			// 
			// lblSpaceDhwADV
			// 
			resources.ApplyResources(this.lblSpaceDhwADV, "lblSpaceDhwADV");
			this.lblSpaceDhwADV.Name = "lblSpaceDhwADV";
			// 
			// lblPercentBetterRefHseNoBaseloads1ADV
			// 
			resources.ApplyResources(this.lblPercentBetterRefHseNoBaseloads1ADV, "lblPercentBetterRefHseNoBaseloads1ADV");
			this.lblPercentBetterRefHseNoBaseloads1ADV.Name = "lblPercentBetterRefHseNoBaseloads1ADV";
			// 
			// txtPercentToRefHseNoBaseloadsADV
			// 
			this.txtPercentToRefHseNoBaseloadsADV.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.txtPercentToRefHseNoBaseloadsADV, "txtPercentToRefHseNoBaseloadsADV");
			this.txtPercentToRefHseNoBaseloadsADV.Name = "txtPercentToRefHseNoBaseloadsADV";
			this.txtPercentToRefHseNoBaseloadsADV.ReadOnly = true;
			// 
			// lblSpaceAndDhw
			// 
			resources.ApplyResources(this.lblSpaceAndDhw, "lblSpaceAndDhw");
			this.lblSpaceAndDhw.Name = "lblSpaceAndDhw";
			// 
			// ErsResultsScreen
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ErsResultsTabs);
			this.Name = "ErsResultsScreen";
			this.ErsResultsTabs.ResumeLayout(false);
			this.BaseTab.ResumeLayout(false);
			this.BaseTab.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.grpNet.ResumeLayout(false);
			this.grpNet.PerformLayout();
			this.grpGross.ResumeLayout(false);
			this.grpGross.PerformLayout();
			this.UpgradeTab.ResumeLayout(false);
			this.UpgradeTab.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.grpNetSavings.ResumeLayout(false);
			this.grpNetSavings.PerformLayout();
			this.grpNetUG.ResumeLayout(false);
			this.grpNetUG.PerformLayout();
			this.grpGrossUG.ResumeLayout(false);
			this.grpGrossUG.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.Advanced.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.grpEnergyStar.ResumeLayout(false);
			this.grpEnergyStar.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.grpSpaceDhwADV.ResumeLayout(false);
			this.grpSpaceDhwADV.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl ErsResultsTabs;
        private System.Windows.Forms.TabPage BaseTab;
        private System.Windows.Forms.TabPage UpgradeTab;
        private System.Windows.Forms.ListView BaseResultsListView;
        private System.Windows.Forms.ColumnHeader BaseHouseNameColumn;
        private System.Windows.Forms.ColumnHeader BaseAecColumn;
        private System.Windows.Forms.ListView UpgradeResultsListView;
        private System.Windows.Forms.ColumnHeader UpgradeHouseNameColumn;
        private System.Windows.Forms.ColumnHeader UpgradeAecColumn;
        private System.Windows.Forms.Label lblERSResults;
        private System.Windows.Forms.Label labelRating;
        private System.Windows.Forms.TextBox txtRating;
        private System.Windows.Forms.TextBox txtRefHse;
        private System.Windows.Forms.Label lbl2GJperYear;
        private System.Windows.Forms.TextBox txtPercentToRefHse;
        private System.Windows.Forms.Label lblPercentToRefHse;
        private System.Windows.Forms.Label lblRefHse;
        private System.Windows.Forms.TextBox txtGHG;
        private System.Windows.Forms.Label lblTperYear;
        private System.Windows.Forms.Label lblGHG;
        private System.Windows.Forms.Label lblGJperM2perYear;
        private System.Windows.Forms.Label lblEUI;
        private System.Windows.Forms.TextBox txtEUI;
        private System.Windows.Forms.Label lblGJperYear;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Label lblQTot;
        private System.Windows.Forms.TextBox txtNatAch;
        private System.Windows.Forms.Label lblNatAch;
        private System.Windows.Forms.Label lblQWarn;
        private System.Windows.Forms.TextBox txtQTot;
        private System.Windows.Forms.Label lbl2LperS;
        private System.Windows.Forms.Label lblLperS;
        private System.Windows.Forms.TextBox txtQWarn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblRaec;
        private System.Windows.Forms.Label lblRaep;
        private System.Windows.Forms.Label lblSpaceHeating;
        private System.Windows.Forms.Label lblSpaceCooling;
        private System.Windows.Forms.Label lblBaseloads;
        private System.Windows.Forms.Label lblVentElect;
        private System.Windows.Forms.Label lblDhw;
        private System.Windows.Forms.Label lblTotalAec;
        private System.Windows.Forms.TextBox txtSpaceHeating;
        private System.Windows.Forms.Label lblElectGen;
        private System.Windows.Forms.TextBox txtNet;
        private System.Windows.Forms.TextBox txtTotalAep;
        private System.Windows.Forms.TextBox txtAnnualSolarDhw;
        private System.Windows.Forms.TextBox txtElectGen;
        private System.Windows.Forms.TextBox txtTotalAec;
        private System.Windows.Forms.TextBox txtBaseloads;
        private System.Windows.Forms.TextBox txtVentElect;
        private System.Windows.Forms.TextBox txtDhw;
        private System.Windows.Forms.TextBox txtSpaceCooling;
        private System.Windows.Forms.Label lblSolarDhw;
        private System.Windows.Forms.Label lblTotalAep;
        private System.Windows.Forms.Label lblNet;
        private System.Windows.Forms.Label lblAFC;
        private System.Windows.Forms.Label lblElect;
        private System.Windows.Forms.Label lbl10GJ;
        private System.Windows.Forms.Label lbl9GJ;
        private System.Windows.Forms.Label lbl8GJ;
        private System.Windows.Forms.Label lbl7GJ;
        private System.Windows.Forms.Label lbl6;
        private System.Windows.Forms.Label lbl5GJ;
        private System.Windows.Forms.Label lbl4GJ;
        private System.Windows.Forms.Label lbl3GJ;
        private System.Windows.Forms.Label lbl2GJ;
        private System.Windows.Forms.Label lbl1GJ;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblNatGas;
		private System.Windows.Forms.TextBox txtPropaneL;
		private System.Windows.Forms.TextBox txtWoodKg;
		private System.Windows.Forms.TextBox txtOilL;
		private System.Windows.Forms.TextBox txtNaturalGasM3;
		private System.Windows.Forms.TextBox txtElectricityKwh;
        private System.Windows.Forms.Label lblPropane;
        private System.Windows.Forms.Label lblWood;
        private System.Windows.Forms.Label lblOil;
        private System.Windows.Forms.Label lbl2Litres;
        private System.Windows.Forms.Label lblKg;
        private System.Windows.Forms.Label lbl1Litres;
        private System.Windows.Forms.Label lblM3;
        private System.Windows.Forms.Label lblKwh;
        private System.Windows.Forms.TextBox txtElectricityGJ;
        private System.Windows.Forms.Label lbl15GJ;
        private System.Windows.Forms.Label lbl14GJ;
        private System.Windows.Forms.Label lbl13GJ;
        private System.Windows.Forms.Label lbl12GJ;
        private System.Windows.Forms.Label lbl11GJ;
		private System.Windows.Forms.TextBox txtPropaneGJ;
		private System.Windows.Forms.TextBox txtWoodGJ;
		private System.Windows.Forms.TextBox txtOilGJ;
		private System.Windows.Forms.TextBox txtNaturalGasGJ;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
		private System.Windows.Forms.TextBox txtPropaneGJUG;
		private System.Windows.Forms.TextBox txtWoodGJUG;
		private System.Windows.Forms.TextBox txtOilGJUG;
		private System.Windows.Forms.TextBox txtNaturalGasGJUG;
        private System.Windows.Forms.TextBox txtElectricityGJUG;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label43;
		private System.Windows.Forms.TextBox txtPropaneLUG;
		private System.Windows.Forms.TextBox txtWoodKgUG;
		private System.Windows.Forms.TextBox txtOilLUG;
		private System.Windows.Forms.TextBox txtNaturalGasM3UG;
        private System.Windows.Forms.TextBox txtElectricityKwhUG;
        private System.Windows.Forms.Label lblPropaneUG;
        private System.Windows.Forms.Label lblWoodUG;
        private System.Windows.Forms.Label lblOilUG;
        private System.Windows.Forms.Label lblNatGasUG;
        private System.Windows.Forms.Label lblElectUG;
        private System.Windows.Forms.Label lblAFCUG;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtNetUG;
        private System.Windows.Forms.TextBox txtAnnualSolarDhwUG;
        private System.Windows.Forms.TextBox txtElectGenUG;
        private System.Windows.Forms.TextBox txtTotalAecUG;
        private System.Windows.Forms.TextBox txtBaseloadsUG;
        private System.Windows.Forms.TextBox txtVentElectUG;
        private System.Windows.Forms.TextBox txtDhwUG;
        private System.Windows.Forms.TextBox txtSpaceCoolingUG;
        private System.Windows.Forms.TextBox txtSpaceHeatingUG;
        private System.Windows.Forms.Label lblTotalAecUG;
        private System.Windows.Forms.Label lblBaseloadsUG;
        private System.Windows.Forms.Label lblVentElectUG;
        private System.Windows.Forms.Label lblDhwUG;
        private System.Windows.Forms.Label lblSpaceCoolingUG;
        private System.Windows.Forms.Label lblSpaceHeatingUG;
        private System.Windows.Forms.Label lblRaepUG;
        private System.Windows.Forms.Label lblRaecUG;
        private System.Windows.Forms.Label lblERSResultsUG;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblNetUG;
        private System.Windows.Forms.Label lblTotalAepUG;
        private System.Windows.Forms.Label lblSolarDhwUG;
        private System.Windows.Forms.Label lblElectGenUG;
        private System.Windows.Forms.TextBox txtTotalAepUG;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtQWarnUG;
        private System.Windows.Forms.TextBox txtQTotUG;
        private System.Windows.Forms.TextBox txtNatAchUG;
        private System.Windows.Forms.Label lblNatAchUG;
        private System.Windows.Forms.TextBox txtGHGUG;
        private System.Windows.Forms.Label lblGHGUG;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblEUIUG;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtEUIUG;
        private System.Windows.Forms.TextBox txtRatingUG;
        private System.Windows.Forms.Label labelRatingUG;
        private System.Windows.Forms.Label lblTperYearUG;
        private System.Windows.Forms.Label lblPercentToBaseHseUG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPercentToBaseHseUG;
        private System.Windows.Forms.Label lblTot;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblWarn;
        private System.Windows.Forms.Label lblWarnUG;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label lblGJPerA3;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label lblRefHseUG;
        private System.Windows.Forms.TextBox txtPercentToRefHseUG;
        private System.Windows.Forms.TextBox txtRefHseUG;
        private System.Windows.Forms.Label lblPercentToRefHseUG;
        private System.Windows.Forms.TextBox txtBaseHouse;
        private System.Windows.Forms.Label lblBaseHse;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblWalls1;
		private System.Windows.Forms.TextBox txtPropaneSavUG;
		private System.Windows.Forms.TextBox txtWoodSavUG;
		private System.Windows.Forms.TextBox txtOilSavUG;
		private System.Windows.Forms.TextBox txtNaturalGasSavUG;
        private System.Windows.Forms.TextBox txtElectricitySavUG;
        private System.Windows.Forms.Label lblWinDoors1;
        private System.Windows.Forms.Label lblA1;
        private System.Windows.Forms.Label lblA2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblWalls2;
        private System.Windows.Forms.Label lblWinDoors2;
        private System.Windows.Forms.Label lblRefHseA2;
        private System.Windows.Forms.Label lblRefHseA1;
		private System.Windows.Forms.GroupBox grpNet;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox txtPropaneGJNet;
		private System.Windows.Forms.TextBox txtWoodGJNet;
		private System.Windows.Forms.TextBox txtOilGJNet;
		private System.Windows.Forms.TextBox txtNaturalGasGJNet;
        private System.Windows.Forms.TextBox txtElectricityGJNet;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox txtPropaneLNet;
		private System.Windows.Forms.TextBox txtWoodKgNet;
		private System.Windows.Forms.TextBox txtOilLNet;
		private System.Windows.Forms.TextBox txtNaturalGasM3Net;
        private System.Windows.Forms.TextBox txtElectricityKwhNet;
        private System.Windows.Forms.GroupBox grpGross;
        private System.Windows.Forms.GroupBox grpNetUG;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox txtPropaneGJNetUG;
		private System.Windows.Forms.TextBox txtWoodGJNetUG;
		private System.Windows.Forms.TextBox txtOilGJNetUG;
		private System.Windows.Forms.TextBox txtNaturalGasGJNetUG;
        private System.Windows.Forms.TextBox txtElectricityGJNetUG;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
		private System.Windows.Forms.TextBox txtPropaneLNetUG;
		private System.Windows.Forms.TextBox txtWoodKgNetUG;
		private System.Windows.Forms.TextBox txtOilLNetUG;
		private System.Windows.Forms.TextBox txtNaturalGasM3NetUG;
        private System.Windows.Forms.TextBox txtElectricityKwhNetUG;
        private System.Windows.Forms.GroupBox grpGrossUG;
        private System.Windows.Forms.GroupBox grpNetSavings;        
        private System.Windows.Forms.ColumnHeader BaseNetColumn;
        private System.Windows.Forms.ColumnHeader BaseAepColumn;
        private System.Windows.Forms.ColumnHeader UpgradeNetColumn;
        private System.Windows.Forms.ColumnHeader UpgradeAepColumn;
        private System.Windows.Forms.TextBox txtFDWR;
        private System.Windows.Forms.TextBox txtRefHseFDWR;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtDesignHeatGain;
        private System.Windows.Forms.Label lblDesignHeatGain;
        private System.Windows.Forms.Label lblDesignHeatLoss;
        private System.Windows.Forms.TextBox txtDesignHeatGainUG;
        private System.Windows.Forms.Label lblDesignHeatGainUG;
        private System.Windows.Forms.Label lblDesignHeatLossUG;
        private System.Windows.Forms.TextBox txtDesignHeatLossUG;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtFDWRUG;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRocApplied;
        private System.Windows.Forms.Label lblRocAppliedUG;
        private System.Windows.Forms.TabPage Advanced;
        private System.Windows.Forms.Label lblSpaceAndDhw;
        private System.Windows.Forms.TextBox txtPercentToRefHseNoBaseloadsADV;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox grpSpaceDhwADV;
        private System.Windows.Forms.Label lblNetAecAepADV;
        private System.Windows.Forms.TextBox txtNetADV;
        private System.Windows.Forms.Label lblSocRocHouseADV;
        private System.Windows.Forms.Label lblBaseloadsADV;
        private System.Windows.Forms.Label lblRefHseADV;
        private System.Windows.Forms.TextBox txtRefHseADV;
        private System.Windows.Forms.TextBox txtRefHseSpaceDhwADV;
		private System.Windows.Forms.TextBox txtRatedBaseloadsADV;
        private System.Windows.Forms.TextBox txtRatedSpaceDhwADV;
        private System.Windows.Forms.TextBox txtRefHseBaseloadsADV;
        private System.Windows.Forms.Label lblSpaceDhwADV;
        private System.Windows.Forms.Label lblPercentBetterRefHseNoBaseloads1ADV;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label lblEqualsSign;
        private System.Windows.Forms.Label lblMinusSignADV;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label lblWinDoorsUP;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label lblWallsUG;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label lblPercentBetterRefHseNoBaseloadsADV;
        private System.Windows.Forms.TextBox txtDesignHeatLoss;
        private System.Windows.Forms.GroupBox grpEnergyStar;
        private System.Windows.Forms.Label lblNumUnits;
        private System.Windows.Forms.TextBox txtNumUnits;
        private System.Windows.Forms.Label lblMurbType;
        private System.Windows.Forms.Label lblMurbTypeUG;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblEnergyStar;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txtESCertified;
        private System.Windows.Forms.Label label80;
    }
}
