/*
 * Resizes a house model's windows and doors to a target fenestration-and-door-to-wall ratio
 * (FDWR), or only reports the current ratio. Both public entry points first turn every window and
 * door into MyWindows records, total them per parent component with LINQ grouping, and then look
 * up each parent's kind and properties in the house. The ratio's denominator comes from
 * getAboveGroundGrossWallArea, which mixes simulation results from resultsHouse with foundation
 * geometry from houseToChange. neutralFenestration only reads, while setFenestration clamps the
 * ratio by house type, removes the doors, windows and walls, adds one replacement wall, and
 * rebuilds the openings as sets of four square windows plus single doors. The parent lookups must
 * run before the walls are removed, because they read wall properties from the house being
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;

namespace ca.pelleria.gc.VELVARIX.ERS
{
    /// <summary>
    /// Holds only static members and no fields, so all state passes through the HouseFile arguments
    /// and the local MyWindows lists built inside each call.
    /// </summary>
    public class FenestrationAndDoors 
    {
        // Assumes the all Fenestration is located in the wall directly.
        // This applies when calculating FDWR and is consistenet with the definition of Gross Wall area on the final report.
        public static decimal[] neutralFenestration(HouseFile houseToChange, HouseFile resultsHouse, Constants.Zones Zone)
        {
            // Returns two cells: cell 0 is the current outer window-plus-door area divided by the
            // above-grade gross wall area, with no clamping, and cell 1 repeats it. Nothing is
            // added to or removed from the house here.
            decimal[] outputCells = new decimal[2];


            // Window areas come back in m², already multiplied by each window's Number, with
            // windows set inside doors credited to the door's own parent.
            List<MyWindows> myWindowList = getMyWindowList(houseToChange, false, Zone);
            List<MyWindows> mySummedWinListByParentType = sumWinAreasByParentType_List(myWindowList);
            // Grouping by parent ID gives one record per parent component but leaves its
            // parentType unset; getWinParentParamsByID fills it in for parents that are ceilings,
            // walls, basements, walkouts or crawlspaces.
            List<MyWindows> mySummedWinListByID = sumWinAreasByParentID_List(myWindowList);
            getWinParentParamsByID(houseToChange, mySummedWinListByID);

            // Door records carry the door area net of any glazing set in the door, so glazing is
            // counted once, through the window list above.
            List<MyWindows> myDoorList = getMyDoorList(houseToChange, false, Zone);
            List<MyWindows> mySummedDoorListByParentType = sumDoorAreasByParentID_List(myDoorList);
            getDoorParentParamsByID(houseToChange, mySummedDoorListByParentType);



            // Door totals stay zero when the house has no doors, which keeps the sums below valid
            // for window-only houses.
            decimal SUM_door_Area = 0, SUM_door_AreaOuter = 0;
            if (mySummedDoorListByParentType != null)
            {
                for (int i = 0; i < mySummedDoorListByParentType.Count; i++)
                {
                    SUM_door_Area += mySummedDoorListByParentType[i].area;
                    SUM_door_AreaOuter += mySummedDoorListByParentType[i].areaOuter;
                }
            }
            decimal SUM_win_Area = 0, SUM_win_AreaOuter = 0, SUM_win_AreaFrame = 0;
            if (mySummedWinListByID != null)
            {
                for (int i = 0; i < mySummedWinListByID.Count; i++)
                {
                    SUM_win_Area   += mySummedWinListByID[i].area;
                    SUM_win_AreaOuter += mySummedWinListByID[i].areaOuter;
                    SUM_win_AreaFrame += mySummedWinListByID[i].areaFrame;
                }
                // SUM_Area uses the listed Area values and SUM_AreaOuter the width-times-height
                // values; only the outer sum feeds the reported ratio.
                decimal SUM_Area = SUM_win_Area + SUM_door_Area;
                decimal SUM_AreaOuter = SUM_win_AreaOuter + SUM_door_AreaOuter;
                decimal FWR = (SUM_Area > 0.0m) ? SUM_AreaOuter / SUM_Area : 1.0m;
                decimal FracFrame = (SUM_win_Area > 0.0m) ? SUM_win_AreaFrame / SUM_win_Area : 1.0m;
                decimal FracDoor = (SUM_Area > 0.0m) ? SUM_door_Area / SUM_Area : 1.0m;

                decimal aboveGroundWallArea = getAboveGroundGrossWallArea(houseToChange, resultsHouse) ;
                calculateFDWR(SUM_AreaOuter, aboveGroundWallArea);
                // The ratio is left unclamped, so it can fall below 0.17 or rise above 0.22.
                // Example: 33 m² of outer opening on 150 m² of wall gives 0.22; with no openings
                // the cell is 0. A zero wall area makes this decimal division raise
                // DivideByZeroException.
                outputCells[0] = SUM_AreaOuter / aboveGroundWallArea;
            }
            // no change from the existing is the base case.
            outputCells[1] = outputCells[0];

            return outputCells;
        }


        /// <summary>
        /// Adds four parts: the main-floor wall gross area taken from the first result set of
        /// resultsHouse, the above-grade strip of each basement, the above-grade strip of each
        /// crawlspace that is not open-vented, and the basement and crawlspace floor-header gross
        /// areas from the same result set.
        /// </summary>
        private static decimal getAboveGroundGrossWallArea(HouseFile houseToChange, HouseFile resultsHouse)
        {
            decimal mainFloorsWallArea, basementWallArea, crawlspaceWallArea, the_otherArea;
            // AllResults[0] must exist, so resultsHouse has to hold at least one result set before
            // this is called.
            mainFloorsWallArea = resultsHouse.AllResults[0].Other.GrossArea.MainFloors.MainWalls;
            basementWallArea    = 0.0m;
            crawlspaceWallArea  = 0.0m;
            foreach (Basement b in houseToChange.GetComponentsByType<Basement>())
            {
                // A basement with no exposed surface perimeter contributes nothing rather than
                // failing.
                if (b.ExposedSurfacePerimeter != null)
                {
                    // Above-grade height is wall height minus depth below grade. Example: height
                    // 2.4, depth 1.8 and exposed perimeter 30 add 0.6 × 30 = 18.
                    basementWallArea += (b.Wall.Measurements.Height - b.Wall.Measurements.Depth) * b.ExposedSurfacePerimeter.Value;
                }
            }
            foreach (Crawlspace cs in houseToChange.GetComponentsByType<Crawlspace>())
            {
                // Crawlspaces with open ventilation are left out of the wall area entirely,
                // whatever their exposed perimeter.
                if (cs.VentilationType != VentilationTypes.Open)
                {
                    if (cs.ExposedSurfacePerimeter != null)
                    {
                        crawlspaceWallArea += (cs.Wall.Measurements.Height - cs.Wall.Measurements.Depth) * cs.ExposedSurfacePerimeter.Value;
                    }
                }
            }
            // Floor headers of the foundations come from the simulation results rather than from
            // component geometry.
            the_otherArea = resultsHouse.AllResults[0].Other.GrossArea.Basement.FloorHeader + resultsHouse.AllResults[0].Other.GrossArea.Crawlspace.FloorHeader;

            return mainFloorsWallArea + basementWallArea + crawlspaceWallArea + the_otherArea;

        }


        // assumes the area of the wall is more than enough to cover all openings.

        // returned array ... first valuse is FDWR, second value is what that value is limited to within the OBC
        // ... OBC has a maximum limit of 22 % and a minimum of 17%, if the required windows for ACH does not
        // meet this criteria, the areas should be scaled appropriately
        public static decimal[] setFenestration(HouseFile houseToChange, HouseFile resultsHouse, Constants.Zones Zone, decimal areaAgPw , decimal areaBgPw  )
        {
            // Returns cell 0 as the current ratio against wall plus areaAgPw plus areaBgPw, and
            // cell 1 as the FDWR actually used for resizing. When there are no openings or no wall
            // area, both cells stay 0.22 and the house is not touched; otherwise every door,
            // window and wall is replaced, so the house changes in place.
            decimal[] outputCells = new decimal[2];


            // The lists are built from the house as it stands before any removal; later steps
            // reuse them after the walls they refer to are gone.
            List<MyWindows> myWindowList = getMyWindowList(houseToChange, true, Zone);
            List<MyWindows> mySummedWinListByParentType = sumWinAreasByParentType_List(myWindowList);
            List<MyWindows> mySummedWinListByID = sumWinAreasByParentID_List(myWindowList);
            // Must run before clearAllWalls below, because it reads wall area and adjacency from
            // the Wall components that are about to be removed.
            getWinParentParamsByID(houseToChange, mySummedWinListByID);

            List<MyWindows> myDoorList = getMyDoorList(houseToChange, true, Zone);
            List<MyWindows> mySummedDoorListByParentType = sumDoorAreasByParentID_List(myDoorList);
            getDoorParentParamsByID(houseToChange, mySummedDoorListByParentType);


            decimal SUM_door_Area = 0, SUM_door_AreaOuter = 0;
            if (mySummedDoorListByParentType != null)
            {
                for (int i = 0; i < mySummedDoorListByParentType.Count; i++)
                {
                    SUM_door_Area += mySummedDoorListByParentType[i].area;
                    SUM_door_AreaOuter += mySummedDoorListByParentType[i].areaOuter;
                }
            }
            decimal SUM_win_Area = 0, SUM_win_AreaOuter = 0, SUM_win_AreaFrame = 0;
            // Wall-hosted totals are kept apart because those windows are not rebuilt on their own
            // parents; their share goes to the single replacement wall.
            decimal SUM_winWall_Area = 0, SUM_winWall_AreaOuter = 0, SUM_winWall_AreaFrame = 0;
            if (mySummedWinListByID != null)
            {
                for (int i = 0; i < mySummedWinListByID.Count; i++)
                {
                    SUM_win_Area += mySummedWinListByID[i].area;
                    SUM_win_AreaOuter += mySummedWinListByID[i].areaOuter;
                    SUM_win_AreaFrame += mySummedWinListByID[i].areaFrame;
                    // parentType was filled in by getWinParentParamsByID, so this test relies on
                    // each window parent being one of the five kinds that method looks up.
                    if (mySummedWinListByID[i].parentType.Name == "Wall")
                    {
                        SUM_winWall_Area += mySummedWinListByID[i].area;
                        SUM_winWall_AreaOuter += mySummedWinListByID[i].areaOuter;
                        SUM_winWall_AreaFrame += mySummedWinListByID[i].areaFrame;
                    }
                }
                decimal SUM_Area = SUM_win_Area + SUM_door_Area; // m2
                decimal SUM_AreaOuter = SUM_win_AreaOuter + SUM_door_AreaOuter;
                // Both cells start at 0.22 so the early returns below report the upper bound as
                // the result.
                outputCells[0] = 0.22m;
                outputCells[1] = 0.22m;
                // Nothing in the house changes on this return: clearing and rebuilding only happen
                // further down.
                if ((SUM_Area + SUM_AreaOuter) == 0)
                { // check to prevent divide by zero errors
                    
                    return outputCells; // returns absolution no change result if there appear to be no fenestration
                }
                // FWR converts between the two area bases: outer area per unit of listed area.
                // With no listed area it falls back to 1.0.
                decimal FWR = (SUM_Area > 0.0m) ? SUM_AreaOuter / SUM_Area : 1.0m;
                // FracFrame is the frame share of the listed window area. Example: 2 m² of frame
                // in 10 m² of window gives 0.2, later used to size each new window's frame.
                decimal FracFrame = (SUM_win_Area > 0.0m) ? SUM_win_AreaFrame / SUM_win_Area : 1.0m;
                // FracDoor is the door share of all listed opening area and decides how the
                // rebuilt total is split between doors and windows.
                decimal FracDoor = (SUM_Area > 0.0m) ? SUM_door_Area / SUM_Area : 1.0m;

                decimal FDWR = 0.0m;
                decimal aboveGroundWallArea = 0.0m;
                aboveGroundWallArea = getAboveGroundGrossWallArea(houseToChange, resultsHouse);
                // Without wall area no ratio can be formed, so the house is left as it was.
                if (aboveGroundWallArea == 0.0m)
                {   // check to prevent divide by zero errors
                    return outputCells; // returns absolution no change result if there appear to be no walls
                }

                // Detached and mobile homes use the plain wall area, clamped to 0.17..0.22.
                // Example: 40 m² of outer opening on 160 m² of wall gives 0.25, which becomes
                // 0.22.
                if (houseToChange.House.Specifications.HouseType == HouseTypes.SingleDetached || houseToChange.House.Specifications.HouseType == HouseTypes.MobileHome)
                {
                    FDWR = SUM_AreaOuter/ aboveGroundWallArea; 
                    if (FDWR < 0.17m)
                    {
                        FDWR = 0.17m;
                    }
                    else if (FDWR > 0.22m)
                    {
                        FDWR = 0.22m;
                    }
                }
                else if (
                    houseToChange.House.Specifications.HouseType == HouseTypes.ApartmentNonMurb ||
                    houseToChange.House.Specifications.HouseType == HouseTypes.DoubleSemiDetached ||
                    houseToChange.House.Specifications.HouseType == HouseTypes.DuplexNonMurb ||
                    houseToChange.House.Specifications.HouseType == HouseTypes.RowHouseEndUnit ||
                    houseToChange.House.Specifications.HouseType == HouseTypes.RowHouseMiddleUnit ||
                    houseToChange.House.Specifications.HouseType == HouseTypes.TriplexNonMurb)
                {

                    // These attached types add areaAgPw and areaBgPw to the denominator before
                    // clamping. Example: 30 m² of outer opening, 120 m² of wall and 30 m² of extra
                    // area give 30/150 = 0.20, kept as is.
                    FDWR = (SUM_AreaOuter / (aboveGroundWallArea + areaAgPw + areaBgPw));
                    // maximum and minimum limit enforced by the OBC 9.36.2.4_2
                    if (FDWR < 0.17m)
                    {
                        FDWR = 0.17m;
                    }
                    else if (FDWR > 0.22m)
                    {
                        FDWR = 0.22m;
                    }
                }
                else
                {
                    // if the AGWall AREA/(AGWall+pony+bsmt)
                    // is less than 22%, we will model with a higher value which may not comply with the OBC
                    if ((SUM_AreaOuter / (aboveGroundWallArea + areaAgPw + areaBgPw)) < 0.22m)
                    {
                        // Any other house type tests the ratio with the extra areas but then uses
                        // the plain wall ratio, which has no upper clamp here. Example: 30 m² of
                        // outer opening, 100 m² of wall and 50 m² of extra area give 30/150 = 0.20
                        // < 0.22, so FDWR becomes 30/100 = 0.30.
                        FDWR = SUM_AreaOuter / aboveGroundWallArea;
                    }
                    else
                    {
                        FDWR = 0.22m;
                    }

                    // minimum limit enforced by the OBC 9.36.2.4_2
                    if (FDWR < 0.17m)
                    {
                        FDWR = 0.17m;
                    }
                }
                // Cell 0 always includes areaAgPw and areaBgPw, even for detached houses whose
                // FDWR above was computed without them, so the two cells can use different
                // denominators.
                outputCells[0] = SUM_AreaOuter / (aboveGroundWallArea+ areaAgPw + areaBgPw);
                outputCells[1] = FDWR;



                // remove all fenestration
                clearAllFenestration(houseToChange);
                // remove non-foundation walls
                clearAllWalls(houseToChange);

                // The replacement wall is sized from the main-floor wall gross area in the
                // results, not from the larger above-grade total used for the ratio.
                decimal aboveGroundWallAreaSAVE = 0.0m;
                aboveGroundWallAreaSAVE = resultsHouse.AllResults[0].Other.GrossArea.MainFloors.MainWalls;
                // wallID becomes the parent for all wall-hosted windows and doors rebuilt below.
                uint wallID = build1NewWall(houseToChange, Zone, aboveGroundWallAreaSAVE); // super wall for everything that does not fit in actual wall.

                // Turns the target outer area back into listed area by dividing by FWR. Example:
                // FDWR 0.2 on 150 m² of wall targets 30 m² of outer area; with FWR 1.2 that is 25
                // m², and with FracDoor 0.2 it splits into 5 m² of doors and 20 m² of windows.
                decimal newSUM_Area = ((FDWR * aboveGroundWallArea) / FWR);
                decimal newSUM_AreaDoor = newSUM_Area * FracDoor;
                decimal newSUM_AreaWindow = newSUM_Area - newSUM_AreaDoor;


                double  newWindowHeight = 0.0;
                decimal newWindowHeight_mm = 0;
                int     newWindowFrameSize = 0;


                // A floor of 0.01 keeps the share divisions below defined when the house had no
                // window area.
                if (SUM_win_Area < 0.01m)
                {
                    SUM_win_Area = 0.01m;
                }
                decimal newWindow_Area = 0.0m;
                // Runs once per parent ID from the lists gathered before clearing, so the parents
                // it looks up are the non-wall components that clearAllWalls kept.
                for (int i = 0; i < mySummedWinListByID.Count; i++)
                {
                    newWindow_Area = 0.0m;
                    // Wall-hosted windows are skipped here; their combined share is built on the
                    // replacement wall after the loop.
                    if (mySummedWinListByID[i].parentType.Name == "Wall")
                    {
                    }
                    else
                    {
                        newWindow_Area = 0.0m;
                        // Each parent keeps its old share of the window area. Example: 2 m² out of
                        // 10 m², with 20 m² to place, gives 4 m² for this parent.
                        newWindow_Area = (mySummedWinListByID[i].area / SUM_win_Area) * newSUM_AreaWindow;
                        newWindowHeight = 0.0;
                        // Despite its name, newWindowHeight holds the area of one of the four
                        // windows built per parent: 4 m² becomes 1 m² each.
                        newWindowHeight = (double)newWindow_Area / 4;
                        // The square root is the side of a square window, so 1 m² gives 1; the
                        // calls below multiply it by 1000 for the window builders.
                        newWindowHeight_mm = (decimal)System.Math.Sqrt(newWindowHeight);
                        // The frame area passed on is FracFrame times the per-window area, with
                        // the side length unscaled; calcFrameHeight converts both to millimetres
                        // itself.
                        newWindowFrameSize = calcFrameHeight(FracFrame * (decimal)newWindowHeight, newWindowHeight_mm);
                        // The tilt is the average over that parent's windows, so tilts of 90 and
                        // 30 average to 60 and still count as windows, while an average of 45
                        // builds skylights.
                        if (mySummedWinListByID[i].tilt < 60.0m)
                        {
                            build4NewSkylights(houseToChange, Zone, newWindowFrameSize, newWindowHeight_mm * 1000, mySummedWinListByID[i]);
                        }
                        else
                        {
                            build4NewWindows(houseToChange, Zone, newWindowFrameSize, newWindowHeight_mm * 1000, mySummedWinListByID[i]);
                        }
                    }
                }
                newWindow_Area = 0.0m;
                // All wall-hosted windows are merged into one share, built as four windows on the
                // replacement wall.
                newWindow_Area = (SUM_winWall_Area / SUM_win_Area) * newSUM_AreaWindow;
                newWindowHeight = 0.0;
                newWindowHeight = (double)newWindow_Area / 4;
                newWindowHeight_mm = (decimal)System.Math.Sqrt(newWindowHeight);
                newWindowFrameSize = calcFrameHeight(FracFrame * (decimal)newWindowHeight, newWindowHeight_mm);
                // When the house had no wall-hosted windows the share is zero, and no windows are
                // added to the replacement wall.
                if (newWindowHeight_mm > 0.0m)
                {
                    build4NewWindowsSuperWall(houseToChange, Zone, newWindowFrameSize, newWindowHeight_mm * 1000, wallID);
                }

                decimal newDoor_Area = 0.0m;
                decimal newSuperWallDoor_Area = 0.0m;
                // The same 0.01 floor keeps door shares defined when the house had no door area.
                if (SUM_door_Area < 0.01m)
                {
                    SUM_door_Area = 0.01m;
                }
                for (int i = 0; i < mySummedDoorListByParentType.Count; i++)
                {
                    // Like windows, doors on walls are only pooled here, so their parent ID (a
                    // removed wall) is never looked up; parentType comes from
                    // getDoorParentParamsByID.
                    if (mySummedDoorListByParentType[i].parentType.Name == "Wall")
                    {
                        newSuperWallDoor_Area += (mySummedDoorListByParentType[i].area);
                        continue;
                    }
                    newDoor_Area = 0.0m;
                    // Non-wall parents keep their share of door area. Example: 1 m² of 2 m² with 5
                    // m² to place gives a 2.5 m² door on that parent.
                    newDoor_Area = (mySummedDoorListByParentType[i].area / SUM_door_Area) * newSUM_AreaDoor;
                    build1NewDoor(houseToChange, Zone, newDoor_Area, mySummedDoorListByParentType[i]);
                }
                // The pooled wall-door area is scaled by the same share rule and placed as one
                // door; a zero result adds no door because that overload saves only positive
                // areas.
                newSuperWallDoor_Area = (newSuperWallDoor_Area / SUM_door_Area) * newSUM_AreaDoor;
                build1NewDoor(houseToChange, Zone, newSuperWallDoor_Area, wallID);
            }
            return outputCells;
        }

        /// <summary>
        /// Rebuilds one door on the parent named in the record; if no component with that ID is
        /// found, nothing is added.
        /// </summary>
        private static void build1NewDoor(HouseFile houseToChange,Constants.Zones Zone, decimal doorArea, MyWindows byParent)
        {
            BaseComponent parent = houseToChange.GetComponentById(byParent.parentID);
            if (parent != null)
            {
                Door tempFen = new Door();
                tempFen.Id = houseToChange.NextId;
                // The height is fixed at 2.07 and the width is derived from the area. Example:
                // 4.14 m² gives a width of 2.0.
                tempFen.Measurements.Height = 2.07m;
                tempFen.Measurements.Width = doorArea / tempFen.Measurements.Height;
                tempFen.Construction.Type = DoorTypes.UserSpecified;
                // The door's value comes from row 10 of the RSI table in the column for the
                // climate zone.
                tempFen.Construction.Type.Value = Constants.noHRV_RSI.RSI[10, (int) Zone];
                tempFen.AdjacentEnclosedSpace = false;

                // Unlike the wall-ID overload, this one saves the door even when the computed area
                // is zero.
                houseToChange.SaveComponent(tempFen, parent);
            }
        }
        /// <summary>
        /// Adds four identical square windows to the parent named in the record, one facing each of
        /// south, east, north and west, so the parent receives four times the area of one window.
        /// </summary>
        private static void build4NewWindows(HouseFile houseToChange, Constants.Zones Zone, int frameHeight, decimal windowHeight_mm,  MyWindows byParent)
        {
            BaseComponent parent = houseToChange.GetComponentById(byParent.parentID);
            // 0.001 stays only when the parent is flagged as adjacent to an enclosed space; the
            // flag is set only for wall parents, so every other parent gets 0.26.
            decimal inwardHeatTransferResistance = 0.001m ;

            if (parent != null)
            {
                if (byParent.parentAdjToEnclosed == false)
                {
                    inwardHeatTransferResistance = 0.26m;

                }
                string windowName = "NBC 9.36 window";

                // One WindowUserDefined instance is built and then added to the layer list of all
                // four windows.
                WindowUserDefined tempFrame = new WindowUserDefined(1, Constants.noHRV_RSI.RSI[10, (int)Zone],
                            frameHeight, inwardHeatTransferResistance, false);

                tempFrame.GlazingType.Code = "2";
                tempFrame.WindowStyle.Code = "3";
                tempFrame.FillGas.Code = "2";
                tempFrame.LowECoating.Code = "2";

                // Each window takes a fresh ID from NextId before it is saved, so the four get
                // distinct IDs.
                Window heatWindowX4 = new Window();
                heatWindowX4.Id = houseToChange.NextId;
                heatWindowX4.Construction.Type.Text = windowName;
                heatWindowX4.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX4.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX4.Measurements.Height = windowHeight_mm;
                // Width is copied from height, making every rebuilt window square.
                heatWindowX4.Measurements.Width = heatWindowX4.Measurements.Height;
                heatWindowX4.Measurements.OverhangWidth = 0m;
                heatWindowX4.Measurements.Tilt = WindowTilts.UserSpecified;
                // The tilt is user-specified and taken from the parent's average tilt, so all four
                // windows share it.
                heatWindowX4.Measurements.Tilt.Value = byParent.tilt ;
                // Header height and overhang are fixed here rather than copied from the original
                // windows.
                heatWindowX4.Measurements.HeaderHeight = 0.2m;
                heatWindowX4.FacingDirection = WindowDirections.South;
                houseToChange.SaveComponent(heatWindowX4, parent);


                Window heatWindowX3 = new Window();
                heatWindowX3.Id = houseToChange.NextId;
                heatWindowX3.Construction.Type.Text = windowName;
                heatWindowX3.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX3.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX3.Measurements.Height = windowHeight_mm;
                heatWindowX3.Measurements.Width = heatWindowX3.Measurements.Height;
                heatWindowX3.Measurements.OverhangWidth = 0m;
                heatWindowX3.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX3.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX3.Measurements.HeaderHeight = 0.2m;
                heatWindowX3.FacingDirection = WindowDirections.East;
                houseToChange.SaveComponent(heatWindowX3, parent);


                Window heatWindowX2 = new Window();
                heatWindowX2.Id = houseToChange.NextId;
                heatWindowX2.Construction.Type.Text = windowName;
                heatWindowX2.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX2.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX2.Measurements.Height = windowHeight_mm;
                heatWindowX2.Measurements.Width = heatWindowX2.Measurements.Height;
                heatWindowX2.Measurements.OverhangWidth = 0m;
                heatWindowX2.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX2.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX2.Measurements.HeaderHeight = 0.2m;
                heatWindowX2.FacingDirection = WindowDirections.North;
                houseToChange.SaveComponent(heatWindowX2, parent);


                Window heatWindowX1 = new Window();
                heatWindowX1.Id = houseToChange.NextId;
                heatWindowX1.Construction.Type.Text = windowName;
                heatWindowX1.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX1.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX1.Measurements.Height = windowHeight_mm;
                heatWindowX1.Measurements.Width = heatWindowX1.Measurements.Height;
                heatWindowX1.Measurements.OverhangWidth = 0m;
                heatWindowX1.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX1.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX1.Measurements.HeaderHeight = 0.2m;
                heatWindowX1.FacingDirection = WindowDirections.West;
                houseToChange.SaveComponent(heatWindowX1, parent);
            }

        }
        /// <summary>
        /// Builds the same four windows as build4NewWindows: the same frame layer, sizes, tilt and
        /// directions on the parent named in the record.
        /// </summary>
        private static void build4NewTypicalWindows(HouseFile houseToChange, Constants.Zones Zone, int frameHeight, decimal windowHeight_mm,  MyWindows byParent)
        {
            BaseComponent parent = houseToChange.GetComponentById(byParent.parentID);
            decimal inwardHeatTransferResistance = 0.001m ;

            if (parent != null)
            {
                if (byParent.parentAdjToEnclosed == false)
                {
                    inwardHeatTransferResistance = 0.26m;
                }
                string windowName = "NBC 9.36 window";

                WindowUserDefined tempFrame = new WindowUserDefined(1, Constants.noHRV_RSI.RSI[10, (int)Zone], 
                            frameHeight, inwardHeatTransferResistance, false);

                tempFrame.GlazingType.Code = "2";
                tempFrame.WindowStyle.Code = "3";
                tempFrame.FillGas.Code = "2";
                tempFrame.LowECoating.Code = "2";

                Window heatWindowX4 = new Window();
                heatWindowX4.Id = houseToChange.NextId;
                heatWindowX4.Construction.Type.Text = windowName;
                heatWindowX4.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX4.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX4.Measurements.Height = windowHeight_mm;
                heatWindowX4.Measurements.Width = heatWindowX4.Measurements.Height;
                heatWindowX4.Measurements.OverhangWidth = 0m;
                heatWindowX4.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX4.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX4.Measurements.HeaderHeight = 0.2m;
                heatWindowX4.FacingDirection = WindowDirections.South;
                houseToChange.SaveComponent(heatWindowX4, parent);


                Window heatWindowX3 = new Window();
                heatWindowX3.Id = houseToChange.NextId;
                heatWindowX3.Construction.Type.Text = windowName;
                heatWindowX3.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX3.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX3.Measurements.Height = windowHeight_mm;
                heatWindowX3.Measurements.Width = heatWindowX3.Measurements.Height;
                heatWindowX3.Measurements.OverhangWidth = 0m;
                heatWindowX3.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX3.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX3.Measurements.HeaderHeight = 0.2m;
                heatWindowX3.FacingDirection = WindowDirections.East;
                houseToChange.SaveComponent(heatWindowX3, parent);


                Window heatWindowX2 = new Window();
                heatWindowX2.Id = houseToChange.NextId;
                heatWindowX2.Construction.Type.Text = windowName;
                heatWindowX2.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX2.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX2.Measurements.Height = windowHeight_mm;
                heatWindowX2.Measurements.Width = heatWindowX2.Measurements.Height;
                heatWindowX2.Measurements.OverhangWidth = 0m;
                heatWindowX2.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX2.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX2.Measurements.HeaderHeight = 0.2m;
                heatWindowX2.FacingDirection = WindowDirections.North;
                houseToChange.SaveComponent(heatWindowX2, parent);


                Window heatWindowX1 = new Window();
                heatWindowX1.Id = houseToChange.NextId;
                heatWindowX1.Construction.Type.Text = windowName;
                heatWindowX1.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX1.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX1.Measurements.Height = windowHeight_mm;
                heatWindowX1.Measurements.Width = heatWindowX1.Measurements.Height;
                heatWindowX1.Measurements.OverhangWidth = 0m;
                heatWindowX1.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX1.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX1.Measurements.HeaderHeight = 0.2m;
                heatWindowX1.FacingDirection = WindowDirections.West;
                houseToChange.SaveComponent(heatWindowX1, parent);
            }

        }

        /// <summary>
        /// Carries one opening, or the totals for one parent, through the summing and lookup steps.
        /// Areas are in m²; the parent fields stay at their defaults until a parent-params lookup
        /// finds a matching component.
        /// </summary>
        private class MyWindows
        {
            /// <summary>
            /// After grouping this is the average tilt of the grouped openings; door records are
            /// fixed at 90.
            /// </summary>
            public decimal tilt { get; set; }
            public decimal area { get; set; }
            /// <summary>
            /// Width times height times count, as opposed to area, which comes from the component's
            /// own Area measurement.
            /// </summary>
            public decimal areaOuter { get; set; }
            /// <summary>
            /// Frame area: the window's FrameAreaFraction times its area; always zero for doors.
            /// </summary>
            public decimal areaFrame { get; set; }
            /// <summary>
            /// Set from the parent's runtime type in the raw lists; after grouping by ID it is null
            /// until the parent-params lookup sets it.
            /// </summary>
            public Type parentType { get; set; }
            public uint parentID { get; set; }

            /// <summary>
            /// The parent's above-grade gross area, computed per parent kind by the lookup methods.
            /// </summary>
            public decimal parentGrossAreaAG { get; set; }
            /// <summary>
            /// True only when the parent is a wall marked as adjacent to an enclosed space; it
            /// drives the inward resistance of rebuilt windows.
            /// </summary>
            public bool parentAdjToEnclosed { get; set; }
            public bool parentHasPonywall { get; set; }
        }
        /// <summary>
        /// Builds one record per Window component without grouping; the returned list is empty when
        /// the house has no windows.
        /// </summary>
        static List<MyWindows> getMyWindowList(HouseFile houseToChange, bool allowSetting, Constants.Zones Zone)
        { // start with a list of windows
            List<Window> listOfWindows = houseToChange.GetComponentsByType<Window>();
            List<MyWindows> myWindowList = new List<MyWindows>();
            for (int w = 0; w < listOfWindows.Count; w++)
            {
                MyWindows tempWindows = new MyWindows();
                tempWindows.tilt = listOfWindows[w].Measurements.Tilt.Value;
                // Window measurements are scaled by 1,000,000, as mm² to m². Example: width 1000,
                // height 1500 and Number 2 give an outer area of 3 m².
                tempWindows.area = listOfWindows[w].Measurements.Area * listOfWindows[w].Number / 1000000.0m;
                tempWindows.areaOuter = listOfWindows[w].Measurements.Width * listOfWindows[w].Measurements.Height * listOfWindows[w].Number / 1000000.0m;
                // Frame area is derived from the already count-scaled area, so it also counts
                // every copy of the window.
                tempWindows.areaFrame = listOfWindows[w].FrameAreaFraction * tempWindows.area;
                // A window set in a door is credited to the door's parent, so its area joins that
                // wall or foundation rather than the door.
                if (listOfWindows[w].Parent.GetType() == typeof(Door))
                {
                    tempWindows.parentType = listOfWindows[w].Parent.Parent.GetType();
                    tempWindows.parentID = listOfWindows[w].Parent.Parent.Id;
                }
                else
                {
                    tempWindows.parentType = listOfWindows[w].Parent.GetType();
                    tempWindows.parentID = listOfWindows[w].Parent.Id;
                }

                myWindowList.Add(tempWindows);
            }
            return myWindowList;

        }
        //Take the outputted windowList and sum them all upto one value per parent type.
        static List<MyWindows> sumWinAreasByParentType_List(List<MyWindows> theWindowList)
        {
            // Totals the records per parent type; parentID stays 0 in the results, so they can not
            // be matched back to components.
            List<MyWindows> myReturnWindows = new List<MyWindows>();
            // Sum covers area, outer area and frame area, while tilt is averaged. Example: two
            // wall windows of 1 and 2 m² give one Wall record of 3 m².
            var sumWinAreasByParentType = theWindowList
            .GroupBy(parent => parent.parentType, area => area, (parent, area) =>
                 new
                 {
                     Parent       = parent,
                     SumArea      = (decimal)area.Sum(x => x.area),
                     SumAreaWin   = (decimal)area.Sum(x => x.areaOuter),
                     SumAreaFrame = (decimal)area.Sum(x => x.areaFrame),
                     AveTilt      = (decimal)area.Average(x => x.tilt)
                 });
            foreach (var theList in sumWinAreasByParentType)
            {
                MyWindows tempWindows = new MyWindows();
                tempWindows.parentType  = theList.Parent;
                tempWindows.area        = theList.SumArea;
                tempWindows.areaOuter   = theList.SumAreaWin;
                tempWindows.areaFrame   = theList.SumAreaFrame;
                tempWindows.tilt        = theList.AveTilt;
                myReturnWindows.Add(tempWindows);
            }
            return myReturnWindows;
        }

        static List<MyWindows> sumWinAreasByParentID_List(List<MyWindows> theWindowList)
        {
            // Same totals as the by-type version, but keyed by parent ID so each record can be
            // matched to one component.
            List<MyWindows> myReturnWindows = new List<MyWindows>();
            var sumWinAreasByParentID = theWindowList
            .GroupBy(parent => parent.parentID, area => area, (parent, area) =>
                 new
                 {
                     Parent       = parent,
                     SumArea      = (decimal)area.Sum(x => x.area),
                     SumAreaWin   = (decimal)area.Sum(x => x.areaOuter),
                     SumAreaFrame = (decimal)area.Sum(x => x.areaFrame),
                     AveTilt      = (decimal)area.Average(x => x.tilt)
                 });
            foreach (var theList in sumWinAreasByParentID)
            {
                MyWindows tempWindows = new MyWindows();
                // Only the ID is copied from the key; parentType is left null for
                // getWinParentParamsByID to fill.
                tempWindows.parentID    = theList.Parent;
                tempWindows.area        = theList.SumArea;
                tempWindows.areaOuter   = theList.SumAreaWin;
                tempWindows.areaFrame   = theList.SumAreaFrame;
                tempWindows.tilt        = theList.AveTilt;
                myReturnWindows.Add(tempWindows);
            }
            return myReturnWindows;
        }

        static void getWinParentParamsByID(HouseFile houseToChange, List<MyWindows> parentIDList)
        {
            // Looks up each ceiling, wall, basement, walkout and crawlspace in turn and fills the
            // matching record's type, above-grade area, adjacency flag and pony-wall flag. Records
            // whose parent matches none of these keep their defaults.
            List<Ceiling> ceilings = houseToChange.GetComponentsByType<Ceiling>();
            int theIndex =-1 ;
            for (int c = 0; c < ceilings.Count; c++)
            {
                // Grouping by ID leaves at most one record per parent, so FindIndex finding the
                // first match is enough.
                theIndex = parentIDList.FindIndex(x => x.parentID == ceilings[c].Id);
                // The ID list as more window items ... than the ceiling will not match for all
                if (theIndex >=0)
                {
                    parentIDList[theIndex].parentGrossAreaAG   = ceilings[c].Measurements.Area;
                    // Ceiling parents are never treated as adjacent to an enclosed space.
                    parentIDList[theIndex].parentAdjToEnclosed = false;
                    parentIDList[theIndex].parentType          = typeof(Ceiling) ;
                }
            }

            List<Wall> walls = houseToChange.GetComponentsByType<Wall>();
            for (int c = 0; c < walls.Count; c++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == walls[c].Id);
                // The ID list as more window items ... than the wall will not match for all
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentGrossAreaAG = walls[c].Measurements.Area;
                    // Only walls copy their AdjacentEnclosedSpace flag into the record.
                    if (walls[c].AdjacentEnclosedSpace == true)
                    {
                        parentIDList[theIndex].parentAdjToEnclosed = true;
                    }
                    else
                    {
                        parentIDList[theIndex].parentAdjToEnclosed = false;
                    }
                    parentIDList[theIndex].parentType = typeof(Wall);
                }
            }

            List<Basement> basements = houseToChange.GetComponentsByType<Basement>();
            for (int c = 0; c < basements.Count; c++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == basements[c].Id);
                // The ID list as more window items ... than the basemt will not match for all
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentHasPonywall = basements[c].Wall.HasPonyWall;
                    // The exposed area above grade is the wall height minus depth, times the
                    // exposed perimeter. As in getAboveGroundGrossWallArea, a basement without an
                    // exposed perimeter adds nothing.
                    parentIDList[theIndex].parentGrossAreaAG = (basements[c].ExposedSurfacePerimeter != null) ? (basements[c].Wall.Measurements.Height - basements[c].Wall.Measurements.Depth) * basements[c].ExposedSurfacePerimeter.Value : 0.0m;
                    parentIDList[theIndex].parentType = typeof(Basement);
                }
            }

            List<Walkout> walkouts = houseToChange.GetComponentsByType<Walkout>();
            for (int c = 0; c < walkouts.Count; c++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == walkouts[c].Id);
                // The ID list as more window items ... than the wall will not match for all
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentHasPonywall = walkouts[c].Wall.HasPonyWall;
                    // Walkouts use their own height minus D1 times the full perimeter 2·L1 + 2·L2.
                    // Example: 2.6 − 2.0 with L1 10 and L2 8 gives 0.6 × 36 = 21.6.
                    parentIDList[theIndex].parentGrossAreaAG =
                        (walkouts[c].Measurements.Height - walkouts[c].Measurements.D1) * ((2 * walkouts[c].Measurements.L1) + (2 * walkouts[c].Measurements.L2));
                    parentIDList[theIndex].parentType = typeof(Walkout);
                }
            }

            List<Crawlspace> crawlspaces = houseToChange.GetComponentsByType<Crawlspace>();
            for (int c = 0; c < crawlspaces.Count; c++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == crawlspaces[c].Id);
                // The ID list as more window items ... than the wall will not match for all
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentHasPonywall = false;
                    // Crawlspaces read ExposedSurfacePerimeter.Value directly; unlike basements,
                    // there is no null test here.
                    parentIDList[theIndex].parentGrossAreaAG = (crawlspaces[c].Wall.Measurements.Height - crawlspaces[c].Wall.Measurements.Depth)
                        * crawlspaces[c].ExposedSurfacePerimeter.Value;
                    parentIDList[theIndex].parentType = typeof(Crawlspace);
                }
            }
        }

        static List<MyWindows> getMyDoorList(HouseFile houseToChange, bool allowSetting, Constants.Zones Zone)
        { // start with a list of windows
            // Builds one door record per Door component; glazing set in the door is taken off
            // here, because getMyWindowList already counts it.
            List<Door> listOfDoors = houseToChange.GetComponentsByType<Door>();
            List<MyWindows> myDoorsList = new List<MyWindows>();
            for (int d = 0; d < listOfDoors.Count; d++)
            {
                decimal summedWindowArea = 0;
                MyWindows tempDoor = new MyWindows();

                // have to find windows in door
                foreach (BaseComponent window in listOfDoors[d].Components)
                {
                    // Each child component is cast to Window, so this assumes a door's children
                    // are all windows. Their areas are scaled by 1,000,000 while the door's own
                    // area is used unscaled, and the child's Number is not applied here.
                    summedWindowArea = ((Window) window).Measurements.Area / 1000000.0m + summedWindowArea;
                }
                tempDoor.tilt = 90.0m;
                // Net door area. Example: a 2.0 m² door holding 0.3 m² of glass counts as 1.7 m².
                tempDoor.area        = listOfDoors[d].Measurements.Area - summedWindowArea;
                // The outer figure uses the door's width times height, less the same glazing.
                tempDoor.areaOuter   = listOfDoors[d].Measurements.Width * listOfDoors[d].Measurements.Height - summedWindowArea;
                tempDoor.areaFrame   = 0.0m;
                tempDoor.parentType = listOfDoors[d].Parent.GetType();
                tempDoor.parentID   = listOfDoors[d].Parent.Id;

                // set Door to area of total door frame
                myDoorsList.Add(tempDoor);
            }
            return myDoorsList;

        }
        static List<MyWindows> sumDoorAreasByParentID_List(List<MyWindows> theWindowList)
        {
            // Groups door records by parent ID exactly as the window version does; parentType
            // again stays null until getDoorParentParamsByID runs.
            List<MyWindows> myReturnDoors = new List<MyWindows>();
            var sumDoorAreasByParentID = theWindowList
            .GroupBy(parent => parent.parentID, area => area, (parent, area) =>
                 new
                 {
                     Parent       = parent,
                     SumArea      = (decimal)area.Sum(x => x.area),
                     SumAreaWin   = (decimal)area.Sum(x => x.areaOuter),
                     SumAreaFrame = (decimal)area.Sum(x => x.areaFrame),
                     AveTilt      = (decimal)area.Average(x => x.tilt)
                 });
            foreach (var theList in sumDoorAreasByParentID)
            {
                MyWindows tempWindows = new MyWindows();
                tempWindows.parentID    = theList.Parent;
                tempWindows.area        = theList.SumArea;
                tempWindows.areaOuter   = theList.SumAreaWin;
                tempWindows.areaFrame   = theList.SumAreaFrame;
                tempWindows.tilt        = theList.AveTilt;
                myReturnDoors.Add(tempWindows);
            }
            return myReturnDoors;
        }
        static void getDoorParentParamsByID(HouseFile houseToChange, List<MyWindows> parentIDList)
        {
            // Mirrors getWinParentParamsByID for doors, but takes walkout area from the walkout's
            // own exposed-portions calculation instead of the perimeter formula.
            List<Ceiling> ceilings = houseToChange.GetComponentsByType<Ceiling>();

            int theIndex = -1;
            for (int c = 0; c < ceilings.Count; c++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == ceilings[c].Id);
                // The ID list as more door identifiers ... than the ceiling will not match for all
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentGrossAreaAG = ceilings[c].Measurements.Area;
                    parentIDList[theIndex].parentAdjToEnclosed = false;
                    parentIDList[theIndex].parentType          = typeof(Ceiling) ;
                }
            }

            List<Wall> walls = houseToChange.GetComponentsByType<Wall>();
            for (int c = 0; c < walls.Count; c++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == walls[c].Id);
                // The ID list as more door items ... than the wall will not match for all
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentGrossAreaAG = walls[c].Measurements.Area;
                    if (walls[c].AdjacentEnclosedSpace == true)
                    {
                        parentIDList[theIndex].parentAdjToEnclosed = true;
                    }
                    else
                    {
                        parentIDList[theIndex].parentAdjToEnclosed = false;
                    }
                    parentIDList[theIndex].parentType = typeof(Wall);
                }
            }
            List<Basement> basements = houseToChange.GetComponentsByType<Basement>();
            for (int c = 0; c < basements.Count; c++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == basements[c].Id);
                // The ID list as more door items ... than the basemt will not match for all
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentHasPonywall = basements[c].Wall.HasPonyWall;
                    parentIDList[theIndex].parentGrossAreaAG = (basements[c].ExposedSurfacePerimeter != null) ? (basements[c].Wall.Measurements.Height - basements[c].Wall.Measurements.Depth) * basements[c].ExposedSurfacePerimeter.Value : 0.0m;
                    parentIDList[theIndex].parentType = typeof(Basement);
                }
            }

            List<Walkout> walkouts = houseToChange.GetComponentsByType<Walkout>();
            for (int c = 0; c < walkouts.Count; c++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == walkouts[c].Id);
                // The ID list as more door items ... than the wall will not match for all
                if (theIndex >= 0)
                {
                    // ExteriorAboveGroundArea from GetExtFndPortions replaces the height-minus-D1
                    // formula used for windows, so the same walkout can get different gross areas
                    // on the window and door sides.
                    ExposedSurfaces data = walkouts[c].GetExtFndPortions();
                    parentIDList[theIndex].parentHasPonywall = walkouts[c].Wall.HasPonyWall;
                    parentIDList[theIndex].parentGrossAreaAG = data.ExteriorAboveGroundArea;
                    parentIDList[theIndex].parentType = typeof(Walkout);
                }
            }

            List<Crawlspace> crawlspaces = houseToChange.GetComponentsByType<Crawlspace>();
            for (int c = 0; c < crawlspaces.Count; c++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == crawlspaces[c].Id);
                // The ID list as more window items ... than the wall will not match for all
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentHasPonywall = false;
                    parentIDList[theIndex].parentGrossAreaAG = (crawlspaces[c].Wall.Measurements.Height - crawlspaces[c].Wall.Measurements.Depth)
                        * crawlspaces[c].ExposedSurfacePerimeter.Value; ;
                    parentIDList[theIndex].parentType = typeof(Crawlspace);
                }
            }
        }

        
        /// <summary>
        /// Finds a frame width in millimetres by stepping i upward until the frame area formula
        /// reaches the target, or until i reaches the window side. The value returned is one past
        /// the first i that meets the target.
        /// </summary>
        static int calcFrameHeight(decimal newFramingArea, decimal height)
        {
            // Inputs arrive in m² and m, and are scaled to mm² and mm so that i steps by whole
            // millimetres.
            newFramingArea = newFramingArea * 1000 * 1000;
            height = height * 1000;
            decimal tempVar = 0;
            int i = 0;
            while (tempVar < newFramingArea)
            {
                // Frame area for width i around a square of side h is 2·i·h + 2·i·(h − i).
                // Example: a 1 m window with a 0.2 m² frame target (200,000 mm²) gives 198,798 at
                // i = 51 and 202,592 at i = 52.
                tempVar = (2 * ((decimal) i * height) + (decimal)(2 * i) * (height - i));
                // Caps the search at the window side, so a frame target larger than the window
                // ends the loop with i equal to the side length.
                if ((decimal) i >= height)
                {
                    break;
                }
                i++;
            }

            // In the example the loop increments after computing 52 and then stops, so 53 is
            // returned; a zero target returns 0 without stepping.
            return i;
        }
        /// <summary>
        /// Adds four square vertical windows to the replacement wall, one per direction, using the
        /// wall ID returned by build1NewWall.
        /// </summary>
        private static void build4NewWindowsSuperWall(HouseFile houseToChange, Constants.Zones Zone, int frameHeight, decimal windowHeight_mm, uint wallID)
        {
            BaseComponent parent = houseToChange.GetComponentById(wallID);
            decimal inwardHeatTransferResistance = 0.001m ;

            if (parent != null)
            {
                // The replacement wall is created as not adjacent to an enclosed space, so the
                // inward resistance is set to 0.26 here without reading a flag.
                inwardHeatTransferResistance = 0.26m;
                string windowName = "NBC 9.36 window";

                WindowUserDefined tempFrame = new WindowUserDefined(1, Constants.noHRV_RSI.RSI[10, (int)Zone],
                            frameHeight, inwardHeatTransferResistance, false);
                // The same four codes are set as in build4NewWindows, through the helper instead
                // of inline.
                fillWindowCharacteristics(tempFrame, "2", "3", "2", "2");

                Window heatWindowX4 = new Window();
                heatWindowX4.Id = houseToChange.NextId;
                heatWindowX4.Construction.Type.Text = windowName;
                heatWindowX4.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX4.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX4.Measurements.Height = windowHeight_mm;
                heatWindowX4.Measurements.Width = heatWindowX4.Measurements.Height;
                heatWindowX4.Measurements.OverhangWidth = 0m;
                // Tilt is fixed as vertical at 90 rather than copied from the original windows,
                // since the merged wall windows have no single parent tilt.
                heatWindowX4.Measurements.Tilt = WindowTilts.Vertical;
                heatWindowX4.Measurements.Tilt.Value = 90.0m;
                heatWindowX4.Measurements.HeaderHeight = 0.2m;
                heatWindowX4.FacingDirection = WindowDirections.South;
                houseToChange.SaveComponent(heatWindowX4, parent);


                Window heatWindowX3 = new Window();
                heatWindowX3.Id = houseToChange.NextId;
                heatWindowX3.Construction.Type.Text = windowName;
                heatWindowX3.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX3.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX3.Measurements.Height = windowHeight_mm;
                heatWindowX3.Measurements.Width = heatWindowX3.Measurements.Height;
                heatWindowX3.Measurements.OverhangWidth = 0m;
                heatWindowX3.Measurements.Tilt = WindowTilts.Vertical;
                heatWindowX3.Measurements.Tilt.Value = 90.0m;
                heatWindowX3.Measurements.HeaderHeight = 0.2m;
                heatWindowX3.FacingDirection = WindowDirections.East;
                houseToChange.SaveComponent(heatWindowX3, parent);


                Window heatWindowX2 = new Window();
                heatWindowX2.Id = houseToChange.NextId;
                heatWindowX2.Construction.Type.Text = windowName;
                heatWindowX2.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX2.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX2.Measurements.Height = windowHeight_mm;
                heatWindowX2.Measurements.Width = heatWindowX2.Measurements.Height;
                heatWindowX2.Measurements.OverhangWidth = 0m;
                heatWindowX2.Measurements.Tilt = WindowTilts.Vertical;
                heatWindowX2.Measurements.Tilt.Value = 90.0m;
                heatWindowX2.Measurements.HeaderHeight = 0.2m;
                heatWindowX2.FacingDirection = WindowDirections.North;
                houseToChange.SaveComponent(heatWindowX2, parent);


                Window heatWindowX1 = new Window();
                heatWindowX1.Id = houseToChange.NextId;
                heatWindowX1.Construction.Type.Text = windowName;
                heatWindowX1.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX1.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX1.Measurements.Height = windowHeight_mm;
                heatWindowX1.Measurements.Width = heatWindowX1.Measurements.Height;
                heatWindowX1.Measurements.OverhangWidth = 0m;
                heatWindowX1.Measurements.Tilt = WindowTilts.Vertical;
                heatWindowX1.Measurements.Tilt.Value = 90.0m;
                heatWindowX1.Measurements.HeaderHeight = 0.2m;
                heatWindowX1.FacingDirection = WindowDirections.West;
                houseToChange.SaveComponent(heatWindowX1, parent);
            }

        }
        /// <summary>
        /// Builds the four directional windows from a code reference chosen by climate zone instead
        /// of a user-defined layer. Zones outside the switch leave both name strings null.
        /// </summary>
        private static void build4NewWindowsUsingLibraryCode(HouseFile houseToChange, Constants.Zones Zone, int frameHeight, decimal windowHeight_mm,  MyWindows byParent)
        {
            BaseComponent parent = houseToChange.GetComponentById(byParent.parentID);
            string name = null;
            string name2 = null;
            // The zone cases share code pairs two at a time; any other zone hits default and keeps
            // name and name2 as null.
            switch (Zone)
            {
                case Constants.Zones.zone4:
                case Constants.Zones.zone5:
                    name = "223214";
                    name2 = "223204";
                    break;
                case Constants.Zones.zone6:
                case Constants.Zones.zone7a:
                    name = "333214";
                    name2 = "333204";
                    break;
                case Constants.Zones.zone7b:
                case Constants.Zones.zone8:
                    name = "433214";
                    name2 = "433204";
                    break;
                default:
                    break;
            }

            if (parent != null)
            {

                Window heatWindowX4 = new Window();
                heatWindowX4.Id = houseToChange.NextId;
                // The first two windows get a new CodeReference before Code and Text are set.
                heatWindowX4.Construction.Type = new CodeReference();
                heatWindowX4.Construction.Type.Code = name2;
                heatWindowX4.Construction.Type.Text = name ;
                heatWindowX4.Measurements.Height = windowHeight_mm;
                heatWindowX4.Measurements.Width = heatWindowX4.Measurements.Height;
                heatWindowX4.Measurements.OverhangWidth = 0m;
                heatWindowX4.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX4.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX4.Measurements.HeaderHeight = 0.2m;
                heatWindowX4.FacingDirection = WindowDirections.South;
                houseToChange.SaveComponent(heatWindowX4, parent);


                Window heatWindowX3 = new Window();
                heatWindowX3.Id = houseToChange.NextId;
                heatWindowX3.Construction.Type = new CodeReference();
                heatWindowX3.Construction.Type.Code = name2;
                heatWindowX3.Construction.Type.Text = name ;
                heatWindowX3.Measurements.Height = windowHeight_mm;
                heatWindowX3.Measurements.Width = heatWindowX3.Measurements.Height;
                heatWindowX3.Measurements.OverhangWidth = 0m;
                heatWindowX3.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX3.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX3.Measurements.HeaderHeight = 0.2m;
                heatWindowX3.FacingDirection = WindowDirections.East;
                houseToChange.SaveComponent(heatWindowX3, parent);


                Window heatWindowX2 = new Window();
                heatWindowX2.Id = houseToChange.NextId;
                // This window and the next set Code and Text on the Type the new Window already
                // holds, without assigning a new CodeReference first.
                heatWindowX2.Construction.Type.Code = name2;
                heatWindowX2.Construction.Type.Text = name ;
                heatWindowX2.Measurements.Height = windowHeight_mm;
                heatWindowX2.Measurements.Width = heatWindowX2.Measurements.Height;
                heatWindowX2.Measurements.OverhangWidth = 0m;
                heatWindowX2.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX2.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX2.Measurements.HeaderHeight = 0.2m;
                heatWindowX2.FacingDirection = WindowDirections.North;
                houseToChange.SaveComponent(heatWindowX2, parent);


                Window heatWindowX1 = new Window();
                heatWindowX1.Id = houseToChange.NextId;
                heatWindowX1.Construction.Type.Code = name2;
                heatWindowX1.Construction.Type.Text = name ;
                heatWindowX1.Measurements.Height = windowHeight_mm;
                heatWindowX1.Measurements.Width = heatWindowX1.Measurements.Height;
                heatWindowX1.Measurements.OverhangWidth = 0m;
                heatWindowX1.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX1.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX1.Measurements.HeaderHeight = 0.2m;
                heatWindowX1.FacingDirection = WindowDirections.West;
                houseToChange.SaveComponent(heatWindowX1, parent);
            }

        }
        /// <summary>
        /// Sets the four glazing code fields of a user-defined window layer in one call; the codes
        /// are passed through as given.
        /// </summary>
        static void fillWindowCharacteristics(WindowUserDefined window,  string glazingType, string windowStyle , string fillGas, string lowECoating)
        {
            window.GlazingType.Code = glazingType;
            window.WindowStyle.Code = windowStyle;
            window.FillGas.Code = fillGas;
            window.LowECoating.Code = lowECoating;
        }

        /// <summary>
        /// Adds four square skylights to the parent named in the record, one per direction, using
        /// the parent's average tilt.
        /// </summary>
        private static void build4NewSkylights(HouseFile houseToChange, Constants.Zones Zone, int frameHeight, decimal windowHeight_mm, MyWindows byParent)
        {
            BaseComponent parent = houseToChange.GetComponentById(byParent.parentID);

            if (parent != null)
            {

                // Skylights take their value from row 11 of the RSI table and a fixed inward
                // resistance of 0.26, whatever the parent's adjacency.
                WindowUserDefined tempFrame = new WindowUserDefined(1, Constants.noHRV_RSI.RSI[11, (int)Zone],
                            frameHeight, 0.26m, false) ;

                // Skylights use their own code set, which differs from the window codes in glazing
                // type and low-E coating.
                fillWindowCharacteristics(tempFrame, "3", "3", "2", "3");

                string windowName = "NBC 9.36 skylight";

                Window heatWindowX4 = new Window();
                heatWindowX4.Id = houseToChange.NextId;
                heatWindowX4.Construction.Type.Text = windowName;
                heatWindowX4.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX4.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX4.Measurements.Height = windowHeight_mm;
                heatWindowX4.Measurements.Width = heatWindowX4.Measurements.Height;
                heatWindowX4.Measurements.OverhangWidth = 0m;
                heatWindowX4.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX4.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX4.Measurements.HeaderHeight = 0.2m;
                heatWindowX4.FacingDirection = WindowDirections.South;
                houseToChange.SaveComponent(heatWindowX4, parent);


                Window heatWindowX3 = new Window();
                heatWindowX3.Id = houseToChange.NextId;
                heatWindowX3.Construction.Type.Text = windowName;
                heatWindowX3.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX3.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX3.Measurements.Height = windowHeight_mm;
                heatWindowX3.Measurements.Width = heatWindowX3.Measurements.Height;
                heatWindowX3.Measurements.OverhangWidth = 0m;
                heatWindowX3.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX3.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX3.Measurements.HeaderHeight = 0.2m;
                heatWindowX3.FacingDirection = WindowDirections.East;
                houseToChange.SaveComponent(heatWindowX3, parent);


                Window heatWindowX2 = new Window();
                heatWindowX2.Id = houseToChange.NextId;
                heatWindowX2.Construction.Type.Text = windowName;
                heatWindowX2.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX2.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX2.Measurements.Height = windowHeight_mm;
                heatWindowX2.Measurements.Width = heatWindowX2.Measurements.Height;
                heatWindowX2.Measurements.OverhangWidth = 0m;
                heatWindowX2.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX2.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX2.Measurements.HeaderHeight = 0.2m;
                heatWindowX2.FacingDirection = WindowDirections.North;
                houseToChange.SaveComponent(heatWindowX2, parent);


                Window heatWindowX1 = new Window();
                heatWindowX1.Id = houseToChange.NextId;
                heatWindowX1.Construction.Type.Text = windowName;
                heatWindowX1.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                heatWindowX1.Construction.Type.UserDefinedCodeLayers.Add(tempFrame);
                heatWindowX1.Measurements.Height = windowHeight_mm;
                heatWindowX1.Measurements.Width = heatWindowX1.Measurements.Height;
                heatWindowX1.Measurements.OverhangWidth = 0m;
                heatWindowX1.Measurements.Tilt = WindowTilts.UserSpecified;
                heatWindowX1.Measurements.Tilt.Value = byParent.tilt;
                heatWindowX1.Measurements.HeaderHeight = 0.2m;
                heatWindowX1.FacingDirection = WindowDirections.West;
                houseToChange.SaveComponent(heatWindowX1, parent);
            }

        }
        /// <summary>
        /// Adds one door to the replacement wall by ID; the door is built but saved only when its
        /// area is positive.
        /// </summary>
        private static void build1NewDoor(HouseFile houseToChange, Constants.Zones Zone, decimal doorArea, uint wallID)
        {
            BaseComponent parent = houseToChange.GetComponentById(wallID);
            if (parent != null)
            {
                Door tempFen = new Door();
                tempFen.Id = houseToChange.NextId;
                tempFen.Measurements.Height = 2.07m;
                tempFen.Measurements.Width = doorArea / tempFen.Measurements.Height;
                tempFen.Construction.Type = DoorTypes.UserSpecified;
                tempFen.Construction.Type.Value = Constants.noHRV_RSI.RSI[10, (int) Zone];
                tempFen.AdjacentEnclosedSpace = false;

                // Skips zero or negative areas, which covers the case where the house had no
                // wall-hosted doors.
                if (doorArea > 0.0m)
                {
                    houseToChange.SaveComponent(tempFen, parent);
                }
            }
        }
        /// <summary>
        /// Creates the single replacement wall that takes every wall-hosted opening, attached to
        /// the component with ID 0, and returns the new wall's ID for later lookups.
        /// </summary>
        private static uint build1NewWall(HouseFile houseToChange,  Constants.Zones Zone, decimal wallArea)
        {
            BaseComponent parent = houseToChange.GetComponentById(0);
            Wall tempWall = new Wall();

            tempWall.Id = houseToChange.NextId;
            if (wallArea > 0.0m)
            {
                // The height is fixed at 2.77 and the perimeter derived from the area. Example:
                // 277 m² gives a perimeter of 100.
                tempWall.Measurements.Height = 2.77m;
            }
            else
            {
                tempWall.Measurements.Height = 0.0m;
            }
            // A zero or negative area leaves both height and perimeter at zero, avoiding a
            // division by zero.
            if (tempWall.Measurements.Height > 0.0m)
            {
                tempWall.Measurements.Perimeter = wallArea / tempWall.Measurements.Height;
            }
            else
            {
                tempWall.Measurements.Perimeter = 0.0m;
            }
            tempWall.Construction.Corners   = 4.0m ;
            tempWall.Construction.Type.Code = "1" ;
            tempWall.Construction.Type.Text = "User specified";
            // The wall's value comes from row 2 of the RSI table in the column for the climate
            // zone.
            tempWall.Construction.Type.RValue = Constants.noHRV_RSI.RSI[2, (int) Zone];
            tempWall.FacingDirection = WallDirections.NotApplicable;
            tempWall.AdjacentEnclosedSpace = false;

            houseToChange.SaveComponent(tempWall, parent);
            // The ID was assigned from NextId before saving, so the caller can look the wall up
            // again by this value.
            return tempWall.Id;
        }

        /// <summary>
        /// Divides the opening area by the wall area and clamps the result to 0.17..0.22. Example:
        /// 30/100 becomes 0.22 and 10/100 becomes 0.17; a zero wall area raises
        /// DivideByZeroException.
        /// </summary>
        private static decimal calculateFDWR(decimal totalWindowAndDoorAreaWin, decimal aboveGroundWallArea)
        {
            decimal FDWR = totalWindowAndDoorAreaWin / aboveGroundWallArea;
            if (FDWR < 0.17m)
            {
                FDWR = 0.17m;
            }
            else if (FDWR > 0.22m)
            {
                FDWR = 0.22m;
            }
            return FDWR;
        }

        /// <summary>
        /// Removes every Door and then every Window the house returns by type, walking each list
        /// from its end.
        /// </summary>
        private static void clearAllFenestration(HouseFile houseToChange)
        {
            // remove all fenestration
            List<Door> listOfDoors = houseToChange.GetComponentsByType<Door>();
            for (int d = listOfDoors.Count - 1; d >= 0; d--)
            {
                houseToChange.RemoveComponent(listOfDoors[d]);
            }

            // The window list is fetched only after the doors are removed, so it reflects the
            // house as it stands at that point.
            List<Window> listOfWindows = houseToChange.GetComponentsByType<Window>();
            for (int w = listOfWindows.Count - 1; w >= 0; w--)
            {
                houseToChange.RemoveComponent(listOfWindows[w]);
            }


        }
        /// <summary>
        /// Removes floor headers that sit on walls, then every Wall; floor headers under other
        /// parents such as foundations stay in the house.
        /// </summary>
        private static void clearAllWalls(HouseFile houseToChange)
        {
            List<FloorHeader> listOfFloorHeaders = houseToChange.GetComponentsByType<FloorHeader>();
            for (int w = listOfFloorHeaders.Count - 1; w >= 0; w--)
            {
                // The exact-type test only matches parents whose runtime type is Wall itself.
                if (listOfFloorHeaders[w].Parent.GetType() == typeof(Wall))
                {
                    houseToChange.RemoveComponent(listOfFloorHeaders[w]);
                }

            }

            // Runs after the floor-header pass, so the headers are removed before their parent
            // walls.
            List<Wall> listOfWall = houseToChange.GetComponentsByType<Wall>();
            for (int w = listOfWall.Count - 1; w >= 0; w--)
            {
                houseToChange.RemoveComponent(listOfWall[w]);
            }


        }
    }
}
