// Stand-in for the Publisher type library's interfaces that the older import's ShapeRange and the newer import's
// ApplicationEvents name in their signatures (Microsoft.Office.Interop.Publisher). Nothing in the
// program reaches them, so they have no members.
namespace Microsoft.Office.Interop.Publisher
{
	public interface Shape { }

	public interface Adjustments { }

	public interface CalloutFormat { }

	public interface ConnectorFormat { }

	public interface FillFormat { }

	public interface GroupShapes { }

	public interface LineFormat { }

	public interface ShapeNodes { }

	public interface PictureFormat { }

	public interface ShadowFormat { }

	public interface TextEffectFormat { }

	public interface TextFrame { }

	public interface ThreeDFormat { }

	public interface Hyperlink { }

	public interface LinkFormat { }

	public interface OLEFormat { }

	public interface Table { }

	public interface Tags { }

	public interface WrapFormat { }

	public interface Wizard { }

	public interface TextRange { }

	public interface View { }
}
