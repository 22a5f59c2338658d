/*
 * Computes header values for the ERS tab-separated output. These are the area-weighted effective
 * insulation of the foundation and main walls, the 50 Pa air change rate, the ventilation type and
 * name, the occupant count, the program name, annual fuel costs and heat-loss components. Each
 * comes in an existing-house form and an upgrade form. Upgrade forms match components by Id
 * against the upgrade lists and the house's floor-header upgrades, falling back to the base
 * component or the base result when nothing matches. The ventilation methods write into ErsRes.Tsv
 * fields; the others return their value.
 */
using System;
using System.Collections.Generic;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;


namespace ca.pelleria.gc.VELVARIX.ERS
{
  /// <summary>
  /// TSV = Tab separated file.  This produces a file that emulates results going into the ERS database.
  /// </summary>
  public partial class ErsTSV
  {
    #region EGH and UGR
    /// <summary>
    /// Returns one area-weighted RSI for the foundation. Above-ground basement and walkout walls
    /// are averaged as parallel paths (area divided by the sum of area/RSI), and below-ground walls
    /// likewise. Each of those two groups then joins crawlspace walls, floor headers and pony walls
    /// in a plain area-weighted mean. In upgrade mode only the insulation values come from matching
    /// upgrade components, while areas, windows and doors still come from FoundationLST.
    /// </summary>
    private decimal FoundationInsulation(List<Foundation> FoundationLST, Boolean modeUpgrade)
    {
      Decimal FoundArea;
      Decimal FoundTotalRSI = Decimal.Zero;
      Decimal AreaTotRSIOutput = Decimal.Zero;
      Decimal AboveGroundArea = Decimal.Zero;
      Decimal RSITotalMult = Decimal.Zero;
      Decimal BelowGroundRSITotalMult = Decimal.Zero;
      Decimal AreaRSIProdTot = Decimal.Zero;
      Decimal RSIVal1;
      Decimal RSIValTot = Decimal.Zero;
      Decimal RSITot = Decimal.Zero;
      Decimal RSI = Decimal.Zero;
      Decimal TotArea;
      Decimal Area = Decimal.Zero;

      //A.4.4 Basement Area and RSI Value

      Decimal BasArea;
      Int32 BasementIndex = -1;

      //A.4.5 Walkout Area and RSI Value
      Decimal WalArea;
      Int32 WalkoutIndex = -1;

      //&HD5 = A.4.6 Crawlspace Area and RSI Value
      Decimal CrwArea;
      Int32 CrawlspaceIndex = -1;

      Decimal WindowArea;
      Decimal DoorArea;
      Decimal PonyWallArea;

      // The upgrade lists are built whatever modeUpgrade is, but they are only read when it is
      // true.
      List<Basement> BasementBase = GetComponentList<Basement>(FoundationUpgradeList);
      List<Walkout> WalkoutBase = GetComponentList<Walkout>(FoundationUpgradeList);
      List<Crawlspace> CrawlspaceBase = GetComponentList<Crawlspace>(FoundationUpgradeList);

      List<Basement> Basements = GetComponentList<Basement>(FoundationLST);
      List<Walkout> Walkouts = GetComponentList<Walkout>(FoundationLST);
      List<Crawlspace> Crawlspaces = GetComponentList<Crawlspace>(FoundationLST);
      List<Slab> Slabs = GetComponentList<Slab>(FoundationLST);


      List<Window> WindowList;
      List<Door> DoorList;
      // These two lists gather items across all basements, walkouts and crawlspaces and are only
      // weighed after the wall loops finish.
      List<FloorHeader> FloorHeaderList = new List<FloorHeader>();
      List<PonyWall> PonyWallList = new List<PonyWall>();

      //Foundation segments %%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%

      foreach (Basement b in Basements)
      {
        // FindIndex returns -1 when no upgrade basement has the same Id, so the base basement's
        // own interior and exterior insulation is used instead.
        if (modeUpgrade)
        {
          if ((BasementIndex = BasementBase.FindIndex(x => x.Id == b.Id)) >= 0)
          {
            FoundTotalRSI = BasementBase[BasementIndex].InteriorWallEffectiveRsiValue + BasementBase[BasementIndex].Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero);
          }
          else
          {
            FoundTotalRSI = b.InteriorWallEffectiveRsiValue + b.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero);
          }
        }
        else
        { FoundTotalRSI = b.InteriorWallEffectiveRsiValue + b.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero); }

