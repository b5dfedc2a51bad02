/*
 * Declares shell32, shlwapi and ole32 entry points for item ID lists, shell folders, STRRET names,
 * file info, file operations and icons. A few helpers add buffer sizing and error handling on top
 * of them. The helpers allocate STRRET buffers, turn a STRRET into a managed string, extract the
 * code field of an HRESULT, fill in SHFILEINFO sizes and load an associated icon. StrRetToString
 * turns a failing HRESULT into an exception, while the imports return their status unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using ComTypes=System.Runtime.InteropServices.ComTypes;
using System.Drawing;

namespace BELLERO
{
    /// <summary>
    /// Sequential layout keeps the two 32-bit fields in native order, x then y, so the struct can
    /// be passed where Windows expects a POINTL.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINTL
    {
        public int x;
        public int y;

        public POINTL(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class ShellApi
    {
        public const int MAX_PATH = 260;
        /// <summary>
        /// A STRRET is a 4-byte type tag plus a MAX_PATH-sized union: 4 + 260 = 264 bytes in a
        /// 32-bit process; in a 64-bit one the union is pointer-aligned: 8 + 264 = 272 bytes.
        /// </summary>
        public const int STRRET_SIZE = 272;

        [DllImport("shell32.dll", CharSet=CharSet.Unicode)]
        public static extern int SHGetFolderLocation(
            IntPtr hwndOwner, int nFolder, IntPtr hToken,
            uint dwReserved, out IntPtr ppidl);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern bool SHGetPathFromIDList(IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszPath);

        /// <summary>
        /// pszPath is written by the callee, so the StringBuilder passed in needs a capacity of at
        /// least MAX_PATH.
        /// </summary>
        [DllImport("shell32.dll", CharSet=CharSet.Unicode)]
        public static extern int SHGetFolderPath(
            IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszPath);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int SHParseDisplayName(
            [MarshalAsAttribute(UnmanagedType.LPWStr)] string pszName, IntPtr pbc, out IntPtr ppidl, SFGAO sfgaoIn, out SFGAO psfgaoOut);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int SHGetDesktopFolder(
            [MarshalAs(UnmanagedType.Interface)] out IShellFolder ppv);

        /// <summary>
        /// LPStruct marshals the Guid by reference, matching the REFIID the function takes.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int SHBindToParent(
            IntPtr pidl, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.Interface)] out IShellFolder ppv, out IntPtr ppidlLast);

        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrRetToBSTR(IntPtr pstr, IntPtr pidl, [MarshalAs(UnmanagedType.BStr)] out string pbstr);

        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrRetToBuf(IntPtr pstr, IntPtr pidl, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszBuf, uint cchBuf);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SHBrowseForFolder(ref BROWSEINFO lbpi);

        /// <summary>
        /// Two SHGetFileInfo imports exist. This one takes a PIDL as its first argument; the next
        /// takes a path string marshaled as ANSI. The wrappers below choose between them by
        /// argument type.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(
            IntPtr pidl, FILE_ATTRIBUTE dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, SHGFI uFlags);

        [DllImport("shell32.dll", CharSet = CharSet.Ansi)]
        public static extern IntPtr SHGetFileInfo(
            string path, FILE_ATTRIBUTE dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, SHGFI uFlags);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int SHGetRealIDL(IShellFolder psf, IntPtr pidlSimple, out IntPtr ppidlReal);
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SHSimpleIDListFromPath(string pszPath);
        [DllImport("ole32.dll")]
        public static extern int CreateBindCtx(uint reserved, out ComTypes.IBindCtx ppbc);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, SW nShowCmd);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr ExtractAssociatedIcon(
            IntPtr hInst, StringBuilder lpIconPath, out ushort lpiIcon);

        /// <summary>
        /// The tag goes into the first four bytes, and the rest of the 272 bytes stay
        /// uninitialized. The memory comes from the COM task allocator, so the caller frees it with
        /// Marshal.FreeCoTaskMem.
        /// </summary>
        public static IntPtr AllocStrRet(STRRET_TYPE type)
        {
            IntPtr str = Marshal.AllocCoTaskMem(STRRET_SIZE);
            Marshal.WriteInt32(str, (int)type);
            return str;
        }

        public static string StrRetToString(IntPtr pstr, IntPtr pidl)
        {
            StringBuilder sb = new StringBuilder(STRRET_SIZE);
            // The buffer holds 272 characters, enough for a MAX_PATH name. Any failing HRESULT is
            // turned into an exception.
            int hr = StrRetToBuf(pstr, pidl, sb, (uint)sb.Capacity);
            if (hr != 0)
                Marshal.ThrowExceptionForHR(hr);
            return sb.ToString();
        }

        /// <summary>
        /// Keeps the low 16 bits, the code field: 0x80070057 becomes 0x0057, which is 87. The short
        /// cast makes codes from 0x8000 up negative, e.g. 0xFFFF gives -1.
        /// </summary>
        public static short GetHResultCode(int hr)
        {
            hr = hr & 0xFFFF;
            return (short)hr;
        }

        /// <summary>
        /// Fills cbSizeFileInfo from Marshal.SizeOf of the struct, so callers never pass the size
        /// themselves. SHGetFileInfo's return value is passed back unchanged.
        /// </summary>
        public static IntPtr SHGetFileInfo(IntPtr pidl, FILE_ATTRIBUTE attr, ref SHFILEINFO info, SHGFI flags)
        {
            return SHGetFileInfo(pidl, attr, ref info, (uint)Marshal.SizeOf(info), flags);
        }

        public static IntPtr SHGetFileInfo(string path, FILE_ATTRIBUTE attr, ref SHFILEINFO info, SHGFI flags)
        {
            return SHGetFileInfo(path, attr, ref info, (uint)Marshal.SizeOf(info), flags);
        }

        public static Icon ExtractAssociatedIcon(string path)
        {
            // GetInstanceHandle supplies the hInst argument the import takes.
            IntPtr hInst = ApiUtil.GetInstanceHandle();
            ushort lpiIcon;
            // A zero handle from a failed extraction makes Icon.FromHandle throw, and no icon is
            // returned.
            // The shell may write the icon's program path back, so it gets a MAX_PATH buffer.
            IntPtr hIcon = ExtractAssociatedIcon(hInst, new StringBuilder(path, MAX_PATH), out lpiIcon);
            try {
                Icon icon = Icon.FromHandle(hIcon);
                Icon res = icon.Clone() as Icon;
                WinApi.DestroyIcon(hIcon);
                // Zeroing hIcon right after DestroyIcon means the finally block destroys the
                // handle only when FromHandle or Clone threw, and never frees it twice.
                hIcon = IntPtr.Zero;
                return res;
            } finally {
                if (hIcon != IntPtr.Zero) {
                    WinApi.DestroyIcon(hIcon);
                }
            }
        }
    }
}
