/*
 * Builds an anonymized copy of the given series and serves it to the overlay drawer in place of
 * the images on screen. The provider clones each series and maps each original image's Guid to its
 * clone. Each distinct DICOM data set gets a patched copy whose patient name reads "Anonym (ID)",
 * and the series-level patient is renamed the same way. AnonymizationDrawOverlays owns one
 * provider. When it draws, it paints the shown image's measurements, then, if overlays are
 * enabled, hands the provider to the overlay manager so overlay text comes from the clone looked
 * up by Guid.
 */
using System;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using System.Drawing;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.BaseControllers.OverlayController2;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers
{
	/// <summary>
	/// Провайдер анонимизированных данных для оверлеев
	/// </summary>
	class AnonymizationDataProvider : OverlayController2.IOverlayDataProvider
	{
		/// <summary>
		/// Keyed by the Guid of each original image, with its clone as the value, so callers keep
		/// passing the source images while only the clones are changed.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<Guid, Image> image_dict =
			new System.Collections.Generic.Dictionary<Guid, Image>();

		public AnonymizationDataProvider(ImageSeries[] series)
		{
			foreach (ImageSeries s in series)
			{
				ImageSeries clone = (ImageSeries) s.Clone();

				for (int i = 0; i < s.Count; i++)
				{
					image_dict[s[i].Guid] = clone[i];
				}

				// Images sharing one data set get a single patched copy of it, so a data set used
				// by several frames is cloned and renamed once.
				var dict = clone
					.Where(i => i.DataSet != null)
					.GroupBy(i => i.DataSet)
					.Select(w => new { DataSet = PatchDataSet(w.Key), Images = w.ToArray() })
					.SelectMany(q => q.Images, (q, im) => new { DataSet = q.DataSet, Image = im })
					.ToDictionary(w => w.Image, w => w.DataSet);

				var meta = clone.InfoEx as Information;
				if (meta != null)
				{
					Patient p = meta.Patient;
					p.LastName = String.Format("Anonym ({0})", p.PatientID);
					p.FirstName = "";
					p.MiddleName = "";
				}

				foreach (Image im in image_dict.Values)
				{
					if (dict.ContainsKey(im))
					{
						im.DataSet = dict[im];
					}

					// Overlay info is rebuilt from the clone and its series info, which by now
					// carries the renamed patient.
					im.InfoEx = new ImageOverlayInfo(im, im.Series.InfoEx);
				}
			}

		}

		private static DicomDataSet PatchDataSet(DicomDataSet dicomDataSet)
		{
			dicomDataSet = dicomDataSet.Clone();
			DicomElement patientName = dicomDataSet.FindItem(0x00100010u);
			if (patientName != null)
			{
				patientName.Data = String.Format("Anonym ({0})", dicomDataSet.GetData(0x00100020u));
			}
			return dicomDataSet;
		}

		public object GetOverlayData(Image image, OverlayController2.IOverlayDrawParametersProvider drawParametersProvider, Point location, Size size, Graphics gr)
		{
			// The Dictionary indexer throws KeyNotFoundException for an image whose Guid was not
			// among the series given to the constructor.
			var src = image_dict[image.Guid];

			var d = new OverlayController2.DefaultImageDataProvider.DataForImageOverlays
				{
					Image = src,
					DrawParameters = drawParametersProvider.GetOverlayParameters(location, size, gr),
					Tag = null
				};
			return d;
		}
	}

	class AnonymizationDrawOverlays : IDrawOverlays
	{
		private readonly AnonymizationDataProvider dataProvider;

		public AnonymizationDrawOverlays(ImageSeries[] series)
		{
			dataProvider = new AnonymizationDataProvider(series);

		}

		#region IDrawOverlays Members

		void IDrawOverlays.DrawOverlays(Image image, Matrix2D matrix, System.Drawing.Image target)
		{
			using (Graphics gr = Graphics.FromImage(target))
			{
				DrawOverlays.DrawMeasurements(gr, matrix, image, target);

				if (Framework.SerializableSettings<ControllersSettings>.Instance.ShowOverlays)
				using (
					var draw =
						OverlayController.OverlayManager.CreateDraw(dataProvider))
				{
					draw.DrawOverlays(gr, new Rectangle(0, 0, target.Width, target.Height), image);
				}
			}

		}

		#endregion
	}
}
