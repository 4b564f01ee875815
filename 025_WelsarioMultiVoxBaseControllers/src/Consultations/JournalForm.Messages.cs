using System;
using System.Reactive.Linq;
using System.Threading;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.Consultations
{
	public partial class JournalForm
	{
		/// <summary>
		/// Reads the consultation's messages off the UI thread and appends the ones not shown yet
		/// on the UI thread; a refresh still running is dropped for the new one.
		/// </summary>
		private void UpdateMessages()
		{
			if (this.updateMessagesMonitor != null)
				this.updateMessagesMonitor.Dispose();
			var consultation = this.consultationID;
			this.updateMessagesMonitor = Observable.Start(() => RisInstance.Consult.GetMessages(consultation, null))
				.ObserveOn(SynchronizationContext.Current)
				.Subscribe(this.LoadMessages);
		}
	}
}
