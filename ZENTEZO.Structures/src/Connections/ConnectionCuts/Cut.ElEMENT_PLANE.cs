/*
 * Cuts the ends of frame members (CutFrame entries) where they meet bound elements (Main entries,
 * either frames or plates), and cuts the parent frame's end at CutPlate. Create and update both
 * run setcut. For each cut frame, setendcut gives one candidate plane per bound,
 * findnearestcutinfo keeps the plane nearest the member's middle, and SetFrameEndCut applies it at
 * the chosen end. CutFrame and Main are shared arrays that may be null; every method treats null
 * as empty. BoundFacePlane also writes the CutFrame's closest-line fields before it calls
 * CutElement.CalculateCut, so those values stay changed afterwards.
 */
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class CutFrameElementPlane : Cut
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CutFrameElementPlane() : base()
        {

        }
        /// <summary>
        /// Wraps the single frame in a one-element array and passes it on to the array constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CutFrameElementPlane(CutFrame frame, params CutMain[] element) : this(new[] { frame }, element)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CutFrameElementPlane(CutFrame[] frame, params CutMain[] element) : base()
        {
            // Stores the array references exactly as passed. Null is allowed, and later code reads
            // null as no entries.
            CutFrame = frame;
            Main = element;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool AvaibleForUserConnection()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string MenuGroupString()
        {
            return "CUT";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailBase CreateSampleConnection(out bool showelement, out bool showpart)
        {
            showelement = true;
            showpart = true;
            return new BasicSampleConnection<CutFrameElementPlane>(this);
        }
    }
    public partial class CutFrameElementPlane //PROPERTIES
    {
        public CutFrame[] CutFrame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public CutMain[] Main
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override ConnectionElement[] GetDependedElements()
        {
            // A null or empty Main gives an empty array rather than null.
            if (this.Main == null || this.Main.Length == 0) return new ConnectionElement[] { };
            return this.Main.Select(x => x.element).ToArray().reRemove(null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override ConnectionElement[] GetUsedElements()
        {
            List<ConnectionElement> said = new List<ConnectionElement>();
            // eleman    
            if (this.CutFrame != null)
            {
                // Collects each CutFrame's Frame, passes the list through reRemove(null), and
                // keeps only the entries that are ConnectionElements. A null CutFrame array adds
                // nothing, so the result holds only cut members and none of the bound elements.
                said.AddRange(this.CutFrame.Select(x => x.Frame).ToArray().reRemove(null).OfType<ConnectionElement>());
            }
            // ERKEN DURDURMA KONTROLÜ
            if (this.Main == null || this.Main.Length == 0) return said.ToArray();

            return said.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override StructureElement[] GetUsedStructureElements()
        {
            if (this.Main == null || this.Main.Length == 0) return new StructureElement[] { };
            // Gives one entry per bound: the structure-element parent of that bound's element.
            return this.Main.Select(x => x.element.GetStructureElementParent()).ToArray().reRemove(null);
        }
    }
    public partial class CutFrameElementPlane //Methods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInner()
        {
            // Create and update both go through setcut, so each one recomputes every end cut from
            // the current arrays.
            this.setcut();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Entity[] CreateCutEntities()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateInner()
        {
            this.setcut();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setcut()
        {
            // Each cut member's end is cut at the nearest of the elements it meets.
            foreach (var ctframe in CutFrame ?? new CutFrame[0])
            {
                // A null Main gives no candidate planes; findnearestcutinfo then returns null and
                // this frame gets no end cut from the bounds.
                var mains = Main ?? new CutMain[0];
                // isstarts is filled through the out argument inside the Select lambda. ToArray
                // runs the lambda at once, so isstarts is complete before findnearestcutinfo reads
                // it.
                var isstarts = new bool[mains.Length];
                var planes = mains.Select((m, i) => setendcut(ctframe, m, out isstarts[i])).ToArray();
                var nearest = findnearestcutinfo(ctframe, planes, isstarts, out var isstart);
                // Null means no bound produced a plane, so SetFrameEndCut is not called for this
                // frame.
                if (nearest != null)
                    SetFrameEndCut(ctframe.Frame, nearest.Plane.Value, isstart);
            }
            // The member's end nearest the plate is cut square to the plate, on the member's side of
            // it: at the plate's face when OfsetByPlate (else at its mid plane), CutOfset further on.
            if (!(ParentElement is Frame frame) || CutPlate == null) return;
            // The end nearer the plate's position is chosen; when both distances are equal,
            // DrawStart is cut.
            var atstart = CutPlate.Position.DistanceTo(frame.DrawStart) <= CutPlate.Position.DistanceTo(frame.DrawEnd);
            SetFrameEndCut(frame, PlateFacePlane(CutPlate, frame, atstart, OfsetByPlate, CutOfset), atstart);
        }
        /// <summary>
        /// Of the planes found, the one that takes most of the member (nearest its middle).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CutFrameEndPlane findnearestcutinfo(CutFrame ctfrm, CutFrameEndPlane[] planes, bool[] isstartarray, out bool isstart)
        {
            isstart = false;
            // The midpoint of the drawn ends. For example, DrawStart (0,0,0) and DrawEnd (6,0,0)
            // give (3,0,0).
            var mid = (ctfrm.Frame.DrawStart + ctfrm.Frame.DrawEnd) * 0.5;
            var best = -1;
            // Null entries and null planes are skipped. Abs makes the side of the plane
            // irrelevant: a plane 1 from the middle beats a plane 2.5 away. On a tie the earlier
            // index is kept.
            for (int i = 0; i < planes.Length; i++)
                if (planes[i]?.Plane != null && (best < 0 || System.Math.Abs(planes[i].Plane.Value.Distance(mid)) < System.Math.Abs(planes[best].Plane.Value.Distance(mid))))
                    best = i;
            if (best < 0)
                return null;
            // The end flag comes from the same index as the chosen plane, so the plane and the end
            // stay paired.
            isstart = isstartarray[best];
            return planes[best];
        }
        /// <summary>
        /// The plane the member's end nearest the bound element stops at: the face of a member's
        /// solid its axis meets (CutElement.CalculateCut; else the face of the member's section
        /// box) or a plate's face, the bound's and the member's end offsets further off; none for
        /// other elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CutFrameEndPlane setendcut(CutFrame ctframe, CutMain man, out bool isstartframe)
        {

            isstartframe = false;
            var frame = ctframe.Frame;
            // The two offsets add up. For example, a bound offset of 5 and an end-cut offset of 10
            // move the plane 15 along its normal.
            var ofset = man.GetTotalBoundOfset() + ctframe.GetTotalEndCutOfset();
            if (man.GetElement() is Frame main)
            {
                // Cuts the end that lies nearer the main member's axis; equal distances pick the
                // start.
                isstartframe = main.DistanceToAxis(frame.DrawStart) <= main.DistanceToAxis(frame.DrawEnd);
                // Tries the face that CalculateCut finds first. Only when that gives no plane does
                // FrameFacePlane supply the face of the section box.
                return new CutFrameEndPlane(BoundFacePlane(ctframe, man, isstartframe, ofset) ?? FrameFacePlane(main, frame, isstartframe, ofset), this);
            }
            if (man.GetElement() is PartPlate plate)
            {
                // The end is chosen by distance to the plate's position, not to its faces; equal
                // distances pick the start.
                isstartframe = plate.Position.DistanceTo(frame.DrawStart) <= plate.Position.DistanceTo(frame.DrawEnd);
                return new CutFrameEndPlane(PlateFacePlane(plate, frame, isstartframe, true, ofset), this);
            }
            // Other element kinds give null, which findnearestcutinfo skips; isstartframe stays
            // false.
            return null;
        }
        /// <summary>
        /// The plane of the bound's face the member's axis meets from its other end, turned
        /// towards the member, ofset further on; none where the axis meets no face.
        /// </summary>
        private static PlaneD? BoundFacePlane(CutFrame ctframe, CutMain man, bool isstart, double ofset)
        {
            // Sets only the initial line at the chosen end and clears the other, so CalculateCut
            // works from that end alone. These writes remain on the CutFrame after this method
            // returns.
            ctframe.ClosestInitialLineStart = isstart ? ctframe.InitialLineStart : null;
            ctframe.ClosestInitialLineEnd = isstart ? null : ctframe.InitialLineEnd;
            var plane = CutElement.CalculateCut(ctframe, man, out _, out _, out _);
            if (plane == null)
                return null;
            // The vector from the face's origin to the member's far end is used to turn the normal
            // toward the member body. For example, normal (1,0,0) and inward (-4,0,0) give a dot
            // of -4, so the normal becomes (-1,0,0).
            var inward = (isstart ? ctframe.Frame.DrawEnd : ctframe.Frame.DrawStart) - plane.Value.Origin;
            var normal = plane.Value.Normal.Dot(inward) < 0 ? -plane.Value.Normal : plane.Value.Normal;
            // Moves the origin by ofset along the turned normal and keeps that normal as the
            // plane's direction.
            return new PlaneD(plane.Value.Origin + normal * ofset, normal);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override CutFrame[] GetCutFrames()
        {
            // A null array falls back to the base's empty array, so this never gives null.
            if (this.CutFrame == null) return base.GetCutFrames();
            return this.CutFrame;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override CutMain[] GetCutMains()
        {
            if (this.Main == null) return base.GetCutMains();
            return this.Main;
        }
    }

}
