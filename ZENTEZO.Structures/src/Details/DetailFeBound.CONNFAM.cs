using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Structures.Details
{
    // Members the connections use to list their editable values and their links.
    public partial class DetailFeBound
    {
        public DetailFeBound()
        {
        }

        /// <summary>
        /// A link of the given kind between the given elements.
        /// </summary>
        public DetailFeBound(string linktype, params object[] elements)
        {
            LinkType = linktype;
            Elements = elements;
        }

        public string LinkType { get; set; }

        public object[] Elements { get; set; }

        public FeedBackValueType FeedBackValueType { get; set; }

        public string Header { get; set; }

        public EditorType EditorType { get; set; }
    }
}
