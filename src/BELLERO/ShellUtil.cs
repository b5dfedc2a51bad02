using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BELLERO.Properties;

namespace BELLERO
{
	public static class ShellUtil
	{
		/// <summary>フォルダを用意する（親も作る）</summary>
		/// <remarks>既存のフォルダはそのまま。ファイルがあれば例外。</remarks>
		public static void PrepareDirectory(string path)
		{
			if (File.Exists(path))
				throw new IOException(string.Format(Resources.StringErrPrepareFolder, path));
			Directory.CreateDirectory(path);
		}

		/// <summary>エクスプローラでファイルを選択して表示</summary>
		public static void SelectByExplorer(string path)
		{
			Process.Start("explorer.exe", "/select,\"" + path + "\"");
		}

		/// <summary>エクスプローラで開く</summary>
		public static void OpenByExplorer(string path)
		{
			Process.Start("explorer.exe", "\"" + path + "\"");
		}

		/// <summary>リンクラベルのアドレスを開く</summary>
		public static void OpenUrl(IWin32Window owner, LinkLabel label)
		{
			OpenUrl(owner, label, null);
		}

		/// <summary>アドレスを開く（無ければラベルの文字列）</summary>
		/// <remarks>失敗はエラーダイアログで知らせる。</remarks>
		public static void OpenUrl(IWin32Window owner, LinkLabel label, string url)
		{
			if (string.IsNullOrEmpty(url)) url = label.Text;
			if (string.IsNullOrEmpty(url))
			{
				new FormError().ShowDialog(owner, Resources.StringErrEmptyUrl);
				return;
			}
			try
			{
				OpenByExplorer(url);
				label.LinkVisited = true;
			}
			catch (Exception e)
			{
				new FormError().ShowDialog(owner, url, e);
			}
		}
	}
}
