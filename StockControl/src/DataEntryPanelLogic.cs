/*
 * Drives a pair of labelled text boxes inside a panel, used to enter up to two field values
 * described by the FieldInfo array passed to Initialize. The form builds one instance per panel
 * and subscribes to its events. It calls Initialize whenever the operating mode changes and
 * Activate to start entry. In the boxes, Return moves from the first box to the second or finishes
 * entry, and Escape clears a box or steps back. Every key is then forwarded through KeyPressed. A
 * box is shown only when a matching FieldInfo entry exists.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
	#region class DataEntryPanelLogic

	partial class StockControlForm
	{
		private class DataEntryPanelLogic
		{
			#region Constructor

			/// <summary>
			/// Hooking KeyDown on both boxes here routes all of their key handling through this
			/// class for its whole lifetime.
			/// </summary>
			public DataEntryPanelLogic(
				Panel pnlFields,
				Label lblHeader,
				Label lblField1Name,
				Label lblField2Name,
				TextBox txtField1Value,
				TextBox txtField2Value
				)
			{
				this.pnlFields = pnlFields;
				this.lblHeader = lblHeader;
				this.lblField1Name = lblField1Name;
				this.lblField2Name = lblField2Name;
				this.txtField1Value = txtField1Value;
				this.txtField2Value = txtField2Value;

				txtField1Value.KeyDown += new System.Windows.Forms.KeyEventHandler(txtField1Value_KeyDown);
				txtField2Value.KeyDown += new System.Windows.Forms.KeyEventHandler(txtField2Value_KeyDown);
			}

			#endregion

			#region Public members

			/// <summary>
			/// lblHeader may be null, as for the form's additional-field panel, so the header is
			/// optional. With a null array the boxes keep their previous state. A one-element array
			/// shows field 1 and hides field 2, and an empty array hides both. The array is kept so
			/// CheckFieldValues can pair each visible box with its definition.
			/// </summary>
			public void Initialize(string headerText, FieldInfo[] info)
			{
				if (lblHeader != null)
				{
					lblHeader.Text = headerText ?? "";
				}
				this.fieldInfo = info;
				if (fieldInfo != null)
				{
					InitializeField(lblField1Name, txtField1Value, fieldInfo.Length > 0 ? fieldInfo[0].Name : null);
					InitializeField(lblField2Name, txtField2Value, fieldInfo.Length > 1 ? fieldInfo[1].Name : null);
				}
			}

			/// <summary>
			/// A null name hides and empties both controls; later code treats a hidden box as an
			/// unused field. A name gets a colon appended, e.g. "Qty" is shown as "Qty:".
			/// </summary>
			private static void InitializeField(Label lblFieldName, TextBox txtFieldValue, string fieldName)
			{
				if (fieldName != null)
				{
					lblFieldName.Text = fieldName + ":";
					lblFieldName.Show();
					txtFieldValue.Text = "";
					txtFieldValue.Show();
				}
				else
				{
					lblFieldName.Text = "";
					lblFieldName.Hide();
					txtFieldValue.Text = "";
					txtFieldValue.Hide();
				}
			}

			/// <summary>
			/// Both boxes are re-enabled before the focus call, because a disabled box cannot take
			/// the focus.
			/// </summary>
			public void Activate()
			{
				Readonly = false;
				txtField1Value.Focus();
			}

			/// <summary>
			/// Only the first box's Enabled flag is read, since the setter always changes both
			/// boxes together.
			/// </summary>
			public bool Readonly
			{
				get
				{
					return !txtField1Value.Enabled;
				}
				set
				{
					txtField2Value.Enabled = txtField1Value.Enabled = !value;
				}
			}

			/// <summary>
			/// The panel can become visible only after Initialize received a non-null array;
			/// setting true while fieldInfo is null still hides it.
			/// </summary>
			public bool Visible
			{
				get
				{
					return pnlFields.Visible;
				}
				set
				{
					pnlFields.Visible = fieldInfo != null && value;
				}
			}

			/// <summary>
			/// Visible boxes are checked in order against fieldInfo[0] and fieldInfo[1], and
			/// checking stops at the first failure. CheckFieldValue fills an empty box with the
			/// field's default, shows a message on a bad value and focuses that box.
			/// </summary>
			public bool CheckFieldValues()
			{
				if (txtField1Value.Visible && !CheckFieldValue(txtField1Value, fieldInfo[0]))
				{
					return false;
				}
				if (txtField2Value.Visible && !CheckFieldValue(txtField2Value, fieldInfo[1]))
				{
					return false;
				}
				return true;
			}

			public void Clear()
			{
				txtField1Value.Text = txtField2Value.Text = "";
			}

			/// <summary>
			/// Always two entries in box order; a hidden box contributes its empty text. The setter
			/// needs an array of at least two elements.
			/// </summary>
			public string[] Values
			{
				get
				{
					return new string[] { txtField1Value.Text, txtField2Value.Text };
				}
				set
				{
					txtField1Value.Text = value[0];
					txtField2Value.Text = value[1];
				}
			}

			#endregion

			#region Events

			public event SimpleHandler InfoEntryCompleted;

			/// <summary>
			/// The completion event fires only after every visible value passes its check;
			/// otherwise focus stays on the failing box.
			/// </summary>
			private void OnInfoEntryCompleted()
			{
				if (!CheckFieldValues()) return;
				if (InfoEntryCompleted != null)
				{
					InfoEntryCompleted();
				}
			}

			public event SimpleHandler InfoEntryCanceled;

			private void OnInfoEntryCanceled()
			{
				if (InfoEntryCanceled != null)
				{
					InfoEntryCanceled();
				}
			}

			public event KeyPressedHandler KeyPressed;

			private void OnKeyPressed(Keys keyCode)
			{
				if (KeyPressed != null)
				{
					KeyPressed(keyCode);
				}
			}

			/// <summary>
			/// Escape clears a non-empty box and cancels only when the box is already empty. Return
			/// moves to the second box when it is shown, else tries to complete. The key is
			/// forwarded afterwards in every case, Escape and Return included.
			/// </summary>
			private void txtField1Value_KeyDown(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Escape)
				{
					if (txtField1Value.Text != "")
					{
						txtField1Value.Text = "";
					}
					else
					{
						OnInfoEntryCanceled();
					}
				}
				if (e.KeyCode == Keys.Return)
				{
					if (txtField2Value.Visible)
					{
						txtField2Value.Focus();
					}
					else
					{
						OnInfoEntryCompleted();
					}
				}
				OnKeyPressed(e.KeyCode);
			}

			/// <summary>
			/// Escape on an empty second box steps back to the first box instead of cancelling;
			/// Return always tries to complete.
			/// </summary>
			private void txtField2Value_KeyDown(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Escape)
				{
					if (txtField2Value.Text != "")
					{
						txtField2Value.Text = "";
					}
					else
					{
						txtField1Value.Focus();
					}
				}
				if (e.KeyCode == Keys.Return)
				{
					OnInfoEntryCompleted();
				}
				OnKeyPressed(e.KeyCode);
			}

			#endregion

			#region Private members

			private readonly Panel pnlFields;
			private readonly Label lblHeader;
			private readonly Label lblField1Name;
			private readonly Label lblField2Name;
			private readonly TextBox txtField1Value;
			private readonly TextBox txtField2Value;

			/// <summary>
			/// Set by Initialize and null until then; CheckFieldValues indexes it for each visible
			/// box.
			/// </summary>
			private FieldInfo[] fieldInfo;

			#endregion
		}
		#endregion
	}
}
