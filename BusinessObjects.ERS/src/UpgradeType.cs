namespace BusinessObjects.ERS
{
    /// <summary>
    /// Enum representing all the incoming upgrade types.
    /// </summary>
    public enum UpgradeType
    {
        /// <summary>
        /// Numeric values follow declaration order. Inserting or reordering members shifts every
        /// later number, including those noted in the comments.
        /// </summary>
        Ceilings, // 0
        Walls,    // 1
        Windows,
        WindowsAll,
        Doors, // 4
        CeilingsCathedralFlat,
        Floors, // 6
        Foundation, // 7
        Ventilation, // 8
        Heating, //9
        Generation,
        Cooling,
        HotWater, //12
        Base, //13
        NotInRating, 
        AirSeal, 
        Renewables,
        WaterConservation,
        // Used by the upgrade report (ERSReport): Ducting (no upgrade here sets it) and its spellings of the members above.
        Ducting,
        Wall = Walls, AttachAttic = Ceilings, Basement = Foundation, AirSealing = AirSeal, Insulation = Floors, PVSystem = Renewables,
        HeatingSystem = Heating, CoolingSystem = Cooling, DuctSealing = Ventilation, WaterHeater = HotWater, Water = WaterConservation, WaterUpgrades = WaterConservation
    };
}
