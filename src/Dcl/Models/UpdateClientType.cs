/*
 * Describes one DCL client update as an XmlSerializer type in the dcrudt namespace. Output element
 * order comes from each Order value, not declaration order: initialDclId, clientServiceType,
 * entryCompletion, providedServiceCategory, invoiceKind, updateUniqueId, then the remaining
 * fields. Optional members are left out when their ShouldSerialize method returns false.
 */
using System;
using System.Xml.Serialization;

namespace SmartPark.Dcl.Models
{
    [XmlType("updateClientType", Namespace = DclNamespaces.Dcrudt)]
    public class UpdateClientType
    {
        /// <summary>
        /// This is not nullable and has no ShouldSerialize method, so it is always written, as 0 if
        /// never set.
        /// </summary>
        [XmlElement("initialDclId", Namespace = DclNamespaces.Dcrudt, Order = 1)]
        public long InitialDclId { get; set; }

        [XmlElement("updateUniqueId", Namespace = DclNamespaces.Dcrudt, Order = 6)]
        public long? UpdateUniqueId { get; set; }

        [XmlElement("providedServiceCategory", Namespace = DclNamespaces.Dcrudt, Order = 4)]
        public int? ProvidedServiceCategory { get; set; }

        [XmlElement("providedServiceCategoryOther", Namespace = DclNamespaces.Dcrudt, Order = 7)]
        public string ProvidedServiceCategoryOther { get; set; }

        [XmlElement("serviceStartDateTime", Namespace = DclNamespaces.Dcrudt, Order = 8)]
        public DateTime? ServiceStartDateTime { get; set; }

        [XmlElement("serviceEndDateTime", Namespace = DclNamespaces.Dcrudt, Order = 9)]
        public DateTime? ServiceEndDateTime { get; set; }

        [XmlElement("mixedService", Namespace = DclNamespaces.Dcrudt, Order = 10)]
        public bool? MixedService { get; set; }

        [XmlElement("invoiceKind", Namespace = DclNamespaces.Dcrudt, Order = 5)]
        public int? InvoiceKind { get; set; }

        [XmlElement("entryCompletion", Namespace = DclNamespaces.Dcrudt, Order = 3)]
        public bool? EntryCompletion { get; set; }

        /// <summary>
        /// Holds a numeric code; for example, (int)ClientServiceType.Garage stores 3.
        /// </summary>
        [XmlElement("clientServiceType", Namespace = DclNamespaces.Dcrudt, Order = 2)]
        public int? ClientService { get; set; }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeX for property X and skips that element when it
        /// returns false; these methods follow HasValue, so null members are omitted.
        /// </summary>
        public Boolean ShouldSerializeProvidedServiceCategory() => ProvidedServiceCategory.HasValue;
        /// <summary>
        /// Null and empty strings are both omitted, so no empty element is written for this field.
        /// </summary>
        public Boolean ShouldSerializeProvidedServiceCategoryOther() => !string.IsNullOrEmpty(ProvidedServiceCategoryOther);
        public Boolean ShouldSerializeServiceStartDateTime() => ServiceStartDateTime.HasValue;
        public Boolean ShouldSerializeServiceEndDateTime() => ServiceEndDateTime.HasValue;
        public Boolean ShouldSerializeMixedService() => MixedService.HasValue;
        public Boolean ShouldSerializeInvoiceKind() => InvoiceKind.HasValue;
        public Boolean ShouldSerializeEntryCompletion() => EntryCompletion.HasValue;
        public Boolean ShouldSerializeUpdateUniqueId() => UpdateUniqueId.HasValue;
    }
}
