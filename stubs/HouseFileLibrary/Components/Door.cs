// Stand-in for the host program's house model (HouseFileLibrary): the Door component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents
{
    public partial class Door : BaseComponent
    {
    }

}
