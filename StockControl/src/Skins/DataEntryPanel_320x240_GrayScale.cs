/*
 * Builds the gray-scale data entry layout in code and exposes each control through IDataEntryPanel
 * getters, so shared logic can fill and lock fields without knowing their positions. The panel
 * stacks an item block (mode title, code box, name and price), a two-field additional-record block
 * and a record group block. The operating mode list is laid over the same area from the top-left
 * corner. The group block and the mode list start hidden. Every label's text colour comes from
 * TextColorNormal, read while building, so that getter must not depend on state set later.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.Skins
{
	/// <summary>
	/// 320x240 pixels, gray scale.
	/// </summary>
	class DataEntryPanel_320x240_GrayScale : System.Windows.Forms.Panel, IDataEntryPanel
	{
		private System.Windows.Forms.Panel pnlOperatingModeList;
		private System.Windows.Forms.Label lblOperatingModeListHeader;
		private System.Windows.Forms.Panel pnlAdditionalRecordFields;
		private System.Windows.Forms.Label lblAdditionalRecordField1Name;
		/// <summary>
		/// The additional and group entry boxes are capped at 15 characters; the item code box
		/// takes up to 128.
		/// </summary>
		private System.Windows.Forms.TextBox txtAdditionalRecordField1Value;
		private System.Windows.Forms.Label lblAdditionalRecordField2Name;
		private System.Windows.Forms.TextBox txtAdditionalRecordField2Value;
		private System.Windows.Forms.Panel pnlRecordGroupFields;
		private System.Windows.Forms.Label lblRecordGroupField1Name;
		private System.Windows.Forms.Label lblRecordGroupTitle;
		private System.Windows.Forms.Label lblRecordGroupField2Name;
		private System.Windows.Forms.TextBox txtRecordGroupField1Value;
		private System.Windows.Forms.TextBox txtRecordGroupField2Value;
		private System.Windows.Forms.Panel pnlItemInfo;
		/// <summary>
		/// label2 and label1 are the fixed "Price:" and "Name:" captions, not data fields.
		/// </summary>
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblOperatingModeName;
		private System.Windows.Forms.Label lblItemCode;
		private System.Windows.Forms.TextBox txtItemCode;
		private System.Windows.Forms.Label lblItemPrice;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblItemName;
		private System.Windows.Forms.ListBox lstOperatingModes;

		/// <summary>
		/// Only forwards to the base; the child controls sit in Controls, which the base disposal
		/// covers.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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

			this.pnlOperatingModeList.BackColor = System.Drawing.Color.LightGray;
			this.pnlOperatingModeList.Controls.Add(this.lblOperatingModeListHeader);
			this.pnlOperatingModeList.Controls.Add(this.lstOperatingModes);
			this.pnlOperatingModeList.Location = new System.Drawing.Point(3, 3);
			this.pnlOperatingModeList.Size = new System.Drawing.Size(232, 266);
			this.pnlOperatingModeList.Visible = false;
			
			this.lblOperatingModeListHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblOperatingModeListHeader.ForeColor = this.TextColorNormal;
			this.lblOperatingModeListHeader.Location = new System.Drawing.Point(8, 5);
			this.lblOperatingModeListHeader.Size = new System.Drawing.Size(216, 16);
			this.lblOperatingModeListHeader.Text = "Operating modes";
			this.lblOperatingModeListHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.lstOperatingModes.Location = new System.Drawing.Point(7, 28);
			this.lstOperatingModes.Size = new System.Drawing.Size(217, 223);

			this.pnlAdditionalRecordFields.BackColor = System.Drawing.Color.LightGray;
			this.pnlAdditionalRecordFields.Controls.Add(this.lblAdditionalRecordField1Name);
			this.pnlAdditionalRecordFields.Controls.Add(this.txtAdditionalRecordField1Value);
			this.pnlAdditionalRecordFields.Controls.Add(this.lblAdditionalRecordField2Name);
			this.pnlAdditionalRecordFields.Controls.Add(this.txtAdditionalRecordField2Value);
			this.pnlAdditionalRecordFields.Location = new System.Drawing.Point(3, 131);
			this.pnlAdditionalRecordFields.Size = new System.Drawing.Size(232, 56);

			this.lblAdditionalRecordField1Name.ForeColor = this.TextColorNormal;
			this.lblAdditionalRecordField1Name.Location = new System.Drawing.Point(8, 7);
			this.lblAdditionalRecordField1Name.Size = new System.Drawing.Size(88, 14);
			this.lblAdditionalRecordField1Name.Text = "---";
			this.lblAdditionalRecordField1Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
			
			this.txtAdditionalRecordField1Value.Location = new System.Drawing.Point(104, 5);
			this.txtAdditionalRecordField1Value.MaxLength = 15;
			this.txtAdditionalRecordField1Value.Size = new System.Drawing.Size(112, 20);
			this.txtAdditionalRecordField1Value.Text = "";
			
			this.lblAdditionalRecordField2Name.ForeColor = this.TextColorNormal;
			this.lblAdditionalRecordField2Name.Location = new System.Drawing.Point(8, 31);
			this.lblAdditionalRecordField2Name.Size = new System.Drawing.Size(88, 14);
			this.lblAdditionalRecordField2Name.Text = "---";
			this.lblAdditionalRecordField2Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
			
			this.txtAdditionalRecordField2Value.Location = new System.Drawing.Point(104, 29);
			this.txtAdditionalRecordField2Value.MaxLength = 15;
			this.txtAdditionalRecordField2Value.Size = new System.Drawing.Size(112, 20);
			this.txtAdditionalRecordField2Value.Text = "";
			
			this.pnlRecordGroupFields.BackColor = System.Drawing.Color.LightGray;
			this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupField1Name);
			this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupTitle);
			this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupField2Name);
			this.pnlRecordGroupFields.Controls.Add(this.txtRecordGroupField1Value);
			this.pnlRecordGroupFields.Controls.Add(this.txtRecordGroupField2Value);
			this.pnlRecordGroupFields.Location = new System.Drawing.Point(3, 192);
			this.pnlRecordGroupFields.Size = new System.Drawing.Size(232, 77);
			this.pnlRecordGroupFields.Visible = false;
			
			this.lblRecordGroupField1Name.ForeColor = this.TextColorNormal;
			this.lblRecordGroupField1Name.Location = new System.Drawing.Point(8, 27);
			this.lblRecordGroupField1Name.Size = new System.Drawing.Size(88, 14);
			this.lblRecordGroupField1Name.Text = "---";
			this.lblRecordGroupField1Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
			
			this.lblRecordGroupTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblRecordGroupTitle.ForeColor = this.TextColorNormal;
			this.lblRecordGroupTitle.Location = new System.Drawing.Point(16, 4);
			this.lblRecordGroupTitle.Size = new System.Drawing.Size(192, 14);
			this.lblRecordGroupTitle.Text = "---";
			this.lblRecordGroupTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.lblRecordGroupField2Name.ForeColor = this.TextColorNormal;
			this.lblRecordGroupField2Name.Location = new System.Drawing.Point(8, 51);
			this.lblRecordGroupField2Name.Size = new System.Drawing.Size(88, 14);
			this.lblRecordGroupField2Name.Text = "---";
			this.lblRecordGroupField2Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
			
			this.txtRecordGroupField1Value.Location = new System.Drawing.Point(104, 25);
			this.txtRecordGroupField1Value.MaxLength = 15;
			this.txtRecordGroupField1Value.Size = new System.Drawing.Size(112, 20);
			this.txtRecordGroupField1Value.Text = "";
			
			this.txtRecordGroupField2Value.Location = new System.Drawing.Point(104, 49);
			this.txtRecordGroupField2Value.MaxLength = 15;
			this.txtRecordGroupField2Value.Size = new System.Drawing.Size(112, 20);
			this.txtRecordGroupField2Value.Text = "";
			
			this.pnlItemInfo.BackColor = System.Drawing.Color.LightGray;
			this.pnlItemInfo.Controls.Add(this.label2);
			this.pnlItemInfo.Controls.Add(this.lblOperatingModeName);
			this.pnlItemInfo.Controls.Add(this.lblItemCode);
			this.pnlItemInfo.Controls.Add(this.txtItemCode);
			this.pnlItemInfo.Controls.Add(this.lblItemPrice);
			this.pnlItemInfo.Controls.Add(this.label1);
			this.pnlItemInfo.Controls.Add(this.lblItemName);
			this.pnlItemInfo.Location = new System.Drawing.Point(3, 3);
			this.pnlItemInfo.Size = new System.Drawing.Size(232, 124);
			
			this.label2.ForeColor = this.TextColorNormal;
			this.label2.Location = new System.Drawing.Point(8, 94);
			this.label2.Size = new System.Drawing.Size(40, 14);
			this.label2.Text = "Price:";
			
			this.lblOperatingModeName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblOperatingModeName.ForeColor = this.TextColorNormal;
			this.lblOperatingModeName.Location = new System.Drawing.Point(16, 5);
			this.lblOperatingModeName.Size = new System.Drawing.Size(192, 14);
			this.lblOperatingModeName.Text = "---";
			this.lblOperatingModeName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.lblItemCode.ForeColor = this.TextColorNormal;
			this.lblItemCode.Location = new System.Drawing.Point(8, 32);
			this.lblItemCode.Size = new System.Drawing.Size(40, 14);
			this.lblItemCode.Text = "Code:";
			
			this.txtItemCode.Location = new System.Drawing.Point(56, 28);
			this.txtItemCode.MaxLength = 128;
			this.txtItemCode.Size = new System.Drawing.Size(160, 20);
			this.txtItemCode.Text = "";
			
			this.lblItemPrice.Font = new System.Drawing.Font("Tahoma", 14F);
			this.lblItemPrice.ForeColor = this.TextColorNormal;
			this.lblItemPrice.Location = new System.Drawing.Point(56, 88);
			this.lblItemPrice.Size = new System.Drawing.Size(168, 26);
			this.lblItemPrice.Text = "---";
			this.lblItemPrice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
			this.label1.ForeColor = this.TextColorNormal;
			this.label1.Location = new System.Drawing.Point(8, 63);
			this.label1.Size = new System.Drawing.Size(40, 14);
			this.label1.Text = "Name:";
			
			this.lblItemName.Font = new System.Drawing.Font("Tahoma", 14F);
			this.lblItemName.ForeColor = this.TextColorNormal;
			this.lblItemName.Location = new System.Drawing.Point(56, 58);
			this.lblItemName.Size = new System.Drawing.Size(168, 26);
			this.lblItemName.Text = "---";
			this.lblItemName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
				
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(240, 271);
			this.Controls.Add(this.pnlItemInfo);
			this.Controls.Add(this.pnlAdditionalRecordFields);
			this.Controls.Add(this.pnlRecordGroupFields);
			this.Controls.Add(this.pnlOperatingModeList);
			this.Text = "DataEntryPanel";
		}
		#endregion
		
		/// <summary>
		/// The layout is built once here, and every getter below returns a control created by this
		/// call.
		/// </summary>
		public DataEntryPanel_320x240_GrayScale()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hands the panel itself to callers that need a plain Panel to place on a form.
		/// </summary>
		public System.Windows.Forms.Panel Control { get { return this; } }
		
		public System.Windows.Forms.Panel ItemInfoPanel	{ get { return pnlItemInfo; } }
		/// <summary>
		/// The item block's bold title label holds the operating mode name, so writing the title
		/// changes that label.
		/// </summary>
		public System.Windows.Forms.Label ItemInfoPanel_Title { get { return lblOperatingModeName; } }
		public System.Windows.Forms.Label ItemInfoPanel_ItemCodeName { get { return lblItemCode; } }
		public System.Windows.Forms.TextBox ItemInfoPanel_ItemCode { get { return txtItemCode; } }
		public System.Windows.Forms.Label ItemInfoPanel_ItemName { get { return lblItemName; } }
		public System.Windows.Forms.Label ItemInfoPanel_ItemPrice { get { return lblItemPrice; } }
		
		public System.Windows.Forms.Panel AdditionalRecordFieldPanel { get { return pnlAdditionalRecordFields; } }
		public System.Windows.Forms.Label AdditionalRecordFieldPanel_Field1Name { get { return lblAdditionalRecordField1Name; } }
		public System.Windows.Forms.TextBox AdditionalRecordFieldPanel_Field1Value { get { return txtAdditionalRecordField1Value; } }
		public System.Windows.Forms.Label AdditionalRecordFieldPanel_Field2Name { get { return lblAdditionalRecordField2Name; } }
		public System.Windows.Forms.TextBox AdditionalRecordFieldPanel_Field2Value { get { return txtAdditionalRecordField2Value; } }
		/// <summary>
		/// Every label is black at build time; TextColorLocked gives gray for fields a caller shows
		/// as locked.
		/// </summary>
		public Color TextColorNormal { get { return Color.Black; } }
		public Color TextColorLocked { get { return Color.Gray; } }

		public bool ExclusiveRecordGroupFieldEdit { get { return false; } }
		
		public System.Windows.Forms.Panel RecordGroupFieldPanel	{ get { return pnlRecordGroupFields; } }
		public System.Windows.Forms.Label RecordGroupFieldPanel_Title { get { return lblRecordGroupTitle; } }
		public System.Windows.Forms.Label RecordGroupFieldPanel_Field1Name { get { return lblRecordGroupField1Name; } }
		public System.Windows.Forms.TextBox RecordGroupFieldPanel_Field1Value { get { return txtRecordGroupField1Value; } }
		public System.Windows.Forms.Label RecordGroupFieldPanel_Field2Name { get { return lblRecordGroupField2Name; } }
		public System.Windows.Forms.TextBox RecordGroupFieldPanel_Field2Value { get { return txtRecordGroupField2Value; } }
		
		/// <summary>
		/// The mode list panel, 232x266 at (3,3), spans y 3 to 269 and so covers the item,
		/// additional and group blocks (3 to 127, 131 to 187, 192 to 269).
		/// </summary>
		public System.Windows.Forms.Panel OperatingModePanel { get { return pnlOperatingModeList; } }
		public System.Windows.Forms.ListBox OperatingModePanel_List	{ get { return lstOperatingModes; } }
	}
}
