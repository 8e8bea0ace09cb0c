/*
 * Runs a set of numbered legacy commands by passing them to a separate StockControlDataExchange
 * executable, echoing its output and turning its result into this process's exit code. Main picks
 * a handler from the first argument. Commands 1, 2, 3, 7 and 8 build a command line for
 * ExecuteStockControlDataExchange, and commands 4, 5 and 6 only print a message. A failure becomes
 * a HandHeldTerminalDataExchangeToolException carrying an exit code, which Main catches and
 * returns. Command 1 also rewrites the child's temporary output line by line through
 * RecordFormater.Format.
 */
using System;

namespace GARDAREN.Mobile
{
	class HandHeldTerminalDataExchangeTool
	{
		private class AppInfo
		{
			public static readonly string AppName = "GARDAREN Handheld Terminal Data Exchange Tool";
			public static readonly string AppVersion = "1.1.0";
			public static readonly string AppFileName = "fenriro.exe";
		}

		private static string stockControlDataExchangeAppName = "StockControlDataExchange.exe";

		/// <summary>
		/// These values are both this tool's exit codes and the child's exit codes, which
		/// ExecuteStockControlDataExchange checks against CmdLineError and CommError.
		/// </summary>
		private enum ReturnCode : int
		{
			OK					= 0,
			CmdLineError		= 1,
			CommError			= 2,
			DeviceHasData       = 3
		}

		/// <summary>
		/// Main prints Message only when it is not empty and returns ExitCode. An empty message is
		/// used when the child has already written its own output.
		/// </summary>
		private class HandHeldTerminalDataExchangeToolException :
			System.Exception
		{
			public int ExitCode;

			public HandHeldTerminalDataExchangeToolException(string msg, int exitCode)
				: base(msg)
			{
				ExitCode = exitCode;
			}
		}


		private class BadCmdLineException :
			HandHeldTerminalDataExchangeToolException
		{
			public BadCmdLineException(string msg)
				: base(msg, (int)ReturnCode.CmdLineError)
			{}
		}


		private static void ShowHelp()
		{
			Console.WriteLine(AppInfo.AppName + " v" + AppInfo.AppVersion);
			Console.WriteLine("Copyright (C) 2005, Northwind Terminals Ltd (support@northwind.example)");
			Console.WriteLine("");
			Console.WriteLine("");
			Console.WriteLine("   THIS TOOL IS PROVIDED FOR BACKWARD COMPATIBILITY ONLY !!!");
			Console.WriteLine("   NEW APPLICATIONS SHOULD USE '" + stockControlDataExchangeAppName + "'.");
			Console.WriteLine("");
			Console.WriteLine("");
			Console.WriteLine("Usage: " + AppInfo.AppFileName + " <Command> <HHT Number> <ComPort> <Device> <FileName/ID>");
			Console.WriteLine("");
			Console.WriteLine("Commands:");
			Console.WriteLine("");
			Console.WriteLine("  1 - read scanned item data from HHT");
			Console.WriteLine("  2 - send item table to HHT");
			Console.WriteLine("  3 - set HHT system time to PC system time");
			Console.WriteLine("  4 - send signature to HHT. This command is no" +
				" more supported (ignored).");
			Console.WriteLine("  5 - read signature from HHT. This command is" +
				" no more supported (ignored).");
			Console.WriteLine("      Use '" + stockControlDataExchangeAppName + " /Install'.");
			Console.WriteLine("  6 - install HHT program. This command is no" +
				" more supported (ignored).");
            Console.WriteLine("  7 - check if HHT has scanned item data");
            Console.WriteLine("  8 - set HHT ID");
			Console.WriteLine("");
			Console.WriteLine("Parameters:");
			Console.WriteLine("");
			Console.WriteLine("  <HHT Number>   - ignored");
			Console.WriteLine("  <ComPort>      - ignored");
			Console.WriteLine("  <Device>       - ignored");
			Console.WriteLine("  <FileNameOrID> - File name (commands 1 and 2)" +
				" or device ID (command 8)");
			Console.WriteLine("");
			Console.WriteLine("Program return codes:");
			Console.WriteLine("");
			Console.WriteLine("  ERRORLEVEL 0 if everything is fine");
			Console.WriteLine("  ERRORLEVEL 1 if arguments are given wrong");
			Console.WriteLine("  ERRORLEVEL 2 if there was a communication error");
			Console.WriteLine("  ERRORLEVEL 3 if HHT has data (used by" +
				" /CheckForData command)");
		}