        // Above-ground area is the exterior plus the interior portion from the refreshed summary.
        FoundArea = b.UpdateSummary().ExteriorAboveGroundArea + b.UpdateSummary().InteriorAboveGroundArea;

        WindowList = GetComponentList<Window>(b.Components);
        DoorList = GetComponentList<Door>(b.Components);
        FloorHeaderList.AddRange(GetComponentList<FloorHeader>(b.Components));  //AddRange= append
        if (modeUpgrade)
        {
          // When the upgrade match has a pony wall, its area and RSI are recorded. Otherwise the
          // base pony wall is recorded if one exists, so no basement adds more than one pony wall.
          if ((BasementIndex = BasementBase.FindIndex(x => x.Id == b.Id)) >= 0 && BasementBase[BasementIndex].Wall.HasPonyWall)
          {
            PonyWallList.Add(new PonyWall(GetBasementPonyWallArea(BasementBase[BasementIndex]), BasementBase[BasementIndex].Wall.Construction.PonyWallType.EffectiveRsiValue(Decimal.Zero)));
          }
          else if (b.Wall.HasPonyWall)
          {
            PonyWallList.Add(new PonyWall(GetBasementPonyWallArea(b), b.Wall.Construction.PonyWallType.EffectiveRsiValue(Decimal.Zero)));
          }
        }
        else if (b.Wall.HasPonyWall)
        {
          PonyWallList.Add(new PonyWall(GetBasementPonyWallArea(b), b.Wall.Construction.PonyWallType.EffectiveRsiValue(Decimal.Zero)));
        }

        WindowArea = GetWindowsArea(WindowList);
        DoorArea = GetDoorsArea(DoorList);
        PonyWallArea = GetBasementPonyWallArea(b);

        // The pony wall area is taken out here because it is weighted on its own through
        // PonyWallList. The subtraction always uses the base basement's pony wall.
        TotArea = FoundArea - WindowArea - DoorArea - PonyWallArea;

        BasArea = TotArea;

        // Even when FoundTotalRSI is zero, the area still enters AboveGroundArea, because only the
        // division below is skipped.
        AboveGroundArea += BasArea;

        // A zero RSI skips the division, so this part adds nothing to the area/RSI sum.
        RSI = Decimal.Zero;
        if (FoundTotalRSI != Decimal.Zero)
        {
          // This is area over RSI, a conductance-like term. For example, 10 m² at RSI 2 gives 5.
          RSI = BasArea / FoundTotalRSI;
        }

