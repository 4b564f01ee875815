// Stand-in for Telerik UI for WinForms (not served), written from this project's calls.
// The Rad controls as plain WinForms controls: RadForm over Form, RadButton over Button, RadLabel
// over Label, RadPanel over Panel, RadGroupBox over GroupBox, RadCheckBox/RadRadioButton over
// CheckBox/RadioButton, RadSpinEditor over NumericUpDown, RadTextBox over TextBox, RadProgressBar
// over ProgressBar, RadScrollBar over HScrollBar, RadDropDownList over ComboBox, RadListControl
// over ListBox, RadDropDownButton/RadSplitButton over Button with a drop-down menu, RadCommandBar
// over ToolStrip, RadStatusStrip over StatusStrip, RadSplitContainer/SplitPanel over Panels laid
// out side by side. RootElement and ThemeName keep what the designer files set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// Each Rad control here is the WinForms control it derives from, so the inherited WinForms
	/// behavior stands in for Telerik's drawing, input and events. ThemeName is only stored, and no
	/// theme is ever applied, unlike Telerik, whose controls take their look from it. The Rad
	/// collections raise a Changed event, and the owning control rebuilds its WinForms items from
	/// them each time.
	/// </summary>
	public class RadForm : Form, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadButton : Button, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		private readonly RadButtonElement buttonElement = new RadButtonElement();
		private ToolTip toolTip;

		public RadButton()
		{
			buttonElement.Changed = e =>
			{
				if (toolTip == null) toolTip = new ToolTip();
				toolTip.SetToolTip(this, e.ToolTipText);
			};
		}

		public RootRadElement RootElement { get { return rootElement; } }
		public RadButtonElement ButtonElement { get { return buttonElement; } }
		public string ThemeName { get; set; }
		/// <summary>A WinForms button wraps its text anyway.</summary>
		public bool TextWrap { get; set; }
		public bool Focusable
		{
			get { return GetStyle(ControlStyles.Selectable); }
			set { SetStyle(ControlStyles.Selectable, value); }
		}
		public void BeginInit() { }
		public void EndInit() { }

		protected override void Dispose(bool disposing)
		{
			if (disposing && toolTip != null) toolTip.Dispose();
			base.Dispose(disposing);
		}
	}

	public class RadLabel : Label, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		public RadLabel() { AutoSize = true; }
		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		/// <summary>Wrapping text means a fixed width.</summary>
		public bool TextWrap
		{
			get { return !AutoSize; }
			set { AutoSize = !value; }
		}
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A panel that shows its Text at TextAlignment.</summary>
	public class RadPanel : Panel, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }

		public ContentAlignment TextAlignment
		{
			get { return textAlignment; }
			set { textAlignment = value; Invalidate(); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (string.IsNullOrEmpty(Text)) return;
			var flags = TextFormatFlags.WordBreak;
			int a = (int)textAlignment;
			flags |= (a & 0x444) != 0 ? TextFormatFlags.Right : (a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
			flags |= a >= 0x100 ? TextFormatFlags.Bottom : a >= 0x10 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top;
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, flags);
		}
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadGroupBox : GroupBox, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		/// <summary>
		/// Stored only: GroupBox draws its caption the same way whatever this is set to.
		/// </summary>
		public Padding HeaderMargin { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadCheckBox : CheckBox, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }

		public event StateChangedEventHandler ToggleStateChanged;

		public ToggleState ToggleState
		{
			get { return CheckState == CheckState.Checked ? ToggleState.On : CheckState == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off; }
			set { CheckState = value == ToggleState.On ? CheckState.Checked : value == ToggleState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked; }
		}

		protected override void OnCheckStateChanged(EventArgs e)
		{
			base.OnCheckStateChanged(e);
			if (ToggleStateChanged != null) ToggleStateChanged(this, new StateChangedEventArgs(ToggleState));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadRadioButton : RadioButton, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }

		public event StateChangedEventHandler ToggleStateChanged;

		public ToggleState ToggleState
		{
			get { return Checked ? ToggleState.On : ToggleState.Off; }
			set { Checked = value == ToggleState.On; }
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			if (ToggleStateChanged != null) ToggleStateChanged(this, new StateChangedEventArgs(ToggleState));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A number box; a value out of range is brought into it, as Telerik's editor does.</summary>
	public class RadSpinEditor : NumericUpDown, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		private bool initializing;

		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }

		public bool ShowBorder
		{
			get { return BorderStyle != BorderStyle.None; }
			set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
		}

		public new decimal Value
		{
			get { return base.Value; }
			// Out-of-range values are clamped here, where a plain NumericUpDown throws
			// ArgumentOutOfRangeException; for example, 150 with Maximum 100 becomes 100. While
			// the designer is initializing, the raw value is passed through, because Minimum and
			// Maximum may not be set yet.
			set { base.Value = initializing ? value : Math.Min(Maximum, Math.Max(Minimum, value)); }
		}

		void ISupportInitialize.BeginInit()
		{
			initializing = true;
			BeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			initializing = false;
			EndInit();
		}
	}

	public class RadTextBox : TextBox, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadProgressBar : ProgressBar, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }

		/// <summary>The main progress value.</summary>
		public int Value1
		{
			get { return Value; }
			set { Value = value; }
		}

		/// <summary>
		/// The four separator colors are only stored and never drawn, unlike Telerik's bar, which
		/// paints separators with them.
		/// </summary>
		public Color SeparatorColor1 { get; set; }
		public Color SeparatorColor2 { get; set; }
		public Color SeparatorColor3 { get; set; }
		public Color SeparatorColor4 { get; set; }
		public int ImageIndex { get; set; }
		public string ImageKey { get; set; }
		public ImageLayout ImageLayout { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadScrollBar : HScrollBar, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();

		public RadScrollBar()
		{
			// The user can then reach Maximum itself.
			LargeChange = 1;
		}

		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RadHScrollBar : RadScrollBar { }

	/// <summary>A drop-down list of RadListDataItems over a ComboBox.</summary>
	public class RadDropDownList : ComboBox, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		private readonly RadListDataItemCollection items = new RadListDataItemCollection();

		public RadDropDownList()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			items.Changed += (s, e) =>
			{
				var selected = SelectedItem;
				base.Items.Clear();
				base.Items.AddRange(items.ToArray());
				if (selected != null && items.Contains(selected)) base.SelectedItem = selected;
			};
		}

		public new event PositionChangedEventHandler SelectedIndexChanged;

		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		public new RadListDataItemCollection Items { get { return items; } }

		public new RadListDataItem SelectedItem
		{
			get { return base.SelectedItem as RadListDataItem; }
			set { base.SelectedItem = value; }
		}

		public new object SelectedValue
		{
			get { return SelectedItem == null ? null : SelectedItem.Value; }
			set { SelectedItem = items.FirstOrDefault(i => Equals(i.Value, value)); }
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, new PositionChangedEventArgs(SelectedIndex));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A list of RadListDataItems over a ListBox; SelectedValue is the selected item's Value.</summary>
	public class RadListControl : ListBox, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		private readonly RadListDataItemCollection items = new RadListDataItemCollection();

		public RadListControl()
		{
			items.Changed += (s, e) =>
			{
				base.Items.Clear();
				base.Items.AddRange(items.ToArray());
			};
		}

		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		public new RadListDataItemCollection Items { get { return items; } }

		public new RadListDataItem SelectedItem
		{
			get { return base.SelectedItem as RadListDataItem; }
			set { base.SelectedItem = value; }
		}

		public new object SelectedValue
		{
			get { return SelectedItem == null ? null : SelectedItem.Value; }
			set
			{
				var item = items.FirstOrDefault(i => Equals(i.Value, value));
				if (item == null) SelectedIndex = -1;
				else SelectedItem = item;
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A button that opens its items as a menu.</summary>
	public class RadDropDownButton : Button, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		private readonly RadItemOwnerCollection items = new RadItemOwnerCollection();
		private readonly ContextMenuStrip menu = new ContextMenuStrip();

		public RadDropDownButton()
		{
			items.MirrorTo(menu.Items);
		}

		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		public RadItemOwnerCollection Items { get { return items; } }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			OpenItems();
		}

		protected virtual void OpenItems()
		{
			if (items.Count > 0) menu.Show(this, new Point(0, Height));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) menu.Dispose();
			base.Dispose(disposing);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>Clicking clicks DefaultItem when one is set, else opens the items.</summary>
	public class RadSplitButton : RadDropDownButton
	{
		public RadItem DefaultItem { get; set; }

		protected override void OpenItems()
		{
			if (DefaultItem != null) DefaultItem.PerformClick();
			else base.OpenItems();
		}
	}

	/// <summary>A tool bar: the items of every strip of every row, strips apart by separators.</summary>
	public class RadCommandBar : ToolStrip, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		private readonly CommandBarRowElementCollection rows = new CommandBarRowElementCollection();

		public RadCommandBar()
		{
			rows.Changed += (s, e) => Arrange();
		}

		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		public CommandBarRowElementCollection Rows { get { return rows; } }

		private void Arrange()
		{
			Items.Clear();
			foreach (var strip in rows.SelectMany(r => r.Strips))
			{
				if (Items.Count > 0) Items.Add(new ToolStripSeparator());
				foreach (var item in strip.Items) Items.Add(item.ToolStripItem);
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class CommandBarRowElement : RadElement
	{
		private readonly CommandBarStripElementCollection strips = new CommandBarStripElementCollection();
		internal event EventHandler Changed;

		public CommandBarRowElement()
		{
			strips.Changed += (s, e) => { if (Changed != null) Changed(this, e); };
		}

		public string DisplayName { get; set; }
		public CommandBarStripElementCollection Strips { get { return strips; } }
	}

	public class CommandBarStripElement : RadElement
	{
		private readonly RadCommandBarBaseItemCollection items = new RadCommandBarBaseItemCollection();
		internal event EventHandler Changed;

		public CommandBarStripElement()
		{
			items.Changed += (s, e) => { if (Changed != null) Changed(this, e); };
		}

		public string DisplayName { get; set; }
		/// <summary>
		/// Stored only: a strip in this stub never floats out of its bar.
		/// </summary>
		public Form FloatingForm { get; set; }
		public BorderBoxStyle BorderBoxStyle { get; set; }
		public RadCommandBarBaseItemCollection Items { get { return items; } }
	}

	public class RadCommandBarBaseItemCollection : ChangingCollection<RadCommandBarBaseItem> { }

	public class CommandBarStripElementCollection : ChangingCollection<CommandBarStripElement>
	{
		protected override void OnAdded(CommandBarStripElement item) { item.Changed += (s, e) => OnChanged(); }
	}

	public class CommandBarRowElementCollection : ChangingCollection<CommandBarRowElement>
	{
		protected override void OnAdded(CommandBarRowElement item) { item.Changed += (s, e) => OnChanged(); }
	}

	/// <summary>A collection that tells of changes to itself (and, through OnAdded, of its items).</summary>
	public class ChangingCollection<T> : System.Collections.ObjectModel.Collection<T>
	{
		internal event EventHandler Changed;

		public void AddRange(params T[] items)
		{
			foreach (var item in items) Add(item);
		}

		protected virtual void OnAdded(T item) { }
		protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnAdded(item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); OnAdded(item); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }
	}

	public class RadStatusStrip : StatusStrip, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		private readonly RadItemOwnerCollection items = new RadItemOwnerCollection();

		public RadStatusStrip()
		{
			items.MirrorTo(base.Items);
		}

		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		public new RadItemOwnerCollection Items { get { return items; } }
		/// <summary>
		/// Stored only: the StatusStrip keeps its own layout whatever style is set, unlike
		/// Telerik's strip, which lays out its items by it.
		/// </summary>
		public RadStatusBarLayoutStyle LayoutStyle { get; set; }

		/// <summary>A spring item takes the free width of the strip.</summary>
		public void SetSpring(RadItem item, bool spring)
		{
			var label = item.ToolStripItem as ToolStripStatusLabel;
			if (label != null) label.Spring = spring;
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class SplitPanelSizeInfo
	{
		public SizeF AutoSizeScale { get; set; }
		public Size SplitterCorrection { get; set; }
	}

	public class SplitPanel : Panel, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		private readonly SplitPanelSizeInfo sizeInfo = new SplitPanelSizeInfo();
		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		public SplitPanelSizeInfo SizeInfo { get { return sizeInfo; } }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>
	/// Lays its SplitPanels side by side (Orientation.Vertical: in a row, else in a column), each taking
	/// an equal share changed by its SizeInfo.AutoSizeScale, with SplitterWidth between them.
	/// </summary>
	public class RadSplitContainer : Panel, ISupportInitialize
	{
		private readonly RootRadElement rootElement = new RootRadElement();
		private Orientation orientation = Orientation.Vertical;

		public RadSplitContainer()
		{
			SplitterWidth = 4;
		}

		public RootRadElement RootElement { get { return rootElement; } }
		public string ThemeName { get; set; }
		public int SplitterWidth { get; set; }

		public Orientation Orientation
		{
			get { return orientation; }
			set { orientation = value; PerformLayout(); }
		}

		/// <summary>
		/// Unlike Telerik's container, this stub offers no splitter to drag: the SplitterWidth gaps
		/// are blank space, and sizes come only from AutoSizeScale. For example, in a 300-wide row
		/// with two panels, the default SplitterWidth of 4 and an AutoSizeScale of 0, each weight
		/// is 1, the first panel gets 148 and the last one takes the remaining 148.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			var panels = Controls.OfType<SplitPanel>().Where(p => p.Visible).ToArray();
			if (panels.Length == 0) return;
			var area = DisplayRectangle;
			bool row = orientation == Orientation.Vertical;
			int total = (row ? area.Width : area.Height) - SplitterWidth * (panels.Length - 1);
			var weights = panels.Select(p => Math.Max(0.05f, 1 + (row ? p.SizeInfo.AutoSizeScale.Width : p.SizeInfo.AutoSizeScale.Height))).ToArray();
			float sum = weights.Sum();
			int position = row ? area.Left : area.Top;
			for (int i = 0; i < panels.Length; i++)
			{
				int size = i == panels.Length - 1 ? (row ? area.Right : area.Bottom) - position : (int)(total * weights[i] / sum);
				panels[i].Bounds = row
					? new Rectangle(position, area.Top, Math.Max(0, size), area.Height)
					: new Rectangle(area.Left, position, area.Width, Math.Max(0, size));
				position += size + SplitterWidth;
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
