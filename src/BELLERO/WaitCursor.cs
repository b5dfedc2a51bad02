/*
 * Shows the wait cursor on a control for the life of a using block. The constructor saves the
 * control's current cursor and sets the wait cursor, and Dispose puts the saved cursor back.
 */
using System;
using System.Windows.Forms;

namespace BELLERO
{
	/// <summary>待機カーソル</summary>
	public class WaitCursor : IDisposable
	{
		// field -----

		private Control	control;
		private Cursor	cursorPrev;

		// ctor -----

		/// <summary>コンストラクタ</summary>
		/// <remarks>待機カーソルに切り替える。</remarks>
		public WaitCursor(Control control)
		{
			this.control = control;
			this.cursorPrev = control.Cursor;
			control.Cursor = Cursors.WaitCursor;
		}

		// public method -----

		/// <summary>破棄</summary>
		/// <remarks>通常カーソルに戻す。</remarks>
		public void Dispose()
		{
			control.Cursor = cursorPrev;
		}
	}
}
