/*
 * Editor choices numbered explicitly from 1 to 3.
 */
namespace LandaNia.Logic
{
	public enum UsableEditors
	{
		MSHTML = 1,
		MSWord = 2,
		MSPublisher = 3
	}
}
