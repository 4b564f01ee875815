/*
 * Receives progress while series are loaded or appended into a local cache. Reports run from
 * single text and file notices, through the start and finish of a series, to closing the report.
 */
using System;

namespace Welsario.MultiVox.Base
{
	public interface ILocalCacheReport
	{
		void TextReport(string message);
		void FileStoredInLocalCache(string source_file, string cache_file);
		/// <summary>
		/// imagesCount is nullable, so a series load can start without a known image count.
		/// </summary>
		void StartSeriesLoading(Guid SeriesGuid, string seriesInfoXml, int? imagesCount);
        void StartSeriesAppend(Guid SeriesGuid, string seriesInfoXml);
        void ABBFramesReady(DataSourceFileNames[] fileNames, string[] frameStorageHeader);
		void FinishSeriesLoading();
		void CloseReport();
	}
}
