/*
 * Defines the modes the app can run in and how each turns entered values into stored records.
 * OperatingModes holds one shared instance per mode, tracks the current one, cycles through them
 * in both directions and raises OperatingModeChanged on every assignment. Each mode describes its
 * extra per-record fields and, optionally, a group of header fields with FieldInfo, and
 * FieldValueChecker validates an entered string against a field's value type.
 * OperatingMode.AddRecord packs up to three values into a Record tagged with the mode's type
 * letter and appends it to RecordTable; a group header is stored the same way with '+' added to
 * the type.
 */
using System;

namespace GARDAREN.Mobile.StockControl
{
	class OperatingModes
	{
		/// <summary>
		/// Array order is the cycling order for Prev and Next; IndexOf compares by reference, so
		/// the current mode must be one of these instances, not a newly constructed one.
		/// </summary>
		public static OperatingMode[] List = {
											  new OperatingMode_Inventory(), 
											  new OperatingMode_Receipt(), 
											  new OperatingMode_AcceptanceOfGoods(),
											  new OperatingMode_PriceChange(),
											  new OperatingMode_AssetInventory(),
											  new OperatingMode_PriceCheck(),
											  new OperatingMode_InventoryWithShelves(),
											  new OperatingMode_Order(),
							  				  new OperatingMode_InventoryWithShelvesAndRows() };

		/// <summary>
		/// Starts null; IndexOf maps null to index 0, so the first Next selects the second entry
		/// and the first Prev selects the last.
		/// </summary>
		static OperatingMode current = null;
		public static event SimpleHandler OperatingModeChanged;

		public static OperatingMode Current {
			get {
				return current;
			}
			// The event fires on every assignment, even when the same mode is assigned again; with
			// no subscribers nothing is raised.
			set {
				current = value;
				if ( OperatingModeChanged != null )
					OperatingModeChanged();
			}
		}

		/// <summary>
		/// Wraps from the first entry to the last: at index 0 the new index is -1, which becomes
		/// List.Length - 1, i.e. 8 with nine modes.
		/// </summary>
		public static void Prev()
		{
			int newCurrent = IndexOf( current ) - 1;
			Current = List[( newCurrent < 0 ) ? List.Length - 1 : newCurrent];
		}

		/// <summary>
		/// Wraps from the last entry to the first: at index 8 the new index 9 exceeds List.Length -
		/// 1 and becomes 0.
		/// </summary>
		public static void Next()
		{
			int newCurrent = IndexOf( current ) + 1;
			Current = List[( newCurrent > List.Length - 1 ) ? 0 : newCurrent];
		}

		/// <summary>
		/// Linear search by reference; a mode not found in List, including null, is reported as
		/// index 0 rather than as missing.
		/// </summary>
		static int IndexOf( OperatingMode mode )
		{
			for ( int i = 0; i < List.Length; i++ )
			{
				if ( List[i] == mode )
					return i;
			}
			return 0;
		}
	}


	/// <summary>
	/// One input field: its label, the check its value must pass and the text it starts with.
	/// </summary>
	class FieldInfo
	{
		public string Name;
		public FieldValueType ValueType;
		public string DefaultValue;

		/// <summary>
		/// The two-argument form gives an empty default value.
		/// </summary>
		public FieldInfo( string name, FieldValueType valueType )
			: this( name, valueType, "" )
		{}

		public FieldInfo( string name, FieldValueType valueType, string defaultValue ) 
		{
			Name = name;
			ValueType = valueType;
			DefaultValue = defaultValue;
		}

	} // FieldInfo

	class FieldValueChecker
	{
		/// <summary>
		/// Dispatches on the field's value type; a FieldValueType member without a case here
		/// reaches the exception.
		/// </summary>
		public static bool Check( FieldInfo fieldInfo, string fieldValue ) 
		{
			switch ( fieldInfo.ValueType )
			{
				case FieldValueType.Any:      return true;
				case FieldValueType.NotEmpty: return NotEmpty(fieldValue);
				case FieldValueType.Number:   return IsNumber( fieldValue );
				case FieldValueType.Date:     return IsDate( fieldValue );  
			}
			throw new ApplicationException( "Unsupported field value type" );
		}

