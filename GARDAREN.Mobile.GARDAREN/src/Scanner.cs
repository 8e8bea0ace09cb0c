using System.Runtime.CompilerServices;
using BCD.net;

namespace GARDAREN.Mobile.GARDAREN
{
	/// <summary>
	/// Проводит обработку информации, поступающей со сканера штрих-кодов
	/// </summary>
	public class Scanner : IScanner
	{
		private CBScanner scanner;

		/// <summary>
		///  Создается сканер штрих-кодов
		/// </summary>
		public Scanner()
		{
			// The CBScanner is created once here and reused across every Enable/Disable cycle for
			// the life of this object.
			scanner = new CBScanner();
			scanner.EnableBeep(true);
		}

		#region IScanner members

		/// <summary>
		/// Уничтожается сканер (без этого отдача сканера может остаться занят)
		/// </summary>
		public void Dispose()
		{
			this.Disable();
		}

		/// <summary>
		/// Запускает процедуру обработки данных со сканера штрих-кода
		/// </summary>
		public void Enable()
		{
			scanner.Enable(true);
			// Every Enable call adds another handler, so a second Enable before Disable would
			// raise DataScanned twice for each scan.
			scanner.OnScanned += new ScannerEventHandler(this.OnScanned);
		}

		/// <summary>
		/// Останавливает процедуру обработки данных со сканера штрих-кода
		/// </summary>
		public void Disable()
		{
			scanner.Enable(false);
			// Removal works with a new delegate because delegates compare equal by target and
			// method.
			scanner.OnScanned -= new ScannerEventHandler(this.OnScanned);
		}

		/// <summary>
		/// Сообщите о том, что информация со сканера получена.
		/// </summary>
		public event DataScannedHandler DataScanned
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { dataScanned += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { dataScanned -= value; }
		}

		#endregion

		#region Реализация
		/// <summary>
		/// The field is read once before the call, but it is not locked, so a handler removed on
		/// another thread can still fire once.
		/// </summary>
		private void OnDataScanned(string data)
		{
			DataScannedHandler handler = dataScanned;
			if (handler != null)
				handler(data);
		}

		private void OnScanned(string data, uint dataLength, 
			 int barType, long errorCode)
		{
			// Reads with a nonzero error code are dropped without notice, so subscribers only ever
			// see successful scans.
			if (errorCode == 0)
				OnDataScanned(data.Trim(new char[] {'\r', '\n', '\t'}));
		}
		#endregion

		#region Вспомогательные переменные

		private DataScannedHandler dataScanned;

		#endregion
	}
}
