using System.Drawing;
using System.Windows.Forms;

namespace BELLERO
{
	/// <summary>アプリケーション情報</summary>
	/// <remarks>ダイアログが表示に使う名前・バージョン・画像。</remarks>
	public static class AppInfo
	{
		public static Image Image32 { get; set; }
		public static Image Image48 { get; set; }
		public static string DisplayName { get; set; }
		public static string DisplayVersion { get; set; }
		public static string HomepageUrl { get; set; }
		public static Icon FormIcon { get; set; }

		/// <summary>アセンブリから既定値を設定する</summary>
		public static void SetDefault()
		{
			DisplayName = ReflectionUtil.AssemblyProduct();
			DisplayVersion = ReflectionUtil.AssemblyVersion().ToString();
			FormIcon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
		}
	}
}
