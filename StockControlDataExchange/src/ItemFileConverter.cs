using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using GARDAREN.Mobile.Connectivity;

namespace GARDAREN.Mobile.StockControl
{
	/// <summary>
	/// Converts item files between file formats.
	/// </summary>
	class ItemFileConverter
	{
		// Item lookup database for retrieving unit of measurement (UOM) by item code.
		static private string ItemDbFile = null;

		/// <summary>
		/// Checks for numeric string.
		/// </summary>
		/// <param name="str">String to check</param>
		/// <returns>True if given string is a number, otherwise false.</returns>
		static private bool IsNumber(string str)
		{
			// An empty string has no non-digit characters, so without this check it would count as
			// a number.
			if (str == "") return false;

			foreach (char ch in str)
				if (!Char.IsDigit(ch))
					return false;

			return true;
		}

		/// <summary>
		/// Converts item file from source PC format to
		/// destination hand-held device format.
		/// </summary>
		/// <param name="pcFormatFileName">Input (PC format) file name</param>
		/// <param name="pcEncoding">PC file encoding</param>
		/// <param name="deviceFormatFileName">Output (Hand-held device format) file name</param>
		/// <param name="deviceEncoding">Device file encoding</param>
		static public void Convert (
			string pcFormatFileName, Encoding pcEncoding,
			string deviceFormatFileName, Encoding deviceEncoding)
		{
			// These lengths are read from the ini file on every access, so they are cached once
			// per conversion.
			int codeLength = AppInfo.ItemFileFormat.CodeLength;
			int nameLength = AppInfo.ItemFileFormat.NameLength;
			int priceLength = AppInfo.ItemFileFormat.PriceLength;

			ArrayList lines = new ArrayList();	// New (converted) lines.

			// Read the whole input file into memory to allow
			// output file name to be the same as input file name.
			int errorCount = 0;
			// The whole file is read before the output is opened, so the output may overwrite the
			// input file.
			using (StreamReader sr = new StreamReader(pcFormatFileName, pcEncoding))
			{
				int lineNumber = 0;
				while (true)
				{
					string line = sr.ReadLine();
					if (line == null) break;
					lineNumber++;

					// Ignore empty lines.
					if (line.Trim() == "") continue;
					
					// Parse line fields.
					string[] fields = line.Trim().Split(';');

					// A line that splits into more or fewer than three fields is reported and
					// counted, and conversion still goes on so that every bad line gets listed.
					if (fields.Length != 3)
					{
						Console.WriteLine ("Line {0}: Item line should have 3 fields", lineNumber);
						errorCount++;
						continue;
					}

					// Align fields lengths.
					fields[0] = Align(fields[0], codeLength);
					fields[1] = Align(fields[1], nameLength);
					// The price must be digits only after trimming, so "12.50" or "-5" is rejected
					// here.
					if (!IsNumber(fields[2].Trim()))
					{
						Console.WriteLine ("Line {0}: Item price should be an integer", lineNumber);
						errorCount++;
						continue;
					}
					fields[2] = Align(fields[2], priceLength);

					// Add line to output.
					lines.Add (String.Join(";", fields));
				}
			}

			// The output is only written when every line parsed; one bad line leaves the output
			// file untouched.
			if (errorCount > 0)
				throw new BadInputFileSyntaxException("");

			// Sort lines prior to writing them to output
			// (sorting seems to be faster if performed
			// after a condense rather than original long lines).
			lines.Sort();

			// Write all lines to output.
			using (StreamWriter sw = new StreamWriter(deviceFormatFileName, false, deviceEncoding))
			{
				// Make hand-held device happy: write code page header.
				// The code page goes first as two bytes, high byte first: 1257 (0x04E9) is written
				// as 0x04 then 0xE9. Only the low 16 bits are kept.
				int codepage = deviceEncoding.CodePage;
				sw.BaseStream.WriteByte((byte)((codepage >> 8) & 0xFF));
				sw.BaseStream.WriteByte((byte)((codepage >> 0) & 0xFF));

				// Lines end with a bare '\n' whatever the platform newline is.
				foreach (string line in lines)
					sw.Write(line + '\n');
			}
		}

