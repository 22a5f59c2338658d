// Stand-in for the host program's house model (HouseFileLibrary): the Ceiling component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents
{
    public partial class Ceiling : BaseComponent
    {
    }

}
