using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public abstract partial class Cut
    {
        /// <summary>
        /// The detail (connection) the cut was made for.
        /// </summary>
        public DetailBase ParentDetail { get; set; }
    }

    public abstract partial class CutSolid
    {
        /// <summary>
        /// Pairs of (cutting member, cut member) and the elements the cut touches.
        /// </summary>
        internal readonly List<KeyValuePair<Frame, Frame>> cuttedframes = new List<KeyValuePair<Frame, Frame>>();

        internal readonly List<StructureElement> connectedelements = new List<StructureElement>();

        /// <summary>
        /// Records that the cutting member cuts the main member.
        /// </summary>
        protected void CutFrame(Frame cutting, Frame main)
        {
            var pair = new KeyValuePair<Frame, Frame>(cutting, main);
            if (!cuttedframes.Contains(pair))
                cuttedframes.Add(pair);
        }

        protected void AddConnectedElement(StructureElement element)
        {
            if (element != null && !connectedelements.Contains(element))
                connectedelements.Add(element);
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public abstract partial class Cut
    {
        /// <summary>
        /// Gives a copy of the cut the values every cut has.
        /// </summary>
        /// <summary>
        /// Cuts the member's end with the plane (a frame end cut of the cut's joint); the end cut
        /// the joint made at that end before gives way to it (no plane: the end stays whole).
        /// </summary>
        protected void SetFrameEndCut(Frame frame, PlaneD? plane, bool isstart)
        {
            frame.RemoveCut(frame.Cuts.OfType<CutFrameEndGeneral>().Where(c => c.cutedDetail == ParentConnection && c.IsFrameStart == isstart).ToArray());
            if (plane != null)
                new CutFrameEndGeneral(frame, plane, isstart) { cutedDetail = ParentConnection }.Create();
        }

        /// <summary>
        /// The plane of the main member's face the sub member's end comes to: square to the sub's
        /// way in, the main section's half extent that way off its axis, ofset further off; none
        /// when the sub runs along the main.
        /// </summary>
        protected static PlaneD? FrameFacePlane(Frame main, Frame sub, bool isstart, double ofset)
        {
            var x = main.DirectionX.Normalize();
            var end = isstart ? sub.DrawStart : sub.DrawEnd;
            var way = isstart ? sub.DrawEnd - sub.DrawStart : sub.DrawStart - sub.DrawEnd;
            if (way.IsColinearTo(x))
                return null;
            var n = (way - x * x.Dot(way)).Normalize();
            var bound = main.Section.GetBound();
            var face = System.Math.Abs(n.Dot(main.DirectionY.Normalize())) * bound.Width / 2 + System.Math.Abs(n.Dot(main.DirectionZ.Normalize())) * bound.Height / 2;
            return new PlaneD(main.DrawStart + x * x.Dot(end - main.DrawStart) + n * (face + ofset), n);
        }

        /// <summary>
        /// The plane of the plate's face on the member's side (its mid plane when not atface),
        /// square to the plate, ofset further on; none for a plate along the member (it closes no
        /// end) or not laid out yet (no normal, as the pipe bases' offset plates).
        /// </summary>
        protected static PlaneD? PlateFacePlane(ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate plate, Frame frame, bool isstart, bool atface, double ofset)
        {
            if (plate.Normal.Length == 0 || System.Math.Abs(plate.Normal.Dot(frame.DirectionX)) < 1e-9 * plate.Normal.Length * frame.DirectionX.Length)
                return null;
            var normal = plate.Normal.Normalize();
            var side = normal.Dot((isstart ? frame.DrawEnd : frame.DrawStart) - plate.Position) < 0 ? -normal : normal;
            return new PlaneD(plate.Position + side * ((atface ? plate.Thickness / 2.0 : 0) + ofset), side);
        }

        protected void CopyBaseValuesToCopyParts(Cut copy)
        {
            copy.ParentDetail = ParentDetail;
            copy.cutedDetail = cutedDetail;
            copy.Ofset1 = Ofset1;
            copy.Ofset2 = Ofset2;
            copy.Ofset3 = Ofset3;
        }
    }

    public partial class CutFrameEndPlane
    {
        /// <summary>
        /// The new plane takes effect when the parent cut is next updated.
        /// </summary>
        void Modify()
        {
        }
    }

    /// <summary>
    /// A sample connection holding one connection element, to show the element on its own.
    /// </summary>
    public class BasicSampleConnection<T> : DetailBase where T : ConnectionElement
    {
        public BasicSampleConnection(T element)
        {
            AddConnectionElements(element);
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    public partial class CutFrame
    {
        /// <summary>
        /// Plates whose thickness is added to the bound offset.
        /// </summary>
        public ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate[] BoundCutOfsetPlates { get; internal set; } = new ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate[0];
    }

    public partial class CutMain
    {
        /// <summary>
        /// The connection element of the bound (its first element when that is one).
        /// </summary>
        internal ConnectionElement element => MainElement?.FirstOrDefault() as ConnectionElement;
    }

    /// <summary>
    /// An element that makes its own copy.
    /// </summary>
    public interface ICopyeable
    {
        ZENTEZO.Structures.Models.IContainModel CreateCopy();
    }
}
