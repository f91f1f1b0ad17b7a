/*
 * Ways fields are separated within a record. Unknown is 0, so a default value means unset.
 */
namespace jet.engine.help.RecordSource
{
	public enum FieldDelimiter
	{
		Unknown=0,
		Fixed,
		Tab,
		CrLf,
		Lf,
		Space,
		SemiColon,
		Comma,
		QoutedComma,
		Custom,
		QoutedTab,
	};
}
