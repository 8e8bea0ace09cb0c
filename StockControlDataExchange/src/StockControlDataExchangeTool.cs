/*
 * A command-line tool that drives a handheld stock-control application from a PC: it installs or
 * uninstalls it, sends item tables and settings, and reads back scanned data. Main picks a handler
 * from the first argument, and the handler checks its own arguments. Most handlers write any input
 * to a temporary file in the working directory, then call ExecuteDeviceCommand. That method
 * connects, runs one named device command that moves files in and out, and always disconnects.
 * Install and Uninstall instead launch the PC application manager found through the registry.
 * Exceptions bubble up to Main, which turns them into the process exit code.
 */
namespace GARDAREN.Mobile.StockControl
{
	#region Using directives

	using System;
	using System.Globalization;
	using System.IO;

	using ActiveSync;

	using GARDAREN.Mobile.Connectivity;

	using Microsoft.Win32;

	#endregion

	internal class StockControlDataExchangeTool
	{
		#region Private constants

		/// <summary>
		/// Passed to Connectivity.ConnectToDevice at the start of every ExecuteDeviceCommand call,
		/// so each device command has its own connection attempt.
		/// </summary>
		private const int DeviceConnectionTimeoutInSeconds = 3;

		private const string AppManagerRegPath = @"Software\Microsoft\Windows\CurrentVersion\App Paths\CEAppMgr.exe";

		/// <summary>
		/// These values become the process exit code. DeviceHasData is returned only by the
		/// /CheckForData path, so a batch script can test its ERRORLEVEL.
		/// </summary>
		private enum ReturnCode
		{
			OK               = 0,
			CmdLineError     = 1,
			CommError        = 2,
			DeviceHasData    = 3,
			InputFileSyntaxError = 4,
		}

		#endregion

		#region Private methods

		private static void ShowHelp()
		{
			Console.WriteLine(AppInfo.AppName + " v" + AppInfo.AppVersion);
			Console.WriteLine("Copyright (C) 2014, Sample Vendor Inc. (support@vendor.example)");
			Console.WriteLine("");
			Console.WriteLine("Usage: " + AppInfo.AppExeName + " <Command> <Parameters>");
			Console.WriteLine("");
			Console.WriteLine("Commands:");
			Console.WriteLine("");
			Console.WriteLine("  /Install      - install StockControl application to a device");
			Console.WriteLine("  /Uninstall    - uninstall StockControl application from a device");
			Console.WriteLine("  /Activate     - activate StockControl application");
			Console.WriteLine("  /SendItems    - send item table");
			Console.WriteLine("  /CheckForData - check if device has scanned item data");
			Console.WriteLine("  /ReadData     - read scanned item data");
			Console.WriteLine("  /ClearData    - clear scanned item data");
			Console.WriteLine("  /SetTime      - set device system time to PC system time");
			Console.WriteLine("  /SetDeviceID  - set device ID");
			Console.WriteLine("  /?, /Help     - show program usage");
			Console.WriteLine("");
			Console.WriteLine("Program return codes:");
			Console.WriteLine("");
			Console.WriteLine("  ERRORLEVEL 0 - no error");
			Console.WriteLine("  ERRORLEVEL 1 - bad command line");
			Console.WriteLine("  ERRORLEVEL 2 - communication error");
			Console.WriteLine("  ERRORLEVEL 3 - device has data (used by /CheckForData command)");
		}

		/// <summary>
		/// With no arguments the tool acts as if "/?" was given. Command names are matched
		/// case-insensitively through ToUpper.
		/// </summary>
		private static int Main(string[] args)
		{
			int returnCode = (int)ReturnCode.OK;

			if (args.Length == 0)
				args = new string[] { "/?" };

			try
			{
				switch (args[0].ToUpper())
				{
					case "/?":
					case "/HELP":
							ShowHelp();
							break;
					case "/SENDITEMS":
							SendItems(args);
							break;

					// Returned directly rather than through break, because the data check reports
					// its answer as the exit code (3 or 0), not by printing.
					case "/CHECKFORDATA":
							return CheckIfDeviceHasData(args);

					case "/READDATA":
							ReadRecords(args);
							break;

					case "/CLEARDATA":
							ClearRecords(args);
							break;

					case "/SETTIME":
							SetDeviceTime(args);
							break;

					case "/SETDEVICEID":
							SetDeviceID(args);
							break;

					case "/INSTALL":
							Install(args);
							break;

					case "/UNINSTALL":
							Uninstall(args);
							break;

					case "/ACTIVATE":
							Activate(args);
							break;

					default:
							throw new BadCmdLineException("Unknown command");
				}
			}
			catch(Exception ex)
			{
				// The leading carriage return moves the cursor to the start of the line, so the
				// message overwrites any unfinished progress line written with Console.Write.
				Console.WriteLine("\r" + ex.Message);

				// Exceptions that are not command-line or input-file syntax errors get code 2.
				// This covers connection failures, format errors while reading a temp file, and a
				// missing application manager.
				if (ex is BadCmdLineException)
					returnCode = (int)ReturnCode.CmdLineError;
				else if (ex is BadInputFileSyntaxException)
					returnCode = (int)ReturnCode.InputFileSyntaxError;
				else
					returnCode = (int)ReturnCode.CommError;
			}
			return returnCode;
		}

