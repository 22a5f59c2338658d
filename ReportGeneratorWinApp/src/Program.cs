using System;
using System.Windows.Forms;

namespace ReportGeneratorWinApp
{
	static class Program
	{
		/// <summary>
		/// The form's constructor calls EnableVisualStyles itself.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new ReportGenerator());
		}
	}
}
