/*
 * Holds one results record as a flat set of fields that XmlSerializer can write and read, layered
 * on BaseResults. Almost every member is a public field that starts out holding a fresh wrapper
 * object (StringValue, ValueOnly, IntegerValue or BooleanValue), so a new record can be filled one
 * field at a time and then serialized. Each element takes its name from the XmlElement string, not
 * from the field name. UnitsMURB and MURBSOCMultiplier are computed on each read from
 * BuildingType, NumDwellingUnits and NumNonResUnits, so those three should hold their final values
 * before the record is serialized. A few XmlIgnore fields carry working values in memory only.
 */
using System;

using ca.pelleria.gc.VELVARIX.ProgramSDK;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.ERS;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents.SpecificationsComponents;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// Every field below has an inline initializer, so a newly constructed TsvRes has no null
    /// wrapper fields until some code assigns null to one. The two computed properties depend on
    /// this for BuildingType, NumDwellingUnits and NumNonResUnits, which they dereference without a
    /// check. The fields run down from the class through inheritance from BaseResults, so members
    /// of BaseResults take part in the same serialization as these.
    /// </summary>
    public class TsvRes : BaseResults
    {
        /// <summary>
        /// This value is derived and never stored. XmlSerializer writes public properties only when
        /// they have both a getter and a setter, so the setter below is what lets the computed
        /// number appear as the UnitsMURB element. On deserialization, any UnitsMURB value in the
        /// XML goes to that empty setter and is dropped. The next read computes the value again
        /// from the source fields.
        /// </summary>
        [XmlElement("UnitsMURB")]
        public IntegerValue UnitsMURB
        {
            get
            {
                // A Specifications object is created only to turn the BuildingType string into a
                // building_types value: the string goes in through BuildingTypeXml and the parsed
                // enum comes back out of BuildingType. What an unrecognized string maps to is
                // decided inside Specifications. Any result that is neither MURB nor DetachedHouse
                // falls through to the sum at the end of the getter.
                Specifications specsComp = new Specifications();
                specsComp.BuildingTypeXml =
                    BuildingType.Value;

                // A MURB building reports a fixed 1 here, whatever NumDwellingUnits and
                // NumNonResUnits hold.
                if (specsComp.BuildingType ==
                    building_types.MURB)
                {
                    return
                        new IntegerValue(1);
                }

                // A DetachedHouse always reports 0, so its unit-count fields have no effect on
                // this property.
                if (specsComp.BuildingType ==
                    building_types.DetachedHouse)
                {
                    return
                        new IntegerValue(0);
                }

                // Every other building type, ConnectedSemiDetached included, adds the residential
                // and non-residential counts. For example, 3 dwelling units and 1 non-residential
                // unit give 4. Each read builds a new IntegerValue, so changing the object a
                // caller gets back does not change this record.
                return
                    new IntegerValue(
                    NumDwellingUnits.Value +
                    NumNonResUnits.Value);
            }
            // The setter accepts and discards any value, so UnitsMURB always reflects the three
            // source fields and can't be pinned to a number from outside.
            set
            {
            }
        }
        /// <summary>
        /// This is a second computed value, built like UnitsMURB with a getter and an empty setter
        /// so that XmlSerializer writes it. It parses BuildingType again in its own getter, so the
        /// two properties see the same type only if BuildingType doesn't change between the two
        /// reads.
        /// </summary>
        [XmlElement("MURBSOCMultiplier")]
        public IntegerValue MURBSOCMultiplier
        {
            get
            {
                // This conversion works the same way as the one in UnitsMURB. The resulting enum
                // value chooses one of three branches.
                Specifications specsComp = new Specifications();
                specsComp.BuildingTypeXml =
                    BuildingType.Value;

                // For ConnectedSemiDetached the result is the UnitsMURB value, and for that type
                // UnitsMURB takes its sum branch. With 2 dwelling units and 0 non-residential
                // units the multiplier is therefore 2. This path builds a second Specifications
                // inside UnitsMURB, so the string is parsed twice per read.
                if (specsComp.BuildingType ==
                    building_types.ConnectedSemiDetached)
                {
                    return UnitsMURB;
                }

                // A MURB gives 1, the same as UnitsMURB. The two properties also agree for
                // DetachedHouse and ConnectedSemiDetached. They differ for every other type: a
                // type outside these three with 5 dwelling units gives UnitsMURB 5 but a
                // multiplier of 0.
                if (specsComp.BuildingType ==
                    building_types.MURB)
                {
                    return
                        new IntegerValue(1);
                }

                // Any type not matched above, DetachedHouse included, falls to 0 here.
                return
                    new IntegerValue(0);
            }
            // Like the UnitsMURB setter, this one discards its input, so the multiplier written to
            // XML always comes from BuildingType and the unit counts.
            set
            {
            }
        }
        #region properties

        /// <summary>
        /// XmlIgnore keeps this decimal out of the XML. It starts at 0 and exists only on the
        /// in-memory object, so a record rebuilt from XML comes back with 0 here.
        /// </summary>
        [XmlIgnore]
        public decimal upgradeCriticalMonthTotal;

        /// <summary>
        /// From here on, every member is a public field. XmlSerializer handles fields directly, so
        /// none of them need a setter. Renaming a field leaves the XML unchanged, but editing the
        /// XmlElement string changes both the element written and the element matched on read. Each
        /// initializer creates its own wrapper object, so no two fields share an instance.
        /// </summary>
        [XmlElement("YearBuilt")]
        public StringValue YearBuilt = new StringValue();
        
        [XmlElement("ClientCity")]
        public StringValue ClientCity = new StringValue();
        
        [XmlElement("ClientAddr")]
        public StringValue ClientAddr = new StringValue();
        
        [XmlElement("Builder")]
        public StringValue Builder = new StringValue();
        
        [XmlElement("HouseRegion")]
        public StringValue HouseRegion = new StringValue();
        
        [XmlElement("WeatherLoc")]
        public StringValue WeatherLoc = new StringValue();
        
        [XmlElement("EntryBy")]
        public StringValue EntryBy = new StringValue();
        
        [XmlElement("ClientName")]
        public StringValue ClientName = new StringValue();
        
        [XmlElement("Telephone")]
        public StringValue Telephone = new StringValue();
               
        /// <summary>
        /// The wrapper type is chosen field by field, not from the name pattern. Numeric-looking
        /// results here are mostly ValueOnly, but similarly named fields further down use
        /// StringValue or IntegerValue, so check the declared type before copying values between
        /// fields.
        /// </summary>
        [XmlElement("FloorArea")]
        public ValueOnly FloorArea = new ValueOnly();
        
        [XmlElement("Footprint")]
        public ValueOnly Footprint = new ValueOnly();
        
        [XmlElement("FurnaceType")]
        public StringValue FurnaceType = new StringValue();
        
        /// <summary>
        /// FurSSEff is a ValueOnly. The IndFurSSEff and MURBFURSSEFF fields declared later are
        /// StringValue, so values do not move between them without a conversion.
        /// </summary>
        [XmlElement("FurSSEff")]
        public ValueOnly FurSSEff = new ValueOnly();
        
        [XmlElement("FurnaceFuel")]
        public StringValue FurnaceFuel = new StringValue();
        
        [XmlElement("HPsource")]
        public StringValue HPsource = new StringValue();
        
        [XmlElement("COP")]
        public ValueOnly COP = new ValueOnly();
        
        /// <summary>
        /// This begins the p-prefixed DHW group. The s-prefixed group declared much later has a
        /// matching set of type, EF, fuel, heat-pump type and cop fields. Each group has its own
        /// elements.
        /// </summary>
        [XmlElement("pDHWType")]
        public StringValue pDHWType = new StringValue();
        
        [XmlElement("pDHWEF")]
        public ValueOnly pDHWEF = new ValueOnly();
        
        [XmlElement("pDHWFuel")]
        public StringValue pDHWFuel = new StringValue();
        
        [XmlElement("DHWHPtype")]
        public StringValue DHWHPtype = new StringValue();
        
        [XmlElement("DHWHPcop")]
        public ValueOnly DHWHPcop = new ValueOnly();
        
        [XmlElement("CSIA")]
        public ValueOnly CSIA = new ValueOnly();
        
        [XmlElement("TypeOfHouse")]
        public StringValue TypeOfHouse = new StringValue();
        
        [XmlElement("CeilIns")]
        public ValueOnly CeilIns = new ValueOnly();
        
        [XmlElement("FndWallIns")]
        public ValueOnly FndWallIns = new ValueOnly();
        
        [XmlElement("MainWallIns")]
        public ValueOnly MainWallIns = new ValueOnly();
        
        [XmlElement("Storeys")]
        public StringValue Storeys = new StringValue();
        
        /// <summary>
        /// Occupant and unit counts in this class use IntegerValue. Several later count-like
        /// fields, such as NumWinU105 and NumberOfHeads, use ValueOnly instead.
        /// </summary>
        [XmlElement("TotalOccupants")]
        public IntegerValue TotalOccupants = new IntegerValue();
        
        [XmlElement("PlanShape")]
        public StringValue PlanShape = new StringValue();
        
        [XmlElement("TBSMNT")]
        public ValueOnly TBSMNT = new ValueOnly();
        
        [XmlElement("TMAIN")]
        public ValueOnly TMAIN = new ValueOnly();
        
        [XmlElement("HSEVOL")]
        public ValueOnly HSEVOL = new ValueOnly();
        
        [XmlElement("AIR50P")]
        public ValueOnly AIR50P = new ValueOnly();
        
        [XmlElement("LEAKAR")]
        public ValueOnly LEAKAR = new ValueOnly();
        
        /// <summary>
        /// CenVentSysType's counterpart is UCenVentSysType, with a one-letter U prefix rather than
        /// UGR. A search for UGR does not find it.
        /// </summary>
        [XmlElement("CenVentSysType")]
        public StringValue CenVentSysType = new StringValue();
        
        [XmlElement("Registration")]
        public StringValue Registration = new StringValue();
        
        [XmlElement("ProgramName")]
        public StringValue ProgramName = new StringValue();
        
        /// <summary>
        /// This begins the EGH-prefixed block of consumption, cost, air-change and heat-loss
        /// figures that ends at EGHRating. Most of these have a UGR-prefixed field with the same
        /// suffix further down (EGHFconElec and UGRFconElec, EGHHLAir and UGRHLAir). The two are
        /// separate objects, so setting one never fills the other.
        /// </summary>
        [XmlElement("EGHFconElec")]
        public ValueOnly EGHFconElec = new ValueOnly();
        
        [XmlElement("EGHFconNGas")]
        public ValueOnly EGHFconNGas = new ValueOnly();
        
        [XmlElement("EGHFconOil")]
        public ValueOnly EGHFconOil = new ValueOnly();
        
        [XmlElement("EGHFconProp")]
        public ValueOnly EGHFconProp = new ValueOnly();
        
        /// <summary>
        /// The total is its own field and is not computed from the four fuel fields above. Nothing
        /// in this class keeps it equal to their sum.
        /// </summary>
        [XmlElement("EGHFconTotal")]
        public ValueOnly EGHFconTotal = new ValueOnly();
        
        [XmlElement("EGHSpaceEnergy")]
        public ValueOnly EGHSpaceEnergy = new ValueOnly();
        
        [XmlElement("EGHFcostElec")]
        public ValueOnly EGHFcostElec = new ValueOnly();
        
        [XmlElement("EGHFcostNGas")]
        public ValueOnly EGHFcostNGas = new ValueOnly();
        
        [XmlElement("EGHFcostOil")]
        public ValueOnly EGHFcostOil = new ValueOnly();
        
        [XmlElement("EGHFcostProp")]
        public ValueOnly EGHFcostProp = new ValueOnly();
        
        [XmlElement("EGHFcostTotal")]
        public ValueOnly EGHFcostTotal = new ValueOnly();
        
        /// <summary>
        /// The CritNatACH and CritTotACH pairs also exist under UGR, but the UGR copies are
        /// declared much later, after UCenVentSysType rather than in the UGR block below.
        /// </summary>
        [XmlElement("EGHCritNatACH")]
        public ValueOnly EGHCritNatACH = new ValueOnly();
        
        [XmlElement("EGHCritTotACH")]
        public ValueOnly EGHCritTotACH = new ValueOnly();
        
        [XmlElement("EGHHLAir")]
        public ValueOnly EGHHLAir = new ValueOnly();
        
        [XmlElement("EGHHLFound")]
        public ValueOnly EGHHLFound = new ValueOnly();
        
        [XmlElement("EGHHLCeiling")]
        public ValueOnly EGHHLCeiling = new ValueOnly();
        
        [XmlElement("EGHHLWalls")]
        public ValueOnly EGHHLWalls = new ValueOnly();
        
        [XmlElement("EGHHLWinDoor")]
        public ValueOnly EGHHLWinDoor = new ValueOnly();
        
        [XmlElement("EGHRating")]
        public StringValue EGHRating = new StringValue();
        
        /// <summary>
        /// This begins the UGR-prefixed block, which mostly mirrors the earlier furnace, heat pump,
        /// DHW, insulation, consumption, cost and heat-loss fields. The suffixes don't always match
        /// their unprefixed partners: UGRFurnaceEff sits against FurSSEff, and UGRDHWsysType
        /// against pDHWType.
        /// </summary>
        [XmlElement("UGRFurnaceType")]
        public StringValue UGRFurnaceType = new StringValue();
        
        [XmlElement("UGRFurnaceEff")]
        public ValueOnly UGRFurnaceEff = new ValueOnly();
        
        [XmlElement("UGRFurnaceFuel")]
        public StringValue UGRFurnaceFuel = new StringValue();
        
        [XmlElement("UGRHPtype")]
        public StringValue UGRHPtype = new StringValue();
        
        [XmlElement("UGRHPCOP")]
        public ValueOnly UGRHPCOP = new ValueOnly();
        
        [XmlElement("UGRDHWsysType")]
        public StringValue UGRDHWsysType = new StringValue();
        
        [XmlElement("UGRDHWsysEF")]
        public ValueOnly UGRDHWsysEF = new ValueOnly();
        
        [XmlElement("UGRDHWsysFuel")]
        public StringValue UGRDHWsysFuel = new StringValue();
        
        [XmlElement("UGRDHWHPtype")]
        public StringValue UGRDHWHPtype = new StringValue();
        
        [XmlElement("UGRDHWHPcop")]
        public ValueOnly UGRDHWHPcop = new ValueOnly();
        
        /// <summary>
        /// UGRDHWcsia is the UGR copy of the CSIA field declared with the p-prefixed DHW fields.
        /// Its element name uses lower-case csia.
        /// </summary>
        [XmlElement("UGRDHWcsia")]
        public ValueOnly UGRDHWcsia = new ValueOnly();
        
        [XmlElement("UGRCeilIns")]
        public ValueOnly UGRCeilIns = new ValueOnly();
        
        [XmlElement("UGRFndIns")]
        public ValueOnly UGRFndIns = new ValueOnly();
        
        [XmlElement("UGRWallIns")]
        public ValueOnly UGRWallIns = new ValueOnly();
        
        [XmlElement("UGRFconElec")]
        public ValueOnly UGRFconElec = new ValueOnly();
        
        [XmlElement("UGRFconNGas")]
        public ValueOnly UGRFconNGas = new ValueOnly();
        
        [XmlElement("UGRFconOil")]
        public ValueOnly UGRFconOil = new ValueOnly();
        
        [XmlElement("UGRFconProp")]
        public ValueOnly UGRFconProp = new ValueOnly();
        
        [XmlElement("UGRFconTotal")]
        public ValueOnly UGRFconTotal = new ValueOnly();
        
        [XmlElement("UGRFcostElec")]
        public ValueOnly UGRFcostElec = new ValueOnly();
        
        [XmlElement("UGRFcostNGas")]
        public ValueOnly UGRFcostNGas = new ValueOnly();
        
        [XmlElement("UGRFcostOil")]
        public ValueOnly UGRFcostOil = new ValueOnly();
        
        [XmlElement("UGRFcostProp")]
        public ValueOnly UGRFcostProp = new ValueOnly();
        
        [XmlElement("UGRFcostTotal")]
        public ValueOnly UGRFcostTotal = new ValueOnly();
        
        /// <summary>
        /// UGRAir50Pa has a different suffix from its unprefixed partner AIR50P, so the two can't
        /// be matched by adding a prefix.
        /// </summary>
        [XmlElement("UGRAir50Pa")]
        public ValueOnly UGRAir50Pa = new ValueOnly();
        
        [XmlElement("UGRHLAir")]
        public ValueOnly UGRHLAir = new ValueOnly();
        
        [XmlElement("UGRHLFound")]
        public ValueOnly UGRHLFound = new ValueOnly();
        
        [XmlElement("UGRHLCeiling")]
        public ValueOnly UGRHLCeiling = new ValueOnly();
        
        [XmlElement("UGRHLWalls")]
        public ValueOnly UGRHLWalls = new ValueOnly();
        
        [XmlElement("UGRHLWinDoor")]
        public ValueOnly UGRHLWinDoor = new ValueOnly();
        
        [XmlElement("UGRRating")]
        public StringValue UGRRating = new StringValue();
        
        /// <summary>
        /// ClientPcode joins the client address fields declared near the top. A separate
        /// mailing-address set, MailAddr through MailPCode, follows further down as its own
        /// elements.
        /// </summary>
        [XmlElement("ClientPcode")]
        public StringValue ClientPcode = new StringValue();
        
        [XmlElement("EntryDate")]
        public StringValue EntryDate = new StringValue();
        
        /// <summary>
        /// Info1 to Info10 are ten separate StringValue fields in three runs: Info1 to Info4 here,
        /// Info5 and Info6 after DepressExhaust, and Info7 to Info10 after the MURB furnace fields.
        /// The numeric suffix is part of each element name.
        /// </summary>
        [XmlElement("Info1")]
        public StringValue Info1 = new StringValue();
        
        [XmlElement("Info2")]
        public StringValue Info2 = new StringValue();
        
        [XmlElement("Info3")]
        public StringValue Info3 = new StringValue();
        
        [XmlElement("Info4")]
        public StringValue Info4 = new StringValue();
        
        /// <summary>
        /// The AEC, design heat loss and seasonal efficiency figures come in EGH and UGR pairs
        /// declared next to each other, unlike the earlier blocks where the UGR copy sits far from
        /// its partner.
        /// </summary>
        [XmlElement("EGHFurnaceAEC")]
        public ValueOnly EGHFurnaceAEC= new ValueOnly();
        
        [XmlElement("UGRFurnaceAEC")]
        public ValueOnly UGRFurnaceAEC = new ValueOnly();
        
        [XmlElement("EGHDesHtLoss")]
        public ValueOnly EGHDesHtLoss = new ValueOnly();
        
        [XmlElement("UGRDesHtLoss")]
        public ValueOnly UGRDesHtLoss = new ValueOnly();
        
        [XmlElement("EGHFurSeasEff")]
        public ValueOnly EGHFurSeasEff = new ValueOnly();        
        
        [XmlElement("UGRFurSeasEff")]
        public ValueOnly UGRFurSeasEff = new ValueOnly();
        
        /// <summary>
        /// Several fields pair with an unprefixed name through a shorter prefix: U here and on
        /// ULFTOILETS, UDWHRhor, UATTCEILINGDEF, UWindowCodeNum and UMURBDHWINSES, and UG on
        /// UGEXPOSEDFLOOR. Code that finds partners by adding UGR misses all of these.
        /// </summary>
        [XmlElement("UCenVentSysType")]
        public StringValue UCenVentSysType = new StringValue();

        [XmlElement("UGRCritNatACH")]
        public ValueOnly UGRCritNatACH = new ValueOnly();

        [XmlElement("UGRCritTotACH")]
        public ValueOnly UGRCritTotACH = new ValueOnly();

        /// <summary>
        /// Exposed-floor heat loss and the InExposedFlr figures are four separate ValueOnly fields,
        /// EGH and UGR for each. They are unrelated to the EXPOSEDFLOOR and ExposedFloorDEF string
        /// fields later on.
        /// </summary>
        [XmlElement("EGHHLExposedFlr")]
        public ValueOnly EGHHLExposedFlr = new ValueOnly();

        [XmlElement("UGRHLExposedFlr")]
        public ValueOnly UGRHLExposedFlr = new ValueOnly();

        [XmlElement("EGHInExposedFlr")]
        public ValueOnly EGHInExposedFlr = new ValueOnly();

        [XmlElement("UGRInExposedFlr")]
        public ValueOnly UGRInExposedFlr = new ValueOnly();


        /// <summary>
        /// These identifier and mailing fields are plain StringValue wrappers. The class does no
        /// format checking on any of them.
        /// </summary>
        [XmlElement("PreviousFileID")]
        public StringValue PreviousFileID = new StringValue();
        
        [XmlElement("ApplicationNumber")]
        public StringValue ApplicationNumber = new StringValue();

        [XmlElement("MailAddr")]
        public StringValue MailAddr = new StringValue();

        [XmlElement("MailCity")]
        public StringValue MailCity = new StringValue();

        [XmlElement("MailRegion")]
        public StringValue MailRegion = new StringValue();

        [XmlElement("MailPCode")]
        public StringValue MailPCode = new StringValue();

        [XmlElement("TaxNumber")]
        public StringValue TaxNumber = new StringValue();

        [XmlElement("Ownership")]
        public StringValue Ownership = new StringValue();

        [XmlElement("DepressExhaust")]
        public ValueOnly DepressExhaust = new ValueOnly();
        
        [XmlElement("Info5")]
        public StringValue Info5 = new StringValue();

        [XmlElement("Info6")]
        public StringValue Info6 = new StringValue();

        [XmlElement("BuilderName")]
        public StringValue BuilderName = new StringValue();

        /// <summary>
        /// Wood consumption and cost for both prefixes are declared here, away from the Elec, NGas,
        /// Oil and Prop fields above. A search of those earlier blocks alone misses them.
        /// EGHFconWoodGJ, declared much later, is yet another separate wood field.
        /// </summary>
        [XmlElement("EGHFconWood")]
        public ValueOnly EGHFconWood = new ValueOnly();

        [XmlElement("EGHFcostWood")]
        public ValueOnly EGHFcostWood = new ValueOnly();

        [XmlElement("UGRFconWood")]
        public ValueOnly UGRFconWood = new ValueOnly();

        [XmlElement("UGRFcostWood")]
        public ValueOnly UGRFcostWood = new ValueOnly();

        [XmlElement("OTC")]
        public StringValue OTC = new StringValue();

        [XmlElement("Vermiculite")]
        public StringValue Vermiculite = new StringValue();

        [XmlElement("Justify")]
        public StringValue Justify = new StringValue();

        /// <summary>
        /// PonyWallExists is an IntegerValue, not a BooleanValue. Anything assigned to it goes
        /// through the IntegerValue wrapper.
        /// </summary>
        [XmlElement("PonyWallExists")]
        public IntegerValue PonyWallExists = 
            new IntegerValue();

        /// <summary>
        /// Each foundation type has its own floor-area field. None of them are summed into
        /// FloorArea or HeatedFloorArea in this class.
        /// </summary>
        [XmlElement("BasementFloorAr")]
        public ValueOnly BasementFloorAr = new ValueOnly();

        [XmlElement("WalkoutFloorAr")]
        public ValueOnly WalkoutFloorAr = new ValueOnly();

        [XmlElement("CrawlSpFloorAr")]
        public ValueOnly CrawlSpFloorAr = new ValueOnly();

        [XmlElement("SlabFloorArea")]
        public ValueOnly SlabFloorArea = new ValueOnly();

        [XmlElement("BlowerDoorTest")]
        public StringValue BlowerDoorTest = new StringValue();
 
        /// <summary>
        /// The two fireplace fields are numbered 1 and 2 with no UGR copy.
        /// </summary>
        [XmlElement("FireplaceDamp1")]
        public IntegerValue FireplaceDamp1 = new IntegerValue();

        [XmlElement("FireplaceDamp2")]
        public IntegerValue FireplaceDamp2 = new IntegerValue();

        [XmlElement("HeatSysSizeOP")]
        public IntegerValue HeatSysSizeOP = new IntegerValue();

        /// <summary>
        /// Ventilation supply and exhaust come in an unprefixed pair and a UGR pair, four
        /// independent ValueOnly fields in all.
        /// </summary>
        [XmlElement("TotalVentSupply")]
        public ValueOnly TotalVentSupply = new ValueOnly();

        [XmlElement("TotalVentExh")]
        public ValueOnly TotalVentExh = new ValueOnly();

        [XmlElement("UGRTotalVentSup")]
        public ValueOnly UGRTotalVentSup = new ValueOnly();

        [XmlElement("UGRTotalVentExh")]
        public ValueOnly UGRTotalVentExh = new ValueOnly();

        /// <summary>
        /// The Credit_ fields keep the underscore in both the field name and the element name.
        /// Credit_PV and Credit_Wind have UGR copies, and the other six Credit_ fields exist only
        /// once.
        /// </summary>
        [XmlElement("Credit_PV")]
        public ValueOnly Credit_PV = new ValueOnly();

        [XmlElement("Credit_Wind")]
        public ValueOnly Credit_Wind = new ValueOnly();

        [XmlElement("UGRCredit_PV")]
        public ValueOnly UGRCredit_PV = new ValueOnly();

        [XmlElement("UGRCredit_Wind")]
        public ValueOnly UGRCredit_Wind = new ValueOnly();

        [XmlElement("Credit_Thermost")]
        public ValueOnly Credit_Thermost = new ValueOnly();

        [XmlElement("Credit_Vent")]
        public ValueOnly Credit_Vent = new ValueOnly();

        [XmlElement("Credit_Garage")]
        public ValueOnly Credit_Garage = new ValueOnly();

        [XmlElement("Credit_Lighting")]
        public ValueOnly Credit_Lighting = new ValueOnly();

        [XmlElement("Credit_EGH")]
        public ValueOnly Credit_EGH = new ValueOnly();

        [XmlElement("Credit_Oth1Oth2")]
        public ValueOnly Credit_Oth1Oth2 = new ValueOnly();

        /// <summary>
        /// WindowCode and UGRWindowCode are StringValue. The WindowCodeNum pair declared later is
        /// separate, and its second field uses the U prefix.
        /// </summary>
        [XmlElement("WindowCode")]
        public StringValue WindowCode =
            new StringValue();

        [XmlElement("UGRWindowCode")]
        public StringValue UGRWindowCode =
            new StringValue();


        [XmlElement("HRVEFF0C")]
        public ValueOnly HRVEFF0C =
            new ValueOnly();

        /// <summary>
        /// The whole address list is held in one StringValue. No field in this class is a
        /// collection, so any list must fit into this single string.
        /// </summary>
        [XmlElement("AddressListMURB")]
        public StringValue AddressListMURB =
            new StringValue();

        [XmlElement("VisitedUnits")]
        public IntegerValue VisitedUnits =
            new IntegerValue();

        [XmlElement("BaseloadsMURB")]
        public ValueOnly BaseloadsMURB =
            new ValueOnly();

        [XmlElement("MURBHtSystemDis")]
        public StringValue MURBHtSystemDis =
            new StringValue();

        /// <summary>
        /// All the IndFur fields are StringValue, including IndFurSSEff and UGRIndFurSSEff, whereas
        /// FurSSEff and UGRFurnaceEff are ValueOnly.
        /// </summary>
        [XmlElement("IndFurnaceType")]
        public StringValue IndFurnaceType =
            new StringValue();

        [XmlElement("IndFurSSEff")]
        public StringValue IndFurSSEff =
            new StringValue();

        [XmlElement("IndFurnaceFuel")]
        public StringValue IndFurnaceFuel =
            new StringValue();

        /// <summary>
        /// The UGR copies shorten their suffixes (UGRIndFurnaceTp, UGRIndFurnaceFu), so their names
        /// are not UGR plus the unprefixed name.
        /// </summary>
        [XmlElement("UGRIndFurnaceTp")]
        public StringValue UGRIndFurnaceTp =
            new StringValue();

        [XmlElement("UGRIndFurSSEff")]
        public StringValue UGRIndFurSSEff =
            new StringValue();

        [XmlElement("UGRIndFurnaceFu")]
        public StringValue UGRIndFurnaceFu =
            new StringValue();

        [XmlElement("ESTAR")]
        public StringValue ESTAR =
            new StringValue();

        [XmlElement("FurnaceModel")]
        public StringValue FurnaceModel =
            new StringValue();

        /// <summary>
        /// The suffix letters E, G, O, P and W separate five fields per prefix. EGH and UGR each
        /// get the full set of five, declared one after the other.
        /// </summary>
        [XmlElement("EGHHEATFconsE")]
        public ValueOnly EGHHEATFconsE =
            new ValueOnly();

        [XmlElement("EGHHEATFconsG")]
        public ValueOnly EGHHEATFconsG =
            new ValueOnly();

        [XmlElement("EGHHEATFconsO")]
        public ValueOnly EGHHEATFconsO =
            new ValueOnly();

        [XmlElement("EGHHEATFconsP")]
        public ValueOnly EGHHEATFconsP =
            new ValueOnly();

        [XmlElement("EGHHEATFconsW")]
        public ValueOnly EGHHEATFconsW =
            new ValueOnly();

        [XmlElement("UGRHEATFconsE")]
        public ValueOnly UGRHEATFconsE =
            new ValueOnly();

        [XmlElement("UGRHEATFconsG")]
        public ValueOnly UGRHEATFconsG =
            new ValueOnly();

        [XmlElement("UGRHEATFconsO")]
        public ValueOnly UGRHEATFconsO =
            new ValueOnly();

        [XmlElement("UGRHEATFconsP")]
        public ValueOnly UGRHEATFconsP =
            new ValueOnly();

        [XmlElement("UGRHEATFconsW")]
        public ValueOnly UGRHEATFconsW =
            new ValueOnly();

        /// <summary>
        /// FURDCMOTOR and UGRFURDCMOTOR are IntegerValue, while MURBFURDCMOTOR later is
        /// StringValue.
        /// </summary>
        [XmlElement("FURDCMOTOR")]
        public IntegerValue FURDCMOTOR =
            new IntegerValue();

        [XmlElement("UGRFURDCMOTOR")]
        public IntegerValue UGRFURDCMOTOR =
            new IntegerValue();

        [XmlElement("HPESTAR")]
        public StringValue HPESTAR =
            new StringValue();

        [XmlElement("UGRHPESTAR")]
        public StringValue UGRHPESTAR =
            new StringValue();

        /// <summary>
        /// The electric thermostat count comes in an unprefixed and a UGR IntegerValue, with no
        /// link between them.
        /// </summary>
        [XmlElement("nELECTHERMOS")]
        public IntegerValue nELECTHERMOS =
            new IntegerValue();

        [XmlElement("UGRnELECTHERMOS")]
        public IntegerValue UGRnELECTHERMOS =
            new IntegerValue();

        [XmlElement("EPACSA")]
        public StringValue EPACSA =
            new StringValue();

        [XmlElement("UGREPACSA")]
        public StringValue UGREPACSA =
            new StringValue();

        /// <summary>
        /// Supplementary heating is numbered 1 and 2 for type and fuel, with UGR copies of each.
        /// The matching EPACSA fields switch to the U prefix for their copies, UEPACSASuppHtg1 and
        /// UEPACSASuppHtg2.
        /// </summary>
        [XmlElement("SuppHtgType1")]
        public StringValue SuppHtgType1 =
            new StringValue();

        [XmlElement("SuppHtgType2")]
        public StringValue SuppHtgType2 =
            new StringValue();

        [XmlElement("SuppHtgFuel1")]
        public StringValue SuppHtgFuel1 =
            new StringValue();

        [XmlElement("SuppHtgFuel2")]
        public StringValue SuppHtgFuel2 =
            new StringValue();

        [XmlElement("UGRSuppHtgType1")]
        public StringValue UGRSuppHtgType1 =
            new StringValue();

        [XmlElement("UGRSuppHtgType2")]
        public StringValue UGRSuppHtgType2 =
            new StringValue();

        [XmlElement("UGRSuppHtgFuel1")]
        public StringValue UGRSuppHtgFuel1 =
            new StringValue();

        [XmlElement("UGRSuppHtgFuel2")]
        public StringValue UGRSuppHtgFuel2 =
            new StringValue();

        [XmlElement("EPACSASuppHtg1")]
        public StringValue EPACSASuppHtg1 =
            new StringValue();

        [XmlElement("EPACSASuppHtg2")]
        public StringValue EPACSASuppHtg2 =
            new StringValue();

        [XmlElement("UEPACSASuppHtg1")]
        public StringValue UEPACSASuppHtg1 =
            new StringValue();

        [XmlElement("UEPACSASuppHtg2")]
        public StringValue UEPACSASuppHtg2 =
            new StringValue();

        /// <summary>
        /// Each of the HVIEQUIP, AIRCONDTYPE, AIRCOP, ACCENTESTAR, ACWINDESTAR, FNDHDR and
        /// ACWINDNUM fields has a UGR copy declared directly beneath it.
        /// </summary>
        [XmlElement("HVIEQUIP")]
        public StringValue HVIEQUIP =
            new StringValue();

        [XmlElement("UGRHVIEQUIP")]
        public StringValue UGRHVIEQUIP =
            new StringValue();

        [XmlElement("AIRCONDTYPE")]
        public StringValue AIRCONDTYPE =
            new StringValue();

        [XmlElement("UGRAIRCONDTYPE")]
        public StringValue UGRAIRCONDTYPE =
            new StringValue();

        [XmlElement("AIRCOP")]
        public ValueOnly AIRCOP =
            new ValueOnly();

        [XmlElement("UGRAIRCOP")]
        public ValueOnly UGRAIRCOP =
            new ValueOnly();

        [XmlElement("ACCENTESTAR")]
        public StringValue ACCENTESTAR =
            new StringValue();

        [XmlElement("UGRACCENTESTAR")]
        public StringValue UGRACCENTESTAR =
            new StringValue();

        /// <summary>
        /// ACWINDESTAR and its UGR copy are IntegerValue, while ACCENTESTAR just above is
        /// StringValue. The two look alike by name but hold different wrapper types.
        /// </summary>
        [XmlElement("ACWINDESTAR")]
        public IntegerValue ACWINDESTAR =
            new IntegerValue();

        [XmlElement("UGRACWINDESTAR")]
        public IntegerValue UGRACWINDESTAR =
            new IntegerValue();

        [XmlElement("FNDHDR")]
        public StringValue FNDHDR =
            new StringValue();

        [XmlElement("UGRFNDHDR")]
        public StringValue UGRFNDHDR =
            new StringValue();

        /// <summary>
        /// NUMWINDOWS and NUMDOORS exist only once, while their ESTAR counts each have a UGR copy.
        /// </summary>
        [XmlElement("NUMWINDOWS")]
        public IntegerValue NUMWINDOWS =
            new IntegerValue();

        [XmlElement("NUMWINESTAR")]
        public IntegerValue NUMWINESTAR =
            new IntegerValue();

        [XmlElement("UGRNUMWINESTAR")]
        public IntegerValue UGRNUMWINESTAR =
            new IntegerValue();

        [XmlElement("NUMDOORS")]
        public IntegerValue NUMDOORS =
            new IntegerValue();

        [XmlElement("NUMDOORESTAR")]
        public IntegerValue NUMDOORESTAR =
            new IntegerValue();

        [XmlElement("UGRNUMDOORESTAR")]
        public IntegerValue UGRNUMDOORESTAR =
            new IntegerValue();

        [XmlElement("ACWINDNUM")]
        public IntegerValue ACWINDNUM =
            new IntegerValue();

        [XmlElement("UGRACWINDNUM")]
        public IntegerValue UGRACWINDNUM =
            new IntegerValue();

        [XmlElement("HEATAFUE")]
        public ValueOnly HEATAFUE =
            new ValueOnly();

        [XmlElement("UGRHEATAFUE")]
        public ValueOnly UGRHEATAFUE =
            new ValueOnly();

        /// <summary>
        /// The ceiling definitions for attic and CAFLA use U-prefixed copies with a shortened stem
        /// (UATTCEILINGDEF, UCAFLCEILINGDEF). Adding a prefix to the base name doesn't produce
        /// these names.
        /// </summary>
        [XmlElement("CEILINGTYPE")]
        public StringValue CEILINGTYPE =
            new StringValue();

        [XmlElement("UGRCEILINGTYPE")]
        public StringValue UGRCEILINGTYPE =
            new StringValue();

        [XmlElement("ATTICCEILINGDEF")]
        public StringValue ATTICCEILINGDEF =
            new StringValue();

        [XmlElement("UATTCEILINGDEF")]
        public StringValue UATTCEILINGDEF =
            new StringValue();

        [XmlElement("CAFLACEILINGDEF")]
        public StringValue CAFLACEILINGDEF =
            new StringValue();

        [XmlElement("UCAFLCEILINGDEF")]
        public StringValue UCAFLCEILINGDEF =
            new StringValue();

        [XmlElement("FNDTYPE")]
        public StringValue FNDTYPE =
            new StringValue();

        [XmlElement("UGRFNDTYPE")]
        public StringValue UGRFNDTYPE =
            new StringValue();

        [XmlElement("FNDDEF")]
        public StringValue FNDDEF =
            new StringValue();

        [XmlElement("UGRFNDDEF")]
        public StringValue UGRFNDDEF =
            new StringValue();

        [XmlElement("WALLDEF")]
        public StringValue WALLDEF =
            new StringValue();

        [XmlElement("UGRWALLDEF")]
        public StringValue UGRWALLDEF =
            new StringValue();

        /// <summary>
        /// EINCENTIVE is a single IntegerValue with no UGR or U copy.
        /// </summary>
        [XmlElement("EINCENTIVE")]
        public IntegerValue EINCENTIVE =
            new IntegerValue();

        [XmlElement("LFTOILETS")]
        public IntegerValue LFTOILETS =
            new IntegerValue();

        [XmlElement("ULFTOILETS")]
        public IntegerValue ULFTOILETS =
            new IntegerValue();

        /// <summary>
        /// There are four DWHR counts per set (L1M, M1M, hor and vert), each with a U copy.
        /// MURBDWHRL1M and MURBDWHRM1M later add a third set for the L1M and M1M suffixes only.
        /// </summary>
        [XmlElement("DWHRL1M")]
        public IntegerValue DWHRL1M =
            new IntegerValue();

        [XmlElement("UDWHRL1M")]
        public IntegerValue UDWHRL1M =
            new IntegerValue();

        [XmlElement("DWHRM1M")]
        public IntegerValue DWHRM1M =
            new IntegerValue();

        [XmlElement("UDWHRM1M")]
        public IntegerValue UDWHRM1M =
            new IntegerValue();

        [XmlElement("DWHRhor")]
        public IntegerValue DWHRhor =
            new IntegerValue();

        [XmlElement("DWHRvert")]
        public IntegerValue DWHRvert =
            new IntegerValue();

        [XmlElement("UDWHRhor")]
        public IntegerValue UDWHRhor =
            new IntegerValue();

        [XmlElement("UDWHRvert")]
        public IntegerValue UDWHRvert =
            new IntegerValue();

        [XmlElement("WthData")]
        public StringValue WthData =
            new StringValue();

        /// <summary>
        /// This is the s-prefixed DHW group, paired with the p-prefixed one near the top. Its UGR
        /// type field is spelled UGRsDHWsysTYPE with a capital TYPE. XML element names are
        /// case-sensitive, so the string must keep that exact casing to round-trip.
        /// </summary>
        [XmlElement("sDHWType")]
        public StringValue sDHWType =
            new StringValue();

        [XmlElement("sDHWEF")]
        public ValueOnly sDHWEF =
            new ValueOnly();

        [XmlElement("sDHWFuel")]
        public StringValue sDHWFuel =
            new StringValue();

        [XmlElement("sDHWHPtype")]
        public StringValue sDHWHPtype =
            new StringValue();

        [XmlElement("sDHWHPcop")]
        public ValueOnly sDHWHPcop =
            new ValueOnly();

        [XmlElement("UGRsDHWsysTYPE")]
        public StringValue UGRsDHWsysTYPE =
            new StringValue();

        [XmlElement("UGRsDHWsysEF")]
        public ValueOnly UGRsDHWsysEF =
            new ValueOnly();

        [XmlElement("UGRsDHWsysFuel")]
        public StringValue UGRsDHWsysFuel =
            new StringValue();

        [XmlElement("UGRsDHWHPtype")]
        public StringValue UGRsDHWHPtype =
            new StringValue();

        [XmlElement("UGRsDHWHPcop")]
        public ValueOnly UGRsDHWHPcop =
            new ValueOnly();

        /// <summary>
        /// EXPOSEDFLOOR's copy uses the UG prefix. The ExposedFloorDEF and UGRExposedFloorDEF
        /// fields further down are separate elements.
        /// </summary>
        [XmlElement("EXPOSEDFLOOR")]
        public StringValue EXPOSEDFLOOR =
            new StringValue();

        [XmlElement("UGEXPOSEDFLOOR")]
        public StringValue UGEXPOSEDFLOOR =
            new StringValue();

        /// <summary>
        /// These MURB fields are IntegerValue flags or counts. The MURB furnace fields that follow
        /// switch to StringValue.
        /// </summary>
        [XmlElement("MURBHSESTAR")]
        public IntegerValue MURBHSESTAR =
            new IntegerValue();

        [XmlElement("MURBWOODEPA")]
        public IntegerValue MURBWOODEPA =
            new IntegerValue();

        [XmlElement("MURBASHPESTAR")]
        public IntegerValue MURBASHPESTAR=
            new IntegerValue();

        [XmlElement("MURBDWHRL1M")]
        public IntegerValue MURBDWHRL1M=
            new IntegerValue();

        [XmlElement("MURBDWHRM1M")]
        public IntegerValue MURBDWHRM1M =
            new IntegerValue();

        [XmlElement("MURBHRVHVI")]
        public IntegerValue MURBHRVHVI =
            new IntegerValue();

        [XmlElement("MURBDHWINS")]
        public IntegerValue MURBDHWINS =
            new IntegerValue();

        [XmlElement("MURBDHWCOND")]
        public IntegerValue MURBDHWCOND =
            new IntegerValue();

        [XmlElement("MURBWOODHEAT")]
        public IntegerValue MURBWOODHEAT =
            new IntegerValue();

        /// <summary>
        /// Every MURBFUR field here and MURBHEATAFUE are StringValue, even though FurSSEff and
        /// HEATAFUE are ValueOnly and FURDCMOTOR is IntegerValue.
        /// </summary>
        [XmlElement("MURBFURNACETYPE")]
        public StringValue MURBFURNACETYPE =
            new StringValue();

        [XmlElement("MURBFURSSEFF")]
        public StringValue MURBFURSSEFF =
            new StringValue();

        [XmlElement("MURBFURNACEFUEL")]
        public StringValue MURBFURNACEFUEL =
            new StringValue();

        [XmlElement("MURBFURDCMOTOR")]
        public StringValue MURBFURDCMOTOR =
            new StringValue();

        [XmlElement("MURBHEATAFUE")]
        public StringValue MURBHEATAFUE =
            new StringValue();

        [XmlElement("Info7")]
        public StringValue Info7 =
            new StringValue();

        [XmlElement("Info8")]
        public StringValue Info8 =
            new StringValue();

        [XmlElement("Info9")]
        public StringValue Info9 =
            new StringValue();

        [XmlElement("Info10")]
        public StringValue Info10 =
            new StringValue();

        /// <summary>
        /// TYPE1CAPACITY and HPCAP are single ValueOnly fields with no UGR copy.
        /// </summary>
        [XmlElement("TYPE1CAPACITY")]
        public ValueOnly TYPE1CAPACITY =
            new ValueOnly();

        /// <summary>
        /// The ESTAR flags for p and s DHW are StringValue, with UGR copies declared right after.
        /// </summary>
        [XmlElement("pDHWESTAR")]
        public StringValue pDHWESTAR =
            new StringValue();

        [XmlElement("sDHWESTAR")]
        public StringValue sDHWESTAR =
            new StringValue();

        [XmlElement("UGRpDHWESTAR")]
        public StringValue UGRpDHWESTAR =
            new StringValue();

        [XmlElement("UGRsDHWESTAR")]
        public StringValue UGRsDHWESTAR =
            new StringValue();

        /// <summary>
        /// The MURB DHW insulation fields each have a U-prefixed IntegerValue copy rather than a
        /// UGR one.
        /// </summary>
        [XmlElement("MURBDHWINSES")]
        public IntegerValue MURBDHWINSES =
            new IntegerValue();

        [XmlElement("UMURBDHWINSES")]
        public IntegerValue UMURBDHWINSES =
            new IntegerValue();

        [XmlElement("MURBDHWCONDINSES")]
        public IntegerValue MURBDHWCONDINSES =
            new IntegerValue();

        [XmlElement("UMURBDHWCONDINES")]
        public IntegerValue UMURBDHWCONDINES =
            new IntegerValue();

        [XmlElement("HPCAP")]
        public ValueOnly HPCAP =
            new ValueOnly();

        [XmlElement("ACModelNumber")]
        public StringValue ACModelNumber =
            new StringValue();

        /// <summary>
        /// MIXUSE is an IntegerValue kept apart from BuildingType. Neither computed property reads
        /// it, so it has no effect on UnitsMURB or MURBSOCMultiplier.
        /// </summary>
        [XmlElement("MIXUSE")]
        public IntegerValue MIXUSE =
            new IntegerValue();

        [XmlElement("WindowCodeNum")]
        public StringValue WindowCodeNum =
            new StringValue();

        [XmlElement("UWindowCodeNum")]
        public StringValue UWindowCodeNum =
            new StringValue();
        
        /// <summary>
        /// priDHWModel exists only once, next to FurnaceModel and ACModelNumber, which also have no
        /// UGR copy.
        /// </summary>
        [XmlElement("priDHWModel")]
        public StringValue priDHWModel =
            new StringValue();

        [XmlElement("NUMSOLSYS")]
        public IntegerValue NUMSOLSYS =
            new IntegerValue();

        [XmlElement("TOTCSIA")]
        public ValueOnly TOTCSIA =
            new ValueOnly();

        [XmlElement("LARGESTCSIA")]
        public ValueOnly LARGESTCSIA =
            new ValueOnly();

        /// <summary>
        /// The ERSRating pair are IntegerValue, while HOCERSRating and HOCUGRERSRating below are
        /// StringValue, so the two pairs hold different wrapper types.
        /// </summary>
        [XmlElement("ERSRating")]
        public IntegerValue ERSRating =
            new IntegerValue();

        [XmlElement("UGRERSRating")]
        public IntegerValue UGRERSRating =
            new IntegerValue();

        [XmlElement("ERSEnergyIntensity")]
        public ValueOnly ERSEnergyIntensity =
            new ValueOnly();

        [XmlElement("UGRERSEnergyIntensity")]
        public ValueOnly UGRERSEnergyIntensity =
            new ValueOnly();

        [XmlElement("ERSGHG")]
        public ValueOnly ERSGHG =
            new ValueOnly();

        [XmlElement("UGRERSGHG")]
        public ValueOnly UGRERSGHG =
            new ValueOnly();

        /// <summary>
        /// ERSRenewableProd has no UGR copy, and neither do ERSRenewableElec, ERSRenewableSolar or
        /// their GHG fields.
        /// </summary>
        [XmlElement("ERSRenewableProd")]
        public ValueOnly ERSRenewableProd =
            new ValueOnly();

        [XmlElement("HOCERSRating")]
        public StringValue HOCERSRating =
            new StringValue();

        [XmlElement("HOCUGRERSRating")]
        public StringValue HOCUGRERSRating =
            new StringValue();

        [XmlElement("ERSRefHouseRating")]
        public IntegerValue ERSRefHouseRating =
            new IntegerValue();

        /// <summary>
        /// RulesetVer is a ValueOnly and RulesetType a StringValue. They are separate elements.
        /// </summary>
        [XmlElement("RulesetVer")]
        public ValueOnly RulesetVer =
            new ValueOnly();

        [XmlElement("RulesetType")]
        public StringValue RulesetType =
            new StringValue();

        [XmlElement("HeatedFloorArea")]
        public ValueOnly HeatedFloorArea =
            new ValueOnly();

        [XmlElement("ERSRenewableElec")]
        public ValueOnly ERSRenewableElec =
            new ValueOnly();

        [XmlElement("ERSRenewableSolar")]
        public ValueOnly ERSRenewableSolar =
            new ValueOnly();

        /// <summary>
        /// The ERS end-use energy figures are declared as an unprefixed run of five followed by a
        /// UGR run of five, in the same order.
        /// </summary>
        [XmlElement("ERSSpaceCoolEnergy")]
        public ValueOnly ERSSpaceCoolEnergy =
            new ValueOnly();

        [XmlElement("ERSWaterHeatingEnergy")]
        public ValueOnly ERSWaterHeatingEnergy =
            new ValueOnly();

        [XmlElement("ERSVentilationEnergy")]
        public ValueOnly ERSVentilationEnergy =
            new ValueOnly();

        [XmlElement("ERSLightApplianceEnergy")]
        public ValueOnly ERSLightApplianceEnergy =
            new ValueOnly();

        [XmlElement("ERSOtherElecEnergy")]
        public ValueOnly ERSOtherElecEnergy =
            new ValueOnly();

        [XmlElement("UGRERSSpaceCoolEnergy")]
        public ValueOnly UGRERSSpaceCoolEnergy =
            new ValueOnly();

        [XmlElement("UGRERSWaterHeatingEnergy")]
        public ValueOnly UGRERSWaterHeatingEnergy =
            new ValueOnly();

        [XmlElement("UGRERSVentilationEnergy")]
        public ValueOnly UGRERSVentilationEnergy =
            new ValueOnly();

        [XmlElement("UGRERSLightApplianceEnergy")]
        public ValueOnly UGRERSLightApplianceEnergy =
            new ValueOnly();

        [XmlElement("UGRERSOtherElecEnergy")]
        public ValueOnly UGRERSOtherElecEnergy =
            new ValueOnly();
        
        /// <summary>
        /// GHG is held per fuel in separate fields alongside the total ERSGHG. This class does not
        /// keep the total equal to the parts.
        /// </summary>
        [XmlElement("ERSElecGHG")]
        public ValueOnly ERSElecGHG =
            new ValueOnly();

        [XmlElement("ERSNGasGHG")]
        public ValueOnly ERSNGasGHG =
            new ValueOnly();

        [XmlElement("ERSOilGHG")]
        public ValueOnly ERSOilGHG =
            new ValueOnly();

        [XmlElement("ERSPropGHG")]
        public ValueOnly ERSPropGHG =
            new ValueOnly();

        [XmlElement("ERSWoodGHG")]
        public ValueOnly ERSWoodGHG =
            new ValueOnly();

        [XmlElement("ERSRenewableElecGHG")]
        public ValueOnly ERSRenewableElecGHG =
            new ValueOnly();

        [XmlElement("ERSRenewableSolarGHG")]
        public ValueOnly ERSRenewableSolarGHG =
            new ValueOnly();

        /// <summary>
        /// Window and door heat-loss figures exist in both this ERS set and the EGHHLWinDoor and
        /// UGRHLWinDoor fields above, each as its own element.
        /// </summary>
        [XmlElement("ERSHLWindow")]
        public ValueOnly ERSHLWindow =
            new ValueOnly();

        [XmlElement("ERSHLDoor")]
        public ValueOnly ERSHLDoor =
            new ValueOnly();

        [XmlElement("UGRERSHLWindow")]
        public ValueOnly UGRERSHLWindow =
            new ValueOnly();

        [XmlElement("UGRERSHLDoor")]
        public ValueOnly UGRERSHLDoor =
            new ValueOnly();

        /// <summary>
        /// UGRSpaceEnergy is declared far from its partner EGHSpaceEnergy.
        /// </summary>
        [XmlElement("UGRSpaceEnergy")]
        public ValueOnly UGRSpaceEnergy =
            new ValueOnly();
        
        /// <summary>
        /// These three are single ValueOnly results with no UGR copy.
        /// </summary>
        [XmlElement("Qwarn")]
        public ValueOnly Qwarn =
            new ValueOnly();
        
        [XmlElement("Qtot")]
        public ValueOnly Qtot =
            new ValueOnly();
        
        [XmlElement("NLA")]
        public ValueOnly NLA =
            new ValueOnly();

        [XmlElement("DataSet")]
        public StringValue DataSet = 
            new StringValue();

        /// <summary>
        /// This is a separate element from EGHFconWood. Setting one does not update the other, and
        /// no UGR version of it exists.
        /// </summary>
        [XmlElement("EGHFconWoodGJ")]
        public ValueOnly EGHFconWoodGJ =
            new ValueOnly();

        /// <summary>
        /// XmlIgnore keeps this out of the XML. The initializer parses the literal through
        /// Convert.ToInt16, so every new record starts at 7 here and in the next field, and a
        /// record rebuilt from XML also holds 7. A literal that isn't numeric, or that is outside
        /// the Int16 range, would throw while the object is being constructed.
        /// </summary>
        [XmlIgnore]
        public short baseHotWaterSecondaryFuelCode =
            Convert.ToInt16(
            "7");

        /// <summary>
        /// This is the in-memory twin of the field above, with its own copy of the value that can
        /// be changed on its own. It is also never serialized.
        /// </summary>
        [XmlIgnore]
        public short upgradeHotWaterSecondaryFuelCode =
            Convert.ToInt16(
            "7");

        /// <summary>
        /// Both computed properties read this through Specifications.BuildingTypeXml. It has to
        /// stay non-null and should hold its final value before UnitsMURB or MURBSOCMultiplier is
        /// read or serialized.
        /// </summary>
        [XmlElement("BuildingType")]
        public StringValue BuildingType = new StringValue();

        /// <summary>
        /// UnitsMURB adds this to NumNonResUnits for building types other than MURB and
        /// DetachedHouse. For ConnectedSemiDetached that same sum also becomes MURBSOCMultiplier.
        /// </summary>
        [XmlElement("NumDwellingUnits")]
        public IntegerValue NumDwellingUnits =
            new IntegerValue();

        /// <summary>
        /// This is the second term of the UnitsMURB sum. It is ignored for MURB and DetachedHouse.
        /// </summary>
        [XmlElement("NumNonResUnits")]
        public IntegerValue NumNonResUnits =
            new IntegerValue();

        /// <summary>
        /// The non-residential and common heated floor areas are separate from HeatedFloorArea.
        /// Nothing in this class combines them.
        /// </summary>
        [XmlElement("NonResHeatedFloorArea")]
        public ValueOnly NonResHeatedFloorArea =
            new ValueOnly();

        [XmlElement("CommonHeatedFloorArea")]
        public ValueOnly CommonHeatedFloorArea =
            new ValueOnly();

        [XmlElement("AtypicalEnergyLoads")]
        public StringValue AtypicalEnergyLoads =
            new StringValue();

        [XmlElement("ElecAutoChrgStation")]
        public StringValue ElecAutoChrgStation =
            new StringValue();

        /// <summary>
        /// EIDEF and UGREIDEF are declared on single lines, unlike their neighbours, but are
        /// serialized the same way.
        /// </summary>
        [XmlElement("EIDEF")]
        public StringValue EIDEF = new StringValue();

        [XmlElement("UGREIDEF")]
        public StringValue UGREIDEF = new StringValue();

        [XmlElement("AUXENERGY")]
        public ValueOnly AUXENERGY = new ValueOnly();

        [XmlElement("ERSRefHouseGHG")]
        public ValueOnly ERSRefHouseGHG = new
            ValueOnly();

        /// <summary>
        /// UnitsConnectedDWHR is stored, not derived, so it stays independent of UnitsMURB.
        /// </summary>
        [XmlElement("UnitsConnectedDWHR")]
        public IntegerValue UnitsConnectedDWHR
            = new IntegerValue();

        [XmlElement("NumBuildingStoreys")]
        public IntegerValue NumBuildingStoreys =
            new IntegerValue();

        [XmlElement("CommonSpaceElecCons")]
        public ValueOnly CommonSpaceElecCons =
            new ValueOnly();

        [XmlElement("HomeownerAuthorizationID")]
        public StringValue HomeownerAuthorizationID =
            new StringValue();

        /// <summary>
        /// The UEF fields sit next to the earlier EF fields, pDHWEF and sDHWEF, rather than
        /// replacing them. Both forms are written.
        /// </summary>
        [XmlElement("pDHWUEF")]
        public ValueOnly pDHWUEF =
            new ValueOnly();

        [XmlElement("UGRpDHWUEF")]
        public ValueOnly UGRpDHWUEF =
            new ValueOnly();

        [XmlElement("sDHWUEF")]
        public ValueOnly sDHWUEF =
            new ValueOnly();

        [XmlElement("UGRsDHWUEF")]
        public ValueOnly UGRsDHWUEF =
            new ValueOnly();

        /// <summary>
        /// The draw patterns come in p and s forms with UGR copies, four StringValue fields in all.
        /// </summary>
        [XmlElement("pDrawPattern")]
        public StringValue pDrawPattern =
            new StringValue();

        [XmlElement("sDrawPattern")]
        public StringValue sDrawPattern =
            new StringValue();

        [XmlElement("UGRpDrawPattern")]
        public StringValue UGRpDrawPattern =
            new StringValue();

        [XmlElement("UGRsDrawPattern")]
        public StringValue UGRsDrawPattern =
            new StringValue();

        [XmlElement("ROCToReferenceRatioEnergyStar")]
        public ValueOnly ROCToReferenceRatioEnergyStar =
            new ValueOnly();

        [XmlElement("NLR")]
        public ValueOnly NLR =
            new ValueOnly();

        /// <summary>
        /// Guarded is the first BooleanValue field. ElgNbcCmp, BatteryStorage, UGRBatteryStorage,
        /// CCASHP and UGRCCASHP use the same wrapper.
        /// </summary>
        [XmlElement("Guarded")]
        public BooleanValue Guarded =
            new BooleanValue();

        [XmlElement("InScopeOfNBC")]
        public StringValue InScopeOfNBC =
            new StringValue();

        [XmlElement("NBCAnnualEnegyConsumption")]
        public ValueOnly NBCAnnualEnegyConsumption =
            new ValueOnly();

        [XmlElement("NBCHouseEnergyTarget")]
        public ValueOnly NBCHouseEnergyTarget =
            new ValueOnly();

        [XmlElement("OverallImprovement")]
        public ValueOnly OverallImprovement =
            new ValueOnly();

        [XmlElement("EnvelopeImprovement")]
        public ValueOnly EnvelopeImprovement =
            new ValueOnly();

        [XmlElement("PeakCoolingValidation")]
        public StringValue PeakCoolingValidation =
            new StringValue();

        [XmlElement("EnergyPerformanceTier")]
        public ValueOnly EnergyPerformanceTier =
            new ValueOnly();

        [XmlElement("TEDI")]
        public ValueOnly TEDI =
            new ValueOnly();

        [XmlElement("MEUI")]
        public ValueOnly MEUI =
            new ValueOnly();

        [XmlElement("GHGI")]
        public ValueOnly GHGI =
            new ValueOnly();

        [XmlElement("ElgNbcCmp")]
        public BooleanValue ElgNbcCmp =
            new BooleanValue();

        /// <summary>
        /// These Num fields use ValueOnly, while NUMWINDOWS and the ESTAR counts use IntegerValue.
        /// Each has a UGR copy declared below.
        /// </summary>
        [XmlElement("NumWinU105")]
        public ValueOnly NumWinU105 =
            new ValueOnly();

        [XmlElement("NumWinU122")]
        public ValueOnly NumWinU122 =
            new ValueOnly();

        [XmlElement("NumER34to39")]
        public ValueOnly NumER34to39 =
            new ValueOnly();

        [XmlElement("NumER40plus")]
        public ValueOnly NumER40plus =
            new ValueOnly();

        [XmlElement("UGRNumWinU105")]
        public ValueOnly UGRNumWinU105 =
            new ValueOnly();

        [XmlElement("UGRNumWinU122")]
        public ValueOnly UGRNumWinU122 =
            new ValueOnly();

        [XmlElement("UGRNumER34to39")]
        public ValueOnly UGRNumER34to39 =
            new ValueOnly();

        [XmlElement("UGRNumER40plus")]
        public ValueOnly UGRNumER40plus =
            new ValueOnly();

        [XmlElement("BatteryStorage")]
        public BooleanValue BatteryStorage =
            new BooleanValue();

        [XmlElement("UGRBatteryStorage")]
        public BooleanValue UGRBatteryStorage =
            new BooleanValue();

        /// <summary>
        /// kWPV and UGRkWPV are separate from the Credit_PV fields, and nothing in this class links
        /// them.
        /// </summary>
        [XmlElement("kWPV")]
        public ValueOnly kWPV =
            new ValueOnly();
        
        [XmlElement("UGRkWPV")]
        public ValueOnly UGRkWPV =
            new ValueOnly();

        [XmlElement("AHRI")]
        public ValueOnly AHRI =
            new ValueOnly();

        /// <summary>
        /// Only CCASHP itself has a UGR copy. The COP, SEER, Cap, HSPF and CapacityMaintenance
        /// figures exist once each.
        /// </summary>
        [XmlElement("CCASHP")]
        public BooleanValue CCASHP =
            new BooleanValue();

        [XmlElement("UGRCCASHP")]
        public BooleanValue UGRCCASHP =
            new BooleanValue();

        [XmlElement("CCASHPCOP")]
        public ValueOnly CCASHPCOP =
            new ValueOnly();

        [XmlElement("CCASHPSEER")]
        public ValueOnly CCASHPSEER =
            new ValueOnly();

        [XmlElement("CCASHPCap")]
        public ValueOnly CCASHPCap =
            new ValueOnly();

        [XmlElement("CCASHPHSPF")]
        public ValueOnly CCASHPHSPF =
           new ValueOnly();

        [XmlElement("CCASHPCapacityMaintenance")]
        public ValueOnly CCASHPCapacityMaintenance =
            new ValueOnly();

        /// <summary>
        /// NumberOfHeads and its UGR copy are ValueOnly, not IntegerValue.
        /// </summary>
        [XmlElement("NumberOfHeads")]
        public ValueOnly NumberOfHeads =
           new ValueOnly();

        [XmlElement("UGRNumberOfHeads")]
        public ValueOnly UGRNumberOfHeads =
           new ValueOnly();

        /// <summary>
        /// This is serialized under the numHPWHMurb element name, which begins with a lower-case
        /// letter.
        /// </summary>
        [XmlElement("numHPWHMurb")]
        public ValueOnly numHPWHMurb =
           new ValueOnly();

        /// <summary>
        /// XmlIgnore keeps this out of the XML, so it exists only on the in-memory object. A record
        /// rebuilt from XML gets a fresh, empty ValueOnly here.
        /// </summary>
        [XmlIgnore]
        public ValueOnly UGRNumHPWHMurb =
            new ValueOnly();

        [XmlElement("ExposedFloorDEF")]
        public StringValue ExposedFloorDEF =
           new StringValue();

        [XmlElement("UGRExposedFloorDEF")]
        public StringValue UGRExposedFloorDEF =
            new StringValue();

        /// <summary>
        /// RefHseHDD and the two tank volumes are single ValueOnly fields with no UGR copy.
        /// </summary>
        [XmlElement("RefHseHDD")]
        public ValueOnly RefHseHDD =
            new ValueOnly();

        [XmlElement("PrimaryDHWTankVolume")]
        public ValueOnly PrimaryDHWTankVolume =
            new ValueOnly();

        [XmlElement("SecondaryDHWTankVolume")]
        public ValueOnly SecondaryDHWTankVolume =
            new ValueOnly();

        /// <summary>
        /// Here and in the unprefixed set below, several field names differ in case from their
        /// element strings: UGRSlabInsul is written as UGRSlabinsul, and MinR10ExpFloor as
        /// MinR10expfloor. Only the XmlElement string reaches the XML, and element names are
        /// matched case-sensitively on read.
        /// </summary>
        [XmlElement("UGRSlabinsul")]
        public ValueOnly UGRSlabInsul =
            new ValueOnly();

        [XmlElement("UGRMoistureproofCS")]
        public ValueOnly UGRMoistureProofCS =
            new ValueOnly();

        [XmlElement("UGRWaterproof")]
        public ValueOnly UGRWaterproof =
            new ValueOnly();

        [XmlElement("UGRRoofingMembrane")]
        public ValueOnly UGRRoofingMembrane =
            new ValueOnly();

        [XmlElement("UGRMinR10expfloor")]
        public ValueOnly UGRMinR10ExpFloor =
            new ValueOnly();

        [XmlElement("UGRBackwaterValve")]
        public ValueOnly UGRBackwaterValve =
            new ValueOnly();

        [XmlElement("UGRSumpPump")]
        public ValueOnly UGRSumpPump =
            new ValueOnly();

        [XmlElement("UGRProgSmartThermostat")]
        public ValueOnly UGRProgSmartThermostat =
            new ValueOnly();

        /// <summary>
        /// GreenerHomes sits between the UGR set of eight ValueOnly fields above and the matching
        /// unprefixed set of eight below. It has no copy of its own.
        /// </summary>
        [XmlElement("GreenerHomes")]
        public ValueOnly GreenerHomes =
            new ValueOnly();

        [XmlElement("Slabinsul")]
        public ValueOnly SlabInsul =
            new ValueOnly();

        [XmlElement("MoistureproofCS")]
        public ValueOnly MoistureProofCS =
            new ValueOnly();

        [XmlElement("Waterproof")]
        public ValueOnly Waterproof =
            new ValueOnly();

        [XmlElement("RoofingMembrane")]
        public ValueOnly RoofingMembrane =
            new ValueOnly();

        [XmlElement("MinR10expfloor")]
        public ValueOnly MinR10ExpFloor =
            new ValueOnly();

        [XmlElement("BackwaterValve")]
        public ValueOnly BackwaterValve =
            new ValueOnly();

        [XmlElement("SumpPump")]
        public ValueOnly SumpPump =
            new ValueOnly();

        [XmlElement("ProgSmartThermostat")]
        public ValueOnly ProgSmartThermostat =
            new ValueOnly();

        /// <summary>
        /// EvaluationCost is held as a StringValue, so any amount is stored as text.
        /// </summary>
        [XmlElement("EvaluationCost")]
        public StringValue EvaluationCost =
            new StringValue();

        /// <summary>
        /// This is the only field in the class built with a constructor argument. It starts with
        /// "N/A" instead of the empty wrapper every other field gets, and it keeps that value
        /// unless it is reassigned.
        /// </summary>
        [XmlElement("RemoteCommunities")]
        public StringValue RemoteCommunities =
            new StringValue("N/A");
                
        #endregion
    }
}
