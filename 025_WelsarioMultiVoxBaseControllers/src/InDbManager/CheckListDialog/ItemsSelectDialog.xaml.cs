/*
 * Code-behind for a dialog that lets the user tick strings. OK closes it with a true DialogResult,
 * and SelectedItems returns the ticked strings in their source order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Welsario.MultiVox.BaseControllers.InDbManager.ViewModel;

namespace Welsario.MultiVox.BaseControllers.InDbManager.CheckListDialog
{
	public partial class ItemsSelectDialog
	{
        public string[] SelectedItems
		{
			get { return viewModel.CheckedItems.ToArray(); }
		}

        public ItemsSelectDialog(IEnumerable<string> items)
		{
			InitializeComponent();

			// Created before viewModel so that the check callback can invalidate it. OK stays
			// enabled only while at least one item is checked.
			okCommand = new DelegateCommand(w => Ok(), w => viewModel.CheckedItems.Count()>0);

			viewModel = new CollectionWithChecks<string>(items, () => okCommand.InvalidateCanExecute());
			layout_Root.DataContext = viewModel;

			button_OK.Command = okCommand;
		}

		private void Ok()
		{
			DialogResult = true;
		}

		private readonly DelegateCommand okCommand;
		private readonly CollectionWithChecks<string> viewModel;
	}
}