		/// <summary>
		/// Converts item files from Retalix format to hand-held device format.
		/// </summary>
		/// <param name="inRetalixFormatSendFileDir">Source ("Send"/Import) folder</param>
		/// <param name="outDeviceFormatFileName">Output (Hand-held device format) file name</param>
		/// <param name="deviceEncoding">Device file encoding</param>
		static public void ConvertFromRetalix (
			string inRetalixFormatSendFileDir,
			string outDeviceFormatFileName,
			Encoding deviceEncoding)
		{
			int codeLength = AppInfo.ItemFileFormat.CodeLength;
			int nameLength = AppInfo.ItemFileFormat.NameLength;
			int priceLength = AppInfo.ItemFileFormat.PriceLength;
			int shortLength = AppInfo.ItemFileFormat.ShortLength;
			int boolLength = AppInfo.ItemFileFormat.BoolLength;

			List<string> lines = new List<string>(); // New (converted) lines.

			// All five export files must exist before any reading starts.
			string inRetalixItemsMap = Path.Combine (inRetalixFormatSendFileDir, "ItemsMap.ttu");
			string inRetalixStockUn = Path.Combine (inRetalixFormatSendFileDir, "StockUn.ttu");
			string inRetalixItemsUom = Path.Combine (inRetalixFormatSendFileDir, "ItemsUOM.ttu");
			string inRetalixNonStockItem = Path.Combine (inRetalixFormatSendFileDir, "NonStockItem.ttu");
			string inRetalixScanCL = Path.Combine (inRetalixFormatSendFileDir, "ScanCL.ttu");

			if (!Directory.Exists (inRetalixFormatSendFileDir))
				throw new BadCmdLineException("Input directory does not exists");
			if (!File.Exists (inRetalixItemsMap))
				throw new BadCmdLineException(inRetalixItemsMap + " file does not exists");
			if (!File.Exists (inRetalixStockUn))
				throw new BadCmdLineException(inRetalixStockUn + " file does not exists");
			if (!File.Exists (inRetalixItemsUom))
				throw new BadCmdLineException(inRetalixItemsUom + " file does not exists");
			if (!File.Exists (inRetalixNonStockItem))
				throw new BadCmdLineException(inRetalixNonStockItem + " file does not exists");
			if (!File.Exists (inRetalixScanCL))
				throw new BadCmdLineException(inRetalixScanCL + " file does not exists");

			// These track the file and line being read, so the error wrapper below can name where
			// parsing failed.
			string file = null;
			int lineNumber = 0;

			try
			{
				Dictionary<int, string> stockMap = new Dictionary<int, string>();

				using (StreamReader sr = new StreamReader(inRetalixStockUn, deviceEncoding))
				{
					file = inRetalixStockUn;
					lineNumber = 0;
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						lineNumber++;

						// Ignore empty lines.
						if ((line = line.Trim()) == "")
							continue;

						// A duplicate stock unit code throws here, because Add rejects repeated
						// keys. The line is then reported as bad input.
						stockMap.Add (System.Convert.ToInt32(line.Substring (0, 6).Trim()), line.Substring (6));
					}
				}

				Dictionary<string, KeyValuePair<int, decimal>> itemsUOM = new Dictionary<string, KeyValuePair<int, decimal>>();

				using (StreamReader sr = new StreamReader(inRetalixItemsUom, deviceEncoding))
				{
					file = inRetalixItemsUom;
					lineNumber = 0;
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						lineNumber++;

						// Ignore empty lines.
						if ((line = line.Trim()) == "")
							continue;

						string itemCode = line.Substring (0, 20).Trim();
						// Each line holds the item code in columns 0-19, the stock code in 20-27
						// and the retail price from 28 on.
						int stockCode = System.Convert.ToInt32 (line.Substring (20, 8).Trim());
						decimal priceRetail = System.Convert.ToDecimal (line.Substring(28).Trim());

						// Only the first UOM line for an item code is kept, and later duplicates
						// are ignored.
						if (!itemsUOM.ContainsKey(itemCode))
							itemsUOM.Add (itemCode, new KeyValuePair<int, decimal>(stockCode, priceRetail));
					}
				}

				List<string> nonStock = new List<string>();

				using (StreamReader sr = new StreamReader(inRetalixNonStockItem, deviceEncoding))
				{
					file = inRetalixNonStockItem;
					lineNumber = 0;
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						lineNumber++;

						// Ignore empty lines.
						if ((line = line.Trim()) == "")
							continue;

						nonStock.Add(line);
					}
				}

