/*
 * Runs the PC tool as a separate process against a terminal set up in this process. PcTool.Run is
 * given ProcessRequests to call while the tool works, so the item file it sends is read into
 * ItemTable, and the records it reads come back in out.txt.
 */
using System.IO;
using System.Text;
using GARDAREN.Mobile.StockControl;
using Xunit;
using Record = GARDAREN.Mobile.StockControl.Record;

namespace GARDAREN.Mobile.Tests
{
	/// <summary>
	/// StockControlDataExchange.exe, run as a process, against the terminal app's data exchange
	/// answering in this process as the app's timer does.
	/// </summary>
	public class EndToEndTests
	{
		[Fact]
		public void ItemsSentArriveOnTheTerminalAndRecordsReadArriveOnThePc()
		{
			Terminal.Start("Symbol", "Symbol MC9000", "MC9-TEST", "ABCDEFGHIJKLMNOP");
			AppController.Start();
			Terminal.ClearStorage();
			Database.Connect();
			// The same folder that AppController.Start names in Product.dat, so the tool's request
			// files are found here.
			DataExchange.RequestFolder = AppController.AppFolderOnPermanentStorage;
			string pc = PcTool.NewFolder();
			try
			{
				File.WriteAllText(Path.Combine(pc, "PC.ini"),
					"[Common]\r\nDeviceAppFolder=" + AppController.AppInstallationFolder.Replace('/', '\\') + "\r\nEncoding=UTF8\r\n");
				File.WriteAllText(Path.Combine(pc, "items.txt"), "4750000000011;Pienas;129\r\n123;Duona;250\r\n", Encoding.UTF8);
				string output;

				Assert.Equal(0, PcTool.Run("StockControlDataExchange.exe", "/SendItems items.txt", pc, DataExchange.ProcessRequests, out output));
				Assert.Equal("Pienas", ItemTable.GetItemByCode("4750000000011").Name);
				// "250" is in minor units, so the price is 2.50.
				Assert.Equal(2.50m, ItemTable.GetItemByCode("123").Price);

				RecordTable.Add(new Record("F+", "S7", "", ""));
				RecordTable.Add(new Record("F", "123", "6", ""));
				Assert.Equal(0, PcTool.Run("StockControlDataExchange.exe", "/ReadData out.txt", pc, DataExchange.ProcessRequests, out output));
				// No device ID was sent, so each line starts with "0", and the empty fields leave
				// trailing commas.
				Assert.Equal(new[] { "0,F+,S7,,", "0,F,123,6," }, File.ReadAllLines(Path.Combine(pc, "out.txt")));
				Assert.Empty(RecordTable.GetRecords());
			}
			finally
			{
				Database.Disconnect();
				AppController.Stop();
				Directory.Delete(pc, true);
			}
		}
	}
}
