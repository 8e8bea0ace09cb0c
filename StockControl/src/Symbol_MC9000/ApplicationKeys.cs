/*
 * Assigns this device's keys to the inherited StockControlKeys settings; F3 goes to both view
 * switches and F9 to exit.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.Symbol_MC9000
{
	public class ApplicationKeys : StockControlKeys
	{
		public ApplicationKeys()
		{
			SwitchToRecordViewer = Keys.F3;
			SwitchToDataEntry    = Keys.F3;
			ExitApplication      = Keys.F9;

			RecordViewer.PrevRecord   = Keys.Up;
			RecordViewer.NextRecord   = Keys.Down;
			RecordViewer.DeleteRecord = Keys.Back;

			DataEntry.EditRecordGroupInfo = Keys.F1;
			DataEntry.SelectOperatingMode = Keys.F2;
		}
	}
}
