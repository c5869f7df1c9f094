// Stand-in for the Publisher type library's document event interface and its handler delegates
// (Microsoft.Office.Interop.Publisher), which the older import's DocumentEvents_SinkHelper implements and holds.
namespace Microsoft.Office.Interop.Publisher
{
	public interface DocumentEvents
	{
		void Open();
		void BeforeClose(ref bool Cancel);
		void ShapesAdded();
		void WizardAfterChange();
		void ShapesRemoved();
		void Undo();
		void Redo();
	}

	public delegate void DocumentEvents_OpenEventHandler();
	public delegate void DocumentEvents_BeforeCloseEventHandler(ref bool Cancel);
	public delegate void DocumentEvents_ShapesAddedEventHandler();
	public delegate void DocumentEvents_WizardAfterChangeEventHandler();
	public delegate void DocumentEvents_ShapesRemovedEventHandler();
	public delegate void DocumentEvents_UndoEventHandler();
	public delegate void DocumentEvents_RedoEventHandler();

	/// <summary>The newer import has a handler delegate for each application event but this one.</summary>
	public delegate void ApplicationEvents_MailMergeGenerateBarcodeEventHandler(Document Doc, ref string bstrString);
}
