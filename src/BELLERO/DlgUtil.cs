using System.IO;
using System.Windows.Forms;

namespace BELLERO
{
	public static class DlgUtil
	{
		/// <summary>パスのフォルダから、そのファイル名で開始する</summary>
		public static void SetFilepath(FileDialog dialog, string path)
		{
			dialog.InitialDirectory = Path.GetDirectoryName(path);
			dialog.FileName = Path.GetFileName(path);
		}
	}
}
