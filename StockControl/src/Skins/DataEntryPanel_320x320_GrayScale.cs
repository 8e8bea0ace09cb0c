/*
 * Builds a fixed-layout data entry screen from four light-gray sub-panels. Item info sits at the
 * top, two additional record fields sit below it, and a record group section starts hidden. An
 * operating mode list also starts hidden and covers the same area as the other three. The
 * constructor lays everything out once. The IDataEntryPanel properties then hand out those same
 * control instances, so callers fill in, show and hide these controls directly. The label text
 * colour comes from the TextColorNormal property, which is read while the layout is built.
 */
namespace GARDAREN.Mobile.StockControl.Skins
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Nothing here reacts to input or changes state after construction; behaviour belongs to
    /// whatever code drives the controls returned by the properties.
    /// </summary>
    internal class DataEntryPanel_320x320_GrayScale : Panel, IDataEntryPanel
    {
        private Panel pnlOperatingModeList;
        private Label lblOperatingModeListHeader;
        private Panel pnlAdditionalRecordFields;
        private Label lblAdditionalRecordField1Name;
        private TextBox txtAdditionalRecordField1Value;
        private Label lblAdditionalRecordField2Name;
        private TextBox txtAdditionalRecordField2Value;
        private Panel pnlRecordGroupFields;
        private Label lblRecordGroupField1Name;
        private Label lblRecordGroupTitle;
        private Label lblRecordGroupField2Name;
        private TextBox txtRecordGroupField1Value;
        private TextBox txtRecordGroupField2Value;
        private Panel pnlItemInfo;
        private Label label2;
        private Label lblOperatingModeName;
        private Label lblItemCode;
        private TextBox txtItemCode;
        private Label lblItemPrice;
        private Label label1;
        private Label lblItemName;
        private ListBox lstOperatingModes;

        /// <summary>
        /// Adds nothing beyond the base Panel disposal.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        /// <summary>
        /// Positions are in pixels relative to each sub-panel. Each value text box is limited to 15
        /// characters, while the item code box takes up to 128. The record group title starts
        /// hidden and sits at y=4, over the row where the first group field starts at y=9. The
        /// operating mode list spans 309x265 from (3,3), so it covers the item info band (3 to
        /// 127), the additional fields band (127 to 192) and the record group band (195 to 267).
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlOperatingModeList = new System.Windows.Forms.Panel();
            this.lblOperatingModeListHeader = new System.Windows.Forms.Label();
            this.lstOperatingModes = new System.Windows.Forms.ListBox();
            this.pnlAdditionalRecordFields = new System.Windows.Forms.Panel();
            this.lblAdditionalRecordField1Name = new System.Windows.Forms.Label();
            this.txtAdditionalRecordField1Value = new System.Windows.Forms.TextBox();
            this.lblAdditionalRecordField2Name = new System.Windows.Forms.Label();
            this.txtAdditionalRecordField2Value = new System.Windows.Forms.TextBox();
            this.pnlRecordGroupFields = new System.Windows.Forms.Panel();
            this.txtRecordGroupField1Value = new System.Windows.Forms.TextBox();
            this.lblRecordGroupField1Name = new System.Windows.Forms.Label();
            this.lblRecordGroupTitle = new System.Windows.Forms.Label();
            this.lblRecordGroupField2Name = new System.Windows.Forms.Label();
            this.txtRecordGroupField2Value = new System.Windows.Forms.TextBox();
            this.pnlItemInfo = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOperatingModeName = new System.Windows.Forms.Label();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.lblItemPrice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            // 
            // pnlOperatingModeList
            // 
            this.pnlOperatingModeList.BackColor = System.Drawing.Color.LightGray;
            this.pnlOperatingModeList.Controls.Add(this.lblOperatingModeListHeader);
            this.pnlOperatingModeList.Controls.Add(this.lstOperatingModes);
            this.pnlOperatingModeList.Location = new System.Drawing.Point(3, 3);
            this.pnlOperatingModeList.Size = new System.Drawing.Size(309, 265);
            this.pnlOperatingModeList.Visible = false;
            // 
            // lblOperatingModeListHeader
            // 
            this.lblOperatingModeListHeader.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblOperatingModeListHeader.ForeColor = TextColorNormal;
            this.lblOperatingModeListHeader.Location = new System.Drawing.Point(8, 5);
            this.lblOperatingModeListHeader.Size = new System.Drawing.Size(288, 19);
            this.lblOperatingModeListHeader.Text = "Operating modes";
            this.lblOperatingModeListHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lstOperatingModes
            // 
            this.lstOperatingModes.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lstOperatingModes.Location = new System.Drawing.Point(16, 32);
            this.lstOperatingModes.Size = new System.Drawing.Size(281, 218);
            // 
            // pnlAdditionalRecordFields
            // 
            this.pnlAdditionalRecordFields.BackColor = System.Drawing.Color.LightGray;
            this.pnlAdditionalRecordFields.Controls.Add(this.lblAdditionalRecordField1Name);
            this.pnlAdditionalRecordFields.Controls.Add(this.txtAdditionalRecordField1Value);
            this.pnlAdditionalRecordFields.Controls.Add(this.lblAdditionalRecordField2Name);
            this.pnlAdditionalRecordFields.Controls.Add(this.txtAdditionalRecordField2Value);
            this.pnlAdditionalRecordFields.Location = new System.Drawing.Point(3, 127);
            this.pnlAdditionalRecordFields.Size = new System.Drawing.Size(309, 65);
            // 
            // lblAdditionalRecordField1Name
            // 
            this.lblAdditionalRecordField1Name.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblAdditionalRecordField1Name.ForeColor = TextColorNormal;
            this.lblAdditionalRecordField1Name.Location = new System.Drawing.Point(8, 7);
            this.lblAdditionalRecordField1Name.Size = new System.Drawing.Size(112, 17);
            this.lblAdditionalRecordField1Name.Text = "---";
            // 
            // txtAdditionalRecordField1Value
            // 
            this.txtAdditionalRecordField1Value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.txtAdditionalRecordField1Value.Location = new System.Drawing.Point(120, 2);
            this.txtAdditionalRecordField1Value.MaxLength = 15;
            this.txtAdditionalRecordField1Value.Size = new System.Drawing.Size(176, 25);
            this.txtAdditionalRecordField1Value.Text = "";
            // 
            // lblAdditionalRecordField2Name
            // 
            this.lblAdditionalRecordField2Name.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblAdditionalRecordField2Name.ForeColor = TextColorNormal;
            this.lblAdditionalRecordField2Name.Location = new System.Drawing.Point(8, 38);
            this.lblAdditionalRecordField2Name.Size = new System.Drawing.Size(112, 17);
            this.lblAdditionalRecordField2Name.Text = "---";
            // 
            // txtAdditionalRecordField2Value
            // 
            this.txtAdditionalRecordField2Value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.txtAdditionalRecordField2Value.Location = new System.Drawing.Point(120, 32);
            this.txtAdditionalRecordField2Value.MaxLength = 15;
            this.txtAdditionalRecordField2Value.Size = new System.Drawing.Size(176, 25);
            this.txtAdditionalRecordField2Value.Text = "";
            // 
            // pnlRecordGroupFields
            // 
            this.pnlRecordGroupFields.BackColor = System.Drawing.Color.LightGray;
            this.pnlRecordGroupFields.Controls.Add(this.txtRecordGroupField1Value);
            this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupField1Name);
            this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupTitle);
            this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupField2Name);
            this.pnlRecordGroupFields.Controls.Add(this.txtRecordGroupField2Value);
            this.pnlRecordGroupFields.Location = new System.Drawing.Point(3, 195);
            this.pnlRecordGroupFields.Size = new System.Drawing.Size(309, 72);
            this.pnlRecordGroupFields.Visible = false;
            // 
            // txtRecordGroupField1Value
            // 
            this.txtRecordGroupField1Value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.txtRecordGroupField1Value.Location = new System.Drawing.Point(120, 9);
            this.txtRecordGroupField1Value.MaxLength = 15;
            this.txtRecordGroupField1Value.Size = new System.Drawing.Size(176, 25);
            this.txtRecordGroupField1Value.Text = "";
            // 
            // lblRecordGroupField1Name
            // 
            this.lblRecordGroupField1Name.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordGroupField1Name.ForeColor = TextColorNormal;
            this.lblRecordGroupField1Name.Location = new System.Drawing.Point(8, 13);
            this.lblRecordGroupField1Name.Size = new System.Drawing.Size(112, 20);
            this.lblRecordGroupField1Name.Text = "---";
            // 
            // lblRecordGroupTitle
            // 
            this.lblRecordGroupTitle.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblRecordGroupTitle.ForeColor = TextColorNormal;
            this.lblRecordGroupTitle.Location = new System.Drawing.Point(16, 4);
            this.lblRecordGroupTitle.Size = new System.Drawing.Size(280, 20);
            this.lblRecordGroupTitle.Text = "---";
            this.lblRecordGroupTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblRecordGroupTitle.Visible = false;
            // 
            // lblRecordGroupField2Name
            // 
            this.lblRecordGroupField2Name.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblRecordGroupField2Name.ForeColor = TextColorNormal;
            this.lblRecordGroupField2Name.Location = new System.Drawing.Point(8, 42);
            this.lblRecordGroupField2Name.Size = new System.Drawing.Size(112, 21);
            this.lblRecordGroupField2Name.Text = "---";
            // 
            // txtRecordGroupField2Value
            // 
            this.txtRecordGroupField2Value.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.txtRecordGroupField2Value.Location = new System.Drawing.Point(120, 39);
            this.txtRecordGroupField2Value.MaxLength = 15;
            this.txtRecordGroupField2Value.Size = new System.Drawing.Size(176, 25);
            this.txtRecordGroupField2Value.Text = "";
            // 
            // pnlItemInfo
            // 
            this.pnlItemInfo.BackColor = System.Drawing.Color.LightGray;
            this.pnlItemInfo.Controls.Add(this.label2);
            this.pnlItemInfo.Controls.Add(this.lblOperatingModeName);
            this.pnlItemInfo.Controls.Add(this.lblItemCode);
            this.pnlItemInfo.Controls.Add(this.txtItemCode);
            this.pnlItemInfo.Controls.Add(this.lblItemPrice);
            this.pnlItemInfo.Controls.Add(this.label1);
            this.pnlItemInfo.Controls.Add(this.lblItemName);
            this.pnlItemInfo.Location = new System.Drawing.Point(3, 3);
            this.pnlItemInfo.Size = new System.Drawing.Size(309, 124);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.label2.ForeColor = TextColorNormal;
            this.label2.Location = new System.Drawing.Point(8, 91);
            this.label2.Size = new System.Drawing.Size(64, 26);
            this.label2.Text = "Price:";
            // 
            // lblOperatingModeName
            // 
            this.lblOperatingModeName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblOperatingModeName.ForeColor = TextColorNormal;
            this.lblOperatingModeName.Location = new System.Drawing.Point(16, 5);
            this.lblOperatingModeName.Size = new System.Drawing.Size(280, 19);
            this.lblOperatingModeName.Text = "---";
            this.lblOperatingModeName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblItemCode
            // 
            this.lblItemCode.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblItemCode.ForeColor = TextColorNormal;
            this.lblItemCode.Location = new System.Drawing.Point(8, 34);
            this.lblItemCode.Size = new System.Drawing.Size(64, 22);
            this.lblItemCode.Text = "Code:";
            // 
            // txtItemCode
            // 
            this.txtItemCode.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.txtItemCode.Location = new System.Drawing.Point(80, 30);
            this.txtItemCode.MaxLength = 128;
            this.txtItemCode.Size = new System.Drawing.Size(216, 25);
            this.txtItemCode.Text = "";
            // 
            // lblItemPrice
            // 
            this.lblItemPrice.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblItemPrice.ForeColor = TextColorNormal;
            this.lblItemPrice.Location = new System.Drawing.Point(80, 90);
            this.lblItemPrice.Size = new System.Drawing.Size(216, 26);
            this.lblItemPrice.Text = "---";
            this.lblItemPrice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = TextColorNormal;
            this.label1.Location = new System.Drawing.Point(8, 64);
            this.label1.Size = new System.Drawing.Size(64, 25);
            this.label1.Text = "Name:";
            // 
            // lblItemName
            // 
            this.lblItemName.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.lblItemName.ForeColor = TextColorNormal;
            this.lblItemName.Location = new System.Drawing.Point(80, 62);
            this.lblItemName.Size = new System.Drawing.Size(216, 26);
            this.lblItemName.Text = "---";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(314, 271);
            this.Controls.Add(this.pnlAdditionalRecordFields);
            this.Controls.Add(this.pnlRecordGroupFields);
            this.Controls.Add(this.pnlItemInfo);
            this.Controls.Add(this.pnlOperatingModeList);
            this.Text = "DataEntryPanel";
        }

        /// <summary>
        /// InitializeComponent must run before any property returns a control, since the fields are
        /// null until then.
        /// </summary>
        public DataEntryPanel_320x320_GrayScale()
        {
            InitializeComponent();
        }

        #region IDataEntryPanel Members

        /// <summary>
        /// The skin is itself the Panel that callers host on their form.
        /// </summary>
        public Panel Control
        {
            get
            {
                return this;
            }
        }

        public Panel ItemInfoPanel
        {
            get
            {
                return this.pnlItemInfo;
            }
        }

        public Label ItemInfoPanel_Title
        {
            get
            {
                return this.lblOperatingModeName;
            }
        }

        public Label ItemInfoPanel_ItemCodeName
        {
            get
            {
                return this.lblItemCode;
            }
        }

        public TextBox ItemInfoPanel_ItemCode
        {
            get
            {
                return this.txtItemCode;
            }
        }

        public Label ItemInfoPanel_ItemName
        {
            get
            {
                return this.lblItemName;
            }
        }

        public Label ItemInfoPanel_ItemPrice
        {
            get
            {
                return this.lblItemPrice;
            }
        }

        public Panel AdditionalRecordFieldPanel
        {
            get
            {
                return this.pnlAdditionalRecordFields;
            }
        }

        public Label AdditionalRecordFieldPanel_Field1Name
        {
            get
            {
                return this.lblAdditionalRecordField1Name;
            }
        }

        public TextBox AdditionalRecordFieldPanel_Field1Value
        {
            get
            {
                return this.txtAdditionalRecordField1Value;
            }
        }

        public Label AdditionalRecordFieldPanel_Field2Name
        {
            get
            {
                return this.lblAdditionalRecordField2Name;
            }
        }

        public TextBox AdditionalRecordFieldPanel_Field2Value
        {
            get
            {
                return this.txtAdditionalRecordField2Value;
            }
        }

        /// <summary>
        /// Black is used both here and for the labels in the layout, because InitializeComponent
        /// reads this property; changing it recolours the default text too.
        /// </summary>
        public Color TextColorNormal
        {
            get
            {
                return System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Gray is handed to callers as the colour for locked fields; nothing in this class applies
        /// it.
        /// </summary>
        public Color TextColorLocked
        {
            get
            {
                return System.Drawing.Color.Gray;
            }
        }

        public bool ExclusiveRecordGroupFieldEdit
        {
            get
            {
                return false;
            }
        }

        public Panel RecordGroupFieldPanel
        {
            get
            {
                return this.pnlRecordGroupFields;
            }
        }

        public Label RecordGroupFieldPanel_Title
        {
            get
            {
                return this.lblRecordGroupTitle;
            }
        }

        public Label RecordGroupFieldPanel_Field1Name
        {
            get
            {
                return this.lblRecordGroupField1Name;
            }
        }

        public TextBox RecordGroupFieldPanel_Field1Value
        {
            get
            {
                return this.txtRecordGroupField1Value;
            }
        }

        public Label RecordGroupFieldPanel_Field2Name
        {
            get
            {
                return this.lblRecordGroupField2Name;
            }
        }

        public TextBox RecordGroupFieldPanel_Field2Value
        {
            get
            {
                return this.txtRecordGroupField2Value;
            }
        }

        public Panel OperatingModePanel
        {
            get
            {
                return this.pnlOperatingModeList;
            }
        }

        public ListBox OperatingModePanel_List
        {
            get
            {
                return this.lstOperatingModes;
            }
        }

        #endregion
    }

}
