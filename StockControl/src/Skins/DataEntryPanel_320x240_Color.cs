/*
 * Builds a data entry screen of four slate-gray panels when it is constructed. Callers reach its
 * inner controls through read-only properties: they fill labels, read text boxes and show or hide
 * panels, and this class keeps no data of its own. The item info and additional record field
 * panels are visible at start. The operating mode list and record group panels begin hidden and
 * sit at the same 3,3 origin as the item info panel. Its only behavior of its own is the ± button,
 * which toggles a minus sign in the first additional field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl.Skins {
  /**
   * 
   * This class implements <code>IDataEntryPanel</code>
   * This is the skin for the default data entry mode.
   * 
   */
  internal class DataEntryPanel_320x240_Color : Panel, IDataEntryPanelEx {
    private const char minuss = '–';
    private const char plussminuss = '±';
    private Panel pnlOperatingModeList;
    private Label lblOperatingModeListHeader;
    private Panel pnlAdditionalRecordFields;
    private Label lblAdditionalRecordField1Name;
    private TextBox txtAdditionalRecordField1Value;
    private Label lblAdditionalRecordField2Name;
    private TextBox txtAdditionalRecordField2Value;
    private Label lblAdditionalRecordField3Name;
    private Label lblAdditionalRecordField3Value;
    /// <summary>
    /// Sign toggle for the first additional field; its click runs buttonMinussClick.
    /// </summary>
    private Button buttonMinuss;
    private Panel pnlRecordGroupFields;
    private Label lblRecordGroupField1Name;
    private Label lblRecordGroupTitle;
    private Label lblRecordGroupField2Name;
    private TextBox txtRecordGroupField1Value;
    private TextBox txtRecordGroupField2Value;
    private Panel pnlItemInfo;
    private Label lblOperatingModeName;
    private Label lblItemCode;
    private TextBox txtItemCode;
    private Label lblItemPrice;
    private Label lblItemName;
    private Label lblItemUomName;
    private Label lblItemUomCapacity;
    private Label label1;
    private Label label2;
    private Label label3;
    private ListBox lstOperatingModes;

    protected override void Dispose(bool disposing) {
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Creates every child control, then sets positions, fonts and colors between SuspendLayout and
    /// ResumeLayout(false) so layout is not recalculated after each property set. Text colors come
    /// from TextColorNormal and TextColorLocked, so changing those getters also changes the colors
    /// labels get here. The item code box accepts up to 128 characters and the other text boxes 15.
    /// </summary>
    private void InitializeComponent() {
      this.pnlOperatingModeList = new System.Windows.Forms.Panel();
      this.lblOperatingModeListHeader = new System.Windows.Forms.Label();
      this.lstOperatingModes = new System.Windows.Forms.ListBox();
      this.pnlAdditionalRecordFields = new System.Windows.Forms.Panel();
      this.lblAdditionalRecordField1Name = new System.Windows.Forms.Label();
      this.txtAdditionalRecordField1Value = new System.Windows.Forms.TextBox();
      this.lblAdditionalRecordField2Name = new System.Windows.Forms.Label();
      this.txtAdditionalRecordField2Value = new System.Windows.Forms.TextBox();
      this.lblAdditionalRecordField3Name = new System.Windows.Forms.Label();
      this.lblAdditionalRecordField3Value = new System.Windows.Forms.Label();
      this.buttonMinuss = new System.Windows.Forms.Button();
      this.pnlRecordGroupFields = new System.Windows.Forms.Panel();
      this.lblRecordGroupField2Name = new System.Windows.Forms.Label();
      this.lblRecordGroupField1Name = new System.Windows.Forms.Label();
      this.lblRecordGroupTitle = new System.Windows.Forms.Label();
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
      this.label3 = new System.Windows.Forms.Label();
      this.lblItemUomName = new System.Windows.Forms.Label();
      this.lblItemUomCapacity = new System.Windows.Forms.Label();
      this.pnlOperatingModeList.SuspendLayout();
      this.pnlAdditionalRecordFields.SuspendLayout();
      this.pnlRecordGroupFields.SuspendLayout();
      this.pnlItemInfo.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlOperatingModeList
      // 
      this.pnlOperatingModeList.BackColor = System.Drawing.Color.SlateGray;
      this.pnlOperatingModeList.Controls.Add(this.lblOperatingModeListHeader);
      this.pnlOperatingModeList.Controls.Add(this.lstOperatingModes);
      this.pnlOperatingModeList.Location = new System.Drawing.Point( 3, 3 );
      this.pnlOperatingModeList.Name = "pnlOperatingModeList";
      this.pnlOperatingModeList.Size = new System.Drawing.Size( 232, 266 );
      this.pnlOperatingModeList.Visible = false;
      // 
      // lblOperatingModeListHeader
      // 
      this.lblOperatingModeListHeader.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Bold );
      this.lblOperatingModeListHeader.ForeColor = TextColorNormal;
      this.lblOperatingModeListHeader.Location = new System.Drawing.Point( 8, 5 );
      this.lblOperatingModeListHeader.Name = "lblOperatingModeListHeader";
      this.lblOperatingModeListHeader.Size = new System.Drawing.Size( 216, 26 );
      this.lblOperatingModeListHeader.Text = "Operating modes";
      this.lblOperatingModeListHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // lstOperatingModes
      // 
      this.lstOperatingModes.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.lstOperatingModes.Location = new System.Drawing.Point( 7, 35 );
      this.lstOperatingModes.Name = "lstOperatingModes";
      this.lstOperatingModes.Size = new System.Drawing.Size( 217, 211 );
      this.lstOperatingModes.TabIndex = 1;
      // 
      // pnlAdditionalRecordFields
      // 
      this.pnlAdditionalRecordFields.BackColor = System.Drawing.Color.SlateGray;
      this.pnlAdditionalRecordFields.Controls.Add(this.buttonMinuss);
      this.pnlAdditionalRecordFields.Controls.Add(this.lblAdditionalRecordField3Name);
      this.pnlAdditionalRecordFields.Controls.Add(this.lblAdditionalRecordField3Value);
      this.pnlAdditionalRecordFields.Controls.Add(this.lblAdditionalRecordField1Name);
      this.pnlAdditionalRecordFields.Controls.Add(this.txtAdditionalRecordField1Value);
      this.pnlAdditionalRecordFields.Controls.Add(this.lblAdditionalRecordField2Name);
      this.pnlAdditionalRecordFields.Controls.Add(this.txtAdditionalRecordField2Value);
      this.pnlAdditionalRecordFields.Location = new System.Drawing.Point( 3, 205 );
      this.pnlAdditionalRecordFields.Name = "pnlAdditionalRecordFields";
      this.pnlAdditionalRecordFields.Size = new System.Drawing.Size( 232, 62 );
      // 
      // lblAdditionalRecordField1Name
      // 
      this.lblAdditionalRecordField1Name.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.lblAdditionalRecordField1Name.ForeColor = TextColorNormal;
      this.lblAdditionalRecordField1Name.Location = new System.Drawing.Point( 7, 7 );
      this.lblAdditionalRecordField1Name.Name = "lblAdditionalRecordField1Name";
      this.lblAdditionalRecordField1Name.Size = new System.Drawing.Size( 117, 23 );
      this.lblAdditionalRecordField1Name.Text = "--- :";
      this.lblAdditionalRecordField1Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // txtAdditionalRecordField1Value
      // 
      this.txtAdditionalRecordField1Value.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.txtAdditionalRecordField1Value.Location = new System.Drawing.Point( 130, 4 );
      this.txtAdditionalRecordField1Value.MaxLength = 15;
      this.txtAdditionalRecordField1Value.Name = "txtAdditionalRecordField1Value";
      this.txtAdditionalRecordField1Value.Size = new System.Drawing.Size( 93, 26 );
      this.txtAdditionalRecordField1Value.TabIndex = 1;
      // 
      // lblAdditionalRecordField2Name
      // 
      this.lblAdditionalRecordField2Name.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.lblAdditionalRecordField2Name.ForeColor = TextColorNormal;
      this.lblAdditionalRecordField2Name.Location = new System.Drawing.Point( 8, 36 );
      this.lblAdditionalRecordField2Name.Name = "lblAdditionalRecordField2Name";
      this.lblAdditionalRecordField2Name.Size = new System.Drawing.Size( 117, 23 );
      this.lblAdditionalRecordField2Name.Text = "--- :";
      this.lblAdditionalRecordField2Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // txtAdditionalRecordField2Value
      // 
      this.txtAdditionalRecordField2Value.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.txtAdditionalRecordField2Value.Location = new System.Drawing.Point( 130, 32 );
      this.txtAdditionalRecordField2Value.MaxLength = 15;
      this.txtAdditionalRecordField2Value.Name = "txtAdditionalRecordField2Value";
      this.txtAdditionalRecordField2Value.Size = new System.Drawing.Size( 93, 26 );
      this.txtAdditionalRecordField2Value.TabIndex = 3;
      // 
      // lblAdditionalRecordField3Name
      // 
      this.lblAdditionalRecordField3Name.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.lblAdditionalRecordField3Name.ForeColor = TextColorLocked;
      this.lblAdditionalRecordField3Name.Location = new System.Drawing.Point( 8, 36 );
      this.lblAdditionalRecordField3Name.Name = "lblAdditionalRecordField3Name";
      this.lblAdditionalRecordField3Name.Size = new System.Drawing.Size( 117, 23 );
      this.lblAdditionalRecordField3Name.Text = "";
      this.lblAdditionalRecordField3Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblAdditionalRecordField3Value
      // 
      this.lblAdditionalRecordField3Value.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.lblAdditionalRecordField3Value.ForeColor = TextColorLocked;
      this.lblAdditionalRecordField3Value.Location = new System.Drawing.Point( 130, 36 );
      this.lblAdditionalRecordField3Value.Name = "lblAdditionalRecordField3Name";
      this.lblAdditionalRecordField3Value.Size = new System.Drawing.Size( 117, 23 );
      this.lblAdditionalRecordField3Value.Text = "";
      this.lblAdditionalRecordField3Value.TextAlign = System.Drawing.ContentAlignment.TopLeft;
      // 
      // buttonMinuss
      // 
      this.buttonMinuss.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.buttonMinuss.Location = new System.Drawing.Point( 42, 3 );
      this.buttonMinuss.Name = "buttonMinuss";
      this.buttonMinuss.Size = new System.Drawing.Size( 26, 26 );
      this.buttonMinuss.TabIndex = 0;
      this.buttonMinuss.Text = plussminuss.ToString();
      this.buttonMinuss.TabStop = false;
      this.buttonMinuss.Click += new System.EventHandler( buttonMinussClick );
      // 
      // pnlRecordGroupFields
      // 
      this.pnlRecordGroupFields.BackColor = System.Drawing.Color.SlateGray;
      this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupField2Name);
      this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupField1Name);
      this.pnlRecordGroupFields.Controls.Add(this.lblRecordGroupTitle);
      this.pnlRecordGroupFields.Controls.Add(this.txtRecordGroupField1Value);
      this.pnlRecordGroupFields.Controls.Add(this.txtRecordGroupField2Value);
      this.pnlRecordGroupFields.Location = new System.Drawing.Point( 3, 3 );
      this.pnlRecordGroupFields.Name = "pnlRecordGroupFields";
      this.pnlRecordGroupFields.Size = new System.Drawing.Size( 232, 94 );
      this.pnlRecordGroupFields.Visible = false;
      // 
      // lblRecordGroupField2Name
      // 
      this.lblRecordGroupField2Name.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.lblRecordGroupField2Name.ForeColor = TextColorNormal;
      this.lblRecordGroupField2Name.Location = new System.Drawing.Point( 8, 60 );
      this.lblRecordGroupField2Name.Name = "lblRecordGroupField2Name";
      this.lblRecordGroupField2Name.Size = new System.Drawing.Size( 98, 23 );
      this.lblRecordGroupField2Name.Text = "---";
      this.lblRecordGroupField2Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblRecordGroupField1Name
      // 
      this.lblRecordGroupField1Name.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.lblRecordGroupField1Name.ForeColor = TextColorNormal;
      this.lblRecordGroupField1Name.Location = new System.Drawing.Point( 8, 35 );
      this.lblRecordGroupField1Name.Name = "lblRecordGroupField1Name";
      this.lblRecordGroupField1Name.Size = new System.Drawing.Size( 98, 23 );
      this.lblRecordGroupField1Name.Text = "---";
      this.lblRecordGroupField1Name.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblRecordGroupTitle
      // 
      this.lblRecordGroupTitle.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Bold );
      this.lblRecordGroupTitle.ForeColor = TextColorNormal;
      this.lblRecordGroupTitle.Location = new System.Drawing.Point( 8, 4 );
      this.lblRecordGroupTitle.Name = "lblRecordGroupTitle";
      this.lblRecordGroupTitle.Size = new System.Drawing.Size( 215, 27 );
      this.lblRecordGroupTitle.Text = "Inventory with shelves";
      this.lblRecordGroupTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // txtRecordGroupField1Value
      // 
      this.txtRecordGroupField1Value.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.txtRecordGroupField1Value.Location = new System.Drawing.Point( 112, 33 );
      this.txtRecordGroupField1Value.MaxLength = 15;
      this.txtRecordGroupField1Value.Name = "txtRecordGroupField1Value";
      this.txtRecordGroupField1Value.Size = new System.Drawing.Size( 112, 26 );
      this.txtRecordGroupField1Value.TabIndex = 3;
      // 
      // txtRecordGroupField2Value
      // 
      this.txtRecordGroupField2Value.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
      this.txtRecordGroupField2Value.Location = new System.Drawing.Point( 112, 60 );
      this.txtRecordGroupField2Value.MaxLength = 15;
      this.txtRecordGroupField2Value.Name = "txtRecordGroupField2Value";
      this.txtRecordGroupField2Value.Size = new System.Drawing.Size( 112, 26 );
      this.txtRecordGroupField2Value.TabIndex = 4;
      // 
      // pnlItemInfo
      // 
      this.pnlItemInfo.BackColor = System.Drawing.Color.SlateGray;
      this.pnlItemInfo.Controls.Add(this.label2);
      this.pnlItemInfo.Controls.Add(this.lblOperatingModeName);
      this.pnlItemInfo.Controls.Add(this.lblItemCode);
      this.pnlItemInfo.Controls.Add(this.txtItemCode);
      this.pnlItemInfo.Controls.Add(this.lblItemPrice);
      this.pnlItemInfo.Controls.Add(this.label1);
      this.pnlItemInfo.Controls.Add(this.lblItemName);
      this.pnlItemInfo.Controls.Add(this.label3);
      this.pnlItemInfo.Controls.Add(this.lblItemUomName);
      this.pnlItemInfo.Controls.Add(this.lblItemUomCapacity);
      this.pnlItemInfo.Location = new System.Drawing.Point( 3, 3 );
      this.pnlItemInfo.Name = "pnlItemInfo";
      this.pnlItemInfo.Size = new System.Drawing.Size( 232, 200 );
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
      this.label2.ForeColor = TextColorNormal;
      this.label2.Location = new System.Drawing.Point( 3, 72 );
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size( 44, 22 );
      this.label2.Text = "Price:";
      // 
      // lblOperatingModeName
      // 
      this.lblOperatingModeName.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Bold );
      this.lblOperatingModeName.ForeColor = TextColorNormal;
      this.lblOperatingModeName.Location = new System.Drawing.Point( 8, 4 );
      this.lblOperatingModeName.Name = "lblOperatingModeName";
      this.lblOperatingModeName.Size = new System.Drawing.Size( 215, 22 );
      this.lblOperatingModeName.Text = "Inventory with shelves";
      this.lblOperatingModeName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // lblItemCode
      // 
      this.lblItemCode.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
      this.lblItemCode.ForeColor = TextColorNormal;
      this.lblItemCode.Location = new System.Drawing.Point( 3, 41 );
      this.lblItemCode.Name = "lblItemCode";
      this.lblItemCode.Size = new System.Drawing.Size( 42, 22 );
      this.lblItemCode.Text = "Code:";
      // 
      // txtItemCode
      // 
      this.txtItemCode.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
      this.txtItemCode.Location = new System.Drawing.Point( 46, 36 );
      this.txtItemCode.MaxLength = 128;
      this.txtItemCode.Name = "txtItemCode";
      this.txtItemCode.Size = new System.Drawing.Size( 178, 29 );
      this.txtItemCode.TabIndex = 3;
      // 
      // lblItemPrice
      // 
      this.lblItemPrice.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
      this.lblItemPrice.ForeColor = TextColorNormal;
      this.lblItemPrice.Location = new System.Drawing.Point( 46, 72 );
      this.lblItemPrice.Name = "lblItemPrice";
      this.lblItemPrice.Size = new System.Drawing.Size( 177, 26 );
      this.lblItemPrice.Text = "---";
      this.lblItemPrice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
      this.label1.ForeColor = TextColorNormal;
      this.label1.Location = new System.Drawing.Point( 3, 100 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 42, 22 );
      this.label1.Text = "Info:";
      // 
      // lblItemName
      // 
      this.lblItemName.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
      this.lblItemName.ForeColor = TextColorNormal;
      this.lblItemName.Location = new System.Drawing.Point( 46, 98 );
      this.lblItemName.Name = "lblItemName";
      this.lblItemName.Size = new System.Drawing.Size( 177, 68 );
      this.lblItemName.Text = "---";
      this.lblItemName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // label3
      // 
      this.label3.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
      this.label3.ForeColor = TextColorNormal;
      this.label3.Location = new System.Drawing.Point( 3, 172 );
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size( 42, 22 );
      this.label3.Text = "UOM:";
      // 
      // lblItemUomName
      // 
      this.lblItemUomName.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
      this.lblItemUomName.ForeColor = TextColorNormal;
      this.lblItemUomName.Location = new System.Drawing.Point( 46, 168 );
      this.lblItemUomName.Name = "lblItemUomName";
      this.lblItemUomName.Size = new System.Drawing.Size( 90, 26 );
      this.lblItemUomName.Text = "";
      this.lblItemUomName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // lblItemUomCapacity
      // 
      this.lblItemUomCapacity.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
      this.lblItemUomCapacity.ForeColor = TextColorLocked;
      this.lblItemUomCapacity.Location = new System.Drawing.Point( 143, 168 );
      this.lblItemUomCapacity.Name = "lblItemUomCapacity";
      this.lblItemUomCapacity.Size = new System.Drawing.Size( 80, 26 );
      this.lblItemUomCapacity.Text = "";
      this.lblItemUomCapacity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // DataEntryPanel_320x240_Color
      // 
      this.ClientSize = new System.Drawing.Size( 240, 271 );
      this.Controls.Add(this.pnlAdditionalRecordFields);
      this.Controls.Add(this.pnlItemInfo);
      this.Controls.Add(this.pnlRecordGroupFields);
      this.Controls.Add(this.pnlOperatingModeList);
      this.Name = "DataEntryPanel_320x240_Color";
      this.Text = "DataEntryPanel";
      this.pnlOperatingModeList.ResumeLayout( false );
      this.pnlAdditionalRecordFields.ResumeLayout( false );
      this.pnlRecordGroupFields.ResumeLayout( false );
      this.pnlItemInfo.ResumeLayout( false );
      this.ResumeLayout( false );
    }

    #endregion Windows Form Designer generated code

    /**
     * 
     * Constructor.
     * 
     */
    public DataEntryPanel_320x240_Color() {
      // The control fields stay null until this runs, so every property getter below would return
      // null without it.
      InitializeComponent();
    }

    /// <summary>
    /// Toggles a minus sign in the first additional field: with no hyphen anywhere it prefixes one,
    /// otherwise it strips every hyphen. For example "12" becomes "-12", "-12" becomes "12", and
    /// "1-2" also becomes "12".
    /// </summary>
    private void buttonMinussClick(object sender, EventArgs e) {
      if (this.txtAdditionalRecordField1Value.Text.IndexOf( "-" ) == -1) {
        this.txtAdditionalRecordField1Value.Text = this.txtAdditionalRecordField1Value.Text.Insert( 0, "-" );
      } else {
        this.txtAdditionalRecordField1Value.Text = this.txtAdditionalRecordField1Value.Text.Replace( "-", "" );
      }

      // Places the caret after the last character and gives the field focus so typing can continue
      // right after the click.
      this.txtAdditionalRecordField1Value.SelectionStart = this.txtAdditionalRecordField1Value.Text.Length;
      this.txtAdditionalRecordField1Value.Focus();
    }

    #region Protected and Public Member Functions

    #endregion Protected and Public Member Functions
    #region IDataEntryPanel implementation

    /**
     * 
     * The CF Panel.
     * 
     */
    #region IDataEntryPanel Members
    public Panel Control {
      // Returns this panel itself as the control to host.
      get { return this; }
    }
    #endregion

    /**
     * 
     * Item info.
     * 
     */
    #region IDataEntryPanel Members
    public Panel ItemInfoPanel {
      get { return pnlItemInfo; }
    }
    #endregion
    #region IDataEntryPanel Members
    public Label ItemInfoPanel_Title {
      get { return lblOperatingModeName; }
    }
    #endregion
    #region IDataEntryPanel Members
    public Label ItemInfoPanel_ItemCodeName {
      get { return lblItemCode; }
    }
    #endregion
    #region IDataEntryPanel Members
    public TextBox ItemInfoPanel_ItemCode {
      get { return txtItemCode; }
    }
    #endregion
    #region IDataEntryPanel Members
    public Label ItemInfoPanel_ItemName {
      get { return lblItemName; }
    }
    #endregion
    #region IDataEntryPanel Members
    public Label ItemInfoPanel_ItemPrice {
      get { return lblItemPrice; }
    }
    #endregion
    /**
     * 
     * Additional record field info.
     * 
     */
    #region IDataEntryPanel Members
    public Panel AdditionalRecordFieldPanel {
      get { return pnlAdditionalRecordFields; }
    }
    #endregion
    #region IDataEntryPanel Members
    public Label AdditionalRecordFieldPanel_Field1Name {
      get { return lblAdditionalRecordField1Name; }
    }
    #endregion
    #region IDataEntryPanel Members
    public TextBox AdditionalRecordFieldPanel_Field1Value {
      get { return txtAdditionalRecordField1Value; }
    }
    #endregion
    #region IDataEntryPanel Members
    public Label AdditionalRecordFieldPanel_Field2Name {
      get { return lblAdditionalRecordField2Name; }
    }
    #endregion
    #region IDataEntryPanel Members
    public TextBox AdditionalRecordFieldPanel_Field2Value {
      get { return txtAdditionalRecordField2Value; }
    }
    #endregion
    /**
     * 
     * Additional record field colors.
     * 
     */
    #region IDataEntryPanel Members
    public Color TextColorNormal {
      get { return System.Drawing.Color.White; }
    }
    #endregion
    #region IDataEntryPanel Members
    /// <summary>
    /// Silver marks fields set up as locked: the third additional field's name and value labels and
    /// the UOM capacity label get it from the start.
    /// </summary>
    public Color TextColorLocked {
      get { return System.Drawing.Color.Silver; }
    }
    #endregion
    /**
     * 
     * Record group fields.
     * 
     */
    #region IDataEntryPanel Members
    public bool ExclusiveRecordGroupFieldEdit {
      get { return true; }
    }
    #endregion
    #region IDataEntryPanel Members
    public Panel RecordGroupFieldPanel {
      // Also hidden at start and placed at 3,3, in the same area as the item info panel.
      get { return pnlRecordGroupFields; }
    }
    #endregion
    #region IDataEntryPanel Members
    public Label RecordGroupFieldPanel_Title {
      get { return lblRecordGroupTitle; }
    }
    #endregion
    #region IDataEntryPanel Members
    public Label RecordGroupFieldPanel_Field1Name {
      get { return lblRecordGroupField1Name; }
    }
    #endregion
    #region IDataEntryPanel Members
    public TextBox RecordGroupFieldPanel_Field1Value {
      get { return txtRecordGroupField1Value; }
    }
    #endregion
    #region IDataEntryPanel Members
    public Label RecordGroupFieldPanel_Field2Name {
      get { return lblRecordGroupField2Name; }
    }
    #endregion
    #region IDataEntryPanel Members
    public TextBox RecordGroupFieldPanel_Field2Value {
      get { return txtRecordGroupField2Value; }
    }
    #endregion
    /**
     * 
     * Operating mode list.
     * 
     */
    #region IDataEntryPanel Members
    public Panel OperatingModePanel {
      // Starts hidden; a caller must set Visible on this panel to show the mode list in the item
      // info area.
      get { return pnlOperatingModeList; }
    }
    #endregion
    #region IDataEntryPanel Members
    public ListBox OperatingModePanel_List {
      get { return lstOperatingModes; }
    }
    #endregion
    #region IDataEntryPanelEx Members
    public Label ItemInfoPanel_ItemUomName {
      get { return lblItemUomName; }
    }
    #endregion
    #region IDataEntryPanelEx Members
    public Label ItemInfoPanel_ItemUomCapacity {
      get { return lblItemUomCapacity; }
    }
    #endregion
    #region IDataEntryPanelEx Members
    public Label AdditionalRecordFieldPanel_Field3Name {
      get { return lblAdditionalRecordField3Name; }
    }
    #endregion
    #region IDataEntryPanelEx Members
    public Label AdditionalRecordFieldPanel_Field3Value {
      get { return lblAdditionalRecordField3Value; }
    }
    #endregion
    #region IDataEntryPanelEx Members
    public Button AdditionalRecordFieldPanel_Button {
      // The ± button at 42,3 in the additional panel. Its Click handler is already wired to
      // buttonMinussClick, so callers only need to show, hide or move it.
      get { return this.buttonMinuss; }
    }
    #endregion
    #endregion IDataEntryPanel implementation
  }
}
