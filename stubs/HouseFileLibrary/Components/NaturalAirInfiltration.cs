// Stand-in for the host program's house model (HouseFileLibrary): air tightness (blower door test, site, shielding).
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents
{
    public partial class NaturalAirInfiltration : BaseComponent
    {
        public AirInfiltrationSpecifications Specifications { get; set; } = new AirInfiltrationSpecifications();
        public OtherFactors OtherFactors { get; set; } = new OtherFactors();
        /// <summary>Detailed blower door readings; null when only the results are given.</summary>
        public AirLeakageTestData AirLeakageTestData { get; set; }
    }

    public partial class AirInfiltrationSpecifications
    {
        public HouseAirTightness House { get; set; } = new HouseAirTightness();
        public BlowerTest BlowerTest { get; set; } = new BlowerTest();
        public BuildingSite BuildingSite { get; set; } = new BuildingSite();
        public LocalShielding LocalShielding { get; set; } = new LocalShielding();
        public CommonSurfaceArea CommonSurfaceArea { get; set; } = new CommonSurfaceArea();
        public ExhaustDevicesTest ExhaustDevicesTest { get; set; } = new ExhaustDevicesTest();
    }

    public partial class HouseAirTightness
    {
        /// <summary>House volume, m3.</summary>
        public decimal Volume { get; set; }
        public AirTightnessTypes AirTightnessTest { get; set; } = new AirTightnessTypes();
    }

    public partial class BlowerTest
    {
        /// <summary>Air changes per hour at the test pressure.</summary>
        public decimal AirChangeRate { get; set; }
        /// <summary>Equivalent leakage area, cm2.</summary>
        public decimal LeakageArea { get; set; }
        public BlowerTestPressures Pressure { get; set; } = new BlowerTestPressures();
        public bool IsCgsbTest { get; set; }
        public bool isCalculated { get; set; }
        public bool Guarded { get; set; }
        public bool AirLeakageTestData { get; set; }
    }

    public partial class BuildingSite
    {
        public Terrains Terrain { get; set; } = new Terrains();
    }

    public partial class LocalShielding
    {
        public LocalShieldings Walls { get; set; } = new LocalShieldings();
        public LocalShieldings Flue { get; set; } = new LocalShieldings();
    }

    /// <summary>Surface area shared with other units of a multi-unit building, m2.</summary>
    public partial class CommonSurfaceArea
    {
        public decimal SurfaceArea { get; set; }
    }

    /// <summary>House depressurization measured with the exhaust devices running, Pa.</summary>
    public partial class ExhaustDevicesTest
    {
        public decimal Result { get; set; }
    }

    public partial class OtherFactors
    {
        public LeakageFractions LeakageFractions { get; set; } = new LeakageFractions();
        public WeatherStation WeatherStation { get; set; } = new WeatherStation();
    }

    public partial class LeakageFractions
    {
        [XmlAttribute("useDefaults")] public bool UseDefaults { get; set; } = true;
    }

    public partial class WeatherStation
    {
        public Terrains Terrain { get; set; } = new Terrains();
        /// <summary>Anemometer height, m.</summary>
        public decimal AnemometerHeight { get; set; } = 10M;
    }

    public partial class AirLeakageTestData
    {
        public decimal OutsideTemperature { get; set; }
        public decimal BarometricPressure { get; set; }
    }
}
