// Stand-in for the host program's house model (HouseFileLibrary): equipment maker, model, ratings, energy source and type.
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components
{
    public partial class EquipmentInformation
    {
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Description { get; set; }
        public bool EnergyStar { get; set; }
        /// <summary>Listed to EPA or CSA emission standards.</summary>
        public bool EpaCsa { get; set; }
        [XmlIgnore] public bool CsaEpa { get => EpaCsa; set => EpaCsa = value; }
        /// <summary>Rated to CAN/CSA C448.</summary>
        public bool CanCsaC448 { get; set; }
        /// <summary>AHRI certificate number.</summary>
        public int AHRI { get; set; }
    }

    /// <summary>Energy source and type of a piece of heating equipment.</summary>
    public partial class CommonEquipment
    {
        public HeatingEnergySources EnergySource { get; set; } = new HeatingEnergySources();
        public ResourceList EquipmentType { get; set; } = new ResourceList();
    }
}
