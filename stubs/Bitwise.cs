// Stand-in for the Bitwise library, which no registry serves: hex digits and UTF-8 text.
using System;
using System.Text;

namespace Bitwise {
	public class Bitwise
	{
		public int HexToDec(string hex)
		{
			return Convert.ToInt32(hex, 16);
		}
		public string DecToHex(int number)
		{
			return number.ToString("X");
		}
		public byte[] StringToBytes(string text, int start, int count)
		{
			return Encoding.UTF8.GetBytes(text.Substring(start, count));
		}
		public string BytesToString(byte[] bytes, int start, int count)
		{
			return Encoding.UTF8.GetString(bytes, start, count);
		}
	}
}
