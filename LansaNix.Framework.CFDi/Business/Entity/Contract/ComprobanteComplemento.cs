/*
 * Holds the Complemento of a comprobante as raw XML elements, so any child element round-trips
 * through XmlSerializer untouched, whatever its name or namespace.
 */
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    public class ComprobanteComplemento
    {
        private System.Xml.XmlElement[] anyField;

        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }
    }
}
