/*
 * Keeps a process-wide running total per string key: Put adds to any existing total, Get returns
 * that total or the caller's fallback, and Clear drops every key.
 */
namespace GARDAREN.Mobile.StockControl
{
	public static class MemoryCache
	{
		static readonly System.Collections.Generic.Dictionary<string, decimal> Dictionary = new System.Collections.Generic.Dictionary<string, decimal>();

		public static void Put( string Key, decimal Value )
		{
			if ( Dictionary.ContainsKey( Key ) )
				Dictionary[Key] += Value;
			else
				Dictionary[Key] = Value;
		}

		public static decimal Get( string Key, decimal Default )
		{
			if ( !Dictionary.ContainsKey( Key ) )
				return Default;
			return Dictionary[Key];
		}

		public static void Clear()
		{
			Dictionary.Clear();
		}

	}
}
