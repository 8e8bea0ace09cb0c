/*
 * Holds the key bindings: the view switch and exit keys, plus nested record-viewer and data-entry
 * groups; unassigned Keys fields stay Keys.None.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
	public class StockControlKeys
	{
		public Keys SwitchToRecordViewer;
		public Keys SwitchToDataEntry;
		public Keys ExitApplication;
		public Keys ExitApplicationAlt;
		
		public RecordViewerKeys RecordViewer = new RecordViewerKeys();
		public DataEntryKeys DataEntry = new DataEntryKeys();
	}
}
