/*
 * Tests the viewer's start code. The private GetParameters and Main methods and the
 * ParametersFilePath property of Program are reached through reflection, and
 * MainForm.ProcessCommands is given parameter objects directly. The second-copy test creates the
 * named mutex and event that Main uses, so Main hands its arguments on through the file. The
 * folder tests write small DICOM files into a fresh temporary folder, use a Windows Forms
 * synchronization context as the main context, and pump messages until the shared
 * ImageSeriesList.Default fills.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.DicomViewer.Tests
{
    [TestFixture, RequiresSTA]
    public class ProgramTests
    {
        private static Program.CommandParameters GetParameters(params string[] args)
        {
            // GetParameters is private and static, so it is invoked by reflection. The string
            // array is wrapped in an object array so that it arrives as the one params argument
            // instead of being spread out.
            return (Program.CommandParameters)typeof(Program).GetMethod("GetParameters", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        [Test]
        public void GetParameters_ReadsEveryOption()
        {
            // The first element stands for the program path. Options are accepted after '-' or
            // '/', and the folder value is expected back without its quotes and without the
            // trailing backslash.
            var p = GetParameters("viewer.exe", "-all", "/closeImages", "-closeViewer", "/dicomdir:/media/cd/DICOMDIR", "-dicomfolder:\"/data/study\\\"");

            Assert.IsTrue(p.loadAllSeries);
            Assert.IsTrue(p.closeAllImages);
            Assert.IsTrue(p.closeDicomViewer);
            Assert.AreEqual("/media/cd/DICOMDIR", p.startDicomDirPath);
            Assert.AreEqual("/data/study", p.startDicomDirFolder);

            // Option names are matched case by case, and a name without a '-' or '/' prefix is
            // ignored, so neither option is taken here.
            p = GetParameters("viewer.exe", "-ALL", "dicomfolder:/x");
            Assert.IsFalse(p.loadAllSeries);
            Assert.IsNull(p.startDicomDirFolder);
        }

        [Test]
        public void SecondCopy_WritesItsArgumentsToTheFileAndSignalsTheEvent()
        {
            var path = (string)typeof(Program).GetProperty("ParametersFilePath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            bool created;
            // The mutex is named from the executable in the same way as Main's, and the test
            // expects Main to find it already there and act as a second copy.
            using (new Mutex(false, "Mutex_" + Path.GetFileNameWithoutExtension(Application.ExecutablePath), out created))
            using (var ev = new EventWaitHandle(false, EventResetMode.ManualReset, "DicomViewWaitParametersEvent"))
            {
                // The event is named, so it can be shared with other processes; resetting it first
                // keeps an earlier set state from passing the check below.
                ev.Reset();
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

                // A zero timeout only reads the state, so Main must have signalled before it
                // returned.
                Assert.IsTrue(ev.WaitOne(0));
                // The file is expected to hold this test process's command-line arguments, one per
                // line, in the same order.
                CollectionAssert.AreEqual(Environment.GetCommandLineArgs(), File.ReadAllLines(path));
                ev.Reset();
            }
            File.Delete(path);
        }
    }

    [TestFixture, RequiresSTA]
    public class ProcessCommandsTests
    {
        private string folder;

        [SetUp]
        public void SetUp()
        {
            // Each test gets its own folder, so files written by one test are never loaded by
            // another.
            folder = Path.Combine(Path.GetTempPath(), "dicomfolder-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Loading is awaited below by pumping messages, so a Windows Forms context is
            // installed and handed to MultiVoxInstance as the main context.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MultiVoxInstance.MainContext = SynchronizationContext.Current;
            // ImageSeriesList.Default is shared by all tests, so it is emptied before and after
            // each one.
            ImageSeriesList.Default.Clear();
        }

        [TearDown]
        public void TearDown()
        {
            ImageSeriesList.Default.Clear();
            Directory.Delete(folder, true);
        }

        private void WriteImage(string name, int series, int instance)
        {
            // Builds a 2x2, 8-bit MONOCHROME2 image. Its instance UID is unique for each series
            // and instance pair, its series UID and Series Number follow the series argument, and
            // its study UID is the same in every file.
            var ds = new DicomDataSet();
            ds.Add(new DicomElement(0x00080016, DicomLib.VR.UI, DicomLib.SOPClassUID.STORE_SC));
            ds.Add(new DicomElement(0x00080018, DicomLib.VR.UI, "1.2.643.18619941.39.1." + series + "." + instance));
            ds.Add(new DicomElement(0x00080060, DicomLib.VR.CS, "OT"));
            ds.Add(new DicomElement(0x00100010, DicomLib.VR.PN, "Test^Patient"));
            ds.Add(new DicomElement(0x00100020, DicomLib.VR.LO, "P-39"));
            ds.Add(new DicomElement(0x0020000D, DicomLib.VR.UI, "1.2.643.18619941.39.1"));
            ds.Add(new DicomElement(0x0020000E, DicomLib.VR.UI, "1.2.643.18619941.39.1." + series));
            ds.Add(new DicomElement(0x00200011, DicomLib.VR.IS, series));
            ds.Add(new DicomElement(0x00200013, DicomLib.VR.IS, instance));
            var pixels = new MemBuffer(4);
            // The four pixel bytes are copied into the unmanaged buffer that the pixel data
            // container below points at.
            Marshal.Copy(new byte[] { 0, 50, 100, 150 }, 0, pixels.Pointer, 4);
            var pixelModule = new ImagePixelModule { SamplesPerPixel = 1, PhotometricInterpretation = "MONOCHROME2", Rows = 2, Columns = 2, BitsAllocated = 8, BitsStored = 8, HighBit = 7, PixelRepresentation = 0 };
            pixelModule.PixelData = new[] { new DicomDataSet.PixelDataContainer(DicomLib.TransferSyntax.ExplicitVRLittleEndian, pixels, 1) };
            // UpdateDataSet writes the pixel attributes and data into ds before the file is
            // written.
            pixelModule.UpdateDataSet(ds);
            using (var stream = File.Create(Path.Combine(folder, name)))
            using (var writer = new DicomFileWriter(stream))
                writer.Write(ds);
        }

        // A file as the start folder stands for the folder it is in.
        [TestCase(""), TestCase("IM1")]
        public void FolderWithAll_LoadsEverySeriesIntoTheList(string file)
        {
            WriteImage("IM1", 1, 1);
            WriteImage("IM2", 1, 2);
            WriteImage("IM3", 2, 1);

            MainForm.ProcessCommands(new Program.CommandParameters { startDicomDirFolder = Path.Combine(folder, file), loadAllSeries = true });

            // Polls up to 200 times with 50 ms sleeps, about ten seconds, pumping messages each
            // time until two series appear.
            for (int i = 0; i < 200 && ImageSeriesList.Default.Count() < 2; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // IM1 and IM2 both belong to series 1 and IM3 to series 2, so the frame counts sorted
            // in descending order must be 2 and then 1.
            Assert.AreEqual(new[] { 2, 1 }, ImageSeriesList.Default.OrderBy(s => -s.Count).Select(s => s.Count).ToArray());
        }

        [Test]
        public void EmptyFolder_ShowsNoDialog()
        {
            // Without -all a folder with files opens the DICOM directory dialog through the modes,
            // which are not set up here: reaching it would throw.
            MainForm.ProcessCommands(new Program.CommandParameters { startDicomDirFolder = folder });

            // An empty folder adds no series and reaches no dialog.
            Assert.AreEqual(0, ImageSeriesList.Default.Count());
        }
    }
}
