using System.IO;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Crm2011.Framework.Core
{
    /// <summary>
    /// Helper class to serialize and deserialize objects
    /// </summary>
    public static class SerializationHelper
    {
        #region Public methods

        /// <summary>
        /// Deserialize the string using DataContractSerializer
        /// </summary>
        /// <typeparam name="T">Type of the object to be returned</typeparam>
        /// <param name="serializedObject">Serialized string to be deserialized</param>
        /// <returns>Deserialized object</returns>
        public static T DeserializeDc<T>(string serializedObject)
        {
            // Input must be XML in the DataContractSerializer format for T; a null string throws
            // from the StringReader.
            T returnObject;
            using (StringReader sreader = new StringReader(serializedObject))
            {
                using (XmlReader reader = XmlReader.Create(sreader))
                {
                    DataContractSerializer serializer =
                        new DataContractSerializer(typeof(T));
                    // The cast throws if the root element deserializes to a type not assignable to
                    // T.
                    returnObject = (T)serializer.ReadObject(reader);
                }
            }
            return returnObject;
        }
        
        /// <summary>
        /// Serializes using the DataContractSerializer
        /// </summary>
        /// <typeparam name="T">Type of object to be serialized</typeparam>
        /// <param name="value">Object to be serialized</param>
        /// <returns>Serialized string</returns>
        public static string SerializeDc<T>(T value)
        {
            var sb = new StringBuilder();

            // Indenting only affects readability; DeserializeDc reads the indented output back
            // unchanged.
            var settings = new XmlWriterSettings { Indent = true };
            // The writer must be disposed before reading the builder, because buffered XML is only
            // flushed on close.
            using (var writer = XmlWriter.Create(sb, settings))
            {
                var dataContractSerializer = new DataContractSerializer(typeof(T));

                dataContractSerializer.WriteObject(writer, value);
            }
            // Writing into a StringBuilder makes the XML declaration report UTF-16 regardless of
            // how the string is later saved.
            return sb.ToString();
        }

        /// <summary>
        /// Serializes to Json using DataContractJsonSerializer
        /// </summary>
        /// <typeparam name="T">Type of object to be serialized</typeparam>
        /// <param name="value">Object to be serialized</param>
        /// <returns>Serialized string</returns>
        public static string SerializeJson<T>(T value)
        {
            string jsonString;

            using (var mem = new MemoryStream())
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                serializer.WriteObject(mem, value);

                // DataContractJsonSerializer writes UTF-8, so the bytes are decoded as UTF-8 to
                // match.
                jsonString = Encoding.UTF8.GetString(mem.ToArray());
                mem.Close();
            }

            return jsonString;
        }

        /// <summary>
        /// Deserializes string using DataContractJsonSerializer
        /// </summary>
        /// <typeparam name="T">Type of the object to be returned</typeparam>
        /// <param name="jsonString">Serialized string to be deserialized</param>
        /// <returns>Deserialized object</returns>
        public static T DeserializeJson<T>(string jsonString)
        {
            var serializer = new DataContractJsonSerializer(typeof(T));
            // The text is re-encoded as UTF-8 because the JSON reader expects UTF-8 bytes.
            var mem = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));

            return (T)serializer.ReadObject(mem);
        }

        /// <summary>
        /// Deserializes string using XmlSerializer
        /// </summary>
        /// <typeparam name="T">Type of the object to be returned</typeparam>
        /// <param name="serializedObject">Serialized string to deserialize</param>
        /// <returns>Deserialized string</returns>
        public static T Deserialize<T>(string serializedObject)
        {
            // XmlSerializer needs a public parameterless constructor on T and sees only public
            // members, unlike the DataContract methods here.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

            using (var stringReader = new StringReader(serializedObject))
            {
                return (T)xmlSerializer.Deserialize(stringReader);
            }
        }

        /// <summary>
        /// Serializes an object using XmlSerializer
        /// </summary>
        /// <typeparam name="T">Type of object to be serialized</typeparam>
        /// <param name="value">Object to be serialized</param>
        /// <returns>Serialized string</returns>
        public static string Serialize<T>(T value)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

            using (var stringWriter = new StringWriter())
            {
                xmlSerializer.Serialize(stringWriter, value);
                // StringWriter output declares UTF-16 in the XML header.
                return stringWriter.ToString();
            }
        }

        #endregion
    }
}
