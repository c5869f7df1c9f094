using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using LandaNia.Data;

namespace LandaNia.Logic
{
	/// <summary>
	/// All LandaNia editors will implement this interface, hence behave the same to the other parts of 
	/// the application.
	/// </summary>
	public interface IEditor
	{
		#region Event handlers
		/// <summary>This event is raised when a document is saved.</summary>
		event EventHandler SaveDocument;
		/// <summary>This event is raised when a menu is updated.</summary>
		event EventHandler ContextMenusUpdated;
		#endregion

		#region Properties

		/// <summary>
		/// Hidden from the designer; it exposes the editor object that the implementation wraps.
		/// </summary>
		[Browsable(false)]
		object InternalEditor { get; }

		/// <summary>
		/// Shown in the designer with a default of true.
		/// </summary>
		[DefaultValue(true), Description("Gets/Sets if the context menu on right clicks will be displayed.")]
		bool IsContextMenuEnabled { get; set; }

		/// <summary>
		/// When false, the control should not take keyboard focus.
		/// </summary>
		[Description("Gets/Sets if the control can receive the focus."), DefaultValue(true)]
		bool IsActivationEnabled { get; set; }

		/// <summary>
		/// Switches the editor between editing and read-only view.
		/// </summary>
		bool IsDesignMode { get; set; }

		/// <summary>
		/// This is on the highest level of the class hierarchy so it can be accessed from anywhere in LandaNia! :)
		/// </summary>
		string EditValue { get; }

		/// <summary>Returns the entire document as an HTML string</summary>
		string FullHTMLValue { get; }

		/// <summary>
		/// True when the document holds no content.
		/// </summary>
		bool IsEmpty { get; }

		#region Toolbar selection editing

		#region Font and colors

		/// <summary>Gets/sets the background color for the selected text</summary>
		[Browsable(false)]
		Color SelectionBackColor { get; set; }

		/// <summary>Gets/Sets the color of the selected text.</summary>
		[Browsable(false), Description("Gets/Sets the color of the selected text.")]
		Color SelectionForeColor { get; set; }

		/// <summary>Gets/sets the font for the selected text</summary>
		[Browsable(false), Description("Gets/sets the font for the selected text")]
		Font SelectionFont { get; set; }

		#endregion

		#region Alignment

		/// <summary>Gets/Sets the alignment of the selected text.</summary>
		[Browsable(false), Description("Gets/Sets the alignment of the selected text.")]
		HorizontalAlignment SelectionAlignment { get; set; }

		#endregion

		#region Lists

		/// <summary>Get/Sets if numbering is on for the selected text.</summary>
		[Browsable(false), Description("Get/Sets if numbering is on for the selected text.")]
		bool SelectionNumbering { get; set; }

		/// <summary>Gets/Sets if bullets are on or off for the selected text.</summary>
		[Browsable(false), Description("Gets/Sets if bullets are on or off for the selected text.")]
		bool SelectionBullets { get; set; }


		#endregion

		#endregion

		/// <summary>
		/// Load state of the underlying document, as a string.
		/// </summary>
		string ReadyState { get; }

		/// <summary>
		/// Menus supplied by the host for inserting company, document and recipient fields.
		/// </summary>
		MenuItem MenuCompanyFields { get; set; }

		MenuItem MenuDocumentFields { get; set; }

		MenuItem MenuRecipientFields { get; set; }

		/// <summary>
		/// Tells the editor whether its document is an e-mail, a fax or a letter.
		/// </summary>
		SendableType SendableType { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Clipboard and history commands return true on success. Call the matching Can method
		/// first to enable UI commands.
		/// </summary>
		bool Copy();

		bool Paste();

		/// <summary>
		/// DefaultPath is the starting location offered when saving.
		/// </summary>
		bool SaveAs(string DefaultPath);

		bool Undo();
		bool Redo();

		bool Cut();
		bool CanCut();
		bool CanPaste();
		bool CanCopy();
		bool CanUndo();
		bool CanRedo();

		/// <summary>
		/// Toggles the style on the current selection and returns whether it was applied.
		/// </summary>
		bool SetSelectionBold();

		bool SetSelectionItalic();

		/// <summary>Removes all the formatting by the text selected by the user.</summary>
		bool ClearSelectionFormatting();

		/// <summary>
		/// Inserted at the cursor or over the current selection.
		/// </summary>
		void InsertHorizontalLine();

		/// <summary>
		/// Indent's the current selection.
		/// </summary>
		void Indent();

		/// <summary>
		/// Reduces the indentation of the current selection.
		/// </summary>
		void OutDent();

		/// <summary>
		/// Edits the table under the cursor, or inserts a new one when there is none.
		/// </summary>
		void InsertOrChangeSelectedTable();

		/// <summary>Select the entire document</summary>
		[Browsable(false), Description("Select the entire document")]
		bool SelectAll();

		/// <summary>
		/// ClearSelection only deselects; DeleteSelection removes the selected content.
		/// </summary>
		void ClearSelection();
		void DeleteSelection();

		/// <summary>
		/// Prints the current document.
		/// </summary>
		void Print();

		/// <summary>Replaces the current content with that of the text param</summary>
		/// <param name="text">The text</param>
		void LoadText(string text);

		/// <summary>Loads the document at the given url into the enditor</summary>
		void LoadUrl(string url);

		/// <summary>Inserts text at the current cursor location (or the currently selected text)</summary>
		void WriteText(string text);

		/// <summary>Inserts and html string at the current cursor location (or the currently selected text)</summary>
		void WriteHTML(string html);

		/// <summary>Adds a hyperlink to the currently selected text</summary>
		void AddHyperLink();

		/// <summary>Adds an image to the current cursor/selection</summary>
		void AddImage();

		/// <summary>
		/// These open dialogs that apply the chosen font or colour to the selection.
		/// </summary>
		void CallChangeFontDialog();

		void CallChangeColorDialog();

		/// <summary>
		/// Rebuilds the context menus; implementations raise ContextMenusUpdated.
		/// </summary>
		void UpdateContextMenu();

		#endregion

		/// <summary>
		/// Use this function only when there is a need to get the path, from wich the document ws loaded in the editor.
		/// </summary>
		string GetPathFromWichDocumentLoaded();

		/// <summary>
		/// Exits the editor.
		/// </summary>
		void Quit();

		/// <summary>
		/// Must run before the editor is used, so that InternalEditor exists.
		/// </summary>
		void LoadEditor();
	}
}
