// Stand-in for onlyconnect.HtmlEditor, the MSHTML-based HTML editor control: a managed control that
// holds the document's HTML in a text box, where the user edits it as text. The formatting calls
// wrap the selected HTML in the matching tags; Document and SelectedElement are mshtml stand-in
// objects over the same HTML.
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using mshtml;
using Stubs;

namespace onlyconnect
{
	public enum EncodingType
	{
		UTF8
	}

	public enum IEContextMenuType
	{
		Default,
		Control,
		Table
	}

	public class ReadyStateChangedEventArgs : EventArgs
	{
		private string m_ReadyState;

		public ReadyStateChangedEventArgs(string readyState)
		{
			m_ReadyState = readyState;
		}

		public string ReadyState { get { return m_ReadyState; } }
	}

	public delegate void ReadyStateChangedHandler(object sender, ReadyStateChangedEventArgs e);

	public class HtmlUpdateUIEventArgs : EventArgs
	{
	}

	public delegate void UpdateUIHandler(object sender, HtmlUpdateUIEventArgs e);

	public class CustomContextMenuEventArgs : EventArgs
	{
		private IEContextMenuType m_ContextMenuType;
		private Point m_PosOfContextMenu;
		private bool m_Handled = false;

		public CustomContextMenuEventArgs(IEContextMenuType contextMenuType, Point posOfContextMenu)
		{
			m_ContextMenuType = contextMenuType;
			m_PosOfContextMenu = posOfContextMenu;
		}

		public IEContextMenuType ContextMenuType { get { return m_ContextMenuType; } }

		/// <summary>Where the menu belongs, relative to the editor.</summary>
		public Point PosOfContextMenu { get { return m_PosOfContextMenu; } }

		public bool Handled
		{
			get { return m_Handled; }
			set { m_Handled = value; }
		}
	}

	public delegate void ShowCustomContextMenuDelegate(object sender, CustomContextMenuEventArgs e);

	/// <summary>The default font and colours for new text (kept for the caller).</summary>
	public class ComposeSettings
	{
		public bool Enabled { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font DefaultFont { get; set; }
	}

