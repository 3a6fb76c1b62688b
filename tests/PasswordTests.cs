/*
 * Tests changing the master password from the login panel without logging in. The right old
 * password writes a new Key. Every group of both kinds must then read back through App.Group with
 * the new password. Empty fields, a wrong old password or no stored password are refused, and the
 * Key stays as it was.
 */
using Xunit;

public class PasswordTests
{
	[Fact]
	public void ChangingTheMasterPasswordReencryptsEveryGroup()
	{
		using (App app = new App())
		{
			app.Login("old");
			app.Kind("email");
			app.CreateGroup("e");
			app.OpenGroup("e");
			app.AddEmail("a@x", "1");
			app.Box();
			app.Click("button6");
			app.Click("button7");
			app.Kind("url");
			// An empty url group checks that groups without records are also readable with the new
			// password.
			app.CreateGroup("u");
		}
		string key = App.Stored("Key");
		using (App app = new App(false))
		{
			app.Click("button28");
			Assert.True(app.Shown("panel7"));
			app.Type("textpar1", "old");
			app.Type("textpar2", "новый");
			app.Click("button29");
			Assert.Equal("Пароль успешно изменен!", app.Box());
			Assert.True(app.Shown("panel5"));
			Assert.NotEqual(key, App.Stored("Key"));
			Assert.Equal("a@x: 1;", App.Group("email", "e", "новый"));
			Assert.Equal("", App.Group("url", "u", "новый"));
			app.Login("old");
			// The old password now fails and uses up an attempt, like any wrong login.
			Assert.Equal("Пароль не верный! У вас осталось 2 попытки.", app.Box());
			app.Login("новый");
			Assert.True(app.Enabled("button1"));
		}
	}

	[Fact]
	public void AChangeIsRefusedWithEmptyFieldsAWrongPasswordOrNoMasterPassword()
	{
		using (App app = new App())
		{
			app.Click("button28");
			app.Type("textpar1", "a");
			app.Type("textpar2", "b");
			app.Click("button29");
			// With no master password yet, the change is refused and the login panel comes back.
			Assert.Equal("Вы еще не создали пароль!", app.Box());
			Assert.True(app.Shown("panel5"));
			Assert.Null(App.Stored("Key"));
			app.Login("right");
		}
		string key = App.Stored("Key");
		using (App app = new App(false))
		{
			app.Click("button28");
			app.Type("textpar1", "right");
			app.Click("button29");
			Assert.Equal("Введите все данные!", app.Box());
			app.Type("textpar1", "wrong");
			app.Type("textpar2", "new");
			app.Click("button29");
			// A wrong old password shows the same countdown message as the login.
			Assert.Equal("Пароль не верный! У вас осталось 2 попытки.", app.Box());
			Assert.Equal(key, App.Stored("Key"));
			app.Click("button30");
			Assert.True(app.Shown("panel5"));
		}
	}
}
