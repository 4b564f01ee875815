/*
 * Tracks the live LocalCacheReport objects and shows their latest texts in one tool-strip label.
 * Reports join through GetReport, reached by the static CreateReport overloads on Instance or by
 * ShortMessage, and leave through RemoveReport; both only set need_update_label, and a 500 ms
 * WinForms timer rebuilds the label text on the UI thread. The same timer asks the extended RIS
 * every 15 seconds to append construction images for recent series.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Measurements;
using System.Threading;
using Welsario.Configuration.Data;
using Welsario.MultiVox.Context;

namespace Welsario.MultiVox.BaseControllers
{
	public class LocalCacheReportControl
	{
		public LocalCacheReportControl(ToolStripLabel label)
		{
			this.label = label;
			context = SynchronizationContext.Current;
		    timer = new System.Windows.Forms.Timer();
		    timer.Interval = 500;
		    timer.Tick += timer_Tick;
		    timer.Start();
		}

		public SynchronizationContext Context
		{
			get { return context; }
		}

		public static LocalCacheReportControl Instance { get { return _instance; } set { _instance = value; } }

		public ToolStripLabel Label { get { return label; } }

		private List<LocalCacheReport> reports = new List<LocalCacheReport>();
		private readonly ToolStripLabel label;
		private static LocalCacheReportControl _instance;
		private readonly SynchronizationContext context;
		private readonly System.Windows.Forms.Timer timer;
		private bool need_update_label;

		private void timer_Tick(object sender, EventArgs e)
		{
			// _idleTimer starts at construction, so the first check comes about 15 seconds later.
			if ((DateTime.Now - _idleTimer).TotalSeconds > 15)
			{
				OnIdleTimer();
				_idleTimer = DateTime.Now;
			}
			if (need_update_label)
			{
				need_update_label = false;
				StringBuilder message = new StringBuilder();
				lock (reports)
				{
					int i = 0;
					foreach (LocalCacheReport imageActivatorReporter in reports)
					{
						// Only a text equal to the previous report's is dropped: texts A, A, B, A
						// give "A|B|A".
						bool duplicate = i > 0 && imageActivatorReporter.LastReport == reports[i - 1].LastReport;
						i++;
						if (duplicate)
							continue;
						if (message.Length > 0)
							message.Append('|');
						message.Append(imageActivatorReporter.LastReport);
					}
				}
				label.Text = message.ToString();
			}
		}

		private DateTime _idleTimer = DateTime.Now;
		private static void OnIdleTimer()
		{
			CheckConstructionImages();
		}

		/// <summary>
		/// Series qualify when their Information carries a ConstructionTime less than 12 hours old;
		/// nothing is sent when none qualifies or no extended RIS exists.
		/// </summary>
		private static void CheckConstructionImages()
		{
			if (RisInstance.ExtendedRis == null) return;
			List<KeyValuePair<Guid, DateTime>> list = new List<KeyValuePair<Guid, DateTime>>();
			foreach (ImageSeries s in ImageSeriesList.Default)
			{
				MultiVox.Info.Information info = s.InfoEx as MultiVox.Info.Information;
				if (info == null || info.Image == null || info.Image.ConstructionTime == null)
					continue;
				if ((DateTime.Now - info.Image.ConstructionTime.Value).TotalHours < 12)
					list.Add( new KeyValuePair<Guid, DateTime>(s.Guid , info.Image.ConstructionTime.Value));
			}
			if (list.Count > 0)
				RisInstance.ExtendedRis.ForceConstructionImagesAppend(CreateReport(), list.ToArray());
		}

		/// <summary>
		/// The report is closed right after its text is set, so the message stays in the label for
		/// about 5 seconds.
		/// </summary>
		public void ShortMessage(string message)
		{
			var reporter = GetReport();
			reporter.TextReport(message);
			reporter.CloseReport();
		}

		private LocalCacheReport GetReport()
		{
			return GetReport(null,null,null);
		}

		/// <summary>
		/// reports is locked because RemoveReport is also called from the System.Timers.Timer that
		/// CloseReport starts, which fires off the UI thread.
		/// </summary>
		private LocalCacheReport GetReport(SeriesUserRights rights,SendOrPostCallback callback, object state)
		{
			LocalCacheReport reporter = new LocalCacheReport(rights,this,callback,state);
			lock (reports)
			{
				reports.Add(reporter);
			}
			UpdateLabel();
			return reporter;
		}

		public void RemoveReport(LocalCacheReport report)
		{
			lock (reports)
			{
				reports.Remove(report);
			}
			UpdateLabel();
		}

		public void UpdateLabel()
		{
		    need_update_label = true;
		}

		public static ILocalCacheReport CreateReport()
		{
			return CreateReport(null,null,null);
		}

		public static ILocalCacheReport CreateReport(SendOrPostCallback finishSeriesLoadingCallback, object state)
		{
			return CreateReport(null, finishSeriesLoadingCallback, state);

		}
		/// <summary>
		/// Returns null when no control has been assigned to Instance.
		/// </summary>
		public static ILocalCacheReport CreateReport(SeriesUserRights rights, SendOrPostCallback finishSeriesLoadingCallback, object state)
		{
			if(Instance == null) return null;
			return Instance.GetReport(rights,finishSeriesLoadingCallback,state);
		}
	}
}
