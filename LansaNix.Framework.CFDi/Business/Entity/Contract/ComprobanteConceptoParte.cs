/*
 * Maps a Parte child of a concepto for XmlSerializer: quantity, unit, identifier, description and
 * amounts as attributes, plus repeated InformacionAduanera elements.
 */
using System;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    public class ComprobanteConceptoParte
    {
        /// <summary>
        /// Obtiene o establece si el comprobante cuenta con informacion aduanera
        /// </summary>
        [XmlElement("InformacionAduanera")]
        public t_InformacionAduanera[] InformacionAduanera { get; set; }

        [XmlAttribute]
        public Decimal cantidad { get; set; }

        [XmlAttribute]
        public String unidad { get; set; }

        [XmlAttribute]
        public String noIdentificacion { get; set; }

        [XmlAttribute]
        public String descripcion { get; set; }

        [XmlAttribute]
        public Decimal valorUnitario { get; set; }

        /// <summary>
        /// Follows XmlSerializer's Specified convention: valorUnitario is written only when this is
        /// true, and the flag is set to true when the attribute is read. importeSpecified works the
        /// same way for importe.
        /// </summary>
        [XmlIgnore]
        public Boolean valorUnitarioSpecified { get; set; }

        [XmlAttribute]
        public Decimal importe { get; set; }

        [XmlIgnore]
        public Boolean importeSpecified { get; set; }
    }
}
