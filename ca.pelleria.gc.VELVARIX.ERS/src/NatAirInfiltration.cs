/*
 * Sets air-tightness inputs for a house from a second, comparison house, and looks up air-leakage
 * multipliers for it. The first method replaces the house's leakage test data with calculated
 * blower-door settings and a fixed air change rate for the listed house types. It does this only
 * when the comparison house has natural air infiltration components. The second method turns the
 * comparison house's storey and house-type codes, and the building type, into a construction row
 * and a storey column. It then scans every foundation of the house being changed to find the
 * largest floor area, and uses that foundation's configuration type as the third index. That index
 * picks wall, ceiling and window multipliers from three parallel tables of 2 by 4 by 5 entries.
 */
using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// Air infiltration of the house foundation and air leakage factors
    /// </summary>
    public class NatAirInfiltration
    {
        /// <summary>
        /// Set air changes per hour and pressurization
        /// </summary>
        /// <param name="houseToChange"></param>
        /// <param name="comparisonHouse"></param>
        public static void setNaturalAirInfiltration(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // The house type is read from the comparison house, while every edit goes to the house
            // being changed.
            var comparisonSpecs = comparisonHouse.House.Specifications;
            var existingNatAirInfiltration = houseToChange.House.NaturalAirInfiltration;

            // only configure if an original file had configured NAI values
            if (comparisonHouse.House.NaturalAirInfiltration.Components != null)
            {
                // Existing test data is dropped before the specifications are rewritten as
                // calculated blower-door values.
                existingNatAirInfiltration.AirLeakageTestData = null;

                var natSpec = existingNatAirInfiltration.Specifications;

                // Each blower-test field below is set unconditionally, whatever the house type,
                // including the 10 Pa test pressure.
                natSpec.House.AirTightnessTest = AirTightnessTypes.BlowerDoorTestValues;

                natSpec.BlowerTest.AirLeakageTestData = false;
                natSpec.BlowerTest.IsCgsbTest = true;
                natSpec.BlowerTest.isCalculated = true;
                natSpec.BlowerTest.Pressure = BlowerTestPressures.TenPascals;

                // House types in neither list keep whatever air change rate the house already had.
                // The flags above are still changed for them.
                if (comparisonSpecs.HouseType == HouseTypes.SingleDetached
                    || comparisonSpecs.HouseType == HouseTypes.MobileHome
                    || comparisonSpecs.HouseType == HouseTypes.ApartmentNonMurb
                    || comparisonSpecs.HouseType == HouseTypesMurb.DetachedDuplex
                    || comparisonSpecs.HouseType == HouseTypesMurb.DetachedTriplex
                    || comparisonSpecs.HouseType == HouseTypesMurb.Apartment)
                {
                    // Detached, mobile and apartment types get a rate of 2.5.
                    existingNatAirInfiltration.Specifications.BlowerTest.AirChangeRate = 2.5M;
                }
                else if (comparisonSpecs.HouseType == HouseTypes.DoubleSemiDetached
                         || comparisonSpecs.HouseType == HouseTypes.DuplexNonMurb
                         || comparisonSpecs.HouseType == HouseTypes.TriplexNonMurb
                         || comparisonSpecs.HouseType == HouseTypes.RowHouseEndUnit
                         || comparisonSpecs.HouseType == HouseTypes.RowHouseMiddleUnit
                         || comparisonSpecs.HouseType == HouseTypesMurb.AttachedDuplex
                         || comparisonSpecs.HouseType == HouseTypesMurb.AttachedTriplex
                         || comparisonSpecs.HouseType == HouseTypesMurb.ApartmentRow)
                {
                    // Attached, semi-detached and row types are also given 2.5.
                    existingNatAirInfiltration.Specifications.BlowerTest.AirChangeRate = 2.5M;
                }
            }
        }
        
        /// <summary>
        ///  Calculation based on the await report
        /// </summary>
        /// <param name="houseToChange"></param>
        /// <param name="comparisonHouse"></param>
        public static void calculateLeakageFactors(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            var housespecs = comparisonHouse.House.Specifications;

            // get storeys
            ushort storeyConversion = 0;
            // A storey code that fails to parse leaves 0, which the bound below raises to 1.
            ushort.TryParse(((ResourceList) housespecs.Storeys).Code, out storeyConversion);

            // set lower bound on Storey at 1
            storeyConversion = Math.Max(storeyConversion, (ushort) 1);

            // set upper bound on storey conversion
            if (storeyConversion > 5)
            {
                // Codes above 5 fall back to 2 rather than being clamped to 5. So 6 becomes 2,
                // while 5 stays 5 and indexes the last table column.
                storeyConversion = 2;
            }

            ushort houseType = 0;
            // An unparsable house-type code becomes 0 and is then raised to 1.
            ushort.TryParse(housespecs.HouseType.Code, out houseType);

            // set lower bound on house type at 1
            houseType = Math.Max(houseType, (ushort) 1);


            // For wood buildings, only code 7 is remapped, to 1. Any other code is kept as parsed,
            // so codes above 2 skip the table lookup entirely.
            if (houseToChange.House.Specifications.BuildingType == building_types.Wood)
            {
                if (houseType == 7)
                {
                    // Multi-unit house with less than 4 units
                    // is the same as an normal frame houseType
                    houseType = 1;
                }
            }
            else if (houseToChange.House.Specifications.BuildingType == building_types.Brick)
            {
                // one brick construction option (solid masonry)
                houseType = 2;
            }
            else if (houseType == 11 || houseType == 12 || houseType == 14)
            {
                // multi-unit residential building construction (masonry)
                houseType = 2;
            }
            else
            {
                // Non-wood, non-brick buildings whose code is not 11, 12 or 14 use row 1. Brick
                // and those three codes use row 2.
                houseType = 1;
            }

            // multiplier for foundation configuration.
            // Multiplied by configuration factor to get final value.
            if (houseType <= 2) // for normal frame/masonry construction
            {
                // Each table is indexed as [construction row 1 to 2][foundation type 1 to
                // 4][storey 1 to 5]. All three share that shape, so one set of indices reads
                // matching entries.
                decimal[][][] wallValues =
                {
                    new[]
                    {
                        new[] {0.30M, 0.20M, 0.20M, 0.20M, 0.10M},
                        new[] {0.20M, 0.20M, 0.15M, 0.15M, 0.10M},
                        new[] {0.30M, 0.30M, 0.20M, 0.20M, 0.15M},
                        new[] {0.30M, 0.30M, 0.20M, 0.15M, 0.10M}
                    },
                    new[]
                    {
                        new[] {0.30M, 0.30M, 0.20M, 0.20M, 0.20M},
                        new[] {0.30M, 0.30M, 0.20M, 0.20M, 0.20M},
                        new[] {0.30M, 0.30M, 0.20M, 0.20M, 0.20M},
                        new[] {0.30M, 0.30M, 0.25M, 0.20M, 0.20M}
                    }
                };
                decimal[][][] ceilingValues =
                {
                    new[]
                    {
                        new[] {0.50M, 0.60M, 0.65M, 0.70M, 0.80M},
                        new[] {0.50M, 0.50M, 0.60M, 0.60M, 0.70M},
                        new[] {0.50M, 0.50M, 0.60M, 0.65M, 0.70M},
                        new[] {0.50M, 0.50M, 0.60M, 0.70M, 0.80M}
                    },
                    new[]
                    {
                        new[] {0.50M, 0.50M, 0.60M, 0.70M, 0.70M},
                        new[] {0.40M, 0.40M, 0.50M, 0.60M, 0.60M},
                        new[] {0.40M, 0.50M, 0.60M, 0.60M, 0.65M},
                        new[] {0.50M, 0.55M, 0.60M, 0.70M, 0.70M}
                    }
                };
                decimal[][][] windowValues =
                {
                    new[]
                    {
                        new[] {0.20M, 0.20M, 0.15M, 0.10M, 0.10M},
                        new[] {0.30M, 0.30M, 0.25M, 0.25M, 0.20M},
                        new[] {0.20M, 0.20M, 0.20M, 0.15M, 0.15M},
                        new[] {0.20M, 0.20M, 0.20M, 0.15M, 0.10M}
                    },
                    new[]
                    {
                        new[] {0.20M, 0.20M, 0.20M, 0.10M, 0.10M},
                        new[] {0.30M, 0.30M, 0.30M, 0.20M, 0.20M},
                        new[] {0.30M, 0.20M, 0.20M, 0.20M, 0.15M},
                        new[] {0.20M, 0.15M, 0.15M, 0.10M, 0.10M}
                    }
                };

                // grid of values taken from pp. 7-8:
                // CMHC Technical Series Report 98-115 (Dec. 1999),
                // "Understanding the Needs for Natural Infiltration Credits for
                // Low-Rise Residential Building:51"

                // fallback of the largest foundation typeidx
                short typeidx = 3;

                // NOTE: assuming the largest foundation in the set, unsure
                // from the document

                decimal maxArea = 0.0M;

                // All foundation kinds compete for the largest area in the order basement,
                // crawlspace, slab, then walkout. Because the comparison is strict, a tie keeps
                // the earlier one. If no foundation has an area above zero, the type stays at 3.
                foreach (var basementFOund in houseToChange.GetComponentsByType<Basement>())
                {
                    decimal floorArea;
                    // Rectangular floors use length times width, and other shapes use their stored
                    // area.
                    if (basementFOund.Floor.Measurements.IsRectangular)
                    {
                        floorArea = basementFOund.Floor.Measurements.Length *
                                    basementFOund.Floor.Measurements.Width;
                    }
                    else
                    {
                        floorArea = basementFOund.Floor.Measurements.Area;
                    }

                    // A failed parse here sets the index to 0, which the range check below turns
                    // into 3.
                    if (floorArea > maxArea)
                    {
                        maxArea = floorArea;
                        // If the type fails to parse, the type index becomes 0 and is reset to
                        // the fallback below.
                        short.TryParse(basementFOund.Configuration.Type, out typeidx);
                    }
                }

                // A crawlspace replaces the current choice only with a strictly larger area than
                // any basement seen.
                foreach (var crawlspaceFound in houseToChange.GetComponentsByType<Crawlspace>())
                {
                    decimal floorArea;
                    if (crawlspaceFound.Floor.Measurements.IsRectangular)
                    {
                        floorArea = crawlspaceFound.Floor.Measurements.Length *
                                    crawlspaceFound.Floor.Measurements.Width;
                    }
                    else
                        floorArea = crawlspaceFound.Floor.Measurements.Area;

                    if (floorArea > maxArea)
                    {
                        maxArea = floorArea;
                        short.TryParse(crawlspaceFound.Configuration.Type, out typeidx);
                    }
                }

                // A slab replaces the current choice only with a strictly larger area than the
                // basements and crawlspaces before it.
                foreach (var slabFound in houseToChange.GetComponentsByType<Slab>())
                {
                    decimal floorArea;
                    if (slabFound.Floor.Measurements.IsRectangular)
                    {
                        floorArea = slabFound.Floor.Measurements.Length * slabFound.Floor.Measurements.Width;
                    }
                    else
                        floorArea = slabFound.Floor.Measurements.Area;

                    if (floorArea > maxArea)
                    {
                        maxArea = floorArea;
                        short.TryParse(slabFound.Configuration.Type, out typeidx);
                    }
                }

                // Walkout area is always L1 times L2, with no rectangular check.
                foreach (var walkoutFound in houseToChange.GetComponentsByType<Walkout>())
                {
                    decimal floorArea
                        = walkoutFound.Measurements.L1 * walkoutFound.Measurements.L2;
                    if (floorArea > maxArea)
                    {
                        maxArea = floorArea;
                        short.TryParse(walkoutFound.Configuration.Type, out typeidx);
                    }
                }

                // Type indices outside the 4 table rows use the fallback.
                if (typeidx < 1 || typeidx > 4)
                {
                    // This catches both failed parses and codes outside the table's four
                    // foundation rows.
                    typeidx = 3;
                }

                // All indices are 1-based, hence the minus one. For example, row 1, foundation
                // type 2 and storey 3 read [0][1][2]. That gives 0.15 for walls, 0.60 for ceilings
                // and 0.25 for windows.
                var configMultiplier = wallValues[houseType - 1][typeidx - 1][storeyConversion - 1];
                var atticMultiplier = ceilingValues[houseType - 1][typeidx - 1][storeyConversion - 1];
                var windowMultiplier = windowValues[houseType - 1][typeidx - 1][storeyConversion - 1];

            }
        }
            
            
    }
}
