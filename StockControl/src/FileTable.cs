using System.IO;
using System.Text;

namespace GARDAREN.Mobile.StockControl
{
	/// <summary>
	/// A file of fixed-length records, numbered from 0. Every character takes two bytes
	/// (UTF-16), so a record keeps its place whatever it holds.
	/// </summary>
	class FileTable
	{
		static readonly Encoding encoding = Encoding.Unicode;

		FileStream file;
		int recordSize;

		/// <summary>
		/// Opens the table, creating an empty one when the file is missing.
		/// </summary>
		public void Open(string path, int recordLength)
		{
			recordSize = recordLength * 2;
			file = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
		}

		public void Close()
		{
			if (file != null)
			{
				file.Close();
				file = null;
			}
		}

		public int RecordCount
		{
			get { return (int)(file.Length / recordSize); }
		}

		public void AppendRecord(string record)
		{
			Write(RecordCount, record);
		}

		public string GetRecord(int index)
		{
			byte[] bytes = new byte[recordSize];
			file.Position = (long)index * recordSize;
			int read = 0;
			while (read < recordSize)
			{
				int n = file.Read(bytes, read, recordSize - read);
				if (n == 0)
				{
					throw new EndOfStreamException();
				}
				read += n;
			}
			return encoding.GetString(bytes);
		}

		public void UpdateRecord(int index, string record)
		{
			Write(index, record);
		}

		public void Clear()
		{
			file.SetLength(0);
			file.Flush();
		}

		void Write(int index, string record)
		{
			byte[] bytes = encoding.GetBytes(record);
			file.Position = (long)index * recordSize;
			file.Write(bytes, 0, bytes.Length);
			file.Flush();
		}
	}
}
