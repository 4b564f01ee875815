#pragma warning disable 1591

namespace Welsario.Dicom.Lib.Utils {
    
    
    /// <summary>
    /// <para>
    ///     DICOM Library Utility class that gives access to the following DICOM elements from Tag Reference Table: http://dicom.nema.org/medical/dicom/current/output/chtml/part06/chapter_6.html (retrieved 2017-04-08)
    /// </para><para>
    ///     Items are only accessible via paths "DicomLibGenerated.ItemByKeyword.ElementName";
    /// </para>
    /// </summary>
    internal partial class DicomLibGenerated {
        
        /// <summary>
        /// <para>
        ///     Access elements via paths like: DicomLibGenerated.ItemByKeyword.ElementName
        /// </para>
        /// </summary>
        public static partial class ItemByKeyword {
            
            private static DicomTableItem _ImplantTemplateGroupVariationDimensionSequence;
            
            public static DicomTableItem ImplantTemplateGroupVariationDimensionSequence {
                get {
                    return _ImplantTemplateGroupVariationDimensionSequence ?? (_ImplantTemplateGroupVariationDimensionSequence = new DicomTableItem(0x007800B0u, "Implant Template Group Variation Dimension Sequence", "ImplantTemplateGroupVariationDimensionSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _ImplantTemplateGroupVariationDimensionName;
            
            public static DicomTableItem ImplantTemplateGroupVariationDimensionName {
                get {
                    return _ImplantTemplateGroupVariationDimensionName ?? (_ImplantTemplateGroupVariationDimensionName = new DicomTableItem(0x007800B2u, "Implant Template Group Variation Dimension Name", "ImplantTemplateGroupVariationDimensionName", DicomLib.VR.LO, 1, 1));
                }
            }
            
            private static DicomTableItem _ImplantTemplateGroupVariationDimensionRankSequence;
            
            public static DicomTableItem ImplantTemplateGroupVariationDimensionRankSequence {
                get {
                    return _ImplantTemplateGroupVariationDimensionRankSequence ?? (_ImplantTemplateGroupVariationDimensionRankSequence = new DicomTableItem(0x007800B4u, "Implant Template Group Variation Dimension Rank Sequence", "ImplantTemplateGroupVariationDimensionRankSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _ReferencedImplantTemplateGroupMemberID;
            
            public static DicomTableItem ReferencedImplantTemplateGroupMemberID {
                get {
                    return _ReferencedImplantTemplateGroupMemberID ?? (_ReferencedImplantTemplateGroupMemberID = new DicomTableItem(0x007800B6u, "Referenced Implant Template Group Member ID", "ReferencedImplantTemplateGroupMemberID", DicomLib.VR.US, 1, 1));
                }
            }
            
            private static DicomTableItem _ImplantTemplateGroupVariationDimensionRank;
            
            public static DicomTableItem ImplantTemplateGroupVariationDimensionRank {
                get {
                    return _ImplantTemplateGroupVariationDimensionRank ?? (_ImplantTemplateGroupVariationDimensionRank = new DicomTableItem(0x007800B8u, "Implant Template Group Variation Dimension Rank", "ImplantTemplateGroupVariationDimensionRank", DicomLib.VR.US, 1, 1));
                }
            }
            
            private static DicomTableItem _SurfaceScanAcquisitionTypeCodeSequence;
            
            public static DicomTableItem SurfaceScanAcquisitionTypeCodeSequence {
                get {
                    return _SurfaceScanAcquisitionTypeCodeSequence ?? (_SurfaceScanAcquisitionTypeCodeSequence = new DicomTableItem(0x00800001u, "Surface Scan Acquisition Type Code Sequence", "SurfaceScanAcquisitionTypeCodeSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _SurfaceScanModeCodeSequence;
            
            public static DicomTableItem SurfaceScanModeCodeSequence {
                get {
                    return _SurfaceScanModeCodeSequence ?? (_SurfaceScanModeCodeSequence = new DicomTableItem(0x00800002u, "Surface Scan Mode Code Sequence", "SurfaceScanModeCodeSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _RegistrationMethodCodeSequence;
            
            public static DicomTableItem RegistrationMethodCodeSequence {
                get {
                    return _RegistrationMethodCodeSequence ?? (_RegistrationMethodCodeSequence = new DicomTableItem(0x00800003u, "Registration Method Code Sequence", "RegistrationMethodCodeSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _ShotDurationTime;
            
            public static DicomTableItem ShotDurationTime {
                get {
                    return _ShotDurationTime ?? (_ShotDurationTime = new DicomTableItem(0x00800004u, "Shot Duration Time", "ShotDurationTime", DicomLib.VR.FD, 1, 1));
                }
            }
            
            private static DicomTableItem _ShotOffsetTime;
            
            public static DicomTableItem ShotOffsetTime {
                get {
                    return _ShotOffsetTime ?? (_ShotOffsetTime = new DicomTableItem(0x00800005u, "Shot Offset Time", "ShotOffsetTime", DicomLib.VR.FD, 1, 1));
                }
            }
            
            private static DicomTableItem _SurfacePointPresentationValueData;
            
            public static DicomTableItem SurfacePointPresentationValueData {
                get {
                    return _SurfacePointPresentationValueData ?? (_SurfacePointPresentationValueData = new DicomTableItem(0x00800006u, "Surface Point Presentation Value Data", "SurfacePointPresentationValueData", DicomLib.VR.US, 1, -1));
                }
            }
            
            private static DicomTableItem _SurfacePointColorCIELabValueData;
            
            public static DicomTableItem SurfacePointColorCIELabValueData {
                get {
                    return _SurfacePointColorCIELabValueData ?? (_SurfacePointColorCIELabValueData = new DicomTableItem(0x00800007u, "Surface Point Color CIELab Value Data", "SurfacePointColorCIELabValueData", DicomLib.VR.US, 3, -3));
                }
            }
            
            private static DicomTableItem _UVMappingSequence;
            
            public static DicomTableItem UVMappingSequence {
                get {
                    return _UVMappingSequence ?? (_UVMappingSequence = new DicomTableItem(0x00800008u, "UV Mapping Sequence", "UVMappingSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _TextureLabel;
            
            public static DicomTableItem TextureLabel {
                get {
                    return _TextureLabel ?? (_TextureLabel = new DicomTableItem(0x00800009u, "Texture Label", "TextureLabel", DicomLib.VR.SH, 1, 1));
                }
            }
            
            private static DicomTableItem _UValueData;
            
            public static DicomTableItem UValueData {
                get {
                    return _UValueData ?? (_UValueData = new DicomTableItem(0x00800010u, "U Value Data", "UValueData", DicomLib.VR.OF, 1, -1));
                }
            }
            
            private static DicomTableItem _VValueData;
            
            public static DicomTableItem VValueData {
                get {
                    return _VValueData ?? (_VValueData = new DicomTableItem(0x00800011u, "V Value Data", "VValueData", DicomLib.VR.OF, 1, -1));
                }
            }
            
            private static DicomTableItem _ReferencedTextureSequence;
            
            public static DicomTableItem ReferencedTextureSequence {
                get {
                    return _ReferencedTextureSequence ?? (_ReferencedTextureSequence = new DicomTableItem(0x00800012u, "Referenced Texture Sequence", "ReferencedTextureSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _ReferencedSurfaceDataSequence;
            
            public static DicomTableItem ReferencedSurfaceDataSequence {
                get {
                    return _ReferencedSurfaceDataSequence ?? (_ReferencedSurfaceDataSequence = new DicomTableItem(0x00800013u, "Referenced Surface Data Sequence", "ReferencedSurfaceDataSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _StorageMediaFileSetID;
            
            public static DicomTableItem StorageMediaFileSetID {
                get {
                    return _StorageMediaFileSetID ?? (_StorageMediaFileSetID = new DicomTableItem(0x00880130u, "Storage Media File-set ID", "StorageMediaFileSetID", DicomLib.VR.SH, 1, 1));
                }
            }
            
            private static DicomTableItem _StorageMediaFileSetUID;
            
            public static DicomTableItem StorageMediaFileSetUID {
                get {
                    return _StorageMediaFileSetUID ?? (_StorageMediaFileSetUID = new DicomTableItem(0x00880140u, "Storage Media File-set UID", "StorageMediaFileSetUID", DicomLib.VR.UI, 1, 1));
                }
            }
            
            private static DicomTableItem _IconImageSequence;
            
            public static DicomTableItem IconImageSequence {
                get {
                    return _IconImageSequence ?? (_IconImageSequence = new DicomTableItem(0x00880200u, "Icon Image Sequence", "IconImageSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _TopicTitle;
            
            public static DicomTableItem TopicTitle {
                get {
                    return _TopicTitle ?? (_TopicTitle = new DicomTableItem(0x00880904u, "Topic Title", "TopicTitle", DicomLib.VR.LO, 1, 1));
                }
            }
            
            private static DicomTableItem _TopicSubject;
            
            public static DicomTableItem TopicSubject {
                get {
                    return _TopicSubject ?? (_TopicSubject = new DicomTableItem(0x00880906u, "Topic Subject", "TopicSubject", DicomLib.VR.ST, 1, 1));
                }
            }
            
            private static DicomTableItem _TopicAuthor;
            
            public static DicomTableItem TopicAuthor {
                get {
                    return _TopicAuthor ?? (_TopicAuthor = new DicomTableItem(0x00880910u, "Topic Author", "TopicAuthor", DicomLib.VR.LO, 1, 1));
                }
            }
            
            private static DicomTableItem _TopicKeywords;
            
            public static DicomTableItem TopicKeywords {
                get {
                    return _TopicKeywords ?? (_TopicKeywords = new DicomTableItem(0x00880912u, "Topic Keywords", "TopicKeywords", DicomLib.VR.LO, 1, 32));
                }
            }
            
            private static DicomTableItem _SOPInstanceStatus;
            
            public static DicomTableItem SOPInstanceStatus {
                get {
                    return _SOPInstanceStatus ?? (_SOPInstanceStatus = new DicomTableItem(0x01000410u, "SOP Instance Status", "SOPInstanceStatus", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _SOPAuthorizationDateTime;
            
            public static DicomTableItem SOPAuthorizationDateTime {
                get {
                    return _SOPAuthorizationDateTime ?? (_SOPAuthorizationDateTime = new DicomTableItem(0x01000420u, "SOP Authorization DateTime", "SOPAuthorizationDateTime", DicomLib.VR.DT, 1, 1));
                }
            }
            
            private static DicomTableItem _SOPAuthorizationComment;
            
            public static DicomTableItem SOPAuthorizationComment {
                get {
                    return _SOPAuthorizationComment ?? (_SOPAuthorizationComment = new DicomTableItem(0x01000424u, "SOP Authorization Comment", "SOPAuthorizationComment", DicomLib.VR.LT, 1, 1));
                }
            }
            
            private static DicomTableItem _AuthorizationEquipmentCertificationNumber;
            
            public static DicomTableItem AuthorizationEquipmentCertificationNumber {
                get {
                    return _AuthorizationEquipmentCertificationNumber ?? (_AuthorizationEquipmentCertificationNumber = new DicomTableItem(0x01000426u, "Authorization Equipment Certification Number", "AuthorizationEquipmentCertificationNumber", DicomLib.VR.LO, 1, 1));
                }
            }
            
            private static DicomTableItem _MACIDNumber;
            
            public static DicomTableItem MACIDNumber {
                get {
                    return _MACIDNumber ?? (_MACIDNumber = new DicomTableItem(0x04000005u, "MAC ID Number", "MACIDNumber", DicomLib.VR.US, 1, 1));
                }
            }
            
            private static DicomTableItem _MACCalculationTransferSyntaxUID;
            
            public static DicomTableItem MACCalculationTransferSyntaxUID {
                get {
                    return _MACCalculationTransferSyntaxUID ?? (_MACCalculationTransferSyntaxUID = new DicomTableItem(0x04000010u, "MAC Calculation Transfer Syntax UID", "MACCalculationTransferSyntaxUID", DicomLib.VR.UI, 1, 1));
                }
            }
            
            private static DicomTableItem _MACAlgorithm;
            
            public static DicomTableItem MACAlgorithm {
                get {
                    return _MACAlgorithm ?? (_MACAlgorithm = new DicomTableItem(0x04000015u, "MAC Algorithm", "MACAlgorithm", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _DataElementsSigned;
            
            public static DicomTableItem DataElementsSigned {
                get {
                    return _DataElementsSigned ?? (_DataElementsSigned = new DicomTableItem(0x04000020u, "Data Elements Signed", "DataElementsSigned", DicomLib.VR.AT, 1, -1));
                }
            }
            
            private static DicomTableItem _DigitalSignatureUID;
            
            public static DicomTableItem DigitalSignatureUID {
                get {
                    return _DigitalSignatureUID ?? (_DigitalSignatureUID = new DicomTableItem(0x04000100u, "Digital Signature UID", "DigitalSignatureUID", DicomLib.VR.UI, 1, 1));
                }
            }
            
            private static DicomTableItem _DigitalSignatureDateTime;
            
            public static DicomTableItem DigitalSignatureDateTime {
                get {
                    return _DigitalSignatureDateTime ?? (_DigitalSignatureDateTime = new DicomTableItem(0x04000105u, "Digital Signature DateTime", "DigitalSignatureDateTime", DicomLib.VR.DT, 1, 1));
                }
            }
            
            private static DicomTableItem _CertificateType;
            
            public static DicomTableItem CertificateType {
                get {
                    return _CertificateType ?? (_CertificateType = new DicomTableItem(0x04000110u, "Certificate Type", "CertificateType", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _CertificateOfSigner;
            
            public static DicomTableItem CertificateOfSigner {
                get {
                    return _CertificateOfSigner ?? (_CertificateOfSigner = new DicomTableItem(0x04000115u, "Certificate of Signer", "CertificateOfSigner", DicomLib.VR.OB, 1, -1));
                }
            }
            
            private static DicomTableItem _Signature;
            
            public static DicomTableItem Signature {
                get {
                    return _Signature ?? (_Signature = new DicomTableItem(0x04000120u, "Signature", "Signature", DicomLib.VR.OB, 1, -1));
                }
            }
            
            private static DicomTableItem _CertifiedTimestampType;
            
            public static DicomTableItem CertifiedTimestampType {
                get {
                    return _CertifiedTimestampType ?? (_CertifiedTimestampType = new DicomTableItem(0x04000305u, "Certified Timestamp Type", "CertifiedTimestampType", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _CertifiedTimestamp;
            
            public static DicomTableItem CertifiedTimestamp {
                get {
                    return _CertifiedTimestamp ?? (_CertifiedTimestamp = new DicomTableItem(0x04000310u, "Certified Timestamp", "CertifiedTimestamp", DicomLib.VR.OB, 1, -1));
                }
            }
            
            private static DicomTableItem _DigitalSignaturePurposeCodeSequence;
            
            public static DicomTableItem DigitalSignaturePurposeCodeSequence {
                get {
                    return _DigitalSignaturePurposeCodeSequence ?? (_DigitalSignaturePurposeCodeSequence = new DicomTableItem(0x04000401u, "Digital Signature Purpose Code Sequence", "DigitalSignaturePurposeCodeSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _ReferencedDigitalSignatureSequence;
            
            public static DicomTableItem ReferencedDigitalSignatureSequence {
                get {
                    return _ReferencedDigitalSignatureSequence ?? (_ReferencedDigitalSignatureSequence = new DicomTableItem(0x04000402u, "Referenced Digital Signature Sequence", "ReferencedDigitalSignatureSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _ReferencedSOPInstanceMACSequence;
            
            public static DicomTableItem ReferencedSOPInstanceMACSequence {
                get {
                    return _ReferencedSOPInstanceMACSequence ?? (_ReferencedSOPInstanceMACSequence = new DicomTableItem(0x04000403u, "Referenced SOP Instance MAC Sequence", "ReferencedSOPInstanceMACSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _MAC;
            
            public static DicomTableItem MAC {
                get {
                    return _MAC ?? (_MAC = new DicomTableItem(0x04000404u, "MAC", "MAC", DicomLib.VR.OB, 1, -1));
                }
            }
            
            private static DicomTableItem _EncryptedAttributesSequence;
            
            public static DicomTableItem EncryptedAttributesSequence {
                get {
                    return _EncryptedAttributesSequence ?? (_EncryptedAttributesSequence = new DicomTableItem(0x04000500u, "Encrypted Attributes Sequence", "EncryptedAttributesSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _EncryptedContentTransferSyntaxUID;
            
            public static DicomTableItem EncryptedContentTransferSyntaxUID {
                get {
                    return _EncryptedContentTransferSyntaxUID ?? (_EncryptedContentTransferSyntaxUID = new DicomTableItem(0x04000510u, "Encrypted Content Transfer Syntax UID", "EncryptedContentTransferSyntaxUID", DicomLib.VR.UI, 1, 1));
                }
            }
            
            private static DicomTableItem _EncryptedContent;
            
            public static DicomTableItem EncryptedContent {
                get {
                    return _EncryptedContent ?? (_EncryptedContent = new DicomTableItem(0x04000520u, "Encrypted Content", "EncryptedContent", DicomLib.VR.OB, 1, -1));
                }
            }
            
            private static DicomTableItem _ModifiedAttributesSequence;
            
            public static DicomTableItem ModifiedAttributesSequence {
                get {
                    return _ModifiedAttributesSequence ?? (_ModifiedAttributesSequence = new DicomTableItem(0x04000550u, "Modified Attributes Sequence", "ModifiedAttributesSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _OriginalAttributesSequence;
            
            public static DicomTableItem OriginalAttributesSequence {
                get {
                    return _OriginalAttributesSequence ?? (_OriginalAttributesSequence = new DicomTableItem(0x04000561u, "Original Attributes Sequence", "OriginalAttributesSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _AttributeModificationDateTime;
            
            public static DicomTableItem AttributeModificationDateTime {
                get {
                    return _AttributeModificationDateTime ?? (_AttributeModificationDateTime = new DicomTableItem(0x04000562u, "Attribute Modification DateTime", "AttributeModificationDateTime", DicomLib.VR.DT, 1, 1));
                }
            }
            
            private static DicomTableItem _ModifyingSystem;
            
            public static DicomTableItem ModifyingSystem {
                get {
                    return _ModifyingSystem ?? (_ModifyingSystem = new DicomTableItem(0x04000563u, "Modifying System", "ModifyingSystem", DicomLib.VR.LO, 1, 1));
                }
            }
            
            private static DicomTableItem _SourceOfPreviousValues;
            
            public static DicomTableItem SourceOfPreviousValues {
                get {
                    return _SourceOfPreviousValues ?? (_SourceOfPreviousValues = new DicomTableItem(0x04000564u, "Source of Previous Values", "SourceOfPreviousValues", DicomLib.VR.LO, 1, 1));
                }
            }
            
            private static DicomTableItem _ReasonForTheAttributeModification;
            
            public static DicomTableItem ReasonForTheAttributeModification {
                get {
                    return _ReasonForTheAttributeModification ?? (_ReasonForTheAttributeModification = new DicomTableItem(0x04000565u, "Reason for the Attribute Modification", "ReasonForTheAttributeModification", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _EscapeTriplet;
            
            public static DicomTableItem EscapeTriplet {
                get {
                    return _EscapeTriplet ?? (_EscapeTriplet = new DicomTableItem(0x10000000u, "Escape Triplet", "EscapeTriplet", DicomLib.VR.US, 3, 3, Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum.HighBit));
                }
            }
            
            private static DicomTableItem _RunLengthTriplet;
            
            public static DicomTableItem RunLengthTriplet {
                get {
                    return _RunLengthTriplet ?? (_RunLengthTriplet = new DicomTableItem(0x10000001u, "Run Length Triplet", "RunLengthTriplet", DicomLib.VR.US, 3, 3, Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum.HighBit));
                }
            }
            
            private static DicomTableItem _HuffmanTableSize;
            
            public static DicomTableItem HuffmanTableSize {
                get {
                    return _HuffmanTableSize ?? (_HuffmanTableSize = new DicomTableItem(0x10000002u, "Huffman Table Size", "HuffmanTableSize", DicomLib.VR.US, 1, 1, Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum.HighBit));
                }
            }
            
            private static DicomTableItem _HuffmanTableTriplet;
            
            public static DicomTableItem HuffmanTableTriplet {
                get {
                    return _HuffmanTableTriplet ?? (_HuffmanTableTriplet = new DicomTableItem(0x10000003u, "Huffman Table Triplet", "HuffmanTableTriplet", DicomLib.VR.US, 3, 3, Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum.HighBit));
                }
            }
            
            private static DicomTableItem _ShiftTableSize;
            
            public static DicomTableItem ShiftTableSize {
                get {
                    return _ShiftTableSize ?? (_ShiftTableSize = new DicomTableItem(0x10000004u, "Shift Table Size", "ShiftTableSize", DicomLib.VR.US, 1, 1, Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum.HighBit));
                }
            }
            
            private static DicomTableItem _ShiftTableTriplet;
            
            public static DicomTableItem ShiftTableTriplet {
                get {
                    return _ShiftTableTriplet ?? (_ShiftTableTriplet = new DicomTableItem(0x10000005u, "Shift Table Triplet", "ShiftTableTriplet", DicomLib.VR.US, 3, 3, Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum.HighBit));
                }
            }
            
            private static DicomTableItem _ZonalMap;
            
            public static DicomTableItem ZonalMap {
                get {
                    return _ZonalMap ?? (_ZonalMap = new DicomTableItem(0x10100000u, "Zonal Map", "ZonalMap", DicomLib.VR.US, 1, -1, Welsario.Dicom.Lib.DicomTableItem.TagMaskEnum.Element));
                }
            }
            
            private static DicomTableItem _NumberOfCopies;
            
            public static DicomTableItem NumberOfCopies {
                get {
                    return _NumberOfCopies ?? (_NumberOfCopies = new DicomTableItem(0x20000010u, "Number of Copies", "NumberOfCopies", DicomLib.VR.IS, 1, 1));
                }
            }
            
            private static DicomTableItem _PrinterConfigurationSequence;
            
            public static DicomTableItem PrinterConfigurationSequence {
                get {
                    return _PrinterConfigurationSequence ?? (_PrinterConfigurationSequence = new DicomTableItem(0x2000001Eu, "Printer Configuration Sequence", "PrinterConfigurationSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _PrintPriority;
            
            public static DicomTableItem PrintPriority {
                get {
                    return _PrintPriority ?? (_PrintPriority = new DicomTableItem(0x20000020u, "Print Priority", "PrintPriority", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _MediumType;
            
            public static DicomTableItem MediumType {
                get {
                    return _MediumType ?? (_MediumType = new DicomTableItem(0x20000030u, "Medium Type", "MediumType", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _FilmDestination;
            
            public static DicomTableItem FilmDestination {
                get {
                    return _FilmDestination ?? (_FilmDestination = new DicomTableItem(0x20000040u, "Film Destination", "FilmDestination", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _FilmSessionLabel;
            
            public static DicomTableItem FilmSessionLabel {
                get {
                    return _FilmSessionLabel ?? (_FilmSessionLabel = new DicomTableItem(0x20000050u, "Film Session Label", "FilmSessionLabel", DicomLib.VR.LO, 1, 1));
                }
            }
            
            private static DicomTableItem _MemoryAllocation;
            
            public static DicomTableItem MemoryAllocation {
                get {
                    return _MemoryAllocation ?? (_MemoryAllocation = new DicomTableItem(0x20000060u, "Memory Allocation", "MemoryAllocation", DicomLib.VR.IS, 1, 1));
                }
            }
            
            private static DicomTableItem _MaximumMemoryAllocation;
            
            public static DicomTableItem MaximumMemoryAllocation {
                get {
                    return _MaximumMemoryAllocation ?? (_MaximumMemoryAllocation = new DicomTableItem(0x20000061u, "Maximum Memory Allocation", "MaximumMemoryAllocation", DicomLib.VR.IS, 1, 1));
                }
            }
            
            private static DicomTableItem _ColorImagePrintingFlag;
            
            public static DicomTableItem ColorImagePrintingFlag {
                get {
                    return _ColorImagePrintingFlag ?? (_ColorImagePrintingFlag = new DicomTableItem(0x20000062u, "Color Image Printing Flag", "ColorImagePrintingFlag", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _CollationFlag;
            
            public static DicomTableItem CollationFlag {
                get {
                    return _CollationFlag ?? (_CollationFlag = new DicomTableItem(0x20000063u, "Collation Flag", "CollationFlag", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _AnnotationFlag;
            
            public static DicomTableItem AnnotationFlag {
                get {
                    return _AnnotationFlag ?? (_AnnotationFlag = new DicomTableItem(0x20000065u, "Annotation Flag", "AnnotationFlag", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _ImageOverlayFlag;
            
            public static DicomTableItem ImageOverlayFlag {
                get {
                    return _ImageOverlayFlag ?? (_ImageOverlayFlag = new DicomTableItem(0x20000067u, "Image Overlay Flag", "ImageOverlayFlag", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _PresentationLUTFlag;
            
            public static DicomTableItem PresentationLUTFlag {
                get {
                    return _PresentationLUTFlag ?? (_PresentationLUTFlag = new DicomTableItem(0x20000069u, "Presentation LUT Flag", "PresentationLUTFlag", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _ImageBoxPresentationLUTFlag;
            
            public static DicomTableItem ImageBoxPresentationLUTFlag {
                get {
                    return _ImageBoxPresentationLUTFlag ?? (_ImageBoxPresentationLUTFlag = new DicomTableItem(0x2000006Au, "Image Box Presentation LUT Flag", "ImageBoxPresentationLUTFlag", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _MemoryBitDepth;
            
            public static DicomTableItem MemoryBitDepth {
                get {
                    return _MemoryBitDepth ?? (_MemoryBitDepth = new DicomTableItem(0x200000A0u, "Memory Bit Depth", "MemoryBitDepth", DicomLib.VR.US, 1, 1));
                }
            }
            
            private static DicomTableItem _PrintingBitDepth;
            
            public static DicomTableItem PrintingBitDepth {
                get {
                    return _PrintingBitDepth ?? (_PrintingBitDepth = new DicomTableItem(0x200000A1u, "Printing Bit Depth", "PrintingBitDepth", DicomLib.VR.US, 1, 1));
                }
            }
            
            private static DicomTableItem _MediaInstalledSequence;
            
            public static DicomTableItem MediaInstalledSequence {
                get {
                    return _MediaInstalledSequence ?? (_MediaInstalledSequence = new DicomTableItem(0x200000A2u, "Media Installed Sequence", "MediaInstalledSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _OtherMediaAvailableSequence;
            
            public static DicomTableItem OtherMediaAvailableSequence {
                get {
                    return _OtherMediaAvailableSequence ?? (_OtherMediaAvailableSequence = new DicomTableItem(0x200000A4u, "Other Media Available Sequence", "OtherMediaAvailableSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _SupportedImageDisplayFormatsSequence;
            
            public static DicomTableItem SupportedImageDisplayFormatsSequence {
                get {
                    return _SupportedImageDisplayFormatsSequence ?? (_SupportedImageDisplayFormatsSequence = new DicomTableItem(0x200000A8u, "Supported Image Display Formats Sequence", "SupportedImageDisplayFormatsSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _ReferencedFilmBoxSequence;
            
            public static DicomTableItem ReferencedFilmBoxSequence {
                get {
                    return _ReferencedFilmBoxSequence ?? (_ReferencedFilmBoxSequence = new DicomTableItem(0x20000500u, "Referenced Film Box Sequence", "ReferencedFilmBoxSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _ReferencedStoredPrintSequence;
            
            public static DicomTableItem ReferencedStoredPrintSequence {
                get {
                    return _ReferencedStoredPrintSequence ?? (_ReferencedStoredPrintSequence = new DicomTableItem(0x20000510u, "Referenced Stored Print Sequence", "ReferencedStoredPrintSequence", DicomLib.VR.SQ, 1, 1));
                }
            }
            
            private static DicomTableItem _ImageDisplayFormat;
            
            public static DicomTableItem ImageDisplayFormat {
                get {
                    return _ImageDisplayFormat ?? (_ImageDisplayFormat = new DicomTableItem(0x20100010u, "Image Display Format", "ImageDisplayFormat", DicomLib.VR.ST, 1, 1));
                }
            }
            
            private static DicomTableItem _AnnotationDisplayFormatID;
            
            public static DicomTableItem AnnotationDisplayFormatID {
                get {
                    return _AnnotationDisplayFormatID ?? (_AnnotationDisplayFormatID = new DicomTableItem(0x20100030u, "Annotation Display Format ID", "AnnotationDisplayFormatID", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _FilmOrientation;
            
            public static DicomTableItem FilmOrientation {
                get {
                    return _FilmOrientation ?? (_FilmOrientation = new DicomTableItem(0x20100040u, "Film Orientation", "FilmOrientation", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _FilmSizeID;
            
            public static DicomTableItem FilmSizeID {
                get {
                    return _FilmSizeID ?? (_FilmSizeID = new DicomTableItem(0x20100050u, "Film Size ID", "FilmSizeID", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _PrinterResolutionID;
            
            public static DicomTableItem PrinterResolutionID {
                get {
                    return _PrinterResolutionID ?? (_PrinterResolutionID = new DicomTableItem(0x20100052u, "Printer Resolution ID", "PrinterResolutionID", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _DefaultPrinterResolutionID;
            
            public static DicomTableItem DefaultPrinterResolutionID {
                get {
                    return _DefaultPrinterResolutionID ?? (_DefaultPrinterResolutionID = new DicomTableItem(0x20100054u, "Default Printer Resolution ID", "DefaultPrinterResolutionID", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _MagnificationType;
            
            public static DicomTableItem MagnificationType {
                get {
                    return _MagnificationType ?? (_MagnificationType = new DicomTableItem(0x20100060u, "Magnification Type", "MagnificationType", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _SmoothingType;
            
            public static DicomTableItem SmoothingType {
                get {
                    return _SmoothingType ?? (_SmoothingType = new DicomTableItem(0x20100080u, "Smoothing Type", "SmoothingType", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _DefaultMagnificationType;
            
            public static DicomTableItem DefaultMagnificationType {
                get {
                    return _DefaultMagnificationType ?? (_DefaultMagnificationType = new DicomTableItem(0x201000A6u, "Default Magnification Type", "DefaultMagnificationType", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _OtherMagnificationTypesAvailable;
            
            public static DicomTableItem OtherMagnificationTypesAvailable {
                get {
                    return _OtherMagnificationTypesAvailable ?? (_OtherMagnificationTypesAvailable = new DicomTableItem(0x201000A7u, "Other Magnification Types Available", "OtherMagnificationTypesAvailable", DicomLib.VR.CS, 1, -1));
                }
            }
            
            private static DicomTableItem _DefaultSmoothingType;
            
            public static DicomTableItem DefaultSmoothingType {
                get {
                    return _DefaultSmoothingType ?? (_DefaultSmoothingType = new DicomTableItem(0x201000A8u, "Default Smoothing Type", "DefaultSmoothingType", DicomLib.VR.CS, 1, 1));
                }
            }
            
            private static DicomTableItem _OtherSmoothingTypesAvailable;
            
            public static DicomTableItem OtherSmoothingTypesAvailable {
                get {
                    return _OtherSmoothingTypesAvailable ?? (_OtherSmoothingTypesAvailable = new DicomTableItem(0x201000A9u, "Other Smoothing Types Available", "OtherSmoothingTypesAvailable", DicomLib.VR.CS, 1, -1));
                }
            }
        }
    }
}
#pragma warning restore 1591
