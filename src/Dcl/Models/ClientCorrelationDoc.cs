using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SmartPark.Dcl.Models
{
    [GeneratedCode("xsd", "4.6.81.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/dcrudtcor/v1.0")]
    [XmlRoot("ClientCorrelationDoc", Namespace = "http://www.aade.gr/myDATA/dcrudtcor/v1.0", IsNullable = false)]
    public class ClientCorrelationDoc
    {
        private clientCorrelationType clientCorrelationField;

        public clientCorrelationType clientCorrelation
        {
            get => this.clientCorrelationField;
            set => this.clientCorrelationField = value;
        }
    }

    public class clientCorrelationType
    {
        private long correlateIdField;
        private bool correlateIdFieldSpecified;
        private string entityVatNumberField;
        private object itemField;
        private long correlatedDCLidsField;

        public long correlateId
        {
            get { return this.correlateIdField; }
            set { this.correlateIdField = value; }
        }

        [XmlIgnore]
        public bool correlateIdSpecified
        {
            get { return this.correlateIdFieldSpecified; }
            set { this.correlateIdFieldSpecified = value; }
        }

        public string entityVatNumber
        {
            get { return this.entityVatNumberField; }
            set { this.entityVatNumberField = value; }
        }

        [XmlElement("FIM", typeof(FIMDetailType))]
        public object Item
        {
            get { return this.itemField; }
            set { this.itemField = value; }
        }

        public long correlatedDCLids
        {
            get { return this.correlatedDCLidsField; }
            set { this.correlatedDCLidsField = value; }
        }
    }

    public class FIMDetailType
    {
        private string fIMNumberField;
        private long fIMAAField;
        private System.DateTime fIMIssueDateField;
        private System.DateTime fIMIssueTimeField;

        public string FIMNumber
        {
            get { return this.fIMNumberField; }
            set { this.fIMNumberField = value; }
        }

        public long FIMAA
        {
            get { return this.fIMAAField; }
            set { this.fIMAAField = value; }
        }

        [XmlElement(DataType = "date")]
        public System.DateTime FIMIssueDate
        {
            get { return this.fIMIssueDateField; }
            set { this.fIMIssueDateField = value; }
        }

        [XmlElement(DataType = "time")]
        public System.DateTime FIMIssueTime
        {
            get { return this.fIMIssueTimeField; }
            set { this.fIMIssueTimeField = value; }
        }
    }
}
