using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

// Members the multi-frame cuts (CutMultiFrames, CutMultiFramesSolid, SolidCutMultiFrames) use on
// the cuts, their cut elements, the frames and the details.
namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public abstract partial class Cut
    {
        /// <summary>
        /// The drawing entities of the cut (CreateCutEntities), none until made.
        /// </summary>
        public Entity[] ConnectionCuts { get; set; }

        public bool BelongsToTecket { get; set; }

        /// <summary>
        /// The frames of the cut's cut frames take the solid cuts made on them (CutFrame.FrameWeb).
        /// </summary>
        internal virtual void AddCutToConnectedElements()
        {
            foreach (var cutframe in GetCutFrames().Where(x => x.FrameWeb != null))
            {
                cutframe.FrameWeb.Create();
                cutframe.FrameWeb.AddCutToConnectedElements();
            }
        }
    }

    public abstract partial class CutSolid
    {
        /// <summary>
        /// True when the cut takes part in the frame's model.
        /// </summary>
        protected bool ConIfVisibleToFrame(Frame frame)
        {
            return frame != null && IsEnableForFrameGraphicPoints(frame);
        }

        /// <summary>
        /// Raised when a value of the cut changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnProperyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyname = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyname));
        }
    }

    /// <summary>
    /// The default values of the cuts.
    /// </summary>
    public static class CUT_DEFAULTS
    {
        /// <summary>
        /// How far a cut frame is extended past its cut: not at all.
        /// </summary>
        public const float EXTEND = 0;
    }

    /// <summary>
    /// A piece a solid cut takes out.
    /// </summary>
    public abstract class SolidCutItem
    {
        public abstract Solid GetSolid();
    }

    /// <summary>
    /// What lies between two parallel planes (a member's two faces).
    /// </summary>
    public class SolidCutPart : SolidCutItem
    {
        public PlaneD From { get; }
        public PlaneD To { get; }

        public SolidCutPart(PlaneD from, PlaneD to)
        {
            From = from;
            To = to;
        }

        public override Solid GetSolid()
        {
            var depth = (To.Origin - From.Origin).Dot(From.Normal);
            return Solid.CreatePlaneCutSolid(new PlaneD(From.Origin, depth < 0 ? -From.Normal : From.Normal), Math.Abs(depth));
        }
    }

    public partial class SolidCutShape
    {
        public List<SolidCutItem> Items { get; } = new List<SolidCutItem>();

        public SolidCutShape(List<SolidCutItem> items)
        {
            Items = items;
        }

        /// <summary>
        /// The pieces' solids as one, unbounded (the overload with a bounding solid clips them).
        /// </summary>
        public Solid GetSolid(bool isbounded, ModelSolidOption option)
        {
            return Solid.CombineAll(Items.Select(x => x.GetSolid()).ToArray());
        }

        /// <summary>
        /// The pieces' solids within the bounding solid.
        /// </summary>
        public Solid GetSolid(Solid bound, ModelSolidOption option)
        {
            return SolidBoolenear.Intersect(GetSolid(false, option), bound);
        }

        public SolidBrep GetBrep(bool isbounded, ModelSolidOption option)
        {
            return StructureElements.ShapeElementBase.ToBrep(GetSolid(isbounded, option));
        }

        public SolidBrep GetBrep(Solid bound, ModelSolidOption option)
        {
            return StructureElements.ShapeElementBase.ToBrep(GetSolid(bound, option));
        }
    }

    public static class CutExtensions
    {
        /// <summary>
        /// The action on each item; none for no items.
        /// </summary>
        public static void forEach<T>(this T[] items, Action<T> action)
        {
            foreach (var item in items ?? new T[0])
                action(item);
        }

        /// <summary>
        /// The entity's drawing buffers made again.
        /// </summary>
        public static void Update(this Entity entity)
        {
            entity.UpdateBufer(entity);
        }

        /// <summary>
        /// A plane is a value: its copy is itself.
        /// </summary>
        public static PlaneD CreateCopy(this PlaneD plane)
        {
            return plane;
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    /// <summary>
    /// A plane of a cut element (null until given).
    /// </summary>
    public class CutElementPlane
    {
        public PlaneD? Plane { get; set; }
    }

    public abstract partial class CutElement
    {
        /// <summary>
        /// The element the cut element stands for.
        /// </summary>
        public IContainModel CuttedElement => GetElement();

        public Cut BelongsToCut { get => ParentCut; set => ParentCut = value; }

        public bool BelongsToTecket { get; set; }

        public CutElementPlane InitialPlane { get; set; } = new CutElementPlane();

        public CutElementPlane FinalPlane { get; set; } = new CutElementPlane();

        public CutElementPlane PlaneCorrection { get; set; }
    }

    public partial class CutFrame
    {
        private ZENTEZO.DocumentObjects.RelatedPointRef initiallinestart, initiallineend;

        /// <summary>
        /// The frame's start and end.
        /// </summary>
        public ZENTEZO.DocumentObjects.RelatedPointRef InitialLineStart { get => initiallinestart ??= new ZENTEZO.DocumentObjects.RelatedPointRef(this, nameof(InitialLineStart)); set => initiallinestart = value; }

        public ZENTEZO.DocumentObjects.RelatedPointRef InitialLineEnd { get => initiallineend ??= new ZENTEZO.DocumentObjects.RelatedPointRef(this, nameof(InitialLineEnd)); set => initiallineend = value; }

        /// <summary>
        /// The frame's end nearest the cut, where given.
        /// </summary>
        public ZENTEZO.DocumentObjects.RelatedPointRef ClosestInitialLineStart { get; set; }

        public ZENTEZO.DocumentObjects.RelatedPointRef ClosestInitialLineEnd { get; set; }

        public Vector3d ClosestInitialLineStartOrEnd => (ClosestInitialLineStart ?? ClosestInitialLineEnd ?? InitialLineStart).Point;

        /// <summary>
        /// The frame's end cut is the cut frame's own: its extension is its total end offset.
        /// </summary>
        public CutFrame EndCut => this;

        public float Extend => GetTotalEndCutOfset();

        public void SetParentCut(Cut cut)
        {
            ParentCut = cut;
        }

        /// <summary>
        /// The solid cut of the frame against the other frames of a multi-frame cut.
        /// </summary>
        public SolidCutMultiFrames FrameWeb { get; set; }
    }

    public partial class CutMain
    {
        private ZENTEZO.DocumentObjects.RelatedPointRef linestart, lineend;

        /// <summary>
        /// The main element's start and end.
        /// </summary>
        public ZENTEZO.DocumentObjects.RelatedPointRef LineStart { get => linestart ??= new ZENTEZO.DocumentObjects.RelatedPointRef(this, nameof(LineStart)); set => linestart = value; }

        public ZENTEZO.DocumentObjects.RelatedPointRef LineEnd { get => lineend ??= new ZENTEZO.DocumentObjects.RelatedPointRef(this, nameof(LineEnd)); set => lineend = value; }
    }
}

namespace ZENTEZO.DocumentObjects
{
    /// <summary>
    /// A point of a cut element's frame named by the cut element's member holding it: the frame's
    /// end for a name ending in "End", its start otherwise.
    /// </summary>
    public class RelatedPointRef
    {
        private readonly ZENTEZO.Structures.Connections.ConnectionCuts.CutElements.CutElement owner;
        private readonly string name;

        public RelatedPointRef(ZENTEZO.Structures.Connections.ConnectionCuts.CutElements.CutElement owner, string name)
        {
            this.owner = owner;
            this.name = name;
        }

        public Vector3d Point
        {
            get
            {
                var frame = (Frame)owner.GetElement();
                return name.EndsWith("End") ? frame.DrawEnd : frame.DrawStart;
            }
        }
    }
}

namespace ZENTEZO.Structures
{
    public static class ObjectCloner
    {
        /// <summary>
        /// A copy of each cut element, its values shared.
        /// </summary>
        public static T[] CloneManual<T>(T[] items) where T : Connections.ConnectionCuts.CutElements.CutElement
        {
            return items?.Select(x => (T)x.CopyMemberWise()).ToArray();
        }
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class Frame
    {
        /// <summary>
        /// The frame's faces across its depth (along DirectionZ, half the section's height off its
        /// axis, first below, last above) and its mid plane between them.
        /// </summary>
        public (PlaneD, PlaneD, PlaneD) ElementPlaneData
        {
            get
            {
                var z = DirectionZ;
                var half = Section.GetBound().Height / 2;
                return (new PlaneD(DrawStart - z * half, z), new PlaneD(DrawStart, z), new PlaneD(DrawStart + z * half, z));
            }
        }

        /// <summary>
        /// The frame's model without its cuts.
        /// </summary>
        public Solid GetBoundingShape()
        {
            return GetModel().getsolid(new ModelSolidOption());
        }
    }
}

namespace ZENTEZO.Structures.Connections
{
    public partial class DetailBase
    {
        /// <summary>
        /// A cut made by another of the detail's elements: the detail holds it.
        /// </summary>
        public void AddBuildInChild(ConnectionCuts.Cut child)
        {
            child.ParentDetail = this;
            AddConnectionElementsInner(child);
        }
    }
}

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Directions the weld direction finders read from a member.
    public partial class Frame
    {
        /// <summary>
        /// The section's x (across the flanges) and y (along the web) axes on the member.
        /// </summary>
        public Vector3d GetXDirection() => DirectionY;

        public Vector3d GetYDirection() => DirectionZ;

        public Vector3d GetWebDirection() => DirectionZ;

        /// <summary>
        /// The rectangle bounding the section at the member's start (its corners round it from
        /// the -x -y one: its first edge along the section's x, its second along its y), its
        /// centre and its normal (along the member); false without a section.
        /// </summary>
        public bool GetBoundingBoxInformation(out Connections.Truses.Rectangle rectangle, out Vector3d pos, out Vector3d nor)
        {
            pos = DrawStart;
            nor = DirectionX;
            rectangle = null;
            if (Section == null)
                return false;
            var bound = Section.GetBound();
            Vector3d x = DirectionY * (bound.Width / 2), y = DirectionZ * (bound.Height / 2);
            rectangle = new Connections.Truses.Rectangle { Width = bound.Width, Corners = new[] { pos - x - y, pos + x - y, pos + x + y, pos - x + y } };
            return true;
        }
    }
}

namespace SectionDesigner
{
    public abstract partial class GeometricSection
    {
        /// <summary>
        /// The flanges' edges run along the section's x axis.
        /// </summary>
        public Vector3d GetFlangeEdgeDirection() => new Vector3d(1, 0, 0);
    }
}
