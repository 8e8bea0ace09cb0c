/*
 * Reads device identity through a native unit library. The ID comes back as bytes rendered as
 * uppercase hex, and the serial number comes back in a fixed-size string buffer that is then
 * trimmed. A zero return from either call raises ApplicationException, while the model and storage
 * folder are constants.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace GARDAREN.Mobile.Axiome
{
	
	public class DeviceInfo : IDeviceInfo
	{
		#region Private Fields

		private const int SERIAL_NUMBER_BUFFER_SIZE = 20; 
		private const int DEVICEID_BOTH_SIZE = 16;

		#endregion
		#region External Methods
        [DllImport("UnitApi.dll", CharSet = CharSet.Unicode)]
        private static extern 
            int UnitGetSerialNumber(string serialNumber, int nMaxLen);

		[DllImport("UnitApi.dll")]
        private static extern 
            int UnitGetDeviceID(byte[] deviceID, int bufSize);


		#endregion
		#region IDeviceInfo Members

		public string Model
		{
			get { return "Axiome eBARman"; }
		}

		public string DeviceID
		{
			get 
			{
				var barray = new byte[DEVICEID_BOTH_SIZE];
				// A native result of zero means failure; any nonzero value counts as success.
				if(!Convert.ToBoolean(UnitGetDeviceID(barray, DEVICEID_BOTH_SIZE)))
					throw new System.ApplicationException("Unable to get a device ID");
				// Each byte becomes two hex digits, so the 16-byte buffer yields 32 characters;
				// 0x0A gives "0A".
				return ToHexString(barray);
			}
		}

		private string ToHexString(byte[] buf)
		{
			if(buf == null)
				throw new ArgumentNullException();
			var result = new StringBuilder("", buf.Length);
			foreach(Byte b in buf)
				result.Append(b.ToString("X2"));
			return result.ToString();
		}

		public string SerialNumber
		{
			get 
			{
				// The space-filled string matches the length passed to the native call, and
				// trimming then strips NUL and space padding.
				var serial = new string(' ', SERIAL_NUMBER_BUFFER_SIZE);
				if(!Convert.ToBoolean(UnitGetSerialNumber(serial, SERIAL_NUMBER_BUFFER_SIZE)))
					throw new System.ApplicationException("Unable to get a device serial number");
				return serial.Trim(new char[]{'\0', ' '});
			}
		}

		public string PermanentStorageFolder
		{
			get 
			{
				return @"\DiskOnChip";
			}
		}

		#endregion
	}
}