				Dictionary<int, List<string>> barcodeToItemMap = new Dictionary<int,List<string>>();

				using (StreamReader sr = new StreamReader(inRetalixScanCL, deviceEncoding))
				{
					file = inRetalixScanCL;
					lineNumber = 0;
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						lineNumber++;

						// Ignore empty lines.
						if ((line = line.Trim()) == "")
							continue;

						string itemCode = line.Substring (0, 20).Trim();
						int scanCode = System.Convert.ToInt32 (line.Substring (20).Trim());

						// A scan code of -1 marks an item without a barcode link, so it is
						// skipped.
						if (scanCode == -1)
							continue;

						// One scan code can map to several item codes, and each of them gets its
						// own output line.
						if (barcodeToItemMap.ContainsKey (scanCode))
							barcodeToItemMap[scanCode].Add (itemCode);
						else
							barcodeToItemMap.Add (scanCode, new List<string> (new string[] { itemCode }));
					}
				}

				using (StreamReader sr = new StreamReader(inRetalixItemsMap, deviceEncoding))
				{
					file = inRetalixItemsMap;
					lineNumber = 0;
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						lineNumber++;

						// Ignore empty lines.
						if ((line = line.Trim()) == "")
							continue;

						string itemCode = line.Substring (0, 20).Trim();
						string desc = line.Substring (20, 20).Trim();
						// Dots are removed from the price, so "12.50" becomes "1250" and the
						// device gets the price in minor units.
						string priceOrig = line.Substring (40, 6).Trim().Replace(".", "");
						int scanCode = System.Convert.ToInt32 (line.Substring (46, 6).Trim());

						string isNonStock = nonStock.Contains(itemCode) ? "1" : "0";
						// An item that is missing from ItemsUOM, StockUn or ScanCL throws
						// KeyNotFoundException. That exception is rewrapped with its file and line
						// below.
						KeyValuePair<int, decimal> stockPrice = itemsUOM[itemCode];
						string stockCode = stockPrice.Key.ToString();
						string priceRetail = stockPrice.Value.ToString("0.00");
						string uomDesc = stockMap[stockPrice.Key];

						// The output code is the item code taken from ScanCL, not this line's own
						// item code.
						foreach (string target in barcodeToItemMap[scanCode])
							lines.Add (String.Join(";", new string[] {
								Align(target, codeLength),
								Align(desc, nameLength),
								Align(priceOrig, priceLength),
								Align(isNonStock, boolLength),
								Align(stockCode, shortLength),
								Align(uomDesc, nameLength),
								Align(priceRetail, priceLength)
							}));
					}
				}
			}
			catch (Exception ex)
			{
				// Any parse or lookup failure is reported as a syntax error, together with the
				// last file and line number reached.
				throw new BadInputFileSyntaxException(string.Format ("{0} ({1}:{2})", ex.Message, file, lineNumber));
			}

			// Sort lines prior to writing them to output
			// (sorting seems to be faster if performed
			// after a condense rather than original long lines).
			lines.Sort();

			// Write all lines to output.
			using (StreamWriter sw = new StreamWriter(outDeviceFormatFileName, false, deviceEncoding))
			{
				// Make hand-held device happy: write code page header.
				int codepage = deviceEncoding.CodePage;
				sw.BaseStream.WriteByte((byte)((codepage >> 8) & 0xFF));
				sw.BaseStream.WriteByte((byte)((codepage >> 0) & 0xFF));

				foreach (string line in lines)
					sw.Write(line + '\n');
			}
		}

		/// <summary>
		/// Converts audit report from device format to Retalix format.
		/// </summary>
		/// <param name="inInventoryDate">Input inventory date</param>
		/// <param name="inDeviceFormatReportFileName">Input (device format) audit report file</param>
		/// <param name="inRetalixFormatSendFileDir">Source ("Send"/Import) folder of Retalix format files</param>
		/// <param name="outRetalixFormatReportFileName">Output (Retalix format) audit file</param>
		/// <returns>Unique stock id</returns>
		static public string ConvertToRetalix (
			DateTime inInventoryDate,
			string inDeviceFormatReportFileName,
			string inRetalixFormatSendFileDir,
			string outRetalixFormatReportFileName)
		{
			int errIndex = 0;
			decimal totalCost = 0;
			string firstStockId = null;
			string errFile = null;


			try
			{
				Dictionary<string, string[]> retLines = new Dictionary<string, string[]>();
				Dictionary<string, decimal> retCosts = new Dictionary<string, decimal>();

				Dictionary<string, string> barcodeToItem =
					GetBarcodeToItemMapping(inRetalixFormatSendFileDir, AppInfo.DeviceEncoding, ref errFile, ref errIndex);

				// Read source (audit report) file.
				using (StreamReader sr = new StreamReader(inDeviceFormatReportFileName, AppInfo.PcEncoding))
				{
					errFile = inDeviceFormatReportFileName;
					errIndex = 0;
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						errIndex++;

						// Empty entries are removed, so a blank field shifts the later fields left
						// and changes the field count.
						string[] fields = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
						if (fields.Length < 3)
							throw new BadInputFileSyntaxException("Invalid input file");

						// Only records with "A" in the second field are exported, and all other
						// records are skipped.
						if (fields[1] != "A")
							continue;

						// The first accepted record's id is returned to the caller as the stock
						// id.
						if (firstStockId == null)
							firstStockId = fields[0];

						// A barcode that is not in the mapping throws, and the whole conversion is
						// aborted.
						string itemCode = barcodeToItem[fields[2]];

						int stockCode = 0;
						switch (fields.Length)
						{
							// Five fields carry the stock code directly. Four fields mean it must
							// be looked up from the item database, whose codes are the barcodes.
							case 5:
								stockCode = System.Convert.ToInt32(fields[4]);
								break;
							case 4:
								stockCode = System.Convert.ToInt32(RetrieveUomByItemCode(fields[2], inRetalixFormatSendFileDir, AppInfo.DeviceEncoding));
								break;
							default:
								throw new BadInputFileSyntaxException("Invalid input file, possibly old format");
						}

						// Amounts are rounded to 2 decimals before they are summed, so the
						// per-item values and the total use the same rounding.
						decimal price = decimal.Round(System.Convert.ToDecimal(fields[3]), 2);
						totalCost += price;

						// Repeated records for the same item are merged into one output line, and
						// their amounts are summed.
						if (retLines.ContainsKey (itemCode))
						{
							retCosts[itemCode] += price;
						}
						else
						{
							retCosts.Add (itemCode, price);
							retLines.Add (itemCode, new string[] {
							"0".PadLeft(8,' '),
							"1".PadLeft(8,' '),
							inInventoryDate.ToString("dd.MM.yyyy"),
							"",
							"",
							itemCode.PadRight(13,' '),
							"",
							stockCode.ToString().PadLeft(8,' '),
							new string(' ',8),
							new string(' ', 14),
							new string(' ', 50),
							new string(' ', 8)
							});
						}
					}
				}
				// Write results.
				using (StreamWriter sw = new StreamWriter(outRetalixFormatReportFileName, false, AppInfo.PcEncoding))
				{
					// The count, total and per-item fields are filled in only here, after every
					// record has been read.
					foreach (string key in retLines.Keys)
					{
						string[] retFields = retLines[key];

						// Fix line counter.
						retFields[3] = retLines.Count.ToString().PadLeft(8,' ');
						// Fix total value.
						retFields[4] = totalCost.ToString("0.00").PadLeft(11, ' ');
						// Fix quantity.
						retFields[6] = retCosts[key].ToString("0.00").PadLeft(11, ' ');

						sw.Write(String.Join(",", retFields) + "\r\n");
					}
				}
			}
			catch (Exception ex)
			{
				throw new ApplicationException(string.Format ("Error processing line {0} in file '{1}': {2}", errIndex, errFile, ex.Message));
			}

			return firstStockId;
		}

		/// <summary>
		/// Aligns/pads string to specified length. If string is shorter than
		/// desired, it is padded with spaces. If string is longer it gets cut.
		/// </summary>
		/// <param name="str">String to align</param>
		/// <param name="length">Desired length</param>
		/// <returns>Aligned string</returns>
		static private string Align(string str, int length)
		{
			// Shorter strings are padded on the left, so they end up right-aligned. Longer strings
			// keep their leftmost characters.
			if (str.Length > length)	// Cut extra characters.
				return str.Substring(0, length);
			else if (str.Length < length)	// Pad with spaces.
				return str.PadLeft(length, ' ');
			else	// String has ideal length already.
				return str;
		}


		/// <summary>
		/// Retrieves unit of measurement by item code from lookup database.
		/// </summary>
		/// <param name="code">Item code</param>
		/// <param name="inRetalixFormatSendFileDir">Source ("Send"/Import) folder</param>
		/// <param name="deviceEncoding">Device file encoding</param>
		/// <returns>Unit of measurement code</returns>
		private static string RetrieveUomByItemCode (string code, string inRetalixFormatSendFileDir, Encoding deviceEncoding)
		{
			// Convert item lookup file to the file format that is
			// used by hand-held device.
			if (ItemDbFile == null)
			{
				// The converted item database is built only once and reused for the rest of the
				// process run.
				string tempItemDbFile = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
				ConvertFromRetalix(inRetalixFormatSendFileDir, tempItemDbFile, deviceEncoding);
				ItemDbFile = tempItemDbFile;
			}

			using (StreamReader sr = new StreamReader(ItemDbFile, deviceEncoding))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
				{
					// Ignore empty lines.
					if (line.Trim() == "")
						continue;

					// Each line's code field is compared after trimming, because Align pads codes
					// on the left.
					if (code == line.Substring(0, AppInfo.ItemFileFormat.CodeLength).Trim())
					{
						// The UOM field starts after the code, name, price and bool fields and
						// their separators. With the default lengths that is 15+1+20+1+10+1+1+1 =
						// 50.
						int uomOffset =
							AppInfo.ItemFileFormat.CodeLength +
							";".Length +
							AppInfo.ItemFileFormat.NameLength +
							";".Length +
							AppInfo.ItemFileFormat.PriceLength +
							";".Length +
							AppInfo.ItemFileFormat.BoolLength +
							";".Length;
						return line.Substring(uomOffset, AppInfo.ItemFileFormat.ShortLength).Trim();
					}
				}
			}

			throw new BadInputFileSyntaxException ("Target item code not found in database");
		}

		/// <summary>
		/// Extracts item to barcode mapping and returns it as a dictionary.
		/// </summary>
		/// <param name="inRetalixFormatSendFileDir">Source ("Send"/Import) folder</param>
		/// <param name="deviceEncoding">Device file encoding</param>
		/// <param name="file">File being processed</param>
		/// <param name="index">Line being processed</param>
		/// <returns>Barcode to item code mapping</returns>
		internal static Dictionary<string, string> GetBarcodeToItemMapping(
			string inRetalixFormatSendFileDir, Encoding deviceEncoding,
			ref string file, ref int index)
		{
			string inRetalixItemsMap = Path.Combine (inRetalixFormatSendFileDir, "ItemsMap.ttu");
			string inRetalixScanCL = Path.Combine (inRetalixFormatSendFileDir, "ScanCL.ttu");

			string line;

			Dictionary<int, string> itemsMap = new Dictionary<int, string>();

			using (StreamReader sr = new StreamReader(inRetalixItemsMap, deviceEncoding))
			{
				file = inRetalixItemsMap;
				index = 0;
				while ((line = sr.ReadLine()) != null)
				{
					index++;

					// Ignore empty lines.
					if ((line = line.Trim()) == "")
						continue;

					string itemCode = line.Substring (0, 20).Trim();
					int internalCode = System.Convert.ToInt32 (line.Substring (46, 6).Trim());

					// A later line with the same internal code overwrites the earlier one.
					itemsMap[internalCode] = itemCode;
				}
			}

			Dictionary<string, int> scanCLs = new Dictionary<string, int>();

			using (StreamReader sr = new StreamReader(inRetalixScanCL, deviceEncoding))
			{
				file = inRetalixScanCL;
				index = 0;
				while ((line = sr.ReadLine()) != null)
				{
					index++;

					// Ignore empty lines.
					if ((line = line.Trim()) == "")
						continue;

					string itemCode = line.Substring (0, 20).Trim();
					int internalCode = System.Convert.ToInt32 (line.Substring (20).Trim());

					if (internalCode == -1)
						continue;

					scanCLs[itemCode] = internalCode;
				}
			}

			Dictionary<string, string> barcodeToItemMap = new Dictionary<string, string>();

			foreach (KeyValuePair<string, int> scanCL in scanCLs)
				barcodeToItemMap.Add(scanCL.Key, itemsMap[scanCL.Value]);

			return barcodeToItemMap;
		}
	}
}
