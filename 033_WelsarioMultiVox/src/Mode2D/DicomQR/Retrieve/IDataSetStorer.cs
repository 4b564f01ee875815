/*
 * Saves one received DICOM instance, either parsed or as a raw stream, and returns its stored path
 * and UID.
 */
namespace Welsario.MultiVox.Mode2D.DicomQR.Retrieve
{
    using System;
    using System.IO;

    using Welsario.Dicom.Lib;

    public interface IDataSetStorer : IDisposable
    {
        StoreInformation Store(DicomDataSet dicomDataSet);
        StoreInformation Store(string sopClassUID, string sopInstanceUID, string transferSyntax, Stream dataStream);
    }
}
