using System;

namespace Welsario.MultiVox.Base.Progress
{
    /// <summary>
    /// Progress shown while a job runs; disposing the scope ends the display.
    /// </summary>
    public interface IProgressScope : IProgressEx, IDisposable
    {
    }
}
