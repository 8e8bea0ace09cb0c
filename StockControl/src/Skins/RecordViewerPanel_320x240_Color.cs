/*
 * Builds a record viewer panel with a slate-gray inner panel. It holds a header, an underline
 * label, a record-type line, four name/value label pairs and a position counter, all in white
 * Tahoma. The constructor lays these out once, and the interface properties return the labels
 * themselves so callers can write record text into them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.Skins
{
    class RecordViewerPanel_320x240_Color : Panel, IRecordViewerPanel
    {
        #region Fields

        private Panel pnlRecordInfo;

        private Label lblRecordField2Name;
        private Label lblRecordNumber;
        private Label lblRecordField1Value;
        private Label lblRecordField1Name;
        private Label lblRecordField3Name;

        private Label lblRecordType;
        private Label lblRecordViewerHeader;

        private Label lblRecordField2Value;
        private Label lblRecordField4Name;
        private Label lblRecordField4Value;
        private Label lblRecordField3Value;
        private Label label6;

        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the labels are placed. Name labels sit at x=8, are 86 wide
        /// and right-aligned, and values start at x=100, so each row reads "Field #n: value". Rows
        /// are 26 pixels apart (66, 92, 118, 144).
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlRecordInfo = new System.Windows.Forms.Panel();
            this.lblRecordField2Name = new System.Windows.Forms.Label();
            this.lblRecordNumber = new System.Windows.Forms.Label();
            this.lblRecordViewerHeader = new System.Windows.Forms.Label();
            this.lblRecordField2Value = new System.Windows.Forms.Label();
            this.lblRecordField1Value = new System.Windows.Forms.Label();
            this.lblRecordField1Name = new System.Windows.Forms.Label();
            this.lblRecordField4Name = new System.Windows.Forms.Label();
            this.lblRecordField4Value = new System.Windows.Forms.Label();
            this.lblRecordField3Name = new System.Windows.Forms.Label();
            this.lblRecordField3Value = new System.Windows.Forms.Label();
            this.lblRecordType = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlRecordInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRecordInfo
            // 
            this.pnlRecordInfo.BackColor = System.Drawing.Color.SlateGray;
            this.pnlRecordInfo.Controls.Add(this.lblRecordField2Name);
            this.pnlRecordInfo.Controls.Add(this.lblRecordNumber);
            this.pnlRecordInfo.Controls.Add(this.lblRecordViewerHeader);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField2Value);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField1Value);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField1Name);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField4Name);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField4Value);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField3Name);
            this.pnlRecordInfo.Controls.Add(this.lblRecordField3Value);
            this.pnlRecordInfo.Controls.Add(this.lblRecordType);
            this.pnlRecordInfo.Controls.Add(this.label6);
            this.pnlRecordInfo.Location = new System.Drawing.Point(3, 3);
            this.pnlRecordInfo.Name = "pnlRecordInfo";
            this.pnlRecordInfo.Size = new System.Drawing.Size(232, 205);
            // 
            // lblRecordField2Name
            // 
            this.lblRecordField2Name.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordField2Name.ForeColor = System.Drawing.Color.White;
            this.lblRecordField2Name.Location = new System.Drawing.Point(8, 92);
            this.lblRecordField2Name.Name = "lblRecordField2Name";
            this.lblRecordField2Name.Size = new System.Drawing.Size(86, 22);
            this.lblRecordField2Name.Text = "Field #2:";
            this.lblRecordField2Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecordNumber
            // 
            this.lblRecordNumber.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordNumber.ForeColor = System.Drawing.Color.White;
            this.lblRecordNumber.Location = new System.Drawing.Point(115, 177);
            this.lblRecordNumber.Name = "lblRecordNumber";
            this.lblRecordNumber.Size = new System.Drawing.Size(104, 22);
            this.lblRecordNumber.Text = "--- of ---";
            this.lblRecordNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecordViewerHeader
            // 
            this.lblRecordViewerHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblRecordViewerHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblRecordViewerHeader.ForeColor = System.Drawing.Color.White;
            this.lblRecordViewerHeader.Location = new System.Drawing.Point(16, 5);
            this.lblRecordViewerHeader.Name = "lblRecordViewerHeader";
            this.lblRecordViewerHeader.Size = new System.Drawing.Size(203, 22);
            this.lblRecordViewerHeader.Text = "Record Viewer";
            this.lblRecordViewerHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblRecordField2Value
            // 
            this.lblRecordField2Value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordField2Value.ForeColor = System.Drawing.Color.White;
            this.lblRecordField2Value.Location = new System.Drawing.Point(100, 92);
            this.lblRecordField2Value.Name = "lblRecordField2Value";
            this.lblRecordField2Value.Size = new System.Drawing.Size(129, 22);
            this.lblRecordField2Value.Text = "---";
            // 
            // lblRecordField1Value
            // 
            this.lblRecordField1Value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordField1Value.ForeColor = System.Drawing.Color.White;
            this.lblRecordField1Value.Location = new System.Drawing.Point(100, 66);
            this.lblRecordField1Value.Name = "lblRecordField1Value";
            this.lblRecordField1Value.Size = new System.Drawing.Size(129, 22);
            this.lblRecordField1Value.Text = "---";
            // 
            // lblRecordField1Name
            // 
            this.lblRecordField1Name.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordField1Name.ForeColor = System.Drawing.Color.White;
            this.lblRecordField1Name.Location = new System.Drawing.Point(8, 66);
            this.lblRecordField1Name.Name = "lblRecordField1Name";
            this.lblRecordField1Name.Size = new System.Drawing.Size(86, 22);
            this.lblRecordField1Name.Text = "Field #1:";
            this.lblRecordField1Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecordField4Name
            // 
            this.lblRecordField4Name.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordField4Name.ForeColor = System.Drawing.Color.White;
            this.lblRecordField4Name.Location = new System.Drawing.Point(8, 144);
            this.lblRecordField4Name.Name = "lblRecordField4Name";
            this.lblRecordField4Name.Size = new System.Drawing.Size(86, 22);
            this.lblRecordField4Name.Text = "Field #4:";
            this.lblRecordField4Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecordField4Value
            // 
            this.lblRecordField4Value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordField4Value.ForeColor = System.Drawing.Color.White;
            this.lblRecordField4Value.Location = new System.Drawing.Point(100, 144);
            this.lblRecordField4Value.Name = "lblRecordField4Value";
            this.lblRecordField4Value.Size = new System.Drawing.Size(129, 22);
            this.lblRecordField4Value.Text = "---";
            // 
            // lblRecordField3Name
            // 
            this.lblRecordField3Name.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordField3Name.ForeColor = System.Drawing.Color.White;
            this.lblRecordField3Name.Location = new System.Drawing.Point(8, 118);
            this.lblRecordField3Name.Name = "lblRecordField3Name";
            this.lblRecordField3Name.Size = new System.Drawing.Size(86, 22);
            this.lblRecordField3Name.Text = "Field #3:";
            this.lblRecordField3Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecordField3Value
            // 
            this.lblRecordField3Value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordField3Value.ForeColor = System.Drawing.Color.White;
            this.lblRecordField3Value.Location = new System.Drawing.Point(100, 118);
            this.lblRecordField3Value.Name = "lblRecordField3Value";
            this.lblRecordField3Value.Size = new System.Drawing.Size(129, 22);
            this.lblRecordField3Value.Text = "---";
            // 
            // lblRecordType
            // 
            this.lblRecordType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblRecordType.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblRecordType.ForeColor = System.Drawing.Color.White;
            this.lblRecordType.Location = new System.Drawing.Point(8, 37);
            this.lblRecordType.Name = "lblRecordType";
            this.lblRecordType.Size = new System.Drawing.Size(211, 23);
            this.lblRecordType.Text = "No data";
            this.lblRecordType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(16, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(203, 16);
            this.label6.Text = "___________________";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // RecordViewerPanel
            // 
            this.ClientSize = new System.Drawing.Size(240, 267);
            this.Controls.Add(this.pnlRecordInfo);
            this.Name = "RecordViewerPanel";
            this.Text = "RecordViewerPanel";
            this.pnlRecordInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Constructors

        public RecordViewerPanel_320x240_Color()
        {
            InitializeComponent();
        }

        #endregion

        #region Interface implementation

        /// <summary>
        /// Returns the skin itself, so a caller can add the whole viewer to a form.
        /// </summary>
        public Panel Control
        {
            get { return this; }
        }

        public Panel RecordInfoPanel
        {
            get { return pnlRecordInfo; }
        }

        public Label RecordType
        {
            get { return lblRecordType; }
        }

        public Label RecordField1Name
        {
            get { return lblRecordField1Name; }
        }

        public Label RecordField1Value
        {
            get { return lblRecordField1Value; }
        }

        public Label RecordField2Name
        {
            get { return lblRecordField2Name; }
        }

        public Label RecordField2Value
        {
            get { return lblRecordField2Value; }
        }

        public Label RecordField3Name
        {
            get { return lblRecordField3Name; }
        }

        public Label RecordField3Value
        {
            get { return lblRecordField3Value; }
        }

        public Label RecordField4Name
        {
            get { return lblRecordField4Name; }
        }

        public Label RecordField4Value
        {
            get { return lblRecordField4Value; }
        }

        public Label RecordNumber
        {
            get { return lblRecordNumber; }
        }

        #endregion

    }
}
