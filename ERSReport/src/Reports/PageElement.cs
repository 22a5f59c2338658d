using System.Collections.Generic;
using iTextSharp.text;

// For a standard Page Element with an optional title
namespace ERSReport.Reports
{
    /// <summary>
    /// One page block: a key, an optional title, text and a list.
    /// </summary>
    public class PageElement
    {
        public string Key { set; get; }
        public Paragraph Title { set; get; }
        public Phrase Text { set; get; }
        public iTextSharp.text.List ListText { set; get; }
    }
}
