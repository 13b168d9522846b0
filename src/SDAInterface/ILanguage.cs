namespace SDAInterface
{
    /// <summary>
    /// A control or object whose texts are read again from a language file.
    /// </summary>
    public interface ILanguage
    {
        void LanguageChanged(string filePath, string applicationName);
    }
}
