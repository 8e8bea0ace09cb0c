/*
 * Interfaces that expose, as read-only properties, the controls of a data-entry screen so that
 * other code can reach them without knowing the concrete layout. The screen is split into
 * sub-panels: item info, additional record fields, a record group with its own title, and an
 * operating-mode list. Two text colours are also exposed. IDataEntryPanelEx inherits all of this
 * and adds unit-of-measure labels, a third additional field and a button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
    /// <summary>
    /// Each property returns a control owned by the implementer, so callers can read and change it
    /// but not replace it.
    /// </summary>
    public interface IDataEntryPanel
    {
        // container panel control
        Panel Control { get; }

        /***********************************
         * ItemInfoPanel controls
         */

        Panel ItemInfoPanel { get; }
        Label ItemInfoPanel_Title { get; }
        Label ItemInfoPanel_ItemCodeName { get; }
        /// <summary>
        /// Item code is the only TextBox in this group, so it is where a code can be typed; name
        /// and price are Labels and only display text.
        /// </summary>
        TextBox ItemInfoPanel_ItemCode { get; }
        Label ItemInfoPanel_ItemName { get; }
        Label ItemInfoPanel_ItemPrice { get; }

        /***********************************
         * AdditionalRecordFieldPanel controls
         */

        Panel AdditionalRecordFieldPanel { get; }
        Label AdditionalRecordFieldPanel_Field1Name { get; }
        /// <summary>
        /// Both additional field values are TextBoxes and can be edited, while their names are
        /// Labels.
        /// </summary>
        TextBox AdditionalRecordFieldPanel_Field1Value { get; }
        Label AdditionalRecordFieldPanel_Field2Name { get; }
        TextBox AdditionalRecordFieldPanel_Field2Value { get; }

        /***********************************
         * RecordGroupFieldPanel controls
         */
        bool ExclusiveRecordGroupFieldEdit { get; } // whether or not to enforce that only one control in the group can be edited at any one time
        /// <summary>
        /// ExclusiveRecordGroupFieldEdit only reports the setting; this interface contains nothing
        /// that enforces it.
        /// </summary>
        Panel RecordGroupFieldPanel { get; }
        Label RecordGroupFieldPanel_Title { get; }
        Label RecordGroupFieldPanel_Field1Name { get; }
        TextBox RecordGroupFieldPanel_Field1Value { get; }
        Label RecordGroupFieldPanel_Field2Name { get; }
        TextBox RecordGroupFieldPanel_Field2Value { get; }

        /***********************************
         * OperatingModePanel controls
         */

        Panel OperatingModePanel { get; }
        ListBox OperatingModePanel_List { get; }

        /***********************************
         * Colour properties
         */
        Color TextColorNormal { get; }
        /// <summary>
        /// These colours are values, not controls, so changing what is shown means applying them to
        /// the labels or text boxes above.
        /// </summary>
        Color TextColorLocked { get; }
    }

    /// <summary>
    /// DataEntryPanel interface with additional attributes
    /// </summary>
    public interface IDataEntryPanelEx : IDataEntryPanel
    {
        /***********************************
         * ItemInfoPanel controls
         */

        Label ItemInfoPanel_ItemUomName { get; }
        Label ItemInfoPanel_ItemUomCapacity { get; }
    
        /***********************************
         * AdditionalRecordFieldPanel controls
         */

        Label AdditionalRecordFieldPanel_Field3Name { get; }
        /// <summary>
        /// Unlike Field1Value and Field2Value, the third value is a Label, so this interface gives
        /// it no input box.
        /// </summary>
        Label AdditionalRecordFieldPanel_Field3Value { get; }

        Button AdditionalRecordFieldPanel_Button { get; }
    }
}
