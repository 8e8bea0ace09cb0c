using System;
using System.Threading;
using ActiveSync;

namespace GARDAREN.Mobile.Connectivity
{
	/// <summary>
	/// Reaches the hand-held device cradled in ActiveSync: its files are named as the device names
	/// them (\Folder\File).
	/// </summary>
	public static class Connectivity
	{
		/// <summary>
		/// How long WaitForDeviceFile waits: long enough for the device to import a large item file.
		/// </summary>
		private const int DeviceFileWaitTimeoutInSeconds = 600;

		private const int DeviceFilePollIntervalInMilliseconds = 200;

		private static Rapi rapi;

		public static void ConnectToDevice(int timeoutInSeconds)
		{
			rapi = new Rapi();
			rapi.Connect(timeoutInSeconds);
		}

		public static void DisconnectFromDevice()
		{
			if (rapi != null)
			{
				rapi.Disconnect();
				rapi = null;
			}
		}

		public static bool DeviceFileExists(string deviceFile)
		{
			return ConnectedDevice.FileExists(deviceFile);
		}

		public static void CopyFileToDevice(string localFile, string deviceFile, bool overwrite)
		{
			CopyFileToDevice(localFile, deviceFile, overwrite, null);
		}

		public static void CopyFileToDevice(string localFile, string deviceFile, bool overwrite, OperationProgressCallback progressCallback)
		{
			ConnectedDevice.CopyFileToDevice(localFile, deviceFile, overwrite, progressCallback);
		}

		public static void CopyFileFromDevice(string localFile, string deviceFile, bool overwrite)
		{
			CopyFileFromDevice(localFile, deviceFile, overwrite, null);
		}

		public static void CopyFileFromDevice(string localFile, string deviceFile, bool overwrite, OperationProgressCallback progressCallback)
		{
			ConnectedDevice.CopyFileFromDevice(localFile, deviceFile, overwrite, progressCallback);
		}

		public static void DeleteDeviceFile(string deviceFile)
		{
			ConnectedDevice.DeleteDeviceFile(deviceFile);
		}

		/// <summary>
		/// Waits until the device file is there; false when it did not come in time.
		/// </summary>
		public static bool WaitForDeviceFile(string deviceFile)
		{
			DateTime deadline = DateTime.Now.AddSeconds(DeviceFileWaitTimeoutInSeconds);
			while (!ConnectedDevice.FileExists(deviceFile))
			{
				if (DateTime.Now > deadline)
					return false;
				Thread.Sleep(DeviceFilePollIntervalInMilliseconds);
			}
			return true;
		}

		private static Rapi ConnectedDevice
		{
			get
			{
				if (rapi == null)
					throw new ApplicationException("Not connected to a remote device.");
				return rapi;
			}
		}
	}
}
