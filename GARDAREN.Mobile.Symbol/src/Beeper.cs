using System.Threading;
using Symbol.Notification;

namespace GARDAREN.Mobile.Symbol
{
	///<summary>
	/// An object to provide audible feedback by using a device's speaker.
	///</summary>
	class Beeper : IBeeper
	{
		/// <summary>
		/// A single static SDK beeper is shared by all instances, so creating a second Beeper
		/// replaces it and disposing any instance releases it for all.
		/// </summary>
		static global::Symbol.Notification.Beeper beeper;

		///<summary>
		/// Initializes a new instance of the Beeper class.
		///</summary>
		public Beeper()
		{
			// The found device may be null when no beeper is installed, and it is passed to the
			// SDK constructor unchecked.
			beeper = new global::Symbol.Notification.Beeper(this.FindNotificationDevice(NotifyType.Beeper));
		}

		///<summary>
		/// Performs application-defined tasks and releases, or resets 
		/// unmanaged resources.
		///</summary>
		public void Dispose()
		{
			if (beeper != null)
			{
				//shut off the beeper in case it is on
				beeper.State = NotifyState.Off;

				//release the beeper resource
				beeper.Dispose();
			}
		}
		
		///<summary>
		/// Beeps with the specified frequency and duration.
		///</summary>
		///<param name="frequency">Beeper frequency in Hz.(500-4000Hz)</param>
		///<param name="duration">Beeper duration in millisecond.</param>
		public void Beep(int frequency, int duration)
		{
			// Wait until beeper is free
			while (beeper.State != NotifyState.Off)
			{
				// Polls every 100 ms with no time limit, so a beeper stuck in a non-Off state
				// blocks the caller indefinitely.
				Thread.Sleep(100);
			}
				
			// Frequency and duration are set only after the previous beep has finished, so a beep
			// still sounding never has its settings changed.
			beeper.Frequency = frequency;
			beeper.Duration = duration;
			beeper.Volume = 2;
			
			// Call beeper to beep.
			beeper.State = NotifyState.OnOnce;
		}

		///<summary>
		/// Returns the first available device that supports a notification
		/// supporting the specified notification type from the list of 
		/// installed and selected notification devices.
		///</summary>
		///<param name="deviceType">The notification type.</param>
		///<returns>The first available device that supports a notification
		/// type matching the specified notification type.</returns>
		private Device FindNotificationDevice(NotifyType deviceType)
		{
			// Returns the first matching device in the SDK's enumeration order, so on a device
			// with several beepers the order decides which one is used.
			foreach (Device device in Device.AvailableDevices)
			{
				if (device.ObjectType == deviceType)
				{
					return device;
				}
			}

			return null;
		}
	}
}
