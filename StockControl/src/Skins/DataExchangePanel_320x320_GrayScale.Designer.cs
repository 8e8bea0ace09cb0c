namespace GARDAREN.Mobile.StockControl.Skins
{
    partial class DataExchangePanel_320x320_GrayScale
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.pnlDataExchangeUI.Size = new System.Drawing.Size(309, 141);
            //
            // label9
            //
            this.label9.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(16, 5);
            this.label9.Size = new System.Drawing.Size(280, 27);
            this.label9.Text = "Exchanging data with PC ...";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // progressBar
            //
            this.progressBar.Location = new System.Drawing.Point(10, 40);
            this.progressBar.Size = new System.Drawing.Size(288, 32);
            //
            // label4
            //
            this.label4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(8, 80);
            this.label4.Size = new System.Drawing.Size(160, 24);
            this.label4.Text = "Time elapsed:";
            //
            // label5
            //
            this.label5.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(8, 104);
            this.label5.Size = new System.Drawing.Size(160, 24);
            this.label5.Text = "Time left (estimate):";
            //
            // lblTimeElapsed
            //
            this.lblTimeElapsed.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblTimeElapsed.ForeColor = System.Drawing.Color.Black;
            this.lblTimeElapsed.Location = new System.Drawing.Point(176, 80);
            this.lblTimeElapsed.Size = new System.Drawing.Size(88, 24);
            this.lblTimeElapsed.Text = "---";
            //
            // lblTimeLeft
            //
            this.lblTimeLeft.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblTimeLeft.ForeColor = System.Drawing.Color.Black;
            this.lblTimeLeft.Location = new System.Drawing.Point(176, 104);
            this.lblTimeLeft.Size = new System.Drawing.Size(88, 24);
            this.lblTimeLeft.Text = "---";
            //
            // DataExchangePanel_320x320_GrayScale
            //
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(314, 271);
            this.Controls.Add(this.pnlDataExchangeUI);
            this.Text = "DataExchangePanel";

        }

        #endregion

        private System.Windows.Forms.Panel pnlDataExchangeUI;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTimeElapsed;
        private System.Windows.Forms.Label lblTimeLeft;
    }
}
