/*
 * A tool window that stacks a control panel and a display panel, each built by its own factory,
 * above a bottom progress bar bound to the supplied progress source. When the form is disposed, it
 * also disposes the processor if it is disposable, along with the progress binding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.Framework;
using Telerik.WinControls.UI;
using Welsario;
using Welsario.MultiVox.Base.Progress;
using Welsario.MultiVox.BaseControllers.Mammo.Base;
namespace Welsario.MultiVox.BaseControllers.Mammo.View
{
	/// <summary>
	/// Обработка маммограммы
	/// </summary>
	public partial class MammoDialog : RadForm
	{
		private readonly IMammoProcessor mammoProcessor;
		private readonly IProgress progress;
		private readonly List<IDisposable> disposables = new List<IDisposable>();
		/// <param name="mammoProcessor">Алгоритм обработки</param>
		/// <param name="fabric">Фабрика создание управляющих окон</param>
		/// <param name="viewfabric">Фабрика создания окон отображающих информацию</param>
		public MammoDialog(IMammoProcessor mammoProcessor, ISegmMethodUIFabric fabric, ISegmMethodViewUIFabric viewfabric, IProgress progress)
		{
			this.mammoProcessor = mammoProcessor;
			this.progress = progress;
			InitializeComponent();
			UserControl uc = fabric.CreateControl();
			UserControl viewuc = viewfabric.CreateControl();
			uc.Dock = DockStyle.Top;
			viewuc.Dock = DockStyle.Top;
			// WinForms docks the last-added control first, so uc takes the top edge and viewuc
			// sits beneath it; swapping these Add calls swaps their order.
			this.Controls.Add(viewuc);
			this.Controls.Add(uc);

			ProgressBar cntlProgress = new ProgressBar() { Dock = DockStyle.Bottom};
			Controls.Add(cntlProgress);

			Disposed += new EventHandler(MammoDialog_Disposed);
			// The binder is held in disposables so the Disposed handler can release it together
			// with the form.
			disposables.Add(new WFProgressBinder(progress, cntlProgress, null));
		}

		void MammoDialog_Disposed(object sender, EventArgs e)
		{
			if(mammoProcessor is IDisposable) ((IDisposable)mammoProcessor).Dispose();
			disposables.ForEach(w => { w.Dispose(); });
			disposables.Clear();
		}
	}
}
