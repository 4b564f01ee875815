/*
 * Checks SegmProcessor's redo notification. Adding a new action after an undo must turn redo off
 * and raise CanRedoChanged. PlainAction does nothing and loads or saves nothing, so only the
 * processor's undo and redo bookkeeping is under test.
 */
using System;
using System.Xml;
using NUnit.Framework;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base.MultiVox3D;
using SegmProcessor = Welsario.MultiVox.Base.MultiVox3D.SegmProcessor;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture]
	public class SegmProcessorTest
	{
		private class PlainAction : ISegmAction
		{
			public Guid Guid { get; set; }
			public SegmActionStatus Status { get; set; }
			public SegmProcessor.SegmObject SegmObject { get { return null; } }
			public void Process(Cube3DBase cube, Image3DSeries cubeSeries, Image3DSeries segmSeries, object state) { }
			public void Load(XmlElement e, StoreCollection collection) { }
			public void Save(XmlElement res, XmlDocument document, StoreCollection collection) { }
		}

		[Test]
		public void NewActionAfterUndoTurnsRedoOff()
		{
			var processor = new SegmProcessor(null);
			processor.AddSegmAction(new PlainAction(), false, null);
			// The undone action is now available to redo, as the next assert confirms.
			processor.PerformUndo();
			bool redoShown = processor.CanRedo;
			Assert.IsTrue(redoShown);
			// Subscribed only after the undo, so redoShown can change only through the event
			// raised by the next add. If that event is not raised, the flag stays true and the
			// test fails.
			processor.CanRedoChanged += (s, e) => redoShown = processor.CanRedo;

			processor.AddSegmAction(new PlainAction(), false, null);

			Assert.IsFalse(redoShown);
		}
	}
}
