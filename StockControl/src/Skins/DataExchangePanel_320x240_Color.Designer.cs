namespace GARDAREN.Mobile.StockControl.Skins
{
    partial class DataExchangePanel_320x240_Color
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
            this.pnlDataExchangeUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDataExchangeUI
            // 
            this.pnlDataExchangeUI.BackColor = System.Drawing.Color.SlateGray;
            this.pnlDataExchangeUI.Controls.Add(this.label9);
            this.pnlDataExchangeUI.Controls.Add(this.progressBar);
            this.pnlDataExchangeUI.Controls.Add(this.label4);
            this.pnlDataExchangeUI.Controls.Add(this.label5);
            this.pnlDataExchangeUI.Controls.Add(this.lblTimeElapsed);
            this.pnlDataExchangeUI.Controls.Add(this.lblTimeLeft);
            this.pnlDataExchangeUI.Location = new System.Drawing.Point(3, 3);
            this.pnlDataExchangeUI.Name = "pnlDataExchangeUI";
            this.pnlDataExchangeUI.Size = new System.Drawing.Size(232, 133);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(3, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(221, 22);
            this.label9.Text = "Exchanging data with PC ...";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(8, 38);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(216, 24);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(8, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 24);
            this.label4.Text = "Time elapsed:";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(8, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 24);
            this.label5.Text = "Time left:";
            // 
            // lblTimeElapsed
            // 
            this.lblTimeElapsed.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblTimeElapsed.ForeColor = System.Drawing.Color.White;
            this.lblTimeElapsed.Location = new System.Drawing.Point(119, 70);
            this.lblTimeElapsed.Name = "lblTimeElapsed";
            this.lblTimeElapsed.Size = new System.Drawing.Size(97, 24);
            this.lblTimeElapsed.Text = "---";
            // 
            // lblTimeLeft
            // 
            this.lblTimeLeft.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblTimeLeft.ForeColor = System.Drawing.Color.White;
            this.lblTimeLeft.Location = new System.Drawing.Point(119, 94);
            this.lblTimeLeft.Name = "lblTimeLeft";
            this.lblTimeLeft.Size = new System.Drawing.Size(97, 24);
            this.lblTimeLeft.Text = "---";
            // 
            // DataExchangePanel_320x240_Color
            // 
            this.ClientSize = new System.Drawing.Size(240, 267);
            this.Controls.Add(this.pnlDataExchangeUI);
            this.Name = "DataExchangePanel";
            this.Text = "DataExchangePanel";
            this.pnlDataExchangeUI.ResumeLayout(false);
            this.ResumeLayout(false);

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
