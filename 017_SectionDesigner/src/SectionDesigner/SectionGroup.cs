using System.Linq;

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
        /// Makes the group the parent of each of its sections.
        /// </summary>
        public void Update()
        {
            foreach (var section in Sections ?? new AnalysisSection[0])
                section.parentgroup = this;
        }

    }
}
