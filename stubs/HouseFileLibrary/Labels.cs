// Stand-in for the host program's house model (HouseFileLibrary): an English/French text pair.
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class Labels
    {
        public Labels() { }
        public Labels(string english, string french) { English = english; French = french; }
        public string English { get; set; } = string.Empty;
        public string French { get; set; } = string.Empty;
    }
}
