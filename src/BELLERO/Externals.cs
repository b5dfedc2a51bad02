/*
 * Declares COM interfaces for walking shell folders, plus managed interfaces for shortcut access.
 * PreserveSig methods return the HRESULT as an int instead of throwing, so callers must test for
 * negative values; method order follows the native vtables.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLERO
{
	#region Externals

	[Guid("000214E6-0000-0000-C000-000000000046")]
	[InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
	[ComImport]
	public interface IShellFolder
	{
		[PreserveSig]
		int ParseDisplayName( IntPtr hwnd, IntPtr pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, ref uint pchEaten, out IntPtr ppidl, ref SFGAO pdwAttributes );

		[PreserveSig]
		int EnumObjects( IntPtr hwnd, int grfFlags, [MarshalAs(UnmanagedType.Interface)] out IEnumIDList ppenumIDList );

		/// <summary>
		/// LPStruct marshals the Guid by reference, as a pointer to a GUID, which is what the
		/// native REFIID expects.
		/// </summary>
		[PreserveSig]
		int BindToObject( IntPtr pidl, IntPtr pbc, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.Interface)] out IShellFolder ppv );

		[PreserveSig]
		int BindToStorage( IntPtr pidl, IntPtr pbc, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.Interface)] out Object ppv );

		[PreserveSig]
		int CompareIDs( IntPtr lParam, IntPtr pidl1, IntPtr pidl2 );

		[PreserveSig]
		int CreateViewObject( IntPtr hwndOwner, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, [MarshalAs(UnmanagedType.Interface)] out Object ppv );

		/// <summary>
		/// SizeParamIndex = 0 makes cidl the element count of apidl.
		/// </summary>
		[PreserveSig]
		int GetAttributesOf( uint cidl, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] IntPtr[] apidl, ref SFGAO rgfInOut );

		/// <summary>
		/// Here SizeParamIndex = 1 ties the length of apidl to cidl, the second parameter.
		/// </summary>
		[PreserveSig]
		int GetUIObjectOf( IntPtr hwndOwner, uint cidl, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] IntPtr[] apidl, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, ref uint rgfReserved, out IntPtr ppv );

		/// <summary>
		/// pName is a caller-allocated buffer that receives a STRRET; STRRET_TYPE.WSTR marks the
		/// case where it holds a pointer to a wide string.
		/// </summary>
		[PreserveSig]
		int GetDisplayNameOf( IntPtr pidl, SHGDN uFlags, IntPtr pName );

		[PreserveSig]
		int SetNameOf( IntPtr hwnd, IntPtr pidl, [MarshalAs( UnmanagedType.LPWStr )]string pszName, SHGDN uFlags, out IntPtr ppidlOut );
	};



	/// <summary>
	/// Only Next is declared; it is the first method of the vtable, so the order still holds.
	/// </summary>
	[Guid("000214F2-0000-0000-C000-000000000046")]
	[InterfaceType( ComInterfaceType.InterfaceIsIUnknown )]
	[ComImport]
	public interface IEnumIDList
	{
		[PreserveSig]
		int Next( uint celt, IntPtr rgelt, out int pceltFetched );
	};

	/// <summary>
	/// The shell link members that ShellLink calls, in the order of the native IShellLinkW.
	/// </summary>
	public interface IShellLink
	{
		/// <summary>
		/// cchMaxPath is the capacity of pszFile in characters, not bytes.
		/// </summary>
		void GetPath( [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder pszFile, int cchMaxPath, ref WIN32_FIND_DATAW pfd, SLGP fFlags );
		void GetIDList( out IntPtr ppidl );
		void SetIDList( IntPtr pidl );
		void GetDescription( [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder pszName, int cchMaxName );
		void Resolve( IntPtr hwnd, SLR fFlags );
		void SetPath( [MarshalAs(UnmanagedType.LPWStr)] string pszFile );
	};

	/// <summary>
	/// Disposable, so implementers release any underlying object when the caller is done.
	/// </summary>
	public interface IShortcutFile : IDisposable
	{
		void Load(string path);
		void Save(string path);

		string TargetPath { get; set; }
	}
	#endregion
}
