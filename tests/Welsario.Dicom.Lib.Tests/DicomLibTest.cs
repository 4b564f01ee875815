/*
 * Checks DicomLib's static lookups (VR codes, character-set names, and SOP class UID to IOD type),
 * attribute-driven copying between objects and a DicomDataSet, overlay discovery across repeating
 * groups, XML serialisation round trips, replacement through the dataset indexer, newly created
 * IODs and modules, and expansion of segmented palette lookup tables. Each test builds its own
 * dataset, so the tests share no state.
 */
using System;
using System.Linq;
using NUnit.Framework;
using Welsario.Dicom.Lib.Modules;
using Welsario.Dicom.Lib.Modules.ObjectsStateManager;
using Welsario.Dicom.Lib.Serializers.Xml;

namespace Welsario.Dicom.Lib.Tests
{
	[TestFixture]
	public class DicomLibTest
	{
		[TestCase("PN", DicomLib.VR.PN)]
		[TestCase("UC", DicomLib.VR.UC)]
		[TestCase("OBorOW", DicomLib.VR.OBorOW)]
		public void ParseVRReadsTheCode(string code, DicomLib.VR expected)
		{
			// OBorOW is parsed as a single VR name of its own, not as a choice between two codes.
			Assert.AreEqual(expected, DicomLib.ParseVR(code));
		}

		[TestCase("ZZ")]
		[TestCase("pn")]
		public void ParseVRRefusesUnknownCodes(string code)
		{
			// The lowercase "pn" case shows that parsing is case-sensitive, and refusals carry the
			// InvalidVR type.
			var ex = Assert.Throws<DicomException>(() => DicomLib.ParseVR(code));
			Assert.AreEqual(DicomExceptionType.InvalidVR, ex.Type);
		}

		[TestCase(" iso-ir-144 ", DicomLib.CharacterSets.ISO_IR_144)]
		[TestCase("ISO_IR 192", DicomLib.CharacterSets.ISO_IR_192)]
		[TestCase("CP1251", DicomLib.CharacterSets.WindowsCyrillic)]
		[TestCase("cp1251", DicomLib.CharacterSets.NotSet)]
		[TestCase("", DicomLib.CharacterSets.NotSet)]
		public void CharacterSetNamesAreNormalised(string name, DicomLib.CharacterSets expected)
		{
			// The second name is the same in every case, so the expected results differ only by
			// the first. These cases show that ISO names are trimmed and matched regardless of
			// case and separator, that "CP1251" is matched only in upper case, and that an empty
			// first name gives NotSet.
			Assert.AreEqual(expected, DicomLib.GetEncodingCode(new[] { name, "ISO 2022 IR 6" }));
		}

		[Test]
		public void CyrillicCharacterSetDecodesText()
		{
			// "Иван" in ISO 8859-5 (ISO_IR 144).
			var bytes = new byte[] { 0xB8, 0xD2, 0xD0, 0xDD };
			// GetEncodingCode also accepts a single name, and its result feeds GetEncoding to
			// obtain a .NET Encoding.
			Assert.AreEqual("Иван", DicomLib.GetEncoding(DicomLib.GetEncodingCode("ISO_IR 144")).GetString(bytes));
		}

		[TestCase(DicomLib.SOPClassUID.STORE_DXR_PRES, typeof(DXImagePresentationIOD))]
		[TestCase(DicomLib.SOPClassUID.STORE_DXR_PROC, typeof(DXImageProcessingIOD))]
		[TestCase(DicomLib.SOPClassUID.STORE_DMX_PRES, typeof(MGImagePresentationIOD))]
		[TestCase(DicomLib.SOPClassUID.STORE_DMX_PROC, typeof(MGImageProcessingIOD))]
		[TestCase(DicomLib.SOPClassUID.STORE_DOX_PRES, typeof(IOImagePresentationIOD))]
		[TestCase(DicomLib.SOPClassUID.STORE_DOX_PROC, typeof(IOImageProcessingIOD))]
		public void IODClassIsFoundBySOPClassUID(string sopClassUID, Type expected)
		{
			// Presentation and processing variants of DX, mammography and intraoral storage map to
			// separate IOD types.
			Assert.AreEqual(expected, DicomIOD.GetIODTypeFromSopClassUID(sopClassUID));
		}

		public class StatusWithPrivateSetter
		{
			public StatusWithPrivateSetter(int status) { Status = status; }

			/// <summary>
			/// Status has only a private setter, which the attribute code has to get around when
			/// reading and writing the property.
			/// </summary>
			[DicomElement(0x00000900, DicomLib.VR.US, DicomLib.ReqType.Type1)]
			public int Status { get; private set; }

			[DicomElement(0x00000902, DicomLib.VR.LO, DicomLib.ReqType.Type3)]
			public string ErrorComment { get; set; }
		}

		[Test]
		public void PropertyWithoutPublicSetterIsWrittenAfterTheTypeWasRead()
		{
			var status = new StatusWithPrivateSetter(0xA700);
			// Reading from an empty dataset comes first, and the assertion shows that Status keeps
			// 0xA700 and is still written out afterwards.
			DicomElementAttribute.SetFromDicomElements(new DicomDataSet(), status);

			var ds = new DicomDataSet();
			DicomElementAttribute.UpdateDataSet(ds, status);

			Assert.AreEqual(0xA700, ds.GetData(0x00000900));
		}

