// Stand-in for the Symbol terminal SDK: only the members GARDAREN.Mobile.Symbol calls.
// The scanner reads barcodes from the text file named by TERMINAL_SCANNER_INPUT (one line appended
// is one read); the beeper writes each beep to standard output; the terminal information comes
// from TERMINAL_SERIAL_NUMBER and TERMINAL_DEVICE_ID.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Symbol
{
	public enum Results
	{
		SUCCESS,
		CANCELED
	}
}

namespace Symbol.Generic
{
	public class Device
	{
	}
}

namespace Symbol.Notification
{
	public enum NotifyType
	{
		Beeper
	}

	public enum NotifyState
	{
		Off,
		OnOnce
	}

	public class Device : Symbol.Generic.Device
	{
		public static readonly Device[] AvailableDevices = { new Device(NotifyType.Beeper) };

		public readonly NotifyType ObjectType;

		Device(NotifyType objectType)
		{
			ObjectType = objectType;
		}
	}

	public class Beeper : IDisposable
	{
		public int Frequency;
		public int Duration;
		public int Volume;

		volatile NotifyState state = NotifyState.Off;
		System.Threading.Timer beepOver;

		/// <summary>
		/// The device argument is ignored and every beeper only prints, whereas the Symbol SDK
		/// drives the notification device it is given.
		/// </summary>
		public Beeper(Symbol.Generic.Device device)
		{
		}

		public NotifyState State
		{
			get { return state; }
			set
			{
				state = value;
				if (value == NotifyState.OnOnce)
				{
					Console.WriteLine("Beep {0} Hz {1} ms volume {2}", Frequency, Duration, Volume);
					beepOver = new System.Threading.Timer(delegate { state = NotifyState.Off; }, null, Math.Max(Duration, 0), System.Threading.Timeout.Infinite);
				}
			}
		}

		public void Dispose()
		{
			if (beepOver != null)
				beepOver.Dispose();
		}
	}
}

namespace Symbol.ResourceCoordination
{
	public class TerminalInfo
	{
		public string ESN
		{
			get { return Environment.GetEnvironmentVariable("TERMINAL_SERIAL_NUMBER") ?? ""; }
		}

		public byte[] UniqueUnitID
		{
			get { return Encoding.ASCII.GetBytes(Environment.GetEnvironmentVariable("TERMINAL_DEVICE_ID") ?? ""); }
		}
	}
}

namespace Symbol.Barcode
{
	public class ReaderData : IDisposable
	{
		public Results Result = Results.CANCELED;
		public string Text = "";

		public void Dispose()
		{
		}
	}

	public class Reader : IDisposable
	{
		public readonly ReaderActions Actions;

		public event EventHandler ReadNotify;

		readonly Queue<ReaderData> completedReads = new Queue<ReaderData>();

		public Reader()
		{
			Actions = new ReaderActions(this);
		}

		public ReaderData GetNextReaderData()
		{
			return completedReads.Count > 0 ? completedReads.Dequeue() : null;
		}

		public void Dispose()
		{
			Actions.Disable();
		}

		/// <summary>
		/// Completes a pending read with one line of scanner input and notifies the owner.
		/// </summary>
		internal void Complete(string text, ReaderData pendingRead)
		{
			pendingRead.Text = text;
			pendingRead.Result = Results.SUCCESS;
			completedReads.Enqueue(pendingRead);
			if (ReadNotify != null)
				ReadNotify(this, EventArgs.Empty);
		}
	}

	public class ReaderActions
	{
		readonly Reader reader;
		readonly System.Windows.Forms.Timer poll = new System.Windows.Forms.Timer();
		ReaderData pendingRead;
		long position;

		internal ReaderActions(Reader reader)
		{
			this.reader = reader;
			poll.Interval = 100;
			poll.Tick += delegate { ReadInput(); };
		}

		static string InputFile
		{
			get { return Environment.GetEnvironmentVariable("TERMINAL_SCANNER_INPUT"); }
		}

		public object NewReaderData()
		{
			return new ReaderData();
		}

		public void Enable()
		{
			position = InputFile != null && File.Exists(InputFile) ? new FileInfo(InputFile).Length : 0;
			poll.Enabled = true;
		}

		public void Disable()
		{
			poll.Enabled = false;
		}

		public void Flush()
		{
			pendingRead = null;
		}

		public void Read(ReaderData readerData)
		{
			pendingRead = readerData;
		}

		/// <summary>
		/// Fills the pending read with each complete line appended to the scanner input file since
		/// the reader was enabled, one line per read.
		/// </summary>
		void ReadInput()
		{
			if (InputFile == null || !File.Exists(InputFile))
				return;
			using (FileStream input = new FileStream(InputFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				if (input.Length < position)
					position = 0;
				input.Position = position;
				byte[] appended = new byte[input.Length - position];
				int length = input.Read(appended, 0, appended.Length);
				int lineStart = 0;
				for (int i = 0; i < length && pendingRead != null; i++)
				{
					if (appended[i] != '\n')
						continue;
					string line = Encoding.UTF8.GetString(appended, lineStart, i - lineStart).TrimEnd('\r');
					lineStart = i + 1;
					ReaderData read = pendingRead;
					pendingRead = null;
					reader.Complete(line, read);
				}
				position += lineStart;
			}
		}
	}
}
