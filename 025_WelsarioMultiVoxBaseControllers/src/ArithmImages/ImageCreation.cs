/*
 * Builds a new DICOM series from pairs of images by making one lazily computed arithmetic image
 * per pair. Each of those is then converted through ToUnsignedModalityLutImage. MakeImage wraps an
 * ArithProxy in an image, copies chosen modules from the first operand's dataset and stamps a
 * series and a new SOP identity. CreateSeries calls MakeImage for every pair, gives each converted
 * image its own copy of one LUT window, and writes LUT data into each dataset and compresses it.
 * It does the last step only when the first operand's series carries Information.
 */
using System.Collections.Generic;
using System.Linq;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.Extensions;
using Welsario.MultiVox.Base.DicomDataSetBuilder;
using System;
using Welsario.MultiVox.BaseControllers.ArithmImages.ViewModel;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.BaseControllers.FilterBox;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.ArithmImages
{
    class ImageCreation
    {
        /// <summary>
        /// Generated once per instance, so every image made by the same ImageCreation shares one
        /// series UID.
        /// </summary>
        readonly string seriesInstanceUID;

        public bool UseMotionCorrection { get; private set; }

        public ImageCreation(bool useMotionCorrection)
        {
            UseMotionCorrection = useMotionCorrection;
            seriesInstanceUID = DicomLib.NewSeriesUID("1.2.643.18619941", "0", "0");
        }

        public ImageSeries CreateSeries(
            IEnumerable<KeyValuePair<Image, Image>> s_images,
            OperationType ot,
            LutParams lutParams,
            IProgress progress)
        {
            var s1_images = new List<Image>();
            var s2_images = new List<Image>();

            // Without supplied parameters every result gets the window 0 to 1.
            if (lutParams == null)
            {
                lutParams = LutParams.FromLeftRight(0, 1);
            }

            // Two progress steps per pair: one when the image is computed and one when it is
            // compressed. The second pass runs only when series information is found, so progress
            // can stop at half.
            progress.Maximum = s_images.Count() * 2;
            progress.Value = 0;

            foreach (var s_image in s_images)
            {
                // A null oldParams lets MakeImage choose the window from the result's own minimum
                // and maximum.
                Image s1_image = MakeImage(s_image.Key, s_image.Value, ot, null);
                s1_images.Add(s1_image);
                s2_images.Add(ToUnsignedModalityLutImage.BuildImage(s1_image));
                progress.Increment(1);
            }

            // Each image gets its own clone, so changing one image's window does not alter the
            // others.
            s2_images.ForEach(w => w.Lut.Params = (LutParams)lutParams.Clone());
            ImageSeries arith_image = new ImageSeries(s2_images.ToArray());

            // Series information comes from the first pair's first operand; on an empty sequence,
            // First throws.
            Information info = s_images.First().Key.Series.InfoEx as Information;
            if (info != null)
            {
                arith_image.InfoEx = Base.SeriesInformation.Utils.SameStudySeriesInfo(info);

                foreach (Image s2_image in arith_image)
                {
                    var dscb = new CompositeBuilder();

                    if (s2_image.Lut.Params != null)
                    {
                        dscb.AddBuilder(new VOILutBuilder(s2_image.Lut.Params));
                    }

                    // A modality LUT is written into the dataset only when it is a table LUT.
                    if (s2_image.Lut.ModalityLut != null &&
                        s2_image.Lut.ModalityLut.LutType == ModalityLutType.LUT)
                    {
                        dscb.AddBuilder(new ModalityLutBuilder(s2_image.Lut.ModalityLut, ModalityLutBuilder.MLType.Lut));
                    }

                    dscb.UpdateDataSet(s2_image.DataSet);

                    DicomPress.PressImages(new Image[] { s2_image });
                    progress.Increment(1);
                }

                // Release memory
                s1_images.ForEach(w => w.Dispose());
            }

            return arith_image;
        }

        /// <summary>
        /// Returns an image whose pixels are supplied by an ArithProxy through a
        /// DirectImageBufferProxy of the first operand's size, with a fresh dataset filled from
        /// im1's modules plus new series and SOP data.
        /// </summary>
        public Image MakeImage(Image im1, Image im2, OperationType ot, LutParams oldParams)
        {
            var dscb = new CompositeBuilder();

            if (im1.DataSet != null)
            {
                var mdsb = new ModulesDataSetBuilder(im1.DataSet);
                // The SOP class is needed for the new SOP identity below, plane or not.
                mdsb.AddModuleType(typeof(SOPCommonModule));

                // Frame of reference and plane modules are copied only when the first image has a
                // frame plane.
                if (im1.FramePlane() != null)
                {
                    mdsb.AddModuleType(typeof(FrameofReferenceModule));
                    mdsb.AddModuleType(typeof(ImagePlaneModule));
                }

                dscb.AddBuilder(mdsb);
            }

            var ch_proxy = new ArithProxy(im1, im2, ot, this.UseMotionCorrection);
            var s1_sum = new Image(new DirectImageBufferProxy(
               im1.Width,
               im1.Height,
               PixelFormat.sY2,
               ch_proxy));

            s1_sum.Scale = im1.Scale;
            // A flat result, where max equals min, would give a zero-width window, so 0 to 1 is
            // used instead.
            if (s1_sum.Max == s1_sum.Min)
            {
                s1_sum.Lut.Params = LutParams.FromLeftRight(0.0f, 1.0f);
            }
            else
            {
                s1_sum.Lut.Params = LutParams.FromLeftRight(s1_sum.Min, s1_sum.Max);
            }

            // Parameters passed in override the window computed above.
            if (oldParams != null)
            {
                s1_sum.Lut.Params = oldParams;
            }

            s1_sum.DataSet = new DicomDataSet();
            // The new empty dataset is filled from the first image's selected modules before the
            // series and SOP values below overwrite their fields.
            dscb.UpdateDataSet(s1_sum.DataSet);

            var ss = new SeriesModule(s1_sum.DataSet);
            ss.SeriesInstanceUID = this.seriesInstanceUID;
            ss.SeriesDate = DateTime.Now.Date;
            // The series time is stored as the span since midnight of the current day.
            ss.SeriesTime = DateTime.Now.Subtract(DateTime.Now.Date);
            ss.SeriesDescription = string.Format("MultiVox arith ({0})", ot.ToString());
            ss.UpdateDataSet(s1_sum.DataSet);

            SOPCommonModule si = new SOPCommonModule(s1_sum.DataSet);
            // The SOP instance UID is built from a fixed root and three random numbers below
            // 100000.
            si.SOPInstanceUID = DicomLib.NewImageUID("1.2.643.18619941.3", new Random().Next(100000).ToString(), new Random().Next(100000).ToString(), new Random().Next(100000).ToString());
            si.InstanceCreationDate = DateTime.Now.Date;
            si.InstanceCreationTime = DateTime.Now.Subtract(si.InstanceCreationDate.Value);
            si.UpdateDataSet(s1_sum.DataSet);
            return s1_sum;
        }
    }
}