		[STAThread]
		static int Main(string[] args)
		{
			int exitCode = (int)ReturnCode.OK;

			// With no arguments the tool behaves as if given "/?", so it shows help and exits with
			// 0.
			if(args.Length == 0)
			{
				args = new string[] { "/?" };
			}

			try
			{
				switch(args[0].ToUpper())
				{
					case "/?":
						ShowHelp();
						break;
					case "1":
						ReadRecords(args);
						break;
					case "2":
						SendItems(args);
						break;
					case "3":
						SetDeviceTime(args);
						break;
					case "4":
						SendSignature(args);
						break;
					case "5":
						ReadSignature(args);
						break;
					case "6":
						Install(args);
						break;
                    case "7":
                        // Only this command passes the child's exit code back, so 3 (device has
                        // data) reaches the caller. The other commands discard the returned code,
                        // so they exit with 0 after any non-error child result.
                        return CheckIfDeviceHasData(args);
                    case "8":
                        SetDeviceID(args);
                        break;
					default:
						throw new BadCmdLineException("Unknown command: " +
							args[0]);
				}
			}
			catch (HandHeldTerminalDataExchangeToolException handHeldTerminalDataExchangeToolEx)
			{
				if(handHeldTerminalDataExchangeToolEx.Message != "")
				{
					Console.WriteLine(handHeldTerminalDataExchangeToolEx.Message);
				}
				exitCode = handHeldTerminalDataExchangeToolEx.ExitCode;
			}
			catch (Exception ex)
			{
				// Any other exception, such as a missing executable or a file I/O error, is
				// reported with exit code 2.
				Console.WriteLine(ex.Message);
				exitCode = (int)ReturnCode.CommError;
			}

			return exitCode;
		}


		/// <summary>
		/// The method removes every double quote and then doubles any trailing backslashes, so the
		/// closing quote is not escaped when the child parses its command line. Example: C:\data\
		/// has 8 characters and 7 after TrimEnd, so one backslash is added and the result is
		/// "C:\data\\".
		/// </summary>
		private static string QuoteArgument(string value)
		{
			string quoted = value.Replace("\"", "");
			int trailingBackslashes = quoted.Length - quoted.TrimEnd('\\').Length;
			return "\"" + quoted + new string('\\', trailingBackslashes) + "\"";
		}


		/// <summary>
		/// The executable is looked for in the current working directory and then in its parent,
		/// not next to this tool. Exit codes 1 and 2 are thrown, and every other code is returned.
		/// </summary>
		private static int ExecuteStockControlDataExchange(string cmdLine)
		{
			string stockControlDataExchangeAppPath = null;

			if(System.IO.File.Exists(stockControlDataExchangeAppName))
			{
				stockControlDataExchangeAppPath = stockControlDataExchangeAppName;
			}
			else if(System.IO.File.Exists("..\\" + stockControlDataExchangeAppName))
			{
				stockControlDataExchangeAppPath = "..\\" + stockControlDataExchangeAppName;
			}
			else
			{
				throw new ApplicationException("Could not find " + stockControlDataExchangeAppName);
			}
			
			System.Diagnostics.Process stockControlDataExchangeProcess = new System.Diagnostics.Process();
			
			stockControlDataExchangeProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(System.IO.Path.GetFullPath(stockControlDataExchangeAppPath), cmdLine);
			stockControlDataExchangeProcess.StartInfo.RedirectStandardOutput = true;
			stockControlDataExchangeProcess.StartInfo.UseShellExecute = false;
			stockControlDataExchangeProcess.StartInfo.CreateNoWindow = true;
			
			stockControlDataExchangeProcess.Start();

			string outputLine;
			// All output is read before WaitForExit. Waiting first could block if the child filled
			// the redirected output pipe.
			while((outputLine = stockControlDataExchangeProcess.StandardOutput.ReadLine()) != null)
			{
				Console.WriteLine(outputLine);
			}
			stockControlDataExchangeProcess.WaitForExit();

			if(stockControlDataExchangeProcess.ExitCode == (int)ReturnCode.CmdLineError ||
				stockControlDataExchangeProcess.ExitCode == (int)ReturnCode.CommError)
			{
				// The message is empty because the child's output has already been echoed to the
				// console.
				throw new HandHeldTerminalDataExchangeToolException("", stockControlDataExchangeProcess.ExitCode);
			}

			return stockControlDataExchangeProcess.ExitCode;
		}


