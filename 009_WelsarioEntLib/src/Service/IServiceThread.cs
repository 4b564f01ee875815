/*
 * Contract for a disposable, named worker that owns a thread, a stop-request flag, and Init and
 * Exec steps.
 */
using System;
using System.Threading;

namespace Welsario.EntLib.Service
{
    public interface IServiceThread : IDisposable
    {
        /// <summary>
        /// Имя
        /// </summary>
        string Name { get; }

        Thread WorkThread { get; set; }

        bool StopRequest { get; set; }

        void Init();

        void Exec();
    }
}
