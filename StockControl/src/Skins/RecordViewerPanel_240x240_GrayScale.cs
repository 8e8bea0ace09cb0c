/*
 * Builds a read-only record viewer: a light-gray panel with a header, a record type line that
 * starts as "No data", three name/value label rows and a record counter at the bottom right. Names
 * are right-aligned and end in " :" so they line up against the values that start at x=104.
 * Callers fill the labels through the IRecordViewerPanel properties.
 */
namespace GARDAREN.Mobile.StockControl.Skins
{
    using System.Windows.Forms;
    using System.Drawing;

    internal class RecordViewerPanel_240x240_GrayScale : Panel, IRecordViewerPanel
    {
        private Panel pnlRecordInfo;
        private Label lblRecordField2Name;
        private Label lblRecordNumber;
        private Label lblRecordField2Value;
        private Label lblRecordField1Value;
        private Label lblRecordField1Name;
        private Label lblRecordField3Name;
        private Label lblRecordField3Value;
        private Label lblRecordType;
        private Label lblRecordViewerHeader;
        private Label label6;

        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        /// <summary>
        /// The underscore label at y=9 sits just below the bold header at y=5 and draws a line
        /// under it; the field rows are spaced 24 pixels apart, starting at y=56.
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
            this.lblRecordField3Name = new System.Windows.Forms.Label();
            this.lblRecordField3Value = new System.Windows.Forms.Label();
            this.lblRecordType = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            // 
            // pnlRecordInfo
            // 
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
            // 
            // lblRecordField2Name
            // 
            this.lblRecordField2Name.ForeColor = System.Drawing.Color.Black;
            this.lblRecordField2Name.Location = new System.Drawing.Point(8, 80);
            this.lblRecordField2Name.Size = new System.Drawing.Size(88, 16);
            this.lblRecordField2Name.Text = "--- :";
            this.lblRecordField2Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecordNumber
            // 
            this.lblRecordNumber.ForeColor = System.Drawing.Color.Black;
            this.lblRecordNumber.Location = new System.Drawing.Point(112, 128);
            this.lblRecordNumber.Size = new System.Drawing.Size(104, 14);
            this.lblRecordNumber.Text = "--- of ---";
            this.lblRecordNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecordViewerHeader
            // 
            this.lblRecordViewerHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblRecordViewerHeader.ForeColor = System.Drawing.Color.Black;
            this.lblRecordViewerHeader.Location = new System.Drawing.Point(19, 5);
            this.lblRecordViewerHeader.Size = new System.Drawing.Size(200, 14);
            this.lblRecordViewerHeader.Text = "Record Viewer";
            this.lblRecordViewerHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblRecordField2Value
            // 
            this.lblRecordField2Value.ForeColor = System.Drawing.Color.Black;
            this.lblRecordField2Value.Location = new System.Drawing.Point(104, 80);
            this.lblRecordField2Value.Size = new System.Drawing.Size(120, 16);
            this.lblRecordField2Value.Text = "---";
            // 
            // lblRecordField1Value
            // 
            this.lblRecordField1Value.ForeColor = System.Drawing.Color.Black;
            this.lblRecordField1Value.Location = new System.Drawing.Point(104, 56);
            this.lblRecordField1Value.Size = new System.Drawing.Size(120, 16);
            this.lblRecordField1Value.Text = "---";
            // 
            // lblRecordField1Name
            // 
            this.lblRecordField1Name.ForeColor = System.Drawing.Color.Black;
            this.lblRecordField1Name.Location = new System.Drawing.Point(8, 56);
            this.lblRecordField1Name.Size = new System.Drawing.Size(88, 16);
            this.lblRecordField1Name.Text = "--- :";
            this.lblRecordField1Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecordField3Name
            // 
            this.lblRecordField3Name.ForeColor = System.Drawing.Color.Black;
            this.lblRecordField3Name.Location = new System.Drawing.Point(8, 104);
            this.lblRecordField3Name.Size = new System.Drawing.Size(88, 16);
            this.lblRecordField3Name.Text = "--- :";
            this.lblRecordField3Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRecordField3Value
            // 
            this.lblRecordField3Value.ForeColor = System.Drawing.Color.Black;
            this.lblRecordField3Value.Location = new System.Drawing.Point(104, 104);
            this.lblRecordField3Value.Size = new System.Drawing.Size(120, 16);
            this.lblRecordField3Value.Text = "---";
            // 
            // lblRecordType
            // 
            this.lblRecordType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblRecordType.ForeColor = System.Drawing.Color.Black;
            this.lblRecordType.Location = new System.Drawing.Point(16, 33);
            this.lblRecordType.Size = new System.Drawing.Size(200, 16);
            this.lblRecordType.Text = "No data";
            this.lblRecordType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(16, 9);
            this.label6.Size = new System.Drawing.Size(200, 16);
            this.label6.Text = "________________";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(240, 191);
            this.Controls.Add(this.pnlRecordInfo);
            this.Text = "RecordViewerPanel";
        }

        public RecordViewerPanel_240x240_GrayScale()
        {
            InitializeComponent();
        }

        #region IRecordViewerPanel Members

        /// <summary>
        /// Returns the skin itself as the Panel to host.
        /// </summary>
        public System.Windows.Forms.Panel Control
        {
            get
            {
                return this;
            }
        }

        public System.Windows.Forms.Panel RecordInfoPanel
        {
            get
            {
                return this.pnlRecordInfo;
            }
        }

        public System.Windows.Forms.Label RecordType
        {
            get
            {
                return this.lblRecordType;
            }
        }

        public System.Windows.Forms.Label RecordField1Name
        {
            get
            {
                return this.lblRecordField1Name;
            }
        }

        public System.Windows.Forms.Label RecordField1Value
        {
            get
            {
                return this.lblRecordField1Value;
            }
        }

        public System.Windows.Forms.Label RecordField2Name
        {
            get
            {
                return this.lblRecordField2Name;
            }
        }

        public System.Windows.Forms.Label RecordField2Value
        {
            get
            {
                return this.lblRecordField2Value;
            }
        }

        public System.Windows.Forms.Label RecordField3Name
        {
            get
            {
                return this.lblRecordField3Name;
            }
        }

        public System.Windows.Forms.Label RecordField3Value
        {
            get
            {
                return this.lblRecordField3Value;
            }
        }

        /// <summary>
        /// This skin has only three field rows, so both fourth-row properties return null, and
        /// callers must check for null before setting text.
        /// </summary>
        public System.Windows.Forms.Label RecordField4Name
        {
            get
            {
                return null;
            }
        }

        public System.Windows.Forms.Label RecordField4Value
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Its placeholder text is "--- of ---".
        /// </summary>
        public System.Windows.Forms.Label RecordNumber
        {
            get
            {
                return this.lblRecordNumber;
            }
        }

        #endregion
    }
}
