using System.Runtime.InteropServices;

namespace BELLERO
{
	public static class ComUtil
	{
		/// <summary>解放</summary>
		public static void Release<T>(ref T p) where T : class
		{
			// Null is ignored, only COM objects are released, and the reference is cleared so a
			// second Release does nothing.
			if (p == null) return;
			if (Marshal.IsComObject(p)) Marshal.ReleaseComObject(p);
			p = null;
		}
	}
}
