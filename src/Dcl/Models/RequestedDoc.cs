/*
 * Maps a RequestClients reply. The root has no namespace, each list gathers repeated child
 * elements of one kind, and continuationToken can be passed back as RequestClientsAsync's argument
 * of the same name.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SmartPark.Dcl.Models
{
    [XmlRoot("RequestedDoc")]
    public class RequestedDoc
    {
        [XmlElement("continuationToken")]
        public string ContinuationToken { get; set; }

        [XmlElement("newDigitalClient")]
        public List<NewDigitalClientType> NewDigitalClients { get; set; } = new List<NewDigitalClientType>();

        [XmlElement("updateClient")]
        public List<UpdateClientType> Updates { get; set; } = new List<UpdateClientType>();

        [XmlElement("clientCorrelation")]
        public List<clientCorrelationType> Correlations { get; set; } = new List<clientCorrelationType>();
    }
}