	public class HtmlEditor : UserControl
	{
		private static readonly int[] FontSizes = { 8, 10, 12, 14, 18, 24, 36 };
		private static readonly string[] BlockNames = { "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "td", "th", "li", "pre" };

		private TextBox m_Text;
		private HTMLDocumentClass m_Document = new HTMLDocumentClass();
		private string m_ParsedText = null;
		private string m_ReadyState = "uninitialized";
		private string m_DocumentPath = "";
		private ComposeSettings m_DefaultComposeSettings = new ComposeSettings();
		private EncodingType m_DocumentEncoding = EncodingType.UTF8;
		private bool m_IsContextMenuEnabled = true;
		private bool m_OpenLinksInNewWindow = false;
		private ArrayList m_UndoStack = new ArrayList();
		private ArrayList m_RedoStack = new ArrayList();
		private string m_LastText = "";
		private bool m_Restoring = false;

		public event UpdateUIHandler UpdateUI;
		public event ReadyStateChangedHandler ReadyStateChanged;
		public event ShowCustomContextMenuDelegate ShowCustomContextMenu;

		public HtmlEditor()
		{
			m_Text = new TextBox();
			m_Text.Multiline = true;
			m_Text.AcceptsReturn = true;
			m_Text.AcceptsTab = true;
			m_Text.WordWrap = true;
			m_Text.HideSelection = false;
			m_Text.MaxLength = int.MaxValue;
			m_Text.ScrollBars = ScrollBars.Vertical;
			m_Text.Dock = DockStyle.Fill;
			m_Text.ContextMenu = new ContextMenu();
			m_Text.TextChanged += new EventHandler(Text_TextChanged);
			m_Text.KeyUp += new KeyEventHandler(Text_KeyUp);
			m_Text.MouseUp += new MouseEventHandler(Text_MouseUp);
			m_Text.DoubleClick += new EventHandler(Text_DoubleClick);
			Controls.Add(m_Text);
			m_Document.Changed += new EventHandler(Document_Changed);
			m_Document.ScrollRequested += new HTMLDocumentClass.ScrollRequestHandler(Document_ScrollRequested);
		}

		#region settings
		public bool Border
		{
			get { return m_Text.BorderStyle != BorderStyle.None; }
			set { m_Text.BorderStyle = value ? BorderStyle.Fixed3D : BorderStyle.None; }
		}

		public ComposeSettings DefaultComposeSettings { get { return m_DefaultComposeSettings; } }

		public EncodingType DocumentEncoding
		{
			get { return m_DocumentEncoding; }
			set { m_DocumentEncoding = value; }
		}

		public bool IsContextMenuEnabled
		{
			get { return m_IsContextMenuEnabled; }
			set { m_IsContextMenuEnabled = value; }
		}

		/// <summary>Whether the editor takes part in the focus order.</summary>
		public bool IsActivationEnabled
		{
			get { return m_Text.TabStop; }
			set { m_Text.TabStop = value; }
		}

		/// <summary>Whether the user may edit the document.</summary>
		public bool IsDesignMode
		{
			get { return !m_Text.ReadOnly; }
			set { m_Text.ReadOnly = !value; }
		}

		public bool OpenLinksInNewWindow
		{
			get { return m_OpenLinksInNewWindow; }
			set { m_OpenLinksInNewWindow = value; }
		}
		#endregion

		#region document
		public void LoadDocument(string html)
		{
			m_DocumentPath = "";
			// No HTML at all (an unset signature, say) is an empty document.
			Load(html ?? "");
		}

		/// <summary>Loads a file path, file: URL or web address.</summary>
		public void LoadUrl(string url)
		{
			string path = HtmlSource.LocalPath(url);
			string html = HtmlSource.Read(url);
			m_DocumentPath = path ?? url;
			Load(html);
		}

		public string GetDocumentPath()
		{
			return m_DocumentPath;
		}

		public string ReadyState { get { return m_ReadyState; } }

		public bool IsReady { get { return m_ReadyState == "complete"; } }

		/// <summary>The document's HTML (with html, head and body elements).</summary>
		public string HTML
		{
			get { return m_Text.Text; }
			set { LoadDocument(value); }
		}

		public object Document
		{
			get { return ParsedDocument(); }
		}

		/// <summary>The element that holds the selection (the table itself when a table is selected).</summary>
		public IHTMLElement SelectedElement
		{
			get { return ParsedDocument().ElementAt(m_Text.SelectionStart, m_Text.SelectionStart + m_Text.SelectedText.Length); }
		}

		/// <summary>True when the selection is a table, not a place in one of its cells.</summary>
		public bool IsTableSelected
		{
			get
			{
				IHTMLElement element = SelectedElement;
				return element != null && element.tagName == "TABLE";
			}
		}

		/// <summary>The HTML of the selection (of the selected table); setting it replaces the selection.</summary>
		public string SelectedHTML
		{
			get
			{
				int start, end;
				GetSelection(out start, out end);
				return m_Text.Text.Substring(start, end - start);
			}
			set { WriteHTML(value); }
		}

		/// <summary>Writes HTML in place of the selection (or at the caret).</summary>
		public void WriteHTML(string html)
		{
			int start, end;
			GetSelection(out start, out end);
			Replace(start, end, html, start + html.Length, 0);
		}

		/// <summary>Writes text (HTML-encoded) in place of the selection.</summary>
		public void WriteString(string text)
		{
			WriteHTML(WebUtility.HtmlEncode(text));
		}

		public bool SaveAs(string path, bool showDialog)
		{
			if (showDialog)
			{
				SaveFileDialog dialog = new SaveFileDialog();
				dialog.FileName = path;
				dialog.Filter = "HTML (*.htm;*.html)|*.htm;*.html|*.*|*.*";
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return false;
				path = dialog.FileName;
			}
			File.WriteAllText(path, m_Text.Text, Encoding.UTF8);
			return true;
		}

		/// <summary>Prints the document into the print-out folder (there is no print dialog here).</summary>
		public void Print(bool showDialog)
		{
			PrintOut.WriteHtmlJob("editor", m_Text.Text);
		}
		#endregion

		#region editing
		public bool Undo()
		{
			if (m_UndoStack.Count == 0)
				return false;
			m_RedoStack.Add(m_Text.Text);
			Restore(m_UndoStack);
			return true;
		}

		public bool Redo()
		{
			if (m_RedoStack.Count == 0)
				return false;
			m_UndoStack.Add(m_Text.Text);
			Restore(m_RedoStack);
			return true;
		}

		public bool CanUndo { get { return m_UndoStack.Count > 0; } }
		public bool CanRedo { get { return m_RedoStack.Count > 0; } }
		public bool CanCut { get { return IsDesignMode && m_Text.SelectionLength > 0; } }
		public bool CanCopy { get { return m_Text.SelectionLength > 0; } }
		public bool CanPaste { get { return IsDesignMode && Clipboard.ContainsText(); } }

		public bool Copy()
		{
			if (!CanCopy)
				return false;
			m_Text.Copy();
			return true;
		}

		public bool Cut()
		{
			if (!CanCut)
				return false;
			m_Text.Cut();
			return true;
		}

		public bool Paste()
		{
			if (!CanPaste)
				return false;
			m_Text.Paste();
			return true;
		}

		public bool SelectAll()
		{
			m_Text.SelectAll();
			OnUpdateUI();
			return true;
		}

		public void ClearSelection()
		{
			m_Text.SelectionLength = 0;
			OnUpdateUI();
		}

		public void DeleteSelection()
		{
			WriteHTML("");
		}

		/// <summary>Makes the selected text a link to the address it reads.</summary>
		public void SetHyperLink()
		{
			string text = SelectedHTML;
			if (text != "")
				WrapSelection("<a href=\"" + WebUtility.HtmlDecode(text).Trim().Replace("\"", "%22") + "\">", "</a>");
		}

		/// <summary>Lets the user choose a picture file and writes an img element for it.</summary>
		public void SetImage()
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Images|*.gif;*.jpg;*.jpeg;*.png;*.bmp|*.*|*.*";
			if (dialog.ShowDialog(this) == DialogResult.OK)
				WriteHTML("<img src=\"" + new Uri(dialog.FileName).AbsoluteUri + "\">");
		}

