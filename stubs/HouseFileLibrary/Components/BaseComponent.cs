// Stand-in for the host program's house model (HouseFileLibrary): the base of every house component and the component tree.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components
{
    [XmlInclude(typeof(HouseComponents.House)), XmlInclude(typeof(HouseComponents.Temperatures))]
    [XmlInclude(typeof(CeilingComponents.Ceiling)), XmlInclude(typeof(WallComponents.Wall)), XmlInclude(typeof(FloorComponents.Floor))]
    [XmlInclude(typeof(DoorComponents.Door)), XmlInclude(typeof(WindowComponents.Window)), XmlInclude(typeof(FloorHeaderComponents.FloorHeader))]
    [XmlInclude(typeof(FoundationComponents.Basement)), XmlInclude(typeof(FoundationComponents.Walkout))]
    [XmlInclude(typeof(FoundationComponents.Crawlspace)), XmlInclude(typeof(FoundationComponents.Slab))]
    [XmlInclude(typeof(HotWaterComponents.HotWater)), XmlInclude(typeof(HeatingCoolingComponents.HeatingCooling))]
    [XmlInclude(typeof(VentilationComponents.Ventilation)), XmlInclude(typeof(VentilationComponents.VentilatorObjects)), XmlInclude(typeof(BaseLoadsComponents.BaseLoads))]
    [XmlInclude(typeof(FoundationComponents.AttachmentFoundation))]
    [XmlInclude(typeof(NaturalAirInfiltrationComponents.NaturalAirInfiltration)), XmlInclude(typeof(GenerationComponents.Generation))]
    public partial class BaseComponent
    {
        [XmlAttribute("id")] public uint Id { get; set; }

        /// <summary>Child components (windows in a wall, doors, headers, ...).</summary>
        [XmlArrayItem("Component")] public List<BaseComponent> Components { get; set; } = new List<BaseComponent>();

        /// <summary>The component holding this one; set when a house is loaded or a component saved.</summary>
        [XmlIgnore] public BaseComponent Parent { get; set; }

        /// <summary>Components held directly by this one; the house adds its fixed sections.</summary>
        public virtual IEnumerable<BaseComponent> Children() => Components;

        /// <summary>This component and every component below it, depth first.</summary>
        public IEnumerable<BaseComponent> Descendants()
        {
            yield return this;
            foreach (BaseComponent child in Children().Where(c => c != null).ToList())
                foreach (BaseComponent c in child.Descendants())
                    yield return c;
        }

        /// <summary>Puts replacement where child was; false if child is not held here.</summary>
        public virtual bool ReplaceChild(BaseComponent child, BaseComponent replacement)
        {
            int index = Components.IndexOf(child);
            if (index < 0) return false;
            Components[index] = replacement;
            return true;
        }

        /// <summary>Sets Parent on every component below this one.</summary>
        public void SetParents()
        {
            foreach (BaseComponent child in Children().Where(c => c != null))
            {
                child.Parent = this;
                child.SetParents();
            }
        }
    }
}
