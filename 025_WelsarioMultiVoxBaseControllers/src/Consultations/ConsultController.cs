/*
 * Adds one Tools menu entry whose enabled state follows the RIS connection and opens at most one
 * consultations form through it. The constructor builds the item collection, reads
 * RisConnector.RisConnected once and subscribes to Connected, which re-reads the flag. Dispose
 * undoes that subscription and closes an open form. The window registration hooks do nothing and
 * no user control is supplied.
 */
namespace Welsario.MultiVox.BaseControllers.Consultations {
	#region Using(s)
	using System;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using Welsario.Imaging.Base;
	using Welsario.Imaging.Windows;
	using Welsario.MultiVox.Base;
	using Welsario.MultiVox.BaseControllers.Properties;
	#endregion
	/// <summary>
	/// Tools menu item that opens the consultations of the signed-in RIS user. Consultations live
	/// in the RIS, so the item is enabled only while the RIS is connected; one form is shown at a
	/// time.
	/// </summary>
	public class ConsultController : GroupController<IImageSeriesContainer> {
		#region Private(s)
		ToolStripItemCollection itemCollection;
		ToolStripMenuItem consultationsItem;
		ConsultationsForm form;
		#endregion

		#region Constructor(s)
		public ConsultController() {
			// ToolStripItemCollection takes an owner strip, so a bare ToolStrip is created only to
			// own the collection handed out through MenuItems.
			itemCollection =
				new ToolStripItemCollection(
					new ToolStrip(),
					new ToolStripItem[] { });
			consultationsItem = new ToolStripMenuItem(
				Resources.String_Consultations,
				null,
				new EventHandler(ConsultationsClick));
			// Only the initial state is read here; later changes arrive through the Connected
			// handler.
			consultationsItem.Enabled = RisConnector.RisConnected;
			itemCollection.Add(consultationsItem);
			RisConnector.Connected += RisConnector_Connected;
		}
		#endregion

		#region Consultations Methods
		void RisConnector_Connected(object sender, EventArgs e) {
			consultationsItem.Enabled = RisConnector.RisConnected;
		}

		void ConsultationsClick(object sender, EventArgs args) {
			ShowConsultations();
		}

		public void ShowConsultations() {
			// A live form is brought to the front instead of opening a second one.
			if (form != null && !form.IsDisposed) {
				form.Activate();
				return;
			}
			form = new ConsultationsForm(DependencyInjection.Get<IDbImagesLoader>());
			// Clearing the field on close lets the next call create a fresh form.
			form.FormClosed += delegate { form = null; };
			form.Show(MultiVoxInstance.MainForm);
		}
		#endregion

		#region GroupController(s)
		protected override void RegisterWindow(IImageSeriesContainer window) {
			// empty
		}
		protected override void UnRegisterWindow(IImageSeriesContainer window) {
			// empty
		}
		public override void Dispose() {
			RisConnector.Connected -= RisConnector_Connected;
			if (form != null && !form.IsDisposed)
				form.Close();
			base.Dispose();
		}
		public override UserControl UserControl {
			get { return null; }
		}
		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems {
			get {
				// A new dictionary is built on each call, but it always holds the same collection
				// and so the same menu item.
				return new Dictionary<MenuCategory, ToolStripItemCollection>()
				{
					{ MenuCategory.Tools, itemCollection },
				};
			}
		}
		#endregion
	}
}
