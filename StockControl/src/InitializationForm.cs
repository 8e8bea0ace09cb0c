using System.Drawing;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
	/// <summary>
	/// The splash form shown while the application loads.
	/// </summary>
	class InitializationForm : Form
	{
		readonly Label lblAction = new Label();

		public InitializationForm()
		{
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(200, 60);
			lblAction.Dock = DockStyle.Fill;
			lblAction.TextAlign = ContentAlignment.MiddleCenter;
			this.Controls.Add(lblAction);
		}

		/// <summary>
		/// Shows at once what is being done.
		/// </summary>
		public string InitializationAction
		{
			set
			{
				lblAction.Text = value;
				lblAction.Refresh();
			}
		}
	}
}
