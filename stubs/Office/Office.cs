// Stand-in for the Office core types beside the command bars (global namespace Office):
// MsoEncoding, MsoAppLanguageID and LanguageSettings.
using System.Globalization;

namespace Office
{
	/// <summary>Text encodings a document can be saved in; each value is the code page it stands for.</summary>
	public enum MsoEncoding
	{
		msoEncodingUTF8 = 65001
	}

	/// <summary>Which language setting of the host is asked for.</summary>
	public enum MsoAppLanguageID
	{
		msoLanguageIDUI = 2
	}

	/// <summary>The language settings of a host application.</summary>
	public class LanguageSettings
	{
		/// <summary>
		/// The locale id of the language asked for. The stand-in hosts show their user interface
		/// in the current UI culture of this process.
		/// </summary>
		public int get_LanguageID(MsoAppLanguageID Id)
		{
			return CultureInfo.CurrentUICulture.LCID;
		}
	}
}
