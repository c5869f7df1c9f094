// Stand-in support: how the stand-in Office hosts (Word, Publisher) read the clipboard when
// something is pasted into a document, and how they turn typed text into HTML.
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Stubs
{
	public static class OfficeClipboard
	{
		/// <summary>
		/// The HTML fragment on the clipboard, cut out by the StartFragment/EndFragment byte offsets
		/// of its header (all of it without them); null when the clipboard holds no HTML.
		/// </summary>
		public static string GetHtmlFragment()
		{
			object data = Clipboard.GetData(DataFormats.Html);
			byte[] bytes;
			if (data is MemoryStream)
				bytes = ((MemoryStream)data).ToArray();
			else if (data is string)
				bytes = Encoding.UTF8.GetBytes((string)data);
			else
				return null;
			string text = Encoding.UTF8.GetString(bytes);
			Match start = Regex.Match(text, "StartFragment:(\\d+)");
			Match end = Regex.Match(text, "EndFragment:(\\d+)");
			if (!start.Success || !end.Success)
				return text;
			int from = int.Parse(start.Groups[1].Value);
			return Encoding.UTF8.GetString(bytes, from, int.Parse(end.Groups[1].Value) - from);
		}

		/// <summary>The text on the clipboard as HTML; null when it holds no text.</summary>
		public static string GetTextAsHtml()
		{
			return Clipboard.ContainsText() ? Markup(Clipboard.GetText()) : null;
		}

		/// <summary>Text as HTML markup: characters escaped, line ends as breaks.</summary>
		public static string Markup(string text)
		{
			return Regex.Replace(WebUtility.HtmlEncode(text), "\r\n|\r|\n", "<br>");
		}
	}
}
