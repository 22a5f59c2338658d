// Stand-in for the host program's house model (HouseFileLibrary): the HeatingCooling component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents
{
    public partial class HeatingCooling : BaseComponent
    {
    }

}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1
{
    public partial class Type1
    {
    }
}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2
{
    public partial class Type2
    {
    }

    public partial class AirConditioning
    {
    }

    public partial class HeatPump
    {
    }
}

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.SupplementaryHeat
{
    public partial class SupplementaryHeat
    {
    }
}
