using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace STA
{
    /// <summary>
    /// Where the program keeps the user's saved default settings.
    /// </summary>
    public static class HelperFunctions
    {
        /// <summary>
        /// The lines saved for the current user under Software\key, value name; none when nothing
        /// is saved there.
        /// </summary>
        public static string[] GetRegister(string key, string name)
        {
            using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\" + key))
                return k?.GetValue(name) as string[] ?? new string[0];
        }

        public static class SerializeText
        {
            /// <summary>
            /// The lines of a settings file.
            /// </summary>
            public static List<string> Deserialize(string path) => File.ReadAllLines(path).ToList();
        }
    }

    public static class SaConstants
    {
        /// <summary>
        /// The default settings file with the given extension, in the user's application data.
        /// </summary>
        public static string GetDefaultFile(string uzanti) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), BaseDefinitions.MainData.RegSaveStaSteel, "Default" + uzanti);
    }
}