		public void InsertHorizontalRule()
		{
			WriteHTML("<hr>");
		}

		public void InDent()
		{
			int start, end;
			GetSelection(out start, out end);
			if (start == end)
			{
				HTMLElementClass block = Closest(BlockNames);
				if (block == null)
					return;
				start = block.SourceStart;
				end = block.SourceEnd;
			}
			WrapRange(start, end, "<blockquote>", "</blockquote>");
		}

		public void OutDent()
		{
			HTMLElementClass quote = Closest("blockquote");
			if (quote != null)
				Unwrap(quote);
		}
		#endregion

		#region formatting
		public bool SetSelectionBold()
		{
			return SetStyle("b", !SelectionFont.Bold, "b", "strong");
		}

		public bool SetSelectionItalic()
		{
			return SetStyle("i", !SelectionFont.Italic, "i", "em");
		}

		/// <summary>Removes the inline formatting tags inside the selection.</summary>
		public bool ClearSelectionFormatting()
		{
			int start, end;
			GetSelection(out start, out end);
			if (start == end)
				return false;
			string html = Regex.Replace(m_Text.Text.Substring(start, end - start), "</?(b|i|u|strong|em|font|span)\\b[^>]*>", "", RegexOptions.IgnoreCase);
			Replace(start, end, html, start, html.Length);
			return true;
		}

