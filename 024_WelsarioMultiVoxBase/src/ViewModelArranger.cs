/*
 * Ties the views built by an IViewModelArrange to their lifetimes. The global disposables returned
 * by Arrange are kept for the arranger's whole life, and the views created for each LayoutWnd are
 * held per window. Dispose releases the windows first, then the global disposables, then the
 * arrange itself.
 */
using Welsario.EntLib.Logging;
using Welsario.Imaging.Windows;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Welsario.MultiVox.Base
{
	public class ViewModelArranger : IDisposable
	{
		private readonly IViewModelArrange arrange;
		public IViewModelArrange Arrange
		{
			get { return this.arrange; }
		}

		public ViewModelArranger(IViewModelArrange arrange, LayoutWnd[] windows)
			: this(arrange)
		{
			this.AddWindows(windows);
		}

		private readonly Dictionary<LayoutWnd, DisposablesCollection> windowDisposables = new Dictionary<LayoutWnd, DisposablesCollection>();
		private readonly List<IDisposable> disposables = new List<IDisposable>();

		public ViewModelArranger(IViewModelArrange arrange)
		{
			this.arrange = arrange;
			this.disposables.AddRange(arrange.Arrange());
		}

		public void AddWindow(LayoutWnd window)
		{
			this.AddWindows(new[] { window });
		}

		public void RemoveWindow(LayoutWnd window)
		{
			this.RemoveWindows(new[] { window });
		}

		public void AddWindows(IEnumerable<LayoutWnd> windows)
		{
			foreach (var window in windows)
			{
				if (!this.windowDisposables.ContainsKey(window))
				{
					this.windowDisposables[window] = new DisposablesCollection();
				}

				// Adding a window again appends its new views to the existing collection; Distinct
				// removes duplicates within one call only.
				this.windowDisposables[window].AddRange(
					arrange.CreateViewsForWindow(window).Distinct());
			}
		}

		public void RemoveWindows(IEnumerable<LayoutWnd> windows)
		{
			foreach (var window in windows.Distinct())
			{
				// A window that was never added makes the dictionary indexer throw
				// KeyNotFoundException; Distinct keeps a repeated window from being looked up
				// after it has been removed.
				this.windowDisposables[window].Dispose();
				this.windowDisposables.Remove(window);
			}
		}

		public void Dispose()
		{
			this.RemoveWindows(this.windowDisposables.Keys.ToArray());
			// Reversed so the last created disposable is released first, and Distinct makes each
			// instance disposed only once.
			foreach (var disposable in this.disposables.AsEnumerable().Reverse().Distinct())
			{
				disposable.Dispose();
			}

			this.disposables.Clear();

			Log.WriteVerbose("ViewModelArranger disposed");
			this.arrange.Dispose();
		}
	}
}
