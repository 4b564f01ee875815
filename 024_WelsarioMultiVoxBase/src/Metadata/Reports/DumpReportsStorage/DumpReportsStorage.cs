/*
 * Report storage that returns an empty array, never null, for any study UID.
 */
using System.Collections.Generic;
using Welsario.MultiVox.Base.Metadata.Reports.Base;

namespace Welsario.MultiVox.Base.Metadata.Reports.DumpReportsStorage
{
    internal class DumpReportsStorage: IReportsStorage
    {
        public IEnumerable<IReport> GetReports(string studyInstanceUID)
        {
            return new IReport[0];
        }
    }
}
