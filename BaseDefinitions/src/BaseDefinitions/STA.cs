using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace STA
{
    /// <summary>
    /// Where the program keeps its saved settings: lines stored in the user's registry under
    /// Software\key, and text files.
    /// </summary>
    public static class HelperFunctions
    {
        /// <summary>
        /// The lines saved under Software\key as the named value; none when nothing is saved.
        /// </summary>
        public static string[] GetRegister(string key, string name)
        {
            using (var k = Registry.CurrentUser.OpenSubKey(@"Software\" + key))
                return k?.GetValue(name) as string[] ?? new string[0];
        }

        public static class SerializeText
        {
            /// <summary>
            /// The lines of a settings text file.
            /// </summary>
            public static List<string> Deserialize(string filename)
            {
                return File.ReadAllLines(filename).ToList();
            }
        }
    }

    public static class SaConstants
    {
        /// <summary>
        /// The default settings file of the given extension, beside the program.
        /// </summary>
        public static string GetDefaultFile(string extension)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Default" + extension);
        }
    }
}
