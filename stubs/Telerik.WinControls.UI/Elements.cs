// Stand-in for Telerik UI for WinForms (not served), written from this project's calls.
// Elements and items: a RadElement keeps the layout values the designer files set; a RadItem is
// shown through a plain WinForms ToolStripItem that it keeps in step (text, image, enabled,
// visibility, tooltip, click). Item collections mirror themselves into the ToolStrip that hosts them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
	public enum ElementVisibility { Visible, Hidden, Collapsed }

	public enum RadAutoSizeMode { Auto, WrapAroundChildren, FitToAvailableSize }

	public enum BorderBoxStyle { SingleBorder, FourBorders, OuterInnerBorders }

	/// <summary>The theme all Rad controls take; here only remembered.</summary>
	public static class ThemeResolutionService
	{
		public static string ApplicationThemeName { get; set; }
	}

	/// <summary>Layout values of an element, as the designer files set them.</summary>
	public class RadElement
	{
		private string text = "";
		private string toolTipText;
		private bool enabled = true;
		private ElementVisibility visibility = ElementVisibility.Visible;

		public string Name { get; set; }
		public object Tag { get; set; }
		public Size MinSize { get; set; }
		public Padding Margin { get; set; }
		public Padding Padding { get; set; }
		public ContentAlignment Alignment { get; set; }
		public float AngleTransform { get; set; }
		public bool FlipText { get; set; }
		public Orientation TextOrientation { get; set; }
		public string AccessibleName { get; set; }
		public string AccessibleDescription { get; set; }
		public string KeyTip { get; set; }
		public bool ApplyShapeToControl { get; set; }
		public RadAutoSizeMode AutoSizeMode { get; set; }
		public bool StretchHorizontally { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; OnChanged(); }
		}

		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value; OnChanged(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; OnChanged(); }
		}

		public ElementVisibility Visibility
		{
			get { return visibility; }
			set { visibility = value; OnChanged(); }
		}

		/// <summary>Called when a shown value changes, so the WinForms part follows.</summary>
		protected virtual void OnChanged() { }
	}

	/// <summary>The root element of a Rad control.</summary>
	public class RootRadElement : RadElement { }

	/// <summary>An element that can be clicked, shown through a ToolStripItem.</summary>
	public class RadItem : RadElement
	{
		private Image image;
		private ToolStripItem toolStripItem;

		public event EventHandler Click;

		public Image Image
		{
			get { return image; }
			set { image = value; OnChanged(); }
		}

		/// <summary>The WinForms item that shows this one.</summary>
		public ToolStripItem ToolStripItem
		{
			get
			{
				if (toolStripItem == null)
				{
					toolStripItem = CreateToolStripItem();
					toolStripItem.Click += (s, e) => OnClick(e);
					OnChanged();
				}
				return toolStripItem;
			}
		}

		/// <summary>The WinForms item if it was made already, else null.</summary>
		protected ToolStripItem CreatedToolStripItem { get { return toolStripItem; } }

		protected virtual ToolStripItem CreateToolStripItem()
		{
			return new ToolStripButton();
		}

		protected override void OnChanged()
		{
			if (toolStripItem == null) return;
			toolStripItem.Text = Text;
			toolStripItem.Image = Image;
			toolStripItem.ToolTipText = ToolTipText;
			toolStripItem.Enabled = Enabled;
			toolStripItem.Visible = Visibility == ElementVisibility.Visible;
			toolStripItem.Tag = this;
		}

		public void PerformClick()
		{
			OnClick(EventArgs.Empty);
		}

		protected virtual void OnClick(EventArgs e)
		{
			if (Click != null) Click(this, e);
		}
	}

	/// <summary>Items in order; whoever hosts them is told of every change.</summary>
	public class RadItemCollection : Collection<RadItem>
	{
		internal event EventHandler Changed;

		public void AddRange(params RadItem[] items)
		{
			foreach (var item in items) Add(item);
		}

		protected override void InsertItem(int index, RadItem item) { base.InsertItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void SetItem(int index, RadItem item) { base.SetItem(index, item); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		private void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		/// <summary>Keeps a WinForms item collection showing these items.</summary>
		internal void MirrorTo(ToolStripItemCollection target)
		{
			Action sync = () =>
			{
				target.Clear();
				foreach (var item in this) target.Add(item.ToolStripItem);
			};
			Changed += (s, e) => sync();
			sync();
		}
	}

	/// <summary>The items of a menu, drop-down or strip.</summary>
	public class RadItemOwnerCollection : RadItemCollection { }
}
