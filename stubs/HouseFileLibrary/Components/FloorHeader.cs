// Stand-in for the host program's house model (HouseFileLibrary): the FloorHeader component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents
{
    public partial class FloorHeader : BaseComponent
    {
    }

}
