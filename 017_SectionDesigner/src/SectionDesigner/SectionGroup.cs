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

    }
}
