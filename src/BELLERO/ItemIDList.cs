using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BELLERO
{
	/// <summary>アイテムIDリスト</summary>
	/// <remarks>
	/// The list is copied into managed memory: each item is a 2-byte size followed by its data,
	/// and a zero size ends the list. Ptr is valid only while the list is pinned.
	/// </remarks>
	public class ItemIDList
	{
		// field -----

		byte[]		data;
		GCHandle	handle;
		int			pinCount;

		// ctor -----

		/// <summary>コンストラクタ</summary>
		protected ItemIDList(byte[] data)
		{ this.data = data; }

		// static method -----

		/// <summary>ポインタから作る（元のリストは解放する）</summary>
		public static ItemIDList FromPtr(IntPtr pidl)
		{
			if (pidl == IntPtr.Zero) return null;
			try
			{
				int size = 0;
				for (int cb; (cb = (ushort)Marshal.ReadInt16(pidl, size)) != 0; size += cb) ;
				var data = new byte[size + 2];
				Marshal.Copy(pidl, data, 0, size);
				return new ItemIDList(data);
			}
			finally { Marshal.FreeCoTaskMem(pidl); }
		}

		/// <summary>空（デスクトップ）のリストかどうか</summary>
		public static bool IsRootPtr(IntPtr pidl)
		{
			return pidl == IntPtr.Zero || Marshal.ReadInt16(pidl) == 0;
		}

		// public method -----

		/// <summary>固定する（入れ子可）</summary>
		public void Pin()
		{
			if (pinCount++ == 0) handle = GCHandle.Alloc(data, GCHandleType.Pinned);
		}

		/// <summary>固定を外す</summary>
		public void Unpin()
		{
			if (--pinCount == 0) handle.Free();
		}

		/// <summary>固定中のポインタ</summary>
		public IntPtr Ptr
		{ get { return handle.AddrOfPinnedObject(); } }

		/// <summary>ファイルシステムのパス（無ければ空）</summary>
		public string Path()
		{
			var sb = new StringBuilder(ShellApi.MAX_PATH);
			Pin();
			try
			{
				return ShellApi.SHGetPathFromIDList(Ptr, sb) ? sb.ToString() : "";
			}
			finally { Unpin(); }
		}

		/// <summary>ルートまたはルート直下かどうか</summary>
		public bool IsRootOrChild
		{ get { return LastOffset() == 0; } }

		/// <summary>表示名を返す</summary>
		public string GetDisplayName(SHGDN flags)
		{
			// The relative pointer from BindToParent points into this list, so it stays pinned
			// until the name is read.
			Pin();
			try
			{
				IntPtr pidlRelative;
				using (ShellFolder parent = ShellFolder.BindToParent(Ptr, out pidlRelative))
				{
					return parent.GetDisplayNameOf(pidlRelative, flags);
				}
			}
			finally { Unpin(); }
		}

		/// <summary>親のリスト（最後のアイテムを除く）</summary>
		public ItemIDList Parent
		{
			get
			{
				int last = LastOffset();
				var parent = new byte[last + 2];
				Array.Copy(data, parent, last);
				return new ItemIDList(parent);
			}
		}

		/// <summary>最後のアイテムの位置（空なら0）</summary>
		protected int LastOffset()
		{
			int last = 0;
			for (int i = 0, cb; (cb = BitConverter.ToUInt16(data, i)) != 0; i += cb) last = i;
			return last;
		}
	}
}
