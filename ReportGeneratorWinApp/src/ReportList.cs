namespace ReportGeneratorWinApp
{
	/// <summary>
	/// One entry of the report list box, bound through DisplayMember "Name" and ValueMember "ID".
	/// </summary>
	public class ReportList
	{
		public string ID { get; set; }
		public string Name { get; set; }

		public ReportList(string id, string name)
		{
			ID = id;
			Name = name;
		}
	}
}
