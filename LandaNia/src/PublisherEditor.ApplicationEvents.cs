using Publisher = Microsoft.Office.Interop.Publisher;

namespace LandaNia
{
 public partial class PublisherEditor
 {
  /// <summary>
  /// Hooks the new instance's events to this control's handlers. The user's background-save and
  /// status-bar settings are read from the first instance of the process only, for CloseControl to
  /// put back; each instance then runs without them while hosted here.
  /// </summary>
  private void OnPubAppChanged()
  {
   if (m_PubApp == null) return;

   // Quit is both a method and an event of the application, so the events are reached through
   // the event interface.
   Publisher.ApplicationEvents_Event appEvents = (Publisher.ApplicationEvents_Event) m_PubApp;
   appEvents.NewDocument += new Publisher.ApplicationEvents_NewDocumentEventHandler(OnNewDocument);
   appEvents.DocumentOpen += new Publisher.ApplicationEvents_DocumentOpenEventHandler(OnOpenDocument);
   appEvents.DocumentBeforeClose += new Publisher.ApplicationEvents_DocumentBeforeCloseEventHandler(OnDocumentClose);
   appEvents.Quit += new Publisher.ApplicationEvents_QuitEventHandler(OnQuit);

   if (!m_FirstPublisherStarted)
   {
    m_UserCFGAllowBackgroundSave = m_PubApp.Options.AllowBackgroundSave;
    m_UserCFGDisplayStatusBar = m_PubApp.Options.DisplayStatusBar;
    m_FirstPublisherStarted = true;
   }
   m_PubApp.Options.AllowBackgroundSave = false;
   m_PubApp.Options.DisplayStatusBar = false;
  }
 }
}
