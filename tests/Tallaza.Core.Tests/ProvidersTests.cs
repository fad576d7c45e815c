/*
 * Exercises both providers against XML files written at run time next to the test binaries and
 * against the project's own configuration. Each test checks a successful lookup and the exact text
 * of the plain Exception thrown for a missing name or an unset file path.
 */
using System;
using System.IO;
using Tallaza.Core.Providers;
using Xunit;

namespace Tallaza.Core.Tests
{
    public class ProvidersTests
    {
        #region Вспомогательные члены

        /// <summary>
        /// Writes into AppContext.BaseDirectory, overwriting any earlier file of that name, and
        /// returns the full path for ConfigFilePath.
        /// </summary>
        static string WriteXml(string fileName, string content)
        {
            var path = Path.Combine(AppContext.BaseDirectory, fileName);
            File.WriteAllText(path, content);
            return path;
        }

        #endregion

        #region Sql команды

        [Fact]
        public void SqlCommand_FromXmlFileInSchema()
        {
            // The namespace passed here matches the root's xmlns, and the command sits inside a
            // group element rather than directly under the root.
            var provider = new TSqlCommandsProvider(Enums.TProviderType.XmlFile, "urn:tallaza")
            {
                ConfigFilePath = WriteXml("SqlCommands.xml", "<root xmlns=\"urn:tallaza\"><group><sqlCommand name=\"GetUser\">SELECT 1</sqlCommand></group></root>")
            };

            Assert.Equal("SELECT 1", provider.GetSqlCommandByName("GetUser"));
            Assert.Equal("Не найдена sql команда с именем Missing...", Assert.Throws<Exception>(() => provider.GetSqlCommandByName("Missing")).Message);

            // Clearing the path after a successful read must still fail, so the path is expected
            // to be checked on each lookup.
            provider.ConfigFilePath = string.Empty;
            Assert.Equal("Путь к внешнему файлу sql команд не определен...", Assert.Throws<Exception>(() => provider.GetSqlCommandByName("GetUser")).Message);
        }

        [Fact]
        public void SqlCommand_FromOwnAppSettings()
        {
            // Relies on the test project's configuration holding a SelectUsers entry.
            Assert.Equal("SELECT * FROM Users", new TSqlCommandsProvider(Enums.TProviderType.Own).GetSqlCommandByName("SelectUsers"));
        }

        #endregion

        #region Строки подключения

        [Fact]
        public void ConnectionString_FromXmlFile()
        {
            var provider = new TConnectionStringsProvider(Enums.TProviderType.XmlFile)
            {
                ConfigFilePath = WriteXml("ConnectionStrings.xml", "<root><connectionString name=\"Main\" value=\"Server=db\" /></root>")
            };

            Assert.Equal("Server=db", provider.GetConnectionStringByName("Main"));

            // A null path is rejected just as an empty one is for SQL commands.
            provider.ConfigFilePath = null;
            Assert.Equal("Путь к внешнему файлу строк подключения не определен...", Assert.Throws<Exception>(() => provider.GetConnectionStringByName("Main")).Message);
        }

        [Fact]
        public void ConnectionString_FromOwnConnectionStrings()
        {
            var provider = new TConnectionStringsProvider(Enums.TProviderType.Own);

            Assert.Equal("Server=localhost;Database=Tallaza", provider.GetConnectionStringByName("Main"));
            Assert.Equal("Не обнаружено строки подключения с данным именем...", Assert.Throws<Exception>(() => provider.GetConnectionStringByName("Missing")).Message);
        }

        #endregion
    }
}
