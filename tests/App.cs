using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program started as Main starts it, on an STA thread of its own, and driven as a user drives
/// it: text typed into its boxes, its buttons and lists clicked, its message boxes answered.
/// </summary>
public sealed class App : IDisposable
{
	public static readonly string Dir = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
	readonly Thread thread;
	readonly b4p program;
	readonly Form menu1;

	/// <summary>
	/// A fresh start has an empty store and no Groups folder; otherwise the last run's data stays.
	/// </summary>
	public App(bool fresh = true)
	{
		if (fresh)
			foreach (string folder in new[] { "Groups", "Registry" })
				if (Directory.Exists(Path.Combine(Dir, folder)))
					Directory.Delete(Path.Combine(Dir, folder), true);
		thread = new Thread(() => new b4p(new string[0]));
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		for (int i = 0; menu1 == null; i++)
		{
			Assert.True(i < 200, "menu1 did not open");
			Thread.Sleep(50);
			try { menu1 = Application.OpenForms.OfType<CEnhancedForm>().FirstOrDefault(f => f.name == "__main_menu1" && f.Visible); }
			catch (InvalidOperationException) { }
		}
		program = (b4p)typeof(CEnhancedForm).GetField("program", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu1);
		Sync();
	}

	public Control this[string name] { get { return (Control)program.htControls["__main_" + name]; } }

	/// <summary>
	/// Waits until the program has left its handlers, holds one at a message box, or has ended.
	/// </summary>
	void Sync()
	{
		try
		{
			for (int i = 0; i < 500 && !On(() => OpenBox() != null || !new StackTrace().GetFrames().Any(f => f.GetMethod().Name.StartsWith("__main_"))); i++)
				Thread.Sleep(20);
		}
		catch (InvalidOperationException) { }
	}

	T On<T>(Func<T> f) { return (T)menu1.Invoke(f); }

	public void Type(string name, string text) { On(() => this[name].Text = text); }

	/// <summary>
	/// Clicks without waiting for the handler, which a message box may hold.
	/// </summary>
	public void Click(string name)
	{
		Control button = this[name];
		menu1.BeginInvoke((Action)(() => ((Button)button).PerformClick()));
		Sync();
	}

	public void Select(string name, int index)
	{
		ListControl list = (ListControl)this[name];
		menu1.BeginInvoke((Action)(() => list.SelectedIndex = index));
		Sync();
	}

	/// <summary>
	/// Shuts a window with its close box.
	/// </summary>
	public void CloseBox(string form) { On(() => { ((Form)this[form]).Close(); return 0; }); }

	public string Text(string name) { return On(() => this[name].Text); }

	public bool Shown(string name) { return On(() => this[name].Visible); }

	public bool Enabled(string name) { return On(() => this[name].Enabled); }

	public string[] Items(string name)
	{
		return On(() => (this[name] is ListBox ? ((ListBox)this[name]).Items : (System.Collections.IList)((ComboBox)this[name]).Items).Cast<object>().Select(o => o.ToString()).ToArray());
	}

	public int Selected(string name) { return On(() => ((ListControl)this[name]).SelectedIndex); }

	Form OpenBox()
	{
		return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && f.DialogResult == DialogResult.None);
	}

	/// <summary>
	/// Waits for the message box that the program shows, answers it and gives its text.
	/// </summary>
	public string Box(DialogResult answer = DialogResult.OK)
	{
		for (int i = 0; i < 100; i++)
		{
			string text = On(() =>
			{
				Form box = OpenBox();
				if (box == null)
					return null;
				box.DialogResult = answer;
				return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
			});
			if (text != null)
			{
				Sync();
				return text;
			}
			Thread.Sleep(50);
		}
		return null;
	}

	public bool NoBox() { return On(() => OpenBox() == null); }

	public bool Ended() { return thread.Join(10000); }

	public void Login(string password)
	{
		Type("textgl", password);
		Click("button22");
	}

	/// <summary>
	/// Opens the list of a kind: "url" (Sites) or "email".
	/// </summary>
	public void Kind(string kind) { Click(kind == "url" ? "button1" : "button2"); }

	public void CreateGroup(string group)
	{
		Click("button4");
		Type("textg", group);
		Click("button15");
		Assert.Equal("Группа успешно создана!", Box());
	}

	public void OpenGroup(string group)
	{
		Select("list", Array.IndexOf(Items("list"), group));
		Click("button5");
	}

	public void AddEmail(string login, string password)
	{
		Click("button8");
		Type("textem", login);
		Type("textpas", password);
		Click("button11");
	}

	public void AddSite(string site, string login, string password)
	{
		Click("button8");
		Type("texts", site);
		Type("textl", login);
		Type("textp", password);
		Click("button14");
	}

	/// <summary>
	/// The content of a group file, decrypted with the password; null when the file is gone.
	/// </summary>
	public static string Group(string kind, string group, string password)
	{
		string file = Path.Combine(Dir, "Groups", kind, group + ".txt");
		if (!File.Exists(file))
			return null;
		string hex = File.ReadAllLines(file)[0];
		byte[] data = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
		return data.Length == 0 ? "" : Encoding.UTF8.GetString(new Common.Crypto().Decrypt(password, data));
	}

	public static string Stored(string name)
	{
		string file = Path.Combine(Dir, "Registry", "LocalMachine", "Software", "Pass", name);
		return File.Exists(file) ? File.ReadAllText(file) : null;
	}

	public void Dispose()
	{
		if (!thread.IsAlive)
			return;
		try
		{
			while (!NoBox())
				Box();
			menu1.BeginInvoke((Action)(() => menu1.Close()));
		}
		catch (InvalidOperationException) { }
		thread.Join(10000);
	}
}
