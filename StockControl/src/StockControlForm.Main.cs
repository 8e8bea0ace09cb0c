/*
 * Entry point: initializes the device and controller, runs the main form, shows any exception's
 * message and always stops the controller.
 */
using System;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
	partial class StockControlForm
	{
		private static void Main()
		{
			try
			{
				Device.Initialize(AppController.AppInstallationFolder);
				AppController.Start();
				Application.Run(new StockControlForm());
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, "Error");
			}
			finally
			{
				AppController.Stop();
			}
		}
	}
}
