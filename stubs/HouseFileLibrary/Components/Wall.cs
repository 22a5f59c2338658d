// Stand-in for the host program's house model (HouseFileLibrary): the Wall component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents
{
    public partial class Wall : BaseComponent
    {
    }

}
