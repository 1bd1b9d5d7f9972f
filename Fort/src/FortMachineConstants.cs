namespace FortMachine
{
    public static class FortMachineConstants
    {
        /// <summary>
        /// The extension that an encrypted file carries.
        /// </summary>
        public const string ENCRYPTED_FILE_EXTENSION = ".fort";
    }
}
