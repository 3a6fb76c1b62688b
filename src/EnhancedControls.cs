// The program's own runtime: the forms and controls that b4p.initialize builds, over
// System.Windows.Forms, and the joining of their events to the handlers in b4p.htSubs.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	/// <summary>
	/// A control that joins one of its events to a handler of htSubs.
	/// </summary>
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}
	/// <summary>
	/// Reaches the controls and library objects by name and joins their events to handlers.
	/// </summary>
	public class CEnhancedObject
	{
		private b4p program;
		/// <summary>
		/// Each library object mapped to its name.
		/// </summary>
		public Hashtable htShemotAzamim = new Hashtable();
		public CEnhancedObject(b4p program)
		{
			this.program = program;
		}
		/// <summary>
		/// ("main", "Menu1") is the object that htControls holds as "__main_menu1".
		/// </summary>
		public object GetControlStringOrRef(string module, string name)
		{
			return program.htControls[("__" + module + "_" + name).ToLower(b4p.cul)];
		}
		/// <summary>
		/// A click calls a del0; a list box's change of selection calls a del2 with the index and
		/// the item's text, only while an item is selected. A name with no handler does nothing.
		/// </summary>
		public void AddRunTimeEvent(object o, string name, string eventName, string subName)
		{
			Delegate sub = (Delegate)program.htSubs[subName];
			if (sub == null)
				return;
			if (eventName == "click")
				((Control)o).Click += delegate { ((b4p.del0)sub)(); };
			else if (eventName == "selectionchanged")
			{
				ListBox list = (ListBox)o;
				list.SelectedIndexChanged += delegate {
					if (list.SelectedIndex != -1)
						((b4p.del2)sub)(list.SelectedIndex.ToString(b4p.cul), list.Items[list.SelectedIndex].ToString());
				};
			}
		}
	}
	/// <summary>
	/// The first form shown is the main one: closing it ends the program. Any other form is only
	/// hidden, by close() or by its close box, so that it can be shown again.
	/// </summary>
	public class CEnhancedForm : Form
	{
		private b4p program;
		public string name;
		public Graphics graphics;
		public CEnhancedForm(b4p program)
		{
			this.program = program;
			ClientSize = new Size(240, 270);
			BackgroundImageLayout = ImageLayout.Stretch;
			BackgroundImage = new Bitmap(ClientSize.Width, ClientSize.Height);
			graphics = Graphics.FromImage(BackgroundImage);
		}
		public Bitmap MyBitmap
		{
			set { BackgroundImage = value; }
		}
		public void AddEvents()
		{
			program.CEnhancedObject.AddRunTimeEvent(this, name, "click", name + "_click");
		}
		public void show()
		{
			if (program.mainForm == null)
				program.mainForm = this;
			program.shownForm = this;
			Show();
			Activate();
		}
		public void close()
		{
			Hide();
		}
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (this != program.mainForm && !program.quitFlag)
			{
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (this == program.mainForm)
				program.CloseProgram();
		}
	}
	public class CEnhancedPanel : Panel, IEnhancedControl
	{
		private b4p program;
		public string name;
		public CEnhancedPanel(b4p program)
		{
			this.program = program;
		}
		public void AddEvents()
		{
			AddRunTimeEvent("click", name + "_click");
		}
		public void AddRunTimeEvent(string eventName, string subName)
		{
			program.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
	public class CEnhancedLabel : Label
	{
		public string name;
		public CEnhancedLabel(b4p program)
		{
		}
		public bool Transparent
		{
			set { if (value) BackColor = Color.Transparent; }
		}
	}
	public class CEnhancedTextBox : TextBox, IEnhancedControl
	{
		private b4p program;
		public string name;
		public CEnhancedTextBox(b4p program)
		{
			this.program = program;
		}
		public bool multiline
		{
			set { Multiline = value; }
		}
		public void AddEvents()
		{
			AddRunTimeEvent("click", name + "_click");
		}
		public void AddRunTimeEvent(string eventName, string subName)
		{
			program.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
	public class CEnhancedButton : Button, IEnhancedControl
	{
		private b4p program;
		public string name;
		public CEnhancedButton(b4p program)
		{
			this.program = program;
		}
		public void AddEvents()
		{
			AddRunTimeEvent("click", name + "_click");
		}
		public void AddRunTimeEvent(string eventName, string subName)
		{
			program.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
	public class CEnhancedListBox : ListBox, IEnhancedControl
	{
		private b4p program;
		public string name;
		public CEnhancedListBox(b4p program)
		{
			this.program = program;
		}
		public void AddEvents()
		{
			AddRunTimeEvent("selectionchanged", name + "_selectionchanged");
		}
		public void AddRunTimeEvent(string eventName, string subName)
		{
			program.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
	public class CEnhancedCombo : ComboBox, IEnhancedControl
	{
		private b4p program;
		public string name;
		public CEnhancedCombo(b4p program)
		{
			this.program = program;
		}
		public void AddEvents()
		{
			AddRunTimeEvent("click", name + "_click");
		}
		public void AddRunTimeEvent(string eventName, string subName)
		{
			program.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
	public class CEnhancedImage : PictureBox, IEnhancedControl
	{
		private b4p program;
		public string name;
		public CEnhancedImage(b4p program)
		{
			this.program = program;
		}
		public Bitmap MyBitmap
		{
			set { Image = value; }
		}
		/// <summary>
		/// "cStretchImage" stretches the image to the control.
		/// </summary>
		public string MyImageMode
		{
			set { SizeMode = (PictureBoxSizeMode)Enum.Parse(typeof(PictureBoxSizeMode), value.Substring(1)); }
		}
		public void AddEvents()
		{
			AddRunTimeEvent("click", name + "_click");
		}
		public void AddRunTimeEvent(string eventName, string subName)
		{
			program.CEnhancedObject.AddRunTimeEvent(this, name, eventName, subName);
		}
	}
}