		/// <summary>The font at the selection, from the enclosing font, b, i, u elements and the document's default font.</summary>
		public Font SelectionFont
		{
			get
			{
				string family = null;
				float size = 0;
				FontStyle style = FontStyle.Regular;
				for (HTMLElementClass element = SelectedElementClass; element != null; element = element.Parent)
				{
					string name = element.Name.ToLower();
					if (name == "b" || name == "strong" || name == "th" || (name.Length == 2 && name[0] == 'h' && char.IsDigit(name[1])))
						style |= FontStyle.Bold;
					else if (name == "i" || name == "em")
						style |= FontStyle.Italic;
					else if (name == "u")
						style |= FontStyle.Underline;
					if (family == null && name == "font" && element.GetAttr("face") != null)
						family = element.GetAttr("face").Split(',')[0].Trim();
					if (size == 0 && name == "font" && element.GetAttr("size") != null)
						size = HtmlSizeToPoints(element.GetAttr("size"));
				}
				FontFamily fontFamily = m_Document.Font.FontFamily;
				if (family != null)
				{
					try
					{
						fontFamily = new FontFamily(family);
					}
					catch (ArgumentException)
					{
					}
				}
				return new Font(fontFamily, size != 0 ? size : m_Document.Font.SizeInPoints, style, GraphicsUnit.Point);
			}
			set
			{
				int start, end;
				GetSelection(out start, out end);
				if (value == null || start == end)
					return;
				Font current = SelectionFont;
				SetStyle("b", value.Bold, "b", "strong");
				SetStyle("i", value.Italic, "i", "em");
				SetStyle("u", value.Underline, "u");
				if (current.FontFamily.Name != value.FontFamily.Name || PointsToHtmlSize(current.SizeInPoints) != PointsToHtmlSize(value.SizeInPoints))
					WrapSelection("<font face=\"" + value.FontFamily.Name + "\" size=\"" + PointsToHtmlSize(value.SizeInPoints) + "\">", "</font>");
			}
		}

		/// <summary>The colour of the nearest enclosing font element (black without one).</summary>
		public Color SelectionForeColor
		{
			get
			{
				for (HTMLElementClass element = SelectedElementClass; element != null; element = element.Parent)
				{
					if (element.Name.ToLower() == "font" && element.GetAttr("color") != null)
						return ColorTranslator.FromHtml(element.GetAttr("color"));
				}
				return Color.Black;
			}
			set
			{
				if (!value.IsEmpty)
					WrapSelection("<font color=\"" + ToHtml(value) + "\">", "</font>");
			}
		}

		/// <summary>The background colour of the nearest enclosing element that sets one (empty without one).</summary>
		public Color SelectionBackColor
		{
			get
			{
				for (HTMLElementClass element = SelectedElementClass; element != null; element = element.Parent)
				{
					Match match = Regex.Match(element.GetAttr("style") ?? "", "background-color\\s*:\\s*([^;]+)", RegexOptions.IgnoreCase);
					if (match.Success)
						return ColorTranslator.FromHtml(match.Groups[1].Value.Trim());
					if (element.GetAttr("bgcolor") != null)
						return ColorTranslator.FromHtml(element.GetAttr("bgcolor"));
				}
				return Color.Empty;
			}
			set
			{
				if (!value.IsEmpty)
					WrapSelection("<span style=\"background-color: " + ToHtml(value) + "\">", "</span>");
			}
		}

