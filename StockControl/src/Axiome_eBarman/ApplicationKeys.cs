/*
 * Key bindings for the Axiome eBarman: End and Home switch between record viewer and data entry,
 * the arrow keys page through records, and Page keys step operating modes.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.Axiome_eBarman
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
            // Page Down (Keys.Next) steps to the previous operating mode and Page Up (Keys.Prior)
            // to the next one.
            DataEntry.PrevOperatingMode = Keys.Next;
            DataEntry.NextOperatingMode = Keys.Prior;
            DataEntry.EditRecordGroupInfo = Keys.Delete;
        }
    }
}
