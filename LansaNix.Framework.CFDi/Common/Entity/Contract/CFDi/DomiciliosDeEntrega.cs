/*
 * Delivery address record that three serializers can handle: runtime serialization through
 * Serializable, a data contract named DomiciliosDeEntrega, and XmlSerializer, which maps every
 * field to an attribute.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Common.Entity.Contract.CFDi
{
    /// <summary>
    /// Serializable opts the fields into runtime serialization, separately from the DataContract
    /// and XmlAttribute mappings. Name fixes the contract name regardless of the class name.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DomiciliosDeEntrega")]
    public class DomiciliosDeEntrega
    {
        /// <summary>
        /// ClaveDomicilio is an int, so XmlSerializer always emits it and writes 0 when it was
        /// never set. The string attributes below are left out when they are null.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int ClaveDomicilio { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Tipo { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Codigo { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Calle { get; set; }

        [XmlAttribute]
        [DataMember]
        public string NumeroExterior { get; set; }

        [XmlAttribute]
        [DataMember]
        public string NumeroInterior { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Colonia { get; set; }

        [XmlAttribute]
        [DataMember]
        public string CodigoPostal { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Ciudad { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Estado { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Pais { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Indicaciones { get; set; }

        [XmlAttribute]
        [DataMember]
        public string Ruta { get; set; }

    }
}
