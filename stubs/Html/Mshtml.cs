// Stand-in for mshtml (the MSHTML document object model): a small HTML element tree parsed from the
// document's HTML string. Elements know where they stood in that string, so a text view over the
// HTML (the HtmlEditor and WebBrowser stand-ins) can map its caret to them.
using System;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace mshtml
{
	public interface IHTMLElement
	{
		string tagName { get; }
		string outerHTML { get; }
		string innerHTML { get; set; }
		object all { get; }
		void scrollIntoView(object varargStart);
		void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
		object getAttribute(string strAttributeName, int lFlags);
	}

	public interface IHTMLElement2
	{
		int scrollWidth { get; }
		int scrollHeight { get; }
	}

	public interface IHTMLElementCollection : IEnumerable
	{
		int length { get; }
		object item(object name, object index);
	}

	public interface IHTMLDocument2
	{
		IHTMLElement body { get; }
		string readyState { get; }
	}

	public interface DispHTMLDocument
	{
		IHTMLElement body { get; }
		string charset { get; set; }
		object bgColor { get; set; }
		IHTMLElement createElement(string eTag);
	}

	public interface HTMLTable : IHTMLElement
	{
		IHTMLElementCollection rows { get; }
		object insertRow(int index);
		void deleteRow(int index);
	}

	public interface DispHTMLTable : HTMLTable
	{
	}

	public interface HTMLTableRow : IHTMLElement
	{
		IHTMLElementCollection cells { get; }
		object insertCell(int index);
		void deleteCell(int index);
	}

	/// <summary>A list of elements; enumerating past its end gives a null Current.</summary>
	public class HTMLElementCollectionClass : IHTMLElementCollection
	{
		private ArrayList m_Items;

		internal HTMLElementCollectionClass(ArrayList items)
		{
			m_Items = items;
		}

		public int length { get { return m_Items.Count; } }

		/// <summary>The element at the index given as name (null past the end).</summary>
		public object item(object name, object index)
		{
			int i = Convert.ToInt32(name);
			return i < m_Items.Count ? m_Items[i] : null;
		}

		public IEnumerator GetEnumerator()
		{
			return new Enumerator(m_Items);
		}

		private class Enumerator : IEnumerator
		{
			private ArrayList m_Items;
			private int m_Index = -1;

			public Enumerator(ArrayList items)
			{
				m_Items = items;
			}

			public object Current
			{
				get { return m_Index >= 0 && m_Index < m_Items.Count ? m_Items[m_Index] : null; }
			}

			public bool MoveNext()
			{
				if (m_Index < m_Items.Count)
					m_Index++;
				return m_Index < m_Items.Count;
			}

			public void Reset()
			{
				m_Index = -1;
			}
		}
	}

	/// <summary>An element: its name, attributes (in order) and children (elements, or strings of raw HTML text).</summary>
	public class HTMLElementClass : IHTMLElement, IHTMLElement2
	{
		internal static readonly string[] VoidElements = { "area", "base", "br", "col", "hr", "img", "input", "link", "meta", "param" };
		private static readonly string[] BlockElements = { "p", "div", "br", "li", "tr", "table", "h1", "h2", "h3", "h4", "h5", "h6", "hr", "blockquote", "ul", "ol", "pre" };

		internal string Name;
		internal ArrayList Attributes = new ArrayList();
		internal ArrayList Children = new ArrayList();
		internal HTMLElementClass Parent;
		internal HTMLDocumentClass Document;
		/// <summary>Where the element started and ended in the parsed HTML (-1 when created later).</summary>
		internal int SourceStart = -1;
		internal int SourceEnd = -1;

		internal HTMLElementClass(HTMLDocumentClass document, string name)
		{
			Document = document;
			Name = name;
		}

		internal static HTMLElementClass Create(HTMLDocumentClass document, string name)
		{
			switch (name.ToLower())
			{
				case "table": return new HTMLTableClass(document, name);
				case "tr": return new HTMLTableRowClass(document, name);
				default: return new HTMLElementClass(document, name);
			}
		}

		internal bool IsVoid
		{
			get { return Array.IndexOf(VoidElements, Name.ToLower()) >= 0; }
		}

		public string tagName { get { return Name.ToUpper(); } }

		public string outerHTML
		{
			get
			{
				StringBuilder html = new StringBuilder();
				WriteTo(html);
				return html.ToString();
			}
		}

		public string innerHTML
		{
			get
			{
				StringBuilder html = new StringBuilder();
				foreach (object child in Children)
					WriteNode(html, child);
				return html.ToString();
			}
			set
			{
				Children.Clear();
				foreach (object node in HTMLParser.Parse(Document, value ?? ""))
					AppendChild(node);
			}
		}

		/// <summary>The text of the element as it reads (tags left out, a line for each block).</summary>
		internal string InnerText
		{
			get
			{
				StringBuilder text = new StringBuilder();
				AppendText(text);
				return Regex.Replace(text.ToString().Trim('\n', ' '), " *\n[\n ]*", "\n");
			}
		}

		/// <summary>All elements below this one, in document order.</summary>
		public object all
		{
			get
			{
				ArrayList items = new ArrayList();
				CollectDescendants(items);
				return new HTMLElementCollectionClass(items);
			}
		}

		/// <summary>Asks the view showing the document to bring the element's start into sight.</summary>
		public void scrollIntoView(object varargStart)
		{
			if (Document != null && SourceStart >= 0)
				Document.RequestScroll(Convert.ToBoolean(varargStart ?? true) ? SourceStart : SourceEnd);
		}

		public void setAttribute(string strAttributeName, object AttributeValue, int lFlags)
		{
			SetAttr(strAttributeName, AttributeValue == null ? null : Convert.ToString(AttributeValue));
		}

		public object getAttribute(string strAttributeName, int lFlags)
		{
			return GetAttr(strAttributeName);
		}

		/// <summary>The width of the widest line of the element's text in the document's font.</summary>
		public int scrollWidth { get { return MeasureText().Width; } }

		/// <summary>The height of all lines of the element's text in the document's font.</summary>
		public int scrollHeight { get { return MeasureText().Height; } }

		private Size MeasureText()
		{
			Font font = Document != null ? Document.Font : SystemFonts.DefaultFont;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				string text = InnerText;
				SizeF size = graphics.MeasureString(text == "" ? " " : text, font);
				return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
			}
		}

		internal string GetAttr(string name)
		{
			foreach (string[] attribute in Attributes)
			{
				if (string.Compare(attribute[0], name, true) == 0)
					return attribute[1] ?? "";
			}
			return null;
		}

		/// <summary>Sets an attribute; null removes it.</summary>
		internal void SetAttr(string name, string value)
		{
			for (int i = 0; i < Attributes.Count; i++)
			{
				if (string.Compare(((string[])Attributes[i])[0], name, true) == 0)
				{
					if (value == null)
						Attributes.RemoveAt(i);
					else
						((string[])Attributes[i])[1] = value;
					return;
				}
			}
			if (value != null)
				Attributes.Add(new string[] { name, value });
		}

		internal void AppendChild(object node)
		{
			InsertChild(Children.Count, node);
		}

		internal void InsertChild(int index, object node)
		{
			HTMLElementClass element = node as HTMLElementClass;
			if (element != null)
				element.Parent = this;
			Children.Insert(index, node);
		}

		internal ArrayList ChildElements(params string[] names)
		{
			ArrayList items = new ArrayList();
			foreach (object child in Children)
			{
				HTMLElementClass element = child as HTMLElementClass;
				if (element != null && Array.IndexOf(names, element.Name.ToLower()) >= 0)
					items.Add(element);
			}
			return items;
		}

		internal void CollectDescendants(ArrayList items)
		{
			foreach (object child in Children)
			{
				HTMLElementClass element = child as HTMLElementClass;
				if (element != null)
				{
					items.Add(element);
					element.CollectDescendants(items);
				}
			}
		}

		/// <summary>This element if its name is one of the given, else the nearest such ancestor.</summary>
		internal HTMLElementClass Closest(params string[] names)
		{
			for (HTMLElementClass element = this; element != null; element = element.Parent)
			{
				if (Array.IndexOf(names, element.Name.ToLower()) >= 0)
					return element;
			}
			return null;
		}

		/// <summary>The element's start tag, from its name and attributes.</summary>
		internal string StartTag()
		{
			StringBuilder html = new StringBuilder();
			html.Append('<').Append(Name);
			foreach (string[] attribute in Attributes)
			{
				html.Append(' ').Append(attribute[0]);
				if (attribute[1] != null)
					html.Append("=\"").Append(attribute[1].Replace("\"", "&quot;")).Append('"');
			}
			return html.Append('>').ToString();
		}

		internal void WriteTo(StringBuilder html)
		{
			html.Append(StartTag());
			if (IsVoid)
				return;
			foreach (object child in Children)
				WriteNode(html, child);
			html.Append("</").Append(Name).Append('>');
		}

		internal static void WriteNode(StringBuilder html, object node)
		{
			if (node is HTMLElementClass)
				((HTMLElementClass)node).WriteTo(html);
			else
				html.Append((string)node);
		}

		private void AppendText(StringBuilder text)
		{
			string name = Name.ToLower();
			if (name == "script" || name == "style" || name == "head")
				return;
			bool block = Array.IndexOf(BlockElements, name) >= 0;
			if (block)
				text.Append('\n');
			foreach (object child in Children)
			{
				if (child is HTMLElementClass)
					((HTMLElementClass)child).AppendText(text);
				else if (!((string)child).StartsWith("<"))
					text.Append(Regex.Replace(WebUtility.HtmlDecode((string)child), "\\s+", " "));
			}
			if (block)
				text.Append('\n');
		}
	}

	public class HTMLTableClass : HTMLElementClass, DispHTMLTable
	{
		internal HTMLTableClass(HTMLDocumentClass document, string name) : base(document, name)
		{
		}

		/// <summary>The rows of the table, including those in thead, tbody and tfoot.</summary>
		public IHTMLElementCollection rows
		{
			get { return new HTMLElementCollectionClass(Rows()); }
		}

		/// <summary>Inserts a row at the index (-1: at the end) and returns it.</summary>
		public object insertRow(int index)
		{
			ArrayList rows = Rows();
			HTMLTableRowClass row = new HTMLTableRowClass(Document, "tr");
			if (index < 0 || index >= rows.Count)
			{
				ArrayList sections = ChildElements("tbody");
				HTMLElementClass section = rows.Count > 0 ? ((HTMLElementClass)rows[rows.Count - 1]).Parent : sections.Count > 0 ? (HTMLElementClass)sections[sections.Count - 1] : this;
				section.AppendChild(row);
			}
			else
			{
				HTMLElementClass next = (HTMLElementClass)rows[index];
				next.Parent.InsertChild(next.Parent.Children.IndexOf(next), row);
			}
			return row;
		}

		public void deleteRow(int index)
		{
			ArrayList rows = Rows();
			HTMLElementClass row = (HTMLElementClass)rows[index < 0 ? rows.Count - 1 : index];
			row.Parent.Children.Remove(row);
		}

		private ArrayList Rows()
		{
			ArrayList rows = new ArrayList();
			foreach (object child in Children)
			{
				HTMLElementClass element = child as HTMLElementClass;
				if (element == null)
					continue;
				string name = element.Name.ToLower();
				if (name == "tr")
					rows.Add(element);
				else if (name == "thead" || name == "tbody" || name == "tfoot")
					rows.AddRange(element.ChildElements("tr"));
			}
			return rows;
		}
	}

	public class HTMLTableRowClass : HTMLElementClass, HTMLTableRow
	{
		internal HTMLTableRowClass(HTMLDocumentClass document, string name) : base(document, name)
		{
		}

		public IHTMLElementCollection cells
		{
			get { return new HTMLElementCollectionClass(ChildElements("td", "th")); }
		}

		/// <summary>Inserts a cell at the index (-1: at the end) and returns it.</summary>
		public object insertCell(int index)
		{
			ArrayList cells = ChildElements("td", "th");
			HTMLElementClass cell = new HTMLElementClass(Document, "td");
			InsertChild(index < 0 || index >= cells.Count ? Children.Count : Children.IndexOf(cells[index]), cell);
			return cell;
		}

		public void deleteCell(int index)
		{
			ArrayList cells = ChildElements("td", "th");
			Children.Remove(cells[index < 0 ? cells.Count - 1 : index]);
		}
	}

	/// <summary>A document: the top-level nodes parsed from its HTML, always with an html, head and body element.</summary>
	public class HTMLDocumentClass : IHTMLDocument2, DispHTMLDocument
	{
		private HTMLElementClass m_Root;
		private string m_ReadyState = "uninitialized";

		/// <summary>Raised when a document-level property (charset, bgColor) changed the HTML.</summary>
		internal event EventHandler Changed;
		/// <summary>Raised by scrollIntoView with the position in the HTML to show.</summary>
		internal event ScrollRequestHandler ScrollRequested;
		internal delegate void ScrollRequestHandler(int position);

		/// <summary>The font the text is measured with (scrollWidth, scrollHeight).</summary>
		internal Font Font = new Font("Times New Roman", 12f);

		public HTMLDocumentClass()
		{
			Load("");
			m_ReadyState = "uninitialized";
		}

		/// <summary>Parses the HTML; an html, head or body element it lacks is added (the HTML then changes, see Html).</summary>
		internal void Load(string html)
		{
			m_ReadyState = "loading";
			m_Root = new HTMLElementClass(this, "#document");
			foreach (object node in HTMLParser.Parse(this, html))
				m_Root.AppendChild(node);
			if (Normalize())
			{
				string normalized = Html;
				m_Root = new HTMLElementClass(this, "#document");
				foreach (object node in HTMLParser.Parse(this, normalized))
					m_Root.AppendChild(node);
			}
			m_ReadyState = "complete";
		}

		/// <summary>The document's HTML.</summary>
		internal string Html
		{
			get { return m_Root.innerHTML; }
		}

		/// <summary>The innermost element whose HTML contains the range (the one exactly spanning it first).</summary>
		internal HTMLElementClass ElementAt(int start, int end)
		{
			HTMLElementClass found = null;
			foreach (HTMLElementClass element in All())
			{
				if (element.SourceStart == start && element.SourceEnd == end && end > start)
					return element;
				if (element.SourceStart <= start && end <= element.SourceEnd && !(start == end && (start == element.SourceStart || start == element.SourceEnd)))
					found = element;
			}
			return found;
		}

		internal void RequestScroll(int position)
		{
			if (ScrollRequested != null)
				ScrollRequested(position);
		}

		public IHTMLElement body
		{
			get { return Find("body"); }
		}

		public string readyState { get { return m_ReadyState; } }

		/// <summary>The charset of the Content-Type meta element ("" when there is none).</summary>
		public string charset
		{
			get
			{
				HTMLElementClass meta = ContentTypeMeta();
				if (meta == null)
					return "";
				if (meta.GetAttr("charset") != null)
					return meta.GetAttr("charset");
				Match match = Regex.Match(meta.GetAttr("content") ?? "", "charset\\s*=\\s*([^;\\s]+)", RegexOptions.IgnoreCase);
				return match.Success ? match.Groups[1].Value : "";
			}
			set
			{
				HTMLElementClass meta = ContentTypeMeta();
				if (meta == null)
				{
					meta = new HTMLElementClass(this, "meta");
					meta.SetAttr("http-equiv", "Content-Type");
					Find("head").InsertChild(0, meta);
				}
				if (meta.GetAttr("charset") != null)
					meta.SetAttr("charset", value);
				else
					meta.SetAttr("content", "text/html; charset=" + value);
				OnChanged();
			}
		}

		/// <summary>The bgcolor attribute of the body.</summary>
		public object bgColor
		{
			get { return Find("body").GetAttr("bgcolor") ?? ""; }
			set
			{
				Find("body").SetAttr("bgcolor", Convert.ToString(value));
				OnChanged();
			}
		}

		/// <summary>A new element of this document, not yet placed in it.</summary>
		public IHTMLElement createElement(string eTag)
		{
			return HTMLElementClass.Create(this, eTag.ToLower());
		}

		private void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		private ArrayList All()
		{
			ArrayList items = new ArrayList();
			m_Root.CollectDescendants(items);
			return items;
		}

		private HTMLElementClass Find(string name)
		{
			foreach (HTMLElementClass element in All())
			{
				if (element.Name.ToLower() == name)
					return element;
			}
			return null;
		}

		private HTMLElementClass ContentTypeMeta()
		{
			foreach (HTMLElementClass element in All())
			{
				if (element.Name.ToLower() == "meta" && (element.GetAttr("charset") != null || string.Compare(element.GetAttr("http-equiv"), "content-type", true) == 0))
					return element;
			}
			return null;
		}

		/// <summary>Adds a missing html, head or body element; returns whether it added one.</summary>
		private bool Normalize()
		{
			HTMLElementClass html = Find("html");
			bool changed = false;
			if (html == null)
			{
				html = new HTMLElementClass(this, "HTML");
				for (int i = m_Root.Children.Count - 1; i >= 0; i--)
				{
					string text = m_Root.Children[i] as string;
					if (text != null && text.StartsWith("<!"))
						continue;
					html.InsertChild(0, m_Root.Children[i]);
					m_Root.Children.RemoveAt(i);
				}
				m_Root.AppendChild(html);
				changed = true;
			}
			HTMLElementClass head = Find("head");
			HTMLElementClass body = Find("body");
			if (body == null)
			{
				body = new HTMLElementClass(this, "BODY");
				for (int i = html.Children.Count - 1; i >= 0; i--)
				{
					if (html.Children[i] != head)
					{
						body.InsertChild(0, html.Children[i]);
						html.Children.RemoveAt(i);
					}
				}
				html.AppendChild(body);
				changed = true;
			}
			if (head == null)
			{
				html.InsertChild(0, new HTMLElementClass(this, "HEAD"));
				changed = true;
			}
			return changed;
		}
	}

	/// <summary>A forgiving HTML parser: unknown end tags are dropped, open elements close at the end.</summary>
	internal static class HTMLParser
	{
		private static readonly Regex AttributePattern = new Regex("([^\\s=/>]+)(?:\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+)))?");

		/// <summary>The top-level nodes of the HTML.</summary>
		public static ArrayList Parse(HTMLDocumentClass document, string html)
		{
			HTMLElementClass root = new HTMLElementClass(document, "#fragment");
			ArrayList open = new ArrayList();
			open.Add(root);
			int pos = 0;
			while (pos < html.Length)
			{
				HTMLElementClass current = (HTMLElementClass)open[open.Count - 1];
				int lt = html.IndexOf('<', pos);
				if (lt < 0 || lt + 1 >= html.Length)
				{
					current.AppendChild(html.Substring(pos));
					break;
				}
				if (lt > pos)
					current.AppendChild(html.Substring(pos, lt - pos));
				char next = html[lt + 1];
				if (html.Substring(lt).StartsWith("<!--"))
				{
					int end = html.IndexOf("-->", lt + 4);
					end = end < 0 ? html.Length : end + 3;
					current.AppendChild(html.Substring(lt, end - lt));
					pos = end;
				}
				else if (next == '!' || next == '?')
				{
					int end = html.IndexOf('>', lt);
					end = end < 0 ? html.Length : end + 1;
					current.AppendChild(html.Substring(lt, end - lt));
					pos = end;
				}
				else if (next == '/')
				{
					int end = html.IndexOf('>', lt);
					end = end < 0 ? html.Length : end + 1;
					string name = Regex.Match(html.Substring(lt + 2, end - lt - 2), "^[^\\s>/]*").Value.ToLower();
					for (int i = open.Count - 1; i > 0; i--)
					{
						if (((HTMLElementClass)open[i]).Name.ToLower() == name)
						{
							for (int j = open.Count - 1; j >= i; j--)
								((HTMLElementClass)open[j]).SourceEnd = end;
							open.RemoveRange(i, open.Count - i);
							break;
						}
					}
					pos = end;
				}
				else if (char.IsLetter(next))
				{
					int end = TagEnd(html, lt);
					string tag = html.Substring(lt + 1, end - lt - 2);
					string name = Regex.Match(tag, "^[^\\s>/]+").Value;
					HTMLElementClass element = HTMLElementClass.Create(document, name);
					element.SourceStart = lt;
					foreach (Match match in AttributePattern.Matches(tag.Substring(name.Length)))
					{
						string value = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Success ? match.Groups[3].Value : match.Groups[4].Success ? match.Groups[4].Value : null;
						element.Attributes.Add(new string[] { match.Groups[1].Value, value });
					}
					CloseImplicitly(open, name.ToLower(), lt);
					((HTMLElementClass)open[open.Count - 1]).AppendChild(element);
					pos = end;
					string lower = name.ToLower();
					if (element.IsVoid || tag.EndsWith("/"))
					{
						element.SourceEnd = end;
					}
					else if (lower == "script" || lower == "style")
					{
						int close = html.IndexOf("</" + lower, end, StringComparison.OrdinalIgnoreCase);
						close = close < 0 ? html.Length : close;
						if (close > end)
							element.AppendChild(html.Substring(end, close - end));
						int closeEnd = html.IndexOf('>', close);
						pos = closeEnd < 0 ? html.Length : closeEnd + 1;
						element.SourceEnd = pos;
					}
					else
					{
						open.Add(element);
					}
				}
				else
				{
					current.AppendChild("<");
					pos = lt + 1;
				}
			}
			for (int i = 1; i < open.Count; i++)
				((HTMLElementClass)open[i]).SourceEnd = html.Length;
			ArrayList nodes = new ArrayList(root.Children);
			foreach (object node in nodes)
			{
				if (node is HTMLElementClass)
					((HTMLElementClass)node).Parent = null;
			}
			return nodes;
		}

		/// <summary>The position after the '>' of the start tag at lt (a quoted attribute value may hold a '>'; as in a browser, a quote elsewhere is a plain character).</summary>
		private static int TagEnd(string html, int lt)
		{
			char quote = '\0';
			char last = '\0';
			for (int i = lt + 1; i < html.Length; i++)
			{
				char c = html[i];
				if (quote != '\0')
				{
					if (c == quote)
						quote = '\0';
				}
				else if ((c == '"' || c == '\'') && last == '=')
					quote = c;
				else if (c == '>')
					return i + 1;
				if (!char.IsWhiteSpace(c))
					last = c;
			}
			return html.Length;
		}

		/// <summary>A new li, tr, td/th, p or option ends the open element of its kind.</summary>
		private static void CloseImplicitly(ArrayList open, string name, int position)
		{
			string[] closes;
			switch (name)
			{
				case "li": closes = new string[] { "li" }; break;
				case "td":
				case "th": closes = new string[] { "td", "th" }; break;
				case "tr": closes = new string[] { "tr", "td", "th" }; break;
				case "option": closes = new string[] { "option" }; break;
				case "p": closes = new string[] { "p" }; break;
				default: return;
			}
			while (open.Count > 1)
			{
				HTMLElementClass top = (HTMLElementClass)open[open.Count - 1];
				if (Array.IndexOf(closes, top.Name.ToLower()) < 0)
					return;
				top.SourceEnd = position;
				open.RemoveAt(open.Count - 1);
			}
		}
	}
}
