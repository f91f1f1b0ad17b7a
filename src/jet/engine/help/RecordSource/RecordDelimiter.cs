/*
 * Ways records are separated. Unknown is 0 and the rest count up from 1.
 */
namespace jet.engine.help.RecordSource
{
	public enum RecordDelimiter
	{
		Unknown=0,
		Fixed,
		CrLf,
		FormFeed,
		FormFeedCrLf,
		Lf,
		Count,
		Custom,
	};
}
