/*
 * Tests the terminal app's record and item tables and its file-based data exchange without the
 * form. The constructor starts an MC9000 terminal and points Database's table paths and
 * DataExchange's request folder at a fresh temp folder. It then opens the record table and clears
 * MemoryCache. Dispose closes both tables and resets the record field length before deleting the
 * folder. Requests go through _request_, _input_data_, _result_ and _output_data_ files in that
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GARDAREN.Mobile.StockControl;
using Xunit;
using Record = GARDAREN.Mobile.StockControl.Record;

namespace GARDAREN.Mobile.Tests
{
	/// <summary>
	/// The terminal app's tables and data exchange, on tables in a folder of the test's own.
	/// </summary>
	public class StockControlRulesTests : IDisposable
	{
		readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public StockControlRulesTests()
		{
			Terminal.Start("Symbol", "Symbol MC9000", "MC9-TEST", "ABCDEFGHIJKLMNOP");
			Directory.CreateDirectory(folder);
			// The paths must be set before the Open below and before the requests the tests make,
			// which read and write there.
			Database.TableFolder = folder;
			Database.ItemTableFilePath = Path.Combine(folder, "Item.DB");
			Database.RecordTableFilePath = Path.Combine(folder, "Record.DB");
			DataExchange.RequestFolder = folder;
			RecordTable.Open(Database.RecordTableFilePath);
			MemoryCache.Clear();
		}

		public void Dispose()
		{
			// Both tables are closed before the folder is deleted, because their files are in it.
			RecordTable.Close();
			ItemTable.Close();
			// The field length is set through a static method, and RecordInfSetsTheFieldLength
			// sets it to 5. Restoring 20 keeps that change out of later tests.
			RecordTableRecord.SetFieldLength(20);
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Any accepts empty text, NotEmpty needs at least one character, and Number and Date need
		/// text that parses as one.
		/// </summary>
		[Theory]
		[InlineData("Any", "", true)]
		[InlineData("NotEmpty", "", false)]
		[InlineData("NotEmpty", "R1", true)]
		[InlineData("Number", "2.5", true)]
		[InlineData("Number", "two", false)]
		[InlineData("Date", "2026-12-13", true)]
		[InlineData("Date", "13th", false)]
		public void FieldValuesAreCheckedByType(string type, string value, bool valid)
		{
			Assert.Equal(valid, FieldValueChecker.Check(new FieldInfo("Field", (FieldValueType)Enum.Parse(typeof(FieldValueType), type)), value));
		}

		[Fact]
		public void RecordsSurviveReopeningAndDeletedOnesAreSkipped()
		{
			RecordTable.Add(new Record("B+", "R1", "C9", ""));
			RecordTable.Add(new Record("B", "4750000000011", "2", ""));
			RecordTable.Add(new Record("B", "123", "1", ""));
			RecordTable.Delete((Record)RecordTable.GetRecords()[1]);
			RecordTable.Close();
			RecordTable.Open(Database.RecordTableFilePath);

			// A deleted record keeps its place in the file. RecordCount stays 3 while GetRecords
			// skips it, the others keep numbers 0 and 2, and the file is 3 * GetLength() * 2
			// bytes.
			Assert.Equal(3, RecordTable.RecordCount);
			Assert.Equal(new[] { "B+ R1 C9 ", "B 123 1 " }, Describe(RecordTable.GetRecords()));
			Assert.Equal(new[] { 0, 2 }, Numbers(RecordTable.GetRecords()));
			Assert.Equal(3 * RecordTableRecord.GetLength() * 2, new FileInfo(Database.RecordTableFilePath).Length);
		}

		[Fact]
		public void RecordInfSetsTheFieldLength()
		{
			// Record.inf is read when the table opens, so the table is closed first. With field
			// length 5, a record is 2 + 1 + (5 + 1) * 3 + 1 = 21, and the code is cut to 47500.
			RecordTable.Close();
			File.WriteAllText(Path.Combine(folder, "Record.inf"), "5\r\n");
			RecordTable.Open(Database.RecordTableFilePath);
			RecordTable.Add(new Record("A", "4750000000011", "12", ""));

			Assert.Equal(2 + 1 + 5 + 1 + 5 + 1 + 5 + 1, RecordTableRecord.GetLength());
			Assert.Equal(new[] { "A 47500 12 " }, Describe(RecordTable.GetRecords()));
		}

		[Fact]
		public void ItemsAreFoundByCodeInAPlainItemFile()
		{
			// A plain item file has three fields, with the price in cents (129 → 1.29). Padding is
			// trimmed from names. Lookup is by whole code, so 12 finds nothing although 123
			// exists.
			WriteItemFile(Database.ItemTableFilePath, 1257,
				"            123;      Bread & butter;       250",
				"  4750000000011;             Pienas;       129");
			ItemTable.Open(Database.ItemTableFilePath);

			Item item = ItemTable.GetItemByCode("4750000000011");
			Assert.IsType<Item>(item);
			Assert.Equal("Pienas", item.Name);
			Assert.Equal(1.29m, item.Price);
			Assert.Equal("Bread & butter", ItemTable.GetItemByCode("123").Name);
			Assert.Null(ItemTable.GetItemByCode("12"));
			Assert.Equal(typeof(ItemTableRecord), ItemTable.ItemRecordType);
		}

		[Fact]
		public void ItemsOfARetalixFileCarryTheirUnitAndLock()
		{
			// Seven fields make UomItem records. A fourth field of 1 marks the item locked, and
			// unit id, unit name and capacity follow. The header gives UTF-8 (65001), so ū reads
			// back intact.
			WriteItemFile(Database.ItemTableFilePath, 65001,
				"  4750000000028;            Beer box;      1999;1;    24;                 box;     24.00",
				"  4750000000011;       Piens ūdens 1L;       129;0;     1;                 pcs;      1.00");
			ItemTable.Open(Database.ItemTableFilePath);

			UomItem box = Assert.IsType<UomItem>(ItemTable.GetItemByCode("4750000000028"));
			Assert.True(box.Locked);
			Assert.Equal(24, box.UomId);
			Assert.Equal("box", box.UomName);
			Assert.Equal(24m, box.UomCapacity);
			Assert.Equal(19.99m, box.Price);
			UomItem milk = Assert.IsType<UomItem>(ItemTable.GetItemByCode("4750000000011"));
			Assert.False(milk.Locked);
			Assert.Equal("Piens ūdens 1L", milk.Name);
			Assert.Equal(typeof(UomItemTableRecord), ItemTable.ItemRecordType);
		}

		[Fact]
		public void WithNoItemFileNoItemIsFound()
		{
			// With no Item.DB in the folder, Open does not throw and lookups give null.
			ItemTable.Open(Database.ItemTableFilePath);
			Assert.Null(ItemTable.GetItemByCode("123"));
		}

		[Fact]
		public void ImportItemsReplacesTheItemFileAndReportsProgress()
		{
			// The request's input data becomes the new item file, and the last progress report is
			// 100.
			string items = Path.Combine(folder, "items.tmp");
			WriteItemFile(items, 1257, "            777;              Cheese;       450");
			List<int> progress = new List<int>();
			// Progress is a static event, so the handler is removed in finally; otherwise it would
			// keep collecting in later tests.
			DataExchangeProgressHandler onProgress = progress.Add;
			DataExchange.Progress += onProgress;
			try
			{
				Assert.Equal("OK", Request("ImportItems", File.ReadAllBytes(items)));
			}
			finally
			{
				DataExchange.Progress -= onProgress;
			}
			Assert.Equal(4.50m, ItemTable.GetItemByCode("777").Price);
			Assert.Equal(100, progress[progress.Count - 1]);
		}

		[Fact]
		public void RecordsAreCountedExportedWithTheDeviceIdAndCleared()
		{
			// Exports use device ID 0 until SetDeviceID, with one line per record as
			// ID,type,field1,field2,field3. ClearRecords empties both the table and the cached
			// totals.
			RecordTable.Add(new Record("F+", "S12", "", ""));
			RecordTable.Add(new Record("F", "123", "4", ""));
			MemoryCache.Put("123", 4m);

			Assert.Equal("OK", Request("GetRecordCount", null));
			Assert.Equal("2", Output());
			Assert.Equal("OK", Request("ExportRecords", null));
			Assert.Equal("0,F+,S12,,\n0,F,123,4,\n", Output().Replace("\r\n", "\n"));
			Assert.Equal("OK", Request("SetDeviceID", Encoding.UTF8.GetBytes("1234")));
			Assert.Equal("OK", Request("ExportRecords", null));
			Assert.StartsWith("1234,F+,S12", Output());
			Assert.Equal("OK", Request("ClearRecords", null));
			Assert.Empty(RecordTable.GetRecords());
			Assert.Equal(0m, MemoryCache.Get("123", 0m));
			Assert.Equal("OK", Request("GetRecordCount", null));
			Assert.Equal("0", Output());
		}

		[Fact]
		public void TheClockIsSetFromTheInvariantTime()
		{
			// The time is read in invariant format, month first. Text that is not a time gets a
			// result other than OK.
			Assert.Equal("OK", Request("SetSystemTime", Encoding.UTF8.GetBytes("12/13/2026 15:40:00")));
			Assert.NotEqual("OK", Request("SetSystemTime", Encoding.UTF8.GetBytes("tomorrow")));
		}

		[Fact]
		public void AWrongActivationCodeLeavesDemoMode()
		{
			// The permanent storage folder is created first. The eight-digit code gets OK but
			// leaves IsMaxResolution false, and XYZ is refused.
			Directory.CreateDirectory(AppController.AppFolderOnPermanentStorage);
			Assert.Equal("OK", Request("Activate", Encoding.UTF8.GetBytes("12345678")));
			Assert.False(ScreenResolution.IsMaxResolution);
			Assert.NotEqual("OK", Request("Activate", Encoding.UTF8.GetBytes("XYZ")));
			Assert.False(ScreenResolution.IsMaxResolution);
		}

		[Fact]
		public void AnUnknownCommandIsAnErrorResultAndTheExchangeStillFinishes()
		{
			// An unknown command still raises Started and Finished once each. Its result names the
			// command, and the request file is removed afterwards.
			int started = 0, finished = 0;
			DataExchangeStartedHandler onStarted = () => started++;
			DataExchangeFinishedHandler onFinished = () => finished++;
			DataExchange.Started += onStarted;
			DataExchange.Finished += onFinished;
			try
			{
				Assert.Equal("Unknown command: Format", Request("Format", null));
			}
			finally
			{
				DataExchange.Started -= onStarted;
				DataExchange.Finished -= onFinished;
			}
			Assert.Equal(1, started);
			Assert.Equal(1, finished);
			Assert.False(File.Exists(Path.Combine(folder, "_request_.tmp")));
		}

		[Fact]
		public void InDemoModeTheEleventhRecordIsRefused()
		{
			// No activation is done here, so ten records go in. The eleventh shows a Demo mode
			// box, which CloseMessageBoxes closes and captures, and it is not stored.
			for (int i = 1; i <= 10; i++)
				RecordTable.Add(new Record("A", i.ToString(), "1", ""));
			List<string> messageBoxes = Terminal.CloseMessageBoxes();
			RecordTable.Add(new Record("A", "11", "1", ""));

			Assert.Equal(new[] { "Demo mode" }, messageBoxes);
			Assert.Equal(10, RecordTable.RecordCount);
		}

		/// <summary>
		/// Places a request as the PC tool does and lets the terminal answer it; returns the result.
		/// </summary>
		string Request(string command, byte[] input)
		{
			// Writes the optional input data and the command line into the request folder, has
			// DataExchange handle them at once on this thread, and reads back the result text.
			if (input != null)
				File.WriteAllBytes(Path.Combine(folder, "_input_data_.tmp"), input);
			File.WriteAllText(Path.Combine(folder, "_request_.tmp"), command + "\r\n");
			DataExchange.ProcessRequests();
			return File.ReadAllText(Path.Combine(folder, "_result_.tmp"));
		}

		string Output()
		{
			// The output data of the last request, such as the record count or the exported lines.
			return File.ReadAllText(Path.Combine(folder, "_output_data_.tmp"));
		}

		/// <summary>
		/// Builds the item file layout: the code page as two bytes, high byte first (1257 → 0x04,
		/// 0xE9), then the lines in that code page, each followed by \n.
		/// </summary>
		static void WriteItemFile(string path, int codePage, params string[] lines)
		{
			using (FileStream file = new FileStream(path, FileMode.Create))
			{
				file.WriteByte((byte)(codePage >> 8));
				file.WriteByte((byte)codePage);
				byte[] text = Encoding.GetEncoding(codePage).GetBytes(string.Join("\n", lines) + "\n");
				file.Write(text, 0, text.Length);
			}
		}

		/// <summary>
		/// Joins each record's type and fields with spaces, so tables can be compared as string
		/// arrays.
		/// </summary>
		static string[] Describe(System.Collections.ArrayList records)
		{
			List<string> described = new List<string>();
			foreach (Record record in records)
				described.Add(record.Type + " " + record.Field1 + " " + record.Field2 + " " + record.Field3);
			return described.ToArray();
		}

		/// <summary>
		/// Gives the record numbers in GetRecords order, which shows the positions kept by deleted
		/// records.
		/// </summary>
		static int[] Numbers(System.Collections.ArrayList records)
		{
			List<int> numbers = new List<int>();
			foreach (Record record in records)
				numbers.Add(record.Number);
			return numbers.ToArray();
		}
	}
}
