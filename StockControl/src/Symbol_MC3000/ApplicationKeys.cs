/*
 * Key bindings for the Symbol MC3000: F3 toggles between screens, F9 exits, Backspace deletes a
 * record, and F1 and F2 edit group info and select an operating mode.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.Symbol_MC3000
{
    public class ApplicationKeys : StockControlKeys
    {
        public ApplicationKeys()
        {
            SwitchToRecordViewer = Keys.F3;
            SwitchToDataEntry = Keys.F3;
            ExitApplication = Keys.F9;
            RecordViewer.PrevRecord = Keys.Up;
            RecordViewer.NextRecord = Keys.Down;
            RecordViewer.DeleteRecord = Keys.Back;
            DataEntry.EditRecordGroupInfo = Keys.F1;
            DataEntry.SelectOperatingMode = Keys.F2;
        }
    }
}
