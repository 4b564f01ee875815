/*
 * Models the C-FIND request and response. The request maps its affected SOP class UID onto
 * AffectedSOPClassEnum, which the C-GET and C-MOVE requests also use. The response copies that UID
 * from the request and stores the status as an int, which ResponseStatus casts back to
 * ResponseStatusEnum. Both classes also accept a received DicomDataSet through their base
 * constructors.
 */
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    public class DicomCFindRqParams : DicomServRqParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.T1C)]
        public readonly string AffectedSOPClassUID;
        [DicomElement(0x00000700, DicomLib.VR.US, DicomLib.ReqType.T1C)]
        public readonly int Priority;

        public enum AffectedSOPClassEnum
        {
            Unexpected = 0,
	        PatientRoot = 1,
	        StudyRoot,
	        PatientStudyOnly,
            Handing
        }

        /// <summary>
        /// Compares the UID using ordinal string equality against three FIND information-model
        /// constants and one literal UID. Any other value yields Unexpected.
        /// </summary>
        public AffectedSOPClassEnum AffectedSOPClass
        {
            get
            {
                if (AffectedSOPClassUID == DicomLib.SOPClassUID.PatientRootQueryRetrieveInformationModel_FIND)
                    return AffectedSOPClassEnum.PatientRoot;
                else if (AffectedSOPClassUID == DicomLib.SOPClassUID.StudyRootQueryRetrieveInformationModel_FIND)
                    return AffectedSOPClassEnum.StudyRoot;
                else if (AffectedSOPClassUID == DicomLib.SOPClassUID.PatientStudyOnlyQueryRetrieveInformationModel_FIND)
                    return AffectedSOPClassEnum.PatientStudyOnly;
                else if (AffectedSOPClassUID == "1.2.840.10008.5.1.4.38.2")
                    return AffectedSOPClassEnum.Handing;
                else
                    return AffectedSOPClassEnum.Unexpected;
            }
        }

        /// <summary>
        /// Passes true to the base, as the other query and retrieve requests do. Priority is stored
        /// as given, with no range check.
        /// </summary>
        public DicomCFindRqParams(int msgID, string affectedSOPClassUID, int pririty)
            : base(CommandType.C_FIND_RQ, true, msgID)
        {
            this.AffectedSOPClassUID = affectedSOPClassUID;
            this.Priority = pririty;
        }

        public DicomCFindRqParams(DicomDataSet dataset)
            : base(dataset)
        { }

        public override string ToString()
        {
            return string.Format("C-FiND-RQ Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}.  ",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), this.MsgID);
        }
    }

    public class DicomCFindRspParams : DicomServRspParams
    {
        [DicomElement(0x00000002, DicomLib.VR.UI, DicomLib.ReqType.None)]
        public readonly string AffectedSOPClassUID;

        public enum ResponseStatusEnum
        {
            Success = 0,
            Pending = 0xFF00,
            PendingWarning = 0xFF01,
            Refused = 0xA700,
            IdentifierDoesNotMatch = 0xA900,
            Cancel = 0xFE00
        }

        /// <summary>
        /// The second base argument is true only for Pending and PendingWarning; Success, Refused,
        /// IdentifierDoesNotMatch and Cancel pass false. C-GET and C-MOVE responses put their
        /// hasDataSet flag in this position.
        /// </summary>
        public DicomCFindRspParams(DicomCFindRqParams rq, ResponseStatusEnum status) : base(rq, (status == ResponseStatusEnum.Pending || status == ResponseStatusEnum.PendingWarning), (int)status)
        {
            this.AffectedSOPClassUID = rq.AffectedSOPClassUID;
        }

        public DicomCFindRspParams(DicomDataSet dataset)
            : base(dataset)
        {
        }

        /// <summary>
        /// A status outside the enum still casts without error, and ToString then prints its
        /// decimal number instead of a name.
        /// </summary>
        public ResponseStatusEnum ResponseStatus
        {
            get { return (ResponseStatusEnum)this.Status; }
        }

        public override string ToString()
        {
            return string.Format("C-FIND-RSP Service Class. Msg ID: {2}. Affected SOP Class: {0}{1}.  Status: {3}; ",
                AffectedSOPClassUID, DicomLib.SOPClassUID.Description(AffectedSOPClassUID), MsgID, ResponseStatus.ToString());
        }
    }
}
