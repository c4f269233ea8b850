using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;

namespace ZENTEZO.Structures.Saving
{
    /// <summary>
    /// Reads the values older files wrote in their own form.
    /// </summary>
    public static class ObsoleteStringDataReader
    {
        /// <summary>
        /// Existence flags written as numbers: any non-zero value is 1.
        /// </summary>
        public static byte[] ReadExistanceClauses(IEnumerable<string> values)
        {
            return values.Select(v => (byte)(StringDataReader.ReadInt(v) != 0 ? 1 : 0)).ToArray();
        }

        /// <summary>
        /// Access directions written as numbers, read back as their text.
        /// </summary>
        public static string[] ReadScrewedAccessDirections(IEnumerable<int> values)
        {
            return values.Select(v => v.ToString()).ToArray();
        }

        public static string[] ReadWeldedAccessDirections(IEnumerable<int> values)
        {
            return values.Select(v => v.ToString()).ToArray();
        }

        /// <summary>
        /// The group setter information from its three number triples (sections, materials,
        /// orientations).
        /// </summary>
        public static GroupSetterInformation cnv_gsao(int[] sections, int[] materials, int[] orientations)
        {
            return new GroupSetterInformation { Sections = sections, Materials = materials, Orientations = orientations };
        }
    }
}
