using System.Drawing;

namespace BELLERO
{
	public static class DrawingUtil
	{
		/// <summary>切り上げたサイズ</summary>
		public static Size Ceiling(SizeF size)
		{
			return Size.Ceiling(size);
		}
	}

	public static class SizeUtil
	{
		/// <summary>area の横中央に item を置く位置（縦はそのまま）</summary>
		public static Point CenteringX(Rectangle area, Rectangle item)
		{
			return new Point(area.Left + (area.Width - item.Width) / 2, item.Top);
		}
	}
}
