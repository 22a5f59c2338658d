/*
 * A lazily created, single shared object holds two things: a list of upgrade records, one per
 * upgrade category, and a HouseFile. Static helpers convert house-file ceilings, walls, floors,
 * doors and windows into ERSHouseInput records. Each record carries the component's label and its
 * effective RSI, plus an imperial R value obtained through Conversions.ConvertUnits. The helpers
 * read only their argument and touch neither the shared list nor h2k.
 */
using System;
using System.Collections.Generic;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using BusinessObjects.ERS;

namespace BusinessObjects.ERS
{
    /// <summary>
    /// this class holds all of the informations which is changing during the optimization process
    /// </summary>
    public class ERSUpgradeHouseInstance
    {
        /// <summary>
        /// Stays null until Instance is first read; after that, every read returns this same
        /// object.
        /// </summary>
        private static ERSUpgradeHouseInstance instance;
        /// <summary>
        /// Starts with fourteen entries made by the constructor. Because the field and the
        /// ERSUpgradeHouseList setter are both public, callers can replace the whole list.
        /// </summary>
        public List<ERSHouseUpgrade> oERSUpgradeHouseList = new List<ERSHouseUpgrade>();
        /// <summary>
        /// Created empty with the object; nothing in this class loads it or reads from it.
        /// </summary>
        public HouseFile h2k = new HouseFile();

        /// <summary>
        /// Private, so the only way to get an object is through Instance. The constructor adds one
        /// ERSHouseUpgrade per UpgradeType in a fixed order: Ceilings first and Base last. Code
        /// that relies on list positions depends on this order.
        /// </summary>
        private ERSUpgradeHouseInstance()
        {
            ERSHouseUpgrade oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Ceilings;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Floors;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Windows;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Doors;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Walls;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Heating;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Cooling;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Ventilation;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Foundation;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.HotWater;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.NotInRating;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.CeilingsCathedralFlat;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Generation;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);

            oERSHouseUpgrade = new ERSHouseUpgrade();
            oERSHouseUpgrade.UpgradeType = UpgradeType.Base;
            oERSUpgradeHouseList.Add(oERSHouseUpgrade);
        }

        /// <summary>
        /// Creates the object on the first read and returns it unchanged on every later read. Its
        /// list and h2k therefore persist between callers.
        /// </summary>
        public static ERSUpgradeHouseInstance Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ERSUpgradeHouseInstance();
                }
                return instance;
            }
        }


        /// <summary>
        /// Wraps the same oERSUpgradeHouseList field, so changes made through either name are seen
        /// through the other.
        /// </summary>
        public List<ERSHouseUpgrade> ERSUpgradeHouseList
        {
            get { return oERSUpgradeHouseList; }
            set { oERSUpgradeHouseList = value; }
        }

        /// <summary>
        /// Takes the effective RSI from the ceiling type's RValue and converts it to R. Math.Round
        /// to one decimal turns a converted 20.44 into 20.4. The nominal insulation value is
        /// converted and rounded in the same way.
        /// </summary>
        public static ERSHouseInput.ceiling CalculateCeiling(Ceiling ceiling)
        {
            ERSHouseInput.ceiling retVal = new ERSHouseInput.ceiling();
            retVal.effective_rsi = ceiling.Construction.CeilingType.RValue;
            retVal.effective_r = Math.Round(Conversions.ConvertUnits(eConversionType.SIToMetric, eUnitType.Imperial, (double)retVal.effective_rsi), 1);
            retVal.nominal_rsi = ceiling.Construction.CeilingType.NominalInsulation;
            retVal.nominal_r = Math.Round(Conversions.ConvertUnits(eConversionType.SIToMetric, eUnitType.Imperial, (double)retVal.nominal_rsi), 1);
            retVal.name = ceiling.Label;
            return retVal;
        }

        /// <summary>
        /// Reads both values from Construction.Type rather than from a CeilingType. Only
        /// effective_r goes through Math.Round; nominal_r keeps the full converted value.
        /// </summary>
        public static ERSHouseInput.wall CalculateWall(Wall component)
        {
            ERSHouseInput.wall retVal = new ERSHouseInput.wall();
            retVal.name = component.Label;
            retVal.effective_rsi = component.Construction.Type.RValue;
            retVal.effective_r = Math.Round(Conversions.ConvertUnits(eConversionType.SIToMetric, eUnitType.Imperial, (double)retVal.effective_rsi), 1);
            retVal.nominal_rsi = component.Construction.Type.NominalInsulation;
            retVal.nominal_r = Conversions.ConvertUnits(eConversionType.SIToMetric, eUnitType.Imperial, (double)retVal.nominal_rsi);

            return retVal;
        }


        /// <summary>
        /// The one helper that checks its argument. Given null, it returns a new floor record with
        /// none of its fields assigned here.
        /// </summary>
        public static ERSHouseInput.floor CalculateFloor(Floor Component)
        { 
           ERSHouseInput.floor retVal = new ERSHouseInput.floor();
            if (Component != null)
            {
                
                // effective_r is converted directly from RValue instead of from
                // retVal.effective_rsi. The result matches as long as the cast gives the same
                // number.
                retVal.effective_rsi = Component.Construction.Type.RValue;
                retVal.effective_r = Math.Round(Conversions.ConvertUnits(eConversionType.SIToMetric, eUnitType.Imperial, (double)Component.Construction.Type.RValue), 1);
                retVal.name = Component.Label;
                retVal.nominal_rsi = Component.Construction.Type.NominalInsulation;
                retVal.nominal_r = Conversions.ConvertUnits(eConversionType.SIToMetric, eUnitType.Imperial, (double)retVal.nominal_rsi);

            }
            return retVal;
        }


        /// <summary>
        /// Takes the RSI from the door itself rather than from a construction type. The Energy Star
        /// flag is copied from Construction, and no nominal value is set.
        /// </summary>
        public static ERSHouseInput.door CalculateDoor(Door Component)
        {
            ERSHouseInput.door retVal = new ERSHouseInput.door();

            retVal.effective_rsi = Component.RValue;
            retVal.isEnergyStar = Component.Construction.EnergyStar;
            retVal.effective_r = Math.Round(Conversions.ConvertUnits(eConversionType.SIToMetric, eUnitType.Imperial, (double)Component.RValue), 1);
            retVal.name = Component.Label;
            return retVal;
        }


        /// <summary>
        /// The fully qualified Window type picks the house-file window class by its full namespace.
        /// Besides the effective values, the result carries the label, id, number and Energy Star
        /// flag.
        /// </summary>
        public static ERSHouseInput.window CalculateWindow(ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents.Window Component)
        {
            ERSHouseInput.window retVal = new ERSHouseInput.window();
            retVal.name = Component.Label;
            // Id and Number are cast to int to fit the record's fields.
            retVal.id = (int)Component.Id;
            retVal.number = (int)Component.Number;

            retVal.isEnergyStar = Component.Construction.EnergyStar;

            retVal.effective_rsi = Component.Construction.Type.RValue;
            retVal.effective_r = Math.Round(Conversions.ConvertUnits(eConversionType.SIToMetric, eUnitType.Imperial, (double)retVal.effective_rsi), 1);
            return retVal;
        }
    }
}
