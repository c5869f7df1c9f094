/*
 * Two sealed classes implement the Publisher DocumentEvents and ApplicationEvents interfaces. Each
 * keeps one public delegate field per event and has a method for each event that forwards its
 * arguments to that delegate. With ClassInterfaceType.None, COM sees only the implemented event
 * interface and no generated class interface. An internal constructor starts every delegate as
 * null, so an event is ignored until some code in the same assembly assigns a handler to its
 * field.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Publisher
{
	/// <summary>
	///  Class DocumentEvents_SinkHelper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class DocumentEvents_SinkHelper : DocumentEvents
	{
		
		
		/// <summary>
		/// The constructor sets this to 0, and no other member of the class reads or changes it.
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// Each event field holds at most one delegate object. Assigning with = replaces any
		/// handler already there, while += builds a multicast delegate that invokes its handlers in
		/// the order they were added.
		/// </summary>
		public DocumentEvents_RedoEventHandler m_RedoDelegate;
		
		public DocumentEvents_UndoEventHandler m_UndoDelegate;
		
		public DocumentEvents_ShapesRemovedEventHandler m_ShapesRemovedDelegate;
		
		public DocumentEvents_WizardAfterChangeEventHandler m_WizardAfterChangeDelegate;
		
		public DocumentEvents_ShapesAddedEventHandler m_ShapesAddedDelegate;

		public DocumentEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;
		
		public DocumentEvents_OpenEventHandler m_OpenDelegate;

		/// <summary>
		/// Every event method follows the same pattern: if no handler is assigned it does nothing;
		/// otherwise it calls the handler with the same arguments.
		/// </summary>
		public void Redo()
		{
			if ((m_RedoDelegate != null))
			{
				m_RedoDelegate();
			}
		}

		public void Undo()
		{
			if ((m_UndoDelegate != null))
			{
				m_UndoDelegate();
			}
		}
		
		public void ShapesRemoved()
		{
			if ((m_ShapesRemovedDelegate != null))
			{
				m_ShapesRemovedDelegate();
			}
		}

		public void WizardAfterChange()
		{
			if ((m_WizardAfterChangeDelegate != null))
			{
				m_WizardAfterChangeDelegate();
			}
		}
		
		public void ShapesAdded()
		{
			if ((m_ShapesAddedDelegate != null))
			{
				m_ShapesAddedDelegate();
			}
		}
		
		/// <summary>
		/// The ref flag is passed straight to the handler, so any value the handler writes goes
		/// back to the caller. With no handler, the caller's value comes back unchanged. With a
		/// multicast handler, each handler sees the value the previous one left, so if the first
		/// sets true and the second sets false, the caller gets false.
		/// </summary>
		public void BeforeClose(ref bool a)
		{
			if ((m_BeforeCloseDelegate != null))
			{
				m_BeforeCloseDelegate(ref a);
			}
		}
		
		public void Open()
		{
			if ((m_OpenDelegate != null))
			{
				m_OpenDelegate();
			}
		}
		
		/// <summary>
		/// Internal, so only code in this assembly can create a sink. These assignments repeat the
		/// CLR defaults of 0 and null.
		/// </summary>
		internal DocumentEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_RedoDelegate = null;
			m_UndoDelegate = null;
			m_ShapesRemovedDelegate = null;
			m_WizardAfterChangeDelegate = null;
			m_ShapesAddedDelegate = null;
			m_BeforeCloseDelegate = null;
			m_OpenDelegate = null;
		}
	}
	
	/// <summary>
	///  Class ApplicationEvents_SinkHelper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed partial class ApplicationEvents_SinkHelper : ApplicationEvents
	{
		
		
		/// <summary>
		/// Same as in the document sink: the constructor sets it to 0 and no other member here
		/// touches it.
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// As in the document sink, a null field drops its event and a non-null field receives
		/// every call for it.
		/// </summary>
		public ApplicationEvents_MailMergeDataSourceValidateEventHandler m_MailMergeDataSourceValidateDelegate;
		
		public ApplicationEvents_MailMergeWizardStateChangeEventHandler m_MailMergeWizardStateChangeDelegate;
		
		public ApplicationEvents_MailMergeWizardSendToCustomEventHandler m_MailMergeWizardSendToCustomDelegate;
		
		public ApplicationEvents_MailMergeDataSourceLoadEventHandler m_MailMergeDataSourceLoadDelegate;
		
		public ApplicationEvents_MailMergeBeforeRecordMergeEventHandler m_MailMergeBeforeRecordMergeDelegate;
		
		public ApplicationEvents_MailMergeBeforeMergeEventHandler m_MailMergeBeforeMergeDelegate;
		
		public ApplicationEvents_MailMergeAfterRecordMergeEventHandler m_MailMergeAfterRecordMergeDelegate;
		
		public ApplicationEvents_MailMergeAfterMergeEventHandler m_MailMergeAfterMergeDelegate;
		
		public ApplicationEvents_DocumentBeforeCloseEventHandler m_DocumentBeforeCloseDelegate;
		
		public ApplicationEvents_DocumentOpenEventHandler m_DocumentOpenDelegate;
		
		public ApplicationEvents_NewDocumentEventHandler m_NewDocumentDelegate;
		
		public ApplicationEvents_QuitEventHandler m_QuitDelegate;
		
		public ApplicationEvents_WindowPageChangeEventHandler m_WindowPageChangeDelegate;
		
		public ApplicationEvents_WindowDeactivateEventHandler m_WindowDeactivateDelegate;
		
		public ApplicationEvents_WindowActivateEventHandler m_WindowActivateDelegate;
		
		/// <summary>
		/// Document a and the ref flag b go to the handler unchanged. A value the handler writes to
		/// b flows back to the caller.
		/// </summary>
		public void MailMergeDataSourceValidate(Document a, ref bool b)
		{
			if ((m_MailMergeDataSourceValidateDelegate != null))
			{
				m_MailMergeDataSourceValidateDelegate(a, ref b);
			}
		}
		
		public void MailMergeWizardStateChange(Document a, int b)
		{
			if ((m_MailMergeWizardStateChangeDelegate != null))
			{
				m_MailMergeWizardStateChangeDelegate(a, b);
			}
		}
		
		public void MailMergeWizardSendToCustom(Document a)
		{
			if ((m_MailMergeWizardSendToCustomDelegate != null))
			{
				m_MailMergeWizardSendToCustomDelegate(a);
			}
		}
		
		public void MailMergeDataSourceLoad(Document a)
		{
			if ((m_MailMergeDataSourceLoadDelegate != null))
			{
				m_MailMergeDataSourceLoadDelegate(a);
			}
		}
		
		public void MailMergeBeforeRecordMerge(Document a, ref bool b)
		{
			if ((m_MailMergeBeforeRecordMergeDelegate != null))
			{
				m_MailMergeBeforeRecordMergeDelegate(a, ref b);
			}
		}
		
		/// <summary>
		/// The two ints b and c are passed by value, so the handler cannot change them; only d is
		/// by ref and can carry the handler's answer back.
		/// </summary>
		public void MailMergeBeforeMerge(Document a, int b, int c, ref bool d)
		{
			if ((m_MailMergeBeforeMergeDelegate != null))
			{
				m_MailMergeBeforeMergeDelegate(a, b, c, ref d);
			}
		}
		
		public void MailMergeAfterRecordMerge(Document a)
		{
			if ((m_MailMergeAfterRecordMergeDelegate != null))
			{
				m_MailMergeAfterRecordMergeDelegate(a);
			}
		}
		
		public void MailMergeAfterMerge(Document a)
		{
			if ((m_MailMergeAfterMergeDelegate != null))
			{
				m_MailMergeAfterMergeDelegate(a);
			}
		}
		
		public void DocumentBeforeClose(Document a, ref bool b)
		{
			if ((m_DocumentBeforeCloseDelegate != null))
			{
				m_DocumentBeforeCloseDelegate(a, ref b);
			}
		}
		
		public void DocumentOpen(Document a)
		{
			if ((m_DocumentOpenDelegate != null))
			{
				m_DocumentOpenDelegate(a);
			}
		}
		
		public void NewDocument(Document a)
		{
			if ((m_NewDocumentDelegate != null))
			{
				m_NewDocumentDelegate(a);
			}
		}
		
		/// <summary>
		/// Quit is one of the two events with no parameters. The other, WindowPageChange, takes a
		/// View, while the window activation events take a Window.
		/// </summary>
		public void Quit()
		{
			if ((m_QuitDelegate != null))
			{
				m_QuitDelegate();
			}
		}
		
		public void WindowPageChange(View a)
		{
			if ((m_WindowPageChangeDelegate != null))
			{
				m_WindowPageChangeDelegate(a);
			}
		}
		
		public void WindowDeactivate(Window a)
		{
			if ((m_WindowDeactivateDelegate != null))
			{
				m_WindowDeactivateDelegate(a);
			}
		}
		
		public void WindowActivate(Window a)
		{
			if ((m_WindowActivateDelegate != null))
			{
				m_WindowActivateDelegate(a);
			}
		}
		
		/// <summary>
		/// Every delegate field begins null, so a new sink forwards no events until its fields are
		/// assigned.
		/// </summary>
		internal ApplicationEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_MailMergeDataSourceValidateDelegate = null;
			m_MailMergeWizardStateChangeDelegate = null;
			m_MailMergeWizardSendToCustomDelegate = null;
			m_MailMergeDataSourceLoadDelegate = null;
			m_MailMergeBeforeRecordMergeDelegate = null;
			m_MailMergeBeforeMergeDelegate = null;
			m_MailMergeAfterRecordMergeDelegate = null;
			m_MailMergeAfterMergeDelegate = null;
			m_DocumentBeforeCloseDelegate = null;
			m_DocumentOpenDelegate = null;
			m_NewDocumentDelegate = null;
			m_QuitDelegate = null;
			m_WindowPageChangeDelegate = null;
			m_WindowDeactivateDelegate = null;
			m_WindowActivateDelegate = null;
		}
	}
}
