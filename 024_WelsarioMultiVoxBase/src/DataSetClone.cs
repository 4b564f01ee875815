/*
 * Builds a new single-frame DICOM data set from an image's data set, copying the frame of
 * reference, patient, study, image and geometry modules from the source. The series and SOP
 * instance get fresh UIDs and the current date and time, so the result is a new instance in a new
 * series.
 */
using System;
using Welsario.Imaging;
using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base
{
    public static class DataSetClone
    {
        public static DicomDataSet SingleFrameGenerateDataSet(Image im)
        {
            DicomDataSet inDataSet = im.DataSet;
            DicomDataSet outDataSet = new DicomDataSet();

            new FrameofReferenceModule(inDataSet).UpdateDataSet(outDataSet);

            foreach (Type t in new Type[] {
                typeof(ModalityLUTModule),
                typeof(ImagePlaneModule),                            
                typeof(PatientModule),
                typeof(StudyModule)                
            })
            {
                // Each listed type needs a constructor that takes a DicomDataSet and must derive
                // from DicomModule, or CreateInstance or the cast throws; modules that fail
                // Valid() are left out.
                DicomModule module = (DicomModule)Activator.CreateInstance(t, inDataSet);
                if (module.Valid())
                {
                    module.UpdateDataSet(outDataSet);
                }                
            }

            SeriesModule seriesModule = new SeriesModule(inDataSet);

            string suid = Welsario.Dicom.Lib.DicomLib.NewUID("1.2.643.18619941");                                    

            seriesModule.SeriesInstanceUID = suid;

            seriesModule.SeriesTime = DateTime.Now.TimeOfDay;
            seriesModule.SeriesDate = DateTime.Now.Date;

            seriesModule.UpdateDataSet(outDataSet);

            SOPCommonModule commonModule = new SOPCommonModule(inDataSet);

            commonModule.SOPInstanceUID = Welsario.Dicom.Lib.DicomLib.NewUID("1.2.643.18619941.3");
            commonModule.InstanceCreationDate = DateTime.Now.Date;            
            // Subtracting today's midnight from the current time gives the time of day.
            commonModule.InstanceCreationTime = DateTime.Now.Subtract(DateTime.Now.Date);

            commonModule.UpdateDataSet(outDataSet);

            ImageModule imageModule = new ImageModule(inDataSet);
            imageModule.UpdateDataSet(outDataSet);            

            new ModalityLUTModule(inDataSet).UpdateDataSet(outDataSet);

            // If the image has window parameters but no VOI LUT table, its level and width become
            // one-element WindowCenter and WindowWidth arrays. If it has a table but no
            // parameters, the next branch copies the source module. If it has both or neither, no
            // VOI LUT module is written.
            if (im.Lut.VOILut == null && im.Lut.Params != null)
            {
                VOILUTModule lut = new VOILUTModule(inDataSet);
                lut.WindowCenter = new double[] { im.Lut.Params.Level };
                lut.WindowWidth = new double[] { im.Lut.Params.Width };
                lut.UpdateDataSet(outDataSet);
            }

            if (im.Lut.VOILut != null && im.Lut.Params == null)
            {
                new VOILUTModule(inDataSet).UpdateDataSet(outDataSet);
            }

            return outDataSet;
        }

    }
}
