/*
 * Declares the scanner, beeper and device-information contracts that device-specific libraries
 * implement and that Device discovers and holds.
 */
namespace GARDAREN.Mobile
{
    using System;

    public interface IScanner : IDisposable
    {
        /// <summary>
        /// Raised with the scanned data as a plain string.
        /// </summary>
        event DataScannedHandler DataScanned;

        void Enable();

        void Disable();
    }

    public interface IBeeper : IDisposable
    {
        void Beep(int frequency, int duration);
    }

    public interface IDeviceInfo
    {
        string Model { get; }

        string DeviceID { get; }

        string SerialNumber { get; }

        string PermanentStorageFolder { get; }
    }

    public delegate void DataScannedHandler(string data);
}
