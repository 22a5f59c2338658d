// Stand-in for the host program's house model (HouseFileLibrary): a labelled, comparable version number.
using System;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class HouseFileVersion : IComparable<HouseFileVersion>
    {
        public HouseFileVersion() { }
        public HouseFileVersion(int major, int minor) { Major = major; Minor = minor; }
        public HouseFileVersion(Version version)
        {
            Major = version.Major;
            Minor = version.Minor;
            Build = Math.Max(version.Build, 0);
            Revision = Math.Max(version.Revision, 0);
        }

        [XmlAttribute("major")] public int Major { get; set; }
        [XmlAttribute("minor")] public int Minor { get; set; }
        [XmlAttribute("build")] public int Build { get; set; }
        [XmlAttribute("revision")] public int Revision { get; set; }
        public Labels Labels { get; set; } = new Labels();

        [XmlIgnore] public string Text => $"{Major}.{Minor}.{Build}";
        [XmlIgnore] public string TextWithoutBuild => $"{Major}.{Minor}";

        public int CompareTo(HouseFileVersion other)
        {
            if (other == null) return 1;
            int c = Major.CompareTo(other.Major);
            if (c == 0) c = Minor.CompareTo(other.Minor);
            if (c == 0) c = Build.CompareTo(other.Build);
            if (c == 0) c = Revision.CompareTo(other.Revision);
            return c;
        }

        static int Compare(HouseFileVersion a, HouseFileVersion b) => a == null ? (b == null ? 0 : -1) : a.CompareTo(b);
        public static bool operator >(HouseFileVersion a, HouseFileVersion b) => Compare(a, b) > 0;
        public static bool operator <(HouseFileVersion a, HouseFileVersion b) => Compare(a, b) < 0;
        public static bool operator >=(HouseFileVersion a, HouseFileVersion b) => Compare(a, b) >= 0;
        public static bool operator <=(HouseFileVersion a, HouseFileVersion b) => Compare(a, b) <= 0;

        public override string ToString() => Text;
    }
}
