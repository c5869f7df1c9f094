using System;
using System.Windows.Forms;
using System.Drawing;

using Word = IxsaRex.WORD9.Interop;

using LandaNia.Logic;

namespace LandaNia
{
  public partial class WordEditor
  {
    #region Load Word Control
    /// <summary>
    /// This function creates the internal editor
    /// </summary>
    public void LoadEditor()
    {
      // Starts Word only when the control and its form are visible; otherwise this does nothing.
      CallInitWord();
		}
    #endregion
    #region Document Properties

    /// <summary>
    /// Returns a reference to the internal editor (if implemented)
    /// </summary>
    public object InternalEditor
    {
      get
      {
        return (WordApplication);
      }
    }

    public bool IsContextMenuEnabled
    {
      get
      {
        return false;
      }
      set
      {

      }
    }

    public bool IsActivationEnabled
    {
      get
      {
        return true;
      }
      set
      {

      }
    }

    public bool IsDesignMode
    {
      get
      {
        return true;
      }
      set
      {

      }
    }

    /// <summary>
    /// The edit value of the control.
    /// </summary>
    public string EditValue
    {
      get
      {
        // Passes false for filteredHTML, which GetEditValue does not read, so EditValue and
        // FullHTMLValue return the same string.
        return GetEditValue(false);
      }
    }

    /// <summary>
    /// Full html value including <html> <body> and <head> tags
    /// </summary>
    public string FullHTMLValue
    {
      get
      {
        return GetEditValue(false);
      }
    }

		/// <summary>
		/// Gets and Sets the sendable type of this control.
		/// </summary>
		public LandaNia.Data.SendableType SendableType
		{
			get
			{
        return m_SendableType;
      }
			set
			{
        // Only a real change re-applies the page layout.
        if (value != m_SendableType)
        {
          m_SendableType = value;
          OnSendableTypeChanged();
        }
			}
    }

    /// <summary>
    /// Gets the edit value of this editor.
    /// </summary>
    /// <returns></returns>
    private string GetEditValue(bool filteredHTML)
    {
      if (WordDocument != null)
      {
        // The document is exported again only if Word reports unsaved changes or the cache was
        // cleared; otherwise the cached HTML is returned.
        if (!WordDocument.Saved || m_EditValue == null)
        {
          object filename = m_TempSaveName;
          System.IO.FileInfo fileinfo = null;
          // The temp name comes from the field, so the field must be set before this point; after
          // the first export the same path is reused.
          if (filename.ToString() == "")
          {
            string[] filenames;
            // Retries until no other file shares the temp file's base name, because saving as HTML
            // also writes a "<name>_files" folder next to it.
            do
            {
              filename = System.IO.Path.GetTempFileName();
              fileinfo = new System.IO.FileInfo(filename.ToString());
              filenames = System.IO.Directory.GetFiles(fileinfo.DirectoryName, System.IO.Path.GetFileNameWithoutExtension(fileinfo.FullName) + ".*");
            } while (filenames.Length > 1);
            m_TempSaveName = filename.ToString();
          }
          else
          {
            fileinfo = new System.IO.FileInfo(filename.ToString());
          }

          object opt = Word.WdSaveFormat.wdFormatHTML;
          object btrue = true;
          object bfalse = false;
          object missing = System.Type.Missing;

          // Saved as UTF-8, which StreamReader's default encoding reads back correctly.
          WordDocument.SaveEncoding = Office.MsoEncoding.msoEncodingUTF8;
          WordDocument.SaveAs(
            ref filename, // FileName
            ref opt, // FileFormat
            ref bfalse, // LockComments
            ref missing, // Password
            ref bfalse, // AddToRecentFiles
            ref missing, // WritePassword
            ref bfalse, // ReadOnlyRecommended
            ref bfalse, // EmbedTrueTypeFonts
            ref btrue, // SaveNative
            ref missing, // SaveFormsData
            ref bfalse); // SaveAsAOCELetter

          // Waits until the file exists, with no time limit.
          while (!System.IO.File.Exists(filename.ToString()))
          {
            Application.DoEvents();
          }

          // The HTML is read from a copy, so Word's own file is not opened here.
          string tmpFile = System.IO.Path.GetTempFileName();
          System.IO.File.Copy(filename.ToString(), tmpFile, true);
          System.IO.StreamReader sr = new System.IO.StreamReader(tmpFile);
          m_EditValue = sr.ReadToEnd();
          sr.Close();
          System.IO.File.Delete(tmpFile);

          string path = System.IO.Path.Combine(fileinfo.DirectoryName, System.IO.Path.GetFileNameWithoutExtension(fileinfo.FullName));
          string curPath = System.IO.Path.GetFileNameWithoutExtension(fileinfo.Name);
          // Relative links to the "<name>_files/" folder become absolute. For a save to
          // C:\T\a.tmp, "a_files/" becomes "C:\T\a_files\".
          m_EditValue = m_EditValue.Replace(curPath + "_files/", path + "_files\\");

          curPath = System.IO.Path.GetDirectoryName(this.GetPathFromWichDocumentLoaded());
          // Remaining relative paths are resolved against the folder of the loaded document.
          m_EditValue = Helpers.ConvertRelativePathsToAbsolutePaths(curPath, m_EditValue);

          try
          {
            // Saving as HTML can move Word to web layout, so print layout is set again.
            WordApplication.ActiveWindow.ActivePane.View.Type = Word.WdViewType.wdPrintView;
          }
          catch
          {
          }
        }
      }
      // Callers always get a string, never null.
      if (m_EditValue == null)
      {
        m_EditValue = "";
      }
      return (m_EditValue);
    }


