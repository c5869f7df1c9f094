// Stand-in for the part of the Publisher type library import that the older import's ApplicationEvents_SinkHelper
// lacks: the application events that the newer import's ApplicationEvents interface adds (print, catalog
// and further mail merge events), forwarded to their handlers like the older import's own.
namespace Microsoft.Office.Interop.Publisher
{
	public sealed partial class ApplicationEvents_SinkHelper
	{
		public ApplicationEvents_BeforePrintEventHandler m_BeforePrintDelegate;

		public ApplicationEvents_AfterPrintEventHandler m_AfterPrintDelegate;

		public ApplicationEvents_ShowCatalogUIEventHandler m_ShowCatalogUIDelegate;

		public ApplicationEvents_HideCatalogUIEventHandler m_HideCatalogUIDelegate;

		public ApplicationEvents_MailMergeInsertBarcodeEventHandler m_MailMergeInsertBarcodeDelegate;

		public ApplicationEvents_MailMergeRecipientListCloseEventHandler m_MailMergeRecipientListCloseDelegate;

		public ApplicationEvents_MailMergeGenerateBarcodeEventHandler m_MailMergeGenerateBarcodeDelegate;

		public ApplicationEvents_MailMergeWizardFollowUpCustomEventHandler m_MailMergeWizardFollowUpCustomDelegate;

		public void BeforePrint(Document a, ref bool b)
		{
			if (m_BeforePrintDelegate != null)
				m_BeforePrintDelegate(a, ref b);
		}

		public void AfterPrint(Document a)
		{
			if (m_AfterPrintDelegate != null)
				m_AfterPrintDelegate(a);
		}

		public void ShowCatalogUI()
		{
			if (m_ShowCatalogUIDelegate != null)
				m_ShowCatalogUIDelegate();
		}

		public void HideCatalogUI()
		{
			if (m_HideCatalogUIDelegate != null)
				m_HideCatalogUIDelegate();
		}

		public void MailMergeInsertBarcode(Document a, ref bool b)
		{
			if (m_MailMergeInsertBarcodeDelegate != null)
				m_MailMergeInsertBarcodeDelegate(a, ref b);
		}

		public void MailMergeRecipientListClose(Document a)
		{
			if (m_MailMergeRecipientListCloseDelegate != null)
				m_MailMergeRecipientListCloseDelegate(a);
		}

		public void MailMergeGenerateBarcode(Document a, ref string b)
		{
			if (m_MailMergeGenerateBarcodeDelegate != null)
				m_MailMergeGenerateBarcodeDelegate(a, ref b);
		}

		public void MailMergeWizardFollowUpCustom(Document a)
		{
			if (m_MailMergeWizardFollowUpCustomDelegate != null)
				m_MailMergeWizardFollowUpCustomDelegate(a);
		}
	}
}
