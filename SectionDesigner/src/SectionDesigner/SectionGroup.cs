using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SectionDesigner
{
    /// <summary>
    /// Named group of analysis sections. The array is stored and returned by reference, not copied.
    /// </summary>
    public class SectionGroup
    {


        private AnalysisSection[] sections;
        private string name;
        private string title;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        public AnalysisSection[] Sections
        {
            get
            {
                return sections;
            }
            set
            {
                sections = value;
            }
        }

        /// <summary>
        /// Lists show the group by its title, so a group with no Title returns null here.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// The group's name (Name).
        /// </summary>
        public string GroupName { get => Name; set => Name = value; }

        /// <summary>
        /// Puts the section at the end of the group.
        /// </summary>
        public void AddSection(AnalysisSection section)
        {
            Sections = (Sections ?? new AnalysisSection[0]).Concat(new[] { section }).ToArray();
        }

        /// <summary>
        /// Orders section names by size: the numbers in the names are compared as numbers, the
        /// rest as text, so IPE 80 comes before IPE 100 and L 100x8 before L 100x10.
        /// </summary>
        public static readonly IComparer<string> NameBySize = Comparer<string>.Create((a, b) =>
        {
            var x = Regex.Split(a ?? "", @"(\d+(?:\.\d+)?)");
            var y = Regex.Split(b ?? "", @"(\d+(?:\.\d+)?)");
            for (int i = 0; i < x.Length && i < y.Length; i++)
            {
                int c = i % 2 == 1 ? double.Parse(x[i], System.Globalization.CultureInfo.InvariantCulture).CompareTo(double.Parse(y[i], System.Globalization.CultureInfo.InvariantCulture))
                                   : string.CompareOrdinal(x[i], y[i]);
                if (c != 0) return c;
            }
            return x.Length.CompareTo(y.Length);
        });

        /// <summary>
        /// Makes the group the parent of each of its sections.
        /// </summary>
        public void Update()
        {
            foreach (var section in Sections ?? new AnalysisSection[0])
                section.parentgroup = this;
        }

    }
}
