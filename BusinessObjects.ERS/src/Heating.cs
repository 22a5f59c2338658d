/*
 * Turns a house file's base and upgraded heating equipment into one heating recommendation.
 * HeatingUpgrade is the entry point. It checks rating values in the ErsProgram results, thermostat
 * counts and any supplementary upgrades to decide whether a heating item is warranted, fills the
 * item's shared fields, then hands that same UpgradeItem to the Type1, Type2 and supplementary
 * builders. Each builder call appends at most one UpgradeOption of keyed bullets, QR links and
 * statement text, chosen by energy source code, equipment type code, certification flags and
 * efficiency thresholds. CompareType1Equal and CompareType2Equal run first, so unchanged primary
 * equipment adds nothing. The item joins the caller's UpgradeList only if it gained an option.
 */
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.SupplementaryHeat;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects.ERS
{
    /// <summary>
    /// Keeps the four constructor inputs for the life of the instance and has no other state.
    /// Repeated HeatingUpgrade calls therefore read the same objects, and each call may append its
    /// own item to the same UpgradeList.
    /// </summary>
    public class Heating
    {
        /// <summary>
        /// Supplies the base and upgraded rating values, the thermostat counts and the advisor's
        /// heating comment. Every read goes through ErsResults or ErsOptions, so both must be
        /// populated before HeatingUpgrade runs.
        /// </summary>
        ErsProgram ersProgram;
        /// <summary>
        /// Read only for the space-heating percentage that fills the item's Paragraph.
        /// </summary>
        ERSHouseOutput HouseOutput;
        /// <summary>
        /// The house file. Base equipment comes from House.HeatingCooling or HouseComponents,
        /// upgraded equipment from GetUpgradesByType, and the item order from the heating priority
        /// in the EnergyUpgrades settings.
        /// </summary>
        HouseFile h2k;
        /// <summary>
        /// Caller-owned output list. This class only ever appends to it, at most once per
        /// HeatingUpgrade call, and never removes or reorders entries.
        /// </summary>
        IList<UpgradeItem> UpgradeList;

        public Heating(ErsProgram ErsProgram, ERSHouseOutput Houseoutput, HouseFile H2K, IList<UpgradeItem> Upgradelist)
        {
            // The field keeps the caller's object assigned on the next line, so every later read
            // sees the passed ErsProgram rather than this new instance.
            this.ersProgram = new ErsProgram();
            this.ersProgram = ErsProgram;
            // As above, the passed ERSHouseOutput takes this instance's place immediately.
            this.HouseOutput = new ERSHouseOutput();
            this.HouseOutput = Houseoutput;
            // Stored as given. The house file is read only when the methods run, so changes the
            // caller makes to it before HeatingUpgrade runs are seen by every method here.
            this.h2k = H2K;
            this.UpgradeList = Upgradelist;
        }

        /// <summary>
        /// Evaluates the house once and adds at most one heating UpgradeItem to UpgradeList. The
        /// item collects options in a fixed sequence: the thermostat check, one Type1 builder,
        /// HeatingType2, then one call per supplementary heater. OptionList keeps that order.
        /// </summary>
        public void HeatingUpgrade() 
        {
            // One item shared by every helper called below. Each helper appends its option to
            // upgradeItem.OptionList, and the size of that list decides at the end whether the
            // item is kept.
            UpgradeItem upgradeItem = new UpgradeItem();

            // Only the first upgraded HeatingCooling is used here, and heatingUpdates is null when
            // the upgrade set has none; the Type1, Type2 and supplementary checks test for that
            // before reading it. CompareType1Equal and CompareType2Equal instead keep the last
            // entry of the same sequence, so all three refer to one object when exactly one
            // upgrade exists.
            var heatingUpdates = h2k.GetUpgradesByType<HeatingCooling>().FirstOrDefault();//this method will only return upgrades that checked "Upgrade during retrofit" from H2K's upgrade screen.

            // Any one of three triggers opens the block. First, the upgraded-heating rating string
            // is non-empty and converts to a value different from the base rating. Second, the
            // upgraded thermostat count exceeds the base count. Third, the first heating upgrade
            // lists at least one supplementary heater. The emptiness test short-circuits before
            // the conversion. Example: a base rating of 120 with upgraded text "112" passes on the
            // first test. Equal ratings, equal counts and no supplementary entries skip everything
            // and leave UpgradeList unchanged.
            if ((!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRHeatingERSRating.Value)
            && (decimal)(ersProgram.ErsResults.Tsv.ERSRating.Value) != ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRHeatingERSRating.Value))
            || ersProgram.ErsResults.Tsv.UGRnELECTHERMOS.Value > ersProgram.ErsResults.Tsv.nELECTHERMOS.Value
            || (heatingUpdates != null
            && heatingUpdates.SupplementaryHeating != null
            && heatingUpdates.SupplementaryHeating.Count > 0))//The heating improvement will only add to the list if these conditions are met.
            {
                // Order is the heating priority from the file's upgrade settings. Convert.ToInt32
                // gives 0 for a null value and throws FormatException for text that is not an
                // integer.
                upgradeItem.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.Heating.priority);//priority # from Settings in energy upgrades
                // Every item this class adds carries UpgradeType.Heating, which lets the caller
                // tell it apart from other items in the shared list.
                upgradeItem.UpgradeType = UpgradeType.Heating; //Assign the type of upgrade
                // Base rating minus upgraded rating, so an upgrade that lowers the rating gives a
                // positive reduction: base 120 and upgraded "112" give 8. It is computed on every
                // entry into the block, including entries caused only by thermostats or
                // supplementary heat, where equal ratings give 0.
                upgradeItem.SOCRatingReduction = ((decimal)ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRHeatingERSRating.Value));//Assign the  rating reduction.
                // Same base-minus-upgraded pattern for the HOC pair, here with both sides
                // converted from text: "150" and "141" give 9.
                upgradeItem.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRHeatingERSRating.Value);
                // Icon and Title are fixed resources, identical for every heating item whichever
                // options follow.
                upgradeItem.Icon = ResourcesLibrary.ERSReports.ERSImages.RUR_Image_upgrade_heating_system;
                upgradeItem.Title = ResourcesLibrary.ERSReports.URLabels.action_heating;
                // The space-heating share of energy use fills the rationale template's first
                // placeholder. Only one argument is supplied, so a template that referenced a
                // second placeholder would make string.Format throw FormatException.
                upgradeItem.Paragraph = (string.Format(ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingrational, HouseOutput.EnergyInUse.ValuesPercent.SpaceHeating));
                // Copied as is from the heating-system comment in ErsOptions; no option below
                // reads it.
                upgradeItem.AdvisorComments = ersProgram.ErsOptions.RURComments.HeatingSystem;

                // This option is filled and attached only when the upgraded thermostat count is
                // higher. In every other case OptionList gets no thermostat option.
                UpgradeOption upgradeOption_Electric = new UpgradeOption();

                // Repeats the second trigger of the outer test, so this option is present exactly
                // when that trigger held, whatever the other two triggers did.
                if (ersProgram.ErsResults.Tsv.UGRnELECTHERMOS.Value > ersProgram.ErsResults.Tsv.nELECTHERMOS.Value)
                {
                    // The statement shows how many thermostats are added, upgraded count minus
                    // base count: 2 base and 5 upgraded print 3.
                    upgradeOption_Electric.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.s03_fr126_1_t001_basebord_termostats, ersProgram.ErsResults.Tsv.UGRnELECTHERMOS.Value - ersProgram.ErsResults.Tsv.nELECTHERMOS.Value));
                    // Value carries the upgraded Type1 baseboard efficiency. The numeric field of
                    // this option therefore describes the baseboards, while its statement
                    // describes the thermostats.
                    upgradeOption_Electric.Value = heatingUpdates.Type1.Baseboards.Specifications.Efficiency;
                    // Eight bullets are added under distinct keys, each key paired with the
                    // resource string of the same number.
                    upgradeOption_Electric.BulletTextList.Add("s04_bullet_baseboardtermostat1", ResourcesLibrary.ERSReports.URLabels.s03_fr126_1_bullet_baseboard_termostat_1);
                    upgradeOption_Electric.BulletTextList.Add("s04_bullet_baseboardtermostat2", ResourcesLibrary.ERSReports.URLabels.s03_fr126_1_bullet_baseboard_termostat_2);
                    upgradeOption_Electric.BulletTextList.Add("s04_bullet_baseboardtermostat3", ResourcesLibrary.ERSReports.URLabels.s03_fr126_1_bullet_baseboard_termostat_3);
                    upgradeOption_Electric.BulletTextList.Add("s04_bullet_baseboardtermostat4", ResourcesLibrary.ERSReports.URLabels.s03_fr126_1_bullet_baseboard_termostat_4);
                    upgradeOption_Electric.BulletTextList.Add("s04_bullet_baseboardtermostat5", ResourcesLibrary.ERSReports.URLabels.s03_fr126_1_bullet_baseboard_termostat_5);
                    upgradeOption_Electric.BulletTextList.Add("s04_bullet_baseboardtermostat6", ResourcesLibrary.ERSReports.URLabels.s03_fr126_1_bullet_baseboard_termostat_6);
                    upgradeOption_Electric.BulletTextList.Add("s04_bullet_baseboardtermostat7", ResourcesLibrary.ERSReports.URLabels.s03_fr126_1_bullet_baseboard_termostat_7);
                    upgradeOption_Electric.BulletTextList.Add("s04_bullet_baseboardtermostat8", ResourcesLibrary.ERSReports.URLabels.s03_fr126_1_bullet_baseboard_termostat_8);
                    
                    // A single QR entry pointing to the electric-heating document. Text, Url and
                    // the italic caption all come from resource strings, so changing the link
                    // means changing the resources, not this code.
                    QRImageOption QrPdfElectric = new QRImageOption();
                    QrPdfElectric.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingElecPdfQRCode1Text;
                    QrPdfElectric.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingElecPdfQRCode1URL;
                    QrPdfElectric.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Electricity;

                    upgradeOption_Electric.QRList.Add(QrPdfElectric);
                    // Added before any equipment option, so when both exist the thermostat option
                    // is first in OptionList.
                    upgradeItem.OptionList.Add(upgradeOption_Electric);
                }

                // Type1 equipment options are skipped when CompareType1Equal reports the base and
                // upgraded Type1 equipment as matching. That method reads h2k itself and does not
                // use heatingUpdates.
                if (heatingUpdates != null //need to check if heating cooling is null or not
                && heatingUpdates.Type1 != null //some HOT2000 files have upgrades set up for electric heat
                && !CompareType1Equal())// make sure the base and upgraded equipment doesn't have same efficiency
                {
                    // The shared upgradeItem is passed so the chosen Type1 builder appends to it
                    // directly. The ersProgram argument is this instance's own field.
                    HeatingType1(heatingUpdates.Type1, upgradeItem, ersProgram);
                }
                // Checked independently of Type1, so a file with upgrades in both can yield two
                // options, the Type1 one first.
                if (heatingUpdates != null //need to check if heating cooling is null or not
                && heatingUpdates.Type2 != null //some HOT2000 files have upgrades set up for electric heat
                && !CompareType2Equal())// make sure the base and upgraded equipment doesn't have same efficiency
                {
                    // HeatingType2 prefixes its statement with the Secondary label before
                    // attaching the option.
                    HeatingType2(heatingUpdates.Type2, upgradeItem);
                }
               
                //supplemental
                if (heatingUpdates != null
                && heatingUpdates.SupplementaryHeating != null
                && heatingUpdates.SupplementaryHeating.Count > 0)
                {
                    #region Upgraded Supplemental Heat
                    // The base here is the first HeatingCooling in HouseComponents, whereas the
                    // compare methods read h2k.House.HeatingCooling. With no such component, every
                    // upgrade entry is compared against a new default object.
                    var heatingBase = h2k.HouseComponents.OfType<HeatingCooling>().FirstOrDefault();//that's the base
                    SupplementaryHeat NewSupp;
                    // Loops over the upgrade entries, not the base ones, so extra base entries
                    // without an upgrade counterpart are never examined.
                    for (var n = 0; n < heatingUpdates.SupplementaryHeating.Count; n++)
                    {
                        // Reset on every pass, so an index with no base entry is compared against
                        // a new default SupplementaryHeat rather than against the previous index's
                        // base.
                        NewSupp = new SupplementaryHeat();
                        // Pairing is strictly by position. With 2 base entries and 3 upgrade
                        // entries, n = 0 and 1 compare with the base entries, and n = 2 compares
                        // with the default object.
                        if (heatingBase != null
                            && heatingBase.SupplementaryHeating.Count > n)
                        {
                            // The base list's element is passed as is; HeatingSupplementaryHeat
                            // only reads its fields.
                            NewSupp = heatingBase.SupplementaryHeating[n];
                        }

                        // n + 1 gives the one-based number shown in the Supplementary label, so
                        // the first entry is labelled 1.
                        HeatingSupplementaryHeat(heatingUpdates.SupplementaryHeating[n], NewSupp, upgradeItem, n + 1);
                    }
                    #endregion
                }

                // Only an item with at least one option reaches the shared list. If every builder
                // declined, the fields set above are dropped with the item. Example: a changed
                // rating with identical equipment and no thermostat or supplementary change gives
                // an empty OptionList and no item.
                if (upgradeItem.OptionList.Count > 0)
                {
                    UpgradeList.Add(upgradeItem);
                }
            }
        }

        /// <summary>
        /// Chooses one builder by the first non-null Type1 member, in the order Baseboards,
        /// Furnace, Boiler, ComboHeatDhw, P9. Once one matches the rest are ignored, and if all are
        /// null nothing is added. A Type1 holding both a furnace and a boiler is therefore
        /// described as a furnace only.
        /// </summary>
        public void HeatingType1(Type1 type1, UpgradeItem upgradeItem, ErsProgram ersProgram)
        {
            if (type1.Baseboards != null)
            {
                Type1Baseboard(type1, upgradeItem, ersProgram);
            }
            else if (type1.Furnace != null)
            {
                // Type1Furnace reads type1.FansAndPump as well as the furnace, so it receives the
                // whole Type1 rather than just Furnace.
                Type1Furnace(type1, upgradeItem);
            }
            else if (type1.Boiler != null)
            {
                Boiler(type1, upgradeItem);
            }
            else if (type1.ComboHeatDhw != null)
            {
                // ComboDHW inspects no equipment data, so any ComboHeatDhw upgrade gets the same
                // fixed option.
                ComboDHW(upgradeItem);
            }
            else if (type1.P9 != null)
            {
                // The P9 object is passed on its own; the builder reads only its IsUserSpecified
                // flag and its manufacturer.
                P9heating(upgradeItem, type1.P9);
            }
        }

        /// <summary>
        /// Adds one option chosen by the P9 IsUserSpecified flag and the manufacturer name. A
        /// user-specified entry with a manufacturer other than the one literal the code excludes
        /// gets the first text set. An entry that is not user-specified gets the second. A
        /// user-specified entry with that literal gets no option at all.
        /// </summary>
        private void P9heating(UpgradeItem upgradeItem, P9 P9)
        {
            UpgradeOption upgradeOption = new UpgradeOption();

            // Set by either branch that fills the option. The option starts empty, so this flag
            // alone decides whether it is attached.
            var foundV = false;

            // ToUpper makes the exclusion match regardless of letter case. Because && stops at a
            // false IsUserSpecified, Manufacturer is only read for user-specified entries.
            if (P9.IsUserSpecified
                && !P9.EquipmentInformation.Manufacturer.ToUpper().Equals("MATRIX"))
            {
                foundV = true;

                // Horizon with DHW/space heating
                // R1600T, R2000T, ComboPRO 300/185                
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet1", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_10_bullet1);
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet2", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_10_bullet2);
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet3", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_10_bullet3);
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet4", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_10_bullet4);
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet5", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_10_bullet5);

                // Two QR entries are added, each from its own new QRImageOption object; the second
                // only reuses the variable name.
                QRImageOption QrHTML = new QRImageOption();
                QrHTML.Text = ResourcesLibrary.ERSReports.URLabels.s04_QRCode21Text;
                QrHTML.Url = ResourcesLibrary.ERSReports.URLabels.s04_QRCode21URL;
                QrHTML.TextItalic = ResourcesLibrary.ERSReports.URLabels.s04_QRCode21Italic;

                upgradeOption.QRList.Add(QrHTML);

                QrHTML = new QRImageOption();
                QrHTML.Text = ResourcesLibrary.ERSReports.URLabels.s04_QRCode22Text;
                QrHTML.Url = ResourcesLibrary.ERSReports.URLabels.s04_QRCode22URL;
                QrHTML.TextItalic = ResourcesLibrary.ERSReports.URLabels.s04_QRCode22Italic;

                upgradeOption.QRList.Add(QrHTML);

                // The statement is a plain resource string with no formatted value, and Value is
                // never set anywhere in this method.
                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr108_t001_P9_10);
            }

            // Exclusive with the block above, which needs IsUserSpecified true, so at most one of
            // the two text sets is added.
            if (!P9.IsUserSpecified)
            {
                foundV = true;

                //water heater with space pump combination system
                // Top of the Line ENERConcept Combo System
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet1", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_11_bullet1);
                // The set for entries that are not user-specified has six bullets, one more than
                // the user-specified set.
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet2", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_11_bullet2);
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet3", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_11_bullet3);
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet4", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_11_bullet4);
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet5", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_10_bullet5);
                upgradeOption.BulletTextList.Add("s15_heating_P9_bullet6", ResourcesLibrary.ERSReports.URLabels.s04_heating_P9_11_bullet6);

                QRImageOption QrHTML = new QRImageOption();
                QrHTML.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingComboHtmlQRCode1Text;
                QrHTML.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingComboHtmlQRCode1URL;
                QrHTML.TextItalic = ResourcesLibrary.ERSReports.URLabels.Combination_Systems;

                upgradeOption.QRList.Add(QrHTML);

                QrHTML = new QRImageOption();
                QrHTML.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingComboDbQRCode1Text;
                // This second entry sets no TextItalic, so it keeps whatever default QRImageOption
                // gives.
                QrHTML.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingComboDbQRCode1URL;

                upgradeOption.QRList.Add(QrHTML);

                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr108_t001_P9_11);
            }

            // Covers the case of a user-specified unit with the excluded manufacturer, where
            // neither block ran and the option is still empty.
            if (foundV)
            {
                upgradeItem.OptionList.Add(upgradeOption);
            }
        }

        /// <summary>
        /// Always adds exactly one option: four bullets, two QR entries and one statement, whatever
        /// the equipment's details. Its bullet keys reuse the s04_bullet_heatingelfurnace names
        /// with combo resource text.
        /// </summary>
        private void ComboDHW(UpgradeItem upgradeItem)
        {
            UpgradeOption upgradeOption_Electric = new UpgradeOption();
            upgradeOption_Electric.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingCombo1);
            upgradeOption_Electric.BulletTextList.Add("s04_bullet_heatingelfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingComboBuildingEnvelope1);
            upgradeOption_Electric.BulletTextList.Add("s04_bullet_heatingelfurnace5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingComboMaintenance1);
            upgradeOption_Electric.BulletTextList.Add("s04_bullet_heatingelfurnace4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingThermostat1);
            QRImageOption QrHTML = new QRImageOption();
            QrHTML.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingComboHtmlQRCode1Text;
            QrHTML.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingComboHtmlQRCode1URL;
            QrHTML.TextItalic = ResourcesLibrary.ERSReports.URLabels.Combination_Systems;

            upgradeOption_Electric.QRList.Add(QrHTML);

            // The database link has no italic caption, like the second combo entry in P9heating.
            QrHTML = new QRImageOption();
            QrHTML.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingComboDbQRCode1Text;
            QrHTML.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingComboDbQRCode1URL;

            upgradeOption_Electric.QRList.Add(QrHTML);

            // The statement is added after the links and, as in P9heating, carries no formatted
            // value.
            upgradeOption_Electric.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr109_t001_combo);
            upgradeItem.OptionList.Add(upgradeOption_Electric);
        }

        /// <summary>
        /// Builds one option for the upgraded boiler from its energy source code, equipment type
        /// code, EnergyStar and EpaCsa flags and efficiency. The checks are separate if statements
        /// plus a final else-if chain. Their conditions split on source code (2 or 4, then 3, then
        /// 1, 5 to 7 and 8) and on the EnergyStar flag, so at most one of them fills the option.
        /// Combinations outside these lists leave foundV false and add nothing.
        /// </summary>
        public void Boiler(Type1 type1, UpgradeItem upgradeItem)
        {
            UpgradeOption upgradeOption = new UpgradeOption();//Create a new option for the upgrade

            var foundV = false;

            if (type1.Boiler != null)
            {
                // Certified gas branch: source 2 or 4, type 4 or 5, EnergyStar set and efficiency
                // at least 85. A certified unit at 84.9 fails here and also fails the uncertified
                // branch below, which needs EnergyStar false, so it gets no gas option. A
                // certified unit of type 2 or 3 gets none either, at any efficiency.
                if (type1.Boiler.Equipment.EnergySource.Code.Equals("2") || type1.Boiler.Equipment.EnergySource.Code.Equals("4"))
                {
                    if (type1.Boiler.Equipment.EquipmentType.Code.Equals("4") || type1.Boiler.Equipment.EquipmentType.Code.Equals("5"))
                    {
                        if (type1.Boiler.EquipmentInformation.EnergyStar //if gas boiler and canada enerhgy star certified and and efficiency greater or equal to 85
                            && type1.Boiler.Specifications.Efficiency >= 85)
                        {
                            foundV = true;
                            // next generation natural gas boiler (draft fan assisted and induced fan types)
                            upgradeOption.BulletTextList.Add("s04_bullet_heatingNGasBoiler1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingNGasBoiler1);
                            upgradeOption.BulletTextList.Add("s04_bullet_heatingEstarBoilerModel1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingEstarBoilerModel1);
                            upgradeOption.BulletTextList.Add("s04_bullet_heatingNGasBoilerBuildingEnvelope1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingNGasBoilerBuildingEnvelope1);
                            upgradeOption.BulletTextList.Add("s04_bullet_heatingBoilerThermostat1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerThermostat1);
                            upgradeOption.BulletTextList.Add("s04_bullet_heatingBoilerMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerMaintenance1);

                            // The first link is the shared gas-heating document; the second is the
                            // certified-boiler database entry, which has no italic caption.
                            QRImageOption QrNGasBoiler = new QRImageOption();
                            QrNGasBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasPdfQRCode1Text;
                            QrNGasBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasPdfQRCode1URL;
                            QrNGasBoiler.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Gas;

                            upgradeOption.QRList.Add(QrNGasBoiler);

                            QrNGasBoiler = new QRImageOption();
                            QrNGasBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingESTARBoilerDbQRCode1Text;
                            QrNGasBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingESTARBoilerDbQRCode1URL;

                            upgradeOption.QRList.Add(QrNGasBoiler);

                            // Value is set first because the next line formats the statement from
                            // upgradeOption.Value; an efficiency of 95 fills the template's first
                            // placeholder.
                            upgradeOption.Value = type1.Boiler.Specifications.Efficiency;//Assign the upgrade efficency to the value
                            upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HTESGasBoiler, upgradeOption.Value));//Assign the text along with value to the UpgradeOption
                        }
                    }
                }
            }

            // Uncertified gas branch: any type from 2 to 5 qualifies at any efficiency. The
            // certified branch, by contrast, needs type 4 or 5 and at least 85.
            if (type1.Boiler.Equipment.EnergySource.Code.Equals("2") || type1.Boiler.Equipment.EnergySource.Code.Equals("4"))//if boiler
            {
                if (type1.Boiler.Equipment.EquipmentType.Code.Equals("2") //if boiler type = "high-efficiency ecm motor + sealed combustion"
                        || type1.Boiler.Equipment.EquipmentType.Code.Equals("3")// if boiler type = "next generation natural gas boiler (condensing type)"
                        || type1.Boiler.Equipment.EquipmentType.Code.Equals("4") // if boiler type = "Draft fan assisted"
                        || type1.Boiler.Equipment.EquipmentType.Code.Equals("5"))// if boiler type = "high-induced"
                {
                    if (!type1.Boiler.EquipmentInformation.EnergyStar)// if boiler isn't energy star
                    {
                        foundV = true;
                        // high efficiency natural gas boiler, sealed combustion (not ENERGY STAR certified)
                        // high efficiency natural gas boiler (not ENERGY STAR certified)     
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingNGasBoiler1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingNGasBoiler1);
                        // The key matches the certified branch while the text is the uncertified
                        // model resource, so both gas branches produce the same key set.
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingEstarBoilerModel1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerModel1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingNGasBoilerBuildingEnvelope1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingNGasBoilerBuildingEnvelope1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingBoilerThermostat1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerThermostat1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingBoilerMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerMaintenance1);

                        // Same gas document link as the certified branch; only the second link
                        // switches to the uncertified boiler database.
                        QRImageOption QrNGasBoiler = new QRImageOption();
                        QrNGasBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasPdfQRCode1Text;
                        QrNGasBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasPdfQRCode1URL;
                        QrNGasBoiler.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Gas;

                        upgradeOption.QRList.Add(QrNGasBoiler);

                        QrNGasBoiler = new QRImageOption();
                        QrNGasBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasBoilerDbQRCode1Text;
                        QrNGasBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasBoilerDbQRCode1URL;

                        upgradeOption.QRList.Add(QrNGasBoiler);

                        // Same order as the certified branch: Value first, then the statement
                        // formatted from it.
                        upgradeOption.Value = type1.Boiler.Specifications.Efficiency;
                        upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HTGasBoiler, upgradeOption.Value));
                    }
                }
            }

            // Certified oil branch: types 3 to 6 with EnergyStar and efficiency at least 87. A
            // certified oil boiler at 86 fails here and, being certified, also fails the
            // uncertified oil branch, so no oil option is produced.
            if (type1.Boiler.Equipment.EnergySource.Code.Equals("3"))//if oil boiler
            {
                if (type1.Boiler.Equipment.EquipmentType.Code.Equals("3") || type1.Boiler.Equipment.EquipmentType.Code.Equals("4")
                    || type1.Boiler.Equipment.EquipmentType.Code.Equals("5") || type1.Boiler.Equipment.EquipmentType.Code.Equals("6"))//in H2K boiler type 3-6 are high efficiency boiler.
                {
                    if (type1.Boiler.Specifications.Efficiency >= 87 && type1.Boiler.EquipmentInformation.EnergyStar)//if the efficiency greater or equal to 87 and isenergstar
                    {
                        foundV = true;
                        // Value is set before the bullets and read at the end, when the statement
                        // is formatted.
                        upgradeOption.Value = type1.Boiler.Specifications.Efficiency;
                        //high efficiency  oil boiler (ENERGY STAR certified
                        // high efficiency oil condensing boiler (ENERGY STAR certified)
                        upgradeOption.BulletTextList.Add("s11_12_bullet_heatingBoiler1", ResourcesLibrary.ERSReports.URLabels.s11_12_bullet_heatingBoiler1);
                        upgradeOption.BulletTextList.Add("s11_bullet_heatingBoiler2", ResourcesLibrary.ERSReports.URLabels.s11_bullet_heatingBoiler2);
                        upgradeOption.BulletTextList.Add("s11_bullet_heatingBoiler3", ResourcesLibrary.ERSReports.URLabels.s11_12_bullet_heatingBoiler3);
                        upgradeOption.BulletTextList.Add("s11_bullet_heatingBoiler4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerThermostat1);
                        upgradeOption.BulletTextList.Add("s11_bullet_heatingBoiler5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerMaintenance1);

                        // Oil boiler links are the oil-heating document, then a database link
                        // taken from the certified furnace resources.
                        QRImageOption QrOilBoiler = new QRImageOption();
                        QrOilBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilPdfQRCode1Text;
                        QrOilBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilPdfQRCode1URL;
                        QrOilBoiler.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Oil;

                        upgradeOption.QRList.Add(QrOilBoiler);

                        QrOilBoiler = new QRImageOption();
                        QrOilBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingESTARFurnaceDbQRCode1Text;
                        QrOilBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingESTARFurnaceDbQRCode1URL;

                        upgradeOption.QRList.Add(QrOilBoiler);

                        upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HTESOilBoiler, upgradeOption.Value));//Assign value to reductions value, and type of upgrade.
                    }
                }
            }

            if (type1.Boiler != null)
            {
                // Uncertified oil branch: types 3 to 6 qualify at any efficiency, with no
                // threshold.
                if (type1.Boiler.Equipment.EnergySource.Code.Equals("3"))//if oil boiler
                {
                    if (type1.Boiler.Equipment.EquipmentType.Code.Equals("3") || type1.Boiler.Equipment.EquipmentType.Code.Equals("4")
                        || type1.Boiler.Equipment.EquipmentType.Code.Equals("5") || type1.Boiler.Equipment.EquipmentType.Code.Equals("6"))
                    {
                        if (!type1.Boiler.EquipmentInformation.EnergyStar) //if not energy star
                        {
                            // Value is set here too, so every gas and oil boiler option carries
                            // the efficiency, while the electric, wood and pellet options below do
                            // not.
                            foundV = true;
                            upgradeOption.Value = type1.Boiler.Specifications.Efficiency;//Assign the upgrade efficency to the value
                            // high efficiency oil boiler (not ENERGY STAR certified)
                            upgradeOption.BulletTextList.Add("s12_bullet_heatingBoiler1", ResourcesLibrary.ERSReports.URLabels.s11_12_bullet_heatingBoiler1);
                            upgradeOption.BulletTextList.Add("s12_bullet_heatingBoiler2", ResourcesLibrary.ERSReports.URLabels.s12_bullet_heatingBoiler2);
                            upgradeOption.BulletTextList.Add("s12_bullet_heatingBoiler3", ResourcesLibrary.ERSReports.URLabels.s11_12_bullet_heatingBoiler3);
                            upgradeOption.BulletTextList.Add("s12_bullet_heatingBoiler4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerThermostat1);
                            upgradeOption.BulletTextList.Add("s12_bullet_heatingBoiler5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerMaintenance1);
                            QRImageOption QrOilBoiler = new QRImageOption();
                            QrOilBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilPdfQRCode1Text;
                            QrOilBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilPdfQRCode1URL;
                            QrOilBoiler.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Oil;

                            upgradeOption.QRList.Add(QrOilBoiler);

                            QrOilBoiler = new QRImageOption();
                            QrOilBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilFurnaceDbQRCode1Text;
                            QrOilBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilFurnaceDbQRCode1URL;

                            upgradeOption.QRList.Add(QrOilBoiler);

                            upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HTOilBoiler, upgradeOption.Value));//Assign value to reductions value, and type of upgrade.
                        }
                    }
                }
            }

            if (type1.Boiler != null)
            {
                // Else-if chain over the remaining sources. Source 1 needs type 2. Sources 5, 6 or
                // 7 split by type 11 or 4 and by EpaCsa into four texts. Source 8 needs type 4 or
                // 11. None of these branches sets Value, so their options keep UpgradeOption's
                // default Value. Source 5 with type 3, for example, matches nothing here.
                if (type1.Boiler.Equipment.EnergySource.Code.Equals("1") && type1.Boiler.Equipment.EquipmentType.Code.Equals("2"))
                {
                    foundV = true;
                    // For the electric boiler the statement is added before the bullets, and only
                    // one link, the electric-heating document, is attached.
                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr106_t001_electricboiler);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingElectricBoiler1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingElectricBoilerBuildingEnvelope1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingElectricBoilerCost1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerThermostat1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerMaintenance1);
                    QRImageOption QrElectricBoiler = new QRImageOption();
                    QrElectricBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingElecPdfQRCode1Text;
                    QrElectricBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingElecPdfQRCode1URL;
                    QrElectricBoiler.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Electricity;

                    upgradeOption.QRList.Add(QrElectricBoiler);
                }
                else if ((type1.Boiler.Equipment.EnergySource.Code.Equals("5")
                || type1.Boiler.Equipment.EnergySource.Code.Equals("6")
                || type1.Boiler.Equipment.EnergySource.Code.Equals("7")) //if wood and there is user defined other energy source
                && type1.Boiler.Equipment.EquipmentType.Code.Equals("11") && type1.Boiler.EquipmentInformation.EpaCsa) //and it has been EPA_CSA certifed
                {
                    foundV = true;
                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr119_t001_woodboilercertified);
                    //new generation wood boiler
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodOutdoorBoiler1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterCSA1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerBuildingEnvelope1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerMaintenance3);
                    QRImageOption QrWoodBoiler = new QRImageOption();
                    QrWoodBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                    QrWoodBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                    QrWoodBoiler.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                    upgradeOption.QRList.Add(QrWoodBoiler);
                }
                else if ((type1.Boiler.Equipment.EnergySource.Code.Equals("5")
                || type1.Boiler.Equipment.EnergySource.Code.Equals("6")
                || type1.Boiler.Equipment.EnergySource.Code.Equals("7"))
                && type1.Boiler.Equipment.EquipmentType.Code.Equals("11") && !type1.Boiler.EquipmentInformation.EpaCsa)
                {
                    foundV = true;
                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr120_t001_woodboiler);
                    // conventional wood boiler
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodOutdoorBoiler1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerBuildingEnvelope1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerMaintenance3);
                    QRImageOption QrWoodBoiler = new QRImageOption();
                    QrWoodBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                    QrWoodBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                    QrWoodBoiler.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                    upgradeOption.QRList.Add(QrWoodBoiler);
                }
                else if ((type1.Boiler.Equipment.EnergySource.Code.Equals("5")
                || type1.Boiler.Equipment.EnergySource.Code.Equals("6")
                || type1.Boiler.Equipment.EnergySource.Code.Equals("7"))
                && type1.Boiler.Equipment.EquipmentType.Code.Equals("4") && type1.Boiler.EquipmentInformation.EpaCsa)
                {
                    foundV = true;
                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr121_t001_indoorwoodboilercertified);
                    //new generation indoor wood boiler
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodOutdoorBoiler1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterCSA1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerBuildingEnvelope1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerMaintenance3);
                    QRImageOption QrWoodBoiler = new QRImageOption();
                    QrWoodBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                    QrWoodBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                    QrWoodBoiler.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                    upgradeOption.QRList.Add(QrWoodBoiler);
                }
                else if ((type1.Boiler.Equipment.EnergySource.Code.Equals("5")
                || type1.Boiler.Equipment.EnergySource.Code.Equals("6")
                || type1.Boiler.Equipment.EnergySource.Code.Equals("7"))
                && type1.Boiler.Equipment.EquipmentType.Code.Equals("4") && !type1.Boiler.EquipmentInformation.EpaCsa)
                {
                    foundV = true;
                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr122_t001_indoorwoodboiler);
                    //conventional indoor wood boiler
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodOutdoorBoiler1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerBuildingEnvelope1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerMaintenance3);
                    QRImageOption QrWoodBoiler = new QRImageOption();
                    QrWoodBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                    QrWoodBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                    QrWoodBoiler.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                    upgradeOption.QRList.Add(QrWoodBoiler);
                }
                else if (type1.Boiler.Equipment.EnergySource.Code.Equals("8")//Wood pellets
                    && (type1.Boiler.Equipment.EquipmentType.Code.Equals("4")//if wood boiler
                        || type1.Boiler.Equipment.EquipmentType.Code.Equals("11")))//if pellet boiler
                {
                    foundV = true;
                    // pellet boiler
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingPelletBoiler1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterCSA1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerBuildingEnvelope1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterThermostat1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBoilerMaintenance1);
                    QRImageOption QrWoodBoiler = new QRImageOption();
                    QrWoodBoiler.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                    QrWoodBoiler.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                    QrWoodBoiler.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                    upgradeOption.QRList.Add(QrWoodBoiler);
                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr125_t001_pelletboiler);
                }
            }

            // Attach only if some branch matched; an unmatched boiler leaves the item's OptionList
            // unchanged.
            if (foundV)
            {
                upgradeItem.OptionList.Add(upgradeOption);
            }
        }

        /// <summary>
        /// Adds an option only when the upgraded baseboard output capacity is above zero; zero or a
        /// negative value leaves the item unchanged.
        /// </summary>
        public void Type1Baseboard(Type1 type1, UpgradeItem upgradeItem, ErsProgram ersProgram)
        {
            UpgradeOption upgradeOption = new UpgradeOption();
            if (type1.Baseboards.Specifications.OutputCapacity.Value > 0)
            //if not 0 then the fan is being used which is the upgrade.
            {
                upgradeOption = new UpgradeOption();
                // The template takes two arguments: the Primary label and the efficiency as text.
                // ToString on a numeric efficiency uses the current culture, so 98.5 may print
                // with a comma in some locales.
                upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.s03_fr112_t001_electricheater, ResourcesLibrary.ERSReports.URLabels.Primary, type1.Baseboards.Specifications.Efficiency.ToString()));
                upgradeOption.Value = type1.Baseboards.Specifications.Efficiency;
                upgradeOption.BulletTextList.Add("s04_bullet_heatingelectricbaseboard1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBaseboard1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingelectricbaseboard2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBaseboard2);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingelectricbaseboard3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBaseboard3);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingelectricbaseboard4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingThermostat1);
                QRImageOption QrElectric = new QRImageOption();
                QrElectric.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingElecPdfQRCode1Text;
                QrElectric.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingElecPdfQRCode1URL;
                QrElectric.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Electricity;

                upgradeOption.QRList.Add(QrElectric);

                // The option is attached inside the capacity test, so no foundV flag is needed
                // here.
                upgradeItem.OptionList.Add(upgradeOption);
            }
        }

        /// <summary>
        /// Builds one option for the upgraded furnace. Four separate if blocks cover gas (source 2
        /// or 4) and oil (source 3), each pair split by the EnergyStar flag. An else-if chain then
        /// covers sources 1 and 5 to 8. The source sets never overlap and each gas or oil pair
        /// divides on EnergyStar, so at most one block fills the option.
        /// </summary>
        public void Type1Furnace(Type1 type1, UpgradeItem upgradeItem)
        {
            UpgradeOption upgradeOption = new UpgradeOption();

            var foundV = false;

            if (type1.Furnace.Equipment.EnergySource.Code.Equals("2") || type1.Furnace.Equipment.EnergySource.Code.Equals("4"))
            {
                // Certified gas branch needs type 5, EnergyStar, an energy-efficient fans-and-pump
                // motor and efficiency at least 95. A certified furnace at 94, or at 96 without
                // HasEnergyEfficientMotor, fails here. It also fails the next block, which needs
                // EnergyStar false, so no option results.
                if (type1.Furnace.Equipment.EquipmentType.Code.Equals("5")
                    && type1.Furnace.EquipmentInformation.EnergyStar
                    && type1.FansAndPump.HasEnergyEfficientMotor
                    && type1.Furnace.Specifications.Efficiency >= 95)
                {
                    foundV = true;

                    // Value is set first so the statement can be formatted from it as text.
                    upgradeOption.Value = type1.Furnace.Specifications.Efficiency;
                    upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.s03_fr094_t001_gasfurnaceestar, upgradeOption.Value.ToString()));
                    // ENERGY STAR certified efficient gas-fired furnace (with variable speed ECM)
                    upgradeOption.BulletTextList.Add("s04_bullet_heatinghgfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingNGasFurnace1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingngfurnace2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingEstarModelVariableDC1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingngfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_furnace_BuildingEnvelope1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingngfurnace4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingMaintenance1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingngfurnace5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingThermostat1);

                    QRImageOption QrNGasFurnace = new QRImageOption();
                    QrNGasFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasPdfQRCode1Text;
                    QrNGasFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasPdfQRCode1URL;
                    QrNGasFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Gas;

                    upgradeOption.QRList.Add(QrNGasFurnace);

                    QrNGasFurnace = new QRImageOption();
                    QrNGasFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingESTARFurnaceDbQRCode1Text;
                    QrNGasFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingESTARFurnaceDbQRCode1URL;

                    upgradeOption.QRList.Add(QrNGasFurnace);
                }
            }

            if (type1.Furnace.Equipment.EnergySource.Code.Equals("2") || type1.Furnace.Equipment.EnergySource.Code.Equals("4"))//if gas
            {
                // Uncertified gas branch: type 5 at efficiency 90 or more; an uncertified unit at
                // 89 gets nothing.
                if (type1.Furnace.Equipment.EquipmentType.Code.Equals("5")
                    && !type1.Furnace.EquipmentInformation.EnergyStar
                    && type1.Furnace.Specifications.Efficiency >= 90)
                {
                    foundV = true;

                    upgradeOption.Value = type1.Furnace.Specifications.Efficiency;
                    // HSType1Furnace receives the efficiency as text, e.g. 92 for an uncertified
                    // unit that passed the 90 threshold.
                    upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HSType1Furnace, upgradeOption.Value.ToString()));

                    //Enery-efficient gas-fired furnace (with electronically-commutated motor and multi- or variable speed)
                    upgradeOption.BulletTextList.Add("s04_bullet_heatinghgfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingNGasFurnace1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingngfurnace2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingModelVariableDC1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingngfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_furnace_BuildingEnvelope1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingngfurnace4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingMaintenance1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingngfurnace5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingThermostat1);

                    QRImageOption QrNGasFurnace = new QRImageOption();
                    QrNGasFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasPdfQRCode1Text;
                    QrNGasFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasPdfQRCode1URL;
                    QrNGasFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Gas;

                    upgradeOption.QRList.Add(QrNGasFurnace);

                    QrNGasFurnace = new QRImageOption();
                    QrNGasFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasFurnaceDbQRCode1Text;
                    QrNGasFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasFurnaceDbQRCode1URL;

                    upgradeOption.QRList.Add(QrNGasFurnace);
                }
            }

            if (type1.Furnace.Equipment.EnergySource.Code.Equals("3"))//if oil furance
            {
                // Certified oil branch: types 3 to 6 with EnergyStar and efficiency at least 85, a
                // lower bar than the 87 used for certified oil boilers.
                if (type1.Furnace.Equipment.EquipmentType.Code.Equals("3") || type1.Furnace.Equipment.EquipmentType.Code.Equals("4")
                    || type1.Furnace.Equipment.EquipmentType.Code.Equals("5") || type1.Furnace.Equipment.EquipmentType.Code.Equals("6"))//raft-induced, raft-aided, high ,induced
                {
                    if (type1.Furnace.EquipmentInformation.EnergyStar
                        && type1.Furnace.Specifications.Efficiency >= 85)
                    {
                        foundV = true;
                        upgradeOption.Value = type1.Furnace.Specifications.Efficiency;
                        // The certified oil statement uses the HSType1FurnaceES template with
                        // Value as text; the uncertified branch below uses HSType1EffFurnace
                        // instead.
                        upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HSType1FurnaceES, upgradeOption.Value.ToString()));
                        // ENERGY STAR certified oil-fired furnace (with electronically-commutated motor)
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingoil1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingOilFurnace1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingoil2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingEstarModelDC1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingoil3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_furnace_BuildingEnvelope1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingoil4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingMaintenance1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingoil5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingThermostat1);

                        QRImageOption QrOilFurnace = new QRImageOption();
                        QrOilFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilPdfQRCode1Text;
                        QrOilFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilPdfQRCode1URL;
                        QrOilFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Oil;

                        upgradeOption.QRList.Add(QrOilFurnace);

                        QrOilFurnace = new QRImageOption();
                        QrOilFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilFurnaceDbQRCode1Text;
                        QrOilFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilFurnaceDbQRCode1URL;

                        upgradeOption.QRList.Add(QrOilFurnace);
                    }
                }

            }

            if (type1.Furnace.Equipment.EnergySource.Code.Equals("3"))//if oil furance
            {
                if (type1.Furnace.Equipment.EquipmentType.Code.Equals("3") || type1.Furnace.Equipment.EquipmentType.Code.Equals("4")
                    || type1.Furnace.Equipment.EquipmentType.Code.Equals("5") || type1.Furnace.Equipment.EquipmentType.Code.Equals("6"))//raft-induced, raft-aided, high ,induced
                {
                    // Uncertified oil furnaces of types 3 to 6 qualify at any efficiency.
                    if (!type1.Furnace.EquipmentInformation.EnergyStar)//and it's not energy star
                    {
                        foundV = true;
                        upgradeOption.Value = type1.Furnace.Specifications.Efficiency;
                        // oil-fired furnace (with high-efficiency motor)
                        upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HSType1EffFurnace, upgradeOption.Value.ToString()));
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingoil1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingOilFurnace1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingoil2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingModelDC1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingoil3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_furnace_BuildingEnvelope1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingoil4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingMaintenance1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingoil5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingThermostat1);

                        QRImageOption QrOilFurnace = new QRImageOption();
                        QrOilFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilPdfQRCode1Text;
                        QrOilFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilPdfQRCode1URL;
                        QrOilFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Oil;

                        upgradeOption.QRList.Add(QrOilFurnace);

                        QrOilFurnace = new QRImageOption();
                        QrOilFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilFurnaceDbQRCode1Text;
                        QrOilFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilFurnaceDbQRCode1URL;

                        upgradeOption.QRList.Add(QrOilFurnace);
                    }
                }
            }

            // Start of the else-if chain. None of its branches sets Value, so these options keep
            // UpgradeOption's default Value.
            if (type1.Furnace.Equipment.EnergySource.Code.Equals("1") && type1.Furnace.Equipment.EquipmentType.Code.Equals("2"))//if elec and sealed combustion
            {
                foundV = true;
                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr098_t001_electricfurnace);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingElectricFurnace1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingElectricFurnace2);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_furnace_BuildingEnvelope1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingMaintenance1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingThermostat1);
                QRImageOption QrElecFurnace = new QRImageOption();
                QrElecFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingElecPdfQRCode1Text;
                QrElecFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingElecPdfQRCode1URL;
                QrElecFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Electricity;

                upgradeOption.QRList.Add(QrElecFurnace);

                QrElecFurnace = new QRImageOption();
            }
            else if ((type1.Furnace.Equipment.EnergySource.Code.Equals("5")
                || type1.Furnace.Equipment.EnergySource.Code.Equals("6")
                || type1.Furnace.Equipment.EnergySource.Code.Equals("7"))//if wood
                && type1.Furnace.Equipment.EquipmentType.Code.Equals("3") //if wood furnace
                && type1.Furnace.EquipmentInformation.EpaCsa)//and wood furnace is csa certified
            {
                foundV = true;
                // Statement first, then four bullets and one wood-heating link; the uncertified
                // branch below drops the CSA bullet.
                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr113_statement20);
                // new energy efficient wood inserts and wood stoves and fewer combustion air supply for fireplace and do not start until house is completed(CSA/Warning label/EPA 2015)
                upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodFurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodFurnace1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodCSA1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodCSA1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingBuildingEnvelope1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBuildingEnvelope1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodMaintenance1);

                QRImageOption QrWoodFurnace = new QRImageOption();
                QrWoodFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                QrWoodFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                QrWoodFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                upgradeOption.QRList.Add(QrWoodFurnace);
            }
            else if ((type1.Furnace.Equipment.EnergySource.Code.Equals("5")
                || type1.Furnace.Equipment.EnergySource.Code.Equals("6")
                || type1.Furnace.Equipment.EnergySource.Code.Equals("7"))//wood
                && type1.Furnace.Equipment.EquipmentType.Code.Equals("3") && !type1.Furnace.EquipmentInformation.EpaCsa) //if wood furnace and it's not EPA/ECs certified.
            {
                foundV = true;
                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr114_t001_wood);
                //Advanced combustion-type wood furnace
                upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodFurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodFurnace1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingBuildingEnvelope1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBuildingEnvelope1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodMaintenance1);

                QRImageOption QrWoodFurnace = new QRImageOption();
                QrWoodFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                QrWoodFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                QrWoodFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                upgradeOption.QRList.Add(QrWoodFurnace);
            }
            else if ((type1.Furnace.Equipment.EnergySource.Code.Equals("5") || type1.Furnace.Equipment.EnergySource.Code.Equals("6") || type1.Furnace.Equipment.EnergySource.Code.Equals("7"))//if wood
                && (type1.Furnace.Equipment.EquipmentType.Code.Equals("2") || type1.Furnace.Equipment.EquipmentType.Code.Equals("5"))//if wood insert or wood stove
                && type1.Furnace.EquipmentInformation.EpaCsa)
            {
                foundV = true;
                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr115_t001_woodinsertcertified);
                // Insert or wood stove with pellet burner
                upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodStove1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodCSA1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodCSA1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingBuildingEnvelope1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingStoveModel1);
                QRImageOption QrWoodFurnace = new QRImageOption();
                QrWoodFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                QrWoodFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                QrWoodFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                upgradeOption.QRList.Add(QrWoodFurnace);

                QrWoodFurnace = new QRImageOption();
                QrWoodFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodFurnaceDbQRCode1Text;
                QrWoodFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodFurnaceDbQRCode1URL;

                upgradeOption.QRList.Add(QrWoodFurnace);
            }
            else if ((type1.Furnace.Equipment.EnergySource.Code.Equals("5") || type1.Furnace.Equipment.EnergySource.Code.Equals("6") || type1.Furnace.Equipment.EnergySource.Code.Equals("7"))//if wood
                && (type1.Furnace.Equipment.EquipmentType.Code.Equals("1")
                    || type1.Furnace.Equipment.EquipmentType.Code.Equals("2")
                    || type1.Furnace.Equipment.EquipmentType.Code.Equals("5")
                    || type1.Furnace.Equipment.EquipmentType.Code.Equals("10")) //Wood stove facecia high burn, wood insert, wood stove, open hearth can be conventional wood stove
                && !type1.Furnace.EquipmentInformation.EpaCsa)
            {
                foundV = true;
                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr116_t001_woodinsert);
                // conventional wood stove, wood insert or high-burn wood fireplace facia
                upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodStove1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodStove1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingStoveModel1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingStoveModel1);
                QRImageOption QrWoodFurnace = new QRImageOption();
                QrWoodFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                QrWoodFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                QrWoodFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                upgradeOption.QRList.Add(QrWoodFurnace);

                QrWoodFurnace = new QRImageOption();
                QrWoodFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodFurnaceDbQRCode1Text;
                QrWoodFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodFurnaceDbQRCode1URL;

                upgradeOption.QRList.Add(QrWoodFurnace);
            }
            else if (type1.Furnace.Equipment.EnergySource.Code.Equals("8")
                && (type1.Furnace.Equipment.EquipmentType.Code.Equals("6") //options - wood stove facia pellet or wood furnace - pellet
                    || type1.Furnace.Equipment.EquipmentType.Code.Equals("10")))
            {
                foundV = true;
                // pellet stove or heater
                upgradeOption.BulletTextList.Add("s04_bullet_heatingPelletHeater1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingPelletHeater1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingPelletBuildingEnvelope1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingPelletBuildingEnvelope1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingPelletHeater2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingPelletHeater2);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingHeaterMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterMaintenance1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingHeaterThermostat1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterThermostat1);
                QRImageOption QrWoodFurnace = new QRImageOption();
                QrWoodFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                QrWoodFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                QrWoodFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                upgradeOption.QRList.Add(QrWoodFurnace);
                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr123_t001_pelletheater);
            }
            else if (type1.Furnace.Equipment.EnergySource.Code.Equals("8") && type1.Furnace.Equipment.EquipmentType.Code.Equals("3"))//wood pellet and pellet furacne
            {
                foundV = true;
                //pellet furnace
                upgradeOption.BulletTextList.Add("s04_bullet_heatingPelletHeater1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingPelletHeater3);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingPelletBuildingEnvelope1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingPelletBuildingEnvelope1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingHeaterCSA1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterCSA1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingHeaterMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterMaintenance1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingHeaterThermostat1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterThermostat1);
                QRImageOption QrFurnace = new QRImageOption();
                QrFurnace.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                QrFurnace.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                QrFurnace.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                upgradeOption.QRList.Add(QrFurnace);
                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr124_t001_pelletfurnace);
            }
            else if (type1.Furnace != null
                && (type1.Furnace.Equipment.EnergySource.Code.Equals("5")
                    || type1.Furnace.Equipment.EnergySource.Code.Equals("6")
                    || type1.Furnace.Equipment.EnergySource.Code.Equals("7"))//if wood
                && type1.Furnace.Equipment.EquipmentType.Code.Equals("7"))//masonry heater
            {
                foundV = true;
                // masonry heater
                upgradeOption.BulletTextList.Add("s04_bullet_heatingMasonryHeater1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingMasonryHeater1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingMasonryHeater2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingMasonryHeater2);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingHeaterMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterMaintenance1);

                QRImageOption QrMasonryhHeater = new QRImageOption();
                QrMasonryhHeater.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                QrMasonryhHeater.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                QrMasonryhHeater.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                upgradeOption.QRList.Add(QrMasonryhHeater);
                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr126_t001_masonryheater);
            }
            else if (type1.Furnace != null
                && type1.Furnace.Equipment.EnergySource.Code.Equals("5")
                && type1.Furnace.Equipment.EquipmentType.Code.Equals("6"))//wood with pallet
            {
                foundV = true;
                // masonry heater
                upgradeOption.BulletTextList.Add("s04_bullet_heatingMasonryHeater1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingMasonryHeater1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingMasonryHeater2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingMasonryHeater2);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingHeaterMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterMaintenance1);

                QRImageOption QrMasonryhHeater = new QRImageOption();
                QrMasonryhHeater.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                QrMasonryhHeater.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                QrMasonryhHeater.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                upgradeOption.QRList.Add(QrMasonryhHeater);
                upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr126_t001_masonryheater);
            }

            // Attach only when a branch matched; for example, an electric furnace with a type
            // other than 2 adds nothing.
            if (foundV)
            {
                upgradeItem.OptionList.Add(upgradeOption);
            }

        }

        /// <summary>
        /// Builds one option for the upgraded Type2 heat pump through an else-if chain. Air-source
        /// pumps need HeatingEfficiency.IsCop false and split on EnergyStar. Ground pumps, then
        /// water pumps, need IsCop true and CanCsaC448. An air pump reporting IsCop moves the chain
        /// on, so a qualifying ground or water pump can still match. A ground pump without
        /// CanCsaC448 lets the water pump be tried. An AirConditioning-only upgrade adds nothing.
        /// </summary>
        public void HeatingType2(Type2 type2, UpgradeItem upgradeItem)
        {
            var foundV = false;
            UpgradeOption upgradeOption = new UpgradeOption();
            if (type2.AirHeatPump != null
                && !type2.AirHeatPump.Specifications.HeatingEfficiency.IsCop //cop heating efficiecncy
                && type2.AirHeatPump.EquipmentInformation.EnergyStar)
            {
                foundV = true;
                //air-source heat pump (ENERGY STAR certified) replacing electric baseboard  //heating VALUE
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingASHP1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingASHP2);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingASHPBuildingEnvelope1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingASHPModel1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingASHPMaintenance1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo6", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingThermostat1);
                QRImageOption QrHeatPump = new QRImageOption();
                QrHeatPump.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingElecPdfQRCode1Text;
                QrHeatPump.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingElecPdfQRCode1URL;
                QrHeatPump.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Electricity;

                upgradeOption.QRList.Add(QrHeatPump);

                QrHeatPump = new QRImageOption();
                QrHeatPump.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingASHPDbQRCode13Text;
                QrHeatPump.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingASHPDbQRCode13URL;

                upgradeOption.QRList.Add(QrHeatPump);

                // Value is the heating efficiency value, formatted as text into the statement on
                // the next line.
                upgradeOption.Value = type2.AirHeatPump.Specifications.HeatingEfficiency.Value;
                upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HTESHSPF, upgradeOption.Value.ToString()));
            }
            else if (type2.AirHeatPump != null && !type2.AirHeatPump.Specifications.HeatingEfficiency.IsCop
            && !type2.AirHeatPump.EquipmentInformation.EnergyStar)
            {
                foundV = true;
                // air-source heat pump (not ENERGY STAR certified)
                upgradeOption.BulletTextList.Add("s07_bullet_heatingAirPump1", ResourcesLibrary.ERSReports.URLabels.s07_bullet_heatingAirPump1);
                upgradeOption.BulletTextList.Add("s07_bullet_heatingAirPump2", ResourcesLibrary.ERSReports.URLabels.s07_bullet_heatingAirPump2);
                upgradeOption.BulletTextList.Add("s07_bullet_heatingAirPump3", ResourcesLibrary.ERSReports.URLabels.s07_bullet_heatingAirPump3);
                upgradeOption.BulletTextList.Add("s07_bullet_heatingAirPump4", ResourcesLibrary.ERSReports.URLabels.s07_bullet_heatingAirPump4);
                upgradeOption.BulletTextList.Add("s07_bullet_heatingAirPump5", ResourcesLibrary.ERSReports.URLabels.s07_bullet_heatingAirPump5);
                upgradeOption.BulletTextList.Add("s07_bullet_heatingAirPump6", ResourcesLibrary.ERSReports.URLabels.s07_bullet_heatingAirPump6);
                QRImageOption QrHeatPump = new QRImageOption();
                QrHeatPump.Text = ResourcesLibrary.ERSReports.URLabels.s04_QRCode12Text;
                QrHeatPump.Url = ResourcesLibrary.ERSReports.URLabels.s04_QRCode12URL;
                QrHeatPump.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Electricity;

                upgradeOption.QRList.Add(QrHeatPump);

                QrHeatPump = new QRImageOption();
                // The second link for uncertified air-source pumps comes from the cooling QR
                // resources rather than a heating one.
                QrHeatPump.Text = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode30Text;
                QrHeatPump.Url = ResourcesLibrary.ERSReports.URLabels.s04_CoolingQRCode30URL;

                upgradeOption.QRList.Add(QrHeatPump);

                upgradeOption.Value = type2.AirHeatPump.Specifications.HeatingEfficiency.Value;
                upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HTNewAirSourceHSPF, upgradeOption.Value.ToString()));
            }
            else if (type2.GroundHeatPump != null 
                && type2.GroundHeatPump.Specifications.HeatingEfficiency.IsCop
                && type2.GroundHeatPump.EquipmentInformation.CanCsaC448)
            {
                foundV = true;
                // ENERGY STAR certified efficient electric heat pump type tested in accordance with CSA C.448-16
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingESHP1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingESHP1Model);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingESHPBuildingEnvelope1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingESHP2);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingESHPMaintenance1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo6", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingThermostat1);
                QRImageOption QrHeatPump = new QRImageOption();
                QrHeatPump.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingGSHPHtmlQRCode1Text;
                QrHeatPump.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingGSHPHtmlQRCode1URL;
                QrHeatPump.TextItalic = ResourcesLibrary.ERSReports.URLabels.Ground_Source_Heat_Pumps;

                upgradeOption.QRList.Add(QrHeatPump);

                QrHeatPump = new QRImageOption();
                QrHeatPump.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingESHPDbQRCode1Text;
                QrHeatPump.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingESHPDbQRCode1URL;

                upgradeOption.QRList.Add(QrHeatPump);

                // The ground and water branches share every bullet, link and the statement
                // template; only the source of Value differs.
                upgradeOption.Value = type2.GroundHeatPump.Specifications.HeatingEfficiency.Value;
                upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HTEarthEnergy, upgradeOption.Value.ToString()));
            }
            else if (type2.WaterHeatPump != null && type2.WaterHeatPump.Specifications.HeatingEfficiency.IsCop && type2.WaterHeatPump.EquipmentInformation.CanCsaC448)
            {
                foundV = true;
                // ENERGY STAR certified efficient electric heat pump type tested in accordance with CSA C.448-16
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingESHP1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingESHP1Model);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingESHPBuildingEnvelope1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingESHP2);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingESHPMaintenance1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo6", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingThermostat1);
                QRImageOption QrHeatPump = new QRImageOption();
                QrHeatPump.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingGSHPHtmlQRCode1Text;
                QrHeatPump.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingGSHPHtmlQRCode1URL;
                QrHeatPump.TextItalic = ResourcesLibrary.ERSReports.URLabels.Ground_Source_Heat_Pumps;

                upgradeOption.QRList.Add(QrHeatPump);

                QrHeatPump = new QRImageOption();
                QrHeatPump.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingESHPDbQRCode1Text;
                QrHeatPump.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingESHPDbQRCode1URL;

                upgradeOption.QRList.Add(QrHeatPump);

                upgradeOption.Value = type2.WaterHeatPump.Specifications.HeatingEfficiency.Value;
                upgradeOption.UpgradeText.Add(string.Format(ResourcesLibrary.ERSReports.URLabels.HTEarthEnergy, upgradeOption.Value.ToString()));
            }

            if (foundV)
            {
                // Each branch adds exactly one statement, so UpgradeText[0] is that statement. It
                // becomes the Secondary label, one space, then the statement: label L and
                // statement S give "L S". Doing this only when foundV holds avoids indexing an
                // empty list.
                upgradeOption.UpgradeText[0] = string.Format("{0} {1}", ResourcesLibrary.ERSReports.URLabels.Secondary, upgradeOption.UpgradeText[0]);
                upgradeItem.OptionList.Add(upgradeOption);
            }
        }

        /// <summary>
        /// Compares one upgraded supplementary heater with its base counterpart. When they differ,
        /// adds an option chosen by the upgrade's energy source and equipment type codes and its
        /// CsaEpa flag. sourceN is used only in the label prefix.
        /// </summary>
        public void HeatingSupplementaryHeat(SupplementaryHeat heatingUpgrade, SupplementaryHeat heatingBase, UpgradeItem upgradeItem, int sourceN)
        {
            var foundV = false;
            UpgradeOption upgradeOption = new UpgradeOption();

            // All four fields must match for the early return; a change in the CsaEpa flag alone
            // is enough to go on. When the base is a new SupplementaryHeat, the comparison runs
            // against whatever that new object holds.
            if ((heatingBase.Specifications.Efficiency == heatingUpgrade.Specifications.Efficiency //if the efficency matches
            && heatingBase.Equipment.EnergySource.Code == heatingUpgrade.Equipment.EnergySource.Code ////if the energy source matches
            && heatingBase.Equipment.Type.Code == heatingUpgrade.Equipment.Type.Code//if the equipment type is mactches
            && heatingBase.EquipmentInformation.CsaEpa == heatingUpgrade.EquipmentInformation.CsaEpa))//if the csa/epa matches,then no upgrade,so exit sub
            {
                return;
            }

            // Gas sources 2 or 4 with types 2 to 7 give the gas space-heater text; type 1 or any
            // other type adds nothing.
            if (heatingUpgrade.Equipment.EnergySource.Code.Equals("2") || heatingUpgrade.Equipment.EnergySource.Code.Equals("4"))//if gas based supplement heat
            {
                if (heatingUpgrade.Equipment.Type.Code.Equals("2") || heatingUpgrade.Equipment.Type.Code.Equals("3")//if fan,2high efficienct , 3 sealed combustion,4high efficiency
                || heatingUpgrade.Equipment.Type.Code.Equals("4") || heatingUpgrade.Equipment.Type.Code.Equals("5")
                || heatingUpgrade.Equipment.Type.Code.Equals("6") || heatingUpgrade.Equipment.Type.Code.Equals("7"))
                {
                    foundV = true;
                    // energy-efficient gas fireplace
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingNGasSpaceHeater1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingNGasSpaceHeaterBuildingEnvelope1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingNGasSpaceHeater2);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingNGasSpaceHeater3);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingSpaceHeaterThermostat1);

                    QRImageOption QrNGasSpcaeHeater = new QRImageOption();
                    QrNGasSpcaeHeater.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasPdfQRCode1Text;
                    QrNGasSpcaeHeater.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasPdfQRCode1URL;
                    QrNGasSpcaeHeater.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Gas;

                    upgradeOption.QRList.Add(QrNGasSpcaeHeater);

                    QrNGasSpcaeHeater = new QRImageOption();
                    QrNGasSpcaeHeater.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasUnitHeaterDbQRCode1Text;
                    QrNGasSpcaeHeater.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingNGasUnitHeaterDbQRCode1URL;

                    upgradeOption.QRList.Add(QrNGasSpcaeHeater);

                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.HTEnergyEffGasSpaceHeater);
                }
            }

            // Oil source 3 qualifies only for types 1 and 2; other oil types add nothing.
            if (heatingUpgrade.Equipment.EnergySource.Code.Equals("3"))//if oil based
            {
                if (heatingUpgrade.Equipment.Type.Code.Equals("1") || heatingUpgrade.Equipment.Type.Code.Equals("2"))//if conventional or medium-efficiency oil or kerosene space heater
                {
                    foundV = true;
                    //high efficiency oil room furnace or heater
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingOilSpaceHeater1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingOilSpaceHeaterBuildingEnvelope1);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingOilSpaceHeater2);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo4", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingOilSpaceHeater3);
                    upgradeOption.BulletTextList.Add("s04_bullet_heatingtypetwo5", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingSpaceHeaterThermostat1);

                    QRImageOption QrOilSpcaeHeater = new QRImageOption();
                    QrOilSpcaeHeater.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilPdfQRCode1Text;
                    QrOilSpcaeHeater.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingOilPdfQRCode1URL;
                    QrOilSpcaeHeater.TextItalic = ResourcesLibrary.ERSReports.URLabels.Heating_With_Oil;

                    upgradeOption.QRList.Add(QrOilSpcaeHeater);

                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.HTEnergyEffOilSpaceHeater);
                }
            }

            // The two wood blocks split on type 3 versus any other type, so exactly one of them
            // runs for sources 5 to 7. Each picks its text by CsaEpa and adds the same
            // wood-heating link.
            if (heatingUpgrade.Equipment.EnergySource.Code.Equals("5")
                || heatingUpgrade.Equipment.EnergySource.Code.Equals("6")
                || heatingUpgrade.Equipment.EnergySource.Code.Equals("7"))//wood based
            {
                if (heatingUpgrade.Equipment.Type.Code.Equals("3"))//if it's a wood furnace
                {
                    foundV = true;
                    // The uncertified furnace gets three bullets and the advanced-combustion
                    // statement; the else branch gets the certified four-bullet set.
                    if (!heatingUpgrade.EquipmentInformation.CsaEpa)//is upgraed fuenrace csa/epa certified
                    {
                        // new advanced combustion wood furnace
                        upgradeOption.BulletTextList.Add("s21_fr114_Bullet_1", ResourcesLibrary.ERSReports.URLabels.s21_fr114_Bullet_1);
                        upgradeOption.BulletTextList.Add("s21_fr114_Bullet_2", ResourcesLibrary.ERSReports.URLabels.s21_fr114_Bullet_2);// wood with fans
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodMaintenance1);

                        upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr114_t001_wood);
                    }
                    else
                    {
                        // new energy efficient wood inserts and wood stoves and fewer combustion air supply for fireplace and do not start until house is completed(CSA/Warning label/EPA 2015)
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodFurnace1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodCSA1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBuildingEnvelope1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodMaintenance1);

                        upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr113_statement20);
                    }

                    // The link is added after either text set, so both CsaEpa cases share it.
                    QRImageOption QrWoodEup = new QRImageOption();
                    QrWoodEup.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                    QrWoodEup.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                    QrWoodEup.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                    upgradeOption.QRList.Add(QrWoodEup);
                }
            }

            if (heatingUpgrade.Equipment.EnergySource.Code.Equals("5")
                || heatingUpgrade.Equipment.EnergySource.Code.Equals("6")
                || heatingUpgrade.Equipment.EnergySource.Code.Equals("7"))//if wood
            {
                // Every type other than 3 counts here, so any wood supplementary upgrade that is
                // not a furnace gets a stove or insert text.
                if (!heatingUpgrade.Equipment.Type.Code.Equals("3"))//if it isn't wood furnace
                {
                    foundV = true;
                    //new generation 1 or higher wood stove faceia,wood stove etc..
                    if (!heatingUpgrade.EquipmentInformation.CsaEpa)//if upgrade isn't csa/epa certifed
                    {
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodStove1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingelfurnace3", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingStoveModel1);
                        upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr116_t001_woodinsert);
                    }
                    else //else if it is certifed
                    {
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodFurnace1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodFurnace1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodCSA1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodCSA1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingBuildingEnvelope1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingBuildingEnvelope1);
                        upgradeOption.BulletTextList.Add("s04_bullet_heatingWoodMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingWoodMaintenance1);

                        upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr115_t001_woodinsertcertified);
                    }

                    QRImageOption QrWoodEup = new QRImageOption();
                    QrWoodEup.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                    QrWoodEup.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                    QrWoodEup.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                    upgradeOption.QRList.Add(QrWoodEup);
                }
            }

            // Pellet source 8 qualifies for any type. CsaEpa only picks between two statements;
            // the bullets and link are the same.
            if (heatingUpgrade.Equipment.EnergySource.Code.Equals("8"))//if pelllet
            {
                foundV = true;
                if (!heatingUpgrade.EquipmentInformation.CsaEpa)//if it's not epa/csa certified
                {
                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr123_t001_pelletheater);
                }
                else //if it is
                {
                    upgradeOption.UpgradeText.Add(ResourcesLibrary.ERSReports.URLabels.s03_fr123_t002_pelletheater);
                }
                upgradeOption.BulletTextList.Add("s04_bullet_heatingPelletHeater1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingPelletHeater1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingPelletBuildingEnvelope1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingPelletBuildingEnvelope1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingPelletHeater2", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingPelletHeater2);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingHeaterMaintenance1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterMaintenance1);
                upgradeOption.BulletTextList.Add("s04_bullet_heatingHeaterThermostat1", ResourcesLibrary.ERSReports.URLabels.s04_bullet_heatingHeaterThermostat1);

                QRImageOption QrWoodEup = new QRImageOption();
                QrWoodEup.Text = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1Text;
                QrWoodEup.Url = ResourcesLibrary.ERSReports.URLabels.s04_HeatingWoodHtmlQRCode1URL;
                QrWoodEup.TextItalic = ResourcesLibrary.ERSReports.URLabels.Guide_to_Residential_Wood_Heating;

                upgradeOption.QRList.Add(QrWoodEup);
            }

            // Only when a block matched. A heater with source code 1, or gas with type 1, leaves
            // foundV false and adds nothing even though it differs from the base.
            if (foundV)
            {
                // Each block adds exactly one statement, so the last entry is that statement. The
                // Supplementary template is formatted with sourceN and joined to it with two
                // spaces; for the second entry, a template using {0} shows 2 before the statement.
                upgradeOption.UpgradeText[upgradeOption.UpgradeText.Count - 1] = string.Format("{0}  {1}", string.Format(ResourcesLibrary.ERSReports.URLabels.Supplementary, sourceN), upgradeOption.UpgradeText[upgradeOption.UpgradeText.Count - 1]);
                upgradeItem.OptionList.Add(upgradeOption);
            }
        }

        /// <summary>
        /// Returns true only when base and upgraded Type1 hold the same kind of equipment and its
        /// compared fields match. Kinds are tested in the order baseboards, boiler, furnace, and
        /// the first kind present on both sides decides. A base boiler against an upgraded furnace
        /// returns false. A pair of combo or P9 entries is never compared and also returns false.
        /// </summary>
        public bool CompareType1Equal()
        {
            bool isEqual = false;
            var UpgradedHeating = new HeatingCooling();
            var heatingBase = new HeatingCooling();
            // The loop leaves the last upgraded HeatingCooling in the sequence; with no upgrades,
            // the new empty object stays in place.
            foreach (var heatingUpdates in h2k.GetUpgradesByType<HeatingCooling>())
            {
                UpgradedHeating = heatingUpdates;
            }
            // Without a base HeatingCooling, the new object created above serves as the base.
            if (h2k.House.HeatingCooling != null)
            {
                heatingBase = h2k.House.HeatingCooling;
            }

            if (heatingBase.Type1.Baseboards != null //if it's baseboards,type 1 baseboards is an unitary feature of the program, which is why it's special.
            && UpgradedHeating.Type1.Baseboards != null)
            {
                //if the base and upgraded efficency match even if it's different product upgrade, only checking efficency atm
                if (heatingBase.Type1.Baseboards.Specifications.Efficiency == UpgradedHeating.Type1.Baseboards.Specifications.Efficiency)
                {
                    // Baseboard example: base 100 and upgrade 100 return true whatever else
                    // differs. 100 against 99 returns false, and HeatingUpgrade goes on to build
                    // the Type1 option.
                    isEqual = true;
                }
            }
            else if (heatingBase.Type1.Boiler != null
            && UpgradedHeating.Type1.Boiler != null)
            {
                // Unlike baseboards, all three fields must match: the same efficiency of 85 and
                // the same source code with a different type code return false.
                if (heatingBase.Type1.Boiler.Specifications.Efficiency == UpgradedHeating.Type1.Boiler.Specifications.Efficiency
                && heatingBase.Type1.Boiler.Equipment.EnergySource.Code == UpgradedHeating.Type1.Boiler.Equipment.EnergySource.Code
                && heatingBase.Type1.Boiler.Equipment.EquipmentType.Code == UpgradedHeating.Type1.Boiler.Equipment.EquipmentType.Code)
                {
                    //if the efficency matches to decimal place for both Upgraded and Base, unlike hot2000
                    // if energy source code matches, which is what fuel type the boiler is
                    //if the equipment type matches, like next generation vs mid.etc
                    isEqual = true;
                }
            }
            else if (heatingBase.Type1.Furnace != null//if it's furnace
            && UpgradedHeating.Type1.Furnace != null)
            {
                // Same three-field test for furnaces, so a change in fuel alone counts as an
                // upgrade.
                if (heatingBase.Type1.Furnace.Specifications.Efficiency == UpgradedHeating.Type1.Furnace.Specifications.Efficiency
                && heatingBase.Type1.Furnace.Equipment.EnergySource.Code == UpgradedHeating.Type1.Furnace.Equipment.EnergySource.Code
                && heatingBase.Type1.Furnace.Equipment.EquipmentType.Code == UpgradedHeating.Type1.Furnace.Equipment.EquipmentType.Code)
                {
                    //if the efficency matches to decimal place for both Upgraded and Base, unlike hot2000
                    // if energy source code matches, which is what fuel type the furnace is
                    //if the equipment type matches, like next generation vs mid.etc
                    isEqual = true;
                }
            }

            // isEqual stays false whenever no kind is present on both sides.
            return isEqual;
        }

        /// <summary>
        /// Type2 counterpart. Air conditioning compares only the efficiency value; air, water and
        /// ground heat pumps compare heating and cooling efficiency plus function and type codes.
        /// The first kind present on both sides decides, in the order air conditioning, air, water,
        /// ground.
        /// </summary>
        public bool CompareType2Equal()
        {
            bool isEqual = false;
            var UpgradedHeating = new HeatingCooling();
            var heatingBase = new HeatingCooling();
            foreach (var heatingUpdates in h2k.GetUpgradesByType<HeatingCooling>())
            {
                UpgradedHeating = heatingUpdates;
            }
            // Same fallback as CompareType1Equal: a new HeatingCooling is used when the house has
            // no base.
            if (h2k.House.HeatingCooling != null)
            {
                heatingBase = h2k.House.HeatingCooling;
            }

            // Because air conditioning is tested first, a base and upgrade that both hold
            // AirConditioning are judged on it alone, and the heat-pump pairs are not examined.
            if (heatingBase.Type2.AirConditioning != null
            && UpgradedHeating.Type2.AirConditioning != null)
            {
                if (heatingBase.Type2.AirConditioning.Specifications.Efficiency.Value == UpgradedHeating.Type2.AirConditioning.Specifications.Efficiency.Value)
                {
                    isEqual = true;
                }
            }
            else if (heatingBase.Type2.AirHeatPump != null
            && UpgradedHeating.Type2.AirHeatPump != null)
            {
                // All four must match, so a changed cooling efficiency with an unchanged heating
                // efficiency still counts as different.
                if (heatingBase.Type2.AirHeatPump.Specifications.HeatingEfficiency == UpgradedHeating.Type2.AirHeatPump.Specifications.HeatingEfficiency
                && heatingBase.Type2.AirHeatPump.Specifications.CoolingEfficiency == UpgradedHeating.Type2.AirHeatPump.Specifications.CoolingEfficiency
                && heatingBase.Type2.AirHeatPump.Equipment.Function.Code == UpgradedHeating.Type2.AirHeatPump.Equipment.Function.Code
                && heatingBase.Type2.AirHeatPump.Equipment.Type.Code == UpgradedHeating.Type2.AirHeatPump.Equipment.Type.Code)
                {
                    isEqual = true;
                }
            }
            else if (heatingBase.Type2.WaterHeatPump != null
            && UpgradedHeating.Type2.WaterHeatPump != null)
            {
                // Water heat pumps use the same four-field test as air-source pumps.
                if (heatingBase.Type2.WaterHeatPump.Specifications.HeatingEfficiency == UpgradedHeating.Type2.WaterHeatPump.Specifications.HeatingEfficiency
                && heatingBase.Type2.WaterHeatPump.Specifications.CoolingEfficiency == UpgradedHeating.Type2.WaterHeatPump.Specifications.CoolingEfficiency
                && heatingBase.Type2.WaterHeatPump.Equipment.Function.Code == UpgradedHeating.Type2.WaterHeatPump.Equipment.Function.Code
                && heatingBase.Type2.WaterHeatPump.Equipment.Type.Code == UpgradedHeating.Type2.WaterHeatPump.Equipment.Type.Code)
                {
                    isEqual = true;
                }
            }
            else if (heatingBase.Type2.GroundHeatPump != null
            && UpgradedHeating.Type2.GroundHeatPump != null)
            {
                // Ground heat pumps are checked last and only when neither air nor water pumps are
                // present on both sides.
                if (heatingBase.Type2.GroundHeatPump.Specifications.HeatingEfficiency == UpgradedHeating.Type2.GroundHeatPump.Specifications.HeatingEfficiency
                && heatingBase.Type2.GroundHeatPump.Specifications.CoolingEfficiency == UpgradedHeating.Type2.GroundHeatPump.Specifications.CoolingEfficiency
                && heatingBase.Type2.GroundHeatPump.Equipment.Function.Code == UpgradedHeating.Type2.GroundHeatPump.Equipment.Function.Code
                && heatingBase.Type2.GroundHeatPump.Equipment.Type.Code == UpgradedHeating.Type2.GroundHeatPump.Equipment.Type.Code)
                {
                    isEqual = true;
                }
            }

            // False when no Type2 kind is present on both sides, so HeatingUpgrade then calls
            // HeatingType2.
            return isEqual;
        }
    }


}
