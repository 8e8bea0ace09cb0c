using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
	delegate void SimpleHandler();

	delegate void KeyPressedHandler(Keys keyCode);

	delegate void OperatingModeSelectedHandler(OperatingMode mode);

	delegate void DataExchangeStartedHandler();

	delegate void DataExchangeFinishedHandler();

	delegate void DataExchangeProgressHandler(int percents);

	/// <summary>
	/// What a field's value must be, as FieldValueChecker checks it.
	/// </summary>
	enum FieldValueType
	{
		Any,
		NotEmpty,
		Number,
		Date
	}
}
