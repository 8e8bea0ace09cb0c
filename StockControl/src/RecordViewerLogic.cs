/*
 * Shows stored records one at a time in a set of labels and lets the user page through and delete
 * them using the keys in RecordViewerKeys. Activate copies all records from RecordTable into a
 * local list and shows the last one; paging wraps at both ends. Each record is labelled with the
 * first operating mode whose RecordType begins the record's type. An exact type match is shown as
 * an item record, any other as a record group record, and fields fill the label slots in order.
 * Deleting an inventory record also puts its negated quantity into MemoryCache.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
	#region class RecordViewerLogic

	partial class StockControlForm
	{
		private class RecordViewerLogic
		{
			#region Constructors

			public RecordViewerLogic(
				Control ctrlRecordViewer,
				Label lblRecordType,
				Label lblRecordNumber,
				Label lblRecordField1Name,
				Label lblRecordField1Value,
				Label lblRecordField2Name,
				Label lblRecordField2Value,
				Label lblRecordField3Name,
				Label lblRecordField3Value,
				Label lblRecordField4Name,
				Label lblRecordField4Value,
				RecordViewerKeys keys
				)
			{
				this.ctrlRecordViewer = ctrlRecordViewer;
				this.lblRecordType = lblRecordType;
				this.lblRecordNumber = lblRecordNumber;
				this.lblRecordField1Name = lblRecordField1Name;
				this.lblRecordField1Value = lblRecordField1Value;
				this.lblRecordField2Name = lblRecordField2Name;
				this.lblRecordField2Value = lblRecordField2Value;
				this.lblRecordField3Name = lblRecordField3Name;
				this.lblRecordField3Value = lblRecordField3Value;
				this.lblRecordField4Name = lblRecordField4Name;
				this.lblRecordField4Value = lblRecordField4Value;
				this.keys = keys;

				// A text box out of sight receives the key presses, since the viewer shows only
				// labels; a hidden control could not take the focus.
				txtKeyCatcher = new TextBox();
				ctrlRecordViewer.Controls.Add(txtKeyCatcher);
				txtKeyCatcher.KeyDown += new System.Windows.Forms.KeyEventHandler(txtKeyCatcher_KeyDown);
				txtKeyCatcher.Left = -1000;
			}

			#endregion

			#region Public members

			public void Activate()
			{
				ctrlRecordViewer.Show();
				LoadRecords();
				Focus();
			}

			/// <summary>
			/// The local copy is dropped here; the next Activate reloads it from RecordTable.
			/// </summary>
			public void Disactivate()
			{
				ctrlRecordViewer.Hide();
				records.Clear();
			}

			public void Focus()
			{
				txtKeyCatcher.Focus();
			}

			#endregion

			#region Events

			public event KeyPressedHandler KeyPressed;

			private void OnKeyPressed(Keys keyCode)
			{
				if (KeyPressed != null)
				{
					KeyPressed(keyCode);
				}
			}

			/// <summary>
			/// Paging and delete keys are consumed here; only other keys reach the form through
			/// KeyPressed.
			/// </summary>
			private void txtKeyCatcher_KeyDown(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == keys.PrevRecord)
				{
					PrevRecord();
					return;
				}

				if (e.KeyCode == keys.NextRecord)
				{
					NextRecord();
					return;
				}

				if (e.KeyCode == keys.DeleteRecord)
				{
					DeleteCurrentRecord();
					return;
				}
				OnKeyPressed(e.KeyCode);
			}

			#endregion

			#region Private members

			private void Clear()
			{
				lblRecordType.Text = "No data";
				ClearFields();
				lblRecordNumber.Text = "--- of ---";
			}

			/// <summary>
			/// The labels are reset first so that an empty table keeps "No data" and "--- of ---",
			/// since ShowRecord(-1) returns without changing them.
			/// </summary>
			private void LoadRecords()
			{
				Clear();
				records = RecordTable.GetRecords();
				ShowRecord(records.Count - 1);
			}

			/// <summary>
			/// Wraps from the last record to the first; with 3 records, index 2 goes to 0.
			/// </summary>
			private void NextRecord()
			{
				ShowRecord(currentRecordIndex == records.Count - 1 ? 0 : currentRecordIndex + 1);
			}

			/// <summary>
			/// Wraps from the first record to the last; with 3 records, index 0 goes to 2.
			/// </summary>
			private void PrevRecord()
			{
				ShowRecord(currentRecordIndex == 0 ? records.Count - 1 : currentRecordIndex - 1);
			}

			/// <summary>
			/// An index outside the list, including -1 for an empty list, leaves both the labels
			/// and currentRecordIndex unchanged.
			/// </summary>
			private void ShowRecord(int recordIndex)
			{
				if (recordIndex < 0 || recordIndex >= records.Count) return;

				currentRecordIndex = recordIndex;
				Record record = (Record)records[recordIndex];

				// The first prefix match wins, so the order of OperatingModes.List decides the
				// label when one mode's type is the start of another's. Modes with a null
				// RecordType are skipped.
				OperatingMode mode = null;
				foreach (OperatingMode operatingMode in OperatingModes.List)
				{
					if (operatingMode.RecordType != null && record.Type.StartsWith(operatingMode.RecordType))
					{
						mode = operatingMode;
						break;
					}
				}
				lblRecordType.Text = mode.Name;
				ClearFields();
				// On an exact type match, Field1 is an item code. A known item shows its name,
				// plus the code only when a fourth slot exists. Field2 and Field3 hold additional
				// field values, and Field3 is not shown in inventory mode.
				if (mode.RecordType == record.Type)
				{
					Item item = ItemTable.GetItemByCode(record.Field1);
					if (item != null)
					{
						AddField("Name", item.Name);
						if (lblRecordField4Name != null)
						{
							AddField("Code", record.Field1);
						}
					}
					else
					{
						AddField("Code", record.Field1);
					}
					if (mode.HasAdditionalRecordFields)
					{
						if (record.Field2 != "")
						{
							AddField(mode.AdditionalRecordFields[0].Name, record.Field2);
						}
						if (record.Field3 != "" && !(mode is OperatingMode_Inventory))
						{
							AddField(mode.AdditionalRecordFields[1].Name, record.Field3);
						}
					}
				}
				else
				{
					// Here the type only starts with the mode's RecordType, and Field1 and Field2
					// hold the record group values.
					if (record.Field1 != "")
					{
						AddField(mode.RecordGroupFields[0].Name, record.Field1);
					}
					if (record.Field2 != "")
					{
						AddField(mode.RecordGroupFields[1].Name, record.Field2);
					}
				}
				// The position is 1-based, e.g. index 0 of 5 records shows "1 of 5".
				lblRecordNumber.Text = String.Format("{0} of {1}", currentRecordIndex + 1, records.Count);
			}

			/// <summary>
			/// A null label means the skin has no such slot, so the call does nothing. The slot is
			/// visible only while its value is non-empty.
			/// </summary>
			private static void SetFieldNameAndValue(Label lblFieldName, Label lblFieldValue, string fieldName, string fieldValue)
			{
				if (lblFieldName == null || lblFieldValue == null) return;

				lblFieldName.Text = fieldName + ":";
				lblFieldValue.Text = fieldValue;
				lblFieldName.Visible = lblFieldValue.Visible = fieldValue != "";
			}

			private void ClearFields()
			{
				SetFieldNameAndValue(lblRecordField1Name, lblRecordField1Value, "", "");
				SetFieldNameAndValue(lblRecordField2Name, lblRecordField2Value, "", "");
				SetFieldNameAndValue(lblRecordField3Name, lblRecordField3Value, "", "");
				SetFieldNameAndValue(lblRecordField4Name, lblRecordField4Value, "", "");
			}

			/// <summary>
			/// A slot is free while its value label is empty, so fields fill slots 1 to 4 in call
			/// order, and an empty value leaves its slot free for the next field. Only the fourth
			/// value label is tested for null. A field with no free slot is dropped, and
			/// ClearFields must run before the first call.
			/// </summary>
			private void AddField(string fieldName, string fieldValue)
			{
				if (lblRecordField1Value.Text == "")
				{
					SetFieldNameAndValue(lblRecordField1Name, lblRecordField1Value, fieldName, fieldValue);
					return;
				}
				if (lblRecordField2Value.Text == "")
				{
					SetFieldNameAndValue(lblRecordField2Name, lblRecordField2Value, fieldName, fieldValue);
					return;
				}
				if (lblRecordField3Value.Text == "")
				{
					SetFieldNameAndValue(lblRecordField3Name, lblRecordField3Value, fieldName, fieldValue);
					return;
				}
				if (lblRecordField4Value != null && lblRecordField4Value.Text == "")
				{
					SetFieldNameAndValue(lblRecordField4Name, lblRecordField4Value, fieldName, fieldValue);
				}
			}

			/// <summary>
			/// The record leaves RecordTable first, then the local list. An inventory record puts
			/// its Field2 quantity negated into MemoryCache, the opposite of what
			/// LoadRecordDatabase and AddRecord put. The record now at the same index is shown, or
			/// the new last one. For example, deleting index 4 of 5 shows index 3 as "4 of 4". When
			/// the list becomes empty, Min gives -1 and the placeholders from Clear remain.
			/// </summary>
			private void DeleteCurrentRecord()
			{
				if (records.Count > 0)
				{
					Record record = (Record)records[currentRecordIndex];
					RecordTable.Delete(record);
					records.RemoveAt(currentRecordIndex);
					if (record.Type == OperatingMode_Inventory.RecordTypeString)
					{
						MemoryCache.Put(record.Field1, -Convert.ToDecimal(record.Field2));
					}
					Clear();
					ShowRecord(Math.Min(currentRecordIndex, records.Count - 1));
				}
			}

			#endregion

			#region Private members

			private readonly Control ctrlRecordViewer;
			private readonly Label lblRecordType;
			private readonly Label lblRecordField1Name;
			private readonly Label lblRecordField1Value;
			private readonly Label lblRecordField2Name;
			private readonly Label lblRecordField2Value;
			private readonly Label lblRecordField3Name;
			private readonly Label lblRecordField3Value;
			private readonly Label lblRecordField4Name;
			private readonly Label lblRecordField4Value;
			private readonly Label lblRecordNumber;
			private readonly TextBox txtKeyCatcher;
			private readonly RecordViewerKeys keys;

			/// <summary>
			/// A snapshot taken by Activate; it is null until the first Activate.
			/// </summary>
			private ArrayList records;
			/// <summary>
			/// The position in records of the record on display; paging and delete both start from
			/// it.
			/// </summary>
			private int currentRecordIndex;

			#endregion
		}
		#endregion
	}
}
