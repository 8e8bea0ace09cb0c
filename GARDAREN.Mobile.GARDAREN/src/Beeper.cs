using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace GARDAREN.Mobile.GARDAREN
{
	/// <summary>
	/// Звуковой проигрыватель
	/// </summary>
	class Beeper : IBeeper
	{
		//http://www.juniper-net.com/PM100T/index.htm
		private enum BUZZER_VOLUME : int
		{
			MUTE = 0,
			SOFT = 1,
			LOUD = 2
		}

		//http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wcemac40/htm/messagbeep.asp
		//http://smartdevice-x.hp.transer.com/asg_main/asgc/language_dlls_cnt/english/language_sdk_cnt/faq_sdk_cnt/html/faqcegapibeep.htm
		private enum BeepType : int
		{
			MB_OK = 0x00,
			MB_ICONERROR = 0x00000010,
			MB_ICONQUESTION = 0x00000020,
			MB_ICONWARNING = 0x00000030,
			MB_ICONINFORMATION = 0x00000040
		}

		//http://www.juniper-net.com/PM100T/index.htm
		[DllImport("CoreDll.dll")]
		static extern void MessageBeep(int code);
		
		//http://www.juniper-net.com/PM100T/index.htm
		private enum BUZZER_SCALE : int
		{
			NONE = 0,
			C4 = 1,
			D4 = 2,
			E4 = 3,
			F4 = 4,
			G4 = 5,
			A4 = 6,
			B4 = 7,
			C5 = 8,
			D5 = 9,
			E5 = 10,
			F5 = 11,
			G5 = 12,
			A5 = 13,
			B5 = 14,
			C6 = 15,
			D6 = 16,
			E6 = 17,
			F6 = 18,
			G6 = 19,
			A6 = 20,
			B6 = 21,
			C7 = 22
		}

		//http://www.juniper-net.com/PM100T/index.htm
		//совершенно неизвестно, как волны соотносятся с тонами, надежда только
		// на слух
		[DllImport("UnitApi.dll")]
		static extern bool PlayBuzzer(BUZZER_VOLUME volume, BUZZER_SCALE scale, uint playtime);

		#region IBeeper member
		//http://smartdevice-x.hp.transer.com/asg_main/asgc/language_dlls_cnt/english/language_sdk_cnt/faq_sdk_cnt/html/faqcegapibeep.htm
		public void Beep(int frequency, int duration)
		{
			// Model returns "GARDAREN FiVE" or "GARDAREN SiX" in mixed case, which is why it is
			// upper-cased before comparing.
			var model = global::GARDAREN.Mobile.StockControl.Device.DeviceInfo.Model.ToUpper();
			//GARDAREN FIVE
			if (model == "GARDAREN FIVE"||model == "GARDAREN SIX")
			{
				// MessageBeep returns immediately, so the sleep is what makes the call last as
				// long as duration.
				MessageBeep((int) BeepType.MB_ICONWARNING);
				//ждем, чтобы сообщение было прочитано
				Thread.Sleep(duration);
			}
				//GARDAREN ONE
			else if(model == "GARDAREN ONE")
			{
				//Если подавать сразу, то звук нестабилен. Рандом как-то
				Thread.Sleep(100);
				// The frequency argument is ignored on every model; only duration is used, as
				// buzzer play time in milliseconds. A negative duration becomes a huge value after
				// the uint cast.
				PlayBuzzer(BUZZER_VOLUME.SOFT, BUZZER_SCALE.E4, (uint)duration);
			}

			//Почему-то на GARDAREN Five и GARDAREN Six при звуковом извещении приложение
			//25% времени сваливается в зависон. Приходится выполнять все в одном
			//потоке

		}
		#endregion

		#region IDisposable member
		/// <summary>
		/// Nothing is held open here, so there is nothing to release.
		/// </summary>
		public void Dispose()
		{}
		#endregion
	}
}
