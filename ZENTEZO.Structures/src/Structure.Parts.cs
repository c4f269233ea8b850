using System.Linq;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures
{
    // Members the tools (identical parts, clash check, copies) use.
    /// <summary>
    /// The kind of model: the program's own, or one read from a Lantavia scaffold file.
    /// </summary>
    public enum STModelManagerType
    {
        ZENTEZO,
        LANTAVIA_V2,
    }

    public partial class Structure
    {
        /// <summary>
        /// A model read from a Lantavia file is of that kind.
        /// </summary>
        public STModelManagerType ActiveModelType => string.IsNullOrEmpty(LANTAVIAFile) ? STModelManagerType.ZENTEZO : STModelManagerType.LANTAVIA_V2;

        /// <summary>
        /// The links between the model's objects and the finite-element model made from it.
        /// </summary>
        public FeStructures.StructureFeLinkData StructureFeLink { get; set; }

        /// <summary>
        /// Set while the copier makes elements (in parallel for large copies).
        /// </summary>
        public bool IsParalelCreateMode { get; set; }

        /// <summary>
        /// The drawable parts of the project: its elements, then the parts of its connections.
        /// </summary>
        public IDrawingPart[] GetProjectParts()
        {
            return structureElements.Cast<IDrawingPart>()
                .Concat(Connections.SelectMany(d => d.JointParts))
                .ToArray();
        }

        /// <summary>
        /// The parts tested by the tools (GetProjectParts).
        /// </summary>
        public IDrawingPart[] GetParts()
        {
            return GetProjectParts();
        }

        /// <summary>
        /// The parts whose namings are saved with the model (GetProjectParts).
        /// </summary>
        public IDrawingPart[] ValuableParts => GetProjectParts();

        /// <summary>
        /// The assemblies read with the model.
        /// </summary>
        public DrawingAssemblyList Assemblies { get; } = new DrawingAssemblyList();
    }
}
