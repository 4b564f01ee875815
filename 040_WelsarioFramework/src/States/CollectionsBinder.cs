/*
 * Keeps two ObservableCollections holding the same items in both directions. Each element passes
 * through a forward function on its way to the destination and a reverse function on its way back.
 * Bind supplies an identity pair for two collections of one type. The binder copies the source
 * into the destination when it is created. After that, any change to either side rewrites the
 * other side in full.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

namespace Welsario.Framework.States
{
	public static class CollectionsBinder
	{
		public static IDisposable Bind<T>(ObservableCollection<T> source, ObservableCollection<T> dest)
			{
			return new OCollBinder<T, T>(source, dest, w => w, w => w);
			}

		public class OCollBinder<TIn, TOut> : IDisposable
			{
			private readonly ObservableCollection<TIn> source;
			private readonly ObservableCollection<TOut> dest;
			private readonly Func<TIn, TOut> direct;
			private readonly Func<TOut, TIn> reverse;
			public OCollBinder(ObservableCollection<TIn> source, ObservableCollection<TOut> dest, Func<TIn, TOut> direct, Func<TOut, TIn> reverse)
				{
				this.source = source;
				this.dest = dest;
				this.direct = direct;
				this.reverse = reverse;
				dest.SetItems(source.Select(w => direct(w)));
				source.CollectionChanged += source_ItemsChanged;
				dest.CollectionChanged += dest_ItemsChanged;
				}

			private void dest_ItemsChanged(object sender, EventArgs e)
				{
				// Work is skipped when the sides already agree after mapping back. For example,
				// with identity functions, source [1,2] and dest [1,2] agree; adding 3 to dest
				// makes them differ, and source becomes [1,2,3]. Both subscriptions are dropped
				// during the copy and the changing flag blocks re-entry, so the write does not
				// echo back.
				if (source.SequenceEqual(dest.Select(w => this.reverse(w)))) return;
				if (changing) return;
				changing = true;
				try
					{
					dest.CollectionChanged -= dest_ItemsChanged;
					source.CollectionChanged -= source_ItemsChanged;
					source.SetItems(dest.Select(w => reverse(w)));
					source.CollectionChanged += source_ItemsChanged;
					dest.CollectionChanged += dest_ItemsChanged;
					}
				finally
					{
					changing = false;
					}
				}

			private void source_ItemsChanged(object sender, EventArgs e)
				{
				if (source.SequenceEqual(dest.Select(w => this.reverse(w)))) return;
				if (changing) return;
				changing = true;
				try
					{
					dest.CollectionChanged -= dest_ItemsChanged;
					source.CollectionChanged -= source_ItemsChanged;
					dest.SetItems(source.Select(w => direct(w)));
					dest.CollectionChanged += dest_ItemsChanged;
					source.CollectionChanged += source_ItemsChanged;
					}
				finally
					{
					changing = false;
					}
				}

			#region IDisposable Members
			private bool changing;
			public void Dispose()
				{
				source.CollectionChanged -= source_ItemsChanged;
				dest.CollectionChanged -= dest_ItemsChanged;
				}
			#endregion
			}
		}
	}