		/// <summary>
		/// The element number is ORed into the group shifted left by 16. For example, group 0x6002
		/// with 0x0102 gives 0x60020102, the bit position. The overlay is 2 rows by 4 columns at 1
		/// bit each, so 8 bits fit in the two OW bytes.
		/// </summary>
		static void AddOverlay(DicomDataSet ds, uint group, int bitPosition)
		{
			ds.Add(new DicomElement(group << 16 | 0x0010, DicomLib.VR.US, 2));
			ds.Add(new DicomElement(group << 16 | 0x0011, DicomLib.VR.US, 4));
			ds.Add(new DicomElement(group << 16 | 0x0040, DicomLib.VR.CS, "G"));
			ds.Add(new DicomElement(group << 16 | 0x0050, DicomLib.VR.SS, new int[] { 1, 1 }));
			ds.Add(new DicomElement(group << 16 | 0x0100, DicomLib.VR.US, 1));
			ds.Add(new DicomElement(group << 16 | 0x0102, DicomLib.VR.US, bitPosition));
			ds.Add(new DicomElement(group << 16 | 0x3000, DicomLib.VR.OW, new byte[] { 0x21, 0x00 }));
		}

		[Test]
		public void OverlaysInTheEvenRepeatingGroupsAreAllFound()
		{
			var ds = new DicomDataSet();
			AddOverlay(ds, 0x6000, 0);
			AddOverlay(ds, 0x6002, 3);

			// Overlays come back in group order, so the second one is the 0x6002 group with bit
			// position 3.
			var overlays = OverlayPlaneModule.GetOverlayPlaneModules(ds).ToList();

			Assert.AreEqual(2, overlays.Count);
			Assert.AreEqual(3, overlays[1].OverlayBitPosition);
		}

		[Test]
		public void XmlWithAnElementWithoutValueIsReadBack()
		{
			var ds = new DicomDataSet();
			// This element has no value. After the round trip it must still be counted and must
			// read back as null.
			ds.Add(new DicomElement(0x00180050, DicomLib.VR.DS));
			ds.Add(new DicomElement(0x00181050, DicomLib.VR.DS, 0.5));
			var serializer = new DicomDataSetXmlSerializer();

			var read = serializer.Deserialize(serializer.Serialize(ds));

			Assert.AreEqual(2, read.Count);
			Assert.IsNull(read.GetData(0x00180050));
			Assert.AreEqual(0.5, read.GetData(0x00181050));
		}

		[Test]
		public void ElementOfTheSameTagReplacesTheOneAtItsIndex()
		{
			var ds = new DicomDataSet();
			ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Old^Name"));
			ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "ID1"));
			var replacement = new DicomElement(0x00100010, DicomLib.VR.PN, "New^Name");

			// Assigning an element with the same tag through the indexer replaces it in place, so
			// the count stays at 2.
			ds[0] = replacement;

			Assert.AreEqual(2, ds.Count);
			Assert.AreSame(replacement, ds[0]);
		}

		[TestCase(typeof(SCMultiFrameSingleBitImageIOD), "1.2.840.10008.5.1.4.1.1.7.1")]
		[TestCase(typeof(SCMultiFrameGrayscaleByteImageIOD), "1.2.840.10008.5.1.4.1.1.7.2")]
		public void NewMultiFrameSecondaryCaptureIsWrittenWithItsSOPClass(Type iodType, string sopClassUID)
		{
			// A new IOD from its default constructor must already write its SOP Class UID
			// (0008,0016).
			var iod = (DicomIOD)Activator.CreateInstance(iodType);

			Assert.AreEqual(sopClassUID, iod.ToDataSet(false).GetData(0x00080016));
		}

		[Test]
		public void NewObjectsStateModuleIsValidAndWritesItsName()
		{
			var module = new MvObjectsStateModule { BinarySegmObjects = new MvBinarySegmObjectData[0], ObjectInfos = new MvObjectInfo[0] };

			// A null result from TryValidate is read here as meaning no validation error.
			Assert.IsNull(module.TryValidate());
			var name = module.ToDataSet(false, false).GetData(DicomTag.ModuleName);
			// GetData may return a single string or a string array, so the first value is taken
			// from an array.
			Assert.AreEqual("MvObjectsStateModule", name is string[] ? ((string[])name)[0] : name);
		}

		[Test]
		public void SegmentedLookupTableRampFallsTowardALowerValue()
		{
			var ds = new DicomDataSet();
			// The red palette descriptor gives 4 entries, a first mapped value of 0, and 16 bits
			// per entry.
			ds.Add(new DicomElement(0x00281101, DicomLib.VR.US, new[] { 4, 0, 16 }));
			// One discrete value 0xC000, then a linear segment of 3 entries down to 0.
			ds.Add(new DicomElement(0x00281221, DicomLib.VR.OW, new byte[] { 0, 0, 1, 0, 0x00, 0xC0, 1, 0, 3, 0, 0, 0 }));

			// The result keeps the high byte of each 16-bit entry, so 0xC000 gives 192. The ramp's
			// first entry repeats 192, then falls by 64 per entry to 128 and 64. With only 4
			// entries, the end value 0 is never reached.
			byte[] table = ds.GetSegmentedColorLookupTableData(0, 0);

			CollectionAssert.AreEqual(new byte[] { 192, 192, 128, 64 }, table.Take(4).ToArray());
		}
	}
}
