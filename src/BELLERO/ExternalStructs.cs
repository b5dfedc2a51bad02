using System;
using System.Runtime.InteropServices;

namespace BELLERO
{
	#region CallbackProcs
	/// <summary>
	/// The int lParam and lpData fields are 32 bits wide, so pointer values passed through them are
	/// truncated in a 64-bit process.
	/// </summary>
	public delegate int BrowseCallbackProc( IntPtr hwnd, UInt32 uMsg, int lParam, int lpData );
	#endregion

	public enum AC : byte
	{
		SRC_OVER = 0x00,
		SRC_ALPHA = 0x01,
	}

	/// <summary>
	/// Pack = 1 keeps these four single-byte fields in one 32-bit value, as the blend APIs expect.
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

	[StructLayout( LayoutKind.Sequential )]
	public struct COPYDATASTRUCT
	{
		public IntPtr dwData;
		public UInt32 cbData;
		public IntPtr lpData;
	}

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
		/// LPStr marshals ANSI strings, so this struct suits only the ANSI folder-browse entry
		/// point.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public string pszDisplayName;
		[MarshalAs(UnmanagedType.LPStr)]
		public string lpszTitle;
		public uint ulFlags;
		[MarshalAs(UnmanagedType.FunctionPtr)]
		public BrowseCallbackProc lpfn;
		public int lParam;
		public int iImage;
	}
}
