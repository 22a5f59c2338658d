// Stand-in for the host program's house model (HouseFileLibrary): the Floor component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents
{
    public partial class Floor : BaseComponent
    {
    }

}
