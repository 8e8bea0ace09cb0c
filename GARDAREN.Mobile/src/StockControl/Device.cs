/*
 * Finds device-specific implementations at run time. Initialize loads matching assemblies, creates
 * an instance of each type implementing IScanner, IDeviceInfo or IBeeper, and stores it in a
 * shared static field. Initialize must run before those fields are read.
 */
namespace GARDAREN.Mobile.StockControl
{
    using System;
    using System.IO;
    using System.Reflection;
    using GARDAREN.Mobile;

    public class Device
    {
        public static IDeviceInfo DeviceInfo;

        public static IScanner Scanner;

        public static IBeeper Beeper;

        /// <summary>
        /// Scanner and Beeper stay null when no loaded library implements them, so callers check
        /// these properties first.
        /// </summary>
        public static bool HasScanner
        {
            get
            {
                return Scanner != null;
            }
        }

        public static bool HasBeeper
        {
            get
            {
                return Beeper != null;
            }
        }

        /// <summary>
        /// Loads every "GARDAREN.Mobile.*.dll" in the folder and creates one instance of each type
        /// implementing a device interface. If several types implement the same interface, the last
        /// one found wins.
        /// </summary>
        public static void Initialize(string deviceSpecificLibraryFolder)
        {
            foreach (string file in Directory.GetFiles(deviceSpecificLibraryFolder, "GARDAREN.Mobile.*.dll"))
            {
                if (file != Assembly.GetExecutingAssembly().GetName().CodeBase)
                {
                    Assembly library = Assembly.LoadFrom(file);
                    // GetTypes throws if any type in a library cannot be loaded, which aborts the
                    // whole initialization.
                    foreach (Type type in library.GetTypes())
                    {
                        foreach (Type iface in type.GetInterfaces())
                        {
                            if (iface == typeof(IScanner))
                            {
                                // This needs a public parameterless constructor: without one,
                                // GetConstructor returns null and Invoke throws. A type
                                // implementing several of these interfaces gets a separate
                                // instance for each one.
                                Scanner = (IScanner)type.GetConstructor(new Type[0]).Invoke(null);
                            }
                            if (iface == typeof(IDeviceInfo))
                            {
                                DeviceInfo = (IDeviceInfo)type.GetConstructor(new Type[0]).Invoke(null);
                            }
                            if (iface == typeof(IBeeper))
                            {
                                Beeper = (IBeeper)type.GetConstructor(new Type[0]).Invoke(null);
                            }
                        }
                    }
                }
            }
            // Only DeviceInfo is required. The fields are never cleared, so on a repeated call an
            // earlier instance still passes this check.
            if (DeviceInfo == null)
            {
                throw new ApplicationException("Device intialization failed");
            }
        }
    }
}
