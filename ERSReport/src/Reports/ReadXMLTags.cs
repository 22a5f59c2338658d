/*
 * Reads values out of an XML document through one XPath navigator that is created when the object
 * is built. Every public method runs the same search. It selects the nodes that match the XPath
 * `tag_start` and walks each node's descendant elements in document order. It drops that node when
 * it meets a `tag_hint` element whose value or attribute differs from `look_for`. Otherwise it
 * reads the first matching goal element. The string methods stop at the first non-empty result.
 * The float methods stop at the first positive result, after summing the named numeric attributes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using System.Xml.XPath;

namespace ERSReport.Reports
{
    class ReadXMLTags
    {
        /// <summary>
        /// Kept as given; every query runs through `nav`, which is built from this document in the
        /// constructor.
        /// </summary>
        private XDocument h2k;
        XPathNavigator nav;

        public ReadXMLTags(XDocument h2k)
        {
            this.h2k = h2k;
            nav = h2k.CreateNavigator();
        }

        /// <summary>
        /// Returns an attribute of the first `tag_goal` element in the first qualifying `tag_start`
        /// node, or "" if none qualifies. A `tag_hint` only disqualifies a node if it comes before
        /// the goal in document order. Example: start nodes A and B; A's hint text is "2" while
        /// `look_for` is "1", so A is dropped; B's hint is "1" and its goal has attribute "5", so
        /// "5" is returned.
        /// </summary>
        public string getSpecifcXMLTagValueAttribute(string tag_start, string tag_hint, string look_for, string tag_goal, string attribute)
        {
            string return_value = "";
            XPathNodeIterator iterator = nav.Select(tag_start);
            // An empty result keeps the outer loop going, so a goal whose attribute is missing or
            // empty lets the search move on to the next start node.
            while (iterator.MoveNext() && return_value == "")
            {
                XPathNodeIterator it = iterator.Current.SelectDescendants(XPathNodeType.Element, false);
                while (it.MoveNext())
                {
                    // Value is the concatenated text of the hint element and all its descendants,
                    // compared exactly and case-sensitively.
                    if (String.Equals(it.Current.Name, tag_hint) && !String.Equals(it.Current.Value, look_for))
                    {
                        break;
                    }
                    if (it.Current.Name == tag_goal)
                    {
                        return_value = it.Current.GetAttribute(attribute, "");
                        break;
                    }
                }
            }
            return return_value;
        }

        /// <summary>
        /// Same search as the attribute variant, but it returns the goal element's full text value.
        /// An empty value also counts as not found.
        /// </summary>
        public string getSpecifcXMLTagValueValue(string tag_start, string tag_hint, string look_for, string tag_goal)
        {
            string return_value = "";
            XPathNodeIterator iterator = nav.Select(tag_start);
            while (iterator.MoveNext() && return_value == "")
            {
                XPathNodeIterator it = iterator.Current.SelectDescendants(XPathNodeType.Element, false);
                while (it.MoveNext())
                {
                    if (String.Equals(it.Current.Name, tag_hint) && !String.Equals(it.Current.Value, look_for))
                    {
                        break;
                    }
                    if (it.Current.Name == tag_goal)
                    {
                        return_value = it.Current.Value;
                        break;
                    }
                }
            }
            return return_value;
        }

        /// <summary>
        /// Here the qualifying test compares the hint element's `attribute_look_for` attribute with
        /// `look_for`, instead of comparing its text. An absent attribute reads as "".
        /// </summary>
        public string getSpecifcXMLTagAttributeAttribute(string tag_start, string tag_hint, string attribute_look_for, string look_for, string tag_goal, string attribute)
        {
            string return_value = "";
            XPathNodeIterator iterator = nav.Select(tag_start);
            while (iterator.MoveNext() && return_value == "")
            {
                XPathNodeIterator it = iterator.Current.SelectDescendants(XPathNodeType.Element, false);
                while (it.MoveNext())
                {
                    if (String.Equals(it.Current.Name, tag_hint) && !String.Equals(it.Current.GetAttribute(attribute_look_for, ""), look_for))
                    {
                        break;
                    }
                    if (it.Current.Name == tag_goal)
                    {
                        return_value = it.Current.GetAttribute(attribute, "");
                        break;
                    }
                }
            }
            return return_value;
        }

        /// <summary>
        /// Within the first qualifying start node, it finds the first `tag_goal_parent` element and
        /// adds up the eight compass-direction attributes of every `tag_goal` element beneath it.
        /// Example: two goal windows with south=1.5 and the other seven set to 0 give 3.0. The
        /// total is 0 when nothing matches.
        /// </summary>
        public float getXMLWindowsSumAttributes(string tag_start, string tag_hint, string look_for, string tag_goal_parent, string tag_goal)
        {
            float return_value = 0;
            XPathNodeIterator iterator = nav.Select(tag_start);
            // Only a positive total stops the search, so a sum of zero or less lets the next start
            // node overwrite nothing but keep looking.
            while (iterator.MoveNext() && return_value <= 0)
            {
                XPathNodeIterator it = iterator.Current.SelectDescendants(XPathNodeType.Element, false);
                while (it.MoveNext())
                {
                    if (String.Equals(it.Current.Name, tag_hint) && !String.Equals(it.Current.Value, look_for))
                    {
                        break;
                    }
                    if (it.Current.Name == tag_goal_parent)
                    {
                        XPathNodeIterator win = it.Current.SelectDescendants(XPathNodeType.Element, false);
                        while (win.MoveNext())
                        {
                            if (win.Current.Name == tag_goal)
                            {
                                // Invariant culture makes "1.5" parse the same under any thread
                                // culture. A missing or non-numeric attribute reads as "" or bad
                                // text, and `float.Parse` throws a FormatException to the caller.
                                return_value = return_value + (float.Parse(win.Current.GetAttribute("south", ""), CultureInfo.InvariantCulture.NumberFormat)
                                       + float.Parse(win.Current.GetAttribute("southEast", ""), CultureInfo.InvariantCulture.NumberFormat)
                                       + float.Parse(win.Current.GetAttribute("east", ""), CultureInfo.InvariantCulture.NumberFormat)
                                       + float.Parse(win.Current.GetAttribute("northEast", ""), CultureInfo.InvariantCulture.NumberFormat)
                                       + float.Parse(win.Current.GetAttribute("north", ""), CultureInfo.InvariantCulture.NumberFormat)
                                       + float.Parse(win.Current.GetAttribute("northWest", ""), CultureInfo.InvariantCulture.NumberFormat)
                                       + float.Parse(win.Current.GetAttribute("west", ""), CultureInfo.InvariantCulture.NumberFormat)
                                       + float.Parse(win.Current.GetAttribute("southWest", ""), CultureInfo.InvariantCulture.NumberFormat)
                                       );
                            }
                        }
                        // Only the first parent element is summed; later parents in the same start
                        // node are ignored.
                        break;
                    }
                }
            }
            return return_value;
        }

        /// <summary>
        /// Adds the seven foundation attributes of the first `tag_goal` element in the first
        /// qualifying start node. It assigns rather than accumulates, so only one goal element
        /// contributes. Missing attributes throw, as in the window sum.
        /// </summary>
        public float getXMLBasementSum(string tag_start, string tag_hint, string look_for, string tag_goal)
        {
            float return_value = 0;
            XPathNodeIterator iterator = nav.Select(tag_start);
            while (iterator.MoveNext() && return_value <= 0)
            {
                XPathNodeIterator it = iterator.Current.SelectDescendants(XPathNodeType.Element, false);
                while (it.MoveNext())
                {
                    if (String.Equals(it.Current.Name, tag_hint) && !String.Equals(it.Current.Value, look_for))
                    {
                        break;
                    }
                    if (it.Current.Name == tag_goal)
                    {
                        return_value = float.Parse(it.Current.GetAttribute("crawlspace", ""), CultureInfo.InvariantCulture.NumberFormat)
                            + float.Parse(it.Current.GetAttribute("slab", ""), CultureInfo.InvariantCulture.NumberFormat)
                            + float.Parse(it.Current.GetAttribute("basementBelowGradeWall", ""), CultureInfo.InvariantCulture.NumberFormat)
                            + float.Parse(it.Current.GetAttribute("basementAboveGradeWall", ""), CultureInfo.InvariantCulture.NumberFormat)
                            + float.Parse(it.Current.GetAttribute("basementFloorHeaders", ""), CultureInfo.InvariantCulture.NumberFormat)
                            + float.Parse(it.Current.GetAttribute("ponyWall", ""), CultureInfo.InvariantCulture.NumberFormat)
                            + float.Parse(it.Current.GetAttribute("floorsAboveBasement", ""), CultureInfo.InvariantCulture.NumberFormat);
                        break;
                    }
                }
            }
            return return_value;
        }
    }
}
