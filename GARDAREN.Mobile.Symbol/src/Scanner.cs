using System;
using Symbol.Barcode;

namespace GARDAREN.Mobile.Symbol
{
  /// <summary>
  /// Provides access to the device's barcode scanner.
  /// </summary>
  public class Scanner : IScanner
  {
    #region members
    //instance data
    protected Reader reader;
    /// <summary>
    /// The instance passed to the first Read, and released on Dispose.
    /// </summary>
    protected ReaderData readerData;
    #endregion

    #region events

    /// <summary>
    /// Occors when a barcode is scanned.
    /// </summary>
    public event DataScannedHandler DataScanned;

    /// <summary>
    /// Raises the DataScanned event.
    /// </summary>
    /// <param name="data">The data being sent with the scan event.</param>
    private void OnDataScanned(string data)
    {
      //check if the event has subscribers
      DataScannedHandler handler = DataScanned;
      if (handler != null)
      {
        // Event exists - raise it
        handler(data);
      }
    }

    #endregion

    #region ctors

    /// <summary>
    /// Initializes an instance of the Scanner class.
    /// </summary>
    public Scanner()
    {
      //create the reader instance
      reader = new Reader();

      //create the reader data instance
      readerData = (ReaderData)reader.Actions.NewReaderData();
    }

    #endregion

    #region methods

    /// <summary>
    /// Performs application-defined tasks and releases, or resets 
    /// unmanaged resources.
    /// </summary>
    public void Dispose()
    {
      //if the reader is enabled then disable it
      if (reader != null)
      {
        // The reader must be disabled and the handler detached before the reader is disposed.
        Disable( );
        reader.Dispose();
        reader = null;
      }

      //dispose reader data
      if (readerData != null)
      {
        // The reader data is disposed after the reader, so no pending read is still holding it.
        readerData.Dispose();
        readerData = null;
      }
    }

    /// <summary>
    /// Enable the scanner.
    /// </summary>		
    public void Enable()
    {
      // Each call adds another ReadNotify handler, so calling Enable twice without Disable raises
      // DataScanned twice per scan.
      reader.Actions.Enable();

      //attach an event handler for the scan notification
      reader.ReadNotify+= new EventHandler(OnReadNotify);

      //give the reader an empty instance in which to store 
      //scan data and advance the trigger state to start reading
      reader.Actions.Read(readerData);
    }

    /// <summary>
    /// Disable the scanner.
    /// </summary>		
    public void Disable()
    {
      reader.Actions.Disable();
      // Flush cancels pending reads so no notification arrives after the handler is removed.
      reader.Actions.Flush();

      // Removing a new delegate instance works because delegate equality compares target and
      // method.
      reader.ReadNotify -= new EventHandler(OnReadNotify);
    }

    /// <summary>
    /// Gets the next available reader data instance, raises the DataScanned
    /// event and schedules the reader to perform another read operation.
    /// </summary>
    /// <param name="sender">The object making the event request.</param>
    /// <param name="e">Standard event args.</param>		
    private void OnReadNotify(object sender, System.EventArgs e)
    {
      //get the latest scanned data
      ReaderData data = reader.GetNextReaderData();

      //see if a valid bar code has been processed
      if(data.Result == global::Symbol.Results.SUCCESS)
      {
        // Subscribers run on the notification thread before the next read is queued, so a slow
        // handler delays further scans.
        OnDataScanned(data.Text);
        
        //give the reader an empty instance in which to store 
        //scan data and advance the trigger state to continue 
        //with further reads
        reader.Actions.Read(data);
      }
    }
    #endregion
  }
}
