/*
 * Wraps three .NET serializers in string-in, string-out helpers: DataContractJsonSerializer for
 * JSON, DataContractSerializer for data-contract XML and XmlSerializer for plain XML. Each call
 * builds a fresh serializer for the requested type, so no state is shared between calls. JSON text
 * is encoded and decoded as UTF-8.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Brinefen.Core
{
    public static class SerializationHelper
    {
        #region Json

        public static string SerializeJson<T>(T value)
        {
            var data = string.Empty;
            using (var memStream = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
                serializer.WriteObject(memStream, value);
                // ToArray copies every written byte regardless of stream position, and UTF-8
                // matches what DataContractJsonSerializer writes.
                data = Encoding.UTF8.GetString(memStream.ToArray());
                memStream.Close();
            }
            return data;
        }
        /// <summary>
        /// Use this when the type is known only at run time; t, not the value's runtime type,
        /// decides the contract that is written.
        /// </summary>
        public static string SerializeJson(object value, Type t)
        {
            var data = string.Empty;
            using (var memStream = new MemoryStream())
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(t);
                serializer.WriteObject(memStream, value);
                data = Encoding.UTF8.GetString(memStream.ToArray());
                memStream.Close();
            }
            return data;
        }


        /// <summary>
        /// knownTypes lets values whose runtime type differs from T, such as subclasses behind a
        /// base-typed T, be written with type hints.
        /// </summary>
        public static string SerializeJson<T>(T value, IEnumerable<Type> knownTypes)
        {
            var data = string.Empty;
            using (var memStream = new MemoryStream())
            {
                var serializer = new DataContractJsonSerializer(typeof(T), knownTypes);
                serializer.WriteObject(memStream, value);
                data = Encoding.UTF8.GetString(memStream.ToArray());
                memStream.Close();
            }
            return data;
        }

        public static T DeserializeJson<T>(string jsonString)
        {
            // The generic form delegates to the Type-based overload and casts its result to T.
            return (T)DeserializeJson(jsonString, typeof(T));
        }

        public static object DeserializeJson(string jsonString, Type t)
        {
            var serializer = new DataContractJsonSerializer(t);
            // The JSON reader consumes bytes, so the text is re-encoded as UTF-8 to mirror how
            // SerializeJson decoded it.
            var memStream = new MemoryStream(Encoding.UTF8.GetBytes(jsonString));
            return serializer.ReadObject(memStream);
        }

        #endregion

        #region Data Contract

        /// <summary>
        /// Deserialize and return object
        /// </summary>
        public static T DeserializeDc<T>(this string serializedObject)
        {
            // The StringReader feeds an XmlReader so the serializer parses in-memory XML; both
            // readers are disposed once the result is returned.
            using (var stringReader = new StringReader(serializedObject))
            using (var reader = XmlReader.Create(stringReader))
            {
                var serializer = new DataContractSerializer(typeof(T));
                return (T)serializer.ReadObject(reader);
            }
        }

        /// <summary>
        /// Serialize object value using data contracts
        /// </summary>
        public static string SerializeDc<T>(this T value, IEnumerable<Type> knownTypes = null)
        {
            var sb = new StringBuilder();
            // Indent makes the output readable. Because the XmlWriter writes into a StringBuilder,
            // the declaration states utf-16.
            var settings = new XmlWriterSettings
            {
                Indent = true
            };
            // The writer must be disposed before sb is read, because disposal flushes the buffered
            // XML into the builder.
            using (var writer = XmlWriter.Create(sb, settings))
            {
                var serializer = new DataContractSerializer(typeof(T), knownTypes);
                serializer.WriteObject(writer, value);
            }
            return sb.ToString();
        }

        #endregion

        #region Xml Serializer

        /// <summary>
        /// Deserialize and return object
        /// </summary>
        public static T Deserialize<T>(string serializedObject)
        {
            // XmlSerializer maps public fields and properties and needs no DataContract
            // attributes, unlike DeserializeDc.
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(serializedObject))
                return (T)serializer.Deserialize(reader);
        }

        /// <summary>
        /// Serializes the value using XmlSerializer. Values marked as ignore will be ignored.
        /// </summary>
        public static string Serialize<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (TextWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                // StringWriter reports UTF-16, so the XML declaration says utf-16 even if the
                // string is later saved in another encoding.
                return writer.ToString();
            }
        }

        #endregion

    }
}
