// Stand-in for the host program's house model (HouseFileLibrary): the Generation component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents
{
    public partial class Generation : BaseComponent
    {
    }

}
