/*
 * Exposes navigation over a collection with a current image: an index state, min/max bounds and
 * previous/next commands. Updates flow both ways: moving the current image refreshes the index and
 * commands, and setting the index selects the image at that position. Each handler unhooks the
 * opposite event while it writes so the updates don't bounce back. With CanNavigate false, the
 * commands are disabled and the bounds collapse to the current index.
 */
using Welsario.Imaging;
using Welsario.Framework.ActionCommands;
using System;
using System.Linq;
using Welsario.Framework.States;
using Welsario.MultiVox.Base.ViewModels;
using Welsario.MultiVox.Context;

namespace Welsario.MultiVox.Base.ViewModels
{
    public class CurrentImageViewModel : IDisposable
    {
        readonly ActionCommand previousImageCommand;
        readonly ActionCommand nextImageCommand;

        readonly CurrentItemState<int> indexState = new CurrentItemState<int>();
        readonly CurrentItemState<int> minIndexState = new CurrentItemState<int>();
        readonly CurrentItemState<int> maxIndexState = new CurrentItemState<int>();
     
        readonly CollectionWithCurrentItem<Image> images;

        public CurrentImageViewModel(CollectionWithCurrentItem<Image> images)
        {
            this.images = images;

            minIndexState.Item = 0;
            // An empty collection gives a maximum of -1.
            maxIndexState.Item = images.Count - 1;

            previousImageCommand = new ActionCommand(Previous) {Name = null};
            nextImageCommand = new ActionCommand(Next) {Name = null};

            UpdateCommandStates();

            images.ItemChanged += images_ItemChanged;
            images.ItemsChanged += images_ItemsChanged;

            indexState.ItemChanged += indexState_ItemChanged;

            // The index handler is attached above, but UpdateIndexState detaches it while writing,
            // so the initial index does not reselect an image.
            UpdateIndexState();
        }

        void images_ItemsChanged(object sender, EventArgs e)
        {
            // The index is recomputed before the bounds, because with navigation off the bounds
            // copy the index.
            UpdateIndexState();
            UpdateBounds();
            UpdateCommandStates();
        }

        void indexState_ItemChanged(object sender, EventArgs e)
        {
            // Detached so that selecting the image does not run images_ItemChanged and rewrite the
            // index being handled.
            images.ItemChanged -= images_ItemChanged;

            // The index must lie from 0 to Count - 1; outside that, First throws.
            images.Item = images.Skip(indexState.Item).First();

            images.ItemChanged += images_ItemChanged;

            UpdateCommandStates();
        }

        void images_ItemChanged(object sender, EventArgs e)
        {
            UpdateCommandStates();
            UpdateIndexState();
        }

        void UpdateIndexState()
        {
            indexState.ItemChanged -= indexState_ItemChanged;

            // The index counts the items before the current one. For A, B, C with C current it is
            // 2; if the current image is not in the list, it equals Count.
            indexState.Item = images.Items.TakeWhile(w => w != images.Item).Count();

            indexState.ItemChanged += indexState_ItemChanged;
        }

        void UpdateCommandStates()
        {
            // Next needs the current item plus at least one after it. For A, B, C with B current,
            // SkipWhile yields B, C (count 2), so Next is enabled.
            nextImageCommand.CanExecute = canNavigate && images.Items.SkipWhile(w => w != images.Item).Count() > 1;
            previousImageCommand.CanExecute = canNavigate && images.Items.TakeWhile(w => w != images.Item).Count() > 0;
        }

        void UpdateBounds()
        {
            // With navigation off, min and max both equal the index, so a bound control cannot
            // move away from the current image.
            if (!canNavigate)
            {
                minIndexState.Item = indexState.Item;
                maxIndexState.Item = indexState.Item;

                return;
            }

            minIndexState.Item = 0;
            maxIndexState.Item = images.Count - 1;
        }

        void Previous()
        {
            // Relies on Previous being enabled, meaning at least one item precedes the current
            // one.
            images.Item = images.Items.TakeWhile(w => w != images.Item).Last();
        }

        void Next()
        {
            images.Item = images.Items.SkipWhile(w => w != images.Item).Skip(1).First();
        }

        bool canNavigate = true;

        public bool CanNavigate
        {
            get { return canNavigate; }
            set
            {
                // Setting the same value again skips the bounds and command refresh.
                if (canNavigate == value)
                {
                    return;
                }

                canNavigate = value;

                UpdateBounds();
                UpdateCommandStates();
            }
        }

        public CurrentItemState<int> IndexState => indexState;

        public CurrentItemState<int> MinIndexState => minIndexState;
        public CurrentItemState<int> MaxIndexState => maxIndexState;

        public ActionCommand PreviousImageCommand => previousImageCommand;
        public ActionCommand NextImageCommand => nextImageCommand;

        /// <summary>
        /// Unhooks every handler the constructor attached, so the collection no longer keeps this
        /// object alive through its events.
        /// </summary>
        public void Dispose()
        {
            indexState.ItemChanged -= indexState_ItemChanged;
            images.ItemChanged -= images_ItemChanged;
            images.ItemsChanged -= images_ItemsChanged;
        }
    }
}
