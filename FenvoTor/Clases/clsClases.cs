/*
 * Holds the data types behind permission handling. Guarda is the shape of the JSON request.
 * Autorizaciones and Restricciones keep lists of operation names per module (PDV, CP, GYT), which
 * Permisos stores as JSON text and searches. clsClases has no members.
 */
using System;
using System.Collections.Generic;

namespace FenvoTor.Clases
{
    class clsClases
    {
    }

    /// <summary>
    /// Fields of the JSON request read by Permisos: Perfil selects the tblpermisos row,
    /// TipoOperacion picks authorizations or restrictions, TipoModulo picks the list, Operacion is
    /// the entry, and cnx is the connection string handed to clsBaseDatos.
    /// </summary>
    class Guarda
    {
        public string Perfil { get; set; }
        public string TipoOperacion { get; set; }
        public string TipoModulo { get; set; }
        public string Operacion { get; set; }
        public string cnx { get; set; }
    }

    /// <summary>
    /// Serialized with Newtonsoft.Json into the XML_AUTORIZ column. The initializers give a newly
    /// created object empty lists rather than null.
    /// </summary>
    class Autorizaciones
    {
        public List<string> AutorizacionesPDV { get; set; } = new List<string>();
        public List<string> AutorizacionesCP { get; set; } = new List<string>();
        public List<string> AutorizacionesGYT { get; set; } = new List<string>();
        /// <summary>
        /// Picks the list by module name regardless of case, so "pdv" and "PDV" reach the same
        /// list, then tests for an entry exactly equal to valor, case included. An unknown module
        /// name throws ArgumentException.
        /// </summary>
        public bool BuscaAutorizacion(string tipo, string valor)
        {
            List<string> arreglo;
            bool respuesta = false;
            switch (tipo.ToUpper())
            {
                case "PDV":
                    arreglo = AutorizacionesPDV;
                    break;
                case "CP":
                    arreglo = AutorizacionesCP;
                    break;
                case "GYT":
                    arreglo = AutorizacionesGYT;
                    break;
                default:
                    throw new ArgumentException("Tipo de autorización no válido: " + tipo);
            }
            if (arreglo.Contains(valor)) respuesta = true;
            return respuesta;
        }
    }

    class Restricciones
    {
        public List<string> RestriccionesPDV { get; set; } = new List<string>();
        public List<string> RestriccionesCP { get; set; } = new List<string>();
        public List<string> RestriccionesGYT { get; set; } = new List<string>();
        /// <summary>
        /// Same lookup as BuscaAutorizacion, over the restriction lists, with the same case rules
        /// and the same ArgumentException for an unknown module.
        /// </summary>
        public bool BuscaRestriccion(string tipo, string valor)
        {
            List<string> arreglo;
            bool respuesta = false;
            switch (tipo.ToUpper())
            {
                case "PDV":
                    arreglo = RestriccionesPDV;
                    break;
                case "CP":
                    arreglo = RestriccionesCP;
                    break;
                case "GYT":
                    arreglo = RestriccionesGYT;
                    break;
                default:
                    throw new ArgumentException("Tipo de restricción no válido: " + tipo);
            }
            if (arreglo.Contains(valor)) respuesta = true;
            return respuesta;
        }
    }
}
