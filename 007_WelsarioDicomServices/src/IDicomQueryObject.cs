using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Services
{
    /// <summary>
    /// Identifier of a C-FIND request: its keys are sent as the request's data set.
    /// </summary>
    public interface IDicomQueryObject : IDicomSerializable
    {
    }

    /// <summary>
    /// One C-FIND response, read from the data set of a pending response.
    /// </summary>
    public interface IDicomQueryResponseObject : IDicomSerializable
    {
    }

    /// <summary>
    /// Identifier of a C-MOVE or C-GET request: its keys are sent as the request's data set.
    /// </summary>
    public interface IDicomRetrieveObject : IDicomSerializable
    {
    }
}
