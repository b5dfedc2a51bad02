using System.Diagnostics;

namespace BELLERO
{
	/// <summary>ログ</summary>
	public static class Log
	{
		/// <summary>トレースに書く</summary>
		public static void Puts(object value)
		{
			Trace.WriteLine(value);
		}
	}
}
