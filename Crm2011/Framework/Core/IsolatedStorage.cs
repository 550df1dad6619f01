using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Runtime.Serialization;

namespace Crm2011.Framework.Core
{
    /// <summary>
    /// Helper class to save objects to the isolated storage
    /// </summary>
    public static class IsolatedStorage
    {
        #region Public methods

        /// <summary>
        /// Saves object to the isolated storage
        /// </summary>
        /// <typeparam name="T">Type of object to be serialized</typeparam>
        /// <param name="fileName">Name of the file to be saved</param>
        /// <param name="value">Object to be serialized</param>
        public static void SaveToDisc<T>(string fileName, T value)
        {
            // Any failure while saving is logged and swallowed, so callers get no signal that the
            // file was not written.
            try
            {
                Trace.Default.Debug("Saving Object '{0}' to file '{1}'", typeof(T).Name, fileName);

                // The store is scoped to the machine and the app domain's identity, so every user
                // on the machine shares the same files.
                using (var storage = IsolatedStorageFile.GetMachineStoreForDomain())
                {
                    // FileMode.Create truncates an existing file of the same name, so a save
                    // always fully replaces the previous content.
                    using (var stream = new IsolatedStorageFileStream(fileName, FileMode.Create, storage))
                    {
                        var dataContractSerializer = new DataContractSerializer(typeof(T));

                        dataContractSerializer.WriteObject(stream, value);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.LogException(Trace.Default, ex);
            }
        }

        /// <summary>
        /// Reads object from the isolated storage
        /// </summary>
        /// <param name="fileName">Name of the file to be read</param>
        /// <typeparam name="T">Type of the object to be deserialized</typeparam>
        /// <returns>Deserialized object</returns>
        public static T ReadFromDisc<T>(string fileName) where T : class
        {
            var value = default(T);

            try
            {
                using (var storage = IsolatedStorageFile.GetMachineStoreForDomain())
                {
                    // The exact-name match against the store's file list means a missing file
                    // returns null instead of throwing.
                    if (storage.GetFileNames("*.*").Contains(fileName))
                    {
                        Trace.Default.Debug("Loading Object '{0}' from file '{1}'", typeof(T).Name, fileName);

                        using (var stream = new IsolatedStorageFileStream(fileName, FileMode.Open, storage))
                        {
                            var dataContractSerializer = new DataContractSerializer(typeof(T));

                            value = (T)dataContractSerializer.ReadObject(stream);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A read or deserialization failure is logged and turns into a null result, the
                // same as a missing file.
                Trace.LogException(Trace.Default, ex);
            }

            return value;
        }

        #endregion

    }
}