		private static void ExecuteDeviceCommand(string command, string commandDescription, string inputDataFile, string outputDataFile)
		{
			ExecuteDeviceCommand(command, commandDescription, inputDataFile, outputDataFile, false);
		}

		/// <summary>
		/// Connect, prepare, execute and disconnect happen in this order on every call. The finally
		/// block disconnects even when preparation or execution throws. Either data file may be
		/// null when the command takes no input or gives no output. Progress callbacks are passed
		/// only when showFileCopyProgress is true, and only SendItems asks for them.
		/// </summary>
		private static void ExecuteDeviceCommand(string command, string commandDescription, string inputDataFile, string outputDataFile, bool showFileCopyProgress)
		{
			Console.WriteLine("Connecting to a remote device ...");
			Connectivity.ConnectToDevice(DeviceConnectionTimeoutInSeconds);
			try
			{
				FileExchange.InitializeDeviceAppCommandExecution();

				OperationProgressCallback copyToDeviceProgressCallback =
					showFileCopyProgress ? new OperationProgressCallback(CopyToDeviceProgressCallback) : null;

				OperationProgressCallback copyFromDeviceProgressCallback =
					showFileCopyProgress ? new OperationProgressCallback(CopyFromDeviceProgressCallback) : null;

				Console.WriteLine(commandDescription + " ...");

				FileExchange.ExecuteDeviceAppCommand(command, inputDataFile, outputDataFile,
					copyToDeviceProgressCallback, copyFromDeviceProgressCallback);

				// The trailing spaces overwrite what is left of the longer "\r"-prefixed progress
				// text on the same console line.
				Console.WriteLine("\rCompeted OK                                         ");
			}
			finally
			{
				Connectivity.DisconnectFromDevice();
			}
		}

		private static void CopyToDeviceProgressCallback(int percentsCopied)
		{
			Console.Write("\rCopying file to device: {0}% completed", percentsCopied);
		}

		private static void CopyFromDeviceProgressCallback(int percentsCopied)
		{
			Console.Write("\rCopying file from device: {0}% completed", percentsCopied);
		}

		/// <summary>
		/// Accepts either "&lt;FileName&gt;" or "-NoClear &lt;FileName&gt;". Any other argument
		/// starting with "-" is rejected before anything touches the device.
		/// </summary>
		private static void ReadRecords(string[] args)
		{
			if (args.Length == 2 && args[1] == "/?")
			{
				Console.WriteLine("Usage: " + AppInfo.AppExeName + " /ReadRecords [-NoClear] <FileName>");
				return;
			}

			if (args.Length < 2)
				throw new BadCmdLineException("Not enough arguments");

			if (args[1].StartsWith("-"))
			{
				if (args[1].ToUpper() != "-NOCLEAR")
					throw new BadCmdLineException("Unknown option '" + args[1] + "'");

				if (args.Length < 3)
					throw new BadCmdLineException("Not enough arguments");
			}

			string arguments;
			bool clearRecords = true;
			// For example, "/ReadData -NoClear out.txt" sets the target to out.txt and keeps the
			// records on the device. "/ReadData out.txt" exports and then clears them.
			if (args[1].ToUpper() == "-NOCLEAR")
			{
				clearRecords = false;
				arguments = args[2];
			}
			else
				arguments = args[1];

			ExecuteDeviceCommand("ExportRecords", "Exporting records", null, arguments);

			// Clearing runs as a second connection only after the export returned normally. If the
			// export throws, this line is never reached and the device keeps its records.
			if (clearRecords)
				ExecuteDeviceCommand("ClearRecords", "Clearing records", null, null);
		}

