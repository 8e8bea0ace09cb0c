/*
 * Picks, from a device model name, the panel class whose screen size and colour depth fit that
 * device, for each of three views: data entry, record viewing and data exchange. Each method
 * creates a new panel on every call and throws ApplicationException for a model it does not list.
 */
using System;
using System.Windows.Forms;

namespace GARDAREN.Mobile.StockControl
{
	public class SkinManager
	{
		public static IDataEntryPanel GetDataEntryPanel(string deviceModel)
		{
			// ToUpper makes the match case-insensitive, so "Symbol MC3000" picks the 320x320
			// panel; a null model throws NullReferenceException here before any case is tried.
			switch( deviceModel.ToUpper() )
			{
				case "SYMBOL MC9000": return new GARDAREN.Mobile.StockControl.Skins.DataEntryPanel_320x240_GrayScale();
				case "SYMBOL MC3000": return new GARDAREN.Mobile.StockControl.Skins.DataEntryPanel_320x320_GrayScale();
				case "SYMBOL MC1000": return new GARDAREN.Mobile.StockControl.Skins.DataEntryPanel_240x240_GrayScale();
				
				case "AXIOME EBARMAN": return new GARDAREN.Mobile.StockControl.Skins.DataEntryPanel_320x240_Color();

				// Stacked case labels let the three GARDAREN models share the same 320x240 colour
				// panel as the Axiome model.
				case "GARDAREN ONE": case "GARDAREN FIVE": case "GARDAREN SIX":
					return new GARDAREN.Mobile.StockControl.Skins.DataEntryPanel_320x240_Color();

				// The message shows the model string as passed in, before ToUpper.
				default: throw new ApplicationException("Unsupported device model: " + deviceModel);
			}
		}
	
		/// <summary>
		/// Uses the same model list as GetDataEntryPanel; a model added to one method must also be
		/// added here and in GetDataExchangePanel, or this call throws for it.
		/// </summary>
		public static IRecordViewerPanel GetRecordViewerPanel(string deviceModel)
		{
			switch( deviceModel.ToUpper() )
			{
				case "SYMBOL MC9000": return new GARDAREN.Mobile.StockControl.Skins.RecordViewerPanel_320x240_GrayScale();
				case "SYMBOL MC3000": return new GARDAREN.Mobile.StockControl.Skins.RecordViewerPanel_320x320_GrayScale();
				case "SYMBOL MC1000": return new GARDAREN.Mobile.StockControl.Skins.RecordViewerPanel_240x240_GrayScale();
				
				case "AXIOME EBARMAN": return new GARDAREN.Mobile.StockControl.Skins.RecordViewerPanel_320x240_Color();
				
				case "GARDAREN ONE": case "GARDAREN FIVE": case "GARDAREN SIX":
					return new GARDAREN.Mobile.StockControl.Skins.RecordViewerPanel_320x240_Color();

				default: throw new ApplicationException("Unsupported device model: " + deviceModel);
			}
		}
		
		public static IDataExchangePanel GetDataExchangePanel(string deviceModel)
		{
			switch( deviceModel.ToUpper() )
			{
				case "SYMBOL MC9000": return new GARDAREN.Mobile.StockControl.Skins.DataExchangePanel_320x240_GrayScale();
				case "SYMBOL MC3000": return new GARDAREN.Mobile.StockControl.Skins.DataExchangePanel_320x320_GrayScale();
				case "SYMBOL MC1000": return new GARDAREN.Mobile.StockControl.Skins.DataExchangePanel_240x240_GrayScale();
				
				case "AXIOME EBARMAN": return new GARDAREN.Mobile.StockControl.Skins.DataExchangePanel_320x240_Color();

				case "GARDAREN ONE": case "GARDAREN FIVE": case "GARDAREN SIX":
					return new GARDAREN.Mobile.StockControl.Skins.DataExchangePanel_320x240_Color();

				default: throw new ApplicationException("Unsupported device model: " + deviceModel);
			}
		}
	}
}
