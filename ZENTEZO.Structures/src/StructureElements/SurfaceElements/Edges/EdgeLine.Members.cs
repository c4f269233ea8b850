using System;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    // EdgeLine.Repeat.cs's member that EdgeLine.cs (the fuller copy, built) lacks.
    public partial class EdgeLine
    {
        internal override Edge CreateCopy()
        {
            return new EdgeLine(StartLocation, EndLocation);
        }
    }

    /// <summary>
    /// Marks an edge's value shown in its editor under the given name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ZENTEZODisplayableAttribute : Attribute
    {
        public ZENTEZODisplayableAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

