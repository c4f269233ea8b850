using System;
using System.IO;
using SectionDesigner;

namespace ZENTEZO.Structures.DataBases
{
    public partial class SectionDataBase
    {
        /// <summary>
        /// Reads the catalogue of each section type from its text (SectionDataBase/&lt;type&gt;.txt
        /// beside the program, one section a row, numbers with a decimal point whatever the
        /// user's culture); a type without a text has no sections.
        /// </summary>
        private static void loadcoldforms()
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SectionDataBase");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                foreach (ArcelorSectionType tip in Enum.GetValues(typeof(ArcelorSectionType)))
                {
                    var file = Path.Combine(folder, tip + ".txt");
                    if (File.Exists(file))
                        readgeneral(File.ReadAllText(file), tip);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }

    /// <summary>
    /// The application's settings for the section lists.
    /// </summary>
    public class StructureAppSettings
    {
        public static StructureAppSettings Instance { get; } = new StructureAppSettings();

        /// <summary>
        /// Whether the structure's section filter (else the general one) shows the group.
        /// </summary>
        public bool MaterialFilter(Structure structure, SectionGroup group)
        {
            return (structure?.SectionFilter ?? Structure.GeneralSectionFilter).IsVisibleSectionGroup(group);
        }

        public bool MaterialFilter(Structure structure, AnalysisSection section)
        {
            return (structure?.SectionFilter ?? Structure.GeneralSectionFilter).IsVisibleSection(section);
        }
    }
}
