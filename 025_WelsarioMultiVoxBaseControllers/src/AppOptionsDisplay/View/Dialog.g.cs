// Hand-written counterpart of the markup compiler's output for Dialog.xaml (WPF's markup
// compiler does not run in this build): the named panels and InitializeComponent() building the
// element tree that the .xaml describes.
using System.Windows;
using System.Windows.Controls;

namespace Welsario.MultiVox.BaseControllers.AppOptionsDisplay.View {
	public partial class Dialog : Window {
		internal Grid panel_Toolbar;
		internal Grid panel_Tree;
		internal Grid panel_DetailsView;

		private bool _contentLoaded;

		public void InitializeComponent() {
			if (_contentLoaded)
				return;
			_contentLoaded = true;

			Title = "Application options editor";
			Height = 300;
			Width = 300;
			NameScope.SetNameScope(this, new NameScope());

			var root = new Grid();
			root.RowDefinitions.Add(new RowDefinition());
			root.RowDefinitions.Add(new RowDefinition());

			var top = TwoColumns(0);
			panel_Toolbar = new Grid();
			top.Children.Add(panel_Toolbar);
			var topRight = new Grid();
			Grid.SetColumn(topRight, 1);
			top.Children.Add(topRight);
			root.Children.Add(top);

			var bottom = TwoColumns(1);
			panel_Tree = new Grid();
			bottom.Children.Add(panel_Tree);
			panel_DetailsView = new Grid();
			Grid.SetColumn(panel_DetailsView, 1);
			bottom.Children.Add(panel_DetailsView);
			root.Children.Add(bottom);

			RegisterName("panel_Toolbar", panel_Toolbar);
			RegisterName("panel_Tree", panel_Tree);
			RegisterName("panel_DetailsView", panel_DetailsView);
			Content = root;
		}

		static Grid TwoColumns(int row) {
			var grid = new Grid();
			Grid.SetRow(grid, row);
			grid.ColumnDefinitions.Add(new ColumnDefinition());
			grid.ColumnDefinitions.Add(new ColumnDefinition());
			return grid;
		}
	}
}
