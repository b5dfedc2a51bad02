/*
 * Reads binary files as fixed-size pieces: marshaled structs, 32-bit integers and code-page
 * strings. Every read goes through ReadBytes, which throws rather than return a short buffer.
 * ReadWithRemain also counts down a byte budget held by the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace BELLERO
{
    public class StractReader : FileStream
    {
        public StractReader(string path, FileMode mode, FileAccess access)
            : base(path, mode, access)
        {
        }

        public void Read<T>(out T t)
        {
            // The size is the marshaled size of T, which may differ from its managed size.
            // HGlobal(data) supplies the pointer PtrToStructure reads from and is disposed after
            // the conversion.
            int size = Marshal.SizeOf(typeof(T));
            byte[] data = ReadBytes(size);
            using (HGlobal hg = new HGlobal(data)) {
                t = (T)Marshal.PtrToStructure(hg.Ptr, typeof(T));
            }
        }

        public void ReadWithRemain<T>(out T t, ref uint remain)
        {
            int size = Marshal.SizeOf(typeof(T));
            // The budget is checked before reading, so a failed check consumes nothing. E.g.
            // remain 10 with an 8-byte T leaves 2, and a second such read throws.
            if (remain < size)
                throw new Exception(Properties.Resources.StringErrReadBytesNoRemain);
            Read<T>(out t);
            remain -= (uint)size;
        }

        public uint ReadUInt32()
        {
            byte[] data = ReadBytes(4);
            // BitConverter uses the machine's byte order, which is little-endian on x86 and x64.
            return System.BitConverter.ToUInt32(data, 0);
        }

        public string ReadBytesString(int len, int codePage)
        {
            byte[] data = ReadBytes(len);
            Encoding enc = Encoding.GetEncoding(codePage);
            return enc.GetString(data);
        }

        public string ReadBytesString(uint len, int codePage)
        {
            byte[] data = ReadBytes(len);
            Encoding enc = Encoding.GetEncoding(codePage);
            return enc.GetString(data);
        }

        public byte[] ReadBytes(uint len)
        {
            // Lengths above Int32.MaxValue are rejected before the int cast.
            if (len > Int32.MaxValue)
                throw new Exception(Properties.Resources.StringErrReadBytesTooMatch);
            return ReadBytes((Int32)len);
        }

        public byte[] ReadBytes(int len)
        {
            byte[] buf = new byte[len];
            // This is a single Read call; any count below len, including at end of file, throws.
            int size = Read(buf, 0, len);
            if (size < len) {
                throw new Exception(Properties.Resources.StringErrReadStream);
            }
            return buf;
        }
    }
}
