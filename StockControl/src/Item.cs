using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace GARDAREN.Mobile.StockControl
{
	public class Item
	{
		public string Name;
		public decimal Price;
	}

	/// <summary>
	/// An item of a Retalix item file, sold in a unit of measurement.
	/// </summary>
	public class UomItem : Item
	{
		public bool Locked;
		public int UomId;
		public string UomName;
		public decimal UomCapacity;
	}

	// item table utilities
	// item file = <code page:2 bytes, high byte first> then sorted lines:
	// <code>;<name>;<price>\n
	// or, from Retalix files:
	// <code>;<name>;<price>;<nonstock>;<stock code>;<uom name>;<capacity>\n
	// fields are padded on the left; the price is in minor units
	class ItemTableRecord
	{
		public const int FieldCount = 3;
		const char FieldDelimeter = ';';

		public static string[] Split( string strRecord )
		{
			string[] fields = strRecord.TrimEnd( new char[] { '\r', '\n' } ).Split( FieldDelimeter );
			for ( int i = 0; i < fields.Length; i++ )
			{
				fields[i] = fields[i].Trim();
			}
			return fields;
		}

		public static Item Parse( string[] fields )
		{
			if ( fields.Length != FieldCount )
			{
				throw new ApplicationException( "Item database has a bad format" );
			}
			Item item = new Item();
			Fill( item, fields );
			return item;
		}

		public static void Fill( Item item, string[] fields )
		{
			item.Name = fields[1];
			item.Price = decimal.Parse( fields[2], CultureInfo.InvariantCulture ) / 100;
		}
	}

	class UomItemTableRecord
	{
		public const int FieldCount = 7;

		public static Item Parse( string[] fields )
		{
			if ( fields.Length != FieldCount )
			{
				throw new ApplicationException( "Item database has a bad format" );
			}
			UomItem item = new UomItem();
			ItemTableRecord.Fill( item, fields );
			item.Locked = fields[3] == "1";
			item.UomId = int.Parse( fields[4], CultureInfo.InvariantCulture );
			item.UomName = fields[5];
			item.UomCapacity = decimal.Parse( fields[6], CultureInfo.InvariantCulture );
			return item;
		}
	}

	// static Item table utilities
	public class ItemTable
	{
		static Dictionary<string, Item> items = new Dictionary<string, Item>();
		static Type itemRecordType = typeof( ItemTableRecord );

		/// <summary>
		/// Reads the item file whole; a missing file is an empty table.
		/// </summary>
		public static void Open( string tableFilePath )
		{
			Close();
			if ( !File.Exists( tableFilePath ) )
			{
				return;
			}
			using ( FileStream file = new FileStream( tableFilePath, FileMode.Open, FileAccess.Read, FileShare.Read ) )
			{
				int codePage = ( file.ReadByte() << 8 ) | file.ReadByte();
				if ( codePage < 0 )
				{
					return;
				}
				using ( StreamReader reader = new StreamReader( file, Encoding.GetEncoding( codePage ), true ) )
				{
					string line;
					while ( ( line = reader.ReadLine() ) != null )
					{
						if ( line.Trim() == "" )
						{
							continue;
						}
						string[] fields = ItemTableRecord.Split( line );
						if ( fields.Length == UomItemTableRecord.FieldCount )
						{
							itemRecordType = typeof( UomItemTableRecord );
							items[fields[0]] = UomItemTableRecord.Parse( fields );
						}
						else
						{
							items[fields[0]] = ItemTableRecord.Parse( fields );
						}
					}
				}
			}
		}

		public static void Close()
		{
			items = new Dictionary<string, Item>();
			itemRecordType = typeof( ItemTableRecord );
		}

		public static Item GetItemByCode( string code )
		{
			Item item;
			return items.TryGetValue( code.Trim(), out item ) ? item : null;
		}

		/// <summary>
		/// The record type that fits the open item file.
		/// </summary>
		public static Type ItemRecordType
		{
			get { return itemRecordType; }
		}
	}
}
