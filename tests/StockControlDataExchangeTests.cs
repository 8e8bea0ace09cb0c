/*
 * Tests StockControlDataExchange in two ways: its item file conversions run in this process, and
 * its command line runs through PcTool. Each test gets a fresh temp folder, which Dispose deletes.
 * The constructor puts PcTool.TestIni in force before any Settings read, so encodings and field
 * lengths come from it. Conversions write into the folder, and the tests read the bytes back after
 * the two-byte code page header.
 */
using System;
using System.IO;
using System.Text;
using GARDAREN.Mobile.StockControl;
using Xunit;

namespace GARDAREN.Mobile.Tests
{
	public class StockControlDataExchangeTests : IDisposable
	{
		readonly string folder = PcTool.NewFolder();

		public StockControlDataExchangeTests()
		{
			PcTool.UseTestIni();
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// The .ini names the PC encoding (windows-1252) and gives the device encoding as a number
		/// (1257). Under ItemFile it sets only Name, so the other lengths are the defaults.
		/// </summary>
		[Fact]
		public void TheIniGivesEncodingsByNameAndNumberAndDefaultLengths()
		{
			Assert.Equal(1252, AppInfo.PcEncoding.CodePage);
			Assert.Equal(1257, AppInfo.DeviceEncoding.CodePage);
			Assert.Equal(15, AppInfo.ItemFileFormat.CodeLength);
			Assert.Equal(12, AppInfo.ItemFileFormat.NameLength);
			Assert.Equal(10, AppInfo.ItemFileFormat.PriceLength);
			Assert.Equal(1, AppInfo.ItemFileFormat.BoolLength);
			Assert.Equal(6, AppInfo.ItemFileFormat.ShortLength);
		}

		[Fact]
		public void AnItemFileIsAlignedSortedAndHeadedWithTheCodePage()
		{
			string input = Path.Combine(folder, "items.txt");
			string output = Path.Combine(folder, "Item_DB.tmp");
			File.WriteAllText(input, "200;Käse Müller;450\r\n\r\n100; A very long item name ;1999\r\n", Encoding.GetEncoding(1252));

			ItemFileConverter.Convert(input, Encoding.GetEncoding(1252), output, Encoding.GetEncoding(1257));

			byte[] bytes = File.ReadAllBytes(output);
			// The header holds the code page, high byte first: 0x04 * 256 + 0xE9 = 1257.
			Assert.Equal(new byte[] { 0x04, 0xE9 }, new[] { bytes[0], bytes[1] });
			// Blank lines are skipped and lines are sorted by code. Each field is right-aligned:
			// code to 15, name cut to 12 (" A very long" keeps its leading space) and price to 10.
			// Lines end in \n.
			Assert.Equal(
				"            100; A very long;      1999\n" +
				"            200; Käse Müller;       450\n",
				Encoding.GetEncoding(1257).GetString(bytes, 2, bytes.Length - 2));
		}

		[Fact]
		public void BadItemLinesAreCountedAndTheOutputIsLeftAlone()
		{
			string input = Path.Combine(folder, "items.txt");
			string output = Path.Combine(folder, "Item_DB.tmp");
			File.WriteAllText(input, "1;Bread;12.50\r\n2;Milk\r\n3;Tea;99\r\n");
			File.WriteAllText(output, "before");
			StringWriter console = new StringWriter();
			TextWriter stdout = Console.Out;
			// Errors go to Console.Out. It is swapped for a StringWriter and restored in finally,
			// so later tests print as usual.
			Console.SetOut(console);
			try
			{
				Assert.Throws<BadInputFileSyntaxException>(() =>
					ItemFileConverter.Convert(input, Encoding.UTF8, output, Encoding.GetEncoding(1257)));
			}
			finally
			{
				Console.SetOut(stdout);
			}
			Assert.Equal(
				"Line 1: Item price should be an integer\nLine 2: Item line should have 3 fields\n",
				console.ToString().Replace("\r\n", "\n"));
			Assert.Equal("before", File.ReadAllText(output));
		}

		[Fact]
		public void RetalixFilesAreJoinedByScanCode()
		{
			WriteRetalixFiles(folder);
			string output = Path.Combine(folder, "Item_DB.tmp");

			ItemFileConverter.ConvertFromRetalix(folder, output, Encoding.GetEncoding(1257));

			byte[] bytes = File.ReadAllBytes(output);
			// ScanCL maps each scan code to an item number; ItemsMap maps that number to stock
			// code, name and price; ItemsUOM and StockUn give the unit. There is one line per scan
			// code, and NOSCAN (-1) matches no item, so it gives none. B24 is listed in
			// NonStockItem and gets the flag 1. Prices come out in cents (1.29 → 129).
			Assert.Equal(
				"  4770000000011;   Pienas 1L;       129;0;     1;         pcs;      1.00\n" +
				"  4770000000012;   Pienas 1L;       129;0;     1;         pcs;      1.00\n" +
				"  4770000000028;   Alus dėžė;      1999;1;    24;         box;     24.00\n",
				Encoding.GetEncoding(1257).GetString(bytes, 2, bytes.Length - 2));
		}

		[Fact]
		public void AnAuditRecordWithoutAStockCodeTakesItFromTheItemDatabaseByBarcode()
		{
			WriteRetalixFiles(folder);
			string input = Path.Combine(folder, "records.txt");
			string output = Path.Combine(folder, "audit.txt");
			File.WriteAllText(input, "7,A,4770000000028,2\r\n");

			// The record has no stock code, so its barcode leads through ScanCL to B24. The call
			// returns the record's first field, 7. Field 5 holds B24 padded to 13, and field 7
			// holds 24 padded to 8.
			Assert.Equal("7", ItemFileConverter.ConvertToRetalix(new DateTime(2026, 12, 13), input, folder, output));

			string[] fields = File.ReadAllText(output).Split(',');
			Assert.Equal("B24          ", fields[5]);
			Assert.Equal("      24", fields[7]);
		}

		[Fact]
		public void AMissingRetalixFileIsACommandLineError()
		{
			WriteRetalixFiles(folder);
			// With one Retalix file removed, the conversion must fail as a command-line error that
			// names that file.
			File.Delete(Path.Combine(folder, "ScanCL.ttu"));

			BadCmdLineException error = Assert.Throws<BadCmdLineException>(() =>
				ItemFileConverter.ConvertFromRetalix(folder, Path.Combine(folder, "Item_DB.tmp"), Encoding.GetEncoding(1257)));
			Assert.EndsWith("ScanCL.ttu file does not exists", error.Message);
		}

		[Theory]
		[InlineData("/?", 0, "Usage:")]
		[InlineData("/SendItems /?", 0, "/SendItems [-RPO] <SendFileDir>")]
		[InlineData("/SendItems", 1, "Not enough arguments")]
		[InlineData("/ReadData -Clear out.txt", 1, "Unknown option '-Clear'")]
		[InlineData("/Install Nokia", 1, "Unknown device")]
		[InlineData("/Format", 1, "Unknown command")]
		[InlineData("/CheckForData", 2, "Device application not started.")]
		[InlineData("/SendItems bad.txt", 4, "Line 2: Item line should have 3 fields")]
		public void TheCommandLineEndsWithItsReturnCode(string arguments, int exitCode, string message)
		{
			File.WriteAllText(Path.Combine(folder, "bad.txt"), "1;Bread;250\r\n2;Milk\r\n");
			string output;
			Assert.Equal(exitCode, PcTool.Run("StockControlDataExchange.exe", arguments, folder, out output));
			Assert.Contains(message, output);
		}

		[Fact]
		public void AnUnknownEncodingInTheIniIsAnError()
		{
			File.WriteAllText(Path.Combine(folder, "items.txt"), "1;Bread;250\r\n");
			// The tool runs in its own process in this folder, so it reads this PC.ini instead of
			// the test .ini in force here. An unknown encoding ends with code 2.
			File.WriteAllText(Path.Combine(folder, "PC.ini"), "[Common]\r\nEncoding=Klingon\r\n");
			string output;
			Assert.Equal(2, PcTool.Run("StockControlDataExchange.exe", "/SendItems items.txt", folder, out output));
			Assert.Contains("Unknown or unsupported encoding: 'Klingon'", output);
		}

		/// <summary>
		/// Fixed-column Retalix files that three tests share: units, unit sizes, non-stock codes,
		/// scan codes and items.
		/// </summary>
		static void WriteRetalixFiles(string folder)
		{
			Write(folder, "StockUn.ttu", "1     pcs", "24    box");
			Write(folder, "ItemsUOM.ttu", "M1                         1 1.00", "B24                       24 24.00");
			Write(folder, "NonStockItem.ttu", "B24");
			Write(folder, "ScanCL.ttu",
				"4770000000011       101", "4770000000012       101", "4770000000028       102", "NOSCAN              -1");
			Write(folder, "ItemsMap.ttu",
				"M1                  Pienas 1L             1.29   101",
				"B24                 Alus dėžė            19.99   102");
		}

		static void Write(string folder, string file, params string[] lines)
		{
			// Lines end in CRLF, including the last one, and the text is written in code page
			// 1257.
			File.WriteAllText(Path.Combine(folder, file), string.Join("\r\n", lines) + "\r\n", Encoding.GetEncoding(1257));
		}
	}
}
