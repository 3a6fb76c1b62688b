/*
 * Tests the master password. The first login stores Version and Key and makes the email and url
 * group folders. A later instance built with false accepts only that password and keeps the same
 * Key. Three wrong tries end the program. MenuTests checks the About box and both exit buttons.
 */
using System.IO;
using Xunit;

public class LoginTests
{
	[Fact]
	public void FirstLoginStoresTheMasterPasswordAndLaterOnlyItOpensTheMenu()
	{
		using (App app = new App())
		{
			app.Login("мастер");
			Assert.Equal("1.0", App.Stored("Version"));
			Assert.NotEmpty(App.Stored("Key"));
			Assert.True(Directory.Exists(Path.Combine(App.Dir, "Groups", "email")));
			Assert.True(Directory.Exists(Path.Combine(App.Dir, "Groups", "url")));
			Assert.False(app.Shown("panel5"));
			Assert.True(app.Enabled("button1") && app.Enabled("button2") && app.Enabled("button3") && app.Enabled("button21"));
		}
		// Read between the two instances so the second can be checked not to rewrite it.
		string key = App.Stored("Key");
		using (App app = new App(false))
		{
			app.Login("мастер");
			// A correct password shows no message box at all.
			Assert.True(app.NoBox());
			Assert.True(app.Enabled("button1") && app.Enabled("button2") && app.Enabled("button3") && app.Enabled("button21"));
			Assert.Equal(key, App.Stored("Key"));
		}
	}

	[Fact]
	public void AnEmptyPasswordIsRefused()
	{
		using (App app = new App())
		{
			app.Login("  ");
			Assert.Equal("Введите все данные!", app.Box());
			// A whitespace-only password is refused before anything is stored.
			Assert.Null(App.Stored("Key"));
			Assert.True(app.Shown("panel5"));
		}
	}

	[Fact]
	public void WrongPasswordsCountDownAndTheThirdEndsTheProgram()
	{
		using (App app = new App())
			app.Login("right");
		using (App app = new App(false))
		{
			app.Login("wrong");
			// Tries count down from three, and the third shows the message without a count.
			Assert.Equal("Пароль не верный! У вас осталось 2 попытки.", app.Box());
			Assert.False(app.Enabled("button1"));
			app.Login("wrong");
			Assert.Equal("Пароль не верный! У вас осталось 1 попытки.", app.Box());
			app.Login("wrong");
			Assert.Equal("Пароль не верный!", app.Box());
			Assert.True(app.Ended());
		}
	}
}

public class MenuTests
{
	[Fact]
	public void AboutShowsTheMessage()
	{
		using (App app = new App())
		{
			app.Login("pw");
			app.Click("button21");
			Assert.StartsWith("Версия 1.0\r\n", app.Box());
		}
	}

	[Fact]
	public void ExitEndsTheProgramFromTheLoginPanelAndFromTheMenu()
	{
		using (App app = new App())
		{
			// button23 exits from the login panel without a login, and button3 exits from the
			// menu.
			app.Click("button23");
			Assert.True(app.Ended());
		}
		using (App app = new App())
		{
			app.Login("pw");
			app.Click("button3");
			Assert.True(app.Ended());
		}
	}
}
