using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Welsario.Framework
{
	/// <summary>
	/// One worker thread that runs queued work items one after another, in order. The thread is
	/// started on the first item.
	/// </summary>
	public class QueueThread
	{
		private readonly Queue<KeyValuePair<SendOrPostCallback, object>> queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();
		private readonly ApartmentState apartmentState;
		private readonly bool isBackground;
		private Thread thread;

		public QueueThread()
			: this(ApartmentState.MTA, true)
		{
		}

		public QueueThread(ApartmentState apartmentState, bool isBackground)
		{
			this.apartmentState = apartmentState;
			this.isBackground = isBackground;
		}

		public void QueueWork(SendOrPostCallback callback, object state)
		{
			lock (queue)
			{
				queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(callback, state));
				if (thread == null)
				{
					thread = new Thread(Run) { IsBackground = isBackground, Name = "QueueThread" };
					thread.SetApartmentState(apartmentState);
					thread.Start();
				}
				else
					Monitor.Pulse(queue);
			}
		}

		private void Run()
		{
			while (true)
			{
				KeyValuePair<SendOrPostCallback, object> work;
				lock (queue)
				{
					while (queue.Count == 0)
						Monitor.Wait(queue);
					work = queue.Dequeue();
				}
				try
				{
					work.Key(work.Value);
				}
				catch (Exception e)
				{
					// One failing item must not stop the items after it.
					Trace.TraceError("QueueThread: {0}", e);
				}
			}
		}
	}
}
