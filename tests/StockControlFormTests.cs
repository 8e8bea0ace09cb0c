/*
 * Drives the real StockControlForm with xdotool keystrokes. StartApp gives empty storage and a
 * focused form, and message boxes are closed and collected while keys are handled. Each test
 * checks RecordTable, the MemoryCache totals and that no box showed. StopApp runs in finally, so a
 * failing test leaves no form open.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GARDAREN.Mobile.StockControl;
using Xunit;
using Record = GARDAREN.Mobile.StockControl.Record;

namespace GARDAREN.Mobile.Tests
{
	public class StockControlFormTests
	{
		[Fact]
		public void DataEntryStoresAnInventoryRecordAndItsTotal()
		{
			// The colour skin: typing must start in the item code, not in the first panel's field.
			StockControlForm form = Terminal.StartApp("GARDAREN", "GARDAREN FiVE");
			List<string> messageBoxes = Terminal.CloseMessageBoxes();
			try
			{
				// An item code and then a quantity, each ended by Return, make one A record and a
				// total of 3 for that code.
				Terminal.Xdotool("type 4750000000011");
				Terminal.Xdotool("key Return");
				Terminal.Xdotool("type 3");
				Terminal.Xdotool("key Return");
				Record record = (Record)Assert.Single(RecordTable.GetRecords());
				Assert.Equal("A", record.Type);
				Assert.Equal("4750000000011", record.Field1);
				Assert.Equal("3", record.Field2);
				Assert.Equal(3m, MemoryCache.Get("4750000000011", 0m));
				Assert.Empty(messageBoxes);
			}
			finally
			{
				Terminal.StopApp(form);
			}
		}

		[Fact]
		public void RecordViewerDeletesTheNewestRecordAndItsTotal()
		{
			StockControlForm form = Terminal.StartApp("Symbol", "Symbol MC9000");
			List<string> messageBoxes = Terminal.CloseMessageBoxes();
			try
			{
				// The entries are code 111 with quantity 2, then code 222 with quantity 5.
				// Deleting the newer record drops 222's total to the default, and 111 keeps 2.
				foreach (string entry in new[] { "111", "2", "222", "5" })
				{
					Terminal.Xdotool("type " + entry);
					Terminal.Xdotool("key Return");
				}
				// MC9000: F3 opens the viewer on the newest record, Backspace deletes it.
				Terminal.Xdotool("key F3");
				Terminal.Xdotool("key BackSpace");
				Record record = (Record)Assert.Single(RecordTable.GetRecords());
				Assert.Equal("111", record.Field1);
				Assert.Equal(0m, MemoryCache.Get("222", 0m));
				Assert.Equal(2m, MemoryCache.Get("111", 0m));
				Assert.Empty(messageBoxes);
			}
			finally
			{
				Terminal.StopApp(form);
			}
		}
	}
}
