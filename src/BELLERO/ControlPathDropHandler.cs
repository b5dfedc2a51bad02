using System.IO;
using System.Windows.Forms;

namespace BELLERO
{
	/// <summary>コントロールにファイルのパスをドロップする</summary>
	public class ControlPathDropHandler
	{
		protected Control control;
		protected bool folder;

		/// <summary>コンストラクタ</summary>
		/// [in] folder: フォルダを受ける（ファイルならそのフォルダにする）
		public ControlPathDropHandler(Control control, bool folder)
		{
			this.control = control;
			this.folder = folder;
			control.AllowDrop = true;
			control.DragEnter += DragEnter;
			control.DragDrop += DragDrop;
		}

		void DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop)
				? DragDropEffects.Copy : DragDropEffects.None;
		}

		void DragDrop(object sender, DragEventArgs e)
		{
			var path = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
			if (folder && File.Exists(path)) path = Path.GetDirectoryName(path);
			control.Text = path;
		}
	}
}
