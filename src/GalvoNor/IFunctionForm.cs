namespace GalvoNor
{
    /// <summary>
    /// What MainForm tells every open function window: a new language file, going online or
    /// offline, and the start and end of a continuing communication that pauses polling.
    /// </summary>
    public interface IFunctionForm
    {
        void LanguageChanged(string filePath);
        void OnlineModeChanged(bool bOnline);
        void ContinuingCommunicationFlagIsSet();
        void ContinuingCommunicationFlagIsCleared();
    }
}
