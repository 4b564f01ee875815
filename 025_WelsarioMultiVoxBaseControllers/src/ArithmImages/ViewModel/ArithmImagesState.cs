/*
 * Keeps the state for combining two image collections, by addition or subtraction, into a result
 * image and exporting it. ArithmState holds one ImageCollection per ImageType. Whenever the
 * current image of Op1 or Op2, the operation or the motion-correction switch changes, the single
 * Res image is rebuilt from the two current operands. The export commands are enabled from that
 * result and from whether the operand series can be paired by slice index. ImageCollection exposes
 * a collection's current item index as a time step, which lets the two operand collections stay on
 * the same slice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.EVAExpert;
using Welsario.MultiVox.Base.Models;
using Welsario.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.ArithmImages.ViewModel {
	public class ArithmState {
		public readonly ActionCommand ExportImageCommand;
		public readonly ActionCommand ExportSeriesCommand;

		readonly Switcher useMotionCorrection;
		/// <summary>
		/// Filled in the constructor with one collection per ImageType value, so a lookup by any
		/// defined ImageType finds an entry.
		/// </summary>
		readonly Dictionary<ImageType,ImageCollection> images;

		public Switcher UseMotionCorrection {
			get { return useMotionCorrection; }
		}
		public readonly CollectionWithCurrentItem<OperationType> OperationType;
		public readonly CollectionWithCurrentItem<SynchronizationType> SynchronizationType;
		
		/// <summary>
		/// Starts with Subtract, no synchronization, motion correction off and both export commands
		/// disabled. Every enum value is offered as a choice.
		/// </summary>
		public ArithmState() {
			useMotionCorrection = new Switcher(false);
			images = new Dictionary<ImageType,ImageCollection>();			
			OperationType = new CollectionWithCurrentItem<ViewModel.OperationType>{Item=ViewModel.OperationType.Subtract};
			SynchronizationType = new CollectionWithCurrentItem<ViewModel.SynchronizationType>{Item=ViewModel.SynchronizationType.None};
			ExportImageCommand = new ActionCommand(ExportImage) { Name = Properties.Resources.String_ExportImage, CanExecute = false };
			ExportSeriesCommand = new ActionCommand(ExportSeries) { Name = Properties.Resources.String_ExportSeries, CanExecute = false };
			foreach (ImageType im in Enum.GetValues(typeof(ImageType))) {
				this.images[im] = new ImageCollection();
			}
			foreach (SynchronizationType type in Enum.GetValues(typeof(SynchronizationType))) {
				this.SynchronizationType.AddItem(type);
			}
			foreach (OperationType type in Enum.GetValues(typeof(OperationType))) {
				this.OperationType.AddItem(type);
			}			
			this.OperationType.ItemChanged += (a,b)=>{UpdateCanExecute();};
			this.SynchronizationType.ItemChanged	+= (a, b)=>{UpdateCanExecute();};						
			this.OperationType.ItemChanged += OperationType_ItemChanged;
			
			UseMotionCorrection.ItemChanged += UseMotionCorrection_ItemChanged;
			
			// Only Op1 and Op2 are watched, so changes to Res do not trigger a rebuild.
			BindEventsToCollections();
		}

		void UseMotionCorrection_ItemChanged(object sender, EventArgs e) {
			UnbindEventsToCollections();
			RebuildResCollection();
			BindEventsToCollections();
		}

		/// <summary>
		/// Exporting one image needs a result image. Exporting a series also needs operand
		/// collections that CanSynchronize accepts.
		/// </summary>
		void UpdateCanExecute() {
			ExportImageCommand.CanExecute = images[ImageType.Res].Item!=null;
			ExportSeriesCommand.CanExecute = ExportImageCommand.CanExecute && CanSynchronize();
		}
		void ExportImage() {
			var imageCreation = new ImageCreation(UseMotionCorrection.Item);
			// Without a result image, the export falls back to LUT parameters built from left 0
			// and right 1.
			LutParams p = LutParams.FromLeftRight(0, 1);
			if (images[ImageType.Res].Item!=null) {
				p = images[ImageType.Res].Item.Lut.Params;
			}
			var imageSeries= imageCreation
				.CreateSeries(new[] {new KeyValuePair<Image,Image>(images[ImageType.Op1].Item, images[ImageType.Op2].Item)}, OperationType.Item, p, new EmptyIProgress());
			ImageSeriesList.Default.Add(imageSeries);
		}

		void ExportSeries() {
			var ic = new ImageCreation(UseMotionCorrection.Item);
			LutParams lp = LutParams.FromLeftRight(0, 1);
			if (images[ImageType.Res].Item != null) {
				lp = images[ImageType.Res].Item.Lut.Params;
			}
			ImageSeries res_series = null;
			// The series is built through BackProgressProcess with a progress form that cannot be
			// cancelled. Any exception is logged as critical and leaves res_series null, so
			// nothing is added.
			using (var pr = new ProgressForm {
				Text = BaseControllers.Properties.Resources.String_DICOMExport,
				CanCancel = false
			}) {
				var bpr = new BackProgressProcess(pr);
				bpr.Process(a=> {
					try {
						res_series = ic.CreateSeries(SynchronizedImages(), OperationType.Item,
							lp, bpr.SynchronizedProgress);
					} catch (Exception exc) {						
						EntLib.Logging.Log.WriteCritical(exc);
					}					
				}, null, DependencyInjection.Get<IHost>().ParentControl);
			}
			if (res_series != null) {
				ImageSeriesList.Default.Add(res_series);
			}
		}
		/// <summary>
		/// Pairs the operands by position: Op1 [a, b, c] and Op2 [x, y, z] give (a, x), (b, y), (c,
		/// z). Only SliceIndex is handled; any other type throws InvalidOperationException. Op2
		/// must have at least as many items as Op1, which CanSynchronize guarantees by requiring
		/// equal counts.
		/// </summary>
		KeyValuePair<Image,Image>[] SynchronizedImages() {
			switch(SynchronizationType.Item) {
				case ViewModel.SynchronizationType.SliceIndex:
					var w1 = images[ImageType.Op1].Items.ToArray();
					var w2 = images[ImageType.Op2].Items.ToArray();
					return
						w1.Select((w, index) => new KeyValuePair<Image, Image>(w, w2[index])).ToArray();
					
			}
			throw new InvalidOperationException();
		}
		void OperationType_ItemChanged(object sender, EventArgs e) {
			UnbindEventsToCollections();
			RebuildResCollection();
			BindEventsToCollections();
		}

		/// <summary>
		/// Carries the LUT parameters and inversion of the previous result into the new one.
		/// Parameters with a width of exactly 1 are dropped, so MakeImage receives null for them.
		/// </summary>
		void RebuildResCollection() {
			var imageCreation = new ImageCreation(UseMotionCorrection.Item);
			var oldImages = images[ImageType.Res].Items.ToArray();
			bool? selectedImageInversion =null ;
			LutParams paramsToCopy = null;
			if (images[ImageType.Res].Item!=null) {
				paramsToCopy = images[ImageType.Res].Item.Lut.Params;
				selectedImageInversion = images[ImageType.Res].Item.Lut.Inversion;
				if (paramsToCopy.Width ==1)
					paramsToCopy = null;
			}
			// The collection is emptied and its current item cleared before the old images are
			// disposed, so it never holds a disposed image.
			images[ImageType.Res].Clear();
			images[ImageType.Res].Item = null;
			oldImages.ToList().ForEach(w => w.Dispose());			

			var im1 = images[ImageType.Op1].Item;
			var im2 = images[ImageType.Op2].Item;
			// When an operand is missing, the two differ in size or either is not
			// single-component, Res stays empty.
			if (CanApply(im1, im2)) {
				var newImage = imageCreation
					.MakeImage(im1, im2, OperationType.Item,paramsToCopy);
				if (selectedImageInversion.HasValue) {
					newImage.Lut.Inversion = selectedImageInversion.Value;
				}
				new ImageSeries(newImage);
				images[ImageType.Res].AddItem(newImage);
				images[ImageType.Res].Item = newImage;
			}
		}

		bool CanSynchronize() {
			if (SynchronizationType.Item == ViewModel.SynchronizationType.SliceIndex) {
				if (CollectionsCanBeSeriesApplied(images[ImageType.Op1], images[ImageType.Op2])) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// True only when each collection has more than one image, both have the same count, all
		/// images share one size, all are single-component and every index pair passes CanApply.
		/// For example, two collections of 10 same-sized single-component images pass, while a
		/// collection of one image fails.
		/// </summary>
		bool CollectionsCanBeSeriesApplied(ImageCollection c1, ImageCollection c2) {
			var i1Indexed = c1.ToArray();
			var i2Indexed = c2.ToArray();
			var sizes1 = c1.Select(w => w.Size).Distinct().ToArray();
			var sizes2 = c2.Select(w => w.Size).Distinct().ToArray();
			if (sizes1.Length == 1 && sizes2.Length==1 && sizes1[0] ==sizes2[0] && c1.Count>1 && c2.Count>1 && c1.Count == c2.Count) {
				if (c1.Where(w => w.Format.Components > 1).Count() == 0) {
					if (c2.Where(w => w.Format.Components > 1).Count() == 0) {
						return i1Indexed.Select((i1, index) => new { i1, i2 = i2Indexed[index] }).All(w => CanApply(w.i1, w.i2));
					}
				}
			}
			return false;
		}		
		/// <summary>
		/// Both images must exist, have equal Size and have exactly one component each.
		/// </summary>
		static bool CanApply(Image i1, Image i2) {
			if (i1 != null && i2 != null && i1.Size ==i2.Size) {
				if (i1.Format.Components == 1) {
					if (i2.Format.Components == 1) {
						return true;
					}
				}
			}
			return false;
		}
		void UnbindEventsToCollections() {
			foreach (var imgType in new[] { ImageType.Op1, ImageType.Op2 }) {
				this.images[imgType].ItemChanged -= ImageCollection_ItemChanged;
			}
		}
		void BindEventsToCollections() {
			foreach (var imgType in new[] { ImageType.Op1, ImageType.Op2 }) {
				this.images[imgType].ItemChanged += ImageCollection_ItemChanged;
			}
		}
		/// <summary>
		/// The handlers are detached first, so moving the other operand to the same TimeStep does
		/// not call back into this method. The sender's index is copied only under SliceIndex with
		/// CanSynchronize true. Res is then rebuilt and the commands are refreshed.
		/// </summary>
		void ImageCollection_ItemChanged(object sender, EventArgs e) {
			var ic = (ImageCollection)sender;
			UnbindEventsToCollections();
			if (SynchronizationType.Item == ViewModel.SynchronizationType.SliceIndex) {
				if (CanSynchronize()) {
					var timeStep = ic.TimeStep;
					foreach (var image in new[] { images[ImageType.Op1], images[ImageType.Op2] }) {
						if (image != ic) {
							image.TimeStep = timeStep;
						}
					}
				}
			}
			RebuildResCollection();
			BindEventsToCollections();
			UpdateCanExecute();
		}

		public ImageCollection GetCollection(ImageType imageType) {
			return images[imageType];
		}

		/// <summary>
		/// The current item becomes the image at index Length/2: 5 images select index 2, and 4
		/// images also select index 2. An empty array leaves no current item.
		/// </summary>
		public void SetImages(ImageType imageType, Image[] images) {
			this.images[imageType].Clear();
			this.images[imageType].AddItems(images);
			if (images.Length>0)
				this.images[imageType].Item = images[images.Length/2];
			else
				this.images[imageType].Item =null;
		}		
	}

	/// <summary>
	/// Relays ItemChanged as TimeStepChanged and ItemsChanged as TimeStepsChanged, so the
	/// collection can be driven as a sequence of time steps.
	/// </summary>
	public class ImageCollection : CollectionWithCurrentItem<Image>, ITimeStepsContainer {
		public ImageCollection() {
			ItemChanged += ImageCollection_ItemChanged;
			ItemsChanged += ImageCollection_ItemsChanged;
		}
		void ImageCollection_ItemsChanged(object sender, EventArgs e) {
			if (TimeStepsChanged != null) {
				TimeStepsChanged(this, EventArgs.Empty);
			}
		}

		void ImageCollection_ItemChanged(object sender, EventArgs e) {
			if (TimeStepChanged != null) {
				TimeStepChanged(this, EventArgs.Empty);
			}
		}

		public int TimeStep {
			get { 
				// Returns the position of the current item, or 0 when it is null or not among
				// Items.
				var index = Array.IndexOf(Items.ToArray(), Item);
				if (index >=0) {
					return index;
				}
				return 0;
			}
			set {
				// Selects the item at the given position. A value at or past the count makes First
				// throw, while a negative value selects the first item.
				Item = Items.Skip(value).First();
			}
		}

		public event EventHandler TimeStepChanged;

		public event EventHandler TimeStepsChanged;
		
		/// <summary>
		/// One step per item, numbered by position: 3 items give 0, 1, 2.
		/// </summary>
		public float[] TimeSteps { get { return Items.Select((w, index) => (float)index).ToArray();} }
	}
}
