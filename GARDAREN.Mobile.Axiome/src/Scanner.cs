using System;
using System.Runtime.CompilerServices;
using BCD.net;

namespace GARDAREN.Mobile.Axiome
{
	public class Scanner : IScanner, IDisposable
	{
		#region Private Fields
		// the actual scanner implementation
		private CBScanner scanner;
		#endregion
		
		#region Constructors
		public Scanner()
		{
			scanner = new CBScanner();
			// enable beep by default
			scanner.EnableBeep(true);
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Releases all resources.
		/// </summary>
		public void Dispose()
		{
			// Dispose only turns the scanner off and detaches the handler; it releases nothing
			// more.
			Disable();
		}

		#endregion
		#region IScanner Members

		public void Enable()
		{
			scanner.Enable(true);
			// The handler is attached on every call, so calling Enable twice without Disable
			// raises DataScanned twice per read.
			scanner.OnScanned += new ScannerEventHandler(OnScanned);
		}

		public void Disable()
		{
			scanner.Enable(false);
			// Removing a new delegate instance still detaches the earlier handler, because
			// delegate removal matches by target and method.
			scanner.OnScanned -= new ScannerEventHandler(OnScanned);
		}

		private DataScannedHandler dataScanned;
		public event DataScannedHandler DataScanned
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				dataScanned += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				dataScanned -= value;
			}
		}

		#endregion

		#region Private Methods
		private void OnDataScanned(string data)
		{
			// The field is read once, so a subscriber removed on another thread between the check
			// and the call cannot make this a null invocation.
			DataScannedHandler handler = dataScanned;
			if (handler != null)
				handler(data);
		}

		private void OnScanned(string data, uint dataLength, int barType, long errorCode)
		{
			// Reads with a nonzero error code are dropped silently and never reach subscribers.
			if(errorCode == 0 ) //No Error
				OnDataScanned(data.Trim(new char[]{'\r', '\n', '\t'}));
		}
		#endregion
	}
}
