namespace ReportGeneratorWinApp.Properties
{
	/// <summary>
	/// The saved UI language (Lang), read when the form is built and written by the language menu.
	/// </summary>
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("en-CA")]
		public string Lang
		{
			get { return ((string)(this["Lang"])); }
			set { this["Lang"] = value; }
		}
	}
}
