/*
 * Provides small shared helpers. Task.Exec runs the overridable ExecImpl and turns both its result
 * and any exception into fields that the caller reads afterwards. ReferenceCounter calls Increment
 * on an ICounter when it is created and Decrement when it is disposed. HGlobal owns one unmanaged
 * block and frees the old block before each new allocation. DebugUtil formats frames of the
 * current call stack and reverses the segments of a path.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using forms = System.Windows.Forms;

namespace BELLERO
{
	/// <summary>アプリケーションタスク</summary>
	public interface ITask
	{
	}

	/// <summary>アプリケーションタスク基本実装</summary>
	public class Task : ITask
	{
		/// <summary>
		/// Set true only when ExecImpl returns true or throws; a false return leaves it false.
		/// </summary>
		public bool isCompleted = false;
		public Exception Err = null;
		protected TerminateSign terminated = new TerminateSign();	// 進捗その他の方法で終了要求した場合

		/// <summary>アプリケーションタスク終了処理</summary>
		public virtual void Terminate()
		{
			terminated.set();
		}

		/// <summary>アプリケーションタスク実行関数</summary>
		public virtual void Exec()
		{
			isCompleted = false;

			try {
				if (ExecImpl()) {
					isCompleted = true;
				}
			}
			catch (Exception ex) {
				// The exception is kept instead of rethrown, so callers test Err after Exec rather
				// than wrapping it in try/catch.
				Err = ex;
				isCompleted = true;
			}
		}

		/// <summary>アプリケーションタスク実装関数</summary>
		public virtual bool ExecImpl()
		{

			return true;
		}

		/// <summary>実行済み</summary>
		public bool IsCompleted
		{
			get { return isCompleted; }
		}
	}

	/// <summary>参照カウンターによる混乱を避けるためのヘルパー　＆　カウンターへの共通操作の分離</summary>
	public class ReferenceCounter : IDisposable
	{
		protected ICounter counter;

		/// <summary>コンストラクタ</summary>
		/// [in] counter: インクリメント／デクリメントのインターフェース実装
		public ReferenceCounter(ICounter counter)
		{
			this.counter = counter;
			// Incrementing in the constructor pairs with Decrement in Dispose, so a using block
			// holds the count for exactly its scope.
			this.counter.Increment();
		}

		public void Dispose()
		{
			counter.Decrement();
		}
	}

	/// <summary>グローバルメモリ</summary>
	public class HGlobal : IDisposable
	{
		/// <summary>領域ポインタ</summary>
		private IntPtr ptr = IntPtr.Zero;

		/// <summary>コンストラクタ</summary>
		/// [in] cb: 確保するサイズ・バイト
		public HGlobal(int cb)
		{
			Alloc(cb);
		}

		/// <summary>コンストラクタ</summary>
		/// [in] bytes: 確保してコピーするバイト配列
		public HGlobal(byte[] bytes)
		{
			Alloc(bytes);
		}

		/// <summary>コンストラクタ</summary>
		/// [in] bytes: 確保してコピーするバイト配列
		/// [in] startIndex: コピーする領域の先頭
		/// [in] length: コピーするサイズ
		public HGlobal(byte[] bytes, int startIndex, int length)
		{
			Alloc(bytes, startIndex, length);
		}

		/// <summary>usingが抜けるときに呼ばれる</summary>
		public void Dispose()
		{
			Free();
		}

		/// <summary>Alloc（バイト数）</summary>
		public void Alloc(int cb)
		{
			// Freeing first lets one instance be reallocated without leaking its previous block.
			Free();

			ptr = Marshal.AllocHGlobal(cb);
		}

		/// <summary>バイト配列→Alloc</summary>
		public void Alloc(byte[] bytes)
		{
			Free();

			ptr = Marshal.AllocHGlobal(bytes.Length);
			Marshal.Copy(bytes, 0, ptr, bytes.Length);
		}

		/// <summary>バイト配列→Alloc（部分）</summary>
		public void Alloc(byte[] bytes, int startIndex, int length)
		{
			Free();

			ptr = Marshal.AllocHGlobal(length);
			Marshal.Copy(bytes, startIndex, ptr, length);
		}

		/// <summary>Free</summary>
		public void Free()
		{
			// Zeroing ptr after freeing makes repeated Free or Dispose calls no-ops.
			if (ptr == IntPtr.Zero) return;

			Marshal.FreeHGlobal(ptr);
			ptr = IntPtr.Zero;
		}

		/// <summary>ポインタ参照に</summary>
		public IntPtr Ptr
		{
			get { return ptr; }
		}

		/// <summary>構造体のサイズで確保して構造体の内容をコピー</summary>
		public static HGlobal FromStructure(object structure)
		{
			var buf = new HGlobal(Marshal.SizeOf(structure));

			// false tells StructureToPtr not to release the old contents, because the block has
			// just been allocated.
			Marshal.StructureToPtr(structure, buf.ptr, false);

			return buf;
		}
	}

	public class DebugUtil
	{
		[System.Runtime.InteropServices.DllImport("User32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		public static extern IntPtr GetFocus();

		public static void AppendCallStack(System.Text.StringBuilder sb, int start, int count, string sep)
		{
			var frame = new System.Diagnostics.StackTrace();

			// A count of 0 means every frame from start on. Otherwise count becomes an exclusive
			// end index capped at FrameCount: with start 2, count 3 and 10 frames, frames 2 to 4
			// are written.
			if (count == 0) {
				count = frame.FrameCount;
			}
			else {
				count += start;
				if (count > frame.FrameCount) {
					count = frame.FrameCount;
				}
			}

			for (var i = start; i < count; i++) {
				if (i > start) sb.Append(sep);

				sb.Append(frame.GetFrame(i).GetMethod().ReflectedType.FullName);
				sb.Append("::");
				sb.Append(frame.GetFrame(i).GetMethod().Name);
			}
		}

		public static string CallStackToString(int count, string sep)
		{
			var sb = new System.Text.StringBuilder();
			// Start 2 skips frame 0 (AppendCallStack) and frame 1 (this wrapper), so the output
			// begins at the caller.
			AppendCallStack(sb, 2, count, sep);
			return sb.ToString();
		}

		public static string CallStackLine(int count)
		{
			var sb = new System.Text.StringBuilder();
			AppendCallStack(sb, 2, count, ", ");
			return sb.ToString();
		}

		public static string CallStackLines(int count)
		{
			var sb = new System.Text.StringBuilder();
			AppendCallStack(sb, 2, count, "\n");
			return sb.ToString();
		}

		public static string ReversedPath(string path)
		{
			var sep = new char[] { '\\', '/' };
			// Both separators split, and segments are joined in reverse with '/'. Empty segments
			// are kept, so "C:\x\" becomes "/x/C:".
			var seg = path.Split(sep);
			var sb = new System.Text.StringBuilder();

			for (int i = 0, n = seg.Length; i != n; i++) {

				if (i != 0) {
					sb.Append('/');
				}

				sb.Append(seg[n - i - 1]);
			}

			return sb.ToString();
		}
	}
}
