/*
 * Static helpers for building and reading a character-based message protocol. Hex text is turned
 * into bytes and back, and strings map one char to one byte. XOR and additive checks run over the
 * result, and length fields are written as zero-padded decimal or hex text. Further helpers cover
 * key check values, splitting on the "1C" marker, centring text for a fixed-width display, reading
 * framework versions from the local registry and stripping accents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Web.Script.Serialization;


namespace ZenmeLio
{
    public class Utils
    {
        public const string NO_ERROR = "00";
        public static readonly char ZERO = '0';

        public static readonly string HEX_FS = "1C";

        /// <summary>
        /// Spaces are stripped first, so "0A 1b" gives {0x0A, 0x1B}. The remaining text must have
        /// an even number of hex digits: a trailing single digit makes Substring throw.
        /// </summary>
        public static byte[] HexToByte(string msg)
        {
            //remove any spaces from the string.
            msg = msg.Replace(" ", "");
            //create a byte array the length of the
            //divided by 2 (Hex is 2 characters in length)
            byte[] comBuffer = new byte[msg.Length / 2];
            //loop through the length of the provided string
            for (int i = 0; i < msg.Length; i += 2)
                //convert each set of 2 characters to a byte
                //and add to the array
                comBuffer[i / 2] = Convert.ToByte(msg.Substring(i, 2), 16);

            return comBuffer;
        }


        /// <summary>
        /// Each byte becomes two uppercase digits plus one space, so {0x0A, 0x1B} gives "0A 1B "
        /// with a trailing space. HexToByte reads this back because it drops the spaces.
        /// </summary>
        public static string ByteToHex(byte[] comByte)
        {
            //create a new StringBuilder object
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            //loop through each byte in the array
            foreach (byte data in comByte)
                //convert the byte to a string and add to the stringbuilder
                builder.Append(Convert.ToString(data, 16).PadLeft(2, ZERO).PadRight(3, ' '));

            //return the converted value
            return builder.ToString().ToUpper();
        }
        #region CRC and LRC Calulations

        public static char GetLRC(string s)
        {
            return GetLRC(s.ToCharArray());
        }

        /// <summary>
        /// XOR of every char, starting from zero. For "AB" this is 0x41 ^ 0x42 = 0x03. Empty input
        /// returns char 0.
        /// </summary>
        public static char GetLRC(char[] chars)
        {
            char ch = Convert.ToChar(0);
            for (int i = 0; i < chars.Length; i++)
            {
                ch ^= chars[i];
            }
            return ch;
        }

        /// <summary>
        /// Same XOR fold as the char overload, applied to raw bytes.
        /// </summary>
        public static byte GetLRC(byte[] bytes)
        {
            byte by = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                by ^= bytes[i];
            }
            return by;
        }

        /// <summary>
        /// Additive checksum modulo 256, masked at each step. For {0x80, 0x90} the sum 0x110
        /// becomes 0x10.
        /// </summary>
        public static byte CheckSum(byte[] array)
        {
            return array.Aggregate((byte)0, (current, b) => (byte) ((current + b) & 0xFF));
        }

        /// <summary>
        /// Gives the same result as CheckSum. It sums into a long and keeps only the low byte when
        /// casting.
        /// </summary>
        public static byte ComputeAdditionChecksum(byte[] data)
        {
            var sum = data.Sum(x => (long)x);
            return (byte)sum;
        }
        


        #endregion

        #region Byte Operations

        /// <summary>
        /// Each char becomes the byte with the same code. Convert.ToByte throws OverflowException
        /// for any char above 255, so the input must stay within that range.
        /// </summary>
        public static byte[] GetBytes(string str)
        {
            CharEnumerator caracteres = str.GetEnumerator();
            byte[] bytes = new byte[str.Length];
            int i = 0;
            while (caracteres.MoveNext())
            {
                bytes[i] = Convert.ToByte(caracteres.Current);
                i++;
            }
            return bytes;
        }

        /// <summary>
        /// Inverse of GetBytes: each byte becomes the char with the same code (0 to 255), with no
        /// text encoding applied.
        /// </summary>
        public static string GetString(byte[] bytes)
        {
            char[] chars = new char[bytes.Length];
            int i = 0;
            foreach (byte item in bytes)
            {
                chars[i] = Convert.ToChar(item);
                i++;
            }
            return new string(chars);
        }

        /// <summary>
        /// Joins three bytes, big-endian, into a signed 24-bit value widened to int. When the top
        /// bit of b1 is set, the high byte is filled with 0xFF. For example, 0xFF, 0xFF, 0xFE gives
        /// 0xFFFFFFFE, which is -2.
        /// </summary>
        public static int Bytes2Int(byte b1, byte b2, byte b3)
        {
            int val = 0;
            byte b = 0xFF;
            //extend sign
            if ((b1 & 0x80) != 0)
                val |= b << 24;
            val |= b1 << 16;
            val |= b2 << 8;
            val |= b3;
            return val;
        }

        /// <summary>
        /// The result length is the sum of both lengths; beginArray's bytes come first.
        /// </summary>
        public static byte[] ConcatByteArray(byte[] beginArray, byte[] endArray)
        {
            int sizeConcatArray = beginArray.Length + endArray.Length;

            byte[] concatArray = new byte[sizeConcatArray];

            int count = 0;

            foreach (byte b in beginArray)
            {
                concatArray[count] = b;
                count++;
            }

            foreach (byte b in endArray)
            {
                concatArray[count] = b;
                count++;
            }

            return concatArray;
        }

        //convert data to hex string to be sent in the message
        public static string ByteArrayToHexString(byte[] ba)
        {
            // BitConverter gives "0A-1B"; removing the dashes leaves "0A1B", uppercase with no
            // separators.
            return BitConverter.ToString(ba).Replace("-", "");
        }

        //convert hex numbers into string
        //used in the dll because the protocol has the data hex encoded.
        public static string ConvertHexToString(string hexString)
        {
            if (hexString.Length == 0) return "";
            var sb = new StringBuilder();
            // Splits the text into two-character pairs separated by spaces. The input must have an
            // even length, or the last Substring(2) throws.
            for (; hexString.Length > 0; hexString = hexString.Substring(2))
            {
                sb.Append(hexString.Substring(0, 2)).Append(" ");
            }
            var pairs = sb.ToString();
            pairs = pairs.Substring(0, pairs.Length - 1);
            string[] hexValuesSplit = pairs.Split(' ');
            sb = new StringBuilder();
            foreach (var hex in hexValuesSplit)
            {
                // Each pair is read as a hex number and becomes the char with that code, so "4142"
                // gives "AB".
                int value = Convert.ToInt32(hex, 16);
                char charValue = (char)value;
                sb.Append(charValue);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes the string's character count in uppercase hex, zero-padded to desireLength
        /// digits. A 26-char string with 4 gives "001A". Longer values are not truncated.
        /// </summary>
        public static string GetHexLengthAsString(string str, int desireLength)
        {
            //convert to hex
            return str.Length.ToString("X" + desireLength.ToString());
        }

        /// <summary>
        /// Halves the length first, as for hex text where two chars make one byte. "ABCD" with 4
        /// gives "0002"; an odd length rounds down.
        /// </summary>
        public static string GetLengthAsHexString(string str, int desireLength)
        {
            int convertInt = str.Length/2;
            //convert to hex
            return convertInt.ToString("X" + desireLength.ToString());
        }

        /// <summary>
        /// Decimal counterpart: a 12-char string with 4 gives "0012".
        /// </summary>
        public static string GetLengthAsString(string str, int desireLength)
        {
            return str.Length.ToString().PadLeft(desireLength, ZERO);
        }

        /// <summary>
        /// With isHex the count is halved, so "ABCD" gives "2" before padding. The result is
        /// decimal text, not hex.
        /// </summary>
        public static string GetLengthAsString(string str, int desireLength, bool isHex)
        {
            string convertString;
            int convertInt = str.Length;
            if (isHex)
            {
                convertInt = str.Length/2;
            }
            else
            {
                convertInt = str.Length;
            }
            convertString = convertInt.ToString().PadLeft(desireLength, ZERO);
            return convertString;
        }

        public static string PadLeftString(String str, int desireLength)
        {
            return str.PadLeft(desireLength, ZERO);
        }

        /// <summary>
        /// Concatenates any number of arrays in argument order. A null element would throw on its
        /// Length.
        /// </summary>
        public static byte[] ConcatByteArrays(params byte[][] arrays)
        {
            var bigList = new List<byte>();
            for (var i = 0; i < arrays.Length; i++)
            {
                var bytes = arrays[i];
                for (var j = 0; j < bytes.Length; j++)
                    bigList.Add(bytes[j]);
            }

            return bigList.ToArray();
        }
     
        #endregion

        /// <summary>
        /// Encrypts one block of eight zero bytes with DES under the given key and a zero IV. The
        /// provider's default padding is PKCS7, so the full-block input gains a whole padding block
        /// and 16 bytes are returned. The first eight bytes are the encrypted zero block. The key
        /// must be a valid 8-byte DES key, or the encryptor throws.
        /// </summary>
        public static byte[] GetKeyCheckValue(byte[] key)
        {
            byte[] iv = new byte[8];
            byte[] plain = new byte[8];
            DES des = new DESCryptoServiceProvider();
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                {
                    cs.Write(plain, 0, plain.Length);
                    cs.FlushFinalBlock();
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Searches for the two-character text "1C", not a single control character. Returns
        /// everything before its first occurrence, without the marker. Returns null when the marker
        /// is absent. The response itself is not shortened, so callers must cut it themselves to
        /// advance.
        /// </summary>
        public static string GetNextToken(string response)
        {
            int indexOf = response.IndexOf(HEX_FS);
            string token = null;
            if (indexOf >= 0)
            {
                token = response.Substring(0, indexOf);
            }

            return token;
        }

        /// <summary>
        /// Text that fits in size is returned unchanged. Longer text is word-wrapped, and each
        /// completed line is centred by padding it to size. For example, size 10 and "aa bbb cccc
        /// dd" produces "  aa bbb  cccc dd ". The words still gathered when the loop ends are
        /// appended without padding.
        /// </summary>
        public static String ProcessStringForDisplay(String text, int size)
        {
             StringBuilder sb = new StringBuilder();
            String str = null;
            int textSize = text.Length;
            if (textSize > size)
            {
                String[] t = text.Split(Constants.SPACE);
                int contWordSize = 0;
                // Where the line being gathered starts in sb; the lines before it are already centred.
                int inicio = 0;
                for (int i = 0; i < t.Length; i++)
                {
                    // Counts word lengths plus one per appended space. A word is added to the
                    // current line only while the running total stays below size.
                    contWordSize += t[i].Length;
                    Console.WriteLine("contWordSize " + contWordSize);
                    if (contWordSize < size)
                    {
                        sb.Append(t[i]);
                        sb.Append(Constants.STRING_SPACE);
                        contWordSize++;
                    }
                    else
                    {
                        int sizeIni = 0;
                        int sizeFim = 0;
                        // Takes the current line with its trailing space. Padding brings it to
                        // size: "aa bbb " (7 chars) at size 10 needs 3, split 2 left and 1 right.
                        String tempSt = sb.ToString(inicio, sb.Length - inicio);
                        int sizeAux = size - tempSt.Length;

                        Console.WriteLine("sizeAux " + sizeAux);

                        if (sizeAux % 2 == 0)
                        {
                            sizeIni = sizeAux/2;
                            sizeFim = sizeAux/2;
                        }
                        else
                        {
                            // For an odd number of spaces the extra one goes on the left.
                            sizeIni = sizeAux/2 + sizeAux%2;
                            sizeFim = sizeAux/2;
                        }


                        Console.WriteLine("sizes " + sizeIni + " " + sizeFim);

                        // Cuts the buffer back to the line start, so the line can be rewritten
                        // with its padding.
                        sb.Length = inicio;

                        for (int j = 0; j < sizeIni; j++)
                        {
                            sb.Append(Constants.STRING_SPACE);
                        }

                        sb.Append(tempSt);


                        for (int j = 0; j < sizeFim; j++)
                        {
                            sb.Append(Constants.STRING_SPACE);
                        }

                        // Starts counting for the next line, which begins with the word that did
                        // not fit and its space.
                        inicio = sb.Length;
                        contWordSize = t[i].Length + 1;
                        sb.Append(t[i]);
                        sb.Append(Constants.STRING_SPACE);
                    }
                    Console.WriteLine("sb: \"" + sb.ToString() + "\"");
                }
                str = sb.ToString();
            }
            else str = text;

            return str;
        }


        public static string GetVersionFromRegistry()
        {
            // Opens the registry key for the .NET Framework entry.
            string versionHighest = null;
            // Opening the remote base key with an empty machine name reads HKLM on the local
            // computer. Each subkey starting with "v" overwrites versionHighest, so the result
            // reflects the last such key in enumeration order.
            using (RegistryKey ndpKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, "").OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                foreach (string versionKeyName in ndpKey.GetSubKeyNames())
                {
                    if (versionKeyName.StartsWith("v"))
                    {
                        RegistryKey versionKey = ndpKey.OpenSubKey(versionKeyName);
                        string name = (string)versionKey.GetValue("Version", "");
                        string sp = versionKey.GetValue("SP", "").ToString();
                        string install = versionKey.GetValue("Install", "").ToString();
                        if (install == "") //no install info, must be later. 
                            versionHighest = versionKeyName + "  " + name;
                        else
                        {
                            if (sp != "" && install == "1")
                            {
                                versionHighest = versionKeyName + "  " + name + "  SP" + sp;
                            }
                        }
                        // Keys with their own Version value are done. Keys without one have their
                        // Version and Install details in child subkeys, which are read next. Their
                        // names are appended to the version text.
                        if (name != "") continue;
                        foreach (string subKeyName in versionKey.GetSubKeyNames())
                        {
                            RegistryKey subKey = versionKey.OpenSubKey(subKeyName);
                            name = (string)subKey.GetValue("Version", "");
                            // SP is refreshed only when the child has a Version. Otherwise the
                            // parent's SP value carries over into the checks below.
                            if (name != "") sp = subKey.GetValue("SP", "").ToString();
                            install = subKey.GetValue("Install", "").ToString();
                            if (install == "") //no install info, must be later. 
                                versionHighest = versionKeyName + "  " + name;
                            else
                            {
                                if (sp != "" && install == "1")
                                {
                                    versionHighest = versionHighest + "  " + subKeyName + "  " + name + "  SP" + sp;
                                }
                                else if (install == "1")
                                {
                                    versionHighest = versionHighest + "  " + subKeyName + "  " + name;
                                }
                            }

                        }
                    }                   
                }
            }
            return versionHighest; 
        }

        // Checking the version using >= will enable forward compatibility,
        // however you should always compile your code on newer versions of
        // the framework to ensure your app works the same.
        private static string CheckFor45PlusVersion(int releaseKey)
        {
            // Thresholds are tested from highest to lowest, so the first match is the newest label
            // the release key reaches.
            if (releaseKey >= 394802) return "4.6.2 or later";
            if (releaseKey >= 394254) return "4.6.1";
            if (releaseKey >= 393295) return "4.6";
            if (releaseKey >= 379893) return "4.5.2";
            if (releaseKey >= 378675) return "4.5.1";
            if (releaseKey >= 378389) return "4.5";
            // This line should never execute. A non-null release key should mean
            // that 4.5 or later is installed.
            return "No 4.5 or later version detected";
        }
        // Code to remove accent in words, if its possible.
        public static String RemoveDiacritics(String s)
        {
            // FormD splits an accented letter into its base letter plus a combining mark. The
            // filter keeps only chars below 127 that are not control chars, so "é" becomes "e".
            // Tabs and line breaks are also dropped there.
            var normalizedString = s.Normalize(NormalizationForm.FormD);
            return Regex.Replace(new String(normalizedString.Where(c => c < 127 && !char.IsControl(c)).ToArray()), "[^\\u0009^\\u000A^\\u000D^\\u0020-\\u007E]", "*");
        }

        //Convert hex to plain text
        public static string convertHex(string hexString)
        {
            // Does the same pair-by-pair decoding as ConvertHexToString. Here, any exception, such
            // as an odd length or a non-hex digit, is printed to the console. An empty string is
            // returned, discarding any chars already decoded.
            try
            {
                string ascii = string.Empty;
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    string hs = hexString.Substring(i, 2);
                    uint decval = System.Convert.ToUInt32(hs, 16);
                    char character = System.Convert.ToChar(decval);
                    ascii += character;
                }
                return ascii;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return string.Empty;
        }
    }
}