		private static void ClearRecords(string[] args)
		{
			if (args.Length == 2 && args[1] == "/?")
			{
				Console.WriteLine("Usage: " + AppInfo.AppExeName + " /ClearRecords");
				return;
			}

			ExecuteDeviceCommand("ClearRecords", "Clearing records", null, null);
		}

		/// <summary>
		/// The input is converted into a temporary item file in the device encoding, and that file
		/// is uploaded with copy progress shown. With -RPO the path goes through
		/// ConvertFromRetalix, which takes no PC encoding. Otherwise Convert re-encodes from
		/// AppInfo.PcEncoding.
		/// </summary>
		private static void SendItems(string[] args)
		{
			if (args.Length == 2 && args[1] == "/?")
			{
				Console.WriteLine("Usage: " + AppInfo.AppExeName + " /SendItems <FileName>");
				Console.WriteLine("Usage: " + AppInfo.AppExeName + " /SendItems [-RPO] <SendFileDir>");
				return;
			}

			if (args.Length < 2)
				throw new BadCmdLineException("Not enough arguments");

			if (args[1].StartsWith("-"))
			{
				if (args[1].ToUpper() != "-RPO")
					throw new BadCmdLineException("Unknown option '" + args[1] + "'");

				if (args.Length < 3)
					throw new BadCmdLineException("Not enough arguments");
			}


			bool isRetalixFile = false;
			string inputPath;
			if (args[1].ToUpper() == "-RPO")
			{
				isRetalixFile = true;
				inputPath = args[2];
			}
			else
				inputPath = args[1];


			string tempFile = "Item_DB.tmp";

			try
			{
				if (isRetalixFile)
					ItemFileConverter.ConvertFromRetalix(inputPath, tempFile, AppInfo.DeviceEncoding);
				else
					ItemFileConverter.Convert(inputPath, AppInfo.PcEncoding, tempFile, AppInfo.DeviceEncoding);

				ExecuteDeviceCommand("ImportItems", "Importing items", tempFile, null, true);
			}
			finally
			{
				if (File.Exists(tempFile))
					File.Delete(tempFile);
			}
		}

		private static int CheckIfDeviceHasData(string[] args)
		{
			if (args.Length == 2 && args[1] == "/?")
			{
				Console.WriteLine("Usage: " + AppInfo.AppExeName + " /CheckForData");
				return (int)ReturnCode.OK;
			}

			// The device writes its record count into this file as text.
			string tempFile = "RecordCount.tmp";
			try
			{
				ExecuteDeviceCommand("GetRecordCount", "Checking if device has data", null, tempFile);

				using (StreamReader reader = new StreamReader(tempFile))
				{
					// ReadToEnd on an empty file returns an empty string, and Convert.ToInt32
					// throws FormatException on that or on any non-numeric text. Main then reports
					// exit code 2. Any count of 1 or more yields 3.
					int recordCount = Convert.ToInt32(reader.ReadToEnd());
					return (recordCount > 0) ? (int)ReturnCode.DeviceHasData : (int)ReturnCode.OK;
				}
			}
			finally
			{
				if (File.Exists(tempFile))
					File.Delete(tempFile);
			}
		}

		private static void SetDeviceID(string[] args)
		{
			if (args.Length == 2 && args[1] == "/?")
			{
				Console.WriteLine("Usage: " + AppInfo.AppExeName + " /SetDeviceID <DeviceID>");
				return;
			}

			if (args.Length < 2)
				throw new BadCmdLineException("Not enough arguments");

			string deviceID = args[1];

			string tempFile = "DeviceID.tmp";
			try
			{
				// The ID is written as-is with no trailing newline, and the file becomes the input
				// of the SetDeviceID command.
				using(StreamWriter writer = new StreamWriter(tempFile))
				{
					writer.Write(deviceID);
				}

				ExecuteDeviceCommand("SetDeviceID", "Setting device ID", tempFile, null);
			}
			finally
			{
				if (File.Exists(tempFile))
					File.Delete(tempFile);
			}
		}

