/*
 * Loads settings at type initialization from the first *.ini file in the current directory, or
 * from a file name that does not exist if there is none.
 */
using System.IO;
using GARDAREN;

namespace GARDAREN.Mobile.StockControl
{
	class Settings
	{
		static Settings()
		{
			string[] iniFiles = Directory.GetFiles(Directory.GetCurrentDirectory(), "*.ini");
			string iniFile = iniFiles.Length > 0 ? iniFiles[0] : "NonExisting.ini";
			AppIni = new IniFile(Path.Combine(Directory.GetCurrentDirectory(), iniFile), false);
		}

		/// <summary>
		/// Gives access to Application's configuration file.
		/// </summary>
		public static readonly IniFile AppIni;
	}
}