        RSITotalMult += RSI;
      }

      // Walkouts follow the same steps as basements and add to the same above-ground totals, so
      // both types form one parallel group.
      foreach (Walkout w in Walkouts)
      {
        if (modeUpgrade)
        {
          if ((WalkoutIndex = WalkoutBase.FindIndex(x => x.Id == w.Id)) >= 0)
          {
            FoundTotalRSI = WalkoutBase[WalkoutIndex].InteriorWallEffectiveRsiValue + WalkoutBase[WalkoutIndex].Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero);
          }
          else
          {
            FoundTotalRSI = w.InteriorWallEffectiveRsiValue + w.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero);
          }
        }
        else
        {
          FoundTotalRSI = w.InteriorWallEffectiveRsiValue + w.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero);
        }
        FoundArea = w.UpdateSummary().ExteriorAboveGroundArea + w.UpdateSummary().InteriorAboveGroundArea;

        WindowList = GetComponentList<Window>(w.Components);
        DoorList = GetComponentList<Door>(w.Components);
        FloorHeaderList.AddRange(GetComponentList<FloorHeader>(w.Components));  //AddRange= append
        if (modeUpgrade)
        {
          if ((WalkoutIndex = WalkoutBase.FindIndex(x => x.Id == w.Id)) >= 0 && WalkoutBase[WalkoutIndex].Wall.HasPonyWall)
          {
            PonyWallList.Add(new PonyWall(GetWalkoutPonyWallArea(WalkoutBase[WalkoutIndex]), WalkoutBase[WalkoutIndex].Wall.Construction.PonyWallType.EffectiveRsiValue(Decimal.Zero)));
          }
          else if (w.Wall.HasPonyWall)
          {
            PonyWallList.Add(new PonyWall(GetWalkoutPonyWallArea(w), w.Wall.Construction.PonyWallType.EffectiveRsiValue(Decimal.Zero)));
          }
        }
        else if (w.Wall.HasPonyWall)
        {
          PonyWallList.Add(new PonyWall(GetWalkoutPonyWallArea(w), w.Wall.Construction.PonyWallType.EffectiveRsiValue(Decimal.Zero)));
        }

        WindowArea = GetWindowsArea(WindowList);
        DoorArea = GetDoorsArea(DoorList);
        PonyWallArea = GetWalkoutPonyWallArea(w);

        TotArea = FoundArea - WindowArea - DoorArea - PonyWallArea;

        WalArea = TotArea;

        AboveGroundArea += WalArea;
        RSI = Decimal.Zero;

        if (FoundTotalRSI != Decimal.Zero)
        {
          RSI = WalArea / FoundTotalRSI;
        }

        RSITotalMult += RSI;
      }

      if (RSITotalMult != Decimal.Zero)
      {
        // This is the parallel average of the above-ground group. For example, 10 m² at RSI 2 and
        // 20 m² at RSI 4 give 5 + 5 = 10, so RSITot = 30 / 10 = 3. If the group is empty or all
        // RSIs are zero, RSITot stays zero.
        RSITot = AboveGroundArea / RSITotalMult;
      }

      // This second pass over basements handles only the below-ground portion. It resolves the
      // insulation again in the same way, but no windows, doors or pony walls are subtracted.
      foreach (Basement b in Basements)
      {
        if (modeUpgrade)
        {
          if ((BasementIndex = BasementBase.FindIndex(x => x.Id == b.Id)) >= 0)
          {
            FoundTotalRSI = BasementBase[BasementIndex].InteriorWallEffectiveRsiValue + BasementBase[BasementIndex].Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero);
          }
          else
          {
            FoundTotalRSI = b.InteriorWallEffectiveRsiValue + b.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero);
          }
        }
        else
        { FoundTotalRSI = b.InteriorWallEffectiveRsiValue + b.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero); }

        BasArea = b.UpdateSummary().ExteriorBelowGroundArea + b.UpdateSummary().InteriorBelowGroundArea;

        Area = Area + BasArea;
        RSI = Decimal.Zero;

        if (FoundTotalRSI != Decimal.Zero)
        {
          RSI = BasArea / FoundTotalRSI;
        }

        BelowGroundRSITotalMult += RSI;
      }

      foreach (Walkout w in Walkouts)
      {
        if (modeUpgrade)
        {
          if ((WalkoutIndex = WalkoutBase.FindIndex(x => x.Id == w.Id)) >= 0)
          {
            FoundTotalRSI = WalkoutBase[WalkoutIndex].InteriorWallEffectiveRsiValue + WalkoutBase[WalkoutIndex].Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero);
          }
          else
          {
            FoundTotalRSI = w.InteriorWallEffectiveRsiValue + w.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero);
          }
        }
        else
        {
          FoundTotalRSI = w.InteriorWallEffectiveRsiValue + w.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(Decimal.Zero);
        }
        WalArea = w.UpdateSummary().ExteriorBelowGroundArea + w.UpdateSummary().InteriorBelowGroundArea;

        Area = Area + WalArea;
        RSI = Decimal.Zero;

        if (FoundTotalRSI != Decimal.Zero)
        {
          RSI = WalArea / FoundTotalRSI;
        }

        BelowGroundRSITotalMult += RSI;
      }

      if (BelowGroundRSITotalMult != Decimal.Zero)
      {
        // This is the parallel average of the below-ground group, built the same way as RSITot.
        // For example, 50 m² at RSI 2 gives 50 / 25 = 2.
        AreaRSIProdTot = Area / BelowGroundRSITotalMult;
      }

      // Crawlspace walls are weighted arithmetically (area × RSI) rather than in parallel. Their
      // RSI is the wall construction type's effective value alone, and both the above- and
      // below-ground areas count, minus windows and doors.
      foreach (Crawlspace c in Crawlspaces)
      {
        if (modeUpgrade)
        {
          if ((CrawlspaceIndex = CrawlspaceBase.FindIndex(x => x.Id == c.Id)) >= 0)
          {
            FoundTotalRSI = CrawlspaceBase[CrawlspaceIndex].Wall.Construction.Type.EffectiveRsiValue(Decimal.Zero);
          }
          else
          {
            FoundTotalRSI = c.Wall.Construction.Type.EffectiveRsiValue(Decimal.Zero);
          }
        }
        else
        {
          FoundTotalRSI = c.Wall.Construction.Type.EffectiveRsiValue(Decimal.Zero);
        }
        FoundArea = c.UpdateSummary().ExteriorBelowGroundArea + c.UpdateSummary().InteriorBelowGroundArea;
        FoundArea = FoundArea + c.UpdateSummary().ExteriorAboveGroundArea + c.UpdateSummary().InteriorAboveGroundArea;

        WindowList = GetComponentList<Window>(c.Components);
        DoorList = GetComponentList<Door>(c.Components);
        FloorHeaderList.AddRange(GetComponentList<FloorHeader>(c.Components));  //AddRange= append

        WindowArea = GetWindowsArea(WindowList);
        DoorArea = GetDoorsArea(DoorList);

        TotArea = FoundArea - WindowArea - DoorArea;

        CrwArea = TotArea;

        AreaTotRSIOutput += CrwArea;

        RSIVal1 = CrwArea * FoundTotalRSI;

        RSIValTot += RSIVal1;
      }

      // Upgrade floor headers are taken from the whole house and matched by Id. BasementIndex is
      // reused here as the index into that list.
      List<FloorHeader> FloorHeaders = socHouse.GetUpgradesByType<FloorHeader>();
      foreach (FloorHeader fh in FloorHeaderList)
      {
        if (modeUpgrade)
        {
          if ((BasementIndex = FloorHeaders.FindIndex(fhScan => fhScan.Id == fh.Id)) >= 0)
          {
            // RValue is multiplied by area directly below, the same way RSI values are in the
            // other loops.
            FoundTotalRSI = FloorHeaders[BasementIndex].Construction.Type.RValue;
          }
          else
          {
            FoundTotalRSI = fh.Construction.Type.RValue;
          }
        }
        else
        {
          FoundTotalRSI = fh.Construction.Type.RValue;
        }
        FoundArea = fh.Measurements.Area;
        AreaTotRSIOutput += FoundArea;
        RSIVal1 = FoundArea * FoundTotalRSI;
        RSIValTot += RSIVal1;
      }

      foreach (PonyWall pw in PonyWallList)
      {
        // Each pony wall entry was built in the wall loops with its area and RSI already resolved
        // for the mode.
        FoundTotalRSI = pw.RSI;
        FoundArea = pw.Area;
        AreaTotRSIOutput += FoundArea;
        RSIVal1 = FoundArea * FoundTotalRSI;
        RSIValTot += RSIVal1;
      }

      // Each parallel group enters the final mean as one block of its total area at its averaged
      // RSI.
      AreaTotRSIOutput += AboveGroundArea;
      RSIVal1 = AboveGroundArea * RSITot;
      RSIValTot += RSIVal1;

      AreaTotRSIOutput += Area;
      RSIVal1 = Area * AreaRSIProdTot;
      RSIValTot += RSIVal1;

      Decimal RSIVal = Decimal.Zero;

      if (AreaTotRSIOutput != Decimal.Zero)
      {
        // The result is the sum of area × RSI over all blocks divided by the total area. For
        // example, above-ground 30 m² at 3, below-ground 50 m² at 2 and a crawlspace of 20 m² at 1
        // give (90 + 100 + 20) / 100 = 2.1. With no area at all the result is zero.
        RSIVal = RSIValTot / AreaTotRSIOutput;
      }

      return RSIVal;

    }
    #endregion

    #region Header Section of file EGH and UGR
    /// <summary>
    /// Existing-house main wall insulation from the base walls.
    /// </summary>
    private decimal MainWallIns()
    {
      return GetMainWallInsulation(this.WallBaseList, false);
    }

    /// <summary>
    /// Upgrade main wall insulation. It passes the same base wall list and only switches on the Id
    /// lookup in WallUpgradeList.
    /// </summary>
    private decimal UGRWallIns()
    {
      return GetMainWallInsulation(this.WallBaseList, true);
    }

    /// <summary>
    /// Returns the parallel-path average insulation of the main walls and their floor headers:
    /// total net area divided by the sum of area/R, rounded to two decimals. It returns zero for an
    /// empty wall list, for a zero sum, or after logging an error when any wall or header has a
    /// zero R.
    /// </summary>
    private decimal GetMainWallInsulation(List<Wall> WallLST, Boolean modeUpgrade)
    {
      Int32 i;
      Decimal WallArea;
      Decimal WallTotArea;
      Decimal Area = Decimal.Zero;
      Decimal AreaTot = Decimal.Zero;
      Decimal Rval;
      Decimal RSI;
      Decimal TotArea;
      Decimal TotAreaRSI;
      Decimal WallTotAreaRSI;
      Decimal FloorHeaderWallTotalArea = Decimal.Zero;
      Int32 WallIndex = -1;
      Int32 FHIndex = -1;
      Decimal DoorArea;
      Decimal Cons;

      List<FloorHeader> FloorHeaderList = new List<FloorHeader>();

      if (WallLST.Count > 0)
      {
        for (i = 0; i < WallLST.Count; i++)
        {
          if (modeUpgrade)
          {
            // A wall with no upgrade of the same Id keeps its own construction value.
            if ((WallIndex = WallUpgradeList.FindIndex(x => x.Id == WallLST[i].Id)) >= 0)
            {
              Cons = WallUpgradeList[WallIndex].Construction.Type.RValue;
            }
            else
            {
              Cons = WallLST[i].Construction.Type.RValue;
            }
          }
          else
          {
            Cons = WallLST[i].Construction.Type.RValue;
          }

          FloorHeaderList.AddRange(GetComponentList<FloorHeader>(WallLST[i].Components));  //AddRange= append

          List<Window> WindowList = GetComponentList<Window>(WallLST[i].Components);
          List<Door> DoorList = GetComponentList<Door>(WallLST[i].Components);
          DoorArea = default(Decimal);
          // Despite its name, DoorArea holds the window area plus the door area, and both are
          // removed from the gross wall area.
          DoorArea = GetWindowsArea(WindowList);
          DoorArea += GetDoorsArea(DoorList);

          TotArea = WallLST[i].Measurements.Area - DoorArea;

          WallTotArea = TotArea;

          AreaTot += WallTotArea;

          // A zero R would divide by zero. The method records an InvalidRValue error on HouseFile
          // and stops at once, so walls already summed are discarded.
          if (Cons != Decimal.Zero)
          { RSI = Decimal.One / Cons; }
          else
          {
            HouseFile.Errors.Add(new HouseFileError(Resources.ErrorMessages.InvalidRValue, Resources.ErrorMessages.InvalidRValue));
            return Decimal.Zero;
          }

          // For example, 100 m² at R 2.5 adds 40 to the running sum of area/R.
          TotAreaRSI = RSI * WallTotArea;

          Area += TotAreaRSI;
        }

        

        List<FloorHeader> FloorHeaders = socHouse.GetUpgradesByType<FloorHeader>();
        // The floor headers collected from every wall are weighted in parallel with the walls,
        // using the same Id-based upgrade fallback.
        foreach (FloorHeader fh in FloorHeaderList)
        {
          if (modeUpgrade)
          {
            if ((FHIndex = FloorHeaders.FindIndex(fhScan => fhScan.Id == fh.Id)) >= 0)
            {
              Rval = FloorHeaders[FHIndex].Construction.Type.RValue;
            }
            else
            {
              Rval = fh.Construction.Type.RValue;
            }
          }
          else
          {
            Rval = fh.Construction.Type.RValue;
          }

          if (Rval != Decimal.Zero)
          {
            RSI = Decimal.One / Rval;
          }
          else
          {
            HouseFile.Errors.Add(new HouseFileError(Resources.ErrorMessages.InvalidRValue, Resources.ErrorMessages.InvalidRValue));
            return Decimal.Zero;
          }

          WallArea = fh.Measurements.Area;

          FloorHeaderWallTotalArea += WallArea;
          
          WallTotAreaRSI = WallArea * RSI;

          Area += WallTotAreaRSI;
        }

        WallTotArea = AreaTot + FloorHeaderWallTotalArea;

        WallTotAreaRSI = Area;
        
		
        if (WallTotAreaRSI != Decimal.Zero)
        {
          // For example, walls of 100 m² at 2.5 and headers of 10 m² at 1 give 110 / (40 + 10) =
          // 2.2. Math.Round on a decimal rounds midpoints to even, so 2.125 becomes 2.12.
          return System.Math.Round(WallTotArea / WallTotAreaRSI, 2);
        }
      }
      return Decimal.Zero;
    }

    private Int32 TotalOccupants()
    {
      // Adults, children and infants are added together.
      return socHouse.House.BaseLoads.Occupancy.Adults.Occupants + socHouse.House.BaseLoads.Occupancy.Children.Occupants + socHouse.House.BaseLoads.Occupancy.Infants.Occupants;
    }

    private Decimal AIR50P()
    {
      return AirChangeRate(NaturalAirInfiltrationBaseList);
    }

    private Decimal UGRAir50Pa()
    {
      // With no infiltration upgrade, the upgrade value repeats the base value rather than being
      // left empty.
      if (NaturalAirInfiltrationUpgradeList.Count > 0)
      {
        return AirChangeRate(NaturalAirInfiltrationUpgradeList);
      }
      else
      {
        return AIR50P();  //there is still result even no upgrade Natural Air Filtration
      }
    }

    private String ProgramName()
    {
      // Joins the application name and the version's major and minor parts. Version 11.4, for
      // example, gives the name followed by " 11.4".
      return socHouse.Application.Name + " " + socHouse.Application.Version.Major.ToString() + "." + socHouse.Application.Version.Minor.ToString();
    }   

    /// <summary>
    /// Only the first list entry is read, so the list must hold at least one item or indexing
    /// throws ArgumentOutOfRangeException. The blower-test rate is returned as stored.
    /// </summary>
    private Decimal AirChangeRate(List<NaturalAirInfiltration> NaturalAirInfiltrationLST)
    {
      //Note that no adjustments was made to calculated on the basis of 50 Pa
      return NaturalAirInfiltrationLST[0].Specifications.BlowerTest.AirChangeRate;
    }

    /// <summary>
    /// The default texts stay in the TSV fields when there is no base ventilation entry. Otherwise
    /// the first entry's type and name, as reported by VentilationProperties, replace them.
    /// </summary>
    private void HVIEQUIPandCenVentSysType()
    {
      this.ErsRes.Tsv.CenVentSysType.Value = "No ventilation system";
      this.ErsRes.Tsv.HVIEQUIP.Value = "N/A";
      if (VentilationBaseList.Count > 0)
      {
        String VentSysType, VentSysName;
        VentilationProperties(VentilationBaseList[0], out VentSysType, out VentSysName);
        this.ErsRes.Tsv.CenVentSysType.Value = VentSysType;
        this.ErsRes.Tsv.HVIEQUIP.Value = VentSysName;
      }
    }

    /// <summary>
    /// Upgrade ventilation comes from the first upgrade entry. If there is none, it comes from the
    /// first base entry, and the default texts stay only when both lists are empty.
    /// </summary>
    private void UGRHVIEQUIPandCenVentSysType()
    {
      this.ErsRes.Tsv.UCenVentSysType.Value = "No ventilation system";
      this.ErsRes.Tsv.UGRHVIEQUIP.Value = "N/A";
      String VentSysType, VentSysName;
      if (VentilationUpgradeList.Count > 0)
      {
        VentilationProperties(VentilationUpgradeList[0], out VentSysType, out VentSysName);
        this.ErsRes.Tsv.UCenVentSysType.Value = VentSysType;
        this.ErsRes.Tsv.UGRHVIEQUIP.Value = VentSysName;
      } 
      else if (VentilationBaseList.Count > 0)
      {
        VentilationProperties(VentilationBaseList[0], out VentSysType, out VentSysName);
        this.ErsRes.Tsv.UCenVentSysType.Value = VentSysType;
        this.ErsRes.Tsv.UGRHVIEQUIP.Value = VentSysName;
      }
    }
    #endregion

    #region Constructible Sections  EGH, UGR
    //These assumes that a result object was not found for the sections
    private decimal EGHFcostElec(Results results)
    {
      return results.Annual.ActualFuelCosts.Electrical;
    }
    private decimal EGHFcostNGas(Results results)
    {
      return results.Annual.ActualFuelCosts.NaturalGas;
    }
    private decimal EGHFcostOil(Results results)
    {
      return results.Annual.ActualFuelCosts.Oil;
    }
    private decimal EGHFcostProp(Results results)
    {
      return results.Annual.ActualFuelCosts.Propane;
    }
    private decimal EGHFcostTotal(Results results)
    {
      // The total adds all five fuels, including wood.
      return results.Annual.ActualFuelCosts.Electrical + results.Annual.ActualFuelCosts.NaturalGas + results.Annual.ActualFuelCosts.Oil + results.Annual.ActualFuelCosts.Propane + results.Annual.ActualFuelCosts.Wood;
    }
    private decimal EGHFcostWood(Results results)
    {
      return results.Annual.ActualFuelCosts.Wood;
    }

    private decimal EGHHLAir()
    {
      return AirHeatLoss(socResultBase);
    }

    private decimal EGHHLFound()
    {
      return FoundationHeatLoss(socResultBase);
    }

    private decimal EGHHLCeiling()
    {
      return CeilingHeatLoss(socResultBase);
    }

    private decimal EGHHLWalls()
    {
      return WallsHeatLoss(socResultBase);
    }
    private decimal EGHHLWinDoor()
    {
      return WindowDoorHeatLoss(socResultBase);
    }

    private decimal UGRHLAir()
    {
      // A null HouseCode on the upgrade result is taken to mean no upgrade run, so the base heat
      // loss is reported instead. The other upgrade heat-loss methods below apply the same test.
      if (socResultUpgrade.HouseCode != null)
        return AirHeatLoss(socResultUpgrade);
      else
        return EGHHLAir();
    }
    private decimal UGRHLFound()
    {
      if (socResultUpgrade.HouseCode != null)
        return FoundationHeatLoss(socResultUpgrade);
      else
        return EGHHLFound();
    }
    private decimal UGRHLCeiling()
    {
      if (socResultUpgrade.HouseCode != null)
        return CeilingHeatLoss(socResultUpgrade);
      else
        return EGHHLCeiling();
    }
    private decimal UGRHLWalls()
    {
      if (socResultUpgrade.HouseCode != null)
        return WallsHeatLoss(socResultUpgrade);
      else
        return EGHHLWalls();
    }
    #endregion



  }
}
