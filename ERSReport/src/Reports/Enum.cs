/*
 * Nests the ReportSource enum, valued DataBase or XML, inside class Enum.
 */
namespace ERSReport.Reports
{
	public class Enum
	{
        public Enum()
		{
			
		}

        public enum ReportSource
        {
            DataBase, XML
        }
    }
}
