/*
 * Gathers DICOM constants and helpers inside the partial static DicomLib class. It holds enums for
 * requirement levels, character sets, services and modalities, and string constants for SOP class
 * and transfer syntax UIDs under several alias spellings. Tag numbers are uint values with the
 * group in the high 16 bits and the element in the low 16. On first use, SOPClassUID scans its own
 * string constants with reflection to build a UID-to-description map and a set of storage classes.
 * The UID generators pass a time stamp and a process-wide counter, or an MD5 hash of a key,
 * through ComposeUID, which cleans each component and caps the result at 64 characters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Members of DicomLib that its callers use and the other parts of the class lack: requirement
    /// types, character sets, transfer syntaxes, UIDs and tag numbers of the DICOM standard.
    /// </summary>
    public static partial class DicomLib
    {
        #region Requirement types

        /// <summary>
        /// Тип обязательности атрибута. Меньшее значение строже: TryValidate проверяет все типы
        /// не выше заданного уровня; UpdateDataSet пишет пустой элемент только для Type2.
        /// Синонимы называют те же уровни в таблицах DIMSE и запросов C-FIND: ключи запроса
        /// (R, U, RC, XC, Return, UniqueKey) уходят всегда, пустые - как Type2.
        /// </summary>
        public enum ReqType
        {
            /// <summary>
            /// Values are explicit because their order carries meaning. Every alias below resolves
            /// to one of these seven numbers, so R, U and Type2 are all 2, and no comparison can
            /// tell them apart.
            /// </summary>
            Type1 = 0,
            Type1C = 1,
            Type2 = 2,
            Type2C = 3,
            Type3 = 4,
            Type3C = 5,
            /// <summary>Не передаётся и не проверяется.</summary>
            None = 6,

            /// <summary>
            /// Enum.ToString on a value with several names, such as 2, may return any of them.
            /// Logged or serialized names may therefore read R or U rather than Type2. The
            /// lower-case mandatory and optional differ from Mandatory and Optional only by case.
            /// </summary>
            T1 = Type1,
            M = Type1,
            Mandatory = Type1,
            mandatory = Type1,
            Manadatory = Type1,
            T1C = Type1C,
            T2 = Type2,
            R = Type2,
            U = Type2,
            RC = Type2,
            XC = Type2,
            Return = Type2,
            UniqueKey = Type2,
            T3 = Type3,
            Optional = Type3,
            optional = Type3,
            /// <summary>
            /// T0 and T4 both equal None, which is 6, the highest value, so None sorts after
            /// Type3C.
            /// </summary>
            T0 = None,
            T4 = None
        }

        #endregion

        #region Character sets

        /// <summary>
        /// Поддерживаемые наборы символов (0008,0005). NotSet - атрибут не задан, т.е. набор по
        /// умолчанию (ISO_IR 6).
        /// </summary>
        public enum CharacterSets
        {
            /// <summary>
            /// Members after NotSet take implicit values 1 to 11 in order, so inserting one in the
            /// middle renumbers everything after it. Default and ISO_IR_6 are both 0, the same as
            /// NotSet.
            /// </summary>
            NotSet = 0,
            ISO_IR_100,
            ISO_IR_101,
            ISO_IR_109,
            ISO_IR_110,
            ISO_IR_144,
            ISO_IR_127,
            ISO_IR_126,
            ISO_IR_138,
            ISO_IR_148,
            ISO_IR_192,
            WindowsCyrillic,

            Default = NotSet,
            ISO_IR_6 = NotSet
        }

        #endregion

        #region Services

        public enum ServiceType
        {
            /// <summary>
            /// Unknown is 0, the default of an unassigned ServiceType field. The aliases below
            /// share values with the first seven members, 0 to 6.
            /// </summary>
            Unknown,
            Verification,
            Store,
            Query,
            Worklist,
            StorageCommitmentPushModel,
            MPPS,

            VerificationService = Verification,
            Storage = Store,
            StorageService = Store,
            QueryRetrieveService = Query,
            WorkListService = Worklist,
            /// <summary>
            /// N-EVENT-REPORT of storage commitment goes over the push model SOP class.
            /// </summary>
            Report = StorageCommitmentPushModel
        }

        public enum ServiceOperationType
        {
            /// <summary>
            /// Unknown is 0, the default value of an unassigned field of this type.
            /// </summary>
            Unknown,
            CVerification,
            CStore,
            CFind,
            CMove,
            CGet
        }

        public static partial class SOPClassUID
        {
            /// <summary>
            /// These are aliases for constants declared in another part of SOPClassUID. Init scans
            /// them because they are literal string fields. They carry no DescriptionAttribute, so
            /// none adds a description, and none of their names starts with STORE_, so none enters
            /// the storage set.
            /// </summary>
            public const string Verification = VERIFICATION;
            public const string StorageCommitmentPushModel = DICOM_UID_SOP_STORAGE_PUSH;
            public const string MediaStorageDirectoryStorage = DICOM_UID_SOP_DIR;
            public const string PatientRootQueryRetrieveInformationModel_FIND = SOP_QUERY_PAT_FIND;
            public const string PatientRootQueryRetrieveInformationModel_MOVE = SOP_QUERY_PAT_MOVE;
            public const string PatientRootQueryRetrieveInformationModel_GET = SOP_QUERY_PAT_GET;
            public const string StudyRootQueryRetrieveInformationModel_FIND = SOP_QUERY_STUDY_FIND;
            public const string StudyRootQueryRetrieveInformationModel_MOVE = SOP_QUERY_STUDY_MOVE;
            public const string StudyRootQueryRetrieveInformationModel_GET = SOP_QUERY_STUDY_GET;
            public const string PatientStudyOnlyQueryRetrieveInformationModel_FIND = SOP_QUERY_PATSTUDY_FIND;
            public const string PatientStudyOnlyQueryRetrieveInformationModel_MOVE = SOP_QUERY_PATSTUDY_MOVE;
            public const string PatientStudyOnlyQueryRetrieveInformationModel_GET = SOP_QUERY_PATSTUDY_GET;
            public const string BasicFilmSessionSOPClass = DICOM_UID_SOP_FILM_SESSION;
            public const string BasicFilmBoxSOPClass = DICOM_UID_SOP_FILM_BOX;
            public const string BasicGrayscalePrintManagementMetaSOPClass = DICOM_UID_META_GRAY_PRINT_MGT;
            public const string BasicColorPrintManagementMetaSOPClass = DICOM_UID_META_COLOR_PRINT_MGT;

            /// <summary>
            /// Only Init assigns these. Null means Init has not yet run to the end.
            /// </summary>
            static Dictionary<string, string> _descriptions;
            static HashSet<string> _storeClasses;

            /// <summary>
            /// Reads every public static field of SOPClassUID across all parts of the partial
            /// class. Each string constant is recorded with its DescriptionAttribute text if it has
            /// one, and is added to the storage set when its name starts with STORE_.
            /// </summary>
            static void Init()
            {
                // The early return makes later calls cheap. The check is on _descriptions, which
                // is the field assigned last.
                if (_descriptions != null)
                    return;
                var descriptions = new Dictionary<string, string>();
                var store = new HashSet<string>();
                foreach (var f in typeof(SOPClassUID).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    // IsLiteral keeps const fields only. Public static readonly fields are
                    // skipped, and so is any const that is not a string.
                    if (!f.IsLiteral || f.FieldType != typeof(string))
                        continue;
                    var uid = (string)f.GetRawConstantValue();
                    var attr = (DescriptionAttribute)Attribute.GetCustomAttribute(f, typeof(DescriptionAttribute));
                    // When two constants share a UID, the first one with a description, in
                    // reflection order, wins. The ContainsKey check keeps Dictionary.Add from
                    // throwing on the duplicate key.
                    if (attr != null && !descriptions.ContainsKey(uid))
                        descriptions.Add(uid, attr.Description);
                    // Membership rests on the field name alone, so a storage UID held under a name
                    // without the STORE_ prefix stays out of the set.
                    if (f.Name.StartsWith("STORE_"))
                        store.Add(uid);
                }
                // _descriptions is set last because Init returns early once it is non-null.
                // Setting it first could let another caller reach StoreUIDs while _storeClasses is
                // still null.
                _storeClasses = store;
                _descriptions = descriptions;
            }

            /// <summary>
            /// UID всех классов хранения (константы STORE_).
            /// </summary>
            public static IEnumerable<string> StoreUIDs
            {
                get
                {
                    // Init runs first so that the set exists. The same HashSet object is returned
                    // on every call.
                    Init();
                    return _storeClasses;
                }
            }

            /// <summary>
            /// Название SOP класса; для неизвестного UID возвращается сам UID.
            /// </summary>
            public static string Description(string sopClassUID)
            {
                Init();
                string description;
                // A null UID skips the lookup, since TryGetValue throws on a null key, and comes
                // back as null. An unknown UID comes back unchanged.
                if (sopClassUID != null && _descriptions.TryGetValue(sopClassUID, out description))
                    return description;
                return sopClassUID;
            }

            /// <summary>
            /// Storage SOP classes: every STORE_ constant and any class under the standard storage
            /// root "1.2.840.10008.5.1.4.1.1.".
            /// </summary>
            public static bool IsStoreClass(string sopClassUID)
            {
                Init();
                if (sopClassUID == null)
                    return false;
                // The prefix ends with a dot, so it matches only UIDs below that root. For
                // example, 1.2.840.10008.5.1.4.1.1.2 passes even without a STORE_ constant, while
                // the root itself passes only if a STORE_ constant holds it.
                return _storeClasses.Contains(sopClassUID) || sopClassUID.StartsWith("1.2.840.10008.5.1.4.1.1.");
            }

            /// <summary>
            /// This array is kept apart from the reflected set. IsImageStoreClass reads it directly
            /// and needs no Init call, but a new image storage constant must be added here by hand.
            /// </summary>
            static readonly string[] ImageStoreClasses = new[]
            {
                STORE_CR, STORE_DXR_PRES, STORE_DXR_PROC, STORE_DMX_PRES, STORE_DMX_PROC, STORE_DOX_PRES, STORE_DOX_PROC,
                STORE_CT, STORE_CT_EX, STORE_USMF_RETIRED, STORE_USMF, STORE_MR, STORE_MR_EX, STORE_NM_RETIRED,
                STORE_US_RETIRED, STORE_US, STORE_SC, STORE_SC_MF_SINGLE_BIT, STORE_SCMF_GREY_BYTE, STORE_SCMF_GREY_WORD,
                STORE_SCMF_TRUE_COLOR, STORE_XA, STORE_XA_EX, STORE_XRF, STORE_XRF_EX, STORE_XABIPLANE, STORE_NM,
                STORE_VL_IMG_RET, STORE_VL_IMG_ENDOSCOP, STORE_VL_VIDEO_ENDOSCOP, STORE_VL_IMG_MICRO, STORE_VL_VIDEO_MICRO,
                STORE_VL_SLIDE_MICRO, STORE_VL_IMG_PHOTO, STORE_VL_VIDEO_PHOTO, STORE_OPH_PHOTO_8, STORE_OPH_PHOTO_16,
                STORE_VL_IMG_MF_RET, STORE_PT, STORE_RT, STORE_ALOKA_US_LINE_DATA
            };

            /// <summary>
            /// Storage classes whose instances carry pixel data of an image.
            /// </summary>
            public static bool IsImageStoreClass(string sopClassUID)
            {
                // Array.IndexOf uses string equality, so a match must be exact, including case.
                // Null is rejected before the search.
                return sopClassUID != null && Array.IndexOf(ImageStoreClasses, sopClassUID) >= 0;
            }

            /// <summary>
            /// Softcopy presentation state storage classes (PS3.4 B.5).
            /// </summary>
            public static bool IsPresentationStateClass(string sopClassUID)
            {
                // These are plain == comparisons, so only these exact UIDs match; no prefix or set
                // lookup is involved.
                return sopClassUID == STORE_SOFTCOPY_GRAY || sopClassUID == STORE_SOFTCOPY_COLOR
                    || sopClassUID == STORE_SOFTCOPY_PCOLOR || sopClassUID == STORE_SOFTCOPY_BLEND
                    || sopClassUID == STORE_SOFTCOPY_XA_XRF;
            }
        }

        public static class SOPInstanceUID
        {
            public const string StorageCommitmentPushModel = SOPClassUID.DICOM_UID_SOPINST_STORAGE_PUSH;
        }

        public const string SOPClassUID_SecondaryCaptureImageStorage = SOPClassUID.STORE_SC;

        public static class Const
        {
            /// <summary>
            /// Const, TransferSyntaxUID and the top-level constants only re-expose existing UIDs
            /// under other names. Each holds the same string as its target, so either spelling
            /// compares equal.
            /// </summary>
            public const string VERIFICATION_SOPClassUID = SOPClassUID.VERIFICATION;
            public const string BASIC_WORKLIST_INFORMATION_MODEL_FIND_SOPClassUID = SOPClassUID.SOP_WORKLIST_FIND;
            public const string Implicit_VR_Little_Endian_TransferSyntaxUID = TransferSyntax.ImplicitVRLittleEndian;
            public const string Explicit_VR_Little_Endian_TransferSyntaxUID = TransferSyntax.ExplicitVRLittleEndian;
        }

        #endregion

        #region Transfer syntaxes

        /// <summary>
        /// UID синтаксисов передачи (PS3.5 10, PS3.6 A).
        /// </summary>
        public static class TransferSyntax
        {
            /// <summary>
            /// These are the standard transfer syntax UIDs. Every alias in this file, and in
            /// Constants, resolves to one of them.
            /// </summary>
            public const string ImplicitVRLittleEndian = "1.2.840.10008.1.2";
            public const string ExplicitVRLittleEndian = "1.2.840.10008.1.2.1";
            public const string DeflatedExplicitVRLittleEndian = "1.2.840.10008.1.2.1.99";
            public const string ExplicitVRBigEndian = "1.2.840.10008.1.2.2";
            public const string JPEGBaseline = "1.2.840.10008.1.2.4.50";
            public const string JPEGExtended = "1.2.840.10008.1.2.4.51";
            public const string JPEGLossless = "1.2.840.10008.1.2.4.57";
            public const string JPEGLosslessFirstOrder = "1.2.840.10008.1.2.4.70";
            public const string JPEGLSLossless = "1.2.840.10008.1.2.4.80";
            public const string JPEGLSNearLossless = "1.2.840.10008.1.2.4.81";
            public const string JPEG2000Lossless = "1.2.840.10008.1.2.4.90";
            public const string JPEG2000 = "1.2.840.10008.1.2.4.91";
            public const string RLELossless = "1.2.840.10008.1.2.5";

            public const string SyntaxLittleEndian = ImplicitVRLittleEndian;
            public const string ImplicitLittle = ImplicitVRLittleEndian;
            public const string SyntaxLittleEndianExplicit = ExplicitVRLittleEndian;
            public const string ExplicitLittle = ExplicitVRLittleEndian;
            public const string JpegBaselineLossy = JPEGBaseline;
            public const string JpegExtendedLossy = JPEGExtended;

            /// <summary>
            /// Синтаксисы, которые принимает сервер, по возрастанию предпочтения.
            /// </summary>
            public static readonly string[] SupportedList = new[]
            {
                ImplicitVRLittleEndian, ExplicitVRLittleEndian, RLELossless, JPEGBaseline, JPEGExtended,
                JPEGLossless, JPEGLosslessFirstOrder
            };

            /// <summary>
            /// Covers every UID constant of TransferSyntax, including those SupportedList leaves
            /// out: deflated, big endian, JPEG-LS and JPEG 2000. If a key repeated, the initializer
            /// would throw while the type is being initialized.
            /// </summary>
            static readonly Dictionary<string, string> Descriptions = new Dictionary<string, string>
            {
                { ImplicitVRLittleEndian, "Implicit VR Little Endian" },
                { ExplicitVRLittleEndian, "Explicit VR Little Endian" },
                { DeflatedExplicitVRLittleEndian, "Deflated Explicit VR Little Endian" },
                { ExplicitVRBigEndian, "Explicit VR Big Endian" },
                { JPEGBaseline, "JPEG Baseline (Process 1)" },
                { JPEGExtended, "JPEG Extended (Process 2 & 4)" },
                { JPEGLossless, "JPEG Lossless, Non-Hierarchical (Process 14)" },
                { JPEGLosslessFirstOrder, "JPEG Lossless, Non-Hierarchical, First-Order Prediction (Process 14 [Selection Value 1])" },
                { JPEGLSLossless, "JPEG-LS Lossless Image Compression" },
                { JPEGLSNearLossless, "JPEG-LS Lossy (Near-Lossless) Image Compression" },
                { JPEG2000Lossless, "JPEG 2000 Image Compression (Lossless Only)" },
                { JPEG2000, "JPEG 2000 Image Compression" },
                { RLELossless, "RLE Lossless" },
            };

            /// <summary>
            /// Uses the same fallback as SOPClassUID.Description: an unknown UID comes back
            /// unchanged, and a null UID comes back as null without reaching TryGetValue.
            /// </summary>
            public static string Description(string transferSyntax)
            {
                string description;
                if (transferSyntax != null && Descriptions.TryGetValue(transferSyntax, out description))
                    return description;
                return transferSyntax;
            }

            /// <summary>
            /// Несжатый little endian (неявный или явный VR).
            /// </summary>
            public static bool IsLittleEndian(string transferSyntax)
            {
                // Exactly three UIDs return true. Anything else, null included, returns false.
                return transferSyntax == ImplicitVRLittleEndian || transferSyntax == ExplicitVRLittleEndian
                    || transferSyntax == DeflatedExplicitVRLittleEndian;
            }

            /// <summary>
            /// Пиксельные данные инкапсулированы (JPEG, JPEG-LS, JPEG 2000, RLE).
            /// </summary>
            public static bool IsCompressed(string transferSyntax)
            {
                // JPEG2000 (1.2.840.10008.1.2.4.91) matches the prefix, and RLELossless is added
                // by name. DeflatedExplicitVRLittleEndian (1.2.840.10008.1.2.1.99) matches
                // neither, so it returns false.
                return transferSyntax != null
                    && (transferSyntax.StartsWith("1.2.840.10008.1.2.4.") || transferSyntax == RLELossless);
            }

            /// <summary>
            /// Синтаксис для значений вне пиксельных данных (элементы вложенных наборов): неявный VR
            /// остаётся неявным, big endian остаётся big endian, остальные - явный little endian.
            /// </summary>
            public static string ValuesTransferSyntax(string transferSyntax)
            {
                // For example, ImplicitVRLittleEndian stays ImplicitVRLittleEndian. JPEGBaseline,
                // DeflatedExplicitVRLittleEndian and even null all return ExplicitVRLittleEndian.
                if (transferSyntax == ImplicitVRLittleEndian || transferSyntax == ExplicitVRBigEndian)
                    return transferSyntax;
                return ExplicitVRLittleEndian;
            }
        }

        public static class TransferSyntaxUID
        {
            public const string ImplicitVRLittleEndian = TransferSyntax.ImplicitVRLittleEndian;
            public const string ExplicitVRLittleEndian = TransferSyntax.ExplicitVRLittleEndian;
            public const string iLittleEndianUnencoded = TransferSyntax.ImplicitVRLittleEndian;
            public const string iExplicitLittleEndianUnencoded = TransferSyntax.ExplicitVRLittleEndian;
            public const string Const_RawExplicitBE = TransferSyntax.ExplicitVRBigEndian;
            public const string Const_RawRLE = TransferSyntax.RLELossless;
        }

        public const string ImplicitVRLittleEndianTransferSyntaxUID = TransferSyntax.ImplicitVRLittleEndian;
        public const string ExplicitVRLittleEndianTransferSyntaxUID = TransferSyntax.ExplicitVRLittleEndian;

        /// <summary>
        /// Командный набор DIMSE всегда кодируется неявным VR little endian (PS3.7 6.3.1).
        /// </summary>
        public const string DefaultSyntax = TransferSyntax.ImplicitVRLittleEndian;

        #endregion

        #region Tags

        public static class Tag
        {
            public static class Signature
            {
                /// <summary>
                /// The group sits in the high 16 bits and the element in the low 16: 0x00080005 is
                /// (0008,0005), and 0xFFFEE000 is (FFFE,E000).
                /// </summary>
                public const uint CharacterSets = 0x00080005;
                public const uint BitsAllocated = 0x00280100;
                public const uint PixelRepresentation = 0x00280103;
                /// <summary>
                /// Item and SequenceDelimitationItem lie in group FFFE, the group that
                /// AddTable3_6_6_1Items leaves out of the dictionary table.
                /// </summary>
                public const uint Item = 0xFFFEE000;
                public const uint SequenceDelimitationItem = 0xFFFEE0DD;
            }
        }

        public enum DataIdentifier : uint
        {
            /// <summary>
            /// Each member is a tag number, so casting it to uint gives the matching constant. For
            /// example, (uint)PixelSpacing equals DicomLib.PixelSpacing, 0x00280030.
            /// </summary>
            ImagerPixelSpacing = 0x00181164,
            NominalScannedPixelSpacing = 0x00182010,
            PixelSpacing = 0x00280030
        }

        public const uint TagGroupLength = 0x00000000;
        public const uint FileMetaInformationGroupLength = 0x00020000;
        public const uint FileMetaInformationVersion = 0x00020001;
        public const uint MediaStorageSOPClassUID = 0x00020002;
        public const uint MediaStorageSOPInstanceUID = 0x00020003;
        public const uint TransferSyntaxUIDTagName = 0x00020010;
        public const uint ImplementationClassUID = 0x00020012;
        /// <summary>
        /// SpecificCharacterSet, Tag.Signature.CharacterSets and DicomTags.SpecificCharacterSet
        /// hold the same number, as do the two BitsAllocated constants. These are separate
        /// literals, so changing one leaves the others as they are.
        /// </summary>
        public const uint SpecificCharacterSet = 0x00080005;
        public const uint FrameTime = 0x00181063;
        public const uint PageNumberVector = 0x00182001;
        public const uint PixelSpacing = 0x00280030;
        public const uint BitsAllocated = 0x00280100;
        public const uint BitsStored = 0x00280101;

        #endregion

        #region Photometric interpretation

        public const string PhotometricMONOCHROME1 = "MONOCHROME1";
        public const string PhotometricMONOCHROME2 = "MONOCHROME2";

        public static class PhotometricInterpretation
        {
            /// <summary>
            /// Цветные интерпретации с несколькими отсчётами на пиксель (RGB, YBR_*, HSV, ARGB, CMYK).
            /// MONOCHROME1/2 и PALETTE COLOR содержат один отсчёт.
            /// </summary>
            public static bool IsColor(string photometricInterpretation)
            {
                if (photometricInterpretation == null)
                    return false;
                // Trim and ToUpperInvariant let padded or lower-case values match; for example, "
                // ybr_full " becomes YBR_FULL and matches the YBR_ prefix. PALETTE COLOR and
                // MONOCHROME2 match nothing and return false.
                var pi = photometricInterpretation.Trim().ToUpperInvariant();
                return pi == "RGB" || pi.StartsWith("YBR_") || pi == "HSV" || pi == "ARGB" || pi == "CMYK";
            }
        }

        public enum Modality
        {
            /// <summary>
            /// Values are implicit from 0 in the listed order, so CR is 0. Enum.Parse accepts a
            /// listed code such as CT and throws ArgumentException for any code not listed.
            /// </summary>
            CR, CT, DX, ES, IO, MG, MR, NM, OT, PT, PX, RF, RG, SC, US, XA, XC
        }

        #endregion

        #region UIDs

        /// <summary>
        /// Seeded with UtcNow.Ticks modulo 100000, so it starts between 0 and 99999 and differs
        /// between process starts. It only advances through Interlocked.Increment, so concurrent
        /// callers each get a distinct value.
        /// </summary>
        static long _uidCounter = DateTime.UtcNow.Ticks % 100000;

        /// <summary>
        /// Уникальный компонент UID: время и счётчик процесса.
        /// </summary>
        static string UniqueUIDPart(DateTime[] dates)
        {
            // Only the first date is used. With none, or with a null array, the local clock is
            // read.
            var time = dates != null && dates.Length > 0 ? dates[0] : DateTime.Now;
            long counter = Interlocked.Increment(ref _uidCounter);
            // Produces the 14-digit time, a dot, then the tick count masked to 0..32767 followed
            // directly by the counter. For example, tick 1234 and counter 56790 give 123456790.
            // Callers split the result on the dot into two components.
            return string.Format("{0}.{1}{2}", time.ToString("yyyyMMddHHmmss"), Environment.TickCount & 0x7FFF, counter);
        }

        static string ComposeUID(string root, params string[] parts)
        {
            // TrimEnd drops a trailing dot from the root so the join cannot produce "..". The root
            // must not be null, because TrimEnd is called on it directly.
            var components = new List<string> { root.TrimEnd('.') };
            foreach (var part in parts)
            {
                // Null or empty parts are skipped, so a missing id shortens the UID instead of
                // adding an empty component.
                if (string.IsNullOrEmpty(part))
                    continue;
                // Компонент UID - число без ведущих нулей (PS3.5 9.1).
                var digits = new string(part.Where(char.IsDigit).ToArray()).TrimStart('0');
                // For example, "A07" gives 7. "00" and "X" both end up empty and become 0.
                components.Add(digits.Length == 0 ? "0" : digits);
            }
            var uid = string.Join(".", components.ToArray());
            // A result longer than 64 characters is cut at 64 and loses any trailing dot. The
            // later parts, the time and counter digits, therefore lose digits first; for example,
            // a 70-character UID keeps only its first 64 characters.
            return uid.Length <= 64 ? uid : uid.Substring(0, 64).TrimEnd('.');
        }

        public static string NewUID(string root)
        {
            // Gives root, then the 14 time digits, then the tick-and-counter digits, as three
            // dot-separated pieces.
            return ComposeUID(root, UniqueUIDPart(null).Split('.'));
        }

        public static string NewStudyUID(string root, string studyId, params DateTime[] dates)
        {
            // The leading 1 here, 2 for series and 3 for images keep the three kinds of UID apart
            // even when ids and times coincide. Non-digit characters of studyId are dropped, and a
            // null or empty studyId adds no component.
            return ComposeUID(root, new[] { "1", studyId }.Concat(UniqueUIDPart(dates).Split('.')).ToArray());
        }

        /// <summary>
        /// UID исследования, выведенный из ключа: тот же ключ всегда даёт тот же UID.
        /// </summary>
        public static string NewStudyUID(string root, int studyIndex, DateTime? date, string key)
        {
            // Without a key, this falls back to the time-based overload, turning the nullable date
            // into zero or one DateTime. The result then changes from call to call.
            if (key == null)
                return NewStudyUID(root, studyIndex.ToString(), date.HasValue ? new[] { date.Value } : new DateTime[0]);
            byte[] hash;
            using (var md5 = System.Security.Cryptography.MD5.Create())
                hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
            // The appended zero byte gives BigInteger's little-endian two's complement input a
            // clear top sign bit, so the number is never negative. Sixteen hash bytes give a value
            // below 2^128, at most 39 decimal digits.
            var number = new System.Numerics.BigInteger(hash.Concat(new byte[] { 0 }).ToArray());
            // date is not used on this path. A negative studyIndex loses its minus sign in
            // ComposeUID (-5 becomes 5), and a long root can push the hash digits past 64
            // characters, where they are cut.
            return ComposeUID(root, "1", studyIndex.ToString(), number.ToString());
        }

        public static string NewSeriesUID(string root, string studyId, string seriesId, params DateTime[] dates)
        {
            return ComposeUID(root, new[] { "2", studyId, seriesId }.Concat(UniqueUIDPart(dates).Split('.')).ToArray());
        }

        public static string NewImageUID(string root, string studyId, string seriesId, string imageId, params DateTime[] dates)
        {
            // Four fixed components come before the unique part here, so long roots and ids reach
            // the 64-character cut soonest.
            return ComposeUID(root, new[] { "3", studyId, seriesId, imageId }.Concat(UniqueUIDPart(dates).Split('.')).ToArray());
        }

        #endregion

        #region Standard dictionary

        /// <summary>
        /// With ThreadStatic, each thread sees its own _multivoxItems, which starts as null on
        /// every thread. A table set on one thread is not visible on another, whereas
        /// _standardItems is shared and guarded by _standardItemsLock.
        /// </summary>
        [ThreadStatic]
        static DicomTable _multivoxItems;
        static DicomTable _standardItems;
        static readonly object _standardItemsLock = new object();

        /// <summary>
        /// Номер группы, которую занимает мультиворсовый словарь.
        /// </summary>
        public static uint MultivoxGroup = 0x6555;

        /// <summary>
        /// Переключатель построения таблицы: включён - строится новая таблица и кладётся в поле,
        /// если его ещё никто не заполнил; выключен - таблица строится под блокировкой.
        /// </summary>
        static class newStandardTables
        {
            public static bool Enabled = true;
        }

        static void SetupStandardTable()
        {
            // While _standardItems stays null, each call passes a new DicomTable to the overload.
            // Because the check sits inside the lock, two threads arriving together cannot both
            // pass it before one finishes. Once the field is set, calls do nothing.
            lock (_standardItemsLock)
            {
                if (_standardItems == null)
                    SetupStandardTable(new DicomTable());
            }
        }

        /// <summary>
        /// Реестр элементов данных PS3.6 таблица 6-1. Его генерированный список лежит в сборке
        /// Welsario.Dicom.Lib.Utils (DicomLibGenerated.ItemByKeyword), которая ссылается на эту
        /// сборку, поэтому он подгружается по имени. Уже имеющиеся в таблице теги и элементы
        /// группы FFFE пропускаются.
        /// </summary>
        static void AddTable3_6_6_1Items(DicomTable dicomTable)
        {
            Type generated = null;
            try
            {
                // The '+' names ItemByKeyword as a nested type of DicomLibGenerated. With
                // throwOnError false, a missing type gives null, while a missing assembly throws
                // from Assembly.Load and lands in the catch.
                generated = Assembly.Load("Welsario.Dicom.Lib.Utils")
                    .GetType("Welsario.Dicom.Lib.Utils.DicomLibGenerated+ItemByKeyword", false);
            }
            catch (Exception ex)
            {
                // A failure is only written to Trace, so the caller sees no exception and the
                // table simply lacks the generated entries.
                System.Diagnostics.Trace.WriteLine("DicomLib: standard dictionary not loaded: " + ex.Message);
            }
            if (generated == null)
                return;
            foreach (var property in generated.GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                // Only static properties typed DicomTableItem or a subclass are read; other public
                // statics of the generated class are ignored.
                if (!typeof(DicomTableItem).IsAssignableFrom(property.PropertyType))
                    continue;
                var item = property.GetValue(null, null) as DicomTableItem;
                // item.Tag >> 16 is the group; for example, 0xFFFEE0DD gives 0xFFFE. Tags already
                // in the table are skipped, so items added before this call win over generated
                // ones with the same tag.
                if (item == null || (item.Tag >> 16) == 0xFFFE || dicomTable.ContainsKey(item.Tag))
                    continue;
                dicomTable.Add(item);
            }
        }

        #endregion
    }

    /// <summary>
    /// Номера тегов, которые код читает по имени.
    /// </summary>
    public enum DicomTags : uint
    {
        /// <summary>
        /// Values match DicomLib's constants for the same tags; for example, TransferSyntaxUid
        /// equals TransferSyntaxUIDTagName, 0x00020010. The enum is uint, so a cast turns a member
        /// into its tag number.
        /// </summary>
        TransferSyntaxUid = 0x00020010,
        MediaStorageSopClassUid = 0x00020002,
        ImplementationVersionName = 0x00020013,
        SpecificCharacterSet = 0x00080005,
        SopClassUID = 0x00080016,
        SamplesPerPixel = 0x00280002,
        PhotometricInterpretation = 0x00280004,
        PlanarConfiguration = 0x00280006,
        NumberOfFrames = 0x00280008,
        Rows = 0x00280010,
        Columns = 0x00280011,
        BitsAllocated = 0x00280100,
        BitsStored = 0x00280101,
        HighBit = 0x00280102,
        PixelRepresentation = 0x00280103
    }

    /// <summary>
    /// Константы синтаксисов передачи для кода читателя.
    /// </summary>
    public static class Constants
    {
        public static class TransferSyntax
        {
            /// <summary>
            /// These point at DicomLib.TransferSyntax, so they stay equal to it. Being const, the
            /// value is copied into each calling assembly at compile time, and callers must be
            /// rebuilt if it changes.
            /// </summary>
            public const string ImplicitVRLittleEndian = DicomLib.TransferSyntax.ImplicitVRLittleEndian;
            public const string ExplicitVRLittleEndian = DicomLib.TransferSyntax.ExplicitVRLittleEndian;
        }
    }
}
