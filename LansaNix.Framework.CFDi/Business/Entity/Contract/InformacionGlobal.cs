/*
 * Data-contract and XML-attribute shape for global information: periodicity and months, each as a
 * code with its description, plus a year, all held as strings.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    [DataContract]
    public class InformacionGlobal
    {
        [XmlAttribute]
        [DataMember]
        public String Periodicidad { get; set; }
        [XmlAttribute]
        [DataMember]
        public String DescPeriodicidad { get; set; }
        [XmlAttribute]
        [DataMember]
        public String Meses { get; set; }
        [XmlAttribute]
        [DataMember]
        public String DescMeses { get; set; }
        [XmlAttribute]
        [DataMember]
        public String Año { get; set; }
    }
}
