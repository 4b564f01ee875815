/*
 * Checks that CurrentImageViewModel follows changes to its collection's items. Once the current
 * image gains a neighbour on each side, both navigation commands become executable and the index
 * moves to the current item's new position.
 */
using System;
using NUnit.Framework;
using Welsario.Framework.States;
using Welsario.MultiVox.Base.ViewModels;
using Image = Welsario.Imaging.Image;
using PixelFormat = Welsario.Imaging.PixelFormat;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture]
	public class CurrentImageViewModelTest
	{
		[Test]
		public void AddedImagesUpdateNextAndIndex()
		{
			var first = new Image(4, 4, PixelFormat.BGR);
			var images = new CollectionWithCurrentItem<Image>(new[] { first });
			images.Item = first;
			using (var viewModel = new CurrentImageViewModel(images))
			{
				// With first as the only item there is no next image.
				Assert.IsFalse(viewModel.NextImageCommand.CanExecute);

				var before = new Image(4, 4, PixelFormat.BGR);
				// first is now in the middle of three items, so the index must become 1 without
				// the current item being set again.
				images.SetItems(new[] { before, first, new Image(4, 4, PixelFormat.BGR) });

				Assert.IsTrue(viewModel.NextImageCommand.CanExecute);
				Assert.IsTrue(viewModel.PreviousImageCommand.CanExecute);
				Assert.AreEqual(1, viewModel.IndexState.Item);
			}
		}
	}
}
