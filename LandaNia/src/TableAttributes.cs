/*
 * Enumerations for HTML table settings: border styles and rules named after the table frame and
 * rules keywords, plus the TABLE attribute names.
 */
using System;
using LandaNia.Logic;

namespace LandaNia
{
	#region Table border style

	public enum TableBorderStyle
	{
		Void,
		Lhs,
		Above,
		Rhs,
		Below,
		Vsides,
		Hsides,
		Border,
	}

	#endregion

	#region Table rules

	/// <summary>
	/// Each member gets a localized caption from the Strings-UI resource, and the names stay
	/// lowercase like the HTML keywords.
	/// </summary>
	public enum TableRules
	{
		[EnumCaption("LandaNia.Localization.Strings-UI", "RES_ENUM_TblRulesNone")]
		none,
		[EnumCaption("LandaNia.Localization.Strings-UI", "RES_ENUM_TblRulesGroups")]
		groups,
		[EnumCaption("LandaNia.Localization.Strings-UI", "RES_ENUM_TblRulesRows")]
		rows,
		[EnumCaption("LandaNia.Localization.Strings-UI", "RES_ENUM_TblRulesCols")]
		cols,
		[EnumCaption("LandaNia.Localization.Strings-UI", "RES_ENUM_TblRulesAll")]
		all,
	}
	#endregion

	#region Attributes

	/// <summary>
	/// This defines what attributes are available for the standard TABLE control
	/// </summary>
	internal enum TableAttributes
	{
		ALIGN,
		BACKGROUND,
		BGCOLOR,
		BORDER,
		BORDERCOLOR,
		BORDERCOLORDARK,
		BORDERCOLORLIGHT,
		CELLPADDING,
		CELLSPACING,
		FRAME,
		HEIGHT,
		RULES,
		SUMMARY,
		WIDTH,
		/// <summary>
		/// UNKNOWN sits last, after the real attribute names, and has value 14.
		/// </summary>
		UNKNOWN
	}
	#endregion

}
