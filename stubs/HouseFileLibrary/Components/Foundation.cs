// Stand-in for the host program's house model (HouseFileLibrary): foundations (basement, walkout, crawlspace, slab).

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents
{
    public partial class Foundation : BaseComponent
    {
    }

    public partial class Basement : Foundation
    {
    }

    public partial class Walkout : Foundation
    {
    }

    public partial class Crawlspace : Foundation
    {
    }

    public partial class Slab : Foundation
    {
    }

    public partial class FoundationFloor
    {
    }
}
