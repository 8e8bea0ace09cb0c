/*
 * Contract for a data-exchange progress screen: a container panel, a progress bar, and labels for
 * elapsed and remaining time.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
    public interface IDataExchangePanel
    {
        Panel Control { get; } // container panel control
        ProgressBar ProgressBar { get; }
        Label TimeElapsed { get; }
        Label TimeLeft { get; }
    }
}
