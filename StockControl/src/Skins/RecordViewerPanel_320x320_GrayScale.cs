/*
 * A 320-pixel-wide record-viewer skin that lays out one gray panel with a title, record type,
 * three name/value rows and a record counter. It exposes these labels through IRecordViewerPanel
 * getters so callers can write record text into them. It has no fourth field row.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GARDAREN.Mobile.StockControl.Skins
{
    /// <summary>
    /// Small display (320 x 320) gray-scale skin for the StockControl application.
    /// </summary>
    internal class RecordViewerPanel_320x320_GrayScale : System.Windows.Forms.Panel, IRecordViewerPanel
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
        /// <summary>
        /// A row of underscores placed just below the header text, drawn as the header's underline.
        /// </summary>
        private System.Windows.Forms.Label label6;

        public RecordViewerPanel_320x320_GrayScale()
        {
            InitializeComponent();
        }

        #region IRecordViewerPanel Members

        public System.Windows.Forms.Panel Control
        {
            get { return this; }
        }

        public System.Windows.Forms.Panel RecordInfoPanel
        {
            get { return pnlRecordInfo; }
        }

        public System.Windows.Forms.Label RecordType
        {
            get { return lblRecordType; }
        }

        public System.Windows.Forms.Label RecordField1Name
        {
            get { return lblRecordField1Name; }
        }

        public System.Windows.Forms.Label RecordField1Value
        {
            get { return lblRecordField1Value; }
        }

        public System.Windows.Forms.Label RecordField2Name
        {
            get { return lblRecordField2Name; }
        }

        public System.Windows.Forms.Label RecordField2Value
        {
            get { return lblRecordField2Value; }
        }

        public System.Windows.Forms.Label RecordField3Name
        {
            get { return lblRecordField3Name; }
        }

        public System.Windows.Forms.Label RecordField3Value
        {
            get { return lblRecordField3Value; }
        }

        /// <summary>
        /// Returns null because this layout has only three field rows; callers writing a fourth
        /// field get null here.
        /// </summary>
        public System.Windows.Forms.Label RecordField4Name
        {
            get { return null; }
        }

        public System.Windows.Forms.Label RecordField4Value
        {
            get { return null; }
        }

        public System.Windows.Forms.Label RecordNumber
        {
            get { return lblRecordNumber; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #region InitializeComponent()
        /// <summary>
        /// Field rows sit 30 pixels apart at y 66, 96 and 126, with names right-aligned in a
        /// 120-pixel column at x 24 and values starting at x 152. The record counter sits
        /// bottom-right at y 160 and shows "--- of ---" until it is filled. All labels use 11-point
        /// Tahoma and start with placeholder text.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlRecordInfo = new System.Windows.Forms.Panel();
            this.lblRecordViewerHeader = new System.Windows.Forms.Label();
            this.lblRecordField2Name = new System.Windows.Forms.Label();
            this.lblRecordNumber = new System.Windows.Forms.Label();
            this.lblRecordField2Value = new System.Windows.Forms.Label();
            this.lblRecordField1Value = new System.Windows.Forms.Label();
            this.lblRecordField1Name = new System.Windows.Forms.Label();
            this.lblRecordField3Name = new System.Windows.Forms.Label();
            this.lblRecordField3Value = new System.Windows.Forms.Label();
            this.lblRecordType = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            // 
            // pnlRecordInfo
            // 
            this.pnlRecordInfo.BackColor = Color.LightGray;
            this.pnlRecordInfo.Controls.Add(this.lblRecordViewerHeader);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField2Name);
            this.pnlRecordInfo.Controls.Add(this.lblRecordNumber);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField2Value);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField1Value);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField1Name);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField3Name);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField3Value);
            this.pnlRecordInfo.Controls.Add(this.lblRecordType);
            this.pnlRecordInfo.Controls.Add(this.label6);
            this.pnlRecordInfo.Location = new Point(3, 3);
            this.pnlRecordInfo.Size = new Size(309, 189);
            // 
            // lblRecordViewerHeader
            // 
            this.lblRecordViewerHeader.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.lblRecordViewerHeader.ForeColor = Color.Black;
            this.lblRecordViewerHeader.Location = new Point(56, 5);
            this.lblRecordViewerHeader.Size = new Size(200, 19);
            this.lblRecordViewerHeader.Text = "Record Viewer";
            this.lblRecordViewerHeader.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblRecordField2Name
            // 
            this.lblRecordField2Name.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.lblRecordField2Name.ForeColor = Color.Black;
            this.lblRecordField2Name.Location = new Point(24, 96);
            this.lblRecordField2Name.Size = new Size(120, 24);
            this.lblRecordField2Name.Text = "--- :";
            this.lblRecordField2Name.TextAlign = ContentAlignment.TopRight;
            // 
            // lblRecordNumber
            // 
            this.lblRecordNumber.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.lblRecordNumber.ForeColor = Color.Black;
            this.lblRecordNumber.Location = new Point(192, 160);
            this.lblRecordNumber.Size = new Size(104, 24);
            this.lblRecordNumber.Text = "--- of ---";
            this.lblRecordNumber.TextAlign = ContentAlignment.TopRight;
            // 
            // lblRecordField2Value
            // 
            this.lblRecordField2Value.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.lblRecordField2Value.ForeColor = Color.Black;
            this.lblRecordField2Value.Location = new Point(152, 95);
            this.lblRecordField2Value.Size = new Size(144, 24);
            this.lblRecordField2Value.Text = "---";
            // 
            // lblRecordField1Value
            // 
            this.lblRecordField1Value.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.lblRecordField1Value.ForeColor = Color.Black;
            this.lblRecordField1Value.Location = new Point(152, 66);
            this.lblRecordField1Value.Size = new Size(144, 24);
            this.lblRecordField1Value.Text = "---";
            // 
            // lblRecordField1Name
            // 
            this.lblRecordField1Name.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.lblRecordField1Name.ForeColor = Color.Black;
            this.lblRecordField1Name.Location = new Point(24, 66);
            this.lblRecordField1Name.Size = new Size(120, 24);
            this.lblRecordField1Name.Text = "--- :";
            this.lblRecordField1Name.TextAlign = ContentAlignment.TopRight;
            // 
            // lblRecordField3Name
            // 
            this.lblRecordField3Name.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.lblRecordField3Name.ForeColor = Color.Black;
            this.lblRecordField3Name.Location = new Point(24, 126);
            this.lblRecordField3Name.Size = new Size(120, 24);
            this.lblRecordField3Name.Text = "--- :";
            this.lblRecordField3Name.TextAlign = ContentAlignment.TopRight;
            // 
            // lblRecordField3Value
            // 
            this.lblRecordField3Value.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.lblRecordField3Value.ForeColor = Color.Black;
            this.lblRecordField3Value.Location = new Point(152, 126);
            this.lblRecordField3Value.Size = new Size(144, 24);
            this.lblRecordField3Value.Text = "---";
            // 
            // lblRecordType
            // 
            this.lblRecordType.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.lblRecordType.ForeColor = Color.Black;
            this.lblRecordType.Location = new Point(56, 40);
            this.lblRecordType.Size = new Size(200, 24);
            this.lblRecordType.Text = "No data";
            this.lblRecordType.TextAlign = ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.Font = new Font("Tahoma", 11F, FontStyle.Regular);
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(56, 12);
            this.label6.Size = new Size(200, 20);
            this.label6.Text = "________________";
            this.label6.TextAlign = ContentAlignment.TopCenter;
            // 
            // RecordViewerPanel_320x320_GrayScale
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(314, 271);
            this.Controls.Add(this.pnlRecordInfo);
            this.Text = "RecordViewerPanel";

        }
        #endregion
    }
}
