/*
 * Overwrites the opaque envelope of a house file with insulation settings chosen by climate zone.
 * setOpaqueAssemblies runs one method per component group in a fixed order: ceilings under attics,
 * cathedral, flat and scissor ceilings, walls, floor headers, exposed floors, slabs, crawlspaces,
 * basements and walkouts. Each method fetches its components with GetComponentsByType and writes
 * codes, text and RSI values taken from Constants.noHRV_RSI.RSI. In that table the row picks the
 * kind of assembly and the zone's integer value picks the column. The foundation methods share one
 * pattern: start a candidate at zero, raise it to the largest table entry among the conditions
 * that apply, then store it as the floor's added insulation.
 */
using System.Collections.Generic;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents;
using ca.pelleria.gc.VELVARIX.ERS.Constants;


namespace ca.pelleria.gc.VELVARIX.ERS {
    /// <summary>
    /// The OpaqueAssemblies class contains interface methods for the 
    /// ERS Bridge Add-in project. Theses methods are expected to 
    /// implement the ERS Component methods.
    /// Also contains helper methods that are not part of the ERS interface.
    /// </summary>
    internal class OpaqueAssemblies {
        /// <summary>
        /// Runs the component updates in sequence on houseToChange, passing the same zone to each.
        /// </summary>
        public static void setOpaqueAssemblies(HouseFile houseToChange, HouseFile comparisonHouse, Constants.Zones Zone) {
            ceilingBelowAttics(houseToChange, Zone);
            cathedralCeilingsAndFlatRoofs(houseToChange, Zone);
            mainWalls(houseToChange, Zone);
            floorHeaders(houseToChange, Zone);
            exposedFloors(houseToChange, Zone);
            slabsOnGround(houseToChange, Zone);
            Crawlspaces(houseToChange, Zone);
            Basements(houseToChange, Zone);
            walkouts(houseToChange, Zone);
        }
        /// <summary>
        /// Attic-gable and attic-hip ceilings get a fixed code string chosen by zone instead of an
        /// RSI value. Zone 4 has one code, zones 5 and 6 share one, and zones 7a, 7b and 8 share a
        /// third.
        /// </summary>
        public static void ceilingBelowAttics(HouseFile houseToChange, Constants.Zones Zone) {
            string codeToCompare = null;
            if (houseToChange.GetComponentsByType<Ceiling>().Count > 0) {
                List<Ceiling> BelowAttics = houseToChange.GetComponentsByType<Ceiling>().FindAll(
                    delegate (Ceiling belowAttics) {
                        return belowAttics.Construction.Type == CeilingTypes.AtticGable
                            || belowAttics.Construction.Type == CeilingTypes.AtticHip;
                    });
                if (BelowAttics.Count > 0) {
                    // A zone with no case here leaves codeToCompare null, so the loop below writes
                    // null into Code and Text.
                    switch (Zone) {
                        case Constants.Zones.zone4:
                            codeToCompare = "2403J01000";
                            break;
                        case Constants.Zones.zone5:
                        case Constants.Zones.zone6:
                            codeToCompare = "2403801000";
                            break;
                        case Constants.Zones.zone7a:
                        case Constants.Zones.zone7b:
                        case Constants.Zones.zone8:
                            codeToCompare = "2403d01000";
                            break;
                    }//end switch
                    for (int i = 0; i < BelowAttics.Count; i++) {
                        // Existing user-defined layers are emptied before the code is set. A null
                        // list is skipped rather than replaced.
                        if (BelowAttics[i].Construction.CeilingType.UserDefinedCodeLayers != null)
                        {
                            BelowAttics[i].Construction.CeilingType.UserDefinedCodeLayers.Clear();
                        }
                        // The same string goes into both Code and Text.
                        BelowAttics[i].Construction.CeilingType.Code = codeToCompare;
                        BelowAttics[i].Construction.CeilingType.Text = codeToCompare;
                        // RValue is set to zero because the code carries the assembly, and the
                        // heel height is reset to the shared default from CeilingDefaults.
                        BelowAttics[i].Construction.CeilingType.RValue = 0m;
                        BelowAttics[i].Measurements.HeelHeight = Constants.CeilingDefaults.heelHeight;
                    }
                }//end if
            }//end if
        }
        /// <summary>
        /// Cathedral, flat and scissor ceilings become user-specified type "1" with RValue from row
        /// 1 for the zone. The outer count check only avoids filtering an empty list, and an empty
        /// filter result simply skips the loop.
        /// </summary>
        public static void cathedralCeilingsAndFlatRoofs(HouseFile houseToChange, Constants.Zones Zone) {
            if (houseToChange.GetComponentsByType<Ceiling>().Count > 0) {
                List<Ceiling> cleilings = houseToChange.GetComponentsByType<Ceiling>().FindAll(
                    delegate (Ceiling belowAttics) {
                        return belowAttics.Construction.Type == CeilingTypes.Cathedral
                            || belowAttics.Construction.Type == CeilingTypes.Flat
                            || belowAttics.Construction.Type == CeilingTypes.Scissor;
                    });
                for (int i = 0; i < cleilings.Count; i++) {
                    cleilings[i].Construction.CeilingType.Code = "1";
                    cleilings[i].Construction.CeilingType.Text = "User specified";
                    cleilings[i].Construction.CeilingType.RValue = Constants.noHRV_RSI.RSI[1, (int)Zone];
                }
            }
        }
        /// <summary>
        /// Every wall returned gets the user-specified code "1" and the row 2 value for the zone.
        /// </summary>
        public static void mainWalls(HouseFile houseToChange, Constants.Zones Zone) {
            if (houseToChange.GetComponentsByType<Wall>().Count > 0) {
                List<Wall> walls = houseToChange.GetComponentsByType<Wall>();
                for (int i = 0; i < walls.Count; i++) {
                    walls[i].Construction.Type.Code = "1";
                    walls[i].Construction.Type.Text = "User specified";
                    walls[i].Construction.Type.RValue = Constants.noHRV_RSI.RSI[2, (int)Zone];
                }
            }
        }
        /// <summary>
        /// Floor headers use the same row 2 entry as the main walls, so in a given zone both end up
        /// with the same RSI.
        /// </summary>
        public static void floorHeaders(HouseFile houseToChange, Constants.Zones Zone) {
            if (houseToChange.GetComponentsByType<FloorHeader>().Count > 0) {
                List<FloorHeader> floorheaders = houseToChange.GetComponentsByType<FloorHeader>();
                for (int i = 0; i < floorheaders.Count; i++) {
                    floorheaders[i].Construction.Type.Code = "1";
                    floorheaders[i].Construction.Type.Text = "User specified";
                    floorheaders[i].Construction.Type.RValue = Constants.noHRV_RSI.RSI[2, (int)Zone];
                }
            }
        }
        /// <summary>
        /// Exposed floors take row 3 of the table, with the same user-specified code and text as
        /// walls.
        /// </summary>
        public static void exposedFloors(HouseFile houseToChange, Constants.Zones Zone) {
            if (houseToChange.GetComponentsByType<Floor>().Count > 0) {
                List<Floor> exposedFloors = houseToChange.GetComponentsByType<Floor>();
                for (int i = 0; i < exposedFloors.Count; i++) {
                    exposedFloors[i].Construction.Type.Code = "1";
                    exposedFloors[i].Construction.Type.Text = "User specified";
                    exposedFloors[i].Construction.Type.RValue = Constants.noHRV_RSI.RSI[3, (int)Zone];
                }
            }
        }
        /// <summary>
        /// Each slab is set to configuration SCB, subtype 17, and given one added-insulation value.
        /// That value is the largest of the table rows that its soil, footing, heating and
        /// frost-line conditions select.
        /// </summary>
        public static void slabsOnGround(HouseFile houseToChange, Constants.Zones Zone) {
            //Build the slab to meet the requirements
            decimal target = 0;
            decimal candidate = 0;
            if (houseToChange.GetComponentsByType<Slab>().Count > 0) {
                List<Slab> slabs = houseToChange.GetComponentsByType<Slab>();
                for (int i = 0; i < slabs.Count; i++) {
                    // candidate is reset for every slab so a value from the previous slab cannot
                    // carry into this one. target needs no reset because each branch assigns it
                    // before comparing.
                    candidate = 0;
                    Configuration config = slabs[i].Configuration;
                    config.Type = "SCB";
                    config.Subtype = 17;

                    //is there a permafrost building type?
                    if (houseToChange.House.Specifications.SoilCondition == SoilConditions.PermaFrostSoil) {
                        // Permafrost soil starts the candidate at row 7. Otherwise it starts at
                        // zero, so a table entry only wins if it is above zero.
                        candidate = Constants.noHRV_RSI.RSI[7, (int)Zone];
                    }
                    //does it have an integral footing
                    if (slabs[i].Floor.Construction.HasIntegralFooting) {
                        // An integral footing offers row 9, and the comparison keeps the larger
                        // value. For example, if row 7 gives 1.8 and row 9 gives 1.2 for the zone,
                        // candidate stays 1.8.
                        target = Constants.noHRV_RSI.RSI[9, (int)Zone];
                        if (target > candidate) {
                            candidate = target;
                        }
                    }
                    // On a slab, a heated floor offers row 8 and skips the frost-line check
                    // entirely. Only unheated slabs compare against row 6 (not below the frost
                    // line) or row 5 (below it).
                    if (slabs[i].Floor.Construction.HeatedFloor) {
                        target = Constants.noHRV_RSI.RSI[8, (int)Zone];
                        if (target > candidate) {
                            candidate = target;
                        }
                    } else {
                        if (!slabs[i].Floor.Construction.IsBelowFrostline) {
                            target = Constants.noHRV_RSI.RSI[6, (int)Zone];
                            if (target > candidate) {
                                candidate = target;
                            }
                        } else if (slabs[i].Floor.Construction.IsBelowFrostline) {
                            target = Constants.noHRV_RSI.RSI[5, (int)Zone];
                            if (target > candidate) {
                                candidate = target;
                            }
                        }
                    }
                    //write them to the file.
                    FoundationFloorConstruction orig = slabs[i].Floor.Construction;
                    // A fresh CodeReference replaces any existing AddedToSlab, so earlier code and
                    // text on it are dropped. The chosen value is set as its RValue.
                    orig.AddedToSlab = new CodeReference();
                    orig.AddedToSlab.Code = "1";
                    orig.AddedToSlab.Text = "User specified";
                    orig.AddedToSlab.RValue = candidate;
                    // The same value is copied into the slab wall's ThermalBreak, so the floor's
                    // added insulation and the thermal break always match.
                    slabs[i].Wall.RValues.ThermalBreak = candidate;
                }
            }
        }
        /// <summary>
        /// NOTES: 
        /// 1) want to get the walls that are crawlspace walls.
        /// 2) Want to get the crawlspaces.
        /// CrawlSpace
        ///     CrawlSpaceWall
        ///     CrawlSpaceFloor
        ///     Configuration
        ///     VentilationType
        /// CrawlSpaceWall
        ///     WallConstruction
        ///     WallMeasures
        /// WallConstruction
        ///     CodeDescriptionAndComposite
        /// CodeDescriptionAndComposite
        ///     string                  code
        ///     string                  codeRef null
        ///     string                  description "User specified"
        ///     List<RsiSection>        composite
        /// RsiSection
        ///     uint                    rank
        ///     decimal                 percentage
        ///     decimal                 rsi
        /// CrawlSpaceFloor
        ///     bool            hasIntegralFooting? target: yes
        ///     FrostLineExposureStatus isBelowFrostLine? target: NA or not
        ///     bool            heatedFloor? target: false.
        ///     FoundationFloorConstruction
        ///         CodeReference
        ///             string          code // target 1
        ///             string          codeRef // target null
        ///             decimal         rsi (double?)
        ///             string          text // target "User specified"  
        /// Configuration
        ///     string                  type
        ///     UInt32                  subtype
        ///     string                  text
        /// </summary>
        public static void Crawlspaces(HouseFile houseToChange, Constants.Zones Zone) {
            // For each crawlspace the wall construction is rebuilt first. Then, unless the
            // crawlspace is open, the floor value is chosen the same way as for slabs, except that
            // heating and frost line are both checked.
            decimal target = 0;
            decimal candidate = 0;
            foreach (Crawlspace crawlspace in houseToChange.GetComponentsByType<Crawlspace>()) {
                candidate = 0;
                // Replacing the construction discards any wall insulation already there. The new
                // construction gets a single section at rank 1 covering 100 percent.
                crawlspace.Wall.Construction = new CrawlspaceWallConstruction();
                crawlspace.Wall.Construction.Type.Description = "User specified";
                // Walls taller than 0.6 take row 2, while lower walls take row 4 plus 0.116. For
                // example, a height of 0.5 gets row 4 plus 0.116.
                if (crawlspace.Wall.Measurements.Height > 0.6m) { 
                    crawlspace.Wall.Construction.Type.Composite.Add(new RsiSection(1, 100, Constants.noHRV_RSI.RSI[2, (int)Zone], 0m));
                } else {
                    crawlspace.Wall.Construction.Type.Composite.Add(new RsiSection(1, 100, Constants.noHRV_RSI.RSI[4, (int)Zone] + 0.116m, 0m));
                }
                //is it a vented crawlspace?
                if (crawlspace.VentilationType == VentilationTypes.Open) {
                    // An open crawlspace ends with no wall construction at all, which drops the
                    // section just added. Its configuration, floor and skirt are left unchanged.
                    crawlspace.Wall.Construction = null;
                } else {
                    Configuration config = crawlspace.Configuration;
                    config.Type = "SCB";
                    // Closed crawlspaces are set to configuration SCB, subtype 21.
                    config.Subtype = 21;

                    //is there a permafrost building type?
                    if (houseToChange.House.Specifications.SoilCondition == SoilConditions.PermaFrostSoil) {
                        candidate = Constants.noHRV_RSI.RSI[7, (int)Zone];
                    }
                    
                    // An integral footing offers row 9, kept only if it beats the permafrost
                    // start.
                    if (crawlspace.Floor.Construction.HasIntegralFooting) {
                        target = Constants.noHRV_RSI.RSI[9, (int)Zone];
                        if (target > candidate) {
                            candidate = target;
                        }
                    }

                    // Unlike slabs, a heated floor here does not replace the frost-line check, so
                    // row 8 and row 5 or 6 are both compared. For example, a heated floor above
                    // the frost line with row 8 = 2.0 and row 6 = 2.5 ends at 2.5.
                    if (crawlspace.Floor.Construction.HeatedFloor) {
                        target = Constants.noHRV_RSI.RSI[8, (int)Zone];
                        if (target > candidate) {
                            candidate = target;
                        }
                    }

                    if(!crawlspace.Floor.Construction.IsBelowFrostline) {
                        target = Constants.noHRV_RSI.RSI[6, (int)Zone];
                        if (target > candidate) {
                            candidate = target;
                        }
                    }else if (crawlspace.Floor.Construction.IsBelowFrostline) {
                        target = Constants.noHRV_RSI.RSI[5, (int)Zone];
                        if (target > candidate) {
                            candidate = target;
                        }
                    }

                    //write them to the file.
                    FoundationFloorConstruction orig = crawlspace.Floor.Construction;
                    // A new CodeReference replaces the floor's AddedToSlab with code "1", the
                    // user-specified text and the chosen value.
                    orig.AddedToSlab = new CodeReference();
                    orig.AddedToSlab.Code = "1";
                    orig.AddedToSlab.Text = "User specified";
                    orig.AddedToSlab.RValue = candidate;

                    // The chosen floor value is also written as the crawlspace wall's skirt RSI.
                    crawlspace.Wall.RValues.Skirt = candidate;
                }
            }
        }
        /// <summary>
        /// NOTES:
        ///     Basements
        ///         Wall
        ///             Height
        ///             Depth
        ///             FrostLineExposure
        /// </summary>
        public static void Basements(HouseFile houseToChange, Constants.Zones Zone) {
            // Basements have no integral-footing check. Their floor candidate comes only from the
            // permafrost, heated-floor and frost-line rows, with heating and frost line both
            // compared.
            decimal target = 0;
            decimal candidate = 0;
            foreach (Basement basement in houseToChange.GetComponentsByType<Basement>()) {
                candidate = 0;
                // When height minus depth is above 0.6, a pony wall is turned on and sized 0.001
                // below that difference. For example, height 2.6 and depth 1.8 give 0.8, so
                // PonyWallHeight becomes 0.799.
                if ((basement.Wall.Measurements.Height - basement.Wall.Measurements.Depth) > 0.6m) {
                    if (!basement.Wall.HasPonyWall) {
                        basement.Wall.HasPonyWall = true;
                    }
                    basement.Wall.Measurements.PonyWallHeight =
                        Math.Max(0.1m, (basement.Wall.Measurements.Height - basement.Wall.Measurements.Depth)) - 0.001m;
                    // The pony wall type is replaced by one full-coverage section from row 2, the
                    // same row as the main walls.
                    basement.Wall.Construction.PonyWallType = new CodeDescriptionAndComposite();
                    basement.Wall.Construction.PonyWallType.Description = "User specified";
                    basement.Wall.Construction.PonyWallType.Composite.Add(new RsiSection(1, 100, Constants.noHRV_RSI.RSI[2, (int)Zone], 0m));
                }
                // Interior added insulation is replaced on every basement, with or without a pony
                // wall, by a single row 4 section.
                basement.Wall.Construction.InteriorAddedInsulation = new CodeDescriptionAndComposite();
                basement.Wall.Construction.InteriorAddedInsulation.Description = "User Specified";
                basement.Wall.Construction.InteriorAddedInsulation.Composite.Add(new RsiSection(1, 100, Constants.noHRV_RSI.RSI[4, (int)Zone], 0m));
                //build a slab exterior/interior (4/(0))
                Configuration config = basement.Configuration;
                // Basements are set to configuration BCCB, subtype 4.
                config.Type = "BCCB";
                config.Subtype = 4;

                //is there a permafrost building type?
                if (houseToChange.House.Specifications.SoilCondition == SoilConditions.PermaFrostSoil) {
                    candidate = Constants.noHRV_RSI.RSI[7, (int)Zone];
                }
                    
                // A heated floor offers row 8, and the frost-line comparison still runs afterward.
                if (basement.Floor.Construction.HeatedFloor) {
                    target = Constants.noHRV_RSI.RSI[8, (int)Zone];
                    if (target > candidate) {
                        candidate = target;
                    }
                }

                if (!basement.Floor.Construction.IsBelowFrostline) {
                    target = Constants.noHRV_RSI.RSI[6, (int)Zone];
                    if (target > candidate) {
                        candidate = target;
                    }
                } else if (basement.Floor.Construction.IsBelowFrostline) {
                    target = Constants.noHRV_RSI.RSI[5, (int)Zone];
                    if (target > candidate) {
                        candidate = target;
                    }
                }

                //write them to the file.
                FoundationFloorConstruction orig = basement.Floor.Construction;
                // A new CodeReference replaces the floor's AddedToSlab and carries the chosen
                // value.
                orig.AddedToSlab = new CodeReference();
                orig.AddedToSlab.Code = "1";
                orig.AddedToSlab.Text = "User specified";
                orig.AddedToSlab.RValue = candidate;
                // After the interior layer is set, the exterior added insulation loses its
                // sections and its code.
                basement.Wall.Construction.ExteriorAddedInsulation.Composite.Clear();
                basement.Wall.Construction.ExteriorAddedInsulation.Code = null;
            }
        }
        /// <summary>
        /// Walkouts follow the basement floor logic. They then force a pony wall, adjust the
        /// elevations D1, D4 and D5 so the pony wall keeps at least 0.1, and rebuild the wall's
        /// pony, exterior and interior insulation.
        /// </summary>
        public static void walkouts(HouseFile houseToChange, Constants.Zones Zone) {
            decimal target = 0;
            decimal candidate = 0;
            List<Walkout> walkouts = houseToChange.GetComponentsByType<Walkout>();
            if (walkouts.Count > 0) {
                for (int i = 0; i < walkouts.Count; i++) {
                    // candidate is reset per walkout. Walkouts get configuration BCCB, subtype 4,
                    // like basements.
                    candidate = 0;
                    //build a slab exterior/interior (4/(0))
                    Configuration config = walkouts[i].Configuration;
                    config.Type = "BCCB";
                    config.Subtype = 4;

                    //is there a permafrost building type?
                    if (houseToChange.House.Specifications.SoilCondition == SoilConditions.PermaFrostSoil) {
                        candidate = Constants.noHRV_RSI.RSI[7, (int)Zone];
                    }

                    // Heating and frost line are both compared here, as for basements and
                    // crawlspaces.
                    if (walkouts[i].Floor.Construction.HeatedFloor) {
                        target = Constants.noHRV_RSI.RSI[8, (int)Zone];
                        if (target > candidate) {
                            candidate = target;
                        }
                    }

                    if (!walkouts[i].Floor.Construction.IsBelowFrostline) {
                        target = Constants.noHRV_RSI.RSI[6, (int)Zone];
                        if (target > candidate) {
                            candidate = target;
                        }
                    }else if (walkouts[i].Floor.Construction.IsBelowFrostline) {
                        target = Constants.noHRV_RSI.RSI[5, (int)Zone];
                        if (target > candidate) {
                            candidate = target;
                        }
                    }

                    //write them to the file.
                    FoundationFloorConstruction orig = walkouts[i].Floor.Construction;
                    // A new CodeReference holds the chosen floor value, replacing any earlier
                    // AddedToSlab.
                    orig.AddedToSlab = new CodeReference();
                    orig.AddedToSlab.Code = "1";
                    orig.AddedToSlab.Text = "User specified";
                    orig.AddedToSlab.RValue = candidate;

                    //Build the walls to match the RSI stuff correctly now.
                    if (!walkouts[i].Wall.HasPonyWall) {
                        // The pony wall is switched on for every walkout regardless of its
                        // measurements.
                        walkouts[i].Wall.HasPonyWall = true;
                    }

                    //Shuffle the rectangles to make sure they work.
                    decimal tempheight = 0m;
                    // D4 takes D1's value before D1 may be lowered below, so after that clamp the
                    // two can differ.
                    walkouts[i].Measurements.D4 = walkouts[i].Measurements.D1;
                    // A D5 at or below 0.1 is raised to 0.11. Larger values are kept.
                    if (walkouts[i].Measurements.D5 <= 0.1m) {
                        walkouts[i].Measurements.D5 = 0.11m;//give it an elevation that is okay.
                    } 
                    // tempheight is what remains of Height after D5 and D1. When that is under
                    // 0.1, D1 is cut so exactly 0.1 remains. For example, Height 2.4, D5 0.11 and
                    // D1 2.35 give -0.06, so D1 becomes 2.4 - 0.11 - 0.1 = 2.19.
                    tempheight = walkouts[i].Measurements.Height - walkouts[i].Measurements.D5 - walkouts[i].Measurements.D1;
                    if(tempheight < 0.1m) {
                        tempheight = 0.1m;
                        decimal newD1 = walkouts[i].Measurements.Height - walkouts[i].Measurements.D5 - tempheight;
                        walkouts[i].Measurements.D1 = newD1;
                    }
                    


                    FoundationWallConstruction tempConstruct;
                    // A walkout with no wall construction gets a new one here. That new object is
                    // assigned back to the walkout's wall.
                    if(walkouts[i].Wall.Construction == null) {
                        tempConstruct = new FoundationWallConstruction();
                        walkouts[i].Wall.Construction = tempConstruct;
                    }else {
                        // An existing construction is edited through tempConstruct, so the changes
                        // below land on the walkout's wall either way.
                        tempConstruct = walkouts[i].Wall.Construction;
                    }
                    
                    //Apply a value to the pony wall
                     RsiSection tempRSISection = new RsiSection();
                        tempRSISection.Rank = 1;
                        tempRSISection.Percentage = 100;
                        // The pony wall section uses row 2, matching the main walls and the
                        // basement pony walls.
                        tempRSISection.Rsi = Constants.noHRV_RSI.RSI[2, (int)Zone];
                        // The old pony wall object's sections are cleared before a new object
                        // takes its place on the construction.
                        if(tempConstruct.PonyWallType != null) {
                            tempConstruct.PonyWallType.Composite.Clear();
                        }
                        tempConstruct.PonyWallType = new CodeDescriptionAndComposite();
                        tempConstruct.PonyWallType.Composite.Add(tempRSISection);
                        tempConstruct.PonyWallType.Description = "User specified";

                        // Both added-insulation layers lose their sections, code and IdRef before
                        // the interior layer is refilled. The exterior layer stays empty.
                        tempConstruct.ExteriorAddedInsulation.Composite.Clear();
                        tempConstruct.ExteriorAddedInsulation.Code = null;
                        tempConstruct.ExteriorAddedInsulation.IdRef = null;
                        tempConstruct.InteriorAddedInsulation.Composite.Clear();
                        tempConstruct.InteriorAddedInsulation.Code = null;
                        tempConstruct.InteriorAddedInsulation.IdRef = null;

                        //apply a target value to the interior surface
                        RsiSection tempRSISection2 = new RsiSection();
                        tempRSISection2.Rank = 1;
                        tempRSISection2.Percentage = 100;
                        // The interior layer gets one full-coverage row 4 section, the same row
                        // used for basement interior insulation.
                        tempRSISection2.Rsi = Constants.noHRV_RSI.RSI[4, (int)Zone];
                        tempConstruct.InteriorAddedInsulation.Composite.Add(tempRSISection2);
                        tempConstruct.InteriorAddedInsulation.Description = "User specified";
                }//end for loop
            }
        }
        public static void attachments(HouseFile houseToChange, Constants.Zones Zone) {
            houseToChange.GetComponentsByType<AttachmentFoundation>();
        }
    }
}
