// Stand-in for the host program's house model (HouseFileLibrary): a coded list item that carries a value.
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    public class ResourceValueList : ResourceList
    {
        [XmlAttribute("value")]
        public decimal Value;
    }

    /// <summary>Builds list items: each read of a list member gives a new item, so callers may change it.</summary>
    internal static class Item
    {
        internal static T Of<T>(string code, string english, string french) where T : ResourceList, new() =>
            new T { Code = code, English = english, French = french };

        internal static T Of<T>(string code, string english, string french, decimal value) where T : ResourceValueList, new()
        {
            T item = Of<T>(code, english, french);
            item.Value = value;
            return item;
        }
    }
}
