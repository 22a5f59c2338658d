// Stand-in for the host program's house model (HouseFileLibrary): the HotWater component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents
{
    public partial class HotWater : BaseComponent
    {
    }

    public partial class HotWaterComponent
    {
    }
}
