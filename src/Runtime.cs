// The program's own runtime: the table of controls, the streams, the comparers and the helpers
// that b4p.cs reaches through its field Other.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;

namespace Dbasic {
	/// <summary>
	/// Every control, library object and list of the program by its name.
	/// </summary>
	public class CHtControls : Hashtable
	{
	}
	/// <summary>
	/// A stream that b4p keeps in htStreams until it is closed.
	/// </summary>
	public interface IStream
	{
		void Close();
	}
	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, Encoding encoding) : base(path, encoding)
		{
		}
	}
	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding)
		{
		}
	}
	/// <summary>
	/// Orders items by their numeric value.
	/// </summary>
	public class CCompareNumbers : IComparer
	{
		public int Compare(object x, object y)
		{
			return Double.Parse(x.ToString(), b4p.cul).CompareTo(Double.Parse(y.ToString(), b4p.cul));
		}
	}
	public class Other
	{
		private b4p program;
		public Other(b4p program)
		{
			this.program = program;
		}
		/// <summary>
		/// The image embedded in the program under that manifest name.
		/// </summary>
		public Bitmap GetBitmapFromResource(string name)
		{
			return new Bitmap(typeof(b4p).Assembly.GetManifestResourceStream(name));
		}
		/// <summary>
		/// The bitmap that an image list holds as an item.
		/// </summary>
		public Bitmap GetBitmapFromString(object item)
		{
			return (Bitmap)item;
		}
		/// <summary>
		/// Adds the path of each file in folder that matches pattern to the list that htControls
		/// holds under listName, and returns how many it added. Each path is written as Windows
		/// gives it, the folder and the file's name joined by a backslash, because the handlers take
		/// that folder off again to leave the bare name.
		/// </summary>
		public int FileSearch(string listName, string folder, string pattern)
		{
			ArrayList list = (ArrayList)program.htControls[listName];
			string[] files = Directory.GetFiles(folder, pattern);
			foreach (string file in files)
				list.Add(folder.TrimEnd('\\') + "\\" + Path.GetFileName(file));
			return files.Length;
		}
		/// <summary>
		/// 0 orders text, 1 text with case ignored and 2 numbers.
		/// </summary>
		public IComparer GetComparar(int kind)
		{
			switch (kind)
			{
				case 1: return CaseInsensitiveComparer.DefaultInvariant;
				case 2: return new CCompareNumbers();
				default: return Comparer.DefaultInvariant;
			}
		}
		/// <summary>
		/// The value as text; "" for null.
		/// </summary>
		public string GetStringFromObject(object value)
		{
			return value == null ? "" : value.ToString();
		}
	}
}