    public bool IsEmpty
    {
      get
      {
        if (WordDocument != null)
        {
          // An empty Word document still holds one paragraph mark, so an End of 1 or less means no
          // content.
          return (WordDocument.Content.End <= 1);
        }
        // With no document yet, the control is empty only if no file is queued.
        return (m_FileNameToLoad == "");
      }
    }
    #endregion
    #region  Clipboard operations

    public bool Copy()
    {
      if (WordDocument != null)
      {
        // Word must be the foreground window, because the clipboard actions are sent to the active
        // window.
        User32.SetForegroundWindow(new IntPtr(wordWnd));
        User32.DoCopyEventOnActiveWindow();
        return (true);
      }
      return (false);
    }

    public bool Paste()
    {
      if (WordDocument != null)
      {
        User32.SetForegroundWindow(new IntPtr(wordWnd));
        User32.DoPasteEventOnActiveWindow();
        // The document has changed, so the cached HTML is cleared.
        m_EditValue = null;
        return (true);
      }
      return (false);
    }

    public bool Cut()
    {
      if (WordDocument != null)
      {
        User32.SetForegroundWindow(new IntPtr(wordWnd));
        User32.DoCutEventOnActiveWindow();
        m_EditValue = null;
        return (true);
      }
      return (false);
    }

    public bool CanCut()
    {
      return (CanCopy());
    }

    public bool CanPaste()
    {
      return (true);
    }

    public bool CanCopy()
    {
      // Throws if Word is not loaded, since WordApplication is null then.
      return (WordApplication.Selection.Active);
    }
    #endregion
    #region Undo/Redo functions

    public bool Undo()
    {
      if (WordDocument != null)
      {
        // Undoes one step; the result comes back from Word.
        object val = 1;
        return (WordDocument.Undo(ref val));
      }
      return (false);
    }

    public bool Redo()
    {
      if (WordDocument != null)
      {
        object val = 1;
        return (WordDocument.Redo(ref val));
      }
      return (false);
    }

    public bool CanUndo()
    {
      if (WordDocument != null)
      {
        // A count of 0 is used to probe whether an undo is available; the result comes back from
        // Word.
        object val = 0;
        return (WordDocument.Undo(ref val));
      }
      return (false);
    }

    public bool CanRedo()
    {
      if (WordDocument != null)
      {
        object val = 0;
        return (WordDocument.Redo(ref val));
      }
      return (false);
    }
    #endregion
    #region URL Loading

    public bool SaveAs(string DefaultPath)
    {
      return (false);
    }

