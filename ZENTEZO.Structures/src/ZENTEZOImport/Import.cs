using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZENTEZO.Structures.ZENTEZOImport
{
    /// <summary>
    /// Reads the comma-separated records of a building file.
    /// </summary>
    internal static class Import
    {
        /// <summary>
        /// The values of the next non-empty line, split at the commas and trimmed.
        /// </summary>
        internal static IEnumerable<string> ReadLineCsi(StreamReader reader)
        {
            string line;
            do
            {
                line = reader.ReadLine() ?? throw new EndOfStreamException();
            }
            while (line.Trim().Length == 0);
            return line.Split(',').Select(d => d.Trim());
        }

        /// <summary>
        /// Reads the next record and checks its value count: newcount in the newer (v14) layout,
        /// oldcount in the older one.
        /// </summary>
        internal static string[] ReaLineCsiWithValueCheck(StreamReader reader, int newcount, int oldcount, bool isv14)
        {
            var values = ReadLineCsi(reader).ToArray();
            int expected = isv14 ? newcount : oldcount;
            if (values.Length != expected)
                throw new InvalidDataException("A building file record has " + values.Length + " values where " + expected + " are expected.");
            return values;
        }
    }
}
