using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Header sent with every OperationRequest; Action selects the web service method called.
    /// PasswordEncoded is carried as given, and nothing here encodes or checks it.
    /// </summary>
    [DataContract]
    public sealed class OperationHeader
    {
        /// <summary>
        /// Version del schema de la operación web
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Int32 Version { get; set; }

        /// <summary>
        /// Acción (Método) que se manda llamar del web service
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Operacion Action { get; set; }

        /// <summary>
        /// Nombre de usuario
        /// </summary>
        [DataMember]
        [XmlElement]
        public String UserName { get; set; }

        /// <summary>
        /// Password codificado
        /// </summary>
        [DataMember]
        [XmlElement]
        public String PasswordEncoded { get; set; }

        /// <summary>
        /// Fecha de logueo a la utilización del servicio
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public DateTime DateOperation { get; set; }
    }
}
