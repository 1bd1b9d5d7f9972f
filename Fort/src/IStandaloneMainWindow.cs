namespace Interfaces
{
    /// <summary>
    /// The standalone program's main window, told of the password manager settings; its caller
    /// hands it in.
    /// </summary>
    public interface IStandaloneMainWindow
    {
        void SetPasswordAutoEncryptState(bool state);

        void AdjustAutoEncryptPasswordsTimerInterval(int minutes);
    }
}
