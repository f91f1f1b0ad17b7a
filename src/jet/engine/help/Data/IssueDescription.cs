/*
 * Holds one reported issue's title, time, description, reproducibility flag and steps, and writes
 * them out as a labelled text block. The constructor sets every string to empty and the time to
 * now, so WriteSummary prints blank values rather than nothing for fields never set.
 */
namespace jet.engine.help.Data
{
	using System;

	public class IssueDescription
	{
		string m_title;
		DateTime m_dateTime;
		string m_description;
		bool m_canReproduce;
		string m_stepsToReproduce;

		public string Title
		{
			get { return m_title; }
			set { m_title = value; }
		}

		public DateTime DateTime
		{
			get { return m_dateTime; }
			set { m_dateTime = value; }
		}

		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		public bool CanReproduce
		{
			get { return m_canReproduce; }
			set { m_canReproduce = value; }
		}

		public string StepsToReproduce
		{
			get { return m_stepsToReproduce; }
			set { m_stepsToReproduce = value; }
		}

		public IssueDescription()
		{
			m_title = "";
			// Local time taken when the object is built, not when the summary is written.
			m_dateTime = DateTime.Now;
			m_description = "";
			m_canReproduce = false;
			m_stepsToReproduce = "";
		}

		/// <summary>
		/// Writes a header and then five "Label: value" lines to the caller's writer, which is
		/// neither flushed nor closed here.
		/// </summary>
		internal void WriteSummary(System.IO.StreamWriter sw)
		{
			sw.WriteLine("[Issue Description]");
			sw.WriteLine(string.Format("Title: {0}", m_title));
			sw.WriteLine(string.Format("Date/Time: {0}", m_dateTime.ToString()));
			sw.WriteLine(string.Format("Description: {0}", m_description));
			// A bool formats as True or False.
			sw.WriteLine(string.Format("Reproducable: {0}", m_canReproduce));
			sw.WriteLine(string.Format("Steps to reproduce: {0}", m_stepsToReproduce));
		}
	}
}
