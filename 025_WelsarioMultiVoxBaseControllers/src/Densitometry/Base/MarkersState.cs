/*
 * Holds the observable list of markers; the collection is created once per instance and the
 * property always returns that object.
 */
using System.Collections.ObjectModel;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers.Densitometry.Base {
	public class MarkersState {
		public ObservableCollection<Marker> MarkersCollection { get { return this.markersCollection; } }
		private readonly ObservableCollection<Marker> markersCollection = new ObservableCollection<Marker>();
	}
}
