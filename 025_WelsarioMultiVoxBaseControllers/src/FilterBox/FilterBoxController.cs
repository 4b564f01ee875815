/*
 * Adds image filtering to the application in two ways: a Tools menu entry that opens one modeless
 * filter form, and a filtration submenu placed in each image's context menu. The constructor
 * builds the Tools collection and registers the context-menu handler. The submenu lists one item
 * per filter type, then a separator, then the saved presets, and rebuilds these whenever presets
 * change. Clicking an item runs that filter on the image's series and adds the resulting series to
 * the default series list, applying preset parameters only for the duration of that run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using System.Linq;
using Welsario.Math;
using Welsario.MultiVox.Base.Definitions;
using Welsario.MultiVox.Measurements;
using Welsario.MultiVox.Base.Windows;
using Welsario.Windows.Forms;
using Welsario.MultiVox.BaseControllers.FilterBox;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers.FilterBox
{
    public class FilterBoxController : GroupController<IImageSeriesContainer>
    {
        #region Fields
        private FilterBoxForm form;
        /// <summary>
        /// Owned by a throwaway ToolStrip; it holds the single Tools entry that MenuItems hands
        /// out.
        /// </summary>
        private ToolStripItemCollection toolsCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);
        #endregion

        #region Constructors
        public FilterBoxController()
        {
            InitCollection();
            // The handler runs each time a context menu is built, receiving the menu's items and
            // the image it was opened on.
            MultiVoxInstance.ImageContextBuilder.AddHandler(FilterContextMenu);
        }
        #endregion

        #region Methods
        #region Private Methods
        private void FilterContextMenu(ToolStripItemCollection collection, Image image)
        {
            // Only one filtration submenu is added per menu; the FilterMenuItemTag tag on an existing item
            // marks it as already present.
            if (collection.OfType<ToolStripMenuItem>().Where(w => w.Tag is FilterMenuItemTag).Count() == 0)
            {
                FiltersTSMI fsmi = new FiltersTSMI(Resources.String_Filtration, image);
                // Pairs every item with its position and keeps only the separators, so placement
                // can follow the menu's existing grouping.
                var items = collection.OfType<ToolStripItem>()
                    .Select((w, ind) => new { Item = w, Index = ind })
                    .Where(w => w.Item is ToolStripSeparator)
                    .ToArray();
                // Example: with separators at positions 3 and 7, the submenu is inserted at 6, one
                // item before the second separator; with fewer than two separators it is appended
                // at the end.
                if (items.Length >= 2)
                {
                    collection.Insert(items[1].Index - 1, fsmi);
                }
                else
                {
                    collection.Add(fsmi);
                }
            }
        }

        private void InitCollection()
        {
            ToolStripMenuItem fbMenuItem = new ToolStripMenuItem(Resources.String_FilterBoxMenuItem);
            fbMenuItem.Click += new EventHandler(tsmi_Click);
            toolsCollection.Add(fbMenuItem);
        }

        private void tsmi_Click(object sender, EventArgs e)
        {
            // Only one form exists at a time, so clicks while it is open do nothing;
            // form_FormClosed clears the field so the next click creates a fresh form.
            if (form == null)
            {
                form = new FilterBoxForm(Windows.First().ControllerList);
                // FirstOrDefault leaves CurrentSeries null when no image is active.
                form.CurrentSeries = ActiveImages.Select(w => w.Series).FirstOrDefault();
                form.FormClosed += new FormClosedEventHandler(form_FormClosed);
                form.Show(MultiVoxInstance.MainForm);
            }
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            form = null;
        }
        #endregion
        #endregion

        #region Helpers
        /// <summary>
        /// Series is always set; FilterType is null only on the submenu itself, and PresetName is
        /// null for plain filter items, which is how toolStrip_Click tells presets apart.
        /// </summary>
        private class FilterMenuItemTag
        {
            public ImageSeries Series;
            public Type FilterType;
            public string PresetName;
        }

        private class FiltersTSMI : ToolStripMenuItem
        {
            private readonly Image image;

            public FiltersTSMI(string header, Image image)
                : base(header)
            {
                this.image = image;
                // This tag is what FilterContextMenu's duplicate check looks for.
                Tag = new FilterMenuItemTag() { Series = image.Series };
                UpdateItems();
                // The event is static, so it keeps this item referenced until Dispose
                // unsubscribes.
                FilterBoxForm.PresetsChanged += new EventHandler(FilterBoxForm_PresetsChanged);
            }

            void FilterBoxForm_PresetsChanged(object sender, EventArgs e)
            {
                UpdateItems();
            }

            private void UpdateItems()
            {
                // Handlers are detached before Clear; a new delegate with the same target and
                // method removes the earlier one.
                foreach (var item in DropDownItems.OfType<ToolStripMenuItem>())
                {
                    item.Click -= new EventHandler(toolStrip_Click);
                }

                DropDownItems.Clear();

                // Each type must have a parameterless constructor and implement IFilterBase; the
                // instance is created only to read its Name.
                foreach (var type in FilterBoxForm.FILTER_TYPES)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem
                        (
                            ((IFilterBase)(Activator.CreateInstance(type))).Name
                        );
                    tsmi.Click += new EventHandler(toolStrip_Click);
                    tsmi.Tag = new FilterMenuItemTag() { Series = image.Series, FilterType = type };
                    DropDownItems.Add(tsmi);
                }

                DropDownItems.Add(new ToolStripSeparator());

                foreach (var type in FilterBoxForm.FILTER_TYPES)
                {
                    // Presets are keyed by the type's short Name; a type with no entry adds no
                    // preset items.
                    if (SerializableSettings<FilterSettings>.Instance.Presets.ContainsKey(type.Name))
                    {
                        foreach (var preset in SerializableSettings<FilterSettings>.Instance.Presets[type.Name])
                        {
                            ToolStripMenuItem tsmi = new ToolStripMenuItem(preset.Name);
                            tsmi.Click += new EventHandler(toolStrip_Click);
                            tsmi.Tag = new FilterMenuItemTag() { Series = image.Series, FilterType = type, PresetName = preset.Name };
                            DropDownItems.Add(tsmi);
                        }
                    }
                }
            }

            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);
                FilterBoxForm.PresetsChanged -= new EventHandler(FilterBoxForm_PresetsChanged);
            }

            private void toolStrip_Click(object sender, EventArgs e)
            {
                FilterMenuItemTag info = (FilterMenuItemTag)((ToolStripMenuItem)sender).Tag;
                byte[] data = null;

                // For a preset, the filter's current parameters are saved, replaced by the preset
                // data for the run, and written back afterwards; if none were stored, the preset
                // data stays in place.
                if (info.PresetName != null)
                {
                    // With duplicate preset names, the first match wins.
                    FilterSettings.Preset preset = SerializableSettings<FilterSettings>.Instance.Presets[info.FilterType.Name].Where(w => w.Name == info.PresetName).First();
                    if (SerializableSettings<FilterSettings>.Instance.FilterParameters.ContainsKey(info.FilterType.Name))
                    {
                        data = SerializableSettings<FilterSettings>.Instance.FilterParameters[info.FilterType.Name];
                    }
                    
                    SerializableSettings<FilterSettings>.Instance.FilterParameters[info.FilterType.Name] = preset.PresetData;
                }

                var series = FilterBoxForm.FilterSeries(((IFilterBase)(Activator.CreateInstance(info.FilterType))).QuerySession(info.Series));
                // Adding the filtered series to the default list makes it available like any other
                // loaded series.
                ImageSeriesList.Default.Add(series);
                
                if (data != null)
                {
                    SerializableSettings<FilterSettings>.Instance.FilterParameters[info.FilterType.Name] = data;
                }
            }
        }
        #endregion

        #region ModuleControllerBase implementation
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                // A new dictionary is built on each read, but it always wraps the same
                // toolsCollection instance.
                return new Dictionary<MenuCategory, ToolStripItemCollection>
                {
                    { MenuCategory.Tools, toolsCollection }
                };
            }
        }
        #endregion

        #region GroupController<IImageSeriesContainer> implementation
        /// <summary>
        /// No per-window state is kept, so registration needs no work.
        /// </summary>
        protected override void RegisterWindow(IImageSeriesContainer window)
        {
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
        }
        #endregion

        #region IControllerVisual implementation
        public override UserControl UserControl
        {
            // The controller supplies no user control of its own.
            get { return null; }
        }
        #endregion
    }
}
