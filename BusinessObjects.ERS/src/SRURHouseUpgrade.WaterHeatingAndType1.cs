/*
 * Builds the hot-water, water-conservation and type 1 heating parts of an upgrade report by
 * comparing an upgrade house component with its base counterpart. Each builder fills a new
 * UpgradeOption with formatted SRURLabels text and bullet entries, and appends it to the given
 * UpgradeItem's OptionList only when it finds a qualifying difference. The hot-water builders also
 * return whether they added an option. WaterConservation instead builds and returns its own
 * UpgradeItem from the program results held by the class. HeatingType1 hands off to exactly one
 * heating handler, picked by which type 1 system the upgrade holds.
 */
using System;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ResourcesLibrary.ERSReports;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace BusinessObjects.ERS
{
	public partial class SRURHouseUpgrade
	{
		/// <summary>
		/// Adds at most one hot-water option. The component must have changed, and its energy
		/// source, tank type and energy factor codes must match one of the branches below. The
		/// result is true only when an option was added to upgrade.OptionList; it is false when
		/// nothing changed or no branch matched. The primary flag matters only to the heat pump
		/// branch.
		/// </summary>
		private bool WaterHeatingType(HotWaterComponent componentUpgrade, HotWaterComponent componentBase,
			UpgradeItem upgrade, ErsProgram ersProgram, bool primary)
		{
			var op = new UpgradeOption();

			var textAdded = false;
			// The same EFterm label is passed into every EF-based text, so one component's wording
			// always uses either the UEF or the EF term.
			var EFterm = componentUpgrade.EnergyFactor.isUniform ? SRURLabels.UEF : SRURLabels.EF;

			// This is the change test, repeated in DHWcomponentsEqual: either the base is missing
			// or at least one listed field differs. Energy factor values are compared after
			// rounding to 3 decimals, so 0.6204 and 0.6199 both become 0.620 and count as equal.
			if (componentUpgrade != null &&
			    (componentBase == null || (componentBase != null &&
			                               (componentBase.EnergySource.Code != componentUpgrade.EnergySource.Code ||
			                                componentBase.TankType.Code != componentUpgrade.TankType.Code ||
			                                componentBase.TankVolume.Value != componentUpgrade.TankVolume.Value ||
			                                componentBase.TankVolume.Code != componentUpgrade.TankVolume.Code ||
			                                componentBase.EnergyFactor.Code != componentUpgrade.EnergyFactor.Code ||
			                                Math.Round(componentBase.EnergyFactor.Value, 3) !=
			                                Math.Round(componentUpgrade.EnergyFactor.Value, 3) ||
			                                componentBase.EnergyFactor.InputCapacity !=
			                                componentUpgrade.EnergyFactor.InputCapacity ||
			                                componentBase.TankLocation.Code != componentUpgrade.TankLocation.Code ||
			                                componentBase.InsulatingBlanket != componentUpgrade.InsulatingBlanket ||
			                                componentBase.FlueDiameter != componentUpgrade.FlueDiameter ||
			                                componentBase.EnergyStar != componentUpgrade.EnergyStar ||
			                                componentBase.EcoEnergy != componentUpgrade.EcoEnergy ||
			                                componentBase.PilotEnergy != componentUpgrade.PilotEnergy ||
			                                componentBase.EquipmentInformation.Manufacturer !=
			                                componentUpgrade.EquipmentInformation.Manufacturer ||
			                                componentBase.EquipmentInformation.Model !=
			                                componentUpgrade.EquipmentInformation.Model))))
			{
				// This first branch has no textAdded guard because nothing can have matched before
				// it. It covers tank code 11 with energy factor code 1 or 2, and the next branch
				// covers tank code 11 with code 3.
				if (componentUpgrade.EnergySource.Code.Equals("2") || componentUpgrade.EnergySource.Code.Equals("4"))
					if (componentUpgrade.TankType.Code.Equals("11"))
						if (componentUpgrade.EnergyFactor.Code.Equals("1") ||
						    componentUpgrade.EnergyFactor.Code.Equals("2"))
						{
							textAdded = true;
							op.Value = componentUpgrade.EnergyFactor.Value;
							op.UpgradeText.Add(string.Format(
								SRURLabels.Hot_Water_System_Upgrade_gas_condensing_tank_EF, EFterm, op.Value));
						}

				// Each branch runs only while textAdded is still false, so the first matching branch
				// wins and sets the text. Reordering the branches changes which wording a
				// component gets when it matches more than one.
				if (!textAdded && (componentUpgrade.EnergySource.Code.Equals("2") || componentUpgrade.EnergySource.Code.Equals("4")))
					if (componentUpgrade.TankType.Code.Equals("11") && componentUpgrade.EnergyFactor.Code.Equals("3"))
					{
						textAdded = true;
						// With energy factor code 3, the thermal efficiency is reported instead of
						// the energy factor value.
						op.Value = componentUpgrade.EnergyFactor.ThermalEfficiency;
						op.UpgradeText.Add(
							string.Format(SRURLabels.Hot_Water_System_Upgrade_gas_condensing_tank_TE, op.Value));
					}

				if (!textAdded && (componentUpgrade.EnergySource.Code.Equals("2") || componentUpgrade.EnergySource.Code.Equals("4")))
					if (componentUpgrade.TankType.Code.Equals("2") || componentUpgrade.TankType.Code.Equals("3") ||
					    componentUpgrade.TankType.Code.Equals("7") || componentUpgrade.TankType.Code.Equals("8") ||
					    componentUpgrade.TankType.Code.Equals("9") || componentUpgrade.TankType.Code.Equals("10"))
						if (componentUpgrade.EnergyFactor.Code.Equals("1") ||
						    componentUpgrade.EnergyFactor.Code.Equals("2"))
						{
							textAdded = true;
							op.Value = componentUpgrade.EnergyFactor.Value;
							op.UpgradeText.Add(
								string.Format(SRURLabels.Hot_Water_System_Upgrade_gas_tank, EFterm, op.Value));
						}

				if (!textAdded && (componentUpgrade.EnergySource.Code.Equals("2") || componentUpgrade.EnergySource.Code.Equals("4")))
					if (componentUpgrade.TankType.Code.Equals("5") || componentUpgrade.TankType.Code.Equals("6") ||
					    componentUpgrade.TankType.Code.Equals("12"))
						if (componentUpgrade.EnergyFactor.Code.Equals("1") ||
						    componentUpgrade.EnergyFactor.Code.Equals("2"))
						{
							textAdded = true;
							op.Value = componentUpgrade.EnergyFactor.Value;
							op.UpgradeText.Add(string.Format(
								SRURLabels.Hot_Water_System_Upgrade_gas_tankless, EFterm, op.Value));
						}

				// When this branch matches, the else block is skipped entirely. When an earlier
				// branch already matched, the else block still runs, but every branch inside it is
				// guarded by !textAdded.
				if (!textAdded && componentUpgrade.EnergySource.Code.Equals("1") && componentUpgrade.TankType.Code.Equals("4"))
				{
					textAdded = true;
					op.Value = componentUpgrade.EnergyFactor.Value;
					op.UpgradeText.Add(string.Format(SRURLabels.Hot_Water_System_Upgrade_electric_tankless));
				}
				else
				{
					if (!textAdded && componentUpgrade.EnergySource.Code.Equals("1"))
						if (componentUpgrade.TankType.Code.Equals("6") || componentUpgrade.TankType.Code.Equals("7"))
						{
							textAdded = true;
							// The reported value is a result from the ERS run, not a component
							// field. primary chooses between the UGRDHWHPcop and UGRsDHWHPcop
							// results, and the result is scaled by 0.9, so 3.0 is reported as 2.7.
							op.Value = (primary
								         ? ersProgram.ErsResults.Tsv.UGRDHWHPcop.Value
								         : ersProgram.ErsResults.Tsv.UGRsDHWHPcop.Value) *
							           0.9M;
							op.UpgradeText.Add(
								string.Format(SRURLabels.Hot_Water_System_Upgrade_electric_heat_pump, EFterm, op.Value));
						}

					// This branch only applies when a standby loss is given.
					if (!textAdded && componentUpgrade.EnergySource.Code.Equals("1"))
						if (componentUpgrade.TankType.Code.Equals("2") || componentUpgrade.TankType.Code.Equals("3"))
							if (componentUpgrade.EnergyFactor.Code.Equals("3") &&
							    componentUpgrade.EnergyFactor.StandbyHeatLoss > 0)
							{
								textAdded = true;
								op.Value = componentUpgrade.EnergyFactor.ThermalEfficiency;
								var StandHourly = componentUpgrade.EnergyFactor.StandbyHeatLoss;
								// In mode 1 the stored loss is turned into an hourly figure before
								// formatting: tank volume times loss times 0.432, converted from
								// Btu/h to kW. For example, volume 180 and loss 0.5 give 38.88
								// Btu/h, which is then converted. In any other mode the stored
								// value is shown as is.
								if (componentUpgrade.EnergyFactor.StandbyHeatLossMode == 1)
									StandHourly =
										Conversions.BritishThermalUnitPerHourToKiloWatts(
											componentUpgrade.TankVolume.Value * componentUpgrade.EnergyFactor
												.StandbyHeatLoss * 0.432M);
								op.UpgradeText.Add(
									string.Format(SRURLabels.Hot_Water_System_Upgrade_electric_tank, StandHourly));
							}

					if (!textAdded && componentUpgrade.EnergySource.Code.Equals("1"))
						if (componentUpgrade.TankType.Code.Equals("2") || componentUpgrade.TankType.Code.Equals("3"))
							if (componentUpgrade.EnergyFactor.Code.Equals("1") ||
							    componentUpgrade.EnergyFactor.Code.Equals("2"))
							{
								textAdded = true;
								op.Value = componentUpgrade.EnergyFactor.Value;
								op.UpgradeText.Add(
									string.Format(SRURLabels.Hot_Water_System_Upgrade_electric_tank_EF,
										EFterm, op.Value));
							}

					// This branch matches only energy source code 3 with tank code 2. Any
					// combination no branch matches leaves textAdded false, so no option is added.
					if (!textAdded && componentUpgrade.EnergySource.Code.Equals("3") && componentUpgrade.TankType.Code.Equals("2"))
						if (componentUpgrade.EnergyFactor.Code.Equals("1") ||
						    componentUpgrade.EnergyFactor.Code.Equals("2"))
						{
							textAdded = true;
							op.Value = componentUpgrade.EnergyFactor.Value;
							op.UpgradeText.Add(
								string.Format(SRURLabels.Hot_Water_System_Upgrade_oil_tank, EFterm, op.Value));
						}
				}
			}

			// Both hot-water bullets are attached only once some text exists. This keeps a
			// bullet-only option out of the list.
			if (textAdded)
			{
				op.BulletTextList.Add("Hot_Water_System_Bullet1", SRURLabels.Hot_Water_System_Bullet1);
				op.BulletTextList.Add(SRURLabels.Hot_Water_System_Bullet2_URL, SRURLabels.Hot_Water_System_Bullet2);

				//op specifications are all loaded in the list
				upgrade.OptionList.Add(op);
			}

			return textAdded;
		}


		/// <summary>
		/// Returns false when the upgrade exists and either the base is missing or the change test
		/// from WaterHeatingType finds a difference. Otherwise it returns true, and that includes
		/// the case where componentUpgrade is null.
		/// </summary>
		private static bool DHWcomponentsEqual(HotWaterComponent componentUpgrade, HotWaterComponent componentBase)
		{
			var equal = true;
			if (componentUpgrade != null &&
			    (componentBase == null || (componentBase != null &&
			                               (componentBase.EnergySource.Code != componentUpgrade.EnergySource.Code ||
			                                componentBase.TankType.Code != componentUpgrade.TankType.Code ||
			                                componentBase.TankVolume.Value != componentUpgrade.TankVolume.Value ||
			                                componentBase.TankVolume.Code != componentUpgrade.TankVolume.Code ||
			                                componentBase.EnergyFactor.Code != componentUpgrade.EnergyFactor.Code ||
			                                Math.Round(componentBase.EnergyFactor.Value, 3) !=
			                                Math.Round(componentUpgrade.EnergyFactor.Value, 3) ||
			                                componentBase.EnergyFactor.InputCapacity !=
			                                componentUpgrade.EnergyFactor.InputCapacity ||
			                                componentBase.TankLocation.Code != componentUpgrade.TankLocation.Code ||
			                                componentBase.InsulatingBlanket != componentUpgrade.InsulatingBlanket ||
			                                componentBase.FlueDiameter != componentUpgrade.FlueDiameter ||
			                                componentBase.EnergyStar != componentUpgrade.EnergyStar ||
			                                componentBase.EcoEnergy != componentUpgrade.EcoEnergy ||
			                                componentBase.PilotEnergy != componentUpgrade.PilotEnergy ||
			                                componentBase.EquipmentInformation.Manufacturer !=
			                                componentUpgrade.EquipmentInformation.Manufacturer ||
			                                componentBase.EquipmentInformation.Model !=
			                                componentUpgrade.EquipmentInformation.Model))))
				equal = false;

			return equal;
		}

		private static bool SolarWaterHeatRecoveryUpgrade(HotWaterComponent componentUpgrade,
			HotWaterComponent componentBase, UpgradeItem upgrade)
		{
			var fSolar = false;
			var solarOption = new UpgradeOption();
			// Because && binds tighter than ||, this reads as (the upgrade is solar code 6 and the
			// base is not) or (both are solar and the solar ratings differ). A non-solar upgrade
			// never produces an option.
			if (componentUpgrade.EnergySource.Code.Equals("6") && !componentBase.EnergySource.Code.Equals("6") ||
			    componentUpgrade.EnergySource.Code.Equals("6") && componentBase.EnergySource.Code.Equals("6") &&
			    componentBase.Solar.Rating != componentUpgrade.Solar.Rating)
			{
				fSolar = true;
				// The rating is divided by 1000 before formatting, so a rating of 3000 is shown as
				// 3.
				solarOption.Value = (componentUpgrade.Solar.Rating / 1000);
				solarOption.UpgradeText.Add(string.Format(SRURLabels.Hot_Water_System_Upgrade_solar, solarOption.Value));
			}

			if (fSolar)
			{
				//Jira_Defect_3586 fix bulletLists
				solarOption.BulletTextList.Add("Hot_Water_System_Bullet1", SRURLabels.Hot_Water_System_Bullet1);
				solarOption.BulletTextList.Add(SRURLabels.Hot_Water_System_Bullet2_URL, SRURLabels.Hot_Water_System_Bullet2);

				upgrade.OptionList.Add(solarOption);
			}

			return fSolar;
		}

		private bool DrainWaterHeatRecoveryUpgrade(HotWaterComponent componentUpgrade,
			HotWaterComponent componentBase, UpgradeItem upgrade)
		{
			var fDrain = false;
			var option = new UpgradeOption();
			// This matches when the upgrade has drain water heat recovery and the base or its
			// recovery data is missing. It also matches when both have it and something differs:
			// preheat shower tank, effectiveness, connected units, the hot-water component's
			// manufacturer or model, or the efficiency code, which is checked only when the
			// upgrade's code is "2".
			if (componentUpgrade.DrainWaterHeatRecovery != null &&
			    (componentBase == null || componentBase.DrainWaterHeatRecovery == null) ||
			    componentUpgrade.DrainWaterHeatRecovery != null && componentBase.DrainWaterHeatRecovery != null &&
			    (componentUpgrade.DrainWaterHeatRecovery.PreheatShowerTank !=
			     componentBase.DrainWaterHeatRecovery.PreheatShowerTank ||
			     componentUpgrade.DrainWaterHeatRecovery.Effectiveness !=
			     componentBase.DrainWaterHeatRecovery.Effectiveness ||
			     componentUpgrade.DrainWaterHeatRecovery.Efficiency.Code.Equals("2") &&
			     componentUpgrade.DrainWaterHeatRecovery.Efficiency.Code !=
			     componentBase.DrainWaterHeatRecovery.Efficiency.Code ||
			     componentUpgrade.EquipmentInformation.Manufacturer !=
			     componentBase.EquipmentInformation.Manufacturer ||
			     componentUpgrade.EquipmentInformation.Model != componentBase.EquipmentInformation.Model ||
			     componentUpgrade.ConnectedUnitsDwhr != componentBase.ConnectedUnitsDwhr))
			{
				// Inside this block the upgrade's recovery data is non-null in every matching
				// case, so the effectiveness itself is what gets reported.
				var eff = componentUpgrade.DrainWaterHeatRecovery != null
					? componentUpgrade.DrainWaterHeatRecovery.Effectiveness
					: 0;
				fDrain = true;
				option.Value = eff;
				option.UpgradeText.Add(
					string.Format(SRURLabels.Hot_Water_System_Upgrade_drain_recovery, option.Value));
				//Jira_Defect_3586 fix bulletLists
				option.BulletTextList.Add("Hot_Water_System_Bullet1", SRURLabels.Hot_Water_System_Bullet1);
				option.BulletTextList.Add(SRURLabels.Hot_Water_System_Bullet2_URL, SRURLabels.Hot_Water_System_Bullet2);
			}

			if (fDrain)
			{
				upgrade.OptionList.Add(option);
			}

			return fDrain;
		}

		public UpgradeItem WaterConservation()
		{
			UpgradeItem upgradeItem = null;
			// An item is built only when the ULFTOILETS result is positive and exceeds LFTOILETS.
			// Otherwise the method returns null, so callers must handle a missing item.
			if (ersProgram.ErsResults.Tsv.ULFTOILETS.Value > 0 &&
			    ersProgram.ErsResults.Tsv.ULFTOILETS.Value > ersProgram.ErsResults.Tsv.LFTOILETS.Value)
			{
				//Toilets
				upgradeItem = new UpgradeItem
				{
					Title = SRURLabels.Water_Conservation_Measures_title,
					Icon = ERSImages.RUR_Image_ToiletIcon,
					UpgradeType = BusinessObjects.ERS.UpgradeType.WaterConservation,
					Paragraph = SRURLabels.Water_Conservation_Action,
					AdvisorComments = ersProgram.ErsOptions.RURComments.WaterConservation
				};

				var subItem = new UpgradeOption();
				// The count in the text is the difference between the two results. For example, 3
				// and 1 give 2, which uses the plural label with 2 filled in, while a difference
				// of exactly 1 uses the singular label with no number.
				var toiletsDifferenceInt =
					ersProgram.ErsResults.Tsv.ULFTOILETS.Value - ersProgram.ErsResults.Tsv.LFTOILETS.Value;
				if (toiletsDifferenceInt == 1)
				{
					subItem.UpgradeText.Add(SRURLabels.Water_Conservation_Upgrade_one);
				}
				else if (toiletsDifferenceInt > 1)
				{
					subItem.UpgradeText.Add(string.Format(SRURLabels.Water_Conservation_Upgrade_many,
						toiletsDifferenceInt));
				}

				// The bullet is added on every path through this block, even when neither text
				// branch applied.
				subItem.BulletTextList.Add("Water_Conservation_Bullet1", SRURLabels.Water_Conservation_Bullet1);
				upgradeItem.OptionList.Add(subItem);
			}

			return upgradeItem;
		}

		/// <summary>
		/// Only the first non-null system is handled, checked in this order: baseboards, furnace,
		/// boiler, combo heating/DHW, then P9. If the upgrade holds none of them, nothing is added
		/// to upgradeItem.
		/// </summary>
		public void HeatingType1(Type1 type1Upgrade, Type1 type1Base, UpgradeItem upgradeItem, ErsProgram ersProgram)
		{
			if (type1Upgrade.Baseboards != null)
				Baseboard(type1Upgrade, type1Base, upgradeItem);
			else if (type1Upgrade.Furnace != null)
				Furnace(type1Upgrade, type1Base, upgradeItem);
			else if (type1Upgrade.Boiler != null)
				Boiler(type1Upgrade, type1Base, upgradeItem);
			else if (type1Upgrade.ComboHeatDhw != null)
				ComboDHW(type1Upgrade, type1Base, upgradeItem);
			else if (type1Upgrade.P9 != null)
				P9heating(type1Upgrade, type1Base, upgradeItem);
		}

		private void P9heating(Type1 type1Upgrade, Type1 type1Base, UpgradeItem upgradeItem)
		{
			var op = new UpgradeOption();
			// This matches when the upgrade has a P9 system and either the base has none or one of
			// the listed P9 fields differs. type1Base.P9 is read here, so the base Type1 must not
			// be null.
			if (type1Upgrade.P9 != null && type1Base.P9 == null || type1Upgrade.P9 != null && type1Base.P9 != null &&
			    (type1Upgrade.P9.NumberOfSystems != type1Base.P9.NumberOfSystems ||
			     type1Upgrade.P9.ThermalPerformanceFactor != type1Base.P9.ThermalPerformanceFactor ||
			     type1Upgrade.P9.SpaceHeatingCapacity != type1Base.P9.SpaceHeatingCapacity ||
			     type1Upgrade.P9.SpaceHeatingEfficiency != type1Base.P9.SpaceHeatingEfficiency ||
			     type1Upgrade.P9.WaterHeatingPerformanceFactor != type1Base.P9.WaterHeatingPerformanceFactor ||
			     type1Upgrade.P9.EquipmentInformation.Manufacturer !=
			     type1Base.P9.EquipmentInformation.Manufacturer ||
			     type1Upgrade.P9.EquipmentInformation.Model != type1Base.P9.EquipmentInformation.Model))
			{
				// The text shows the thermal performance factor only. The three heating bullets go
				// with it, and the option reaches the item only when this change test matches; the
				// method returns nothing to say whether it did.
				op.UpgradeText.Add(string.Format(SRURLabels.Heating_System_Upgrade_CSA_P9_11_combo,
					type1Upgrade.P9.ThermalPerformanceFactor));
				//Jira_Defect_3586 Fix BulletList
				op.BulletTextList.Add("Heating_System_Bullet1", SRURLabels.Heating_System_Bullet1);
				op.BulletTextList.Add("Heating_System_Bullet2", SRURLabels.Heating_System_Bullet2);
				op.BulletTextList.Add(SRURLabels.Heating_System_Bullet3_URL, SRURLabels.Heating_System_Bullet3);


				upgradeItem.OptionList.Add(op);
			}
		}
	}
}
