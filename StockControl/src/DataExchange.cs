/*
 * Answers at most one PC request per ProcessRequests call: it reads the command, hands it with the
 * input and output paths to Execute, and replaces the result file with "OK" or the exception's
 * message. Started and Finished bracket every answered request, and Finished is raised from the
 * finally block, so it fires even when the command failed. ImportItems and ExportRecords move the
 * item table and the records between the exchange files and the app's tables, and DeviceID.dat in
 * RequestFolder carries the ID from SetDeviceID to later exports.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace GARDAREN.Mobile.StockControl
{
	/// <summary>
	/// The device side of the data exchange with the PC. The PC places a one-line command in
	/// _request_.tmp, with its input in _input_data_.tmp; the answer is _output_data_.tmp and then
	/// _result_.tmp, which reads "OK" or the error's message.
	/// </summary>
	static class DataExchange
	{
		const string RequestFile = "_request_.tmp";
		const string ResultFile = "_result_.tmp";
		const string InputDataFile = "_input_data_.tmp";
		const string OutputDataFile = "_output_data_.tmp";
		const string DeviceIdFile = "DeviceID.dat";

		/// <summary>
		/// Must be set before ProcessRequests runs, since Path.Combine throws on a null folder.
		/// </summary>
		public static string RequestFolder;

		public static event DataExchangeStartedHandler Started;
		public static event DataExchangeFinishedHandler Finished;
		/// <summary>
		/// Raised only while ImportItems copies, with the percent done.
		/// </summary>
		public static event DataExchangeProgressHandler Progress;

		/// <summary>
		/// The field order must match the native structure that SetLocalTime reads, which
		/// Sequential layout keeps.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		struct SYSTEMTIME
		{
			public ushort wYear;
			public ushort wMonth;
			public ushort wDayOfWeek;
			public ushort wDay;
			public ushort wHour;
			public ushort wMinute;
			public ushort wSecond;
			public ushort wMilliseconds;
		}

		[DllImport("coredll.dll")]
		static extern bool SetLocalTime(ref SYSTEMTIME time);

		/// <summary>
		/// Answers the request waiting in RequestFolder, if there is one.
		/// </summary>
		public static void ProcessRequests()
		{
			string requestPath = Path.Combine(RequestFolder, RequestFile);
			// With no request waiting, no event is raised and no result is written.
			if (!File.Exists(requestPath)) return;

			if (Started != null) Started();
			string result = "OK";
			try
			{
				string command;
				using (StreamReader reader = new StreamReader(requestPath))
				{
					// The switch in Execute compares exactly and with case, so only surrounding
					// whitespace such as a trailing newline is forgiven.
					command = reader.ReadToEnd().Trim();
				}
				Execute(command, Path.Combine(RequestFolder, InputDataFile), Path.Combine(RequestFolder, OutputDataFile));
			}
			catch (Exception exception)
			{
				// A failing command, including an unknown one ("Unknown command: X"), reaches the
				// PC only as this text.
				result = exception.Message;
			}
			finally
			{
				// The request goes first, so a later call does not answer it a second time.
				File.Delete(requestPath);
				// The result appears whole: it is written under another name, then renamed.
				string resultPath = Path.Combine(RequestFolder, ResultFile);
				using (StreamWriter writer = new StreamWriter(resultPath + ".new"))
				{
					writer.Write(result);
				}
				// File.Move fails when the target exists, so any earlier result is removed first.
				File.Delete(resultPath);
				File.Move(resultPath + ".new", resultPath);
				if (Finished != null) Finished();
			}
		}

		static void Execute(string command, string inputDataFile, string outputDataFile)
		{
			switch (command)
			{
				case "ImportItems":
					ImportItems(inputDataFile);
					break;
				case "ExportRecords":
					ExportRecords(outputDataFile);
					break;
				case "ClearRecords":
					RecordTable.DeleteAll();
					MemoryCache.Clear();
					break;
				case "GetRecordCount":
					WriteOutput(outputDataFile, RecordTable.GetRecords().Count.ToString(CultureInfo.InvariantCulture));
					break;
				case "SetDeviceID":
					// The trimmed input is stored for ExportRecords, and no output file is
					// written.
					WriteOutput(Path.Combine(RequestFolder, DeviceIdFile), ReadInput(inputDataFile));
					break;
				case "SetSystemTime":
					// An unparsable time throws here, and its message becomes the result.
					SetSystemTime(DateTime.Parse(ReadInput(inputDataFile), CultureInfo.InvariantCulture));
					break;
				case "Activate":
					// The input is read as hexadecimal, so "1F" gives 31.
					ScreenResolution.BaseResolution = Convert.ToUInt32(ReadInput(inputDataFile), 16);
					break;
				default:
					throw new ApplicationException("Unknown command: " + command);
			}
		}

		static void ImportItems(string inputDataFile)
		{
			// Reopening sits in finally, so the table is reloaded from whatever the item file
			// holds even when the copy throws.
			ItemTable.Close();
			try
			{
				using (FileStream input = new FileStream(inputDataFile, FileMode.Open, FileAccess.Read))
				using (FileStream output = new FileStream(Database.ItemTableFilePath, FileMode.Create, FileAccess.Write))
				{
					byte[] buffer = new byte[64 * 1024];
					long copied = 0;
					int n;
					while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
					{
						output.Write(buffer, 0, n);
						copied += n;
						// For a 100 KB input, the first 64 KB block reports 64 and the second
						// reports 100. The long product avoids int overflow, and an empty input
						// never enters the loop, so it is never divided by.
						if (Progress != null) Progress((int)(copied * 100 / input.Length));
					}
				}
			}
			finally
			{
				ItemTable.Open(Database.ItemTableFilePath);
			}
		}

		static void ExportRecords(string outputDataFile)
		{
			// Without SetDeviceID, every line starts with "0".
			string deviceId = File.Exists(Path.Combine(RequestFolder, DeviceIdFile)) ? ReadInput(Path.Combine(RequestFolder, DeviceIdFile)) : "0";
			using (StreamWriter writer = new StreamWriter(outputDataFile))
			{
				foreach (Record record in RecordTable.GetRecords())
				{
					// A record of type F with fields "123", "6" and "" becomes "0,F,123,6,".
					writer.WriteLine(String.Join(",", new string[] { deviceId, record.Type, record.Field1, record.Field2, record.Field3 }));
				}
			}
		}

		static void SetSystemTime(DateTime time)
		{
			SYSTEMTIME systemTime = new SYSTEMTIME();
			systemTime.wYear = (ushort)time.Year;
			systemTime.wMonth = (ushort)time.Month;
			// DayOfWeek counts from Sunday as 0, as SYSTEMTIME does.
			systemTime.wDayOfWeek = (ushort)time.DayOfWeek;
			systemTime.wDay = (ushort)time.Day;
			systemTime.wHour = (ushort)time.Hour;
			systemTime.wMinute = (ushort)time.Minute;
			systemTime.wSecond = (ushort)time.Second;
			systemTime.wMilliseconds = (ushort)time.Millisecond;
			if (!SetLocalTime(ref systemTime))
			{
				throw new ApplicationException("Unable to set the system time");
			}
		}

		static string ReadInput(string path)
		{
			using (StreamReader reader = new StreamReader(path))
			{
				return reader.ReadToEnd().Trim();
			}
		}

		static void WriteOutput(string path, string text)
		{
			using (StreamWriter writer = new StreamWriter(path))
			{
				writer.Write(text);
			}
		}
	}
}
