using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace IS.GTNExpert.Core.Data.Extension
{
    /// <summary>
    /// Extensions of strings holding serialized data.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Reads an object of type T from its XML; when xsdPath is given the XML is checked against that schema.
        /// </summary>
        public static T Deserialize<T>(this string xml, string xsdPath) where T : class
        {
            var settings = new XmlReaderSettings();
            if (xsdPath != null)
            {
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas.Add(null, xsdPath);
            }
            using (var reader = XmlReader.Create(new StringReader(xml), settings))
            {
                return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
            }
        }
    }
}
