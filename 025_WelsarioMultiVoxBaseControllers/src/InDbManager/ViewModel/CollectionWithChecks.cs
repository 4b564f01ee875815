/*
 * Wraps a sequence in checkable elements and offers select-all and deselect-all commands whose
 * availability follows the check states. Each element's change callback invalidates both commands
 * and then runs the caller's action, which lets owners refresh their own commands. CheckedItems
 * and UnCheckedItems are re-queried from the element array on every enumeration, so they always
 * reflect the current states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;

namespace Welsario.MultiVox.BaseControllers.InDbManager.ViewModel
{
	public class CollectionWithChecks<T>
	{
		public DelegateCommand SelectAllCommand { get; private set; }

		public DelegateCommand DeselectAllCommand { get; private set; }

		public IEnumerable<T> CheckedItems
		{
			get { return elements.Where(w => w.Checked.Item == true).Select(w => w.Element); }
		}

		public IEnumerable<T> UnCheckedItems
		{
			get { return elements.Where(w => w.Checked.Item == false).Select(w => w.Element); }
		}

		public ElementWithCheck<T>[] Elements
		{
			get { return elements; }
		}

		private readonly ElementWithCheck<T>[] elements;

		public CollectionWithChecks(IEnumerable<T> sourceItems, Action onCheckAction)
        {
			// ToArray reads the source once and fixes the element set. The commands are assigned
			// afterwards, which works because the callback dereferences them only when a check
			// state changes.
			elements = sourceItems.Select(w =>
			                              new ElementWithCheck<T>(w, () =>
                                                                   {
						                                                SelectAllCommand.InvalidateCanExecute();
						                                                DeselectAllCommand.InvalidateCanExecute();
                                                                        if(onCheckAction != null)
											                                onCheckAction();
			                                                        })).ToArray();

			// Select all is enabled only while some element is unchecked, and deselect all only
			// while some element is checked. With no elements, both stay disabled.
			SelectAllCommand = new DelegateCommand(w => SelectAll(), w => elements.Length > 0 && elements.Where(w2 => w2.Checked.Item == false).Count() > 0);
			DeselectAllCommand = new DelegateCommand(w => DeselectAll(), w => elements.Length > 0 && elements.Where(w2 => w2.Checked.Item == true).Count() > 0);
		}

		private void SelectAll()
		{
			foreach (var c in elements)
			{
				c.Checked.Item = true;
			}
		}

		private void DeselectAll()
		{
			foreach (var c in elements)
			{
				c.Checked.Item = false;
			}
		}
	}

	public class ElementWithCheck<TElement>
	{
		public TElement Element
		{
			get { return element; }
		}

		public Welsario.Framework.States.CurrentItemState<bool> Checked
		{
			get { return @checked; }
		}

		private readonly Welsario.Framework.States.CurrentItemState<bool> @checked = new Framework.States.CurrentItemState<bool>();

		private readonly TElement element;

		public ElementWithCheck(TElement element, Action selectionChangedAction)
		{
			this.element = element;
			this.@checked.ItemChangedAction = selectionChangedAction;
		}

		public ElementWithCheck(TElement element)
			: this(element, null)
		{
		}
	}
}
