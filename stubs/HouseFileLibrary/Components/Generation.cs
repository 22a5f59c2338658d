// Stand-in for the host program's house model (HouseFileLibrary): on-site generation (photovoltaic, wind, battery).
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents
{
    public partial class Generation : BaseComponent
    {
        /// <summary>Wind energy, kWh/year; null when there is none.</summary>
        public decimal? WindEnergyContribution { get; set; }
        /// <summary>Photovoltaic capacity, kW; null when there is none.</summary>
        public decimal? PhotovoltaicCapacity { get; set; }
        public bool BatteryStorage { get; set; }
        public List<Photovoltaic> PhotovoltaicSystems { get; set; } = new List<Photovoltaic>();
        /// <summary>The house is built ready for a later solar installation.</summary>
        public bool SolarReady { get; set; }

        /// <summary>No generation: no wind, no photovoltaic system, no battery.</summary>
        public void SetDefaults()
        {
            WindEnergyContribution = null;
            PhotovoltaicCapacity = null;
            BatteryStorage = false;
            PhotovoltaicSystems.Clear();
            Components.Clear();
        }
    }

    /// <summary>A photovoltaic array.</summary>
    public partial class Photovoltaic
    {
        [XmlAttribute("rank")] public uint Rank { get; set; }
        public PhotovoltaicEfficiency Efficiency { get; set; } = new PhotovoltaicEfficiency();
    }

    public partial class PhotovoltaicEfficiency
    {
        /// <summary>Inverter efficiency, percent.</summary>
        public decimal InverterEfficiency { get; set; }
    }
}
