using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System.Collections.Generic;

namespace ca.pelleria.gc.VELVARIX.ProgramSDK
{
    /// <summary>
    /// Rule allows the specification of a set of Rules.  Calculators will use this to process a single SOC House and derive a set of calculated output data
    /// </summary>
    public class Rule
    {
        public string EnglishDescription;
        public string FrenchDescription;
        /// <summary>
        /// Apply invokes this with no null check and returns its list unchanged.
        /// </summary>
        public RuleFunction Implementation;

        public List<HouseFile> Apply(HouseFile socHouse)
        {
            return Implementation(socHouse);
        }

        /// <summary>
        /// Both descriptions are stored as given.
        /// </summary>
        public Rule(string english, string french, RuleFunction implementation)
        {
            EnglishDescription = english;
            FrenchDescription = french;
            Implementation = implementation;
        }
    }
}
