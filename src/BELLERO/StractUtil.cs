/*
 * Reads binary data out of byte buffers: marshaled structures copied from a given offset, and
 * zero-terminated strings decoded with code page 932.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using BELLERO.Properties;

namespace BELLERO
{
    public class StractUtil
    {
        public static int BytesToStructure<T>(byte[] buffer, int startIndex, out T t)
        {
            var len = Marshal.SizeOf(typeof(T));
            // Throws if fewer than Marshal.SizeOf(T) bytes remain after startIndex.
            if (startIndex + len > buffer.Length)
            {
                throw new Exception(Resources.StringErrReadBytesNoRemain);
            }

            using (var hg = new HGlobal(buffer, startIndex, len))
            {
                t = (T)Marshal.PtrToStructure(hg.Ptr, typeof(T)); 
            }
            // The structure size is returned so the caller can advance its read index by that
            // amount.
            return len;
        }

        public static string BytesToStringAnsi(byte[] buffer)
        {
            return BytesToStringAnsi(buffer, 0, buffer.Length);
        }

        public static string BytesToStringAnsi(byte[] buffer, int startIndex, int len)
        {
            var path_l = 0;
            // The scan stops at the first zero byte within len; with no terminator, all len bytes
            // are decoded.
            for (; path_l < len; path_l++)
            {
                if (buffer[startIndex + path_l] == 0x00)
                {
                    break;
                }
            }
            return Encoding.GetEncoding(932).GetString(buffer, startIndex, path_l);
        }
    }
}
