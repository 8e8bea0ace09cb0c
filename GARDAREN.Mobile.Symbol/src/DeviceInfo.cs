using System;
using System.Text;
using System.Runtime.InteropServices;
using Symbol.ResourceCoordination;

namespace GARDAREN.Mobile.Symbol
{
  /// <summary>
  /// Provides information about a device.
  /// </summary>
  public class DeviceInfo : IDeviceInfo
  {
    internal const int SPI_GETPLATFORMTYPE = 257;
    internal const int SPI_GETOEMINFO = 258;
    internal const int ERROR_BUFFER_TOO_SMALL = 122;

    static TerminalInfo terminalInfo = new TerminalInfo();

    [DllImport("coredll.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    internal extern static int SystemParametersInfo(int uiAction, int uiParam,
        string pvParam, int fWinIni);

    private static string GetOEMInfo()
    {
      // The string is a 50-character buffer filled in place by the native call; its length is
      // passed as the buffer size.
      string s = new string(' ', 50);
      if (SystemParametersInfo(SPI_GETOEMINFO, s.Length, s, 0) == 0)
      {
        // A failed call yields an empty string, which makes Model throw its unsupported-model
        // exception.
        return "";
      }
      else
      {
        // The text ends at the first null character; if none was written within 50 characters,
        // IndexOf returns -1 and Substring throws.
        return s.Substring(0, s.IndexOf('\0'));
      }
    }


    /// <summary>
    /// Returns the model of the hardware device.
    /// </summary>
    public string Model
    {
      get
      {
        // Matching is by substring on the upper-cased OEM text, and earlier checks win, so
        // "MC1000" is tested before "MC3000" and "MC9000".
        string info = GetOEMInfo().ToUpper();
        if (info.IndexOf("MC1000") >= 0)
          return "Symbol MC1000";
        else if (info.IndexOf("MC3000") >= 0)
        {
          return "Symbol MC3000";
        }
        else if (info.IndexOf("MC9000") >= 0)
          return "Symbol MC9000";
        else
          throw new ApplicationException(
            "Unsupported device model: " + info);
      }
    }


    /// <summary>
    /// Returns the unique device identifier.
    /// </summary>
    public string DeviceID
    {
      // Only the first 8 bytes are formatted, giving 16 hex digits, for example bytes 0A 1B ...
      // become "0A1B...".
      get { return ToHexString(terminalInfo.UniqueUnitID, 8); }
    }

    private string ToHexString(byte[] buf, int length)
    {
      if (buf == null)
      {
        throw new ArgumentNullException();
      }
      // The capacity is only a hint; each byte adds two characters.
      StringBuilder sb = new StringBuilder("", buf.Length);
      // The loop runs to length, not buf.Length, so a buffer shorter than length throws
      // IndexOutOfRangeException.
      for (int i = 0; i < length; i++)
      {
        sb.Append(buf[i].ToString("X2"));
      }
      return sb.ToString();
    }


    /// <summary>
    /// Returns the serial number of the device.
    /// </summary>
    public string SerialNumber
    {
      get { return terminalInfo.ESN; }
    }

    /// <summary>
    /// Returns the name of a folder that contains permanent
    /// storage data for this device.
    /// </summary>
    public string PermanentStorageFolder
    {
      get { return "\\Application"; }
    }
  }
}
