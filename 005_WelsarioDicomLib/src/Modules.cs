namespace Welsario.Dicom.Lib
{
    using System;
    using System.Xml.Serialization;
    using System.IO;
    using Welsario.Framework;
    using Welsario.Framework.TypeExtensions;
    using static Welsario.Dicom.Lib.DicomLib;

    /// <summary>
    /// The second attribute argument matches the value passed to the base constructor; the same
    /// number is used for all the series-level modules and should be kept in step with it.
    /// </summary>
    [DicomModuleAttribute("Series", 60)]
    public class SeriesModule : DicomModule
    {
        /// <summary>
        /// A new module is filled with defaults, while one read from a dataset is not, so values
        /// loaded from the data are not overwritten.
        /// </summary>
        public SeriesModule()
            : base(60)
        {
            // A null parent IOD is passed because this module is built on its own, outside any
            // IOD.
            SetDefaults(null);
        }

        /// <summary>
        /// Reads the field values from the given dataset; defaults are not applied.
        /// </summary>
        public SeriesModule(DicomDataSet dataset)
            : base(dataset, 60)
        {
        }

        public DateTime? SeriesDateTime
        {
            // Gives a combined date and time built from Series Date and Series Time; both of these
            // are Type 3 and may be absent, which is why the result is nullable.
            get { return CombineDateTime(SeriesDate, SeriesTime); }
        }


        //(0008,0060) 1 Modality CS 1
        [DicomElement(0x00080060, VR.CS, ReqType.Type1)]
        public string Modality;

        //(0020,000E) 1 Series Instance UID UI 1
        [DicomElement(0x0020000E, VR.UI, ReqType.Type1)]
        public string SeriesInstanceUID;

        //(0020,0011) 2 Series Number IS 1
        [DicomElement(0x00200011, VR.IS, ReqType.Type2)]
        public int? SeriesNumber;

        //(0008,0021) 3 Series Date DA 1
        [DicomElement(0x00080021, VR.DA, ReqType.Type3)]
        public DateTime? SeriesDate;

        //(0008,0031) 3 Series Time TM 1
        [DicomElement(0x00080031, VR.TM, ReqType.Type3)]
        public TimeSpan? SeriesTime;

        //(0008,1050) 3 Performing Physician's Name PN 1-n
        [DicomElement(0x00081050, VR.PN, ReqType.Type3)]
        public string[] PerformingPhysiciansName;

        //(0008,103E) 3 Series Description LO 1
        [DicomElement(0x0008103E, VR.LO, ReqType.Type3)]
        public string SeriesDescription;

        //(0018,0015) 3 Body Part Examined CS 1
        [DicomElement(0x00180015, VR.CS, ReqType.Type3)]
        public string BodyPartExamined;

        //(0028,0108) 3 Smallest Pixel Value in Series US or SS 1
        [DicomElement(0x00280108, VR.USorSS, ReqType.Type3)]
        public int? SmallestPixelValue;

        //(0028,0109) 3 Largest Pixel Value in Series US or SS 1
        [DicomElement(0x00280109, VR.USorSS, ReqType.Type3)]
        public int? LargestPixelValue;

        //(0040,0253) 3 Performed Procedure Step ID SH 1
        [DicomElement(0x00400253, VR.SH, ReqType.Type3)]
        public string PerformedProcedureStepID;

        //(0040,0244) 3 Performed Procedure Step Start Date DA 1
        [DicomElement(0x00400244, VR.DA, ReqType.Type3)]
        public DateTime? PerformedProcedureStepStartDate;

        //(0040,0245) 3 Performed Procedure Step Start Time TM 1
        [DicomElement(0x00400245, VR.TM, ReqType.Type3)]
        public TimeSpan? PerformedProcedureStepStartTime;

        //(0040,0254) 3 Performed Procedure Step Description LO 1
        [DicomElement(0x00400254, VR.LO, ReqType.Type3)]
        public string PerformedProcedureStepDescription;

        //(0040,0280) 3 Performed Procedure Step Comments ST 1
        [DicomElement(0x00400280, VR.ST, ReqType.Type3)]
        public string PerformedProcedureStepComments;

        //(0020,0060) 2C Laterality CS 1
        [DicomElement(0x00200060, VR.CS, ReqType.Type2C)]
        public string Laterality;

        //(0008,1070) 3 Operator's Name PN 1-n
        [DicomElement(0x00081070, VR.PN, ReqType.Type3)]
        public string[] OperatorsName;

        //(0018,5100) 2C Patient Position CS 1
        [DicomElement(0x00185100, VR.CS, ReqType.Type2C)]
        public string PatientPosition;

        //(0008,1052) 3 Performing Physician Identification Sequence SQ 1
        [DicomElement(0x00081052, VR.SQ, ReqType.Type3)]
        public PerformingPhysicianIdentificationSequence[] PerformingPhysicianIdentificationSequence;

        //(0018,1030) 3 Protocol Name LO 1
        [DicomElement(0x00181030, VR.LO, ReqType.Type3)]
        public string ProtocolName;

        //(0008,1072) 3 Operator Identification Sequence SQ 1
        [DicomElement(0x00081072, VR.SQ, ReqType.Type3)]
        public OperatorIdentificationSequence[] OperatorIdentificationSequence;

        //(0008,1111) 3 Referenced Study Component Sequence SQ 1
        [DicomElement(0x00081111, VR.SQ, ReqType.Type3)]
        public ReferencedStudyComponentSequence ReferencedStudyComponentSequence;

        //(0008,1250) 3 Related Series Sequence SQ 1
        [DicomElement(0x00081250, VR.SQ, ReqType.Type3)]
        public RelatedSeriesSequence[] RelatedSeriesSequence;

        //(0040,0275) 3 Request Attributes Sequence SQ 1
        [DicomElement(0x00400275, VR.SQ, ReqType.Type3)]
        public RequestAttributesSequence[] RequestAttributesSequence;
    }

    /// <summary>
    /// Uses 0 as its number, the lowest among these modules.
    /// </summary>
    [DicomModuleAttribute("SOPCommon", 0)]
    public class SOPCommonModule : DicomModule
    {
        /// <summary>
        /// SetDefaults is called with no parent IOD.
        /// </summary>
        public SOPCommonModule()
            : base(0)
        {
            SetDefaults(null);
        }

        public SOPCommonModule(DicomDataSet dataset)
            : base(dataset, 0)
        {
        }

        public DateTime? ContentDateTime
        {
            // Gives a combined date and time built from Instance Creation Date and Time; the time
            // field is declared before the date field, but that order has no bearing on this
            // combination.
            get { return CombineDateTime(InstanceCreationDate, InstanceCreationTime); }
        }
        
        //(0008,0102) 1C Coding Scheme Designator SH 1
        [DicomElement(0x00080102, VR.SH, ReqType.Type1C)]
        public string CodingSchemeDesignator;

        //(0008,0018) 1 SOP Instance UID UI 1
        [DicomElement(0x00080018, VR.UI, ReqType.Type1)]
        public string SOPInstanceUID;

        //(0008,0016) 1 SOP Class UID UI 1
        [DicomElement(0x00080016, VR.UI, ReqType.Type1)]
        public string SOPClassUID;

        //(0008,0005) 3 Specific Character Set CS 1-n
        [DicomElement(0x00080005, VR.CS, ReqType.Type3)]
        public string[] SpecificCharacterSet;

        //(0008,001B) 3 Original Specialized SOP Class UID UI 1
        [DicomElement(0x0008001B, VR.UI, ReqType.Type3)]
        public string OriginalSpecializedSOPClassUID;

        //(0008,001A) 3 Related General SOP Class UID UI 1-n
        [DicomElement(0x0008001A, VR.UI, ReqType.Type3)]
        public string[] RelatedGeneralSOPClassUID;

        //(0008,0014) 3 Instance Creator UID UI 1
        [DicomElement(0x00080014, VR.UI, ReqType.Type3)]
        public string InstanceCreatorUID;

        //(0008,0013) 3 Instance Creation Time TM 1
        [DicomElement(0x00080013, VR.TM, ReqType.Type3)]
        public TimeSpan? InstanceCreationTime;

        //(0008,0012) 3 Instance Creation Date DA 1
        [DicomElement(0x00080012, VR.DA, ReqType.Type3)]
        public DateTime? InstanceCreationDate;

        //(0020,0013) 3 Image Number IS 1
        [DicomElement(0x00200013, VR.IS, ReqType.Type3)]
        public int? ImageNumber;

        //(0100,0410) 3 SOP Instance Status CS 1
        [DicomElement(0x01000410, VR.CS, ReqType.Type3)]
        public string SOPInstanceStatus;
    }

    /// <summary>
    /// Uses 30, the same number in the attribute and in the base call.
    /// </summary>
    [DicomModuleAttribute("Study", 30)]
    public class StudyModule : DicomModule
    {
        public StudyModule()
            : base(30)
        {
            SetDefaults(null);
        }

        public StudyModule(DicomDataSet dataset)
            : base(dataset, 30)
        {
        }

        public DateTime? StudyDateTime
        {
            // Gives a combined date and time built from Study Date and Study Time, which are Type
            // 2, so they can be present but empty.
            get { return CombineDateTime(StudyDate, StudyTime); }
        }

        //(0020,000D) 1 Study Instance UID UI 1
        [DicomElement(0x0020000D, VR.UI, ReqType.Type1)]
        public string StudyInstanceUID;

        //(0008,0020) 2 Study Date DA 1
        [DicomElement(0x00080020, VR.DA, ReqType.Type2)]
        public DateTime? StudyDate;

        //(0008,0030) 2 Study Time TM 1
        [DicomElement(0x00080030, VR.TM, ReqType.Type2)]
        public TimeSpan? StudyTime;

        //(0008,0050) 2 Accession Number SH 1
        [DicomElement(0x00080050, VR.SH, ReqType.Type2)]
        public string AccessionNumber;

        //(0008,1030) 3 Study Description LO 1
        [DicomElement(0x00081030, VR.LO, ReqType.Type3)]
        public string StudyDescription;

        //(0008,1048) 3 Physician(s) of Record PN 1-n
        [DicomElement(0x00081048, VR.PN, ReqType.Type3)]
        public string[] PhysiciansOfRecord;

        //(0008,1060) 3 Physician(s) Reading Study PN 1-n
        [DicomElement(0x00081060, VR.PN, ReqType.Type3)]
        public string[] PhysiciansReadingStudy;

        //(0008,0090) 2 Referring Physician's Name PN 1
        [DicomElement(0x00080090, VR.PN, ReqType.Type2)]
        public string ReferringPhysiciansName;

        //(0020,0010) 2 Study ID SH 1
        [DicomElement(0x00200010, VR.SH, ReqType.Type2)]
        public string StudyID;
    }

    /// <summary>
    /// Has no fields of its own; everything it does comes from DicomModule.
    /// </summary>
    [DicomModuleAttribute("USImage", 210)]
    public class USImageModule : DicomModule
    {
        public USImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public USImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        {
        }
    }

    /// <summary>
    /// Window Center and Window Width must hold the same number of values, with each pair at the
    /// same index giving one alternative view. No code here enforces that.
    /// </summary>
    [DicomModuleAttribute("VOILUT", 500)]
    public class VOILUTModule : DicomModule
    {
        public VOILUTModule()
            : base(500)
        {
            SetDefaults(null);
        }

        public VOILUTModule(DicomDataSet dataset)
            : base(dataset, 500)
        {
        }

        //(0028,3010) 3 VOI LUT Sequence SQ 1
        [DicomElement(0x00283010, VR.SQ, ReqType.Type3)]
        public VOILUTSequence[] VOILUTSequence;

        //(0028,1056) 3 VOI LUT Function CS 1
        [DicomElement(0x00281056, VR.CS, ReqType.Type3)]
        public string VOILUTFunction;

        //(0028,1055) 3 Window Center & Width Explanation LO 1-n
        [DicomElement(0x00281055, VR.LO, ReqType.Type3)]
        public string[] WindowCenterWidthExplanation;

        //(0028,1051) 3c Window Width DS 1-n
        /// <remarks> 
        /// One or more Window Width values to be used for display (see Figure C.11.2-2). If multiple values are present, both Window Center and Window Width shall have the same number of values and the values correspond to the alternative views. Required if Window Width is not zero. 
        /// </remarks>
        [DicomElement(0x00281051, VR.DS, ReqType.Type1C)]
        public double[] WindowWidth;

        //(0028,1050) 3 Window Center DS 1-n
        /// <remarks>
        /// One or more window center values to be used for display (see Figure C.11.2-2). 
        /// If multiple values are present, both Window Center and Window Width shall have the same number of values 
        /// and the values correspond to the alternative views. Required if Window Width is not zero
        /// </remarks>
        [DicomElement(0x00281050, VR.DS, ReqType.Type1C)]
        public double[] WindowCenter;
    }

    /// <summary>
    /// Shares 1000 with many other modules, so that number does not single out this module.
    /// </summary>
    [DicomModuleAttribute("BasicFilmSession", 1000)]
    public class BasicFilmSessionModule : DicomModule
    {
        public BasicFilmSessionModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public BasicFilmSessionModule(DicomDataSet dataset)
            : base(dataset, 1000)
        {
        }

        //(2000,0010) 3 Number of Copies
        [DicomElement(0x20000010, VR.IS, ReqType.Type3)]
        public int? NumberOfCopies;

        /// <summary>
        /// Enumaration Struct für möglich zu verwendene Print Priority Werte.
        /// </summary>
        public enum PrintPriorityEnum : int
        {
            /// <summary>
            /// Defaultwert für Filmsessions ohne Prioritäten.
            /// </summary>
            [Enum2String("")]
            Default,

            /// <summary>
            /// Sind die Aufträge abzuarbeiten.
            /// </summary>
            HIGH,
            /// <summary>
            /// Der Druck von Aufträgen kann durchaus nachgeordnet werden.
            /// </summary>
            MED,
            /// <summary>
            /// Sollen die Aufträge des Servers nur abgearbeitet werden, 
            /// positiv gesprochen, wenn der Drucker keine anderen Arbeiten erledigt.
            /// </summary>
            LOW,
        }

        //(2000,0020) 3 Print Priority CS 1
        [DicomElementAttribute(0x20000020, VR.CS, ReqType.Type3)]
        public string PrintPriority;

        /// <summary>
        /// The Enum2String values are the strings written to Medium Type; Default maps to an empty
        /// string, which leaves the choice to the printer's settings.
        /// </summary>
        public enum MediumTypeEnum : int
        {
            /// <summary>
            /// Default für Filmsessions. Wird für den Default nichts angegeben, 
            /// so beinhaltet der Wert die ursprünglich angegebenen Vorgabewerte der jeweiligen Druckeinstellungen.
            /// </summary>
            [Enum2String("")]
            Default,

            /// <summary>
            /// Papier.
            /// </summary>
            [Enum2String("PAPER")]
            Paper,

            /// <summary>
            /// Durchsichtige Filme.
            /// </summary>
            [Enum2String("CLEAR FILM")]
            ClearFilm,

            /// <summary>
            /// Bläuliche Farbfilme.
            /// </summary>
            [Enum2String("BLUE FILM")]
            BlueFilm,

            /// <summary>
            /// Durchsichtige Filme wie ClearFilm u.a. im Bereich der Mammographie verwendet.
            /// </summary>
            [Enum2String("MAMMO CLEAR FILM")]
            MammoClearFilm,

            /// <summary>
            /// Bläuliche Filme wie BlueFilm u.a. im Bereich der Mammographie verwendet.
            /// </summary>
            [Enum2String("MAMMO BLUE FILM")]
            MammoBlueFilm,
        }

        //(2000,0030) 3 Medium Type CS 1
        [DicomElementAttribute(0x20000030, VR.CS, ReqType.Type3)]
        public string MediumType;

       
        /// <summary>
        /// Explizit zu verwendener Filmdrucker.
        /// </summary>
        public enum FilmDestinationEnum : int
        {
            /// <summary>
            /// Führt zur Verwendung der vor Ort durch den SCP anwendbaren 
            /// Defaultwerte an den durch ihn angesteuerten Druckern.
            /// </summary>
            /// <remarks>
            /// Dieser Wert wird in der Regel von der DICOM-Komponente nicht verwendet 
            /// und ist der Vollständigkeit halber enthalten.
            /// </remarks>
            [Enum2String("")]
            Default,
            /// <summary>
            /// Magazin des ausgewählten DICOM-Filmdruckers.
            /// </summary>
            MAGAZINE,
            /// <summary>
            /// Filmprozessor des ausgewählten DICOM-Filmdruckers.
            /// </summary>
            PROCESSOR,
            /// <summary>
            /// Ablage 1 des ausgewählten DICOM-Filmdruckers.
            /// </summary>
            BIN_1,
            /// <summary>
            /// wie BIN 1 aber Ablage 2.
            /// </summary>
            BIN_2,
            /// <summary>
            /// wie BIN 1 aber Ablage 3.
            /// </summary>
            BIN_3,
            /// <summary>
            /// wie BIN 1 aber Ablage 4.
            /// </summary>
            BIN_4,
            /// <summary>
            /// wie BIN 1 aber BIN 5.
            /// </summary>
            BIN_5,
            /// <summary>
            /// wie BIN 1 aber BIN 6.
            /// </summary>
            BIN_6,
            /// <summary>
            /// wie BIN 1 aber BIN 7.
            /// </summary>
            BIN_7,
            /// <summary>
            /// wie BIN 1 aber BIN 8.
            /// </summary>
            BIN_8,
            /// <summary>
            /// wie BIN 1 aber BIN 9.
            /// </summary>
            BIN_9,
        }
        //(2000,0040) 3 Film Destination CS 1
        [DicomElementAttribute(0x20000040, VR.CS, ReqType.Type3)]
        public string FilmDestination;

        //(2000,0050) 3 Film Session Label LO 1
        [DicomElementAttribute(0x20000050, VR.LO, ReqType.Type3)]
        public string FilmSessionLabel;

        //(2000,0060) 3 Memory Allocation IS 1
        [DicomElementAttribute(0x20000060, VR.IS, ReqType.Type3)]
        public int? MemoryAllocation;

        //(2100,0160) 3 Owner ID SH 1
        [DicomElementAttribute(0x21000160, VR.SH, ReqType.Type3)]
        public string OwnerID;
    }

    /// <summary>
    /// Film box fields for a printing session.
    /// </summary>
    [DicomModuleAttribute("BasicFilmBox", 1000)]
    public class BasicFilmBoxModule : DicomModule
    {
        public BasicFilmBoxModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public BasicFilmBoxModule(DicomDataSet dataset)
            : base(dataset, 1000)
        {
        }

        //(2010,0010) 1 Image Display Format ST 1
        [DicomElement(0x20100010, VR.ST, ReqType.Type1)]
        public string ImageDisplayFormat;

        //(2010,0030) 3 Annotation Display Format ID CS 1
        [DicomElement(0x20100030, VR.CS, ReqType.Type3)]
        public string AnnotationDisplayFormatID;
       

        /// <summary>
        /// Has no Enum2String attributes, so the member names themselves are presumably used as the
        /// CS strings.
        /// </summary>
        public enum FilmOrientationEnum : int
        {
            /// <summary>
            /// PORTRAIT is first, so it is this enum's default value of 0.
            /// </summary>
            PORTRAIT,
            LANDSCAPE,
        }

        //(2010,0040) 3 Film Orientation CS 1
        [DicomElement(0x20100040, VR.CS, ReqType.Type3)]
        public string FilmOrientation;

        
        /// <summary>
        /// Enumaration Struct für Filmgrößen.
        /// </summary>
        public enum FilmSizeIDEnum : int
        {
            /// <summary>
            /// Führt zur Verwendung der vor Ort durch den SCP anwendbaren
            /// Defaultwerte an den durch ihn angesteuerten Druckern.
            /// </summary>
            /// <remarks>
            /// Dieser Wert wird in der Regel von der DICOM-Komponente nicht verwendet 
            /// und ist der Vollständigkeit halber enthalten.
            /// </remarks>
            [Enum2String("")]
            Default,

            /// <summary>
            /// 8 x 10 inch.
            /// </summary>
            [Enum2String("8INX10IN")]
            fs8INX10IN,

            /// <summary>
            /// 8,5 x 11 inch.
            /// </summary>
            [Enum2String("8_5INX11IN")]
            fs8_5INX11IN,

            /// <summary>
            /// 10 x 12 inch.
            /// </summary>
            [Enum2String("10INX12IN")]
            fs10INX12IN,

            /// <summary>
            /// 10 x 14 inch.
            /// </summary>
            [Enum2String("10INX14IN")]
            fs10INX14IN,
            
            /// <summary>
            /// 11 x 14 inch.
            /// </summary>
            [Enum2String("11INX14IN")]
            fs11INX14IN,
            
            /// <summary>
            /// 11 x 17 inch.
            /// </summary>
            [Enum2String("11INX17IN")]
            fs11INX17IN,
            
            /// <summary>
            /// 14 x 14 inch.
            /// </summary>
            [Enum2String("14INX14IN")]
            fs14INX14IN,
            
            /// <summary>
            /// 14 x 17 inch.
            /// </summary>
            [Enum2String("14INX17IN")]
            fs14INX17IN,
            
            /// <summary>
            /// 24cm x 24cm.
            /// </summary>
            [Enum2String("24CMX24CM")]
            fs24CMX24CM,
            
            /// <summary>
            /// 24cm x 30cm.
            /// </summary>
            [Enum2String("24CMX30CM")]
            fs24CMX30CM,
            
            /// <summary>
            /// A4.
            /// </summary>
            [Enum2String("A4")]
            fsA4,
            
            /// <summary>
            /// A3.
            /// </summary>
            [Enum2String("A3")]
            fsA3,
        }

        //(2010,0050) 3 Film Size ID CS 1
        [DicomElement(0x20100050, VR.CS, ReqType.Type3)]
        public string FilmSizeID;

        
        /// <summary>
        /// Enumaration Struct für mögliche Magnifikationstypen.
        /// </summary>
        public enum MagnificationTypeEnum : int
        {
            /// <summary>
            /// Default.
            /// </summary>
            [Enum2String("")]
            Default,

            /// <summary>
            /// Keine Vergrößerung. Auch hier können Smoothing- und Polaritätseinstellungen 
            /// weiterhin genutzt werden.
            /// </summary>
            NONE,

            /// <summary>
            /// Die Vergrößerung soll durch Pixelreplikation erfolgen.
            /// </summary>
            REPLICATE,

            /// <summary>
            /// Die Vergrößerung soll mittels des Bilinearvergrößerungsverfahrens erfolgen.
            /// </summary>
            BILINEAR,
            
            /// <summary>
            /// Die Vergrößerung soll mittels des kubischen Vergrößerungsverfahrens erfolgen.
            /// </summary>
            CUBIC,
        }

        //(2010,0060) 3 Magnification Type CS 1
        [DicomElement(0x20100060, VR.CS, ReqType.Type3)]
        public string MagnificationType;

        //(2010,0080) 3 Smoothing Type CS 1
        [DicomElement(0x20100080, VR.CS, ReqType.Type3)]
        public string SmoothingType;

        //(2010,0100) 3 Border Density CS 1
        [DicomElement(0x20100100, VR.CS, ReqType.Type3)]
        public string BorderDensity;

        //(2010,0110) 3 Empty Image Density CS 1
        [DicomElement(0x20100110, VR.CS, ReqType.Type3)]
        public string EmptyImageDensity;

        //(2010,0120) 3 Min Density US 1
        [DicomElement(0x20100120, VR.US, ReqType.Type3)]
        public int? MinDensity;

        //(2010,0130) 3 Max Density US 1
        [DicomElement(0x20100130, VR.US, ReqType.Type3)]
        public int? MaxDensity;

        //(2010,0140) 3 Trim CS 1
        [DicomElement(0x20100140, VR.CS, ReqType.Type3)]
        public string Trim;

        //(2010,0150) 3 Configuration Information ST 1
        [DicomElement(0x20100150, VR.ST, ReqType.Type3)]
        public string ConfigurationInformation;

        //(2010,015E) 1C Illumination US 1
        [DicomElement(0x2010015E, VR.US, ReqType.Type1C)]
        public int? Illumination;

        //(2010,0160) 1C Reflected Ambient Light US 1
        [DicomElement(0x20100160, VR.US, ReqType.Type1C)]
        public int? ReflectedAmbientLight;

        //(2020,0050) 3 Requested Resolution ID CS 1
        [DicomElement(0x20200050, VR.CS, ReqType.Type3)]
        public string RequestedResolutionID;

        //(2010,0500) 1C Referenced Film Session Sequence SQ 1
        [DicomElement(0x20100500, VR.SQ, ReqType.Type1)]
        public ReferencedFilmSessionSequence ReferencedFilmSessionSequence;

        //(2010,0510) 1C Referenced Image Box Sequence SQ 1 :
        [DicomElement(0x20100510, VR.SQ, ReqType.Type1C)]
        public ReferencedImageBoxSequence[] ReferencedImageBoxSequence;

        //(2010,0520) 1C Referenced Basic Annotation Box Sequence SQ 1
        [DicomElement(0x20100520, VR.SQ, ReqType.Type1C)]
        public ReferencedBasicAnnotationBoxSequence ReferencedBasicAnnotationBoxSequence;

        //(2050,0500) 1C Referenced Presentation LUT Sequence SQ 1
        [DicomElement(0x20500500, VR.SQ, ReqType.Type1C)]
        public ReferencedPresentationLUTSequence ReferencedPresentationLUTSequence;
    }

    /// <summary>
    /// A vendor private module in group 6555; the other MultiVox module uses a separate creator
    /// slot in the same group, 0011 instead of 0010.
    /// </summary>
    [DicomModuleAttribute("MultiVoxImage", 310)]
    public class MultiVoxImageModule : DicomModule
    {
        /// <summary>
        /// Unlike most modules here, SetDefaults is overridden, so this call writes the vendor
        /// identifiers that TryValidate requires.
        /// </summary>
        public MultiVoxImageModule()
            : base(310)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Values loaded from the dataset are not defaulted, so TryValidate depends on the stored
        /// creator and module strings.
        /// </summary>
        public MultiVoxImageModule(DicomDataSet dataset)
            : base(dataset, 310)
        {
        }

        /// <summary>
        /// Returns the first failed rule as an Exception and does not throw it; null means the
        /// module is valid.
        /// </summary>
        public override Exception TryValidate()
        {
            // Both checks compare against the fixed values SetDefaults writes, so a dataset loaded
            // through the dataset constructor passes only if its private group carries exactly
            // these creator and module strings.
            if (PrivateCreatorID != "DICOM_MULTIVOX")
            {
                return new Exception(String.Format("PrivateCreatorID != {0}", "DICOM_MULTIVOX"));
            }
            // A dataset with no Module Name value returns an Exception here; the first value decides
            // which MultiVox module the data belongs to.
            if (ModuleName == null || ModuleName.Length == 0 || ModuleName[0] != "MultiVoxImageModule")
            {
                return new Exception("ModuleName[0] != 'MultiVoxImageModule'");
            }
            return null;
        }

        /// <summary>
        /// Überschreibt die Methode aus <see cref="DicomModule"/> und setzt die Defaultwerte der Module.
        /// </summary>
        /// <param name="parentIOD">Das dazugehörige IOD in das dieses Modul eingefügt wird.</param>
        public override void SetDefaults(DicomIOD parentIOD)  // Wichtig !
        {
            // These three values are exactly what TryValidate checks for, so changing one here
            // without changing TryValidate makes freshly built modules fail validation.
            PrivateCreatorID = "DICOM_MULTIVOX";
            // Private Creator Description is only written here and is not checked in TryValidate.
            PrivateCreatorDescription = new string[] {"ALDADICOM 03.01"};
            // Index 0 of Module Name names this module and is what TryValidate compares against.
            ModuleName = new string[] {"MultiVoxImageModule"};
        }

        //(6555,0010) 1 Private Creator ID LO 1
        [DicomElement(0x65550010, VR.LO, ReqType.Type1)]
        public string PrivateCreatorID;

        //(6555,1000) 3 Private Creator Description LO 1-n
        [DicomElement(0x65551000, VR.LO, ReqType.Type3)]
        public string[] PrivateCreatorDescription;

        //(6555,1001) 1 Module Name LO 1-n
        [DicomElement(0x65551001, VR.LO, ReqType.Type1)]
        public string[] ModuleName;

        //(6555,1002) 1 Data OB 1
        [DicomElement(0x65551002, VR.OB, ReqType.Type1)]
        public byte[] Data;

    }

    /// <summary>
    /// Shares group 6555 with MultiVoxImageModule, but its creator element is 0011 and its data
    /// tags are in the 11xx block.
    /// </summary>
    [DicomModuleAttribute("MultiVoxMultiFrameImage", 311)]
    public class MultiVoxMultiFrameImageModule : DicomModule
    {
        /// <summary>
        /// Writes the vendor identifiers through the overridden SetDefaults.
        /// </summary>
        public MultiVoxMultiFrameImageModule()
            : base(311)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Loaded datasets are not given defaults; TryValidate checks what was read.
        /// </summary>
        public MultiVoxMultiFrameImageModule(DicomDataSet dataset)
            : base(dataset, 311)
        {
        }

        /// <summary>
        /// Returns the first failed rule as an Exception and does not throw it; null means the
        /// module is valid.
        /// </summary>
        public override Exception TryValidate()
        {
            // The creator check is the same as in MultiVoxImageModule, and only the module name at
            // index 0 separates the two vendor modules that share group 6555.
            if (PrivateCreatorID != "DICOM_MULTIVOX")
            {
                return new Exception(String.Format("PrivateCreatorID != {0}", "DICOM_MULTIVOX"));
            }
            // A missing or empty Module Name returns the validation Exception.
            if (ModuleName == null || ModuleName.Length == 0 || ModuleName[0] != "MultiVoxMultiFrameImageModule")
            {
                return new Exception("ModuleName[0] != 'MultiVoxMultiFrameImageModule'");
            }
            return null;
        }

        /// <summary>
        /// Überschreibt die Methode aus <see cref="DicomModule"/> und setzt die Defaultwerte der Module.
        /// </summary>
        /// <param name="parentIOD">Das dazugehörige IOD in das dieses Modul eingefügt wird.</param>
        public override void SetDefaults(DicomIOD parentIOD)  // Wichtig !
        {
            // Same creator string as MultiVoxImageModule; this module is told apart by its Module
            // Name and by its tags, which sit in the 11xx block of group 6555.
            PrivateCreatorID = "DICOM_MULTIVOX";
            PrivateCreatorDescription = new string[] { "ALDADICOM 03.01" };
            // Index 0 must stay "MultiVoxMultiFrameImageModule" to match TryValidate.
            ModuleName = new string[] { "MultiVoxMultiFrameImageModule" };
        }

        //(6555,0011) 1 Private Creator ID LO 1
        [DicomElement(0x65550011, VR.LO, ReqType.Type1)]
        public string PrivateCreatorID;

        //(6555,1100) 3 Private Creator Description LO 1-n
        [DicomElement(0x65551100, VR.LO, ReqType.Type3)]
        public string[] PrivateCreatorDescription;

        //(6555,1101) 1 Module Name LO 1-n
        [DicomElement(0x65551101, VR.LO, ReqType.Type1)]
        public string[] ModuleName;

        //(6555,1102) 1 Data OB 1
        [DicomElement(0x65551102, VR.OB, ReqType.Type1)]
        public byte[] Data;

        //(6555,11F0) 3 US Field Roi SS 4
        [DicomElement(0x655511F0, VR.SS, ReqType.Type3)]
        public int[] USFieldRoi;

        //(6555,11F1) 3 US Field Type CS 1
        [DicomElement(0x655511F1, VR.CS, ReqType.Type3)]
        public string USFieldType;

        //(6555,11F2) 3 US Field OB 1
        [DicomElement(0x655511F2, VR.OB, ReqType.Type3)]
        public byte[] USField;
    }

    /// <summary>
    /// diese Klasse enthält alle Attribute die zu den DicomFiles gehören. 
    /// Sie ist aber keine Instanz eine DicomFiles.
    /// </summary>
    /// <remarks>
    /// Nur für die PDU-Erstellung verwendet wird.
    /// </remarks>
    [DicomModule("FileMetaInformation", -1)]
    public class FileMetaInformationModule : DicomModule
    {
        #region c'tor's

        /// <summary>
        /// Unlike the other parameterless constructors, this one does not call SetDefaults, so
        /// every field starts out null.
        /// </summary>
        public FileMetaInformationModule()
            : base(-1)
        {
        }

        /// <summary>
        /// Reads the group 0002 elements from the dataset.
        /// </summary>
        public FileMetaInformationModule(DicomDataSet dataset)
            : base(dataset, -1)
        {
        }

        #endregion c'tor's

        /// <summary>
        /// File Meta Information Version.
        /// </summary>
        [DicomElement(0x00020001, VR.OB, ReqType.Type1)]
        public byte[] Version;

        /// <summary>
        /// Media Storage SOP Class UID.
        /// </summary>
        [DicomElement(0x00020002, VR.UI, ReqType.Type1)]
        public string SOPClassUID;

        /// <summary>
        /// Media Storage SOP Instance UID.
        /// </summary>
        [DicomElement(0x00020003, VR.UI, ReqType.Type1)]
        public string SOPInstanceUID;

        /// <summary>
        /// Download Protokoll bzw. Genauer.
        /// </summary>
        /// <example>
        /// 1.2.840.10008.1.2.1
        /// </example>
        [DicomElement(0x00020010, VR.UI, ReqType.Type1)]
        public string TransferSyntaxUID;
        
        /// <summary>
        /// Class UID des Senders.
        /// </summary>
        [DicomElement(0x00020012, VR.UI, ReqType.Type1)]
        public string ImplementationClassUID;
        
        /// <summary>
        /// Version Name des Senders.
        /// </summary>
        [DicomElement(0x00020013, VR.SH, ReqType.Type1)]
        public string ImplementationVersionName;

        /// <summary>
        /// AE-Title des Sender.
        /// </summary>
        [DicomElement(0x00020016, VR.AE, ReqType.Type1)]
        public string SourceApplicationEntityTitle;

        /// <summary>
        /// Private Information Creator UID.
        /// </summary>
        [DicomElement(0x00020100, VR.UI, ReqType.Type1)]
        public string PrivateInformationCreatorUID;

        /// <summary>
        /// Private Information.
        /// </summary>
        [DicomElement(0x00020102, VR.OB, ReqType.Type3)]
        public byte[] PrivateInformation;
    }

    /// <summary>
    /// NumberOfFrames is declared as a non-nullable int, so when unset it holds 0 rather than null.
    /// </summary>
    [DicomModule("MultiframeFunctionalGroups", 1000)]
    public class MultiframeFunctionalGroupsModule : DicomModule
    {
        #region c'tor's

        /// <summary>
        /// SetDefaults runs here, but NumberOfFrames has to be kept up to date by the caller.
        /// </summary>
        public MultiframeFunctionalGroupsModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public MultiframeFunctionalGroupsModule(DicomDataSet dataset)
            : base(dataset, 1000)
        {
        }

        #endregion c'tor's

        /// <summary>
        /// Attribut (0028,0008).
        /// </summary>
        /// <remarks>
        /// Ist zu Pflegen durch BLL.
        /// </remarks>
        [DicomElement(0x00280008, VR.IS, ReqType.Type1)]
        public int NumberOfFrames;
    }

    /// <summary>
    /// Only Entrance Dose is mapped, as a nullable double because it is Type 3.
    /// </summary>
    [DicomModule("XRayAcquisitionDose", 1000)]
    public class XRayAcquisitionDoseModule : DicomModule
    {
        #region c'tor's

        /// <summary>
        /// Calls SetDefaults without a parent IOD.
        /// </summary>
        public XRayAcquisitionDoseModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public XRayAcquisitionDoseModule(DicomDataSet dataset)
            : base(dataset, 1000)
        {
        }

        #endregion c'tor's

        /// <summary>
        /// Attribut (0040,8302).
        /// </summary>
        [DicomElement(0x00408302, VR.DS, ReqType.Type3)]
        public double? EntranceDoseInmGy;
    }

    /// <summary>
    /// No number is given in the attribute, while the constructor passes 102.
    /// </summary>
    [DicomModuleAttribute("StoreInstancesResponseModule")]
    public class StoreInstancesResponseModule : DicomModule
    {
        /// <summary>
        /// The base number 102 is set only through the constructor.
        /// </summary>
        public StoreInstancesResponseModule()
            : base(102)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Reads the values from the response dataset.
        /// </summary>
        public StoreInstancesResponseModule(DicomDataSet dataset)
            : base(dataset, 102)
        {
        }

        //(0008,1190) 2 Retrieve URL UR
        [DicomElement(0x00081190, VR.UR, ReqType.Type2)]
        public string RetrieveURL { get; set; }

        //(0008,1198) 1C Failed SOP Sequence SQ 1
        [DicomElement(0x00081198, VR.SQ, ReqType.Type1C)]
        public FailedSOPSequence RelativeOpacity { get; set; }

        //(0008,1199) 1C 
        [DicomElement(0x00081199, VR.SQ, ReqType.Type1C)]
        public ReferencedSOPSequence ReferencedSOPSequence { get; set; }
    }

    /// <summary>
    /// Has no fields of its own.
    /// </summary>
    [DicomModuleAttribute("AcquisitionContext", 700)]
    public class AcquisitionContextModule : DicomModule
    {
        public AcquisitionContextModule()
            : base(700)
        {
            SetDefaults(null);
        }

        public AcquisitionContextModule(DicomDataSet dataset)
            : base(dataset, 700)
        {
        }
    }

    /// <summary>
    /// Has no fields of its own.
    /// </summary>
    [DicomModuleAttribute("Approval", 1000)]
    public class ApprovalModule : DicomModule
    {
        public ApprovalModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public ApprovalModule(DicomDataSet dataset)
            : base(dataset, 1000)
        {
        }
    }

    /// <summary>
    /// ImagePosition is a non-nullable int and Type 1, so it holds 0 unless it is set.
    /// </summary>
    [DicomModuleAttribute("BasicImageBoxPixel", 1000)]
    public class BasicImageBoxPixelModule : DicomModule
    {
        #region c'tor's

        /// <summary>
        /// Calls SetDefaults without a parent IOD.
        /// </summary>
        public BasicImageBoxPixelModule() : base(1000)
        {
            SetDefaults(null);
        }

        /// <summary>
        /// Reads the values from the dataset, with no defaults applied.
        /// </summary>
        public BasicImageBoxPixelModule(DicomDataSet dataset) : base(dataset, 1000)
        {
        }

        #endregion c'tor's

        //(2010,0060) 1C Magnification Type CS 1 (löschung !)
        [DicomElement(0x20100060, VR.CS, ReqType.Type3)]
        public string MagnificationType;

        //(2010,0080) 1C Smoothing Type CS 1 (löschung !)
        [DicomElement(0x20100080, VR.CS, ReqType.Type3)]
        public string SmoothingType;

        //(2010,0150) 1C Configuration Information ST 1 (löschung !)
        [DicomElement(0x20100150, VR.ST, ReqType.Type3)]
        public string ConfigurationInformation;

        //(2020,0010) 1 Image Position US 1 (2...)
        [DicomElement(0x20200010, VR.US, ReqType.Type1)]
        public int ImagePosition;

        //(2020,0020) 3 Polarity CS 1
        [DicomElement(0x20200020, VR.CS, ReqType.Type3)]
        public string Polarity;

        //(2020,0030) 3 Requested Image Size DS 1
        [DicomElement(0x20200030, VR.DS, ReqType.Type3)]
        public double? RequestedImageSize;

        //(2020,0040) 3 Requested Decimate/Crop Behavior CS 1
        [DicomElement(0x20200040, VR.CS, ReqType.Type3)]
        public string RequestedDecimateCropBehavior;

        //(2020,0110) 1C Basic Grayscale Image Sequence SQ 1
        [DicomElement(0x20200110, VR.SQ, ReqType.Type1C)]
        public BasicGrayscaleImageSequence BasicGrayscaleImageSequence;

        //(2020,0111) 1C Basic Color Image Sequence SQ 1
        [DicomElement(0x20200111, VR.SQ, ReqType.Type1C)]
        public BasicColorImageSequence BasicColorImageSequence;

        //(2050,0500) 3 Referenced Presentation LUT Sequence SQ 1
        [DicomElement(0x20500500, VR.SQ, ReqType.Type3)]
        public ReferencedPresentationLUTSequence ReferencedPresentationLUTSequence;
    }

    /// <summary>
    /// Has no fields of its own; it uses 172.
    /// </summary>
    [DicomModuleAttribute("BitmapDisplayShutter", 172)]
    public class BitmapDisplayShutterModule : DicomModule
    {
        public BitmapDisplayShutterModule()
            : base(172)
        {
            SetDefaults(null);
        }

        public BitmapDisplayShutterModule(DicomDataSet dataset)
            : base(dataset, 172)
        {
        }
    }

    /// <summary>
    /// Has no fields of its own.
    /// </summary>
    [DicomModuleAttribute("BulkMotionSynchronization", 1000)]
    public class BulkMotionSynchronizationModule : DicomModule
    {
        public BulkMotionSynchronizationModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public BulkMotionSynchronizationModule(DicomDataSet dataset)
            : base(dataset, 1000)
        {
        }
    }

    /// <summary>
    /// Has no fields of its own.
    /// </summary>
    [DicomModuleAttribute("CardiacSynchronization", 1000)]
    public class CardiacSynchronizationModule : DicomModule
    {
        public CardiacSynchronizationModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public CardiacSynchronizationModule(DicomDataSet dataset)
            : base(dataset, 1000)
        {
        }
    }

    /// <summary>
    /// Uses 75, the same as DXSeriesModule.
    /// </summary>
    [DicomModuleAttribute("CTSeries", 75)]
    public class CTSeriesModule : DicomModule
    {
        public CTSeriesModule()
            : base(75)
        {
            SetDefaults(null);
        }

        public CTSeriesModule(DicomDataSet dataset)
            : base(dataset, 75)
        {
        }
    }

    /// <summary>
    /// Uses 170.
    /// </summary>
    [DicomModuleAttribute("DisplayShutter", 170)]
    public class DisplayShutterModule : DicomModule
    {
        public DisplayShutterModule()
            : base(170)
        {
            SetDefaults(null);
        }

        public DisplayShutterModule(DicomDataSet dataset)
            : base(dataset, 170)
        {
        }
    }

    /// <summary>
    /// Uses 330.
    /// </summary>
    [DicomModuleAttribute("DisplayedArea", 330)]
    public class DisplayedAreaModule : DicomModule
    {
        public DisplayedAreaModule()
            : base(330)
        {
            SetDefaults(null);
        }

        public DisplayedAreaModule(DicomDataSet dataset)
            : base(dataset, 330)
        {
        }
    }

    /// <summary>
    /// Has no fields of its own.
    /// </summary>
    [DicomModuleAttribute("DXAnatomyImaged", 1000)]
    public class DXAnatomyImagedModule : DicomModule
    {
        public DXAnatomyImagedModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public DXAnatomyImagedModule(DicomDataSet dataset)
            : base(dataset, 1000)
        {
        }
    }

    /// <summary>
    /// Uses 270.
    /// </summary>
    [DicomModuleAttribute("DXDetector", 270)]
    public class DXDetectorModule : DicomModule
    {
        public DXDetectorModule()
            : base(270)
        {
            SetDefaults(null);
        }

        public DXDetectorModule(DicomDataSet dataset)
            : base(dataset, 270)
        {
        }
    }

    /// <summary>
    /// Uses 210, the same as the USImage and EnhancedCTImage modules.
    /// </summary>
    [DicomModuleAttribute("DXImage", 210)]
    public class DXImageModule : DicomModule
    {
        public DXImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public DXImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        {
        }
    }

    /// <summary>
    /// Has no fields of its own.
    /// </summary>
    [DicomModuleAttribute("DXPositioning", 1000)]
    public class DXPositioningModule : DicomModule
    {
        public DXPositioningModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public DXPositioningModule(DicomDataSet dataset)
            : base(dataset, 1000)
        {
        }
    }

    /// <summary>
    /// Uses 75, the same as CTSeriesModule.
    /// </summary>
    [DicomModuleAttribute("DXSeries", 75)]
    public class DXSeriesModule : DicomModule
    {
        public DXSeriesModule()
            : base(75)
        {
            SetDefaults(null);
        }

        public DXSeriesModule(DicomDataSet dataset)
            : base(dataset, 75)
        {
        }
    }

    /// <summary>
    /// Uses 120.
    /// </summary>
    [DicomModuleAttribute("EnhancedContrast", 120)]
    public class EnhancedContrastModule : DicomModule
    {
        public EnhancedContrastModule()
            : base(120)
        {
            SetDefaults(null);
        }

        public EnhancedContrastModule(DicomDataSet dataset)
            : base(dataset, 120)
        {
        }
    }

    /// <summary>
    /// Uses 210.
    /// </summary>
    [DicomModuleAttribute("EnhancedCTImage", 210)]
    public class EnhancedCTImageModule : DicomModule
    {
        public EnhancedCTImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public EnhancedCTImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        {
        }
    }

    /// <summary>
    /// Uses 93.
    /// </summary>
    [DicomModuleAttribute("EnhancedGeneralEquipment", 93)]
    public class EnhancedGeneralEquipmentModule : DicomModule
    {
        public EnhancedGeneralEquipmentModule()
            : base(93)
        {
            SetDefaults(null);
        }

        public EnhancedGeneralEquipmentModule(DicomDataSet dataset)
            : base(dataset, 93)
        {
        }
    }
}
