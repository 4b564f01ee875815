/*
 * Holds the observable collection of contours, created once and always returned as the same
 * instance.
 */
using System.Collections.ObjectModel;

namespace Welsario.MultiVox.BaseControllers.Densitometry.Base {
	public class ContoursState {
		public ObservableCollection<Contour> Contours { get { return this.contours; } }
		private readonly ObservableCollection<Contour> contours = new ObservableCollection<Contour>();
	}
}
