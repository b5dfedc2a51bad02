using System.Collections.Generic;
using System.Drawing;

namespace BELLERO
{
	/// <summary>フォントの共有</summary>
	public class FontPool
	{
		public static FontPool Get { get { return singleton; } }
		private static FontPool singleton = new FontPool();

		private Dictionary<float, Font> fonts = new Dictionary<float, Font>();

		/// <summary>システムのダイアログ・フォントで指定サイズのフォントを返す</summary>
		/// <remarks>同じサイズには同じインスタンスを返す。</remarks>
		public Font GetFont(float points)
		{
			Font font;
			if (!fonts.TryGetValue(points, out font))
			{
				font = new Font(SystemFonts.DialogFont.FontFamily, points);
				fonts.Add(points, font);
			}
			return font;
		}
	}
}
