/*
 * Binds this device's keys: End and Home switch between the record viewer and data entry, arrows
 * step through records, and Delete acts per view.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.GARDAREN_Five
{
	public class ApplicationKeys : StockControlKeys
	{
		public ApplicationKeys()
		{
			SwitchToRecordViewer = Keys.End;
			SwitchToDataEntry = Keys.Home;

			RecordViewer.PrevRecord = Keys.Up;
			RecordViewer.NextRecord = Keys.Down;
			RecordViewer.DeleteRecord = Keys.Delete;

			DataEntry.PrevOperatingMode = Keys.Next;
			DataEntry.NextOperatingMode = Keys.Prior;
			DataEntry.EditRecordGroupInfo = Keys.Delete;
		}
	}
}
