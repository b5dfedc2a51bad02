/*
 * Wraps a shell IShellFolder COM object and turns its HRESULT results into exceptions. Overloads
 * that take an ItemIDList pin it, pass its Ptr to the IntPtr overload and unpin it in finally, so
 * the pointer is used only while pinned. Folders come from GetDesktopFolder, from FromIDList
 * (parent bound through SHBindToParent, then the child) or from BindToObject. Each of these
 * returns a new ShellFolder that the caller disposes, which releases the COM object through
 * ComUtil.Release.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Threading;

namespace BELLERO
{
	/// <summary>シェル・フォルダ</summary>
	public class ShellFolder : IDisposable
	{
		// field -----

		IShellFolder	p;

		// ctor/dtor -----

		/// <summary>コンストラクタ</summary>
		public ShellFolder(IShellFolder p)
		{ this.p = p; }

		// IDisposable -----

		/// <summary>破棄</summary>
		public void Dispose()
		{ ComUtil.Release(ref p); }

		// IShellFolder -----

		/// <summary>ID比較</summary>
		/// <remarks>親のアドレスは同じでないとダメっぽい。</remarks>
		public int CompareIDs(ItemIDList idl1, ItemIDList idl2)
		{
			idl1.Pin();
			idl2.Pin();
			try
			{
				return CompareIDs(idl1.Ptr, idl2.Ptr);
			}
			finally
			{
				idl1.Unpin();
				idl2.Unpin();
			}
		}
		/// <summary>ID比較</summary>
		/// <remarks>
		/// 戻り値は＋が早い（ソートは安定ではないので0でも入れ替わる）
		/// </remarks>
		public int CompareIDs(IntPtr pidl1, IntPtr pidl2)
		{
			// The empty root ID list sorts before every other list, and two roots compare equal,
			// without asking the folder.
			bool isRoot1 = ItemIDList.IsRootPtr(pidl1);
			bool isRoot2 = ItemIDList.IsRootPtr(pidl2);
			if (isRoot1)
			{
				if (isRoot2) return 0;
				else return -1;
			}
			else if (isRoot2) return 1;

			// Zero selects the first sort column. The HRESULT's code part carries the order.
			int result = p.CompareIDs(IntPtr.Zero, pidl1, pidl2);

			if (result < 0)
			{
				// bindctx指定しない時はこれで判定
				return 0;
			}
			// The code from ShellApi.GetHResultCode is folded to -1, 0 or +1; for example, a code
			// of 3 returns +1 and a code of -2 returns -1.
			short code = ShellApi.GetHResultCode(result);
			if (code > 0) return +1;
			if (code < 0) return -1;
			return code;
		}

		/// <summary>基本名からフォルダを得る</summary>
		public ItemIDList ParseDisplayName(IntPtr hwnd, string name, ref SFGAO flags)
		{
			uint eaten = 0;
			IntPtr pidl;
			// eaten receives the count of characters parsed, and flags go in as the attributes
			// requested and come back filled in. Any nonzero HRESULT, success codes included,
			// becomes a FileNotFoundException naming the input, with the HRESULT's exception as
			// its inner exception.
			int hResult = p.ParseDisplayName(hwnd, IntPtr.Zero, name,
				ref eaten, out pidl, ref flags);
			if (hResult != 0)
				throw new FileNotFoundException(string.Format(
					Properties.Resources.StringErrParseDisplayName, name),
					Marshal.GetExceptionForHR(hResult));
			return ItemIDList.FromPtr(pidl);
		}

		/// <summary>基本名（通常名）からフォルダを得る</summary>
		public ItemIDList FindDisplayName(IntPtr hwnd, string name)
		{ return FindDisplayName(hwnd, name, SHGDN.NORMAL); }
		/// <summary>指定した基本名（表示形式）からフォルダを得る</summary>
		public ItemIDList FindDisplayName(IntPtr hwnd, string name, SHGDN flags)
		{
			// The search covers folders, non-folders and hidden items.
			SHCONTF enumFlags
				= SHCONTF.FOLDERS | SHCONTF.NONFOLDERS
				| SHCONTF.INCLUDEHIDDEN;
			return FindDisplayName(hwnd, name, flags, enumFlags);
		}
		/// <summary>
		/// 基本名からフォルダを得る
		/// </summary>
		public ItemIDList FindDisplayName(IntPtr hwnd, string name,
			SHGDN parseFlags, SHCONTF enumFlags)
		{
			// Each child's display name, in parseFlags form, is compared with name by exact,
			// case-sensitive equality. The first match is returned, or null when none matches, and
			// the enumerator is disposed in both cases.
			using (EnumIDList list = EnumObjects(hwnd, enumFlags))
			{
				for (;;)
				{
					ItemIDList child = list.Next();
					if (child == null) break;
					string childName = GetDisplayNameOf(child, parseFlags);
					if (childName == name) return child;
				}
			}
			return null;
		}

		/// <summary>属性値を読む</summary>
		public void GetAttributesOf(ItemIDList idlRelative, ref SFGAO flags)
		{
			idlRelative.Pin();
			try
			{
				GetAttributesOf(idlRelative.Ptr, ref flags);
			}
			finally { idlRelative.Unpin(); }
		}
		/// <summary>属性値を読む</summary>
		public void GetAttributesOf(IntPtr pidlRelative, ref SFGAO flags)
		{
			// The folder call takes an array of IDs, so the single ID is wrapped in a one-element
			// array. flags goes in as the attributes asked about and comes back with the ones that
			// apply.
			IntPtr[] pidl = new IntPtr[1];
			pidl[0] = pidlRelative;
			int hResult = p.GetAttributesOf(1, pidl, ref flags);
			if (hResult != 0)
				Marshal.ThrowExceptionForHR(hResult);
		}

		/// <summary>基本名を返す</summary>
		public string GetDisplayNameOf(ItemIDList idlRelative)
		{
			idlRelative.Pin();
			try
			{
				return GetDisplayNameOf(idlRelative.Ptr);
			}
			finally { idlRelative.Unpin(); }
		}
		/// <summary>基本名を返す</summary>
		public string GetDisplayNameOf(IntPtr pidlRelative)
		{ return GetDisplayNameOf(pidlRelative, SHGDN.NORMAL); }

		/// <summary>基本名を返す</summary>
		public string GetDisplayNameOf(ItemIDList idlRelative, SHGDN flags)
		{
			idlRelative.Pin();
			try
			{
				return GetDisplayNameOf(idlRelative.Ptr, flags);
			}
			finally { idlRelative.Unpin(); }
		}
		/// <summary>基本名を返す</summary>
		/// <param name="pidlRelative">親フォルダからの相対ID</param>
		/// <param name="flags">名称指定</param>
		public string GetDisplayNameOf(IntPtr pidlRelative, SHGDN flags)
		{
			// If the call fails, the STRRET buffer is freed here before the exception is rethrown.
			// If it succeeds, the buffer and the ID go to ShellApi.StrRetToString, which builds
			// the string.
			IntPtr lpName = ShellApi.AllocStrRet(STRRET_TYPE.WSTR);
			try
			{
				int hResult = p.GetDisplayNameOf(pidlRelative, flags, lpName);
				if (hResult != 0)
					Marshal.ThrowExceptionForHR(hResult);
			}
			catch
			{
				Marshal.FreeCoTaskMem(lpName);
				throw;
			}
			return ShellApi.StrRetToString(lpName, pidlRelative);
		}

		/// <summary>名前の変更</summary>
		public void SetNameOf(IntPtr hwnd,
			IntPtr pidlRelative, string newName, out ItemIDList idlNew)
		{ SHGDN flags = SHGDN.INFOLDER | SHGDN.FOREDITING; SetNameOf(hwnd, pidlRelative, newName, flags, out idlNew); }

		/// <summary>名前の変更</summary>
		public void SetNameOf(IntPtr hwnd,
			IntPtr pidlRelative, string newName, SHGDN flags, out ItemIDList idlNew)
		{
			IntPtr newPidl;
			// The one-line overload passes INFOLDER | FOREDITING, so newName is a name within this
			// folder. The item's new ID comes back and is wrapped as idlNew.
			int hResult = p.SetNameOf(hwnd, pidlRelative, newName, flags, out newPidl);
			if (hResult != 0)
				Marshal.ThrowExceptionForHR(hResult);
			idlNew = ItemIDList.FromPtr(newPidl);
		}

		/// <summary>ユーザインターフェースのオブジェクト取得3</summary>
		public void GetUIObjectOf(IntPtr hwnd,
			List<ItemIDList> idls, Guid riid, out IntPtr ptr)
		{
			// pinnig
			foreach (ItemIDList idl in idls) idl.Pin();
			// Every ID is pinned before any Ptr is read and every ID is unpinned in finally. The
			// pointer array keeps the list's order.
			try
			{
				// process
				int count = idls.Count;
				IntPtr[] pidls = new IntPtr[count];
				for (int i = 0; i < count; i++) pidls[i] = idls[i].Ptr;
				GetUIObjectOf(hwnd, pidls, riid, out ptr);
			}
			finally
			{
				// unpinning
				foreach (ItemIDList idl in idls) idl.Unpin();
			}
		}

		/// <summary>ユーザインターフェースのオブジェクト取得2</summary>
		public void GetUIObjectOf(IntPtr hwnd,
			IntPtr pidl, Guid riid, out IntPtr ptr)
		{
			IntPtr[] pidls = new IntPtr[1];
			pidls[0] = pidl;
			GetUIObjectOf(hwnd, pidls, riid, out ptr);
		}

		/// <summary>ユーザインターフェースのオブジェクト取得1</summary>
		public void GetUIObjectOf(IntPtr hwnd,
			IntPtr[] pidls, Guid riid, out IntPtr ptr)
		{
			// All three GetUIObjectOf overloads end here. reserved goes in as zero, and ptr
			// receives a raw interface pointer whose reference the caller must release.
			uint reserved = 0;
			int hResult = p.GetUIObjectOf(hwnd,
				(uint)pidls.Length, pidls, riid, ref reserved, out ptr);
			if (hResult != 0) Marshal.ThrowExceptionForHR(hResult);
		}

		/// <summary>ドロップターゲットを得る</summary>
		public DropTarget GetDropTarget(IntPtr hwnd, IntPtr pidl)
		{
			// ドロップターゲットの取得
			IntPtr ptr;
			GetUIObjectOf(hwnd, pidl, ShellGUIDs.IID_IDropTarget, out ptr);

			// アダプタを作る
			IDropTarget dt = (IDropTarget)
				Marshal.GetTypedObjectForIUnknown(ptr, typeof(IDropTarget));
			// The wrapper holds its own reference; the one GetUIObjectOf handed over is released.
			Marshal.Release(ptr);
			if (dt == null) return null;
			return new DropTarget(dt);
		}

		/// <summary>データ・オブジェクトを得る</summary>
		public DataObject GetDataObject(IntPtr hwnd, List<ItemIDList> idls)
		{
			// データ・オブジェクトの取得
			IntPtr ptr;
			GetUIObjectOf(hwnd, idls, ShellGUIDs.IID_IDataObject, out ptr);

			// アダプタを作る
			// AliasもあるようだがIDataObjectと書くと曖昧になってしまう
			System.Runtime.InteropServices.ComTypes.IDataObject dataObject =
			 (System.Runtime.InteropServices.ComTypes.IDataObject)
				Marshal.GetTypedObjectForIUnknown(ptr,
					typeof(System.Runtime.InteropServices.ComTypes.IDataObject));
			// As in GetDropTarget, the runtime wrapper holds its own reference, so the raw one is
			// released right away.
			Marshal.Release(ptr);
			if (dataObject == null) return null;
			return new DataObject(dataObject);
		}
		/// <summary>データ・オブジェクトを得る</summary>
		public DataObject GetDataObject(IntPtr hwnd, IntPtr pidl)
		{
			// データ・オブジェクトの取得
			IntPtr ptr;
			GetUIObjectOf(hwnd, pidl, ShellGUIDs.IID_IDataObject, out ptr);

			// アダプタを作る
			// AliasもあるようだがIDataObjectと書くと曖昧になってしまう
			System.Runtime.InteropServices.ComTypes.IDataObject dataObject =
			 (System.Runtime.InteropServices.ComTypes.IDataObject)
				Marshal.GetTypedObjectForIUnknown(ptr,
					typeof(System.Runtime.InteropServices.ComTypes.IDataObject));
			Marshal.Release(ptr);
			if (dataObject == null) return null;
			return new DataObject(dataObject);
		}

		/// <summary>列挙</summary>
		public EnumIDList EnumObjects(IntPtr hwnd, SHCONTF flags)
		{
			IEnumIDList e;
			// Any nonzero HRESULT throws; otherwise the returned enumerator is wrapped in an
			// EnumIDList.
			int hResult = p.EnumObjects(hwnd, (int)flags, out e);
			if (hResult != 0)
				Marshal.ThrowExceptionForHR(hResult);
			return new EnumIDList(e);
		}

		/// <summary>サブフォルダのIShellFolder取得</summary>
		public ShellFolder BindToObject(ItemIDList idlRelative)
		{
			idlRelative.Pin();
			try { return BindToObject(idlRelative.Ptr); }
			finally { idlRelative.Unpin(); }
		}
		/// <summary>サブフォルダのIShellFolder取得</summary>
		public ShellFolder BindToObject(IntPtr pidlRelative)
		{
			IShellFolder sub;
			// The child is bound without a bind context, and the returned ShellFolder owns the new
			// interface.
			int hResult = p.BindToObject(pidlRelative,
				IntPtr.Zero, ShellGUIDs.IID_IShellFolder, out sub);
			if (hResult != 0)
				Marshal.ThrowExceptionForHR(hResult);
			return new ShellFolder(sub);
		}

		// static method -----

		/// <summary>デスクトップのフォルダを返す</summary>
		public static ShellFolder GetDesktopFolder()
		{
			IShellFolder folder;
			int hResult = ShellApi.SHGetDesktopFolder(out folder);
			if (hResult != 0)
				Marshal.ThrowExceptionForHR(hResult);
			return new ShellFolder(folder);
		}
		/// <summary>ItemIDList からフォルダを得る</summary>
		public static ShellFolder FromIDList(ItemIDList idl)
		{
			// The ID stays pinned until binding ends, because the relative ID from SHBindToParent
			// points into this same memory.
			idl.Pin();
			try { return FromIDList(idl.Ptr); }
			finally { idl.Unpin(); }
		}
		/// <summary>ポインタからフォルダを得る</summary>
		protected static ShellFolder FromIDList(IntPtr pidl)
		{
			IntPtr pidlRelative;
			ShellFolder parentFolder = BindToParent(pidl, out pidlRelative);
			// For the root ID the parent bound above is already the folder wanted, so it is
			// returned as is. Otherwise the parent binds to the last ID and is disposed
			// afterwards.
			if (ItemIDList.IsRootPtr(pidl))
			{
				// pidlが空の場合は親の情報が返っているので終了
				return parentFolder;
			}
			using (parentFolder)
			{
				return parentFolder.BindToObject(pidlRelative);
			}
		}

		/// <summary>親フォルダを返す</summary>
		protected static ShellFolder BindToParent(IntPtr pidl)
		{
			IntPtr pidlRelative;
			return BindToParent(pidl, out pidlRelative);
		}
		/// <summary>親フォルダを返す</summary>
		public static ShellFolder BindToParent(ItemIDList idl,
			out IntPtr pidlRelative)
		{
			idl.Pin();
			try { return BindToParent(idl.Ptr, out pidlRelative); }
			finally { idl.Unpin(); }
		}
		/// <summary>親フォルダを返す</summary>
		/// <remarks>親IDと相対IDもつかみだす</remarks>
		public static ShellFolder BindToParent(IntPtr pidl,
			out IntPtr pidlRelative)
		{
			IShellFolder parent;
			// pidlRelative is set to the last ID inside pidl, so it stays valid only as long as
			// pidl does.
			int hResult = ShellApi.SHBindToParent(pidl,
				ShellGUIDs.IID_IShellFolder, out parent, out pidlRelative);
			if (hResult != 0)
				Marshal.ThrowExceptionForHR(hResult);
			return new ShellFolder(parent);
		}

		/// <summary>バインドのログ</summary>
		[System.Diagnostics.Conditional("BIND_LOG")]
		protected static void BindLog(Exception e)
		{
			// Calls to BindLog are removed at compile time unless BIND_LOG is defined, and then
			// their arguments are not evaluated either.
			Log.Puts(e);
		}
		
		/// <summary>このアプリケーションのアパートメント状態を返す</summary>
		public static ApartmentState ApartmentStateFor()
		{
			OperatingSystem ver = Environment.OSVersion;
			// Example: OS version 6.1 gives STA and 5.1 gives MTA.
			if (6 <= ver.Version.Major) return ApartmentState.STA;
			return ApartmentState.MTA;
		}
	}
}
