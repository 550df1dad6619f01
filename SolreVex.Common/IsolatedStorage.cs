/*
 * Saves and loads objects as DataContract XML in the machine-level isolated store for the current
 * application domain. Each call opens and disposes its own store. Both methods log and swallow
 * every exception, so a failed save is silent to the caller and a failed read returns null, just
 * as a missing file does.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Runtime.Serialization;

namespace SolreVex
{
    public static class IsolatedStorage
    {
        public static void SaveToDisc<T>(string fileName, T value)
        {
            try
            {
                Trace.Default.Debug("Saving file '{0}' to IsolatedStorage", fileName);
                using (var isoStore = IsolatedStorageFile.GetMachineStoreForDomain())
                {
                    // FileMode.Create truncates an existing file, so a shorter object leaves no
                    // bytes of an older, longer one behind.
                    using (var stream = new IsolatedStorageFileStream(fileName, FileMode.Create, isoStore))
                    {
                        new DataContractSerializer(typeof(T)).WriteObject(stream, value);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.LogException(Trace.Default, ex);
            }
        }

        public static T ReadFromDisc<T>(string fileName) where T : class
        {
            T existingValue = default(T);
            try
            {
                using (var isoStore = IsolatedStorageFile.GetMachineStoreForDomain())
                {
                    // The name must match an entry exactly, with case-sensitive string equality;
                    // otherwise nothing is read and null is returned.
                    if (isoStore.GetFileNames("*.*").Contains(fileName))
                    {
                        Trace.Default.Info("Loading file {0} from IsolatedStorage", fileName);

                        using (var stream = new IsolatedStorageFileStream(fileName, FileMode.Open, isoStore))
                        {
                            existingValue = (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.LogException(Trace.Default, ex);
            }
            // Null when the file is absent or when opening or deserializing it failed.
            return existingValue;
        }
    }
}
