/*
 * Lets the user draw a trabecular or cortical closed contour on the current image and stores it in
 * the shared contour state. Starting either contour begins a closed-curve measurement and disables
 * both commands until it finishes, so only one drawing runs at a time. A measurement that finishes
 * complete, on the image that is current at that moment, replaces any contour of the same type on
 * that image. This keeps at most one contour per type per image.
 */
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Densitometry.Base;
using Welsario.MultiVox.BaseControllers.Densitometry.Processing;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;

namespace Welsario.MultiVox.BaseControllers.Densitometry.ViewModel
{
    public class CreateContoursViewModel
    {
        private readonly IMeasureController measureController;
        private readonly CurrentItemState<Image> currentImageState;
        private readonly ContoursState contoursState;
        /// <summary>
        /// True from the start of a contour measurement until its Finished handler runs; both
        /// commands are disabled while it is set.
        /// </summary>
        private bool isEditting;

        public ActionCommand StartTrabecularContourCommand { get; private set; }
        public ActionCommand StartCorticalContourCommand { get; private set; }

        public CreateContoursViewModel( CurrentItemState<Image> currentImageState, IMeasureController measureController, 
            ContoursState contoursState)
        {
            this.currentImageState = currentImageState;
            this.measureController = measureController;
            this.contoursState = contoursState;

            StartTrabecularContourCommand = new ActionCommand(()=> StartContour(ContourType.Trabecular))
                                                {
                                                    Name = Resources.String_Densitometry_TrabecularContour
                                                };
            StartCorticalContourCommand = new ActionCommand(()=> StartContour(ContourType.Cortical))
                                              {
                                                  Name = Resources.String_Densitometry_CorticalContour
                                              };

            UpdateActionsState();
        }

        private void UpdateActionsState()
        {
            StartTrabecularContourCommand.CanExecute = !isEditting;
            StartCorticalContourCommand.CanExecute = !isEditting;
        }

        private Contour GetMeasurement(ContourType contourType)
        {
            // Looks up the contour of the given type on the image that is current at the time of
            // the call.
            return Common.GetContour(contoursState, contourType, currentImageState.Item);
        }

        private void StartContour(ContourType contourType)
        {
            var lm = measureController.StartMeasure<ClosedCurveMeasurement>();

            isEditting = true;

            lm.Finished += (a, b) =>
                               {
                                   // Cleared before the completeness check, so a cancelled or
                                   // incomplete measurement also re-enables the commands.
                                   isEditting = false;
                                   // The current image is read when the measurement finishes, so a
                                   // curve drawn on an image that is no longer current is
                                   // discarded.
                                   if (lm.Complete && lm.Measurement.Image ==currentImageState.Item)
                                   {
                                       var measurement = GetMeasurement(contourType);
                                       if (measurement != null)
                                           contoursState.Contours.Remove(measurement);

                                       var nlm = new Contour
                                                     {
                                                         ContourType = contourType,
                                                         ClosedCurveMeasurement = lm.Measurement
                                                     };

                                       contoursState.Contours.Add(nlm);
                                   }

                                   UpdateActionsState();
                               };

            UpdateActionsState();
        }
    }
}
