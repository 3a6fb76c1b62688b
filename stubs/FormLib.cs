// Stand-in for the FormLib library, which no registry serves: the font changes that b4p.cs asks
// for. A family that this machine lacks falls back as Mono does.
using System.Drawing;
using System.Windows.Forms;

namespace FormLib {
	public class FormLib
	{
		public FormLib(Form form, object program)
		{
		}
		/// <summary>
		/// Gives the control that font family at its own size and style.
		/// </summary>
		public void ChangeFont(Control control, string family)
		{
			control.Font = new Font(family, control.Font.Size, control.Font.Style);
		}
	}
}