		private static void SetDeviceTime(string[] args)
		{
			if (args.Length == 2 && args[1] == "/?")
			{
				Console.WriteLine("Usage: " + AppInfo.AppExeName + " /SetTime");
				return;
			}


			string tempFile = "SystemTime.tmp";
			try
			{
				using (StreamWriter writer = new StreamWriter(tempFile))
				{
					// Local PC time, not UTC, formatted with the invariant culture, so the text
					// layout does not depend on the PC's regional settings.
					writer.Write(DateTime.Now.ToString(CultureInfo.InvariantCulture));
				}

				ExecuteDeviceCommand("SetSystemTime", "Setting device time", tempFile, null);
			}
			finally
			{
				if (File.Exists(tempFile))
					File.Delete(tempFile);
			}
		}

		private static void Activate(string[] args)
		{
			if (args.Length == 2 && args[1] == "/?")
			{
				Console.WriteLine("Usage: " + AppInfo.AppExeName + " /Activate <ActivationCode>");
				return;
			}

			if (args.Length < 2)
				throw new BadCmdLineException("Not enough arguments");

			string activationCode = args[1];

			string tempFile = "ActivCode.tmp";
			try
			{
				// The code is written verbatim to the temporary file, which is the input of the
				// device's Activate command.
				using (StreamWriter writer = new StreamWriter(tempFile))
				{
					writer.Write(activationCode);
				}

				ExecuteDeviceCommand("Activate", "Activating StockContol application", tempFile, null);
			}
			finally
			{
				if (File.Exists(tempFile))
					File.Delete(tempFile);
			}
		}

		/// <summary>
		/// The manager's full path is the default value of its App Paths registry key under
		/// HKEY_LOCAL_MACHINE. A missing key or value raises ApplicationException, which Main maps
		/// to code 2. A non-null argument is wrapped in quotes so paths with spaces stay one
		/// argument. Null passes no argument, which Uninstall relies on. The call blocks until the
		/// manager exits, and its exit code is not checked.
		/// </summary>
		private static void RunAppManager(string arg)
		{
			Console.WriteLine(arg);

			RegistryKey regKey = Registry.LocalMachine.OpenSubKey(AppManagerRegPath);

			string appMgrFullPath = (regKey == null) ? null : regKey.GetValue("") as string;
			if (appMgrFullPath == null)
				throw new ApplicationException("Could not find WinCE Application Manager");

			System.Diagnostics.Process process = 
				System.Diagnostics.Process.Start(appMgrFullPath, (arg == null) ? "" : "\"" + arg + "\"");

			process.WaitForExit();
		}

		private static void Install(string[] args)
		{
			if (args.Length == 2 && args[1] == "/?")
			{
				Console.WriteLine("Usage: " + AppInfo.AppExeName + " /Install <DeviceType>");
				Console.WriteLine("");
				Console.WriteLine("Device types:");
				Console.WriteLine("");
				Console.WriteLine("  Axiome\t- Axiome decices (eBARman)");
				Console.WriteLine("  GARDAREN\t\t- GARDAREN devices (FiVE, SiX)");
				Console.WriteLine("  Symbol\t- Symbol devices (MC1000, MC3000, MC9000)");
				return;
			}

			if (args.Length < 2)
				throw new BadCmdLineException("Not enough arguments");

			string deviceType = args[1];

			string cabRoot;
			bool installNetCf;

			// Each alias group selects a cab folder and whether the shared runtime setup runs
			// first. The first group skips it, and the other two groups install it before the
			// application.
			switch (deviceType.ToUpper())
			{
				case "AXIOME":
				case "EBARMAN":
					cabRoot = @"Cabs\Axiome";
					installNetCf = false;
					break;

				case "SYMBOL":
				case "MC1000":
				case "MC3000":
				case "MC9000":
				case "MC9000G":
					cabRoot = @"Cabs\Symbol";
					installNetCf = true;
					break;

				case "GARDAREN":
				case "FIVE":
				case "SIX":
					cabRoot = @"Cabs\GARDAREN";
					installNetCf = true;
					break;

				default:
					throw new BadCmdLineException("Unknown device");
			}

			if (installNetCf)
				RunAppManager(@"Cabs\Common\netcf.Setup.ini");

			// Relative paths are resolved against the current working directory, so the Cabs
			// folder must be reachable from where the tool is started.
			string filePath = Path.Combine(cabRoot, @"StockControl.Setup.ini");
			RunAppManager(filePath);
		}

		private static void Uninstall(string[] args)
		{
			if (args.Length == 2 && args[1] == "/?")
			{
				Console.WriteLine("Usage: " + AppInfo.AppExeName + " /Uninstall");
				return;
			}

			// Starting the manager with no setup file leaves removal to the manager's own
			// interface.
			RunAppManager(null);
		}
		#endregion
	}
}
