// Stand-in for the host program's house model (HouseFileLibrary): ventilation and its fans (flows in L/s, fan power in W).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents
{
    public partial class Ventilation : BaseComponent
    {
        public VentilationRequirements Requirements { get; set; } = new VentilationRequirements();
        public SupplyAndExhaust SupplyAndExhaust { get; set; } = new SupplyAndExhaust();
        /// <summary>Fans that ventilate the whole house (HRV, utility fans).</summary>
        public List<VentilatorObjects> WholeHouseVentilatorList { get; set; } = new List<VentilatorObjects>();
        /// <summary>Other exhaust fans (dryer, range hood, bathroom).</summary>
        public List<VentilatorObjects> SupplementalVentilatorList { get; set; } = new List<VentilatorObjects>();

        public override IEnumerable<BaseComponent> Children() => WholeHouseVentilatorList.Concat(SupplementalVentilatorList).Concat(Components);

        public override bool ReplaceChild(BaseComponent child, BaseComponent replacement)
        {
            foreach (List<VentilatorObjects> list in new[] { WholeHouseVentilatorList, SupplementalVentilatorList })
            {
                int index = list.IndexOf(child as VentilatorObjects);
                if (index >= 0 && replacement is VentilatorObjects ventilator)
                {
                    list[index] = ventilator;
                    return true;
                }
            }
            return base.ReplaceChild(child, replacement);
        }
    }

    public partial class VentilationRequirements
    {
        public VentilationUses Use { get; set; } = new VentilationUses();
    }

    public partial class SupplyAndExhaust
    {
        /// <summary>Daily running time of the whole-house system.</summary>
        public OperationSchedules OperationSchedule { get; set; } = new OperationSchedules();
        /// <summary>Number of HRV/ERV units in a multi-unit building.</summary>
        public int HviHrvErvInMurb { get; set; }
    }

    [XmlInclude(typeof(Dryer)), XmlInclude(typeof(Hrv))]
    public partial class VentilatorObjects : BaseComponent
    {
        public VentilatorTypes VentilatorType { get; set; } = new VentilatorTypes();
        public OperationSchedules OperationSchedule { get; set; } = new OperationSchedules();
        public decimal SupplyFlowrate { get; set; }
        public decimal ExhaustFlowrate { get; set; }
        public bool IsDefaultFanpower { get; set; } = true;
        public decimal FanPower1 { get; set; }
        public bool IsHomeVentilatingInstituteCertified { get; set; }
        public bool IsEnergyStar { get; set; }
    }

    public partial class Dryer : VentilatorObjects
    {
        public ExhaustLocationOptions Exhaust { get; set; } = new ExhaustLocationOptions();
    }

    /// <summary>Heat recovery ventilator; Efficiency1 is the sensible efficiency at the first test temperature, percent.</summary>
    public partial class Hrv : VentilatorObjects
    {
        public decimal Efficiency1 { get; set; }
        /// <summary>Sensible efficiency at the second (colder) test temperature, percent.</summary>
        public decimal Efficiency2 { get; set; }
        /// <summary>Fan power at the second test temperature, W.</summary>
        public decimal FanPower2 { get; set; }
        /// <summary>Preheater capacity, W.</summary>
        public decimal PreheaterCapacity { get; set; }
        /// <summary>Ventilation reduction at low temperature, percent.</summary>
        public decimal LowTempVentReduction { get; set; }
        /// <summary>Cooling efficiency, percent.</summary>
        public decimal CoolingEfficiency { get; set; }
    }
}
