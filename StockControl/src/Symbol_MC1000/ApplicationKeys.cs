/*
 * Key bindings for the Symbol MC1000: F3 both opens the record viewer and returns to data entry,
 * F9 or F8 exits, and F1 and F2 edit group info and select an operating mode.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.Symbol_MC1000
{
    public class ApplicationKeys : StockControlKeys
    {
        public ApplicationKeys()
        {
            SwitchToRecordViewer = Keys.F3;
            SwitchToDataEntry = Keys.F3;
            ExitApplication = Keys.F9;
            ExitApplicationAlt = Keys.F8;
            RecordViewer.PrevRecord = Keys.Up;
            RecordViewer.NextRecord = Keys.Down;
            RecordViewer.DeleteRecord = Keys.Delete;
            DataEntry.EditRecordGroupInfo = Keys.F1;
            DataEntry.SelectOperatingMode = Keys.F2;
        }
    }
}
