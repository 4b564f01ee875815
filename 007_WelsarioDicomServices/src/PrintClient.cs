/*
 * Drives a DICOM print job over one association. ExecuteSession proposes presentation contexts 1
 * and 3, with context 3 carrying the color or grayscale print meta SOP class chosen by IsColor.
 * The base class then runs OnExecuteSession inside the connector session. OnExecuteSession creates
 * a film session, then a film box, then fills each image box the peer returns with pixel data from
 * the OnImagePixelModule callback, and then may print and delete the session. Most steps send a
 * request, read the response and return it early on failure status, which the base class turns
 * into DimseApplicationException. A null return means success, and message IDs count up from 1,
 * one per request.
 */
using System;
using System.Linq;
using Welsario.EntLib.Logging;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Services.Properties;
using System.Threading;
using Welsario.Framework;
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// Failure exception whose message adds a readable description of the printing status.
    /// </summary>
    public class DimsePrintingException : DimseApplicationException
    {
        public DimsePrintingException(DicomServRspParams status)
            : base(status, String.Format("Dimse printing error with code {0}.", ToStatusText(status)))
        {
        }

        /// <summary>
        /// Looks up the description in DimsePrintingStatusCodes using the status code written in
        /// hex as the key, e.g. code 255 uses key "FF". A missing key gives empty text.
        /// </summary>
        public static string ToStatusText(DicomServRspParams status)
        {
            return String.Format("{0:X} '{1}'.", status, DimsePrintingStatusCodes.ResourceManager.GetString(status.Status.ToString("X")) ?? "");
        }
    }

    public class PrintClient:DicomClientBase
    {
        #region Conctructors

        /// <summary>
        /// The same object given to the base constructor, kept typed as PrintClient.IConfig so the
        /// print-specific options can be read.
        /// </summary>
        private IConfig _printClientConfig;

        public PrintClient(IConfig config)
            : base(config)
        {
            _printClientConfig = config;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The callback receives the image box position, counted from 1, and returns its pixel
        /// data, or null to leave that box empty.
        /// </summary>
        public delegate ImagePixelModule OnImagePixelModuleDelegate(int imageNumber);
        /// <summary>
        /// Must be assigned before a session reaches the image boxes; otherwise GetImagePixelModule
        /// throws InvalidOperationException.
        /// </summary>
        public OnImagePixelModuleDelegate OnImagePixelModule = null;
        #endregion

        #region Public Methods

        public void ExecuteSession()
        {
            var sopClassUid = _printClientConfig.IsColor ? SOPClassUID.BasicColorPrintManagementMetaSOPClass : SOPClassUID.BasicGrayscalePrintManagementMetaSOPClass;
            // Presentation context IDs are odd numbers. Only ID 3 is looked up later, and both
            // contexts offer implicit and explicit little endian.
            var presentationContexts = new[]{ new AssociateRQPdu.PresentationContextRQItem(1, "1.2.840.10008.1.1",
                                                                                           new []{TransferSyntaxUID.ImplicitVRLittleEndian, TransferSyntaxUID.ExplicitVRLittleEndian}),
                                              new AssociateRQPdu.PresentationContextRQItem(3, sopClassUid,
                                                                                           new []{TransferSyntaxUID.ImplicitVRLittleEndian, TransferSyntaxUID.ExplicitVRLittleEndian}),
            };
            // Connector is read when the lambda runs, which is after the base ExecuteSession has
            // created this session's connector.
            this.ExecuteSession(() => OnExecuteSession(Connector), presentationContexts);
        }

        #endregion

        #region Private Methods

        internal DicomServRspParams OnExecuteSession(IDimseConnector connector)
        {
            // Every message uses the accepted context 3. If the peer rejected it, the session
            // fails with the SOP class that was requested.
            var csContext = connector.AcceptedContexts.Where(c => c.ID == 3).FirstOrDefault(); // Color or Grayscale print
            if (csContext == null)
                throw new DimseSessionRequredServiceAbsentException(new[]{_printClientConfig.IsColor ? SOPClassUID.BasicColorPrintManagementMetaSOPClass : 
                                                                                                               SOPClassUID.BasicGrayscalePrintManagementMetaSOPClass});
            // Send
            int messageID = 0;
            // N-CREATE Basic Film Session

            var bfSessionParams = new BasicFilmSessionModule()
            {
                NumberOfCopies = 1,
                PrintPriority = Framework.TypeExtensions.Enum2String<BasicFilmSessionModule.PrintPriorityEnum>.ToString(_printClientConfig.PrintPriority),
                MediumType = Framework.TypeExtensions.Enum2String<BasicFilmSessionModule.MediumTypeEnum>.ToString(_printClientConfig.MediumType),
                FilmDestination = Framework.TypeExtensions.Enum2String<BasicFilmSessionModule.FilmDestinationEnum>.ToString(_printClientConfig.FilmDestination),
            };
            // Sent with a null instance UID. The film session's UID is then read from the
            // response's AffectedSOPInstUID and used by every later step.
            var bfSessionNCreateRq = new DicomNCreateRqParams(++messageID, SOPClassUID.BasicFilmSessionSOPClass, null);
            connector.SendMessage(csContext, bfSessionNCreateRq, bfSessionParams.ToDataSet());

            // ReceiveMessage updates csContext to the context of the response, and that context is
            // used for the next send.
            var bfSessionNCreateRsp = connector.ReceiveMessage(out csContext) as DicomNCreateRspParams;
            if (bfSessionNCreateRsp.HasFailureStatus)
                return bfSessionNCreateRsp;
            
            // N-CreatE Basic Film Box
            var bfBoxParams = new BasicFilmBoxModule()
            {
                ReferencedFilmSessionSequence = new ReferencedFilmSessionSequence(SOPClassUID.BasicFilmSessionSOPClass,
                                                                                  bfSessionNCreateRsp.AffectedSOPInstUID),

                ImageDisplayFormat = _printClientConfig.ImageDisplayFormat,
                FilmOrientation = Framework.TypeExtensions.Enum2String<BasicFilmBoxModule.FilmOrientationEnum>.ToString(_printClientConfig.FilmOrientation),
                FilmSizeID = Framework.TypeExtensions.Enum2String<BasicFilmBoxModule.FilmSizeIDEnum>.ToString(_printClientConfig.FilmSizeID),
                MagnificationType = Framework.TypeExtensions.Enum2String<BasicFilmBoxModule.MagnificationTypeEnum>.ToString(_printClientConfig.MagnificationType),
            };
            // The film box refers to the session created above; the settings come from the config
            // enums converted to strings.
            var bfBoxNCreateRq = new DicomNCreateRqParams(++messageID, SOPClassUID.BasicFilmBoxSOPClass, null);
            connector.SendMessage(csContext, bfBoxNCreateRq, bfBoxParams.ToDataSet());
            DicomDataSet bfBoxDsRsp;
            // Also receives the response data set, which SetFromDataSet below merges into
            // bfBoxParams so that ReferencedImageBoxSequence lists the image boxes to fill.
            var bfBoxNCreateRsp = connector.ReceiveMessage(out csContext, out bfBoxDsRsp) as DicomNCreateRspParams;
            if (bfBoxNCreateRsp != null && bfBoxNCreateRsp.HasFailureStatus)
                return bfBoxNCreateRsp;
            bfBoxParams.SetFromDataSet(bfBoxDsRsp); // instanceUID auto added

            // N-SET Image Box
            int printedImages = 0;
            // Counts every referenced image box, skipped ones included, so the positions follow
            // the order of the sequence.
            int imagePosition = 0;
            foreach (var refImageBox in bfBoxParams.ReferencedImageBoxSequence)
            {
                imagePosition++;
                var basicImageBoxPixelModule = new BasicImageBoxPixelModule() { ImagePosition = imagePosition };
                var imagePixelModule = GetImagePixelModule(imagePosition);
                if (imagePixelModule != null)
                {
                    // Only the 16-allocated, 16-stored case changes, to 12 stored with high bit
                    // 11; every other combination is sent as given.
                    if (imagePixelModule.BitsAllocated == 16 && imagePixelModule.BitsStored == 16)
                    {
                        imagePixelModule.BitsStored = 12;
                        imagePixelModule.HighBit = 11;
                    }
                    if (_printClientConfig.IsColor)
                        basicImageBoxPixelModule.BasicColorImageSequence = new BasicColorImageSequence(imagePixelModule);
                    else
                        basicImageBoxPixelModule.BasicGrayscaleImageSequence = new BasicGrayscaleImageSequence(imagePixelModule);
                    basicImageBoxPixelModule.Validate();
                    // N-SET is addressed to the image box's own referenced class and instance
                    // UIDs.
                    var imageBoxNSetRq = new DicomNSetRqParams(++messageID, refImageBox.ReferencedSOPClassUID, refImageBox.ReferencedSOPInstanceUID);
                    connector.SendMessage(csContext, imageBoxNSetRq, basicImageBoxPixelModule.ToDataSet());
                    var imageBoxNSetRsp = connector.ReceiveMessage(out csContext) as DicomNSetRspParams;
                    if (imageBoxNSetRsp != null && imageBoxNSetRsp.HasFailureStatus)
                        return imageBoxNSetRsp;
                    printedImages++;
                }
            }
            // If the sequence is empty or every callback returned null, the session throws instead
            // of printing a blank film.
            if (printedImages == 0)
                throw new InvalidOperationException("No one image box setted for film.");
            Log.WriteTransfer(String.Format("Sended '{0}' images to printer.", printedImages));

            // N-ACTION (Print Job)
            if (!_printClientConfig.TestMode)
            {
                // N-ACTION on the film session with action type 1. TestMode skips it, so the image
                // boxes get set but nothing is printed.
                var printJobNActionRq = new DicomNActionRqParams(++messageID, SOPClassUID.BasicFilmSessionSOPClass, bfSessionNCreateRsp.AffectedSOPInstUID, 1);
                connector.SendMessage(csContext, printJobNActionRq);
                var printJobNActionRsp = connector.ReceiveMessage(out csContext) as DicomNActionRspParams;
                if (printJobNActionRsp != null && printJobNActionRsp.HasFailureStatus)
                    return printJobNActionRsp;
            }

            // N-DELETE (Print Job)
            if (_printClientConfig.NDeleteAfter != null)
            {
                // Thread.Sleep blocks the session for the configured delay; a zero or negative
                // TimeSpan skips the wait. The delete is then addressed to the film session
                // instance.
                var deltaTime = _printClientConfig.NDeleteAfter.Value;
                if (deltaTime.TotalMilliseconds > 0)
                {
                    Log.WriteVerbose(String.Format("Waiting '{0}' before deleting job.", deltaTime));
                    Thread.Sleep(deltaTime);
                }
                var printJobNDeleteRq = new DicomNDeleteRqParams(++messageID, SOPClassUID.BasicFilmSessionSOPClass, bfSessionNCreateRsp.AffectedSOPInstUID);
                connector.SendMessage(csContext, printJobNDeleteRq);
                var printJobNDeleteRsp = connector.ReceiveMessage(out csContext) as DicomNDeleteRspParams;
                // With IgnoreDeleteStatus, which defaults to true, a failed delete is not
                // returned.
                if (!_printClientConfig.IgnoreDeleteStatus && printJobNDeleteRsp.HasFailureStatus)
                    return printJobNDeleteRsp;
            }
            return null; // Success
        }

        private ImagePixelModule GetImagePixelModule(int imageNumber)
        {
            // Thin guard so a missing callback fails with a clear message instead of a null call.
            if (OnImagePixelModule != null)
                return OnImagePixelModule(imageNumber);
            else
                throw new InvalidOperationException("OnImagePixelModule delegate not defined for BasicPrintClient.");
        }
        #endregion

        /// <summary>
        /// Print defaults: grayscale, high priority, processor destination, paper, portrait A4,
        /// replicate magnification, test mode off and delete status ignored.
        /// </summary>
        public class Config : DicomClientBase.Config, IConfig
        {
            public Config()
            {
                IsColor = false;
                NDeleteAfter = null;
                TestMode = false;
                IgnoreDeleteStatus = true;

                PrintPriority = BasicFilmSessionModule.PrintPriorityEnum.HIGH;
                FilmDestination = BasicFilmSessionModule.FilmDestinationEnum.PROCESSOR;
                MediumType = BasicFilmSessionModule.MediumTypeEnum.Paper;
                FilmOrientation = BasicFilmBoxModule.FilmOrientationEnum.PORTRAIT;
                FilmSizeID = BasicFilmBoxModule.FilmSizeIDEnum.fsA4;
                MagnificationType = BasicFilmBoxModule.MagnificationTypeEnum.REPLICATE;
                // Layout string sent as the film box's ImageDisplayFormat; the image boxes to fill
                // come from the peer's response.
                ImageDisplayFormat = "STANDARD\\1,1";
            }

            public bool TestMode { get; set; }
            public TimeSpan? NDeleteAfter { get; set; } // Через сколько миллисекунд удалить напечатанную пленку
            public bool IgnoreDeleteStatus { get; set; } // Игнорировать статуc при удалении напечатанной пленки

            public bool IsColor { get; set; }
            public BasicFilmSessionModule.PrintPriorityEnum PrintPriority { get; set; }

            public BasicFilmSessionModule.FilmDestinationEnum FilmDestination { get; set; }

            public BasicFilmSessionModule.MediumTypeEnum MediumType { get; set; }
            public BasicFilmBoxModule.FilmOrientationEnum FilmOrientation { get; set; }
            public BasicFilmBoxModule.FilmSizeIDEnum FilmSizeID { get; set; }
            public BasicFilmBoxModule.MagnificationTypeEnum MagnificationType { get; set; }
            public string ImageDisplayFormat { get; set; }
        }

        /// <summary>
        /// Declared with new because it hides the base IConfig name while also extending it.
        /// </summary>
        public new interface IConfig : DicomClientBase.IConfig
        {
            bool IsColor   { get; }
            BasicFilmSessionModule.PrintPriorityEnum PrintPriority { get; }

            BasicFilmSessionModule.FilmDestinationEnum FilmDestination { get; }

            BasicFilmSessionModule.MediumTypeEnum MediumType { get; }
            BasicFilmBoxModule.FilmOrientationEnum FilmOrientation { get; }
            BasicFilmBoxModule.FilmSizeIDEnum FilmSizeID { get; }
            BasicFilmBoxModule.MagnificationTypeEnum MagnificationType { get; }
            string ImageDisplayFormat { get; }

            bool TestMode { get; }
            TimeSpan? NDeleteAfter { get; } // Через сколько миллисекунд удалить напечатанную пленку
            bool IgnoreDeleteStatus { get; } // Игнорировать статуc при удалении напечатанной пленки
        }
    }
}