		/// <summary>The alignment of the nearest enclosing element that has one; setting it aligns the enclosing paragraph (or the selection).</summary>
		public HorizontalAlignment SelectionAlignment
		{
			get
			{
				for (HTMLElementClass element = SelectedElementClass; element != null; element = element.Parent)
				{
					string align = element.GetAttr("align");
					if (align == null)
					{
						Match match = Regex.Match(element.GetAttr("style") ?? "", "text-align\\s*:\\s*(\\w+)", RegexOptions.IgnoreCase);
						align = match.Success ? match.Groups[1].Value : null;
					}
					if (align != null)
					{
						align = align.ToLower();
						return align == "center" ? HorizontalAlignment.Center : align == "right" ? HorizontalAlignment.Right : HorizontalAlignment.Left;
					}
				}
				return HorizontalAlignment.Left;
			}
			set
			{
				string align = value.ToString().ToLower();
				HTMLElementClass block = Closest(BlockNames);
				if (block != null)
				{
					block.SetAttr("align", align);
					Rewrite(block);
				}
				else if (m_Text.SelectionLength > 0)
				{
					WrapSelection("<div align=\"" + align + "\">", "</div>");
				}
			}
		}

		/// <summary>Whether the selection is in a numbered list; setting it makes or removes one.</summary>
		public bool SelectionNumbering
		{
			get { return IsInList("ol"); }
			set { SetList("ol", "ul", value); }
		}

		/// <summary>Whether the selection is in a bulleted list; setting it makes or removes one.</summary>
		public bool SelectionBullets
		{
			get { return IsInList("ul"); }
			set { SetList("ul", "ol", value); }
		}
		#endregion

		#region helpers
		private HTMLDocumentClass ParsedDocument()
		{
			if (m_ParsedText != m_Text.Text)
			{
				m_ParsedText = m_Text.Text;
				m_Document.Load(m_ParsedText);
			}
			return m_Document;
		}

		private HTMLElementClass SelectedElementClass
		{
			get { return (HTMLElementClass)SelectedElement; }
		}

		private HTMLElementClass Closest(params string[] names)
		{
			HTMLElementClass element = SelectedElementClass;
			return element == null ? null : element.Closest(names);
		}

		/// <summary>The range the editing calls work on: the selected table, or the text selection.</summary>
		private void GetSelection(out int start, out int end)
		{
			HTMLElementClass element = SelectedElementClass;
			if (element != null && element.tagName == "TABLE")
			{
				start = element.SourceStart;
				end = element.SourceEnd;
			}
			else
			{
				start = m_Text.SelectionStart;
				// Mono's SelectionLength counts each wrapped line end as a character; the selected text does not.
				end = start + m_Text.SelectedText.Length;
			}
		}

		private void Load(string html)
		{
			SetReadyState("loading");
			m_Document.Load(html);
			m_Text.Text = m_Document.Html;
			m_ParsedText = null;
			m_UndoStack.Clear();
			m_RedoStack.Clear();
			m_LastText = m_Text.Text;
			// The caret starts at the beginning of the body's content.
			int bodyStart, bodyEnd;
			InnerRange((HTMLElementClass)ParsedDocument().body, out bodyStart, out bodyEnd);
			m_Text.Select(bodyStart, 0);
			SetReadyState("complete");
		}

		private void SetReadyState(string readyState)
		{
			m_ReadyState = readyState;
			if (ReadyStateChanged != null)
				ReadyStateChanged(this, new ReadyStateChangedEventArgs(readyState));
		}

		/// <summary>Replaces a range of the HTML and selects the given range afterwards.</summary>
		private void Replace(int start, int end, string html, int selectionStart, int selectionLength)
		{
			string text = m_Text.Text;
			if (start == end && html == "")
				return;
			m_Text.Text = text.Substring(0, start) + html + text.Substring(end);
			m_Text.Select(selectionStart, selectionLength);
			OnUpdateUI();
		}

		private void WrapRange(int start, int end, string open, string close)
		{
			string inner = m_Text.Text.Substring(start, end - start);
			Replace(start, end, open + inner + close, start + open.Length, inner.Length);
		}

