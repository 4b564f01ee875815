/*
 * Holds the serializable auto-display options and raises a change event for most of them. Each
 * event-raising setter stores its value and then invokes its own event. UseAutoController,
 * PutOnSheetAfterLoading and GroupMode return early when the value is unchanged, while the other
 * setters fire on every assignment. AutoDisplayActive combines two of these settings, and
 * LayoutModalities supplies a default grid size per modality code.
 */
using System;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Управление настройками AutoController
    /// </summary>
    [SerializableSettings()]
    public class AutoDisplaySettings : SerializableSettings<AutoDisplaySettings>
    {
        public AutoDisplaySettings()
        {
        }

        private bool useAutoController = false;
        /// <summary>
        /// Switching this off also makes AutoDisplayActive false, whatever GroupMode is. The event
        /// fires only on an actual change, so assigning the current value notifies no one.
        /// </summary>
        public bool UseAutoController
        {
            get
            {
                return useAutoController;
            }
            set
            {
                if (useAutoController == value)
                    return;

                useAutoController = value;

                if (UseAutoControllerChanged != null)
                    UseAutoControllerChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Сбрасывать устанавливать режим Simple после смены вкладки грида
        /// </summary>
        private bool refreshItemsAfterExamTabChanged = true;

        /// <summary>
        /// Unlike UseAutoController, this setter raises its event on every assignment, even one
        /// that repeats the current value.
        /// </summary>
        public bool RefreshItemsAfterExamTabChanged
        {
            get
            {
                return refreshItemsAfterExamTabChanged;
            }
            set
            {
                refreshItemsAfterExamTabChanged = value;

                if (RefreshItemsAfterExamTabChangedChanged != null)
                    RefreshItemsAfterExamTabChangedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Plain field with no change event, so setting it notifies no one.
        /// </summary>
        public bool ForceLayoutSwitch = false;

        /// <summary>
        /// Pairs a modality code with a grid size, rows first. ToString renders the CT entry as CT,
        /// a tab, then "5 x 4".
        /// </summary>
        [Serializable]
        public class LayoutModality
        {
            public LayoutModality(int rows, int columns, string modality)
            {
                this.modality = modality;
                this.rows = rows;
                this.columns = columns;
            }
            /// <summary>
            /// Leaves the defaults in place: an empty modality code and a 1 x 1 grid.
            /// </summary>
            public LayoutModality() { }
            public string modality = "";
            public int rows = 1;
            public int columns = 1;

            public override string ToString()
            {
                return String.Format("{0}\t{1} x {2}", modality, rows, columns);
            }

        }
        /// <summary>
        /// Default grid size per modality code, held in a public field without a change event. Each
        /// entry lists rows before columns, so CT gets 5 rows by 4 columns.
        /// </summary>
        public LayoutModality[] LayoutModalities = new LayoutModality[]
        {
              new LayoutModality(1, 1, "DR"),  
              new LayoutModality(5, 4, "CT"),  
              new LayoutModality(3, 2, "US"),  
              new LayoutModality(3, 2, "MR"),  
              new LayoutModality(5, 4, "XA"),
          new LayoutModality(5, 4, "DM"),
            new LayoutModality(1, 1, "CR"),
             new LayoutModality(1, 1, "RF"),
                          new LayoutModality(3, 2, "ES"),
                          new LayoutModality(2, 2, "RF"),          
        };

        public event EventHandler RefreshItemsAfterExamTabChangedChanged;
        public event EventHandler UseAutoControllerChanged;

        /// <summary>
        /// Класть на лист после загрузки
        /// </summary>
        private bool putOnSheetAfterLoading = true;

        public event EventHandler PutOnSheetAfterLoadingChanged;

        /// <summary>
        /// Отображать область на всех листах одним макетом 
        /// </summary>
        private bool sameLayout = true;

        public event EventHandler SameLayoutChanged;

        /// <summary>
        /// SameLayoutChanged fires on every assignment, changed or not.
        /// </summary>
        public bool SameLayout
        {
            get
            {
                return sameLayout;
            }
            set
            {
                sameLayout = value;

                if (SameLayoutChanged != null)
                    SameLayoutChanged(this, EventArgs.Empty);
            }
        }

        public bool PutOnSheetAfterLoading
        {
            get
            {
                return putOnSheetAfterLoading;
            }
            set
            {
                
                if (putOnSheetAfterLoading == value)
                    return;
                putOnSheetAfterLoading = value;

                if (PutOnSheetAfterLoadingChanged != null)
                    PutOnSheetAfterLoadingChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler GroupModeChanged;

        private GroupMode groupMode = Welsario.MultiVox.BaseControllers.GroupMode.Simple;

        /// <summary>
        /// Defaults to Simple. Any other mode, together with UseAutoController, makes
        /// AutoDisplayActive true.
        /// </summary>
        public GroupMode GroupMode
        {
            get
            {
                return groupMode;
            }
            set
            {
                if (groupMode == value)
                    return;
                groupMode = value;

                if (GroupModeChanged != null)
                    GroupModeChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler CustomCombinationChanged;

        private int[] customCombination = new int[] { };

        /// <summary>
        /// Starts as an empty array. The setter keeps the reference it is given and fires on every
        /// assignment, so editing the stored array's elements in place raises no event.
        /// </summary>
        public int[] CustomCombination
        {
            get
            {
                return customCombination;
            }
            set
            {
                customCombination = value;

                if (CustomCombinationChanged != null)
                    CustomCombinationChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler AutoEraseGroupsChanged;

        private bool autoEraseGroups = true;

        /// <summary>
        /// AutoEraseGroupsChanged fires on every assignment, changed or not.
        /// </summary>
        public bool AutoEraseGroups
        {
            get
            {
                return autoEraseGroups;
            }
            set
            {
                autoEraseGroups = value;

                if (AutoEraseGroupsChanged != null)
                    AutoEraseGroupsChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Has no event of its own, so anyone tracking it must listen to both GroupModeChanged and
        /// UseAutoControllerChanged. With UseAutoController true, GroupMode Simple gives false and
        /// any other mode gives true.
        /// </summary>
        public bool AutoDisplayActive
        {
            get
            {
                return GroupMode != GroupMode.Simple && UseAutoController;
            }
        }
    }
}
