/*
 * Enumerations that give fixed integer codes for subtotal placement, text-import column parsing,
 * drawing-object display, query source kinds, and web-query formatting and table selection. Every
 * value is written out explicitly, so reordering members never changes what a cast produces.
 */
namespace IxsaRex.Excel9.Interop
{
    public enum xLSubtototalLocationType
    {
        xlAtTop = 1,
        xlAtBottom = 2
    }

    public enum xlColumnDataType
    {
        xlGeneralFormat = 1,
        xlTextFormat = 2,
        xlMDYFormat = 3,
        xlDMYFormat = 4,
        xlYMDFormat = 5,
        xlMYDFormat = 6,
        xlDYMFormat = 7,
        xlYDMFormat = 8,
        xlSkipColumn = 9,
        xlEMDFormat = 10
    }

    public enum xlDisplayDrawingObjects
    {
        /// <summary>
        /// Negative, while its siblings are small positives.
        /// </summary>
        xlDisplayShapes = -4104,
        xlHide = 3,
        xlPlaceholders = 2
    }

    public enum xlQueryType
    {
        /// <summary>
        /// No member has the value 3, so casting 3 to this type gives an unnamed value.
        /// </summary>
        xlODBCQuery = 1,
        xlDAORecordSet = 2,
        xlWebQuery = 4,
        xlOLEDBQuery = 5,
        xlTextImport = 6,
        xlADORecordset = 7
    }

    public enum xlWebFormatting
    {
        xlWebFormattingAll = 1,
        xlWebFormattingRTF = 2,
        xlWebFormattingNone = 3
    }

    public enum xlWebSelectionType
    {
        xlEntirePage = 1,
        xlAllTables = 2,
        xlSpecifiedTables = 3
    }
}
