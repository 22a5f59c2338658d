// Stand-in for the host program's house model (HouseFileLibrary): the Window component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents
{
    public partial class Window : BaseComponent
    {
    }

    public partial class WindowUserDefined
    {
    }
}