		/// <summary>
		/// Only the exact empty string fails; a value of spaces passes.
		/// </summary>
		static bool NotEmpty( string value ) 
		{
			return value != "";
		}

		/// <summary>
		/// Accepts any string Convert.ToDecimal can parse under the current culture; a format or
		/// overflow exception makes the result false.
		/// </summary>
		static bool IsNumber( string value )
		{
			try 
			{
				Convert.ToDecimal( value );
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Same pattern as IsNumber, with Convert.ToDateTime, so accepted date formats follow the
		/// current culture.
		/// </summary>
		static bool IsDate( string value )
		{
			try 
			{
				Convert.ToDateTime( value );
				return true;
			}
			catch
			{
				return false;
			}
		}

	} // FieldValueChecker


	/// <summary>
	/// Base for every mode. A subclass that leaves AdditionalRecordFields null has no extra
	/// per-record inputs, and one that leaves RecordGroupName null has no group header.
	/// </summary>
	abstract class OperatingMode
	{
		public string Name;
		public string RecordType;
		public FieldInfo[] AdditionalRecordFields;
		
		public string RecordGroupName;
		public FieldInfo[] RecordGroupFields;
		
		public bool HasAdditionalRecordFields 
		{
			get
			{
				return ( AdditionalRecordFields != null );
			}
		}

		public bool HasRecordGroups 
		{
			get 
			{
				return ( RecordGroupName != null );
			}
		}

		/// <summary>
		/// Stores the entered values under this mode's RecordType; subclasses override it to
		/// reshape or drop values.
		/// </summary>
		public virtual void AddRecord( string[] recordFieldValues )
		{
			AddRecord( RecordType, recordFieldValues );
		}

		/// <summary>
		/// Does nothing for modes without a group name. Headers share RecordTable with ordinary
		/// records and differ only by the trailing '+', e.g. Receipt writes type "B+" with the
		/// receipt and customer numbers in Field1 and Field2.
		/// </summary>
		public virtual void StartRecordGroup( string[] recordGroupFieldValues )
		{
			if ( HasRecordGroups )
			{
				AddRecord( RecordType + '+', recordGroupFieldValues );
			}
		}

		/// <summary>
		/// Only the first three values are kept and missing ones become empty strings, so { "123",
		/// "5" } gives Field1 "123", Field2 "5", Field3 "". The Record carries no table number yet,
		/// and RecordTable.Add can still refuse it.
		/// </summary>
		protected void AddRecord( string type, string[] fields )
		{
			string field1 = (fields.Length > 0) ? fields[0] : "";
			string field2 = (fields.Length > 1) ? fields[1] : "";
			string field3 = (fields.Length > 2) ? fields[2] : "";
			RecordTable.Add( new Record( type, field1, field2, field3 ) );
		}

	} // OperatingMode

	class OperatingMode_Inventory : OperatingMode
	{
		public static readonly string RecordTypeString = "A";

		public OperatingMode_Inventory() 
		{
			Name = "Inventory";
			RecordType = RecordTypeString;
			// Count starts as "1" and must parse as a number.
			AdditionalRecordFields = new FieldInfo[]{ new FieldInfo( "Count", FieldValueType.Number, "1" ) };
		}

	} // OperatingMode_Inventory

	class OperatingMode_Receipt : OperatingMode
	{
		public static readonly string RecordTypeString = "B";

		public OperatingMode_Receipt() 
		{
			Name = "Receipt";
			RecordType = RecordTypeString;
			AdditionalRecordFields = new FieldInfo[]{ new FieldInfo( "Count", FieldValueType.Number, "1" ) };

			RecordGroupName = "Receipt Info";
			RecordGroupFields = new FieldInfo[]{ new FieldInfo( "Receipt#", FieldValueType.NotEmpty )
													,new FieldInfo( "Customer#", FieldValueType.NotEmpty ) };
		}

	} // OperatingMode_Receipt


	class OperatingMode_PriceChange : OperatingMode
	{
		public static readonly string RecordTypeString = "C";

		public OperatingMode_PriceChange() 
		{
			Name = "Price change";
			RecordType = RecordTypeString;
			AdditionalRecordFields = new FieldInfo[]{ new FieldInfo( "New price", FieldValueType.Number ) };
		}

	} // OperatingMode_PriceChange

	class OperatingMode_AcceptanceOfGoods : OperatingMode
	{
		public static readonly string RecordTypeString = "D";
		public OperatingMode_AcceptanceOfGoods() 
		{
			Name = "Acceptance of goods";
			RecordType = RecordTypeString;
			AdditionalRecordFields = new FieldInfo[]{ new FieldInfo( "Count", FieldValueType.Number, "1" ) };

			RecordGroupName = "Delivery Info";
			RecordGroupFields = new FieldInfo[]{ new FieldInfo( "Invoice#", FieldValueType.NotEmpty )
												   ,new FieldInfo( "Supplier#", FieldValueType.NotEmpty ) };
		}

	} // OperatingMode_AcceptanceOfGoods

	class OperatingMode_AssetInventory : OperatingMode 
	{
		public static readonly string RecordTypeString = "E";
		public OperatingMode_AssetInventory()
		{
			Name = "Asset Inventory";
			RecordType = RecordTypeString;
		}

		/// <summary>
		/// Ignores every value after the first and always stores a count of "1" under type "E", so
		/// each call records one unit; recordFieldValues must hold at least one entry.
		/// </summary>
		public override void AddRecord( string[] recordFieldValues ) 
		{
			// number of fields MUST be 2 - item code and quantity
			AddRecord( RecordType, new string[]{ recordFieldValues[0], "1" } );
		}

	} // OperatingMode_AssetInventory

	/// <summary>
	/// Has no RecordType and an empty AddRecord override, and RecordGroupName stays null, so
	/// nothing entered in this mode is ever stored.
	/// </summary>
	class OperatingMode_PriceCheck : OperatingMode
	{
		public OperatingMode_PriceCheck() 
		{
			Name = "Item check";
		}

		public override void AddRecord( string[] recordFieldValues ) 
		{
		}

	} // OperatingMode_PriceCheck

	class OperatingMode_InventoryWithShelves : OperatingMode
	{
		public static readonly string RecordTypeString = "F";
		public OperatingMode_InventoryWithShelves()
		{
			Name = "Inventory with shelves";
			RecordType = RecordTypeString;
			AdditionalRecordFields = new FieldInfo[]{ new FieldInfo( "Count", FieldValueType.Number, "1" ) };
			RecordGroupName = "Inventory Info";
			RecordGroupFields = new FieldInfo[]{
				new FieldInfo( "Shelf#", FieldValueType.NotEmpty )
			};
		}

	} // OperatingMode_InventoryWithShelves

	class OperatingMode_Order : OperatingMode
	{
		public static readonly string RecordTypeString = "G";
		public OperatingMode_Order()
		{
			Name = "Order";
			RecordType = RecordTypeString;
			// Two numeric inputs; with the first value they make three, the most AddRecord keeps.
			AdditionalRecordFields = new FieldInfo[]{ new FieldInfo( "Ordered", FieldValueType.Number )
													 ,new FieldInfo( "Found", FieldValueType.Number ) };
			RecordGroupName = "Order Info";
			RecordGroupFields = new FieldInfo[]{ new FieldInfo( "Date", FieldValueType.Date )
													,new FieldInfo( "Customer#", FieldValueType.NotEmpty )};
		}

	} // OperatingMode_Order

	class OperatingMode_InventoryWithShelvesAndRows : OperatingMode
	{
		public static readonly string RecordTypeString = "H";
		public OperatingMode_InventoryWithShelvesAndRows()
		{
			Name = "Inv. with shelves/rows";
			RecordType = RecordTypeString;
			AdditionalRecordFields = new FieldInfo[]{ new FieldInfo( "Count", FieldValueType.Number, "1" ) };
			RecordGroupName = "Inventory Info";
			// Two header fields, so the group record holds Shelf# in Field1 and Row# in Field2.
			RecordGroupFields = new FieldInfo[]{
													new FieldInfo( "Shelf#", FieldValueType.NotEmpty ),
													new FieldInfo( "Row#", FieldValueType.NotEmpty )
												};
		}

	} // OperatingMode_InventoryWithShelvesAndRows

} // GARDAREN.Mobile.StockControl
