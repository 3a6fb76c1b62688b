/*
 * Tests the group screens by driving App controls by name. Each test checks both the list on
 * screen and the group files under App.Dir/Groups/<kind>. Every test logs in, picks a kind with
 * Kind, then creates, lists, renames, deletes or opens groups. Records are read back through
 * App.Group with the master password. Box is called after each action that shows a message, even
 * when its text is ignored.
 */
using System.IO;
using Xunit;

public class GroupTests
{
	[Fact]
	public void EachKindListsItsGroupFilesSortedByBareName()
	{
		using (App app = new App())
		{
			app.Login("pw");
			// These files are written straight to disk, without the app. The list can only get
			// them from the folder, and writing b before a checks that the list does the sorting.
			File.WriteAllText(Path.Combine(App.Dir, "Groups", "url", "b.txt"), "\r\n");
			File.WriteAllText(Path.Combine(App.Dir, "Groups", "url", "a.txt"), "\r\n");
			File.WriteAllText(Path.Combine(App.Dir, "Groups", "email", "c.txt"), "\r\n");
			app.Kind("url");
			Assert.True(app.Shown("list"));
			// Names appear without the .txt extension, and c from the email folder is left out.
			Assert.Equal(new[] { "a", "b" }, app.Items("list"));
			app.Click("button7");
			Assert.False(app.Shown("list"));
			app.Kind("email");
			Assert.Equal(new[] { "c" }, app.Items("list"));
			app.CloseBox("menu2");
			Assert.False(app.Shown("list"));
			app.Kind("url");
			Assert.True(app.Shown("list"));
			Assert.Equal(new[] { "a", "b" }, app.Items("list"));
		}
	}

	[Fact]
	public void ANewGroupIsAFileHoldingOneEmptyLine()
	{
		using (App app = new App())
		{
			app.Login("pw");
			app.Kind("email");
			app.Click("button4");
			Assert.True(app.Shown("panel3"));
			// button5 stays disabled while panel3 is open and comes back once the group exists.
			Assert.False(app.Enabled("button5"));
			app.Type("textg", "Работа");
			app.Click("button15");
			Assert.Equal("Группа успешно создана!", app.Box());
			Assert.Equal(new[] { "" }, File.ReadAllLines(Path.Combine(App.Dir, "Groups", "email", "Работа.txt")));
			Assert.Equal(new[] { "Работа" }, app.Items("list"));
			Assert.False(app.Shown("panel3"));
			Assert.True(app.Enabled("button5"));
			app.OpenGroup("Работа");
			app.AddEmail("a@b", "x");
			app.Box();
			app.Click("button6");
			app.Click("button4");
			app.Type("textg", "Работа");
			app.Click("button15");
			// The duplicate name is refused, and the next line checks that the existing record is
			// not overwritten.
			Assert.Equal("Такая группа уже есть!", app.Box());
			Assert.Equal("a@b: x;", App.Group("email", "Работа", "pw"));
		}
	}

	[Fact]
	public void RenamingMovesTheContentToTheNewName()
	{
		using (App app = new App())
		{
			app.Login("pw");
			app.Kind("email");
			app.CreateGroup("old");
			app.OpenGroup("old");
			app.AddEmail("a@b", "x");
			app.Box();
			app.Click("button6");
			app.Click("button24");
			Assert.True(app.Shown("panel6"));
			app.Type("textren", "new");
			app.Click("button26");
			Assert.Equal(new[] { "new" }, app.Items("list"));
			// The old name has no file left, so App.Group gives null rather than an empty string.
			Assert.Null(App.Group("email", "old", "pw"));
			Assert.Equal("a@b: x;", App.Group("email", "new", "pw"));
			app.CreateGroup("other");
			// Index 0 is "new", because the sorted list puts it before "other".
			app.Select("list", 0);
			app.Click("button24");
			app.Type("textren", "other");
			app.Click("button26");
			// Renaming onto an existing group is refused, and "other" keeps its own empty content.
			Assert.Equal("Такая группа уже есть!", app.Box());
			Assert.Equal("", App.Group("email", "other", "pw"));
			// A name with a slash raises a box that is answered Yes, and the records must still be
			// under "new" afterwards.
			app.Type("textren", "a/b");
			app.Click("button26");
			app.Box(System.Windows.Forms.DialogResult.Yes);
			Assert.Equal("a@b: x;", App.Group("email", "new", "pw"));
		}
	}

	[Fact]
	public void DeletingAGroupTakesItsFileAfterYes()
	{
		using (App app = new App())
		{
			app.Login("pw");
			app.Kind("url");
			app.CreateGroup("g");
			app.Select("list", 0);
			app.Click("button20");
			// Box answers No and returns the question. No must leave the group listed and its file
			// in place.
			Assert.Equal("Вы действительно хотите удалить эти данные?", app.Box(System.Windows.Forms.DialogResult.No));
			Assert.Equal(new[] { "g" }, app.Items("list"));
			app.Click("button20");
			app.Box(System.Windows.Forms.DialogResult.Yes);
			Assert.Empty(app.Items("list"));
			Assert.False(File.Exists(Path.Combine(App.Dir, "Groups", "url", "g.txt")));
		}
	}

	[Fact]
	public void OpeningAGroupListsItsKeysSorted()
	{
		using (App app = new App())
		{
			app.Login("pw");
			app.Kind("email");
			app.CreateGroup("g");
			// With no group selected, button5 only shows the choose-a-group message.
			app.Click("button5");
			Assert.Equal("Выберите группу!", app.Box());
			app.OpenGroup("g");
			Assert.True(app.Shown("liste"));
			Assert.Empty(app.Items("liste"));
			app.AddEmail("b@x", "1");
			app.Box();
			app.AddEmail("a@x", "2");
			app.Box();
			app.Click("button6");
			Assert.False(app.Shown("liste"));
			app.OpenGroup("g");
			// Keys come back sorted even though b@x was added first.
			Assert.Equal(new[] { "a@x", "b@x" }, app.Items("liste"));
		}
	}
}
