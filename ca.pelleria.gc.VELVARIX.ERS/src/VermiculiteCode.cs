/*
 * Holds a vermiculite code as an index into the semicolon-separated cbxVermiculite label, and for
 * XML serialization writes the code as an attribute plus its English and French texts.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using RERL = ca.pelleria.gc.VELVARIX.ERS.Resources.Labels;

namespace ca.pelleria.gc.VELVARIX.ERS
{
	[Serializable]
	public class VermiculiteCode
	{
		[XmlAttribute("code")] 
		public int Code;

		[XmlIgnore]
		public string CodeAsString
		{
			get { return Code.ToString(); }
			set
			{
				var tempValue = Code;
				// A string that doesn't parse sets Code to 0, because TryParse writes 0 to its out
				// argument on failure.
				int.TryParse(value, out tempValue);
				Code = tempValue;
			}
		}

		[XmlIgnore]
		public string Text
		{
			get
			{
				// Picks the entry for the current UI culture; a Code outside the list throws
				// IndexOutOfRangeException.
				return RERL.cbxVermiculite.Split(';')[Code];
			}
		}

		[XmlElement("English")]
		public string English
		{
			get
			{
				// A French UI culture is switched to English only for the lookup, then restored;
				// the empty setter lets deserialization accept and discard this element.
				var wasF = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr";
				if (wasF) Thread.CurrentThread.CurrentUICulture = LanguageOptions.English.CultureInfo;
				var result = RERL.cbxVermiculite.Split(';')[Code];
				if (wasF) Thread.CurrentThread.CurrentUICulture = LanguageOptions.French.CultureInfo;
				return result;
			}
			set { }
		}

		[XmlElement("French")]
		public string French
		{
			get
			{
				var wasE = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "en";
				if (wasE) Thread.CurrentThread.CurrentUICulture = LanguageOptions.French.CultureInfo;
				var result = RERL.cbxVermiculite.Split(';')[Code];
				if (wasE) Thread.CurrentThread.CurrentUICulture = LanguageOptions.English.CultureInfo;
				return result;
			}
			set { }
		}

		public VermiculiteCode(int code)
		{
			Code = code;
		}

		public VermiculiteCode()
		{
			Code = 0;
		}

	}
}