		/// <summary>Wraps a non-empty selection in the tags and keeps its content selected.</summary>
		private bool WrapSelection(string open, string close)
		{
			int start, end;
			GetSelection(out start, out end);
			if (start == end)
				return false;
			WrapRange(start, end, open, close);
			return true;
		}

		/// <summary>
		/// Gives the selection a style or takes it away: a tag is wrapped around it, or the enclosing
		/// style element is removed (when it holds just the selection) or closed around the selection.
		/// </summary>
		private bool SetStyle(string tag, bool on, params string[] names)
		{
			int start, end;
			GetSelection(out start, out end);
			HTMLElementClass styled = Closest(names);
			if (start == end || on == (styled != null))
				return false;
			if (on)
				return WrapSelection("<" + tag + ">", "</" + tag + ">");
			int innerStart, innerEnd;
			InnerRange(styled, out innerStart, out innerEnd);
			if (innerStart == start && innerEnd == end)
				Unwrap(styled);
			else
				WrapSelection("</" + styled.Name + ">", "<" + styled.Name + ">");
			return true;
		}

		private bool IsInList(string name)
		{
			HTMLElementClass list = Closest("ul", "ol");
			return list != null && list.Name.ToLower() == name;
		}

		private void SetList(string name, string otherName, bool on)
		{
			HTMLElementClass list = Closest("ul", "ol");
			if (on && list == null)
			{
				int start, end;
				GetSelection(out start, out end);
				WrapRange(start, end, "<" + name + "><li>", "</li></" + name + ">");
			}
			else if (on && list.Name.ToLower() == otherName)
			{
				Rewrite(list, name);
			}
			else if (!on && list != null && list.Name.ToLower() == name)
			{
				StringBuilder items = new StringBuilder();
				foreach (HTMLElementClass item in list.ChildElements("li"))
					items.Append(items.Length > 0 ? "<br>" : "").Append(item.innerHTML);
				Replace(list.SourceStart, list.SourceEnd, items.ToString(), list.SourceStart, items.Length);
			}
		}

		/// <summary>Writes the element's tags anew (after its attributes changed, or under a new name); the selection stays on the same text.</summary>
		private void Rewrite(HTMLElementClass element, string newName = null)
		{
			int innerStart, innerEnd;
			InnerRange(element, out innerStart, out innerEnd);
			if (newName != null)
				element.Name = newName;
			string startTag = element.StartTag();
			string endTag = innerEnd < element.SourceEnd ? "</" + element.Name + ">" : "";
			int shift = startTag.Length - (innerStart - element.SourceStart);
			string html = startTag + m_Text.Text.Substring(innerStart, innerEnd - innerStart) + endTag;
			Replace(element.SourceStart, element.SourceEnd, html, Math.Max(m_Text.SelectionStart + shift, element.SourceStart), m_Text.SelectedText.Length);
		}

		/// <summary>Replaces the element by its content, which stays selected.</summary>
		private void Unwrap(HTMLElementClass element)
		{
			int innerStart, innerEnd;
			InnerRange(element, out innerStart, out innerEnd);
			string inner = m_Text.Text.Substring(innerStart, innerEnd - innerStart);
			Replace(element.SourceStart, element.SourceEnd, inner, element.SourceStart, inner.Length);
		}

		/// <summary>The range of the element's content in the HTML (between its start and end tag).</summary>
		private void InnerRange(HTMLElementClass element, out int start, out int end)
		{
			string text = m_Text.Text;
			Match startTag = Regex.Match(text.Substring(element.SourceStart, element.SourceEnd - element.SourceStart), "^<[^>]*>");
			start = element.SourceStart + startTag.Length;
			end = element.SourceEnd;
			int close = text.LastIndexOf("</", end - 1, end - start, StringComparison.Ordinal);
			if (close >= start && Regex.IsMatch(text.Substring(close, end - close), "^</" + element.Name + "\\s*>$", RegexOptions.IgnoreCase))
				end = close;
		}

