// Stand-in for the Publisher type library's Pb* enums (Microsoft.Office.Interop.Publisher): the
// values the program passes or reads; the enums that only the older import's signatures name carry none.
namespace Microsoft.Office.Interop.Publisher
{
	public enum PbSaveOptions
	{
		pbDoNotSaveChanges = 0,
		pbPromptToSaveChanges = 1
	}

	public enum PbWindowState
	{
		pbWindowStateNormal = 0
	}

	public enum PbFileFormat
	{
		pbFileHTMLFiltered = 1,
		pbFilePublicationHTML = 2
	}

	public enum PbSelectionType
	{
		pbSelectionNone = 0
	}

	public enum PbUnitType { }

	public enum PbShapeType { }

	public enum PbWizardTag { }

	public enum PbInlineAlignment { }

	public enum PbPlacementType { }

	public enum PbOrientationType { }

	public enum PbDirectionType { }
}
