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
	}
}
