/*
 * Builds the hot water entry of an upgrade report. HotWaterUpgrade first checks whether the base
 * results and the UGR-prefixed upgrade results differ. If they do, it creates one UpgradeItem that
 * carries the rating reductions, priority, title, icon and advisor comments. It then passes the
 * upgrade and base primary components, and then the secondary ones, to WaterHeatingType and
 * DrainWaterHeatRecoveryUpgrade. Each of those appends an UpgradeOption (bullets, QR codes and
 * upgrade text) to the item's OptionList and returns whether it did, and those flags decide which
 * rationale paragraphs are written. The item reaches the caller's list only if some option was
 * appended; choices inside WaterHeatingType depend on the string codes of energy source, tank type
 * and energy factor, the EnergyStar flag and comparisons with the base component.
 */
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ResourcesLibrary.ERSReports;
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects.ERS
{
    /// <summary>
    /// Stateless helpers: every input comes through parameters, and the only things changed are the
    /// caller's UpgradeList and the UpgradeItem built for it.
    /// </summary>
    public static class WaterHeating
    {

        #region Upgrade

        /// <summary>
        /// Adds at most one hot water UpgradeItem to UpgradeList per call; both the base and
        /// upgrade HotWater components are read from h2k, while rating results come from
        /// ersProgram.
        /// </summary>
        public static void HotWaterUpgrade(ErsProgram ersProgram, ERSHouseOutput HouseOutput, HouseFile h2k, IList<UpgradeItem> UpgradeList)
        {
            // The upgrade rating string is parsed for the reduction figures and the
            // Settings.HotWater priority is read for Order, so both must be present before any
            // work starts.
            if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRHotWaterERSRating.Value)
                && h2k.EnergyUpgrades.Settings.HotWater != null)
            {
                // Tsv holds the base values next to their UGR-prefixed upgrade counterparts, which
                // the test below compares pairwise.
                TsvRes tsv = ersProgram.ErsResults.Tsv;
                // Work continues only if something changed: the overall rating, or the type, EF,
                // fuel or ENERGY STAR value of the primary or secondary system differs from its
                // UGR counterpart. If all nine pairs match, no item is produced.
                if (tsv.ERSRating.Value != ERSHouseBO.StringToFloat(ersProgram.ErsResults.Ers.UGRHotWaterERSRating.Value)
                    || tsv.pDHWType.Value != tsv.UGRDHWsysType.Value
                    || tsv.pDHWEF.Value != tsv.UGRDHWsysEF.Value
                    || tsv.pDHWFuel.Value != tsv.UGRDHWsysFuel.Value
                    || tsv.pDHWESTAR.Value != tsv.UGRpDHWESTAR.Value
                    || tsv.sDHWType.Value != tsv.UGRsDHWsysTYPE.Value
                    || tsv.sDHWEF.Value != tsv.UGRsDHWsysEF.Value
                    || tsv.sDHWFuel.Value != tsv.UGRsDHWsysFuel.Value
                    || tsv.sDHWESTAR.Value != tsv.UGRsDHWESTAR.Value)
                {
                    // The item is built before it is known whether any option will be found; it is
                    // simply not added at the end if none is.
                    UpgradeItem objUpgrade = new UpgradeItem();
                    // Only the first upgrade HotWater and the first base HotWater are used; either
                    // may be null, which the guards below check before reading Primary or
                    // Secondary.
                    HotWater hotWaterUpgrade = h2k.GetUpgradesByType<HotWater>().FirstOrDefault();
                    HotWater hotWaterBase = h2k.GetComponentsByType<HotWater>().FirstOrDefault();
                    // Reductions are base minus upgrade, so a lower rating after the upgrade gives
                    // a positive number: a base ERSRating of 120 and an upgrade rating string of
                    // "112.5" give 7.5. The HOC reduction is computed the same way from its own
                    // pair.
                    objUpgrade.SOCRatingReduction = (decimal)tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRHotWaterERSRating.Value);
                    objUpgrade.HOCRatingReduction = ERSHouseBO.setStringToDecimal(tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRHotWaterERSRating.Value);
                    // Order follows the hot water priority stored in the upgrade settings; the
                    // title, icon and advisor comments set next are fixed for hot water whatever
                    // options are found later.
                    objUpgrade.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.HotWater.priority);
                    objUpgrade.UpgradeType = UpgradeType.HotWater;
                    objUpgrade.Title = URLabels.s04_upgTitle_hotWater;
                    objUpgrade.Icon = ERSImages.RUR_image_dhw_icon;
                    objUpgrade.AdvisorComments = ersProgram.ErsOptions.RURComments.HotWaterSystem;
                    // These flags record whether any water heater option or any drain water heat
                    // recovery option was added, across both the primary and the secondary pass;
                    // they decide the Paragraph text below.
                    bool waterWaterHeatUpgrade = false;
                    bool addTwoBullets = false;
                    // The primary pass needs both primary components; if either side is missing,
                    // no primary option is produced and only the secondary pass can contribute.
                    if (hotWaterUpgrade != null && hotWaterUpgrade.Primary != null && hotWaterBase != null && hotWaterBase.Primary != null)
                    {
                        // primary is true here, so the heat pump branches read UGRDHWHPcop.
                        waterWaterHeatUpgrade = WaterHeatingType(hotWaterUpgrade.Primary, hotWaterBase.Primary, objUpgrade, ersProgram, true);
                        // Called whatever the water heater result was, so one item can hold both a
                        // water heater option and a drain water heat recovery option.
                        addTwoBullets = DrainWaterHeatRecoveryUpgrade(hotWaterUpgrade.Primary, hotWaterBase.Primary, objUpgrade);
                    }

                    // The secondary pass runs whenever the upgrade has a secondary system, even if
                    // the base has none.
                    if (hotWaterUpgrade != null && hotWaterUpgrade.Secondary != null)
                    {
                        // When the base has no secondary, a newly constructed HotWaterComponent is
                        // used as the base so the helpers still have one to compare against; its
                        // values are whatever that type's constructor gives.
                        HotWaterComponent hotWaterBaseSecondary = new HotWaterComponent();
                        if (hotWaterBase != null && hotWaterBase.Secondary != null)
                        {
                            hotWaterBaseSecondary = hotWaterBase.Secondary;
                        }
                        // Results are ORed into the flags, so a false from the secondary pass
                        // never clears a true from the primary pass; false as the last argument
                        // selects UGRsDHWHPcop for heat pumps.
                        if (WaterHeatingType(hotWaterUpgrade.Secondary, hotWaterBaseSecondary, objUpgrade, ersProgram, false))
                        {
                            waterWaterHeatUpgrade = true;
                        }
                        if (DrainWaterHeatRecoveryUpgrade(hotWaterUpgrade.Secondary, hotWaterBaseSecondary, objUpgrade))
                        {
                            addTwoBullets = true;
                        }
                    }

                    if (waterWaterHeatUpgrade)
                    {
                        // The water heater rationale is formatted with the water heating share
                        // from HouseOutput.EnergyInUse.ValuesPercent.
                        objUpgrade.Paragraph = string.Format(URLabels.s04_bullet_hotwaterrational, HouseOutput.EnergyInUse.ValuesPercent.WaterHeating);
                    }

                    if (addTwoBullets)
                    {
                        // When both kinds of option exist, the water heater paragraph gets a
                        // trailing space and a blank line before the drain recovery rationale,
                        // giving "A \n\nB". With drain recovery alone, the rationale is appended
                        // to whatever Paragraph already held.
                        if (waterWaterHeatUpgrade)
                        {
                            objUpgrade.Paragraph = string.Format("{0} \n\n", objUpgrade.Paragraph);// hard return
                        }                        
                        objUpgrade.Paragraph = string.Format("{0}{1}", objUpgrade.Paragraph, string.Format(URLabels.s04_rationale_drainWaterHeatRecovery, HouseOutput.EnergyInUse.ValuesPercent.WaterHeating));
                    }

                    // A changed result alone is not enough. If neither helper added an option, for
                    // example because the upgrade codes match no branch or show no gain over the
                    // base, the item is dropped.
                    if (objUpgrade.OptionList.Count > 0)
                    {
                        UpgradeList.Add(objUpgrade);
                    }
                }
            }
        }

        /// <summary>
        /// Tries to build one UpgradeOption for the upgraded water heater. The option is chosen by
        /// the upgrade component's EnergySource, TankType and EnergyFactor codes and its EnergyStar
        /// flag, and in most branches only when it beats the base EnergyFactor Value or
        /// ThermalEfficiency. Checked branch by branch, at most one branch fills the option in a
        /// call. If one does, the option is appended to upgrade.OptionList and true is returned.
        /// primary selects which heat pump COP result is read.
        /// </summary>
        private static bool WaterHeatingType(HotWaterComponent componentUpgrade, HotWaterComponent componentBase, UpgradeItem upgrade, ErsProgram ersProgram, bool primary)
        {
            // Stays empty unless the upgrade is ENERGY STAR; only the source "1"/tank "4" text and
            // the source "3"/tank "2" text take it as a format argument.
            string clearWaterESTAR = string.Empty;
            if (componentUpgrade.EnergyStar)
                clearWaterESTAR = URLabels.ENERGY_STAR;
            // One option object is shared by every branch; it is appended once, at the end, and
            // only if some branch set foundUpgrade.
            UpgradeOption optUpgrade = new UpgradeOption();
            bool foundUpgrade = false;

            // Source codes "2" and "4" share one decision tree. Its first if/else-if chain stops
            // at the first matching outer condition, even when that branch's inner comparison then
            // fails.
            if (componentUpgrade.EnergySource.Code.Equals("2") || componentUpgrade.EnergySource.Code.Equals("4"))
            {
                // Tank "11", ENERGY STAR, EF code "1" or "2", compared on EnergyFactor Value. If
                // this outer test matches but the base Value is not lower, no later else-if is
                // tried, and because tank "11" is in neither fallback list the call returns false.
                if (componentUpgrade.TankType.Code.Equals("11") && componentUpgrade.EnergyStar && (componentUpgrade.EnergyFactor.Code.Equals("1") || componentUpgrade.EnergyFactor.Code.Equals("2")))
                {
                    if (componentBase.EnergyFactor.Value < componentUpgrade.EnergyFactor.Value)
                    {
                        foundUpgrade = true;
                        // Value is the upgrade EnergyFactor Value, which is also the number
                        // formatted into the ENERGY STAR EF text below.
                        optUpgrade.Value = componentUpgrade.EnergyFactor.Value;
                        // Every tank "11" branch uses the same four bullet keys; only the texts
                        // behind them change.
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_EstarNGasCondHotWater1);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_EstarModelHotWater1);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_CondHotWater1);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater4", URLabels.s04_bullet_ComboHotWater1);
                        // Every branch in this method except the solar one adds these same two QR
                        // codes in this order, and only the first carries the guide text in
                        // italics.
                        QRImageOption qr = new QRImageOption();
                        qr.Text = URLabels.s04_HotWaterQRCode1Text;
                        qr.Url = URLabels.s04_HotWaterQRCode1URL;
                        qr.TextItalic = URLabels.Water_Heater_Guide;
                        optUpgrade.QRList.Add(qr);
                        qr = new QRImageOption();
                        qr.Text = URLabels.s04_HotWaterQRCode2Text;
                        qr.Url = URLabels.s04_HotWaterQRCode2URL;
                        optUpgrade.QRList.Add(qr);
                        optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr076_t002_ef_EnSt, optUpgrade.Value));
                    }
                }
                else if (componentUpgrade.TankType.Code.Equals("11") && componentUpgrade.EnergyStar && componentUpgrade.EnergyFactor.Code.Equals("3") && componentBase.EnergyFactor.ThermalEfficiency < componentUpgrade.EnergyFactor.ThermalEfficiency)
                {
                    // Tank "11", ENERGY STAR, EF code "3": the improvement test is folded into the
                    // else-if condition and uses ThermalEfficiency instead of EnergyFactor Value,
                    // and ThermalEfficiency is what gets reported.
                    foundUpgrade = true;
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_EstarNGasCondHotWater1);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_EstarModelHotWater1);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_CondHotWater1);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater4", URLabels.s04_bullet_ComboHotWater1);
                    QRImageOption qr = new QRImageOption();
                    qr.Text = URLabels.s04_HotWaterQRCode1Text;
                    qr.Url = URLabels.s04_HotWaterQRCode1URL;
                    qr.TextItalic = URLabels.Water_Heater_Guide;
                    optUpgrade.QRList.Add(qr);
                    qr = new QRImageOption();
                    qr.Text = URLabels.s04_HotWaterQRCode2Text;
                    qr.Url = URLabels.s04_HotWaterQRCode2URL;
                    optUpgrade.QRList.Add(qr);
                    optUpgrade.Value = componentUpgrade.EnergyFactor.ThermalEfficiency;
                    optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr076_t001_te, optUpgrade.Value));
                }
                else if (componentUpgrade.TankType.Code.Equals("11") && (componentUpgrade.EnergyFactor.Code.Equals("1") || componentUpgrade.EnergyFactor.Code.Equals("2")))
                {
                    // Same tank and EF codes as the first branch, but reached only when EnergyStar
                    // is false, because the ENERGY STAR case with these codes was caught by the
                    // first branch; the first two bullets use different texts.
                    if (componentBase.EnergyFactor.Value < componentUpgrade.EnergyFactor.Value)
                    {
                        foundUpgrade = true;
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_NGasTankHotWater1);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_ModelHotWater1);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_CondHotWater1);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater4", URLabels.s04_bullet_ComboHotWater1);
                        QRImageOption qr = new QRImageOption();
                        qr.Text = URLabels.s04_HotWaterQRCode1Text;
                        qr.Url = URLabels.s04_HotWaterQRCode1URL;
                        qr.TextItalic = URLabels.Water_Heater_Guide;
                        optUpgrade.QRList.Add(qr);
                        qr = new QRImageOption();
                        qr.Text = URLabels.s04_HotWaterQRCode2Text;
                        qr.Url = URLabels.s04_HotWaterQRCode2URL;
                        optUpgrade.QRList.Add(qr);
                        optUpgrade.Value = componentUpgrade.EnergyFactor.Value;
                        optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr076_t002_ef, optUpgrade.Value));
                    }
                }
                else if (componentUpgrade.TankType.Code.Equals("11") && componentUpgrade.EnergyFactor.Code.Equals("3") && componentBase.EnergyFactor.ThermalEfficiency < componentUpgrade.EnergyFactor.ThermalEfficiency)
                {
                    // Non-ENERGY STAR tank "11" with EF code "3", compared on ThermalEfficiency
                    // like its ENERGY STAR counterpart but reported with a different label.
                    foundUpgrade = true;
                    optUpgrade.Value = componentUpgrade.EnergyFactor.ThermalEfficiency;
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_NGasCondHotWater1);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_ModelHotWater1);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_CondHotWater1);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater4", URLabels.s04_bullet_ComboHotWater1);
                    QRImageOption qr = new QRImageOption();
                    qr.Text = URLabels.s04_HotWaterQRCode1Text;
                    qr.Url = URLabels.s04_HotWaterQRCode1URL;
                    qr.TextItalic = URLabels.Water_Heater_Guide;
                    optUpgrade.QRList.Add(qr);
                    qr = new QRImageOption();
                    qr.Text = URLabels.s04_HotWaterQRCode2Text;
                    qr.Url = URLabels.s04_HotWaterQRCode2URL;
                    optUpgrade.QRList.Add(qr);
                    optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr077_t001_te, optUpgrade.Value));
                }
                else if (componentUpgrade.TankType.Code.Equals("2") || componentUpgrade.TankType.Code.Equals("3") || componentUpgrade.TankType.Code.Equals("7") || componentUpgrade.TankType.Code.Equals("8") || componentUpgrade.TankType.Code.Equals("9") || componentUpgrade.TankType.Code.Equals("10"))
                {
                    // In this chain, tank codes "2", "3", "7", "8", "9" and "10" produce an option
                    // only for ENERGY STAR components with EF code "1" to "3" whose Value beats
                    // the base. Anything else with these tank codes goes on to the fallback below.
                    if (componentUpgrade.EnergyStar)
                    {
                        if (componentUpgrade.EnergyFactor.Code.Equals("1") || componentUpgrade.EnergyFactor.Code.Equals("2") || componentUpgrade.EnergyFactor.Code.Equals("3"))
                        {
                            if (componentBase.EnergyFactor.Value < componentUpgrade.EnergyFactor.Value)
                            {
                                foundUpgrade = true;
                                optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_NGasNonCondTankHotWater1);
                                optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_EstarModelHotWater1);
                                optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_ComboHotWater1);
                                QRImageOption qr = new QRImageOption();
                                qr.Text = URLabels.s04_HotWaterQRCode1Text;
                                qr.Url = URLabels.s04_HotWaterQRCode1URL;
                                qr.TextItalic = URLabels.Water_Heater_Guide;
                                optUpgrade.QRList.Add(qr);
                                qr = new QRImageOption();
                                qr.Text = URLabels.s04_HotWaterQRCode2Text;
                                qr.Url = URLabels.s04_HotWaterQRCode2URL;
                                optUpgrade.QRList.Add(qr);
                                optUpgrade.Value = componentUpgrade.EnergyFactor.Value;
                                optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr078_t001_ef, optUpgrade.Value));
                            }
                        }
                    }
                }

                // Fallback for the same tank list when nothing above succeeded, with a different
                // test. The EF Value need only differ from the base, higher or lower, and the base
                // must use another energy source code. For example, a base on source "2" with 0.6
                // and a non-ENERGY STAR upgrade on source "4" with 0.55 yields an option with
                // 0.55. An upgrade on the same source code yields nothing here.
                if (!foundUpgrade && (componentUpgrade.TankType.Code.Equals("2") || componentUpgrade.TankType.Code.Equals("3") || componentUpgrade.TankType.Code.Equals("7") || componentUpgrade.TankType.Code.Equals("8") || componentUpgrade.TankType.Code.Equals("9") || componentUpgrade.TankType.Code.Equals("10")))
                {
                    if (componentUpgrade.EnergyFactor.Code.Equals("1") || componentUpgrade.EnergyFactor.Code.Equals("2") || componentUpgrade.EnergyFactor.Code.Equals("3"))
                    {
                        if (componentBase.EnergyFactor.Value != componentUpgrade.EnergyFactor.Value && !componentBase.EnergySource.Code.Equals(componentUpgrade.EnergySource.Code))
                        {
                            foundUpgrade = true;
                            optUpgrade.Value = componentUpgrade.EnergyFactor.Value;
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_NGasNonCondTankHotWater1);
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_ModelHotWater1);
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_ComboHotWater1);
                            QRImageOption qr = new QRImageOption();
                            qr.Text = URLabels.s04_HotWaterQRCode1Text;
                            qr.Url = URLabels.s04_HotWaterQRCode1URL;
                            qr.TextItalic = URLabels.Water_Heater_Guide;
                            optUpgrade.QRList.Add(qr);
                            qr = new QRImageOption();
                            qr.Text = URLabels.s04_HotWaterQRCode2Text;
                            qr.Url = URLabels.s04_HotWaterQRCode2URL;
                            optUpgrade.QRList.Add(qr);
                            // Formatted with the upgrade Value through a label different from the
                            // ENERGY STAR branch.
                            optUpgrade.UpgradeText.Add(string.Format(URLabels.HWNewGasFire, optUpgrade.Value));
                        }
                    }
                }
                else if (componentUpgrade.TankType.Code.Equals("5") || componentUpgrade.TankType.Code.Equals("6") || componentUpgrade.TankType.Code.Equals("12"))
                {
                    // This block is the else of the fallback if, so it is tried whenever that test
                    // fails. For tank codes "5", "6" and "12", nothing earlier can match, so in
                    // practice it runs for every component with those codes. It needs ENERGY STAR,
                    // EF code "1" to "3" and a Value above the base.
                    if (componentUpgrade.EnergyStar)
                    {
                        if (componentUpgrade.EnergyFactor.Code.Equals("1") || componentUpgrade.EnergyFactor.Code.Equals("2") || componentUpgrade.EnergyFactor.Code.Equals("3"))
                        {
                            if (componentBase.EnergyFactor.Value < componentUpgrade.EnergyFactor.Value)
                            {
                                foundUpgrade = true;
                                optUpgrade.Value = componentUpgrade.EnergyFactor.Value;
                                // These tank codes get five bullet keys instead of four.
                                optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_EstarNGasTanklessHotWater1);
                                optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_ModelHotWater2);
                                optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_ModelHotWater3);
                                optUpgrade.BulletTextList.Add("s04_bullet_hotwater4", URLabels.s04_bullet_ModelHotWater4);
                                optUpgrade.BulletTextList.Add("s04_bullet_hotwater5", URLabels.s04_bullet_TanklessHotWater1);
                                QRImageOption qr = new QRImageOption();
                                qr.Text = URLabels.s04_HotWaterQRCode1Text;
                                qr.Url = URLabels.s04_HotWaterQRCode1URL;
                                qr.TextItalic = URLabels.Water_Heater_Guide;
                                optUpgrade.QRList.Add(qr);
                                qr = new QRImageOption();
                                qr.Text = URLabels.s04_HotWaterQRCode2Text;
                                qr.Url = URLabels.s04_HotWaterQRCode2URL;
                                optUpgrade.QRList.Add(qr);
                                optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr081_t001_ef, optUpgrade.Value));
                            }
                        }
                    }
                }

                // Runs when the ENERGY STAR branch produced nothing. Because it repeats the same
                // EF code and Value tests, it can only succeed for non-ENERGY STAR components; it
                // uses a different first and fourth bullet and a different label.
                if (!foundUpgrade && (componentUpgrade.TankType.Code.Equals("5") || componentUpgrade.TankType.Code.Equals("6") || componentUpgrade.TankType.Code.Equals("12")))
                {
                    if (componentUpgrade.EnergyFactor.Code.Equals("1") || componentUpgrade.EnergyFactor.Code.Equals("2") || componentUpgrade.EnergyFactor.Code.Equals("3"))
                    {
                        if (componentBase.EnergyFactor.Value < componentUpgrade.EnergyFactor.Value)
                        {
                            foundUpgrade = true;
                            optUpgrade.Value = componentUpgrade.EnergyFactor.Value;
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_NGasTanklessHotWater1);
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_ModelHotWater2);
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_ModelHotWater3);
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater4", URLabels.s04_bullet_ModelHotWater4_1);
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater5", URLabels.s04_bullet_TanklessHotWater1);
                            QRImageOption qr = new QRImageOption();
                            qr.Text = URLabels.s04_HotWaterQRCode1Text;
                            qr.Url = URLabels.s04_HotWaterQRCode1URL;
                            qr.TextItalic = URLabels.Water_Heater_Guide;
                            optUpgrade.QRList.Add(qr);
                            qr = new QRImageOption();
                            qr.Text = URLabels.s04_HotWaterQRCode2Text;
                            qr.Url = URLabels.s04_HotWaterQRCode2URL;
                            optUpgrade.QRList.Add(qr);
                            optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr082_t001_ef, optUpgrade.Value));
                        }
                    }
                }
            }

            // Source "1" with tank "4" is reported without any comparison against the base. Its
            // text receives the ENERGY STAR string rather than a number, although Value is still
            // set from EnergyFactor Value.
            if (componentUpgrade.EnergySource.Code.Equals("1") && componentUpgrade.TankType.Code.Equals("4"))
            {
                foundUpgrade = true;
                optUpgrade.Value = componentUpgrade.EnergyFactor.Value;
                optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_ElecTanklessHotWater1);
                optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_ModelHotWater5);
                optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_ElecTanklessHotWater2);
                optUpgrade.BulletTextList.Add("s04_bullet_hotwater4", URLabels.s04_bullet_TanklessHotWater1);
                QRImageOption qr = new QRImageOption();
                qr.Text = URLabels.s04_HotWaterQRCode1Text;
                qr.Url = URLabels.s04_HotWaterQRCode1URL;
                qr.TextItalic = URLabels.Water_Heater_Guide;
                optUpgrade.QRList.Add(qr);
                qr = new QRImageOption();
                qr.Text = URLabels.s04_HotWaterQRCode2Text;
                qr.Url = URLabels.s04_HotWaterQRCode2URL;
                optUpgrade.QRList.Add(qr);
                optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr083_t001_tanklesselectric, clearWaterESTAR));
            }

            if (componentUpgrade.EnergySource.Code.Equals("1") && componentUpgrade.TankType.Code.Equals("7") && componentUpgrade.EnergyStar)
            {
                // Source "1" tank "7" needs a positive COP result for the slot being processed:
                // UGRDHWHPcop when primary is true, UGRsDHWHPcop otherwise. Neither the EF codes
                // nor the base component are consulted.
                if ((ersProgram.ErsResults.Tsv.UGRDHWHPcop.Value > decimal.Zero & primary) || (ersProgram.ErsResults.Tsv.UGRsDHWHPcop.Value > decimal.Zero && primary != true))
                {
                    foundUpgrade = true;
                    // The reported value is that COP times 0.9, so a COP of 3.0 gives 2.7.
                    optUpgrade.Value = ((primary ? ersProgram.ErsResults.Tsv.UGRDHWHPcop.Value : ersProgram.ErsResults.Tsv.UGRsDHWHPcop.Value) * (decimal).9);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_HeatPumpHotWater1);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_HeatPumpHotWater2);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_HeatPumpHotWater3);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater4", URLabels.s04_bullet_HeatPumpHotWater4);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater5", URLabels.s04_bullet_HeatPumpHotWater5);
                    QRImageOption qr = new QRImageOption();
                    qr.Text = URLabels.s04_HotWaterQRCode1Text;
                    qr.Url = URLabels.s04_HotWaterQRCode1URL;
                    qr.TextItalic = URLabels.Water_Heater_Guide;
                    optUpgrade.QRList.Add(qr);
                    qr = new QRImageOption();
                    qr.Text = URLabels.s04_HotWaterQRCode2Text;
                    qr.Url = URLabels.s04_HotWaterQRCode2URL;
                    optUpgrade.QRList.Add(qr);
                    optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr084_t001_heatpump, optUpgrade.Value));
                }
            }
            else if (componentUpgrade.EnergySource.Code.Equals("1") && componentUpgrade.TankType.Code.Equals("7"))
            {
                // Same COP test as the ENERGY STAR branch above, reached only for components where
                // EnergyStar is false.
                if ((ersProgram.ErsResults.Tsv.UGRDHWHPcop.Value > decimal.Zero & primary) || (ersProgram.ErsResults.Tsv.UGRsDHWHPcop.Value > decimal.Zero && primary != true))
                {
                    // Always true here, since ENERGY STAR components with these codes took the
                    // branch above. Compared with that branch, this one differs only in its third
                    // bullet and its label.
                    if (componentUpgrade.EnergyStar != true)
                    {
                        foundUpgrade = true;
                        optUpgrade.Value = ((primary ? ersProgram.ErsResults.Tsv.UGRDHWHPcop.Value : ersProgram.ErsResults.Tsv.UGRsDHWHPcop.Value) * (decimal).9);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_HeatPumpHotWater1);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_HeatPumpHotWater2);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_HeatPumpHotWater6);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater4", URLabels.s04_bullet_HeatPumpHotWater4);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater5", URLabels.s04_bullet_HeatPumpHotWater5);
                        QRImageOption qr = new QRImageOption();
                        qr.Text = URLabels.s04_HotWaterQRCode1Text;
                        qr.Url = URLabels.s04_HotWaterQRCode1URL;
                        qr.TextItalic = URLabels.Water_Heater_Guide;
                        optUpgrade.QRList.Add(qr);
                        qr = new QRImageOption();
                        qr.Text = URLabels.s04_HotWaterQRCode2Text;
                        qr.Url = URLabels.s04_HotWaterQRCode2URL;
                        optUpgrade.QRList.Add(qr);
                        optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr085_t001_heatpump, optUpgrade.Value));
                    }
                }
            }

            // Source "1" tanks "2" and "3". EF codes "1" and "2" need a higher EnergyFactor Value
            // than the base, while EF code "3" needs only a positive StandbyHeatLoss and does not
            // look at the base.
            if (componentUpgrade.EnergySource.Code.Equals("1"))
            {
                if (componentUpgrade.TankType.Code.Equals("2") || componentUpgrade.TankType.Code.Equals("3"))
                {
                    if (componentUpgrade.EnergyFactor.Code.Equals("1") || componentUpgrade.EnergyFactor.Code.Equals("2"))
                    {
                        if (componentBase.EnergyFactor.Value < componentUpgrade.EnergyFactor.Value)
                        {
                            foundUpgrade = true;
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_ElecTankHotWater1);
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_ElectTankHotWater2);
                            optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_ModelHotWater6);
                            QRImageOption qr = new QRImageOption();
                            qr.Text = URLabels.s04_HotWaterQRCode1Text;
                            qr.Url = URLabels.s04_HotWaterQRCode1URL;
                            qr.TextItalic = URLabels.Water_Heater_Guide;
                            optUpgrade.QRList.Add(qr);
                            qr = new QRImageOption();
                            qr.Text = URLabels.s04_HotWaterQRCode2Text;
                            qr.Url = URLabels.s04_HotWaterQRCode2URL;

                            optUpgrade.Value = componentUpgrade.EnergyFactor.ThermalEfficiency;
                            optUpgrade.QRList.Add(qr);
                            optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr086_t002_tankelectric, componentUpgrade.EnergyFactor.Value));
                        }
                    }
                    else if (componentUpgrade.EnergyFactor.Code.Equals("3") && componentUpgrade.EnergyFactor.StandbyHeatLoss > decimal.Zero)
                    {
                        foundUpgrade = true;
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_ElecTankHotWater1);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_ElectTankHotWater2);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_ModelHotWater6);
                        QRImageOption qr = new QRImageOption();
                        qr.Text = URLabels.s04_HotWaterQRCode1Text;
                        qr.Url = URLabels.s04_HotWaterQRCode1URL;
                        qr.TextItalic = URLabels.Water_Heater_Guide;
                        optUpgrade.QRList.Add(qr);
                        qr = new QRImageOption();
                        qr.Text = URLabels.s04_HotWaterQRCode2Text;
                        qr.Url = URLabels.s04_HotWaterQRCode2URL;
                        optUpgrade.QRList.Add(qr);
                        optUpgrade.Value = componentUpgrade.EnergyFactor.ThermalEfficiency;
                        // With StandbyHeatLossMode 1, TankVolume Value times StandbyHeatLoss times
                        // 0.432 is passed to the BTU/h-to-kW conversion: volume 180 and loss 1.5
                        // give 116.64 before conversion. Any other mode prints the stored loss
                        // unchanged.
                        decimal standbyHeatLoss = componentUpgrade.EnergyFactor.StandbyHeatLoss;
                        if (componentUpgrade.EnergyFactor.StandbyHeatLossMode == 1)
                        {
                            standbyHeatLoss = Conversions.BritishThermalUnitPerHourToKiloWatts(componentUpgrade.TankVolume.Value * componentUpgrade.EnergyFactor.StandbyHeatLoss * (decimal).432);
                        }

                        optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr086_t001_tankelectric, standbyHeatLoss));
                    }
                }
            }

            if (componentUpgrade.EnergySource.Code.Equals("3") && componentUpgrade.TankType.Code.Equals("2"))
            {
                // Source "3" tank "2": EF codes "1" to "3" with a Value above the base. The label
                // receives both the ENERGY STAR string and the Value.
                if (componentUpgrade.EnergyFactor.Code.Equals("1") || componentUpgrade.EnergyFactor.Code.Equals("2") || componentUpgrade.EnergyFactor.Code.Equals("3"))
                {
                    if (componentBase.EnergyFactor.Value < componentUpgrade.EnergyFactor.Value)
                    {
                        foundUpgrade = true;
                        optUpgrade.Value = componentUpgrade.EnergyFactor.Value;
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_OilTankHotWater1);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_ModelHotWater7);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_ComboHotWater1);
                        optUpgrade.BulletTextList.Add("s04_bullet_hotwater5", URLabels.s04_bullet_OilTankHotWater2);
                        QRImageOption qr = new QRImageOption();
                        qr.Text = URLabels.s04_HotWaterQRCode1Text;
                        qr.Url = URLabels.s04_HotWaterQRCode1URL;
                        qr.TextItalic = URLabels.Water_Heater_Guide;
                        optUpgrade.QRList.Add(qr);
                        qr = new QRImageOption();
                        qr.Text = URLabels.s04_HotWaterQRCode2Text;
                        qr.Url = URLabels.s04_HotWaterQRCode2URL;
                        optUpgrade.QRList.Add(qr);
                        optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr087_t001_oil, clearWaterESTAR, optUpgrade.Value));
                    }

                }
            }

            if (componentUpgrade.EnergySource.Code.Equals("6") && componentUpgrade.TankType.Code.Equals("2"))
            {
                // Both ratings start at zero and stay there when the matching Solar object is
                // missing. Ratings are divided by 1000, so a base without Solar and an upgrade
                // rated 2500 compare 0 < 2.5.
                decimal hpBaseRating = new decimal();
                decimal hpUpgradeRating = new decimal();
                if (componentBase.Solar != null)
                {
                    hpBaseRating = componentBase.Solar.Rating / 1000;
                }

                if (componentUpgrade.Solar != null)
                {
                    hpUpgradeRating = componentUpgrade.Solar.Rating / 1000;
                }

                // Only an increase counts; equal ratings give no option.
                if (hpBaseRating < hpUpgradeRating)
                {
                    foundUpgrade = true;
                    optUpgrade.Value = componentUpgrade.Solar.Rating / 1000;
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater1", URLabels.s04_bullet_SolarlHotWater1);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater2", URLabels.s04_bullet_SolarlHotWater2);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater3", URLabels.s04_bullet_SolarlHotWater3);
                    optUpgrade.BulletTextList.Add("s04_bullet_hotwater4", URLabels.s04_bullet_SolarlHotWater4);
                    QRImageOption qr = new QRImageOption();
                    // This branch adds only the second QR code, without the guide text the other
                    // branches attach.
                    qr.Text = URLabels.s04_HotWaterQRCode2Text;
                    qr.Url = URLabels.s04_HotWaterQRCode2URL;
                    optUpgrade.QRList.Add(qr);
                    optUpgrade.UpgradeText.Add(string.Format(URLabels.s03_fr089_t001_solar, optUpgrade.Value));
                }
            }

            // The option is attached here, in one place, so callers only need the return value to
            // set their flags.
            if (foundUpgrade)
                upgrade.OptionList.Add(optUpgrade);

            return foundUpgrade;
        }

        /// <summary>
        /// Determines whether to report drain water heat recovery
        /// </summary>
        /// <param name="componentUpgrade">The component upgrade.</param>
        /// <param name="componentBase">The component base.</param>
        /// <param name="upgrade">The upgrade.</param>
        private static bool DrainWaterHeatRecoveryUpgrade(HotWaterComponent componentUpgrade, HotWaterComponent componentBase, UpgradeItem upgrade)
        {
            // Follows the same pattern as WaterHeatingType, with its own option object appended to
            // the same UpgradeItem.
            bool returnVal = false;
            UpgradeOption optUpgrade = new UpgradeOption();

            // Nothing is reported unless the upgrade component flags drain water heat recovery.
            if (componentUpgrade.HasDrainWaterHeatRecovery)
            {
                // A missing DrainWaterHeatRecovery object counts as zero effectiveness on either
                // side. Adding recovery where the base had none, such as 0 against 42, yields an
                // option with Value 42; equal or lower effectiveness yields nothing.
                decimal baseEffectiveness = componentBase.DrainWaterHeatRecovery != null ? componentBase.DrainWaterHeatRecovery.Effectiveness : decimal.Zero;
                decimal upgradeEffectiveness = componentUpgrade.DrainWaterHeatRecovery != null ? componentUpgrade.DrainWaterHeatRecovery.Effectiveness : decimal.Zero;
                if (baseEffectiveness < upgradeEffectiveness)
                {
                    returnVal = true;
                    optUpgrade.Value = upgradeEffectiveness;
                    optUpgrade.UpgradeText.Add(string.Format(URLabels.s04_upgRec_hotWater_dwhr, optUpgrade.Value));
                    // These bullet keys differ from the water heater keys, and the first QR code
                    // here is not the water heater guide code.
                    optUpgrade.BulletTextList.Add("s04_bullet_drainWaterHeatRecovery1", URLabels.s04_bullet_DWHRHotWater1);
                    optUpgrade.BulletTextList.Add("s04_bullet_drainWaterHeatRecovery2", URLabels.s04_bullet_DWHRHotWater2);
                    optUpgrade.BulletTextList.Add("s04_bullet_drainWaterHeatRecovery3", URLabels.s04_bullet_DWHRHotWater3);
                    QRImageOption qr = new QRImageOption();
                    qr.Text = URLabels.s04_QRCode36Text;
                    qr.Url = URLabels.s04_QRCode36URL;
                    optUpgrade.QRList.Add(qr);
                    qr = new QRImageOption();
                    qr.Text = URLabels.s04_HotWaterQRCode2Text;
                    qr.Url = URLabels.s04_HotWaterQRCode2URL;
                    optUpgrade.QRList.Add(qr);
                }
            }

            // Because the caller calls WaterHeatingType first, this option lands after any water
            // heater option added for the same component.
            if (returnVal)
                upgrade.OptionList.Add(optUpgrade);

            return returnVal;
        }
        #endregion

    }
}
