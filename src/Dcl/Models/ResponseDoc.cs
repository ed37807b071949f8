/*
 * Maps the replies to SendClient, UpdateClient, CancelClient and ClientCorrelations: a list of
 * response elements, each with a status, the id that fits the call and an errors list.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace SmartPark.Dcl.Models
{
    [XmlRoot("ResponseDoc")]
    public class ResponseDoc
    {
        [XmlElement("response")]
        public List<ResponseType> Response { get; set; } = new List<ResponseType>();
    }

    public class ResponseType
    {
        [XmlElement("index")]
        public int? Index { get; set; }

        /// <summary>
        /// DclApiClient compares this with "Success", ignoring case. Any other value makes the
        /// whole result unsuccessful and adds that item's errors.
        /// </summary>
        [XmlElement("statusCode")]
        public string StatusCode { get; set; }

        [XmlElement("newClientDclID")]
        public long? NewClientDclID { get; set; }

        [XmlElement("updatedClientDclID")]
        public long? UpdatedClientDclID { get; set; }

        [XmlElement("cancellationID")]
        public long? CancellationID { get; set; }

        [XmlElement("clientCorrelationID")]
        public long? ClientCorrelationID { get; set; }

        /// <summary>
        /// The errors element wraps repeated error children.
        /// </summary>
        [XmlArray("errors")]
        [XmlArrayItem("error")]
        public List<ErrorType> Errors { get; set; } = new List<ErrorType>();
    }

    public class ErrorType
    {
        [XmlElement("message")]
        public string Message { get; set; }

        [XmlElement("code")]
        public string Code { get; set; }
    }


}
