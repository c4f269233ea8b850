/*
 * Static helpers that give C# code the shape of older Basic built-ins: character and digit lookup
 * tables, string padding and slicing, clipboard, message boxes, process launch and debug output.
 * The settings methods keep values as registry strings under a per-application, per-section key in
 * the current user hive, so every typed read or write goes through one string read or one string
 * write. Typed reads parse the stored text and fall back to the caller's default, which lets a
 * form read a missing value without checking first. No state is shared between calls apart from
 * the static lookup tables.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;


using Microsoft.Win32;

using System.Security.Cryptography;

using ComboBox = System.Windows.Controls.ComboBox;

namespace Genel
{
	public static class VB6
	{

		/// <summary>
		/// Looked up by integer index, so callers get a ready-made string per code rather than a
		/// cast character as ChrC gives.
		/// </summary>
		public static string[] Chr = {"\0", "\001", "\002", "\003", "\004", "\005", "\006", "\a", "\b", "\t", "\n", "\v", "\f", "\r", "\u000e", "\u000f", "\u0010", "\u0011", "\u0012", "\u0013", "\u0014", "\u0015", "\u0016", "\u0017", "\u0018", "\u0019", "\u001a", "\u001b", "\u001c", "\u001d", "\u001e", "\u001f", " ", "!", "\"", "#", "$", "%", "&", "'", "(", ")", "*", "+", ",", "-", ".", "/", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", ":", ";", "<", "=", ">", "?", "@", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z", "[", @"\", "]", "^", "_", "`", "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o", "p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z", "{", "|", "}", "~", "\a", "[Ç]", "[ü]", "[é]", "[â]", "[ä]", "[à]", "[å]", "[ç]", "[ê]", "[ë]", "[è]", "[ï]", "[î]", "[ì]", "[Ä]", "[Å]", "[É]", "[æ]", "[Æ]", "[ô]", "[ö]", "[ò]", "[û]", "[ù]", "[ÿ]", "[Ö]", "[Ü]", "[¢]", "[£]", "[¥]", "₧", "ƒ", "[á]", "[í]", "[ó]", "[ú]", "[ñ]", "[Ñ]", "[ª]", "[º]", "[¿]", "⌐", "[¬]", "[½]", "[¼]", "[¡]", "[«]", "[»]", "_", "_", "_", "|", "_", "|", "|", "_", "[Ã]", "[Õ]", "_", "_", "_", "_", "|", "_", "_", "_", "_", "_", "_", "¯", "=", "_", "_", "|", "_", "=", "¯", "_", "_", "_", "_", "_", "|", "|", "_", "_", "[¥]", "[#]", "[+]", "|", "+", "╡", "╢", "╖", "╕", "╣", "║", "╗", "╝", "╜", "╛", "┐", "└", "┴", "┬", "├", "─", "┼", "╞", "╟", "╚", "╔", "╩", "╦", "╠", "╬", "╧", "╨", "╤", "╥", "╙", "╘", "╒", "╓", "╫", "╪", "┘", "┌", "█", "▄", "▌", "▐", "▀", "[α]", "[ß]", "[Γ]", "[π]", "[Σ]", "[σ]", "[µ]", "[τ]", "[φ]", "[Θ]", "[Ω]", "[δ]", "[∞]", "[φ]", "[ε]", "∩", "≡", "±", "≥", "≤", "⌠", "⌡", "÷", "≈", "°", "•", "·", "√", "ⁿ", "[²]", "■", " "};

		/// <summary>
		/// Both digit tables are indexed by digit value, so position 0 holds the glyph for zero
		/// through position 9 for nine.
		/// </summary>
		public static char[] Sup = {'⁰', '¹', '²', '³', '⁴', '⁵', '⁶', '⁷', '⁸', '⁹'};
		public static char[] Sub = {'₀', '₁', '₂', '₃', '₄', '₅', '₆', '₇', '₈', '₉'};

		internal const string VB6SettingSave = "Software\\VB and VBA Program Settings\\";

		public static System.Drawing.Color[] QBColor = {
			System.Drawing.Color.FromArgb(0),
			System.Drawing.Color.FromArgb(8388608),
			System.Drawing.Color.FromArgb(32768),
			System.Drawing.Color.FromArgb(8421376),
			System.Drawing.Color.FromArgb(128),
			System.Drawing.Color.FromArgb(8388736),
			System.Drawing.Color.FromArgb(32896),
			System.Drawing.Color.FromArgb(12632256),
			System.Drawing.Color.FromArgb(8421504),
			System.Drawing.Color.FromArgb(16711680),
			System.Drawing.Color.FromArgb(65280),
			System.Drawing.Color.FromArgb(16776960),
			System.Drawing.Color.FromArgb(255),
			System.Drawing.Color.FromArgb(16711935),
			System.Drawing.Color.FromArgb(65535),
			System.Drawing.Color.FromArgb(16777215)
		};

		/// <summary>
		/// A plain cast with no range check, so ChrC(65) gives the char whose UTF-16 value is 65.
		/// </summary>
		public static char ChrC(int CharAscii)
		{
			return (char)CharAscii;
		}

		/// <summary>
		/// Builds a 256-entry array where each element's char value equals its index.
		/// </summary>
		public static char[] ChrC()
		{
			char[] chars = new char[256];
			for (int i = 0; i <= 255; i++)
			{
				chars[i] = (char)i;
			}
			return chars;
		}

		public static string SupInt(int num)
		{
			return SupInt(num.ToString());
		}
		/// <summary>
		/// Each char is mapped by c - '0' into Sup, so "12" becomes Sup[1] + Sup[2]; a non-digit
		/// such as the '-' of a negative number gives 45 - 48 = -3 and throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static string SupInt(string num)
		{
			string sup = "";
			foreach(char c in num)
			{
				sup += Sup[c - '0'];
			}
			return sup;
		}

		public static string SubInt(int num)
		{
			return SubInt(num.ToString());
		}
		/// <summary>
		/// Same digit mapping as SupInt but into Sub, with the same exception for non-digit
		/// characters.
		/// </summary>
		public static string SubInt(string num)
		{
			string sub = "";
			foreach(char c in num)
			{
				sub += Sub[c - '0'];
			}
			return sub;
		}

		/// <summary>
		/// Repeats one character Number times; a negative Number makes the string constructor throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static string String(int Number, int Char)
		{
			return new string((char)Char, (int)Number);
		}

		/// <summary>
		/// Only the first character of str is repeated, so String(3, "ab") gives "aaa"; an empty
		/// str throws IndexOutOfRangeException.
		/// </summary>
		public static string String(int Number, string str)
		{
			return new string(str[0], Number);
		}

		/// <summary>
		/// UseShellExecute is set so that documents and URLs open with their associated program
		/// rather than having to be executables.
		/// </summary>
		public static void ShellExecute(string FileName)
		{
			Process.Start(new ProcessStartInfo(FileName) { UseShellExecute = true });
		}
		public static void ShellExecute(string FileName, string Arguments)
		{
			Process.Start(new ProcessStartInfo(FileName, Arguments) { UseShellExecute = true });
		}

		public static void DoEvents()
		{
			Application.DoEvents();
		}

		/// <summary>
		/// The WinForms clipboard needs an STA thread; called from other threads these calls throw
		/// ThreadStateException.
		/// </summary>
		public static void Clipboard_SetText(string Text)
		{
			Clipboard.SetText(Text);
			Clipboard.SetText(Text, TextDataFormat.UnicodeText);
		}

		public static System.Windows.Forms.DialogResult MessageBox(string Message, string Title, System.Windows.Forms.MessageBoxButtons Buttons)
		{
			return System.Windows.Forms.MessageBox.Show(Message, Title, Buttons);
		}
		public static System.Windows.Forms.DialogResult MessageBox(string Message, string Title)
		{
			return System.Windows.Forms.MessageBox.Show(Message, Title);
		}

		/// <summary>
		/// Each typed GetSetting reads the stored text with Default's own text as fallback, then
		/// parses it; unparsable text such as "abc" for an int returns Default. Parsing follows the
		/// current culture.
		/// </summary>
		public static float GetSetting(string AppName, string Section, string Key, float Default)
		{
			if (float.TryParse(GetSetting(AppName, Section, Key, Default.ToString()), out float n))
				return n;
			else return Default;
		}

		public static double GetSetting(string AppName, string Section, string Key, double Default)
		{
			if (double.TryParse(GetSetting(AppName, Section, Key, Default.ToString()), out double n))
				return n;
			else return Default;
		}

		public static int GetSetting(string AppName, string Section, string Key, int Default)
		{
			if (int.TryParse(GetSetting(AppName, Section, Key, Default.ToString()), out int n))
				return n;
			else return Default;
		}

		public static long GetSetting(string AppName, string Section, string Key, long Default)
		{
			if (long.TryParse(GetSetting(AppName, Section, Key, Default.ToString()), out long n))
				return n;
			else return Default;
		}

		public static bool GetSetting(string AppName, string Section, string Key, bool Default)
		{
			if (bool.TryParse(GetSetting(AppName, Section, Key, Default.ToString()), out bool n))
				return n;
			else return Default;
		}

		/// <summary>
		/// The current SelectedIndex is the default, so a missing value leaves the selection as it
		/// is.
		/// </summary>
		public static void GetSetting(string AppName, string Section, string Key, System.Windows.Controls.ComboBox cmb)
		{
			cmb.SelectedIndex = (int)GetSetting(AppName, Section, Key, cmb.SelectedIndex);
		}
		public static void GetSetting(string AppName, string Section, string Key, System.Windows.Controls.TextBox tbx)
		{
			tbx.Text = GetSetting(AppName, Section, Key, tbx.Text);
		}

		public static string GetSetting(string AppName, string Section, string Key, string Default)
		{
			// The path already begins with "Software\", so the prefix option is passed as false.
			return GetSetting(true, "Software\\VB and VBA Program Settings\\" + AppName + "\\" + Section, false, Key, Default);
		}

		/// <summary>
		/// Opens the key read-only under either the current user or local machine hive and returns
		/// Default when the key or value is absent.
		/// </summary>
		public static string GetSetting(bool CurrUser, string KeyName, bool AutoAddSoftwareBefore, string Key, string Default)
		{
			Microsoft.Win32.RegistryKey reg;
			string k = KeyName;
			// With the option on, "MyApp" becomes "Software\MyApp"; the check is case-sensitive.
			if (AutoAddSoftwareBefore && !k.StartsWith(@"Software\"))
			{
				k = @"Software\" + k;
			}
			if (CurrUser)
			{
				reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(k);
			}
			else
			{
				reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(k);
			}
			if (reg == null)
			{
				return Default;
			}
			// The cast assumes a string value; a value stored with another registry type makes it
			// throw InvalidCastException.
			string ret = (string)reg.GetValue(Key);
			if (ret == null)
			{
				ret = Default;
			}
			reg.Close();
			return ret;
		}

		/// <summary>
		/// Only an empty Section key, one with no subkeys, can be removed here; one with child keys
		/// makes DeleteSubKey throw InvalidOperationException, while a missing one is ignored
		/// because the second argument is false.
		/// </summary>
		public static void DeleteSettingTree(string AppName, string Section)
		{
			Microsoft.Win32.RegistryKey reg;
			reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\VB and VBA Program Settings\\" + AppName + "\\", true);
			if (reg == null)
			{
				return;
			}
			reg.DeleteSubKey(Section, false);
			reg.Close();
		}

		/// <summary>
		/// Stored as "True" or "False", the same text bool.TryParse accepts on reading; this
		/// overload returns Value, the others return true.
		/// </summary>
		public static bool SaveSetting(string AppName, string Section, string Key, bool Value)
		{
			SaveSetting(AppName, Section, Key, Value.ToString());
			return Value;
		}

		/// <summary>
		/// A null Value throws NullReferenceException at ToString.
		/// </summary>
		public static bool SaveSetting(string AppName, string Section, string Key, object Value)
		{
			SaveSetting(AppName, Section, Key, Value.ToString());
			return true;
		}

		public static bool SaveSetting(string AppName, string Section, string Key, System.Windows.Controls.ComboBox tbx)
		{
			SaveSetting(AppName, Section, Key, tbx.SelectedIndex.ToString());
			return true;
		}

		public static bool SaveSetting(string AppName, string Section, string Key, System.Windows.Controls.TextBox tbx)
		{
			SaveSetting(AppName, Section, Key, tbx.Text);
			return true;
		}

		/// <summary>
		/// All other SaveSetting overloads end here; CreateSubKey builds any missing parent keys,
		/// and SetValue with a string stores a plain string value.
		/// </summary>
		public static bool SaveSetting(string AppName, string Section, string Key, string Value)
		{
			Microsoft.Win32.RegistryKey reg;

			reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\VB and VBA Program Settings\\" + AppName + "\\" + Section, true);
			if (reg == null)
			{
				reg = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\VB and VBA Program Settings\\" + AppName + "\\" + Section);
			}
			reg.SetValue(Key, Value);
			reg.Close();
			return true;
		}

		/// <summary>
		/// Seconds since midnight with millisecond fraction: at 01:02:03.500 this gives 3600 + 120
		/// + 3 + 0.5 = 3723.5.
		/// </summary>
		public static float Timer()
		{
			return (float)(DateTime.Now.Hour * 60 * 60 + DateTime.Now.Minute * 60 + DateTime.Now.Second + DateTime.Now.Millisecond / (double)1000);
		}

		public static string Space(int Len)
		{
			return new string(' ', Len);
		}

		/// <summary>
		/// Substring throws ArgumentOutOfRangeException when Len exceeds the string length; Right
		/// behaves the same way.
		/// </summary>
		public static string Left(string s, int Len)
		{
			return s.Substring(0, Len);
		}

		public static string Right(string s, int Len)
		{
			return s.Substring(s.Length - Len);
		}

		public static void Debug_Assert(bool Condition, string Bilgi)
		{
			Debug.Assert(Condition, Bilgi);
		}
		public static void Debug_Assert(bool Condition)
		{
			Debug.Assert(Condition);
		}

		/// <summary>
		/// Debug.Print is compiled in only for DEBUG builds; the appended "_" makes trailing spaces
		/// and empty messages visible in the output.
		/// </summary>
		public static void Debug_Print(object Message)
		{
			Debug.Print(Message + "_");
		}

		/// <summary>
		/// Each argument prints on its own line; a null item prints as just "_".
		/// </summary>
		public static void Debug_Print(params object[] Message)
		{
			foreach (var item in Message)
			{
				Debug.Print(item + "_");
			}
		}
	}
}
