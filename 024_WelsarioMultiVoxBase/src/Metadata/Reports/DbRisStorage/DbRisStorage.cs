/*
 * Lists plain-text reports for a study by resolving its exam and asking the RIS for that exam's
 * reports.
 */
using System;
using System.Collections.Generic;
using Welsario.MultiVox.Base.Metadata.ExamResolve.Base;
using Welsario.MultiVox.Base.Metadata.Reports.Base;

namespace Welsario.MultiVox.Base.Metadata.Reports.DbRisStorage
{
    internal class DbRisStorage: IReportsStorage
    {
        private readonly IExamResolver examResolver;
        public DbRisStorage(IExamResolver examResolver)
        {
            this.examResolver = examResolver;
        }

        /// <summary>
        /// An iterator: nothing runs until enumeration, and each enumeration repeats the exam
        /// lookup and the RIS query. A missing exam or missing card info gives an empty sequence.
        /// </summary>
        public IEnumerable<IReport> GetReports(string studyInstanceUID)
        {
            var exam = examResolver.ResolveExam(studyInstanceUID);
            if(exam != null && exam.CurrentCardInfo != null)
            {
                var reports = RisInstance.ExtendedRis.GetPlainTextReports(exam.Guid);
                foreach(var report in reports)
                {
                    // All reports share the exam's card text.
                    yield return new DbPlainTextReport(report.Id, exam.CurrentCardInfo.ToString())
                    {
                        MethodName = report.MethodName,
                        ReportTime = report.DateTime
                    };
                }
            }
        }
    }
}
