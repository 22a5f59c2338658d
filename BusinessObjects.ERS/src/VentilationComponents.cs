/*
 * Builds the ventilation entry of the upgrade recommendations from a house file and its computed
 * ratings. VentilationUpgrade pairs each ventilation upgrade with the current ventilation
 * component that has the same Id and reduces both to a ventilation summary through
 * CalculateVentilation. It then compares type code, Energy Star flag and efficiencies to pick one
 * of two bullet-text sets. Options that meet neither test are dropped, and the UpgradeItem reaches
 * the caller's list only if at least one option was kept.
 */
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ResourcesLibrary.ERSReports;
using System;
using System.Collections.Generic;
using System.Linq;
using static BusinessObjects.ERS.ERSHouseInput;

namespace BusinessObjects.ERS
{
    public static class VentilationComponents
    {
        public static void VentilationUpgrade(ErsProgram ersProgram, HouseFile h2k, IList<UpgradeItem> UpgradeList)
        {
            // Runs only when an upgraded ventilation rating string exists and ventilation upgrade
            // settings are present; otherwise the list is left unchanged.
            if (!string.IsNullOrEmpty(ersProgram.ErsResults.Ers.UGRVentilationERSRating.Value) && h2k.EnergyUpgrades.Settings.Ventilation != null)
            {
                var IsShow = false;
                var h2kupgrade = h2k.GetUpgradesByType<Ventilation>();
                var h2kcomponents = h2k.GetComponentsByType<Ventilation>();
                if (h2kupgrade.Count > 0)
                {
                    var upgradeValues = new UpgradeItem();
                    var option = new UpgradeOption();
                    upgradeValues.UpgradeType = UpgradeType.Ventilation;
                    upgradeValues.Order = Convert.ToInt32(h2k.EnergyUpgrades.Settings.Ventilation.priority);
                    // Rating reductions are current minus upgraded values, e.g. a current rating
                    // of 150 and an upgraded one of 120 give 30 for SOC; HOC is computed the same
                    // way from its own pair.
                    upgradeValues.SOCRatingReduction = (decimal)ersProgram.ErsResults.Tsv.ERSRating.Value - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.UGRVentilationERSRating.Value);
                    upgradeValues.HOCRatingReduction = ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Tsv.HOCERSRating.Value) - ERSHouseBO.setStringToDecimal(ersProgram.ErsResults.Ers.HOCUGRVentilationERSRating.Value);
                    upgradeValues.Title = URLabels.action_ventilation;
                    upgradeValues.Paragraph = URLabels.s04_bullet_ventilationrational;
                    upgradeValues.Icon = ERSImages.RUR_image_ventilation_icon;
                    upgradeValues.AdvisorComments = ersProgram.ErsOptions.RURComments.VentilationSystem;

                    ventilation upgradecomponents, components;
                    foreach (var upgradeComponent in h2kupgrade)
                    {
                        // Matches the current component by Id; FirstOrDefault yields null when no
                        // current component shares that Id.
                        var component = h2kcomponents.FirstOrDefault(x => x.Id.Equals(upgradeComponent.Id));
                        upgradecomponents = CalculateVentilation(upgradeComponent);
                        components = CalculateVentilation(component);
                        
                       
                        // A fresh option per upgrade component keeps each option's bullet
                        // dictionary and QR list separate; the option created before the loop is
                        // replaced here.
                        option = new UpgradeOption();
                        var qrImage = new QRImageOption();

                        qrImage.Text = URLabels.s04_VentilationQRCode1Text;
                        qrImage.Url = URLabels.s04_VentilationQRCode1URL;
                        qrImage.TextItalic = URLabels.Heat_Recovery_Ventilators;
                        option.QRList.Add(qrImage);

                        qrImage = new QRImageOption();
                        qrImage.Text = URLabels.s04_VentilationQRCode2Text;
                        qrImage.Url = URLabels.s04_VentilationQRCode2URL;
                        option.QRList.Add(qrImage);

                        // Energy Star case: the upgrade has type code "1" and is Energy Star,
                        // while the current system is not type "1".
                        if (upgradecomponents.isEnergyStar && upgradecomponents.type == "1" && components.type != "1")
                        {
                            IsShow = true;

                            //Adding all the remaining fields into the Dictionary
                            option.BulletTextList.Add("s04_bullet_ventilationestar1", URLabels.s04_bullet_ventilationestar1);
                            option.BulletTextList.Add("s04_bullet_ventilationestar2", URLabels.s04_bullet_ventilationestar2);
                            option.BulletTextList.Add("s04_bullet_ventilationestar3", URLabels.s04_bullet_ventilationestar3);
                            option.BulletTextList.Add("s04_bullet_ventilationestar4", URLabels.s04_bullet_ventilationestar4);
                            option.BulletTextList.Add("s04_bullet_ventilationestar5", URLabels.s04_bullet_ventilationestar5);

                            option.UpgradeText.Add(URLabels.s04_upgRec_ventilation_estarHviHrv);
                            upgradeValues.OptionList.Add(option);
                        }
                        else if (!upgradecomponents.isEnergyStar && upgradecomponents.type == "1" && components.type != "1" || (components.efficiency_level < upgradecomponents.efficiency_level
                            || components.efficiency_Second < upgradecomponents.efficiency_Second) && (upgradecomponents.type == "1" && components.type == "1"))
                        {
                            IsShow = true;

                            //Adding all the remaining fields into the Dictionary
                            option.UpgradeText.Add(URLabels.s04_upgRec_ventilation_HviHrv);
                            option.BulletTextList.Add("s04_bullet_ventilation1", URLabels.s04_bullet_ventilation1);
                            option.BulletTextList.Add("s04_bullet_ventilation2", URLabels.s04_bullet_ventilation2);
                            option.BulletTextList.Add("s04_bullet_ventilation3", URLabels.s04_bullet_ventilation3);
                            option.BulletTextList.Add("s04_bullet_ventilation4", URLabels.s04_bullet_ventilation4);
                            option.BulletTextList.Add("s04_bullet_ventilation5", URLabels.s04_bullet_ventilation5);
                            upgradeValues.OptionList.Add(option);
                        }
                    }
                    // Built options that matched neither branch are discarded, and the item itself
                    // is added only if some option matched.
                    if (IsShow)
                    {
                        UpgradeList.Add(upgradeValues);
                    }
                }
            }
        }

        /// <summary>
        /// Summarizes a Ventilation component from its whole-house ventilators with type code "1".
        /// Each match overwrites the previous one, so the last match wins; with no match, a new,
        /// unfilled ventilation is returned.
        /// </summary>
        public static ventilation CalculateVentilation(Ventilation Component)
        {
            ventilation upgradeventitilationvalue = new ventilation();
            foreach (var obj in Component.WholeHouseVentilatorList)
            {
                if (obj.VentilatorType.Code == "1")
                {
                    upgradeventitilationvalue = new ventilation();
                    upgradeventitilationvalue.airflow_rate = obj.SupplyFlowrate;
                    // The cfm field is the supply flow scaled by 2.11888, e.g. 50 becomes 105.944.
                    upgradeventitilationvalue.airflow_ratecfm = upgradeventitilationvalue.airflow_rate * 2.11888m;
                    // Efficiencies come from the first Hrv in the list, not necessarily from the
                    // ventilator being examined.
                    var val1 = (Hrv)Component.WholeHouseVentilatorList.Where(v => v.GetType() == typeof(Hrv)).FirstOrDefault();
                    upgradeventitilationvalue.efficiency_level = val1.Efficiency1;
                    upgradeventitilationvalue.efficiency_Second = val1.Efficiency2;
                    upgradeventitilationvalue.EfficiencyUnit = "%";
                    upgradeventitilationvalue.isEnergyStar = obj.IsEnergyStar;
                    upgradeventitilationvalue.isHVI = obj.IsHomeVentilatingInstituteCertified;
                    // Uses English text only for the exact culture string en-CA; any other value
                    // takes French.
                    upgradeventitilationvalue.name = ERSHouseUpgrade.CultureLanguageStatic == "en-CA" ? obj.VentilatorType.English : obj.VentilatorType.French;
                    upgradeventitilationvalue.type = obj.VentilatorType.Code;
                }
            }
            return upgradeventitilationvalue;
        }
    }
}
