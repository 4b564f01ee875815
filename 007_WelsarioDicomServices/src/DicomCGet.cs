/*
 * Models the C-GET request and its response. The request uses C-FIND's AffectedSOPClassEnum for
 * its SOP class. The response adds four optional sub-operation counters and implements
 * IRetrieveProgressResponse. TryValidate runs the base check first, then requires all four
 * counters on Pending and forbids the remaining count on any other status except Cancel. Problems
 * are returned as an Exception rather than thrown, and null means the response passed.
 */
using System;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    public class DicomCGetRqParams : DicomServRqParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.T1C)]
        public readonly string AffectedSOPClassUID;
        [DicomElement(0x00000700, DicomLib.VR.US, DicomLib.ReqType.T1C)]
        public readonly int Priority;

        /// <summary>
        /// Maps only the three GET information models. Unlike the C-FIND and C-MOVE versions there
        /// is no literal-UID branch, so Handing is never returned here and any other UID gives
        /// Unexpected.
        /// </summary>
        public DicomCFindRqParams.AffectedSOPClassEnum AffectedSOPClass
        {
            get
            {
                if (AffectedSOPClassUID == DicomLib.SOPClassUID.PatientRootQueryRetrieveInformationModel_GET)
                    return DicomCFindRqParams.AffectedSOPClassEnum.PatientRoot;
                else if (AffectedSOPClassUID == DicomLib.SOPClassUID.StudyRootQueryRetrieveInformationModel_GET)
                    return DicomCFindRqParams.AffectedSOPClassEnum.StudyRoot;
                else if (AffectedSOPClassUID == DicomLib.SOPClassUID.PatientStudyOnlyQueryRetrieveInformationModel_GET)
                    return DicomCFindRqParams.AffectedSOPClassEnum.PatientStudyOnly;
                else
                    return DicomCFindRqParams.AffectedSOPClassEnum.Unexpected;
            }
        }

        /// <summary>
        /// The caller's priority is stored unchanged; nothing limits it to particular values.
        /// </summary>
        public DicomCGetRqParams(int msgID, string affectedSOPClassUID, int priority)
            : base(CommandType.C_GET_RQ, true, msgID)
        {
            this.AffectedSOPClassUID = affectedSOPClassUID;
            this.Priority = priority;
        }

        public DicomCGetRqParams(DicomDataSet dataset)
            : base(dataset)
        { }

        public override string ToString()
        {
            return string.Format("C-GET-RQ Service Class. Msg ID: '{2}'. Affected SOP Class: {0}'{1}.  ",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), MsgID);
        }
    }

    public class DicomCGetRspParams : DicomServRspParams, IRetrieveProgressResponse
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPClassUID;
        /// <summary>
        /// The counters are nullable so that an absent attribute can be told apart from a count of
        /// zero. TryValidate relies on HasValue for exactly that.
        /// </summary>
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
            FailuredWrongIdentifier = 0xA900,
            FailureC001 = 0xC001,
            FailureC002 = 0xC002,
            FailureC003 = 0xC003,
            FailureC004 = 0xC004,
            Warning = 0xB000,
            Cancel = 0xFE00
        }

        /// <summary>
        /// hasDataSet is forwarded unchanged as the base's second argument, so the caller decides
        /// it for every status, Pending included. The counters are left null and must be set
        /// through their properties before validating a Pending response.
        /// </summary>
        public DicomCGetRspParams(DicomCGetRqParams rq, ResponseStatusEnum status, bool hasDataSet) : base(rq, hasDataSet, (int)status)
        {
            this.AffectedSOPClassUID = rq.AffectedSOPClassUID;
        }

        public DicomCGetRspParams(DicomDataSet dataset)
            : base(dataset)
        { }

        /// <summary>
        /// Casts Status without a range check, so a value outside the enum keeps its number and
        /// prints as that number in ToString.
        /// </summary>
        public ResponseStatusEnum ResponseStatus
        {
            get { return (ResponseStatusEnum)this.Status; }
        }

        public override string ToString()
        {
            return string.Format("C-GET-RSP Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}.  Status: {3}; ",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), MsgID, ResponseStatus.ToString());
        }

        public override Exception TryValidate()
        {
            // The base result is returned first, so a base failure hides any counter problem.
            var result = base.TryValidate();
            if (result != null)
                return result;
            // Example: a Pending response with remaining 3, complete 2, failed 0 and warning unset
            // fails on the warning check. The checks run in this order and stop at the first
            // missing counter.
            if (ResponseStatus == ResponseStatusEnum.Pending)
            {
                if (!NumberOfRemainingSubOperations.HasValue)
                    return new Exception("C-GET-RSP with status Pending shall contain the Number of Remaining Sub-operations Attribute");
                if (!NumberOfCompleteSubOperations.HasValue)
                    return new Exception("C-GET-RSP with status Pending shall contain the Number of Completed Sub-operations Attribute");
                if (!NumberOfFailedSubOperations.HasValue)
                    return new Exception("C-GET-RSP with status Pending shall contain the Number of Failed Sub-operations Attribute");
                if (!NumberOfWarningSubOperations.HasValue)
                    return new Exception("C-GET-RSP with status Pending shall contain the Number of Warning Sub-operations Attribute");
            }
            else if (ResponseStatus == ResponseStatusEnum.Warning)
            {
                // Only the remaining count is checked for Warning; the other three may be present
                // or absent.
                if (NumberOfRemainingSubOperations.HasValue)
                    return new Exception("C-GET-RSP with status Warning shall not contain the Number of Remaining Sub-operations Attribute");
            }
            else if (ResponseStatus == ResponseStatusEnum.Success)
            {
                if (NumberOfRemainingSubOperations.HasValue)
                    return new Exception("C-GET-RSP with status Success shall not contain the Number of Remaining Sub-operations Attribute");
            }
            else if (ResponseStatus != ResponseStatusEnum.Cancel)
            {
                // Reached by every failure status and by any status outside the enum. Cancel skips
                // all checks, so a cancelled response may carry any mix of counters.
                if (NumberOfRemainingSubOperations.HasValue)
                    return new Exception(string.Format("C-GET-RSP with status {0} shall not contain the Number of Remaining Sub-operations Attribute", ResponseStatus));
            }
            return null;
        }
    }
}
