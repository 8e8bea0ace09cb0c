/*
 * Builds a data exchange progress screen: one light-gray panel with a header, a progress bar, and
 * label pairs for elapsed and estimated remaining time whose values start as "---". The
 * IDataExchangePanel properties return these controls so the calling code can update the bar and
 * the time texts; this class keeps no state of its own.
 */
namespace GARDAREN.Mobile.StockControl.Skins
{
    using System.Windows.Forms;
    using System.Drawing;

    internal class DataExchangePanel_320x240_GrayScale : Panel, IDataExchangePanel
    {
        private Panel pnlDataExchangeUI;
        private Label label9;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTimeElapsed;
        private System.Windows.Forms.Label lblTimeLeft;

        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.pnlDataExchangeUI = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTimeElapsed = new System.Windows.Forms.Label();
            this.lblTimeLeft = new System.Windows.Forms.Label();
            // 
            // pnlDataExchangeUI
            // 
            this.pnlDataExchangeUI.BackColor = System.Drawing.Color.LightGray;
            this.pnlDataExchangeUI.Controls.Add(this.label9);
            this.pnlDataExchangeUI.Controls.Add(this.progressBar);
            this.pnlDataExchangeUI.Controls.Add(this.label4);
            this.pnlDataExchangeUI.Controls.Add(this.label5);
            this.pnlDataExchangeUI.Controls.Add(this.lblTimeElapsed);
            this.pnlDataExchangeUI.Controls.Add(this.lblTimeLeft);
            this.pnlDataExchangeUI.Location = new System.Drawing.Point(3, 3);
            this.pnlDataExchangeUI.Size = new System.Drawing.Size(232, 124);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(16, 5);
            this.label9.Size = new System.Drawing.Size(192, 14);
            this.label9.Text = "Exchanging data with PC ...";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(8, 32);
            this.progressBar.Size = new System.Drawing.Size(216, 24);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Size = new System.Drawing.Size(120, 16);
            this.label4.Text = "Time elapsed:";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(8, 88);
            this.label5.Size = new System.Drawing.Size(120, 18);
            this.label5.Text = "Time left (estimate):";
            // 
            // lblTimeElapsed
            // 
            this.lblTimeElapsed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblTimeElapsed.ForeColor = System.Drawing.Color.Black;
            this.lblTimeElapsed.Location = new System.Drawing.Point(136, 64);
            this.lblTimeElapsed.Size = new System.Drawing.Size(80, 16);
            this.lblTimeElapsed.Text = "---";
            // 
            // lblTimeLeft
            // 
            this.lblTimeLeft.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblTimeLeft.ForeColor = System.Drawing.Color.Black;
            this.lblTimeLeft.Location = new System.Drawing.Point(136, 88);
            this.lblTimeLeft.Size = new System.Drawing.Size(80, 16);
            this.lblTimeLeft.Text = "---";
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(240, 267);
            this.Controls.Add(this.pnlDataExchangeUI);
            this.Text = "DataExchangePanel";
        }

        public DataExchangePanel_320x240_GrayScale()
        {
            InitializeComponent();
        }

        #region IDataExchangePanel Members

        public Panel Control
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Returns the same bar each time; its range and value are left at the ProgressBar defaults
        /// here.
        /// </summary>
        public ProgressBar ProgressBar
        {
            get
            {
                return this.progressBar;
            }
        }

        public Label TimeElapsed
        {
            get
            {
                return this.lblTimeElapsed;
            }
        }

        public Label TimeLeft
        {
            get
            {
                return this.lblTimeLeft;
            }
        }

        #endregion
    }

}
