using System;
using System.Text;

namespace LansaNix.Framework.CFDi.Common.Utils
{
    public class Utils
    {
        /// <summary>
        /// Represents the passed-in array of bytes as a string. 
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            // Two lowercase hex digits per byte, e.g. {0x0A, 0xFF} gives "0aff".
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba) hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Convierte un string de bytes en hexadecimal en un bite array
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte[] StringToByteArray(string hex)
        {
            // Reads pairs of hex digits in either case: "0aff" gives {0x0A, 0xFF}. An odd length
            // throws on the last pair, and non-hex characters throw FormatException.
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

    }
}
