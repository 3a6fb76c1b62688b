// Stand-in for the Registry library, which no registry serves. It keeps its own store beside the
// program, Registry/<root>/: a key is a folder and a value a file, names as written (Mono's own
// Microsoft.Win32.Registry lowercases them).
using System.IO;

namespace Registry {
	public class Registry
	{
		private string root;
		/// <summary>
		/// 2147483650 chooses HKEY_LOCAL_MACHINE, stored as Registry/LocalMachine.
		/// </summary>
		public void RootKey(uint key)
		{
			root = Path.Combine(Path.GetDirectoryName(typeof(Registry).Assembly.Location), "Registry", ((Microsoft.Win32.RegistryHive)unchecked((int)key)).ToString());
		}
		private string Key(string path)
		{
			return Path.Combine(root, path.Trim('\\').Replace('\\', Path.DirectorySeparatorChar));
		}
		/// <summary>
		/// No names while the key does not exist.
		/// </summary>
		public string[] GetSubKeyNames(string path)
		{
			if (!Directory.Exists(Key(path)))
				return new string[0];
			string[] names = Directory.GetDirectories(Key(path));
			for (int i = 0; i < names.Length; i++)
				names[i] = Path.GetFileName(names[i]);
			return names;
		}
		public void CreateSubKey(string parent, string name)
		{
			Directory.CreateDirectory(Path.Combine(Key(parent), name));
		}
		public void SetStringValue(string path, string name, string value)
		{
			File.WriteAllText(Path.Combine(Key(path), name), value);
		}
		/// <summary>
		/// null when the value is absent.
		/// </summary>
		public object GetValue(string path, string name)
		{
			string file = Path.Combine(Key(path), name);
			return File.Exists(file) ? File.ReadAllText(file) : null;
		}
	}
}
