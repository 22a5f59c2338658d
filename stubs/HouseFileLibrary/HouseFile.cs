// Stand-in for the host program's house model (HouseFileLibrary): the house file, read and written as XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HouseComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    [XmlRoot("HouseFile")]
    public partial class HouseFile
    {
        [XmlAttribute("uiUnits")] public string UiUnits { get; set; } = "Metric";
        /// <summary>Language the house file was written in ("en" or "fr").</summary>
        [XmlAttribute("lang", Namespace = "http://www.w3.org/XML/1998/namespace")] public string XmlLang { get; set; } = "en";
        public HouseFileVersion Version { get; set; } = new HouseFileVersion(1, 0);
        public Application Application { get; set; } = new Application();
        public ProgramInformation ProgramInformation { get; set; } = new ProgramInformation();
        public House House { get; set; } = new House();
        public EnergyUpgrades EnergyUpgrades { get; set; } = new EnergyUpgrades();
        /// <summary>Assembly codes (walls, windows) that components name by IdRef.</summary>
        public CodesComponent.Codes Codes { get; set; } = new CodesComponent.Codes();
        /// <summary>The rating program's element (Program class=...), kept as written.</summary>
        [XmlAnyElement("Program")] public XElement Program { get; set; }
        public List<Results> AllResults { get; set; }

        /// <summary>Every component of the house (not the upgrades), the house first.</summary>
        [XmlIgnore] public List<BaseComponent> HouseComponents => House == null ? new List<BaseComponent>() : House.Descendants().ToList();

        /// <summary>Every upgrade component and its children.</summary>
        IEnumerable<BaseComponent> UpgradeComponents =>
            EnergyUpgrades?.Components.Where(c => c != null).SelectMany(c => c.Descendants()) ?? Enumerable.Empty<BaseComponent>();

        /// <summary>Deep copy of another house file; false if it cannot be copied.</summary>
        public bool Load(HouseFile other)
        {
            XElement xml = other == null ? null : XmlSerializer(other);
            return xml != null && Load(xml);
        }

        /// <summary>Reads a house file written by Save.</summary>
        public bool Load(string path)
        {
            try
            {
                return Load(XDocument.Load(path).Root);
            }
            catch (Exception ex)
            {
                Errors.Add(HouseFileError.CreateErrorFromException(ex));
                return false;
            }
        }

        /// <summary>Reads a house file document into this instance; the errors of this load are also added to errors when given.</summary>
        public bool Load(XDocument document, List<HouseFileError> errors)
        {
            int known = Errors.Count;
            bool loaded = document != null && Load(document.Root);
            errors?.AddRange(Errors.Skip(known));
            return loaded;
        }

        bool Load(XElement xml)
        {
            HouseFile copy = XmlDeserializer<HouseFile>(xml);
            if (copy == null) return false;
            UiUnits = copy.UiUnits;
            XmlLang = copy.XmlLang;
            Codes = copy.Codes;
            Version = copy.Version;
            Application = copy.Application;
            ProgramInformation = copy.ProgramInformation;
            House = copy.House;
            EnergyUpgrades = copy.EnergyUpgrades;
            Program = copy.Program;
            AllResults = copy.AllResults;
            House?.SetParents();
            EnergyUpgrades?.Components.ForEach(c => c?.SetParents());
            return true;
        }

        public bool Save(string path)
        {
            try
            {
                new XDocument(XmlSerializer(this)).Save(path);
                return true;
            }
            catch (Exception ex)
            {
                Errors.Add(HouseFileError.CreateErrorFromException(ex));
                return false;
            }
        }

        /// <summary>Components of type T in the house tree, in tree order.</summary>
        public List<T> GetComponentsByType<T>() => HouseComponents.OfType<T>().ToList();

        /// <summary>Upgrade components of type T (and their children).</summary>
        public List<T> GetUpgradesByType<T>() => UpgradeComponents.OfType<T>().ToList();

        public BaseComponent GetComponentById(uint id) => HouseComponents.FirstOrDefault(c => c.Id == id);

        /// <summary>A free component id: one more than the highest in the house and its upgrades.</summary>
        [XmlIgnore]
        public uint NextId =>
            HouseComponents.Concat(UpgradeComponents).Select(c => c.Id).DefaultIfEmpty(0u).Max() + 1;

        /// <summary>Adds the component under parent (the house when null), replacing one with the same id.</summary>
        public void SaveComponent(BaseComponent component, BaseComponent parent)
        {
            parent = parent ?? House;
            int index = parent.Components.FindIndex(c => c != null && c.Id == component.Id);
            if (index >= 0) parent.Components[index] = component;
            else parent.Components.Add(component);
            component.Parent = parent;
            component.SetParents();
        }

        public void RemoveComponent(BaseComponent component)
        {
            BaseComponent parent = component.Parent ?? HouseComponents.FirstOrDefault(c => c.Components.Contains(component));
            parent?.Components.Remove(component);
            component.Parent = null;
        }

        /// <summary>A copy of this house with every upgrade put in place of the component with its id.</summary>
        public HouseFile GetUpgradedHouse()
        {
            var upgraded = new HouseFile();
            if (!upgraded.Load(this)) return null;
            foreach (BaseComponent upgrade in upgraded.EnergyUpgrades.Components.Where(c => c != null).ToList())
            {
                upgraded.EnergyUpgrades.Components.Remove(upgrade);
                BaseComponent original = upgraded.GetComponentById(upgrade.Id);
                if (original == null) continue;
                if (upgrade.Components.Count == 0) upgrade.Components.AddRange(original.Components);
                if (original.Parent == null || !original.Parent.ReplaceChild(original, upgrade)) continue;
                upgrade.Parent = original.Parent;
                upgrade.SetParents();
            }
            return upgraded;
        }

        public static List<HouseFileError> Errors { get; } = new List<HouseFileError>();

        static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();

        static XmlSerializer SerializerFor(Type type, string rootName)
        {
            string key = type.AssemblyQualifiedName + "|" + rootName;
            lock (serializers)
            {
                if (!serializers.TryGetValue(key, out XmlSerializer serializer))
                {
                    serializer = rootName == null ? new XmlSerializer(type) : new XmlSerializer(type, new XmlRootAttribute(rootName));
                    serializers[key] = serializer;
                }
                return serializer;
            }
        }

        /// <summary>Serializes instance to an element (no namespace declarations); null on failure.</summary>
        public static XElement XmlSerializer<T>(T instance)
        {
            if (instance == null) return null;
            try
            {
                var document = new XDocument();
                var namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, string.Empty);
                using (var writer = document.CreateWriter())
                    SerializerFor(instance.GetType(), null).Serialize(writer, instance, namespaces);
                XElement root = document.Root;
                root.Remove();
                return root;
            }
            catch (Exception ex)
            {
                Errors.Add(HouseFileError.CreateErrorFromException(ex));
                return null;
            }
        }

        /// <summary>Reads a T from the element whatever its name; default on failure.</summary>
        public static T XmlDeserializer<T>(XElement xml)
        {
            if (xml == null) return default(T);
            try
            {
                using (var reader = xml.CreateReader())
                    return (T)SerializerFor(typeof(T), xml.Name.LocalName).Deserialize(reader);
            }
            catch (Exception ex)
            {
                Errors.Add(HouseFileError.CreateErrorFromException(ex));
                return default(T);
            }
        }
    }

    public partial class Application
    {
        public Application() { }
        public string Name { get; set; } = string.Empty;
        public HouseFileVersion Version { get; set; } = new HouseFileVersion(11, 13) { Build = 80 };
        public SimulationSettings SimulationSettings { get; set; } = new SimulationSettings();
    }

    /// <summary>Which runs the simulation makes: the base house, all upgrades together, each upgrade category alone.</summary>
    public partial class SimulationSettings
    {
        public SimulationSettings() { }
        public SimulationSettings(bool baseRun, bool allUpgradesRun, bool upgradeRuns)
        {
            Base = baseRun;
            AllUpgrades = allUpgradesRun;
            UpgradeCategories = upgradeRuns;
        }
        [XmlAttribute("base")] public bool Base { get; set; } = true;
        [XmlAttribute("allUpgrades")] public bool AllUpgrades { get; set; }
        [XmlAttribute("upgradeCategories")] public bool UpgradeCategories { get; set; }
    }

    public partial class EnergyUpgrades
    {
        /// <summary>Upgraded copies of house components, each with the id of the component it replaces.</summary>
        [XmlArrayItem("Component")] public List<BaseComponent> Components { get; set; } = new List<BaseComponent>();
        public GreenerHomes GreenerHomes { get; set; } = new GreenerHomes();
        public UpgradeSettings Settings { get; set; } = new UpgradeSettings();
    }

    /// <summary>The upgrade categories the advisor chose, each with its priority; null when a category is not upgraded.</summary>
    public partial class UpgradeSettings
    {
        public UpgradeSetting AirTightness { get; set; }
        public UpgradeSetting Ceilings { get; set; }
        public UpgradeSetting CathedralCeilingsFlat { get; set; }
        public UpgradeSetting MainWalls { get; set; }
        public UpgradeSetting Floor { get; set; }
        public UpgradeSetting Foundation { get; set; }
        public UpgradeSetting Doors { get; set; }
        public UpgradeSetting Windows { get; set; }
        public UpgradeSetting Heating { get; set; }
        public UpgradeSetting Cooling { get; set; }
        public UpgradeSetting HotWater { get; set; }
        public UpgradeSetting Ventilation { get; set; }
        public UpgradeSetting PhotovoltaicGeneration { get; set; }
    }

    public partial class UpgradeSetting
    {
        /// <summary>Order of the category in the upgrade report, 1 first.</summary>
        [XmlAttribute("priority")] public uint priority { get; set; }
    }

    public partial class GreenerHomes
    {
        public bool BasementSlabInsulated { get; set; }
        public bool MoistureProofCrawlSpace { get; set; }
        public bool Waterproofing { get; set; }
        public bool RoofingMembrane { get; set; }
        public bool MinR10ContinuousExposedFloors { get; set; }
        public bool BackwaterValve { get; set; }
        public bool SumpPump { get; set; }
        public bool SmartThermostats { get; set; }
    }
}
