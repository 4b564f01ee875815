/*
 * Remembers a SplitContainer's splitter distance for each instance in shared serializable
 * settings, and restores it when the control comes back at the size recorded with it. Each
 * instance is registered in a static list, and its settings key is the user name plus its position
 * in that list. Splitter moves and size changes subscribe the instance to one shared five-second
 * timer. On each tick, the handler attached when the timer was created saves the settings first,
 * and only then do the instance handlers copy distance and size into them, so each copy reaches
 * storage on the following tick.
 */
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
    using Framework;

    using System;
    using System.Collections.Generic;

    public class StoreSplitContainer : SplitContainer
    {
        private static System.Windows.Forms.Timer updateTimer;

        /// <summary>
        /// Created on first access and started at once; its save handler is attached before any
        /// instance handler can be.
        /// </summary>
        public static System.Windows.Forms.Timer UpdateTimer
        {
            get
            {

                if (updateTimer == null)
                {
                    updateTimer = new System.Windows.Forms.Timer();
                    updateTimer.Interval = 5000;
                    updateTimer.Tick +=
                        new EventHandler(
                            (object a, EventArgs b) =>
                            {
                                SerializableSettings<StoreSplit.Settings>.Instance.Save();
                            });
                    updateTimer.Start();
                }
                return updateTimer;
            }
        }

        static List<StoreSplitContainer> splitterList = new List<StoreSplitContainer>();

        public static List<StoreSplitContainer> SplitterList 
        {
            get
            {
                return splitterList;
            }
        }

        public string UniqueName
        {
            get
            {
                if (DesignMode)
                {
                    return "";
                }

                // Example: the third registered splitter gets the user name followed by
                // "storeSplitter2". Dispose removes instances from the list, so the keys of later
                // splitters shift down by one.
                return System.Environment.UserName + "storeSplitter" + SplitterList.IndexOf(this);
            }
        }

        public StoreSplitContainer()
            : base()
        {
            SplitterList.Add(this);
            this.SplitterMoving +=
                new SplitterCancelEventHandler(StoreSplitContainer_SplitterMoving);
           
        }

        void StoreSplitContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            if (!DesignMode)
            {
                // Removing first keeps at most one subscription per instance, however often the
                // splitter moves; removing a handler that is not attached does nothing.
                UpdateTimer.Tick -= UpdateTimer_Tick;
                UpdateTimer.Tick += UpdateTimer_Tick;
            }
        }

        void UpdateTimer_Tick(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                SaveMainSplit();
            }
        }

        /// <summary>
        /// Detaches from the shared static timer so ticks stop reaching this control, then drops
        /// the control from the registry.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!DesignMode)
            {

                UpdateTimer.Tick -= UpdateTimer_Tick;
            }
            SplitterList.Remove(this);
            
            base.Dispose(disposing);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!DesignMode)
            {
                // If an entry exists, the saved distance is applied and saving resumed only when
                // the current size equals the saved size. If there is no entry, saving starts so
                // that the first size gets recorded.
                if (SerializableSettings<StoreSplit.Settings>.Instance.UserControlSizes.ContainsKey(UniqueName))
                {
                    if (Size == SerializableSettings<StoreSplit.Settings>.Instance.UserControlSizes[UniqueName])
                    {
                        try
                        {
                            // Any exception, such as a missing distance entry or a value the
                            // container rejects, is ignored and the current distance is kept.
                            SplitterDistance = SerializableSettings<StoreSplit.Settings>.Instance.SplitterDistances[UniqueName];
                        }
                        catch
                        {
                        }
                        UpdateTimer.Tick -= UpdateTimer_Tick;
                        UpdateTimer.Tick += UpdateTimer_Tick;

                    }
                }
                else
                {
                    UpdateTimer.Tick -= UpdateTimer_Tick;
                    UpdateTimer.Tick += UpdateTimer_Tick;
                }
            }
            base.OnSizeChanged(e);
        }

        private void SaveMainSplit()
        {
            // The adds only create missing entries; the assignments below then write the current
            // values in every case.
            if (!SerializableSettings<StoreSplit.Settings>.Instance.SplitterDistances.ContainsKey(UniqueName))
            {
                SerializableSettings<StoreSplit.Settings>.Instance.SplitterDistances.Add(UniqueName, SplitterDistance);
            }

            if (!SerializableSettings<StoreSplit.Settings>.Instance.UserControlSizes.ContainsKey(UniqueName))
            {
                SerializableSettings<StoreSplit.Settings>.Instance.UserControlSizes.Add(UniqueName, Size);
            }

            SerializableSettings<StoreSplit.Settings>.Instance.SplitterDistances[UniqueName] = SplitterDistance;
            SerializableSettings<StoreSplit.Settings>.Instance.UserControlSizes[UniqueName] = Size;
        }
    }
}
