/*
 * Builds DicomNullStoreService processors from settings that are either passed in directly or read
 * as XML from a dictionary entry. Both constructors end in Init, which resolves and creates the
 * SaveTo directory before storing the settings. The builder then creates processors and filters
 * abstract syntaxes, and the create call hands the same settings object to every processor it
 * makes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Welsario.Dicom.Lib;
using Welsario.EntLib.Logging;
using Welsario.Framework.Configuration.XmlSections;

namespace Welsario.Dicom.Services.Storage
{
    public class DicomNullStoreServiceBuilder : IDicomMessageProcessorBuilder
    {
        /// <summary>
        /// Параметры сохранения DICOM-объектов
        /// </summary>
        public DicomNullStoreServiceSettings NullStoreServiceSettings { get; private set; }

        /// <summary>
        /// Создает экземпляр DicomNullStoreServiceBuilder. Загружает конфигурацию из словаря
        /// (ключ DicomNullStoreServiceSettings).
        /// </summary>
        public DicomNullStoreServiceBuilder(IDictionary<string, string> dict)
        {
            // The entry key must equal the settings type name; if the entry is missing, settings
            // is null and construction fails with the exception below.
            string settings = dict.Where(kvp => kvp.Key == typeof(DicomNullStoreServiceSettings).Name).Select(kvp => kvp.Value).FirstOrDefault();
            if (settings == null)
            {
                throw new Exception(String.Format("Не определен параметр {0}", typeof(DicomNullStoreServiceSettings).Name));
            }
            // The type name also serves as the XML section name the serializer reads from the
            // string.
            var serializer = new DataContractXmlSectionSerializer<DicomNullStoreServiceSettings>(typeof(DicomNullStoreServiceSettings).Name);
            var ss = serializer.ReadObject(settings);

            Init(ss);
        }

        public DicomNullStoreServiceBuilder(DicomNullStoreServiceSettings settings)
        {
            Init(settings);
        }

        public void Init(DicomNullStoreServiceSettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }
            // A null or empty SaveTo skips all directory handling and is stored unchanged.
            if (!String.IsNullOrEmpty(settings.SaveTo))
            {
                // Expansion happens first so that the existence check and directory creation use
                // the resolved path, for example %TEMP% replaced by its value; the caller's
                // settings object is changed in place.
                settings.SaveTo = Environment.ExpandEnvironmentVariables(settings.SaveTo);
                if (!Directory.Exists(settings.SaveTo))
                {
                    Directory.CreateDirectory(settings.SaveTo);
                }
            }
            NullStoreServiceSettings = settings;
        }

        #region IDicomMessageProcessorBuilder Members

        IDicomMessageProcessor IDicomMessageProcessorBuilder.CreateInstance(string aeTitle) 
        {
            // The aeTitle argument is not used, so every AE title gets a new service with the same
            // settings instance.
            return new DicomNullStoreService(NullStoreServiceSettings);
        }

        /// <summary>
        /// Если NullStoreServiceSettings.PresentationContexts пустой,
        /// возвращаем true для всех объектов с типом сервиса Storage.
        /// Если NullStoreServiceSettings.PresentationContexts определено,
        /// возвращаем true, только если REQ abstractSyntax совпадает с определенными синтаксисами
        /// и имеет тип ServiceType.Storage; иначе false
        /// </summary>
        bool IDicomMessageProcessorBuilder.IsSupportAbstractSyntax(string abstractSyntax) 
        {
            //Если нет определнных контекстов
            if (NullStoreServiceSettings.PresentationContexts == null || !NullStoreServiceSettings.PresentationContexts.Any())
            {
                // With no configured contexts, any SOP class whose service type is Storage is
                // accepted.
                return DicomLib.SOPClassUID.GetServiceType(abstractSyntax) == DicomLib.ServiceType.Storage;
            }
            //Если REQ abstractSyntax совпадает с определенными синтаксисами
            var first = NullStoreServiceSettings.PresentationContexts
                .Where(pc => pc.AbstractSyntax == abstractSyntax && DicomLib.SOPClassUID.GetServiceType(abstractSyntax) == DicomLib.ServiceType.Storage)
                .Any();
            // A syntax that is listed but is not of Storage type is still rejected, and a warning
            // is logged so the configuration can be noticed.
            if (!first)
            {
                //Проверяем, задан ли REQ abstractSyntax явно в параметрах
                var second = NullStoreServiceSettings.PresentationContexts
                    .Where(pc => pc.AbstractSyntax == abstractSyntax)
                    .Any();
                if (second)
                    Log.WriteWarning(String.Format("Явно заданный в параметрах '{0}' абстрактный синтаксис '{1}'('{2}') не поддерживается классом '{3}'",
                        typeof(DicomNullStoreServiceBuilder), abstractSyntax,
                        DicomLib.SOPClassUID.Description(abstractSyntax), typeof(DicomNullStoreService)), new Guid("9CF740FE-4F31-48CC-85EC-41C17C2F3499"));
            }
            return first;
        }

        #endregion


        public void ConfigureSession(DicomServerSession dicomServerSession)
        {
            //Размер буфера только 4*MaxPDataLen
            dicomServerSession.Connector.ReceiveBufferSize = dicomServerSession.Connector.MaxPDataLen * 4;
        }

    }
}
