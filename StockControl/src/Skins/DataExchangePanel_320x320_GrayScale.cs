/*
 * A grayscale Panel skin with the same contract and structure as the colour skin:
 * InitializeComponent creates the controls, the getters return the designer fields, and Control
 * returns the instance itself.
 */
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.Skins
{
    partial class DataExchangePanel_320x320_GrayScale : Panel, IDataExchangePanel
    {
        public DataExchangePanel_320x320_GrayScale()
        {
            // The progress bar and time labels only exist once this has run, so the properties
            // below depend on it.
            InitializeComponent();
        }

        public Panel Control
        {
            // Returning this lets callers place the skin directly in a parent control.
            get { return this; }
        }

        public ProgressBar ProgressBar
        {
            get { return this.progressBar; }
        }

        public Label TimeElapsed
        {
            get { return this.lblTimeElapsed; }
        }

        public Label TimeLeft
        {
            get { return this.lblTimeLeft; }
        }
    }
}
