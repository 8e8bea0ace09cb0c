/*
 * A 240-pixel-wide data-entry skin that builds a fixed layout of gray panels and exposes each
 * panel, label and text box through IDataEntryPanel getters. The constructor lays everything out
 * once in InitializeComponent. Callers then fill in text and toggle panel visibility through the
 * returned controls. Three panels share the top-left corner, and only the item-info and
 * additional-field panels start visible; the operating-mode list and record-group panel start
 * hidden. The text colors and the exclusive-edit flag are fixed constants, not settings.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GARDAREN.Mobile.StockControl.Skins
{
    /// <summary>
    /// Small display (240 x 240) gray-scale skin for the StockControl application.
    /// </summary>
    internal class DataEntryPanel_240x240_GrayScale : System.Windows.Forms.Panel, IDataEntryPanel
    {
        /// <summary>
        /// Covers (3,3) to (235,186), overlapping both the item-info and additional-field panels,
        /// and starts hidden.
        /// </summary>
        private System.Windows.Forms.Panel pnlOperatingModeList;
        private System.Windows.Forms.Label lblOperatingModeListHeader;
        private System.Windows.Forms.Panel pnlAdditionalRecordFields;
        private System.Windows.Forms.Label lblAdditionalRecordField1Name;
        private System.Windows.Forms.TextBox txtAdditionalRecordField1Value;
        private System.Windows.Forms.Label lblAdditionalRecordField2Name;
        private System.Windows.Forms.TextBox txtAdditionalRecordField2Value;
        /// <summary>
        /// Same origin as the item-info panel but only 77 pixels tall; starts hidden.
        /// </summary>
        private System.Windows.Forms.Panel pnlRecordGroupFields;
        private System.Windows.Forms.Label lblRecordGroupField1Name;
        private System.Windows.Forms.Label lblRecordGroupTitle;
        private System.Windows.Forms.Label lblRecordGroupField2Name;
        private System.Windows.Forms.TextBox txtRecordGroupField1Value;
        private System.Windows.Forms.TextBox txtRecordGroupField2Value;
        /// <summary>
        /// The only top-level panel visible at start besides the additional fields below it.
        /// </summary>
        private System.Windows.Forms.Panel pnlItemInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblOperatingModeName;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.Label lblItemPrice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.ListBox lstOperatingModes;

        public DataEntryPanel_240x240_GrayScale()
        {
            InitializeComponent();
        }

        #region IDataEntryPanel Members

        /// <summary>
        /// Returns the skin itself, so the host adds this panel to its form directly.
        /// </summary>
        public System.Windows.Forms.Panel Control
        {
            get { return this; }
        }

        public System.Windows.Forms.Panel ItemInfoPanel
        {
            get { return pnlItemInfo; }
        }

        /// <summary>
        /// The bold header of the item-info panel is exposed as its title and starts as "---".
        /// </summary>
        public System.Windows.Forms.Label ItemInfoPanel_Title
        {
            get { return lblOperatingModeName; }
        }

        public System.Windows.Forms.Label ItemInfoPanel_ItemCodeName
        {
            get { return lblItemCode; }
        }

        public System.Windows.Forms.TextBox ItemInfoPanel_ItemCode
        {
            get { return txtItemCode; }
        }

        public System.Windows.Forms.Label ItemInfoPanel_ItemName
        {
            get { return lblItemName; }
        }

        public System.Windows.Forms.Label ItemInfoPanel_ItemPrice
        {
            get { return lblItemPrice; }
        }

        public System.Windows.Forms.Panel AdditionalRecordFieldPanel
        {
            get { return pnlAdditionalRecordFields; }
        }

        public System.Windows.Forms.Label AdditionalRecordFieldPanel_Field1Name
        {
            get { return lblAdditionalRecordField1Name; }
        }

        public System.Windows.Forms.TextBox AdditionalRecordFieldPanel_Field1Value
        {
            get { return txtAdditionalRecordField1Value; }
        }

        public System.Windows.Forms.Label AdditionalRecordFieldPanel_Field2Name
        {
            get { return lblAdditionalRecordField2Name; }
        }

        public System.Windows.Forms.TextBox AdditionalRecordFieldPanel_Field2Value
        {
            get { return txtAdditionalRecordField2Value; }
        }

        /// <summary>
        /// InitializeComponent reads this for every label color, so changing it changes the initial
        /// labels as well.
        /// </summary>
        public Color TextColorNormal
        {
            get { return Color.Black; }
        }

        public Color TextColorLocked
        {
            get { return Color.Gray; }
        }

        /// <summary>
        /// Always true in this skin.
        /// </summary>
        public bool ExclusiveRecordGroupFieldEdit
        {
            get { return true; }
        }

        public System.Windows.Forms.Panel RecordGroupFieldPanel
        {
            get { return pnlRecordGroupFields; }
        }

        public System.Windows.Forms.Label RecordGroupFieldPanel_Title
        {
            get { return lblRecordGroupTitle; }
        }

        public System.Windows.Forms.Label RecordGroupFieldPanel_Field1Name
        {
            get { return lblRecordGroupField1Name; }
        }

        public System.Windows.Forms.TextBox RecordGroupFieldPanel_Field1Value
        {
            get { return txtRecordGroupField1Value; }
        }

        public System.Windows.Forms.Label RecordGroupFieldPanel_Field2Name
        {
            get { return lblRecordGroupField2Name; }
        }

        public System.Windows.Forms.TextBox RecordGroupFieldPanel_Field2Value
        {
            get { return txtRecordGroupField2Value; }
        }

        public System.Windows.Forms.Panel OperatingModePanel
        {
            get { return pnlOperatingModeList; }
        }

        public System.Windows.Forms.ListBox OperatingModePanel_List
        {
            get { return lstOperatingModes; }
        }

        #endregion        

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #region InitializeComponent()
        /// <summary>
        /// Item info spans y 3 to 127 and the additional fields start at y 131, leaving a 4-pixel
        /// gap; their bottom edge at 187 fits the 191-pixel client height. Record-group and
        /// additional value boxes accept 15 characters, the item code 128. Name and price values
        /// use a 14-point font in 168-pixel boxes centered beside 40-pixel captions.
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
            this.lblRecordGroupField1Name = new System.Windows.Forms.Label();
            this.lblRecordGroupTitle = new System.Windows.Forms.Label();
            this.lblRecordGroupField2Name = new System.Windows.Forms.Label();
            this.txtRecordGroupField1Value = new System.Windows.Forms.TextBox();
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
            this.pnlOperatingModeList.BackColor = Color.LightGray;
            this.pnlOperatingModeList.Controls.Add(this.lblOperatingModeListHeader);
            this.pnlOperatingModeList.Controls.Add(this.lstOperatingModes);
            this.pnlOperatingModeList.Location = new Point(3, 3);
            this.pnlOperatingModeList.Size = new Size(232, 183);
            this.pnlOperatingModeList.Visible = false;
            // 
            // lblOperatingModeListHeader
            // 
            this.lblOperatingModeListHeader.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblOperatingModeListHeader.ForeColor = this.TextColorNormal;
            this.lblOperatingModeListHeader.Location = new Point(8, 5);
            this.lblOperatingModeListHeader.Size = new Size(216, 16);
            this.lblOperatingModeListHeader.Text = "Operating modes";
            this.lblOperatingModeListHeader.TextAlign = ContentAlignment.TopCenter;
            // 
            // lstOperatingModes
            // 
            this.lstOperatingModes.Location = new Point(7, 28);
            this.lstOperatingModes.Size = new Size(217, 156);
            // 
            // pnlAdditionalRecordFields
            // 
            this.pnlAdditionalRecordFields.BackColor = Color.LightGray;
            this.pnlAdditionalRecordFields.Controls.Add(this.lblAdditionalRecordField1Name);
            this.pnlAdditionalRecordFields.Controls.Add(this.txtAdditionalRecordField1Value);
            this.pnlAdditionalRecordFields.Controls.Add(this.lblAdditionalRecordField2Name);
            this.pnlAdditionalRecordFields.Controls.Add(this.txtAdditionalRecordField2Value);
            this.pnlAdditionalRecordFields.Location = new Point(3, 131);
            this.pnlAdditionalRecordFields.Size = new Size(232, 56);
            // 
            // lblAdditionalRecordField1Name
            // 
            this.lblAdditionalRecordField1Name.ForeColor = this.TextColorNormal;
            this.lblAdditionalRecordField1Name.Location = new Point(8, 7);
            this.lblAdditionalRecordField1Name.Size = new Size(88, 14);
            this.lblAdditionalRecordField1Name.Text = "---";
            this.lblAdditionalRecordField1Name.TextAlign = ContentAlignment.TopRight;
            // 
            // txtAdditionalRecordField1Value
            // 
            this.txtAdditionalRecordField1Value.Location = new Point(104, 5);
            this.txtAdditionalRecordField1Value.MaxLength = 15;
            this.txtAdditionalRecordField1Value.Size = new Size(112, 22);
            this.txtAdditionalRecordField1Value.Text = "";
            // 
            // lblAdditionalRecordField2Name
            // 
            this.lblAdditionalRecordField2Name.ForeColor = this.TextColorNormal;
            this.lblAdditionalRecordField2Name.Location = new Point(8, 31);
            this.lblAdditionalRecordField2Name.Size = new Size(88, 14);
            this.lblAdditionalRecordField2Name.Text = "---";
            this.lblAdditionalRecordField2Name.TextAlign = ContentAlignment.TopRight;
            // 
            // txtAdditionalRecordField2Value
            // 
            this.txtAdditionalRecordField2Value.Location = new Point(104, 29);
            this.txtAdditionalRecordField2Value.MaxLength = 15;
            this.txtAdditionalRecordField2Value.Size = new Size(112, 22);
            this.txtAdditionalRecordField2Value.Text = "";
            // 
            // pnlRecordGroupFields
            // 
            this.pnlRecordGroupFields.BackColor = Color.LightGray;
            this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupField1Name);
            this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupTitle);
            this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupField2Name);
            this.pnlRecordGroupFields.Controls.Add(this.txtRecordGroupField1Value);
            this.pnlRecordGroupFields.Controls.Add(this.txtRecordGroupField2Value);
            this.pnlRecordGroupFields.Location = new Point(3, 3);
            this.pnlRecordGroupFields.Size = new Size(232, 77);
            this.pnlRecordGroupFields.Visible = false;
            // 
            // lblRecordGroupField1Name
            // 
            this.lblRecordGroupField1Name.ForeColor = this.TextColorNormal;
            this.lblRecordGroupField1Name.Location = new Point(8, 27);
            this.lblRecordGroupField1Name.Size = new Size(88, 14);
            this.lblRecordGroupField1Name.Text = "---";
            this.lblRecordGroupField1Name.TextAlign = ContentAlignment.TopRight;
            // 
            // lblRecordGroupTitle
            // 
            this.lblRecordGroupTitle.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblRecordGroupTitle.ForeColor = this.TextColorNormal;
            this.lblRecordGroupTitle.Location = new Point(16, 4);
            this.lblRecordGroupTitle.Size = new Size(192, 14);
            this.lblRecordGroupTitle.Text = "---";
            this.lblRecordGroupTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblRecordGroupField2Name
            // 
            this.lblRecordGroupField2Name.ForeColor = this.TextColorNormal;
            this.lblRecordGroupField2Name.Location = new Point(8, 51);
            this.lblRecordGroupField2Name.Size = new Size(88, 14);
            this.lblRecordGroupField2Name.Text = "---";
            this.lblRecordGroupField2Name.TextAlign = ContentAlignment.TopRight;
            // 
            // txtRecordGroupField1Value
            // 
            this.txtRecordGroupField1Value.Location = new Point(104, 25);
            this.txtRecordGroupField1Value.MaxLength = 15;
            this.txtRecordGroupField1Value.Size = new Size(112, 22);
            this.txtRecordGroupField1Value.Text = "";
            // 
            // txtRecordGroupField2Value
            // 
            this.txtRecordGroupField2Value.Location = new Point(104, 49);
            this.txtRecordGroupField2Value.MaxLength = 15;
            this.txtRecordGroupField2Value.Size = new Size(112, 22);
            this.txtRecordGroupField2Value.Text = "";
            // 
            // pnlItemInfo
            // 
            this.pnlItemInfo.BackColor = Color.LightGray;
            this.pnlItemInfo.Controls.Add(this.label2);
            this.pnlItemInfo.Controls.Add(this.lblOperatingModeName);
            this.pnlItemInfo.Controls.Add(this.lblItemCode);
            this.pnlItemInfo.Controls.Add(this.txtItemCode);
            this.pnlItemInfo.Controls.Add(this.lblItemPrice);
            this.pnlItemInfo.Controls.Add(this.label1);
            this.pnlItemInfo.Controls.Add(this.lblItemName);
            this.pnlItemInfo.Location = new Point(3, 3);
            this.pnlItemInfo.Size = new Size(232, 124);
            // 
            // label2
            // 
            this.label2.ForeColor = this.TextColorNormal;
            this.label2.Location = new Point(8, 94);
            this.label2.Size = new Size(40, 14);
            this.label2.Text = "Price:";
            // 
            // lblOperatingModeName
            // 
            this.lblOperatingModeName.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblOperatingModeName.ForeColor = this.TextColorNormal;
            this.lblOperatingModeName.Location = new Point(16, 5);
            this.lblOperatingModeName.Size = new Size(192, 14);
            this.lblOperatingModeName.Text = "---";
            this.lblOperatingModeName.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblItemCode
            // 
            this.lblItemCode.ForeColor = this.TextColorNormal;
            this.lblItemCode.Location = new Point(8, 32);
            this.lblItemCode.Size = new Size(40, 14);
            this.lblItemCode.Text = "Code:";
            // 
            // txtItemCode
            // 
            this.txtItemCode.Location = new Point(56, 28);
            this.txtItemCode.MaxLength = 128;
            this.txtItemCode.Size = new Size(160, 22);
            this.txtItemCode.Text = "";
            // 
            // lblItemPrice
            // 
            this.lblItemPrice.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            this.lblItemPrice.ForeColor = this.TextColorNormal;
            this.lblItemPrice.Location = new Point(56, 88);
            this.lblItemPrice.Size = new Size(168, 26);
            this.lblItemPrice.Text = "---";
            this.lblItemPrice.TextAlign = ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.ForeColor = this.TextColorNormal;
            this.label1.Location = new Point(8, 63);
            this.label1.Size = new Size(40, 14);
            this.label1.Text = "Name:";
            // 
            // lblItemName
            // 
            this.lblItemName.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            this.lblItemName.ForeColor = this.TextColorNormal;
            this.lblItemName.Location = new Point(56, 58);
            this.lblItemName.Size = new Size(168, 26);
            this.lblItemName.Text = "---";
            this.lblItemName.TextAlign = ContentAlignment.TopCenter;
            // 
            // DataEntryPanel_240x240_GrayScale
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(240, 191);
            this.Controls.Add(this.pnlAdditionalRecordFields);
            this.Controls.Add(this.pnlItemInfo);
            this.Controls.Add(this.pnlRecordGroupFields);
            this.Controls.Add(this.pnlOperatingModeList);
            this.Text = "DataEntryPanel";

        }
        #endregion
    }
}
