/*
 * Defines the stored record and the fixed-width text line it takes in the record table file.
 * RecordTableRecord turns a Record into a type and three fields, each padded or cut to its width
 * and joined by ';', and parses such lines back with the padding trimmed. RecordTable sits on a
 * FileTable of equal-length lines: Open reads an optional field width from Record.inf before
 * fixing the line length, Add appends, Delete overwrites the first two characters with "xx", and
 * GetRecords skips those lines and numbers the rest by line position.
 */
using System;

namespace GARDAREN.Mobile.StockControl
{
	public class Record
	{
		// data members
		public readonly int Number;
		public readonly string Type;
		public readonly string Field1;
		public readonly string Field2;
		public readonly string Field3;

		// constructors
		public Record( string type
			,            string field1
			,            string field2
			,            string field3 ) : this( -1, type, field1, field2, field3 ) { }

		/// <summary>
		/// Number is the record's line index in the table file and is what Delete uses; records
		/// built with the four-argument constructor carry -1 until read back by GetRecords.
		/// </summary>
		public Record( int number
			,            string type
			,            string field1
			,            string field2
			,            string field3 )
		{
			Number = number;
			Type = type;
			Field1 = field1;
			Field2 = field2;
			Field3 = field3;
		}

	} // Record

	// records table utilities
	// record =
	// <type:2>;<field1:20>;<field2:20>;<field3:20>\n
	// total:65+1
	class RecordTableRecord
	{
		static int recordTypeLength = 2;
		static int recordFieldLength = 20;
		const char FieldDelimeter = ';';

		/// <summary>
		/// Must run before RecordTable opens the file, since the line length handed to FileTable is
		/// computed from this width.
		/// </summary>
		public static void SetFieldLength( int fieldLength )
		{
			recordFieldLength = fieldLength;
		}

		/// <summary>
		/// One extra character follows each part, the three ';' and the final '\n'; with width 20
		/// that is 3 + 21 + 21 + 21 = 66.
		/// </summary>
		public static int GetLength()
		{
			return recordTypeLength + 1
				+ recordFieldLength + 1
				+ recordFieldLength + 1
				+ recordFieldLength + 1;
		}

		public static Record Parse( int recordNumber
			,                         string strRecord )
		{
			// Only the trailing newline is removed before splitting, so a ';' inside a stored
			// value would yield more than four parts and be rejected.
			string[] fieldStrings = strRecord.TrimEnd( new char[] { '\n' } ).Split( FieldDelimeter );
			if ( fieldStrings.Length != 4 )
			{
				throw new ApplicationException( "Record database has a bad format" );
			}
			// fill the Record structure with trimmed fields
			string type = fieldStrings[0].Trim();
			string field1 = fieldStrings[1].Trim();
			string field2 = fieldStrings[2].Trim();
			string field3 = fieldStrings[3].Trim();
			return new Record( recordNumber, type, field1, field2, field3 );
		}

		/// <summary>
		/// Right-aligns short values and cuts long ones, e.g. "A" at width 2 becomes " A", and a
		/// 25-character value at width 20 loses its last five characters; Parse trims the padding
		/// off again.
		/// </summary>
		static string Align( string str, int length )
		{
			if ( str.Length > length )
			{
				return str.Substring( 0, length );
			}
			else if ( str.Length < length )
			{
				return str.PadLeft( length, ' ' );
			}
			return str;
		}

		/// <summary>
		/// Each part is forced to its width, so the line length matches GetLength().
		/// </summary>
		public static string Build( Record record )
		{
			string[] fields = new string[4];
			fields[0] = Align( record.Type, recordTypeLength );
			fields[1] = Align( record.Field1, recordFieldLength );
			fields[2] = Align( record.Field2, recordFieldLength );
			fields[3] = Align( record.Field3, recordFieldLength );
			return string.Join( new string( FieldDelimeter, 1 ), fields ) + '\n';
		}

		/// <summary>
		/// Replaces only the two type characters, keeping the line length so the line can be
		/// rewritten in place.
		/// </summary>
		public static string MarkAsDeleted( string tableRecord )
		{
			return "xx" + tableRecord.Substring( 2 );
		}

		public static bool MarkedAsDeleted( string tableRecord )
		{
			return tableRecord.StartsWith( "xx" );
		}
	}

	// static Record table utilities
	public class RecordTable
	{
		static readonly FileTable recordTable = new FileTable();

		public static void Open( string tableFilePath )
		{
			ConfigureRecord();
			recordTable.Open( tableFilePath, RecordTableRecord.GetLength() );
		}

		public static void Close()
		{
			recordTable.Close();
		}

		/// <summary>
		/// Runs before the FileTable is opened because the width read here sets the line length;
		/// Database.TableFolder must already be set, as Database.Connect does. Without Record.inf
		/// the width stays 20, and a first line that is not an integer makes int.Parse throw.
		/// </summary>
		static void ConfigureRecord()
		{
			string infFilePath = System.IO.Path.Combine( Database.TableFolder, "Record.inf" );
			if ( System.IO.File.Exists( infFilePath ) )
			{
				using ( System.IO.StreamReader reader = new System.IO.StreamReader( infFilePath ) )
				{
					string strRecordFieldLength = reader.ReadLine();
					int recordFieldLength = int.Parse( strRecordFieldLength );
					RecordTableRecord.SetFieldLength( recordFieldLength );
				}
			}
		}

		/// <summary>
		/// Unless IsMaxResolution is true, the table is capped at 10 lines: the 11th Add shows a
		/// message and stores nothing. Lines marked deleted still count, since RecordCount is the
		/// FileTable's line count.
		/// </summary>
		public static void Add( Record record )
		{
			if ( !ScreenResolution.IsMaxResolution )
			{
				const int maxRecordCount = 10;
				if ( recordTable.RecordCount >= maxRecordCount )
				{										
					System.Windows.Forms.MessageBox.Show( 
						"Only " + maxRecordCount + " records supported"
						, "Demo mode"
						);
					return;
				}
			}
			recordTable.AppendRecord( RecordTableRecord.Build( record ) );
		}

		/// <summary>
		/// Needs record.Number to be a line index from GetRecords; the line stays in the file and
		/// only its type is replaced.
		/// </summary>
		public static void Delete( Record record )
		{
			string strRecord = recordTable.GetRecord( record.Number );
			strRecord = RecordTableRecord.MarkAsDeleted( strRecord );
			recordTable.UpdateRecord( record.Number, strRecord );
		}

		public static void DeleteAll()
		{
			recordTable.Clear();
		}

		public static int RecordCount
		{
			get
			{
				return recordTable.RecordCount;
			}
		}

		public static System.Collections.ArrayList GetRecords()
		{
			System.Collections.ArrayList records = new System.Collections.ArrayList();
			for ( int i = 0; i < recordTable.RecordCount; i++ )
			{
				string strRecord = recordTable.GetRecord( i );
				if ( RecordTableRecord.MarkedAsDeleted( strRecord ) )
				{
					continue;
				}
				records.Add( RecordTableRecord.Parse( i, strRecord ) );
			}
			return records;
		}
	}
}
