using System.Security.Cryptography;

namespace FenveRex.Crypto
{
    /// <summary>
    /// This is a mutable struct, so assigning it copies the values and Init on a copy leaves the
    /// original unchanged. The Salt and IV arrays stay shared between copies.
    /// </summary>
    public struct DecryptInfo
    {
        /// <summary>
        /// int ID_Alg;
        /// </summary>
        public int ID_Alg { get; set; }
        
        /// <summary>
        /// int Interations;
        /// </summary>
        public int Interations { get; set; }
        
        /// <summary>
        /// byte[] Salt;
        /// </summary>
        public byte[] Salt { get; set; }
        
        /// <summary>
        /// byte[] IV;
        /// </summary>
        public byte[] IV { get; set; }

        /// <summary>
        /// Método para la inicialización de la estructura
        /// </summary>
        public void Init()
        {
            this.IV = null;
            this.Interations = 0;
            this.Salt = null;
            this.ID_Alg = 0;
        }
    }
}
