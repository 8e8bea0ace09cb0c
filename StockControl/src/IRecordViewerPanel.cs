/*
 * Contract for a read-only record display: a container and info panel, a record-type label, four
 * name/value label pairs and a record-number label, all of them Labels.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
    public interface IRecordViewerPanel
    {
        Panel Control { get; } // container panel control
        Panel RecordInfoPanel { get; }
        Label RecordType { get; }
        Label RecordField1Name { get; }
        Label RecordField1Value { get; }
        Label RecordField2Name { get; }
        Label RecordField2Value { get; }
        Label RecordField3Name { get; }
        Label RecordField3Value { get; }
        Label RecordField4Name { get; }
        Label RecordField4Value { get; }
        Label RecordNumber { get; }
    }
}
