// Stand-in for the host program's house model (HouseFileLibrary): Canada's provinces and territories, and remote communities.
using System;
using System.Globalization;
using System.Linq;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public class ProvinceOrTerritory
    {
        public string Code { get; }
        public string English { get; }
        public string French { get; }

        ProvinceOrTerritory(string code, string english, string french) { Code = code; English = english; French = french; }

        static readonly ProvinceOrTerritory[] all =
        {
            new ProvinceOrTerritory("NL", "Newfoundland and Labrador", "Terre-Neuve-et-Labrador"),
            new ProvinceOrTerritory("PE", "Prince Edward Island", "Île-du-Prince-Édouard"),
            new ProvinceOrTerritory("NS", "Nova Scotia", "Nouvelle-Écosse"),
            new ProvinceOrTerritory("NB", "New Brunswick", "Nouveau-Brunswick"),
            new ProvinceOrTerritory("QC", "Quebec", "Québec"),
            new ProvinceOrTerritory("ON", "Ontario", "Ontario"),
            new ProvinceOrTerritory("MB", "Manitoba", "Manitoba"),
            new ProvinceOrTerritory("SK", "Saskatchewan", "Saskatchewan"),
            new ProvinceOrTerritory("AB", "Alberta", "Alberta"),
            new ProvinceOrTerritory("BC", "British Columbia", "Colombie-Britannique"),
            new ProvinceOrTerritory("YT", "Yukon", "Yukon"),
            new ProvinceOrTerritory("NT", "Northwest Territories", "Territoires du Nord-Ouest"),
            new ProvinceOrTerritory("NU", "Nunavut", "Nunavut"),
        };

        /// <summary>The province or territory with this English or French name (case ignored), else null.</summary>
        public static ProvinceOrTerritory GetByName(string name) =>
            all.FirstOrDefault(p => string.Equals(p.English, name?.Trim(), StringComparison.OrdinalIgnoreCase)
                                 || string.Equals(p.French, name?.Trim(), StringComparison.OrdinalIgnoreCase));

        public static bool IsValidName(string name) => GetByName(name) != null;
    }

    /// <summary>Remote communities (not on the North American grid or gas network), by province or territory.</summary>
    public static class RemoteCommunity
    {
        static readonly string[][] communities =
        {
            new[] { "NL", "Nain", "Hopedale", "Makkovik", "Postville", "Rigolet", "Black Tickle" },
            new[] { "QC", "Îles-de-la-Madeleine", "Kuujjuaq", "Inukjuak", "Salluit", "Schefferville" },
            new[] { "ON", "Fort Severn", "Peawanuck" },
            new[] { "MB", "Brochet", "Lac Brochet", "Tadoule Lake", "Shamattawa" },
            new[] { "AB", "Fort Chipewyan" },
            new[] { "BC", "Masset", "Daajing Giids", "Atlin", "Bella Coola" },
            new[] { "YT", "Old Crow", "Watson Lake", "Beaver Creek" },
            new[] { "NT", "Inuvik", "Tuktoyaktuk", "Aklavik", "Paulatuk", "Sachs Harbour" },
            new[] { "NU", "Iqaluit", "Rankin Inlet", "Cambridge Bay", "Pond Inlet", "Arviat" },
        };

        public static string[] CERRCAll() => communities.SelectMany(c => c.Skip(1)).OrderBy(c => c, StringComparer.Create(CultureInfo.InvariantCulture, true)).ToArray();

        public static string[] CERRCByProvinceOrTerritory(ProvinceOrTerritory provinceOrTerritory) =>
            communities.Where(c => c[0] == provinceOrTerritory?.Code).SelectMany(c => c.Skip(1)).ToArray();
    }
}
