// PresetsManager.xaml is missing from the source: this is the plainest view over the window's
// DataContext (InDbManager.ViewModel.ImportExportPresets), written by hand in the place of the
// markup compiler's output: the presets list, the checked elements of the chosen preset, and
// buttons bound to the view model's commands.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Welsario.MultiVox.BaseControllers.PresetsManager
{
	internal partial class PresetsManager : Window
	{
		private bool _contentLoaded;

		public void InitializeComponent()
		{
			if (_contentLoaded)
				return;
			_contentLoaded = true;

			Title = Properties.Resources.String_PresetsManager;
			Width = 500;
			Height = 400;
			WindowStartupLocation = WindowStartupLocation.CenterOwner;

			var root = new Grid { Margin = new Thickness(8) };
			root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
			root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			// The presets; the chosen one is the view model's current item.
			var presets = new ListBox { Margin = new Thickness(0, 0, 8, 0), DisplayMemberPath = "Item.Name" };
			presets.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Items.Items"));
			presets.SetBinding(ListBox.SelectedItemProperty, new Binding("Items.Item") { Mode = BindingMode.TwoWay });
			root.Children.Add(presets);

			// The elements of the chosen preset, each with its check flag.
			var elements = new ListBox();
			Grid.SetColumn(elements, 1);
			elements.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("SelectedItem.Items.Elements") { Source = presets });
			var check = new FrameworkElementFactory(typeof(CheckBox));
			check.SetBinding(CheckBox.IsCheckedProperty, new Binding("Checked.Item"));
			check.SetBinding(ContentControl.ContentProperty, new Binding("Element"));
			elements.ItemTemplate = new DataTemplate { VisualTree = check };
			root.Children.Add(elements);

			var buttons = new StackPanel
			{
				Orientation = Orientation.Horizontal,
				HorizontalAlignment = HorizontalAlignment.Right,
				Margin = new Thickness(0, 8, 0, 0)
			};
			Grid.SetRow(buttons, 1);
			Grid.SetColumnSpan(buttons, 2);
			buttons.Children.Add(CommandButton("Select all", new Binding("SelectedItem.Items.SelectAllCommand") { Source = presets }));
			buttons.Children.Add(CommandButton("Deselect all", new Binding("SelectedItem.Items.DeselectAllCommand") { Source = presets }));
			buttons.Children.Add(CommandButton("Import...", new Binding("ImportFileCommand")));
			buttons.Children.Add(CommandButton("Export...", new Binding("ExportToFileCommand")));
			root.Children.Add(buttons);

			Content = root;
		}

		private static Button CommandButton(string text, Binding command)
		{
			var button = new Button { Content = text, Margin = new Thickness(4, 0, 0, 0), Padding = new Thickness(8, 2, 8, 2) };
			button.SetBinding(Button.CommandProperty, command);
			return button;
		}
	}
}
