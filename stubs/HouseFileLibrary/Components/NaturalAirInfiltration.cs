// Stand-in for the host program's house model (HouseFileLibrary): the NaturalAirInfiltration component.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents
{
    public partial class NaturalAirInfiltration : BaseComponent
    {
    }

}
