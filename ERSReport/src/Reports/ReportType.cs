/*
 * Two report type names, each returned as a read-only string equal to its property name.
 */
namespace ERSReport.Reports
{
    public static class ReportType
    {
        public static string ERSLabel { get { return "ERSLabel"; } }
        public static string HOIS { get { return "HOIS"; } }
    }
}
