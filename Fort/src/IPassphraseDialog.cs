namespace Interfaces
{
    /// <summary>
    /// The passphrase dialog that opens the settings dialog; its caller hands it in.
    /// </summary>
    public interface IPassphraseDialog
    {
        void ShowHidePassphraseVerifycationBox(bool show);
    }
}
