/*
 * Looks up SQL command text by name, either from appSettings or from sqlCommand elements in an
 * external XML file, optionally qualified by an XML namespace. The loaded document is kept in a
 * static field that every instance shares, and each XmlFile lookup replaces it.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Tallaza.Core.Providers
{
    public class TSqlCommandsProvider : Tallaza.Core.Providers.Abstract.IValueProvider
    {
        #region Конструкторы

        public TSqlCommandsProvider(Enums.TProviderType providerType, string schema = null)
        {
            ProviderType = providerType;
            // A null schema becomes the empty namespace, so elements match by local name alone;
            // with "urn:x" the search targets {urn:x}sqlCommand.
            Schema = schema ?? string.Empty;
        }

        #endregion

        #region Реализация интрефейса IValueProvider

        public Enums.TProviderType ProviderType { get; set; }

        public string ConfigFilePath { get; set; }

        #endregion

        #region Члены класса

        public XNamespace Schema { get; set; }

        static XElement conSqlComsFile;

        public string GetSqlCommandByName(string name)
        {
            string resultCommand = string.Empty;

            var errorDesc = string.Format("Не найдена sql команда с именем {0}...", name);

            switch (ProviderType)
            {
                case Enums.TProviderType.XmlFile:
                    if (string.IsNullOrEmpty(ConfigFilePath))
                    {
                        throw new Exception(@"Путь к внешнему файлу sql команд не определен...");
                    }
                    try
                    {
                        using (var reader = XmlReader.Create(ConfigFilePath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                        {
                            conSqlComsFile = XElement.Load(reader);
                        }
                        // Descendants searches at any depth. A sqlCommand without a name attribute
                        // met before the match, or no match at all, raises NullReferenceException,
                        // which is reported below as the not-found error.
                        resultCommand =
                            conSqlComsFile.Descendants(Schema + "sqlCommand")
                                          .Where(x => x.Attribute("name").Value == name)
                                          .FirstOrDefault()
                                          .Value;
                    }
                    catch (NullReferenceException)
                    {
                        throw new Exception(errorDesc);
                    }

                    break;
                case Enums.TProviderType.Own:
                    // Unlike the XmlFile branch, a missing key returns null here instead of
                    // throwing.
                    resultCommand = ConfigurationManager.AppSettings[name];
                    break;

                default:
                    throw new Exception(errorDesc);
            }

            return resultCommand;
        }

        #endregion
    }
}
