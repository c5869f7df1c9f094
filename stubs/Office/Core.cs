// Stand-in for the Microsoft.Office.Core enums that the Publisher type library (the older import's ShapeRange)
// names in its signatures. Nothing in the program calls those members, so the enums carry no values.
namespace Microsoft.Office.Core
{
	public enum MsoFlipCmd { }

	public enum MsoTriState { }

	public enum MsoScaleFrom { }

	public enum MsoZOrderCmd { }

	public enum MsoAutoShapeType { }

	public enum MsoBlackWhiteMode { }

	public enum MsoAlignCmd { }

	public enum MsoDistributeCmd { }
}
