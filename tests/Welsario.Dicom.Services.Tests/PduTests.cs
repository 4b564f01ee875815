/*
 * Round-trips DIMSE messages and checks what comes out. The association request travels over a
 * loopback TCP connection. Command sets are written to a memory stream, parsed by DicomReader and
 * rebuilt by DicomServParams.FromDataSet. The last test builds a response in memory and checks
 * only how its status is classed.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using NUnit.Framework;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services.Tests
{
    /// <summary>
    /// Encoding and decoding of what goes over the wire: the association request and a DIMSE
    /// command set.
    /// </summary>
    [TestFixture]
    public class PduTests
    {
        [Test]
        public void AssociateRQ_WrittenAndRead_KeepsTitlesContextsAndMaxLength()
        {
            // One presentation context, ID 3, with one abstract syntax and two transfer syntaxes,
            // plus a user-information maximum length of 16384.
            var rq = new AssociateRQPdu("CALLED", "CALLING",
                new[] { new AssociateRQPdu.PresentationContextRQItem(3, "1.2.840.10008.5.1.4.1.1.2", "1.2.840.10008.1.2", "1.2.840.10008.1.2.1") },
                new AssociateRQPdu.DimsePduItem[] { new AssociateRQPdu.UserInfoMaxLenSubItem(16384) });
            AssociateRQPdu read;
            // PDUs are read from network streams only: send it over a loopback connection.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // The listener queues the client's connection, so AcceptTcpClient returns at once
                // on this same thread.
                using (var sender = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port))
                using (var receiver = listener.AcceptTcpClient())
                {
                    rq.Write(sender.GetStream());
                    // ReadPdu returns the base type, so the cast also checks that an association
                    // request arrived.
                    read = (AssociateRQPdu)DimsePdu.ReadPdu(receiver.GetStream(), 5000);
                }
            }
            finally
            {
                // Placed in finally so the port is released even when reading fails.
                listener.Stop();
            }

            // AE titles travel padded with spaces to 16 characters, hence the Trim.
            Assert.AreEqual("CALLED", read.CalledAETitle.Trim());
            Assert.AreEqual("CALLING", read.CallingAETitle.Trim());
            var pc = (AssociateRQPdu.PresentationContextRQItem)read.PresentationContexts.Single();
            Assert.AreEqual(3, pc.ID);
            // UIDs are padded to an even length with a null byte: this one has 25 characters, so
            // it arrives as 26.
            Assert.AreEqual("1.2.840.10008.5.1.4.1.1.2", pc.AbstractSyntaxName.TrimEnd('\0'));
            Assert.AreEqual(2, pc.TransferSyntaxNames.Count);
            Assert.AreEqual(16384, read.UserInfo.OfType<AssociateRQPdu.UserInfoMaxLenSubItem>().Single().MaxLen);
        }

        [Test]
        public void CStoreRQ_CommandSet_WrittenAndRead_GivesSameRequest()
        {
            var ms = new MemoryStream();
            // Message ID 5 with the SOP class and SOP instance UIDs; the command is read back as a
            // plain data set.
            new DicomCStoreRqParams(5, "1.2.840.10008.5.1.4.1.1.2", "1.2.3.4", 0).Write(ms);
            DicomDataSet ds;
            using (var reader = new DicomReader(new MemoryStream(ms.ToArray())))
                ds = reader.ReadDataSet();

            // as gives null if the command maps to another class, which IsNotNull catches.
            var read = DicomServParams.FromDataSet(ds) as DicomCStoreRqParams;

            Assert.IsNotNull(read);
            Assert.AreEqual(5, read.MsgID);
            Assert.AreEqual("1.2.3.4", read.AffectedSOPInstUID);
            Assert.IsTrue(read.HasDataSet);
        }

        [Test]
        public void CMoveRSP_WarningStatus_WrittenAndRead_IsB000AndWarning()
        {
            var rq = new DicomCMoveRqParams(1, "1.2.840.10008.5.1.4.1.2.2.2", 0, "DEST");
            var ms = new MemoryStream();
            new DicomCMoveRspParams(rq, DicomCMoveRspParams.ResponseStatusEnum.Warning, false).Write(ms);
            DicomDataSet ds;
            using (var reader = new DicomReader(new MemoryStream(ms.ToArray())))
                ds = reader.ReadDataSet();

            var read = DicomServParams.FromDataSet(ds) as DicomCMoveRspParams;

            Assert.IsNotNull(read);
            // A warning response is written with status 0xB000 and read back as Warning.
            Assert.AreEqual(0xB000, read.Status);
            Assert.AreEqual(DicomCMoveRspParams.ResponseStatusEnum.Warning, read.ResponseStatus);
            Assert.IsTrue(read.HasWarningStatus);
            Assert.IsFalse(read.HasFailureStatus);
        }

        [Test]
        public void Response_WithProcessingFailureStatus_IsFailure()
        {
            var rq = new DicomCStoreRqParams(5, "1.2.840.10008.5.1.4.1.1.2", "1.2.3.4", 0);
            // No I/O happens here: a processing failure status must make both failure flags true.
            var rsp = new DicomServRspParams(rq, false, new DimseResponseStatuses.ProcessingFailureStatus());

            Assert.IsTrue(rsp.HasFailureStatus);
            Assert.IsTrue(rsp.ResponseStatus.Failure);
        }
    }
}
