/*
 * Connects the application to the RIS service, starting on first use of this static class. The
 * static constructor stops early unless a product context, a main UI context and a registered
 * "RIS" service all exist. It then pings under a lock on typeof(RisInstance) and logs in on
 * success, and starts a pool thread that polls until a ping succeeds. Both paths share the login,
 * the connected flag and the reload of the last database series.
 */
using System;
using Welsario.Imaging;
using Ris;
using System.Threading;
using Welsario.Framework;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.EntLib.Logging;
namespace Welsario.MultiVox.BaseControllers {
	/// <summary>
	/// Класс для связи с Ris
	/// </summary>
	public static class RisConnector {

		#region конструкторы

		/// <summary>
		/// Runs once, the first time any static member such as RisConnected or Connected is
		/// touched.
		/// </summary>
		static RisConnector() {
			// проверяем связан ли MultiVox с каким-либо продуктом
			if (RisInstance.Context == null) return;

			// проверяем livemode
			if (MultiVoxInstance.MainContext == null) {
				return;
			}

			// проверяем наличие сервиса RIS
			if (Array.FindIndex(RisInstance.Context.RegistredServices, delegate(string s) { return s == "RIS"; }) < 0) {
				return;
			}

			// Ping and login errors are logged, not rethrown, because an exception leaving a
			// static constructor would make the type unusable.
			lock (typeof(RisInstance)) {
				try {
					if (RisInstance.Ris.Ping()) {
						RisInstance.Login(SerializableSettings<ControllersSettings>.Instance.RisUserName, SerializableSettings<ControllersSettings>.Instance.RisPassword);
						RisServiceState.RisServiceConnected = true;
						LastSeriesLoad();
					}
				}
				catch (Exception ex) {
					Log.WriteCritical(ex);
				}
			}
			// Queued whenever the three checks above pass, whether or not the first ping
			// succeeded.
			ThreadPool.QueueUserWorkItem(WaitRis);
		}

		/// <summary>
		/// Reopens the series listed in LastDBSeriesList only when LoadDBSeriesOnStart is set; the
		/// work is posted to the main context, so it runs there and not on the calling thread.
		/// </summary>
		private static void LastSeriesLoad()
		{
			if (SerializableSettings<ControllersSettings>.Instance.LoadDBSeriesOnStart) {
				MultiVoxInstance.MainContext.Post((a) =>
				{
					foreach (Guid item in SerializableSettings<LastDBSeriesList>.Instance.LastSeries) {
						RisInstance.Ris.PutDbImageSeries(item, LocalCacheReportControl.CreateReport(new SeriesUserRights(), null, null));
					}
				}, null);
			}
		}


		#endregion

		#region свойства

		/// <summary>
		/// Свойство, позволяющее определить была ли успешно установлена связь с Ris
		/// </summary>
		public static bool RisConnected {
			get { return RisServiceState.RisServiceConnected; }
		}

		/// <summary>
		/// Метод, позволяющий установить значение для RisConnected
		/// </summary>
		/// <param name="connected"></param>
		public static void SetRisConnectedValue(bool connected) {
			RisServiceState.RisServiceConnected = connected;
		}

		#endregion

		#region события

		/// <summary>
		/// Событие, возникающее при успешной установки связи с Ris
		/// </summary>
		public static event EventHandler Connected;

		#endregion

		#region методы

		private static void WaitRis(object state)
		{
			while (true)
			{
				lock (typeof(RisInstance))
				{
					bool ping = false;
					try
					{
						// A ping that throws counts as a failed one.
						ping = RisInstance.Ris.Ping();
					}
					catch {}
					if (ping)
					{
						// Login and the Connected event run on the main context; the event is
						// raised with a null sender.
						MultiVoxInstance.MainContext.Post(delegate (object a) 
						{
							MultiVoxConnect();
							if(Connected != null)
								Connected(null, EventArgs.Empty);
						}, null);
						break;
					}
				}
				// Sleeps outside the lock, so other users of RisInstance are not blocked between
				// one-second attempts.
				Thread.Sleep(1000);
			}
		}

		private static void MultiVoxConnect()
		{
			RisInstance.Login(SerializableSettings<ControllersSettings>.Instance.RisUserName, SerializableSettings<ControllersSettings>.Instance.RisPassword);
			RisServiceState.RisServiceConnected = true;
			LastSeriesLoad();
		}
		#endregion
	}
}
