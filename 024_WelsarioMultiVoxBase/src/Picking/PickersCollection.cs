using System.Collections.ObjectModel;
using Welsario.MultiVox.Base.VolumeViewer.Model;

namespace Welsario.MultiVox.Base.Picking
{
    /// <summary>
    /// Observable so windows can follow pickers as they are added or removed.
    /// </summary>
    public class PickersCollection<T> : ObservableCollection<IItemPicker<T>>
    {
        public PickersCollection()
        {

        }
    }
}
