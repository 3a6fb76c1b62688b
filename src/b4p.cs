/*
 * Keeps named groups of e-mail logins and of site logins with their passwords, each group stored
 * as a text file whose one line is the encrypted, hex-encoded text of all its records. The
 * constructor builds three forms in initialize, resets the script variables in _globals, and then
 * __main_app_start creates the helper objects and shows the first form, where a master password is
 * checked against a value kept in the registry. The kind chosen, "email" or "url" in
 * var__main_url, picks the folder under Groups and the record layout. Handlers read a group file,
 * decrypt it with __main_decry, change its ';'-ended records and write it back through
 * __main_encry. The open group's records sit sorted in __main_arsort1, with their keys shown in
 * the same order in __main_liste, so handlers find a record by matching the selected key. Each
 * __main_ sub catches its own exceptions, and most report them through ShowError.
 */
#define DBasic_NAMESPACE
#define ENHANCED
#define MAINFORMEVENTS
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using Dbasic.EnhancedControls;

namespace Dbasic {
	public class b4p {
    /// <summary>
    /// A fixed en-US culture used for every number parsed from or written to text, so loop counters
    /// and values such as "2.5" always use a '.' decimal point whatever the user's locale. Without
    /// it, a counter written in one culture could fail to parse, or parse to another value, in a
    /// locale with a ',' decimal separator.
    /// </summary>
    public static System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
// room for public declarations
		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		public CEnhancedForm mainForm = null;
		public CEnhancedForm shownForm = null;
		public Dbasic.EnhancedControls.CEnhancedObject CEnhancedObject;
		/// <summary>
		/// Maps each sub's name to a delegate for it. initialize fills it once, and Hashtable.Add
		/// throws on a name added twice, so each name appears only once.
		/// </summary>
		public Hashtable htSubs = new Hashtable();
		public CHtControls htControls = new CHtControls();
		public CaseInsensitiveComparer caseNotCompare;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		public static double scaleX = 1;
		public static double scaleY = 1;
		public static double fixX = 1;
		public static double fixY = 1;
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		/// <summary>
		/// Set once the program is closing, by CloseProgram or by a No answer in ShowError. From
		/// then on ShowError returns at once, with no message.
		/// </summary>
		public bool quitFlag = false;
		public static bool autoScale = false;
		private Other Other;
		/// <summary>
		/// Holds i, half and text of __main_decry when an error sends that method into its retry
		/// call, which reads them back in the same order.
		/// </summary>
		private string[] localVars;
		public string dateFormat = "MM/dd/yyyy";
		public string timeFormat = "HH:mm";
		public string b4pdir;
		public static string cPPC;
		public string sender = "";
		/// <summary>
		/// Open readers and writers by name. Each file step adds "_main_a", reads or writes one
		/// line, closes it and removes the name again. Hashtable.Add throws when the key is still
		/// present, so a stream left under that name would make the next file step fail.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		public System.Threading.Thread tdRunning = null;
		/// <summary>
		/// Set by __main_decry to the exception it handled silently, so that error is kept although
		/// no message is shown.
		/// </summary>
		public Exception lastError = null;
		private Random rnd = new Random();
// end of public declarations
// room for vars declaration
		private string[] var__main_args;
		private CEnhancedForm __main_menu2;
		private CEnhancedPanel __main_panel6;
		private CEnhancedLabel __main_label9;
		private CEnhancedTextBox __main_textren;
		private CEnhancedButton __main_button26;
		private CEnhancedButton __main_button25;
		private CEnhancedButton __main_button24;
		private CEnhancedButton __main_button20;
		private CEnhancedPanel __main_panel3;
		private CEnhancedLabel __main_label6;
		private CEnhancedTextBox __main_textg;
		private CEnhancedButton __main_button16;
		private CEnhancedButton __main_button15;
		private CEnhancedButton __main_button7;
		private CEnhancedListBox __main_list;
		private CEnhancedButton __main_button5;
		private CEnhancedButton __main_button4;
		private CEnhancedForm __main_menu1;
		/// <summary>
		/// The four bitmaps loaded from resources in initialize. __main_app_start takes index 0 for
		/// image1 and indexes 1, 2 and 3 for the backgrounds of menu1, menu2 and menu3, so the
		/// order they are added in matters.
		/// </summary>
		private ArrayList __main_il;
		/// <summary>
		/// Paths of the group files of one kind. __main_button29_click refills it first for e-mail
		/// and then for site groups while it re-encrypts them.
		/// </summary>
		private ArrayList __main_arizm;
		private CEnhancedPanel __main_panel7;
		private CEnhancedButton __main_button30;
		private CEnhancedButton __main_button29;
		private CEnhancedTextBox __main_textpar2;
		private CEnhancedLabel __main_label11;
		private CEnhancedLabel __main_label10;
		private CEnhancedTextBox __main_textpar1;
		/// <summary>
		/// Subkey names found under Software, appended by the login and password-change subs so
		/// that IndexOf("Pass") tells whether the program's registry key already exists.
		/// </summary>
		private ArrayList __main_arreg;
		private ArrayList __main_al;
		private CEnhancedPanel __main_panel5;
		private CEnhancedButton __main_button28;
		private CEnhancedLabel __main_label8;
		private CEnhancedTextBox __main_textgl;
		private CEnhancedButton __main_button23;
		private CEnhancedButton __main_button22;
		private CEnhancedButton __main_button21;
		/// <summary>
		/// Paths of the .txt files of the current kind. __main_load1 sorts them and turns each into
		/// a group name for __main_list.
		/// </summary>
		private ArrayList __main_arfile;
		private CEnhancedButton __main_button3;
		private CEnhancedButton __main_button2;
		private CEnhancedButton __main_button1;
		private CEnhancedForm __main_menu3;
		private CEnhancedImage __main_image1;
		private CEnhancedButton __main_button27;
		private CEnhancedPanel __main_panel4;
		private CEnhancedButton __main_button19;
		private CEnhancedButton __main_button18;
		private CEnhancedLabel __main_label7;
		private CEnhancedCombo __main_combo;
		private CEnhancedButton __main_button17;
		private CEnhancedPanel __main_panel2;
		private CEnhancedLabel __main_label5;
		private CEnhancedLabel __main_label4;
		private CEnhancedLabel __main_label3;
		private CEnhancedTextBox __main_textp;
		private CEnhancedTextBox __main_textl;
		private CEnhancedTextBox __main_texts;
		private CEnhancedButton __main_button14;
		private CEnhancedButton __main_button13;
		private CEnhancedButton __main_button12;
		private CEnhancedTextBox __main_textsea;
		/// <summary>
		/// Keys shown in __main_liste, copied by __main_button8_click when a new record is started.
		/// The add branches of the e-mail and site save handlers refuse a login or a site found in
		/// this list.
		/// </summary>
		private ArrayList __main_arpro;
		private CEnhancedPanel __main_panel1;
		private CEnhancedLabel __main_label2;
		private CEnhancedLabel __main_label1;
		private CEnhancedTextBox __main_textpas;
		private CEnhancedTextBox __main_textem;
		private CEnhancedButton __main_button11;
		private CEnhancedButton __main_button10;
		private CEnhancedButton __main_button9;
		private CEnhancedButton __main_button8;
		/// <summary>
		/// Decrypted records of the open group, each "key: secret" without its ending ';', sorted
		/// in the order in which __main_liste shows their keys. Index n here is item n there.
		/// __main_button5_click rebuilds both lists together, and every handler that looks up the
		/// selected record relies on this match.
		/// </summary>
		private ArrayList __main_arsort1;
		private CEnhancedButton __main_button6;
		private CEnhancedListBox __main_liste;
		/// <summary>
		/// These four helpers are created in __main_app_start, not in initialize. Crypto and
		/// Bitwise are made last there, and __main_encry and __main_decry need both of them.
		/// </summary>
		private Common.Crypto __main_crypto;
		private Bitwise.Bitwise __main_bit;
		private Registry.Registry __main_reg;
		private FormLib.FormLib __main_flb;
		/// <summary>
		/// The kind of data being worked on: "email" or "url", set by __main_button2_click and
		/// __main_button1_click. It names the folder under Groups and decides which record layout
		/// the add, edit and show subs use. While it is "", as after _globals, those subs take
		/// neither kind-specific branch.
		/// </summary>
		private string var__main_url = "";
		/// <summary>
		/// Count of wrong master passwords, kept as text. The login and the password change both
		/// add to it, so three failures in all close the program.
		/// </summary>
		private string var__main_kl = "";
		/// <summary>
		/// The key that __main_encry and __main_decry pass to Crypto. The login sets it to the
		/// typed text. __main_button29_click switches it between the old and the new password, file
		/// by file.
		/// </summary>
		private string var__main_pass = "";
		/// <summary>
		/// "0" while the add panels add a new record, and "1" after __main_button27_click opened
		/// them to edit the selected record. The e-mail and site save handlers branch on it.
		/// </summary>
		private string var__main_yes = "";
		/// <summary>
		/// Scratch byte arrays shared by __main_encry and __main_decry: string holds the plain
		/// bytes and secret the encrypted ones. Each call overwrites both, so a value read from
		/// them is valid only until the next call.
		/// </summary>
		private object var__main_string;
		private object var__main_secret;
		/// <summary>
		/// Result of the latest Split: the records in __main_button5_click, or the login and
		/// password of a site record in the edit and show subs.
		/// </summary>
		private object var__main_em;
		private object var__main_names;
		/// <summary>
		/// Nonzero only while __main_decry handles its own error. It is set to the error point
		/// before the retry call, and reset to 0 by that call, which then returns "".
		/// </summary>
		private int err__main_decry;
// end of vars declaration
// room for MAIN CODE
		private static void Main(string[] args)
		{
			// The constructor does all the work, including the message loop, so Main returns only
			// when the program ends.
			new b4p(args);
		}
		public b4p(string[] args)
		{
			try
			{
				// The enhanced-control helper and Other are created first because initialize and
				// __main_app_start use both of them.
				CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);
				Other = new Other (this);
				dateFormat = "MM/dd/yyyy";timeFormat = "HH:mm";tdRunning = System.Threading.Thread.CurrentThread;b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				// cPPC starts as "true" and becomes "false" only when the path was a local file
				// URI ("file:\" on Windows, "file:/" under Mono) and the platform is not Windows CE.
				cPPC = "true";
				if (b4pdir.StartsWith("file:" + Path.DirectorySeparatorChar))
				{
					// Removing the five characters of "file:" and then any leading '\' turns
					// "file:\C:\App" into "C:\App".
					b4pdir = b4pdir.Remove(0,5).TrimStart('\\');
					if (System.Environment.OSVersion.Platform != PlatformID.WinCE)
						cPPC = "false";
				};
 				// room for manual override
		var__main_args = args;
		// Order matters: initialize creates the forms, controls and lists, _globals resets the
		// script variables, and only then can __main_app_start use them.
		autoScale = true;
		initialize();
		_globals();
		__main_app_start();
		// room for manual override
			if (shownForm != null)
			{
				// Runs the message loop on the form held in shownForm. If no form was shown, the
				// constructor ends here and so does the program.
				Application.Run(shownForm);
			}
			}
			catch (Exception e)
			{
				// Any exception that escapes startup, including one thrown in initialize, which
				// has no handler of its own, is shown once, and then the constructor and the
				// program end.
				MessageBox.Show("Error loading program.\n" + e.Message,"Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}
		private void AddRuntimeEvent(string name, string eventName, string subName)
		{
			// Enhanced controls attach the sub to their own event. Any other registered object is
			// handed to CEnhancedObject together with its name.
			if (htControls[name] is IEnhancedControl)
			{
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
				return;
			}
			CEnhancedObject.AddRunTimeEvent(htControls[name], name,eventName,subName);
		}
		// end of AddRuntimeEvent method
		public bool CompareEqual(string lSide, string rSide) {
			// Empty and zero count as equal either way round, so an unset value matches 0.
			// Otherwise this is plain string equality: ("", "0") and ("0", "") are true, while
			// ("0", "00") is false.
			if (((lSide == "") && (rSide == "0")) || ((lSide == "0") && (rSide == "")))
				return true;
			return lSide == rSide;
		}
		// end of CompareEqual
		public bool LCompareEqual(string lSide, string rSide) {
			// Only an empty left side matches "0" on the right. The subs use this to compare
			// var__main_url with "email" or "url", and since neither of those is "0", the test
			// works as plain equality there.
			if ((lSide == "") && (rSide == "0"))
				return true;
			return lSide == rSide;
		}
		// end of LCompareEqual
		public bool RCompareEqual(string lSide, string rSide) {
			// Only "0" on the left matches an empty right side. When the shown key of the selected
			// record is "0", a record whose key part is empty matches it as well.
			if ((lSide == "0") && (rSide == ""))
				return true;
			return lSide == rSide;
		}
		// end of RCompareEqual
		public bool ShowError(Exception ex, string subName)
		{
			// Sets the normal cursor, so the question below is not shown under a busy cursor.
			Cursor.Current = Cursors.Default;
			// While the program closes, errors are dropped without a message, and true tells the
			// caller to stop.
			if (quitFlag)
				return true;
			// Running timers are paused while the question is shown, so their ticks cannot raise
			// more errors behind it. Only the timers paused here are restarted on Yes, and timers
			// that were already off stay off.
			ArrayList vTimers = new ArrayList();
			foreach(DictionaryEntry v in htControls)
			{
			Object oTimer = v.Value;
			if ((oTimer is Timer) && (((Timer)oTimer).Enabled))
			{
				((Timer)oTimer).Enabled = false;
				vTimers.Add(oTimer);
			}
			}
			// A No answer ends the program. quitFlag is set first, so errors raised while forms
			// close stay silent, and then mainForm is closed if there is one. The result is true
			// for stop and false for continue.
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n"
				+ ex.Message + "\r\nContinue?", "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				quitFlag = true;
				if (mainForm != null)
					mainForm.Close();
				return true;
			}
			foreach(Timer v in vTimers)
				v.Enabled = true;
			return false;
		}
		public void CloseProgram()
		{
			// quitFlag is set before anything is closed, so ShowError stays silent for any error
			// during shutdown.
			quitFlag = true;
			shownForm = null;
			// Clears the map from helper objects back to their names, which __main_app_start
			// fills.
			if (CEnhancedObject.htShemotAzamim != null) {
				CEnhancedObject.htShemotAzamim.Clear();
			}
			// Closes any stream that a handler left open, then empties the table.
			foreach (DictionaryEntry v in htStreams)
			{
				((IStream)v.Value).Close();
			}
			htStreams.Clear();
			// Each registered object is shut down: forms other than mainForm are closed, timers
			// are stopped, and anything disposable is disposed. A failing Dispose is ignored, so
			// the remaining objects are still handled.
			foreach(DictionaryEntry v in htControls)
			{
			Object o = v.Value;
			if (o is CEnhancedForm && o != mainForm)
				((CEnhancedForm)o).Close();
			else if (o is Timer)
				((Timer)o).Enabled = false; 
			try{if (o != null && o is IDisposable)
				((IDisposable)o).Dispose();}catch{}
			}
			// Emptied only after the loop, because the loop walks this table.
			htControls.Clear();
			System.GC.Collect();
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Sets the script variables to their start values: empty arrays, no kind and no password,
		/// add mode "0", and no failed attempts. The constructor calls it once, before
		/// __main_app_start.
		/// </summary>
		private string _globals() {
		// room for _globals subroutine
			var__main_string = new byte[0];
			var__main_secret = new byte[0];
			var__main_em = new string[0];
			var__main_names = new string[0];
			var__main_url = "";
			var__main_pass = "";
			var__main_yes = "0";
			var__main_kl = "0";
		// room for _globals subroutine
		return "";
		}
	/// <summary>
	/// Opens the move panel for the selected record. The menu3 buttons and the record list are
	/// disabled so the selection stays fixed, and the combo is filled with the groups of the kind
	/// that can be targets. __main_button18_click cancels the move and __main_button19_click
	/// carries it out.
	/// </summary>
	private string __main_button17_click() { string i = ""; double upper, pos; try { 
		if(__main_liste.SelectedIndex == -1) {
		
		MessageBox.Show("Выберите элемент который хотите переместить!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }else{
		
		__main_panel4.Visible = true; 
		
		__main_button6.Enabled = false; 
		
		__main_button8.Enabled = false; 
		
		__main_button9.Enabled = false; 
		
		__main_button12.Enabled = false; 
		
		__main_button27.Enabled = false; 
		
		__main_button17.Enabled = false; 
		
		__main_liste.Enabled = false; 
		
		__main_combo.Items.Clear();
		 
		// A Basic-style For loop: i holds the counter as text and pos as a number, the body reads
		// i, and the loop runs from 0 up to and including upper. With three groups upper is 2 and
		// i takes "0", "1" and "2". With no groups upper is -1 and the body never runs. The other
		// loops in this class work the same way.
		i = "0"; 
		
		upper = __main_list.Items.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		__main_combo.Items.Add(__main_list.Items[(int) Double.Parse(i, cul)].ToString());
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		// Drops the group that is open now, named by the selection in __main_list on menu2, so a
		// record cannot be moved into its own group. Remove takes out the first item with that
		// text.
		__main_combo.Items.Remove(__main_list.Items[__main_list.SelectedIndex].ToString());
		  }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button17_click"); return(""); }
		}
	/// <summary>
	/// Goes back from the record screen to the group list: menu3 is closed, menu2 gets its title
	/// back and is shown, and the search box is cleared.
	/// </summary>
	private string __main_button6_click() { try { 
		__main_menu3.close();
		 
		__main_menu2.Text = "Pass"; 
		
		__main_menu2.show();
		 
		__main_textsea.Text = ""; 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button6_click"); return(""); }
		}
	/// <summary>
	/// Deletes the whole group file after a Yes answer, then reloads the group list of the current
	/// kind. With no group selected it asks for one instead.
	/// </summary>
	private string __main_button20_click() { try { 
		if(__main_list.SelectedIndex == -1) {
		
		MessageBox.Show("Выберите группу!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }else if(MessageBox.Show("Вы действительно хотите удалить эти данные?","Удалить данные", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
		
		// Path.Combine returns its second argument when that one is rooted, so with an absolute
		// b4pdir the path is b4pdir\Groups\<kind>\<name>.txt. Every handler builds its group path
		// in this same form.
		File.Delete(Path.Combine(b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"));
		
		if(LCompareEqual(var__main_url, "email")) {
		
		__main_button2_click(); }
		 
		
		if(LCompareEqual(var__main_url, "url")) {
		
		__main_button1_click(); }
		 }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button20_click"); return(""); }
		}
	/// <summary>
	/// Exit button of the main menu. When there is no mainForm, the program is shut down through
	/// CloseProgram instead.
	/// </summary>
	private string __main_button3_click() { try { 
		if ((mainForm != null)) {
		
		mainForm.Close(); 
		} else{
		CloseProgram(); } 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button3_click"); return(""); }
		}
	/// <summary>
	/// Completes startup once initialize has built the controls. It sets the four images, creates
	/// the Registry and FormLib helpers, changes the fonts, and leaves only the login panel usable
	/// on menu1.
	/// </summary>
	private string __main_app_start() { string i = ""; double upper, pos; try { 
		__main_image1.MyBitmap = Other.GetBitmapFromString(__main_il[0]);
		
		__main_menu1.MyBitmap = Other.GetBitmapFromString(__main_il[1]);
		
		__main_menu2.MyBitmap = Other.GetBitmapFromString(__main_il[2]);
		
		__main_menu3.MyBitmap = Other.GetBitmapFromString(__main_il[3]);
		
		// Registers a helper in three steps. An older object under the same name first loses its
		// entry in htShemotAzamim. Then the new object is stored in htControls and mapped back to
		// its name, so the two tables agree. FormLib, Bitwise and Crypto follow the same steps.
		if(htControls["__main_reg"] != null ) {CEnhancedObject.htShemotAzamim.Remove(htControls["__main_reg"]);} 
		__main_reg = new Registry.Registry(); 
		
		htControls["__main_reg"] = __main_reg; 
		
		CEnhancedObject.htShemotAzamim[__main_reg] = "__main_reg";
		if(htControls["__main_flb"] != null ) {CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flb"]);} 
		// FormLib is bound to the form found as Menu1 of module main, and gets this class as its
		// second argument.
		__main_flb = new FormLib.FormLib((System.Windows.Forms.Form) CEnhancedObject.GetControlStringOrRef("main", "Menu1"), this);
		
		htControls["__main_flb"] = __main_flb; 
		
		CEnhancedObject.htShemotAzamim[__main_flb] = "__main_flb";
		 
		// Sets the font Shablon on button1 to button30, and below it georgia on label1 to label11.
		// Each control is looked up by a name built from the counter: i "7" gives "button7". The
		// two ranges match the numbered buttons and labels created in initialize.
		i = "1"; 
		
		upper = 30; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		__main_flb.ChangeFont((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "button" + i),"Shablon"); 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		i = "1"; 
		
		upper = 11; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		__main_flb.ChangeFont((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "label" + i),"georgia"); 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		// Selects the registry root used by the later GetSubKeyNames, CreateSubKey, GetValue and
		// SetStringValue calls.
		__main_reg.RootKey(2147483650u);
		
		// The kind, exit and about buttons stay disabled until __main_button22_click accepts the
		// password. Until then, the login panel's own exit button is the way out.
		__main_button1.Enabled = false; 
		
		__main_button2.Enabled = false; 
		
		__main_button3.Enabled = false; 
		
		__main_button21.Enabled = false; 
		
		__main_textgl.Focus(); 
		
		__main_menu1.show(); 
		
		// Each panel is moved to the top of its form's z-order, so that once made visible it lies
		// over the buttons and lists on the same form.
		__main_panel1.BringToFront(); 
		
		__main_panel2.BringToFront(); 
		
		__main_panel3.BringToFront(); 
		
		__main_panel4.BringToFront(); 
		
		__main_panel5.BringToFront(); 
		
		__main_panel6.BringToFront(); 
		
		// Bitwise and Crypto are created last. __main_encry and __main_decry use both, and the
		// first call to them comes from a button, after startup has finished.
		if(htControls["__main_bit"] != null ) {CEnhancedObject.htShemotAzamim.Remove(htControls["__main_bit"]);} 
		__main_bit = new Bitwise.Bitwise(); 
		
		htControls["__main_bit"] = __main_bit; 
		
		CEnhancedObject.htShemotAzamim[__main_bit] = "__main_bit";
		if(htControls["__main_crypto"] != null ) {CEnhancedObject.htShemotAzamim.Remove(htControls["__main_crypto"]);} 
		__main_crypto = new Common.Crypto(); 
		
		htControls["__main_crypto"] = __main_crypto; 
		
		CEnhancedObject.htShemotAzamim[__main_crypto] = "__main_crypto";
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_app_start"); return(""); }
		}
	/// <summary>
	/// Exit button of the login panel. It closes the program the same way as the main menu's exit
	/// button.
	/// </summary>
	private string __main_button23_click() { try { 
		if ((mainForm != null)) {
		
		mainForm.Close(); 
		} else{
		CloseProgram(); } 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button23_click"); return(""); }
		}
	/// <summary>
	/// Cancels renaming: clears the new name, hides panel6, and enables again the group buttons and
	/// the list that __main_button24_click disabled.
	/// </summary>
	private string __main_button25_click() { try { 
		__main_textren.Text = ""; 
		
		__main_panel6.Visible = false; 
		
		__main_button4.Enabled = true; 
		
		__main_button5.Enabled = true; 
		
		__main_button7.Enabled = true; 
		
		__main_list.Enabled = true; 
		
		__main_button24.Enabled = true; 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button25_click"); return(""); }
		}
	/// <summary>
	/// Turns a hex line back into text. Every two characters are passed to HexToDec to make one
	/// byte, Crypto.Decrypt reverses the encryption with var__main_pass, and BytesToString returns
	/// the text. A 6-character line gives 3 bytes, from characters 0-1, 2-3 and 4-5.
	/// </summary>
	private string __main_decry(string var__main_text) { string i = "", half = "", text = ""; int onError = 0; double upper, pos; 
		try { 
		// This is reached only through the retry below. The saved locals are restored, and because
		// err is 1 the flag is cleared and "" is returned. So any exception thrown once onError is
		// 1 makes the method return "" with no message, and the exception is kept in lastError.
		if (err__main_decry > 0) { text = localVars[2]; half = localVars[1]; i = localVars[0]; if (err__main_decry == 1) { err__main_decry = 0; return ""; } }
		
		text = var__main_text; 
		
		// Half the length gives the byte count. The cast drops any half, so with an odd length the
		// last character is ignored: 5 characters give 2 bytes.
		half = (text.Length / 2d).ToString(cul); 
		
		var__main_secret = new byte[(int) Double.Parse(half, cul)];
		 
		onError = 1; 
		
		i = "0"; 
		
		upper = Double.Parse(half, cul) - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		((byte[])var__main_secret)[(int) Double.Parse(i, cul)] = (byte) __main_bit.HexToDec(text[(int)(Double.Parse(i, cul) * 2)].ToString(cul) + text[(int)(Double.Parse(i, cul) * 2 + 1)].ToString(cul));
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		// An empty line gives no bytes and so returns "". This is how a new group file, which
		// holds one empty line, decrypts to no records.
		if(((System.Array) var__main_secret).GetLength(0).ToString(cul) == "0") {
		
		return ""; }
		 
		// Decryption uses whatever var__main_pass holds at this moment, so every caller must set
		// it first. __main_button29_click does this for each file.
		var__main_string = __main_crypto.Decrypt(var__main_pass, (byte[])var__main_secret);
		
		return __main_bit.BytesToString((byte[]) var__main_string, 0, ((System.Array) var__main_string).GetLength(0)); }
		catch(Exception e){ 
		// Errors thrown before onError is set, for example when text is null, are reported through
		// ShowError instead.
		if (onError > 0) {  
		lastError = e; err__main_decry = onError; localVars = new string[]{i, half, text}; 
		return __main_decry(var__main_text); }
		ShowError(e, "__main_decry"); return(""); }
		}
		
	/// <summary>
	/// Starts adding a record. It switches to add mode, copies the shown keys into __main_arpro for
	/// the duplicate check, and opens the panel for the kind. The menu3 buttons and the list stay
	/// disabled until that panel is closed.
	/// </summary>
	private string __main_button8_click() { string i = ""; double upper, pos; try { 
		var__main_yes = "0"; 
		
		__main_arpro.Clear();
		 
		i = "0"; 
		
		upper = __main_liste.Items.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		__main_arpro.Add(__main_liste.Items[(int) Double.Parse(i, cul)].ToString());
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		
		if(LCompareEqual(var__main_url, "email")) {
		
		__main_textem.Text = ""; 
		
		__main_textpas.Text = ""; 
		
		__main_panel1.Visible = true; 
		
		__main_button6.Enabled = false; 
		
		__main_button8.Enabled = false; 
		
		__main_button9.Enabled = false; 
		
		__main_button12.Enabled = false; 
		
		__main_button27.Enabled = false; 
		
		__main_button17.Enabled = false; 
		
		__main_liste.Enabled = false; 
		
		__main_textem.Focus(); }
		 
		
		if(LCompareEqual(var__main_url, "url")) {
		
		__main_texts.Text = ""; 
		
		__main_textl.Text = ""; 
		
		__main_textp.Text = ""; 
		
		__main_panel2.Visible = true; 
		
		__main_button6.Enabled = false; 
		
		__main_button8.Enabled = false; 
		
		__main_button9.Enabled = false; 
		
		__main_button12.Enabled = false; 
		
		__main_button27.Enabled = false; 
		
		__main_button17.Enabled = false; 
		
		__main_liste.Enabled = false; 
		
		__main_texts.Focus(); }
		 
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button8_click"); return(""); }
		}
	/// <summary>
	/// Selects the last record whose shown key, with spaces removed, equals the search text in
	/// lower case. found holds the 1-based position, or "0" when nothing matches.
	/// </summary>
	private string __main_button12_click() { string i = "", counter = "", found = ""; double upper, pos; try { 
		found = "0"; 
		 
		counter = "0"; 
		
		i = "0"; 
		
		upper = __main_liste.Items.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		counter = (Double.Parse(counter, cul) + 1).ToString(cul); 
		
		if(__main_textsea.Text.ToLower(cul) == __main_liste.Items[(int) Double.Parse(i, cul)].ToString().Replace(" ", "")) {
		
		found = counter; }
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		
		// With no match the selection is left as it was. found is 1-based, so "3" selects index 2.
		if(!LCompareEqual(found, "0")) {
		
		__main_liste.SelectedIndex = (int)(Double.Parse(found, cul) - 1); }
		 
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button12_click"); return(""); }
		}
	/// <summary>
	/// Opens the rename panel and disables the other group actions and the list, so the group
	/// selected when the panel opened is the one renamed.
	/// </summary>
	private string __main_button24_click() { try { 
		__main_panel6.Visible = true; 
		
		__main_button4.Enabled = false; 
		
		__main_button5.Enabled = false; 
		
		__main_button7.Enabled = false; 
		
		__main_list.Enabled = false; 
		
		__main_button24.Enabled = false; 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button24_click"); return(""); }
		}
	/// <summary>
	/// Opens the add panel of the current kind filled with the selected record, in edit mode. The
	/// loop finds the selected key's position in __main_arsort1 by cutting each record before its
	/// first ": ", and the last match wins.
	/// </summary>
	private string __main_button27_click() { string found = "", counter = "", i = "", entry = "", colon = "", rest = "", key = "", secretPart = ""; double upper, pos; try { 
		if(__main_liste.SelectedIndex == -1) {
		
		MessageBox.Show("Выберите элемент который хотите изменить!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }else{
		
		found = "0"; 
		 
		counter = "0"; 
		
		var__main_yes = "1"; 
		
		i = "0"; 
		
		upper = __main_liste.Items.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		counter = (Double.Parse(counter, cul) + 1).ToString(cul); 
		
		entry = __main_arsort1[(int) Double.Parse(i, cul)].ToString();
		 
		// A record with no ": " gives -1 here, and Remove then throws, which ends in ShowError.
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		rest = (entry.Length - Double.Parse(colon, cul)).ToString(cul);
		 
		key = entry.Remove((int) Double.Parse(colon, cul), (int) Double.Parse(rest, cul));
		 
		
		if(RCompareEqual(__main_liste.Items[__main_liste.SelectedIndex].ToString(), key)) {
		
		found = counter; }
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		
		if(LCompareEqual(var__main_url, "email")) {
		
		// found - 1 turns the 1-based position back into an index. Removing everything up to two
		// characters past the colon leaves the secret: for "a@b: pw" the colon is at 3, so 5
		// characters are removed and "pw" remains.
		entry = __main_arsort1[(int)(Double.Parse(found, cul) - 1)].ToString();
		 
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		secretPart = entry.Remove(0, (int)(Double.Parse(colon, cul) + 2));
		 
		__main_panel1.Visible = true; 
		
		__main_button6.Enabled = false; 
		
		__main_button8.Enabled = false; 
		
		__main_button9.Enabled = false; 
		
		__main_button12.Enabled = false; 
		
		__main_button27.Enabled = false; 
		
		__main_button17.Enabled = false; 
		
		__main_liste.Enabled = false; 
		
		__main_textem.Text = __main_liste.Items[__main_liste.SelectedIndex].ToString();
		 
		__main_textpas.Text = secretPart; }
		 
		
		if(LCompareEqual(var__main_url, "url")) {
		
		entry = __main_arsort1[(int)(Double.Parse(found, cul) - 1)].ToString();
		 
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		secretPart = entry.Remove(0, (int)(Double.Parse(colon, cul) + 2));
		 
		// URL records hold "login,password" after the key. [0] is the text before the first ','
		// and [1] is all the rest, so a password may hold ','.
		var__main_em = secretPart.Split(",".ToCharArray(), 2);
		 
		__main_panel2.Visible = true; 
		
		__main_button6.Enabled = false; 
		
		__main_button8.Enabled = false; 
		
		__main_button9.Enabled = false; 
		
		__main_button12.Enabled = false; 
		
		__main_button27.Enabled = false; 
		
		__main_button17.Enabled = false; 
		
		__main_liste.Enabled = false; 
		
		__main_texts.Text = __main_liste.Items[__main_liste.SelectedIndex].ToString();
		 
		__main_textl.Text = ((String[]) var__main_em)[0];
		
		__main_textp.Text = ((String[]) var__main_em)[1]; }
		 }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button27_click"); return(""); }
		}
	/// <summary>
	/// Cancels a move: gives the menu3 buttons and the list back and hides the move panel.
	/// </summary>
	private string __main_button18_click() { try { 
		__main_button6.Enabled = true; 
		
		__main_button8.Enabled = true; 
		
		__main_button9.Enabled = true; 
		
		__main_button12.Enabled = true; 
		
		__main_button27.Enabled = true; 
		
		__main_button17.Enabled = true; 
		
		__main_liste.Enabled = true; 
		
		__main_panel4.Visible = false; 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button18_click"); return(""); }
		}
	/// <summary>
	/// Goes back from the group list to menu1 and gives it its title again.
	/// </summary>
	private string __main_button7_click() { try { 
		__main_menu2.close();
		 
		__main_menu1.Text = "Pass"; 
		
		__main_menu1.show();
		 
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button7_click"); return(""); }
		}
	/// <summary>
	/// Saves the e-mail panel. In add mode it checks the fields and duplicates, then appends a
	/// record. In edit mode it replaces the selected record. Either way the whole group is read,
	/// decrypted, changed, encrypted again and written back as one line.
	/// </summary>
	private string __main_button11_click() { string found = "", counter = "", i = "", entry = "", colon = "", rest = "", key = "", line = "", content = "", encrypted = ""; double upper, pos; try { 
		
		if(LCompareEqual(var__main_yes, "0")) {
		
		// Text made only of spaces counts as empty. The following duplicate check compares the
		// login, with spaces removed and lowercased as records store it, against the keys copied
		// into __main_arpro when the panel opened.
		if((__main_textem.Text.Replace(" ", "") == "") || (__main_textpas.Text.Replace(" ", "") == "")) {
		
		MessageBox.Show("Введите данные!","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1); }else if(__main_arpro.IndexOf(__main_textem.Text.Replace(" ", "").ToLower(cul)) != -1) {
		
		MessageBox.Show("Такой email уже есть!","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		 
		__main_textem.Text = ""; 
		
		__main_textpas.Text = ""; }else{
		
		// The group file is read as a single line. A file with no line at all is read as "@eof@".
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		// The reader is closed and its name removed before the writer is added under the same
		// name.
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		content = __main_decry(content);
		 
		// Record layout for e-mail groups is the lowercased login, ": ", the password, then ";".
		// For example, "User@Mail" and "pw" give "user@mail: pw;". The first ": " ends the key and
		// ';' ends the record, which is how __main_button5_click splits them back.
		encrypted = __main_encry(content + __main_textem.Text.ToLower(cul) + ": " + __main_textpas.Text + ";");
		
		// false opens the file for overwriting, so the line written replaces the whole group.
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), false, System.Text.Encoding.UTF8));
		 
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine(encrypted);
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		__main_textem.Text = ""; 
		
		__main_textpas.Text = ""; 
		
		// Closes the panel and reloads the records, so __main_liste and __main_arsort1 match the
		// file again.
		__main_button10_click();
		 
		__main_button5_click();
		 
		MessageBox.Show("Email успешно добавлен!","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1); }
		 }else{
		
		// Edit mode: the selected record is located the same way as in __main_button27_click.
		found = "0"; 
		
		counter = "0"; 
		
		i = "0"; 
		
		upper = __main_liste.Items.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		counter = (Double.Parse(counter, cul) + 1).ToString(cul); 
		
		entry = __main_arsort1[(int) Double.Parse(i, cul)].ToString();
		 
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		rest = (entry.Length - Double.Parse(colon, cul)).ToString(cul);
		 
		key = entry.Remove((int) Double.Parse(colon, cul), (int) Double.Parse(rest, cul));
		 
		
		if(RCompareEqual(__main_liste.Items[__main_liste.SelectedIndex].ToString(), key)) {
		
		found = counter; }
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		content = __main_decry(content);
		 
		// For an edit, ";" + the old record + ";" is replaced by the new one inside the decrypted
		// text, with a ';' put before it so that the first record matches too. The other records
		// keep their places, also one that ends with the same text.
		encrypted = __main_encry((";" + content).Replace(";" + __main_arsort1[(int)(Double.Parse(found, cul) - 1)].ToString() + ";", ";" + __main_textem.Text.ToLower(cul) + ": " + __main_textpas.Text + ";").Substring(1));
		 
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), false, System.Text.Encoding.UTF8));
		 
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine(encrypted);
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		// Closes the panel, then reloads the records from the file just written.
		__main_button10_click();
		 
		__main_button5_click();
		 }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button11_click"); return(""); }
		}
	/// <summary>
	/// Renames a group by copying its encrypted line into a file under the new name. The content is
	/// not decrypted because the password does not change. A name that a group of the kind already
	/// has is refused.
	/// </summary>
	private string __main_button26_click() { string line = "", content = ""; try { 
		if(File.Exists(Path.Combine(b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_textren.Text + ".txt"))) {
		
		MessageBox.Show("Такая группа уже есть!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }else{
		
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_textren.Text + ".txt"), false, System.Text.Encoding.UTF8));
		 
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine(content);
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		// The old file is deleted only once the new one is written, so a name that cannot be
		// written leaves the group as it was.
		File.Delete(Path.Combine(b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"));
		 
		// Closes the rename panel, then reloads the group list of the kind so that the new name
		// appears.
		__main_button25_click();
		 
		
		if(LCompareEqual(var__main_url, "email")) {
		
		__main_button2_click();
		 }
		
		if(LCompareEqual(var__main_url, "url")) {
		
		__main_button1_click();
		 } }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button26_click"); return(""); }
		}
	/// <summary>
	/// Shows a fixed about message.
	/// </summary>
	private string __main_button21_click() { try { 
		MessageBox.Show("Версия 1.0\r\nАвтор: Петров Олег\r\nВсе права, кроме прав на изображение, пренадлежат автору© 2010-2011\r\n\r\nhttp://author.example/","О программе", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		 
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button21_click"); return(""); }
		}
	/// <summary>
	/// Opens the new-group panel and disables the other group actions and the list while it is
	/// open.
	/// </summary>
	private string __main_button4_click() { try { 
		__main_panel3.Visible = true; 
		
		__main_button4.Enabled = false; 
		
		__main_button5.Enabled = false; 
		
		__main_button7.Enabled = false; 
		
		__main_list.Enabled = false; 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button4_click"); return(""); }
		}
	/// <summary>
	/// Cancels the new group: clears the name, hides the panel, and enables again what
	/// __main_button4_click disabled.
	/// </summary>
	private string __main_button16_click() { try { 
		__main_textg.Text = ""; 
		
		__main_panel3.Visible = false; 
		
		__main_button4.Enabled = true; 
		
		__main_button5.Enabled = true; 
		
		__main_button7.Enabled = true; 
		
		__main_list.Enabled = true; 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button16_click"); return(""); }
		}
	/// <summary>
	/// Deletes the selected record after a Yes answer. Its position is found as in
	/// __main_button27_click, the decrypted group text loses that record and is written back
	/// encrypted, and the records are reloaded.
	/// </summary>
	private string __main_button9_click() { string found = "", counter = "", i = "", entry = "", colon = "", rest = "", key = "", line = "", content = "", encrypted = ""; double upper, pos; try { 
		if(__main_liste.SelectedIndex == -1) {
		
		MessageBox.Show("Выберите элемент который хотите удалить!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }else{
		
		if(MessageBox.Show(("Вы действительно хотите удалить \"" + __main_liste.Items[__main_liste.SelectedIndex].ToString() + "\"?"),"Удалить данные", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
		
		found = "0"; 
		
		counter = "0"; 
		 
		i = "0"; 
		
		upper = __main_liste.Items.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		counter = (Double.Parse(counter, cul) + 1).ToString(cul); 
		
		entry = __main_arsort1[(int) Double.Parse(i, cul)].ToString();
		 
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		rest = (entry.Length - Double.Parse(colon, cul)).ToString(cul);
		 
		key = entry.Remove((int) Double.Parse(colon, cul), (int) Double.Parse(rest, cul));
		 
		
		if(RCompareEqual(__main_liste.Items[__main_liste.SelectedIndex].ToString(), key)) {
		
		found = counter; }
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		// The position found above indexes __main_arsort1, which holds the same text the decrypted
		// file contains, so the Replace below finds the record.
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		content = __main_decry(content);
		 
		// Replacing ";record;" with ";" drops the record, also when it is first; a record that
		// ends with the same text is kept, and the remaining records keep their order.
		encrypted = __main_encry((";" + content).Replace(";" + __main_arsort1[(int)(Double.Parse(found, cul) - 1)].ToString() + ";", ";").Substring(1));
		 
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), false, System.Text.Encoding.UTF8));
		 
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine(encrypted);
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		// Reloads the records, which also drops the deleted key from __main_liste.
		__main_button5_click();
		 } }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button9_click"); return(""); }
		}
	/// <summary>
	/// "url" selects the folder Groups\url and the site, login and password record layout.
	/// </summary>
	private string __main_button1_click() { try { 
		var__main_url = "url";
		
		__main_load1(); 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button1_click"); return(""); }
		}
	/// <summary>
	/// Checks the master password. On the first run, when Software has no Pass subkey, the typed
	/// text becomes the password, and the key is created with the text "password" stored encrypted
	/// under it. On later runs "password" is encrypted with the typed text and the hex is compared
	/// with the stored Key, and a match unlocks the menu.
	/// </summary>
	private string __main_button22_click() { string i = "", name = "", encrypted = ""; double upper, pos; try { 
		if(__main_textgl.Text.Replace(" ", "") == "") {
		
		MessageBox.Show("Введите все данные!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }else{
		
		// Set before the check, because __main_encry below uses it as its key.
		var__main_pass = __main_textgl.Text;
		
		// Lists the subkeys under Software in the root chosen by __main_app_start and appends
		// their names to __main_arreg.
		var__main_names = __main_reg.GetSubKeyNames("Software\\");
		
		i = "0"; 
		 
		upper = ((System.Array) var__main_names).GetLength(0) - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		name = ((String[]) var__main_names)[(int) Double.Parse(i, cul)];
		 
		__main_arreg.Add(name == null ? "" : name);
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		
		// IndexOf compares strings case-sensitively, so only a subkey spelled exactly "Pass"
		// counts.
		if((__main_arreg.IndexOf("Pass") == -1)) {
		
		__main_reg.CreateSubKey("Software","Pass"); 
		
		__main_reg.SetStringValue("Software\\Pass\\","Version","1.0"); 
		
		// The stored Key is the text "password" encrypted with the new master password and written
		// as hex. Later logins rebuild the same value to test a typed password.
		encrypted = __main_encry("password");
		 
		__main_reg.SetStringValue("Software\\Pass\\","Key",encrypted); 
		
		// CreateDirectory does nothing when the folder already exists. The folders are named
		// "email" and "url", as var__main_url holds them, so that they are the same folders where
		// paths are case-sensitive too.
		Directory.CreateDirectory(System.IO.Path.Combine(b4pdir,"Groups")); 
		
		Directory.CreateDirectory(System.IO.Path.Combine(b4pdir,b4pdir + "\\Groups\\email")); 
		
		Directory.CreateDirectory(System.IO.Path.Combine(b4pdir,b4pdir + "\\Groups\\url")); 
		
		__main_button1.Enabled = true; 
		
		__main_button2.Enabled = true; 
		
		__main_button3.Enabled = true; 
		
		__main_button21.Enabled = true; 
		
		__main_panel5.Visible = false; 
		
		} else {
		encrypted = __main_encry("password");
		 
		
		if(LCompareEqual(encrypted, Other.GetStringFromObject(__main_reg.GetValue("Software\\Pass\\","Key")))) {
		
		__main_button1.Enabled = true; 
		
		__main_button2.Enabled = true; 
		
		__main_button3.Enabled = true; 
		
		__main_button21.Enabled = true; 
		
		__main_panel5.Visible = false; }else{
		
		// Counts a failure. After the first one kl is "1", so the message below reports 3 - 1 = 2
		// attempts left.
		var__main_kl = (Double.Parse(var__main_kl, cul) + 1).ToString(cul); 
		
		// At the third failure a plain message is shown and the program closes at once, so the
		// attempts-left message is shown only for the first two failures.
		if(LCompareEqual(var__main_kl, "3")) {
		
		MessageBox.Show("Пароль не верный!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		 
		if ((mainForm != null)) {
		
		mainForm.Close(); 
		} else{
		CloseProgram(); } 
		
		return(""); }
		 
		__main_textgl.Text = ""; 
		
		__main_textgl.Focus(); 
		
		MessageBox.Show(("Пароль не верный! У вас осталось " + (3 - Double.Parse(var__main_kl, cul)).ToString(cul)) + " попытки.","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		 
		
		if(LCompareEqual(var__main_kl, "3")) {
		
		if ((mainForm != null)) {
		
		mainForm.Close(); 
		} else{
		CloseProgram(); } 
		
		return(""); }
		 }}
		 }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button22_click"); return(""); }
		}
	/// <summary>
	/// Encrypts text with var__main_pass and writes the result as hex, two characters per byte, the
	/// form that __main_decry reads back.
	/// </summary>
	private string __main_encry(string var__main_text) { string hex = "", i = "", text = "", digits = ""; double upper, pos; 
		try { 
		
		text = var__main_text; 
		
		// The whole string, from index 0 for text.Length characters, is turned into bytes.
		var__main_string = __main_bit.StringToBytes(text, 0, text.Length);
		
		var__main_secret = __main_crypto.Encrypt(var__main_pass, (byte[])var__main_string);
		
		i = "0"; 
		
		upper = ((System.Array) var__main_secret).GetLength(0) - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		digits = __main_bit.DecToHex(((byte[]) var__main_secret)[(int) Double.Parse(i, cul)]); 
		
		// A byte that DecToHex writes with one digit gets a leading "0", so every byte takes
		// exactly two characters. __main_decry depends on this when it reads the line back in
		// pairs.
		if(digits.Length < 2) {
		
		digits = ("0" + digits); }
		 
		
		hex = (hex + digits);
		
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		
		// On an error the message is shown and "" is returned instead of hex.
		return hex; }
		catch(Exception e){ 
		ShowError(e, "__main_encry"); return("");  }
		}
		
	/// <summary>
	/// Swaps the login panel for the password-change panel on menu1.
	/// </summary>
	private string __main_button28_click() { try { 
		__main_panel5.Visible = false; 
		
		__main_panel7.Visible = true; 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button28_click"); return(""); }
		}
	/// <summary>
	/// Moves the selected record to the group chosen in the combo. The record is removed from the
	/// current file and appended to the target file, then dropped from __main_arsort1 before the
	/// panel closes and the records reload. The source file is written before the target file is
	/// read.
	/// </summary>
	private string __main_button19_click() { string found = "", counter = "", i = "", entry = "", colon = "", rest = "", key = "", line = "", content = "", encrypted = ""; double upper, pos; try { 
		found = "0"; 
		 
		counter = "0"; 
		
		i = "0"; 
		
		upper = __main_liste.Items.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		counter = (Double.Parse(counter, cul) + 1).ToString(cul); 
		
		entry = __main_arsort1[(int) Double.Parse(i, cul)].ToString();
		 
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		rest = (entry.Length - Double.Parse(colon, cul)).ToString(cul);
		 
		key = entry.Remove((int) Double.Parse(colon, cul), (int) Double.Parse(rest, cul));
		 
		
		if(RCompareEqual(__main_liste.Items[__main_liste.SelectedIndex].ToString(), key)) {
		
		found = counter; }
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		
		// The position is found before this check, so a record must be selected in __main_liste.
		// __main_button17_click opens the panel only when one is.
		if(__main_combo.SelectedIndex == -1) {
		
		MessageBox.Show("Выберите группу!","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1); }else{
		
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		content = __main_decry(content);
		 
		encrypted = __main_encry((";" + content).Replace(";" + __main_arsort1[(int)(Double.Parse(found, cul) - 1)].ToString() + ";", ";").Substring(1));
		 
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), false, System.Text.Encoding.UTF8));
		 
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine(encrypted);
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		// The target file is read and decrypted with the same password, and the record is added at
		// its end with a closing ';'.
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_combo.Items[__main_combo.SelectedIndex].ToString() + ".txt"), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		content = __main_decry(content);
		 
		encrypted = __main_encry(content + __main_arsort1[(int)(Double.Parse(found, cul) - 1)].ToString() + ";");
		 
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_combo.Items[__main_combo.SelectedIndex].ToString() + ".txt"), false, System.Text.Encoding.UTF8));
		 
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine(encrypted);
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		// Dropped from the list here as well. __main_button5_click below rebuilds the list from
		// the file in any case.
		__main_arsort1.RemoveAt((int)(Double.Parse(found, cul) - 1));
		
		__main_button18_click();
		 
		__main_button5_click();
		 
		MessageBox.Show("Данные успешно перемещены!","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1); }
		 
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button19_click"); return(""); }
		}
	/// <summary>
	/// Fills __main_list with the group names of the current kind, taken from the .txt files in its
	/// folder, then shows menu2 and clears menu1's title.
	/// </summary>
	private string __main_load1() { string i = ""; double upper, pos; try { 
		__main_list.Items.Clear(); 
		
		__main_arfile.Clear();
		 
		// The list is passed to FileSearch by the name it was registered under in initialize.
		Other.FileSearch("__main_arfile", (b4pdir + "\\Groups\\" + var__main_url), "*.txt");
		
		__main_arfile.Sort(Other.GetComparar(0));
		 
		i = "0"; 
		
		upper = __main_arfile.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		__main_list.Items.Add(__main_arfile[(int) Double.Parse(i, cul)].ToString().Replace((b4pdir + "\\Groups\\" + var__main_url + "\\"),"").Replace(".txt",""));
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		__main_menu1.Text = ""; 
		
		__main_menu2.show(); 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_load1"); return(""); }
		}
	/// <summary>
	/// "email" selects the folder Groups\email and the login and password record layout.
	/// </summary>
	private string __main_button2_click() { try { 
		var__main_url = "email";
		
		__main_load1(); 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button2_click"); return(""); }
		}
	/// <summary>
	/// Opens the selected group: reads and decrypts its line, splits the records, sorts them, and
	/// lists their keys on menu3. Every handler that changes a group file calls it afterwards to
	/// reload both lists.
	/// </summary>
	private string __main_button5_click() { string i = "", entry = "", colon = "", rest = "", line = "", content = "", item = ""; double upper, pos; try { 
		if(__main_list.SelectedIndex == -1) {
		
		MessageBox.Show("Выберите группу!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }else{
		
		__main_arsort1.Clear(); 
		
		__main_liste.Items.Clear(); 
		
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		// A line of blanks only, as a new group has, shows an empty record list without decrypting
		// anything.
		if(content.Replace(" ", "") == "") {
		
		__main_menu3.show();
		 
		__main_menu2.Text = ""; }else{
		
		content = __main_decry(content);
		 
		var__main_em = content.Split(";".ToCharArray());
		 
		i = "0"; 
		
		// Each record ends with ';', so Split leaves one extra piece, the empty text after the
		// last ';', which the upper bound of length - 2 skips. "a: x;b: y;" splits into "a: x",
		// "b: y" and "", giving two records.
		upper = ((System.Array) var__main_em).GetLength(0) - 2; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		item = ((String[]) var__main_em)[(int) Double.Parse(i, cul)];
		 
		__main_arsort1.Add(item == null ? "" : item);
		
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		// The records are sorted before their keys are listed, so __main_liste follows the sorted
		// order.
		__main_arsort1.Sort(Other.GetComparar(0));
		
		i = "0"; 
		
		upper = __main_arsort1.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		// The key shown in the list is the text before the first ": ", so "http://s" keeps its ':'.
		// For "site: me,pw" the colon is at index 4, so 12 - 4 = 8 characters are removed from index
		// 4, leaving "site".
		entry = __main_arsort1[(int) Double.Parse(i, cul)].ToString();
		 
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		rest = (entry.Length - Double.Parse(colon, cul)).ToString(cul);
		 
		__main_liste.Items.Add(entry.Remove((int) Double.Parse(colon, cul), (int) Double.Parse(rest, cul)));
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		
		__main_menu3.show();
		 
		__main_menu2.Text = ""; } }
		 
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button5_click"); return(""); }
		}
	/// <summary>
	/// Closes the e-mail panel and gives the menu3 buttons and the list back. __main_button11_click
	/// also calls it after saving.
	/// </summary>
	private string __main_button10_click() { try { 
		__main_button6.Enabled = true; 
		
		__main_button8.Enabled = true; 
		
		__main_button9.Enabled = true; 
		
		__main_button12.Enabled = true; 
		
		__main_button27.Enabled = true; 
		
		__main_button17.Enabled = true; 
		
		__main_liste.Enabled = true; 
		
		__main_panel1.Visible = false; 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button10_click"); return(""); }
		}
	/// <summary>
	/// Closes the site panel and gives the menu3 buttons and the list back. __main_button14_click
	/// also calls it after saving.
	/// </summary>
	private string __main_button13_click() { try { 
		__main_button6.Enabled = true; 
		
		__main_button8.Enabled = true; 
		
		__main_button9.Enabled = true; 
		
		__main_button12.Enabled = true; 
		
		__main_button27.Enabled = true; 
		
		__main_button17.Enabled = true; 
		
		__main_liste.Enabled = true; 
		
		__main_panel2.Visible = false; 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button13_click"); return(""); }
		}
	/// <summary>
	/// Leaves the password-change panel: clears both fields and shows the login panel again.
	/// </summary>
	private string __main_button30_click() { try { 
		__main_textpar1.Text = ""; 
		
		__main_textpar2.Text = ""; 
		
		__main_panel5.Visible = true; 
		
		__main_panel7.Visible = false; 
		
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button30_click"); return(""); }
		}
	/// <summary>
	/// Creates a group as a file holding one empty line. __main_button5_click shows such a file as
	/// an empty group, and __main_decry("") returns "", so the first record added starts from empty
	/// text. A name that a group of the kind already has is refused, so its file is not emptied.
	/// </summary>
	private string __main_button15_click() { try { 
		if(File.Exists(Path.Combine(b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_textg.Text + ".txt"))) {
		
		MessageBox.Show("Такая группа уже есть!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }else{
		
		// false opens the file for overwriting. The file exists only from this point on, and holds
		// one empty line.
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_textg.Text + ".txt"), false, System.Text.Encoding.UTF8));
		 
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine("");
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		MessageBox.Show("Группа успешно создана!","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		 
		__main_button16_click();
		 
		
		if(LCompareEqual(var__main_url, "email")) {
		
		__main_button2_click();
		 }
		
		if(LCompareEqual(var__main_url, "url")) {
		
		__main_button1_click();
		 } }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button15_click"); return(""); }
		}
	/// <summary>
	/// Shows the selected record in a message box: the login and password for e-mail, and the site,
	/// login and password for sites. The record is found the same way as in __main_button27_click.
	/// </summary>
	private string __main_liste_selectionchanged(string var__main_index, string var__main_value) { string found = "", counter = "", i = "", entry = "", colon = "", rest = "", key = "", secretPart = ""; double upper, pos; try { 
		found = "0"; 
		 
		counter = "0"; 
		
		i = "0"; 
		
		upper = __main_liste.Items.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		counter = (Double.Parse(counter, cul) + 1).ToString(cul); 
		
		entry = __main_arsort1[(int) Double.Parse(i, cul)].ToString();
		 
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		rest = (entry.Length - Double.Parse(colon, cul)).ToString(cul);
		 
		key = entry.Remove((int) Double.Parse(colon, cul), (int) Double.Parse(rest, cul));
		 
		
		if(RCompareEqual(__main_liste.Items[__main_liste.SelectedIndex].ToString(), key)) {
		
		found = counter; }
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		
		if(LCompareEqual(var__main_url, "email")) {
		
		entry = __main_arsort1[(int)(Double.Parse(found, cul) - 1)].ToString();
		 
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		secretPart = entry.Remove(0, (int)(Double.Parse(colon, cul) + 2));
		 
		MessageBox.Show(("Email: " + __main_liste.Items[__main_liste.SelectedIndex].ToString() + "\r\nПароль: " + secretPart),"", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1); }
		 
		
		if(LCompareEqual(var__main_url, "url")) {
		
		entry = __main_arsort1[(int)(Double.Parse(found, cul) - 1)].ToString();
		 
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		secretPart = entry.Remove(0, (int)(Double.Parse(colon, cul) + 2));
		 
		// A site record with no ',' leaves one piece, so reading [1] below throws, and the error
		// ends in ShowError.
		var__main_em = secretPart.Split(",".ToCharArray(), 2);
		 
		MessageBox.Show(("Сайт: " + __main_liste.Items[__main_liste.SelectedIndex].ToString() + "\r\nЛогин: " + ((String[]) var__main_em)[0] + "\r\nПароль: " + ((String[]) var__main_em)[1]),"", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1); 
		 }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_liste_selectionchanged"); return(""); }
		}
	/// <summary>
	/// Changes the master password. textpar1 must be the current password, checked the same way as
	/// at login. textpar2 becomes the new one, and every group file under email and url is
	/// rewritten with it.
	/// </summary>
	private string __main_button29_click() { string i = "", name = "", line = "", content = "", encrypted = "", oldPass = ""; double upper, pos; try { 
		if(__main_textpar1.Text.Replace(" ", "") == "" || __main_textpar2.Text.Replace(" ", "") == "") {
		
		MessageBox.Show("Введите все данные!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); }else{
		
		// The typed old password is set first, because __main_encry uses var__main_pass both for
		// the check below and, through oldPass, to decrypt each file.
		var__main_pass = __main_textpar1.Text;
		
		var__main_names = __main_reg.GetSubKeyNames("Software\\");
		
		i = "0"; 
		 
		upper = ((System.Array) var__main_names).GetLength(0) - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		name = ((String[]) var__main_names)[(int) Double.Parse(i, cul)];
		 
		__main_arreg.Add(name == null ? "" : name);
		
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		
		if((__main_arreg.IndexOf("Pass") == -1)) {
		
		MessageBox.Show("Вы еще не создали пароль!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		
		__main_button30_click();
		
		__main_textgl.Focus(); }else{
		
		encrypted = __main_encry("password");
		 
		
		if(LCompareEqual(encrypted, Other.GetStringFromObject(__main_reg.GetValue("Software\\Pass\\","Key")))) {
		
		__main_arizm.Clear();
		
		// oldPass keeps the old password while var__main_pass is switched on each round: to the
		// old password before a file is read and decrypted, and to the new one before it is
		// encrypted and written.
		oldPass = var__main_pass; 
		
		Other.FileSearch("__main_arizm", (b4pdir + "\\Groups\\email\\"), "*.txt");
		
		i = "0"; 
		
		upper = __main_arizm.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		var__main_pass = oldPass; 
		
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine(b4pdir, __main_arizm[(int) Double.Parse(i, cul)].ToString()), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		content = __main_decry(content);
		
		var__main_pass = __main_textpar2.Text; 
		
		content = __main_encry(content);
		
		// Combine returns the found path unchanged when that path is rooted.
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine(b4pdir, __main_arizm[(int) Double.Parse(i, cul)].ToString()), false, System.Text.Encoding.UTF8));
		
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine(content);
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		__main_arizm.Clear();
		
		Other.FileSearch("__main_arizm", (b4pdir + "\\Groups\\url\\"), "*.txt");
		
		i = "0"; 
		
		upper = __main_arizm.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		var__main_pass = oldPass; 
		
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine(b4pdir, __main_arizm[(int) Double.Parse(i, cul)].ToString()), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		content = __main_decry(content);
		
		var__main_pass = __main_textpar2.Text; 
		
		content = __main_encry(content);
		
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine(b4pdir, __main_arizm[(int) Double.Parse(i, cul)].ToString()), false, System.Text.Encoding.UTF8));
		
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine(content);
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		// The stored Key is replaced only after every file has been rewritten, and var__main_pass
		// stays the new password for the rest of the session.
		var__main_pass = __main_textpar2.Text;
		
		encrypted = __main_encry("password");
		 
		__main_reg.SetStringValue("Software\\Pass\\","Key",encrypted);
		
		MessageBox.Show("Пароль успешно изменен!","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		
		__main_button30_click(); }else{
		
		// A wrong old password counts toward the same limit of three as wrong logins.
		var__main_kl = (Double.Parse(var__main_kl, cul) + 1).ToString(cul); 
		
		if(LCompareEqual(var__main_kl, "3")) {
		
		MessageBox.Show("Пароль не верный!","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		 
		if ((mainForm != null)) {
		
		mainForm.Close(); 
		} else{
		CloseProgram(); } 
		
		return(""); }
		 
		__main_textpar1.Text = ""; 
		
		__main_textpar2.Text = ""; 
		
		__main_textpar1.Focus(); 
		
		MessageBox.Show(("Пароль не верный! У вас осталось " + (3 - Double.Parse(var__main_kl, cul)).ToString(cul)) + " попытки.","Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		 
		
		if(LCompareEqual(var__main_kl, "3")) {
		
		if ((mainForm != null)) {
		
		mainForm.Close(); 
		} else{
		CloseProgram(); } 
		
		return(""); }
		 }}
		 }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button29_click"); return(""); }
		}
	/// <summary>
	/// Saves the site panel. It works like __main_button11_click, with a third field: duplicates
	/// are checked against the site name, and in edit mode the selected record is replaced.
	/// </summary>
	private string __main_button14_click() { string found = "", counter = "", i = "", entry = "", colon = "", rest = "", key = "", line = "", content = "", encrypted = ""; double upper, pos; try { 
		
		if(LCompareEqual(var__main_yes, "0")) {
		
		// Text made only of spaces counts as empty. The following duplicate check compares the
		// site name, with spaces removed and lowercased as records store it, against __main_arpro.
		if((__main_texts.Text.Replace(" ", "") == "") || (__main_textl.Text.Replace(" ", "") == "") || (__main_textp.Text.Replace(" ", "") == "")) {
		
		MessageBox.Show("Введите данные!","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1); }else if(__main_arpro.IndexOf(__main_texts.Text.Replace(" ", "").ToLower(cul)) != -1) {
		
		MessageBox.Show("Такой сайт уже есть! ","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
		 
		__main_texts.Text = ""; 
		
		__main_textl.Text = ""; 
		
		__main_textp.Text = ""; }else{
		
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		content = __main_decry(content);
		 
		// A site record is the lowercased site, ": ", the login, ',', the password and ';'.
		// "Site", "me" and "pw" give "site: me,pw;".
		encrypted = __main_encry(content + __main_texts.Text.ToLower(cul) + ": " + __main_textl.Text + "," + __main_textp.Text + ";");
		
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), false, System.Text.Encoding.UTF8));
		 
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine(encrypted);
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		__main_texts.Text = ""; 
		
		__main_textl.Text = ""; 
		
		__main_textp.Text = ""; 
		
		__main_button13_click();
		 
		__main_button5_click();
		 
		MessageBox.Show("Сайт успешно добавлен!","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1); }
		 }else{
		
		found = "0"; 
		
		counter = "0"; 
		
		i = "0"; 
		
		upper = __main_liste.Items.Count - 1; 
		
		pos = Double.Parse(i, cul); 
		
		while (pos <= upper) {
		
		counter = (Double.Parse(counter, cul) + 1).ToString(cul); 
		
		entry = __main_arsort1[(int) Double.Parse(i, cul)].ToString();
		 
		colon = entry.IndexOf(": ", 0).ToString(cul);
		 
		rest = (entry.Length - Double.Parse(colon, cul)).ToString(cul);
		 
		key = entry.Remove((int) Double.Parse(colon, cul), (int) Double.Parse(rest, cul));
		 
		
		if(RCompareEqual(__main_liste.Items[__main_liste.SelectedIndex].ToString(), key)) {
		
		found = counter; }
		 
		pos = pos + 1; 
		i = pos.ToString(cul); }
		 
		htStreams.Add("_main_a",new CStreamReader(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), System.Text.Encoding.UTF8));
		 
		line = ((System.IO.StreamReader) htStreams["_main_a"]).ReadLine(); 
		
		content = (line == null ? "@eof@" : line);
		 
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		content = __main_decry(content);
		 
		// Edit replaces ";old;" with ";new;" inside the decrypted text, with a ';' put in front so
		// that the first record matches too, then drops that leading ';' again.
		encrypted = __main_encry((";" + content).Replace(";" + __main_arsort1[(int)(Double.Parse(found, cul) - 1)].ToString() + ";", ";" + __main_texts.Text.ToLower(cul) + ": " + __main_textl.Text + "," + __main_textp.Text + ";").Substring(1));
		 
		htStreams.Add("_main_a",new CStreamWriter(System.IO.Path.Combine( b4pdir,b4pdir + "\\Groups\\" + var__main_url + "\\" + __main_list.Items[__main_list.SelectedIndex].ToString() + ".txt"), false, System.Text.Encoding.UTF8));
		 
		((System.IO.StreamWriter) htStreams["_main_a"]).WriteLine(encrypted);
		
		if (htStreams.Contains("_main_a")) {
                            ((IStream)htStreams["_main_a"]).Close();
                            htStreams.Remove("_main_a");
                            System.GC.Collect();
                         }
		__main_button13_click();
		 
		__main_button5_click();
		 }
		return(""); }
		catch(Exception e) { ShowError(e, "__main_button14_click"); return(""); }
		}
		/// <summary>
		/// Registers every sub by name in htSubs, then builds the three forms with their controls.
		/// menu1 holds the login and password-change panels and the kind, about and exit buttons.
		/// menu2 holds the group list and the group panels. menu3 holds the record list with the
		/// add, edit, delete, move and search controls.
		/// </summary>
		private void initialize()
		{
			// del0 wraps the subs with no arguments, del1 the two with one string, __main_encry
			// and __main_decry, and del2 the selection handler with two. A name added twice would
			// throw here, and the constructor's handler would report it.
			htSubs.Add("__main_button14_click", new del0(__main_button14_click));
			htSubs.Add("__main_button29_click", new del0(__main_button29_click));
			htSubs.Add("__main_liste_selectionchanged", new del2(__main_liste_selectionchanged));
			htSubs.Add("__main_button15_click", new del0(__main_button15_click));
			htSubs.Add("__main_button30_click", new del0(__main_button30_click));
			htSubs.Add("__main_button13_click", new del0(__main_button13_click));
			htSubs.Add("__main_button10_click", new del0(__main_button10_click));
			htSubs.Add("__main_button5_click", new del0(__main_button5_click));
			htSubs.Add("__main_button2_click", new del0(__main_button2_click));
			htSubs.Add("__main_load1", new del0(__main_load1));
			htSubs.Add("__main_button19_click", new del0(__main_button19_click));
			htSubs.Add("__main_button28_click", new del0(__main_button28_click));
			htSubs.Add("__main_encry", new del1(__main_encry));
			htSubs.Add("__main_button22_click", new del0(__main_button22_click));
			htSubs.Add("__main_button1_click", new del0(__main_button1_click));
			htSubs.Add("__main_button9_click", new del0(__main_button9_click));
			htSubs.Add("__main_button16_click", new del0(__main_button16_click));
			htSubs.Add("__main_button4_click", new del0(__main_button4_click));
			htSubs.Add("__main_button21_click", new del0(__main_button21_click));
			htSubs.Add("__main_button26_click", new del0(__main_button26_click));
			htSubs.Add("__main_button11_click", new del0(__main_button11_click));
			htSubs.Add("__main_button7_click", new del0(__main_button7_click));
			htSubs.Add("__main_button18_click", new del0(__main_button18_click));
			htSubs.Add("__main_button27_click", new del0(__main_button27_click));
			htSubs.Add("__main_button24_click", new del0(__main_button24_click));
			htSubs.Add("__main_button12_click", new del0(__main_button12_click));
			htSubs.Add("__main_button8_click", new del0(__main_button8_click));
			htSubs.Add("__main_decry", new del1(__main_decry));
			htSubs.Add("__main_button25_click", new del0(__main_button25_click));
			htSubs.Add("__main_button23_click", new del0(__main_button23_click));
			htSubs.Add("__main_app_start", new del0(__main_app_start));
			htSubs.Add("__main_button3_click", new del0(__main_button3_click));
			htSubs.Add("__main_button20_click", new del0(__main_button20_click));
			htSubs.Add("__main_button6_click", new del0(__main_button6_click));
			htSubs.Add("__main_button17_click", new del0(__main_button17_click));
			// Each form is filled with its back color at once, gets its events, and is stored in
			// htControls. Its controls follow, each added to the Controls of the form or of a
			// panel, and to htControls under its field name.
			__main_menu2 = new CEnhancedForm (this);
			__main_menu2.name = "__main_menu2";
			__main_menu2.Text = "Pass";
			__main_menu2.BackColor = Color.FromArgb(-1);
			__main_menu2.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_menu2.BackColor), 0, 0, __main_menu2.Width,__main_menu2.Height);
			__main_menu2.AddEvents();
			htControls.Add("__main_menu2", __main_menu2);
			   
			// Rename panel, hidden until __main_button24_click shows it. Its text box textren
			// holds the new name that __main_button26_click reads.
			__main_panel6 = new CEnhancedPanel (this); 
			__main_panel6.name = "__main_panel6"; 
			__main_panel6.Left = 40; 
			__main_panel6.Top = 80; 
			__main_panel6.Width = 155; 
			__main_panel6.Height = 75; 
			__main_panel6.BackColor = Color.FromArgb(-16777216); 
			__main_panel6.Enabled = true; 
			__main_panel6.Visible = false; 
			__main_panel6.AddEvents(); 
			__main_menu2.Controls.Add(__main_panel6); 
			htControls.Add("__main_panel6",__main_panel6);
			   
			__main_label9 = new CEnhancedLabel (this); 
			__main_label9.name = "__main_label9"; 
			__main_label9.Left = 5; 
			__main_label9.Top = 5; 
			__main_label9.Width = 145; 
			__main_label9.Height = 20; 
			__main_label9.Text = "Введите новое имя группы"; 
			__main_label9.BackColor = Color.FromArgb(-16777216); 
			__main_label9.ForeColor = Color.FromArgb(-1); 
			__main_label9.Enabled = true; 
			__main_label9.Visible = true; 
			__main_label9.Transparent = false; 
			__main_label9.Font = new Font(__main_label9.Font.Name, 9, __main_label9.Font.Style);
			
			__main_panel6.Controls.Add(__main_label9); 
			htControls.Add("__main_label9",__main_label9);
			   
			__main_textren = new CEnhancedTextBox (this); 
			__main_textren.name = "__main_textren"; 
			__main_textren.Left = 5; 
			__main_textren.Top = 25; 
			__main_textren.Width = 145; 
			__main_textren.Text = ""; 
			__main_textren.BackColor = Color.FromArgb(-1); 
			__main_textren.ForeColor = Color.FromArgb(-16777216); 
			__main_textren.Enabled = true; 
			__main_textren.Visible = true; 
			__main_textren.Height = 22; 
			__main_textren.Font = new Font(__main_textren.Font.Name, 9, __main_textren.Font.Style);
			
			__main_textren.multiline = false; 
			__main_textren.AddEvents(); 
			__main_panel6.Controls.Add(__main_textren); 
			htControls.Add("__main_textren",__main_textren);
			__main_button26 = new CEnhancedButton (this); 
			__main_button26.name = "__main_button26"; 
			__main_button26.Left = 5; 
			__main_button26.Top = 50; 
			__main_button26.Width = 55; 
			__main_button26.Height = 20; 
			__main_button26.Text = "Ок"; 
			__main_button26.BackColor = Color.FromArgb(-1); 
			__main_button26.ForeColor = Color.FromArgb(-16777216); 
			__main_button26.Enabled = true; 
			__main_button26.Visible = true; 
			__main_button26.Font = new Font(__main_button26.Font.Name, 9, __main_button26.Font.Style);
			
			__main_button26.AddEvents(); 
			__main_panel6.Controls.Add(__main_button26); 
			htControls.Add("__main_button26",__main_button26);
			   
			__main_button25 = new CEnhancedButton (this); 
			__main_button25.name = "__main_button25"; 
			__main_button25.Left = 95; 
			__main_button25.Top = 50; 
			__main_button25.Width = 55; 
			__main_button25.Height = 20; 
			__main_button25.Text = "Отмена"; 
			__main_button25.BackColor = Color.FromArgb(-1); 
			__main_button25.ForeColor = Color.FromArgb(-16777216); 
			__main_button25.Enabled = true; 
			__main_button25.Visible = true; 
			__main_button25.Font = new Font(__main_button25.Font.Name, 9, __main_button25.Font.Style);
			
			__main_button25.AddEvents(); 
			__main_panel6.Controls.Add(__main_button25); 
			htControls.Add("__main_button25",__main_button25);
			   
			__main_button24 = new CEnhancedButton (this); 
			__main_button24.name = "__main_button24"; 
			__main_button24.Left = 25; 
			__main_button24.Top = 65; 
			__main_button24.Width = 190; 
			__main_button24.Height = 25; 
			__main_button24.Text = "Переименовать группу"; 
			__main_button24.BackColor = Color.FromArgb(-16777216); 
			__main_button24.ForeColor = Color.FromArgb(-1); 
			__main_button24.Enabled = true; 
			__main_button24.Visible = true; 
			__main_button24.Font = new Font(__main_button24.Font.Name, 9, __main_button24.Font.Style);
			
			__main_button24.AddEvents(); 
			__main_menu2.Controls.Add(__main_button24); 
			htControls.Add("__main_button24",__main_button24);
			   
			__main_button20 = new CEnhancedButton (this); 
			__main_button20.name = "__main_button20"; 
			__main_button20.Left = 25; 
			__main_button20.Top = 35; 
			__main_button20.Width = 190; 
			__main_button20.Height = 25; 
			__main_button20.Text = "Удалить группу"; 
			__main_button20.BackColor = Color.FromArgb(-16777216); 
			__main_button20.ForeColor = Color.FromArgb(-1); 
			__main_button20.Enabled = true; 
			__main_button20.Visible = true; 
			__main_button20.Font = new Font(__main_button20.Font.Name, 9, __main_button20.Font.Style);
			
			__main_button20.AddEvents(); 
			__main_menu2.Controls.Add(__main_button20); 
			htControls.Add("__main_button20",__main_button20);
			   
			// New-group panel. textg holds the name that __main_button15_click creates and that
			// __main_button16_click clears.
			__main_panel3 = new CEnhancedPanel (this); 
			__main_panel3.name = "__main_panel3"; 
			__main_panel3.Left = 45; 
			__main_panel3.Top = 100; 
			__main_panel3.Width = 145; 
			__main_panel3.Height = 75; 
			__main_panel3.BackColor = Color.FromArgb(-16777216); 
			__main_panel3.Enabled = true; 
			__main_panel3.Visible = false; 
			__main_panel3.AddEvents(); 
			__main_menu2.Controls.Add(__main_panel3); 
			htControls.Add("__main_panel3",__main_panel3);
			   
			__main_label6 = new CEnhancedLabel (this); 
			__main_label6.name = "__main_label6"; 
			__main_label6.Left = 20; 
			__main_label6.Top = 5; 
			__main_label6.Width = 110; 
			__main_label6.Height = 20; 
			__main_label6.Text = "Имя новой группы"; 
			__main_label6.BackColor = Color.FromArgb(-16777216); 
			__main_label6.ForeColor = Color.FromArgb(-1); 
			__main_label6.Enabled = true; 
			__main_label6.Visible = true; 
			__main_label6.Transparent = false; 
			__main_label6.Font = new Font(__main_label6.Font.Name, 9, __main_label6.Font.Style);
			
			__main_panel3.Controls.Add(__main_label6); 
			htControls.Add("__main_label6",__main_label6);
			   
			__main_textg = new CEnhancedTextBox (this); 
			__main_textg.name = "__main_textg"; 
			__main_textg.Left = 15; 
			__main_textg.Top = 25; 
			__main_textg.Width = 115; 
			__main_textg.Text = ""; 
			__main_textg.BackColor = Color.FromArgb(-1); 
			__main_textg.ForeColor = Color.FromArgb(-16777216); 
			__main_textg.Enabled = true; 
			__main_textg.Visible = true; 
			__main_textg.Height = 22; 
			__main_textg.Font = new Font(__main_textg.Font.Name, 9, __main_textg.Font.Style);
			
			__main_textg.multiline = false; 
			__main_textg.AddEvents(); 
			__main_panel3.Controls.Add(__main_textg); 
			htControls.Add("__main_textg",__main_textg);
			__main_button16 = new CEnhancedButton (this); 
			__main_button16.name = "__main_button16"; 
			__main_button16.Left = 85; 
			__main_button16.Top = 50; 
			__main_button16.Width = 55; 
			__main_button16.Height = 20; 
			__main_button16.Text = "Отмена"; 
			__main_button16.BackColor = Color.FromArgb(-1); 
			__main_button16.ForeColor = Color.FromArgb(-16777216); 
			__main_button16.Enabled = true; 
			__main_button16.Visible = true; 
			__main_button16.Font = new Font(__main_button16.Font.Name, 9, __main_button16.Font.Style);
			
			__main_button16.AddEvents(); 
			__main_panel3.Controls.Add(__main_button16); 
			htControls.Add("__main_button16",__main_button16);
			   
			__main_button15 = new CEnhancedButton (this); 
			__main_button15.name = "__main_button15"; 
			__main_button15.Left = 5; 
			__main_button15.Top = 50; 
			__main_button15.Width = 55; 
			__main_button15.Height = 20; 
			__main_button15.Text = "Ок"; 
			__main_button15.BackColor = Color.FromArgb(-1); 
			__main_button15.ForeColor = Color.FromArgb(-16777216); 
			__main_button15.Enabled = true; 
			__main_button15.Visible = true; 
			__main_button15.Font = new Font(__main_button15.Font.Name, 9, __main_button15.Font.Style);
			
			__main_button15.AddEvents(); 
			__main_panel3.Controls.Add(__main_button15); 
			htControls.Add("__main_button15",__main_button15);
			   
			__main_button7 = new CEnhancedButton (this); 
			__main_button7.name = "__main_button7"; 
			__main_button7.Left = 5; 
			__main_button7.Top = 225; 
			__main_button7.Width = 90; 
			__main_button7.Height = 40; 
			__main_button7.Text = "Назад"; 
			__main_button7.BackColor = Color.FromArgb(-16777216); 
			__main_button7.ForeColor = Color.FromArgb(-1); 
			__main_button7.Enabled = true; 
			__main_button7.Visible = true; 
			__main_button7.Font = new Font(__main_button7.Font.Name, 9, __main_button7.Font.Style);
			
			__main_button7.AddEvents(); 
			__main_menu2.Controls.Add(__main_button7); 
			htControls.Add("__main_button7",__main_button7);
			   
			// Group names of the current kind, filled by __main_load1. Its selection names the
			// file that the group and record handlers open.
			__main_list = new CEnhancedListBox (this); 
			__main_list.name = "__main_list"; 
			__main_list.Left = 25; 
			__main_list.Top = 95; 
			__main_list.Width = 190; 
			__main_list.Height = 125; 
			__main_list.Text = "";
			__main_list.BackColor = Color.FromArgb(-1); 
			__main_list.ForeColor = Color.FromArgb(-16777216); 
			__main_list.Enabled = true; 
			__main_list.Visible = true; 
			__main_list.Font = new Font(__main_list.Font.Name, 9, __main_list.Font.Style);
			
			__main_menu2.Controls.Add(__main_list); 
			htControls.Add("__main_list",__main_list);
			__main_list.AddEvents(); 
			__main_button5 = new CEnhancedButton (this); 
			__main_button5.name = "__main_button5"; 
			__main_button5.Left = 100; 
			__main_button5.Top = 225; 
			__main_button5.Width = 135; 
			__main_button5.Height = 40; 
			__main_button5.Text = "Выбрать"; 
			__main_button5.BackColor = Color.FromArgb(-16777216); 
			__main_button5.ForeColor = Color.FromArgb(-1); 
			__main_button5.Enabled = true; 
			__main_button5.Visible = true; 
			__main_button5.Font = new Font(__main_button5.Font.Name, 9, __main_button5.Font.Style);
			
			__main_button5.AddEvents(); 
			__main_menu2.Controls.Add(__main_button5); 
			htControls.Add("__main_button5",__main_button5);
			   
			__main_button4 = new CEnhancedButton (this); 
			__main_button4.name = "__main_button4"; 
			__main_button4.Left = 25; 
			__main_button4.Top = 5; 
			__main_button4.Width = 190; 
			__main_button4.Height = 25; 
			__main_button4.Text = "Добавить группу"; 
			__main_button4.BackColor = Color.FromArgb(-16777216); 
			__main_button4.ForeColor = Color.FromArgb(-1); 
			__main_button4.Enabled = true; 
			__main_button4.Visible = true; 
			__main_button4.Font = new Font(__main_button4.Font.Name, 9, __main_button4.Font.Style);
			
			__main_button4.AddEvents(); 
			__main_menu2.Controls.Add(__main_button4); 
			htControls.Add("__main_button4",__main_button4);
			  
			// The first form shown, by __main_app_start. It carries the login panel and the main
			// menu buttons.
			__main_menu1 = new CEnhancedForm(this);
			__main_menu1.name = "__main_menu1";
			__main_menu1.Text = "Pass";
			__main_menu1.BackColor = Color.FromArgb(-1);
			__main_menu1.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_menu1.BackColor), 0, 0, __main_menu1.Width,__main_menu1.Height);
			__main_menu1.AddEvents();
			htControls.Add("__main_menu1", __main_menu1);
			// Four images taken from the assembly's resources, in the order that __main_app_start
			// relies on.
			__main_il = new ArrayList(); 
			__main_il.Add (Other.GetBitmapFromResource("b4p.im.jpg")); 
			__main_il.Add (Other.GetBitmapFromResource("b4p.im1.jpg")); 
			__main_il.Add (Other.GetBitmapFromResource("b4p.im2.jpg")); 
			__main_il.Add (Other.GetBitmapFromResource("b4p.im3.jpg")); 
			htControls.Add ("__main_il", __main_il); 
			__main_arizm = new ArrayList(); 
			 
			htControls.Add ("__main_arizm", __main_arizm); 
			   
			// Password-change panel, opened by __main_button28_click. textpar1 holds the old
			// password and textpar2 the new one, and __main_button29_click reads both.
			__main_panel7 = new CEnhancedPanel (this); 
			__main_panel7.name = "__main_panel7"; 
			__main_panel7.Left = 45; 
			__main_panel7.Top = 45; 
			__main_panel7.Width = 155; 
			__main_panel7.Height = 125; 
			__main_panel7.BackColor = Color.FromArgb(-16777216); 
			__main_panel7.Enabled = true; 
			__main_panel7.Visible = false; 
			__main_panel7.AddEvents(); 
			__main_menu1.Controls.Add(__main_panel7); 
			htControls.Add("__main_panel7",__main_panel7);
			   
			__main_button30 = new CEnhancedButton (this); 
			__main_button30.name = "__main_button30"; 
			__main_button30.Left = 80; 
			__main_button30.Top = 100; 
			__main_button30.Width = 70; 
			__main_button30.Height = 20; 
			__main_button30.Text = "Отмена"; 
			__main_button30.BackColor = Color.FromArgb(-1); 
			__main_button30.ForeColor = Color.FromArgb(-16777216); 
			__main_button30.Enabled = true; 
			__main_button30.Visible = true; 
			__main_button30.Font = new Font(__main_button30.Font.Name, 9, __main_button30.Font.Style);
			
			__main_button30.AddEvents(); 
			__main_panel7.Controls.Add(__main_button30); 
			htControls.Add("__main_button30",__main_button30);
			   
			__main_button29 = new CEnhancedButton (this); 
			__main_button29.name = "__main_button29"; 
			__main_button29.Left = 5; 
			__main_button29.Top = 100; 
			__main_button29.Width = 70; 
			__main_button29.Height = 20; 
			__main_button29.Text = "Ок"; 
			__main_button29.BackColor = Color.FromArgb(-1); 
			__main_button29.ForeColor = Color.FromArgb(-16777216); 
			__main_button29.Enabled = true; 
			__main_button29.Visible = true; 
			__main_button29.Font = new Font(__main_button29.Font.Name, 9, __main_button29.Font.Style);
			
			__main_button29.AddEvents(); 
			__main_panel7.Controls.Add(__main_button29); 
			htControls.Add("__main_button29",__main_button29);
			   
			__main_textpar2 = new CEnhancedTextBox (this); 
			__main_textpar2.name = "__main_textpar2"; 
			__main_textpar2.Left = 5; 
			__main_textpar2.Top = 70; 
			__main_textpar2.Width = 145; 
			__main_textpar2.Text = ""; 
			__main_textpar2.BackColor = Color.FromArgb(-1); 
			__main_textpar2.ForeColor = Color.FromArgb(-16777216); 
			__main_textpar2.Enabled = true; 
			__main_textpar2.Visible = true; 
			__main_textpar2.Height = 19; 
			__main_textpar2.Font = new Font(__main_textpar2.Font.Name, 9, __main_textpar2.Font.Style);
			
			__main_textpar2.multiline = false; 
			__main_textpar2.AddEvents(); 
			__main_panel7.Controls.Add(__main_textpar2); 
			htControls.Add("__main_textpar2",__main_textpar2);
			   
			__main_label11 = new CEnhancedLabel (this); 
			__main_label11.name = "__main_label11"; 
			__main_label11.Left = 10; 
			__main_label11.Top = 50; 
			__main_label11.Width = 140; 
			__main_label11.Height = 20; 
			__main_label11.Text = "Введите новый пароль"; 
			__main_label11.BackColor = Color.FromArgb(-16777216); 
			__main_label11.ForeColor = Color.FromArgb(-1); 
			__main_label11.Enabled = true; 
			__main_label11.Visible = true; 
			__main_label11.Transparent = false; 
			__main_label11.Font = new Font(__main_label11.Font.Name, 9, __main_label11.Font.Style);
			
			__main_panel7.Controls.Add(__main_label11); 
			htControls.Add("__main_label11",__main_label11);
			   
			__main_label10 = new CEnhancedLabel (this); 
			__main_label10.name = "__main_label10"; 
			__main_label10.Left = 5; 
			__main_label10.Top = 5; 
			__main_label10.Width = 145; 
			__main_label10.Height = 20; 
			__main_label10.Text = "Введите старый пароль"; 
			__main_label10.BackColor = Color.FromArgb(-16777216); 
			__main_label10.ForeColor = Color.FromArgb(-1); 
			__main_label10.Enabled = true; 
			__main_label10.Visible = true; 
			__main_label10.Transparent = false; 
			__main_label10.Font = new Font(__main_label10.Font.Name, 9, __main_label10.Font.Style);
			
			__main_panel7.Controls.Add(__main_label10); 
			htControls.Add("__main_label10",__main_label10);
			   
			__main_textpar1 = new CEnhancedTextBox (this); 
			__main_textpar1.name = "__main_textpar1"; 
			__main_textpar1.Left = 5; 
			__main_textpar1.Top = 25; 
			__main_textpar1.Width = 145; 
			__main_textpar1.Text = ""; 
			__main_textpar1.BackColor = Color.FromArgb(-1); 
			__main_textpar1.ForeColor = Color.FromArgb(-16777216); 
			__main_textpar1.Enabled = true; 
			__main_textpar1.Visible = true; 
			__main_textpar1.Height = 19; 
			__main_textpar1.Font = new Font(__main_textpar1.Font.Name, 9, __main_textpar1.Font.Style);
			
			__main_textpar1.multiline = false; 
			__main_textpar1.AddEvents(); 
			__main_panel7.Controls.Add(__main_textpar1); 
			htControls.Add("__main_textpar1",__main_textpar1);
			 
			__main_arreg = new ArrayList(); 
			 
			htControls.Add ("__main_arreg", __main_arreg); 
			__main_al = new ArrayList(); 
			 
			htControls.Add ("__main_al", __main_al); 
			   
			// Login panel, the only panel visible at start. __main_button22_click reads textgl as
			// the master password.
			__main_panel5 = new CEnhancedPanel (this); 
			__main_panel5.name = "__main_panel5"; 
			__main_panel5.Left = 30; 
			__main_panel5.Top = 85; 
			__main_panel5.Width = 185; 
			__main_panel5.Height = 85; 
			__main_panel5.BackColor = Color.FromArgb(-16777216); 
			__main_panel5.Enabled = true; 
			__main_panel5.Visible = true; 
			__main_panel5.AddEvents(); 
			__main_menu1.Controls.Add(__main_panel5); 
			htControls.Add("__main_panel5",__main_panel5);
			   
			__main_button28 = new CEnhancedButton (this); 
			__main_button28.name = "__main_button28"; 
			__main_button28.Left = 65; 
			__main_button28.Top = 60; 
			__main_button28.Width = 55; 
			__main_button28.Height = 20; 
			__main_button28.Text = "Изм."; 
			__main_button28.BackColor = Color.FromArgb(-1); 
			__main_button28.ForeColor = Color.FromArgb(-16777216); 
			__main_button28.Enabled = true; 
			__main_button28.Visible = true; 
			__main_button28.Font = new Font(__main_button28.Font.Name, 9, __main_button28.Font.Style);
			
			__main_button28.AddEvents(); 
			__main_panel5.Controls.Add(__main_button28); 
			htControls.Add("__main_button28",__main_button28);
			   
			__main_label8 = new CEnhancedLabel (this); 
			__main_label8.name = "__main_label8"; 
			__main_label8.Left = 25; 
			__main_label8.Top = 5; 
			__main_label8.Width = 135; 
			__main_label8.Height = 20; 
			__main_label8.Text = "Введите свой пароль"; 
			__main_label8.BackColor = Color.FromArgb(-16777216); 
			__main_label8.ForeColor = Color.FromArgb(-1); 
			__main_label8.Enabled = true; 
			__main_label8.Visible = true; 
			__main_label8.Transparent = false; 
			__main_label8.Font = new Font(__main_label8.Font.Name, 9, __main_label8.Font.Style);
			
			__main_panel5.Controls.Add(__main_label8); 
			htControls.Add("__main_label8",__main_label8);
			   
			__main_textgl = new CEnhancedTextBox (this); 
			__main_textgl.name = "__main_textgl"; 
			__main_textgl.Left = 5; 
			__main_textgl.Top = 30; 
			__main_textgl.Width = 175; 
			__main_textgl.Text = ""; 
			__main_textgl.BackColor = Color.FromArgb(-1); 
			__main_textgl.ForeColor = Color.FromArgb(-16777216); 
			__main_textgl.Enabled = true; 
			__main_textgl.Visible = true; 
			__main_textgl.Height = 19; 
			__main_textgl.Font = new Font(__main_textgl.Font.Name, 9, __main_textgl.Font.Style);
			
			__main_textgl.multiline = false; 
			__main_textgl.AddEvents(); 
			__main_panel5.Controls.Add(__main_textgl); 
			htControls.Add("__main_textgl",__main_textgl);
			__main_button23 = new CEnhancedButton (this); 
			__main_button23.name = "__main_button23"; 
			__main_button23.Left = 125; 
			__main_button23.Top = 60; 
			__main_button23.Width = 55; 
			__main_button23.Height = 20; 
			__main_button23.Text = "Выход"; 
			__main_button23.BackColor = Color.FromArgb(-1); 
			__main_button23.ForeColor = Color.FromArgb(-16777216); 
			__main_button23.Enabled = true; 
			__main_button23.Visible = true; 
			__main_button23.Font = new Font(__main_button23.Font.Name, 9, __main_button23.Font.Style);
			
			__main_button23.AddEvents(); 
			__main_panel5.Controls.Add(__main_button23); 
			htControls.Add("__main_button23",__main_button23);
			   
			__main_button22 = new CEnhancedButton (this); 
			__main_button22.name = "__main_button22"; 
			__main_button22.Left = 5; 
			__main_button22.Top = 60; 
			__main_button22.Width = 55; 
			__main_button22.Height = 20; 
			__main_button22.Text = "Ок"; 
			__main_button22.BackColor = Color.FromArgb(-1); 
			__main_button22.ForeColor = Color.FromArgb(-16777216); 
			__main_button22.Enabled = true; 
			__main_button22.Visible = true; 
			__main_button22.Font = new Font(__main_button22.Font.Name, 9, __main_button22.Font.Style);
			
			__main_button22.AddEvents(); 
			__main_panel5.Controls.Add(__main_button22); 
			htControls.Add("__main_button22",__main_button22);
			   
			// The about, exit and kind buttons are created enabled, but __main_app_start disables
			// them until the login succeeds.
			__main_button21 = new CEnhancedButton (this); 
			__main_button21.name = "__main_button21"; 
			__main_button21.Left = 45; 
			__main_button21.Top = 140; 
			__main_button21.Width = 150; 
			__main_button21.Height = 40; 
			__main_button21.Text = "О программе"; 
			__main_button21.BackColor = Color.FromArgb(-16777216); 
			__main_button21.ForeColor = Color.FromArgb(-1); 
			__main_button21.Enabled = true; 
			__main_button21.Visible = true; 
			__main_button21.Font = new Font(__main_button21.Font.Name, 15, __main_button21.Font.Style);
			
			__main_button21.AddEvents(); 
			__main_menu1.Controls.Add(__main_button21); 
			htControls.Add("__main_button21",__main_button21);
			 
			__main_arfile = new ArrayList(); 
			 
			htControls.Add ("__main_arfile", __main_arfile); 
			__main_button3 = new CEnhancedButton (this); 
			__main_button3.name = "__main_button3"; 
			__main_button3.Left = 45; 
			__main_button3.Top = 185; 
			__main_button3.Width = 150; 
			__main_button3.Height = 40; 
			__main_button3.Text = "Выход"; 
			__main_button3.BackColor = Color.FromArgb(-16777216); 
			__main_button3.ForeColor = Color.FromArgb(-1); 
			__main_button3.Enabled = true; 
			__main_button3.Visible = true; 
			__main_button3.Font = new Font(__main_button3.Font.Name, 15, __main_button3.Font.Style);
			
			__main_button3.AddEvents(); 
			__main_menu1.Controls.Add(__main_button3); 
			htControls.Add("__main_button3",__main_button3);
			   
			__main_button2 = new CEnhancedButton (this); 
			__main_button2.name = "__main_button2"; 
			__main_button2.Left = 45; 
			__main_button2.Top = 95; 
			__main_button2.Width = 150; 
			__main_button2.Height = 40; 
			__main_button2.Text = "Эмэйлы"; 
			__main_button2.BackColor = Color.FromArgb(-16777216); 
			__main_button2.ForeColor = Color.FromArgb(-1); 
			__main_button2.Enabled = true; 
			__main_button2.Visible = true; 
			__main_button2.Font = new Font(__main_button2.Font.Name, 15, __main_button2.Font.Style);
			
			__main_button2.AddEvents(); 
			__main_menu1.Controls.Add(__main_button2); 
			htControls.Add("__main_button2",__main_button2);
			   
			__main_button1 = new CEnhancedButton (this); 
			__main_button1.name = "__main_button1"; 
			__main_button1.Left = 45; 
			__main_button1.Top = 50; 
			__main_button1.Width = 150; 
			__main_button1.Height = 40; 
			__main_button1.Text = "Сайты"; 
			__main_button1.BackColor = Color.FromArgb(-16777216); 
			__main_button1.ForeColor = Color.FromArgb(-1); 
			__main_button1.Enabled = true; 
			__main_button1.Visible = true; 
			__main_button1.Font = new Font(__main_button1.Font.Name, 15, __main_button1.Font.Style);
			
			__main_button1.AddEvents(); 
			__main_menu1.Controls.Add(__main_button1); 
			htControls.Add("__main_button1",__main_button1);
			  
			// Record screen of the open group, shown by __main_button5_click.
			__main_menu3 = new CEnhancedForm(this);
			__main_menu3.name = "__main_menu3";
			__main_menu3.Text = "Pass";
			__main_menu3.BackColor = Color.FromArgb(-1);
			__main_menu3.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_menu3.BackColor), 0, 0, __main_menu3.Width,__main_menu3.Height);
			__main_menu3.AddEvents();
			htControls.Add("__main_menu3", __main_menu3);
			   
			// Shows the first of the four images, which __main_app_start sets.
			__main_image1 = new CEnhancedImage (this); 
			__main_image1.name = "__main_image1"; 
			__main_image1.Left = 155; 
			__main_image1.Top = 35; 
			__main_image1.Width = 80; 
			__main_image1.Height = 70; 
			__main_image1.BackColor = Color.FromArgb(-657956); 
			__main_image1.Enabled = true; 
			__main_image1.Visible = true; 
			__main_image1.MyImageMode = "cStretchImage"; 
			__main_image1.AddEvents(); 
			__main_menu3.Controls.Add(__main_image1); 
			htControls.Add("__main_image1",__main_image1);
			   
			__main_button27 = new CEnhancedButton (this); 
			__main_button27.name = "__main_button27"; 
			__main_button27.Left = 155; 
			__main_button27.Top = 150; 
			__main_button27.Width = 80; 
			__main_button27.Height = 35; 
			__main_button27.Text = "Изменить"; 
			__main_button27.BackColor = Color.FromArgb(-16777216); 
			__main_button27.ForeColor = Color.FromArgb(-1); 
			__main_button27.Enabled = true; 
			__main_button27.Visible = true; 
			__main_button27.Font = new Font(__main_button27.Font.Name, 8, __main_button27.Font.Style);
			
			__main_button27.AddEvents(); 
			__main_menu3.Controls.Add(__main_button27); 
			htControls.Add("__main_button27",__main_button27);
			   
			// Move panel. __main_button17_click fills its combo with the target groups, and
			// __main_button19_click reads the choice.
			__main_panel4 = new CEnhancedPanel (this); 
			__main_panel4.name = "__main_panel4"; 
			__main_panel4.Left = 45; 
			__main_panel4.Top = 65; 
			__main_panel4.Width = 150; 
			__main_panel4.Height = 90; 
			__main_panel4.BackColor = Color.FromArgb(-16777216); 
			__main_panel4.Enabled = true; 
			__main_panel4.Visible = false; 
			__main_panel4.AddEvents(); 
			__main_menu3.Controls.Add(__main_panel4); 
			htControls.Add("__main_panel4",__main_panel4);
			   
			__main_button19 = new CEnhancedButton (this); 
			__main_button19.name = "__main_button19"; 
			__main_button19.Left = 5; 
			__main_button19.Top = 65; 
			__main_button19.Width = 60; 
			__main_button19.Height = 20; 
			__main_button19.Text = "Ок"; 
			__main_button19.BackColor = Color.FromArgb(-1); 
			__main_button19.ForeColor = Color.FromArgb(-16777216); 
			__main_button19.Enabled = true; 
			__main_button19.Visible = true; 
			__main_button19.Font = new Font(__main_button19.Font.Name, 9, __main_button19.Font.Style);
			
			__main_button19.AddEvents(); 
			__main_panel4.Controls.Add(__main_button19); 
			htControls.Add("__main_button19",__main_button19);
			   
			__main_button18 = new CEnhancedButton (this); 
			__main_button18.name = "__main_button18"; 
			__main_button18.Left = 85; 
			__main_button18.Top = 65; 
			__main_button18.Width = 60; 
			__main_button18.Height = 20; 
			__main_button18.Text = "Отмена"; 
			__main_button18.BackColor = Color.FromArgb(-1); 
			__main_button18.ForeColor = Color.FromArgb(-16777216); 
			__main_button18.Enabled = true; 
			__main_button18.Visible = true; 
			__main_button18.Font = new Font(__main_button18.Font.Name, 9, __main_button18.Font.Style);
			
			__main_button18.AddEvents(); 
			__main_panel4.Controls.Add(__main_button18); 
			htControls.Add("__main_button18",__main_button18);
			   
			__main_label7 = new CEnhancedLabel (this); 
			__main_label7.name = "__main_label7"; 
			__main_label7.Left = 20; 
			__main_label7.Top = 5; 
			__main_label7.Width = 120; 
			__main_label7.Height = 20; 
			__main_label7.Text = "Выберите группу"; 
			__main_label7.BackColor = Color.FromArgb(-16777216); 
			__main_label7.ForeColor = Color.FromArgb(-1); 
			__main_label7.Enabled = true; 
			__main_label7.Visible = true; 
			__main_label7.Transparent = true; 
			__main_label7.Font = new Font(__main_label7.Font.Name, 9, __main_label7.Font.Style);
			
			__main_panel4.Controls.Add(__main_label7); 
			htControls.Add("__main_label7",__main_label7);
			   
			__main_combo = new CEnhancedCombo (this); 
			__main_combo.name = "__main_combo"; 
			__main_combo.Left = 5; 
			__main_combo.Top = 30; 
			__main_combo.Width = 135; 
			__main_combo.Height = 19; 
			__main_combo.Text = "";
			__main_combo.BackColor = Color.FromArgb(-1); 
			__main_combo.ForeColor = Color.FromArgb(-16777216); 
			__main_combo.Enabled = true; 
			__main_combo.Visible = true; 
			__main_combo.Font = new Font(__main_combo.Font.Name, 9, __main_combo.Font.Style);
			
			__main_panel4.Controls.Add(__main_combo); 
			htControls.Add("__main_combo",__main_combo);
			__main_combo.AddEvents(); 
			__main_button17 = new CEnhancedButton (this); 
			__main_button17.name = "__main_button17"; 
			__main_button17.Left = 155; 
			__main_button17.Top = 230; 
			__main_button17.Width = 80; 
			__main_button17.Height = 35; 
			__main_button17.Text = "Переместить"; 
			__main_button17.BackColor = Color.FromArgb(-16777216); 
			__main_button17.ForeColor = Color.FromArgb(-1); 
			__main_button17.Enabled = true; 
			__main_button17.Visible = true; 
			__main_button17.Font = new Font(__main_button17.Font.Name, 8, __main_button17.Font.Style);
			
			__main_button17.AddEvents(); 
			__main_menu3.Controls.Add(__main_button17); 
			htControls.Add("__main_button17",__main_button17);
			   
			// Site panel. texts, textl and textp hold the site, login and password for
			// __main_button14_click, and __main_button27_click fills them for an edit.
			__main_panel2 = new CEnhancedPanel (this); 
			__main_panel2.name = "__main_panel2"; 
			__main_panel2.Left = 40; 
			__main_panel2.Top = 50; 
			__main_panel2.Width = 160; 
			__main_panel2.Height = 140; 
			__main_panel2.BackColor = Color.FromArgb(-16777216); 
			__main_panel2.Enabled = true; 
			__main_panel2.Visible = false; 
			__main_panel2.AddEvents(); 
			__main_menu3.Controls.Add(__main_panel2); 
			htControls.Add("__main_panel2",__main_panel2);
			   
			__main_label5 = new CEnhancedLabel (this); 
			__main_label5.name = "__main_label5"; 
			__main_label5.Left = 60; 
			__main_label5.Top = 75; 
			__main_label5.Width = 50; 
			__main_label5.Height = 15; 
			__main_label5.Text = "Пароль"; 
			__main_label5.BackColor = Color.FromArgb(-1); 
			__main_label5.ForeColor = Color.FromArgb(-1); 
			__main_label5.Enabled = true; 
			__main_label5.Visible = true; 
			__main_label5.Transparent = true; 
			__main_label5.Font = new Font(__main_label5.Font.Name, 9, __main_label5.Font.Style);
			
			__main_panel2.Controls.Add(__main_label5); 
			htControls.Add("__main_label5",__main_label5);
			   
			__main_label4 = new CEnhancedLabel (this); 
			__main_label4.name = "__main_label4"; 
			__main_label4.Left = 65; 
			__main_label4.Top = 40; 
			__main_label4.Width = 35; 
			__main_label4.Height = 15; 
			__main_label4.Text = "Логин"; 
			__main_label4.BackColor = Color.FromArgb(-1); 
			__main_label4.ForeColor = Color.FromArgb(-1); 
			__main_label4.Enabled = true; 
			__main_label4.Visible = true; 
			__main_label4.Transparent = true; 
			__main_label4.Font = new Font(__main_label4.Font.Name, 9, __main_label4.Font.Style);
			
			__main_panel2.Controls.Add(__main_label4); 
			htControls.Add("__main_label4",__main_label4);
			   
			__main_label3 = new CEnhancedLabel (this); 
			__main_label3.name = "__main_label3"; 
			__main_label3.Left = 65; 
			__main_label3.Top = 5; 
			__main_label3.Width = 35; 
			__main_label3.Height = 15; 
			__main_label3.Text = "Сайт"; 
			__main_label3.BackColor = Color.FromArgb(-1); 
			__main_label3.ForeColor = Color.FromArgb(-1); 
			__main_label3.Enabled = true; 
			__main_label3.Visible = true; 
			__main_label3.Transparent = true; 
			__main_label3.Font = new Font(__main_label3.Font.Name, 9, __main_label3.Font.Style);
			
			__main_panel2.Controls.Add(__main_label3); 
			htControls.Add("__main_label3",__main_label3);
			   
			__main_textp = new CEnhancedTextBox (this); 
			__main_textp.name = "__main_textp"; 
			__main_textp.Left = 20; 
			__main_textp.Top = 90; 
			__main_textp.Width = 120; 
			__main_textp.Text = ""; 
			__main_textp.BackColor = Color.FromArgb(-1); 
			__main_textp.ForeColor = Color.FromArgb(-16777216); 
			__main_textp.Enabled = true; 
			__main_textp.Visible = true; 
			__main_textp.Height = 19; 
			__main_textp.Font = new Font(__main_textp.Font.Name, 9, __main_textp.Font.Style);
			
			__main_textp.multiline = false; 
			__main_textp.AddEvents(); 
			__main_panel2.Controls.Add(__main_textp); 
			htControls.Add("__main_textp",__main_textp);
			   
			__main_textl = new CEnhancedTextBox (this); 
			__main_textl.name = "__main_textl"; 
			__main_textl.Left = 20; 
			__main_textl.Top = 55; 
			__main_textl.Width = 120; 
			__main_textl.Text = ""; 
			__main_textl.BackColor = Color.FromArgb(-1); 
			__main_textl.ForeColor = Color.FromArgb(-16777216); 
			__main_textl.Enabled = true; 
			__main_textl.Visible = true; 
			__main_textl.Height = 19; 
			__main_textl.Font = new Font(__main_textl.Font.Name, 9, __main_textl.Font.Style);
			
			__main_textl.multiline = false; 
			__main_textl.AddEvents(); 
			__main_panel2.Controls.Add(__main_textl); 
			htControls.Add("__main_textl",__main_textl);
			   
			__main_texts = new CEnhancedTextBox (this); 
			__main_texts.name = "__main_texts"; 
			__main_texts.Left = 20; 
			__main_texts.Top = 20; 
			__main_texts.Width = 120; 
			__main_texts.Text = ""; 
			__main_texts.BackColor = Color.FromArgb(-1); 
			__main_texts.ForeColor = Color.FromArgb(-16777216); 
			__main_texts.Enabled = true; 
			__main_texts.Visible = true; 
			__main_texts.Height = 19; 
			__main_texts.Font = new Font(__main_texts.Font.Name, 9, __main_texts.Font.Style);
			
			__main_texts.multiline = false; 
			__main_texts.AddEvents(); 
			__main_panel2.Controls.Add(__main_texts); 
			htControls.Add("__main_texts",__main_texts);
			   
			__main_button14 = new CEnhancedButton (this); 
			__main_button14.name = "__main_button14"; 
			__main_button14.Left = 5; 
			__main_button14.Top = 115; 
			__main_button14.Width = 60; 
			__main_button14.Height = 20; 
			__main_button14.Text = "Ок"; 
			__main_button14.BackColor = Color.FromArgb(-1); 
			__main_button14.ForeColor = Color.FromArgb(-16777216); 
			__main_button14.Enabled = true; 
			__main_button14.Visible = true; 
			__main_button14.Font = new Font(__main_button14.Font.Name, 9, __main_button14.Font.Style);
			
			__main_button14.AddEvents(); 
			__main_panel2.Controls.Add(__main_button14); 
			htControls.Add("__main_button14",__main_button14);
			   
			__main_button13 = new CEnhancedButton (this); 
			__main_button13.name = "__main_button13"; 
			__main_button13.Left = 95; 
			__main_button13.Top = 115; 
			__main_button13.Width = 60; 
			__main_button13.Height = 20; 
			__main_button13.Text = "Отмена"; 
			__main_button13.BackColor = Color.FromArgb(-1); 
			__main_button13.ForeColor = Color.FromArgb(-16777216); 
			__main_button13.Enabled = true; 
			__main_button13.Visible = true; 
			__main_button13.Font = new Font(__main_button13.Font.Name, 9, __main_button13.Font.Style);
			
			__main_button13.AddEvents(); 
			__main_panel2.Controls.Add(__main_button13); 
			htControls.Add("__main_button13",__main_button13);
			   
			__main_button12 = new CEnhancedButton (this); 
			__main_button12.name = "__main_button12"; 
			__main_button12.Left = 130; 
			__main_button12.Top = 5; 
			__main_button12.Width = 105; 
			__main_button12.Height = 25; 
			__main_button12.Text = "Поиск"; 
			__main_button12.BackColor = Color.FromArgb(-16777216); 
			__main_button12.ForeColor = Color.FromArgb(-1); 
			__main_button12.Enabled = true; 
			__main_button12.Visible = true; 
			__main_button12.Font = new Font(__main_button12.Font.Name, 8, __main_button12.Font.Style);
			
			__main_button12.AddEvents(); 
			__main_menu3.Controls.Add(__main_button12); 
			htControls.Add("__main_button12",__main_button12);
			   
			// Search box, read by __main_button12_click and cleared by __main_button6_click.
			__main_textsea = new CEnhancedTextBox (this); 
			__main_textsea.name = "__main_textsea"; 
			__main_textsea.Left = 5; 
			__main_textsea.Top = 5; 
			__main_textsea.Width = 120; 
			__main_textsea.Text = ""; 
			__main_textsea.BackColor = Color.FromArgb(-1); 
			__main_textsea.ForeColor = Color.FromArgb(-16777216); 
			__main_textsea.Enabled = true; 
			__main_textsea.Visible = true; 
			__main_textsea.Height = 21; 
			__main_textsea.Font = new Font(__main_textsea.Font.Name, 10, __main_textsea.Font.Style);
			
			__main_textsea.multiline = false; 
			__main_textsea.AddEvents(); 
			__main_menu3.Controls.Add(__main_textsea); 
			htControls.Add("__main_textsea",__main_textsea);
			 
			__main_arpro = new ArrayList(); 
			 
			htControls.Add ("__main_arpro", __main_arpro); 
			   
			// E-mail panel. textem and textpas hold the login and password for
			// __main_button11_click, and __main_button27_click fills them for an edit.
			__main_panel1 = new CEnhancedPanel (this); 
			__main_panel1.name = "__main_panel1"; 
			__main_panel1.Left = 45; 
			__main_panel1.Top = 60; 
			__main_panel1.Width = 150; 
			__main_panel1.Height = 120; 
			__main_panel1.BackColor = Color.FromArgb(-16777216); 
			__main_panel1.Enabled = true; 
			__main_panel1.Visible = false; 
			__main_panel1.AddEvents(); 
			__main_menu3.Controls.Add(__main_panel1); 
			htControls.Add("__main_panel1",__main_panel1);
			   
			__main_label2 = new CEnhancedLabel (this); 
			__main_label2.name = "__main_label2"; 
			__main_label2.Left = 45; 
			__main_label2.Top = 50; 
			__main_label2.Width = 70; 
			__main_label2.Height = 20; 
			__main_label2.Text = "Пароль"; 
			__main_label2.BackColor = Color.FromArgb(-16777216); 
			__main_label2.ForeColor = Color.FromArgb(-1); 
			__main_label2.Enabled = true; 
			__main_label2.Visible = true; 
			__main_label2.Transparent = false; 
			__main_label2.Font = new Font(__main_label2.Font.Name, 12, __main_label2.Font.Style);
			
			__main_panel1.Controls.Add(__main_label2); 
			htControls.Add("__main_label2",__main_label2);
			   
			__main_label1 = new CEnhancedLabel (this); 
			__main_label1.name = "__main_label1"; 
			__main_label1.Left = 55; 
			__main_label1.Top = 5; 
			__main_label1.Width = 55; 
			__main_label1.Height = 20; 
			__main_label1.Text = "Email"; 
			__main_label1.BackColor = Color.FromArgb(-16777216); 
			__main_label1.ForeColor = Color.FromArgb(-1); 
			__main_label1.Enabled = true; 
			__main_label1.Visible = true; 
			__main_label1.Transparent = false; 
			__main_label1.Font = new Font(__main_label1.Font.Name, 12, __main_label1.Font.Style);
			
			__main_panel1.Controls.Add(__main_label1); 
			htControls.Add("__main_label1",__main_label1);
			   
			__main_textpas = new CEnhancedTextBox (this); 
			__main_textpas.name = "__main_textpas"; 
			__main_textpas.Left = 20; 
			__main_textpas.Top = 70; 
			__main_textpas.Width = 115; 
			__main_textpas.Text = ""; 
			__main_textpas.BackColor = Color.FromArgb(-1); 
			__main_textpas.ForeColor = Color.FromArgb(-16777216); 
			__main_textpas.Enabled = true; 
			__main_textpas.Visible = true; 
			__main_textpas.Height = 22; 
			__main_textpas.Font = new Font(__main_textpas.Font.Name, 9, __main_textpas.Font.Style);
			
			__main_textpas.multiline = false; 
			__main_textpas.AddEvents(); 
			__main_panel1.Controls.Add(__main_textpas); 
			htControls.Add("__main_textpas",__main_textpas);
			   
			__main_textem = new CEnhancedTextBox (this); 
			__main_textem.name = "__main_textem"; 
			__main_textem.Left = 20; 
			__main_textem.Top = 25; 
			__main_textem.Width = 115; 
			__main_textem.Text = ""; 
			__main_textem.BackColor = Color.FromArgb(-1); 
			__main_textem.ForeColor = Color.FromArgb(-16777216); 
			__main_textem.Enabled = true; 
			__main_textem.Visible = true; 
			__main_textem.Height = 22; 
			__main_textem.Font = new Font(__main_textem.Font.Name, 9, __main_textem.Font.Style);
			
			__main_textem.multiline = false; 
			__main_textem.AddEvents(); 
			__main_panel1.Controls.Add(__main_textem); 
			htControls.Add("__main_textem",__main_textem);
			   
			__main_button11 = new CEnhancedButton (this); 
			__main_button11.name = "__main_button11"; 
			__main_button11.Left = 5; 
			__main_button11.Top = 95; 
			__main_button11.Width = 60; 
			__main_button11.Height = 20; 
			__main_button11.Text = "Ок"; 
			__main_button11.BackColor = Color.FromArgb(-1); 
			__main_button11.ForeColor = Color.FromArgb(-16777216); 
			__main_button11.Enabled = true; 
			__main_button11.Visible = true; 
			__main_button11.Font = new Font(__main_button11.Font.Name, 9, __main_button11.Font.Style);
			
			__main_button11.AddEvents(); 
			__main_panel1.Controls.Add(__main_button11); 
			htControls.Add("__main_button11",__main_button11);
			   
			__main_button10 = new CEnhancedButton (this); 
			__main_button10.name = "__main_button10"; 
			__main_button10.Left = 85; 
			__main_button10.Top = 95; 
			__main_button10.Width = 60; 
			__main_button10.Height = 20; 
			__main_button10.Text = "Отмена"; 
			__main_button10.BackColor = Color.FromArgb(-1); 
			__main_button10.ForeColor = Color.FromArgb(-16777216); 
			__main_button10.Enabled = true; 
			__main_button10.Visible = true; 
			__main_button10.Font = new Font(__main_button10.Font.Name, 9, __main_button10.Font.Style);
			
			__main_button10.AddEvents(); 
			__main_panel1.Controls.Add(__main_button10); 
			htControls.Add("__main_button10",__main_button10);
			   
			__main_button9 = new CEnhancedButton (this); 
			__main_button9.name = "__main_button9"; 
			__main_button9.Left = 155; 
			__main_button9.Top = 190; 
			__main_button9.Width = 80; 
			__main_button9.Height = 35; 
			__main_button9.Text = "Удалить"; 
			__main_button9.BackColor = Color.FromArgb(-16777216); 
			__main_button9.ForeColor = Color.FromArgb(-1); 
			__main_button9.Enabled = true; 
			__main_button9.Visible = true; 
			__main_button9.Font = new Font(__main_button9.Font.Name, 8, __main_button9.Font.Style);
			
			__main_button9.AddEvents(); 
			__main_menu3.Controls.Add(__main_button9); 
			htControls.Add("__main_button9",__main_button9);
			   
			__main_button8 = new CEnhancedButton (this); 
			__main_button8.name = "__main_button8"; 
			__main_button8.Left = 155; 
			__main_button8.Top = 110; 
			__main_button8.Width = 80; 
			__main_button8.Height = 35; 
			__main_button8.Text = "Добавить"; 
			__main_button8.BackColor = Color.FromArgb(-16777216); 
			__main_button8.ForeColor = Color.FromArgb(-1); 
			__main_button8.Enabled = true; 
			__main_button8.Visible = true; 
			__main_button8.Font = new Font(__main_button8.Font.Name, 8, __main_button8.Font.Style);
			
			__main_button8.AddEvents(); 
			__main_menu3.Controls.Add(__main_button8); 
			htControls.Add("__main_button8",__main_button8);
			 
			__main_arsort1 = new ArrayList(); 
			 
			htControls.Add ("__main_arsort1", __main_arsort1); 
			__main_button6 = new CEnhancedButton (this); 
			__main_button6.name = "__main_button6"; 
			__main_button6.Left = 5; 
			__main_button6.Top = 235; 
			__main_button6.Width = 145; 
			__main_button6.Height = 30; 
			__main_button6.Text = "Назад"; 
			__main_button6.BackColor = Color.FromArgb(-16777216); 
			__main_button6.ForeColor = Color.FromArgb(-1); 
			__main_button6.Enabled = true; 
			__main_button6.Visible = true; 
			__main_button6.Font = new Font(__main_button6.Font.Name, 8, __main_button6.Font.Style);
			
			__main_button6.AddEvents(); 
			__main_menu3.Controls.Add(__main_button6); 
			htControls.Add("__main_button6",__main_button6);
			   
			// Keys of the open group's records, in the order of __main_arsort1.
			// __main_button5_click fills it.
			__main_liste = new CEnhancedListBox (this); 
			__main_liste.name = "__main_liste"; 
			__main_liste.Left = 5; 
			__main_liste.Top = 30; 
			__main_liste.Width = 145; 
			__main_liste.Height = 200; 
			__main_liste.Text = "";
			__main_liste.BackColor = Color.FromArgb(-1); 
			__main_liste.ForeColor = Color.FromArgb(-16777216); 
			__main_liste.Enabled = true; 
			__main_liste.Visible = true; 
			__main_liste.Font = new Font(__main_liste.Font.Name, 9, __main_liste.Font.Style);
			
			__main_menu3.Controls.Add(__main_liste); 
			htControls.Add("__main_liste",__main_liste);
			__main_liste.AddEvents(); 
		}
		/// <summary>
		/// Delegate types used to store subs in htSubs by their number of string arguments. Each
		/// returns a string, as every sub here does.
		/// </summary>
		public delegate string del0();
		public delegate string del1(string a);
		public delegate string del2(string a,string b);
		public delegate string del3(string a,string b,string c);
// end of MAIN CODE
	} // end of class definition

}
