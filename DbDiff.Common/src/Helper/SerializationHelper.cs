/*
 * Turns objects into XML text with DataContractSerializer and reads them back from it. Callers can
 * get the bare XML or the XML wrapped in one named element. Deserializing needs the target type,
 * either given directly or taken from a sample object.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.IO;

namespace DbDiff.Common.Helper
{
    /// <summary>
    /// The serialize methods throw when an object cannot be serialized, so a failure never
    /// passes for XML.
    /// </summary>
    public class SerializationHelper
    {
        public static string XmlSerialize(object serializableObject)
        {
            return _XmlSerialize(serializableObject);
        }

        /// <summary>
        /// A null object returns an empty string with no wrapper element. Otherwise the result is
        /// "&lt;name&gt;" + XML + "&lt;/name&gt;", with parameterName inserted as given.
        /// </summary>
        public static string XmlSerialize(string parameterName, object serializableObject)
        {
            string ret = string.Empty;
            try
            {

                if (serializableObject != null)
                {
                    ret = string.Format("<{0}>", parameterName);
                    ret += _XmlSerialize(serializableObject);
                    ret += string.Format("</{0}>", parameterName);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return ret;
        }

        private static string _XmlSerialize(object serializableObject)
        {
            string ret = string.Empty;
            try
            {
                if (serializableObject != null)
                {
                    // The serializer is built from the runtime type, so a derived object is
                    // written with its own contract rather than the declared parameter type's.
                    DataContractSerializer ser = new DataContractSerializer(serializableObject.GetType());
                    MemoryStream stream = new MemoryStream();
                    ser.WriteObject(stream, serializableObject);

                    // The stream bytes are decoded as UTF-8. Any leading U+FEFF left in the
                    // decoded text is removed by the check below, so the string starts at the XML
                    // itself.
                    ret = Encoding.GetEncoding("UTF-8").GetString(stream.ToArray());
                    stream.Close();
                    
                    // trim Byte Order Mark
                    if (Convert.ToChar(ret.Substring(0, 1)) == 0xfeff)
                    {
                        ret = ret.Substring(1);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return ret;
        }

        public static object XmlDeSerialize(string xmlString, object serializableObject)
        {
            // Only the sample object's type is used. A new object is read from the XML and
            // returned, and the sample itself is left untouched. A null sample throws on GetType.
            DataContractSerializer ser = new DataContractSerializer(serializableObject.GetType());
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlString));

            return ser.ReadObject(stream);
        }

        /// <summary>
        /// objectType must match the root contract in the XML, or ReadObject throws.
        /// </summary>
        public static object XmlDeSerialize(string xmlString, Type objectType)
        {
            DataContractSerializer ser = new DataContractSerializer(objectType);
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlString));

            return ser.ReadObject(stream);
        }
    }
}
