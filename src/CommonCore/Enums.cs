/*
 * Value sources for providers: application configuration (Own) or an external XML file.
 */
namespace Tallaza.Core
{
    public class Enums
    {
        #region Вопросы для провайдеров

        public enum TProviderType
        {
            Own,
            XmlFile,
        }

        #endregion
    }
}
