/*
 * Report entry whose text is fetched from the RIS by id on every GetContent call. Card, method
 * name and time are set up front by whoever creates it.
 */
using System;
using Welsario.MultiVox.Base.Metadata.Reports.Base;

namespace Welsario.MultiVox.Base.Metadata.Reports.DbRisStorage
{
    internal class DbPlainTextReport: IPlainTextReport
    {
        private readonly Guid reportId;
        public DbPlainTextReport(Guid reportId, string card)
        {
            this.reportId = reportId;
            Card = card;
        }

        public string GetContent()
        {
            // Locking on the type object serializes content fetches across all instances.
            lock(typeof(DbPlainTextReport))
            {
                return RisInstance.ExtendedRis.GetPlainTextReportContent(reportId);
            }
        }

        public string MethodName
        {
            get;
            set;
        }

        public DateTime ReportTime
        {
            get;
            set;
        }

        public string Card
        {
            get;
            private set;
        }
    }
}
