using System;

namespace Welsario.MultiVox.Base.LocalDB
{
    public static partial class Storage
    {
        /// <summary>
        /// An open session on the local database, handed to several Storage calls in a row;
        /// disposing it closes the session.
        /// </summary>
        public interface IContext : IDisposable
        {
        }
    }
}
