/*
 * Returns a label string by key from the URLabels resources embedded in this assembly.
 */
using System.Resources;
using System.Reflection;

namespace ResourcesLibrary.ERSReports
{
	public class ResourceLookup
	{
		public string ResourceString(string id)
		{
			Assembly a = Assembly.GetExecutingAssembly();
			string resourceFileName = a.GetName().Name + ".ERSReports.URLabels.resx";
			ResourceManager rmgr = new ResourceManager("ResourcesLibrary.ERSReports.URLabels", a);

			// Resolves with the current UI culture and returns null for an unknown key.
			return rmgr.GetString(id);
		}
	}
}
