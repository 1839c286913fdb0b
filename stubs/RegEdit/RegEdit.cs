// Stand-in for the Windows Registry Editor (regedit.exe), which these machines lack.
// It works on Microsoft.Win32.Registry, HKEY_CURRENT_USER and string values only:
//   regedit /e file key   writes the key, its values and its subkeys to file in the .reg text form
//   regedit file          sets each value of such a file under its key, creating the keys
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace RegEdit
{
	internal static class Program
	{
		private const string Root = "HKEY_CURRENT_USER\\";

		private static int Main(string[] args)
		{
			if (args.Length == 3 && args[0] == "/e") {
				return Export(args[1], args[2]);
			}
			if (args.Length == 1) {
				return Import(args[0]);
			}
			Console.Error.WriteLine("usage: regedit /e file key | regedit file");
			return 2;
		}

		private static int Export(string file, string key)
		{
			RegistryKey regKey = key.StartsWith(Root) ? Registry.CurrentUser.OpenSubKey(key.Substring(Root.Length)) : null;
			if (regKey == null) {
				Console.Error.WriteLine("regedit: cannot export \"{0}\": no such key", key);
				return 1;
			}
			StringBuilder text = new StringBuilder("Windows Registry Editor Version 5.00\r\n");
			Write(text, regKey, key);
			regKey.Close();
			File.WriteAllText(file, text.ToString(), Encoding.Unicode);
			return 0;
		}

		private static void Write(StringBuilder text, RegistryKey regKey, string key)
		{
			text.AppendFormat("\r\n[{0}]\r\n", key);
			foreach (string name in regKey.GetValueNames()) {
				string value = regKey.GetValue(name).ToString();
				text.AppendFormat("\"{0}\"=\"{1}\"\r\n", name, value.Replace("\\", "\\\\").Replace("\"", "\\\""));
			}
			foreach (string subName in regKey.GetSubKeyNames()) {
				using (RegistryKey subKey = regKey.OpenSubKey(subName)) {
					Write(text, subKey, key + "\\" + subName);
				}
			}
		}

		private static int Import(string file)
		{
			if (!File.Exists(file)) {
				Console.Error.WriteLine("regedit: cannot import \"{0}\": no such file", file);
				return 1;
			}
			RegistryKey regKey = null;
			foreach (string line in File.ReadAllLines(file)) {
				if (line.StartsWith("[" + Root) && line.EndsWith("]")) {
					if (regKey != null) {
						regKey.Close();
					}
					regKey = Registry.CurrentUser.CreateSubKey(line.Substring(Root.Length + 1, line.Length - Root.Length - 2));
				}
				else if (regKey != null && line.StartsWith("\"")) {
					int split = line.IndexOf("\"=\"");
					string value = line.Substring(split + 3, line.Length - split - 4);
					regKey.SetValue(line.Substring(1, split - 1), Regex.Replace(value, @"\\(.)", "$1"));
				}
			}
			if (regKey != null) {
				regKey.Close();
			}
			return 0;
		}
	}
}
