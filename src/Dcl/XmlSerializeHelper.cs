/*
 * Turns any model into indented XML with a declaration, choosing the serializer from the runtime
 * type. DclApiClient uses it for every POST body.
 */
using SmartPark.Dcl.Models;
using SmartPark.Heplers;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SmartPark.Dcl
{
    public static class XmlSerializeHelper
    {
        public static string SerializeUpdateClient(object doc)
        {
            // Both prefixes are declared for every document passed in, including roots from other
            // namespaces such as NewDigitalClientDoc.
            var ns = new XmlSerializerNamespaces();
            ns.Add("dcrudt", DclNamespaces.Dcrudt);
            ns.Add("xsi", DclNamespaces.Xsi);

            var xs = new XmlSerializer(doc.GetType());

            var settings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                OmitXmlDeclaration = false,
                Indent = true
            };

            var sw = new Utf8StringWriter();
            var xw = XmlWriter.Create(sw, settings);
            xs.Serialize(xw, doc, ns);
            return sw.ToString();
        }
    }
}
