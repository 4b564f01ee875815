/*
 * An observable list of item pickers, letting listeners follow additions and removals.
 */
using System.Collections.ObjectModel;

namespace Welsario.MultiVox.Base.Picking
{
    public class PickersCollection<T> : ObservableCollection<IItemPicker<T>>
    {
        public PickersCollection()
        {

        }
    }
}
