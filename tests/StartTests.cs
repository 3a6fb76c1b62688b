/*
 * Checks the opening state: the login panel is shown, the menu buttons are disabled and no box
 * appears.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void MenuOpensWithTheLoginPanelAndTheMenuDisabled()
	{
		using (App app = new App())
		{
			Assert.True(app.Shown("panel5"));
			foreach (string button in new[] { "button1", "button2", "button3", "button21" })
				Assert.False(app.Enabled(button));
			Assert.True(app.NoBox());
		}
	}
}
