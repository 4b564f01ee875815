/*
 * Collects points picked through a shared point-pick state into a list that a layout window item
 * can show. The picker adds itself to the shared collection on construction and removes itself on
 * Dispose. Between StartPicking and FinishPicking, it appends each picked point and raises
 * ItemsChanged. Both its own flag and the shared state's Picking flag must be set for a point to
 * be kept.
 */
using System;
using System.Collections.Generic;
using Welsario.MultiVox.Base.EVAExpert.Models.PointTrace;

namespace Welsario.MultiVox.Base.Picking
{
    public class PickedPointPicker : 
        IItemPicker<PickedPoint>, IDisposable
    {
        private readonly PickersCollection<PickedPoint> pickers;        
        private readonly List<PickedPoint> path = new List<PickedPoint>();

        public event EventHandler PickingStarted;
        public event EventHandler PickingFinished;

        public PickedPointPicker(PickersCollection<PickedPoint> pickers, PointPickState pointPickState)
        {    
            this.pickers = pickers;
            this.pickers.Add(this);
            this.pointPickState = pointPickState;
            pointPickState.PointPicked += pointPickState_PointPicked;
            pointPickState.PickingChanged += pointPickState_PickingChanged;
        }

        private bool picking;

        /// <summary>
        /// If the shared state stops picking while this picker is active, the local flag follows,
        /// so later points are ignored until StartPicking runs again.
        /// </summary>
        private void pointPickState_PickingChanged(object sender, EventArgs e)
        {
            if (picking)
            {
                if (!pointPickState.Picking)
                {
                    picking = false;
                }
            }
        }
        
        private void pointPickState_PointPicked(object sender, EventArgs e)
        {
            if (!picking)return;
            if (!pointPickState.Picking)return;
            var pickedPoint = pointPickState.Point;
            // A pick without a point value is dropped and raises no event.
            if (pickedPoint != null)
            {
                path.Add(pickedPoint.Value);
                if(ItemsChanged != null)
                {
                    ItemsChanged(this, EventArgs.Empty);
                }
            }
        }

        public bool IsPicking
        {
            get { return picking; }
        }

        public void StartPicking()
        {
            picking = true;
            // Each picking session starts with an empty path.
            path.Clear();
            pointPickState.Picking = true;
            if(PickingStarted != null)
            {
                PickingStarted(this, EventArgs.Empty);
            }
        }

        public void FinishPicking()
        {
            picking = false; 
            pointPickState.Picking = false;
            if (PickingFinished != null)
            {
                PickingFinished(this, EventArgs.Empty);
            }
        }

        public IEnumerable<PickedPoint> Items
        {
            // Returns the live list, so callers see later additions and removals.
            get { return path; }
        }

        public void RemoveAt(int index)
        {
            // An index outside the list throws before ItemsChanged is raised.
            path.RemoveAt(index);
            if (ItemsChanged != null)
            {
                ItemsChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ItemsChanged;
        private readonly PointPickState pointPickState;

        #region IDisposable Members

        public void Dispose()
        {
            // Removing this picker from the collection makes any subscribed window item rebuild
            // its picker list.
            pickers.Remove(this);
            pointPickState.PointPicked -= pointPickState_PointPicked;   
        }

        #endregion
    }
}
