/*
 * Tests the records inside one group: adding, refusing, showing, editing, deleting, searching and
 * moving. Email records are stored as "key: password;" and url records as "key: login,password;",
 * one after another in the group's file. Each test starts from InGroup and compares the sorted
 * list on screen with the text App.Group reads back with "pw". Several steps use keys where one
 * contains another, such as a@x and ab@x, to check that only the exact record is touched.
 */
using System.Windows.Forms;
using Xunit;

public class RecordTests
{
	/// <summary>
	/// Logged in with "pw", in the open group g of the kind.
	/// </summary>
	static App InGroup(string kind)
	{
		// The caller owns the returned App and disposes of it with using.
		App app = new App();
		app.Login("pw");
		app.Kind(kind);
		app.CreateGroup("g");
		app.OpenGroup("g");
		return app;
	}

	[Fact]
	public void ARecordIsAppendedToTheGroupFileEncrypted()
	{
		using (App app = InGroup("email"))
		{
			app.Click("button8");
			Assert.True(app.Shown("panel1"));
			// The key is lowercased, Cyrillic letters too, while the password keeps its case and
			// space.
			app.Type("textem", "Иван@Почта.рф");
			app.Type("textpas", "пароль 1");
			app.Click("button11");
			Assert.Equal("Email успешно добавлен!", app.Box());
			Assert.False(app.Shown("panel1"));
			Assert.Equal(new[] { "иван@почта.рф" }, app.Items("liste"));
			Assert.Equal("иван@почта.рф: пароль 1;", App.Group("email", "g", "pw"));
			app.AddEmail("b@x", "2");
			app.Box();
			// The second record follows the first directly, with only the semicolon between them.
			Assert.Equal("иван@почта.рф: пароль 1;b@x: 2;", App.Group("email", "g", "pw"));
		}
		using (App app = InGroup("url"))
		{
			app.AddSite("Site.com", "me", "pw1");
			Assert.Equal("Сайт успешно добавлен!", app.Box());
			Assert.False(app.Shown("panel2"));
			// The url key is lowercased, and the login and password are joined by a comma.
			Assert.Equal("site.com: me,pw1;", App.Group("url", "g", "pw"));
		}
	}

	[Fact]
	public void EmptyFieldsAndAKeyAlreadyInTheGroupAreRefused()
	{
		using (App app = InGroup("email"))
		{
			app.AddEmail("a@x", " ");
			Assert.Equal("Введите данные!", app.Box());
			app.Click("button10");
			app.AddEmail("a@x", "1");
			app.Box();
			app.AddEmail("a@x", "2");
			Assert.Equal("Такой email уже есть!", app.Box());
			// The duplicate check ignores case, and the file keeps only the first record.
			app.AddEmail("A@X", "3");
			Assert.Equal("Такой email уже есть!", app.Box());
			Assert.Equal("a@x: 1;", App.Group("email", "g", "pw"));
		}
		using (App app = InGroup("url"))
		{
			app.AddSite("s", "", "p");
			Assert.Equal("Введите данные!", app.Box());
			app.Click("button13");
			app.AddSite("s", "l", "p");
			app.Box();
			app.AddSite("s", "l2", "p2");
			// The url duplicate message ends with a space, which the assert must match.
			Assert.Equal("Такой сайт уже есть! ", app.Box());
			app.AddSite("S", "l3", "p3");
			Assert.Equal("Такой сайт уже есть! ", app.Box());
			Assert.Equal("s: l,p;", App.Group("url", "g", "pw"));
		}
	}

	[Fact]
	public void SelectingARecordShowsItsLoginAndPassword()
	{
		using (App app = InGroup("email"))
		{
			app.AddEmail("a@x", "секрет");
			app.Box();
			app.Select("liste", 0);
			Assert.Equal("Email: a@x\r\nПароль: секрет", app.Box());
		}
		using (App app = InGroup("url"))
		{
			app.AddSite("s", "l", "p");
			app.Box();
			app.Select("liste", 0);
			Assert.Equal("Сайт: s\r\nЛогин: l\r\nПароль: p", app.Box());
			// The colon in the key and the comma in the password check that the record is split
			// into login and password at the first comma after the key.
			app.AddSite("http://t", "m", "p,q");
			app.Box();
			Assert.Equal(new[] { "http://t", "s" }, app.Items("liste"));
			app.Select("liste", 0);
			Assert.Equal("Сайт: http://t\r\nЛогин: m\r\nПароль: p,q", app.Box());
		}
	}

