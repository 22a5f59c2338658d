/*
 * Fills the Tsv and Ers records of this.ErsRes for one house evaluation and returns that object.
 * CalculateTSV first hands the result houses and both flags to PopulateFromH2K, then runs a fixed
 * series of void helpers that write grouped fields, then assigns the remaining fields one at a
 * time. The sources are socHouse, socUpgradeHouse, their result sets, the reference results and
 * the options. Several later assignments read fields written earlier in the same run, so statement
 * order matters: NLR reads AIR50P and HSEVOL, and most upgrade fields fall back to their base
 * field. When the NBC scope test passes, it also derives intensity, improvement, tier and
 * greenhouse-gas figures from the result houses tagged SOC and Reference.
 */
namespace ca.pelleria.gc.VELVARIX.ERS
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using HouseFileLibrary;
    using HouseFileLibrary.Components;
    using HouseFileLibrary.Components.HotWaterComponents;
    using H2kResources = HouseFileLibrary.H2kResources;
    using HouseFileLibrary.Components.ResultsComponents;
    using Resources;


    public partial class ErsTSV
    {
        /// <summary>
        /// Returns this.ErsRes after writing into it, so the caller gets the same instance, not a
        /// copy. A second call on one object writes over the same fields, and a conditionally set
        /// field such as NLR keeps its earlier value when its condition fails. Inside this method
        /// the two flags reach only PopulateFromH2K. resultHouses must hold at least one house with
        /// results, because the NLR formulas index resultHouses[0].AllResults[0] directly.
        /// </summary>
        public ErsResults CalculateTSV(List<HouseFile> resultHouses, bool useRocHouse, bool useRocUpgradeHouse)
        {
            // Runs before every other step and is the only step given both flags. Everything after
            // it reads instance state such as socHouse, the base lists and the result sets, and
            // reads resultHouses directly only for surface areas and the NBC loop.
            this.PopulateFromH2K(resultHouses, useRocHouse, useRocUpgradeHouse);

            // Each base-house helper is followed by its UGR counterpart. They return nothing and
            // write into ErsRes, so their output is seen only through the result object. Moving
            // one below a direct assignment that reads its fields would change that assignment's
            // input.
            this.DomesticHotWater();

            this.EnergyConsumptionFuel();

            this.UGRDomesticHotWater();

            this.UGREnergyConsumptionFuel();

            this.HVIEQUIPandCenVentSysType();

            this.UGRHVIEQUIPandCenVentSysType();

            this.DrainWaterHeatRecovery();

            this.UGRDrainWaterHeatRecovery();

            this.Type1HeatingSystem();

            this.UGRType1HeatingSystem();

            this.HeatingSysValues();

            this.Type2SysValues();

            this.UGRType2SysValues();

            this.SupplementarySys1Values();

            this.SupplementarySys2Values();

            this.UGRSupplementarySys1Values();

            this.UGRSupplementarySys2Values();

            this.MostUsedWindowCode();

            this.UGRMostUsedWindowCode();

            this.AirQualityFields();

            this.UGRAirQualityFields();

            this.GetInfo();

            // the below were at the end after the RSEREF
            this.ErsRes.Tsv.YearBuilt.Value = this.YearBuilt();
            // From here each Tsv field is filled either from a helper or by copying straight from
            // socHouse.ProgramInformation and House.Specifications. The .English members pick the
            // English text of those values.
            this.ErsRes.Tsv.ClientCity.Value = this.ClientCity();
            this.ErsRes.Tsv.ClientAddr.Value = this.socHouse.ProgramInformation.Client.StreetAddress.Street;
            this.ErsRes.Tsv.Builder.Value = this.socHouse.ProgramInformation.File.Identification;
            this.ErsRes.Tsv.HouseRegion.Value = this.socHouse.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory;
            this.ErsRes.Tsv.WeatherLoc.Value = this.WeatherLoc();
            this.ErsRes.Tsv.EntryBy.Value = this.socHouse.ProgramInformation.File.EnteredBy;
            this.ErsRes.Tsv.ClientName.Value = this.ClientName();
            this.ErsRes.Tsv.Telephone.Value = this.socHouse.ProgramInformation.Client.Telephone;
            this.ErsRes.Tsv.FloorArea.Value = this.FloorArea();
            this.ErsRes.Tsv.Footprint.Value = this.Footprint();
            this.ErsRes.Tsv.TypeOfHouse.Value = this.socHouse.House.Specifications.HouseType.English;
            this.ErsRes.Tsv.CeilIns.Value = this.CeilIns();
            this.ErsRes.Tsv.FndWallIns.Value = this.FndWallIns();
            this.ErsRes.Tsv.MainWallIns.Value = this.MainWallIns();
            this.ErsRes.Tsv.Storeys.Value = this.socHouse.House.Specifications.Storeys.English;
            this.ErsRes.Tsv.TotalOccupants.Value = this.TotalOccupants();
            this.ErsRes.Tsv.PlanShape.Value = this.socHouse.House.Specifications.PlanShape.English;
            // Element [0] of TemperaturesBaseList and NaturalAirInfiltrationBaseList is read here
            // and again below, so both must hold at least one entry by this point or indexing
            // throws.
            this.ErsRes.Tsv.TBSMNT.Value = this.TemperaturesBaseList[0].Basement.HeatingSetPoint;
            this.ErsRes.Tsv.TMAIN.Value = this.TemperaturesBaseList[0].MainFloors.DaytimeHeatingSetPoint;
            this.ErsRes.Tsv.HSEVOL.Value = this.NaturalAirInfiltrationBaseList[0].Specifications.House.Volume;
            this.ErsRes.Tsv.AIR50P.Value = this.AIR50P();
            this.ErsRes.Tsv.LEAKAR.Value = this.NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.LeakageArea;
            // NLR is computed only for the building types and house types accepted by the three
            // branches below. In every other case no branch assigns it and it keeps whatever value
            // the record already had. All three branches use the same formula and differ only in
            // when it applies.
            if (this.socHouse.House.Specifications.BuildingType == building_types.SiteBuiltDwelling)
            {
                // For a site-built dwelling the ratio is computed when the common surface area is
                // non-zero. With a zero common area it is still computed unless the house type is
                // one of the four attached or apartment members of H2kResources.HouseTypes listed
                // here.
                if ((this.NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea != 0m)
                    || ((H2kResources.HouseTypes)this.socHouse.House.Specifications.HouseType != H2kResources.HouseTypes.ApartmentNonMurb
                        && (H2kResources.HouseTypes)this.socHouse.House.Specifications.HouseType != H2kResources.HouseTypes.DoubleSemiDetached
                        &&
                        (H2kResources.HouseTypes)this.socHouse.House.Specifications.HouseType
                        != H2kResources.HouseTypes.RowHouseEndUnit
                        && (H2kResources.HouseTypes)this.socHouse.House.Specifications.HouseType != H2kResources.HouseTypes.RowHouseMiddleUnit))
                {
                    // Formula trace: AIR50P 3, HSEVOL 400, BuildingSurfaceArea 300 and common area
                    // 0 give 3 × 400 × 1000 / (3600 × 300) = 1,200,000 / 1,080,000, which rounds
                    // to 1.111. AIR50P and HSEVOL must already be assigned above, which is why
                    // this block follows them.
                    this.ErsRes.Tsv.NLR.Value = Math.Round(
                        (this.ErsRes.Tsv.AIR50P.Value * this.ErsRes.Tsv.HSEVOL.Value * 1000)
                        / (3600m
                           * (resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea
                              + this.NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea)),
                        3);
                }
            }
            else if (this.socHouse.House.Specifications.BuildingType == building_types.SingleDetachedComponent)
            {
                // For this building type only a strictly positive common surface area qualifies,
                // so a zero or negative area leaves NLR unassigned.
                if (this.NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea > 0m)
                {
                    this.ErsRes.Tsv.NLR.Value = Math.Round(
                        (this.ErsRes.Tsv.AIR50P.Value * this.ErsRes.Tsv.HSEVOL.Value * 1000)
                        / (3600m
                           * (resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea
                              + this.NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea)),
                        3);
                }
            }
            else if (this.socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding)
            {
                // For multi-unit buildings the house type is read as H2kResources.HouseTypesMurb,
                // not HouseTypes. A zero common area excludes the three attached or row members
                // listed, and a non-zero area always qualifies.
                if ((this.NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea != 0m)
                    || ((H2kResources.HouseTypesMurb)this.socHouse.House.Specifications.HouseType
                        != H2kResources.HouseTypesMurb.ApartmentRow
                        && (H2kResources.HouseTypesMurb)this.socHouse.House.Specifications.HouseType
                        != H2kResources.HouseTypesMurb.AttachedDuplex
                        && (H2kResources.HouseTypesMurb)this.socHouse.House.Specifications.HouseType
                        != H2kResources.HouseTypesMurb.AttachedTriplex))
                {
                    this.ErsRes.Tsv.NLR.Value = Math.Round(
                        (this.ErsRes.Tsv.AIR50P.Value * this.ErsRes.Tsv.HSEVOL.Value * 1000)
                        / (3600m
                           * (resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea
                              + this.NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea)),
                        3);
                }
            }

            // Registration is a fixed literal, not derived from the house.
            this.ErsRes.Tsv.Registration.Value = "EXPERT_VERSN";
            this.ErsRes.Tsv.ProgramName.Value = this.ProgramName();
            this.ErsRes.Tsv.EGHSpaceEnergy.Value = this.EGHSpaceEnergy();
            // The cost helpers take a result set as a parameter, so the same EGHFcost methods
            // serve both the base results here and socResultUpgrade further down.
            this.ErsRes.Tsv.EGHFcostElec.Value = this.EGHFcostElec(this.socResultBase);
            this.ErsRes.Tsv.EGHFcostNGas.Value = this.EGHFcostNGas(this.socResultBase);
            this.ErsRes.Tsv.EGHFcostOil.Value = this.EGHFcostOil(this.socResultBase);
            this.ErsRes.Tsv.EGHFcostProp.Value = this.EGHFcostProp(this.socResultBase);
            this.ErsRes.Tsv.EGHFcostTotal.Value = this.EGHFcostTotal(this.socResultBase);
            this.ErsRes.Tsv.EGHHLAir.Value = this.EGHHLAir();
            this.ErsRes.Tsv.EGHHLFound.Value = this.EGHHLFound();
            this.ErsRes.Tsv.EGHHLCeiling.Value = this.EGHHLCeiling();
            this.ErsRes.Tsv.EGHHLWalls.Value = this.EGHHLWalls();
            this.ErsRes.Tsv.EGHHLWinDoor.Value = this.EGHHLWinDoor();
            this.ErsRes.Tsv.UGRCeilIns.Value = this.UGRCeilIns();
            this.ErsRes.Tsv.UGRFndIns.Value = this.UGRFndIns();
            this.ErsRes.Tsv.UGRWallIns.Value = this.UGRWallIns();
            // Same helpers as the base costs above, now given socResultUpgrade, so the upgrade
            // cost fields are computed by identical logic.
            this.ErsRes.Tsv.UGRFcostElec.Value = this.EGHFcostElec(this.socResultUpgrade);
            this.ErsRes.Tsv.UGRFcostNGas.Value = this.EGHFcostNGas(this.socResultUpgrade);
            this.ErsRes.Tsv.UGRFcostOil.Value = this.EGHFcostOil(this.socResultUpgrade);
            this.ErsRes.Tsv.UGRFcostProp.Value = this.EGHFcostProp(this.socResultUpgrade);
            this.ErsRes.Tsv.UGRFcostTotal.Value = this.EGHFcostTotal(this.socResultUpgrade);
            this.ErsRes.Tsv.UGRAir50Pa.Value = this.UGRAir50Pa();
            this.ErsRes.Tsv.UGRHLAir.Value = this.UGRHLAir();
            this.ErsRes.Tsv.UGRHLFound.Value = this.UGRHLFound();
            this.ErsRes.Tsv.UGRHLCeiling.Value = this.UGRHLCeiling();
            this.ErsRes.Tsv.UGRHLWalls.Value = this.UGRHLWalls();
            this.ErsRes.Tsv.UGRHLWinDoor.Value = this.UGRHLWinDoor();
            // The postal code goes through ValidatePostalCode together with the error message for
            // this field. The mailing postal code below uses the same method with its own message,
            // so the two codes are reported separately.
            this.ErsRes.Tsv.ClientPcode.Value = this.ValidatePostalCode(
                this.socHouse.ProgramInformation.Client.StreetAddress.PostalCode,
                ErrorMessages.InvalidClientPcode);
            this.ErsRes.Tsv.EntryDate.Value = this.EntryDate();
            this.ErsRes.Tsv.EGHFurnaceAEC.Value = this.EGHFurnaceAEC();
            this.ErsRes.Tsv.UGRFurnaceAEC.Value = this.UGRFurnaceAEC();
            this.ErsRes.Tsv.EGHDesHtLoss.Value = this.EGHDesHtLoss();
            this.ErsRes.Tsv.UGRDesHtLoss.Value = this.UGRDesHtLoss();
            this.ErsRes.Tsv.EGHFurSeasEff.Value = this.EGHFurSeasEff();
            this.ErsRes.Tsv.UGRFurSeasEff.Value = this.UGRFurSeasEff();
            this.ErsRes.Tsv.EGHHLExposedFlr.Value = this.EGHHLExposedFlr();
            this.ErsRes.Tsv.UGRHLExposedFlr.Value = this.UGRHLExposedFlr();
            this.ErsRes.Tsv.EGHInExposedFlr.Value = this.EGHInExposedFlr();
            this.ErsRes.Tsv.UGRInExposedFlr.Value = this.UGRInExposedFlr();
            this.ErsRes.Tsv.PreviousFileID.Value = this.socHouse.ProgramInformation.File.PreviousFileId;
            this.ErsRes.Tsv.ApplicationNumber.Value = this.socHouse.ProgramInformation.File.ApplicationNumber;
            this.ErsRes.Tsv.HomeownerAuthorizationID.Value =
                this.socHouse.ProgramInformation.File.HomeownerAuthorizationId;
            this.ErsRes.Tsv.MailAddr.Value = this.socHouse.ProgramInformation.Client.MailingAddress.Street;
            this.ErsRes.Tsv.MailCity.Value = this.socHouse.ProgramInformation.Client.MailingAddress.City.Text;
            this.ErsRes.Tsv.MailRegion.Value = this.socHouse.ProgramInformation.Client.MailingAddress.ProvinceOrTerritory;
            this.ErsRes.Tsv.MailPCode.Value = this.ValidatePostalCode(
                this.socHouse.ProgramInformation.Client.MailingAddress.PostalCode,
                ErrorMessages.InvalidMailPCode);
            this.ErsRes.Tsv.TaxNumber.Value = this.socHouse.ProgramInformation.File.TaxNumber;
            this.ErsRes.Tsv.Ownership.Value = this.socHouse.ProgramInformation.File.Ownership.English;
            this.ErsRes.Tsv.DepressExhaust.Value = this.DepressExhaust();
            this.ErsRes.Tsv.BuilderName.Value = this.socHouse.ProgramInformation.File.BuilderName;
            // Wood cost follows the same pattern as the other fuels: one helper, called once with
            // the base result set and once with the upgrade result set.
            this.ErsRes.Tsv.EGHFcostWood.Value = this.EGHFcostWood(this.socResultBase);
            this.ErsRes.Tsv.UGRFcostWood.Value = this.EGHFcostWood(this.socResultUpgrade);
            // OTC and the fields assigned to fixed zeros or empty strings further down are written
            // as constants rather than computed, so they hold the same value for every house.
            this.ErsRes.Tsv.OTC.Value = string.Empty;
            this.ErsRes.Tsv.Vermiculite.Value = this.options.Main.Vermiculite.English;
            this.ErsRes.Tsv.Justify.Value = this.Justify();
            this.ErsRes.Tsv.PonyWallExists.Value = this.PonyWallExists();
            this.ErsRes.Tsv.BasementFloorAr.Value = this.BasementFloorAr();
            this.ErsRes.Tsv.WalkoutFloorAr.Value = this.WalkoutFloorAr();
            this.ErsRes.Tsv.CrawlSpFloorAr.Value = this.CrawlSpFloorAr();
            this.ErsRes.Tsv.SlabFloorArea.Value = this.SlabFloorArea();
            this.ErsRes.Tsv.BlowerDoorTest.Value = this.BlowerDoorTest();
            this.ErsRes.Tsv.FireplaceDamp1.Value = this.FireplaceDamp1();
            this.ErsRes.Tsv.FireplaceDamp2.Value = this.FireplaceDamp2();
            this.ErsRes.Tsv.TotalVentSupply.Value = this.TotalVentSupply();
            this.ErsRes.Tsv.TotalVentExh.Value = this.TotalVentExh();

            // Added to remove UGRTD code
            this.ErsRes.Tsv.UGRTotalVentSup.Value = this.UGRTotalVentSup();
            this.ErsRes.Tsv.UGRTotalVentExh.Value = this.UGRTotalVentExh();

            // Added for service contract purposes
            this.ErsRes.Tsv.Credit_PV.Value = this.Credit_PV();
            this.ErsRes.Tsv.Credit_Wind.Value = this.Credit_Wind();

            // Added for service contract purposes
            this.ErsRes.Tsv.UGRCredit_PV.Value = this.UGRCredit_PV();
            this.ErsRes.Tsv.UGRCredit_Wind.Value = this.UGRCredit_Wind();
            // The credits are fixed at zero, unlike the PV and wind credits just above, which come
            // from helpers.
            this.ErsRes.Tsv.Credit_Thermost.Value = 0.0m;
            this.ErsRes.Tsv.Credit_Vent.Value = 0.0m;
            this.ErsRes.Tsv.Credit_Garage.Value = 0.0m;
            this.ErsRes.Tsv.Credit_Lighting.Value = 0.0m;
            this.ErsRes.Tsv.Credit_EGH.Value = 0.0m;
            this.ErsRes.Tsv.Credit_Oth1Oth2.Value = 0.0m;
            this.ErsRes.Tsv.kWPV.Value = this.kW();
            this.ErsRes.Tsv.UGRkWPV.Value = this.UGRkW();
            this.ErsRes.Tsv.BatteryStorage.Value = this.batteryStorage();
            this.ErsRes.Tsv.UGRBatteryStorage.Value = this.UGRbatteryStorage();

            this.ErsRes.Tsv.HRVEFF0C.Value = this.HRVEFF0C();
            // The MURB fields start as zero or empty here. Some are overwritten later in this
            // method for multi-unit or single-detached-component buildings: BaseloadsMURB is
            // reassigned, and the upgrade hot-water counts are reassigned when upgrades exist.
            // These defaults must therefore stay above those later blocks.
            this.ErsRes.Tsv.UnitsMURB.Value = 0;
            this.ErsRes.Tsv.AddressListMURB.Value = string.Empty;
            this.ErsRes.Tsv.VisitedUnits.Value = 0;
            this.ErsRes.Tsv.BaseloadsMURB.Value = default(decimal);
            this.ErsRes.Tsv.MURBHtSystemDis.Value = string.Empty;
            this.ErsRes.Tsv.IndFurnaceType.Value = string.Empty;
            this.ErsRes.Tsv.IndFurSSEff.Value = string.Empty;
            this.ErsRes.Tsv.IndFurnaceFuel.Value = string.Empty;
            this.ErsRes.Tsv.UGRIndFurnaceTp.Value = string.Empty;
            this.ErsRes.Tsv.UGRIndFurSSEff.Value = string.Empty;
            this.ErsRes.Tsv.UGRIndFurnaceFu.Value = string.Empty;

            // Added per change 256
            if (this.options.Main.ApplyReducedOperatingConditions && this.options.ReducedOperatingConditions.IsEnergyStar)
            {
                // ESTAR is "Performance" only when reduced operating conditions are applied and
                // the Energy Star option is set as well. Either flag false gives "EGH".
                this.ErsRes.Tsv.ESTAR.Value = "Performance";
            }
            else
            {
                this.ErsRes.Tsv.ESTAR.Value = "EGH";
            }

            this.ErsRes.Tsv.EGHHEATFconsE.Value = this.EGHHEATFconsE();
            this.ErsRes.Tsv.EGHHEATFconsG.Value = this.EGHHEATFconsG();
            this.ErsRes.Tsv.EGHHEATFconsO.Value = this.EGHHEATFconsO();
            this.ErsRes.Tsv.EGHHEATFconsP.Value = this.EGHHEATFconsP();
            this.ErsRes.Tsv.EGHHEATFconsW.Value = this.EGHHEATFconsW();
            this.ErsRes.Tsv.UGRHEATFconsE.Value = this.UGRHEATFconsE();
            this.ErsRes.Tsv.UGRHEATFconsG.Value = this.UGRHEATFconsG();
            this.ErsRes.Tsv.UGRHEATFconsO.Value = this.UGRHEATFconsO();
            this.ErsRes.Tsv.UGRHEATFconsP.Value = this.UGRHEATFconsP();
            this.ErsRes.Tsv.UGRHEATFconsW.Value = this.UGRHEATFconsW();
            this.ErsRes.Tsv.FURDCMOTOR.Value = this.FURDCMOTOR();
            this.ErsRes.Tsv.UGRFURDCMOTOR.Value = this.UGRFURDCMOTOR();
            this.ErsRes.Tsv.HPESTAR.Value = this.HPESTAR();
            this.ErsRes.Tsv.UGRHPESTAR.Value = this.UGRHPESTAR();
            this.ErsRes.Tsv.nELECTHERMOS.Value = this.nELECTHERMOS();
            this.ErsRes.Tsv.UGRnELECTHERMOS.Value = this.UGRnELECTHERMOS();
            this.ErsRes.Tsv.AHRI.Value = this.AHRI();
            this.ErsRes.Tsv.CCASHP.Value = this.CCASHP();
            this.ErsRes.Tsv.UGRCCASHP.Value = this.UGRCCASHP();
            this.ErsRes.Tsv.CCASHPCOP.Value = this.CCASHPCOP();
            this.ErsRes.Tsv.CCASHPSEER.Value = this.CCASHPSEER();
            this.ErsRes.Tsv.CCASHPCap.Value = this.CCASHPCap();
            this.ErsRes.Tsv.CCASHPHSPF.Value = this.CCASHPHSPF();
            this.ErsRes.Tsv.CCASHPCapacityMaintenance.Value = this.CCASHPCapacityMaintenance();
            this.ErsRes.Tsv.NumberOfHeads.Value = this.NumberOfHeads();
            this.ErsRes.Tsv.UGRNumberOfHeads.Value = this.UGRNumberOfHeads();
            this.ErsRes.Tsv.ACWINDESTAR.Value = 0;
            this.ErsRes.Tsv.UGRACWINDESTAR.Value = 0;
            // For this field and the definition fields that follow, the base value is empty when
            // socHouse is null. The upgrade value falls back to the base value when
            // socUpgradeHouse is null, so each base field must be assigned before its upgrade
            // counterpart.
            this.ErsRes.Tsv.FNDHDR.Value = this.socHouse == null
                                                   ? string.Empty
                                                   : this.socHouse.GetFoundationFloorHeaderNominalInsulations();
            // With no upgrade house, the upgrade field repeats the base header insulation string
            // just written, so both fields are equal.
            this.ErsRes.Tsv.UGRFNDHDR.Value = this.socUpgradeHouse == null
                                                      ? this.ErsRes.Tsv.FNDHDR.Value
                                                      : this.socUpgradeHouse.GetFoundationFloorHeaderNominalInsulations();
            this.ErsRes.Tsv.NUMWINDOWS.Value = this.NUMWINDOWS();
            this.ErsRes.Tsv.NUMWINESTAR.Value = this.NUMWINESTAR();
            this.ErsRes.Tsv.NumWinU105.Value = this.NUMWIN105();
            this.ErsRes.Tsv.NumWinU122.Value = this.NUMWIN122();
            this.ErsRes.Tsv.NumER34to39.Value = this.NumER34to39();
            this.ErsRes.Tsv.NumER40plus.Value = this.NumER40plus();
            this.ErsRes.Tsv.UGRNumWinU105.Value = this.UGRNUMWIN108();
            this.ErsRes.Tsv.UGRNumWinU122.Value = this.UGRNUMWIN122();
            this.ErsRes.Tsv.UGRNumER34to39.Value = this.UGRNumER34to39();
            this.ErsRes.Tsv.UGRNumER40plus.Value = this.UGRNumER40plus();
            this.ErsRes.Tsv.UGRNUMWINESTAR.Value = this.UGRNUMWINESTAR();

            // The door count is taken directly as the number of entries in DoorBaseList.
            this.ErsRes.Tsv.NUMDOORS.Value = this.DoorBaseList.Count;
            this.ErsRes.Tsv.NUMDOORESTAR.Value = this.NUMDOORESTAR();
            this.ErsRes.Tsv.UGRNUMDOORESTAR.Value = this.UGRNUMDOORESTAR();
            this.ErsRes.Tsv.ACWINDNUM.Value = 0;
            this.ErsRes.Tsv.UGRACWINDNUM.Value = 0;
            this.ErsRes.Tsv.CEILINGTYPE.Value = this.socHouse == null ? string.Empty : this.socHouse.GetCeilingTypes();
            this.ErsRes.Tsv.UGRCEILINGTYPE.Value = this.socUpgradeHouse == null
                                                       ? this.ErsRes.Tsv.CEILINGTYPE.Value
                                                       : this.socUpgradeHouse.GetCeilingTypes();
            this.ErsRes.Tsv.ATTICCEILINGDEF.Value = this.socHouse == null
                                                        ? string.Empty
                                                        : this.socHouse.GetCeilingNonFlatNominalInsulations();
            this.ErsRes.Tsv.UATTCEILINGDEF.Value = this.socUpgradeHouse == null
                                                       ? this.ErsRes.Tsv.ATTICCEILINGDEF.Value
                                                       : this.socUpgradeHouse.GetCeilingNonFlatNominalInsulations();
            this.ErsRes.Tsv.CAFLACEILINGDEF.Value = this.socHouse == null
                                                        ? string.Empty
                                                        : this.socHouse.GetCeilingFlatNominalInsulations();
            this.ErsRes.Tsv.UCAFLCEILINGDEF.Value = this.socUpgradeHouse == null
                                                        ? this.ErsRes.Tsv.CAFLACEILINGDEF.Value
                                                        : this.socUpgradeHouse.GetCeilingFlatNominalInsulations();
            this.ErsRes.Tsv.FNDTYPE.Value = this.socHouse == null ? string.Empty : this.socHouse.GetFoundationTypes();
            this.ErsRes.Tsv.UGRFNDTYPE.Value = this.socUpgradeHouse == null
                                                   ? this.ErsRes.Tsv.FNDTYPE.Value
                                                   : this.socUpgradeHouse.GetFoundationTypes();
            this.ErsRes.Tsv.FNDDEF.Value = this.socHouse == null ? string.Empty : this.socHouse.GetFoundationDefinitions();
            this.ErsRes.Tsv.UGRFNDDEF.Value = this.socUpgradeHouse == null
                                                  ? this.ErsRes.Tsv.FNDDEF.Value
                                                  : this.socUpgradeHouse.GetFoundationDefinitions();
            this.ErsRes.Tsv.EIDEF.Value = this.socHouse == null ? string.Empty : this.socHouse.GetExteriorFoundationInsulations();
            this.ErsRes.Tsv.UGREIDEF.Value = this.socUpgradeHouse == null
                                                 ? this.ErsRes.Tsv.EIDEF.Value
                                                 : this.socUpgradeHouse.GetExteriorFoundationInsulations();
            this.ErsRes.Tsv.WALLDEF.Value = this.socHouse == null ? string.Empty : this.socHouse.GetWallNominalInsulations();
            this.ErsRes.Tsv.UGRWALLDEF.Value = this.socUpgradeHouse == null
                                                   ? this.ErsRes.Tsv.WALLDEF.Value
                                                   : this.socUpgradeHouse.GetWallNominalInsulations();
            this.ErsRes.Tsv.EINCENTIVE.Value = 0;
            this.ErsRes.Tsv.LFTOILETS.Value = this.LFTOILETS();
            this.ErsRes.Tsv.ULFTOILETS.Value = this.ULFTOILETS();
            this.ErsRes.Tsv.DWHRhor.Value = 0;
            this.ErsRes.Tsv.DWHRvert.Value = 0;
            this.ErsRes.Tsv.UDWHRhor.Value = 0;
            this.ErsRes.Tsv.UDWHRvert.Value = 0;
            this.ErsRes.Tsv.WthData.Value = this.WthData();
            this.ErsRes.Tsv.EXPOSEDFLOOR.Value = this.socHouse == null ? string.Empty : this.socHouse.GetFloorNominalInsulations();
            this.ErsRes.Tsv.ExposedFloorDEF.Value = this.socHouse == null ? string.Empty : this.socHouse.GetExposedFloorArea();
            this.ErsRes.Tsv.UGEXPOSEDFLOOR.Value = this.socUpgradeHouse == null
                                                       ? this.ErsRes.Tsv.EXPOSEDFLOOR.Value
                                                       : this.socUpgradeHouse.GetFloorNominalInsulations();
            // Unlike UGEXPOSEDFLOOR just above, this field becomes an empty string, not the base
            // value, when there is no upgrade house.
            this.ErsRes.Tsv.UGRExposedFloorDEF.Value = this.socUpgradeHouse == null
                                                           ? string.Empty
                                                           : this.socUpgradeHouse.GetExposedFloorArea();
            this.ErsRes.Tsv.MURBHSESTAR.Value = 0;
            this.ErsRes.Tsv.MURBWOODEPA.Value = 0;
            this.ErsRes.Tsv.MURBASHPESTAR.Value = 0;
            this.ErsRes.Tsv.MURBDWHRL1M.Value = 0;
            this.ErsRes.Tsv.MURBDWHRM1M.Value = 0;
            this.ErsRes.Tsv.MURBDHWINS.Value = 0;
            this.ErsRes.Tsv.MURBDHWCOND.Value = 0;
            this.ErsRes.Tsv.MURBWOODHEAT.Value = 0;
            this.ErsRes.Tsv.MURBFURNACETYPE.Value = string.Empty;
            this.ErsRes.Tsv.MURBFURSSEFF.Value = string.Empty;
            this.ErsRes.Tsv.MURBFURNACEFUEL.Value = string.Empty;
            this.ErsRes.Tsv.MURBFURDCMOTOR.Value = string.Empty;
            this.ErsRes.Tsv.MURBHEATAFUE.Value = string.Empty;
            this.ErsRes.Tsv.UnitsConnectedDWHR.Value = 0;
            this.ErsRes.Tsv.pDHWESTAR.Value = this.pDHWESTAR();
            this.ErsRes.Tsv.sDHWESTAR.Value = this.sDHWESTAR();
            this.ErsRes.Tsv.UGRpDHWESTAR.Value = this.UGRpDHWESTAR();
            this.ErsRes.Tsv.UGRsDHWESTAR.Value = this.UGRsDHWESTAR();
            this.ErsRes.Tsv.MURBDHWINSES.Value = 0;
            this.ErsRes.Tsv.UMURBDHWINSES.Value = 0;
            this.ErsRes.Tsv.MURBDHWCONDINSES.Value = 0;
            this.ErsRes.Tsv.UMURBDHWCONDINES.Value = 0;
            this.ErsRes.Tsv.HPCAP.Value = this.HPCAP();
            this.ErsRes.Tsv.ACModelNumber.Value = this.ACModelNumber();
            this.ErsRes.Tsv.MIXUSE.Value = this.MIXUSE();
            this.ErsRes.Tsv.priDHWModel.Value = this.priDHWModel();
            this.ErsRes.Tsv.NUMSOLSYS.Value = this.NUMSOLSYS();
            this.ErsRes.Tsv.TOTCSIA.Value = this.TOTCSIA();
            this.ErsRes.Tsv.LARGESTCSIA.Value = this.LARGESTCSIA();

            // 2015 ERS Hours of Operation fields        
            this.ErsRes.Tsv.HOCERSRating.Value = this.HOCERSRating();
            this.ErsRes.Tsv.HOCUGRERSRating.Value = this.HOCUGRERSRating();
            this.ErsRes.Tsv.ERSRefHouseRating.Value = this.ERSRefHouseRating();
            // The ruleset version is written as "Major.Minor" and parsed with the invariant
            // culture's number format. Example: version 15.3 gives 15.3m.
            this.ErsRes.Tsv.RulesetVer.Value = Convert.ToDecimal(
                $"{this.ersProgram.Version.Major}.{this.ersProgram.Version.Minor}",
                System.Globalization.CultureInfo.InvariantCulture);
            this.ErsRes.Tsv.RulesetType.Value = this.ersProgram.EnglishName;
            // HeatedFloorArea is assigned here because the NBC block below divides by it several
            // times.
            this.ErsRes.Tsv.HeatedFloorArea.Value = this.HeatedFloorArea();
            this.ErsRes.Tsv.ERSSpaceCoolEnergy.Value = this.ERSSpaceCoolEnergy();
            this.ErsRes.Tsv.ERSWaterHeatingEnergy.Value = this.ERSWaterHeatingEnergy();
            this.ErsRes.Tsv.ERSVentilationEnergy.Value = this.ERSVentilationEnergy();
            this.ErsRes.Tsv.ERSLightApplianceEnergy.Value = this.ERSLightApplianceEnergy();
            this.ErsRes.Tsv.ERSOtherElecEnergy.Value = this.ERSOtherElecEnergy();
            this.ErsRes.Tsv.UGRERSSpaceCoolEnergy.Value = this.UGRERSSpaceCoolEnergy();
            this.ErsRes.Tsv.UGRERSWaterHeatingEnergy.Value = this.UGRERSWaterHeatingEnergy();
            this.ErsRes.Tsv.UGRERSVentilationEnergy.Value = this.UGRERSVentilationEnergy();
            this.ErsRes.Tsv.UGRERSLightApplianceEnergy.Value = this.UGRERSLightApplianceEnergy();
            this.ErsRes.Tsv.UGRERSOtherElecEnergy.Value = this.UGRERSOtherElecEnergy();
            this.ErsRes.Tsv.ERSHLWindow.Value = this.ERSHLWindow();
            this.ErsRes.Tsv.ERSHLDoor.Value = this.ERSHLDoor();
            this.ErsRes.Tsv.UGRERSHLWindow.Value = this.UGRERSHLWindow();
            this.ErsRes.Tsv.UGRERSHLDoor.Value = this.UGRERSHLDoor();
            this.ErsRes.Tsv.UGRSpaceEnergy.Value = this.UGRSpaceEnergy();
            this.ErsRes.Tsv.Qwarn.Value = this.Qwarn();
            // Computed only when the reference rating is non-zero. Trace: EGHFconTotal 120000 with
            // ERSRenewableSolar 0 gives 120 after dividing by 1000. Against a reference total of
            // 100 that is (120 − 100) / 100 × 100 = 20.0. The reference total must be non-zero, or
            // the decimal division throws.
            if (this.ErsRes.Tsv.ERSRefHouseRating.Value != 0.0m)
            {
                this.ErsRes.Tsv.ROCToReferenceRatioEnergyStar.Value = Math.Round(
                    ((((this.ErsRes.Tsv.EGHFconTotal.Value - this.ErsRes.Tsv.ERSRenewableSolar.Value) / 1000)
                      - this.Reference.AllResults[0].Annual.Consumption.Total)
                     / this.Reference.AllResults[0].Annual.Consumption.Total)
                    * 100,
                    1);
            }

            decimal grossArea = 0.0m;
            // grossArea stays 0 when resultHouses or its first house's AllResults is null. That
            // zero then sends NLA to 0 instead of dividing.
            if (resultHouses != null && resultHouses[0].AllResults != null)
            {
                grossArea = resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea;
            }

            // Trace: LEAKAR 500 over gross area 250 gives 2.00. A gross area of zero or less gives
            // 0.00.
            this.ErsRes.Tsv.NLA.Value = Math.Round(grossArea > 0m ? this.ErsRes.Tsv.LEAKAR.Value / grossArea : 0.0m, 2);
            // Auxiliary energy is rounded to a whole number with the default banker's rounding.
            this.ErsRes.Tsv.AUXENERGY.Value = Math.Round(this.socResultBase.Annual.Load.AuxiliaryEnergy, 0);
            if (this.socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding)
            {
                // Only the first HotWater upgrade is read, and only when at least one exists.
                // Otherwise both counts keep the zeros written earlier.
                if (this.socHouse.GetUpgradesByType<HotWater>().Count > 0)
                {
                    this.ErsRes.Tsv.UMURBDHWCONDINES.Value =
                        this.socHouse.GetUpgradesByType<HotWater>().ElementAt(0)
                            .NumberOfHotWaterSystems.EnergyStarInstantaneousCondensing;
                    this.ErsRes.Tsv.UMURBDHWINSES.Value =
                        this.socHouse.GetUpgradesByType<HotWater>().ElementAt(0)
                            .NumberOfHotWaterSystems.EnergyStarInstantaneous;
                }
            }

            if (this.socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding)
            {
                // ElementAt(0) on the base HotWater components throws when a multi-unit house has
                // none, so such a house needs at least one hot-water component. The upgrade count
                // just below returns 0 instead of throwing.
                this.ErsRes.Tsv.numHPWHMurb.Value =
                    this.socHouse.GetComponentsByType<HotWater>().ElementAt(0)
                        .NumberOfHotWaterSystems.HeatPumpWaterHeater;
                var waterHeater = this.socHouse.GetUpgradesByType<HotWater>().FirstOrDefault();
                // The null-conditional read gives null when there is no HotWater upgrade, and ??
                // turns that into 0.
                this.ErsRes.Tsv.UGRNumHPWHMurb.Value = waterHeater?.NumberOfHotWaterSystems.HeatPumpWaterHeater ?? 0;
                this.ErsRes.Tsv.BaseloadsMURB.Value =
                    Math.Round(this.socResultBase.Annual.Consumption.Electrical.Baseload * 1000, 0);
            }

            if ((this.socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding)
                || (this.socHouse.House.Specifications.BuildingType == building_types.SingleDetachedComponent))
            {
                // For multi-unit buildings this repeats the assignment made just above with the
                // same expression. The block also covers single-detached components. Trace:
                // Baseload 3.4567 × 1000 = 3456.7, which rounds to 3457.
                this.ErsRes.Tsv.BaseloadsMURB.Value =
                    Math.Round(this.socResultBase.Annual.Consumption.Electrical.Baseload * 1000, 0);
            }

            this.ErsRes.Tsv.ElgNbcCmp.Value = this.socHouse.House.Specifications.EligibleForNBC;
            this.ErsRes.Tsv.Guarded.Value = this.NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.Guarded;
            this.ErsRes.Tsv.CommonHeatedFloorArea.Value = this.socHouse.House.Specifications.HeatedFloorArea.CommonSpace;

            // These accumulators are filled inside the loop from the houses tagged SOC and
            // Reference. If either tag is missing from resultHouses, its values stay 0 here.
            decimal refServiceEnergy = 0m;
            decimal refAnnualEnergyConsumption = 0m;
            decimal socHouseAnnualHeatingLoadInGJ = 0m;
            decimal refHouseAnnualHeatingLoadInGJ = 0m;
            decimal socHouseDesignCoolingLoad = 0m;
            decimal refHouseDesignCoolingLoad = 0m;
            var ghgfactors = new GreenHouseGas();
            // The province is looked up by the name stored in the client street address. Its code
            // selects the electricity and natural-gas greenhouse factors, while propane and oil
            // use fixed keys.
            var province = ProvinceOrTerritory.GetByName(this.socHouse.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory);
            var provinceCode = province.Code;

            // Both operands are nullable. If either is null the ratio is null, the lifted
            // comparisons below are false, and the whole NBC block is skipped.
            decimal? commonHeatedFloorArea = this.ErsRes.Tsv.CommonHeatedFloorArea.Value /
                                             this.ErsRes.Tsv.HeatedFloorArea.Value;

            decimal? nonResHeatedFloorArea = this.ErsRes.Tsv.NonResHeatedFloorArea.Value;

            // Trace: common heated area 30 over heated area 200 gives 0.15. That is at most 0.2,
            // so with zero non-residential area the house is in scope. A common area of 50 gives
            // 0.25 and skips the block, leaving every NBC field below unassigned.
            if (commonHeatedFloorArea <= Convert.ToDecimal(0.2) && nonResHeatedFloorArea == Convert.ToDecimal(0))
            {
                this.ErsRes.Tsv.InScopeOfNBC.Value = "True";

                // Houses whose code is neither "SOC" nor "Reference" are ignored. If two houses
                // share a code, the later one's values overwrite the earlier one's.
                foreach (var house in resultHouses)
                {
                    if (house.AllResults[0].HouseCode == "SOC")
                    {
                        // The doubled plus signs are unary plus, so this is the plain four-term
                        // sum of heating, hot water, cooling and ventilation. Trace: a sum of 60 ×
                        // 277.778 / 200 = 83.3334, rounded to 83.33.
                        this.ErsRes.Tsv.MEUI.Value = Math.Round(
                            (house.AllResults[0].Annual.Consumption.SpaceHeating.Total
                             + house.AllResults[0].Annual.Consumption.HotWater.Total + +
                             +house.AllResults[0].Annual.Consumption.Electrical.SpaceCooling +
                             +house.AllResults[0].Annual.Consumption.Electrical.Ventilation) * Convert.ToDecimal(277.778) /
                            this.ErsRes.Tsv.HeatedFloorArea.Value
                        , 2);

                        // Trace: auxiliary energy 40 × 0.2778 / heated area 200 = 0.05556, rounded
                        // to 0.06.
                        this.ErsRes.Tsv.TEDI.Value = Math.Round(house.AllResults[0].Annual.Load.AuxiliaryEnergy * Convert.ToDecimal(0.2778) / this.ErsRes.Tsv.HeatedFloorArea.Value, 2);

                        // Same four-term sum as MEUI, but without scaling by area, rounded to two
                        // places.
                        this.ErsRes.Tsv.NBCAnnualEnegyConsumption.Value = Math.Round(house.AllResults[0].Annual.Consumption.SpaceHeating.Total +
                                                                                 house.AllResults[0].Annual.Consumption.HotWater.Total + +
                                                                                    +house.AllResults[0].Annual.Consumption.Electrical.SpaceCooling +
                                                                                    +house.AllResults[0].Annual.Consumption.Electrical.Ventilation
                            , 2);

                        // Holds the unrounded SOC four-term sum, which becomes the numerator side
                        // of OverallImprovement after the loop.
                        refServiceEnergy = house.AllResults[0].Annual.Consumption.SpaceHeating.Total +
                                                                                                house.AllResults[0].Annual.Consumption.HotWater.Total + +
                                                                                                +house.AllResults[0].Annual.Consumption.Electrical.SpaceCooling +
                                                                                                +house.AllResults[0].Annual.Consumption.Electrical.Ventilation;
                        socHouseAnnualHeatingLoadInGJ = house.AllResults[0].Annual.HeatLoss.Total;
                        socHouseDesignCoolingLoad = house.AllResults[0].Other.DesignCoolLossRate;
                        // The four electrical end uses are summed, converted with
                        // GigaJoulesToKiloWattHours and multiplied by the province's electricity
                        // factor. These fuel terms read socResultBase, not the loop's house.
                        var NBCAnnualEnergyElectric = Conversions.GigaJoulesToKiloWattHours(socResultBase.Annual.Consumption.Electrical.SpaceHeating +
                                                                                            socResultBase.Annual.Consumption.Electrical.SpaceCooling +
                                                                                            socResultBase.Annual.Consumption.Electrical.Ventilation +
                                                                                            socResultBase.Annual.Consumption.Electrical.HotWater.Dhw) * ghgfactors.GetGHGFactorElectricity(provinceCode);

                        // The natural-gas conversion works in double, so the total is cast to
                        // double and the result back to decimal before the province factor is
                        // applied. Propane and oil below follow the same casts.
                        var NBCAnnualEnergyNaturalGas = (decimal)(Conversions.GigaJoulesToCubicMetersOfNaturalGas((double)socResultBase.Annual.Consumption.NaturalGas.TotalInGigaJoules)) * ghgfactors.GetGHGFactorNaturalGas(provinceCode);

                        // Propane and oil factors come from GetGHGFactorOilPropaneWood with a
                        // fixed key, so they do not change with province.
                        var NBCAnnualEnergyPropane = (decimal)(Conversions.GigaJoulesToLitresOfPropane((double)socResultBase.Annual.Consumption.Propane.TotalInGigaJoules)) * ghgfactors.GetGHGFactorOilPropaneWood("propane");

                        var NBCAnnualEnergyOil = (decimal)(Conversions.GigaJoulesToLitresOfOil((double)socResultBase.Annual.Consumption.Oil.TotalInGigaJoules)) * ghgfactors.GetGHGFactorOilPropaneWood("oil");

                        var nbcAnnualEnergy = NBCAnnualEnergyElectric + NBCAnnualEnergyNaturalGas + NBCAnnualEnergyPropane + NBCAnnualEnergyOil;
                        // The wood tonnage is rounded to one place, scaled by 1000 and the
                        // MixedWood emission factor, then rounded to one place again.
                        var wood = Math.Round(Math.Round(GetWoodTonnage(HotWaterReferenceList, socResultBase, Reference), 1) * 1000 * Conversions.GreenHouseEmissionFactor(H2kResources.DhwEnergySources.MixedWood), 1);

                        // Rounds to a whole number with MidpointRounding.AwayFromZero. Trace: a
                        // combined total of 2.5 gives 2.5 × 1000 / 200 = 12.5, which becomes 13,
                        // where the default banker's rounding would give 12.
                        this.ErsRes.Tsv.GHGI.Value = Math.Round((nbcAnnualEnergy + wood) * 1000 / this.ErsRes.Tsv.HeatedFloorArea.Value, MidpointRounding.AwayFromZero);
                    }
                    else if (house.AllResults[0].HouseCode == "Reference")
                    {
                        // The "- +" is subtraction of a unary-plus value, so the target is the
                        // reference total minus its electrical baseload, rounded to two places.
                        this.ErsRes.Tsv.NBCHouseEnergyTarget.Value = Math.Round(
                            house.AllResults[0].Annual.Consumption.Total - +house.AllResults[0].Annual.Consumption.Electrical.Baseload,
                            2);

                        // The same difference kept unrounded, as the denominator of
                        // OverallImprovement.
                        refAnnualEnergyConsumption = house.AllResults[0].Annual.Consumption.Total - house.AllResults[0].Annual.Consumption.Electrical.Baseload;
                        refHouseAnnualHeatingLoadInGJ = house.AllResults[0].Annual.HeatLoss.Total;
                        refHouseDesignCoolingLoad = house.AllResults[0].Other.DesignCoolLossRate;
                    }
                }

                // Trace: a reference of 150 against an SOC sum of 120 gives (150 − 120) × 100 /
                // 150 = 20.00. A Reference house with a non-zero value is required, since decimal
                // division by zero throws.
                this.ErsRes.Tsv.OverallImprovement.Value =
                    Math.Round(((refAnnualEnergyConsumption - refServiceEnergy) * 100) / refAnnualEnergyConsumption, 2);

                // Trace: reference heat loss 80 against SOC heat loss 72 gives (80 − 72) × 100 /
                // 80 = 10.00. A negative result means the SOC loss exceeds the reference loss.
                this.ErsRes.Tsv.EnvelopeImprovement.Value =
                    Math.Round(((refHouseAnnualHeatingLoadInGJ - socHouseAnnualHeatingLoadInGJ) * 100) / refHouseAnnualHeatingLoadInGJ, 2);

                // House volume picks the table: above 300 uses the first set of bands, and 300 or
                // less uses the second.
                if (this.ErsRes.Tsv.HSEVOL.Value > 300)
                {
                    //Not IAQ
                    if ((this.ErsRes.Tsv.OverallImprovement.Value >= 0 && this.ErsRes.Tsv.OverallImprovement.Value < 9) &&
                        (this.ErsRes.Tsv.EnvelopeImprovement.Value == 0))
                    {
                        // Branches are tested in order and the first match wins. Trace: overall 25
                        // with envelope 12 gives tier 3. A pair that falls in no band, such as
                        // overall 9.5 or overall 15 with envelope 3, sets no tier, and the field
                        // keeps its prior value.
                        this.ErsRes.Tsv.EnergyPerformanceTier.Value = 1;
                    }
                    else if (this.ErsRes.Tsv.OverallImprovement.Value >= 10 && this.ErsRes.Tsv.OverallImprovement.Value < 19 &&
                             (this.ErsRes.Tsv.EnvelopeImprovement.Value >= 5 && this.ErsRes.Tsv.EnvelopeImprovement.Value < 10))
                    {
                        this.ErsRes.Tsv.EnergyPerformanceTier.Value = 2;
                    }
                    else if (this.ErsRes.Tsv.OverallImprovement.Value >= 20 && this.ErsRes.Tsv.OverallImprovement.Value < 40 &&
                             (this.ErsRes.Tsv.EnvelopeImprovement.Value >= 10 && this.ErsRes.Tsv.EnvelopeImprovement.Value < 19))
                    {
                        this.ErsRes.Tsv.EnergyPerformanceTier.Value = 3;
                    }
                    else if (this.ErsRes.Tsv.OverallImprovement.Value >= 40 && this.ErsRes.Tsv.OverallImprovement.Value < 70 &&
                             (this.ErsRes.Tsv.EnvelopeImprovement.Value >= 20 && this.ErsRes.Tsv.EnvelopeImprovement.Value < 50))
                    {
                        this.ErsRes.Tsv.EnergyPerformanceTier.Value = 4;
                    }
                    else if (this.ErsRes.Tsv.OverallImprovement.Value >= 70)
                    {
                        this.ErsRes.Tsv.EnergyPerformanceTier.Value = 5;
                    }
                }
                else if (this.ErsRes.Tsv.HSEVOL.Value <= 300)
                {
                    //IAQ
                    if ((this.ErsRes.Tsv.OverallImprovement.Value >= 0 && this.ErsRes.Tsv.OverallImprovement.Value < 9) && (this.ErsRes.Tsv.EnvelopeImprovement.Value == 0))
                    {
                        // Here an envelope improvement of exactly 0 also satisfies the next
                        // branch's range. Because this branch is tested first, overall 5 with
                        // envelope 0 gives tier 1, not 2.
                        this.ErsRes.Tsv.EnergyPerformanceTier.Value = 1;
                    }
                    else if ((this.ErsRes.Tsv.OverallImprovement.Value >= 0 && this.ErsRes.Tsv.OverallImprovement.Value < 9) &&
                        (this.ErsRes.Tsv.EnvelopeImprovement.Value >= 0 && this.ErsRes.Tsv.EnvelopeImprovement.Value < 4))
                    {
                        // Overall 5 with envelope 2 reaches this branch and gives tier 2.
                        this.ErsRes.Tsv.EnergyPerformanceTier.Value = 2;
                    }
                    else if ((this.ErsRes.Tsv.OverallImprovement.Value >= 10 && this.ErsRes.Tsv.OverallImprovement.Value < 29) &&
                             (this.ErsRes.Tsv.EnvelopeImprovement.Value >= 5 && this.ErsRes.Tsv.EnvelopeImprovement.Value < 14))
                    {
                        this.ErsRes.Tsv.EnergyPerformanceTier.Value = 3;
                    }
                    else if ((this.ErsRes.Tsv.OverallImprovement.Value >= 30 && this.ErsRes.Tsv.OverallImprovement.Value < 59) &&
                             (this.ErsRes.Tsv.EnvelopeImprovement.Value >= 15 && this.ErsRes.Tsv.EnvelopeImprovement.Value < 34))
                    {
                        this.ErsRes.Tsv.EnergyPerformanceTier.Value = 4;
                    }
                    else if (this.ErsRes.Tsv.OverallImprovement.Value >= 60)
                    {
                        this.ErsRes.Tsv.EnergyPerformanceTier.Value = 5;
                    }
                }

                // "True" when the SOC design cooling load does not exceed the reference value. It
                // is also "True" when both tags are missing, since both values stay 0.
                if (socHouseDesignCoolingLoad <= refHouseDesignCoolingLoad)
                {
                    this.ErsRes.Tsv.PeakCoolingValidation.Value = "True";
                }
                else
                {
                    this.ErsRes.Tsv.PeakCoolingValidation.Value = "False";
                }
            }

            // Each category's result set is passed to getRatingByCategory. The soc sets fill the
            // UGR ratings and the hoc sets fill the HOCUGR ratings below.
            this.ErsRes.Ers.UGRCeilingsERSRating.Value = this.getRatingByCategory(this.socResultCeilings);
            this.ErsRes.Ers.UGRCeilingCathFlatERSRating.Value = this.getRatingByCategory(
                this.socResultCeilingsCathedralFlat);
            this.ErsRes.Ers.UGRWallsERSRating.Value = this.getRatingByCategory(this.socResultWalls);
            this.ErsRes.Ers.UGRFoundationERSRating.Value = this.getRatingByCategory(this.socResultFoundation);
            this.ErsRes.Ers.UGRWindowsERSRating.Value = this.getRatingByCategory(this.socResultWindows);
            this.ErsRes.Ers.UGRDoorsERSRating.Value = this.getRatingByCategory(this.socResultDoors);
            this.ErsRes.Ers.UGRExposedFloorERSRating.Value = this.getRatingByCategory(this.socResultExposedFloors);
            this.ErsRes.Ers.UGRAirTightnessERSRating.Value = this.getRatingByCategory(this.socResultAirTightness);
            this.ErsRes.Ers.UGRHeatingERSRating.Value = this.getRatingByCategory(this.socResultHeating);
            this.ErsRes.Ers.UGRCoolingERSRating.Value = this.getRatingByCategory(this.socResultCooling);
            this.ErsRes.Ers.UGRHotWaterERSRating.Value = this.getRatingByCategory(this.socResultHotWater);
            this.ErsRes.Ers.UGRVentilationERSRating.Value = this.getRatingByCategory(this.socResultVentilation);
            this.ErsRes.Ers.UGRGenerationERSRating.Value = this.getRatingByCategory(this.socResultGeneration);
            this.ErsRes.Ers.HOCUGRCeilingsERSRating.Value = this.getRatingByCategory(this.hocResultCeilings);
            this.ErsRes.Ers.HOCUGRCeilingCathFlatERSRating.Value = this.getRatingByCategory(
                this.hocResultCeilingsCathedralFlat);
            this.ErsRes.Ers.HOCUGRWallsERSRating.Value = this.getRatingByCategory(this.hocResultWalls);
            this.ErsRes.Ers.HOCUGRFoundationERSRating.Value = this.getRatingByCategory(this.hocResultFoundation);
            this.ErsRes.Ers.HOCUGRWindowsERSRating.Value = this.getRatingByCategory(this.hocResultWindows);
            this.ErsRes.Ers.HOCUGRDoorsERSRating.Value = this.getRatingByCategory(this.hocResultDoors);
            this.ErsRes.Ers.HOCUGRExposedFloorERSRating.Value = this.getRatingByCategory(this.hocResultExposedFloors);
            this.ErsRes.Ers.HOCUGRAirTightnessERSRating.Value = this.getRatingByCategory(this.hocResultAirTightness);
            this.ErsRes.Ers.HOCUGRHeatingERSRating.Value = this.getRatingByCategory(this.hocResultHeating);
            this.ErsRes.Ers.HOCUGRCoolingERSRating.Value = this.getRatingByCategory(this.hocResultCooling);
            this.ErsRes.Ers.HOCUGRHotWaterERSRating.Value = this.getRatingByCategory(this.hocResultHotWater);
            this.ErsRes.Ers.HOCUGRVentilationERSRating.Value = this.getRatingByCategory(this.hocResultVentilation);
            this.ErsRes.Ers.HOCUGRGenerationERSRating.Value = this.getRatingByCategory(this.hocResultGeneration);
            // The HOC heat-loss and energy fields each come from a dedicated helper with no
            // parameters, in the same base-then-upgrade pairing used above.
            this.ErsRes.Ers.HOCERSHLAir.Value = this.HOCERSHLAir();
            this.ErsRes.Ers.HOCERSHLFound.Value = this.HOCERSHLFound();
            this.ErsRes.Ers.HOCERSHLCeiling.Value = this.HOCERSHLCeiling();
            this.ErsRes.Ers.HOCERSHLWalls.Value = this.HOCERSHLWalls();
            this.ErsRes.Ers.HOCERSHLWinDoor.Value = this.HOCERSHLWinDoor();
            this.ErsRes.Ers.HOCERSHLWindow.Value = this.HOCERSHLWindow();
            this.ErsRes.Ers.HOCERSHLDoor.Value = this.HOCERSHLDoor();
            this.ErsRes.Ers.HOCERSHLExposedFlr.Value = this.HOCERSHLExposedFlr();
            this.ErsRes.Ers.HOCUGRERSHLAir.Value = this.HOCUGRERSHLAir();
            this.ErsRes.Ers.HOCUGRERSHLFound.Value = this.HOCUGRERSHLFound();
            this.ErsRes.Ers.HOCUGRERSHLCeiling.Value = this.HOCUGRERSHLCeiling();
            this.ErsRes.Ers.HOCUGRERSHLWalls.Value = this.HOCUGRERSHLWalls();
            this.ErsRes.Ers.HOCUGRERSHLWinDoor.Value = this.HOCUGRERSHLWinDoor();
            this.ErsRes.Ers.HOCUGRERSHLWindow.Value = this.HOCUGRERSHLWindow();
            this.ErsRes.Ers.HOCUGRERSHLDoor.Value = this.HOCUGRERSHLDoor();
            this.ErsRes.Ers.HOCUGRERSHLExposedFlr.Value = this.HOCUGRERSHLExposedFlr();
            this.ErsRes.Ers.HOCERSSpaceHeatEnergy.Value = this.HOCERSSpaceHeatEnergy();
            this.ErsRes.Ers.HOCERSSpaceCoolEnergy.Value = this.HOCERSSpaceCoolEnergy();
            this.ErsRes.Ers.HOCERSWaterHeatingEnergy.Value = this.HOCERSWaterHeatingEnergy();
            this.ErsRes.Ers.HOCERSVentilationEnergy.Value = this.HOCERSVentilationEnergy();
            this.ErsRes.Ers.HOCERSLightApplianceEnergy.Value = this.HOCERSLightApplianceEnergy();
            this.ErsRes.Ers.HOCERSOtherElecEnergy.Value = this.HOCERSOtherElecEnergy();
            this.ErsRes.Ers.HOCUGRERSSpaceHeatEnergy.Value = this.HOCUGRERSSpaceHeatEnergy();
            this.ErsRes.Ers.HOCUGRERSSpaceCoolEnergy.Value = this.HOCUGRERSSpaceCoolEnergy();
            this.ErsRes.Ers.HOCUGRERSWaterHeatingEnergy.Value = this.HOCUGRERSWaterHeatingEnergy();
            this.ErsRes.Ers.HOCUGRERSVentilationEnergy.Value = this.HOCUGRERSVentilationEnergy();
            this.ErsRes.Ers.HOCUGRERSLightApplianceEnergy.Value = this.HOCUGRERSLightApplianceEnergy();
            this.ErsRes.Ers.HOCUGRERSOtherElecEnergy.Value = this.HOCUGRERSOtherElecEnergy();
            this.ErsRes.Tsv.DataSet.Value = this.DataSet();
            // Returns nothing and writes HOC fuel fields into ErsRes as a side effect, like the
            // helper calls at the start.
            this.HOCEnergyConsumptionFuel();
            this.ErsRes.Ers.HOCNumberOfOccupants.Value = this.HOCNumberOfOccupants();
            this.ErsRes.Ers.HOCThermostatHeatingDaytime.Value = this.HOCThermostatHeatingDaytime();
            this.ErsRes.Ers.HOCThermostatHeatingNighttime.Value = this.HOCThermostatHeatingNighttime();
            this.ErsRes.Ers.HOCCoolingSeasonMonths.Value = this.HOCCoolingSeasonMonths();
            this.ErsRes.Ers.HOCThermostatCooling.Value = this.HOCThermostatCooling();
            this.ErsRes.Ers.HOCLightingEnergySaver.Value = this.HOCLightingEnergySaver();
            this.ErsRes.Ers.HOCAppliancesEnergySaver.Value = this.HOCAppliancesEnergySaver();
            this.ErsRes.Ers.HOCClothesWasherEnergySaver.Value = this.HOCClothesWasherEnergySaver();
            this.ErsRes.Ers.HOCApplied.Value = this.HOCApplied();
            this.ErsRes.Ers.ERSDesCoolLoss.Value = this.ERSDesCoolLoss();


            this.ErsRes.Ers.SOCHotWaterLoad.Value = this.HotWaterLoad();
            this.ErsRes.Ers.ROCHotWaterLoad.Value = this.ROCHotWaterLoad();
            this.ErsRes.Ers.HOCApplianceLoad.Value = this.HOCApplianceLoad();
            this.ErsRes.Ers.HOCLightingLoad.Value = this.HOCLightingLoad();
            this.ErsRes.Ers.HOCOtherElectricalLoad.Value = this.HOCOtherElectricalLoad();
            this.ErsRes.Ers.ThermostatHeatingNighttime.Value = this.ThermostatHeatingNighttime();
            this.ErsRes.Ers.CoolingSeasonMonths.Value = this.CoolingSeasonMonths();
            this.ErsRes.Ers.ThermostatCooling.Value = this.ThermostatCooling();
            this.ErsRes.Ers.SOCApplianceLoad.Value = this.SOCApplianceLoad();
            this.ErsRes.Ers.SOCLightingLoad.Value = this.SOCLightingLoad();
            this.ErsRes.Ers.SOCOtherElectricalLoad.Value = this.SOCOtherElectricalLoad();
            this.ErsRes.Ers.HotWaterTemperature.Value = this.HotWaterTemperature();
            this.ErsRes.Ers.HOCHotWaterLoad.Value = this.HOCHotWaterLoad();
            this.ErsRes.Ers.ROCApplianceLoad.Value = this.ROCApplianceLoad();
            this.ErsRes.Ers.ROCLightingLoad.Value = this.ROCLightingLoad();
            this.ErsRes.Ers.ROCOtherElectricalLoad.Value = this.ROCOtherElectricalLoad();
            this.ErsRes.Ers.UtilizedSolarGains.Value = this.UtilizedSolarGains();

            #region Assessor / Company phone / ext data

            // Phone numbers and extensions for the user and the company are copied as stored in
            // the file information.
            this.ErsRes.Ers.EAphone.Value = this.socHouse.ProgramInformation.File.UserTelephone;
            this.ErsRes.Ers.SOphone.Value = this.socHouse.ProgramInformation.File.CompanyTelephone;
            this.ErsRes.Ers.EAextension.Value = this.socHouse.ProgramInformation.File.UserExtension;
            this.ErsRes.Ers.SOextension.Value = this.socHouse.ProgramInformation.File.CompanyExtension;

            #endregion

            // The reference heating degree days come from the options, not from the simulation
            // results.
            this.ErsRes.Tsv.RefHseHDD.Value = this.options.ReferenceHouse.userHDD;
            // Both tank volumes start at zero, so the fields hold 0 when the house has no HotWater
            // component or no secondary system.
            this.ErsRes.Tsv.PrimaryDHWTankVolume.Value = default(decimal);
            this.ErsRes.Tsv.SecondaryDHWTankVolume.Value = default(decimal);

            var hotWaterComponents = this.socHouse.GetComponentsByType<HotWater>();
            if (hotWaterComponents.Count > 0)
            {
                var waterComponent = hotWaterComponents[0];
                // Only the first HotWater component is read. Trace: a volume of 189.27059 is
                // rounded to four places, giving 189.2706.
                this.ErsRes.Tsv.PrimaryDHWTankVolume.Value = Math.Round(waterComponent.Primary.TankVolume.Value, 4);

                if (waterComponent.Secondary != null)
                {
                    this.ErsRes.Tsv.SecondaryDHWTankVolume.Value = Math.Round(waterComponent.Secondary.TankVolume.Value, 4);
                }
            }

            // "EnergyUpgrades" currently has data that collides with other uses of this field - GH supersedes
            // below we populate only if the source data contains content - as with all fields that reference it
            if (this.socHouse.EnergyUpgrades != null)
            {
                // Each flag is written as 1 for true and 0 for false. When EnergyUpgrades is null,
                // these upgrade fields keep their prior values.
                this.ErsRes.Tsv.UGRSlabInsul.Value =
                    this.socHouse.EnergyUpgrades.GreenerHomes.BasementSlabInsulated ? 1 : 0;
                this.ErsRes.Tsv.UGRMoistureProofCS.Value =
                    this.socHouse.EnergyUpgrades.GreenerHomes.MoistureProofCrawlSpace ? 1 : 0;
                this.ErsRes.Tsv.UGRWaterproof.Value = this.socHouse.EnergyUpgrades.GreenerHomes.Waterproofing ? 1 : 0;
                this.ErsRes.Tsv.UGRRoofingMembrane.Value =
                    this.socHouse.EnergyUpgrades.GreenerHomes.RoofingMembrane ? 1 : 0;
                this.ErsRes.Tsv.UGRMinR10ExpFloor.Value =
                    this.socHouse.EnergyUpgrades.GreenerHomes.MinR10ContinuousExposedFloors ? 1 : 0;
                this.ErsRes.Tsv.UGRBackwaterValve.Value =
                    this.socHouse.EnergyUpgrades.GreenerHomes.BackwaterValve ? 1 : 0;
                this.ErsRes.Tsv.UGRSumpPump.Value = this.socHouse.EnergyUpgrades.GreenerHomes.SumpPump ? 1 : 0;
                this.ErsRes.Tsv.UGRProgSmartThermostat.Value =
                    this.socHouse.EnergyUpgrades.GreenerHomes.SmartThermostats ? 1 : 0;
            }

            // The base flags come from the options and use the same 1/0 encoding as the upgrade
            // flags above, without a null check on the options.
            this.ErsRes.Tsv.GreenerHomes.Value = this.options.Main.GreenerHomesTab ? 1 : 0;
            this.ErsRes.Tsv.SlabInsul.Value = this.options.GreenerHomes.BasementSlabInsulated ? 1 : 0;
            this.ErsRes.Tsv.MoistureProofCS.Value = this.options.GreenerHomes.MoistureProofCrawlSpace ? 1 : 0;
            this.ErsRes.Tsv.Waterproof.Value = this.options.GreenerHomes.Waterproofing ? 1 : 0;
            this.ErsRes.Tsv.RoofingMembrane.Value = this.options.GreenerHomes.RoofingMembrane ? 1 : 0;
            this.ErsRes.Tsv.MinR10ExpFloor.Value = this.options.GreenerHomes.MinR10ContinuousExposedFloors ? 1 : 0;
            this.ErsRes.Tsv.BackwaterValve.Value = this.options.GreenerHomes.BackwaterValve ? 1 : 0;
            this.ErsRes.Tsv.SumpPump.Value = this.options.GreenerHomes.SumpPump ? 1 : 0;
            this.ErsRes.Tsv.ProgSmartThermostat.Value = this.options.GreenerHomes.SmartThermostats ? 1 : 0;
            this.ErsRes.Tsv.EvaluationCost.Value = this.options.GreenerHomes.EvaluationCostString;
            // When the remote-communities option is set the community text is written, otherwise
            // the literal "N/A".
            this.ErsRes.Tsv.RemoteCommunities.Value = this.options.GreenerHomes.RemoteCommunities
                                                          ? this.options.GreenerHomes.Community
                                                          : "N/A";
            // All reference-house heat-loss fields read refResultBase through shared helpers that
            // take a result set, so they use the same calculations as any other result set passed
            // to them.
            this.ErsRes.Ers.RefHLAir.Value = this.AirHeatLoss(this.refResultBase);
            this.ErsRes.Ers.RefHLFound.Value = this.FoundationHeatLoss(this.refResultBase);
            this.ErsRes.Ers.RefHLCeiling.Value = this.CeilingHeatLoss(this.refResultBase);
            this.ErsRes.Ers.RefHLWalls.Value = this.WallsHeatLoss(this.refResultBase);
            this.ErsRes.Ers.RefHLWinDoor.Value = this.WindowDoorHeatLoss(this.refResultBase);
            this.ErsRes.Ers.RefHLExposedFlr.Value = this.ExposedFloorHeatLoss(this.refResultBase);
            this.ErsRes.Ers.RefHLWindow.Value = this.WindowHeatLoss(this.refResultBase);
            this.ErsRes.Ers.RefHLDoor.Value = this.DoorHeatLoss(this.refResultBase);

            // Trace: a design heat-loss rate of 12345.67 rounds to 12345.7 with the default
            // banker's rounding.
            this.ErsRes.Ers.RefDesHtLoss.Value = Math.Round(this.refResultBase.Other.DesignHeatLossRate, 1);
            this.ErsRes.Ers.RefDesCoolLoss.Value = Math.Round(this.refResultBase.Other.DesignCoolLossRate, 1);
            this.ErsRes.Ers.RefSpaceEnergy.Value = this.SpaceHeatingMJ(this.refResultBase);
            this.ErsRes.Ers.RefSpaceCoolEnergy.Value = this.SpaceCoolingMJ(this.refResultBase);
            this.ErsRes.Ers.RefWaterHeatingEnergy.Value = this.WaterHeatingMJ(this.refResultBase);
            this.ErsRes.Ers.RefVentilationEnergy.Value = this.VentilationMJ(this.refResultBase);

            // Returns the mutated record. Fields no step assigned, such as NLR or the NBC fields
            // when their conditions fail, keep whatever values they held before the call.
            return this.ErsRes;
        }
    }
}
