namespace GARDAREN.Mobile.StockControl
{
	/// <summary>
	/// Every value is upper case whatever the field name's casing, as GARDAREN_FiVE shows.
	/// </summary>
	public class DeviceNames
	{
		public const string Symbol_MC9000 = "SYMBOL MC9000";
		public const string Symbol_MC3000 = "SYMBOL MC3000";
		public const string Symbol_MC1000 = "SYMBOL MC1000";
		public const string Axiome_EBARMAN = "AXIOME EBARMAN";
		public const string GARDAREN_ONE = "GARDAREN ONE";
		public const string GARDAREN_FiVE = "GARDAREN FIVE";
		public const string GARDAREN_SiX = "GARDAREN SIX";

		public DeviceNames() {}
	}
}
