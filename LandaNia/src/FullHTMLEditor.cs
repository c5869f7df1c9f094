/*
 * A Windows Forms control for editing one HTML document in two views: the onlyconnect HtmlEditor
 * on a design tab and the raw markup in a rich text box on a source tab. Text enters through
 * LoadText or LoadUrl, which block until the editor is ready. Switching tabs copies the markup
 * from one view into the other, and EditValue reads whichever view is active. Toolbar buttons,
 * combo boxes and a context menu turn into calls on the selection, and the editor's UpdateUI event
 * pushes the selection's state back into them. For letters and faxes the editor sits on a white
 * page whose size and margins come from the preferences singleton; for mail it fills the panel.
 * Ctrl+S is caught by an application-wide message filter and raised as SaveDocument.
 */
namespace LandaNia
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using mshtml;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Text;

	/// <summary>
	/// HTML editor control with formatting toolbars, a design view and an HTML source view.
	/// </summary>
	public class FullHTMLEditor : System.Windows.Forms.UserControl, System.Windows.Forms.IMessageFilter, LandaNia.Logic.IEditor
	{
		/// <summary>
		/// Message code checked by PreFilterMessage; the key-up and key-down codes beside it are
		/// not read in this class.
		/// </summary>
		protected static int WM_CHAR = 0x102;
		protected static int WM_KEYUP = 0x101;
		protected static int WM_KEYDOWN = 0x100;
		/// <summary>
		/// The character code that WM_CHAR carries for Ctrl+S, since S is the 19th letter.
		/// </summary>
		protected static int Ctrl_With_Key_S = 19;

		#region Inner classes

		/// <summary>
		/// A panel that hosts the HtmlEditor so a one-pixel border can be painted around it. The
		/// editor is inset by one pixel when the border is on, and docked to fill when it is off.
		/// </summary>
		private class HTMLEditorEncapsulator: System.Windows.Forms.Panel
		{
			private onlyconnect.HtmlEditor m_HtmlEditor;
			private bool m_DrawBorderAroundEditor = false;
			private System.Drawing.Color m_BorderColor;

			public HTMLEditorEncapsulator(onlyconnect.HtmlEditor htmlEditor)
			{
				this.Size = new System.Drawing.Size(100, 100);
				this.m_HtmlEditor = htmlEditor;
				this.Controls.Add(htmlEditor);
				// Assigning through the property runs PositionHTMLEditor, so the editor is docked
				// Fill from construction on.
				this.DrawBorderAroundEditor  = false;
				this.BorderColor = System.Drawing.Color.LightGray;
			}

			public bool DrawBorderAroundEditor
			{
				get
				{
					return m_DrawBorderAroundEditor;
				}
				set
				{
					// The layout is redone at once. The border itself shows only on the next
					// paint.
					m_DrawBorderAroundEditor = value;
					PositionHTMLEditor();
				}
			}

			public System.Drawing.Color BorderColor
			{
				get
				{
					return m_BorderColor;
				}
				// Does not invalidate, so a new colour appears only after the panel repaints.
				set
				{
					m_BorderColor = value;
				}
			}

			protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
			{
				base.OnPaint (e);
				if (this.DrawBorderAroundEditor)
				{
					// Width - 1 and Height - 1 keep the right and bottom edges inside the client
					// area; a 100x100 panel gets a frame from (0,0) to (99,99).
					e.Graphics.DrawRectangle(new System.Drawing.Pen(new System.Drawing.SolidBrush(this.BorderColor), 1), 0, 0, this.Width -1, this.Height - 1);
				}
			}

			private void PositionHTMLEditor()
			{
				// Dock has to be cleared first, or the Location and Size below would be
				// overridden. The 1-pixel offset and the 2-pixel shrink leave a one-pixel ring for
				// the painted frame, and anchoring on all four sides keeps that ring as the panel
				// resizes.
				if (this.DrawBorderAroundEditor)
				{
					m_HtmlEditor.Dock = System.Windows.Forms.DockStyle.None;
					m_HtmlEditor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
					m_HtmlEditor.Location = new System.Drawing.Point(1, 1);
					m_HtmlEditor.Size = new System.Drawing.Size(this.Width - 2, this.Height - 2);
				}
				else
				{
					m_HtmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
				}

			}
		}

		#endregion

		protected System.Windows.Forms.ComboBox cmbFontType;
		protected System.Windows.Forms.ComboBox cmbFontSize;
		private System.Windows.Forms.ToolBar toolBarFontOptions2;
		private System.Windows.Forms.ToolBarButton tlbarBtnFontColor;

		private System.Windows.Forms.ToolBarButton tlbarButton1;
		private System.Windows.Forms.ToolBarButton tlbarBtnCut;
		private System.Windows.Forms.ToolBarButton tlbarBtnCopy;
		private System.Windows.Forms.ToolBarButton tlbarBtnPaste;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton tlbarBtnUndo;
		private System.Windows.Forms.ToolBarButton tlbarBtnRedo;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton tlbarBold;
		private System.Windows.Forms.ToolBarButton tlbarItalic;
		private System.Windows.Forms.ToolBarButton tlbarUnderline;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton tlbarBtnAlignLeft;
		private System.Windows.Forms.ToolBarButton tlbarBtnAlignCenter;
		private System.Windows.Forms.ToolBarButton tlbarBtnAlignRight;
		private System.Windows.Forms.ToolBarButton toolBarButton5;
		private System.Windows.Forms.ToolBarButton tlbarBtnOrdered;
		private System.Windows.Forms.ToolBarButton tlbarBtnUnOrdered;
		private System.Windows.Forms.ToolBarButton tlbarBtnIndent;
		private System.Windows.Forms.ToolBarButton tlbarBtnOutdent;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private System.Windows.Forms.ToolBarButton tlbarBtnHyperLink;
		private System.Windows.Forms.ToolBarButton tlbarBtnImage;
		private System.Windows.Forms.ToolBarButton tlbarBtnHLine;
		private System.Windows.Forms.FontDialog fontDialogHTML;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ImageList imageListMenus;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem mnuCut;
		private System.Windows.Forms.MenuItem mnuCopy;
		private System.Windows.Forms.MenuItem mnuPaste;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mnuFont;
		private System.Windows.Forms.MenuItem mnuOrderedList;
		private System.Windows.Forms.MenuItem mnuUnorderedList;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem mnuObjectProperties;
	
		public event EventHandler SaveDocument;

		/// <summary>
		/// Starts as Mail, and the SendableType setter reacts only to a change. For that reason the
		/// constructor's assignment of Mail triggers nothing, and the constructor runs the layout
		/// and page sizing itself.
		/// </summary>
		private LandaNia.Data.SendableType m_SendableType = LandaNia.Data.SendableType.Mail;
		/// <summary>
		/// The white "page" shown behind the editor in letter and fax mode. It is created lazily by
		/// AdjustEditorLayout, and for other types it is taken out of the holder but kept for
		/// reuse.
		/// </summary>
		private System.Windows.Forms.Control m_DocCtrl = null;
		private System.Windows.Forms.Panel pnlHtmlEditorHolder;
		private System.Windows.Forms.ToolBar toolbarHTMLOptions;
		private System.Windows.Forms.ToolBarButton SeperatorForFormatOptions;
		private System.Windows.Forms.ContextMenu contextMnuEditor;
		private System.Windows.Forms.MenuItem mnuCompanyFields;
		private System.Windows.Forms.MenuItem mnuRecipientFields;
		private System.Windows.Forms.MenuItem mnuDocumentFields;
		private System.Windows.Forms.ToolBarButton tlbarBtnTable;
		private System.Windows.Forms.TabControl tabCtrlHtmlViewType;
		private System.Windows.Forms.TabPage tabPageDesign;
		private System.Windows.Forms.TabPage tabPageHTML;
		private LandaNia.Editors.RichTextBoxEx txtHTML;

		/// <summary>
		/// Page size in screen pixels, written only by SetPageSizeInPoints.
		/// </summary>
		private System.Drawing.Size m_PageSize;
		/// <summary>
		/// Readable page area in pixels inside the margins. Left and Top are the margin offsets,
		/// used to place the editor on the page.
		/// </summary>
		private System.Drawing.Rectangle m_ReadPageBounds;

		/// <summary>
		/// Handlers are stored so that Dispose can unsubscribe the same delegate instances from the
		/// preferences singleton.
		/// </summary>
		private System.EventHandler m_PrintPaperChanged;
		private onlyconnect.HtmlEditor htmlEditor;
		private FullHTMLEditor.HTMLEditorEncapsulator htmlEditorEnc;
		private System.EventHandler m_PaperMarginChanged;
		private bool m_CanAddOrChangeImage = true;
		public event EventHandler ContextMenusUpdated;
		private bool m_CanViewHTML = true;
		
		
		/// <summary>
		/// Order matters: InitializeComponent creates the holder panel and the source box, and
		/// InitializeOtherComponents then creates htmlEditor, which every later line relies on.
		/// </summary>
		public FullHTMLEditor()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
			InitializeOtherComponents();
			this.m_PrintPaperChanged = new System.EventHandler(this.Instance_PrintPaperSizeChanged);
			this.m_PaperMarginChanged = new System.EventHandler(this.Instance_PaperMarginChanged);
			LandaNia.Data.LandaniaPreferences.Instance.PaperMarginChanged += this.m_PaperMarginChanged;
			LandaNia.Data.LandaniaPreferences.Instance.PrintPaperSizeChanged += m_PrintPaperChanged;

			// Overrides the true value set in InitializeOtherComponents.
			htmlEditor.OpenLinksInNewWindow = false;
			Application.AddMessageFilter(this);

			this.htmlEditor.UpdateUI +=new onlyconnect.UpdateUIHandler(ExHTMLEditor_UpdateUI);
			// Activation stays off until the document reaches "interactive" or "complete";
			// htmlEditor_ReadyStateChanged turns it on.
			this.htmlEditor.IsActivationEnabled= false;
			this.htmlEditor.ReadyStateChanged+=new onlyconnect.ReadyStateChangedHandler(htmlEditor_ReadyStateChanged);
			this.htmlEditor.ShowCustomContextMenu+=new onlyconnect.ShowCustomContextMenuDelegate(htmlEditor_ShowCustomContextMenu);

			// A null argument fills both combo boxes.
			FillComboBoxesUp(null);
			// Places the editor holder either inside the design tab or directly on this control,
			// according to the current CanViewHTML value.
			OnCanViewHTMLChanged();
			this.SendableType = LandaNia.Data.SendableType.Mail;
			this.AdjustEditorLayout();
			this.SetPageSizeInPoints(new Size(595, 842));
			// Loads a blank white document and waits until the editor is ready.
			this.LoadText("");
		}	

		/// <summary>
		/// Gets or sets whether images can be added or changed;
		/// when false the image button is hidden.
		/// </summary>
		[DefaultValue(true)]
		public bool CanAddOrChangeImage
		{
			get
			{
				return m_CanAddOrChangeImage;
			}
			set
			{
				// Hides or shows the image button right away through AdjustToolBar.
				m_CanAddOrChangeImage = value;
				this.AdjustToolBar();
			}
		}

		[DefaultValue(true)]
		public bool CanViewHTML
		{
			get
			{
				return this.m_CanViewHTML;
			}
			set
			{
				// Re-parents the editor holder at once; see OnCanViewHTMLChanged.
				this.m_CanViewHTML = value;
				this.OnCanViewHTMLChanged();
			}
		}
		
		#region Overwritten protected events
		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
			// Syncs the toolbar state with the initial selection once the window handle exists.
			this.UpdateToolBars();
		}

		
		protected override void Dispose( bool disposing )
		{
			// The preferences instance and the application message filter hold references to this
			// control. Both are released here so they stop calling into it after disposal.
			if( disposing )
			{
				LandaNia.Data.LandaniaPreferences.Instance.PaperMarginChanged -= this.m_PaperMarginChanged;
				LandaNia.Data.LandaniaPreferences.Instance.PrintPaperSizeChanged -= this.m_PrintPaperChanged;
				Application.RemoveMessageFilter(this);
			}
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		/// <summary>
		/// update visible state.
		/// </summary>
		private void AdjustToolBar()
		{
			this.tlbarBtnImage.Visible = m_CanAddOrChangeImage;
		}

		private void toolbarHTMLOptions_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// The combo boxes float over the toolbar rather than living in it. They start 10 px
			// right of the separator's rectangle, and each later item follows 8 px after the
			// previous one. With the separator at X=400 and a 150 px font box, the size box starts
			// at 568.
			this.cmbFontType.Top = this.toolbarHTMLOptions.Top + 4;
			this.cmbFontSize.Top = this.toolbarHTMLOptions.Top + 4;

			this.cmbFontType.Left = this.SeperatorForFormatOptions.Rectangle.X + 10;
			this.cmbFontSize.Left = this.cmbFontType.Right + 8;
			this.toolBarFontOptions2.Left = this.cmbFontSize.Right + 8;
		}

		#region ToolBars and Menus

		/// <summary>
		/// Passing null refills both combo boxes, and passing one of them refills only that box.
		/// Only families with a regular style are listed. Sizes are stored as boxed ints, because
		/// the size handler and UpdateToolBars cast SelectedItem to int.
		/// </summary>
		protected virtual void FillComboBoxesUp(ComboBox cmbToFill)
		{
			if(cmbToFill == null || this.cmbFontType == cmbToFill)
			{
				this.cmbFontType.Items.Clear();

				foreach (FontFamily objFamily in FontFamily.Families)
				{
					if(objFamily.IsStyleAvailable(FontStyle.Regular))
						cmbFontType.Items.Add(new LandaNia.Logic.AlternateTextRepresentation(objFamily, "Name"));
				}
			}
			if(cmbToFill == null || cmbFontSize == cmbToFill)
			{
				cmbFontSize.Items.Clear();
				cmbFontSize.Items.Add(8);
				cmbFontSize.Items.Add(10);
				cmbFontSize.Items.Add(12);
				cmbFontSize.Items.Add(18);
				cmbFontSize.Items.Add(24);
				cmbFontSize.Items.Add(36);
				cmbFontSize.Items.Add(48);
			}
		}

		/// <summary>
		/// SelectedIndexChanged also fires when UpdateToolBars sets the selection from code. The
		/// focus check makes only user picks write back to the document. Any exception from
		/// building the font, such as when there is no selection font, is swallowed.
		/// </summary>
		private void cmbFontType_SelectedValueChanged(object sender, System.EventArgs e)
		{

			Font fnt = this.SelectionFont;
			FontFamily fontType = (FontFamily)((LandaNia.Logic.AlternateTextRepresentation)cmbFontType.SelectedItem).Value;
			if(this.cmbFontType.Focused)
			{
				try
				{
					this.SelectionFont = new Font(fontType,fnt.Size,fnt.Style ,fnt.Unit);
				}
				catch
				{ }
			}
		}
	
		/// <summary>
		/// Focus-gated like the font-family handler. It keeps the family, style and unit of the
		/// selection font and takes only the size from the chosen item; picking 18 on a bold Arial
		/// selection gives bold Arial at 18.
		/// </summary>
		private void cmbFontSize_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if(this.cmbFontSize.Focused)
			{
				this.SelectionFont = new Font(SelectionFont.FontFamily, (float)((int)cmbFontSize.SelectedItem),
					SelectionFont.Style, SelectionFont.Unit);
			}

		}
		
		
		/// <summary>
		/// Each branch handles one button and returns. The font is read once up front for the three
		/// style toggles.
		/// </summary>
		private void toolbarHTMLOptions_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			Font font  = this.SelectionFont;

			if(e.Button == this.tlbarBtnCopy) {Copy(); return;}
			if(e.Button == this.tlbarBtnPaste){Paste();return;}
			if(e.Button == this.tlbarBtnCut){Cut();return;}

			if(e.Button ==  tlbarBtnAlignLeft){	SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left; return;}
			if(e.Button == tlbarBtnAlignCenter ){SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;return;}
			if(e.Button == tlbarBtnAlignRight){SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Right;return;}

			if(e.Button == tlbarBtnHyperLink) {this.AddHyperLink(); return;}
			if(e.Button == this.tlbarBtnImage) {this.AddImage();return;}
			if(e.Button == this.tlbarBtnUndo) {this.Undo();return;}
			if(e.Button == tlbarBtnRedo) {this.Redo(); return;}
			if(e.Button == this.tlbarBtnIndent){this.Indent(); return;}
			if(e.Button == this.tlbarBtnOutdent){this.OutDent(); return;}
			if(e.Button == this.tlbarBtnHLine){this.InsertHorizontalLine(); return;}
			if(e.Button == this.tlbarBtnTable){this.InsertOrChangeSelectedTable(); return;}
			if(e.Button == tlbarBold){ 
				// The button's Pushed state is taken as the wanted state: the style bit is ORed in
				// when pushed and masked out otherwise. Unpushing Bold on Bold|Italic (1|2 = 3)
				// gives 3 & ~1 = 2, which is Italic alone.
				FontStyle style = (FontStyle)(tlbarBold.Pushed ? (int)font.Style | (int)FontStyle.Bold : (int)font.Style & ~(int)FontStyle.Bold);														 
				Font newFont = new Font(font.FontFamily, font.Size, style,font.Unit);
				this.SelectionFont = newFont;
				return;
			}
			if(e.Button == tlbarItalic) { 
				FontStyle style = (FontStyle)(tlbarItalic.Pushed ? (int)font.Style | (int)FontStyle.Italic : (int)font.Style & ~(int)FontStyle.Italic);
				this.SelectionFont = new Font(font.FontFamily, font.Size, style,font.Unit);
				return;
			}
			if(e.Button == tlbarUnderline) {			
				FontStyle style = (FontStyle)(tlbarUnderline.Pushed ? (int)font.Style | (int)FontStyle.Underline : (int)font.Style & ~(int)FontStyle.Underline);
				this.SelectionFont =new Font(font.FontFamily, font.Size, style,font.Unit);
				return;
			}
			// List toggles likewise pass the button's Pushed state straight to the selection.
			if(e.Button ==this.tlbarBtnOrdered) {this.SelectionNumbering = this.tlbarBtnOrdered.Pushed;  return;}
			if(e.Button == tlbarBtnUnOrdered) { this.SelectionBullets = this.tlbarBtnUnOrdered.Pushed; return;	}

		}

		private void toolBarFontOptions2_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			Font font  = this.SelectionFont;
			
			// Opens a colour dialog seeded with the current selection colour; cancelling leaves
			// the colour unchanged.
			if(e.Button == this.tlbarBtnFontColor)
			{
				ColorDialog colorDialog = new ColorDialog();
				colorDialog.Color = this.SelectionForeColor;
				if(colorDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					this.SelectionForeColor  =colorDialog.Color;
				}
				return;
			}
		}

		/// <summary>
		/// Mirrors the selection into the toolbars; it is called on every editor UpdateUI. Undo and
		/// Redo availability follows the active view through CanUndo and CanRedo. The three
		/// alignment buttons come from one value, so at most one of them is pushed. Font-dependent
		/// parts are skipped when no selection font exists.
		/// </summary>
		private  void UpdateToolBars()
		{	
			Font font =this.SelectionFont;
			HorizontalAlignment hAlign  = SelectionAlignment;
			this.tlbarBtnUndo.Enabled = CanUndo();
			this.tlbarBtnRedo.Enabled = CanRedo();
			SetPushedValue(this.tlbarBtnAlignLeft, hAlign == HorizontalAlignment.Left);
			SetPushedValue(this.tlbarBtnAlignCenter, hAlign == HorizontalAlignment.Center);
			SetPushedValue(this.tlbarBtnAlignRight, hAlign == HorizontalAlignment.Right);
			SetPushedValue(this.tlbarBtnUnOrdered, this.SelectionBullets);
			SetPushedValue(this.tlbarBtnOrdered,this.SelectionNumbering);

			if(font != null)
			{
				SetPushedValue(this.tlbarBold,font.Bold);
				SetPushedValue(this.tlbarItalic,font.Italic);
				SetPushedValue(this.tlbarUnderline,font.Underline);
				FontFamily fontFam = this.cmbFontType.SelectedItem == null ? null :(FontFamily)((LandaNia.Logic.AlternateTextRepresentation)this.cmbFontType.SelectedItem).Value;
				// The combo boxes are rewritten only when they differ. Because they are not
				// focused at this point, their change handlers do not write back into the
				// document.
				if(fontFam == null || !fontFam.Equals(font.FontFamily))
				{
					cmbFontType.SelectedItem = new     LandaNia.Logic.AlternateTextRepresentation(font.FontFamily,"");
				}
		
				// The font size is truncated to int before comparing and selecting, so a
				// 10.5-point selection is matched against 10.
				if(this.cmbFontSize.SelectedItem == null || !((int)this.cmbFontSize.SelectedItem).Equals((int)font.Size))
				{			
					this.cmbFontSize.SelectedItem = (int)font.Size;
				}			
			}
		}
		/// <summary>
		/// Writes Pushed only when it actually differs from the wanted state.
		/// </summary>
		private void SetPushedValue(ToolBarButton tlBarBtn, bool newPushState)
		{
			if(tlBarBtn.Pushed != newPushState)
			{
				tlBarBtn.Pushed = newPushState;
			}
		}

		private void ExHTMLEditor_UpdateUI(object sender, onlyconnect.HtmlUpdateUIEventArgs e)
		{
			this.UpdateToolBars();
		}

		#endregion		

		/// <summary>
		/// Runs for both "interactive" and "complete", so the body can execute twice per load.
		/// </summary>
		private void htmlEditor_ReadyStateChanged(object sender, onlyconnect.ReadyStateChangedEventArgs e)
		{
			if(e.ReadyState  == "complete" || e.ReadyState == "interactive" )
			{
				if(!htmlEditor.IsActivationEnabled)
				{
					// Activation was held off since construction and is enabled once content
					// exists.
					htmlEditor.IsActivationEnabled = true;
				}

				// Scrolls the first element of the body to the top of the view, then copies the
				// loaded markup into the source box so the HTML tab starts in sync.
				mshtml.IHTMLElementCollection allBodyElements =  (mshtml.IHTMLElementCollection)((DispHTMLDocument)htmlEditor.Document).body.all;
				System.Collections.IEnumerator it = allBodyElements.GetEnumerator();
				it.MoveNext();
				if(it.Current != null)
				{
					((mshtml.IHTMLElement)it.Current).scrollIntoView(true);
				}
				this.txtHTML.Text = htmlEditor.HTML;
			}
		}


		protected virtual  void OnSaveDocument()
		{
			if(this.SaveDocument != null)
			{
				this.SaveDocument(this, new EventArgs());
			}
		}

		private void OnCanViewHTMLChanged()
		{
			// When the source view is allowed, the holder goes into the design tab and the tab
			// control becomes the visible child. Otherwise the tab control is detached and the
			// holder sits directly on this control, so the source view cannot be reached.
			if(m_CanViewHTML )
			{
				if(this.pnlHtmlEditorHolder.Parent != null)
				{
					this.pnlHtmlEditorHolder.Parent.Controls.Remove(this.pnlHtmlEditorHolder);
				}
				this.tabPageDesign.Controls.Add(this.pnlHtmlEditorHolder);
				this.tabCtrlHtmlViewType.Parent = this;
				this.tabCtrlHtmlViewType.BringToFront();
				return;
			}

			if(this.pnlHtmlEditorHolder.Parent != null)
			{
				this.pnlHtmlEditorHolder.Parent.Controls.Remove(this.pnlHtmlEditorHolder);
			}
			if(this.tabCtrlHtmlViewType.Parent != null)
			{
				this.tabCtrlHtmlViewType.Parent.Controls.Remove(this.tabCtrlHtmlViewType);
			}
			this.pnlHtmlEditorHolder.Parent = this;
			this.pnlHtmlEditorHolder.BringToFront();
		}

		/// <summary>
		/// Switching to design reparses the source box text through LoadText, which blocks until
		/// the editor is ready, so source edits become the document. Switching to HTML copies the
		/// current document markup into the box.
		/// </summary>
		private void tabCtrlHtmlViewType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.tabCtrlHtmlViewType.SelectedTab  == this.tabPageDesign)
			{
				this.LoadText(this.txtHTML.Text);
				this.htmlEditor.Select();
			}
			else if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageHTML)
			{
				this.txtHTML.Text = this.htmlEditor.HTML;
			}

			// Formatting controls act only on the design editor, so they are enabled only while
			// the design tab is shown.
			this.toolbarHTMLOptions.Enabled  = this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign;
			this.toolBarFontOptions2.Enabled  = this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign;
			this.cmbFontSize.Enabled = this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign;
			this.cmbFontType.Enabled = this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign;
		}

		/// <summary>
		/// Only table and control context menus are replaced by contextMnuEditor; every other type
		/// is left unhandled here.
		/// </summary>
		private void htmlEditor_ShowCustomContextMenu(object sender, onlyconnect.CustomContextMenuEventArgs e)
		{
			if(e.ContextMenuType == onlyconnect.IEContextMenuType.Table || 
				e.ContextMenuType == onlyconnect.IEContextMenuType.Control ) 
			{
				if(this.contextMnuEditor != null)
				{
					// The event's position is relative to the editor. Its origin is mapped to
					// screen and then to this control's client space and added to that position.
					// An editor at (10,60) with a click at (5,7) shows the menu at (15,67).
					System.Drawing.Point cliEditorPos = this.htmlEditor.PointToScreen(new System.Drawing.Point(0,0));
					cliEditorPos = this.PointToClient(cliEditorPos);
					System.Drawing.Point Offset = e.PosOfContextMenu;
					Offset.Offset(cliEditorPos.X, cliEditorPos.Y);
					this.contextMnuEditor.Show(this, Offset );
					e.Handled = true;
				}
			}		
		}

		#region Size and autoChanges

		/// <summary>
		/// In page mode the page is re-centred in the holder's client width and the editor moved to
		/// keep its left-margin offset. A holder 800 px wide with a 595 px page puts the page at
		/// 102; with a 72 px left margin the editor goes to 174.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			if(this.m_DocCtrl != null)
			{
				this.m_DocCtrl.Left = (this.pnlHtmlEditorHolder.ClientSize.Width - this.m_DocCtrl.Width)/2;
				this.htmlEditorEnc.Left = this.m_DocCtrl.Left + this.ReadPageBounds.Left;
			}
		
		}

		/// <summary>
		/// Re-runs the centring, since sizes can change while the control is hidden.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			this.OnSizeChanged(new EventArgs());
		}

		private System.Drawing.Size PageSize
		{
			get
			{
				return this.m_PageSize;
			}
		}
	
		private System.Drawing.Rectangle ReadPageBounds
		{
			get
			{
				return this.m_ReadPageBounds;
			}
		}	

		/// <summary>
		/// Sets the page size, given in points, in screen pixels, and the readable bounds inside the
		/// margins: the fax margins for faxes, the paper margins otherwise.
		/// </summary>
		private void SetPageSizeInPoints(System.Drawing.Size pointsSize)
		{
			LandaNia.Data.PaperMargin margin = this.SendableType == LandaNia.Data.SendableType.Fax ?
				LandaNia.Data.LandaniaPreferences.Instance.FaxPageMargins : LandaNia.Data.LandaniaPreferences.Instance.PaperMargin;
			using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
			{
				this.m_PageSize = new System.Drawing.Size((int)LandaNia.Logic.UnitConversions.FromPointToPixel(pointsSize.Width, g), (int)LandaNia.Logic.UnitConversions.FromPointToPixel(pointsSize.Height, g));
				int left = (int)LandaNia.Logic.UnitConversions.FromPointToPixel(margin.Left, g);
				int top = (int)LandaNia.Logic.UnitConversions.FromPointToPixel(margin.Top, g);
				int right = (int)LandaNia.Logic.UnitConversions.FromPointToPixel(margin.Right, g);
				int bottom = (int)LandaNia.Logic.UnitConversions.FromPointToPixel(margin.Bottom, g);
				// Readable width and height are the page minus both opposite margins; a 794 px
				// page with 76 px left and right margins gives 642 px.
				this.m_ReadPageBounds = new System.Drawing.Rectangle(left, top, this.m_PageSize.Width - left - right, this.m_PageSize.Height - top - bottom);
			}
		}

		#endregion

		#region General Editing

		private void AdjustEditorLayout()
		{
			// Letter and fax show a page: a white control 20 px below the holder's top, as wide as
			// the page and as tall as the holder minus that offset. The editor wrapper is placed
			// inside the readable bounds with a border. Both are anchored top and bottom, so
			// height follows resizing while OnSizeChanged handles horizontal centring.
			if(SendableType == LandaNia.Data.SendableType.Letter || this.SendableType == LandaNia.Data.SendableType.Fax )
			{
				int topOffset = 20;
				if(this.m_DocCtrl == null)
				{
					this.m_DocCtrl = new System.Windows.Forms.Control();
				}
				if(this.m_DocCtrl.Parent == null)
				{
					// The page control is added after the editor wrapper, which puts it lower in
					// the z-order so the editor is drawn over it.
					this.pnlHtmlEditorHolder.Controls.Add(this.m_DocCtrl);
				}
				this.m_DocCtrl.BackColor = System.Drawing.Color.White;
				this.m_DocCtrl.Width = PageSize.Width ;
				this.m_DocCtrl.Height = this.pnlHtmlEditorHolder.ClientSize.Height - topOffset;
				this.m_DocCtrl.Location = new System.Drawing.Point((this.Width - this.m_DocCtrl.Width)/2,topOffset);
				this.m_DocCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
				this.htmlEditorEnc.DrawBorderAroundEditor = true;
				this.htmlEditorEnc.Dock  = DockStyle.None;
				this.htmlEditorEnc.Location = new System.Drawing.Point(this.m_DocCtrl.Left  + this.ReadPageBounds.Left, this.m_DocCtrl.Top + this.ReadPageBounds.Top);
				this.htmlEditorEnc.Width = this.ReadPageBounds.Width;
				// Height is the page height minus only the top margin.
				this.htmlEditorEnc.Height = this.m_DocCtrl.Height  - this.ReadPageBounds.Top;
				this.htmlEditorEnc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
			}
			else
			{
				// Other types drop the page: the editor fills the holder and the page control
				// leaves the holder but stays in the field.
				this.htmlEditorEnc.DrawBorderAroundEditor = false;
				this.htmlEditorEnc.Dock  = DockStyle.Fill;
				if(this.m_DocCtrl != null)
				{
					this.pnlHtmlEditorHolder.Controls.Remove(this.m_DocCtrl);
				}
			}
		}
		
		private void OnSendableTypeChanged()
		{
			// Fax size comes from the fax preferences, letter size from the print paper size, and
			// mail uses a fixed 595 x 842 points. Any other type keeps the previous page size, but
			// the layout is still redone.
			if(this.SendableType == LandaNia.Data.SendableType.Fax)
			{
				this.SetPageSizeInPoints(LandaNia.Data.LandaniaPreferences.Instance.FaxPageSize);
			}
			else if(this.SendableType == LandaNia.Data.SendableType.Letter)
			{
				this.SetPageSizeInPoints(new System.Drawing.Size(LandaNia.Data.LandaniaPreferences.Instance.PrintPaperSize.Width, LandaNia.Data.LandaniaPreferences.Instance.PrintPaperSize.Height));
			}
			else if(this.SendableType == LandaNia.Data.SendableType.Mail)
			{
				this.SetPageSizeInPoints(new System.Drawing.Size(595, 842));
			
			}
			this.AdjustEditorLayout();
		}

		public LandaNia.Data.SendableType SendableType
		{
			get{ return m_SendableType;}
			set
			{
				// Assigning the same value does nothing, including the page and layout
				// recalculation.
				if(value != m_SendableType) 
				{
					m_SendableType = value;
					OnSendableTypeChanged();
				}
			}
		}

		/// <summary>
		/// Sees every message posted to this thread's message loop while registered. Only a WM_CHAR
		/// of 19 with the editor as the active control raises SaveDocument. Returning false lets
		/// every message, including that one, continue to its target.
		/// </summary>
		public virtual bool PreFilterMessage(ref Message m)
		{
		
			if(m.Msg == FullHTMLEditor.WM_CHAR)
			{
				if(m.WParam.ToInt32() == FullHTMLEditor.Ctrl_With_Key_S && this.ActiveControl == this.htmlEditor)
				{
					this.OnSaveDocument();
				}
			}
			return false;
		}

		/// <summary>
		/// saves the current html to an html file.
		/// </summary>
		/// <param name="DefaultPath">the path where the filename should lay</param>
		/// <returns></returns>
		public bool SaveAs(string DefaultPath)
		{
			return this.htmlEditor.SaveAs(DefaultPath, false);
		}


		/// <summary>
		/// Undos the last command if possible.
		/// </summary>
		/// <returns></returns>
		public bool Undo()
		{
			if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
			{
				return this.htmlEditor.Undo();
			}
			this.txtHTML.Undo();
			return true;
		}

		/// <summary>
		/// Redos the last command when possible.
		/// </summary>
		/// <returns></returns>
		public bool Redo()
		{
			if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
			{
				return this.htmlEditor.Redo();
			}
			this.txtHTML.Redo();
			return true;
		}



		/// <summary>
		/// true if there is a selection and a cut operation is possible
		/// </summary>
		/// <returns></returns>
		public bool CanCut()
		{
			if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
			{
				return this.htmlEditor.CanCut;
			}
			// In source view Cut and Copy count as possible only when some text is selected.
			if(this.txtHTML.SelectedText == null) return false;
			return this.txtHTML.SelectedText.Length  > 0;
		}
		/// <summary>
		/// Returns true if a paste operation is possible.
		/// </summary>
		/// <returns></returns>
		public bool CanPaste()
		{
			if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
			{
				return this.htmlEditor.CanPaste; 
			}
			// In source view Paste is always reported as possible.
			return true;
		}

		/// <summary>
		/// returns true if a copy operation is possible
		/// </summary>
		/// <returns></returns>
		public bool CanCopy()
		{
			if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
			{
				return this.htmlEditor.CanCopy;
			}
			if(this.txtHTML.SelectedText == null) return false;
			return this.txtHTML.SelectedText.Length  > 0;
		}
	
		/// <summary>
		/// returns true if we can undo something
		/// </summary>
		/// <returns></returns>
		public bool CanUndo()
		{
			if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
			{
				return this.htmlEditor.CanUndo;
			}
			return this.txtHTML.CanUndo;
		}

		/// <summary>
		/// returns true if redo is possible.
		/// </summary>
		/// <returns></returns>
		public bool CanRedo()
		{
			if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
			{
				return this.htmlEditor.CanRedo;
			}
			return this.txtHTML.CanRedo;
		}

		/// <summary>
		/// copies the selection to the clipboard.
		/// </summary>
		/// <returns></returns>
		public bool Copy()
		{
			if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
			{
				return this.htmlEditor.Copy();
			}
			this.txtHTML.Copy();
			return true;
		}

		/// <summary>
		/// copies the content of the clipboard to the document using the position of the cursor
		/// </summary>
		/// <returns></returns>
		public bool Paste()
		{
			if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
			{
				return this.htmlEditor.Paste();
			}
			this.txtHTML.Paste();
			return true;
		}

		/// <summary>
		/// copies the current selection to the clibboard and clears the current selection.
		/// </summary>
		/// <returns></returns>
		public bool Cut()
		{		
			if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
			{
				return this.htmlEditor.Cut();
			}
			this.txtHTML.Cut();
			return true;
		}

		/// <summary>
		/// These formatting calls and the Selection properties below always go to the design
		/// editor, whichever tab is shown.
		/// </summary>
		public bool SetSelectionBold()
		{
			return this.htmlEditor.SetSelectionBold();
		}

		public bool SetSelectionItalic()
		{
			return this.htmlEditor.SetSelectionItalic();
		}

		public bool ClearSelectionFormatting()
		{
			return this.htmlEditor.ClearSelectionFormatting();
		}

		public System.Drawing.Color SelectionBackColor
		{
			get
			{
				return this.htmlEditor.SelectionBackColor;
			}
			set
			{
				this.htmlEditor.SelectionBackColor = value;
			}
		}
	
		public System.Drawing.Color SelectionForeColor
		{
			get
			{
				return this.htmlEditor.SelectionForeColor;
			}
			set
			{
				this.htmlEditor.SelectionForeColor = value;
			}
		}


		public System.Drawing.Font SelectionFont
		{
			get
			{
				return this.htmlEditor.SelectionFont;
			}
			set
			{
				this.htmlEditor.SelectionFont  = value;
			}
		}

		public System.Windows.Forms.HorizontalAlignment SelectionAlignment
		{
			get
			{
				return this.htmlEditor.SelectionAlignment;
			}
			set
			{
				this.htmlEditor.SelectionAlignment = value;
			}
		}

		public bool SelectionNumbering
		{
			get
			{
				return htmlEditor.SelectionNumbering;
			}
			set 
			{
				this.htmlEditor.SelectionNumbering  = value;
			}
		}

		public bool SelectionBullets
		{
			get
			{
				return this.htmlEditor.SelectionBullets;
			}
			set 
			{
				this.htmlEditor.SelectionBullets = value;
			}
		}

		/// <summary>
		/// Inserts an horizontal line on the current selection position.
		/// </summary>
		public void InsertHorizontalLine()
		{
			this.htmlEditor.InsertHorizontalRule();
		}

		/// <summary>
		/// returns the ReadyState of the document.
		/// </summary>
		public string ReadyState
		{
			get
			{
				return htmlEditor.ReadyState;
			}
		}

		/// <summary>
		/// increases indenting.
		/// </summary>
		public void Indent()
		{
			this.htmlEditor.InDent();
		}
		
		/// <summary>
		/// decreases indenting.
		/// </summary>
		public void OutDent()
		{
			this.htmlEditor.OutDent();
		}

		/// <summary>
		/// inserts a new table at the current selection position or changes the selected table.
		/// </summary>
		public void InsertOrChangeSelectedTable()
		{		
			TableEditor insTable = new TableEditor();
			if(this.htmlEditor.SelectedElement != null &&
				this.htmlEditor.SelectedElement.tagName.ToLower() == "table")
			{
				insTable.TableCode = (HTMLTable)this.htmlEditor.SelectedElement;
			}
			else
			{
				insTable.TableCode = (HTMLTable)((DispHTMLDocument)this.htmlEditor.Document).createElement("table");
			}	
			if(DialogResult.OK == insTable.ShowDialog())
			{
				if(!htmlEditor.IsTableSelected)
				{
					string toInsert = ((DispHTMLTable)insTable.TableCode).outerHTML;
					this.htmlEditor.SelectedHTML = ((DispHTMLTable)insTable.TableCode).outerHTML;
				}
				else
				{
					this.htmlEditor.WriteHTML(((DispHTMLTable)insTable.TableCode).outerHTML);
				}
			}
		}
		/// <summary>
		/// selects the whole document.
		/// </summary>
		/// <returns></returns>
		public bool SelectAll()
		{
			return htmlEditor.SelectAll();
		}

		/// <summary>
		/// Clears the selection in the document.
		/// </summary>
		public void ClearSelection()
		{
			this.htmlEditor.ClearSelection();
		}

		/// <summary>
		/// Deletes the selected HTML.
		/// </summary>
		public void DeleteSelection()
		{
			this.htmlEditor.DeleteSelection();
		}

		/// <summary>
		/// Prints the current document
		/// </summary>
		public void Print()
		{
			htmlEditor.Print(false);
		}

		/// <summary>
		/// loads text into the document.
		/// </summary>
		/// <param name="text"></param>
		public void LoadText(string text)
		{
			// An empty string becomes a minimal document with a white body. The loop pumps
			// messages until the editor is ready, so other handlers, including ReadyStateChanged,
			// can run during this call. Charset and background are forced after every load.
			if(text =="")
			{
				this.htmlEditor.LoadDocument("<HTML><HEAD></HEAD><BODY bgcolor=\"white\"></BODY></HTML>");	
			}
			else
			{
				this.htmlEditor.LoadDocument(text);
			}			
			while(!htmlEditor.IsReady)
			{
				Application.DoEvents();
			}
			((DispHTMLDocument)htmlEditor.Document).charset = "utf-8";
			((DispHTMLDocument)htmlEditor.Document).bgColor = "white";
		}

		/// <summary>
		/// loads an url into the document.
		/// </summary>
		/// <param name="url"></param>
		public void LoadUrl(string url)
		{
			// Waits for readiness the same way as LoadText, then forces UTF-8 and a white
			// background.
			htmlEditor.LoadUrl(url);			
			while(!htmlEditor.IsReady)
			{
				Application.DoEvents();
			}
			((DispHTMLDocument)htmlEditor.Document).charset = "utf-8";
			((DispHTMLDocument)htmlEditor.Document).bgColor = "white";
		}

		/// <summary>
		/// pastes text to the selection position,
		/// </summary>
		/// <param name="text"></param>
		public void WriteText(string text)
		{
			htmlEditor.WriteString(text);
		}

		/// <summary>
		/// inserts HTML code at the caret.
		/// </summary>
		/// <param name="html"></param>
		public void WriteHTML(string html)
		{
			htmlEditor.WriteHTML(html);
		}

		/// <summary>
		/// Sets a hyperlink and assigns the selected text as URL.
		/// </summary>
		public void AddHyperLink()
		{
			this.htmlEditor.SetHyperLink();
		}

		/// <summary>
		/// write an image to the cursor position.
		/// </summary>
		public void AddImage()
		{
			this.htmlEditor.SetImage();
		}

		/// <summary>
		/// Opens the font dialog to change the selection font.
		/// </summary>
		public void CallChangeFontDialog()
		{
			System.Windows.Forms.FontDialog fontDia;
			fontDia = new FontDialog();
			fontDia.Font = (SelectionFont);
			
			if(fontDia.ShowDialog() == DialogResult.OK)
			{
				this.SelectionFont = fontDia.Font;
			}
		}

		/// <summary>
		/// Opens the color dialog to change the font color..
		/// </summary>
		public void CallChangeColorDialog()
		{
			System.Windows.Forms.ColorDialog colorDialog;
			colorDialog = new ColorDialog();

			colorDialog.Color = SelectionForeColor;
			if(colorDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				SelectionForeColor = colorDialog.Color;
			
			}
		}

		/// <summary>
		/// returns the menu item for company fields
		/// </summary>
		public System.Windows.Forms.MenuItem MenuCompanyFields
		{
			get
			{
				return this.mnuCompanyFields;
			}
			set
			{
				// The replacement is inserted at the old item's position, so the menu order stays
				// the same. Enabled set here is recomputed by contextMnuEditor_Popup, which
				// enables the item only if it has sub-items. The two setters below follow the same
				// steps.
				int iIndex = this.contextMnuEditor.MenuItems.IndexOf(this.mnuCompanyFields);
				this.mnuCompanyFields.Dispose();
				if(value != null)
				{
					value.Enabled = true;		
				}
				this.mnuCompanyFields = value;
				this.contextMnuEditor.MenuItems.Add(iIndex, this.mnuCompanyFields);
			}
		}

		/// <summary>
		/// returns the menu item for the document fields
		/// </summary>
		public System.Windows.Forms.MenuItem MenuDocumentFields
		{
			get
			{
				return this.mnuDocumentFields;
			}
			set
			{
				int iIndex = this.contextMnuEditor.MenuItems.IndexOf(this.mnuDocumentFields);
				this.mnuDocumentFields.Dispose();
				if(value != null)
				{
					value.Enabled = true;			
				}
				this.mnuDocumentFields = value;
				this.contextMnuEditor.MenuItems.Add(iIndex, this.mnuDocumentFields);
			}
		}

		/// <summary>
		/// returns the menu item for the recipient fields.
		/// </summary>
		public System.Windows.Forms.MenuItem MenuRecipientFields
		{
			get
			{
				return this.mnuRecipientFields;
			}
			set
			{
				int iIndex = this.contextMnuEditor.MenuItems.IndexOf(this.mnuRecipientFields);
				this.mnuRecipientFields.Dispose();
				if(value != null)
				{
					value.Enabled = true;
				}
				this.mnuRecipientFields = value;
				this.contextMnuEditor.MenuItems.Add(iIndex, this.mnuRecipientFields);
			}
		}

		/// <summary>
		/// signals the host to update the context menus if needed.
		/// </summary>
		public void UpdateContextMenu()
		{
			// Raised only when the host calls this method; no code in this class calls it.
			if(this.ContextMenusUpdated != null)
			{
				this.ContextMenusUpdated(this, new EventArgs());
			}
		}

		/// <summary>
		/// Gets the path from witch the document ws loaded.
		/// </summary>
		/// <returns></returns>
		public string GetPathFromWichDocumentLoaded()
		{
			return this.htmlEditor.GetDocumentPath();
		}


		/// <summary>
		/// The underlying editor.
		/// </summary>
		public object InternalEditor
		{
			get
			{
				return htmlEditor;
			}
		}

		/// <summary>
		/// Gets or sets whether the context menu is enabled
		/// </summary>
		public bool IsContextMenuEnabled
		{
			get
			{
				return this.htmlEditor.IsContextMenuEnabled;
			}
			set
			{
				this.htmlEditor.IsContextMenuEnabled = value;
			}
		}

		/// <summary>
		/// specifies if the browser control is active or not.
		/// </summary>
		public bool IsActivationEnabled
		{
			get
			{
				return this.htmlEditor.IsActivationEnabled;
			}
			set
			{
				this.htmlEditor.IsActivationEnabled = value;
			}
		}

		/// <summary>
		/// gets or sets if the designmode is enabled or not.
		/// </summary>
		public bool IsDesignMode
		{
			get
			{
				// Reports false while the source tab is shown, even if the editor itself is in
				// design mode.
				return this.htmlEditor.IsDesignMode && this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign;
			}
			set
			{
				this.htmlEditor.IsDesignMode = value;
			}
		}

		/// <summary>
		/// the edited HTML of the active view.
		/// </summary>
		public string EditValue
		{
			get
			{	
				// Blocks, pumping messages, until the editor is ready, then takes the markup of
				// the active view. If the document came from a file, the folder part up to the
				// last backslash is used to turn relative paths absolute; for "C:\docs\a.htm" the
				// folder is "C:\docs".
				while(!htmlEditor.IsReady)
					Application.DoEvents();
				string toReturn ="";
				if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageDesign)
				{
					toReturn = this.htmlEditor.HTML;
				}
				else if(this.tabCtrlHtmlViewType.SelectedTab == this.tabPageHTML)
				{
					
					toReturn = this.txtHTML.Text;
				}
				else
				{
					toReturn = "";
				}

				if(this.GetPathFromWichDocumentLoaded().Length > 0)
				{
					string editorPath = this.GetPathFromWichDocumentLoaded().Substring(0, this.GetPathFromWichDocumentLoaded().LastIndexOf("\\"));
					toReturn = LandaNia.Logic.Helpers.ConvertRelativePathsToAbsolutePaths(editorPath, toReturn);
				}
				return toReturn;			
			}
		}
		/// <summary>
		/// the full HTML of the document.
		/// </summary>
		public string FullHTMLValue
		{
			get
			{
				return this.EditValue;
			}
		}

		#region EditorHandling
		/// <summary>
		/// true if the body of the document is empty.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				// Reads EditValue twice, and each read waits for readiness. The document counts as
				// empty when the helper returns an empty string for the inner body.
				return this.EditValue == null || LandaNia.Logic.Helpers.GetInnerBodyCode(this.EditValue) == "";
			}
		}

		/// <summary>
		/// Since this is an editor that has no external file it is not loadable.
		/// </summary>
		public void Quit()
		{
			// since we don't load any editor and don't do anyt heavy weight loading
			// we don't implement this.
		}

		/// <summary>
		/// Since this is an editor that has no external file it is not loadable.
		/// </summary>
		public void LoadEditor()
		{
			// since we don't load any editor and don't do anyt heavy weight loading
			// we don't implement this.
		}
		#endregion

		#endregion

		#region Initialization
		/// <summary>
		/// Must run after InitializeComponent, because it adds the editor wrapper to
		/// pnlHtmlEditorHolder and configures txtHTML, both created there. Some editor values set
		/// here are later overridden by the constructor.
		/// </summary>
		private void InitializeOtherComponents()
		{
			this.htmlEditor = new onlyconnect.HtmlEditor();
			this.htmlEditorEnc = new FullHTMLEditor.HTMLEditorEncapsulator(htmlEditor);
			this.htmlEditorEnc.SuspendLayout();
			// htmlEditor
			this.htmlEditor.Border = false;
			this.htmlEditor.DefaultComposeSettings.Enabled = false;
			this.htmlEditor.DefaultComposeSettings.BackColor = System.Drawing.Color.White;
			this.htmlEditor.DefaultComposeSettings.DefaultFont = new System.Drawing.Font("Arial", 10F);
			this.htmlEditor.DefaultComposeSettings.ForeColor = System.Drawing.Color.Black;
			this.htmlEditor.DocumentEncoding = onlyconnect.EncodingType.UTF8;
			
			this.htmlEditor.Enabled = true;
			this.htmlEditor.IsContextMenuEnabled = true;
			this.htmlEditor.IsDesignMode = true;
			this.htmlEditor.Name = "htmlEditor";
			this.htmlEditor.OpenLinksInNewWindow = true;
			this.htmlEditor.SelectedHTML = "";
			this.htmlEditor.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
			this.htmlEditor.SelectionBackColor = System.Drawing.Color.Empty;
			this.htmlEditor.SelectionBullets = false;
			this.htmlEditor.SelectionFont = null;
			this.htmlEditor.SelectionForeColor = System.Drawing.Color.Empty;
			this.htmlEditor.SelectionNumbering = false;
			this.htmlEditor.Visible = true;
			this.htmlEditorEnc.Dock = DockStyle.Fill;
			this.htmlEditorEnc.Enabled = true;
			this.htmlEditorEnc.Name = "htmlEditorEnc";
			this.htmlEditorEnc.Text = "";
			
			this.pnlHtmlEditorHolder.Controls.Add(this.htmlEditorEnc);
			this.htmlEditorEnc.ResumeLayout(false);
			// txtHTML
			this.txtHTML.AutomaticScrollToBottom = false;		
			this.txtHTML.HideSelection = false;
		}

		/// <summary>
		/// Designer-generated: nearly every layout value is read from the resource file. The combo
		/// boxes are wired through SelectedIndexChanged to the *_SelectedValueChanged handlers.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FullHTMLEditor));
			this.cmbFontType = new System.Windows.Forms.ComboBox();
			this.cmbFontSize = new System.Windows.Forms.ComboBox();
			this.toolBarFontOptions2 = new System.Windows.Forms.ToolBar();
			this.tlbarBtnFontColor = new System.Windows.Forms.ToolBarButton();
			this.imageListMenus = new System.Windows.Forms.ImageList(this.components);
			this.toolbarHTMLOptions = new System.Windows.Forms.ToolBar();
			this.tlbarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnCut = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnCopy = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnPaste = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnUndo = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnRedo = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.tlbarBold = new System.Windows.Forms.ToolBarButton();
			this.tlbarItalic = new System.Windows.Forms.ToolBarButton();
			this.tlbarUnderline = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnAlignLeft = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnAlignCenter = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnAlignRight = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnOrdered = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnUnOrdered = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnIndent = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnOutdent = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnHyperLink = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnImage = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnHLine = new System.Windows.Forms.ToolBarButton();
			this.tlbarBtnTable = new System.Windows.Forms.ToolBarButton();
			this.SeperatorForFormatOptions = new System.Windows.Forms.ToolBarButton();
			this.fontDialogHTML = new System.Windows.Forms.FontDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pnlHtmlEditorHolder = new System.Windows.Forms.Panel();
			this.tabCtrlHtmlViewType = new System.Windows.Forms.TabControl();
			this.tabPageDesign = new System.Windows.Forms.TabPage();
			this.tabPageHTML = new System.Windows.Forms.TabPage();
			this.txtHTML = new LandaNia.Editors.RichTextBoxEx();
			this.contextMnuEditor = new System.Windows.Forms.ContextMenu();
			this.mnuCut = new System.Windows.Forms.MenuItem();
			this.mnuCopy = new System.Windows.Forms.MenuItem();
			this.mnuPaste = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuFont = new System.Windows.Forms.MenuItem();
			this.mnuOrderedList = new System.Windows.Forms.MenuItem();
			this.mnuUnorderedList = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mnuCompanyFields = new System.Windows.Forms.MenuItem();
			this.mnuRecipientFields = new System.Windows.Forms.MenuItem();
			this.mnuDocumentFields = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.mnuObjectProperties = new System.Windows.Forms.MenuItem();
			this.tabCtrlHtmlViewType.SuspendLayout();
			this.tabPageDesign.SuspendLayout();
			this.tabPageHTML.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbFontType
			// 
			this.cmbFontType.AccessibleDescription = resources.GetString("cmbFontType.AccessibleDescription");
			this.cmbFontType.AccessibleName = resources.GetString("cmbFontType.AccessibleName");
			this.cmbFontType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbFontType.Anchor")));
			this.cmbFontType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbFontType.BackgroundImage")));
			this.cmbFontType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbFontType.Dock")));
			this.cmbFontType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFontType.Enabled = ((bool)(resources.GetObject("cmbFontType.Enabled")));
			this.cmbFontType.Font = ((System.Drawing.Font)(resources.GetObject("cmbFontType.Font")));
			this.cmbFontType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbFontType.ImeMode")));
			this.cmbFontType.IntegralHeight = ((bool)(resources.GetObject("cmbFontType.IntegralHeight")));
			this.cmbFontType.Location = ((System.Drawing.Point)(resources.GetObject("cmbFontType.Location")));
			this.cmbFontType.MaxDropDownItems = ((int)(resources.GetObject("cmbFontType.MaxDropDownItems")));
			this.cmbFontType.MaxLength = ((int)(resources.GetObject("cmbFontType.MaxLength")));
			this.cmbFontType.Name = "cmbFontType";
			this.cmbFontType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbFontType.RightToLeft")));
			this.cmbFontType.Size = ((System.Drawing.Size)(resources.GetObject("cmbFontType.Size")));
			this.cmbFontType.TabIndex = ((int)(resources.GetObject("cmbFontType.TabIndex")));
			this.cmbFontType.Text = resources.GetString("cmbFontType.Text");
			this.toolTip.SetToolTip(this.cmbFontType, resources.GetString("cmbFontType.ToolTip"));
			this.cmbFontType.Visible = ((bool)(resources.GetObject("cmbFontType.Visible")));
			this.cmbFontType.SelectedIndexChanged += new System.EventHandler(this.cmbFontType_SelectedValueChanged);
			// 
			// cmbFontSize
			// 
			this.cmbFontSize.AccessibleDescription = resources.GetString("cmbFontSize.AccessibleDescription");
			this.cmbFontSize.AccessibleName = resources.GetString("cmbFontSize.AccessibleName");
			this.cmbFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbFontSize.Anchor")));
			this.cmbFontSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbFontSize.BackgroundImage")));
			this.cmbFontSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbFontSize.Dock")));
			this.cmbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFontSize.Enabled = ((bool)(resources.GetObject("cmbFontSize.Enabled")));
			this.cmbFontSize.Font = ((System.Drawing.Font)(resources.GetObject("cmbFontSize.Font")));
			this.cmbFontSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbFontSize.ImeMode")));
			this.cmbFontSize.IntegralHeight = ((bool)(resources.GetObject("cmbFontSize.IntegralHeight")));
			this.cmbFontSize.Location = ((System.Drawing.Point)(resources.GetObject("cmbFontSize.Location")));
			this.cmbFontSize.MaxDropDownItems = ((int)(resources.GetObject("cmbFontSize.MaxDropDownItems")));
			this.cmbFontSize.MaxLength = ((int)(resources.GetObject("cmbFontSize.MaxLength")));
			this.cmbFontSize.Name = "cmbFontSize";
			this.cmbFontSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbFontSize.RightToLeft")));
			this.cmbFontSize.Size = ((System.Drawing.Size)(resources.GetObject("cmbFontSize.Size")));
			this.cmbFontSize.TabIndex = ((int)(resources.GetObject("cmbFontSize.TabIndex")));
			this.cmbFontSize.Text = resources.GetString("cmbFontSize.Text");
			this.toolTip.SetToolTip(this.cmbFontSize, resources.GetString("cmbFontSize.ToolTip"));
			this.cmbFontSize.Visible = ((bool)(resources.GetObject("cmbFontSize.Visible")));
			this.cmbFontSize.SelectedIndexChanged += new System.EventHandler(this.cmbFontSize_SelectedValueChanged);
			// 
			// toolBarFontOptions2
			// 
			this.toolBarFontOptions2.AccessibleDescription = resources.GetString("toolBarFontOptions2.AccessibleDescription");
			this.toolBarFontOptions2.AccessibleName = resources.GetString("toolBarFontOptions2.AccessibleName");
			this.toolBarFontOptions2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBarFontOptions2.Anchor")));
			this.toolBarFontOptions2.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolBarFontOptions2.Appearance")));
			this.toolBarFontOptions2.AutoSize = ((bool)(resources.GetObject("toolBarFontOptions2.AutoSize")));
			this.toolBarFontOptions2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBarFontOptions2.BackgroundImage")));
			this.toolBarFontOptions2.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								   this.tlbarBtnFontColor});
			this.toolBarFontOptions2.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBarFontOptions2.ButtonSize")));
			this.toolBarFontOptions2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBarFontOptions2.Dock")));
			this.toolBarFontOptions2.DropDownArrows = ((bool)(resources.GetObject("toolBarFontOptions2.DropDownArrows")));
			this.toolBarFontOptions2.Enabled = ((bool)(resources.GetObject("toolBarFontOptions2.Enabled")));
			this.toolBarFontOptions2.Font = ((System.Drawing.Font)(resources.GetObject("toolBarFontOptions2.Font")));
			this.toolBarFontOptions2.ImageList = this.imageListMenus;
			this.toolBarFontOptions2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBarFontOptions2.ImeMode")));
			this.toolBarFontOptions2.Location = ((System.Drawing.Point)(resources.GetObject("toolBarFontOptions2.Location")));
			this.toolBarFontOptions2.Name = "toolBarFontOptions2";
			this.toolBarFontOptions2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBarFontOptions2.RightToLeft")));
			this.toolBarFontOptions2.ShowToolTips = ((bool)(resources.GetObject("toolBarFontOptions2.ShowToolTips")));
			this.toolBarFontOptions2.Size = ((System.Drawing.Size)(resources.GetObject("toolBarFontOptions2.Size")));
			this.toolBarFontOptions2.TabIndex = ((int)(resources.GetObject("toolBarFontOptions2.TabIndex")));
			this.toolBarFontOptions2.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolBarFontOptions2.TextAlign")));
			this.toolTip.SetToolTip(this.toolBarFontOptions2, resources.GetString("toolBarFontOptions2.ToolTip"));
			this.toolBarFontOptions2.Visible = ((bool)(resources.GetObject("toolBarFontOptions2.Visible")));
			this.toolBarFontOptions2.Wrappable = ((bool)(resources.GetObject("toolBarFontOptions2.Wrappable")));
			this.toolBarFontOptions2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarFontOptions2_ButtonClick);
			// 
			// tlbarBtnFontColor
			// 
			this.tlbarBtnFontColor.Enabled = ((bool)(resources.GetObject("tlbarBtnFontColor.Enabled")));
			this.tlbarBtnFontColor.ImageIndex = ((int)(resources.GetObject("tlbarBtnFontColor.ImageIndex")));
			this.tlbarBtnFontColor.Text = resources.GetString("tlbarBtnFontColor.Text");
			this.tlbarBtnFontColor.ToolTipText = resources.GetString("tlbarBtnFontColor.ToolTipText");
			this.tlbarBtnFontColor.Visible = ((bool)(resources.GetObject("tlbarBtnFontColor.Visible")));
			// 
			// imageListMenus
			// 
			this.imageListMenus.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListMenus.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageListMenus.ImageSize")));
			this.imageListMenus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMenus.ImageStream")));
			this.imageListMenus.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolbarHTMLOptions
			// 
			this.toolbarHTMLOptions.AccessibleDescription = resources.GetString("toolbarHTMLOptions.AccessibleDescription");
			this.toolbarHTMLOptions.AccessibleName = resources.GetString("toolbarHTMLOptions.AccessibleName");
			this.toolbarHTMLOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolbarHTMLOptions.Anchor")));
			this.toolbarHTMLOptions.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("toolbarHTMLOptions.Appearance")));
			this.toolbarHTMLOptions.AutoSize = ((bool)(resources.GetObject("toolbarHTMLOptions.AutoSize")));
			this.toolbarHTMLOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolbarHTMLOptions.BackgroundImage")));
			this.toolbarHTMLOptions.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																								  this.tlbarButton1,
																								  this.tlbarBtnCut,
																								  this.tlbarBtnCopy,
																								  this.tlbarBtnPaste,
																								  this.toolBarButton2,
																								  this.tlbarBtnUndo,
																								  this.tlbarBtnRedo,
																								  this.toolBarButton3,
																								  this.tlbarBold,
																								  this.tlbarItalic,
																								  this.tlbarUnderline,
																								  this.toolBarButton4,
																								  this.tlbarBtnAlignLeft,
																								  this.tlbarBtnAlignCenter,
																								  this.tlbarBtnAlignRight,
																								  this.toolBarButton5,
																								  this.tlbarBtnOrdered,
																								  this.tlbarBtnUnOrdered,
																								  this.tlbarBtnIndent,
																								  this.tlbarBtnOutdent,
																								  this.toolBarButton6,
																								  this.tlbarBtnHyperLink,
																								  this.tlbarBtnImage,
																								  this.tlbarBtnHLine,
																								  this.tlbarBtnTable,
																								  this.SeperatorForFormatOptions});
			this.toolbarHTMLOptions.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolbarHTMLOptions.ButtonSize")));
			this.toolbarHTMLOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolbarHTMLOptions.Dock")));
			this.toolbarHTMLOptions.DropDownArrows = ((bool)(resources.GetObject("toolbarHTMLOptions.DropDownArrows")));
			this.toolbarHTMLOptions.Enabled = ((bool)(resources.GetObject("toolbarHTMLOptions.Enabled")));
			this.toolbarHTMLOptions.Font = ((System.Drawing.Font)(resources.GetObject("toolbarHTMLOptions.Font")));
			this.toolbarHTMLOptions.ImageList = this.imageListMenus;
			this.toolbarHTMLOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolbarHTMLOptions.ImeMode")));
			this.toolbarHTMLOptions.Location = ((System.Drawing.Point)(resources.GetObject("toolbarHTMLOptions.Location")));
			this.toolbarHTMLOptions.Name = "toolbarHTMLOptions";
			this.toolbarHTMLOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolbarHTMLOptions.RightToLeft")));
			this.toolbarHTMLOptions.ShowToolTips = ((bool)(resources.GetObject("toolbarHTMLOptions.ShowToolTips")));
			this.toolbarHTMLOptions.Size = ((System.Drawing.Size)(resources.GetObject("toolbarHTMLOptions.Size")));
			this.toolbarHTMLOptions.TabIndex = ((int)(resources.GetObject("toolbarHTMLOptions.TabIndex")));
			this.toolbarHTMLOptions.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("toolbarHTMLOptions.TextAlign")));
			this.toolTip.SetToolTip(this.toolbarHTMLOptions, resources.GetString("toolbarHTMLOptions.ToolTip"));
			this.toolbarHTMLOptions.Visible = ((bool)(resources.GetObject("toolbarHTMLOptions.Visible")));
			this.toolbarHTMLOptions.Wrappable = ((bool)(resources.GetObject("toolbarHTMLOptions.Wrappable")));
			this.toolbarHTMLOptions.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolbarHTMLOptions_ButtonClick);
			this.toolbarHTMLOptions.Layout += new System.Windows.Forms.LayoutEventHandler(this.toolbarHTMLOptions_Layout);
			// 
			// tlbarButton1
			// 
			this.tlbarButton1.Enabled = ((bool)(resources.GetObject("tlbarButton1.Enabled")));
			this.tlbarButton1.ImageIndex = ((int)(resources.GetObject("tlbarButton1.ImageIndex")));
			this.tlbarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tlbarButton1.Text = resources.GetString("tlbarButton1.Text");
			this.tlbarButton1.ToolTipText = resources.GetString("tlbarButton1.ToolTipText");
			this.tlbarButton1.Visible = ((bool)(resources.GetObject("tlbarButton1.Visible")));
			// 
			// tlbarBtnCut
			// 
			this.tlbarBtnCut.Enabled = ((bool)(resources.GetObject("tlbarBtnCut.Enabled")));
			this.tlbarBtnCut.ImageIndex = ((int)(resources.GetObject("tlbarBtnCut.ImageIndex")));
			this.tlbarBtnCut.Text = resources.GetString("tlbarBtnCut.Text");
			this.tlbarBtnCut.ToolTipText = resources.GetString("tlbarBtnCut.ToolTipText");
			this.tlbarBtnCut.Visible = ((bool)(resources.GetObject("tlbarBtnCut.Visible")));
			// 
			// tlbarBtnCopy
			// 
			this.tlbarBtnCopy.Enabled = ((bool)(resources.GetObject("tlbarBtnCopy.Enabled")));
			this.tlbarBtnCopy.ImageIndex = ((int)(resources.GetObject("tlbarBtnCopy.ImageIndex")));
			this.tlbarBtnCopy.Text = resources.GetString("tlbarBtnCopy.Text");
			this.tlbarBtnCopy.ToolTipText = resources.GetString("tlbarBtnCopy.ToolTipText");
			this.tlbarBtnCopy.Visible = ((bool)(resources.GetObject("tlbarBtnCopy.Visible")));
			// 
			// tlbarBtnPaste
			// 
			this.tlbarBtnPaste.Enabled = ((bool)(resources.GetObject("tlbarBtnPaste.Enabled")));
			this.tlbarBtnPaste.ImageIndex = ((int)(resources.GetObject("tlbarBtnPaste.ImageIndex")));
			this.tlbarBtnPaste.Text = resources.GetString("tlbarBtnPaste.Text");
			this.tlbarBtnPaste.ToolTipText = resources.GetString("tlbarBtnPaste.ToolTipText");
			this.tlbarBtnPaste.Visible = ((bool)(resources.GetObject("tlbarBtnPaste.Visible")));
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Enabled = ((bool)(resources.GetObject("toolBarButton2.Enabled")));
			this.toolBarButton2.ImageIndex = ((int)(resources.GetObject("toolBarButton2.ImageIndex")));
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton2.Text = resources.GetString("toolBarButton2.Text");
			this.toolBarButton2.ToolTipText = resources.GetString("toolBarButton2.ToolTipText");
			this.toolBarButton2.Visible = ((bool)(resources.GetObject("toolBarButton2.Visible")));
			// 
			// tlbarBtnUndo
			// 
			this.tlbarBtnUndo.Enabled = ((bool)(resources.GetObject("tlbarBtnUndo.Enabled")));
			this.tlbarBtnUndo.ImageIndex = ((int)(resources.GetObject("tlbarBtnUndo.ImageIndex")));
			this.tlbarBtnUndo.Text = resources.GetString("tlbarBtnUndo.Text");
			this.tlbarBtnUndo.ToolTipText = resources.GetString("tlbarBtnUndo.ToolTipText");
			this.tlbarBtnUndo.Visible = ((bool)(resources.GetObject("tlbarBtnUndo.Visible")));
			// 
			// tlbarBtnRedo
			// 
			this.tlbarBtnRedo.Enabled = ((bool)(resources.GetObject("tlbarBtnRedo.Enabled")));
			this.tlbarBtnRedo.ImageIndex = ((int)(resources.GetObject("tlbarBtnRedo.ImageIndex")));
			this.tlbarBtnRedo.Text = resources.GetString("tlbarBtnRedo.Text");
			this.tlbarBtnRedo.ToolTipText = resources.GetString("tlbarBtnRedo.ToolTipText");
			this.tlbarBtnRedo.Visible = ((bool)(resources.GetObject("tlbarBtnRedo.Visible")));
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Enabled = ((bool)(resources.GetObject("toolBarButton3.Enabled")));
			this.toolBarButton3.ImageIndex = ((int)(resources.GetObject("toolBarButton3.ImageIndex")));
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton3.Text = resources.GetString("toolBarButton3.Text");
			this.toolBarButton3.ToolTipText = resources.GetString("toolBarButton3.ToolTipText");
			this.toolBarButton3.Visible = ((bool)(resources.GetObject("toolBarButton3.Visible")));
			// 
			// tlbarBold
			// 
			this.tlbarBold.Enabled = ((bool)(resources.GetObject("tlbarBold.Enabled")));
			this.tlbarBold.ImageIndex = ((int)(resources.GetObject("tlbarBold.ImageIndex")));
			this.tlbarBold.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tlbarBold.Text = resources.GetString("tlbarBold.Text");
			this.tlbarBold.ToolTipText = resources.GetString("tlbarBold.ToolTipText");
			this.tlbarBold.Visible = ((bool)(resources.GetObject("tlbarBold.Visible")));
			// 
			// tlbarItalic
			// 
			this.tlbarItalic.Enabled = ((bool)(resources.GetObject("tlbarItalic.Enabled")));
			this.tlbarItalic.ImageIndex = ((int)(resources.GetObject("tlbarItalic.ImageIndex")));
			this.tlbarItalic.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tlbarItalic.Text = resources.GetString("tlbarItalic.Text");
			this.tlbarItalic.ToolTipText = resources.GetString("tlbarItalic.ToolTipText");
			this.tlbarItalic.Visible = ((bool)(resources.GetObject("tlbarItalic.Visible")));
			// 
			// tlbarUnderline
			// 
			this.tlbarUnderline.Enabled = ((bool)(resources.GetObject("tlbarUnderline.Enabled")));
			this.tlbarUnderline.ImageIndex = ((int)(resources.GetObject("tlbarUnderline.ImageIndex")));
			this.tlbarUnderline.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tlbarUnderline.Text = resources.GetString("tlbarUnderline.Text");
			this.tlbarUnderline.ToolTipText = resources.GetString("tlbarUnderline.ToolTipText");
			this.tlbarUnderline.Visible = ((bool)(resources.GetObject("tlbarUnderline.Visible")));
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Enabled = ((bool)(resources.GetObject("toolBarButton4.Enabled")));
			this.toolBarButton4.ImageIndex = ((int)(resources.GetObject("toolBarButton4.ImageIndex")));
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton4.Text = resources.GetString("toolBarButton4.Text");
			this.toolBarButton4.ToolTipText = resources.GetString("toolBarButton4.ToolTipText");
			this.toolBarButton4.Visible = ((bool)(resources.GetObject("toolBarButton4.Visible")));
			// 
			// tlbarBtnAlignLeft
			// 
			this.tlbarBtnAlignLeft.Enabled = ((bool)(resources.GetObject("tlbarBtnAlignLeft.Enabled")));
			this.tlbarBtnAlignLeft.ImageIndex = ((int)(resources.GetObject("tlbarBtnAlignLeft.ImageIndex")));
			this.tlbarBtnAlignLeft.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tlbarBtnAlignLeft.Text = resources.GetString("tlbarBtnAlignLeft.Text");
			this.tlbarBtnAlignLeft.ToolTipText = resources.GetString("tlbarBtnAlignLeft.ToolTipText");
			this.tlbarBtnAlignLeft.Visible = ((bool)(resources.GetObject("tlbarBtnAlignLeft.Visible")));
			// 
			// tlbarBtnAlignCenter
			// 
			this.tlbarBtnAlignCenter.Enabled = ((bool)(resources.GetObject("tlbarBtnAlignCenter.Enabled")));
			this.tlbarBtnAlignCenter.ImageIndex = ((int)(resources.GetObject("tlbarBtnAlignCenter.ImageIndex")));
			this.tlbarBtnAlignCenter.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tlbarBtnAlignCenter.Text = resources.GetString("tlbarBtnAlignCenter.Text");
			this.tlbarBtnAlignCenter.ToolTipText = resources.GetString("tlbarBtnAlignCenter.ToolTipText");
			this.tlbarBtnAlignCenter.Visible = ((bool)(resources.GetObject("tlbarBtnAlignCenter.Visible")));
			// 
			// tlbarBtnAlignRight
			// 
			this.tlbarBtnAlignRight.Enabled = ((bool)(resources.GetObject("tlbarBtnAlignRight.Enabled")));
			this.tlbarBtnAlignRight.ImageIndex = ((int)(resources.GetObject("tlbarBtnAlignRight.ImageIndex")));
			this.tlbarBtnAlignRight.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tlbarBtnAlignRight.Text = resources.GetString("tlbarBtnAlignRight.Text");
			this.tlbarBtnAlignRight.ToolTipText = resources.GetString("tlbarBtnAlignRight.ToolTipText");
			this.tlbarBtnAlignRight.Visible = ((bool)(resources.GetObject("tlbarBtnAlignRight.Visible")));
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Enabled = ((bool)(resources.GetObject("toolBarButton5.Enabled")));
			this.toolBarButton5.ImageIndex = ((int)(resources.GetObject("toolBarButton5.ImageIndex")));
			this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton5.Text = resources.GetString("toolBarButton5.Text");
			this.toolBarButton5.ToolTipText = resources.GetString("toolBarButton5.ToolTipText");
			this.toolBarButton5.Visible = ((bool)(resources.GetObject("toolBarButton5.Visible")));
			// 
			// tlbarBtnOrdered
			// 
			this.tlbarBtnOrdered.Enabled = ((bool)(resources.GetObject("tlbarBtnOrdered.Enabled")));
			this.tlbarBtnOrdered.ImageIndex = ((int)(resources.GetObject("tlbarBtnOrdered.ImageIndex")));
			this.tlbarBtnOrdered.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tlbarBtnOrdered.Text = resources.GetString("tlbarBtnOrdered.Text");
			this.tlbarBtnOrdered.ToolTipText = resources.GetString("tlbarBtnOrdered.ToolTipText");
			this.tlbarBtnOrdered.Visible = ((bool)(resources.GetObject("tlbarBtnOrdered.Visible")));
			// 
			// tlbarBtnUnOrdered
			// 
			this.tlbarBtnUnOrdered.Enabled = ((bool)(resources.GetObject("tlbarBtnUnOrdered.Enabled")));
			this.tlbarBtnUnOrdered.ImageIndex = ((int)(resources.GetObject("tlbarBtnUnOrdered.ImageIndex")));
			this.tlbarBtnUnOrdered.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tlbarBtnUnOrdered.Text = resources.GetString("tlbarBtnUnOrdered.Text");
			this.tlbarBtnUnOrdered.ToolTipText = resources.GetString("tlbarBtnUnOrdered.ToolTipText");
			this.tlbarBtnUnOrdered.Visible = ((bool)(resources.GetObject("tlbarBtnUnOrdered.Visible")));
			// 
			// tlbarBtnIndent
			// 
			this.tlbarBtnIndent.Enabled = ((bool)(resources.GetObject("tlbarBtnIndent.Enabled")));
			this.tlbarBtnIndent.ImageIndex = ((int)(resources.GetObject("tlbarBtnIndent.ImageIndex")));
			this.tlbarBtnIndent.Text = resources.GetString("tlbarBtnIndent.Text");
			this.tlbarBtnIndent.ToolTipText = resources.GetString("tlbarBtnIndent.ToolTipText");
			this.tlbarBtnIndent.Visible = ((bool)(resources.GetObject("tlbarBtnIndent.Visible")));
			// 
			// tlbarBtnOutdent
			// 
			this.tlbarBtnOutdent.Enabled = ((bool)(resources.GetObject("tlbarBtnOutdent.Enabled")));
			this.tlbarBtnOutdent.ImageIndex = ((int)(resources.GetObject("tlbarBtnOutdent.ImageIndex")));
			this.tlbarBtnOutdent.Text = resources.GetString("tlbarBtnOutdent.Text");
			this.tlbarBtnOutdent.ToolTipText = resources.GetString("tlbarBtnOutdent.ToolTipText");
			this.tlbarBtnOutdent.Visible = ((bool)(resources.GetObject("tlbarBtnOutdent.Visible")));
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.Enabled = ((bool)(resources.GetObject("toolBarButton6.Enabled")));
			this.toolBarButton6.ImageIndex = ((int)(resources.GetObject("toolBarButton6.ImageIndex")));
			this.toolBarButton6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.toolBarButton6.Text = resources.GetString("toolBarButton6.Text");
			this.toolBarButton6.ToolTipText = resources.GetString("toolBarButton6.ToolTipText");
			this.toolBarButton6.Visible = ((bool)(resources.GetObject("toolBarButton6.Visible")));
			// 
			// tlbarBtnHyperLink
			// 
			this.tlbarBtnHyperLink.Enabled = ((bool)(resources.GetObject("tlbarBtnHyperLink.Enabled")));
			this.tlbarBtnHyperLink.ImageIndex = ((int)(resources.GetObject("tlbarBtnHyperLink.ImageIndex")));
			this.tlbarBtnHyperLink.Text = resources.GetString("tlbarBtnHyperLink.Text");
			this.tlbarBtnHyperLink.ToolTipText = resources.GetString("tlbarBtnHyperLink.ToolTipText");
			this.tlbarBtnHyperLink.Visible = ((bool)(resources.GetObject("tlbarBtnHyperLink.Visible")));
			// 
			// tlbarBtnImage
			// 
			this.tlbarBtnImage.Enabled = ((bool)(resources.GetObject("tlbarBtnImage.Enabled")));
			this.tlbarBtnImage.ImageIndex = ((int)(resources.GetObject("tlbarBtnImage.ImageIndex")));
			this.tlbarBtnImage.Text = resources.GetString("tlbarBtnImage.Text");
			this.tlbarBtnImage.ToolTipText = resources.GetString("tlbarBtnImage.ToolTipText");
			this.tlbarBtnImage.Visible = ((bool)(resources.GetObject("tlbarBtnImage.Visible")));
			// 
			// tlbarBtnHLine
			// 
			this.tlbarBtnHLine.Enabled = ((bool)(resources.GetObject("tlbarBtnHLine.Enabled")));
			this.tlbarBtnHLine.ImageIndex = ((int)(resources.GetObject("tlbarBtnHLine.ImageIndex")));
			this.tlbarBtnHLine.Text = resources.GetString("tlbarBtnHLine.Text");
			this.tlbarBtnHLine.ToolTipText = resources.GetString("tlbarBtnHLine.ToolTipText");
			this.tlbarBtnHLine.Visible = ((bool)(resources.GetObject("tlbarBtnHLine.Visible")));
			// 
			// tlbarBtnTable
			// 
			this.tlbarBtnTable.Enabled = ((bool)(resources.GetObject("tlbarBtnTable.Enabled")));
			this.tlbarBtnTable.ImageIndex = ((int)(resources.GetObject("tlbarBtnTable.ImageIndex")));
			this.tlbarBtnTable.Text = resources.GetString("tlbarBtnTable.Text");
			this.tlbarBtnTable.ToolTipText = resources.GetString("tlbarBtnTable.ToolTipText");
			this.tlbarBtnTable.Visible = ((bool)(resources.GetObject("tlbarBtnTable.Visible")));
			// 
			// SeperatorForFormatOptions
			// 
			this.SeperatorForFormatOptions.Enabled = ((bool)(resources.GetObject("SeperatorForFormatOptions.Enabled")));
			this.SeperatorForFormatOptions.ImageIndex = ((int)(resources.GetObject("SeperatorForFormatOptions.ImageIndex")));
			this.SeperatorForFormatOptions.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.SeperatorForFormatOptions.Text = resources.GetString("SeperatorForFormatOptions.Text");
			this.SeperatorForFormatOptions.ToolTipText = resources.GetString("SeperatorForFormatOptions.ToolTipText");
			this.SeperatorForFormatOptions.Visible = ((bool)(resources.GetObject("SeperatorForFormatOptions.Visible")));
			// 
			// fontDialogHTML
			// 
			this.fontDialogHTML.FontMustExist = true;
			// 
			// pnlHtmlEditorHolder
			// 
			this.pnlHtmlEditorHolder.AccessibleDescription = resources.GetString("pnlHtmlEditorHolder.AccessibleDescription");
			this.pnlHtmlEditorHolder.AccessibleName = resources.GetString("pnlHtmlEditorHolder.AccessibleName");
			this.pnlHtmlEditorHolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlHtmlEditorHolder.Anchor")));
			this.pnlHtmlEditorHolder.AutoScroll = ((bool)(resources.GetObject("pnlHtmlEditorHolder.AutoScroll")));
			this.pnlHtmlEditorHolder.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlHtmlEditorHolder.AutoScrollMargin")));
			this.pnlHtmlEditorHolder.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlHtmlEditorHolder.AutoScrollMinSize")));
			this.pnlHtmlEditorHolder.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pnlHtmlEditorHolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHtmlEditorHolder.BackgroundImage")));
			this.pnlHtmlEditorHolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlHtmlEditorHolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlHtmlEditorHolder.Dock")));
			this.pnlHtmlEditorHolder.Enabled = ((bool)(resources.GetObject("pnlHtmlEditorHolder.Enabled")));
			this.pnlHtmlEditorHolder.Font = ((System.Drawing.Font)(resources.GetObject("pnlHtmlEditorHolder.Font")));
			this.pnlHtmlEditorHolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlHtmlEditorHolder.ImeMode")));
			this.pnlHtmlEditorHolder.Location = ((System.Drawing.Point)(resources.GetObject("pnlHtmlEditorHolder.Location")));
			this.pnlHtmlEditorHolder.Name = "pnlHtmlEditorHolder";
			this.pnlHtmlEditorHolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlHtmlEditorHolder.RightToLeft")));
			this.pnlHtmlEditorHolder.Size = ((System.Drawing.Size)(resources.GetObject("pnlHtmlEditorHolder.Size")));
			this.pnlHtmlEditorHolder.TabIndex = ((int)(resources.GetObject("pnlHtmlEditorHolder.TabIndex")));
			this.pnlHtmlEditorHolder.Text = resources.GetString("pnlHtmlEditorHolder.Text");
			this.toolTip.SetToolTip(this.pnlHtmlEditorHolder, resources.GetString("pnlHtmlEditorHolder.ToolTip"));
			this.pnlHtmlEditorHolder.Visible = ((bool)(resources.GetObject("pnlHtmlEditorHolder.Visible")));
			// 
			// tabCtrlHtmlViewType
			// 
			this.tabCtrlHtmlViewType.AccessibleDescription = resources.GetString("tabCtrlHtmlViewType.AccessibleDescription");
			this.tabCtrlHtmlViewType.AccessibleName = resources.GetString("tabCtrlHtmlViewType.AccessibleName");
			this.tabCtrlHtmlViewType.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabCtrlHtmlViewType.Alignment")));
			this.tabCtrlHtmlViewType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabCtrlHtmlViewType.Anchor")));
			this.tabCtrlHtmlViewType.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabCtrlHtmlViewType.Appearance")));
			this.tabCtrlHtmlViewType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabCtrlHtmlViewType.BackgroundImage")));
			this.tabCtrlHtmlViewType.Controls.Add(this.tabPageDesign);
			this.tabCtrlHtmlViewType.Controls.Add(this.tabPageHTML);
			this.tabCtrlHtmlViewType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabCtrlHtmlViewType.Dock")));
			this.tabCtrlHtmlViewType.Enabled = ((bool)(resources.GetObject("tabCtrlHtmlViewType.Enabled")));
			this.tabCtrlHtmlViewType.Font = ((System.Drawing.Font)(resources.GetObject("tabCtrlHtmlViewType.Font")));
			this.tabCtrlHtmlViewType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabCtrlHtmlViewType.ImeMode")));
			this.tabCtrlHtmlViewType.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabCtrlHtmlViewType.ItemSize")));
			this.tabCtrlHtmlViewType.Location = ((System.Drawing.Point)(resources.GetObject("tabCtrlHtmlViewType.Location")));
			this.tabCtrlHtmlViewType.Name = "tabCtrlHtmlViewType";
			this.tabCtrlHtmlViewType.Padding = ((System.Drawing.Point)(resources.GetObject("tabCtrlHtmlViewType.Padding")));
			this.tabCtrlHtmlViewType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabCtrlHtmlViewType.RightToLeft")));
			this.tabCtrlHtmlViewType.SelectedIndex = 0;
			this.tabCtrlHtmlViewType.ShowToolTips = ((bool)(resources.GetObject("tabCtrlHtmlViewType.ShowToolTips")));
			this.tabCtrlHtmlViewType.Size = ((System.Drawing.Size)(resources.GetObject("tabCtrlHtmlViewType.Size")));
			this.tabCtrlHtmlViewType.TabIndex = ((int)(resources.GetObject("tabCtrlHtmlViewType.TabIndex")));
			this.tabCtrlHtmlViewType.Text = resources.GetString("tabCtrlHtmlViewType.Text");
			this.toolTip.SetToolTip(this.tabCtrlHtmlViewType, resources.GetString("tabCtrlHtmlViewType.ToolTip"));
			this.tabCtrlHtmlViewType.Visible = ((bool)(resources.GetObject("tabCtrlHtmlViewType.Visible")));
			this.tabCtrlHtmlViewType.SelectedIndexChanged += new System.EventHandler(this.tabCtrlHtmlViewType_SelectedIndexChanged);
			// 
			// tabPageDesign
			// 
			this.tabPageDesign.AccessibleDescription = resources.GetString("tabPageDesign.AccessibleDescription");
			this.tabPageDesign.AccessibleName = resources.GetString("tabPageDesign.AccessibleName");
			this.tabPageDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageDesign.Anchor")));
			this.tabPageDesign.AutoScroll = ((bool)(resources.GetObject("tabPageDesign.AutoScroll")));
			this.tabPageDesign.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageDesign.AutoScrollMargin")));
			this.tabPageDesign.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageDesign.AutoScrollMinSize")));
			this.tabPageDesign.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageDesign.BackgroundImage")));
			this.tabPageDesign.Controls.Add(this.pnlHtmlEditorHolder);
			this.tabPageDesign.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageDesign.Dock")));
			this.tabPageDesign.Enabled = ((bool)(resources.GetObject("tabPageDesign.Enabled")));
			this.tabPageDesign.Font = ((System.Drawing.Font)(resources.GetObject("tabPageDesign.Font")));
			this.tabPageDesign.ImageIndex = ((int)(resources.GetObject("tabPageDesign.ImageIndex")));
			this.tabPageDesign.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageDesign.ImeMode")));
			this.tabPageDesign.Location = ((System.Drawing.Point)(resources.GetObject("tabPageDesign.Location")));
			this.tabPageDesign.Name = "tabPageDesign";
			this.tabPageDesign.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageDesign.RightToLeft")));
			this.tabPageDesign.Size = ((System.Drawing.Size)(resources.GetObject("tabPageDesign.Size")));
			this.tabPageDesign.TabIndex = ((int)(resources.GetObject("tabPageDesign.TabIndex")));
			this.tabPageDesign.Text = resources.GetString("tabPageDesign.Text");
			this.toolTip.SetToolTip(this.tabPageDesign, resources.GetString("tabPageDesign.ToolTip"));
			this.tabPageDesign.ToolTipText = resources.GetString("tabPageDesign.ToolTipText");
			this.tabPageDesign.Visible = ((bool)(resources.GetObject("tabPageDesign.Visible")));
			// 
			// tabPageHTML
			// 
			this.tabPageHTML.AccessibleDescription = resources.GetString("tabPageHTML.AccessibleDescription");
			this.tabPageHTML.AccessibleName = resources.GetString("tabPageHTML.AccessibleName");
			this.tabPageHTML.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageHTML.Anchor")));
			this.tabPageHTML.AutoScroll = ((bool)(resources.GetObject("tabPageHTML.AutoScroll")));
			this.tabPageHTML.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageHTML.AutoScrollMargin")));
			this.tabPageHTML.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageHTML.AutoScrollMinSize")));
			this.tabPageHTML.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageHTML.BackgroundImage")));
			this.tabPageHTML.Controls.Add(this.txtHTML);
			this.tabPageHTML.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageHTML.Dock")));
			this.tabPageHTML.Enabled = ((bool)(resources.GetObject("tabPageHTML.Enabled")));
			this.tabPageHTML.Font = ((System.Drawing.Font)(resources.GetObject("tabPageHTML.Font")));
			this.tabPageHTML.ImageIndex = ((int)(resources.GetObject("tabPageHTML.ImageIndex")));
			this.tabPageHTML.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageHTML.ImeMode")));
			this.tabPageHTML.Location = ((System.Drawing.Point)(resources.GetObject("tabPageHTML.Location")));
			this.tabPageHTML.Name = "tabPageHTML";
			this.tabPageHTML.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageHTML.RightToLeft")));
			this.tabPageHTML.Size = ((System.Drawing.Size)(resources.GetObject("tabPageHTML.Size")));
			this.tabPageHTML.TabIndex = ((int)(resources.GetObject("tabPageHTML.TabIndex")));
			this.tabPageHTML.Text = resources.GetString("tabPageHTML.Text");
			this.toolTip.SetToolTip(this.tabPageHTML, resources.GetString("tabPageHTML.ToolTip"));
			this.tabPageHTML.ToolTipText = resources.GetString("tabPageHTML.ToolTipText");
			this.tabPageHTML.Visible = ((bool)(resources.GetObject("tabPageHTML.Visible")));
			// 
			// txtHTML
			// 
			this.txtHTML.AccessibleDescription = resources.GetString("txtHTML.AccessibleDescription");
			this.txtHTML.AccessibleName = resources.GetString("txtHTML.AccessibleName");
			this.txtHTML.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtHTML.Anchor")));
			this.txtHTML.AutoSize = ((bool)(resources.GetObject("txtHTML.AutoSize")));
			this.txtHTML.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtHTML.BackgroundImage")));
			this.txtHTML.BulletIndent = ((int)(resources.GetObject("txtHTML.BulletIndent")));
			this.txtHTML.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtHTML.Dock")));
			this.txtHTML.Enabled = ((bool)(resources.GetObject("txtHTML.Enabled")));
			this.txtHTML.Font = ((System.Drawing.Font)(resources.GetObject("txtHTML.Font")));
			this.txtHTML.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtHTML.ImeMode")));
			this.txtHTML.Location = ((System.Drawing.Point)(resources.GetObject("txtHTML.Location")));
			this.txtHTML.MaxLength = ((int)(resources.GetObject("txtHTML.MaxLength")));
			this.txtHTML.Multiline = ((bool)(resources.GetObject("txtHTML.Multiline")));
			this.txtHTML.Name = "txtHTML";
			this.txtHTML.RightMargin = ((int)(resources.GetObject("txtHTML.RightMargin")));
			this.txtHTML.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtHTML.RightToLeft")));
			this.txtHTML.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("txtHTML.ScrollBars")));
			this.txtHTML.Size = ((System.Drawing.Size)(resources.GetObject("txtHTML.Size")));
			this.txtHTML.TabIndex = ((int)(resources.GetObject("txtHTML.TabIndex")));
			this.txtHTML.Text = resources.GetString("txtHTML.Text");
			this.toolTip.SetToolTip(this.txtHTML, resources.GetString("txtHTML.ToolTip"));
			this.txtHTML.Visible = ((bool)(resources.GetObject("txtHTML.Visible")));
			this.txtHTML.WordWrap = ((bool)(resources.GetObject("txtHTML.WordWrap")));
			this.txtHTML.ZoomFactor = ((float)(resources.GetObject("txtHTML.ZoomFactor")));
			// 
			// contextMnuEditor
			// 
			this.contextMnuEditor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.mnuCut,
																							  this.mnuCopy,
																							  this.mnuPaste,
																							  this.menuItem4,
																							  this.mnuFont,
																							  this.mnuOrderedList,
																							  this.mnuUnorderedList,
																							  this.menuItem7,
																							  this.mnuCompanyFields,
																							  this.mnuRecipientFields,
																							  this.mnuDocumentFields,
																							  this.menuItem11,
																							  this.mnuObjectProperties});
			this.contextMnuEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMnuEditor.RightToLeft")));
			this.contextMnuEditor.Popup += new System.EventHandler(this.contextMnuEditor_Popup);
			// 
			// mnuCut
			// 
			this.mnuCut.Enabled = ((bool)(resources.GetObject("mnuCut.Enabled")));
			this.mnuCut.Index = 0;
			this.mnuCut.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuCut.Shortcut")));
			this.mnuCut.ShowShortcut = ((bool)(resources.GetObject("mnuCut.ShowShortcut")));
			this.mnuCut.Text = resources.GetString("mnuCut.Text");
			this.mnuCut.Visible = ((bool)(resources.GetObject("mnuCut.Visible")));
			this.mnuCut.Click += new System.EventHandler(this.mnuCut_Click);
			// 
			// mnuCopy
			// 
			this.mnuCopy.Enabled = ((bool)(resources.GetObject("mnuCopy.Enabled")));
			this.mnuCopy.Index = 1;
			this.mnuCopy.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuCopy.Shortcut")));
			this.mnuCopy.ShowShortcut = ((bool)(resources.GetObject("mnuCopy.ShowShortcut")));
			this.mnuCopy.Text = resources.GetString("mnuCopy.Text");
			this.mnuCopy.Visible = ((bool)(resources.GetObject("mnuCopy.Visible")));
			this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
			// 
			// mnuPaste
			// 
			this.mnuPaste.Enabled = ((bool)(resources.GetObject("mnuPaste.Enabled")));
			this.mnuPaste.Index = 2;
			this.mnuPaste.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuPaste.Shortcut")));
			this.mnuPaste.ShowShortcut = ((bool)(resources.GetObject("mnuPaste.ShowShortcut")));
			this.mnuPaste.Text = resources.GetString("mnuPaste.Text");
			this.mnuPaste.Visible = ((bool)(resources.GetObject("mnuPaste.Visible")));
			this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Enabled = ((bool)(resources.GetObject("menuItem4.Enabled")));
			this.menuItem4.Index = 3;
			this.menuItem4.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem4.Shortcut")));
			this.menuItem4.ShowShortcut = ((bool)(resources.GetObject("menuItem4.ShowShortcut")));
			this.menuItem4.Text = resources.GetString("menuItem4.Text");
			this.menuItem4.Visible = ((bool)(resources.GetObject("menuItem4.Visible")));
			// 
			// mnuFont
			// 
			this.mnuFont.Enabled = ((bool)(resources.GetObject("mnuFont.Enabled")));
			this.mnuFont.Index = 4;
			this.mnuFont.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuFont.Shortcut")));
			this.mnuFont.ShowShortcut = ((bool)(resources.GetObject("mnuFont.ShowShortcut")));
			this.mnuFont.Text = resources.GetString("mnuFont.Text");
			this.mnuFont.Visible = ((bool)(resources.GetObject("mnuFont.Visible")));
			this.mnuFont.Click += new System.EventHandler(this.mnuFont_Click);
			// 
			// mnuOrderedList
			// 
			this.mnuOrderedList.Enabled = ((bool)(resources.GetObject("mnuOrderedList.Enabled")));
			this.mnuOrderedList.Index = 5;
			this.mnuOrderedList.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuOrderedList.Shortcut")));
			this.mnuOrderedList.ShowShortcut = ((bool)(resources.GetObject("mnuOrderedList.ShowShortcut")));
			this.mnuOrderedList.Text = resources.GetString("mnuOrderedList.Text");
			this.mnuOrderedList.Visible = ((bool)(resources.GetObject("mnuOrderedList.Visible")));
			this.mnuOrderedList.Click += new System.EventHandler(this.mnuOrderedList_Click);
			// 
			// mnuUnorderedList
			// 
			this.mnuUnorderedList.Enabled = ((bool)(resources.GetObject("mnuUnorderedList.Enabled")));
			this.mnuUnorderedList.Index = 6;
			this.mnuUnorderedList.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuUnorderedList.Shortcut")));
			this.mnuUnorderedList.ShowShortcut = ((bool)(resources.GetObject("mnuUnorderedList.ShowShortcut")));
			this.mnuUnorderedList.Text = resources.GetString("mnuUnorderedList.Text");
			this.mnuUnorderedList.Visible = ((bool)(resources.GetObject("mnuUnorderedList.Visible")));
			this.mnuUnorderedList.Click += new System.EventHandler(this.mnuUnorderedList_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Enabled = ((bool)(resources.GetObject("menuItem7.Enabled")));
			this.menuItem7.Index = 7;
			this.menuItem7.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem7.Shortcut")));
			this.menuItem7.ShowShortcut = ((bool)(resources.GetObject("menuItem7.ShowShortcut")));
			this.menuItem7.Text = resources.GetString("menuItem7.Text");
			this.menuItem7.Visible = ((bool)(resources.GetObject("menuItem7.Visible")));
			// 
			// mnuCompanyFields
			// 
			this.mnuCompanyFields.Enabled = ((bool)(resources.GetObject("mnuCompanyFields.Enabled")));
			this.mnuCompanyFields.Index = 8;
			this.mnuCompanyFields.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuCompanyFields.Shortcut")));
			this.mnuCompanyFields.ShowShortcut = ((bool)(resources.GetObject("mnuCompanyFields.ShowShortcut")));
			this.mnuCompanyFields.Text = resources.GetString("mnuCompanyFields.Text");
			this.mnuCompanyFields.Visible = ((bool)(resources.GetObject("mnuCompanyFields.Visible")));
			// 
			// mnuRecipientFields
			// 
			this.mnuRecipientFields.Enabled = ((bool)(resources.GetObject("mnuRecipientFields.Enabled")));
			this.mnuRecipientFields.Index = 9;
			this.mnuRecipientFields.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuRecipientFields.Shortcut")));
			this.mnuRecipientFields.ShowShortcut = ((bool)(resources.GetObject("mnuRecipientFields.ShowShortcut")));
			this.mnuRecipientFields.Text = resources.GetString("mnuRecipientFields.Text");
			this.mnuRecipientFields.Visible = ((bool)(resources.GetObject("mnuRecipientFields.Visible")));
			// 
			// mnuDocumentFields
			// 
			this.mnuDocumentFields.Enabled = ((bool)(resources.GetObject("mnuDocumentFields.Enabled")));
			this.mnuDocumentFields.Index = 10;
			this.mnuDocumentFields.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuDocumentFields.Shortcut")));
			this.mnuDocumentFields.ShowShortcut = ((bool)(resources.GetObject("mnuDocumentFields.ShowShortcut")));
			this.mnuDocumentFields.Text = resources.GetString("mnuDocumentFields.Text");
			this.mnuDocumentFields.Visible = ((bool)(resources.GetObject("mnuDocumentFields.Visible")));
			// 
			// menuItem11
			// 
			this.menuItem11.Enabled = ((bool)(resources.GetObject("menuItem11.Enabled")));
			this.menuItem11.Index = 11;
			this.menuItem11.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem11.Shortcut")));
			this.menuItem11.ShowShortcut = ((bool)(resources.GetObject("menuItem11.ShowShortcut")));
			this.menuItem11.Text = resources.GetString("menuItem11.Text");
			this.menuItem11.Visible = ((bool)(resources.GetObject("menuItem11.Visible")));
			// 
			// mnuObjectProperties
			// 
			this.mnuObjectProperties.Enabled = ((bool)(resources.GetObject("mnuObjectProperties.Enabled")));
			this.mnuObjectProperties.Index = 12;
			this.mnuObjectProperties.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuObjectProperties.Shortcut")));
			this.mnuObjectProperties.ShowShortcut = ((bool)(resources.GetObject("mnuObjectProperties.ShowShortcut")));
			this.mnuObjectProperties.Text = resources.GetString("mnuObjectProperties.Text");
			this.mnuObjectProperties.Visible = ((bool)(resources.GetObject("mnuObjectProperties.Visible")));
			this.mnuObjectProperties.Click += new System.EventHandler(this.mnuObjectProperties_Click);
			// 
			// FullHTMLEditor
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.tabCtrlHtmlViewType);
			this.Controls.Add(this.cmbFontType);
			this.Controls.Add(this.cmbFontSize);
			this.Controls.Add(this.toolBarFontOptions2);
			this.Controls.Add(this.toolbarHTMLOptions);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "FullHTMLEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.tabCtrlHtmlViewType.ResumeLayout(false);
			this.tabPageDesign.ResumeLayout(false);
			this.tabPageHTML.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Helpers Methods

		/// <summary>
		/// Recomputed each time the menu opens: clipboard items follow the active view, list items
		/// are checked from the selection, and field submenus are enabled only when the host has
		/// given them sub-items. Object properties shows only while a table is selected.
		/// </summary>
		private void contextMnuEditor_Popup(object sender, System.EventArgs e)
		{
			this.mnuCut.Enabled = CanCut();
			this.mnuCopy.Enabled = CanCopy();
			this.mnuPaste.Enabled = CanPaste();
			this.mnuOrderedList.Checked = this.SelectionNumbering;
			this.mnuUnorderedList.Checked = this.SelectionBullets;
			this.mnuCompanyFields.Enabled = this.mnuCompanyFields.MenuItems.Count > 0;
			this.mnuDocumentFields.Enabled = this.mnuDocumentFields.MenuItems.Count > 0;
			this.mnuRecipientFields.Enabled = this.mnuRecipientFields.MenuItems.Count > 0;
			this.mnuObjectProperties.Visible = this.htmlEditor.IsTableSelected;
		}

		private void mnuCut_Click(object sender, System.EventArgs e)
		{
			this.Cut();
		}

		private void mnuCopy_Click(object sender, System.EventArgs e)
		{
			this.Copy();
		}

		private void mnuPaste_Click(object sender, System.EventArgs e)
		{
			this.Paste();
		}

		private void mnuUnorderedList_Click(object sender, System.EventArgs e)
		{
			// Popup has just set Checked from the selection, so flipping it here inverts the
			// selection's current list state.
			this.mnuUnorderedList.Checked = !this.mnuUnorderedList.Checked;
			this.SelectionBullets = this.mnuUnorderedList.Checked;
		}

		private void mnuOrderedList_Click(object sender, System.EventArgs e)
		{
			this.mnuOrderedList.Checked = !this.mnuOrderedList.Checked;
			this.SelectionNumbering = this.mnuOrderedList.Checked;
		}

		private void mnuFont_Click(object sender, System.EventArgs e)
		{
			this.CallChangeFontDialog();
		}

		private void mnuObjectProperties_Click(object sender, System.EventArgs e)
		{
			this.InsertOrChangeSelectedTable();
		}

		#region Preference handlers

		/// <summary>
		/// Only letters react. Faxes use their own margins, and mail does not use the readable
		/// bounds, so they return without relayout.
		/// </summary>
		private void Instance_PaperMarginChanged(object sender, EventArgs e)
		{
			if(this.SendableType == LandaNia.Data.SendableType.Letter)
			{
				this.SetPageSizeInPoints(new System.Drawing.Size(LandaNia.Data.LandaniaPreferences.Instance.PrintPaperSize.Width, LandaNia.Data.LandaniaPreferences.Instance.PrintPaperSize.Height));
			}
			else
			{
				return;
			}
			this.AdjustEditorLayout();
		}

		/// <summary>
		/// Same rule as the margin handler: only letters take the new paper size and relayout.
		/// </summary>
		private void Instance_PrintPaperSizeChanged(object sender, EventArgs e)
		{
			if(this.SendableType == LandaNia.Data.SendableType.Letter)
			{
				this.SetPageSizeInPoints(new System.Drawing.Size(LandaNia.Data.LandaniaPreferences.Instance.PrintPaperSize.Width, LandaNia.Data.LandaniaPreferences.Instance.PrintPaperSize.Height));
			}
			else
			{
				return;
			}
			this.AdjustEditorLayout();
		}
		#endregion
		#endregion
	}
}
