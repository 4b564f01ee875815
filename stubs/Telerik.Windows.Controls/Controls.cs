// Stand-in for Telerik UI for WPF (not served), written from this project's calls: a command
// from delegates, the data-control base with its ItemsSource/SelectedItem properties, and the
// application theme setting (remembered only).
using System;
using System.Windows;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
	public class DelegateCommand : ICommand
	{
		private readonly Action<object> execute;
		private readonly Predicate<object> canExecute;

		public DelegateCommand(Action<object> execute) : this(execute, null) { }
		public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
		{
			this.execute = execute;
			this.canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter) { return canExecute == null || canExecute(parameter); }
		public void Execute(object parameter) { execute(parameter); }

		/// <summary>Tells the bound controls to ask CanExecute again.</summary>
		public void InvalidateCanExecute()
		{
			if (CanExecuteChanged != null) CanExecuteChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>Base of Telerik's data controls: a source of items and the selected one.</summary>
	public class DataControl : System.Windows.Controls.Control
	{
		public static readonly DependencyProperty ItemsSourceProperty =
			DependencyProperty.Register("ItemsSource", typeof(System.Collections.IEnumerable), typeof(DataControl));
		public static readonly DependencyProperty SelectedItemProperty =
			DependencyProperty.Register("SelectedItem", typeof(object), typeof(DataControl),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public System.Collections.IEnumerable ItemsSource
		{
			get { return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		public object SelectedItem
		{
			get { return GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}
	}

	public class Theme { }

	public class Expression_DarkTheme : Theme { }

	public static class StyleManager
	{
		public static Theme ApplicationTheme { get; set; }
	}
}
