using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Windows.Forms
{
	/// <summary>
	/// Settings dialog: one tab per registered page. OK commits every page, Cancel rolls back
	/// the pages that can roll back.
	/// </summary>
	public class ParamsDialog : Form
	{
		static readonly List<Type> pageTypes = new List<Type>();

		/// <summary>
		/// Creates the page controls; by default a page is built with its parameterless constructor.
		/// </summary>
		public static Func<Type, Control> ControlFactory = type => (Control)Activator.CreateInstance(type);

		/// <summary>
		/// Registers a page type; a type added twice gets one tab.
		/// </summary>
		public static void Add<T>() where T : Control, IParamsPageControl
		{
			lock (pageTypes)
			{
				if (!pageTypes.Contains(typeof(T)))
					pageTypes.Add(typeof(T));
			}
		}

		readonly List<IParamsPageControl> pages = new List<IParamsPageControl>();

		public ParamsDialog()
			: this(RegisteredTypes())
		{
		}

		static Type[] RegisteredTypes()
		{
			lock (pageTypes)
				return pageTypes.ToArray();
		}

		/// <summary>
		/// Shows only the given page types, registered or not.
		/// </summary>
		public ParamsDialog(Type[] types)
		{
			Size = new Size(640, 480);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;

			var tabs = new TabControl { Dock = DockStyle.Fill };
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;

			foreach (var type in types)
			{
				var control = ControlFactory(type);
				var page = control as IParamsPageControl;
				if (page == null)
					continue;
				control.Dock = DockStyle.Fill;
				var tab = new TabPage(page.DisplayName);
				tab.Controls.Add(control);
				tabs.TabPages.Add(tab);
				pages.Add(page);
			}

			Controls.Add(tabs);
			Controls.Add(buttons);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			foreach (var page in pages)
			{
				if (DialogResult == DialogResult.OK)
					page.CommitChanges();
				else if (page is IRollbackableParamsPageControl)
					((IRollbackableParamsPageControl)page).RollbackChanges();
			}
			base.OnFormClosed(e);
		}
	}
}
