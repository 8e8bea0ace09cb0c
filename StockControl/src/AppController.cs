using System.IO;
using System.Reflection;

namespace GARDAREN.Mobile.StockControl
{
	/// <summary>
	/// The application's name, version and folders. While it runs, its installation folder holds
	/// the marker the PC tool looks for and Product.dat, naming the folder where the tables and
	/// the data-exchange files live.
	/// </summary>
	public class AppController
	{
		public static readonly string AppName = "StockControl";

		public static readonly string AppVersion = "1.8.7";

		const string StartedMarkerFile = "StockControl.Started.tmp";
		const string DataFolderFile = "Product.dat";

		/// <summary>
		/// The folder of StockControl.exe.
		/// </summary>
		public static string AppInstallationFolder
		{
			get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
		}

		/// <summary>
		/// The application's own folder on the device's permanent storage, as the device names it.
		/// </summary>
		public static string AppFolderOnPermanentStorage
		{
			get { return Device.DeviceInfo.PermanentStorageFolder + @"\StockControl"; }
		}

		public static void Start()
		{
			Directory.CreateDirectory(AppFolderOnPermanentStorage);
			using (StreamWriter writer = new StreamWriter(Path.Combine(AppInstallationFolder, DataFolderFile)))
			{
				writer.Write(AppFolderOnPermanentStorage);
			}
			File.Create(Path.Combine(AppInstallationFolder, StartedMarkerFile)).Close();
		}

		public static void Stop()
		{
			File.Delete(Path.Combine(AppInstallationFolder, StartedMarkerFile));
		}
	}
}
