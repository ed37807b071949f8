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
    [XmlType(AnonymousType = true, Namespace = "http://www.aade.gr/myDATA/dcrnew/v1.0")]
    [XmlRoot("NewDigitalClientDoc", Namespace = "http://www.aade.gr/myDATA/dcrnew/v1.0", IsNullable = false)]
    public class NewDigitalClientDoc
    {

        [XmlElement("newDigitalClient")]
        public NewDigitalClientType NewDigitalClient { get; set; }
    }
    public class NewDigitalClientType
    {

        private long? idDclField;

        private int clientServiceTypeField;

        private System.DateTime? creationDateTimeField;

        private string entityVatNumberField;

        private int branchField;

        private byte? transmissionFailureField;

        private long? correlatedDclIdField;

        private string commentsField;

        [XmlElement("idDcl")]
        public long? IdDcl
        {
            get
            {
                return this.idDclField;
            }
            set
            {
                this.idDclField = value;
            }
        }

        [XmlElement("clientServiceType")]
        public int ClientServiceType
        {
            get
            {
                return this.clientServiceTypeField;
            }
            set
            {
                this.clientServiceTypeField = value;
            }
        }

        [XmlElement("creationDateTime")]
        public DateTime? CreationDateTime
        {
            get
            {
                return this.creationDateTimeField;
            }
            set
            {
                this.creationDateTimeField = value;
            }
        }

        [XmlElement("entityVatNumber")]
        public string EntityVatNumber
        {
            get
            {
                return this.entityVatNumberField;
            }
            set
            {
                this.entityVatNumberField = value;
            }
        }

        [XmlElement("branch")]
        public int Branch
        {
            get
            {
                return this.branchField;
            }
            set
            {
                this.branchField = value;
            }
        }

        [XmlElement("transmissionFailure")]
        public byte? TransmissionFailure
        {
            get
            {
                return this.transmissionFailureField;
            }
            set
            {
                this.transmissionFailureField = value;
            }
        }

        [XmlElement("correlatedDclId")]
        public long? CorrelatedDclId
        {
            get
            {
                return this.correlatedDclIdField;
            }
            set
            {
                this.correlatedDclIdField = value;
            }
        }

        [XmlElement("comments")]
        public string Comments
        {
            get
            {
                return this.commentsField;
            }
            set
            {
                this.commentsField = value;
            }
        }
        public bool ShouldSerializeCreationDateTime() =>this.CreationDateTime.HasValue;
        public bool ShouldSerializeTransmissionFailure() => this.TransmissionFailure.HasValue;
        public bool ShouldSerializeCorrelatedDclId() => this.CorrelatedDclId.HasValue;
        public bool ShouldSerializeIdDcl() =>this.IdDcl.HasValue;
        public bool ShouldSerializeComments() => !string.IsNullOrWhiteSpace(this.Comments);
        public bool ShouldSerializeEntityVatNumber() => !string.IsNullOrWhiteSpace(this.EntityVatNumber);


        private ServiceType useCaseField;

        [XmlElement("useCase")]
        public ServiceType UseCase
        {
            get
            {
                return this.useCaseField;
            }
            set
            {
                this.useCaseField = value;
            }
        }
    }


    public class ServiceType
    {
        private ParkingCarWashType parkingCarWash;

        [XmlElement("parkingcarwash")]
        public ParkingCarWashType ParkingCarWash
        {
            get
            {
                return this.parkingCarWash;
            }
            set
            {
                this.parkingCarWash = value;
            }
        }

    }
    public class ParkingCarWashType
    {
        private string vehicleRegistrationNumberField;

        private string foreignVehicleRegistrationNumberField;

        private string vehicleCategoryField;

        private string vehicleFactoryField;

        public string vehicleRegistrationNumber
        {
            get
            {
                return this.vehicleRegistrationNumberField;
            }
            set
            {
                this.vehicleRegistrationNumberField = value;
            }
        }

        public string foreignVehicleRegistrationNumber
        {
            get
            {
                return this.foreignVehicleRegistrationNumberField;
            }
            set
            {
                this.foreignVehicleRegistrationNumberField = value;
            }
        }

        public string vehicleCategory
        {
            get
            {
                return this.vehicleCategoryField;
            }
            set
            {
                this.vehicleCategoryField = value;
            }
        }

        public string vehicleFactory
        {
            get
            {
                return this.vehicleFactoryField;
            }
            set
            {
                this.vehicleFactoryField = value;
            }
        }
    }
}
