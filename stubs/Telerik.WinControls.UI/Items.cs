// Stand-in for Telerik UI for WinForms (not served), written from this project's calls.
// Menu, button, command-bar and list items, each shown through its WinForms counterpart
// (ToolStripMenuItem, ToolStripSeparator, ToolStripButton, ToolStripDropDownButton,
// ToolStripSplitButton, ToolStripComboBox).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.Enumerations
{
	public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls.UI.Data
{
	public class PositionChangedEventArgs : EventArgs
	{
		public PositionChangedEventArgs(int position) { Position = position; }
		public int Position { get; private set; }
	}

	public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI
{
	public enum RadDirection { Left, Right, Up, Down }

	public enum RadStatusBarLayoutStyle { Stack, Overflow }

	public class StateChangedEventArgs : EventArgs
	{
		public StateChangedEventArgs(ToggleState toggleState) { ToggleState = toggleState; }
		public ToggleState ToggleState { get; private set; }
	}

	public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

	public class RadButtonItem : RadItem
	{
		public RadButtonItem() { }
		public RadButtonItem(string text) { Text = text; }
		public string DisplayName { get; set; }
	}

	/// <summary>The element of a RadButton; its tooltip goes to the button.</summary>
	public class RadButtonElement : RadButtonItem
	{
		internal Action<RadButtonElement> Changed;
		protected override void OnChanged()
		{
			base.OnChanged();
			if (Changed != null) Changed(this);
		}
	}

	public class RadMenuItemBase : RadButtonItem
	{
		private readonly RadItemOwnerCollection items = new RadItemOwnerCollection();
		private readonly RadDropDownMenu dropDown;

		public RadMenuItemBase() { dropDown = new RadDropDownMenu(items); }
		public RadMenuItemBase(string text) : this() { Text = text; }

		public RadItemOwnerCollection Items { get { return items; } }
		public RadDropDownMenu DropDown { get { return dropDown; } }
	}

	/// <summary>The drop-down of a menu item: the same items.</summary>
	public class RadDropDownMenu
	{
		internal RadDropDownMenu(RadItemOwnerCollection items) { Items = items; }
		public RadItemOwnerCollection Items { get; private set; }
	}

	/// <summary>A menu entry, checkable, with sub-items; shown as a ToolStripMenuItem.</summary>
	public class RadMenuItem : RadMenuItemBase
	{
		private bool checkOnClick;
		private ToggleState toggleState;

		public RadMenuItem() { }
		public RadMenuItem(string text) : base(text) { }
		public RadMenuItem(string text, object tag) : base(text) { Tag = tag; }

		public event StateChangedEventHandler ToggleStateChanged;

		public bool CheckOnClick
		{
			get { return checkOnClick; }
			set { checkOnClick = value; OnChanged(); }
		}

		public ToggleState ToggleState
		{
			get { return toggleState; }
			set
			{
				if (toggleState == value) return;
				toggleState = value;
				OnChanged();
				if (ToggleStateChanged != null) ToggleStateChanged(this, new StateChangedEventArgs(value));
			}
		}

		public bool IsChecked
		{
			get { return toggleState == ToggleState.On; }
			set { ToggleState = value ? ToggleState.On : ToggleState.Off; }
		}

		protected override ToolStripItem CreateToolStripItem()
		{
			var menuItem = new ToolStripMenuItem();
			Items.MirrorTo(menuItem.DropDownItems);
			return menuItem;
		}

		protected override void OnChanged()
		{
			base.OnChanged();
			var menuItem = CreatedToolStripItem as ToolStripMenuItem;
			if (menuItem != null) menuItem.Checked = IsChecked;
		}

		protected override void OnClick(EventArgs e)
		{
			if (checkOnClick) IsChecked = !IsChecked;
			base.OnClick(e);
		}
	}

	public class RadMenuSeparatorItem : RadMenuItemBase
	{
		protected override ToolStripItem CreateToolStripItem() { return new ToolStripSeparator(); }
	}

	/// <summary>A caption among menu items.</summary>
	public class RadMenuHeaderItem : RadMenuItemBase
	{
		public RadMenuHeaderItem() { }
		public RadMenuHeaderItem(string text) : base(text) { }
		protected override ToolStripItem CreateToolStripItem()
		{
			var label = new ToolStripLabel();
			label.Font = new Font(label.Font, FontStyle.Bold);
			return label;
		}
	}

	/// <summary>A button with a drop-down arrow; the button part clicks DefaultItem, or opens the items.</summary>
	public class RadSplitButtonElement : RadMenuItemBase
	{
		private TextImageRelation textImageRelation = TextImageRelation.ImageBeforeText;

		public RadDirection DropDownDirection { get; set; }
		/// <summary>
		/// Only stored in this stub: the size never reaches the ToolStripSplitButton, unlike
		/// Telerik, where it sets the arrow part's minimum size.
		/// </summary>
		public Size ArrowButtonMinSize { get; set; }
		public bool ExpandArrowButton { get; set; }
		public RadItem DefaultItem { get; set; }

		public TextImageRelation TextImageRelation
		{
			get { return textImageRelation; }
			set { textImageRelation = value; OnChanged(); }
		}

		protected override ToolStripItem CreateToolStripItem()
		{
			var button = new ToolStripSplitButton();
			Items.MirrorTo(button.DropDownItems);
			button.ButtonClick += (s, e) =>
			{
				if (DefaultItem != null) DefaultItem.PerformClick();
				else button.ShowDropDown();
			};
			return button;
		}

		protected override void OnChanged()
		{
			base.OnChanged();
			var button = CreatedToolStripItem as ToolStripSplitButton;
			if (button == null) return;
			button.TextImageRelation = textImageRelation;
			button.DropDownDirection = DropDownDirection == RadDirection.Up ? ToolStripDropDownDirection.AboveRight
				: DropDownDirection == RadDirection.Left ? ToolStripDropDownDirection.Left
				: DropDownDirection == RadDirection.Right ? ToolStripDropDownDirection.Right : ToolStripDropDownDirection.Default;
		}
	}

	public class RadCommandBarBaseItem : RadButtonItem
	{
		/// <summary>
		/// Only stored in this stub: nothing reads it, so the item's overflow behaviour stays as
		/// plain WinForms sets it, unlike Telerik, where it decides whether the item is listed in
		/// the command bar's overflow menu.
		/// </summary>
		public bool VisibleInOverflowMenu { get; set; }
	}

	public class CommandBarButton : RadCommandBarBaseItem { }

	public class CommandBarSeparator : RadCommandBarBaseItem
	{
		protected override ToolStripItem CreateToolStripItem() { return new ToolStripSeparator(); }
	}

	public class CommandBarDropDownButton : RadCommandBarBaseItem
	{
		private readonly RadItemOwnerCollection items = new RadItemOwnerCollection();
		public RadItemOwnerCollection Items { get { return items; } }
		protected override ToolStripItem CreateToolStripItem()
		{
			var button = new ToolStripDropDownButton();
			items.MirrorTo(button.DropDownItems);
			return button;
		}
	}

	/// <summary>A drop-down list on a command bar, shown as a ToolStripComboBox.</summary>
	public class CommandBarDropDownList : RadCommandBarBaseItem
	{
		private readonly RadListDataItemCollection items = new RadListDataItemCollection();
		private ToolStripComboBox comboBox;
		private RadListDataItem selectedItem;

		public CommandBarDropDownList()
		{
			items.Changed += (s, e) =>
			{
				if (selectedItem != null && !items.Contains(selectedItem)) SelectedItem = null;
				Fill();
			};
		}

		public event PositionChangedEventHandler SelectedIndexChanged;

		public RadListDataItemCollection Items { get { return items; } }

		public int SelectedIndex
		{
			get { return selectedItem == null ? -1 : items.IndexOf(selectedItem); }
			set { SelectedItem = value < 0 ? null : items[value]; }
		}

		public RadListDataItem SelectedItem
		{
			get { return selectedItem; }
			set
			{
				if (selectedItem == value) return;
				selectedItem = value;
				if (comboBox != null) comboBox.SelectedItem = value;
				if (SelectedIndexChanged != null) SelectedIndexChanged(this, new PositionChangedEventArgs(SelectedIndex));
			}
		}

		protected override ToolStripItem CreateToolStripItem()
		{
			comboBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			Fill();
			comboBox.SelectedIndexChanged += (s, e) => SelectedItem = comboBox.SelectedItem as RadListDataItem;
			return comboBox;
		}

		private void Fill()
		{
			if (comboBox == null) return;
			comboBox.Items.Clear();
			comboBox.Items.AddRange(items.ToArray());
			comboBox.SelectedItem = selectedItem;
		}
	}

	/// <summary>An entry of a list: text shown, value carried.</summary>
	public class RadListDataItem
	{
		public RadListDataItem() { }
		public RadListDataItem(string text) { Text = text; }
		public RadListDataItem(string text, object value) : this(text) { Value = value; }

		public string Text { get; set; }
		public object Value { get; set; }
		public object Tag { get; set; }
		public override string ToString() { return Text ?? ""; }
	}

	public class RadListDataItemCollection : Collection<RadListDataItem>
	{
		internal event EventHandler Changed;

		public void AddRange(params RadListDataItem[] items)
		{
			foreach (var item in items) Add(item);
		}

		protected override void InsertItem(int index, RadListDataItem item) { base.InsertItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void SetItem(int index, RadListDataItem item) { base.SetItem(index, item); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		private void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}
}
