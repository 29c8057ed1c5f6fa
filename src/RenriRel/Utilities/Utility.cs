/*
 * Converts structures between a stream and their marshaled byte layout, passing through a
 * temporary block of unmanaged memory in each direction. ReadStructure and WriteStructure use the
 * same Marshal.SizeOf length, so a record written by one is read back by the other as the same
 * number of bytes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace RenriRel.Utilities
{
    public static class Utility
    {
        /// <summary>
        /// Read specified structure from stream
        /// </summary>
        /// <typeparam name="T">Type of structure</typeparam>
        /// <param name="inputStream">Stream to read</param>
        /// <returns>Deserialized structure</returns>
        public static T ReadStructure<T>(Stream inputStream) where T : struct
        {
            // Number of bytes the serialized structure uses
            int numBytes = Marshal.SizeOf(typeof(T));
            // We create a new byte array, and read these bytes from the stream
            byte[] baStructure = new byte[numBytes];
            int totalRead = 0;
            while (totalRead < numBytes)
            {
                int bytesRead = inputStream.Read(baStructure, totalRead, numBytes - totalRead);
                if (bytesRead == 0)
                    throw new EndOfStreamException();
                totalRead += bytesRead;
            }
            // Copy the bytes to unmanaged memory so that
            // Marshal.PtrToStructure can read them
            IntPtr Buffer = Marshal.AllocHGlobal(numBytes);
            Marshal.Copy(baStructure, 0, Buffer, numBytes);
            // Deserialize to structure
            object structure = Marshal.PtrToStructure(Buffer, typeof(T));
            Marshal.FreeHGlobal(Buffer);
            return (T)structure;
        }

        /// <summary>
        /// Write structure to specified stream
        /// </summary>
        /// <typeparam name="T">Type of structure</typeparam>
        /// <param name="outputStream">Stream to write</param>
        /// <param name="structure">Structure to serialize</param>
        public static void WriteStructure<T>(Stream outputStream, T structure) where T : struct
        {
            // The marshaled size follows the struct's layout attributes, not only the sizes of its
            // fields: a sequential struct of an int then a byte marshals to 8 bytes, 3 of them
            // padding, not 5.
            int numBytes = Marshal.SizeOf(typeof(T));
            byte[] structureBytes = new byte[numBytes];
            IntPtr Buffer = Marshal.AllocHGlobal(numBytes);
            Marshal.StructureToPtr(structure, Buffer, false);
            Marshal.Copy(Buffer, structureBytes, 0, numBytes);
            Marshal.FreeHGlobal(Buffer);
            // Bytes go to the stream's current position, so consecutive calls lay records back to
            // back.
            outputStream.Write(structureBytes, 0, numBytes);
        }

    }
}
