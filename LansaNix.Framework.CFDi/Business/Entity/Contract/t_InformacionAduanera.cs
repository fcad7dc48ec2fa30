/*
 * Customs entry of a concepto or parte, with number, date and customs office as attributes.
 */
using System;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    public class t_InformacionAduanera
    {
        [XmlAttribute]
        public String numero { get; set; }
        /// <summary>
        /// DataType date writes only the date part as yyyy-MM-dd, and the time of day is dropped.
        /// </summary>
        [XmlAttribute(DataType = "date")]
        public DateTime fecha { get; set; }
        [XmlAttribute]
        public String aduana { get; set; }
    }
}
