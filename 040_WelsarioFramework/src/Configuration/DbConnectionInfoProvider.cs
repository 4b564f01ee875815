/*
 * Holds a delegate that callers invoke to obtain connection info, so the info is produced only
 * when it is asked for.
 */
using System;

namespace Welsario.Framework.Configuration
{
    public class DbConnectionInfoProvider : IDbConnectionInfoProvider
    {
        public DbConnectionInfoProvider(Func<IDbConnectionInfo> connectionInfoFunc)
        {
            GetConnectionInfo = connectionInfoFunc;
        }

        public Func<IDbConnectionInfo> GetConnectionInfo { get; private set; }
    }
}
