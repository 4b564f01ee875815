/*
 * Loads controller types listed in the plugin settings into a ControllerList and remembers the
 * resulting controllers for each list. It later adds a window to, or removes it from, each
 * remembered controller whose PluggableControllerAttributes container type fits that window.
 * AddControllers must have run for a list before RegisterPluggableControllers or
 * UnRegisterPluggableControllers. Both index the dictionary directly, so they throw for a list
 * they have not seen.
 */
namespace Welsario.MultiVox.Base
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using Welsario.EntLib.Logging;
	using Welsario.Framework;
	using Welsario.Imaging;
	using Welsario.Imaging.Base;

	public static class PluggableControllersLoader
    {
        /// <summary>
        /// Keyed by the ControllerList instance, with one entry for each list passed to
        /// AddControllers.
        /// </summary>
        private static Dictionary<ControllerList, List<IController>> pluggableControllers = new Dictionary<ControllerList, List<IController>>();

        public static void AddControllers(ControllerList list)
        {
            // Calling again for the same list replaces the remembered controllers rather than
            // appending to them.
            pluggableControllers[list] = new List<IController>();
            // Внешние контроллеры
            foreach (var plugin in SerializableSettings<PluginsList>.Instance.Plugins)
            {
                // Entries with an empty assembly name are skipped. A load failure is logged and
                // the loop goes on with the next plugin. A type name that is not found makes
                // GetType return null, so it is skipped silently.
                if (plugin.AssemblyName != "")
                    try
                    {
                        Assembly assembly = Assembly.Load(plugin.AssemblyName);
                        Type t = assembly.GetType(plugin.TypeName);
                        if (t != null)
                        {
                            list.Add(t);
                            pluggableControllers[list].Add(list.Get(t));
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Write(e);
                    }
            }
            // Writes the plugin settings back after every load pass.
            SerializableSettings<PluginsList>.Instance.Save();            
        }

        public static void RegisterPluggableControllers(ControllerList list, IControllerWindow window)
        {
            foreach (var c in pluggableControllers[list])
            {
                // A matching controller that is not an IGroupController stops the loop with an
                // exception, and controllers handled earlier stay registered.
                if (IsWindowForController(window, c))
                    if (c is IGroupController)
                    {
                        (c as IGroupController).Add(window);
                    }
                    else 
                    {
                        throw (new Exception("Only group controllers supported for PLUGGABLE"));   
                    }
            }
        }

        private static bool IsWindowForController(IControllerWindow window, IController controller)
        {
            try
            {
                // A controller without the attribute makes the [0] index throw, and the catch logs
                // it and treats the window as not matching. Otherwise a window matches when its
                // type equals, derives from or implements ContainerType.
                PluggableControllerAttributes attrs = (PluggableControllerAttributes)controller.GetType().GetCustomAttributes(typeof(PluggableControllerAttributes), true)[0];
                if (window.GetType().IsSubclassOf(attrs.ContainerType) || window.GetType() == attrs.ContainerType || Array.IndexOf(window.GetType().GetInterfaces(), attrs.ContainerType) >= 0)
                {
                    return true;                   
                }
                return false;
            }
            catch
            {
                Log.Write("PluggableControllerAttributes not set for controller " + controller.GetType().ToString());
                return false;
            }
        }

        public static void UnRegisterPluggableControllers(ControllerList list, IControllerWindow window)
        {
            foreach (var c in pluggableControllers[list])
            {
                if (IsWindowForController(window, c))
                    if (c is IGroupController)
                    {
                        (c as IGroupController).Remove(window);
                    }
                    else
                    {
                        throw (new Exception("Only group controllers supported for PLUGGABLE"));
                    }
            }
        }
    }
}
