/*
 * Holds the product names and current-user registry paths; the program key is built by appending
 * the short product name to a vendor key path.
 */
namespace SetupBootstraper
{
    /// <summary>
    /// Constants for file and registry pathes.
    /// </summary>
    internal static class Consts
    {
        public const string FullProductName = "PrivaLix Office 365 Backup Freeware";
        public const string ProductName = "Office 365 Backup";
        public const string CurrentUserUninstPath = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Uninstall";
        public const string ProgramRegKey = @"HKEY_CURRENT_USER\Software\PrivaLix\" + ProductName;
    }
}
