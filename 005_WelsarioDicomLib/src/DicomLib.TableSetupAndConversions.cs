/*
 * Builds the DICOM data dictionary for the library and converts between the text and enum forms of
 * value representations, character sets and modalities. SetupStandardTable fills a caller-supplied
 * DicomTable with command, file-meta, directory, private-group and item-delimiter entries, then
 * stores it in the shared static _standardItems field, so later lookups see whatever that call
 * last stored. ParseVR turns VR codes into VR values. The character-set helpers move between
 * CharacterSets values, DICOM Specific Character Set strings, a ready-made (0008,0005) element and
 * .NET Encoding objects. ToVolapuk rewrites text values of a data set in place and descends into
 * sequences, while the modality helpers map modality codes to display names and fixed GUIDs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Welsario.Framework.TypeExtensions;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Библиотека для работы с DICOM-файлами
    /// </summary>
    public static partial class DicomLib
    {
        #region Построение и инициализация файла.

        #region Формирование DicomTable

            /// <summary>
            /// Метод получения таблицы стандартных DICOM-тегов
            /// </summary>
        private static DicomTable SetupStandardTable(DicomTable dicomTable)
        {
            #region Command Fields

                // Each entry is keyed by a 32-bit tag, with the group in the upper 16 bits and the
                // element in the lower 16. Command fields belong to group 0000, so only the
                // element digits appear: 0x100 is (0000,0100) Command Field. Most entries pass 1,
                // 1 as their last two arguments.
                dicomTable.Add(new DicomTableItem(0x02, "Affected SOP Class UID", DicomLib.VR.UI, 1, 1));
                dicomTable.Add(new DicomTableItem(0x03, "Requested SOP Class UID", DicomLib.VR.UI, 1, 1));
                dicomTable.Add(new DicomTableItem(0x100, "Command Field", DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x110, "Message ID"
                    , DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x120, "Message ID Being Responded To", DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x600, "Move Destination", DicomLib.VR.AE, 1, 1));
                dicomTable.Add(new DicomTableItem(0x700, "Priority", DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x800, "File Data Set Type", DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x900, "Status", DicomLib.VR.US, 1, 1));
                // Offending Element is the first entry here with 1, -1 as its last two arguments.
                // Across this table, -1 appears on attributes that can hold a list of values, in
                // the manner of DICOM value multiplicity 1-n.
                dicomTable.Add(new DicomTableItem(0x901, "Offending Element", DicomLib.VR.AT, 1, -1));
                dicomTable.Add(new DicomTableItem(0x902, "Error Comment", DicomLib.VR.LO, 1, 1));
                dicomTable.Add(new DicomTableItem(0x903, "Error ID", DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x1000, "Affected SOP Instance UID", DicomLib.VR.UI, 1, 1));
                dicomTable.Add(new DicomTableItem(0x1001, "Requested SOP Instance UID", DicomLib.VR.UI, 1, 1));
                dicomTable.Add(new DicomTableItem(0x1002, "Event Type ID", DicomLib.VR.US, 1, 1));
                // Attribute Identifier List holds AT values, which are tags themselves, and it
                // takes the same open-ended 1, -1 bound as Offending Element.
                dicomTable.Add(new DicomTableItem(0x1005, "Attribute Identifier List", DicomLib.VR.AT, 1, -1));
                dicomTable.Add(new DicomTableItem(0x1008, "Action Type ID", DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x1020, "Number of Remaining Sub-operations", DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x1021, "Number of Completed Sub-operations", DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x1022, "Number of Failed Sub-operations", DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x1023, "Number of Warning Sub-operations", DicomLib.VR.US, 1, 1));
                dicomTable.Add(new DicomTableItem(0x1030, "Move Originator Application Entity Title", DicomLib.VR.AE, 1, 1));
                dicomTable.Add(new DicomTableItem(0x1031, "Move Originator Message ID", DicomLib.VR.US, 1, 1));

                #endregion

            #region File Meta Information
                // File meta entries are written with their full group 0002, so 0x00020010 is
                // (0002,0010) Transfer Syntax UID. The OB entries in this block (the version and
                // Private Information) carry the open upper bound -1.
                dicomTable.Add(new DicomTableItem(0x00020001, "File Meta Information Version", DicomLib.VR.OB, 1, -1));
                dicomTable.Add(new DicomTableItem(0x00020002, "Media Storage SOP Class UID", DicomLib.VR.UI, 1, 1));
                dicomTable.Add(new DicomTableItem(0x00020003, "Media Storage SOP Instance UID", DicomLib.VR.UI, 1, 1));
                dicomTable.Add(new DicomTableItem(0x00020010, "Transfer Syntax UID", DicomLib.VR.UI, 1, 1));
                dicomTable.Add(new DicomTableItem(0x00020012, "Implementation Class UID", DicomLib.VR.UI, 1, 1));
                dicomTable.Add(new DicomTableItem(0x00020013, "Implementation Version Name", DicomLib.VR.SH, 1, 1));
                dicomTable.Add(new DicomTableItem(0x00020016, "Source Application Entity Title", DicomLib.VR.AE, 1, 1));
                dicomTable.Add(new DicomTableItem(0x00020100, "Private Information Creator UID", DicomLib.VR.UI, 1, 1));
                dicomTable.Add(new DicomTableItem(0x00020102, "Private Information", DicomLib.VR.OB, 1, -1));

            #endregion

            #region Director Tags

                // Directory entries belong to group 0004. The extra indentation only mirrors the
                // DICOMDIR nesting for the reader; every entry is added to the table in the same
                // flat way.
                dicomTable.Add(new DicomTableItem(0x00041130, "File-set ID", DicomLib.VR.CS, 1, 1));
                    // File-set Descriptor File ID and Referenced File ID are the only entries in
                    // this block with 1, 8. This matches the DICOM rule that a file ID is a path
                    // of up to eight components.
                    dicomTable.Add(new DicomTableItem(0x00041141, "File-set Descriptor File ID", DicomLib.VR.CS, 1, 8));
                    dicomTable.Add(new DicomTableItem(0x00041142, "Specific Character Set of File-set Descriptor File", DicomLib.VR.CS, 1, 1));

                    dicomTable.Add(new DicomTableItem(0x00041200, "Offset of the First Directory Record of the Root Directory Entity", DicomLib.VR.UL, 1, 1));
                    dicomTable.Add(new DicomTableItem(0x00041202, "Offset of the Last Directory Record of the Root Directory Entity", DicomLib.VR.UL, 1, 1));
                    dicomTable.Add(new DicomTableItem(0x00041212, "File-set Consistency Flag", DicomLib.VR.US, 1, 1));
                    // Directory Record Sequence is an SQ entry. The deeper-indented tags after it,
                    // from 0x00041400 on, are the attributes found inside its records, yet they
                    // are added as ordinary entries next to it.
                    dicomTable.Add(new DicomTableItem(0x00041220, "Directory Record Sequence", DicomLib.VR.SQ, 1, 1));
                        dicomTable.Add(new DicomTableItem(0x00041400, "Offset of the Next Directory Record", DicomLib.VR.UL, 1, 1));
                        dicomTable.Add(new DicomTableItem(0x00041410, "Record In-use Flag", DicomLib.VR.US, 1, 1));
                        dicomTable.Add(new DicomTableItem(0x00041420, "Offset of Referenced Lower-Level Directory Entity", DicomLib.VR.UL, 1, 1));
                        dicomTable.Add(new DicomTableItem(0x00041430, "Directory Record Type", DicomLib.VR.CS, 1, 1));
                        dicomTable.Add(new DicomTableItem(0x00041432, "Private Record UID", DicomLib.VR.UI, 1, 1));
                        dicomTable.Add(new DicomTableItem(0x00041500, "Referenced File ID", DicomLib.VR.CS, 1, 8));
                        dicomTable.Add(new DicomTableItem(0x00041504, "MRDR Directory Record Offset", DicomLib.VR.UL, 1, 1));
                        dicomTable.Add(new DicomTableItem(0x00041510, "Referenced SOP Class UID in File", DicomLib.VR.UI, 1, 1));
                        dicomTable.Add(new DicomTableItem(0x00041511, "Referenced SOP Instance UID in File", DicomLib.VR.UI, 1, 1));
                        dicomTable.Add(new DicomTableItem(0x00041512, "Referenced Transfer Syntax UID in File", DicomLib.VR.UI, 1, 1));
                        // This is the only directory record attribute here with an open upper
                        // bound, since a record may reference several related SOP classes.
                        dicomTable.Add(new DicomTableItem(0x0004151A, "ReferencedRelatedGeneralSOPClassUIDInFile", DicomLib.VR.UI, 1, -1));
                        dicomTable.Add(new DicomTableItem(0x00041600, "Number of References", DicomLib.VR.UL, 1, 1));

            #endregion

            #region Volapuk tags

                AddTable3_6_6_1Items(dicomTable);

            #endregion

            #region Multivox tags

                // The private-group entries of groups 6555 and 6557 are appended next, through the
                // helper defined below.
                AddMultiVoxItems(dicomTable);

            #endregion

            #region Unofficial Tags

                // The item and delimitation tags of group FFFE get VR.Undefined. In DICOM encoding
                // these markers carry a tag and a length but no VR field of their own.
                dicomTable.Add(new DicomTableItem(0xFFFEE000, "Item", DicomLib.VR.Undefined, 1, 1));
                dicomTable.Add(new DicomTableItem(0xFFFEE00D, "Item Delimitation Item", DicomLib.VR.Undefined, 1, 1));
                dicomTable.Add(new DicomTableItem(0xFFFEE0DD, "Sequence Delimitation Item", DicomLib.VR.Undefined, 1, 1));

            #endregion
            // The filled table is kept in the shared static field and the same instance is
            // returned. The caller's table and _standardItems are therefore one object, and each
            // new call replaces what the field points to.
            _standardItems = dicomTable;
            return dicomTable;
        }

        /// <summary>
        /// Appends the private-group dictionary entries. Each block opens with LO private-creator
        /// and module-name entries, followed by the data elements of that module. Sequences and
        /// their member attributes sit side by side as flat entries, in the order written here.
        /// </summary>
        private static void AddMultiVoxItems(DicomTable dicomTable)
        {
            // Element 0000 of group 6555 is that group's Group Length, a single UL value.
            dicomTable.Add(new DicomTableItem(0x65550000, "Group Length", DicomLib.VR.UL, 1, 1));
            // Creator and module-name strings come in pairs per block (1000/1001, then 1100/1101),
            // and each of these two modules stores its payload as a single OB element (1002,
            // 1102).
            dicomTable.Add(new DicomTableItem(0x65551000, "MultiVox Private CreatorDescription (6555,1000)", DicomLib.VR.LO, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551001, "MultiVox Module Name = MultiVoxImageModule", DicomLib.VR.LO, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551002, "MultiVoxImageModule.Data", DicomLib.VR.OB, 1, -1));

            dicomTable.Add(new DicomTableItem(0x65551100, "MultiVox Private CreatorDescription (6555,1100)", DicomLib.VR.LO, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551101, "MultiVox Module Name = MultiVoxMultiFrameImageModule", DicomLib.VR.LO, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551102, "MultiVoxMultiFrameImageModule.Data", DicomLib.VR.OB, 1, -1));

            // The three US Field entries pair a list of SS values for the region, a single CS type
            // and an OB payload.
            dicomTable.Add(new DicomTableItem(0x655511F0, "US Field ROI", DicomLib.VR.SS, 1, -1));
            dicomTable.Add(new DicomTableItem(0x655511F1, "US Field Type", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x655511F2, "US Field Data", DicomLib.VR.OB, 1, -1));

            // The creator and module-name entries for the 12xx and 14xx blocks, and the module
            // name at 1601, are listed in group 6557. The data elements that follow them are
            // listed in group 6555, so a lookup has to use the group exactly as written here.
            dicomTable.Add(new DicomTableItem(0x65571200, "MultiVox Private CreatorDescription (6557,1200)", DicomLib.VR.LO, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65571201, "MultiVox Module Name = MvLungNodulesMeasurementModule (6557,1201)", DicomLib.VR.LO, 1, -1));

            // Lung nodule measurements are a sequence plus member attributes. Position is an
            // open-ended FD list, while Volume, EffDiam and the three HU values each take exactly
            // one FD.
            dicomTable.Add(new DicomTableItem(0x65551202, "mv LungNodule3DMeasurements Sequence", DicomLib.VR.SQ, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551203, "mv LungNodule3DMeasurements.Name", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551204, "mv LungNodule3DMeasurements.Comment", DicomLib.VR.LT, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551205, "mv LungNodule3DMeasurements.Location", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551206, "mv LungNodule3DMeasurements.Shape", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551207, "mv LungNodule3DMeasurements.Border", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551208, "mv LungNodule3DMeasurements.Position", DicomLib.VR.FD, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551209, "mv LungNodule3DMeasurements.Volume", DicomLib.VR.FD, 1, 1));
            dicomTable.Add(new DicomTableItem(0x6555120A, "mv LungNodule3DMeasurements.EffDiam", DicomLib.VR.FD, 1, 1));
            dicomTable.Add(new DicomTableItem(0x6555120B, "mv LungNodule3DMeasurements.MinHU", DicomLib.VR.FD, 1, 1));
            dicomTable.Add(new DicomTableItem(0x6555120C, "mv LungNodule3DMeasurements.MaxHU", DicomLib.VR.FD, 1, 1));
            dicomTable.Add(new DicomTableItem(0x6555120D, "mv LungNodule3DMeasurements.AvgHU", DicomLib.VR.FD, 1, 1));

            // Binary segmentation objects store the image-to-metric values and sizes as lists,
            // next to one serialized OB blob per item.
            dicomTable.Add(new DicomTableItem(0x65551222, "mv BinarySegmObjects Sequence", DicomLib.VR.SQ, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551223, "mv BinarySegmObjects.ImageToMetric", DicomLib.VR.FD, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551224, "mv BinarySegmObjects.Size", DicomLib.VR.US, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551225, "mv BinarySegmObjects.SerializedData", DicomLib.VR.OB, 1, -1));

            dicomTable.Add(new DicomTableItem(0x65571400, "MultiVox Private CreatorDescription (6557,1400)", DicomLib.VR.LO, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65571401, "MultiVox Module Name = MvLungNodulesMeasurementModule (6557,1401)", DicomLib.VR.LO, 1, -1));

            // Polyp measurements follow the same layout as the nodule block: an SQ, CS and LT
            // descriptors, then FD vectors for camera and mark geometry with open upper bounds.
            dicomTable.Add(new DicomTableItem(0x65551402, "mv ColoCTMeasurement Polyp Sequence", DicomLib.VR.SQ, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551403, "mv ColoCTMeasurement.Name", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551404, "mv ColoCTMeasurement.Comment", DicomLib.VR.LT, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551405, "mv ColoCTMeasurement.Location", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551406, "mv ColoCTMeasurement.PolypSize", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551407, "mv ColoCTMeasurement.Morphology", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551408, "mv ColoCTMeasurement.Attenuation", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551409, "mv ColoCTMeasurement.CameraPosition", DicomLib.VR.FD, 1, -1));
            dicomTable.Add(new DicomTableItem(0x6555140A, "mv ColoCTMeasurement.CameraTarget", DicomLib.VR.FD, 1, -1));
            dicomTable.Add(new DicomTableItem(0x6555140B, "mv ColoCTMeasurement.CameraUp", DicomLib.VR.FD, 1, -1));
            dicomTable.Add(new DicomTableItem(0x6555140C, "mv ColoCTMeasurement.MarkPosition", DicomLib.VR.FD, 1, -1));
            // CameraPath is the one OF entry in the polyp block; its siblings with open upper
            // bounds use FD.
            dicomTable.Add(new DicomTableItem(0x6555140D, "mv ColoCTMeasurement.CameraPath", DicomLib.VR.OF, 1, -1));
            dicomTable.Add(new DicomTableItem(0x6555140E, "mv ColoCTMeasurement.SourcePathPoints", DicomLib.VR.FD, 1, -1));
            dicomTable.Add(new DicomTableItem(0x6555140F, "mv ColoCTMeasurement.Distance", DicomLib.VR.FD, 1, 1));

            dicomTable.Add(new DicomTableItem(0x65571601, "MultiVox Module Name = MvObjectsStateModule", DicomLib.VR.LO, 1, -1));
            // The object-state sequence carries a single LT name, two CS states and an UT
            // description per object.
            dicomTable.Add(new DicomTableItem(0x65551602, "mv MvObjectInfo Sequence", DicomLib.VR.SQ, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551603, "mv MvObjectInfo.Name", DicomLib.VR.LT, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551604, "mv MvObjectInfo.Anatomical", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551605, "mv MvObjectInfo.VisualizationState", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551606, "mv MvObjectInfo.VisualizationDescription", DicomLib.VR.UT, 1, 1));

            // Unlike the blocks above, this module-name entry sits in group 6555, beside its own
            // data elements.
            dicomTable.Add(new DicomTableItem(0x65551801, "MultiVox Module Name = MvMriCardioContoursModule", DicomLib.VR.LO, 1, -1));
            // Contour vertices are held as two parallel FD lists, one for X and one for Y, rather
            // than as one list of pairs.
            dicomTable.Add(new DicomTableItem(0x65551803, "mv Contour VerticesX", DicomLib.VR.FD, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551804, "mv Contour VerticesY", DicomLib.VR.FD, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65551805, "mv MvMriCardioContour.ContourType", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551806, "mv MvMriCardioContour Sequence", DicomLib.VR.SQ, 1, -1));
            // The two referenced-series entries are sequences bounded to 1, 1, unlike the other
            // sequences in this method, which use 1, -1.
            dicomTable.Add(new DicomTableItem(0x65551807, "Referenced Series Sequence Phase ESV", DicomLib.VR.SQ, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551808, "Referenced Series Sequence Phase EDV", DicomLib.VR.SQ, 1, 1));

            // Point coordinates are three separate single-valued FD elements, one per axis.
            dicomTable.Add(new DicomTableItem(0x65551903, "mv Point X position", DicomLib.VR.FD, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551904, "mv Point Y position", DicomLib.VR.FD, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65551905, "mv Point Z position", DicomLib.VR.FD, 1, 1));

            // The object-contour entries combine UIDs, a CS object type, an LT header and two
            // sequences with open upper bounds.
            dicomTable.Add(new DicomTableItem(0x65552001, "MultiVox Module Name = ObjectContoursModule", DicomLib.VR.LO, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65552003, "mv Object Contour UID", DicomLib.VR.UI, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552004, "mv ContourObject UID", DicomLib.VR.UI, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552005, "mv Vertices sequence", DicomLib.VR.SQ, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65552006, "mv ObjectType", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552007, "mv Contour Header", DicomLib.VR.LT, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552010, "mv Contours sequence", DicomLib.VR.SQ, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65552011, "mv ObjectsInfo sequence", DicomLib.VR.SQ, 1, -1));

            // RECIST items form a sequence of records. Diameters take a single FD, and Item
            // Position is declared as an SQ bounded to 1, 1.
            dicomTable.Add(new DicomTableItem(0x65552104, "mv RecistItems", DicomLib.VR.SQ, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65552105, "mv Recist Item UID", DicomLib.VR.UI, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552106, "mv Recist ItemType", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552107, "mv Recist Item Diameter", DicomLib.VR.FD, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552108, "mv Recist Item Short Diameter", DicomLib.VR.FD, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552109, "mv Recist Item Position", DicomLib.VR.SQ, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552110, "mv Recist Item BodyPart", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552111, "mv Recist Item Comment", DicomLib.VR.LT, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552112, "mv Recist Response", DicomLib.VR.CS, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65552113, "mv Recist Study Comment", DicomLib.VR.LT, 1, 1));

            // The calibration-marker entries reuse the item/UID/position layout of the RECIST
            // block under element numbers 31xx.
            dicomTable.Add(new DicomTableItem(0x65553104, "mv Items", DicomLib.VR.SQ, 1, -1));
            dicomTable.Add(new DicomTableItem(0x65553105, "mv Calibration markers Item UID", DicomLib.VR.UI, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65553109, "mv Calibration marker position", DicomLib.VR.SQ, 1, 1));
            dicomTable.Add(new DicomTableItem(0x65553110, "mv Calibration Coord UID", DicomLib.VR.UI, 1, 1));

            // A single SQ entry, bounded to 1, 1, holds the marker reference snapshot.
            dicomTable.Add(new DicomTableItem(0x65553807, "mv Marker Reference Snapshot", DicomLib.VR.SQ, 1, 1));
        }

        #endregion

        #region ParseVR

        /// <summary>
        /// Парсинг VR
        /// </summary>
        /// <param name="vrString">Строка, представляющая VR</param>
        /// <returns>VR</returns>
        public static VR ParseVR(string vrString)
        {
            #region Exceptions

            // Null is rejected before the length check, so no DicomException is thrown for null
            // input.
            if (vrString == null)
            {
                throw new ArgumentNullException("vrString");
            }

            #endregion
            // Two-character codes are matched byte by byte. Each char is cast to byte; the first
            // byte picks the case and the second picks the member. For example, "SQ" yields 0x53
            // and then 0x51 and returns VR.SQ. The comparison is exact, so lower-case "sq" is not
            // matched and ends in the exception below.
            if (vrString.Length == 2)
            {
                var vr = new[] { (byte)vrString[0], (byte)vrString[1] };

                switch (vr[0])
                {
                    // Every case tests the second byte against the members that share a first
                    // letter. When none fits, break leads to the InvalidVR throw after the switch,
                    // not to Enum.Parse.
                    case 0x41:
                        if (vr[1] == 0x45)
                        {
                            return VR.AE;
                        }

                        if (vr[1] == 0x53)
                        {
                            return VR.AS;
                        }

                        if (vr[1] == 0x54)
                        {
                            return VR.AT;
                        }

                        break;

                    case 0x43:
                        if (vr[1] == 0x53)
                        {
                            return VR.CS;
                        }

                        break;

                    case 0x44:
                        if (vr[1] == 0x41)
                        {
                            return VR.DA;
                        }

                        if (vr[1] == 0x53)
                        {
                            return VR.DS;
                        }

                        if (vr[1] == 0x54)
                        {
                            return VR.DT;
                        }

                        break;

                    case 0x46:
                        if (vr[1] == 0x44)
                        {
                            return VR.FD;
                        }

                        if (vr[1] == 0x4C)
                        {
                            return VR.FL;
                        }

                        break;

                    case 0x49:
                        if (vr[1] == 0x53)
                        {
                            return VR.IS;
                        }

                        break;

                    case 0x4C:
                        if (vr[1] == 0x4F)
                        {
                            return VR.LO;
                        }

                        if (vr[1] == 0x54)
                        {
                            return VR.LT;
                        }

                        break;

                    case 0x4F:
                        if (vr[1] == 0x42)
                        {
                            return VR.OB;
                        }

                        if (vr[1] == 0x46)
                        {
                            return VR.OF;
                        }

                        if (vr[1] == 0x57)
                        {
                            return VR.OW;
                        }

                        if (vr[1] == 0x44)
                        {
                            return VR.OD;
                        }

                        break;

                    case 0x50:
                        if (vr[1] == 0x4E)
                        {
                            return VR.PN;
                        }

                        break;

                    case 0x53:
                        if (vr[1] == 0x48)
                        {
                            return VR.SH;
                        }

                        if (vr[1] == 0x4C)
                        {
                            return VR.SL;
                        }

                        if (vr[1] == 0x51)
                        {
                            return VR.SQ;
                        }

                        if (vr[1] == 0x53)
                        {
                            return VR.SS;
                        }

                        if (vr[1] == 0x54)
                        {
                            return VR.ST;
                        }

                        break;

                    case 0x54:
                        if (vr[1] == 0x4D)
                        {
                            return VR.TM;
                        }

                        break;

                    // Codes beginning with U have the most alternatives: UI, UL, UN, US, UT, UC
                    // and UR.
                    case 0x55:
                        if (vr[1] == 0x49)
                        {
                            return VR.UI;
                        }

                        if (vr[1] == 0x4C)
                        {
                            return VR.UL;
                        }

                        if (vr[1] == 0x4E)
                        {
                            return VR.UN;
                        }

                        if (vr[1] == 0x53)
                        {
                            return VR.US;
                        }

                        if (vr[1] == 0x54)
                        {
                            return VR.UT;
                        }

                        if (vr[1] == 0x43)
                        {
                            return VR.UC;
                        }

                        if (vr[1] == 0x52)
                        {
                            return VR.UR;
                        }

                        break;
                }

                // Any two-character string without a matching pair, such as "XX" or "ae", is
                // rejected here as InvalidVR and never reaches Enum.Parse.
                throw new DicomException(DicomExceptionType.InvalidVR, vrString);
            }
            // Strings of any other length go to Enum.Parse against the VR member names, so longer
            // names such as "Undefined" can still parse. An empty string or an unknown name makes
            // Enum.Parse throw, and that exception is replaced by the same InvalidVR
            // DicomException.
            try
            {
                return (VR)Enum.Parse(typeof (VR), vrString);
            }
            catch (Exception)
            {
                throw new DicomException(DicomExceptionType.InvalidVR, vrString);
            }
        }

        #endregion ParseVR

        #region GetEncoding

        /// <summary>
        /// Получить строку кодировки символов по перечислению поддерживаемых кодировок символов
        /// </summary>
        /// <param name="encodingCode">Поддерживаемая кодировка</param>
        /// <returns>Строка, представляющая данную кодировку</returns>
        public static string GetEncodingString(CharacterSets encodingCode) 
        {
            // NotSet shares the ISO_IR 100 branch, so a missing character set is reported as
            // "ISO_IR 100". Each ISO member maps to the DICOM defined term, with a space after
            // ISO_IR.
            switch(encodingCode)
            {
                case CharacterSets.NotSet:
                case CharacterSets.ISO_IR_100:						return "ISO_IR 100";
                case CharacterSets.ISO_IR_101:                      return "ISO_IR 101";
                case CharacterSets.ISO_IR_109:                      return "ISO_IR 109";
                case CharacterSets.ISO_IR_110:                      return "ISO_IR 110";
                case CharacterSets.ISO_IR_144:                      return "ISO_IR 144";
                case CharacterSets.ISO_IR_127:                      return "ISO_IR 127";
                case CharacterSets.ISO_IR_126:                      return "ISO_IR 126";
                case CharacterSets.ISO_IR_138:                      return "ISO_IR 138";
                case CharacterSets.ISO_IR_148:                      return "ISO_IR 148";
                case CharacterSets.ISO_IR_192:						return "ISO_IR 192";
                // WindowsCyrillic maps to "CP1251", one of the aliases GetEncodingCode accepts, so
                // this value survives a round trip. NotSet does not survive a round trip: it comes
                // back as ISO_IR_100.
                case CharacterSets.WindowsCyrillic:                 return "CP1251";
            }

            // This line is reached only by values with no case above, such as an integer cast to
            // CharacterSets that names no listed member.
            throw new ArgumentException(String.Format("Can't convert value EncodingCodes.{0} to string.", encodingCode), "encodingCode");
        }

        /// <summary>
        /// Получить кодировку по строке кодировки символов
        /// </summary>
        /// <param name="charCode">Строка-описание кодировки</param>
        /// <returns>Кодировка</returns>
        public static CharacterSets GetEncodingCode(string charCode)
        {
            // The single string is wrapped in a one-element array, so both overloads share the
            // same checks and normalisation.
            return GetEncodingCode(new[] {charCode});
        }

        /// <summary>
        /// Получить кодировку по массиву строк кодировок символов
        /// </summary>
        public static CharacterSets GetEncodingCode(string[]charCodes)
        {
            #region Exceptions

            // A null array and an empty array each throw before any entry is read; the message
            // text is the failed condition itself.
            if (charCodes == null)
            {
                throw new ArgumentNullException("charCodes == null");
            }

            if (charCodes.Length == 0)
            {
                throw new ArgumentException("charCodes.Length == 0");
            }

            #endregion

            // Only the first entry is read, and any further values in the array are ignored. A
            // null first entry is not checked, so Trim throws a NullReferenceException.
            string charCode = charCodes[0];
            // Normalisation trims the string, upper-cases it and splits it on space, hyphen and
            // underscore, dropping empty pieces. For example, " iso-ir-192 " becomes ISO, IR, 192.
            string[] charCodeParts = charCode.Trim().ToUpper().Split(new[] {' ', '-', '_'}, StringSplitOptions.RemoveEmptyEntries);
            // A blank string, or one made only of separators, leaves no parts and yields NotSet
            // rather than an exception.
            if (charCodeParts.Length == 0)
            {
                return CharacterSets.NotSet;
            }

            // Exactly three parts ISO, IR, n are rebuilt into the canonical "ISO_IR n". Any other
            // input keeps the raw text exactly as passed, before trimming or upper-casing, and the
            // switch compares that raw text.
            if (charCodeParts.Length == 3 && charCodeParts[0] == "ISO" && charCodeParts[1] == "IR")
            {
                charCode = String.Format("ISO_IR {0}", charCodeParts[2]);
            }
            // An unknown number such as "ISO_IR 999", or a four-part value such as "ISO 2022 IR
            // 100" that stays raw, falls to the default and returns NotSet.
            switch (charCode)
            {
                case "ISO_IR 100":               return CharacterSets.ISO_IR_100;
                case "ISO_IR 101":               return CharacterSets.ISO_IR_101;
                case "ISO_IR 109":               return CharacterSets.ISO_IR_109;
                case "ISO_IR 110":               return CharacterSets.ISO_IR_110;
                case "ISO_IR 144":               return CharacterSets.ISO_IR_144;
                case "ISO_IR 127":               return CharacterSets.ISO_IR_127;
                case "ISO_IR 126":               return CharacterSets.ISO_IR_126;
                case "ISO_IR 138":               return CharacterSets.ISO_IR_138;
                case "ISO_IR 148":               return CharacterSets.ISO_IR_148;
                case "ISO_IR 192":               return CharacterSets.ISO_IR_192;
                // These aliases are compared against the raw string, so case and separators must
                // match exactly. "CP1251" matches, but "cp1251" and "WINDOWS-1251" give two or
                // fewer parts, stay raw and return NotSet.
                case "windows-1251":
                case "WIN 1251":
                case "CP1251":
                    return CharacterSets.WindowsCyrillic;
                default:
                    return CharacterSets.NotSet;
            }
        }

        /// <summary>
        /// Получаем DicomElement тег  набора символов по кодировке символов
        /// </summary>
        /// <param name="encodingCode">Значение кодировки</param>
        /// <returns>Возвращаемый тег</returns>
        public static DicomElement GetCharSetElement(CharacterSets encodingCode)
        {
            // Builds the (0008,0005) Specific Character Set element as CS with one value. NotSet
            // produces "ISO_IR 100", and an unmapped value throws the ArgumentException from
            // GetEncodingString.
            return new DicomElement(0x00080005u, DicomLib.VR.CS, new[] { GetEncodingString(encodingCode) });
        }

        /// <summary>
        /// Получить кодировку по строке
        /// </summary>
        /// <param name="encodingCode">Код типа кодировки</param>
        /// <returns>Кодировка</returns>
        public static System.Text.Encoding GetEncoding(CharacterSets encodingCode)
        {
            // NotSet, ISO_IR_100 and WindowsCyrillic all return code page 1251, and ISO_IR_192
            // returns UTF-8. Only the other members go through the name lookup below.
            switch (encodingCode)
            {
                case CharacterSets.NotSet:
                case CharacterSets.ISO_IR_100:
                case CharacterSets.WindowsCyrillic:
                    return Encoding.GetEncoding(1251);
                case CharacterSets.ISO_IR_192:
                    return Encoding.UTF8;
                default:
                break;
            }
            try
            {
                // The DICOM term is turned into a .NET encoding name. "ISO_IR 144" splits into
                // ISO, IR, 144, is joined as "ISO-IR-144" and lower-cased to "iso-ir-144", which
                // Encoding.GetEncoding then resolves.
                string[] encodingCodeNames = GetEncodingString(encodingCode).Split(new[] {' ', '-', '_'});
                return Encoding.GetEncoding(String.Join("-", encodingCodeNames).ToLower());
            }
            catch
            {
                // Any failure in the lookup ends here, whether the runtime does not know the name
                // or GetEncodingString throws. The result is then the encoding named "iso-ir-100"
                // instead of an exception.
                return Encoding.GetEncoding("iso-ir-100");
            }
        }

        #endregion
        
        /// <summary>
        /// Walks a data set and replaces the value of each text element with the result of
        /// StringHelper.ToVolapuk. The elements are changed in place and the same data set object
        /// is returned. Sequences are handled by recursion, so nested items at any depth are
        /// converted too.
        /// </summary>
        public static DicomDataSet ToVolapuk(DicomDataSet dataset)
        {

            foreach (var element in dataset)
            {
                // Elements with null Data are skipped and left untouched, including SQ elements
                // with no items.
                if (element.Data != null)
                {
                    // SQ data is cast to DicomDataSet[] and each item is converted recursively.
                    // The recursive return value is not needed because the items change in place.
                    // An SQ element whose Data has another type throws InvalidCastException.
                    if (element.VR == VR.SQ)
                    {
                        foreach (var item in (DicomDataSet[])element.Data)
                        {
                            ToVolapuk(item);
                        }
                    }
                    else
                    {
                        // IsTextVR decides which elements are rewritten; elements with binary or
                        // numeric VRs keep their data as is.
                        if (IsTextVR(element.VR))
                        {
                            // A multi-valued string[] is converted value by value into a new array
                            // of the same length in the same order, which then replaces the old
                            // one. Any other Data is cast to a single string, so a value that is
                            // neither string[] nor string throws InvalidCastException.
                            if (element.Data is string[])
                            {
                                var datas = (string[]) element.Data;
                                var results = new string[datas.Length];
                                var i = 0;
                                foreach (var data in datas)
                                {
                                    results[i] = StringHelper.ToVolapuk(data, -1);
                                    i++;
                                }
                                element.Data = results;
                            } else
                            
                            element.Data = StringHelper.ToVolapuk((string)element.Data, -1);
                        }
                    }
                }
            }
            // The caller gets back the very instance it passed in, already modified.
            return dataset;
        }

        #endregion

        /// <summary>
        /// Parses the code into Modality with EnumExtensions.TryParse and returns a fixed display
        /// name for the twelve listed members, some in Russian and some in English. Unparsable
        /// codes return the input unchanged.
        /// </summary>
        public static string ToModalityName(string modalityCode) {
            Modality modalityEnum;
            if (EnumExtensions.TryParse(modalityCode, true, out modalityEnum)) {
                switch (modalityEnum) {
                    case Modality.CR:
                        return "Компьютерная радиография";
                    case Modality.CT:
                        return "Компьютерная томография";
                    case Modality.DX:
                        return "Digital Radiography";
                    case Modality.IO:
                        return "Intra-Oral Radiography";
                    case Modality.MG:
                        return "Маммография";
                    case Modality.MR:
                        return "Магнитно-резонансная томография";
                    case Modality.OT:
                        return "Другая";
                    case Modality.PT:
                        return "Positron emission tomography (PET)";
                    case Modality.PX:
                        return "Panoramic X-Ray";
                    case Modality.RF:
                        return "Флюороскопия";
                    case Modality.RG:
                        return "Radiographic imaging (conventional film/screen)";
                    case Modality.XA:
                        return "Ангиография";
                    // A parsed member without a case of its own returns the caller's original
                    // string rather than the enum's name.
                    default:
                        return modalityCode;
                }
            }
            return modalityCode;
        }

        /// <summary>
        /// Each of the twelve listed modalities maps to one constant GUID, so the same code always
        /// yields the same identifier across calls.
        /// </summary>
        public static Guid ToModalityUID(string modalityCode) {
            Modality modalityEnum;
            if (EnumExtensions.TryParse(modalityCode, true, out modalityEnum)) {
                switch (modalityEnum) {
                    case Modality.CR:
                        return new Guid("1aa138a8-2153-4989-9e96-1a0556eddf17");
                    case Modality.CT:
                        return new Guid("1deaf593-5a63-452f-a208-099914c58d55");
                    case Modality.DX:
                        return new Guid("27b38eb4-1902-4032-aca3-29e76bb2d046");
                    case Modality.IO:
                        return new Guid("9625d937-c444-403f-89f6-e1f8f652cd08");
                    case Modality.MG:
                        return new Guid("f3d49f57-6dba-471c-9494-5e80353fc4b5");
                    case Modality.MR:
                        return new Guid("07386460-94b3-4520-a690-950eadb18765");
                    case Modality.OT:
                        return new Guid("df9d645b-269a-49c3-8531-145703a3d9c7");
                    case Modality.PT:
                        return new Guid("76be494b-4298-41fe-b9ae-44693c4f2762");
                    case Modality.PX:
                        return new Guid("1f4e32c9-841c-4147-bba0-971f94a32b49");
                    case Modality.RF:
                        return new Guid("edb25d26-524d-4ffe-b44e-71e77c3c12c1");
                    case Modality.RG:
                        return new Guid("f40c7610-705e-4210-8f6e-5a5cd867770e");
                    case Modality.XA:
                        return new Guid("e8db1e58-895e-4929-bcb0-12c3537fd36e");
                }
            }
            // Unparsable codes and parsed members without a case get a fresh random Guid. Two
            // calls with the same unknown code therefore return different values, and the results
            // cannot be compared or stored as a stable key.
            return Guid.NewGuid();
        }
    }
}