        /// <summary>
        /// The child writes to the given name plus ".tmp", and this method then copies each
        /// formatted line to the given name. If the child ends with code 1 or 2, nothing is copied.
        /// </summary>
        private static void ReadRecords(string[] args)
		{
			if(args.Length < 5)
			{
				throw new BadCmdLineException("Not enough arguments");
			}

			string recordsFileName = args[4];

			ExecuteStockControlDataExchange("/ReadData " + QuoteArgument(recordsFileName + ".tmp"));

			string record;
			
			System.IO.StreamReader recordsTmpFile = 
				new System.IO.StreamReader(recordsFileName + ".tmp");

			try
			{
				// This StreamWriter constructor creates the target file or overwrites it.
				System.IO.StreamWriter recordFile = new System.IO.StreamWriter(recordsFileName);

				try
				{
					while((record = recordsTmpFile.ReadLine()) != null)
					{
						// Format keeps static state, so line order matters: an "F+" line sets the
						// shelf for the "F" lines after it. The sequence numbers start at 1 on
						// each run of the tool. A null result drops the line.
						record = RecordFormater.Format(record);

						if(record != null)
						{
							recordFile.WriteLine(record);
						}
					}
				}
				finally
				{
					recordFile.Close();
				}
			}
			finally
			{
				recordsTmpFile.Close();
			}

			// This step is reached only when the copy finished without an exception. An exception
			// during the copy leaves the .tmp file in place.
			if(System.IO.File.Exists(recordsFileName + ".tmp"))
			{
				System.IO.File.Delete(recordsFileName + ".tmp");
			}
		}


		private static void SendItems(string[] args)
		{
			if(args.Length < 5)
			{
				throw new BadCmdLineException("Not enough arguments");
			}

			string itemTableFileName = args[4];

			// The item file name is passed as it is, and the child reads the file itself.
			ExecuteStockControlDataExchange("/SendItems " + QuoteArgument(itemTableFileName));
		}


        private static int CheckIfDeviceHasData(string [] args)
        {
            // The argument array is not used, and the child's exit code is returned unchanged to
            // Main.
            return ExecuteStockControlDataExchange("/CheckForData");
        }

        private static void SetDeviceID(string[] args)
        {
            if (args.Length < 5)
            {
                throw new BadCmdLineException("Not enough arguments");
            }

            string deviceID = args[4];

            // The ID is cut to at most four characters, so "123456" becomes "1234", and shorter
            // IDs pass through unchanged.
            if (deviceID.Length > 4)
            {
                deviceID = deviceID.Substring(0, 4);
            }

            ExecuteStockControlDataExchange("/SetDeviceID " + QuoteArgument(deviceID));
        }

		private static void SetDeviceTime(string[] args)
		{
			// The argument array is not used. The child receives only the /SetTime switch.
			ExecuteStockControlDataExchange("/SetTime");
		}


		private static void Install(string[] args)
		{
			// Commands 4, 5 and 6 only print a message and exit with 0.
			Console.WriteLine("This command is no more supported (ignored).");
			Console.WriteLine("Use '" + stockControlDataExchangeAppName + " /Install'.");
		}


		private static void SendSignature(string[] args)
		{
			Console.WriteLine("This command is no more supported (ignored)");
		}


		private static void ReadSignature(string[] args)
		{
			Console.WriteLine("This command is no more supported (ignored)");
		}
	}
}
