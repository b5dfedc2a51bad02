using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LeeyesShelfConverter.Tests
{
	public class FormMainTests
	{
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
				Assert.Equal(@"C:\Leeyes\Shelf.lst", form.Controls.Find("comboBoxShelf", true)[0].Text);
				var saveFolder = (ComboBox)form.Controls.Find("comboBoxSaveFolder", true)[0];
				Assert.Equal(@"C:\Links", saveFolder.Text);
				Assert.Contains(Default.SaveFolder, saveFolder.Items.Cast<string>());
			}
		}
	}
}
