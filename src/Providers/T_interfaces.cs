/*
 * Shared provider settings: the value source and external file path.
 */
namespace Tallaza.Core.Providers.Abstract
{
    public interface IValueProvider
    {
        Enums.TProviderType ProviderType { get; set; }
        string ConfigFilePath { get; set; }
    }
}
