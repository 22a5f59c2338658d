// Stand-in for the host program's house model (HouseFileLibrary): on-site generation (photovoltaic, wind, battery).
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents
{
    public partial class Generation : BaseComponent
    {
        /// <summary>Wind energy, kWh/year; null when there is none.</summary>
        public decimal? WindEnergyContribution { get; set; }
        /// <summary>Photovoltaic capacity, kW; null when there is none.</summary>
        public decimal? PhotovoltaicCapacity { get; set; }
        public bool BatteryStorage { get; set; }

        /// <summary>No generation: no wind, no photovoltaic system, no battery.</summary>
        public void SetDefaults()
        {
            WindEnergyContribution = null;
            PhotovoltaicCapacity = null;
            BatteryStorage = false;
            Components.Clear();
        }
    }
}
