/*
 * Bit flags choosing what a log records, each captioned from the Strings-Data localization
 * resource.
 */
using System;
using LandaNia.Logic;

namespace LandaNia.Data
{
	[FlagsAttribute]
	public enum TypeOfInfoToWriteInLog
	{
		/// <summary>
		/// None is bit 1 rather than zero, so it can combine with other flags.
		/// </summary>
		[EnumCaption("LandaNia.Localization.Strings-Data", "RES_MAILLOGGING_NOTHING")]
		None = 1,
		[EnumCaption("LandaNia.Localization.Strings-Data", "RES_MAILLOGGING_VALIDRECORDS")]
		ValidRecords = 2,
		[EnumCaption("LandaNia.Localization.Strings-Data", "RES_MAILLOGGING_INVALIDRECORDS")]
		InvalidRecords = 4,
		[EnumCaption("LandaNia.Localization.Strings-Data", "RES_MAILLOGGING_DIAGNOSTICS")]
		Diagnostics = 8
	}
}