    /// <summary>
    /// Gets the ready state of the control.
    /// </summary>
    public string ReadyState
    {
      get
      {
        return (m_State);
      }
    }
    #endregion
    #region Selection And Character Formatting

    public bool SetSelectionBold()
    {
      return (false);
    }

    public bool SetSelectionItalic()
    {
      return (false);
    }

    public bool ClearSelectionFormatting()
    {
      return (false);
    }

    public Color SelectionBackColor
    {
      get
      {
        return (System.Drawing.Color.Empty);
      }
      set
      {
      }
    }

    /// <summary>
    /// Gets or sets the selection fore color.
    /// </summary>
    public Color SelectionForeColor
    {
      get
      {
        return (System.Drawing.Color.Empty);
      }
      set
      {
      }
    }

    /// <summary>
    /// Gets or sets the current selected font.
    /// </summary>
    public Font SelectionFont
    {
      get
      {
        return null;
      }
      set
      {
      }
    }

    /// <summary>
    /// Gets or sets the alignment of the selected paragraphs.
    /// </summary>
    public HorizontalAlignment SelectionAlignment
    {
      get
      {
        return (HorizontalAlignment.Left);
      }
      set
      {
      }
    }

    /// <summary>
    /// Inserts a horizontal line
    /// </summary>
    public void InsertHorizontalLine()
    {
    }

    /// <summary>
    /// Increments the left indent of the selected text.
    /// </summary>
    public void Indent()
    {
    }

    /// <summary>
    /// Decrements the left indent of the selected text.
    /// </summary>
    public void OutDent()
    {
    }

