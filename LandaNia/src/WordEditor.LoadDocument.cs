using System;
using Word = IxsaRex.WORD9.Interop;

using LandaNia.Logic;

namespace LandaNia
{
  public partial class WordEditor
  {
    #region InnerLoadDocument
    /// <summary>
    /// Opens the file in the hosted Word, starting Word and hooking its events first when there is
    /// none yet. Events are deactivated meanwhile, so the previous document closes and the new one
    /// stays open. The first time, Word's window is put into this control and its menu bar is
    /// disabled; CloseControl enables it again. A load queued while the control was hidden is
    /// finished here.
    /// </summary>
    private void InnerLoadDocument(string filename)
    {
      deactivateevents = true;
      try
      {
        if (WordApplication == null)
        {
          WordApplication = new Word.ApplicationClass();
          AttachWordEvents();
        }

        object missing = null;
        if (WordDocument != null)
        {
          object doNotSave = Word.WdSaveOptions.wdDoNotSaveChanges;
          object originalFormat = Word.WdOriginalFormat.wdOriginalDocumentFormat;
          WordDocument.Close(ref doNotSave, ref originalFormat, ref missing);
          WordDocument = null;
        }

        object fileName = filename;
        object falseVal = false;
        object noValue = System.Type.Missing;
        object format = Word.WdOpenFormat.wdOpenFormatWebPages;
        // The documents are HTML files; opened for editing and kept out of the recent-files list.
        WordDocument = WordApplication.Documents.OpenOld(ref fileName,
          ref falseVal, ref falseVal,
          ref falseVal, ref noValue,
          ref noValue, ref noValue,
          ref noValue, ref noValue, ref format);

        if (!m_WordAlreadyInitiated)
        {
          HostWordWindow();
          Office.CommandBars com = WordApplication.CommandBars;
          for (int i = 0; i < com.Count; i++)
          {
            if (com[i].Name == "Menu Bar")
            {
              com[i].Enabled = false;
            }
          }
          WordApplication.Visible = true;
          m_WordAlreadyInitiated = true;
        }

        WordApplication.ActiveWindow.ActivePane.View.Type = Word.WdViewType.wdPrintView;
        AdjustEditorLayout();
        UpdateWordWindowsSize();
        m_FileLoaded = filename;
        m_ContextMenuMustBeUpdated = true;
        m_State = "finished";
      }
      finally
      {
        deactivateevents = false;
      }
    }

    /// <summary>
    /// Word's events go to this control's handlers; Quit is both a method and an event of the
    /// application, so the events are reached through the event interface.
    /// </summary>
    private void AttachWordEvents()
    {
      Word.ApplicationEvents2_Event appEvents = (Word.ApplicationEvents2_Event)WordApplication;
      appEvents.DocumentBeforeClose += new Word.ApplicationEvents2_DocumentBeforeCloseEventHandler(OnClose);
      appEvents.DocumentOpen += new Word.ApplicationEvents2_DocumentOpenEventHandler(OnOpenDoc);
      appEvents.NewDocument += new Word.ApplicationEvents2_NewDocumentEventHandler(OnNewWordApplication);
      appEvents.WindowBeforeRightClick += new Word.ApplicationEvents2_WindowBeforeRightClickEventHandler(OnWindowBeforeRightClick);
      appEvents.DocumentChange += new Word.ApplicationEvents2_DocumentChangeEventHandler(WordEditor_DocumentChange);
      appEvents.Quit += new Word.ApplicationEvents2_QuitEventHandler(OnQuit);
    }

    /// <summary>
    /// Finds Word's main window ("OpusApp") by a caption unique to this control, makes it a
    /// borderless child of the control, keeps its handle in wordWnd and starts the focus check.
    /// Where user32 is missing, wordWnd stays 0 and Word is not embedded.
    /// </summary>
    private void HostWordWindow()
    {
      string caption = "LandaNia " + this.Handle.ToInt32().ToString();
      WordApplication.Caption = caption;
      try
      {
        wordWnd = User32.FindWindow("OpusApp", caption).ToInt32();
        if (wordWnd != 0)
        {
          Win32.SetParent(wordWnd, this.Handle.ToInt32());
          User32.ShowWindowBorder(wordWnd, false);
          // From now on the focus follows the hosted window.
          tmrCheckFocusWord.Start();
        }
      }
      catch (DllNotFoundException)
      {
        wordWnd = 0;
      }
      catch (EntryPointNotFoundException)
      {
        wordWnd = 0;
      }
    }
    #endregion
  }
}
