/*
 * Wraps report calls so that a null report is skipped and any exception the report throws is
 * swallowed, leaving the caller unaffected.
 */
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.LocalCache
{
    public static class ReportHelper
    {
        public static void CloseReport(ILocalCacheReport report, string close_text)
        {
            try
            {
                if (report != null)
                {
                    // The closing text is written before the report is closed, so it still reaches
                    // the report.
                    report.TextReport(close_text);
                    report.CloseReport();
                }
            }
            catch { }
        }

        public static void ReportText(ILocalCacheReport report, string text)
        {
            try
            {
                if (report != null)
                {
                    report.TextReport(text);
                }
            }
            catch { }
        }
    }
}
