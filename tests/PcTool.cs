using System;
using System.Diagnostics;
using System.IO;
using GARDAREN.Mobile.StockControl;

namespace GARDAREN.Mobile.Tests
{
	/// <summary>
	/// Runs the PC tools as a user does, from the PC tools' folder the build makes (bin/pc), in a
	/// working folder of the test's own; and sets up the settings StockControlDataExchange reads
	/// in this process.
	/// </summary>
	static class PcTool
	{
		/// <summary>
		/// The .ini in force for StockControlDataExchange's classes in this process: Settings reads
		/// the working folder's .ini once, when first used.
		/// </summary>
		public const string TestIni =
			"; settings of the tests\r\n" +
			"[common]\r\n" +
			"encoding = windows-1252\r\n" +
			"DeviceEncoding=1257\r\n" +
			"[ItemFile]\r\n" +
			"Name=12\r\n";

		static bool testIniInForce;

		public static void UseTestIni()
		{
			if (testIniInForce)
				return;
			string folder = NewFolder();
			File.WriteAllText(Path.Combine(folder, "Test.ini"), TestIni);
			string current = Directory.GetCurrentDirectory();
			Directory.SetCurrentDirectory(folder);
			try
			{
				Settings.AppIni.ReadString("Common", "Encoding");
			}
			finally
			{
				Directory.SetCurrentDirectory(current);
			}
			testIniInForce = true;
		}

		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// Runs one of the PC tools with MONO_IOMAP=all; returns its exit code and its output.
		/// </summary>
		public static int Run(string tool, string arguments, string workingFolder, out string output)
		{
			return Run(tool, arguments, workingFolder, null, out output);
		}

		/// <summary>
		/// The same, calling whileRunning until the tool has ended.
		/// </summary>
		public static int Run(string tool, string arguments, string workingFolder, Action whileRunning, out string output)
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Terminal.BuildFolder("pc"), tool) + "\" " + arguments);
			start.WorkingDirectory = workingFolder;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process process = Process.Start(start))
			{
				System.Threading.Tasks.Task<string> reading = process.StandardOutput.ReadToEndAsync();
				while (!process.WaitForExit(50))
				{
					if (whileRunning != null)
						whileRunning();
				}
				output = reading.Result;
				return process.ExitCode;
			}
		}
	}
}
