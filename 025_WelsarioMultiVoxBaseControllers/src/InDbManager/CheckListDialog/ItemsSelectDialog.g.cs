// Hand-written counterpart of the markup compiler's output for ItemsSelectDialog.xaml (WPF's
// markup compiler does not run in this build): the x:Name fields and InitializeComponent()
// building the element tree that the .xaml describes.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Welsario.MultiVox.BaseControllers.InDbManager.CheckListDialog
{
	public partial class ItemsSelectDialog : Window
	{
		internal Grid layout_Root;
		internal Button button_OK;

		private bool _contentLoaded;

		public void InitializeComponent()
		{
			if (_contentLoaded)
				return;
			_contentLoaded = true;

			Width = 300;
			Height = 400;
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			NameScope.SetNameScope(this, new NameScope());

			layout_Root = new Grid { Margin = new Thickness(8) };
			layout_Root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			layout_Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			var list = new ListBox();
			Grid.SetRow(list, 0);
			list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Elements"));
			var check = new FrameworkElementFactory(typeof(CheckBox));
			check.SetBinding(CheckBox.IsCheckedProperty, new Binding("Checked.Item"));
			check.SetBinding(ContentControl.ContentProperty, new Binding("Element"));
			list.ItemTemplate = new DataTemplate { VisualTree = check };
			layout_Root.Children.Add(list);

			var buttons = new StackPanel
			{
				Orientation = Orientation.Horizontal,
				HorizontalAlignment = HorizontalAlignment.Right,
				Margin = new Thickness(0, 8, 0, 0)
			};
			Grid.SetRow(buttons, 1);
			var selectAll = new Button { Content = "Select all", Margin = new Thickness(0, 0, 4, 0), Padding = new Thickness(8, 2, 8, 2) };
			selectAll.SetBinding(Button.CommandProperty, new Binding("SelectAllCommand"));
			buttons.Children.Add(selectAll);
			var deselectAll = new Button { Content = "Deselect all", Margin = new Thickness(0, 0, 4, 0), Padding = new Thickness(8, 2, 8, 2) };
			deselectAll.SetBinding(Button.CommandProperty, new Binding("DeselectAllCommand"));
			buttons.Children.Add(deselectAll);
			button_OK = new Button { Content = "OK", IsDefault = true, Padding = new Thickness(8, 2, 8, 2) };
			buttons.Children.Add(button_OK);
			layout_Root.Children.Add(buttons);

			RegisterName("layout_Root", layout_Root);
			RegisterName("button_OK", button_OK);
			Content = layout_Root;
		}
	}
}
