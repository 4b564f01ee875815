/*
 * Exposes a command that opens a modal editor for application options. Each run loads connection
 * info, builds a fresh node storage and operating state, and wraps them in explore and store view
 * models for the dialog. Both view models are disposed when the dialog closes.
 */
using System.Windows.Forms;
using Welsario.Configuration.Data.NodesSelector;
using Welsario.Framework.ActionCommands;
using Welsario.Framework35.NodesHierarchy.Base;
using Welsario.Framework35.NodesHierarchy.ViewModel;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.AppOptionsDisplay {
	public class Controller {
		readonly ActionCommand showAppOptionsCommand;
		public ActionCommand ShowAppOptionsCommand { get { return showAppOptionsCommand; } }
		public Controller() {
			showAppOptionsCommand = new ActionCommand(ShowAppOptions) { Name= "AppOptions editor", Icon = Properties.Resources.clock};
		}
		void ShowAppOptions() {
			var storage = new AppOptions25NodesStorage(
				DbConnection.ConnectionInfo.Load(),
				"")
			{UseCommentItemsLikeComments=true};
			var os = new OperatingState();
			using (var exploreViewModel = new ExploreViewModel(os, storage))
			using (var storeViewModel = new StoreViewModel(storage, os)) {							
				var dlg = new View.Dialog(exploreViewModel,storeViewModel);
				// The WPF dialog is owned by the host's Win32 window handle, obtained through
				// DependencyInjection, so it opens over the host window.
				new System.Windows.Interop.WindowInteropHelper(dlg) { Owner = DependencyInjection.Get<IWin32Window>().Handle }; 
				
				dlg.ShowDialog();
			}
		}
	}
}
