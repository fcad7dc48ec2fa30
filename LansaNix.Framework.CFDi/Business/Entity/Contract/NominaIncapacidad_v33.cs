/*
 * Maps one incapacidad of a nómina, with days, type and amount as XML attributes.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    public class NominaIncapacidad_v33
    {
        [XmlAttribute]
        [DataMember]
        public Int32 DiasIncapacidad { get; set; }
        [XmlAttribute]
        [DataMember]
        public String TipoIncapacidad { get; set; }
        [XmlAttribute]
        [DataMember]
        public Decimal ImporteMonetario { get; set; }
        /// <summary>
        /// ImporteMonetario is written only when this flag is true, and XmlSerializer sets the flag
        /// when it reads the attribute.
        /// </summary>
        [XmlIgnore]
        public Boolean ImporteMonetarioSpecified { get; set; }
    }
}
