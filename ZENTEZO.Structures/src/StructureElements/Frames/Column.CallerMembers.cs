namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of Column set and read under these names.
    public partial class Column
    {
        public float B { get; set; }

        public bool IsScaffold { get; set; }

        /// <summary>
        /// The nodes at the column's foot and head.
        /// </summary>
        public NodeSt GetStartPoint() => new NodeSt { NodeLocation = StartPoint };

        public NodeSt GetEndPoint() => new NodeSt { NodeLocation = EndPoint };
    }
}
