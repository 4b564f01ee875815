/*
 * Models the C-MOVE request, which adds a move destination to the fields C-GET has, and its
 * response, which carries the same four optional sub-operation counters. The request maps its SOP
 * class UID onto the enum shared with C-FIND. The response implements IRetrieveProgressResponse
 * and prints all four counters in ToString. Its TryValidate checks the counters against the
 * status, returning an Exception on the first broken rule and null otherwise.
 */
using System;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    public class DicomCMoveRqParams : DicomServRqParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.T1C)]
        public readonly string AffectedSOPClassUID;
        [DicomElement(0x00000700, DicomLib.VR.US, DicomLib.ReqType.T1C)]
        public readonly int Priority;
        /// <summary>
        /// Stored exactly as passed to the constructor, with no check for null or empty.
        /// </summary>
        [DicomElement(0x00000600, DicomLib.VR.AE, DicomLib.ReqType.T1C)]
        public readonly string MoveDestination;

        /// <summary>
        /// Like the C-FIND mapping, it has a branch that returns Handing for one literal UID. The
        /// three named MOVE constants give the other members, and any other UID gives Unexpected.
        /// </summary>
        public DicomCFindRqParams.AffectedSOPClassEnum AffectedSOPClass
        {
            get
            {
                if (AffectedSOPClassUID == DicomLib.SOPClassUID.PatientRootQueryRetrieveInformationModel_MOVE)
                    return DicomCFindRqParams.AffectedSOPClassEnum.PatientRoot;
                else if (AffectedSOPClassUID == DicomLib.SOPClassUID.StudyRootQueryRetrieveInformationModel_MOVE)
                    return DicomCFindRqParams.AffectedSOPClassEnum.StudyRoot;
                else if (AffectedSOPClassUID == DicomLib.SOPClassUID.PatientStudyOnlyQueryRetrieveInformationModel_MOVE)
                    return DicomCFindRqParams.AffectedSOPClassEnum.PatientStudyOnly;
                else if (AffectedSOPClassUID == "1.2.840.10008.5.1.4.38.3")
                    return DicomCFindRqParams.AffectedSOPClassEnum.Handing;
                else
                    return DicomCFindRqParams.AffectedSOPClassEnum.Unexpected;
            }
        }

        /// <summary>
        /// All three fields come straight from the arguments, and true goes to the base as for the
        /// other retrieve requests.
        /// </summary>
        public DicomCMoveRqParams(int msgID, string affectedSOPClassUID, int priority, string moveDestination)
            : base(CommandType.C_MOVE_RQ, true, msgID)
        {
            this.AffectedSOPClassUID = affectedSOPClassUID;
            this.Priority = priority;
            this.MoveDestination = moveDestination;
        }

        public DicomCMoveRqParams(DicomDataSet dataset)
            : base(dataset)
        { }

        public override string ToString()
        {
            return string.Format("C-MOVE-RQ Service Class. Msg ID: '{2}'. Move dest.: '{3}.' Affected SOP Class: {0}'{1}.  ",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), MsgID, MoveDestination);
        }
    }

    public class DicomCMoveRspParams : DicomServRspParams, IRetrieveProgressResponse
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPClassUID;
        [DicomElement(0x00001020, DicomLib.VR.US, DicomLib.ReqType.None)]
        public int? NumberOfRemainingSubOperations { get; set; }
        [DicomElement(0x00001021, DicomLib.VR.US, DicomLib.ReqType.None)]
        public int? NumberOfCompleteSubOperations { get; set; }
        [DicomElement(0x00001022, DicomLib.VR.US, DicomLib.ReqType.None)]
        public int? NumberOfFailedSubOperations { get; set; }
        [DicomElement(0x00001023, DicomLib.VR.US, DicomLib.ReqType.None)]
        public int? NumberOfWarningSubOperations { get; set; }

        public enum ResponseStatusEnum
        {
            Success = 0,
            Pending = 0xFF00,
            FailureUnableToCalculateNumberOfMatches = 0xA701,
            FailureUnableToPerformSubOperations = 0xA702,
            FailureUnknownMoveDestination = 0xA801,
            FailuredWrongIdentifier = 0xA900,
            FailureC001 = 0xC001,
            FailureC002 = 0xC002,
            FailureC003 = 0xC003,
            FailureC004 = 0xC004,
            /// <summary>
            /// 0xB000 is the value this enum gives Warning; a received status is compared against it
            /// exactly.
            /// </summary>
            Warning = 0xB000,
            Cancel = 0xFE00
        }

        /// <summary>
        /// Casts the stored int without checking that it is defined, so an unlisted status falls
        /// into the final branch of TryValidate.
        /// </summary>
        public ResponseStatusEnum ResponseStatus
        {
            get { return (ResponseStatusEnum)this.Status; }
        }

        /// <summary>
        /// The counters are not set here; a caller building a Pending response must assign all four
        /// afterwards or TryValidate will reject it.
        /// </summary>
        public DicomCMoveRspParams(DicomCMoveRqParams rq, ResponseStatusEnum status, bool hasDataSet) : base(rq, hasDataSet, (int)status)
        {
            this.AffectedSOPClassUID = rq.AffectedSOPClassUID;
        }

        public DicomCMoveRspParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        /// <summary>
        /// Null counters format as empty text, so a final response may read "ROp: . COp: 5." when
        /// the remaining count is absent.
        /// </summary>
        public override string ToString()
        {
            return string.Format("C-MOVE-RSP Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}. Status: {3}. ROp: {4}. COp: {5}. FOp: {6}. WOp: {7}.",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), MsgID, ResponseStatus.ToString(),
                NumberOfRemainingSubOperations, NumberOfCompleteSubOperations, NumberOfFailedSubOperations, NumberOfWarningSubOperations);
        }

        public override Exception TryValidate()
        {
            // The base check comes first and its result wins, so counter rules are reported only
            // once the base has accepted the response.
            var result = base.TryValidate();
            if (result != null)
                return result;
            // Example: a Pending response with remaining 0, complete 4, failed 1 and warning 0
            // passes, because zero still counts as present; only a null counter fails.
            if (ResponseStatus == ResponseStatusEnum.Pending)
            {
                if (!NumberOfRemainingSubOperations.HasValue)
                    return new Exception("C-MOVE-RSP with status Pending shall contain the Number of Remaining Sub-operations Attribute");
                if (!NumberOfCompleteSubOperations.HasValue)
                    return new Exception("C-MOVE-RSP with status Pending shall contain the Number of Completed Sub-operations Attribute");
                if (!NumberOfFailedSubOperations.HasValue)
                    return new Exception("C-MOVE-RSP with status Pending shall contain the Number of Failed Sub-operations Attribute");
                if (!NumberOfWarningSubOperations.HasValue)
                    return new Exception("C-MOVE-RSP with status Pending shall contain the Number of Warning Sub-operations Attribute");
            }
            else if (ResponseStatus == ResponseStatusEnum.Warning)
            {
                // For Warning, as for Success below, only the remaining count must be absent; the
                // complete, failed and warning counts are not checked.
                if (NumberOfRemainingSubOperations.HasValue)
                    return new Exception("C-MOVE-RSP with status Warning shall not contain the Number of Remaining Sub-operations Attribute");
            }
            else if (ResponseStatus == ResponseStatusEnum.Success)
            {
                if (NumberOfRemainingSubOperations.HasValue)
                    return new Exception("C-MOVE-RSP with status Success shall not contain the Number of Remaining Sub-operations Attribute");
            }
            else if (ResponseStatus != ResponseStatusEnum.Cancel)
            {
                // Reached by any status other than Pending, Warning, Success and Cancel, such as
                // FailureUnknownMoveDestination. That status with remaining 2 fails with a message
                // naming FailureUnknownMoveDestination.
                if (NumberOfRemainingSubOperations.HasValue)
                    return new Exception(string.Format("C-MOVE-RSP with status {0} shall not contain the Number of Remaining Sub-operations Attribute", ResponseStatus));
            }
            return null;
        }
    }
}
