/*
 * Collects the path of a shelf file and an output folder, checks them, and runs the conversion.
 * Settings fills the combo boxes on Load. UpdateDataImpl is handed to SimpleFormUpdater and writes
 * the checked paths back to Settings. The OK button runs LeeyesShelfConvertTask synchronously only
 * after the check passes. Settings are also saved when the form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

using forms = System.Windows.Forms;

namespace LeeyesShelfConverter
{
	/// <summary>メインフォーム</summary>
	internal partial class FormMain : Form
	{
		BELLERO.SimpleFormUpdater updater;
		BELLERO.ControlPathDropHandler shelfDrop;
		BELLERO.ControlPathDropHandler saveFolderDrop;

		/// <summary>メインフォームのコンストラクタ</summary>
		public FormMain()
		{
			InitializeComponent();
			// buttonOk_Click and FormMain_FormClosing both go through updater.UpdateData.
			updater = new BELLERO.SimpleFormUpdater(this, UpdateDataImpl);
			Font = BELLERO.FontPool.Get.GetFont(Font.SizeInPoints);
			shelfDrop = new BELLERO.ControlPathDropHandler(comboBoxShelf, false);
			saveFolderDrop = new BELLERO.ControlPathDropHandler(comboBoxSaveFolder, true);
		}

		/// <summary>データ更新処理実装(検査処理)</summary>
		protected void UpdateDataImpl()
		{
			var cb_s = comboBoxShelf;

			// The checks run in order: not empty, absolute, not a directory, an existing file. The
			// first failure throws a ControlException that names the offending box.
			if (string.IsNullOrEmpty(cb_s.Text)) {
				throw new BELLERO.ControlException(cb_s, BELLERO.Properties.Resources.StringErrPathEmpty);
			}

			if (!Path.IsPathRooted(cb_s.Text)) {
				throw new BELLERO.ControlException(cb_s, BELLERO.Properties.Resources.StringErrNotAbsolutePath);
			}

			if (Directory.Exists(cb_s.Text)) {
				throw new BELLERO.ControlException(cb_s, Properties.Resources.StringErrShelfIsFolder);
			}

			if (!File.Exists(cb_s.Text)) {
				throw new BELLERO.ControlException(cb_s, Properties.Resources.StringErrShelfNotFound);
			}

			// The shelf path is stored and the list is reduced to that one item before the save
			// folder is checked, so a bad save folder still leaves the shelf path saved.
			Settings.Get.ShelfPath = cb_s.Text;
			comboBoxShelf.Items.Clear();
			comboBoxShelf.Items.Add(Settings.Get.ShelfPath);

			var cb_f = comboBoxSaveFolder;

			if (string.IsNullOrEmpty(cb_f.Text)) {
				throw new BELLERO.ControlException(cb_f, BELLERO.Properties.Resources.StringErrPathEmpty);
			}

			if (!Path.IsPathRooted(cb_f.Text)) {
				throw new BELLERO.ControlException(cb_f, BELLERO.Properties.Resources.StringErrNotAbsolutePath);
			}

			// The folder does not have to exist yet; it is rejected only when the path names an
			// existing file.
			if (File.Exists(cb_f.Text)) {
				throw new BELLERO.ControlException(cb_f, Properties.Resources.StringErrSaveFolderIsFile);
			}

			Settings.Get.SaveFolder = cb_f.Text;
		}

		/// <summary>エクスプローラを開く</summary>
		/// [in] select: ファイルを選択して表示
		protected void Explorer(forms.ComboBox cb, bool select)
		{
			var path = cb.Text;

			// An empty box shows an error instead of launching Explorer.
			if (string.IsNullOrEmpty(path)) {
				new BELLERO.FormError().ShowDialog(this, Properties.Resources.StringErrExplorerEmptyPath, null);
				return;
			}

			using (new BELLERO.WaitCursor(this)) {
				try {
					// The shelf button passes true and the save-folder button passes false.
					if (select) {
						BELLERO.ShellUtil.SelectByExplorer(path);
					}
					else {
						BELLERO.ShellUtil.OpenByExplorer(path);
					}
				}
				catch (Exception e) {
					new BELLERO.FormError().ShowDialog(this, null, e);
				}
			}
		}

		/// <summary>メインフォームロード</summary>
		private void FormMain_Load(object sender, EventArgs e)
		{
			// Settings are loaded first because both combo boxes are filled from them.
			Settings.Get.LoadSettings(this);

			comboBoxShelf.Items.Add(Settings.Get.ShelfPath);
			comboBoxShelf.Text = Settings.Get.ShelfPath;

			// The drop-down offers the default folder, while the text shows the saved choice.
			comboBoxSaveFolder.Items.Add(Default.SaveFolder);
			comboBoxSaveFolder.Text = Settings.Get.SaveFolder;
		}

		/// <summary>メインフォームが初めて表示されたとき</summary>
		private void FormMain_Shown(object sender, EventArgs e)
		{
			comboBoxShelf.Focus();
		}

		/// <summary>メインフォームのクローズ</summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The check result is ignored here, so settings are saved even when the input is
			// invalid.
			updater.UpdateData(false);
			Settings.Get.SaveSettings(this);
		}

		/// <summary>パス参照ボタン</summary>
		private void buttonShelf_Click(object sender, EventArgs e)
		{
			var cb = comboBoxShelf;
			var ofd = new forms.OpenFileDialog();

			// The dialog starts at the text in the box, otherwise at the stored shelf path.
			if (!string.IsNullOrEmpty(cb.Text)) {
				BELLERO.DlgUtil.SetFilepath(ofd, cb.Text);	// 本ボックスのパスをデフォにできたら優先
			}
			else if (!string.IsNullOrEmpty(Settings.Get.ShelfPath)) {
				BELLERO.DlgUtil.SetFilepath(ofd, Settings.Get.ShelfPath);
			}

			ofd.Filter = "lst 形式(*.lst)|*.lst|すべてのファイル(*.*)|*.*";

			if (ofd.ShowDialog(this) != DialogResult.OK) return;

			// The chosen file goes to both the box and Settings, and the list is reset to that
			// single item.
			cb.Text = Settings.Get.ShelfPath = ofd.FileName;
			comboBoxShelf.Items.Clear();
			comboBoxShelf.Items.Add(Settings.Get.ShelfPath);
		}

		/// <summary>エクスプローラ表示ボタン</summary>
		private void buttonExplorerShelf_Click(object sender, EventArgs e)
		{
			Explorer(comboBoxShelf, true);
		}

		/// <summary>フォルダ参照ボタン</summary>
		private void buttonSaveFolder_Click(object sender, EventArgs e)
		{
			var cb = comboBoxSaveFolder;
			var fb = new forms.FolderBrowserDialog();

			if (!string.IsNullOrEmpty(cb.Text)) {
				fb.SelectedPath = cb.Text;
			}
			else if (!string.IsNullOrEmpty(Default.SaveFolder)) {
				fb.SelectedPath = Default.SaveFolder;
			}

			fb.Description = Properties.Resources.StringSelectSaveFolder;

			if (fb.ShowDialog(this) == DialogResult.OK) {
				// Cancelling leaves both the box and Settings unchanged.
				cb.Text = Settings.Get.SaveFolder = fb.SelectedPath;
			}
		}

		/// <summary>エクスプローラ表示ボタン</summary>
		private void buttonExplorerSaveFolder_Click(object sender, EventArgs e)
		{
			Explorer(comboBoxSaveFolder, false);
		}

		/// <summary>ＯＫボタン</summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Conversion stops if the check fails. Settings are saved before the task runs, so the
			// inputs persist even if conversion fails.
			if (!updater.UpdateData(true)) return;

			Settings.Get.SaveSettings(this);

			var task = new LeeyesShelfConvertTask();

			task.ShelfPath = Settings.Get.ShelfPath;
			task.SaveFolder = Settings.Get.SaveFolder;

			// Runs on the UI thread and blocks until it finishes. Failures are reported through
			// task.Err, not as exceptions.
			task.Exec();

			if (task.Err != null) {
				new BELLERO.FormError().ShowDialog(this, null, task.Err);
				return;
			}

			new BELLERO.FormQuery().QueryOK(this, Properties.Resources.StringFinished);
		}

		/// <summary>ミルノ概説リンククリック</summary>
		private void linkLabelMiruno_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			BELLERO.ShellUtil.OpenUrl(this, sender as LinkLabel, Properties.Resources.StringUrlMiruno);
		}

		/// <summary>アプリケーションの情報ダイアログを開く</summary>
		private void buttonAppAbout_Click(object sender, EventArgs e)
		{
			new BELLERO.FormAbout().ShowDialog(this);
		}
	}
}
