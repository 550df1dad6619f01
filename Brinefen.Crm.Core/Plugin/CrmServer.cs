namespace Brinefen.Crm.Core.Plugin
{
    using Microsoft.Win32;
    using System;
    using System.IO;

    /// <summary>
    /// Settings of the CRM server the plugin runs on, read from the server's registry key.
    /// </summary>
    public static class CrmServer
    {
        private const string RegistryKeyPath = @"SOFTWARE\Microsoft\MSCRM";
        private const string TraceDirectoryValueName = "TraceDirectory";

        /// <summary>
        /// The server's trace folder; the setup default under Program Files when the registry value
        /// is not set.
        /// </summary>
        public static string TraceDirectory
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryKeyPath))
                {
                    string traceDirectory = key == null ? null : key.GetValue(TraceDirectoryValueName) as string;
                    if (!string.IsNullOrEmpty(traceDirectory))
                        return traceDirectory;
                }

                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Microsoft Dynamics CRM\Trace");
            }
        }
    }
}
