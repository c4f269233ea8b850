namespace ZENTEZO.Structures.Connections
{
    // Members the connections use when they describe their creation parameters.
    public partial class ConnectionCreaterParameterBase
    {
        /// <summary>
        /// How often the user must answer a parameter.
        /// </summary>
        public enum Condition
        {
            RequiredOnce,
        }
    }

    /// <summary>
    /// A parameter answered by selecting elements of the model.
    /// </summary>
    public class ConnectionCreaterParameterElement : ConnectionCreaterParameterBase
    {
        public ConnectionCreaterParameterElement(string name, string info, string elementtypename, string header, Condition condition)
        {
            Name = name;
            Info = info;
            ElementTypeName = elementtypename;
            Header = header;
            Requirement = condition;
        }

        public string Name { get; }
        public string Info { get; }
        public string ElementTypeName { get; }
        public string Header { get; }
        public Condition Requirement { get; }

        /// <summary>
        /// Kind of element the user selects.
        /// </summary>
        public ConAttachedElementType Type { get; set; }

        /// <summary>
        /// The elements the user selected.
        /// </summary>
        public StructureElements.StructureElement[] SelectedElements { get; set; } = new StructureElements.StructureElement[0];

        public enum ConAttachedElementType
        {
            Frame,
        }
    }
}
