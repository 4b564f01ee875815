// Stand-in for the options-tree library that is not available: plain WPF views of the node tree,
// the current node's details and the store toolbar.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Welsario.Framework35.NodesHierarchy.Base;
using Welsario.Framework35.NodesHierarchy.ViewModel;

namespace Welsario.Framework.WPF.NodesHierarchy {
	public class NodesTreeUserControl : UserControl {
		public NodesTreeUserControl(ExploreViewModel viewModel) {
			var template = new HierarchicalDataTemplate { ItemsSource = new Binding("Children") };
			var text = new FrameworkElementFactory(typeof(TextBlock));
			text.SetBinding(TextBlock.TextProperty, new Binding("Name"));
			template.VisualTree = text;
			var tree = new TreeView { ItemsSource = viewModel.RootNodes, ItemTemplate = template };
			tree.SelectedItemChanged += (s, e) => viewModel.Select(e.NewValue as Node);
			Content = tree;
		}
	}

	public class NodeDetailsViewUserControl : UserControl {
		public NodeDetailsViewUserControl(OperatingState operatingState) {
			var panel = new StackPanel();
			var name = new TextBlock { FontWeight = FontWeights.Bold };
			name.SetBinding(TextBlock.TextProperty, new Binding("Name"));
			var value = new TextBox();
			value.SetBinding(TextBox.TextProperty, new Binding("Value") { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
			var comment = new TextBlock { TextWrapping = TextWrapping.Wrap };
			comment.SetBinding(TextBlock.TextProperty, new Binding("Comment"));
			panel.Children.Add(name);
			panel.Children.Add(value);
			panel.Children.Add(comment);
			Content = panel;
			DataContext = operatingState.CurrentNode;
			operatingState.CurrentNodeChanged += (s, e) => DataContext = operatingState.CurrentNode;
		}
	}

	public class StoreToolBarUserControl : UserControl {
		public StoreToolBarUserControl(StoreViewModel viewModel) {
			var toolBar = new ToolBar();
			toolBar.Items.Add(new Button { Content = "Save", Command = viewModel.SaveCommand });
			Content = toolBar;
		}
	}
}
