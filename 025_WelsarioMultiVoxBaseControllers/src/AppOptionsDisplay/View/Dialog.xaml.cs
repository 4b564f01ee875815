/*
 * Window for the options editor. The constructor builds a store toolbar from the store view model,
 * a node tree from the explore view model, and a details view bound to the explore model's
 * operating state, and places each in its own panel.
 */
using System.Windows;
using System.Windows.Controls;
using Welsario.Framework35.NodesHierarchy.ViewModel;
using Welsario.Framework.WPF.NodesHierarchy;
using Welsario.Framework35.NodesHierarchy.Base;

namespace Welsario.MultiVox.BaseControllers.AppOptionsDisplay.View {
	/// <summary>
	/// Interaction logic for Dialog.xaml
	/// </summary>
	public partial class Dialog : Window {
		public Dialog(ExploreViewModel exploreViewModel,StoreViewModel storeViewModel) {
			InitializeComponent();						
			var toolbar = new StoreToolBarUserControl(storeViewModel);
			var tree = new NodesTreeUserControl(exploreViewModel);
			var detailsView = new NodeDetailsViewUserControl(exploreViewModel.OperatingState);			
			panel_DetailsView.Children.Add(detailsView);
			panel_Toolbar.Children.Add(toolbar);
			panel_Tree.Children.Add(tree);
		}		
	}
}