	[Fact]
	public void EditingReplacesTheRecordInPlace()
	{
		using (App app = InGroup("email"))
		{
			app.Click("button27");
			Assert.Equal("Выберите элемент который хотите изменить!", app.Box());
			app.AddEmail("a@x", "1");
			app.Box();
			app.AddEmail("b@x", "2");
			app.Box();
			// Index 0 is a@x. Selecting it shows a box, which is read off before editing.
			app.Select("liste", 0);
			app.Box();
			app.Click("button27");
			// Editing fills the form with the stored password.
			Assert.Equal("1", app.Text("textpas"));
			app.Type("textpas", "3");
			app.Click("button11");
			Assert.Equal("a@x: 3;b@x: 2;", App.Group("email", "g", "pw"));
			app.AddEmail("ab@x", "2");
			app.Box();
			// The sorted list is a@x, ab@x, b@x, so index 2 is b@x. The edit must change only b@x,
			// keep the file order and leave ab@x untouched, even though ab@x contains "b@x".
			app.Select("liste", 2);
			app.Box();
			app.Click("button27");
			app.Type("textpas", "4");
			app.Click("button11");
			Assert.Equal("a@x: 3;b@x: 4;ab@x: 2;", App.Group("email", "g", "pw"));
		}
		using (App app = InGroup("url"))
		{
			app.AddSite("s", "l", "p");
			app.Box();
			app.Select("liste", 0);
			app.Box();
			app.Click("button27");
			Assert.Equal("l", app.Text("textl"));
			app.Type("textp", "q,r");
			app.Click("button14");
			// The new password "q,r" follows the login's comma, so the record has three
			// comma-separated parts.
			Assert.Equal("s: l,q,r;", App.Group("url", "g", "pw"));
			app.Select("liste", 0);
			app.Box();
			app.Click("button27");
			// Read back, everything after the first comma is the password.
			Assert.Equal("q,r", app.Text("textp"));
		}
	}

	[Fact]
	public void DeletingARecordTakesItFromTheFileAfterYes()
	{
		using (App app = InGroup("email"))
		{
			app.AddEmail("a@x", "1");
			app.Box();
			app.AddEmail("b@x", "2");
			app.Box();
			app.Select("liste", 0);
			app.Box();
			app.Click("button9");
			// Box answers Yes and returns the question, which quotes the selected key.
			Assert.Equal("Вы действительно хотите удалить \"a@x\"?", app.Box(DialogResult.Yes));
			Assert.Equal(new[] { "b@x" }, app.Items("liste"));
			Assert.Equal("b@x: 2;", App.Group("email", "g", "pw"));
			app.AddEmail("ab@x", "2");
			app.Box();
			// The list is now ab@x, b@x, so index 1 deletes b@x and must leave ab@x.
			app.Select("liste", 1);
			app.Box();
			app.Click("button9");
			app.Box(DialogResult.Yes);
			Assert.Equal("ab@x: 2;", App.Group("email", "g", "pw"));
		}
	}

	[Fact]
	public void SearchSelectsAndShowsTheMatchingRecord()
	{
		using (App app = InGroup("email"))
		{
			app.AddEmail("a@x", "1");
			app.Box();
			app.AddEmail("b@x", "2");
			app.Box();
			// The search ignores case, selects the matching line (index 1) and shows the same box
			// as a selection.
			app.Type("textsea", "B@x");
			app.Click("button12");
			Assert.Equal("Email: b@x\r\nПароль: 2", app.Box());
			Assert.Equal(1, app.Selected("liste"));
		}
	}

	[Fact]
	public void MovingTakesTheRecordToTheChosenGroup()
	{
		using (App app = InGroup("email"))
		{
			app.Click("button6");
			app.CreateGroup("h");
			app.OpenGroup("g");
			app.AddEmail("a@x", "1");
			app.Box();
			app.Select("liste", 0);
			app.Box();
			app.Click("button17");
			Assert.True(app.Shown("panel4"));
			// The combo lists only h, not the open group g.
			Assert.Equal(new[] { "h" }, app.Items("combo"));
			app.Click("button19");
			// With no combo choice, nothing moves.
			Assert.Equal("Выберите группу!", app.Box());
			Assert.Equal("a@x: 1;", App.Group("email", "g", "pw"));
			app.Select("combo", 0);
			app.Click("button19");
			Assert.Equal("Данные успешно перемещены!", app.Box());
			Assert.False(app.Shown("panel4"));
			Assert.Empty(app.Items("liste"));
			// The record leaves g's file entirely and is appended to h's.
			Assert.Equal("", App.Group("email", "g", "pw"));
			Assert.Equal("a@x: 1;", App.Group("email", "h", "pw"));
			app.AddEmail("b@y", "1");
			app.Box();
			app.AddEmail("ab@y", "1");
			app.Box();
			// The list is ab@y, b@y, so index 1 moves b@y, and ab@y must stay in g.
			app.Select("liste", 1);
			app.Box();
			app.Click("button17");
			app.Select("combo", 0);
			app.Click("button19");
			app.Box();
			Assert.Equal("ab@y: 1;", App.Group("email", "g", "pw"));
		}
	}
}
