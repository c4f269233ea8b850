using ZENTEZO.Structures.Tools;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Selections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures
{
    // The model's contents (elements, groups, connections, selection groups) that Structure's
    // methods work on, and the steel member list of the quantity take-off.
    public partial class Structure
    {
        List<StructureElement> structureElements = new List<StructureElement>();

        List<StructureGroup> structureGroups = new List<StructureGroup>();

        List<SelectionGroup> selectionGroups = new List<SelectionGroup>();

        /// <summary>
        /// The connections (details) of the model.
        /// </summary>
        public List<DetailBase> Connections { get; } = new List<DetailBase>();

        /// <summary>
        /// Next id given by AssingId / ResetAllId.
        /// </summary>
        int currentid;

        /// <summary>
        /// The elements of the model; members added here belong to the model.
        /// </summary>
        public List<StructureElement> Frames => structureElements;

        public List<StructureElement> Elements => structureElements;

        /// <summary>
        /// The connections as an array (used by the quantity take-off).
        /// </summary>
        public DetailBase[] BuildingConnections => Connections.ToArray();

        /// <summary>
        /// Elements and groups that are selected.
        /// </summary>
        public StructureBaseElement[] AllSelectedStructureElement =>
            structureElements.Where(e => e.Selected).Cast<StructureBaseElement>().ToArray();

        /// <summary>
        /// Set while the structure is a scratch one (copying, samples): elements are made without
        /// being registered for display and updates.
        /// </summary>
        public bool IsInactiveCreateMod { get; set; }

        /// <summary>
        /// Density of steel used by the weight take-off, in kg/m³ (volumes in model units are
        /// brought to m³ by LengthScale first).
        /// </summary>
        public double Density { get; set; } = SteelDensity;

        /// <summary>
        /// The density of structural steel (kg/m³), the structures' density unless set.
        /// </summary>
        public const double SteelDensity = 7850;

        /// <summary>
        /// The naming options of the model (listed first by GetAllObjects).
        /// </summary>
        public List<NamingOption> Namings { get; } = new List<NamingOption>();

        /// <summary>
        /// The grids of the model (listed after the namings by GetAllObjects).
        /// </summary>
        internal List<Grid> grids = new List<Grid>();

        /// <summary>
        /// The height levels that nodes without a story are matched against, in search order.
        /// </summary>
        internal List<Level> gridlevel = new List<Level>();

        /// <summary>
        /// Check results of the elements from the last design (cleared with the design data).
        /// </summary>
        internal List<object> structureElementChecks = new List<object>();

        /// <summary>
        /// The background naming run started by Controlnaming_arkaplan: each start runs Controlnaming
        /// on a new background thread.
        /// </summary>
        System.Threading.Thread ptsNaming => new System.Threading.Thread(() => Controlnaming()) { IsBackground = true };

        /// <summary>
        /// Gives every element its own colour back after the design ratios are cleared.
        /// </summary>
        internal void ResetColor1x()
        {
            foreach (var element in structureElements)
            {
                element.ObjectColor = null;
            }
        }

        /// <summary>
        /// The model's elements as the updater walks them.
        /// </summary>
        public StructureElementList StructurElements => new StructureElementList(structureElements);

        /// <summary>
        /// The steel members of the model, each with its design type, for the quantity take-off.
        /// </summary>
        public SteelFrameInfo[] GetSteelFrames()
        {
            return structureElements.OfType<Frame>()
                .Where(f => f.FrameMaterial is FrameSteelMaterial)
                .Select(f => new SteelFrameInfo(f))
                .ToArray();
        }

        /// <summary>
        /// The model's members and the connection parts on their centre lines.
        /// </summary>
        public StructureGeometricMap GeometricMap => new StructureGeometricMap(this);
    }

    /// <summary>
    /// One steel member in the take-off: the member and its design type.
    /// </summary>
    public class SteelFrameInfo
    {
        public Frame frame;

        public FrameDesingTyper designtype;

        public SteelFrameInfo(Frame frame)
        {
            this.frame = frame;
            designtype = frame.DesingTyper;
        }

        /// <summary>
        /// Length of the member: its real (3D) length between its drawn end points.
        /// </summary>
        public double CalculateLength(object option, DimmensionalDecisionType type)
        {
            return frame.Length;
        }
    }

    /// <summary>
    /// A view of the model's elements.
    /// </summary>
    public class StructureElementList
    {
        public StructureElementList(IEnumerable<StructureElement> elements)
        {
            items = elements.Cast<StructureBaseElement>().ToList();
        }

        public List<StructureBaseElement> items { get; }
    }
}
