/*
 * Looks up a connection string by name from the source chosen at construction: the application's
 * configuration connectionStrings, or an external XML file whose path must be set in
 * ConfigFilePath before the call. The XML file is opened and parsed again on every lookup, and
 * nothing is cached between calls.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Tallaza.Core.Providers
{
    public class TConnectionStringsProvider : Abstract.IValueProvider
    {
        #region Конструктор

        public TConnectionStringsProvider(Enums.TProviderType providerType)
        {
            ProviderType = providerType;
        }

        #endregion

        #region Реализация интерфейса IValueProvider

        public Enums.TProviderType ProviderType { get; set; }

        public string ConfigFilePath { get; set; }

        #endregion

        #region Главные методы. Публичные члены класса

        /// <summary>
        /// Получение строки подключения по имени
        /// </summary>
        public string GetConnectionStringByName(string name)
        {
            var conString = string.Empty;

            var errorDesc = "Не обнаружено строки подключения с данным именем...";

            switch (ProviderType)
            {
                case Enums.TProviderType.XmlFile:
                    // The constructor doesn't set ConfigFilePath, so the caller must assign it
                    // before the first XmlFile lookup.
                    if (string.IsNullOrEmpty(ConfigFilePath))
                    {
                        throw new Exception(@"Путь к внешнему файлу строк подключения не определен...");
                    }
                    XElement conFile;
                    using (var reader = XmlReader.Create(ConfigFilePath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                    {
                        conFile = XElement.Load(reader);
                    }
                    // Only direct children of the root are searched, and the first with a matching
                    // name wins. With no match, FirstOrDefault yields null and the Attribute call
                    // throws NullReferenceException, which is not wrapped here. A match without a
                    // value attribute yields null.
                    conString = (string)conFile.Elements("connectionString")
                                               .Where(el => (string)el.Attribute("name") == name)
                                               .FirstOrDefault()
                                               .Attribute("value");
                    break;
                case Enums.TProviderType.Own:
                    try
                    {
                        // For an unknown name the indexer returns null, so reading
                        // ConnectionString throws, and the catch below turns that into the
                        // not-found error.
                        conString = System.Configuration.ConfigurationManager.ConnectionStrings[name].ConnectionString;
                    }
                    catch (NullReferenceException)
                    {
                        throw new Exception(errorDesc);
                    }
                    break;
                default:
                    throw new Exception(errorDesc);
            }

            return conString;
        }

        #endregion
    }
}
