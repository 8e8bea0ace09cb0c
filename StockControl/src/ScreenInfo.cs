/*
 * Decides whether the record limit in RecordTable.Add applies. ScreenDevice derives a 32-bit value
 * from a device identifier with CRC-32, a 13-bit left rotation and a fixed XOR. ScreenResolution
 * compares a hex value stored in a file in the app folder with that value computed from the serial
 * number and from the device ID, and passes when either matches. The result is cached after the
 * first check and recomputed whenever BaseResolution is written; devices whose model matches the
 * name in HasTouchScreen pass without any comparison.
 */
using System;

namespace GARDAREN.Mobile.StockControl {

	class ScreenDevice
	{
		class CRC32
		{
			const uint CRC32_POLY = 0xEDB88320;
			static uint[] crc32_table = new uint[256];

			/// <summary>
			/// Builds the 256-entry lookup table for the reflected CRC-32 once, when the class is
			/// first used.
			/// </summary>
			static CRC32() {
				uint crc;
				for ( uint i = 0; i < 256; i++ ) {
					crc = i;

					for ( int j = 8; j > 0; j-- ) {
						if ( ( crc & 1 ) != 0 )
							crc = ( crc >> 1 ) ^ CRC32_POLY;
						else
							crc >>= 1;
					}
					crc32_table[i] = crc;
				}
			}

			public static uint GetCRC( string str )
			{
				uint crc = 0xFFFFFFFF;
				for ( int i = 0; i < str.Length; i++ )
				{
					crc = ( crc >> 8 ) ^ crc32_table[( crc & 0xFF ) ^ str[i]];
				}
				return crc ^ 0xFFFFFFFF;
			}
		} // class CRC32

		public static uint GetMaxResolution( string deviceID )
		{
			uint strHash32 = CRC32.GetCRC( deviceID );
			// Rotates the CRC left by 13 bits before the XOR, e.g. a CRC of 0x80000000 rotates to
			// 0x00001000.
			return ( ( strHash32 << 13 ) | ( strHash32 >> ( 32 - 13 ) ) ) ^ 0x9876543;
		}
	} // ScreenDevice

	class ScreenResolution
	{
		static bool resolutionUpToDate = false;

		static bool isMaxResolution = false;

		static string primaryScreenName = "Act" + 'i' + "vCo" + 'd' + "e.tx" + 't';

		/// <summary>
		/// Reading returns 0 when the file is missing or its first line is not hex; writing stores
		/// the value as eight hex digits and re-runs the check at once.
		/// </summary>
		public static uint BaseResolution
		{
			get
			{
				uint resolution = 0;
				try
				{
					string resolutionFilePath = System.IO.Path.Combine( AppController.AppFolderOnPermanentStorage, primaryScreenName );
					if ( System.IO.File.Exists( resolutionFilePath ) )
					{
						using ( System.IO.StreamReader reader = new System.IO.StreamReader( resolutionFilePath ) )
						{
							resolution = Convert.ToUInt32( reader.ReadLine(), 16 );
						}
					}
				}
				catch { }
				return resolution;
			}
			set
			{
				string resolutionFilePath = System.IO.Path.Combine( AppController.AppFolderOnPermanentStorage, primaryScreenName );
				using ( System.IO.StreamWriter writer = new System.IO.StreamWriter( resolutionFilePath ) )
				{
					writer.WriteLine("{0:X8}", value );
				}
				UpdateScreenResolution();
			}
		}

		public static bool IsMaxResolution
		{
			get
			{
				if ( !resolutionUpToDate )
					UpdateScreenResolution();
				return isMaxResolution;
			}
		}

		static bool HasTouchScreen( string deviceModel )
		{
			return deviceModel.ToUpper() != "GARDAREN ONE";
		}

		static void UpdateScreenResolution()
		{
			if ( !HasTouchScreen( Device.DeviceInfo.Model ) ) {
				isMaxResolution = true;
				resolutionUpToDate = true;
				return;
			}

			// If computing either value throws, it stays 0xFFFFFFFF.
			uint maxResolutionBySerialNo = 0xFFFFFFFF;
			try {
				maxResolutionBySerialNo = ScreenDevice.GetMaxResolution( Device.DeviceInfo.SerialNumber );
			}
			catch {}

			uint maxResolutionByDeviceId = 0xFFFFFFFF;
			try 
			{
				maxResolutionByDeviceId = ScreenDevice.GetMaxResolution( Device.DeviceInfo.DeviceID );
			}
			catch {}

			uint baseScreenResolution = BaseResolution;

			isMaxResolution = ( baseScreenResolution == maxResolutionBySerialNo )
				|| ( baseScreenResolution == maxResolutionByDeviceId );

			resolutionUpToDate = true;
		}

	} // ScreenResolution

} // namespace GARDAREN.Mobile.StockControl
