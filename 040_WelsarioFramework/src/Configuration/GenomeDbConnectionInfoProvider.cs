/*
 * Uses the same delegate-holding pattern as DbConnectionInfoProvider, typed for genome connection
 * info; callers invoke the delegate themselves.
 */
using System;

namespace Welsario.Framework.Configuration
{
    public class GenomeDbConnectionInfoProvider : IGenomeDbConnectionInfoProvider
    {
        public GenomeDbConnectionInfoProvider(Func<IGenomeDbConnectionInfo> connectionInfoFunc)
        {
            GetConnectionInfo = connectionInfoFunc;
        }

        public Func<IGenomeDbConnectionInfo> GetConnectionInfo { get; private set; }
    }
}
