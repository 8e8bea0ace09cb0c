/*
 * Wraps a native barcode decoder library as a component that raises a .NET event for each scan.
 * The constructor opens the device, sets result type 0 and gives the library the handle of a
 * hidden message window. When the library posts WM_SCANNED to that window, WndProc stores the
 * message's LParam as the error code and calls CallScanMsgEventHandle. That method reads the
 * decoded text, length and bar type from the library and passes them, with the error code, to
 * OnScanned subscribers. The public methods forward settings straight to the library, and Dispose
 * or the finalizer closes the device.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BCD.net
{
	public delegate void ScannerEventHandler(string data, uint nLen, int barType, long err);

	public class CBScanner : System.ComponentModel.Component
	{
		#region declare of fields.
		internal const int WM_USER = 0x0400;
		/// <summary>
		/// Private message number the window watches for, placed in the application range above
		/// WM_USER.
		/// </summary>
		internal const int WM_SCANNED = WM_USER+0x7777;
		#endregion

		#region declare of constructor.
		public CBScanner()
		{
			// The window is created first because its handle is passed to BcdSetHWND below.
			scanMsgWnd = new CScanMsgWnd(this);

			BcdOpen();	//open scanner device
			BcdSetResultType(0);
			BcdSetHWND(scanMsgWnd.Hwnd);
		}

		#region declare of destructor.
		/// <summary>
		/// The device is closed when this object is finalized, unless the component was disposed,
		/// which closes it first.
		/// </summary>
		~CBScanner()
		{
			BcdClose();		//close scanner device
		}

		/// <summary>
		/// Closes the device and the message window; disposing suppresses the finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				scanMsgWnd.Dispose();
				BcdClose();		//close scanner device
			}
			base.Dispose(disposing);
		}
		#endregion

		#endregion


		#region declare of events, delegates.

		/// <summary>
		/// Holds the LParam of the latest WM_SCANNED message and is passed to handlers as their err
		/// argument.
		/// </summary>
		internal long err;

		//Event delegates variables
		private ScannerEventHandler OnScannedEvent = null;
		public event ScannerEventHandler OnScanned
		{
			// Synchronized accessors lock the instance, so concurrent add and remove calls cannot
			// lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnScannedEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnScannedEvent -= value;
			}
		}
		#endregion

		#region  Inner classes
		internal CScanMsgWnd scanMsgWnd = null;

		internal class CScanMsgWnd : Microsoft.WindowsCE.Forms.MessageWindow
		{
			CBScanner _scanclass = null;
			public CScanMsgWnd(CBScanner scannerClass) : base()
			{
				_scanclass = scannerClass;
			}

            protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message m)
			{
				// Only scan messages trigger the event; every message, including scan messages,
				// still goes to the base handler afterwards.
				if (m.Msg == WM_SCANNED)
				{
					_scanclass.err = m.LParam.ToInt32();
					_scanclass.CallScanMsgEventHandle();	//fire msg event
				}
				base.WndProc(ref m);
			}
		}
#endregion

		#region declare of inner methodes of class.
		public unsafe void CallScanMsgEventHandle()
		{
			// Characters are copied one by one until a zero char ends the string.
			char* ch = BcdGetString();
			string instr = "";
			while (*ch!=0)
			{
				instr += *ch++;
				
			}
			// nLen is taken from the library, not from the number of characters copied above.
			uint nLen = BcdGetLength();
			// Copying the delegate to a local means a remove between the null check and the call
			// cannot leave the call with null.
			ScannerEventHandler handler = OnScannedEvent;
			if (handler != null)
			{
				handler(instr,nLen,BcdGetBarType(),err);
			}
		}
		#endregion		

		#region Methodes of Member

		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern IntPtr BcdOpen();
        [DllImport("BCDCore.dll", SetLastError = true)]
	    internal static unsafe extern void BcdClose();

	    [DllImport("BCDCore.dll", SetLastError = true)]
	    internal static unsafe extern bool BcdIsEnabled();
        
		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern void BcdEnable(bool bEnable);
        
		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern void BcdTrigTurnOn(bool bTurnOn);
        
		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern void BcdSetTrigTimeout(uint dwMiliseconds);
        
		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern void BcdSetResultType(uint dwType);
        
		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern void BcdSetHWND(IntPtr hWnd);
        
		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern char* BcdGetString();
        
		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern uint BcdGetLength();
        
		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern int BcdGetBarType();
        
		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern void BcdEnableBeep(bool bBeep);
        
		[DllImport("BCDCore.dll", SetLastError = true)]
    		internal static unsafe extern void BcdEanbleAutoScan(bool bAutoScan);
		
		/// <summary>
		/// These public methods pass their arguments unchanged to the matching native calls.
		/// </summary>
		public void Enable(bool bEnable)
		{
			BcdEnable(bEnable);
		}
		public void SetHWnd(IntPtr hWnd)
		{
			BcdSetHWND(hWnd);
		}
		public void SetScanTimeOut(uint uTimeOut)
		{
			BcdSetTrigTimeout(uTimeOut);
		}
		public void TriggerTurnOn(bool bTurnOn)
		{
			BcdTrigTurnOn(bTurnOn);
		}
		public void EnableBeep(bool bEnable)
		{
			BcdEnableBeep(bEnable);
		}
		public void EnableAutoScan(bool bEnable)
		{
			BcdEanbleAutoScan(bEnable);
		}
		#endregion
	}
}
