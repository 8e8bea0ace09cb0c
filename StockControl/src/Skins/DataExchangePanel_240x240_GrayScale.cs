/*
 * Lays out a light-gray data exchange screen with a fixed heading, a progress bar and two time
 * labels that start as "---". It exposes the bar and labels through properties so the caller
 * drives progress and time text, and the panel itself keeps no state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.Skins
{
	/// <summary>
	/// This class implements <code>IDataExchangePanel</code>
	/// This is the skin for the data exchange mode.	
	/// </summary>
	internal class DataExchangePanel_240x240_GrayScale : Panel, IDataExchangePanel
	{
		private System.Windows.Forms.Panel pnlDataExchangeUI;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblTimeElapsed;
		private System.Windows.Forms.Label lblTimeLeft;

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.pnlDataExchangeUI = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblTimeElapsed = new System.Windows.Forms.Label();
			this.lblTimeLeft = new System.Windows.Forms.Label();
			this.pnlDataExchangeUI.BackColor = System.Drawing.Color.LightGray;
			this.pnlDataExchangeUI.Controls.Add(this.label9);
			this.pnlDataExchangeUI.Controls.Add(this.progressBar);
			this.pnlDataExchangeUI.Controls.Add(this.label4);
			this.pnlDataExchangeUI.Controls.Add(this.label5);
			this.pnlDataExchangeUI.Controls.Add(this.lblTimeElapsed);
			this.pnlDataExchangeUI.Controls.Add(this.lblTimeLeft);
			this.pnlDataExchangeUI.Location = new System.Drawing.Point( 3, 3 );
			this.pnlDataExchangeUI.Size = new System.Drawing.Size( 232, 124 );
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Bold );
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Location = new System.Drawing.Point( 16, 5 );
			this.label9.Size = new System.Drawing.Size( 192, 14 );
			this.label9.Text = "Exchanging data with PC ...";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point( 8, 32 );
			this.progressBar.Size = new System.Drawing.Size( 216, 24 );
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point( 8, 64 );
			this.label4.Size = new System.Drawing.Size( 120, 16 );
			this.label4.Text = "Time elapsed:";
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point( 8, 88 );
			this.label5.Size = new System.Drawing.Size( 120, 18 );
			this.label5.Text = "Time left (estimate):";
			// 
			// lblTimeElapsed
			// 
			this.lblTimeElapsed.ForeColor = System.Drawing.Color.Black;
			this.lblTimeElapsed.Location = new System.Drawing.Point( 136, 64 );
			this.lblTimeElapsed.Size = new System.Drawing.Size( 80, 16 );
			this.lblTimeElapsed.Text = "---";
			// 
			// lblTimeLeft
			// 
			this.lblTimeLeft.ForeColor = System.Drawing.Color.Black;
			this.lblTimeLeft.Location = new System.Drawing.Point( 136, 88 );
			this.lblTimeLeft.Size = new System.Drawing.Size( 80, 16 );
			this.lblTimeLeft.Text = "---";
			// 
			// DataExchangePanel_240x240_GrayScale
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size( 240, 191 );
			this.Controls.Add(this.pnlDataExchangeUI);
			this.Text = "DataExchangePanel";
		}
		#endregion Windows Form Designer generated code

		public DataExchangePanel_240x240_GrayScale()
		{
			// Must run first: the fields these properties return are null until it does.
			InitializeComponent();
		}

		#region Protected and Public Member Functions

		#endregion Protected and Public Member Functions
		#region IDataExchangePanel implementation

		#region IDataExchangePanel Members
		public Panel Control
		{
			get { return this; }
		}
		#endregion

		#region IDataExchangePanel Members
		/// <summary>
		/// Returns the bar created in InitializeComponent. Its range and value are left at
		/// ProgressBar defaults here, so the caller sets them.
		/// </summary>
		public ProgressBar ProgressBar
		{
			get { return this.progressBar; }
		}
		#endregion

		#region IDataExchangePanel Members
		public Label TimeElapsed
		{
			get { return this.lblTimeElapsed; }
		}
		#endregion

		#region IDataExchangePanel Members
		public Label TimeLeft
		{
			get { return this.lblTimeLeft; }
		}
		#endregion
		#endregion IDataExchangePanel implementation
	}
}
