/*
 * Declares the Win32 and shell structures, flag enums, callback type and interface GUIDs that the
 * interop calls use, plus two small helpers for the module handle and icon release. Layouts and
 * values mirror the native definitions, so field order, types and sizes must not change.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLERO
{
	#region CallbackProcs
	/// <summary>
	/// lParam and lpData are pointer-sized, so pointer values passed through them stay whole in a
	/// 64-bit process.
	/// </summary>
	public delegate int BrowseCallbackProc( IntPtr hwnd, UInt32 uMsg, IntPtr lParam, IntPtr lpData );
	#endregion

	public enum AC : byte
	{
		SRC_OVER = 0x00,
		SRC_ALPHA = 0x01,
	}

	/// <summary>
	/// Pack = 1 keeps the four one-byte fields at 4 bytes in total with no padding, as in the
	/// native BLENDFUNCTION.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct BLENDFUNCTION
	{
		public AC BlendOp;
		public byte BlendFlags;
		public byte SourceConstantAlpha;
		public AC AlphaFormat;
	}

	public enum FO : uint
	{
		MOVE = 0x0001,
		COPY = 0x0002,
		DELETE = 0x0003,
		RENAME = 0x0004,
	}

	/// <summary>
	/// IntPtr fields make dwData and lpData 8 bytes each in a 64-bit process; cbData is the byte
	/// count of the block at lpData.
	/// </summary>
	[StructLayout( LayoutKind.Sequential )]
	public struct COPYDATASTRUCT
	{
		public IntPtr dwData;
		public UInt32 cbData;
		public IntPtr lpData;
	}

	/// <summary>
	/// Flags, so attributes combine by OR, e.g. HIDDEN | SYSTEM = 0x6.
	/// </summary>
	[Flags]
	public enum FILE_ATTRIBUTE : uint
	{
		READONLY = 0x00000001,
		HIDDEN = 0x00000002,
		SYSTEM = 0x00000004,
		DIRECTORY = 0x00000010,
		ARCHIVE = 0x00000020,
		DEVICE = 0x00000040,
		NORMAL = 0x00000080,
		TEMPORARY = 0x00000100,
		SPARSE_FILE = 0x00000200,
		REPARSE_POINT = 0x00000400,
		COMPRESSED = 0x00000800,
		OFFLINE = 0x00001000,
		NOT_CONTENT_INDEXED = 0x00002000,
		ENCRYPTED = 0x00004000,
		VIRTUAL = 0x00010000,
	}

	[StructLayout( LayoutKind.Sequential )]
	public struct BROWSEINFO
	{
		public IntPtr hwndOwner;
		public IntPtr pidlRoot;
		/// <summary>
		/// LPWStr marshals Unicode strings, as the Unicode folder-browse import in ShellApi reads
		/// them.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pszDisplayName;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string lpszTitle;
		public uint ulFlags;
		[MarshalAs(UnmanagedType.FunctionPtr)]
		public BrowseCallbackProc lpfn;
		public IntPtr lParam;
		public int iImage;
	}

	// Windows SDK values: only the members this code uses.

	[Flags]
	public enum SFGAO : uint
	{
	}

	[Flags]
	public enum SHGDN : uint
	{
		NORMAL = 0x0000,
		INFOLDER = 0x0001,
		FOREDITING = 0x1000,
	}

	[Flags]
	public enum SHCONTF : uint
	{
		FOLDERS = 0x0020,
		NONFOLDERS = 0x0040,
		INCLUDEHIDDEN = 0x0080,
	}

	/// <summary>
	/// SYSICONINDEX makes SHGetFileInfo return the system image list handle and fill iIcon; PIDL
	/// makes it read the path argument as an item ID list.
	/// </summary>
	[Flags]
	public enum SHGFI : uint
	{
		SMALLICON = 0x0001,
		OPENICON = 0x0002,
		PIDL = 0x0008,
		USEFILEATTRIBUTES = 0x0010,
		SYSICONINDEX = 0x4000,
	}

	[Flags]
	public enum SLR : uint
	{
		NO_UI = 0x0001,
	}

	[Flags]
	public enum SLGP : uint
	{
		UNCPRIORITY = 0x0002,
	}

	public enum STRRET_TYPE : uint
	{
		WSTR = 0,
	}

	public enum SW : int
	{
	}

	/// <summary>
	/// No CharSet, so the strings are ANSI, as the SHGetFileInfo import that takes this struct.
	/// </summary>
	[StructLayout( LayoutKind.Sequential )]
	public struct SHFILEINFO
	{
		public IntPtr hIcon;
		public int iIcon;
		public uint dwAttributes;
		/// <summary>
		/// 260 and 80 are the fixed character counts of the inline native buffers, so the struct
		/// size depends on them.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 260 )]
		public string szDisplayName;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 80 )]
		public string szTypeName;
	}

	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
	public struct SHFILEOPSTRUCT
	{
		public IntPtr hwnd;
		public FO wFunc;
		public string pFrom;
		public string pTo;
		public ushort fFlags;
		/// <summary>
		/// A bool field marshals as a 4-byte Win32 BOOL by default.
		/// </summary>
		public bool fAnyOperationsAborted;
		public IntPtr hNameMappings;
		public string lpszProgressTitle;
	}

	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
	public struct WIN32_FIND_DATAW
	{
		public FILE_ATTRIBUTE dwFileAttributes;
		public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
		public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
		public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
		public uint nFileSizeHigh;
		public uint nFileSizeLow;
		public uint dwReserved0;
		public uint dwReserved1;
		/// <summary>
		/// Inline buffers of 260 and 14 wide characters, as in the native WIN32_FIND_DATAW.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 260 )]
		public string cFileName;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 14 )]
		public string cAlternateFileName;
	}

	public static class ShellGUIDs
	{
		/// <summary>
		/// Same GUID as the Guid attribute on the IShellFolder import, for calls that take the
		/// interface ID as a value.
		/// </summary>
		public static readonly Guid IID_IShellFolder = new Guid( "000214E6-0000-0000-C000-000000000046" );
		public static readonly Guid IID_IDropTarget = new Guid( "00000122-0000-0000-C000-000000000046" );
		public static readonly Guid IID_IDataObject = new Guid( "0000010E-0000-0000-C000-000000000046" );
	}

	public static class ApiUtil
	{
		public static IntPtr GetInstanceHandle()
		{
			// Returns the handle of the module that holds ApiUtil, usable as an HINSTANCE in Win32
			// calls.
			return Marshal.GetHINSTANCE( typeof(ApiUtil).Module );
		}
	}

	public static class WinApi
	{
		/// <summary>
		/// Frees an icon handle, such as hIcon in SHFILEINFO; returns false on failure.
		/// </summary>
		[DllImport( "user32.dll" )]
		public static extern bool DestroyIcon( IntPtr hIcon );
	}
}
