/*
 * Record source formats with fixed numbers: 1 to 8 name formats, and 0 is invalid.
 */
namespace jet.engine.help.RecordSource
{
	public enum RecordSourceTypes
	{
		/// <summary>
		/// Zero is the enum default, so an unassigned value reads as invalid.
		/// </summary>
		RecordSourceTypeInvalid = 0,
		RecordSourceTypeTextV4 = 1,
		RecordSourceTypeCSV = 2,
		RecordSourceTypeTextV2 = 3,
		RecordSourceTypeDBF = 4,
		RecordSourceTypeDelimited = 5,
		RecordSourceTypeFixed = 6,
		RecordSourceTypeQuotedTab = 7,
		RecordSourceTypeAccess = 8
	};
}
