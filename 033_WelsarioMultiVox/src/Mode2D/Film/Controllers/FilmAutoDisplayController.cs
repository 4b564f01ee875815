/*
 * Connects the group-controller base to AutoDisplayGroup by passing registered and unregistered
 * windows on to it. It also exposes the auto-display switch, which lives in the saved
 * FilmMakerUserSettings rather than in this object, and offers no menu items or user control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Mode2D.Film.Controllers;
using Welsario.Framework;

namespace Welsario.MultiVox.Mode2D.Film.Controllers
{
    public class FilmAutoDisplayController: GroupController<IImageSeriesContainer>
    {
        AutoDisplayGroup group;

        /// <summary>
        /// Reads go straight to the shared settings instance. Setting the current value again does
        /// nothing, while a real change is saved immediately and then raises EnabledChanged; the
        /// group's windows are not refreshed here.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return SerializableSettings<FilmMakerUserSettings>.Instance.UseAutoDisplay;
            }
            set
            {
                if (SerializableSettings<FilmMakerUserSettings>.Instance.UseAutoDisplay == value)
                    return;
                SerializableSettings<FilmMakerUserSettings>.Instance.UseAutoDisplay = value;
                SerializableSettings<FilmMakerUserSettings>.Instance.Save();
                if (EnabledChanged != null)
                    EnabledChanged(this, EventArgs.Empty);
            }
        }
        public event EventHandler EnabledChanged;

        public FilmAutoDisplayController()
        {
            group = new AutoDisplayGroup(this);
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get { return null; }
        }

        public override void Dispose()
        {
            // Drops the group's frame proxies before the base class disposes.
            group.ClearFrames();
            base.Dispose();
        }

        protected override void RegisterWindow(IImageSeriesContainer window)
        {
            Group.AddWindow(window);
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
            Group.RemoveWindow(window);
        }

        public override System.Windows.Forms.UserControl UserControl
        {
            get { return null; }
        }

        public AutoDisplayGroup Group
        {
            get { return group; }
        }
    }
}
