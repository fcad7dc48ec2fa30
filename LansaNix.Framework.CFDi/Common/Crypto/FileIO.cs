using System;
using System.IO;

namespace LansaNix.Framework.CFDi.Common.Crypto
{
    /// <summary>
    /// Summary description for FileIO.
    /// </summary>
    public static class FileIO
    {
        /// <summary>
        /// Read a file from disk and return the bits.
        /// </summary>
        /// <param name="path">Path to the file that must be read.</param>
        /// <returns>The data read from the file.</returns>
        public static byte[] ReadFile(string path)
        {
            // A missing path, or one File.Exists cannot check, raises ArgumentException rather
            // than FileNotFoundException.
            if (File.Exists(path))
            {
                // FileShare.Read lets other readers open the file at the same time but blocks
                // writers while it is read.
                using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return ReadFully(stream, 1024);
                }
            }
            throw (new ArgumentException("El archivo no existe"));
        }

        /// <summary>
        /// Read a file from disk and return the bits.
        /// </summary>
        /// <param name="fileInfo">The system.IO.FileInfo for the file that must be read.</param>
        /// <returns></returns>
        public static byte[] ReadFile(FileInfo fileInfo)
        {
            // fileInfo must not be null; a missing file throws FileNotFoundException here,
            // unlike the path overload.
            using (Stream stream = fileInfo.OpenRead())
            {
                return ReadFully(stream, 1024);
            }
        }

        /// <summary>
        /// Read a Stream and return the bits contained on the stream.
        /// </summary>
        /// <param name="stream">The System.IO.Stream object to read form.</param>
        /// <param name="initialLength">The initial length of the resulting MemoryObject.</param>
        /// <returns>The data read from the Stream.</returns>
        public static byte[] ReadFully(Stream stream, long initialLength)
        {
            // -1 is kept when initialLength exceeds the Int32 range, and the int overload then
            // replaces it with 32768.
            int readLength = -1;
            try
            {
                readLength = Convert.ToInt32(initialLength);
            }
            catch { }

            return ReadFully(stream, readLength);
        }

        /// <summary>
        /// Read a Stream and return the bits contained on the stream.
        /// </summary>
        /// <param name="stream">The System.IO.Stream object to read.</param>
        /// <param name="initialLength">The initial size of the binary data returned by the call to method.</param>
        /// <returns>The data read.</returns>
        public static byte[] ReadFully(Stream stream, int initialLength)
        {
            // If we've been passed an unhelpful initial length, just
            // use 32K.
            if (initialLength < 1)
            {
                initialLength = 32768;
            }

            byte[] buffer = new byte[initialLength];
            int position = 0;
            int chunk;
            // With a 1024 start and a 3000-byte stream, the buffer fills at 1024. One extra byte
            // is read, the buffer grows to 2048 and position becomes 1025. At 2048 it grows to
            // 4096, reading ends at 3000, and the result is trimmed to 3000 bytes.
            while ((chunk = stream.Read(buffer, position, buffer.Length - position)) > 0)
            {
                position += chunk;

                // If we've reached the end of our buffer, check to see if there's
                // any more information
                if (position == buffer.Length)
                {
                    int nextByte = stream.ReadByte();

                    // End of stream? If so, we're done
                    if (nextByte == -1)
                    {
                        // When the data exactly fills the buffer, that buffer is returned without
                        // copying.
                        return buffer;
                    }

                    // Nope. Resize the buffer, put in the byte we've just
                    // read, and continue
                    byte[] newBuffer = new byte[buffer.Length * 2];
                    Array.Copy(buffer, newBuffer, buffer.Length);
                    newBuffer[position] = (byte)nextByte;
                    buffer = newBuffer;
                    position++;
                }
            }
            // Once we've reached the end of the stream, we know the exact
            // length of the array, so resize it exactly
            byte[] returnBuffer = new byte[position];
            // An empty stream yields a zero-length array.
            Array.Copy(buffer, returnBuffer, position);
            return returnBuffer;
        }
    }
}
