/*
 * Looks up indexes into the shell's system image list through SHGetFileInfo, either for a real
 * item ID list or for a made-up name and attribute set; the index lookups return -1 on failure.
 */
using System;

namespace BELLERO
{
	public class SystemImageList
	{
		public static IntPtr GetImageList()
		{
			SHGFI flags = SHGFI.SYSICONINDEX | SHGFI.SMALLICON;

			SHFILEINFO fileInfo = new SHFILEINFO();

			 // With SYSICONINDEX and no item, the return value is the image list handle itself.
			 return ShellApi.SHGetFileInfo( IntPtr.Zero, 0, ref fileInfo, flags );
		}

		public static int GetIconIndex( IntPtr pidl, SHGFI flags )
		{
			flags |= SHGFI.SYSICONINDEX | SHGFI.PIDL;

			SHFILEINFO fileInfo = new SHFILEINFO();

			var r = ShellApi.SHGetFileInfo( pidl, 0, ref fileInfo, flags );

			if (r == IntPtr.Zero) {
				return -1;
			}

			 return fileInfo.iIcon;
		}

		public static int GetVirtualIconIndex(string path, FILE_ATTRIBUTE attr, bool isOpen)
		{
			// USEFILEATTRIBUTES lets the shell pick an icon from the name and attr alone, so the
			// file need not exist.
			SHGFI flags = SHGFI.SYSICONINDEX | SHGFI.USEFILEATTRIBUTES;

			if (isOpen)
			{
				flags |= SHGFI.OPENICON;
			}

			SHFILEINFO fileInfo = new SHFILEINFO();

			 var r = ShellApi.SHGetFileInfo( path, attr, ref fileInfo, flags );

			 if (r == IntPtr.Zero) {
				 return -1;
			 }

			 return fileInfo.iIcon;
		}

		public static int GetVirtualIconIndex( string path, bool isOpen )
		{
			return GetVirtualIconIndex( path, FILE_ATTRIBUTE.NORMAL, isOpen );
		}

		public static int GetUnknownFileIconIndex()
		{
			return GetVirtualIconIndex( "A", false );
		}

		public static int GetFolderIconIndex( bool isOpen )
		{
			return GetVirtualIconIndex( "A", FILE_ATTRIBUTE.DIRECTORY, isOpen );
		}

		public static int GetUrlIconIndex()
		{
			// Only the .html extension matters here; the name part is arbitrary.
			return GetVirtualIconIndex( "a.html", false );
		}
	}
}
