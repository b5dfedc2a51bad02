// Stand-in for the Windows shell link object (the COM class behind .lnk files), which this machine
// does not have. It keeps the target path and saves it to the file in its own plain format: the
// target as UTF-8 text. It holds no item ID list, so ShellLink falls back to the target path.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace BELLERO
{
	public class ShellLinkObj : IShellLink, ComTypes.IPersistFile
	{
		string target = "";
		string curFile;
		bool dirty;

		public void GetPath(StringBuilder pszFile, int cchMaxPath, ref WIN32_FIND_DATAW pfd, SLGP fFlags)
		{
			pszFile.Clear().Append(target);
		}

		public void GetIDList(out IntPtr ppidl)
		{
			ppidl = IntPtr.Zero;
		}

		public void SetIDList(IntPtr pidl)
		{
			Marshal.ThrowExceptionForHR(HResult.E_NOTIMPL);
		}

		public void GetDescription(StringBuilder pszName, int cchMaxName)
		{
			pszName.Clear();
		}

		public void Resolve(IntPtr hwnd, SLR fFlags)
		{
			Marshal.ThrowExceptionForHR(HResult.E_NOTIMPL);
		}

		public void SetPath(string pszFile)
		{
			target = pszFile ?? "";
			dirty = true;
		}

		public void GetClassID(out Guid pClassID)
		{
			pClassID = new Guid("00021401-0000-0000-C000-000000000046");
		}

		public int IsDirty()
		{
			return dirty ? 0 : 1;
		}

		public void Load(string pszFileName, int dwMode)
		{
			target = File.ReadAllText(pszFileName);
			curFile = pszFileName;
			dirty = false;
		}

		public void Save(string pszFileName, bool fRemember)
		{
			File.WriteAllText(pszFileName, target);
			if (fRemember) curFile = pszFileName;
			dirty = false;
		}

		public void SaveCompleted(string pszFileName)
		{
		}

		public void GetCurFile(out string ppszFileName)
		{
			ppszFileName = curFile;
		}
	}
}
