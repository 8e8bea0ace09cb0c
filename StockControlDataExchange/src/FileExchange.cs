/*
 * Runs commands in the stock control application on a connected hand-held device by exchanging
 * files through a folder that the device application names. InitializeDeviceAppCommandExecution
 * must run first. It finds the application folder, checks that the application has started, and
 * stores the exchange folder path in a shared static field. ExecuteDeviceAppCommand uploads
 * optional input data and a one-line request, waits for a result file that must read "OK", then
 * downloads optional output data. Temporary files on both sides are removed however the call ends.
 */
using System;
using System.IO;
using ActiveSync;

namespace GARDAREN.Mobile.StockControl
{
	using GARDAREN.Mobile.Connectivity;

	/// <summary>
	/// Provides device connection and files exchange facilities.
	/// </summary>
	class FileExchange
	{
		private const string DeviceAppExecutableFile = "StockControl.exe";
		private const string DeviceAppStartedMarkerFile = "StockControl.Started.tmp";
		private const string DeviceAppDataFolderFile = "Product.dat";
		private const string DeviceRequestFile = "_request_.tmp";
		private const string DeviceResultFile = "_result_.tmp";
		private const string DeviceInputDataFile = "_input_data_.tmp";
		private const string DeviceOutputDataFile = "_output_data_.tmp";

		/// <summary>
		/// Set by InitializeDeviceAppCommandExecution with exactly one trailing backslash, so file
		/// names are appended to it directly.
		/// </summary>
		private static string deviceAppDataExchangeFolder;

		private static string GetDeviceAppFolder()
		{
			// The configured folder is tried before the two fixed install paths, and the first one
			// holding the executable wins.
			foreach (string folder in new string [] {
						Settings.AppIni.ReadString("Common", "DeviceAppFolder"),
						@"\Program Files\GARDAREN\StockControl\",
						@"\Program Files\StockControl\",
						})
				if (Connectivity.DeviceFileExists(Path.Combine(folder, DeviceAppExecutableFile)))
					return folder;
			// When nothing matches, Path.Combine with this empty string yields bare file names.
			return "";
		}

		/// <summary>
		/// Initializes stock control application
		/// running on the hand-held device.
		/// </summary>
		public static void InitializeDeviceAppCommandExecution()
		{
			string appFolderPath = GetDeviceAppFolder();

			// The marker file shows that the device application is running; without it, no
			// exchange is attempted.
			if (!Connectivity.DeviceFileExists (Path.Combine (appFolderPath, DeviceAppStartedMarkerFile)))
				throw new ApplicationException ("Device application not started.");

			try
			{
				// Product.dat is copied into the local working directory, and its text is the
				// device's exchange folder path.
				Connectivity.CopyFileFromDevice (DeviceAppDataFolderFile, Path.Combine(appFolderPath, DeviceAppDataFolderFile), true);

				using (StreamReader sr = new StreamReader(DeviceAppDataFolderFile))
				{
					// Trailing backslashes are collapsed to one, so "\Data\\" and "\Data" both
					// become "\Data\".
					deviceAppDataExchangeFolder = sr.ReadToEnd().TrimEnd (new char[] {'\\'}) + '\\';
				}
			}
			catch
			{
				throw new ApplicationException ("Failed to start data exchange with a remote device.");
			}
			finally
			{
				// The local copy is removed whether or not reading it succeeded.
				if (File.Exists(DeviceAppDataFolderFile))
					File.Delete (DeviceAppDataFolderFile);
			}
		}

		/// <summary>
		/// Executes stock control application command on the device.
		/// </summary>
		/// <param name="command">Command text</param>
		/// <param name="inputDataFile">Command input data file to copy to device</param>
		/// <param name="outputDataFile">Command output data file after the command completes</param>
		/// <param name="copyToDeviceProgressCallback">Transfer to device progress notifications delegate</param>
		/// <param name="copyFromDeviceProgressCallback">Transfer from device progress notifications delegate</param>
		public static void ExecuteDeviceAppCommand (
			string command, string inputDataFile, string outputDataFile,
			OperationProgressCallback copyToDeviceProgressCallback, OperationProgressCallback copyFromDeviceProgressCallback)
		{
			try
			{
				// A leftover result is deleted so the wait below cannot mistake a previous
				// command's result for this one.
				if (Connectivity.DeviceFileExists (deviceAppDataExchangeFolder + DeviceResultFile))
					Connectivity.DeleteDeviceFile (deviceAppDataExchangeFolder + DeviceResultFile);

				if (inputDataFile != null)
					Connectivity.CopyFileToDevice (inputDataFile, deviceAppDataExchangeFolder + DeviceInputDataFile, true, copyToDeviceProgressCallback);

				using (StreamWriter sw = new StreamWriter(DeviceRequestFile))
				{
					sw.WriteLine (command);
				}

				// The request goes up after the input data, so the input is already in place when
				// the request file appears.
				Connectivity.CopyFileToDevice (DeviceRequestFile, deviceAppDataExchangeFolder + DeviceRequestFile, true);
				
				if (!Connectivity.WaitForDeviceFile(deviceAppDataExchangeFolder + DeviceResultFile))
					throw new ApplicationException("Command execution timeout");

				Connectivity.CopyFileFromDevice (DeviceResultFile, deviceAppDataExchangeFolder + DeviceResultFile, true);
				using (StreamReader sr = new StreamReader(DeviceResultFile))
				{
					// Trimming drops a trailing newline; any text other than "OK" becomes the
					// error message.
					string result = sr.ReadToEnd().Trim();
					if (result != "OK")
						throw new ApplicationException ("Device side error: " + result);
				}

				if (outputDataFile != null)
					Connectivity.CopyFileFromDevice (outputDataFile, deviceAppDataExchangeFolder + DeviceOutputDataFile, true, copyFromDeviceProgressCallback);
			}
			finally
			{
				if (File.Exists(DeviceRequestFile))
					File.Delete(DeviceRequestFile);
				if (File.Exists(DeviceResultFile))
					File.Delete(DeviceResultFile);

				// Device cleanup has its own empty catch, so a cleanup failure cannot replace the
				// command's own exception or outcome.
				try
				{
					if (inputDataFile != null && Connectivity.DeviceFileExists(deviceAppDataExchangeFolder + DeviceInputDataFile))
						Connectivity.DeleteDeviceFile(deviceAppDataExchangeFolder + DeviceInputDataFile);
					if (Connectivity.DeviceFileExists(deviceAppDataExchangeFolder + DeviceRequestFile))
						Connectivity.DeleteDeviceFile(deviceAppDataExchangeFolder + DeviceRequestFile);
					if (Connectivity.DeviceFileExists(deviceAppDataExchangeFolder + DeviceResultFile))
						Connectivity.DeleteDeviceFile(deviceAppDataExchangeFolder + DeviceResultFile);
					if (outputDataFile != null && Connectivity.DeviceFileExists(deviceAppDataExchangeFolder + DeviceOutputDataFile))
						Connectivity.DeleteDeviceFile(deviceAppDataExchangeFolder + DeviceOutputDataFile);
				}
				catch
				{
				}
			}
		}
	}
}
