using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Welsario.MultiVox.Base.Metadata.Reports.Base
{
    /// <summary>
    /// Простой текстовый отчет.
    /// </summary>
    public interface IPlainTextReport : IReport
    {
        /// <summary>
        /// Returns the whole text body of the report.
        /// </summary>
        string GetContent();
    }

    /// <summary>
    /// Информация об отчете.
    /// </summary>
    public interface IReport
    {
        string Card { get; }
        DateTime ReportTime { get;  }
        string MethodName { get; }
    }

    /// <summary>
    /// Обертка над базой данных со всеми отчетами.
    /// </summary>
    public interface IReportsStorage
    {
        /// <summary>
        /// Returns every stored report for one study, looked up by its StudyInstanceUID.
        /// </summary>
        IEnumerable<IReport> GetReports(string studyInstanceUID);
    }
}
