/*
 * Lists the names in OperatingModes.List in a list box and reports the user's choice. The
 * constructor adds the rows once in list order, so a row index equals the index into
 * OperatingModes.List, which OnOperatingModeSelected relies on. Activate shows the panel and
 * preselects the current mode by matching names. Return raises OperatingModeSelected, Escape
 * raises SelectionCanceled, and every key also goes out through KeyPressed.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
	#region class OperatingModeListLogic

	partial class StockControlForm
	{
		private class OperatingModeListLogic
		{
			#region Constructor

			public OperatingModeListLogic(Panel pnlOperatingModeList, ListBox lstOperatingModes)
			{
				this.pnlOperatingModeList = pnlOperatingModeList;
				this.lstOperatingModes = lstOperatingModes;

				lstOperatingModes.KeyDown += new KeyEventHandler(lstOperatingModes_KeyDown);
				for (int i = 0; i < OperatingModes.List.Length; i++)
				{
					lstOperatingModes.Items.Add(OperatingModes.List[i].Name);
				}
			}

			#endregion

			#region Public members

			public void Activate()
			{
				pnlOperatingModeList.Show();
				lstOperatingModes.Focus();
				// Rows are matched by display name, and the first match wins when names repeat. If
				// no row matches the current mode's name, the previous selection stays.
				for (int i = 0; i < lstOperatingModes.Items.Count; i++)
				{
					if ((string)lstOperatingModes.Items[i] == OperatingModes.Current.Name)
					{
						lstOperatingModes.SelectedIndex = i;
						break;
					}
				}
			}

			public void Disactivate()
			{
				pnlOperatingModeList.Hide();
			}

			#endregion

			#region Events

			public event SimpleHandler SelectionCanceled;

			private void OnSelectionCanceled()
			{
				if (SelectionCanceled != null)
				{
					SelectionCanceled();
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

			public event OperatingModeSelectedHandler OperatingModeSelected;

			private void OnOperatingModeSelected()
			{
				if (OperatingModeSelected != null)
				{
					// The selected row index is used directly as a list index, which holds because
					// the constructor added the rows in list order.
					OperatingModeSelected(OperatingModes.List[lstOperatingModes.SelectedIndex]);
				}
			}

			private void lstOperatingModes_KeyDown(object sender, KeyEventArgs e)
			{
				// Return with nothing selected raises no selection event; the key is still
				// forwarded below.
				if (e.KeyCode == Keys.Return && lstOperatingModes.SelectedIndex != -1)
				{
					OnOperatingModeSelected();
				}
				if (e.KeyCode == Keys.Escape)
				{
					OnSelectionCanceled();
				}
				OnKeyPressed(e.KeyCode);
			}

			#endregion

			#region Private members

			private readonly Panel pnlOperatingModeList;
			private readonly ListBox lstOperatingModes;

			#endregion
		}
		#endregion
	}
}
