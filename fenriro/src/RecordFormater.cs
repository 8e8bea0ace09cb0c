namespace GARDAREN.Mobile
{
	public class RecordFormater
	{
		/// <summary>
		/// These are static, so their values are shared by every record formatted in one run.
		/// </summary>
		static int recordSeqNo = 0;
		static string inventoryWithShelvesGroupRecordType = "F+";
		static string inventoryWithShelvesRecordType = "F";
		static string shelfCode = "0";

		/// <summary>
		/// Maps a record type to the letter older setups expect. "F+" maps to null. Unknown types
		/// pass through unchanged.
		/// </summary>
		private static string GetOldStyleRecordType(string type)
		{
			switch (type)
			{
				case "A": return "A";
				case "B": return "B";
				case "B+": return "X";
				case "C": return "C";
				case "D": return "D";
				case "D+": return "X";
				case "E": return "A";
				case "F": return "F";
				case "F+": return null;
				case "G": return "I";
				case "G+": return "Y";
				case "H": return "A";
				case "H+": return "Z";
			}

			return type;
		}

		/// <summary>
		/// Turns one line of the terminal's record export, "HHT ID,type,field1,field2,field3", into
		/// the old-style line: the running sequence number, the old type letter and the fields,
		/// with the shelf number as field3 of an "F" line. An "F+" line sets the shelf number for
		/// the "F" lines after it. Returns null for a line to drop.
		/// </summary>
		public static string Format(string record)
		{
			string[] fields = record.Split(',');
			string type = fields[1];

			if (type == inventoryWithShelvesGroupRecordType)
			{
				shelfCode = fields[2];
				return null;
			}

			string oldStyleType = GetOldStyleRecordType(type);
			if (oldStyleType == null)
			{
				return null;
			}

			fields[0] = (++recordSeqNo).ToString();
			fields[1] = oldStyleType;
			if (type == inventoryWithShelvesRecordType)
			{
				fields[4] = shelfCode;
			}
			return string.Join(",", fields);
		}
	}
}
