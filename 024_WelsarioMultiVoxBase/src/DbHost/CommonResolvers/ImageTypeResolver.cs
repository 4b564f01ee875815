/*
 * Derives grouping keys and image-type flags for short DICOM data sets and registers them with
 * Ninject. CommonGroupBuilder keys images by their series and study, and Mammography keys them by
 * projection and tomosynthesis. Mammography also turns the first data set of a group into a
 * combination of ImageType flags. Module binds Mammography under both interfaces and adds
 * CommonGroupBuilder as a second tag builder.
 */
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Utils;
using Welsario.Imaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Welsario.MultiVox.Base.DbHost;
using Welsario.Dicom.Lib.Modules.Common;
using Welsario.Dicom.Lib.Modules.SOP;
using Welsario.Dicom.Lib.Modules.Image;
using Welsario.MultiVox.Base.DbHost.CommonResolvers;
using Welsario.MultiVox.Base.Mammography;
using Nailhang;
using Ninject;
using Ninject.Modules;


namespace Welsario.MultiVox.Base.DbHost.CommonResolvers
{
    class CommonGroupBuilder : IImageTagBuilder
    {
        public string BuildID(DicomDataSet shortDataSet)
        {
            var series = new SeriesModule(shortDataSet);

            // The key is the series UID followed directly by the study UID with no separator, and
            // a null UID formats as nothing.
            return string.Format("{0}", series.SeriesInstanceUID) + string.Format("{0}", new StudyModule(shortDataSet).StudyInstanceUID);
        }
    }

    class Mammography : IImageTypeResolver, IImageTagBuilder
    {
        public string BuildID(DicomDataSet shortDataSet)
        {
            var sb = new StringBuilder();

            // The projection is appended only when it is present, and "Tomo" is appended for
            // tomosynthesis. A non-tomosynthesis image with no projection therefore gets an empty
            // key.
            var projection = Welsario.MultiVox.Base.Mammography.Extensions.GetProjection(shortDataSet);
            if (projection != null)
                sb.Append(projection.ToString());

            if (shortDataSet.IsTomosynthesis())
                sb.Append("Tomo");
            return sb.ToString();
        }
        public ImageType ResolveImageType(IEnumerable<DicomDataSet> shortDataSets)
        {
            // First throws on an empty sequence, and only this first data set decides the flags.
            var dataSet = shortDataSets.First();
            var seriesModule = new SeriesModule(dataSet);

            var result = ImageType.Unknown;

            if (seriesModule.Modality == "MG")
            {
                result |= ImageType.Mammography;
            }
            else if (seriesModule.Modality == "CR" || seriesModule.Modality == "OT")
            {
                // CR or OT images count as mammography only when the body part is BREAST and a
                // projection can be read.
                if (seriesModule.BodyPartExamined == "BREAST")
                {
                    if (dataSet.GetProjection().HasValue)
                    {
                        result |= ImageType.Mammography;
                    }
                }
            }


            // The presentation flag is added whatever the modality was, so it can appear without
            // ImageType.Mammography.
            if (dataSet.IsForPresentation())
            {
                result |= ImageType.MammographyPresentation;
            }


            if ((result & ImageType.Mammography) != 0 &&
                 dataSet.IsTomosynthesis())
            {
                result |= ImageType.MammographyTomosynthesis;

                // Skip(2).Any() needs at least three data sets. The description check lower-cases
                // the text first, so "Reconstruction" also matches "reconstru".
                if (shortDataSets.Skip(2).Any() &&
                     dataSet.IsHologic() &&
                     seriesModule.SeriesDescription != null &&
                     seriesModule.SeriesDescription.ToLower().Contains("reconstru"))
                {
                    result |= ImageType.MammographyTomoReconstruction;
                }
            }

            return result;
        }
    }

    public class Module : NinjectModule
    {
        public override void Load()
        {
            // Because of the two bindings, resolving all IImageTagBuilder instances yields both
            // Mammography and CommonGroupBuilder.
            Kernel.Bind<IImageTagBuilder, IImageTypeResolver>().To<Mammography>();
            Kernel.Bind<IImageTagBuilder>().To<CommonGroupBuilder>();
        }
    }
}
