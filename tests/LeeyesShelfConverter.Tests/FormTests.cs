using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELLERO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LeeyesShelfConverter.Tests
{
	public class FormTests : IDisposable
	{
		readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		static ComboBox Box(Form form, string name)
		{
			return (ComboBox)form.Controls.Find(name, true)[0];
		}

		string NewFile(string name)
		{
			var path = Path.Combine(dir, name);
			File.WriteAllText(path, "");
			return path;
		}

		// J1: the main window opens and its Load puts the stored paths into the boxes.
		[Fact]
		public void StartLoadsStoredPathsIntoTheBoxes()
		{
			Properties.Settings.Default.ShelfPath = @"C:\Leeyes\Shelf.lst";
			Properties.Settings.Default.SaveFolder = @"C:\Links";

			using (var form = new FormMain())
			{
				form.Show();
				Assert.Equal("Leeyes 本棚変換", form.Text);
				Assert.Equal(@"C:\Leeyes\Shelf.lst", Box(form, "comboBoxShelf").Text);
				Assert.Equal(@"C:\Links", Box(form, "comboBoxSaveFolder").Text);
				Assert.Contains(Default.SaveFolder, Box(form, "comboBoxSaveFolder").Items.Cast<string>());
			}
		}

		// J3: each bad path stops the check with the message for that case, naming its box; valid paths
		// are stored.
		[Fact]
		public void PathChecksNameTheBoxAndStoreValidPaths()
		{
			var shelf = NewFile("Shelf.lst");
			var save = Path.Combine(dir, "save");
			using (var form = new FormMain())
			{
				var shelfBox = Box(form, "comboBoxShelf");
				var saveBox = Box(form, "comboBoxSaveFolder");
				Action<string, string, Control, string> fails = (shelfText, saveText, box, message) =>
				{
					shelfBox.Text = shelfText;
					saveBox.Text = saveText;
					var e = Assert.Throws<ControlException>(() => ShelfFile.Call(form, typeof(FormMain), "UpdateDataImpl"));
					Assert.Same(box, e.Control);
					Assert.Equal(message, e.Message);
				};

				fails("", save, shelfBox, BELLERO.Properties.Resources.StringErrPathEmpty);
				fails(@"rel\Shelf.lst", save, shelfBox, BELLERO.Properties.Resources.StringErrNotAbsolutePath);
				fails(dir, save, shelfBox, Properties.Resources.StringErrShelfIsFolder);
				fails(Path.Combine(dir, "none.lst"), save, shelfBox, Properties.Resources.StringErrShelfNotFound);
				fails(shelf, NewFile("file"), saveBox, Properties.Resources.StringErrSaveFolderIsFile);

				shelfBox.Text = shelf;
				saveBox.Text = save;
				ShelfFile.Call(form, typeof(FormMain), "UpdateDataImpl");
				Assert.Equal(shelf, Settings.Get.ShelfPath);
				Assert.Equal(save, Settings.Get.SaveFolder);
			}
		}

		// J7: a dropped file fills the shelf box; the save-folder box takes the folder that holds it.
		[Fact]
		public void DroppedFileFillsTheBox()
		{
			var file = NewFile("Shelf.lst");
			using (var form = new FormMain())
			{
				Func<Control, string, IDataObject, DragEventArgs> drag = (box, on, data) =>
				{
					var e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
					ShelfFile.Call(box, typeof(Control), on, e);
					return e;
				};
				var files = new DataObject(DataFormats.FileDrop, new[] { file });

				Assert.Equal(DragDropEffects.Copy, drag(Box(form, "comboBoxShelf"), "OnDragEnter", files).Effect);
				Assert.Equal(DragDropEffects.None, drag(Box(form, "comboBoxShelf"), "OnDragEnter", new DataObject("text")).Effect);
				drag(Box(form, "comboBoxShelf"), "OnDragDrop", files);
				drag(Box(form, "comboBoxSaveFolder"), "OnDragDrop", files);
				Assert.Equal(file, Box(form, "comboBoxShelf").Text);
				Assert.Equal(dir, Box(form, "comboBoxSaveFolder").Text);
			}
		}

		// J9: with the values Program gives AppInfo, About shows the name, the version and the homepage.
		[Fact]
		public void AboutShowsNameVersionAndHomepage()
		{
			AppInfo.SetDefault();
			AppInfo.DisplayName = Properties.Resources.StringDisplayName;
			AppInfo.HomepageUrl = Properties.Resources.StringHomepageUrl;

			using (var about = new FormAbout())
			{
				about.Show();
				Assert.StartsWith(@"{\0x5c48}一覧 (*.lnk)", about.Controls["labelName"].Text);
				Assert.Equal("1.0.0.0", about.Controls["textBoxVersion"].Text);
				Assert.Equal("http://www.contoso.example/", about.Controls["linkLabelHomepage"].Text);
			}
		}

		// J10: closing the window saves valid paths and its position; the next start brings them back.
		[Fact]
		public void ClosedWindowComesBackWithPathsAndPosition()
		{
			var shelf = NewFile("Shelf.lst");
			var save = Path.Combine(dir, "save");
			using (var form = new FormMain())
			{
				form.Show();
				Box(form, "comboBoxShelf").Text = shelf;
				Box(form, "comboBoxSaveFolder").Text = save;
				form.Location = new Point(123, 45);
				form.Close();
			}
			Settings.Get.ShelfPath = Settings.Get.SaveFolder = "";
			Properties.Settings.Default.Reload();

			using (var form = new FormMain())
			{
				form.Show();
				Assert.Equal(shelf, Box(form, "comboBoxShelf").Text);
				Assert.Equal(save, Box(form, "comboBoxSaveFolder").Text);
				Assert.Equal(new Point(123, 45), form.Location);
			}
		}
	}
}
