using System;
using System.Text;

namespace GARDAREN.Mobile.StockControl
{
	class AppInfo
	{
		/// <summary>
		/// Application name.
		/// </summary>
        public static readonly string AppName = "GARDAREN StockControl Data Exchange Tool";

		/// <summary>
		/// Application's executable file.
		/// </summary>
        public static readonly string AppExeName = AppDomain.CurrentDomain.FriendlyName;

		/// <summary>
		/// Application version.
		/// </summary>
        public static readonly string AppVersion = "1.8.7";

		/// <summary>
		/// PC file encoding.
		/// </summary>
		public static Encoding PcEncoding
		{
			get
			{
				string enc = Settings.AppIni.ReadString("Common", "Encoding");
				// With no Encoding setting, the system default ANSI code page is used.
				return enc != "" ? GetEncoding(enc) : Encoding.Default;
			}
		}

		/// <summary>
		/// Hand-held device file encoding.
		/// </summary>
		public static Encoding DeviceEncoding
		{
			get
			{
				// The device encoding defaults to code page 1257 when the setting is absent.
				string enc = Settings.AppIni.ReadString("Common", "DeviceEncoding", "1257");
				return enc != "" ? GetEncoding(enc) : Encoding.Default;
			}
		}

		/// <summary>
		/// Gets encoding object from the given encoding name/id.
		/// </summary>
		/// <param name="encodingNoOrName">Encoding name or number</param>
		/// <returns>Encoding object</returns>
		private static Encoding GetEncoding (string encodingNoOrName)
		{
			// These names are matched case-insensitively before the code-page and name lookup.
			switch (encodingNoOrName.ToUpper())
			{
				case "UNICODE":
					return Encoding.Unicode;
				case "UTF8":
					return Encoding.UTF8;
				case "UTF7":
					return Encoding.UTF7;
				case "LAT_RIM":
					return Encoding.GetEncoding(1257);
			}

			// An all-digit value is treated as a code page number, and anything else as an
			// encoding name.
			bool isNumeric = true;
			foreach (char ch in encodingNoOrName)
				if (!Char.IsDigit(ch))
				{
					isNumeric = false;
					break;
				}

			try
			{
				return isNumeric
					? Encoding.GetEncoding (Convert.ToInt32(encodingNoOrName))
					: Encoding.GetEncoding (encodingNoOrName);
			}
			catch (Exception)
			{
				// Lookup failures are rethrown with the text the user configured.
				throw new ApplicationException ("Unknown or unsupported encoding: '" + encodingNoOrName + "'");
			}
		}

		/// <summary>
		/// Provides access to item file format configuration.
		/// </summary>
		public static class ItemFileFormat
		{
			/// <summary>
			/// Length of 'internal device code' field in item file.
			/// </summary>
			public static int CodeLength
			{
				get { return Settings.AppIni.ReadInteger("ItemFile", "Code", 15); }
			}

			/// <summary>
			/// Length of 'description' field in item file.
			/// </summary>
			public static int NameLength
			{
				get { return Settings.AppIni.ReadInteger("ItemFile", "Name", 20); }
			}

			/// <summary>
			/// Length of 'price' field in item file.
			/// </summary>
			public static int PriceLength
			{
				get { return Settings.AppIni.ReadInteger("ItemFile", "Price", 10); }
			}

			/// <summary>
			/// Length of 'non-stock' field in item file.
			/// </summary>
			public static int BoolLength
			{
				get { return Settings.AppIni.ReadInteger("ItemFile", "Bool", 1); }
			}

			/// <summary>
			/// Length of 'unit of measurement code' field in item file.
			/// </summary>
			public static int ShortLength
			{
				get { return Settings.AppIni.ReadInteger("ItemFile", "Short", 6); }
			}
		}
	}

	class BadCmdLineException : ApplicationException
	{
		public BadCmdLineException(string msg) : base (msg) { }
	}

	class BadInputFileSyntaxException : ApplicationException
	{
		public BadInputFileSyntaxException(string msg) : base (msg) { }
	}
}
