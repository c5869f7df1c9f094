/*
 * Bit flags for editor kinds, so one value can name several.
 */
using System;

namespace LandaNia
{
	[Flags]
	public enum DocumentEditors
	{
		Email = 1,
		Fax = 2,
		Letter = 4
	}
}
