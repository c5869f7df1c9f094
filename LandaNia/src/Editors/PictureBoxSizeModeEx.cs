/*
 * Picture sizing modes numbered from 1; later members count up implicitly.
 */
namespace LandaNia.Editors
{
	public enum PictureBoxSizeModeEx
	{
		AutoSize = 1,
		CenterImage,
		Normal,
		StretchImage,
		CenterImageAndKeepAspectRatio
	}
}
