/*
 * Holds DICOM UID strings as public constants, most tagged with a Description attribute that gives
 * a readable name, and sorts an incoming SOP Class UID into a service category. GetServiceType
 * runs an ordered chain of tests and the first one that matches decides the ServiceType. The tests
 * are: exact match for Verification, then IsStoreClass, a 24-character prefix for Query/Retrieve,
 * a 22-character prefix or exact match for Worklist, a StartsWith for Storage Commitment Push, and
 * three exact UIDs for MPPS. GetServiceOperationType builds on that category to choose a
 * ServiceOperationType, and for Query it looks the UID up in explicit FIND, MOVE and GET lists.
 * IsMultiFrameImageStoreClass stands apart and only checks the UID against a fixed list of storage
 * classes. Every method is static and reads only the constants, so no state is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Welsario.Dicom.Lib
{
    public static partial class DicomLib
    {
        public static partial class SOPClassUID
        {
            /// <summary>
            /// GetServiceType compares this with ==, which for strings is an ordinal,
            /// case-sensitive value comparison, so the whole UID must match. A UID that still
            /// carries the trailing NUL byte DICOM uses to pad odd-length UIDs to even length will
            /// not match.
            /// </summary>
            [Description("Verification SOP Class")]
            public const string VERIFICATION = "1.2.840.10008.1.1";

            #region Store Class
            /// <summary>
            /// Storage classes share the 1.2.840.10008.5.1.4.1.1 root. Because these are const,
            /// their values are copied into every compiled caller, so changing one means rebuilding
            /// the assemblies that reference it.
            /// </summary>
            [Description("Computed Radiography Image Storage SOP Class")]
            public const string STORE_CR = "1.2.840.10008.5.1.4.1.1.1";

            [Description("Digital X-Ray Image Storage – For Presentation SOP Class")]
            public const string STORE_DXR_PRES = "1.2.840.10008.5.1.4.1.1.1.1";

            [Description("Digital X-Ray Image Storage – For Processing SOP Class")]
            public const string STORE_DXR_PROC = "1.2.840.10008.5.1.4.1.1.1.1.1";

            [Description("Digital Mammography X-Ray Image Storage – For Presentation")]
            public const string STORE_DMX_PRES = "1.2.840.10008.5.1.4.1.1.1.2";

            [Description("Digital Mammography X-Ray Image Storage – For Processing")]
            public const string STORE_DMX_PROC = "1.2.840.10008.5.1.4.1.1.1.2.1";

            [Description("Digital Intra-oral X-Ray Image Storage – For Presentation")]
            public const string STORE_DOX_PRES = "1.2.840.10008.5.1.4.1.1.1.3";

            [Description("Digital Intra-oral X-Ray Image Storage – For Processing")]
            public const string STORE_DOX_PROC = "1.2.840.10008.5.1.4.1.1.1.3.1";

            [Description("CT Image Storage")]
            public const string STORE_CT = "1.2.840.10008.5.1.4.1.1.2";

            /// <summary>
            /// STORE_CT_EX is in the multi-frame list of IsMultiFrameImageStoreClass while STORE_CT
            /// is not; STORE_MR_EX and STORE_MR below follow the same split.
            /// </summary>
            [Description("Enhanced CT Image Storage")]
            public const string STORE_CT_EX = "1.2.840.10008.5.1.4.1.1.2.1";

            /// <summary>
            /// The retired and current ultrasound multi-frame classes are separate UIDs, and the
            /// multi-frame list holds both this one and STORE_USMF, so either counts as
            /// multi-frame.
            /// </summary>
            [Description("Ultrasound Multi-frame Image Storage Retired")]
            public const string STORE_USMF_RETIRED = "1.2.840.10008.5.1.4.1.1.3";

            [Description("Ultrasound Multi-frame Image Storage")]
            public const string STORE_USMF = "1.2.840.10008.5.1.4.1.1.3.1";

            [Description("MR Image Storage")]
            public const string STORE_MR = "1.2.840.10008.5.1.4.1.1.4";

            [Description("Enhanced MR Image Storage")]
            public const string STORE_MR_EX = "1.2.840.10008.5.1.4.1.1.4.1";

            [Description("MR Spectroscopy Storage")]
            public const string STORE_MR_SPECTROSCOPY = "1.2.840.10008.5.1.4.1.1.4.2";

            /// <summary>
            /// Only the current STORE_NM at '…1.1.20' is in the multi-frame list; this retired
            /// '…1.1.5' UID is not.
            /// </summary>
            [Description("Nuclear Medicine Image Storage (retired)")]
            public const string STORE_NM_RETIRED = "1.2.840.10008.5.1.4.1.1.5";

            [Description("Ultrasound Image Storage Retired")]
            public const string STORE_US_RETIRED = "1.2.840.10008.5.1.4.1.1.6";

            [Description("Ultrasound Image Storage")]
            public const string STORE_US = "1.2.840.10008.5.1.4.1.1.6.1";

            [Description("Secondary Capture Image Storage")]
            public const string STORE_SC = "1.2.840.10008.5.1.4.1.1.7";

            /// <summary>
            /// The four multi-frame secondary-capture variants starting here are all in the
            /// multi-frame list, while plain STORE_SC is not.
            /// </summary>
            [Description("Multi-frame Single Bit Secondary Capture Image Storage")]
            public const string STORE_SC_MF_SINGLE_BIT = "1.2.840.10008.5.1.4.1.1.7.1";

            [Description("Secondary Capture Multi-Frame Grayscale Byte Image Storage")]
            public const string STORE_SCMF_GREY_BYTE = "1.2.840.10008.5.1.4.1.1.7.2";

            [Description("Secondary Capture Multi-Frame Grayscale Word Image Storage")]
            public const string STORE_SCMF_GREY_WORD = "1.2.840.10008.5.1.4.1.1.7.3";

            [Description("Secondary Capture Multi-Frame True Color Image Storage")]
            public const string STORE_SCMF_TRUE_COLOR = "1.2.840.10008.5.1.4.1.1.7.4";

            [Description("Standalone Overlay Storage")]
            public const string STORE_OVL = "1.2.840.10008.5.1.4.1.1.8";

            [Description("Standalone Curve Storage")]
            public const string STORE_CURVE = "1.2.840.10008.5.1.4.1.1.9";

            /// <summary>
            /// None of the waveform UIDs from here to STORE_WF_VOICE_AUDIO is in the multi-frame
            /// list.
            /// </summary>
            [Description("12-lead ECG Waveform Storage")]
            public const string STORE_WF_12LEAD_ECG = "1.2.840.10008.5.1.4.1.1.9.1.1";

            [Description("General ECG Waveform Storage")]
            public const string STORE_WF_GENERAL_ECG = "1.2.840.10008.5.1.4.1.1.9.1.2";

            [Description("Ambulatory ECG Waveform Storage")]
            public const string STORE_WF_AMBUL_ECG = "1.2.840.10008.5.1.4.1.1.9.1.3";

            [Description("Hemodynamic Waveform Storage")]
            public const string STORE_WF_HEMODYNAMIC = "1.2.840.10008.5.1.4.1.1.9.2.1";

            [Description("Cardiac Electrophysiology Waveform Storage")]
            public const string STORE_WF_CARDIAC = "1.2.840.10008.5.1.4.1.1.9.3.1";

            [Description("Basic Voice Audio Waveform Storage")]
            public const string STORE_WF_VOICE_AUDIO = "1.2.840.10008.5.1.4.1.1.9.4.1";

            [Description("Standalone Modality LUT Storage")]
            public const string STORE_MODLUT = "1.2.840.10008.5.1.4.1.1.10";

            [Description("Standalone VOI LUT Storage")]
            public const string STORE_VOILUT = "1.2.840.10008.5.1.4.1.1.11";

            [Description("Grayscale Softcopy Presentation State Storage")]
            public const string STORE_SOFTCOPY_GRAY = "1.2.840.10008.5.1.4.1.1.11.1";

            [Description("Color Softcopy Presentation State Storage")]
            public const string STORE_SOFTCOPY_COLOR = "1.2.840.10008.5.1.4.1.1.11.2";

            [Description("Pseudo-Color Softcopy Presentation State Storage")]
            public const string STORE_SOFTCOPY_PCOLOR = "1.2.840.10008.5.1.4.1.1.11.3";

            [Description("Blending Softcopy Presentation State Storage")]
            public const string STORE_SOFTCOPY_BLEND = "1.2.840.10008.5.1.4.1.1.11.4";

            [Description("XA/XRF Grayscale Softcopy Presentation State Storage")]
            public const string STORE_SOFTCOPY_XA_XRF = "1.2.840.10008.5.1.4.1.1.11.5";

            /// <summary>
            /// Declared among the '.11.x' presentation states although its UID ends in '.131'.
            /// Declaration order has no effect, since every lookup compares values.
            /// </summary>
            [Description("Basic Structured Display Information Object")]
            public const string STORE_BASIC_STRUCTURED_DISPLAY = "1.2.840.10008.5.1.4.1.1.131";

            /// <summary>
            /// STORE_XA, STORE_XA_EX, STORE_XRF and STORE_XRF_EX are in the multi-frame list;
            /// STORE_XABIPLANE is not.
            /// </summary>
            [Description("X-Ray Angiographic Image Storage")]
            public const string STORE_XA = "1.2.840.10008.5.1.4.1.1.12.1";

            [Description("Enhanced XA Image Storage")]
            public const string STORE_XA_EX = "1.2.840.10008.5.1.4.1.1.12.1.1";

            [Description("X-Ray Radiofluoroscopic Image Storage")]
            public const string STORE_XRF = "1.2.840.10008.5.1.4.1.1.12.2";

            [Description("Enhanced XRF Image Storage")]
            public const string STORE_XRF_EX = "1.2.840.10008.5.1.4.1.1.12.2.1";

            [Description("X-Ray Angiographic Bi-Plane Image Storage")]
            public const string STORE_XABIPLANE = "1.2.840.10008.5.1.4.1.1.12.3";

            /// <summary>
            /// Sits at '…1.1.20' and is one of the multi-frame classes checked by
            /// IsMultiFrameImageStoreClass.
            /// </summary>
            [Description("Nuclear Medicine Image Storage")]
            public const string STORE_NM = "1.2.840.10008.5.1.4.1.1.20";

            [Description("Raw Data Storage")]
            public const string STORE_RAW = "1.2.840.10008.5.1.4.1.1.66";

            [Description("Spatial Registration Storage")]
            public const string STORE_SP_REG = "1.2.840.10008.5.1.4.1.1.66.1";

            [Description("Spatial Fiducials Storage")]
            public const string STORE_SP_FID = "1.2.840.10008.5.1.4.1.1.66.2";

            [Description("Real World Value Mapping Storage")]
            public const string STORE_VM = "1.2.840.10008.5.1.4.1.1.67";

            /// <summary>
            /// Of the two retired VL classes, only the multi-frame one, STORE_VL_IMG_MF_RET, is in
            /// the multi-frame list.
            /// </summary>
            [Description("VL Image Storage (Retired)")]
            public const string STORE_VL_IMG_RET = "1.2.840.10008.5.1.4.1.1.77.1";

            [Description("VL Endoscopic Image Storage")]
            public const string STORE_VL_IMG_ENDOSCOP = "1.2.840.10008.5.1.4.1.1.77.1.1";

            [Description("Video Endoscopic Image Storag")]
            public const string STORE_VL_VIDEO_ENDOSCOP = "1.2.840.10008.5.1.4.1.1.77.1.1.1";

            [Description("VL Microscopic Image Storage")]
            public const string STORE_VL_IMG_MICRO = "1.2.840.10008.5.1.4.1.1.77.1.2";

            [Description("Video Microscopic Image Storage")]
            public const string STORE_VL_VIDEO_MICRO = "1.2.840.10008.5.1.4.1.1.77.1.2.1";

            [Description("VL Slide-Coordinates Microscopic Image Storage")]
            public const string STORE_VL_SLIDE_MICRO = "1.2.840.10008.5.1.4.1.1.77.1.3";

            [Description("VL Photographic Image Storage")]
            public const string STORE_VL_IMG_PHOTO = "1.2.840.10008.5.1.4.1.1.77.1.4";

            [Description("Video Photographic Image Storage")]
            public const string STORE_VL_VIDEO_PHOTO = "1.2.840.10008.5.1.4.1.1.77.1.4.1";

            [Description("Ophthalmic Photography 8 Bit Image Storage")]
            public const string STORE_OPH_PHOTO_8 = "1.2.840.10008.5.1.4.1.1.77.1.5.1";

            [Description("Ophthalmic Photography 16 Bit Image Storage")]
            public const string STORE_OPH_PHOTO_16 = "1.2.840.10008.5.1.4.1.1.77.1.5.2";

            [Description("Stereometric Relationship Storage")]
            public const string STORE_STEREO_REL = "1.2.840.10008.5.1.4.1.1.77.1.5.3";

            [Description("VL Multi-frame Image Storage (Retired)")]
            public const string STORE_VL_IMG_MF_RET = "1.2.840.10008.5.1.4.1.1.77.2";

            [Description("Basic Text SR SOP Class")]
            public const string STORE_SR_TEXT = "1.2.840.10008.5.1.4.1.1.88.11";

            [Description("Enhanced SR SOP Class")]
            public const string STORE_SR_EX = "1.2.840.10008.5.1.4.1.1.88.22";

            [Description("Comprehensive SR SOP Class")]
            public const string STORE_SR_COMP = "1.2.840.10008.5.1.4.1.1.88.33";

            [Description("Procedure Log Storage SOP")]
            public const string STORE_PROC_LOG = "1.2.840.10008.5.1.4.1.1.88.40";

            [Description("Mammography CAD SR SOP Class")]
            public const string STORE_SR_MAMMO_CAD = "1.2.840.10008.5.1.4.1.1.88.50";

            [Description("Key Object Selection Document SOP Class")]
            public const string STORE_KEY_OBJ_SEL_DOC = "1.2.840.10008.5.1.4.1.1.88.59";

            [Description("Chest CAD SR SOP Class")]
            public const string STORE_SR_CHEST_CAD = "1.2.840.10008.5.1.4.1.1.88.65";

            [Description("X-Ray Radiation Dose SR SOP Class")]
            public const string STORE_SR_XRAD_DOSE = "1.2.840.10008.5.1.4.1.1.88.67";

            [Description("Encapsulated PDF Storage SOP Class")]
            public const string STORE_PDF = "1.2.840.10008.5.1.4.1.1.104.1";

            [Description("Positron Emission Tomography Image Storage")]
            public const string STORE_PT = "1.2.840.10008.5.1.4.1.1.128";

            [Description("Standalone PET Curve Storage")]
            public const string STORE_PTCURVE = "1.2.840.10008.5.1.4.1.1.129";

            /// <summary>
            /// STORE_RT is in the multi-frame list; the other '481.x' RT objects are not.
            /// </summary>
            [Description("RT Image Storage")]
            public const string STORE_RT = "1.2.840.10008.5.1.4.1.1.481.1";

            [Description("RT Dose Storage")]
            public const string STORE_RT_DOSE = "1.2.840.10008.5.1.4.1.1.481.2";

            [Description("RT Structure Set Storage")]
            public const string STORE_RT_STRUCT = "1.2.840.10008.5.1.4.1.1.481.3";

            [Description("RT Beams Treatment Record Storage")]
            public const string STORE_RT_BEAMS = "1.2.840.10008.5.1.4.1.1.481.4";

            [Description("RT Plan Storage")]
            public const string STORE_RT_PLAN = "1.2.840.10008.5.1.4.1.1.481.5";

            [Description("RT Brachy Treatment Record Storage")]
            public const string STORE_RT_BRACHY = "1.2.840.10008.5.1.4.1.1.481.6";

            [Description("RT Treatment Summary Record Storage")]
            public const string STORE_RT_SUMMARY = "1.2.840.10008.5.1.4.1.1.481.7";

            [Description("RT Ion Plan Storage")]
            public const string STORE_RT_ION_PLAN = "1.2.840.10008.5.1.4.1.1.481.8";

            [Description("RT Ion Beams Treatment Record Storage")]
            public const string STORE_RT_ION_MEAMS = "1.2.840.10008.5.1.4.1.1.481.9";
            #endregion Store Class

            #region Query Class

            #region Root Class
            /// <summary>
            /// All nine Root Class UIDs share the 24-character prefix '1.2.840.10008.5.1.4.1.2.'
            /// that GetServiceType takes from this constant. The digit after it picks the model (1
            /// patient, 2 study, 3 patient/study) and the last digit picks the operation (1 FIND, 2
            /// MOVE, 3 GET).
            /// </summary>
            [Description("Patient Root Query/Retrieve Information Model - FIND")]
            public const string SOP_QUERY_PAT_FIND = "1.2.840.10008.5.1.4.1.2.1.1";

            [Description("Patient Root Query/Retrieve Information Model - MOVE")]
            public const string SOP_QUERY_PAT_MOVE = "1.2.840.10008.5.1.4.1.2.1.2";

            [Description("Patient Root Query/Retrieve Information Model - GET")]
            public const string SOP_QUERY_PAT_GET = "1.2.840.10008.5.1.4.1.2.1.3";

            [Description("Study Root Query/Retrieve Information Model - FIND")]
            public const string SOP_QUERY_STUDY_FIND = "1.2.840.10008.5.1.4.1.2.2.1";

            [Description("Study Root Query/Retrieve Information Model - MOVE")]
            public const string SOP_QUERY_STUDY_MOVE = "1.2.840.10008.5.1.4.1.2.2.2";

            [Description("Study Root Query/Retrieve Information Model - GET")]
            public const string SOP_QUERY_STUDY_GET = "1.2.840.10008.5.1.4.1.2.2.3";

            /// <summary>
            /// The retired patient/study UIDs still pass the 24-character Query prefix test and
            /// appear in the FIND, MOVE and GET lists of GetServiceOperationType.
            /// </summary>
            [Description("Patient/Study Only Query/Retrieve Information Model - FIND (Retired)")]
            public const string SOP_QUERY_PATSTUDY_FIND = "1.2.840.10008.5.1.4.1.2.3.1";

            [Description("Patient/Study Only Query/Retrieve Information Model - MOVE (Retired)")]
            public const string SOP_QUERY_PATSTUDY_MOVE = "1.2.840.10008.5.1.4.1.2.3.2";

            [Description("Patient/Study Only Query/Retrieve Information Model - GET (Retired)")]
            public const string SOP_QUERY_PATSTUDY_GET = "1.2.840.10008.5.1.4.1.2.3.3";
            #endregion Root Class

            #region Worklist Class
            /// <summary>
            /// GetServiceType matches this one by exact equality. At 22 characters it is too short
            /// for the 24-character Query test, so it falls through to the Worklist test.
            /// </summary>
            [Description("Modality Worklist Information Model – FIND")]
            public const string SOP_WORKLIST_FIND = "1.2.840.10008.5.1.4.31";

            /// <summary>
            /// All 22 characters of this UID serve as the Worklist prefix, so it and the three
            /// '.1', '.2' and '.3' children below are classified Worklist and therefore map to
            /// CFind.
            /// </summary>
            [Description("General Purpose Worklist Management Meta SOP Class")]
            public const string SOP_WORKLIST_META = "1.2.840.10008.5.1.4.32";

            [Description("General Purpose Worklist Information Model – FIND")]
            public const string SOP_WORKLIST_GENERAL_FIND = "1.2.840.10008.5.1.4.32.1";

            [Description("General Purpose Scheduled Procedure Step SOP Class")]
            public const string SOP_WORKLIST_GENERAL_SCHEDULED_PROC_STEP = "1.2.840.10008.5.1.4.32.2";

            [Description("General Purpose Performed Procedure Step SOP Class")]
            public const string SOP_WORKLIST_GENERAL_PERFORMED_PROC_STEP = "1.2.840.10008.5.1.4.32.3";
            #endregion Worklist Class

            #region Notification Class
            /// <summary>
            /// Same length as the worklist prefix but with a different last digit, so the Worklist
            /// test in GetServiceType does not match it.
            /// </summary>
            [Description("Instance Availability Notification SOP Class")]
            public const string SOP_NOTIFICATION_INSTANCE_AVAILABILITY = "1.2.840.10008.5.1.4.33";
            #endregion Notification Class

            #region Patient Information Query Class
            [Description("General Relevant Patient Information Query SOP Class")]
            public const string SOP_QUERY_GENERAL_PAT_ = "1.2.840.10008.5.1.4.37.1";

            [Description("Breast Imaging Relevant Patient Information Query SOP Class")]
            public const string SOP_QUERY_BREAST_IMG_PAT = "1.2.840.10008.5.1.4.37.2";

            [Description("Cardiac Relevant Patient Information Query SOP Class")]
            public const string SOP_QUERY_CARDIAC_PAT = "1.2.840.10008.5.1.4.37.3";
            #endregion Patient Information Query Class

            #region Hanging Protocol
            [Description("Hanging Protocol Storage SOP Class")]
            public const string SOP_HANDING = "1.2.840.10008.5.1.4.38.1";

            [Description("Hanging Protocol Information Model – FIND")]
            public const string SOP_HANDING_FIND = "1.2.840.10008.5.1.4.38.2";

            [Description("Hanging Protocol Information Model – MOVE")]
            public const string SOP_HANDING_MOVE = "1.2.840.10008.5.1.4.38.3";
            #endregion Hanging Protocol

            #endregion Query Class

            #region DICOM_UID
            // Media Storage Application Profiles
            public const string DICOM_UID_SOP_DIR = "1.2.840.10008.1.3.10";

            /// <summary>
            /// Unlike most constants here it has no Description attribute, so reading descriptions
            /// by reflection finds nothing for it; the same holds for DICOM_UID_SOP_DIR and
            /// DICOM_UID_APP_CTX.
            /// </summary>
            public const string DICOM_UID_SOP_STUDY_NOTIF = "1.2.840.10008.1.9";

            // SOP

            [Description("Storage Commitment Push Model SOP Class")]
            public const string DICOM_UID_SOP_STORAGE_PUSH = "1.2.840.10008.1.20.1";

            /// <summary>
            /// Starts with DICOM_UID_SOP_STORAGE_PUSH, so the StartsWith test in GetServiceType
            /// reports StorageCommitmentPushModel for this instance UID as well as for the class
            /// UID.
            /// </summary>
            [Description("Storage Commitment Push Model SOP Instance Well-known SOP Instance")]
            public const string DICOM_UID_SOPINST_STORAGE_PUSH = "1.2.840.10008.1.20.1.1";

            /// <summary>
            /// Pull model UIDs continue with '.20.2' and do not start with the push prefix, so the
            /// Storage Commitment test in GetServiceType does not match them.
            /// </summary>
            [Description("Storage Commitment Pull Model SOP Class")]
            public const string DICOM_UID_SOP_STORAGE_PULL = "1.2.840.10008.1.20.2";

            [Description("Storage Commitment Pull Model SOP Instance Well-known SOP Instance")]
            public const string DICOM_UID_SOPINST_STORAGE_PULL = "1.2.840.10008.1.20.2.1";

            public const string DICOM_UID_APP_CTX = "1.2.840.10008.3.1.1.1";

            [Description("Detached Patient Management SOP Class")]
            public const string DICOM_UID_SOP_DETACH_PAT_MGT = "1.2.840.10008.3.1.2.1.1";
            
            [Description("Detached Patient Management Meta SOP Class")]
            public const string DICOM_UID_META_DETACH_PAT_MGT = "1.2.840.10008.3.1.2.1.4";
            
            [Description("Detached Visit Management SOP Class")]
            public const string DICOM_UID_SOP_DETACH_VISIT_MGT = "1.2.840.10008.3.1.2.2.1";
            
            [Description("Detached Study Management SOP Class")]
            public const string DICOM_UID_SOP_DETACH_STUDY_MGT = "1.2.840.10008.3.1.2.3.1";
            
            [Description("Study Component Management SOP Class")]
            public const string DICOM_UID_SOP_STUDY_COMP_MGT = "1.2.840.10008.3.1.2.3.2";
            
            /// <summary>
            /// This UID and the next two are the only values GetServiceType maps to MPPS, each by
            /// exact equality.
            /// </summary>
            [Description("Modality Performed Procedure Step SOP Class")]
            public const string DICOM_UID_SOP_PERF_PROC_STEP = "1.2.840.10008.3.1.2.3.3";
            
            [Description("Modality Performed Procedure Step Retrieve SOP Clas")]
            public const string DICOM_UID_SOP_PERF_PROC_STEP_RETR = "1.2.840.10008.3.1.2.3.4";
            
            [Description("Modality Performed Procedure Step Notification SOP Class")]
            public const string DICOM_UID_SOP_PERF_PROC_STEP_NOTIF = "1.2.840.10008.3.1.2.3.5";
            
            [Description("Detached Results Management SOP Class")]
            public const string DICOM_UID_SOP_DETACH_RES_MGT = "1.2.840.10008.3.1.2.5.1";
            
            [Description("Detached Results Management Meta SOP Class")]
            public const string DICOM_UID_META_DETACH_RES_MGT = "1.2.840.10008.3.1.2.5.4";
            
            [Description("Detached Study Management Meta SOP Class")]
            public const string DICOM_UID_META_DETACH_STUDY_MGT = "1.2.840.10008.3.1.2.5.5";
            
            [Description("Detached Interpretation Management SOP Class")]
            public const string DICOM_UID_SOP_DETACH_INTERP_MGT = "1.2.840.10008.3.1.2.6.1";

            // Print
            [Description("Basic Film Session SOP Class")]
            public const string DICOM_UID_SOP_FILM_SESSION = "1.2.840.10008.5.1.1.1";
            
            /// <summary>
            /// Print management UIDs sit under 1.2.840.10008.5.1.1 and match none of the explicit
            /// equality or prefix tests in GetServiceType.
            /// </summary>
            [Description("Basic Film Box SOP Class")]
            public const string DICOM_UID_SOP_FILM_BOX = "1.2.840.10008.5.1.1.2";
            
            [Description("Basic Grayscale Image Box SOP Class")]
            public const string DICOM_UID_SOP_GRAY_IMG_BOX = "1.2.840.10008.5.1.1.4";
            
            [Description("Basic Color Image Box SOP Class")]
            public const string DICOM_UID_SOP_COLOR_IMG_BOX = "1.2.840.10008.5.1.1.4.1";
            
            [Description("Referenced Image Box SOP Class")]
            public const string DICOM_UID_SOP_REF_IMG_BOX = "1.2.840.10008.5.1.1.4.2";
            
            [Description("Basic Grayscale Print Management Meta SOP Class")]
            public const string DICOM_UID_META_GRAY_PRINT_MGT = "1.2.840.10008.5.1.1.9";
            
            [Description("Referenced Grayscale Print Management Meta SOP Clas")]
            public const string DICOM_UID_META_REF_GRAY_PRINT_MGT = "1.2.840.10008.5.1.1.9.1";
            
            [Description("Print Job SOP Class")]
            public const string DICOM_UID_SOP_PRINT_JOB = "1.2.840.10008.5.1.1.14";
            
            [Description("Basic Annotation Box SOP Class")]
            public const string DICOM_UID_SOP_ANNOT_BOX = "1.2.840.10008.5.1.1.15";
            
            [Description("Printer SOP Class")]
            public const string DICOM_UID_SOP_PRINTER = "1.2.840.10008.5.1.1.16";
            
            /// <summary>
            /// Well-known instance UIDs such as this name a single SOP instance rather than a
            /// class, yet they are stored here as plain constants beside the class UIDs.
            /// </summary>
            [Description("Printer SOP Instance Well-known Printer SOP Instance")]
            public const string DICOM_UID_SOPINST_PRINTER = "1.2.840.10008.5.1.1.17";
            
            [Description("Basic Color Print Management Meta SOP Clas")]
            public const string DICOM_UID_META_COLOR_PRINT_MGT = "1.2.840.10008.5.1.1.18";
            
            [Description("Referenced Color Print Management Meta SOP Class")]
            public const string DICOM_UID_META_REF_COLOR_PRINT_MGT = "1.2.840.10008.5.1.1.18.1";
            
            [Description("VOI LUT Box SOP Class")]
            public const string DICOM_UID_SOP_VOI_LUT_BOX = "1.2.840.10008.5.1.1.22";
            
            [Description("Presentation LUT SOP Class")]
            public const string DICOM_UID_SOP_PRES_LUT = "1.2.840.10008.5.1.1.23";
            
            [Description("Image Overlay Box SOP Class")]
            public const string DICOM_UID_SOP_IMG_OVL_BOX = "1.2.840.10008.5.1.1.24";
            
            [Description("Print Queue SOP Instance Well-known Print Queue SOP Instance")]
            public const string DICOM_UID_SOPINST_PRINT_QUEUE = "1.2.840.10008.5.1.1.25";
            
            [Description("Print Queue Management SOP Class")]
            public const string DICOM_UID_SOP_PRINT_QUEUE_MGT = "1.2.840.10008.5.1.1.26";
            
            [Description("Stored Print Storage SOP Class")]
            public const string DICOM_UID_SOP_STORED_PRINT = "1.2.840.10008.5.1.1.27";
            
            [Description("Hardcopy Grayscale Image Storage SOP Class")]
            public const string DICOM_UID_SOP_HC_GRAY = "1.2.840.10008.5.1.1.29";
            
            [Description("Hardcopy Color Image Storage SOP Class")]
            public const string DICOM_UID_SOP_HC_COLOR = "1.2.840.10008.5.1.1.30";
            
            [Description("Pull Print Request SOP Class")]
            public const string DICOM_UID_SOP_PULL_PRINT_REQ = "1.2.840.10008.5.1.1.31";
            
            [Description("Pull Stored Print Management Meta SOP Class")]
            public const string DICOM_UID_META_PULL_STORED_PRINT = "1.2.840.10008.5.1.1.32";
            #endregion DICOM_UID

            #region User Private Space
            /// <summary>
            /// UIDs in this region lie under roots other than 1.2.840.10008, so every prefix test
            /// in GetServiceType fails for them.
            /// </summary>
            [Description("ALOKA Ultrasound Line Data Storage (Optionally with presentation image)")]
            public const string STORE_ALOKA_US_LINE_DATA = "1.2.392.200039.105.9.2";

            #region MULTIVOX
            #region 3D Measurement
            /// <summary>
            /// Seven private storage UIDs numbered '.10.1' through '.10.7' under one shared root,
            /// compared like all the others by value only.
            /// </summary>
            [Description("MultiVox 3D Volume Measurement Storage")]
            public const string STORE_MV_LUNG_NODULE_3D_MEASUREMENT = "1.2.643.18619941.10.1";

            [Description("MultiVox 3D Colo CT Measurement Storage")]
            public const string STORE_MV_COLO_CT_3D_MEASUREMENT = "1.2.643.18619941.10.2";

            [Description("MultiVox 3D binary objects state")]
            public const string STORE_MV_OBJECTS_BINARY_STATE = "1.2.643.18619941.10.3";

            [Description("MultiVox MRI LV Function IOD")]
            public const string STORE_MV_MRILV_FUNCTION = "1.2.643.18619941.10.4";

            [Description("MultiVox 2D object contours IOD")]
            public const string STORE_MV_2D_OBJECTS_CONTOURS = "1.2.643.18619941.10.5";

            [Description("MultiVox RECIST V10")]
            public const string STORE_MV_RECIST_V10_STATE = "1.2.643.18619941.10.6";

            [Description("MultiVox Nav. Calibration markers")]
            public const string STORE_MV_NAV_CALIBRATION_MARKERS = "1.2.643.18619941.10.7";
            #endregion 3D Measurement
            #endregion MULTIVOX

            #endregion User Private Space

            /// <summary>
            /// Returns at the first test that matches, so earlier tests take priority: a UID that
            /// IsStoreClass accepts is Store even if a later prefix test would also match. The
            /// argument should not be null, because once it reaches the prefix tests, reading
            /// Length on null throws NullReferenceException.
            /// </summary>
            public static ServiceType GetServiceType(string sopClassUID)
            {
                // Exact equality, so a longer UID that merely begins with '1.2.840.10008.1.1' is
                // not treated as Verification.
                if (SOPClassUID.VERIFICATION == sopClassUID)
                {
                    return ServiceType.Verification;
                }
                else if (IsStoreClass(sopClassUID))
                {
                    // Reached for any UID that IsStoreClass accepts. That call comes before the
                    // Query, Worklist, push and MPPS tests, so none of them is consulted for such
                    // a UID.
                    return ServiceType.Store;
                }
                else if (sopClassUID.Length >= 24 && SOPClassUID.SOP_QUERY_PAT_FIND.Substring(0, 24) == sopClassUID.Substring(0, 24))
                {
                    // Reached when the UID is at least 24 characters long and begins with
                    // '1.2.840.10008.5.1.4.1.2.', the first 24 characters of SOP_QUERY_PAT_FIND.
                    // The length check keeps Substring from throwing ArgumentOutOfRangeException
                    // on shorter input. Example: SOP_QUERY_STUDY_MOVE
                    // '1.2.840.10008.5.1.4.1.2.2.2' has the same first 24 characters and lands
                    // here, while '1.2.840.10008.5.1.4.31' has only 22 and skips this test.
                    return ServiceType.Query;
                }
                else if (sopClassUID.Length >= 22
                    && (SOPClassUID.SOP_WORKLIST_META == sopClassUID.Substring(0, 22) || SOPClassUID.SOP_WORKLIST_FIND == sopClassUID))
                {
                    // Reached when the first 22 characters equal SOP_WORKLIST_META
                    // '1.2.840.10008.5.1.4.32', which admits '…32.1', '…32.2' and '…32.3', or when
                    // the UID equals SOP_WORKLIST_FIND exactly. The length guard covers both sides
                    // of the OR and protects Substring(0, 22).
                    return ServiceType.Worklist;
                }
                else if (sopClassUID.StartsWith(SOPClassUID.DICOM_UID_SOP_STORAGE_PUSH))
                {
                    // String.StartsWith with one string argument uses culture-sensitive comparison
                    // in .NET. For these digit-and-dot UIDs it accepts the push class UID
                    // '1.2.840.10008.1.20.1' and its instance UID '…20.1.1'.
                    return ServiceType.StorageCommitmentPushModel;
                }
                else if (DICOM_UID_SOP_PERF_PROC_STEP == sopClassUID
                            || DICOM_UID_SOP_PERF_PROC_STEP_RETR == sopClassUID
                                || DICOM_UID_SOP_PERF_PROC_STEP_NOTIF == sopClassUID)
                {
                    // Only the three exact MPPS UIDs get here. GetServiceOperationType has no
                    // branch for this category, so it maps them to Unknown.
                    return ServiceType.MPPS;
                }

                // Fallback for every UID no test above accepted, such as the print, pull
                // commitment and private UIDs in this class, unless IsStoreClass claims them.
                return ServiceType.Unknown;
            }

            /// <summary>
            /// Turns the category from GetServiceType into an operation. Verification, Store and
            /// Worklist map directly, and Query is resolved per UID from explicit FIND, MOVE and
            /// GET lists. StorageCommitmentPushModel, MPPS and Unknown have no branch and return
            /// Unknown. So does a UID that passes the Query prefix but is in none of the lists,
            /// such as '1.2.840.10008.5.1.4.1.2.9.9'.
            /// </summary>
            public static ServiceOperationType GetServiceOperationType(string sopClassUID)
            {
                // All classification, including the non-null precondition, comes from
                // GetServiceType; sopClassUID is read again only to pick the Query operation.
                ServiceType serviceType = GetServiceType(sopClassUID);

                if (serviceType == ServiceType.Verification)
                {
                    return ServiceOperationType.CVerification;
                }
                else if (serviceType == ServiceType.Store)
                {
                    return ServiceOperationType.CStore;
                }
                else if (serviceType == ServiceType.Worklist)
                {
                    // Every Worklist UID maps to CFind, including the meta, scheduled and
                    // performed procedure step classes admitted by the 22-character prefix.
                    return ServiceOperationType.CFind;
                }
                else if (serviceType == ServiceType.Query)
                {
                    // The operation is chosen by exact equality against these lists, not by
                    // parsing the last digit, so a new Query UID must be listed here to get an
                    // operation. Example: SOP_QUERY_PAT_GET '…4.1.2.1.3' fails the FIND and MOVE
                    // lists and matches the GET list, giving CGet.
                    if (sopClassUID == SOPClassUID.SOP_QUERY_PAT_FIND
                        || sopClassUID == SOPClassUID.SOP_QUERY_STUDY_FIND
                        || sopClassUID == SOPClassUID.SOP_QUERY_PATSTUDY_FIND
                        || sopClassUID == SOPClassUID.SOP_HANDING_FIND)
                    {
                        return ServiceOperationType.CFind;
                    }
                    else if (sopClassUID == SOPClassUID.SOP_QUERY_PAT_MOVE
                        || sopClassUID == SOPClassUID.SOP_QUERY_STUDY_MOVE
                        || sopClassUID == SOPClassUID.SOP_QUERY_PATSTUDY_MOVE
                        || sopClassUID == SOPClassUID.SOP_HANDING_MOVE)
                    {
                        return ServiceOperationType.CMove;
                    }
                    else if (sopClassUID == SOPClassUID.SOP_QUERY_PAT_GET
                        || sopClassUID == SOPClassUID.SOP_QUERY_STUDY_GET
                        || sopClassUID == SOPClassUID.SOP_QUERY_PATSTUDY_GET)
                    {
                        return ServiceOperationType.CGet;
                    }
                }

                // Reached by Query UIDs missing from all three lists and by every ServiceType that
                // has no branch above.
                return ServiceOperationType.Unknown;
            }

            /// <summary>
            /// Tests membership in a fixed set of 15 storage classes. It calls neither
            /// GetServiceType nor IsStoreClass, so any UID outside the list returns false whatever
            /// its category.
            /// </summary>
            public static bool IsMultiFrameImageStoreClass(string sopClassUID)
            {
                // The list is rebuilt on every call. Entry order does not affect the result, and
                // only presence is tested.
                List<string> list = new List<string>(new string[] { SOPClassUID.STORE_XRF, SOPClassUID.STORE_XRF_EX, SOPClassUID.STORE_USMF_RETIRED,
                                                                    SOPClassUID.STORE_USMF, SOPClassUID.STORE_SC_MF_SINGLE_BIT, SOPClassUID.STORE_SCMF_GREY_BYTE,
                                                                    SOPClassUID.STORE_SCMF_GREY_WORD, SOPClassUID.STORE_SCMF_TRUE_COLOR, SOPClassUID.STORE_XA,
                                                                    SOPClassUID.STORE_XA_EX, SOPClassUID.STORE_RT, SOPClassUID.STORE_NM,
                                                                    SOPClassUID.STORE_VL_IMG_MF_RET, SOPClassUID.STORE_CT_EX, SOPClassUID.STORE_MR_EX});

                // List<string>.IndexOf uses default string equality, which is ordinal and
                // case-sensitive, so only exact matches count. A null argument yields -1 because
                // the list holds no null entries, so the method returns false rather than
                // throwing.
                return (list.IndexOf(sopClassUID) >= 0);
            }
        }
    }
}
