namespace GARDAREN.Mobile.StockControl
{
	public class Database
	{ // static member class
		public static string TableFolder;
		public static string ItemTableFilePath;
		public static string RecordTableFilePath;

		/// <summary>
		/// Sets the paths before opening the tables, because RecordTable.Open reads Record.inf from
		/// TableFolder.
		/// </summary>
		public static void Connect()
		{
			// Item DB file path
			TableFolder = AppController.AppFolderOnPermanentStorage;
			ItemTableFilePath = System.IO.Path.Combine( TableFolder, "Item.DB" );
			RecordTableFilePath = System.IO.Path.Combine( TableFolder, "Record.DB" );

			// connect to the existing database
			ItemTable.Open( ItemTableFilePath );

			RecordTable.Open( RecordTableFilePath );

		} // Connect

		public static void Disconnect()
		{
			ItemTable.Close();
			RecordTable.Close();
		}

	} // Database
}
