using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
	/// <summary>
	/// Presses keys for the focused control.
	/// </summary>
	class Keyboard
	{
		public static void Tab()
		{
			SendKeys.Send("{TAB}");
		}

		public static void ShiftTab()
		{
			SendKeys.Send("+{TAB}");
		}

		public static void Enter()
		{
			SendKeys.Send("{ENTER}");
		}
	}
}
