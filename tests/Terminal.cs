using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Windows.Forms;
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
			return BuildFolder(Path.Combine("terminal", family));
		}

		/// <summary>
		/// A folder the build makes under bin/: terminal/&lt;family&gt; or pc.
		/// </summary>
		public static string BuildFolder(string name)
		{
			for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
			{
				string folder = Path.Combine(Path.Combine(dir.FullName, "bin"), name);
				if (Directory.Exists(folder))
					return folder;
			}
			throw new DirectoryNotFoundException("bin/" + name);
		}

		public static void Start(string family, string oemInfo, string serialNumber, string deviceId)
		{
			Environment.SetEnvironmentVariable("TERMINAL_OEM_INFO", oemInfo);
			Environment.SetEnvironmentVariable("TERMINAL_SERIAL_NUMBER", serialNumber);
			Environment.SetEnvironmentVariable("TERMINAL_DEVICE_ID", deviceId);
			Device.Initialize(FamilyFolder(family));
		}

		/// <summary>
		/// Starts the terminal app as its Main does, on a terminal of the family, with no records
		/// and no items, and shows its form.
		/// </summary>
		public static StockControlForm StartApp(string family, string oemInfo)
		{
			Start(family, oemInfo, "TEST-1", "ABCDEFGHIJKLMNOP");
			AppController.Start();
			ClearStorage();
			MemoryCache.Clear();
			StockControlForm form = new StockControlForm();
			form.Show();
			Xdotool("windowfocus " + form.Handle);
			return form;
		}

		/// <summary>
		/// Removes the app's tables and HHT ID from the terminal's permanent storage.
		/// </summary>
		public static void ClearStorage()
		{
			foreach (string file in new[] { "Record.DB", "Record.inf", "Item.DB", "DeviceID.dat" })
				File.Delete(Path.Combine(AppController.AppFolderOnPermanentStorage, file));
		}

		public static void StopApp(StockControlForm form)
		{
			form.Close();
			AppController.Stop();
		}

		/// <summary>
		/// Types as a user at the terminal would, into the window that has the input focus, e.g.
		/// "type 123", "key Return", and lets the form handle it.
		/// </summary>
		public static void Xdotool(string arguments)
		{
			Process.Start("xdotool", arguments).WaitForExit();
			Pump(300);
		}

		public static void Pump(int milliseconds)
		{
			DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < until)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		static System.Windows.Forms.Timer messageBoxCloser;

		/// <summary>
		/// Closes each message box as it shows, while this thread handles its messages, and gives
		/// the captions of those it closed; the closer of an earlier call stops.
		/// </summary>
		public static List<string> CloseMessageBoxes()
		{
			if (messageBoxCloser != null)
				messageBoxCloser.Dispose();
			List<string> captions = new List<string>();
			System.Windows.Forms.Timer timer = messageBoxCloser = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.Modal)
					{
						captions.Add(open.Text);
						open.Close();
						return;
					}
				}
			};
			timer.Start();
			return captions;
		}
	}
}
