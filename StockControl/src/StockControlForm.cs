/*
 * Main form tying together three skin panels chosen by device model: data entry, record viewer and
 * data exchange progress. Load connects the database, seeds MemoryCache with inventory quantities
 * and calls LoadSkin to add the panels and wire their helper classes. The data entry panel's
 * Visible flag and the viewer panel's Visible flag act as the current screen. Keys flow from the
 * helpers through DataEntry_KeyPressed to Application_KeyPressed, which switches screens or closes
 * the form. A timer polls DataExchange, whose events hide the active screen during a transfer and
 * restore it afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
	public partial class StockControlForm : Form
	{
		#region Constructor

		public StockControlForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Resize and GotFocus both go to Application_GotFocus, so the active screen's control gets
		/// the focus back after the window changes.
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(240, 267);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.WindowState = FormWindowState.Maximized;
			this.Resize += new EventHandler(Application_GotFocus);
			this.Closing += new CancelEventHandler(StockControlForm_Closing);
			this.GotFocus += new EventHandler(Application_GotFocus);
			this.Load += new EventHandler(StockControlForm_Load);
		}

		#endregion

		#region Application

		/// <summary>
		/// A non-maximum screen resolution adds a suffix; for example, name "Stock" and version
		/// "1.0" give "Stock v1.0" or "Stock v1.0 Demo".
		/// </summary>
		private static string BuildFormCaption()
		{
			string caption = AppController.AppName + " v" + AppController.AppVersion;
			if (!ScreenResolution.IsMaxResolution)
			{
				caption += " Demo";
			}
			return caption;
		}

		/// <summary>
		/// Each stored inventory record puts its Field2 quantity under its Field1 item code.
		/// AddRecord and record deletion later put positive or negated quantities, and ShowTotal
		/// reads the figure back. A Field2 that is not a decimal makes Convert throw and stops the
		/// load.
		/// </summary>
		private static void LoadRecordDatabase()
		{
			foreach (Record record in RecordTable.GetRecords())
			{
				if (record.Type == OperatingMode_Inventory.RecordTypeString)
				{
					MemoryCache.Put(record.Field1, Convert.ToDecimal(record.Field2));
				}
			}
		}

		/// <summary>
		/// UnloadSkin runs first so a repeated load removes the previous panels.
		/// DataExchange_Initialize must precede DataExchange_Start because it creates the timer
		/// that Start enables. The current mode is set last, once the data entry helpers that
		/// OperatingModeChanged uses exist.
		/// </summary>
		private void LoadSkin(string deviceModel)
		{
			UnloadSkin();
			DataEntry_Initialize(SkinManager.GetDataEntryPanel(deviceModel));
			RecordViewer_Initialize(SkinManager.GetRecordViewerPanel(deviceModel));
			DataExchange_Initialize(SkinManager.GetDataExchangePanel(deviceModel));
			DataExchange_Start();
			DataEntry_Activate();
			OperatingModes.Current = OperatingModes.List[0];
		}

		/// <summary>
		/// Each step checks its own field or started flag, so this is harmless when nothing is
		/// loaded, as on the first LoadSkin.
		/// </summary>
		private void UnloadSkin()
		{
			DataEntry_Deinitialize();
			RecordViewer_Deinitialize();
			DataExchange_Stop();
			DataExchange_Deinitialize();
		}

		/// <summary>
		/// The form stays hidden while a separate InitializationForm reports each step. The finally
		/// block closes that form even when a step throws; the rest of Load is then skipped,
		/// initialized stays false, and the focus and key handlers do nothing. A missing scanner
		/// only produces a warning. appKeys must be set before LoadSkin because
		/// RecordViewer_Initialize reads appKeys.RecordViewer.
		/// </summary>
		private void StockControlForm_Load(object sender, EventArgs e)
		{
			this.Hide();
			initializationForm = new InitializationForm();
			initializationForm.Show();
			try
			{
				initializationForm.InitializationAction = "Initializing device ...";
				if (!Device.HasScanner)
				{
					MessageBox.Show("Scanner initialization failed", this.Text);
				}
				initializationForm.InitializationAction = "Connecting to database ...";
				Database.Connect();
				initializationForm.InitializationAction = "Loading database ...";
				LoadRecordDatabase();
				initializationForm.InitializationAction = "Initializing UI ...";
				appKeys = ApplicationKeys.Get(Device.DeviceInfo.Model);
				LoadSkin(Device.DeviceInfo.Model);
			}
			finally
			{
				initializationForm.Close();
				initializationForm = null;
			}
			this.Text = BuildFormCaption();
			this.Show();
			this.BringToFront();
			// The mode's first field could not take the focus while the form was hidden.
			OperatingModeChanged();
			initialized = true;
		}

		/// <summary>
		/// Releases the skin, the database connection and the scanner and beeper, without
		/// cancelling the close.
		/// </summary>
		private void StockControlForm_Closing(object sender, CancelEventArgs e)
		{
			UnloadSkin();
			Database.Disconnect();
			if (Device.HasScanner)
			{
				Device.Scanner.Dispose();
			}
			if (Device.HasBeeper)
			{
				Device.Beeper.Dispose();
			}
		}

		/// <summary>
		/// Data entry gets back its last focused control, and the viewer gets its key catcher.
		/// </summary>
		private void Application_GotFocus(object sender, EventArgs e)
		{
			if (!initialized) return;

			if (DataEntryMode)
			{
				DataEntry_Focus();
			}
			if (RecordViewerMode)
			{
				RecordViewer.Focus();
			}
		}

		/// <summary>
		/// Each screen-switch key works only on the screen it leaves, while both exit keys work on
		/// either. All keys are ignored until Load has finished.
		/// </summary>
		private void Application_KeyPressed(Keys keyCode)
		{
			if (!initialized) return;

			if (DataEntryMode && keyCode == appKeys.SwitchToRecordViewer)
			{
				SwitchToRecordViewer();
				return;
			}
			if (RecordViewerMode && keyCode == appKeys.SwitchToDataEntry)
			{
				SwitchToDataEntry();
				return;
			}
			if (keyCode == appKeys.ExitApplication || keyCode == appKeys.ExitApplicationAlt)
			{
				Close();
			}
		}

		private void SwitchToDataEntry()
		{
			RecordViewer.Disactivate();
			DataEntry_Activate();
		}

		private void SwitchToRecordViewer()
		{
			DataEntry_Disactivate();
			RecordViewer.Activate();
		}

		/// <summary>
		/// An empty box first receives the field's default, so the default is what gets checked and
		/// later stored. On a bad value the method shows a message, focuses the box and returns
		/// false.
		/// </summary>
		private static bool CheckFieldValue(TextBox field, FieldInfo fieldInfo)
		{
			if (field.Text == "")
			{
				field.Text = fieldInfo.DefaultValue;
			}
			if (!FieldValueChecker.Check(fieldInfo, field.Text))
			{
				MessageBox.Show("Field '" + fieldInfo.Name + "' has a bad value", "Error");
				field.Focus();
				return false;
			}
			return true;
		}

		#endregion

		#region Data entry

		/// <summary>
		/// Throws when no skin is loaded; code that can run without a skin tests the dataEntryPanel
		/// field directly instead.
		/// </summary>
		private IDataEntryPanel DataEntryPanel
		{
			get
			{
				if (dataEntryPanel == null)
				{
					throw new ApplicationException("Inconsistent application state.");
				}
				return dataEntryPanel;
			}
		}

		/// <summary>
		/// Builds two DataEntryPanelLogic helpers and the mode list. The additional-field helper
		/// has no header, and the record group helper uses the panel title. Helper keys go to
		/// DataEntry_KeyPressed, but the mode list goes straight to Application_KeyPressed, so mode
		/// hotkeys are not handled while choosing a mode. The GotFocus hooks record the last
		/// focused control for DataEntry_Focus and for routing scans.
		/// </summary>
		private void DataEntry_Initialize(IDataEntryPanel panel)
		{
			dataEntryPanel = panel;
			dataEntryPanel.Control.Visible = false;
			this.Controls.Add(dataEntryPanel.Control);
			OperatingModes.OperatingModeChanged += new SimpleHandler(OperatingModeChanged);
			if (Device.HasScanner)
			{
				Device.Scanner.DataScanned += new DataScannedHandler(DataEntry_DataScanned);
				Device.Scanner.Enable();
			}
			DataEntryPanel.ItemInfoPanel_ItemCode.KeyDown += new KeyEventHandler(txtItemCode_KeyDown);

			additionalRecordFieldPanel = new DataEntryPanelLogic(
				DataEntryPanel.AdditionalRecordFieldPanel,
				null,
				DataEntryPanel.AdditionalRecordFieldPanel_Field1Name,
				DataEntryPanel.AdditionalRecordFieldPanel_Field2Name,
				DataEntryPanel.AdditionalRecordFieldPanel_Field1Value,
				DataEntryPanel.AdditionalRecordFieldPanel_Field2Value);
			additionalRecordFieldPanel.InfoEntryCompleted += new SimpleHandler(AdditionalInfo_OnInfoEntryCompleted);
			additionalRecordFieldPanel.InfoEntryCanceled += new SimpleHandler(AdditionalInfo_OnInfoEntryCanceled);
			additionalRecordFieldPanel.KeyPressed += new KeyPressedHandler(DataEntry_KeyPressed);

			recordGroupFieldPanel = new DataEntryPanelLogic(
				DataEntryPanel.RecordGroupFieldPanel,
				DataEntryPanel.RecordGroupFieldPanel_Title,
				DataEntryPanel.RecordGroupFieldPanel_Field1Name,
				DataEntryPanel.RecordGroupFieldPanel_Field2Name,
				DataEntryPanel.RecordGroupFieldPanel_Field1Value,
				DataEntryPanel.RecordGroupFieldPanel_Field2Value);
			recordGroupFieldPanel.InfoEntryCompleted += new SimpleHandler(RecordGroupInfo_OnInfoEntryCompleted);
			recordGroupFieldPanel.InfoEntryCanceled += new SimpleHandler(RecordGroupInfo_OnInfoEntryCanceled);
			recordGroupFieldPanel.KeyPressed += new KeyPressedHandler(DataEntry_KeyPressed);

			operatingModeList = new OperatingModeListLogic(DataEntryPanel.OperatingModePanel, DataEntryPanel.OperatingModePanel_List);
			operatingModeList.KeyPressed += new KeyPressedHandler(Application_KeyPressed);
			operatingModeList.OperatingModeSelected += new OperatingModeSelectedHandler(DataEntry_OperatingModeSelected);
			operatingModeList.SelectionCanceled += new SimpleHandler(DataEntry_ReturnToRecordInfoEntry);

			DataEntryPanel.ItemInfoPanel_ItemCode.GotFocus += new EventHandler(Control_GotFocus);
			DataEntryPanel.AdditionalRecordFieldPanel_Field1Value.GotFocus += new EventHandler(Control_GotFocus);
			DataEntryPanel.AdditionalRecordFieldPanel_Field2Value.GotFocus += new EventHandler(Control_GotFocus);
			DataEntryPanel.RecordGroupFieldPanel_Field1Value.GotFocus += new EventHandler(Control_GotFocus);
			DataEntryPanel.RecordGroupFieldPanel_Field2Value.GotFocus += new EventHandler(Control_GotFocus);
			DataEntryPanel.OperatingModePanel_List.GotFocus += new EventHandler(Control_GotFocus);
		}

		/// <summary>
		/// Removing a freshly built delegate works because delegates compare by target and method.
		/// lastActiveControl is cleared so that focus is never sent to a control of a removed
		/// panel.
		/// </summary>
		private void DataEntry_Deinitialize()
		{
			if (Device.HasScanner)
			{
				Device.Scanner.Disable();
				Device.Scanner.DataScanned -= new DataScannedHandler(DataEntry_DataScanned);
			}
			OperatingModes.OperatingModeChanged -= new SimpleHandler(OperatingModeChanged);
			if (dataEntryPanel != null)
			{
				this.Controls.Remove(DataEntryPanel.Control);
				dataEntryPanel = null;
			}
			additionalRecordFieldPanel = null;
			recordGroupFieldPanel = null;
			operatingModeList = null;
			lastActiveControl = null;
		}

		/// <summary>
		/// The panel's visibility is the mode flag; this is false when no skin is loaded.
		/// </summary>
		private bool DataEntryMode
		{
			get
			{
				if (dataEntryPanel == null) return false;
				return DataEntryPanel.Control.Visible;
			}
		}

		private void DataEntry_Activate()
		{
			DataEntryPanel.Control.Show();
			DataEntry_Focus();
		}

		private void DataEntry_Disactivate()
		{
			DataEntryPanel.Control.Hide();
		}

		/// <summary>
		/// Until a tracked control has had the focus once, this does nothing.
		/// </summary>
		private void DataEntry_Focus()
		{
			if (lastActiveControl != null)
			{
				lastActiveControl.Focus();
			}
		}

		private void Control_GotFocus(object sender, EventArgs e)
		{
			lastActiveControl = (Control)sender;
		}

		/// <summary>
		/// Up and Down move the focus backward and forward by simulating Tab and Shift+Tab; any
		/// other unhandled key goes to Application_KeyPressed.
		/// </summary>
		private void DataEntry_KeyPressed(Keys keyCode)
		{
			if (keyCode == appKeys.DataEntry.PrevOperatingMode)
			{
				OperatingModes.Prev();
				return;
			}
			if (keyCode == appKeys.DataEntry.NextOperatingMode)
			{
				OperatingModes.Next();
				return;
			}
			if (keyCode == appKeys.DataEntry.SelectOperatingMode)
			{
				SelectOperatingMode();
				return;
			}
			if (keyCode == appKeys.DataEntry.EditRecordGroupInfo)
			{
				SwitchToRecordGroupInfoEntry();
				return;
			}
			if (keyCode == Keys.Up)
			{
				Keyboard.ShiftTab();
				return;
			}
			if (keyCode == Keys.Down)
			{
				Keyboard.Tab();
				return;
			}
			Application_KeyPressed(keyCode);
		}

		/// <summary>
		/// Scans land only in the item code box or a record group box. The text is replaced and
		/// Enter is simulated, which runs that box's Return handling as if typed. Scans while an
		/// additional field or the mode list has focus are ignored.
		/// </summary>
		private void DataEntry_DataScanned(string data)
		{
			if (!DataEntryMode) return;

			if (lastActiveControl == DataEntryPanel.ItemInfoPanel_ItemCode ||
				lastActiveControl == DataEntryPanel.RecordGroupFieldPanel_Field1Value ||
				lastActiveControl == DataEntryPanel.RecordGroupFieldPanel_Field2Value)
			{
				lastActiveControl.Text = data;
				Keyboard.Enter();
			}
		}

		/// <summary>
		/// An exclusive skin swaps whole panels, showing either item entry or group entry. A shared
		/// skin keeps both on screen and toggles Enabled instead, here disabling the group boxes.
		/// </summary>
		private void SwitchToRecordInfoEntry()
		{
			if (DataEntryPanel.ExclusiveRecordGroupFieldEdit)
			{
				recordGroupFieldPanel.Visible = false;
				additionalRecordFieldPanel.Visible = true;
				DataEntryPanel.ItemInfoPanel.Visible = true;
			}
			else
			{
				recordGroupFieldPanel.Readonly = true;
				additionalRecordFieldPanel.Readonly = false;
				ItemInfo_Readonly = false;
			}
			DataEntryPanel.ItemInfoPanel_ItemCode.Focus();
		}

		/// <summary>
		/// Does nothing for modes without record groups. The current group values are saved so that
		/// Escape can restore them, then the boxes are cleared for new entry.
		/// </summary>
		private void SwitchToRecordGroupInfoEntry()
		{
			if (!OperatingModes.Current.HasRecordGroups) return;

			if (DataEntryPanel.ExclusiveRecordGroupFieldEdit)
			{
				DataEntryPanel.ItemInfoPanel.Visible = false;
				additionalRecordFieldPanel.Visible = false;
				recordGroupFieldPanel.Visible = true;
			}
			else
			{
				ItemInfo_Readonly = true;
				additionalRecordFieldPanel.Readonly = true;
			}
			recordGroupInfoValues = recordGroupFieldPanel.Values;
			recordGroupFieldPanel.Clear();
			recordGroupFieldPanel.Activate();
		}

		/// <summary>
		/// Rebuilds the screen for OperatingModes.Current by clearing item info and re-labelling
		/// both helpers. Entry starts with the record group when the mode has groups, else with the
		/// item code.
		/// </summary>
		private void OperatingModeChanged()
		{
			DataEntryPanel.ItemInfoPanel.Visible = true;
			DataEntryPanel.ItemInfoPanel_Title.Text = OperatingModes.Current.Name;
			DataEntry_Clear();
			additionalRecordFieldPanel.Initialize("", OperatingModes.Current.AdditionalRecordFields);
			additionalRecordFieldPanel.Visible = OperatingModes.Current.HasAdditionalRecordFields;
			recordGroupFieldPanel.Initialize(OperatingModes.Current.RecordGroupName, OperatingModes.Current.RecordGroupFields);
			recordGroupFieldPanel.Visible = OperatingModes.Current.HasRecordGroups;
			if (OperatingModes.Current.HasRecordGroups)
			{
				SwitchToRecordGroupInfoEntry();
				return;
			}
			SwitchToRecordInfoEntry();
		}

		private bool ItemInfo_Readonly
		{
			get
			{
				return !DataEntryPanel.ItemInfoPanel_ItemCode.Enabled;
			}
			set
			{
				DataEntryPanel.ItemInfoPanel_ItemCode.Enabled = !value;
			}
		}

		/// <summary>
		/// Escape starts a new record. On Return, the trimmed code is looked up, and an empty code
		/// does nothing.
		/// </summary>
		private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				StartNewRecord();
				return;
			}
			if (e.KeyCode == Keys.Return)
			{
				string itemCode = DataEntryPanel.ItemInfoPanel_ItemCode.Text.Trim();
				if (itemCode != "")
				{
					Item item = ItemTable.GetItemByCode(itemCode);
					// Only a UomItem can be locked; for other items and unknown codes this is
					// false.
					bool locked = item is UomItem && ((UomItem)item).Locked;
					// Doubling '&' keeps it literal in the label, where a single '&' marks a
					// mnemonic.
					DataEntryPanel.ItemInfoPanel_ItemName.Text = item != null ? item.Name.Replace("&", "&&") : "Not found";
					DataEntryPanel.ItemInfoPanel_ItemPrice.Text = item != null ? item.Price.ToString("N") : "---";
					if (locked)
					{
						DataEntryPanel.ItemInfoPanel_ItemName.Text += "\r\n(LOCKED)";
					}
					DataEntryPanel.ItemInfoPanel_ItemName.ForeColor = locked ? DataEntryPanel.TextColorLocked : DataEntryPanel.TextColorNormal;
					DataEntryPanel.ItemInfoPanel_ItemPrice.ForeColor = locked ? DataEntryPanel.TextColorLocked : DataEntryPanel.TextColorNormal;
					if (DataEntryPanel is IDataEntryPanelEx)
					{
						ShowTotal((IDataEntryPanelEx)DataEntryPanel, itemCode);
						ShowInventorySpecificInfo((IDataEntryPanelEx)DataEntryPanel, item, locked);
					}
					// Modes with additional fields continue in that panel, and others add the
					// record at once. An unknown or locked item beeps when a beeper exists. With a
					// UomItemTableRecord item table it also hides the panel and blocks entry;
					// otherwise entry continues.
					if (OperatingModes.Current.HasAdditionalRecordFields)
					{
						if (item == null || locked)
						{
							if (Device.HasBeeper)
							{
								Device.Beeper.Beep(1000, 600);
							}
						}
						if (ItemTable.ItemRecordType == typeof(UomItemTableRecord))
						{
							if (item == null || locked)
							{
								additionalRecordFieldPanel.Visible = false;
								return;
							}
						}
						additionalRecordFieldPanel.Visible = true;
						additionalRecordFieldPanel.Activate();
						return;
					}
					AddRecord();
				}
				return;
			}
			// Keys other than Escape and Return go to the data entry key handling.
			DataEntry_KeyPressed(e.KeyCode);
		}

		private void ShowInventorySpecificInfo(IDataEntryPanelEx panel, Item item, bool locked)
		{
			if (item == null) return;

			// Items that are not a UomItem get empty strings. UomCapacity is shown with up to two
			// decimals, e.g. 12.5 as "x 12.5".
			string uomId = item is UomItem ? ((UomItem)item).UomId.ToString() : "";
			string uomName = item is UomItem ? ((UomItem)item).UomName : "";
			string uomCapacity = item is UomItem ? String.Format("x {0:0.##}", ((UomItem)item).UomCapacity) : "";
			if (OperatingModes.Current is OperatingMode_Inventory)
			{
				// In inventory mode the item's UOM id is prefilled into the second additional
				// field.
				DataEntryPanel.AdditionalRecordFieldPanel_Field2Value.Text = uomId;
			}
			panel.ItemInfoPanel_ItemUomName.ForeColor = locked ? DataEntryPanel.TextColorLocked : DataEntryPanel.TextColorNormal;
			panel.ItemInfoPanel_ItemUomName.Text = uomName;
			panel.ItemInfoPanel_ItemUomCapacity.Text = uomCapacity;
			if (OperatingModes.Current is OperatingMode_Inventory ||
				OperatingModes.Current is OperatingMode_InventoryWithShelves ||
				OperatingModes.Current is OperatingMode_InventoryWithShelvesAndRows ||
				OperatingModes.Current is OperatingMode_AssetInventory ||
				OperatingModes.Current is OperatingMode_AcceptanceOfGoods)
			{
				panel.AdditionalRecordFieldPanel_Button.Visible = true;
			}
		}

		private static void ShowTotal(IDataEntryPanelEx panel, string itemCode)
		{
			if (OperatingModes.Current is OperatingMode_Inventory)
			{
				// The cached total for the code, defaulting to 0, is shown with up to four
				// decimals, e.g. 2.5 as "2.5" and 3 as "3".
				decimal total = MemoryCache.Get(itemCode, 0m);
				panel.AdditionalRecordFieldPanel_Field3Name.Text = "Total:";
				panel.AdditionalRecordFieldPanel_Field3Value.Text = total.ToString("0.####");
				panel.AdditionalRecordFieldPanel_Field3Name.Visible = true;
				panel.AdditionalRecordFieldPanel_Field3Value.Visible = true;
			}
		}

		private void AdditionalInfo_OnInfoEntryCompleted()
		{
			AddRecord();
		}

		/// <summary>
		/// Visibility is reset from the mode because the Return handler may have hidden the panel;
		/// the focus then returns to the item code.
		/// </summary>
		private void AdditionalInfo_OnInfoEntryCanceled()
		{
			additionalRecordFieldPanel.Visible = OperatingModes.Current.HasAdditionalRecordFields;
			DataEntryPanel.ItemInfoPanel_ItemCode.Focus();
		}

		private void RecordGroupInfo_OnInfoEntryCompleted()
		{
			OperatingModes.Current.StartRecordGroup(recordGroupFieldPanel.Values);
			SwitchToRecordInfoEntry();
		}

		private void RecordGroupInfo_OnInfoEntryCanceled()
		{
			// Restores the group values saved when group entry began, so a cancel leaves the
			// previous group unchanged.
			recordGroupFieldPanel.Values = recordGroupInfoValues;
			SwitchToRecordInfoEntry();
		}

		/// <summary>
		/// Remembers whether exclusive group entry was on screen, and which control had the focus,
		/// so that a cancelled choice can restore both.
		/// </summary>
		private void SelectOperatingMode()
		{
			wasInExclusiveRecordGroupInfoEdit = DataEntryPanel.ExclusiveRecordGroupFieldEdit && recordGroupFieldPanel.Visible;
			controlToFocusOnReturn = lastActiveControl;
			DataEntryPanel.ItemInfoPanel.Visible = false;
			additionalRecordFieldPanel.Visible = false;
			recordGroupFieldPanel.Visible = false;
			operatingModeList.Activate();
		}

		private void DataEntry_OperatingModeSelected(OperatingMode mode)
		{
			operatingModeList.Disactivate();
			OperatingModes.Current = mode;
		}

		/// <summary>
		/// After exclusive group entry, only the group panel comes back. Otherwise the item and
		/// additional panels return, plus the group panel when the skin is shared.
		/// </summary>
		private void DataEntry_ReturnToRecordInfoEntry()
		{
			operatingModeList.Disactivate();
			if (!wasInExclusiveRecordGroupInfoEdit)
			{
				DataEntryPanel.ItemInfoPanel.Visible = true;
				additionalRecordFieldPanel.Visible = true;
			}
			if (wasInExclusiveRecordGroupInfoEdit || !DataEntryPanel.ExclusiveRecordGroupFieldEdit)
			{
				recordGroupFieldPanel.Visible = true;
			}
			if (controlToFocusOnReturn != null)
			{
				controlToFocusOnReturn.Focus();
			}
		}

		/// <summary>
		/// The item code must be non-empty. The field name for the error message is the code label
		/// minus its trailing colon, e.g. "Code:" gives "Code". The record holds the item code and
		/// both additional values. In inventory mode the first additional value is put into
		/// MemoryCache and must convert to decimal. Without additional fields, the code stays
		/// selected so the next typed or scanned code replaces it.
		/// </summary>
		private void AddRecord()
		{
			string itemCodeName = DataEntryPanel.ItemInfoPanel_ItemCodeName.Text;
			if (!CheckFieldValue(DataEntryPanel.ItemInfoPanel_ItemCode, new FieldInfo(itemCodeName.TrimEnd(':'), FieldValueType.NotEmpty)))
			{
				return;
			}
			if (OperatingModes.Current.HasAdditionalRecordFields && !additionalRecordFieldPanel.CheckFieldValues())
			{
				return;
			}
			OperatingModes.Current.AddRecord(new string[]
				{
					DataEntryPanel.ItemInfoPanel_ItemCode.Text,
					DataEntryPanel.AdditionalRecordFieldPanel_Field1Value.Text,
					DataEntryPanel.AdditionalRecordFieldPanel_Field2Value.Text
				});
			if (OperatingModes.Current.RecordType == OperatingMode_Inventory.RecordTypeString)
			{
				MemoryCache.Put(DataEntryPanel.ItemInfoPanel_ItemCode.Text, Convert.ToDecimal(DataEntryPanel.AdditionalRecordFieldPanel_Field1Value.Text));
			}
			if (OperatingModes.Current.HasAdditionalRecordFields)
			{
				StartNewRecord();
				return;
			}
			DataEntryPanel.ItemInfoPanel_ItemCode.SelectAll();
		}

		/// <summary>
		/// The quantity, UOM and button parts exist only on skins implementing IDataEntryPanelEx,
		/// so they are reset only there.
		/// </summary>
		private void DataEntry_Clear()
		{
			DataEntryPanel.ItemInfoPanel_ItemCode.Text = "";
			DataEntryPanel.ItemInfoPanel_ItemName.Text = DataEntryPanel.ItemInfoPanel_ItemPrice.Text = "---";
			DataEntryPanel.ItemInfoPanel_ItemName.ForeColor = DataEntryPanel.TextColorNormal;
			DataEntryPanel.ItemInfoPanel_ItemPrice.ForeColor = DataEntryPanel.TextColorNormal;
			if (DataEntryPanel is IDataEntryPanelEx)
			{
				IDataEntryPanelEx panelEx = (IDataEntryPanelEx)DataEntryPanel;
				panelEx.ItemInfoPanel_ItemUomName.ForeColor = DataEntryPanel.TextColorNormal;
				panelEx.ItemInfoPanel_ItemUomName.Text = "";
				panelEx.ItemInfoPanel_ItemUomCapacity.Text = "";
				panelEx.AdditionalRecordFieldPanel_Field3Name.Text = "";
				panelEx.AdditionalRecordFieldPanel_Field3Value.Text = "";
				panelEx.AdditionalRecordFieldPanel_Field3Name.Visible = false;
				panelEx.AdditionalRecordFieldPanel_Field3Value.Visible = false;
				panelEx.AdditionalRecordFieldPanel_Button.Visible = false;
			}
		}

		/// <summary>
		/// The additional boxes are cleared only for modes that use them, and the item code gets
		/// the focus for the next entry.
		/// </summary>
		private void StartNewRecord()
		{
			DataEntry_Clear();
			if (OperatingModes.Current.HasAdditionalRecordFields)
			{
				additionalRecordFieldPanel.Clear();
				additionalRecordFieldPanel.Visible = true;
			}
			DataEntryPanel.ItemInfoPanel_ItemCode.Focus();
		}

		#endregion

		#region Record viewer

		/// <summary>
		/// Throws when no skin is loaded; RecordViewerMode tests the field directly instead.
		/// </summary>
		private RecordViewerLogic RecordViewer
		{
			get
			{
				if (recordViewer == null)
				{
					throw new ApplicationException("Inconsistent application state.");
				}
				return recordViewer;
			}
		}

		private IRecordViewerPanel RecordViewerPanel
		{
			get
			{
				if (recordViewerPanel == null)
				{
					throw new ApplicationException("Inconsistent application state.");
				}
				return recordViewerPanel;
			}
		}

		/// <summary>
		/// appKeys must already be loaded, since the viewer takes its paging and delete keys from
		/// appKeys.RecordViewer.
		/// </summary>
		private void RecordViewer_Initialize(IRecordViewerPanel panel)
		{
			recordViewerPanel = panel;
			RecordViewerPanel.Control.Visible = false;
			this.Controls.Add(RecordViewerPanel.Control);
			recordViewer = new RecordViewerLogic(
				RecordViewerPanel.Control,
				RecordViewerPanel.RecordType,
				RecordViewerPanel.RecordNumber,
				RecordViewerPanel.RecordField1Name,
				RecordViewerPanel.RecordField1Value,
				RecordViewerPanel.RecordField2Name,
				RecordViewerPanel.RecordField2Value,
				RecordViewerPanel.RecordField3Name,
				RecordViewerPanel.RecordField3Value,
				RecordViewerPanel.RecordField4Name,
				RecordViewerPanel.RecordField4Value,
				appKeys.RecordViewer);
			RecordViewer.KeyPressed += new KeyPressedHandler(Application_KeyPressed);
		}

		private void RecordViewer_Deinitialize()
		{
			if (recordViewerPanel != null)
			{
				this.Controls.Remove(RecordViewerPanel.Control);
				recordViewerPanel = null;
			}
			recordViewer = null;
		}

		private bool RecordViewerMode
		{
			get
			{
				if (recordViewerPanel == null) return false;
				return RecordViewerPanel.Control.Visible;
			}
		}

		#endregion

		#region Data exchange

		private IDataExchangePanel DataExchangePanel
		{
			get
			{
				if (dataExchangePanel == null)
				{
					throw new ApplicationException("Inconsistent application state.");
				}
				return dataExchangePanel;
			}
		}

		private void DataExchange_Initialize(IDataExchangePanel panel)
		{
			dataExchangePanel = panel;
			DataExchangePanel.Control.Visible = false;
			this.Controls.Add(DataExchangePanel.Control);
			// Polls every 200 ms, but Tick is hooked and the timer enabled only by
			// DataExchange_Start.
			dataExchangeTimer = new Timer();
			dataExchangeTimer.Interval = 200;
		}

		private void DataExchange_Deinitialize()
		{
			if (dataExchangeTimer != null)
			{
				DataExchange_Stop();
				dataExchangeTimer = null;
			}
			if (dataExchangePanel != null)
			{
				this.Controls.Remove(DataExchangePanel.Control);
				dataExchangePanel = null;
			}
		}

		/// <summary>
		/// The dataExchangeStarted flag makes Start and Stop repeatable without adding or removing
		/// the handlers twice.
		/// </summary>
		private void DataExchange_Start()
		{
			if (dataExchangeStarted) return;

			DataExchange.RequestFolder = AppController.AppFolderOnPermanentStorage;
			DataExchange.Started += new DataExchangeStartedHandler(OnDataExchangeStarted);
			DataExchange.Finished += new DataExchangeFinishedHandler(OnDataExchangeFinished);
			DataExchange.Progress += new DataExchangeProgressHandler(OnDataExchangeProgress);
			dataExchangeTimer.Tick += new EventHandler(dataExchangeTimer_Tick);
			dataExchangeTimer.Enabled = true;
			dataExchangeStarted = true;
		}

		private void DataExchange_Stop()
		{
			if (!dataExchangeStarted) return;

			dataExchangeTimer.Enabled = false;
			dataExchangeTimer.Tick -= new EventHandler(dataExchangeTimer_Tick);
			DataExchange.Started -= new DataExchangeStartedHandler(OnDataExchangeStarted);
			DataExchange.Finished -= new DataExchangeFinishedHandler(OnDataExchangeFinished);
			DataExchange.Progress -= new DataExchangeProgressHandler(OnDataExchangeProgress);
			dataExchangeStarted = false;
		}

		/// <summary>
		/// The timer is off during ProcessRequests so that no tick re-enters it, as progress
		/// updates call Application.DoEvents.
		/// </summary>
		private void dataExchangeTimer_Tick(object sender, EventArgs e)
		{
			dataExchangeTimer.Enabled = false;
			DataExchange.ProcessRequests();
			dataExchangeTimer.Enabled = true;
		}

		/// <summary>
		/// Records which screen was showing so that OnDataExchangeFinished can return to it.
		/// </summary>
		private void OnDataExchangeStarted()
		{
			if (DataEntryMode)
			{
				DataEntry_Disactivate();
				wasInDataEntryMode = true;
			}
			else
			{
				RecordViewer.Disactivate();
				wasInDataEntryMode = false;
			}
			DataExchangePanel.Control.Show();
			dataExchangeStartTime = DateTime.Now;
			OnDataExchangeProgress(0);
		}

		/// <summary>
		/// A repeated percentage is skipped. Time left is extrapolated from elapsed time: 25 %
		/// after 30 s gives 30 * 75 / 25 = 90 s, and 0 % gives 0. DoEvents lets pending messages
		/// such as repaints run while the exchange is still in progress.
		/// </summary>
		private void OnDataExchangeProgress(int percents)
		{
			if (DataExchangePanel.ProgressBar.Value == percents) return;

			DataExchangePanel.ProgressBar.Value = percents;
			double timeElapsed = (DateTime.Now - dataExchangeStartTime).TotalSeconds;
			DataExchangePanel.TimeElapsed.Text = SecondsToTimeString(timeElapsed);
			double timeLeft = percents > 0 ? timeElapsed * (100 - percents) / percents : 0d;
			DataExchangePanel.TimeLeft.Text = SecondsToTimeString(timeLeft);
			Application.DoEvents();
		}

		/// <summary>
		/// Returns to the screen that was active when the exchange started, then rebuilds the
		/// caption.
		/// </summary>
		private void OnDataExchangeFinished()
		{
			DataExchangePanel.Control.Hide();
			if (wasInDataEntryMode)
			{
				DataEntry_Activate();
			}
			else
			{
				RecordViewer.Activate();
			}
			this.Text = BuildFormCaption();
		}

		/// <summary>
		/// For example, 3725.4 s rounds to 3725 and gives "01:02:05"; hours are not wrapped at 24.
		/// </summary>
		private static string SecondsToTimeString(double seconds)
		{
			int totalSeconds = (int)Math.Round(seconds);
			return String.Format("{0,2:D2}:{1,2:D2}:{2,2:D2}", totalSeconds / 3600, totalSeconds / 60 % 60, totalSeconds % 60);
		}

		#endregion

		#region Private members

		private StockControlKeys appKeys;
		private bool initialized;
		private InitializationForm initializationForm;

		private IDataEntryPanel dataEntryPanel;
		private Control lastActiveControl;
		/// <summary>
		/// Group values saved on entering group entry, restored if that entry is cancelled.
		/// </summary>
		private string[] recordGroupInfoValues;
		private DataEntryPanelLogic additionalRecordFieldPanel;
		private DataEntryPanelLogic recordGroupFieldPanel;
		private OperatingModeListLogic operatingModeList;
		/// <summary>
		/// True when the mode list was opened from exclusive group entry.
		/// </summary>
		private bool wasInExclusiveRecordGroupInfoEdit;
		private Control controlToFocusOnReturn;

		private RecordViewerLogic recordViewer;
		private IRecordViewerPanel recordViewerPanel;

		private IDataExchangePanel dataExchangePanel;
		private Timer dataExchangeTimer;
		private bool dataExchangeStarted;
		private DateTime dataExchangeStartTime;
		private bool wasInDataEntryMode;

		#endregion
	}
}
