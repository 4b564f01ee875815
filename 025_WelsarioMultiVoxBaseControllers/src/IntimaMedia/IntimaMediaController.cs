using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Graph;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.IntimaMedia
{
    /// <summary>
    /// Intima-media thickness tool: the Tools item starts an IntimaProcessor on the windows of
    /// the group, and each processed line shows its averaged brightness profile and the phases
    /// found on it in the controller's graph.
    /// </summary>
    public class IntimaMediaController : GroupController<ImageWnd>
    {
        private readonly ToolStripItemCollection toolsCollection;
        private readonly UserControl control = new UserControl();
        private readonly IntimaGraphView graphView = new IntimaGraphView { Dock = DockStyle.Fill };
        private IntimaProcessor processor;

        public IntimaMediaController()
        {
            control.Controls.Add(graphView);

            var startItem = new ToolStripMenuItem("Intima-media");
            startItem.Click += (s, e) => Start();
            toolsCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[] { startItem });
        }

        /// <summary>
        /// Starts drawing the line across the vessel wall; a running processing is ended first.
        /// </summary>
        public void Start()
        {
            Stop();
            processor = new IntimaProcessor(this);
            processor.Processed += processor_Processed;
            processor.Canceled += (s, e) => Stop();
            processor.Start();
        }

        public void Stop()
        {
            if (processor == null)
                return;
            var p = processor;
            processor = null;
            p.FinishProcess();
            p.Dispose();
        }

        private void processor_Processed(object sender, IntimaProcessedEventArgs e)
        {
            var x = Enumerable.Range(0, e.Average.Length).Select(i => i * e.Scale).ToArray();
            graphView.Graph.Curves.Clear();
            graphView.Graph.Curves.Add(new Curve(x, e.Average));
            graphView.Phases = e.Phases;
            graphView.Invalidate();
        }

        protected override void RegisterWindow(ImageWnd window)
        {
        }

        protected override void UnRegisterWindow(ImageWnd window)
        {
        }

        public override UserControl UserControl
        {
            get { return control; }
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get { return new Dictionary<MenuCategory, ToolStripItemCollection>() { { MenuCategory.Tools, toolsCollection } }; }
        }

        public override void Dispose()
        {
            Stop();
            base.Dispose();
        }
    }
}
