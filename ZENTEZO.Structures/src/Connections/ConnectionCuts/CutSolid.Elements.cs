using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Models;

// Members the element cuts (PlaneSolidCut, RodHoleCut) use: the elements they join, their kind
// and texts, the cutting element's model, and the frames' lists of the cuts made on them.
namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Kinds of the element cuts.
    /// </summary>
    public enum ConnectionElementTpye
    {
        PlaneSolidCut,
        RodOpening,
    }

    public abstract partial class CutSolid
    {
        /// <summary>
        /// The elements the cut joins: the cut one first, the cutting one second.
        /// </summary>
        public IContainModel[] ImplementElements { get; }

        protected CutSolid(IContainModel[] implementelements) : this()
        {
            ImplementElements = implementelements;
        }

        public ConnectionElementTpye ConnectionElementType { get; set; }

        public string DisplayText { get; set; }

        public bool IsEditable { get; set; }

        public bool IsVisible { get; set; } = true;

        public bool IsPrintable { get; set; } = true;

        /// <summary>
        /// Making the cut makes it on the elements it joins.
        /// </summary>
        protected override void CreateInner()
        {
            AddCutToConnectedElements();
        }

        /// <summary>
        /// The model of the cutting element.
        /// </summary>
        protected Model GetModel(ModelSolidOption option)
        {
            return ImplementElements[1].GetModel();
        }
    }

    /// <summary>
    /// The shape of a plane model cut.
    /// </summary>
    public class PlaneSolidCutshape : SolidCutShape
    {
        public PlaneSolidCutshape() : base(new List<SolidCutItem>())
        {
        }

        public bool IsVisible { get; set; }
    }

    /// <summary>
    /// The shape of a rod's hole: the holes of the holed frame.
    /// </summary>
    public class RodHoleCutShape : SolidCutShape
    {
        public RodHoleCutShape() : base(new List<SolidCutItem>())
        {
        }

        public bool IsPrintable { get; set; }

        public bool IsVisible { get; set; }

        public Vector3d[] hole;
    }

    /// <summary>
    /// A frame's cuts of one kind: a cut added is made on the frame.
    /// </summary>
    public class FrameCutList : List<Cut>
    {
        private readonly StructureElements.Frames.Frame frame;

        public FrameCutList(StructureElements.Frames.Frame frame)
        {
            this.frame = frame;
        }

        public new void Add(Cut cut)
        {
            base.Add(cut);
            frame?.AddCut(cut);
        }
    }
}

namespace ZENTEZO.Structures.Models
{
    public abstract partial class Model
    {
        /// <summary>
        /// The model's solid.
        /// </summary>
        public Solid GetOuterSolid()
        {
            return getsolid(new ModelSolidOption());
        }

        /// <summary>
        /// The hollow inside the model's outer solid (none for a solid model).
        /// </summary>
        public virtual Solid GetInnerSolid() => new Solid(new SolidFace[0]);

        /// <summary>
        /// The cap plates closing the model's ends (none for a model without them).
        /// </summary>
        public virtual Solid GetCapSolid() => new Solid(new SolidFace[0]);
    }

    public partial class FrameModel
    {
        /// <summary>
        /// The hollows of the member's section (a pipe's or tube's inside), swept as its outer
        /// solid is, from its start to its end.
        /// </summary>
        public override Solid GetInnerSolid()
        {
            var start = GetStartGraphicPoint();
            return Frame.CreateSectionSolid(start, start.DistanceTo(GetEndGraphicPoint()), true) ?? base.GetInnerSolid();
        }

        /// <summary>
        /// The cap plates of the member's details (PartPlate.IsCap) that close its ends.
        /// </summary>
        public override Solid GetCapSolid() => Solid.CombineAll(Frame.StructureElementDetails.SelectMany(d => d.JointParts)
            .OfType<Connections.ConnectionParts.BaseParts.PartPlate>().Where(p => p.IsCap).Select(p => p.GetModel()?.GetOuterSolid()).ToArray());
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        /// <summary>
        /// The plane model cuts and rod holes made on the frame, and the rod holes of the frames
        /// it passes through.
        /// </summary>
        public FrameCutList CutByPlaneModel => cutbyplanemodel ??= new FrameCutList(this);

        public FrameCutList CutByFrameHole => cutbyframehole ??= new FrameCutList(this);

        public List<Cut> IntersectedByFrames { get; } = new List<Cut>();

        private FrameCutList cutbyplanemodel, cutbyframehole;

        /// <summary>
        /// Where the rods holing the frame cross its axis.
        /// </summary>
        public Vector3d[] HoleLocalAbsolute => CutByFrameHole.OfType<RodHoleCut>().Select(x => x.ImplementElements[1]).OfType<Frame>()
            .Select(rod => Vector3d.FindIntersectionForLines(DrawStart, DrawEnd, rod.DrawStart, rod.DrawEnd)).Where(x => x != null).Select(x => x.Value).ToArray();
    }
}
