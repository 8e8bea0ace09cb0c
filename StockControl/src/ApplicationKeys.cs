/*
 * Chooses the key bindings for a handheld device from its model name and defines two holders for
 * per-screen keys. Get upper-cases the model string and returns a new device-specific subclass of
 * StockControlKeys; any unlisted model throws.
 */
using System.Windows.Forms;

using GARDAREN.Mobile.StockControl.Symbol_MC3000;
using GARDAREN.Mobile.StockControl.Symbol_MC9000;
using GARDAREN.Mobile.StockControl.Symbol_MC1000;
using GARDAREN.Mobile.StockControl.Axiome_eBarman;

namespace GARDAREN.Mobile.StockControl
{
    public class ApplicationKeys
    {
        #region Public members

        /// <summary>
        /// Matching ignores case, so "Symbol mc3000" becomes "SYMBOL MC3000" and gets the MC3000
        /// map. A null model throws a NullReferenceException at ToUpper before any case is tried.
        /// </summary>
        public static StockControlKeys Get(string deviceModel)
        {
            switch (deviceModel.ToUpper())
            {
                case "SYMBOL MC9000":
                    return new Symbol_MC9000.ApplicationKeys();

                case "SYMBOL MC3000":
                    return new Symbol_MC3000.ApplicationKeys();

                case "SYMBOL MC1000":
                    return new Symbol_MC1000.ApplicationKeys();

                case "AXIOME EBARMAN":
                    return new Axiome_eBarman.ApplicationKeys();

                // Three model names fall through to one shared key map.
                case "GARDAREN ONE":
                case "GARDAREN FIVE":
                case "GARDAREN SIX":
                    return new GARDAREN_Five.ApplicationKeys();

                // The exception message keeps the caller's original spelling, not the upper-cased
                // form.
                default:
                    throw new System.ApplicationException("Unsupported device model: " + deviceModel);
            }
        }

        #endregion
    }

    public class RecordViewerKeys
    {
        public Keys NextRecord;
        public Keys PrevRecord;
        public Keys DeleteRecord;
    }

    /// <summary>
    /// Any field a device map leaves unset keeps the enum default Keys.None; for example, the
    /// MC1000 map sets no operating-mode step keys.
    /// </summary>
    public class DataEntryKeys
    {
        public Keys NextOperatingMode;
        public Keys PrevOperatingMode;
        public Keys SelectOperatingMode;
        public Keys EditRecordGroupInfo;
    }
}