		private static float HtmlSizeToPoints(string size)
		{
			int value;
			if (!int.TryParse(size.Trim().TrimStart('+'), out value))
				return 0;
			if (size.Trim().StartsWith("+") || size.Trim().StartsWith("-"))
				value += 3;
			return FontSizes[Math.Max(1, Math.Min(7, value)) - 1];
		}

		private static int PointsToHtmlSize(float points)
		{
			int best = 0;
			for (int i = 1; i < FontSizes.Length; i++)
			{
				if (Math.Abs(FontSizes[i] - points) < Math.Abs(FontSizes[best] - points))
					best = i;
			}
			return best + 1;
		}

		private static string ToHtml(Color color)
		{
			return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
		}

		private void Restore(ArrayList stack)
		{
			m_Restoring = true;
			m_Text.Text = (string)stack[stack.Count - 1];
			stack.RemoveAt(stack.Count - 1);
			m_LastText = m_Text.Text;
			m_Restoring = false;
			OnUpdateUI();
		}

		private void OnUpdateUI()
		{
			if (UpdateUI != null)
				UpdateUI(this, new HtmlUpdateUIEventArgs());
		}

		private void Text_TextChanged(object sender, EventArgs e)
		{
			if (!m_Restoring && m_Text.Text != m_LastText && m_ReadyState != "loading")
			{
				m_UndoStack.Add(m_LastText);
				if (m_UndoStack.Count > 100)
					m_UndoStack.RemoveAt(0);
				m_RedoStack.Clear();
				m_LastText = m_Text.Text;
			}
			OnUpdateUI();
		}

		private void Text_KeyUp(object sender, KeyEventArgs e)
		{
			OnUpdateUI();
		}

		/// <summary>A right click asks for the context menu of what lies at the caret (a table, a form control or an image, or text).</summary>
		private void Text_MouseUp(object sender, MouseEventArgs e)
		{
			OnUpdateUI();
			if (e.Button != MouseButtons.Right || !m_IsContextMenuEnabled)
				return;
			HTMLElementClass element = SelectedElementClass;
			IEContextMenuType type = IEContextMenuType.Default;
			if (element != null && element.Closest("table") != null)
				type = IEContextMenuType.Table;
			else if (element != null && element.Closest("img", "input", "select", "textarea", "button") != null)
				type = IEContextMenuType.Control;
			CustomContextMenuEventArgs args = new CustomContextMenuEventArgs(type, PointToClient(m_Text.PointToScreen(e.Location)));
			if (ShowCustomContextMenu != null)
				ShowCustomContextMenu(this, args);
			if (!args.Handled)
			{
				ContextMenu menu = new ContextMenu();
				menu.MenuItems.Add("Cut", delegate { Cut(); }).Enabled = CanCut;
				menu.MenuItems.Add("Copy", delegate { Copy(); }).Enabled = CanCopy;
				menu.MenuItems.Add("Paste", delegate { Paste(); }).Enabled = CanPaste;
				menu.MenuItems.Add("Select all", delegate { SelectAll(); });
				menu.Show(m_Text, e.Location);
			}
		}

		private void Text_DoubleClick(object sender, EventArgs e)
		{
			OnDoubleClick(e);
		}

		/// <summary>A document-level property changed the head or the body's start tag: the caret keeps its place in the body.</summary>
		private void Document_Changed(object sender, EventArgs e)
		{
			int fromEnd = m_Text.TextLength - m_Text.SelectionStart;
			string html = m_Document.Html;
			m_Text.Text = html;
			m_Text.Select(Math.Max(0, html.Length - fromEnd), 0);
		}

		private void Document_ScrollRequested(int position)
		{
			m_Text.Select(Math.Min(position, m_Text.TextLength), 0);
			m_Text.ScrollToCaret();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			m_Text.Focus();
		}
		#endregion
	}
}
