/*
 * Lists the configured external console programs whose DLLs exist on disk and starts them on
 * request. The first controller constructed registers the IPC listener for the process. Launching
 * one console disables every console command until that process exits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Welsario.Framework;
using Welsario.Framework.ActionCommands;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.XMARU;
using Welsario.MultiVox.Configuration;
using System.IO;
using Welsario.EntLib.Logging;

namespace Welsario.MultiVox.BaseControllers.XMARO
{
	public class XmaroController: IDisposable
	{
		static bool listenerInitialized;
		private readonly List<ActionCommand> showConsoleCommands = new List<ActionCommand>();
		public ActionCommand[] ShowConsoleCommands { get { return showConsoleCommands.ToArray(); } }

	    public static bool XmaroInstalled
	    {
            get
            {
                // True when at least one configured DLL path exists.
                return SerializableSettings<LocalSettings>.Instance.ProgressVisioItemsItems.Where(w => (new FileInfo(w.DllPath)).Exists).Count() > 0;  
            }
	    }

	    public XmaroController()
		{
			if (!listenerInitialized)
			{
				IPCListener.InitListener();
				listenerInitialized = true;
			}
			foreach (var x in SerializableSettings<LocalSettings>.Instance.ProgressVisioItemsItems.Where(w => new FileInfo(w.DllPath).Exists))
			{
				// The copy gives each lambda its own item, instead of a captured foreach variable.
				var x_ha_item = x;
				var command = new ActionCommand(() => ShowConsoleExec(x_ha_item)) { Name = x.DisplayName };
				showConsoleCommands.Add(command);
			}
			InitTestVideo();
		}

		[Deployment("DEVELOPMENT", true)]
		private void InitTestVideo()
		{
		}

		private void ShowConsoleExec(ProgressVisioItem item)
		{
			var path = item.DllPath;
			var directory = Path.GetDirectoryName(path);
			var visProgramPath = Path.Combine(directory, "XMARUHost.exe");
			// XMARUHost.exe is run from the DLL's directory, with the DLL file name as its
			// argument.
			var visProgram = Process.Start(new ProcessStartInfo { Arguments = Path.GetFileName(path), WorkingDirectory = directory, FileName = visProgramPath });
			// Without this setting, Process never raises Exited.
			visProgram.EnableRaisingEvents = true;
			foreach (var command in showConsoleCommands)
				command.CanExecute = false;
			// Exited fires on a worker thread, so the commands are re-enabled by posting to the
			// main context.
			visProgram.Exited += (_, __) => MultiVoxInstance.MainContext.Post(
				_1 => showConsoleCommands.ForEach(w => w.CanExecute = true), null);
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// Per-series data read by MultiFrameArrange. A CineRate of zero means no cine module is
	/// written.
	/// </summary>
	class XmaruInfo
	{
		public int CineRate { get; set; }
	}
}
