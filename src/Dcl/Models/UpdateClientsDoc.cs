/*
 * Root for UpdateClient requests. It serializes as UpdateClientDoc in the dcrudt namespace with a
 * prefilled xsi:schemaLocation attribute, and its single updateClient element starts as an empty
 * instance.
 */
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SmartPark.Dcl.Models
{
    // NON-generated class used for serialization
    [XmlRoot("UpdateClientDoc", Namespace = DclNamespaces.Dcrudt, IsNullable = false)]
    public class UpdateClientsDoc
    {
        [XmlAttribute("schemaLocation", Namespace = DclNamespaces.Xsi)]
        public string XsiSchemaLocation { get; set; } = DclNamespaces.DcrudtSchemaLocation;

        [XmlElement("updateClient", Namespace = DclNamespaces.Dcrudt)]
        public UpdateClientType UpdateClient { get; set; } = new UpdateClientType();
    }
}
