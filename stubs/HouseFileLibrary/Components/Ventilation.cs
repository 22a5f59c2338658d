// Stand-in for the host program's house model (HouseFileLibrary): the Ventilation component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents
{
    public partial class Ventilation : BaseComponent
    {
    }

    public partial class VentilatorObjects : BaseComponent
    {
    }
}
