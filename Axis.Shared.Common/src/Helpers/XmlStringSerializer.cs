/*
 * Round-trips objects of type T through XML strings with XmlSerializer. T must be public with a
 * parameterless constructor, and Deserialize throws InvalidOperationException when the text is not
 * valid XML for T.
 */
using System.IO;
using System.Xml.Serialization;

namespace Axis.Shared.Common.Helpers
{
    public static class XmlStringSerializer
    {
        public static string Serialize<T>(T objectToSerialize)
        {
            var serializer = new XmlSerializer(typeof(T));
            // The encoding named in the XML declaration comes from this writer's Encoding
            // property.
            using (StringWriter writer = new Utf8StringWriter())
            {
                serializer.Serialize(writer, objectToSerialize);
                return writer.ToString();
            }
        }

        public static T Deserialize<T>(string serializedOject)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (TextReader reader = new StringReader(serializedOject))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
