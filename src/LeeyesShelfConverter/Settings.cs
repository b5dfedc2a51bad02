using System.Drawing;
using System.Windows.Forms;

namespace LeeyesShelfConverter
{
	/// <summary>設定</summary>
	/// <remarks>保存は Properties.Settings（ユーザー設定）で行う。</remarks>
	internal class Settings
	{
		public static Settings Get { get { return singleton; } }
		private static Settings singleton = new Settings();

		/// <summary>本棚ファイルのパス</summary>
		public string ShelfPath = "";
		/// <summary>保存先フォルダ</summary>
		public string SaveFolder = "";

		/// <summary>設定を読み、ウィンドウの位置を戻す</summary>
		public void LoadSettings(Form form)
		{
			var store = Properties.Settings.Default;
			ShelfPath = store.ShelfPath;
			SaveFolder = store.SaveFolder;
			// Nothing stored yet leaves the window where the system puts it.
			if (store.Location != Point.Empty)
			{
				form.StartPosition = FormStartPosition.Manual;
				form.Location = store.Location;
			}
		}

		/// <summary>設定とウィンドウの位置を保存する</summary>
		public void SaveSettings(Form form)
		{
			var store = Properties.Settings.Default;
			store.ShelfPath = ShelfPath;
			store.SaveFolder = SaveFolder;
			store.Location = form.Location;
			store.Save();
		}
	}

	/// <summary>既定値</summary>
	internal static class Default
	{
		/// <summary>既定の保存先フォルダ（ピクチャ\お気に入り）</summary>
		public static string SaveFolder
		{
			get
			{
				return System.IO.Path.Combine(
					System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures),
					Properties.Resources.StringFavoriteFolderName);
			}
		}
	}
}
