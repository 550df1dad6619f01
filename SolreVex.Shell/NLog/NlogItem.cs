/*
 * Models log entries as rows with number, timestamp, thread, level and text, collected in a plain
 * list type.
 */
namespace SolreVex.Shell.NLog
{
	using System;
	using System.Collections.Generic;

	public class NLogItem
	{
		public int RowNo { get; set; }
		public DateTime TimeStamp { get; set; }
		public int Thread { get; set; }
		public int Level { get; set; }
		public string Text { get; set; }
	}

	public class NLogItems : List<NLogItem>
	{
		public NLogItems()
		{
		}
	}
}
