/*
 * Lays out the gray-scale record viewer as one light gray block with a header, a record type line,
 * three name/value rows and a position line, and exposes those labels through IRecordViewerPanel.
 * Labels hold placeholder text ("No data", "--- :", "--- of ---") until a caller writes into them.
 * All text is black except label6, a white underscore line under the header.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.Skins
{
	/// <summary>
	/// 320x240 pixels, gray scale.
	/// </summary>
	class RecordViewerPanel_320x240_GrayScale : System.Windows.Forms.Panel, IRecordViewerPanel
	{
		private System.Windows.Forms.Panel pnlRecordInfo;
		private System.Windows.Forms.Label lblRecordField2Name;
		private System.Windows.Forms.Label lblRecordNumber;
		private System.Windows.Forms.Label lblRecordField2Value;
		private System.Windows.Forms.Label lblRecordField1Value;
		private System.Windows.Forms.Label lblRecordField1Name;
		private System.Windows.Forms.Label lblRecordField3Name;
		private System.Windows.Forms.Label lblRecordField3Value;
		private System.Windows.Forms.Label lblRecordType;
		private System.Windows.Forms.Label lblRecordViewerHeader;
		private System.Windows.Forms.Label label6;

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.pnlRecordInfo = new System.Windows.Forms.Panel();
			this.lblRecordField2Name = new System.Windows.Forms.Label();
			this.lblRecordNumber = new System.Windows.Forms.Label();
			this.lblRecordViewerHeader = new System.Windows.Forms.Label();
			this.lblRecordField2Value = new System.Windows.Forms.Label();
			this.lblRecordField1Value = new System.Windows.Forms.Label();
			this.lblRecordField1Name = new System.Windows.Forms.Label();
			this.lblRecordField3Name = new System.Windows.Forms.Label();
			this.lblRecordField3Value = new System.Windows.Forms.Label();
			this.lblRecordType = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();

			this.pnlRecordInfo.BackColor = System.Drawing.Color.LightGray;
			this.pnlRecordInfo.Controls.Add(this.lblRecordField2Name);
			this.pnlRecordInfo.Controls.Add(this.lblRecordNumber);
			this.pnlRecordInfo.Controls.Add(this.lblRecordViewerHeader);
			this.pnlRecordInfo.Controls.Add(this.lblRecordField2Value);
			this.pnlRecordInfo.Controls.Add(this.lblRecordField1Value);
			this.pnlRecordInfo.Controls.Add(this.lblRecordField1Name);
			this.pnlRecordInfo.Controls.Add(this.lblRecordField3Name);
			this.pnlRecordInfo.Controls.Add(this.lblRecordField3Value);
			this.pnlRecordInfo.Controls.Add(this.lblRecordType);
			this.pnlRecordInfo.Controls.Add(this.label6);
			this.pnlRecordInfo.Location = new System.Drawing.Point(3, 3);
			this.pnlRecordInfo.Size = new System.Drawing.Size(232, 149);
			
			this.lblRecordField2Name.ForeColor = System.Drawing.Color.Black;
			this.lblRecordField2Name.Location = new System.Drawing.Point(8, 80);
			this.lblRecordField2Name.Size = new System.Drawing.Size(88, 16);
			this.lblRecordField2Name.Text = "--- :";
			this.lblRecordField2Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
			
			this.lblRecordNumber.ForeColor = System.Drawing.Color.Black;
			this.lblRecordNumber.Location = new System.Drawing.Point(112, 128);
			this.lblRecordNumber.Size = new System.Drawing.Size(104, 14);
			this.lblRecordNumber.Text = "--- of ---";
			this.lblRecordNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
			
			this.lblRecordViewerHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblRecordViewerHeader.ForeColor = System.Drawing.Color.Black;
			this.lblRecordViewerHeader.Location = new System.Drawing.Point(19, 5);
			this.lblRecordViewerHeader.Size = new System.Drawing.Size(200, 14);
			this.lblRecordViewerHeader.Text = "Record Viewer";
			this.lblRecordViewerHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.lblRecordField2Value.ForeColor = System.Drawing.Color.Black;
			this.lblRecordField2Value.Location = new System.Drawing.Point(104, 80);
			this.lblRecordField2Value.Size = new System.Drawing.Size(120, 16);
			this.lblRecordField2Value.Text = "---";
			
			this.lblRecordField1Value.ForeColor = System.Drawing.Color.Black;
			this.lblRecordField1Value.Location = new System.Drawing.Point(104, 56);
			this.lblRecordField1Value.Size = new System.Drawing.Size(120, 16);
			this.lblRecordField1Value.Text = "---";
			
			this.lblRecordField1Name.ForeColor = System.Drawing.Color.Black;
			this.lblRecordField1Name.Location = new System.Drawing.Point(8, 56);
			this.lblRecordField1Name.Size = new System.Drawing.Size(88, 16);
			this.lblRecordField1Name.Text = "--- :";
			this.lblRecordField1Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
			
			this.lblRecordField3Name.ForeColor = System.Drawing.Color.Black;
			this.lblRecordField3Name.Location = new System.Drawing.Point(8, 104);
			this.lblRecordField3Name.Size = new System.Drawing.Size(88, 16);
			this.lblRecordField3Name.Text = "--- :";
			this.lblRecordField3Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
			
			this.lblRecordField3Value.ForeColor = System.Drawing.Color.Black;
			this.lblRecordField3Value.Location = new System.Drawing.Point(104, 104);
			this.lblRecordField3Value.Size = new System.Drawing.Size(120, 16);
			this.lblRecordField3Value.Text = "---";
			
			this.lblRecordType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblRecordType.ForeColor = System.Drawing.Color.Black;
			this.lblRecordType.Location = new System.Drawing.Point(16, 33);
			this.lblRecordType.Size = new System.Drawing.Size(200, 16);
			this.lblRecordType.Text = "No data";
			this.lblRecordType.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(16, 9);
			this.label6.Size = new System.Drawing.Size(200, 16);
			this.label6.Text = "________________";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(240, 267);
			this.Controls.Add(this.pnlRecordInfo);
			this.Text = "RecordViewerPanel";
		}
		#endregion
		
		public RecordViewerPanel_320x240_GrayScale()
		{
			InitializeComponent();
		}

		public System.Windows.Forms.Panel Control { get { return this; } }
		
		public System.Windows.Forms.Panel RecordInfoPanel { get { return pnlRecordInfo; } }
		
		public System.Windows.Forms.Label RecordType { get { return lblRecordType; } }
		public System.Windows.Forms.Label RecordField1Name { get { return lblRecordField1Name; } }
		public System.Windows.Forms.Label RecordField1Value { get { return lblRecordField1Value; } }
		public System.Windows.Forms.Label RecordField2Name { get { return lblRecordField2Name; } }
		public System.Windows.Forms.Label RecordField2Value { get { return lblRecordField2Value; } }
		public System.Windows.Forms.Label RecordField3Name { get { return lblRecordField3Name; } }
		public System.Windows.Forms.Label RecordField3Value { get { return lblRecordField3Value; } }
		/// <summary>
		/// This layout has only three field rows, so both fourth-row getters return null and
		/// callers must check before writing to them.
		/// </summary>
		public System.Windows.Forms.Label RecordField4Name { get { return null; } }
		public System.Windows.Forms.Label RecordField4Value { get { return null; } }
		public System.Windows.Forms.Label RecordNumber { get { return lblRecordNumber; } }

	}
}
