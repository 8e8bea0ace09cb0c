using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace GARDAREN.Mobile.GARDAREN
{
	/// <summary>
	/// Информация о мобильном устройстве
	/// </summary>
	public class DeviceInfo : IDeviceInfo
	{
		#region IDeviceInfo Members

		/// <summary>
		/// Имя модели мобильного устройства
		/// </summary>
		public string Model
		{
			get
			{
				//http://www.juniper-net.com/PM350/index.htm
				//Read the system parameter by using the SystemParametersInfo API with 
				// the SPI_GETOEMINFO flag.
				var oem = GetOEMInfo(20).ToUpper();
				// The checks run in this order, so an OEM string that contains both "FIVE" and
				// "SIX" is reported as FiVE.
				if (oem.IndexOf("FIVE")>=0||// (GARDAREN FiVE)
					oem.IndexOf("PM350")>=0)// (GARDAREN MV5000F)
				{
					return "GARDAREN FiVE";
				}
				if (oem.IndexOf("SIX") >= 0)// (GARDAREN SiX)
				{
					return "GARDAREN SiX";
				}
				if(oem.IndexOf("PM100") >= 0)
				{
					return "GARDAREN ONE";
				}
				// When SystemParametersInfo fails, oem is empty and the code lands here, so this
				// getter throws rather than returning an empty name.
				throw new ApplicationException("Unsupported device model: "+oem);
			}
		}

		/// <summary>
		/// Уникальный ID мобильного устройства
		/// </summary>
		public string DeviceID
		{
			get
			{
				//http://www.dotnet247.com/247reference/a.aspx?u=http://forums.microsoft.com/MSDN/ShowPost.aspx%3FPostID%3D335072
				byte[] id = GetRawDeviceID(20);

				System.Text.StringBuilder s = new System.Text.StringBuilder();
				// The buffer holds a header of offset/length pairs: offset 4 gives the preset ID
				// start, offset 8 its length, and offsets 12 and 16 give the platform ID. Both
				// parts are joined together.
				int start =  BitConverter.ToInt32(id,4);
				int count = BitConverter.ToInt32(id,8);
				for(int i=start; i< start + count; i++)
				{
					// Each byte is widened to a char, which keeps only single-byte text.
					s.Append((char)id[i]);
				}

				start = BitConverter.ToInt32(id,12);
				count = BitConverter.ToInt32(id,16);
				for(int i=start; i< start + count; i++)
				{
					s.Append((char)id[i]);
				}
				
				var value = s.ToString();

				// This expects a NUL somewhere in the joined bytes; if there is none, IndexOf
				// returns -1 and Substring throws.
				return value.Substring(0,value.IndexOf('\0'));
			}
		}

		/// <summary>
		/// Серийный номер устройства
		/// </summary>
		public string SerialNumber
		{
			get
			{
				//http://www.dotnet247.com/247reference/a.aspx?u=http://forums.microsoft.com/MSDN/ShowPost.aspx%3FPostID%3D335072
				byte[] id = GetRawDeviceID(16);

				System.Text.StringBuilder s = new System.Text.StringBuilder();
				for(int i=0; i<id.Length; i++)
				{
					s.Append((char)id[i]);
				}

				string value = s.ToString();
				// The whole raw buffer is read, including the size header, and the result is cut
				// at the first NUL. With no NUL this throws.
				return value.Substring(0,value.IndexOf('\0'));
			}
		}

		public string PermanentStorageFolder
		{
			get { return "\\Application Data"; }
		}
		#endregion

		#region internal members

		[DllImport("coredll.dll", EntryPoint="SystemParametersInfo", SetLastError=true)]
		internal static extern int SystemParametersInfo(
			int uiAction,
			int uiParam,
			[MarshalAs(UnmanagedType.LPWStr)]string pvParam,
			int fWinIni);

		internal const int		SPI_GETPLATFORMTYPE	= 257;
		internal const int		SPI_GETOEMINFO		= 258;
		internal const int		ERROR_BUFFER_TOO_SMALL = 122;
		
		#endregion

		#region Реализация

		[DllImport("coredll.dll", EntryPoint="KernelIoControl", SetLastError=true)]
		static extern bool KernelIoControl(
			int dwIoControlCode,
			IntPtr lpInBuf,
			int nInBufSize,
			byte[] lpOutBuf,
			int nOutBufSize,
			ref int lpBytesReturned);

		//gets device id structure's size
		private const int DEVICE_ID_STRUCT_SIZE = 20;

		//These two IOCTL codes are defined in winioctl.h but it's easier to manually define.
		static int IOCTL_HAL_GET_DEVICEID = ((FILE_DEVICE_HAL) << 16) | ((METHOD_BUFFERED) << 14) | ((21 & 0xFFF) << 2) | FILE_ANY_ACCESS;

		const int FILE_DEVICE_HAL = 0x00000101;
		const int METHOD_BUFFERED = 0;
		const int FILE_ANY_ACCESS = 0;

		private const int ERROR_NOT_SUPPORTED     = 50;
		private const int ERROR_INSUFFICIENT_BUFFER = 122;

		private byte[] GetRawDeviceID(int outBufSize)
		{
			//http://www.dotnet247.com/247reference/a.aspx?u=http://forums.microsoft.com/MSDN/ShowPost.aspx%3FPostID%3D335072
			byte[] outBuffer = new byte[outBufSize];
			// This value is sent as the buffer length and also written into the first 4 bytes, as
			// the IOCTL expects.
			int outBufferSize = outBuffer.Length;

			//This is a little wacky, but the first 4 bytes of the buffer are used
			//to pass in the size of the buffer.
			BitConverter.GetBytes(outBufferSize).CopyTo(outBuffer, 0);

			int bytesReturned = 0;

			// The loop only ends on success or by throwing. Each too-small reply reallocates the
			// buffer to the size the call reported.
			while (true)
			{
				//Try the operation
				if (KernelIoControl(IOCTL_HAL_GET_DEVICEID, 
					IntPtr.Zero, 
					0, 
					outBuffer, 
					outBufferSize, 
					ref bytesReturned))
				{
					//Success!
					break; 
				}
				else
				{
					//Check for the proper error codes, and resize the buffer accordingly.
					int lastError = Marshal.GetLastWin32Error();

					switch (lastError)
					{
						case ERROR_NOT_SUPPORTED:
							throw new ApplicationException("Unable to get a device ID");

						case ERROR_INSUFFICIENT_BUFFER:
							//Get the required size - .NET sets the first 4 bytes of the 
							//buffer to the required size.
							outBufferSize = BitConverter.ToInt32(outBuffer, 0);

							//Reallocate a new buffer
							outBuffer = new byte[outBufferSize];

							//And set the first 4 bytes of the buffer to the new buffer size.
							BitConverter.GetBytes(outBufferSize).CopyTo(outBuffer, 0);
							break;

						default:
							//For all other errors raise an exception
							throw new ApplicationException("Unable to get a device ID");
					}
				}
			}

			return outBuffer;
		}

		#endregion
		/// <summary>
		/// Возвращает информацию о производителе устройства
		/// </summary>
		/// <param name="bufferSize">Размер буфера</param>
		/// <returns>Строка содержащая данные о производителе</returns>
		//http://www.juniper-net.com/PM350/index.htm
		//Read the system parameter by using the SystemParametersInfo API with 
		// the SPI_GETOEMINFO flag.
		private static string GetOEMInfo(int bufferSize)
		{
			// The string is passed as LPWStr, so the call writes into a buffer of bufferSize
			// characters; 20 characters limits how much of the OEM name comes back.
			string s = new string(' ',bufferSize);
			
			if (SystemParametersInfo(SPI_GETOEMINFO, s.Length, s, 0) == 0)
			{
				return "";
			}
			else
			{
				// The unused tail after the name stays as spaces or NULs; only NULs are trimmed
				// here, and the IndexOf checks tolerate any spaces left.
				return s.TrimEnd('\0');
			}
		}
	}
}
