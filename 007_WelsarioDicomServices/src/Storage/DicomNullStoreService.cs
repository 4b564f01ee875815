/*
 * Provides a C-STORE SCP that logs each received dataset and then lets an optional callback decide
 * whether to keep it. Kept datasets are written as <SOP Instance UID>.dcm under the SaveTo
 * directory. The settings classes are data contracts with chainable setters. The OnData callback
 * is not a data member, so it must be set in code after loading. Any exception raised while
 * reading, in the callback or while writing is logged and answered with RefusedOutOfResources;
 * otherwise the answer is Success.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;

namespace Welsario.Dicom.Services.Storage
{
	/// Класс для описания контекста для null store service.
	/// Содержит сопоставление абстрактного синтаксиса и синтаксиса передачи.
	[DataContract(Name = "PresentationContext")]
	public class DicomNullStoreServicePresentationContext
	{
		public DicomNullStoreServicePresentationContext()
		{
		}

		/// Получает значение AbstractSyntax.
		[DataMember(Order = 1)]
		public string AbstractSyntax { get; set; }
		/// Получает коллекцию синтаксисов передачи.
		[DataMember(Order = 2)]
		public string[] TransferSyntaxes { get; set; }
	}

	/// Класс для описания настроек NullStoreService’а
	[DataContract]
	public class DicomNullStoreServiceSettings
	{
		public DicomNullStoreServiceSettings()
		{
			// Starts with an empty array so AddPresentationContext can Union onto it.
			PresentationContexts = new DicomNullStoreServicePresentationContext[0];
		}

		/// Фиксированный каталог для сохранения получаемых DICOM-снимков.
		[DataMember(Order = 1)]
		public string SaveTo { get; set; }

		[DataMember(Order = 2)]
		public DicomNullStoreServicePresentationContext[] PresentationContexts { get; set; }

		/// Делегат обратного вызова, срабатывает при получении DICOM-объекта
		public Func<PresentationContextInfo, DicomCStoreRqParams, DicomDataSet, bool> OnData { get; set; }

		///  Метод для задания настроек в теле метода
		public DicomNullStoreServiceSettings SetSaveTo(string saveTo)
		{
			SaveTo = saveTo;
			return this;
		}

		///  Метод для задания настроек в теле метода
		public DicomNullStoreServiceSettings SetOnDataCallback(Func<PresentationContextInfo, DicomCStoreRqParams, DicomDataSet, bool> onData)
		{
			OnData = onData;
			return this;
		}

		///  Метод для задания настроек в теле метода
		public DicomNullStoreServiceSettings AddPresentationContext(DicomNullStoreServicePresentationContext context)
		{
			var tmp = new DicomNullStoreServicePresentationContext[] { context };
			// The null check covers deserialized settings: DataContractSerializer does not run
			// this constructor. Union removes duplicates by reference, because the context class
			// does not override Equals. Adding the same instance twice keeps one entry, but two
			// separate instances with equal values are both kept.
			PresentationContexts = PresentationContexts == null ? tmp : PresentationContexts.Union(tmp).ToArray();
			return this;
		}

		///  Метод для задания настроек в теле метода
		public DicomNullStoreServiceSettings AddPresentationContext(string abstractSyntax, params string[] transferSyntaxes)
		{
			return AddPresentationContext(new DicomNullStoreServicePresentationContext()
			{
				AbstractSyntax = abstractSyntax,
				TransferSyntaxes = transferSyntaxes
			});
		}
	}

	/// Сервис, предназначенный для сохранения DICOM-снимков в файл.
	public class DicomNullStoreService : IDicomMessageProcessor
	{
		public DicomNullStoreServiceSettings NullStoreServiceSettings { get; private set; }

		/// Конструктор сервиса, принимает объект настроек.
		public DicomNullStoreService(DicomNullStoreServiceSettings settings)
		{
			if (settings == null) throw new ArgumentNullException("settings");
			NullStoreServiceSettings = settings;
		}

		/// Запись Dicom-файла
		private void SaveDicomFile(Stream dataSet, string transferSyntax, string sopClassUID,
			string sopInstUID)
		{
			// With no SaveTo the data is only logged. The caller still answers Success.
			if (!string.IsNullOrEmpty(NullStoreServiceSettings.SaveTo))
			{
				var filePath = GetDicomFilePath(NullStoreServiceSettings.SaveTo, sopInstUID);
				// FileMode.Create overwrites an earlier file with the same SOP Instance UID.
				using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
				using (var dfw = new DicomFileWriter(fs, transferSyntax))
					dfw.Write(dataSet, (int)dataSet.Length, sopClassUID, sopInstUID);
			}
			else
			{
				Log.WriteWarning(string.Format("Не задан параметр SaveTo в '{0}'. Данные не будут сохранены в файл.", typeof(DicomNullStoreServiceSettings)));
			}
		}

		/// Путь к файлу снимка внутри каталога SaveTo
		private static string GetDicomFilePath(string saveTo, string sopInstUID)
		{
			// Both paths are normalized and stripped of trailing separators, then compared without
			// case. The file is accepted only if it sits directly in SaveTo. Example: SaveTo
			// "C:\in" and UID "1.2.3" give "C:\in\1.2.3.dcm", which passes. A UID such as "sub\1"
			// or "..\1" resolves to another directory and throws, and ProcessMessage turns that
			// into RefusedOutOfResources.
			var baseDir = Path.GetFullPath(saveTo).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			var fullPath = Path.GetFullPath(string.Format(@"{0}\{1}.dcm", saveTo, sopInstUID));
			var fileDir = (Path.GetDirectoryName(fullPath) ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			if (!string.Equals(fileDir, baseDir, StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException(string.Format("Недопустимый SOP Instance UID '{0}'.", sopInstUID), "sopInstUID");
			return fullPath;
		}

		#region IDicomMessageProcessor Members

		public bool ProcessMessage(IDimseConnector dimseConnector, PresentationContextInfo context, DicomServParams command, Stream dataStream)
		{
			var rq = command as DicomCStoreRqParams;

			// These checks run outside the try block, so a non-C-STORE command escapes as an
			// exception and no response is sent.
			if (rq == null) throw new ArgumentException();
			if (dimseConnector == null) throw new NullReferenceException();

			//Печать, похоже, не очень производительна, в смысле принтер явно отстает от хоста
			Thread.Sleep(2);

			try
			{
				var ds = context.ReadDataSet(dataStream);
				Log.Write(string.Format("Dicom Parameters: \r\n{0}", ds.ToString(6, "\r\n\t\t")));
				// Reading the dataset consumed the stream. Rewinding lets SaveDicomFile write it
				// from the start, so the stream must be seekable.
				dataStream.Seek(0, SeekOrigin.Begin);

				var needSave = true;
				var onData = NullStoreServiceSettings.OnData;
				if (onData != null)
				{
					// A callback that returns false skips the file but still gets a Success
					// response.
					needSave = onData(context, rq, ds);
				}

				if (needSave)
				{
					SaveDicomFile(dataStream, context.TransferSyntaxName, rq.AffectedSOPClassUID,
							  rq.AffectedSOPInstUID);
				}
			}
			catch (Exception ex)
			{
				// Returning true after the refusal keeps the session going for the next message.
				Log.WriteCritical(ex);
				SendResponse(dimseConnector, rq, DicomCStoreRspParams.ResponseStatusEnum.RefusedOutOfResources, context);
				return true;
			}

			SendResponse(dimseConnector, rq, DicomCStoreRspParams.ResponseStatusEnum.Success, context);


			return true;
		}

		public void SendResponse(IDimseConnector dimseConnector, DicomCStoreRqParams rq, DicomCStoreRspParams.ResponseStatusEnum status, PresentationContextInfo context)
		{
			// The response is built from the request, so it answers the same SOP class and
			// instance.
			var response = new DicomCStoreRspParams(rq, status);
			dimseConnector.SendMessage(context, response);
			Log.Write(response);
		}


		public void OnLeaveSession(IDimseConnector dimseConnector)
		{
		}

		#endregion
	}

	
}
