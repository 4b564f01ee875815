using System;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Options of saving image series to the database, handed through IMultiVox.
    /// </summary>
    [Serializable]
    public class SaveSeriesParameters
    {
    }
}
