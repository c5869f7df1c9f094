using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;

namespace LandaNia.Logic
{
	/// <summary>
	/// General helpers for objects, files and HTML text.
	/// </summary>
	public class Helpers
	{
		#region private members
		/// <summary>
		/// An opening tag with its name.
		/// </summary>
		private static Regex m_TagRegex = new Regex(@"<(?<tag>[a-zA-Z][a-zA-Z0-9]*)\b[^>]*>", RegexOptions.Singleline);

		/// <summary>
		/// A link attribute inside a tag; the value may be double quoted, single quoted or bare.
		/// </summary>
		private static Regex m_LinkAttributeRegex = new Regex(@"\b(?<attr>src|href|background)\s*=\s*(?:""(?<link>[^""]*)""|'(?<link>[^']*)'|(?<link>[^\s>""']+))", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		#endregion

		#region objects
		/// <summary>
		/// Copies the object and everything it references by binary serialization; null stays null.
		/// </summary>
		public static object DeepCopyObject(object obj)
		{
			if (obj == null)
				return null;
			MemoryStream stream = new MemoryStream();
			try
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, obj);
				stream.Position = 0;
				return formatter.Deserialize(stream);
			}
			finally
			{
				stream.Close();
			}
		}

		public static bool StringNullOrEmpty(string text)
		{
			return text == null || text.Length == 0;
		}

		/// <summary>
		/// Releases every reference held on a COM object; other objects are left alone.
		/// </summary>
		public static void ReleaseComObject(object obj)
		{
			if (obj != null && Marshal.IsComObject(obj))
			{
				while (Marshal.ReleaseComObject(obj) > 0)
				{
				}
			}
		}
		#endregion

		#region HTML
		/// <summary>
		/// The text between the body tags, trimmed; HTML without a body tag is returned trimmed as a
		/// whole.
		/// </summary>
		public static string GetInnerBodyCode(string html)
		{
			if (html == null)
			{
				return "";
			}
			Match start = Regex.Match(html, @"<body\b[^>]*>", RegexOptions.IgnoreCase);
			if (!start.Success)
			{
				return html.Trim();
			}
			int begin = start.Index + start.Length;
			Match end = Regex.Match(html.Substring(begin), @"</body\s*>", RegexOptions.IgnoreCase);
			int length = end.Success ? end.Index : html.Length - begin;
			return html.Substring(begin, length).Trim();
		}

		/// <summary>
		/// The distinct links to resources (src, background, and href outside anchors), as written
		/// in the HTML.
		/// </summary>
		public static IList GetAllLinksFromHTML(string html)
		{
			return GetLinks(html, false);
		}

		/// <summary>
		/// The distinct href links of anchors, as written in the HTML.
		/// </summary>
		public static ICollection GetAllHyperlinksLinksFromHTML(string html)
		{
			return GetLinks(html, true);
		}

		/// <summary>
		/// Resource links that are relative are made absolute against the folder.
		/// </summary>
		public static string ConvertRelativePathsToAbsolutePaths(string folder, string html)
		{
			if (html == null)
			{
				return html;
			}
			return m_TagRegex.Replace(html, delegate(Match tag)
			{
				if (IsAnchor(tag.Groups["tag"].Value))
				{
					return tag.Value;
				}
				return m_LinkAttributeRegex.Replace(tag.Value, delegate(Match attribute)
				{
					Group link = attribute.Groups["link"];
					if (!IsRelativePath(link.Value))
					{
						return attribute.Value;
					}
					string absolute = Path.Combine(folder, link.Value.Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar));
					int start = link.Index - attribute.Index;
					// A bare value is quoted, since the folder may contain spaces.
					if (start == 0 || (attribute.Value[start - 1] != '"' && attribute.Value[start - 1] != '\''))
					{
						absolute = "\"" + absolute + "\"";
					}
					return attribute.Value.Substring(0, start) + absolute + attribute.Value.Substring(start + link.Length);
				});
			});
		}

		/// <summary>
		/// Writes the HTML to a new temporary .htm file in UTF-8 and returns its path.
		/// </summary>
		public static string SaveHTMLCodeToTempFile(string html)
		{
			string path = PathEx.GetTempFileName(".htm");
			StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8);
			try
			{
				writer.Write(html);
			}
			finally
			{
				writer.Close();
			}
			return path;
		}
		#endregion

		#region files
		public static string GetFileNameWithoutExtension(string fileName)
		{
			return Path.GetFileNameWithoutExtension(fileName);
		}

		/// <summary>
		/// A path in the folder that no file has yet: name_1.ext, name_2.ext and so on. The folder
		/// ends with a separator.
		/// </summary>
		public static string GetNewFile(string folder, string fileNameWithoutExtension, string extension)
		{
			int i = 1;
			string path = folder + fileNameWithoutExtension + "_" + i + extension;
			while (File.Exists(path))
			{
				i++;
				path = folder + fileNameWithoutExtension + "_" + i + extension;
			}
			return path;
		}

		/// <summary>
		/// True when the file exists and another handle keeps it from being opened exclusively.
		/// </summary>
		public static bool IsFileLocked(string path)
		{
			if (!File.Exists(path))
			{
				return false;
			}
			try
			{
				FileStream stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
				stream.Close();
				return false;
			}
			catch (IOException)
			{
				return true;
			}
		}
		#endregion

		#region private functions
		private static ArrayList GetLinks(string html, bool hyperlinks)
		{
			ArrayList links = new ArrayList();
			if (html == null)
			{
				return links;
			}
			foreach (Match tag in m_TagRegex.Matches(html))
			{
				bool anchor = IsAnchor(tag.Groups["tag"].Value);
				foreach (Match attribute in m_LinkAttributeRegex.Matches(tag.Value))
				{
					bool isHref = attribute.Groups["attr"].Value.ToLower() == "href";
					string link = attribute.Groups["link"].Value;
					if ((hyperlinks ? anchor && isHref : !(anchor && isHref)) && link.Length > 0 && !links.Contains(link))
					{
						links.Add(link);
					}
				}
			}
			return links;
		}

		private static bool IsAnchor(string tagName)
		{
			tagName = tagName.ToLower();
			return tagName == "a" || tagName == "area";
		}

		/// <summary>
		/// Not a URI with a scheme, not rooted, not a page anchor.
		/// </summary>
		private static bool IsRelativePath(string link)
		{
			if (link.Length == 0 || link.StartsWith("#") || Path.IsPathRooted(link) || link.StartsWith("\\"))
			{
				return false;
			}
			// A scheme like "http:", "file:", "mailto:" or "cid:", or a drive letter like "C:".
			return !Regex.IsMatch(link, @"^[a-zA-Z][a-zA-Z0-9+.\-]*:");
		}
		#endregion
	}
}
