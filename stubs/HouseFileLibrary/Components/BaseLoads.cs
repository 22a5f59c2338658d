// Stand-in for the host program's house model (HouseFileLibrary): the BaseLoads component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents
{
    public partial class BaseLoads : BaseComponent
    {
    }

}
