/*
 * Turns the foundation and door components of a loaded house file into flat report records,
 * appending them to the shared HouseOutput.HouseComponentsList. The basement and walkout methods
 * each emit separate foundation records for interior insulation, pony wall, exterior insulation,
 * slab and any floor headers, each with an exposed area in m² and ft². The door method either adds
 * a new door record or folds the door into an existing one with the same type code and RSI, and it
 * always adds to the running door totals. Each method sets the thread culture to CultureLanguage
 * on entry and resets it to en-CA on exit, so any text formatted in between follows the report
 * language.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ResourcesLibrary.ERSReports;
using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;

namespace BusinessObjects.ERS
{
    /// <summary>
    /// ERSHouseBO contains filled out HOIST questions
    /// </summary>
    public partial class ERSHouseBO
    {
        /// <summary>
        /// Emits up to five kinds of foundation record for one basement: interior wall insulation,
        /// pony wall, exterior wall insulation, slab, and one per floor header found among its
        /// child components. Records are added in that order and never merged, so calling this
        /// twice for the same basement adds duplicate rows. The h2k argument is not read here.
        /// </summary>
        private void PopulateComponentBasement(Basement component, HouseFile h2k)
        {

            // UI Culture usage to reproduce formatting  
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
            // Both the formatting culture and the resource lookup culture are switched, so
            // HOISLabels text and number formats used below follow CultureLanguage until the reset
            // at the end of the method.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);
            ERSHouseInput.foundation houseFoundation;

            // Every wall record below needs Wall; without it only the slab and header records are
            // produced.
            if (component.Wall != null)
            {
                houseFoundation = new ERSHouseInput.foundation();
                decimal ponyWallHeight = default(decimal);
                houseFoundation.id = (int)component.Id;
                // The label joins the component label, the wall type text for the foundation
                // configuration and the interior insulation label, with no space between the last
                // two.
                houseFoundation.type = string.Format("{0} {1}{2}", component.Label, (ComponentTypeWalls(((Foundation)component).Configuration.Type)), HOISLabels.Foundation_InteriorAddedInsulation);
                houseFoundation.SubCategory = "Basement";
                houseFoundation.SubCategoryType = "Wall";
                houseFoundation.composition = true;

                // The interior record is built and added only when interior insulation exists and
                // has at least one section; otherwise nothing is recorded for the interior side.
                if (component.Wall.Construction.InteriorAddedInsulation != null && component.Wall.Construction.InteriorAddedInsulation.Composite.Count > 0)
                {
                    foreach (RsiSection section in component.Wall.Construction.InteriorAddedInsulation.Composite)
                    {
                        ERSHouseInput.Section newSection = new ERSHouseInput.Section(section);
                        // With several sections each one gets its own label carrying the section
                        // rank, so report rows can be told apart; a single section simply reuses
                        // the record type.
                        if (component.Wall.Construction.InteriorAddedInsulation.Composite.Count > 1)
                        {
                            newSection.Type = string.Format("{0} {1} ({2})", component.Label, HOISLabels.InteriorAddedInsulation, section.Rank);
                        }
                        else { newSection.Type = houseFoundation.type; }
                        houseFoundation.Composite.Add(newSection);
                    }
                    // The pony wall gets its own record further down, so its height is taken off
                    // the wall height here to keep the two areas from overlapping.
                    if (component.Wall.HasPonyWall)
                    {
                        ponyWallHeight = component.Wall.Measurements.PonyWallHeight;
                    }
                    // A zero exposed perimeter falls back to the floor perimeter; any other value
                    // is multiplied directly by the net wall height.
                    if (((Foundation)component).ExposedSurfacePerimeter == decimal.Zero)
                    {
                        if (component.Floor.Measurements.IsRectangular)
                        {
                            // Rectangular floors rebuild the perimeter from length and width. For
                            // example, 10 m by 8 m gives 36 m, and a 2.4 m wall with a 0.6 m pony
                            // wall gives 36 × 1.8 = 64.8 m².
                            houseFoundation.exposed_area_m2 = ((component.Floor.Measurements.Length + component.Floor.Measurements.Width) * 2) * (component.Wall.Measurements.Height - ponyWallHeight);
                            houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                        }
                        else
                        {
                            // Non-rectangular floors use the stored floor perimeter instead of
                            // length and width.
                            houseFoundation.exposed_area_m2 = component.Floor.Measurements.Perimeter * (component.Wall.Measurements.Height - ponyWallHeight);
                            houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                        }

                    }
                    else
                    {
                        // A non-zero exposed perimeter means only part of the wall is exposed, so
                        // that perimeter replaces the floor perimeter. For example, 20 m × (2.4 −
                        // 0.6) m = 36 m².
                        houseFoundation.exposed_area_m2 = ((Foundation)component).ExposedSurfacePerimeter.Value * (component.Wall.Measurements.Height - ponyWallHeight);
                        houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                    }

                    HouseOutput.HouseComponentsList.Foundations.Add(houseFoundation);
                }
                // The pony wall record is added whenever the wall has a pony wall, whether or not
                // interior insulation was recorded above.
                if (component.Wall.HasPonyWall)
                {
                    houseFoundation = new ERSHouseInput.foundation();

                    // The record type is filled in only when the pony wall has at most one
                    // section; with several sections each section carries its own ranked label
                    // instead.
                    if (component.Wall.Construction.PonyWallType.Composite.Count <= 1)
                    {
                        houseFoundation.type = component.Label + " " + HOISLabels.PonyWallType;
                    }
                    houseFoundation.composition = true;
                    // The pony wall area uses the exposed perimeter (or the floor perimeter when it
                    // is zero) times the pony height.
                    // For example, a 20 m perimeter and a 0.6 m pony wall give 12 m².
                    houseFoundation.exposed_area_m2 = (((Foundation)component).ExposedSurfacePerimeter == decimal.Zero ? (component.Floor.Measurements.IsRectangular ? (component.Floor.Measurements.Length + component.Floor.Measurements.Width) * 2 : component.Floor.Measurements.Perimeter) : ((Foundation)component).ExposedSurfacePerimeter.Value) * component.Wall.Measurements.PonyWallHeight;
                    houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                    foreach (RsiSection section in component.Wall.Construction.PonyWallType.Composite)
                    {
                        ERSHouseInput.Section newSection = new ERSHouseInput.Section(section);
                        if (component.Wall.Construction.PonyWallType.Composite.Count > 1)
                        {
                            newSection.Type = string.Format("{0} {1}({2})", component.Label, HOISLabels.PonyWallType, section.Rank);
                        }
                        else
                        {
                            newSection.Type = component.Label + " " + HOISLabels.PonyWallType;
                        }
                        houseFoundation.Composite.Add(newSection);
                    }
                    HouseOutput.HouseComponentsList.Foundations.Add(houseFoundation);
                }
                // The exterior record uses the same area rule as the interior one, so a wall
                // insulated on both sides is reported as two records covering the same area.
                if (component.Wall.Construction.ExteriorAddedInsulation != null && component.Wall.Construction.ExteriorAddedInsulation.Composite.Count > 0)
                {
                    houseFoundation = new ERSHouseInput.foundation();
                    houseFoundation.id = (int)component.Id;
                    houseFoundation.type = string.Format("{0} {1}{2}", component.Label, (ComponentTypeWalls(((Foundation)component).Configuration.Type)), HOISLabels.Foundation_ExteriorAddedInsulation);
                    houseFoundation.SubCategory = "Basement";
                    houseFoundation.SubCategoryType = "Wall";
                    houseFoundation.composition = true;
                    foreach (RsiSection section in component.Wall.Construction.ExteriorAddedInsulation.Composite)
                    {
                        ERSHouseInput.Section newSection = new ERSHouseInput.Section(section);
                        if (component.Wall.Construction.ExteriorAddedInsulation.Composite.Count > 1)
                        {
                            newSection.Type = string.Format("{0} {1} ({2})", component.Label, HOISLabels.ExteriorAddedInsulation, section.Rank);
                        }
                        else { newSection.Type = houseFoundation.type; }
                        houseFoundation.Composite.Add(newSection);
                    }
                    if (component.Wall.HasPonyWall)
                    {
                        // Reassigned here because the interior block, which also sets it, may have
                        // been skipped.
                        ponyWallHeight = component.Wall.Measurements.PonyWallHeight;
                    }

                    if (((Foundation)component).ExposedSurfacePerimeter == decimal.Zero)
                    {
                        if (component.Floor.Measurements.IsRectangular)
                        {
                            houseFoundation.exposed_area_m2 = ((component.Floor.Measurements.Length + component.Floor.Measurements.Width) * 2) * (component.Wall.Measurements.Height - ponyWallHeight);
                            houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                        }
                        else
                        {
                            houseFoundation.exposed_area_m2 = component.Floor.Measurements.Perimeter * (component.Wall.Measurements.Height - ponyWallHeight);
                            houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                        }

                    }
                    else
                    {
                        houseFoundation.exposed_area_m2 = ((Foundation)component).ExposedSurfacePerimeter.Value * (component.Wall.Measurements.Height - ponyWallHeight);
                        houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                    }

                    houseFoundation.id = Convert.ToInt32(component.Id);
                    HouseOutput.HouseComponentsList.Foundations.Add(houseFoundation);
                }

            }
            // The slab record is built whenever a floor exists, even without added insulation.
            if (component.Floor != null)
            {
                houseFoundation = new ERSHouseInput.foundation();
                houseFoundation.SubCategory = "Basement";
                houseFoundation.SubCategoryType = "AddedToSlab";
                houseFoundation.type = string.Format("{0} {1}", component.Label, HOISLabels.Slab_basement);

                // Without insulation added to the slab, the nominal RSI is set to minus one and
                // the effective and R values are left unset.
                if (component.Floor.Construction.AddedToSlab == null)
                {
                    houseFoundation.nominal_rsi = decimal.MinusOne;
                }
                else
                {
                    houseFoundation.effective_rsi = component.Floor.Construction.AddedToSlab.RValue;
                    houseFoundation.effective_r = Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.effective_rsi);
                    houseFoundation.nominal_rsi = component.Floor.Construction.AddedToSlab.NominalInsulation;
                    // Only the nominal R value is rounded, to one decimal place; the effective R
                    // value keeps full precision.
                    houseFoundation.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.nominal_rsi), 1);
                }


                // Foundation floor Not independent
                // Added to slab measurements are the same as the floor
                if (component.Floor.Measurements.IsRectangular)
                {
                    // The slab area is the floor footprint. For example, 10 m × 8 m gives 80 m²;
                    // non-rectangular floors use the stored area.
                    houseFoundation.exposed_area_m2 = component.Floor.Measurements.Length * component.Floor.Measurements.Width;
                }
                else
                {
                    houseFoundation.exposed_area_m2 = component.Floor.Measurements.Area;
                }
                houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);

                // Basement slab and header records carry the basement id, so they can be grouped
                // with the wall records of the same basement.
                houseFoundation.id = Convert.ToInt32(component.Id);
                HouseOutput.HouseComponentsList.Foundations.Add(houseFoundation);
            }
            // get Floor Header
            foreach (var item in component.Components)
            {
                // Only FloorHeader children produce records; other child component types are
                // skipped.
                if (item is FloorHeader)
                {
                    houseFoundation = new ERSHouseInput.foundation();
                    FloorHeader header = (FloorHeader)item;
                    houseFoundation.type = component.Label + " " + HOISLabels.Header;
                    if (header.Construction.Type == null)
                    {
                        // As with the slab, a missing header construction type is marked by a
                        // nominal RSI of minus one.
                        houseFoundation.nominal_rsi = decimal.MinusOne;
                    }
                    else
                    {
                        houseFoundation.effective_rsi = header.Construction.Type.RValue;
                        // Header R values are rounded to two decimals, unlike the one-decimal
                        // rounding used for the slab.
                        houseFoundation.effective_r = Math.Round(Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.effective_rsi), 2);
                        houseFoundation.nominal_rsi = header.Construction.Type.NominalInsulation;
                        houseFoundation.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.nominal_rsi), 2);
                    }
                    // The header area is its perimeter times its height. For example, 36 m × 0.3 m
                    // gives 10.8 m².
                    houseFoundation.exposed_area_m2 = header.Measurements.Perimeter * header.Measurements.Height;
                    houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);

                    houseFoundation.id = Convert.ToInt32(component.Id);
                    HouseOutput.HouseComponentsList.Foundations.Add(houseFoundation);
                }
            }
            // Roll back Thread Culture setting to default
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            // The reset runs only on a normal return, leaving the thread in en-CA for the code
            // that called this method.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }

        /// <summary>
        /// Builds the same kinds of foundation record as the basement method, but sizes the walls
        /// from the walkout's own L1, L2 and Height measurements instead of floor perimeters. The
        /// interior and exterior records here also carry effective and nominal RSI values worked
        /// out from the insulation. The h2k argument is not read.
        /// </summary>
        private void PopulateComponentWalkout(Walkout component, HouseFile h2k)
        {

            // UI Culture usage to reproduce formatting  
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureLanguage);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureLanguage);
            ERSHouseInput.foundation houseFoundation;
            if (component.Wall != null)
            {
                houseFoundation = new ERSHouseInput.foundation();
                houseFoundation.SubCategory = "Walkout";
                houseFoundation.id = (int)component.Id;
                houseFoundation.type = string.Format("{0} {1}{2}", component.Label, (ComponentTypeWalls(((Foundation)component).Configuration.Type)), HOISLabels.Foundation_InteriorAddedInsulation);

                // The wall area counts two walls of length L1 and two of length L2 at full height.
                // For example, a 2.5 m height, 10 m L1 and 8 m L2 give 2 × 25 + 2 × 20 = 90 m². No
                // pony wall height is taken off.
                houseFoundation.exposed_area_m2 = ((2 * (component.Measurements.Height * component.Measurements.L1)) + (2 * (component.Measurements.Height * component.Measurements.L2)));
                houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                // The record is added only when interior insulation exists; unlike the basement
                // case, an empty composite still adds a record that has no sections.
                if (component.Wall.Construction.InteriorAddedInsulation != null)
                {
                    // The effective RSI comes from the insulation's own EffectiveRsiValue, called
                    // with zero, and is then converted to an imperial R value, which is not
                    // rounded here.
                    houseFoundation.effective_rsi = component.Wall.Construction.InteriorAddedInsulation.EffectiveRsiValue(decimal.Zero);
                    houseFoundation.effective_r = Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.effective_rsi);
                    houseFoundation.nominal_rsi = component.Wall.Construction.InteriorAddedInsulation.NominalInsulation;
                    houseFoundation.nominal_r = Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.nominal_rsi);
                    houseFoundation.SubCategoryType = "Wall";
                    houseFoundation.composition = true;

                    foreach (RsiSection section in component.Wall.Construction.InteriorAddedInsulation.Composite)
                    {
                        ERSHouseInput.Section newSection = new ERSHouseInput.Section(section);
                        // A single section takes the record type. Several sections add the
                        // section's rank in parentheses directly after the type text.
                        if (component.Wall.Construction.InteriorAddedInsulation.Composite.Count == 1)
                        {
                            newSection.Type = houseFoundation.type;
                        }
                        else
                        {
                            newSection.Type = string.Format("{0}({1})", houseFoundation.type, newSection.Rank);
                        }
                        houseFoundation.Composite.Add(newSection);
                    }
                    HouseOutput.HouseComponentsList.Foundations.Add(houseFoundation);
                }
                // This record sets no SubCategory, unlike the interior record, which sets Walkout.
                if (component.Wall.Construction.ExteriorAddedInsulation != null)
                {
                    houseFoundation = new ERSHouseInput.foundation();
                    houseFoundation.id = (int)component.Id;
                    houseFoundation.SubCategoryType = "Wall";
                    houseFoundation.type = string.Format("{0} {1}{2}", component.Label, (ComponentTypeWalls(((Foundation)component).Configuration.Type)), HOISLabels.Foundation_ExteriorAddedInsulation);
                    houseFoundation.effective_rsi = component.Wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(decimal.Zero);
                    houseFoundation.effective_r = Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.effective_rsi);
                    houseFoundation.nominal_rsi = component.Wall.Construction.ExteriorAddedInsulation.NominalInsulation;
                    // Here the nominal R is rounded to one decimal, while the interior record
                    // keeps full precision.
                    houseFoundation.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.nominal_rsi), 1);
                    houseFoundation.exposed_area_m2 = ((2 * (component.Measurements.Height * component.Measurements.L1)) + (2 * (component.Measurements.Height * component.Measurements.L2)));
                    houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                    foreach (RsiSection section in component.Wall.Construction.ExteriorAddedInsulation.Composite)
                    {
                        ERSHouseInput.Section newSection = new ERSHouseInput.Section(section);
                        if (component.Wall.Construction.ExteriorAddedInsulation.Composite.Count == 1)
                        {
                            newSection.Type = houseFoundation.type;
                        }
                        else
                        {
                            // Section labels for multiple exterior sections repeat the exterior
                            // insulation label after the record type, followed by the rank.
                            newSection.Type = string.Format("{0} {1}({2})", houseFoundation.type, HOISLabels.ExteriorAddedInsulation, newSection.Rank);
                        }
                        houseFoundation.Composite.Add(newSection);
                    }
                    HouseOutput.HouseComponentsList.Foundations.Add(houseFoundation);
                }
            }
            // Wall is read here without the null check used above.
            if (component.Wall.HasPonyWall)
            {
                houseFoundation = new ERSHouseInput.foundation();
                // Both branches set the same label, so the type is the same whatever the section
                // count.
                if (component.Wall.Construction.PonyWallType.Composite.Count <= 1)
                {
                    houseFoundation.type = component.Label + " " + HOISLabels.PonyWallType;
                }
                else
                {
                    houseFoundation.type = component.Label + " " + HOISLabels.PonyWallType;
                }
                houseFoundation.composition = true;
                // The pony area uses the same four-wall formula with the pony wall height. For
                // example, 0.6 m with L1 10 m and L2 8 m gives 2 × 6 + 2 × 4.8 = 21.6 m².
                houseFoundation.exposed_area_m2 = ((2 * (component.Wall.Measurements.PonyWallHeight * component.Measurements.L1)) + (2 * (component.Wall.Measurements.PonyWallHeight * component.Measurements.L2)));
                houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                foreach (RsiSection section in component.Wall.Construction.PonyWallType.Composite)
                {
                    ERSHouseInput.Section newSection = new ERSHouseInput.Section(section);
                    if (component.Wall.Construction.PonyWallType.Composite.Count > 1)
                    {
                        newSection.Type = string.Format("{0} {1}({2})", component.Label, HOISLabels.PonyWallType, section.Rank);
                    }
                    else
                    {
                        newSection.Type = component.Label + " " + HOISLabels.PonyWallType;
                    }
                    houseFoundation.Composite.Add(newSection);
                }
                HouseOutput.HouseComponentsList.Foundations.Add(houseFoundation);
            }
            if (component.Floor != null)
            {
                houseFoundation = new ERSHouseInput.foundation();
                houseFoundation.type = string.Format("{0} {1}", component.Label, HOISLabels.Slab_basement);
                // The slab area is the L1 by L2 footprint. For example, 10 m × 8 m gives 80 m².
                houseFoundation.exposed_area_m2 = component.Measurements.L1 * component.Measurements.L2;
                houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);
                houseFoundation.SubCategoryType = "AddedToSlab";
                houseFoundation.SubCategory = "Walkout";
                // As in the basement case, minus one as the nominal RSI marks a slab with no added
                // insulation.
                if (component.Floor.Construction.AddedToSlab == null)
                {
                    houseFoundation.nominal_rsi = decimal.MinusOne;
                }
                else
                {
                    houseFoundation.effective_rsi = component.Floor.Construction.AddedToSlab.RValue;
                    houseFoundation.effective_r = Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.effective_rsi);
                    houseFoundation.nominal_rsi = component.Floor.Construction.AddedToSlab.NominalInsulation;
                    houseFoundation.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.nominal_rsi), 1);
                }

                // Unlike the basement, walkout slab and header records are added without an id.
                HouseOutput.HouseComponentsList.Foundations.Add(houseFoundation);
            }
            // get Floor Header
            foreach (var item in component.Components)
            {
                if (item is FloorHeader)
                {
                    FloorHeader header = (FloorHeader)item;
                    houseFoundation = new ERSHouseInput.foundation();
                    // Header records here also carry SubCategory and SubCategoryType, which the
                    // basement header records do not set.
                    houseFoundation.type = string.Format("{0} {1}", component.Label, HOISLabels.Header);

                    houseFoundation.SubCategoryType = "FloorHeader";
                    houseFoundation.SubCategory = "Walkout";
                    if (header.Construction.Type == null)
                    {
                        houseFoundation.nominal_rsi = decimal.MinusOne;
                    }
                    else
                    {
                        houseFoundation.effective_rsi = header.Construction.Type.RValue;
                        houseFoundation.effective_r = Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.effective_rsi);
                        // These two lines add to the fields of the fresh record instead of plainly
                        // assigning them.
                        houseFoundation.nominal_rsi += header.Construction.Type.NominalInsulation;
                        houseFoundation.nominal_r += Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, houseFoundation.nominal_rsi);
                    }
                    // The area is perimeter times height, as in the basement header record.
                    houseFoundation.exposed_area_m2 = header.Measurements.Perimeter * header.Measurements.Height;
                    houseFoundation.exposed_area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, houseFoundation.exposed_area_m2);

                    HouseOutput.HouseComponentsList.Foundations.Add(houseFoundation);
                }
            }
            // Roll back Thread Culture setting to default
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-CA");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }

        /// <summary>
        /// Adds one door to the report, grouping doors that share a type code and effective RSI
        /// into a single row with a count and a summed area.
        /// </summary>
        private void PopulateComponentDoor(Door Component)
        {
            // UI Culture usage to reproduce formatting  
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureLanguage);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureLanguage);

            ERSHouseInput.door hOISdoorsData = new ERSHouseInput.door();

            // The effective RSI is taken straight from the door's RValue and then converted to
            // imperial R.
            hOISdoorsData.effective_rsi = Component.RValue;
            hOISdoorsData.id = (int)Component.Id;
            hOISdoorsData.isEnergyStar = Component.Construction.EnergyStar;
            hOISdoorsData.effective_r = Conversions.ConvertUnits(eConversionType.AREA_INSULATION, eUnitType.IMPERIAL, Component.RValue);
            // Each call starts a door record with a count of one; merging below raises the count
            // of an existing record instead.
            hOISdoorsData.number = 1;
            // The U factors are the inverse of the RSI and R values. For example, an RSI of 0.5
            // gives 2.0 W/m²·°C.
            hOISdoorsData.ufactor_w_m2_c = 1 / hOISdoorsData.effective_rsi;
            hOISdoorsData.ufactor_btu_ft2_f = 1 / hOISdoorsData.effective_r;
            // The area is height times width. For example, 2.0 m × 0.9 m gives 1.8 m².
            hOISdoorsData.area_m2 = Component.Measurements.Height * Component.Measurements.Width;
            hOISdoorsData.area_ft2 = Conversions.ConvertUnits(eConversionType.AREA, eUnitType.IMPERIAL, hOISdoorsData.area_m2);
            // The readable type goes through TextByCulture and FirstLetterToUpper, so it depends
            // on the culture set above, while type_cd keeps the code that the lookup below matches
            // on.
            hOISdoorsData.type = FirstLetterToUpper(TextByCulture(Component.Construction.Type));
            hOISdoorsData.type_cd = Component.Construction.Type.Code;
            hOISdoorsData.name = Component.Label;

            // Doors are grouped by type code and exact effective RSI; the first match already in
            // the list is used.
            ERSHouseInput.door foundDoor = HouseOutput.HouseComponentsList.Doors.Where(x => x.type_cd == hOISdoorsData.type_cd).Where(x => x.effective_rsi == hOISdoorsData.effective_rsi).FirstOrDefault();

            if (foundDoor != null)
            {
                if (hOISdoorsData.effective_rsi == foundDoor.effective_rsi)
                {
                    foundDoor.effective_r = hOISdoorsData.effective_r;
                    foundDoor.effective_rsi = hOISdoorsData.effective_rsi;
                    foundDoor.ufactor_btu_ft2_f = hOISdoorsData.ufactor_btu_ft2_f;
                    foundDoor.ufactor_w_m2_c = hOISdoorsData.ufactor_w_m2_c;
                    // Merging adds this door's area to the found row and raises its count by one.
                    // For example, two 1.8 m² doors of the same type become one row with 3.6 m²
                    // and a count of two.
                    foundDoor.area_ft2 = foundDoor.area_ft2 + hOISdoorsData.area_ft2;
                    foundDoor.area_m2 = foundDoor.area_m2 + hOISdoorsData.area_m2;
                    foundDoor.number = foundDoor.number + 1;
                }
                else
                {
                    HouseOutput.HouseComponentsList.Doors.Add(hOISdoorsData);
                }
            }
            else
            {
                HouseOutput.HouseComponentsList.Doors.Add(hOISdoorsData);
            }

            // The running totals grow by this door's area whether it was merged or added as a new
            // row, so they always cover every door processed.
            HouseOutput.HouseComponentsList.DoorsTotalM2 = HouseOutput.HouseComponentsList.DoorsTotalM2 + hOISdoorsData.area_m2;
            HouseOutput.HouseComponentsList.DoorsTotalFt2 = HouseOutput.HouseComponentsList.DoorsTotalFt2 + hOISdoorsData.area_ft2;

            // Roll back Thread Culture setting to default
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-CA");
            // The thread culture goes back to en-CA before returning, as in the foundation
            // methods.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-CA");
        }

    }
}
