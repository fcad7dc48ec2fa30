using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Customs data in the service contract. FechaPedimento is written as an xs:dateTime, so its
    /// time part is kept, unlike t_InformacionAduanera.fecha.
    /// </summary>
    [DataContract]
    public class InformacionAduanal
    {
        /// <summary>
        /// Fecha del pedimento
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public DateTime FechaPedimento { get; set; }

        /// <summary>
        /// Nombre de la aduana
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public String NombreAduana { get; set; }

        /// <summary>
        /// Número de pedimento
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public String NumeroPedimento { get; set; }

    }
}
