using System.Runtime.InteropServices;

namespace BELLERO
{
	public static class ComUtil
	{
		/// <summary>解放</summary>
		public static void Release<T>(ref T p) where T : class
		{
			// Null is ignored, and the reference is cleared so a second Release does nothing.
			if (p == null) return;
			Marshal.ReleaseComObject(p);
			p = null;
		}
	}
}
