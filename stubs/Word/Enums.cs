// Stand-in for the Word type library's enums (IxsaRex.WORD9.Interop): only the values the program
// passes or reads.
namespace IxsaRex.WORD9.Interop
{
	public enum WdSaveOptions
	{
		wdDoNotSaveChanges = 0
	}

	public enum WdOriginalFormat
	{
		wdOriginalDocumentFormat = 1
	}

	public enum WdWindowState
	{
		wdWindowStateNormal = 0,
		wdWindowStateMaximize = 1
	}

	public enum WdPaperSize
	{
		/// <summary>
		/// Word's values are 41 for custom and 7 for A4, not 0 and 1.
		/// </summary>
		wdPaperCustom = 0,
		wdPaperA4 = 1
	}

	public enum WdSaveFormat
	{
		wdFormatHTML = 8
	}

	public enum WdViewType
	{
		wdPrintView = 3
	}

	public enum WdSelectionType
	{
		wdSelectionIP = 1,
		wdSelectionNormal = 2
	}

	public enum WdCollapseDirection
	{
		wdCollapseStart = 1
	}

	public enum WdPasteDataType
	{
		wdPasteHTML = 10
	}

	public enum WdWordDialog
	{
		wdDialogFormatFont = 1,
		wdDialogInsertHyperlink = 2,
		wdDialogInsertPicture = 3,
		wdDialogTableInsertTable = 4
	}

	public enum WdOpenFormat
	{
		wdOpenFormatWebPages = 7
	}

	public enum WdPrintOutItem
	{
		wdPrintDocumentContent = 0
	}

	public enum WdPrintOutRange
	{
		wdPrintAllDocument = 0
	}

	public enum WdPrintOutPages
	{
		wdPrintAllPages = 0
	}

	public enum WdAlertLevel
	{
		wdAlertsNone = 0,
		/// <summary>
		/// Word's value is -1.
		/// </summary>
		wdAlertsAll = 1
	}
}
