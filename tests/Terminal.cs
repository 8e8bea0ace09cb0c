using System;
using System.IO;
using GARDAREN.Mobile.StockControl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GARDAREN.Mobile.Tests
{
	/// <summary>
	/// Sets the terminal stand-in and initializes the device as the terminal app does, from the
	/// family folder the build installs (bin/terminal/&lt;family&gt;).
	/// </summary>
	static class Terminal
	{
		public static string FamilyFolder(string family)
		{
			for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
			{
				string folder = Path.Combine(dir.FullName, "bin", "terminal", family);
				if (Directory.Exists(folder))
					return folder;
			}
			throw new DirectoryNotFoundException("bin/terminal/" + family);
		}

		public static void Start(string family, string oemInfo, string serialNumber, string deviceId)
		{
			Environment.SetEnvironmentVariable("TERMINAL_OEM_INFO", oemInfo);
			Environment.SetEnvironmentVariable("TERMINAL_SERIAL_NUMBER", serialNumber);
			Environment.SetEnvironmentVariable("TERMINAL_DEVICE_ID", deviceId);
			Device.Initialize(FamilyFolder(family));
		}
	}
}
