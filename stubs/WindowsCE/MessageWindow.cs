// Stand-in for Microsoft.WindowsCE.Forms (Windows CE only): the window that receives the
// messages a native library posts to it. Nothing here can post one, so WndProc is never called.
using System;
using System.Threading;

namespace Microsoft.WindowsCE.Forms
{
	public struct Message
	{
		public int Msg;
		public IntPtr LParam;
	}

	public class MessageWindow : IDisposable
	{
		static int lastHandle;

		readonly IntPtr hwnd = new IntPtr(Interlocked.Increment(ref lastHandle));

		public IntPtr Hwnd
		{
			get { return hwnd; }
		}

		protected virtual void WndProc(ref Message m)
		{
		}

		// No window stands behind the handle here, so there is nothing to destroy.
		public void Dispose()
		{
		}
	}
}
