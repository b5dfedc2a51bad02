/*
 * Wraps a shell item enumerator: callers call Next until it returns null, then Dispose to release
 * the COM object.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLERO
{
	public interface ICounter
	{
		void Increment();
		void Decrement();
	}

	public class EnumIDList : IDisposable
	{
		IEnumIDList p;

		public EnumIDList( IEnumIDList p )
		{
			this.p = p;
		}

		public void Dispose()
		{
			ComUtil.Release( ref p );
		}

		public ItemIDList Next()
		{
			int pidl_len = Marshal.SizeOf( typeof(IntPtr) );
			IntPtr p_pidl = Marshal.AllocCoTaskMem( pidl_len );
			try {
				int num;
				// Asks for one item per call; a negative HRESULT throws, and any other nonzero
				// code, such as S_FALSE at the end of the list, returns null.
				int r = p.Next( 1, p_pidl, out num );

				if (r < 0) {
					Marshal.ThrowExceptionForHR( r );
				}

				if (r != 0)
				{
					return null;
				}

				var pidl_v = Marshal.ReadIntPtr( p_pidl );
				var pidl = ItemIDList.FromPtr( pidl_v );

				return pidl;
			} finally {
				Marshal.FreeCoTaskMem( p_pidl );
			}
		}
	}
}
