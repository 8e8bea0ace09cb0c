/*
 * Checks what Device reports after Terminal.Start sets up a terminal from a family, an OEM text, a
 * serial number and ID bytes. The model, device ID and serial number come from these values, and
 * the Symbol scanner is fed by lines appended to the file named in TERMINAL_SCANNER_INPUT.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BCD.net;
using GARDAREN.Mobile.StockControl;
using Xunit;

namespace GARDAREN.Mobile.Tests
{
	public class DeviceLibraryTests
	{
		/// <summary>
		/// The model is matched without regard to case ("SYMBOL MC3000 Color" gives "Symbol
		/// MC3000"), and where two models appear, the one written first, MC1000, is reported.
		/// </summary>
		[Theory]
		[InlineData("Symbol MC9000", "Symbol MC9000")]
		[InlineData("SYMBOL MC3000 Color", "Symbol MC3000")]
		[InlineData("Symbol MC1000 MC9000", "Symbol MC1000")]
		public void SymbolModelComesFromTheOemText(string oemInfo, string model)
		{
			Terminal.Start("Symbol", oemInfo, "S123", "ABCDEFGHIJ");
			Assert.Equal(model, Device.DeviceInfo.Model);
		}

		/// <summary>
		/// PM350 and "FiVE or SiX" both report FiVE.
		/// </summary>
		[Theory]
		[InlineData("GARDAREN FiVE", "GARDAREN FiVE")]
		[InlineData("GARDAREN PM350", "GARDAREN FiVE")]
		[InlineData("GARDAREN SiX", "GARDAREN SiX")]
		[InlineData("FiVE or SiX", "GARDAREN FiVE")]
		public void GardarenModelComesFromTheOemText(string oemInfo, string model)
		{
			Terminal.Start("GARDAREN", oemInfo, "S123", "ABCDEFGHIJ");
			Assert.Equal(model, Device.DeviceInfo.Model);
		}

		[Theory]
		[InlineData("Symbol", "Intermec CK3")]
		[InlineData("Symbol", null)]
		[InlineData("GARDAREN", "Intermec CK3")]
		[InlineData("GARDAREN", null)]
		public void AnUnknownOrMissingOemTextIsAnUnsupportedModel(string family, string oemInfo)
		{
			Terminal.Start(family, oemInfo, "S123", "ABCDEFGHIJ");
			string dummy;
			// The error comes when Model is read, not from Terminal.Start.
			ApplicationException error = Assert.Throws<ApplicationException>(() => dummy = Device.DeviceInfo.Model);
			Assert.StartsWith("Unsupported device model", error.Message);
		}

		[Fact]
		public void AxiomeReportsItsModelIdAndSerialNumber()
		{
			Terminal.Start("Axiome", null, "AX-0042", "0123456789");
			Assert.Equal("Axiome eBARman", Device.DeviceInfo.Model);
			// The 16 ID bytes as 32 hex digits: "0123456789" then zeros.
			Assert.Equal("30313233343536373839000000000000", Device.DeviceInfo.DeviceID);
			Assert.Equal("AX-0042", Device.DeviceInfo.SerialNumber);
			Assert.Equal(@"\DiskOnChip", Device.DeviceInfo.PermanentStorageFolder);
		}

		[Fact]
		public void GardarenReadsTheDeviceIdStructureAfterGrowingItsBuffer()
		{
			// Longer than the 20-byte buffer the library asks with first.
			Terminal.Start("GARDAREN", "GARDAREN SiX", "S123", "PM-6600-0000123456");
			Assert.Equal("PM-6600-0000123456", Device.DeviceInfo.DeviceID);
		}

		[Fact]
		public void SymbolDeviceIdIsItsFirstEightBytesInHex()
		{
			Terminal.Start("Symbol", "Symbol MC9000", "MC9-77", "ABCDEFGHIJ");
			// Only the first eight ID bytes, "ABCDEFGH", appear in hex; "IJ" is dropped.
			Assert.Equal("4142434445464748", Device.DeviceInfo.DeviceID);
			Assert.Equal("MC9-77", Device.DeviceInfo.SerialNumber);
		}

		[Fact]
		public void EachSymbolReadReachesDataScannedOnce()
		{
			string input = Path.GetTempFileName();
			Environment.SetEnvironmentVariable("TERMINAL_SCANNER_INPUT", input);
			// The variable is set before Enable, so Enable starts reading at the end of the
			// still-empty file.
			Terminal.Start("Symbol", "Symbol MC9000", "S123", "ABCDEFGHIJ");
			var scanned = new System.Collections.Generic.List<string>();
			Device.Scanner.DataScanned += scanned.Add;
			Device.Scanner.Enable();
			try
			{
				// The unterminated "475" is held until the next append ends its line, so it
				// arrives as one code, 4750000000035.
				File.AppendAllText(input, "4750000000011\n4750000000028\n475");
				// The reader polls on a Windows Forms timer, which only ticks while messages are
				// pumped.
				PumpUntil(() => scanned.Count >= 2);
				File.AppendAllText(input, "0000000035\n");
				PumpUntil(() => scanned.Count >= 3);
				Assert.Equal(new[] { "4750000000011", "4750000000028", "4750000000035" }, scanned);
			}
			finally
			{
				Device.Scanner.Disable();
				Device.Scanner.DataScanned -= scanned.Add;
				File.Delete(input);
			}
		}

		[Fact]
		public void DisposingTheBarcodeEngineClosesIt()
		{
			CBScanner scanner = new CBScanner();
			scanner.Enable(true);
			scanner.Dispose();
			Assert.False(CBScanner.BcdIsEnabled());
		}

		static void PumpUntil(Func<bool> condition)
		{
			// PumpUntil gives up after five seconds without failing, leaving the Assert that
			// follows to report the miss.
			DateTime deadline = DateTime.Now.AddSeconds(5);
			while (!condition() && DateTime.Now < deadline)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}
	}
}