    /// <summary>
    /// Gets or sets a value indicating whether the current selected text will be new list items.
    /// </summary>
    public bool SelectionNumbering
    {
      get
      {
        return (false);
      }
      set
      {
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the current selected text will be bulleted list items.
    /// </summary>
    public bool SelectionBullets
    {
      get
      {
        return (false);
      }
      set
      {
      }
    }

    #endregion
    #region Word Editor Specific

    /// <summary>
    /// Shows the insert table dialog.
    /// </summary>
    public void InsertOrChangeSelectedTable()
    {
      if (WordApplication != null)
      {
        // Passing 0 to Show calls the dialog's default.
        object o = 0;
        WordApplication.Dialogs.Item(Word.WdWordDialog.wdDialogTableInsertTable).Show(ref o);
      }
    }
    #endregion

    #region SelectAll()

    /// <summary>
    /// Selects all the text in the editor.
    /// </summary>
    public bool SelectAll()
    {
      return (false);
    }
    #endregion
    #region LstSelection()

    /// <summary>
    /// Clears the current selection.
    /// </summary>
    public void ClearSelection()
    {
    }
    #endregion
    #region LstSelection()

    /// <summary>
    /// Deletes the current selection.
    /// </summary>
    public void DeleteSelection()
    {
    }
    #endregion
    #region Print

    public void Print()
    {
    }
    #endregion
    #region LoadText

    /// <summary>
    /// Load a string of text into the control.
    /// </summary>
    /// <param name="text">The text to load into the control.</param>
    public void LoadText(string text)
    {
      m_FileLoaded = "";
      if(WordDocument != null)
      {
        // Moves on to the next work file if Word has the current one open, because it is about to
        // be written over.
        if(WordDocument.FullName == m_TempWorkFile[fileToUse])
          this.fileToUse = (fileToUse = fileToUse+1) % m_TempPathName.Count;
      }

      int num = 0;
      // Skips locked work files, checking at most one full round of the list.
      while ((num < m_TempWorkFile.Count) && Helpers.IsFileLocked((string) m_TempWorkFile[fileToUse]))
      {
        this.fileToUse = (fileToUse = fileToUse+1) % m_TempPathName.Count;
        num = num + 1;
      }
      // If all are locked, a new work file and folder are added and used.
      if (num >= m_TempWorkFile.Count)
      {
        this.AddTempWorkFile(PathEx.GetTempFileName(".html"));
        this.fileToUse = m_TempWorkFile.Count - 1;
      }
      // Empty text is replaced with a minimal white HTML page, so Word always gets a valid
      // document.
      if (text == "")
      {
        text = "<html><head></head><body bgcolor=\"white\"></body></html>";
      }

      // The resources are moved into the work file's folder and linked by a relative path from
      // there.
      Conversion.MoveHTMLResources(ref text, (string)this.m_TempPathName[this.fileToUse], (".\\" + ((string)this.m_TempPathName[this.fileToUse]).Substring(((string)this.m_TempPathName[this.fileToUse]).LastIndexOf(System.IO.Path.DirectorySeparatorChar))));

      System.IO.StreamWriter wr = new System.IO.StreamWriter(m_TempWorkFile[fileToUse],false);
      wr.Write(text);
      wr.Close();
      this.InternalLoadURL(m_TempWorkFile[fileToUse]);
    }
    #endregion
    #region LoadText

    /// <summary>
    /// Load the specified url to the control
    /// </summary>
    /// <param name="url">The url to load into the control.</param>
    public void LoadUrl(string url)
    {
      this.InternalLoadURL(url);
    }

    private void InternalLoadURL(string url)
    {

      m_State = "loading";
      // A hidden control cannot start Word, so the URL is queued and loaded by CallInitWord once
      // visible.
      if (this.Visible)
      {
        try
        {
          LoadDocument(url);
          m_EditValue = null;
        }
        catch
        {
        }
        finally
        {
          m_State = "finished";
        }
      }
      else
      {
        m_FileNameToLoad = url;
      }
    }

    #endregion
    #region Write...

    /// <summary>
    /// Writes text at the cursor position.
    /// </summary>
    /// <param name="text">The text to write.</param>
    public void WriteText(string text)
    {
      if (WordDocument != null)
      {
        Word.Selection selection = WordApplication.Selection;
        // Overtype is switched off so typed text is inserted instead of overwriting.
        if (WordApplication.Options.Overtype)
        {
          WordApplication.Options.Overtype = false;
        }

        if (selection.Type == Word.WdSelectionType.wdSelectionIP)
        {
          selection.TypeText(text);
        }
        else if (selection.Type == Word.WdSelectionType.wdSelectionNormal)
        {
          // With ReplaceSelection on, the selection is collapsed to its start so the text goes in
          // front of the selection instead of replacing it.
          if (WordApplication.Options.ReplaceSelection)
          {
            object arg = Word.WdCollapseDirection.wdCollapseStart;
            selection.Collapse(ref arg);
          }
          selection.TypeText(text);
        }
        m_EditValue = null;
      }
    }


    /// <summary>
    /// Writes text at the cursor position.
    /// </summary>
    /// <param name="html">The html to write.</param>
    public void WriteHTML(string html)
    {
      try
      {
        System.Text.UTF8Encoding utf8Enc = new System.Text.UTF8Encoding();
        // CF_HTML header; the offsets are byte counts in UTF-8 and padded to 8 digits, so the
        // header's length does not depend on the values.
        string oTemplateHeader = "Version:0.9\nStartHTML:{0:00000000}\nEndHTML:{1:00000000}\nStartFragment:{2:00000000}\nEndFragment:{3:00000000}\n";
        string begin = "<html>\r\n<head>\r\n" + "<meta http-equiv=\"Content-Type\"" + " content=\"text/html; charset=" + utf8Enc.WebName + "\">\r\n" + "</head>\r\n<body>\r\n<!--StartFragment-->";
        string end = "<!--EndFragment --></BODY></HTML>";

        //We calculate the header length by using a dummy Version, StartHTML, EndHTML, StartFragment and EndFragment
        string aStart = String.Format(oTemplateHeader, 0, 0, 0, 0);
        // Because each field is fixed at 8 digits, the length measured with zeros equals the final
        // header length.
        int startPosition = utf8Enc.GetByteCount(aStart);

        // Calculate the clipboard html header information.		
        int startHeader      = startPosition;
        int startHTML        = startPosition + utf8Enc.GetByteCount(begin);
        int startFragment    = startPosition + utf8Enc.GetByteCount(begin) + utf8Enc.GetByteCount(html);
        int endFragment      = startPosition + utf8Enc.GetByteCount(begin) + utf8Enc.GetByteCount(html) + utf8Enc.GetByteCount(end);
        int endHTML          = startPosition + utf8Enc.GetByteCount(begin) + utf8Enc.GetByteCount(html) + utf8Enc.GetByteCount(end);

        // The placeholder order is StartHTML, EndHTML, StartFragment, EndFragment, and the values
        // are given in that order.
        string clipboardData = string.Format(oTemplateHeader, startHeader, endHTML, startHTML, startFragment) + begin + html + end;

        WordApplication.Selection.Text = clipboardData;
        DataObject dataObj = new DataObject(DataFormats.Html, new System.IO.MemoryStream(utf8Enc.GetBytes(clipboardData)));
        // false means the data does not outlive this process on the clipboard.
        Clipboard.SetDataObject(dataObj, false);
        object html2 = Word.WdPasteDataType.wdPasteHTML;
        object missing = System.Type.Missing;
        WordApplication.Selection.PasteSpecial(ref missing,ref missing,ref missing,ref missing,ref html2,ref missing, ref missing);
        m_EditValue = null;
      }
      catch {}
    }
    #endregion
    #region Insert a Hyperlink

    /// <summary>
    /// Calls the Insert HyperLink dialog.
    /// </summary>
    public void AddHyperLink()
    {
      if (WordApplication != null)
      {
        WordApplication.Dialogs.Item(Word.WdWordDialog.wdDialogInsertHyperlink).Execute();
        m_EditValue = null;
      }
    }
    #endregion
    #region Insert A Image

    /// <summary>
    /// Calls the insert image dialog.
    /// </summary>
    public void AddImage()
    {
      if (WordApplication != null)
      {
        // -1 is passed as the Display time-out; the dialog is executed only after it is shown.
        object missing = -1;
        Word.Dialog theDialog = WordApplication.Dialogs.Item(Word.WdWordDialog.wdDialogInsertPicture);
        theDialog.Display(ref missing);
        try
        {
          theDialog.Execute();
        }
        catch
        {
        }
        m_EditValue = null;
      }
    }
    #endregion
    #region ChangeFontSelection

    /// <summary>
    /// Calls the change font dialog.
    /// </summary>
    public void CallChangeFontDialog()
    {
      if (WordApplication != null)
      {
        object o = 0;
        WordApplication.Dialogs.Item(Word.WdWordDialog.wdDialogFormatFont).Show(ref o);
      }
    }
    #endregion
    #region ChangeColorSelection

    /// <summary>
    /// Calls the choose color dialog.
    /// </summary>
    public void CallChangeColorDialog()
    {
      if (WordApplication != null)
      {
      }
    }
    #endregion

    public MenuItem MenuCompanyFields
    {
      get
      {
        return mnuCompanyFields;
      }
      set
      {
        mnuCompanyFields = value;
      }
    }

    public MenuItem MenuDocumentFields
    {
      get
      {
        return mnuDocumentFields;
      }
      set
      {
        mnuDocumentFields = value;
      }
    }

    public MenuItem MenuRecipientFields
    {
      get
      {
        return mnuRecipientFields;
      }
      set
      {
        mnuRecipientFields = value;
      }
    }

    #region Update context menu
    /// <summary>
    /// Updates any menus for this control.
    /// </summary>
    public void UpdateContextMenu()
    {
      // The Word bars are rebuilt on the next right-click, not now.
      m_ContextMenuMustBeUpdated = true;
      if (ContextMenusUpdated != null)
      {
        ContextMenusUpdated(this, new EventArgs());
      }
    }
    #endregion
    #region GetPath

    /// <summary>
    /// Gets the absolute path to the document. Returns "" if the document has not been saved yet.
    /// </summary>
    /// <returns>Absolute path to the document.</returns>
    public string GetPathFromWichDocumentLoaded()
    {
      return (m_FileLoaded);
    }
    #endregion
    #region DoClose()

    /// <summary>
    /// Closes the open window.
    /// </summary>
    public void Quit()
    {
      CloseControl();
    }
    #endregion
  }
}
