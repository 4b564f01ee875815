/*
 * Exposes a read-only sequence of context objects held by an implementer.
 */
using System.Collections.Generic;

namespace Welsario.EntLib.Logging
{
    /// <summary>
    /// Содержит контексты
    /// </summary>
    public interface IGenomeContextHolder
    {
        IEnumerable<object> Contexts { get; }
    }
}
