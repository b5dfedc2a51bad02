namespace BELLERO
{
	/// <summary>カウンター</summary>
	public class Counter : ICounter
	{
		/// <summary>カウント値</summary>
		protected int count;

		/// <summary>カウント値を参照する</summary>
		public int Count
		{ get { return count; } }

		/// <summary>カウントする</summary>
		public bool IsCount
		{ get { return 0 < count; } }

		/// <summary>カウントする</summary>
		public void Increment()
		{ ++count; }

		/// <summary>カウントを戻す</summary>
		public void Decrement()
		{ --count; }
	}
}
