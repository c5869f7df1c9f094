// Stand-in support for the browser and editor stand-ins (SHDocVw, onlyconnect): reads the HTML an
// address names, a file path, a file: URL or a web address.
using System;
using System.IO;
using System.Net;

namespace Stubs
{
	internal static class HtmlSource
	{
		/// <summary>The local file an address names; null for a web address.</summary>
		public static string LocalPath(string url)
		{
			Uri uri;
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeFtp))
				return null;
			if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
				return new Uri(url).LocalPath;
			return Path.GetFullPath(url);
		}

		/// <summary>The HTML at the address; "about:" pages are empty.</summary>
		public static string Read(string url)
		{
			if (url.StartsWith("about:", StringComparison.OrdinalIgnoreCase))
				return "";
			string path = LocalPath(url);
			if (path != null)
				return File.ReadAllText(path);
			using (WebClient client = new WebClient())
			{
				return client.DownloadString(url);
			}
		}
	}
}
