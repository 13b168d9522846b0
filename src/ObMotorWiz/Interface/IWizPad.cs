namespace ObMotorWiz.Interface
{
    /// <summary>
    /// A wizard page as WizPadManager moves through them: leaving a page checks, processes and
    /// verifies it before it is deactivated.
    /// </summary>
    internal interface IWizPad
    {
        string Name { get; }
        string Tab { get; }
        bool IsValid();
        void Process();
        bool Verify();
        void Deactivate();
        int SkipStep();
    }
}
