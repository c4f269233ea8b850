/*
 * Converts objects to and from XML text with XmlSerializer; the text is written under the object's
 * runtime type, so reading it back needs that same type.
 */
namespace CoreApi.Serialization
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    public static class Serialization
    {
        public static string XmlSerializeToString(object obje)
        {
            // Takes the runtime type, not the declared one; a null argument throws here.
            var serializer = new XmlSerializer(obje.GetType());
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, obje);
                return writer.ToString();
            }
        }

        public static object XmlDeserializeFromString(string text, Type type)
        {
            var serializer = new XmlSerializer(type);
            using (var reader = new StringReader(text))
            {
                return serializer.Deserialize(reader);
            }
        }
    }
}
