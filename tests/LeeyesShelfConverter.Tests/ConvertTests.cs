using System;
using System.IO;
using System.Linq;
using BELLERO;
using Xunit;

namespace LeeyesShelfConverter.Tests
{
	public class ConvertTests : IDisposable
	{
		readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		LeeyesShelfConvertTask Convert(string save, params string[] shelves)
		{
			var shelf = Path.Combine(dir, "Shelf.lst");
			ShelfFile.Write(shelf, "Leeyes ShelfList", shelves);
			var task = new LeeyesShelfConvertTask { ShelfPath = shelf, SaveFolder = save };
			task.Exec();
			return task;
		}

		static string Target(string save, string shelf, string link)
		{
			return ShellLink.TargetFromPath(Path.Combine(save, shelf, link));
		}

		// J2: each shelf becomes a folder and each item a link to the item's full path.
		[Fact]
		public void ConvertWritesOneLinkPerItemInOneFolderPerShelf()
		{
			var save = Path.Combine(dir, "save");
			var task = Convert(save, @"旅行=C:\Pics\a.jpg|C:\Pics\旅行\写真.png", @"Second=D:\x.png");

			Assert.Null(task.Err);
			Assert.True(task.IsCompleted);
			Assert.Equal(@"C:\Pics\a.jpg", Target(save, "旅行", "a.jpg.lnk"));
			Assert.Equal(@"C:\Pics\旅行\写真.png", Target(save, "旅行", "写真.png.lnk"));
			Assert.Equal(@"D:\x.png", Target(save, "Second", "x.png.lnk"));
			Assert.Equal(3, Directory.GetFiles(save, "*", SearchOption.AllDirectories).Length);
		}

		// J2a, J2b: a link with the same target is kept; another target gets the next free number.
		[Fact]
		public void ConvertAgainKeepsLinksAndNumbersNameClashes()
		{
			var save = Path.Combine(dir, "save");
			Convert(save, @"S=C:\a.jpg");
			Assert.Null(Convert(save, @"S=C:\a.jpg").Err);
			Assert.Single(Directory.GetFiles(Path.Combine(save, "S")));

			Assert.Null(Convert(save, @"S=E:\other\a.jpg").Err);
			Assert.Null(Convert(save, @"S=F:\third\a.jpg").Err);
			Assert.Equal(@"C:\a.jpg", Target(save, "S", "a.jpg.lnk"));
			Assert.Equal(@"E:\other\a.jpg", Target(save, "S", "a.jpg (2).lnk"));
			Assert.Equal(@"F:\third\a.jpg", Target(save, "S", "a.jpg (3).lnk"));
		}

		// J2c: a bad shelf file ends in Err with the project's message, and nothing lands outside the
		// save folder.
		[Fact]
		public void BadShelfFilesFailWithTheirMessage()
		{
			var save = Path.Combine(dir, "save");
			var shelf = Path.Combine(dir, "Shelf.lst");
			Action<string> fails = message =>
			{
				var task = new LeeyesShelfConvertTask { ShelfPath = shelf, SaveFolder = save };
				task.Exec();
				Assert.True(task.IsCompleted);
				Assert.Equal(message, task.Err.Message);
			};

			ShelfFile.Write(shelf, "Wrong ShelfList!", @"S=C:\a.jpg");
			fails(Properties.Resources.StringErrShelfId);

			ShelfFile.Write(shelf, "Leeyes ShelfList");
			fails(Properties.Resources.StringErrShelfEmpty);

			ShelfFile.Write(shelf, "Leeyes ShelfList", @"S=C:\a.jpg");
			var bytes = File.ReadAllBytes(shelf);
			File.WriteAllBytes(shelf, bytes.Take(bytes.Length - 10).ToArray());
			fails(BELLERO.Properties.Resources.StringErrReadStream);

			ShelfFile.Write(shelf, "Leeyes ShelfList", @"..\escape=C:\a.jpg");
			fails(Properties.Resources.StringErrSaveLink);

			Assert.Equal(new[] { save, shelf }, Directory.GetFileSystemEntries(dir).OrderBy(p => p));
			Assert.Empty(Directory.GetFileSystemEntries(save));
		}
	}
}
