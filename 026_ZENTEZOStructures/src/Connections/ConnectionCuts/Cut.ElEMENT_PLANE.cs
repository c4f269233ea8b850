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
        /// <summary>
        /// Leaves CutFrame and Main null. GetCutFrames and GetCutMains then fall back to the empty
        /// base arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CutFrameElementPlane() : base()
        {

        }
        /// <summary>
        /// element may be given as no arguments, which leaves an empty main list to cut against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CutFrameElementPlane(CutFrame frame, params CutMain[] element) : this(new[] { frame }, element)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CutFrameElementPlane(CutFrame[] frame, params CutMain[] element) : base()
        {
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
            // Menu group key under which this cut is listed for user connections.
            return "CUT";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailBase CreateSampleConnection(out bool showelement, out bool showpart)
        {
            // The sample connection shows both the elements and the parts.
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
            // A null or empty Main gives an empty array, never null.
            if (this.Main == null || this.Main.Length == 0) return new ConnectionElement[] { };
            // Each entry of Main is dereferenced, so entries must not be null.
            return this.Main.Select(x => x.element).ToArray().reRemove(null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override ConnectionElement[] GetUsedElements()
        {
            List<ConnectionElement> said = new List<ConnectionElement>();
            // eleman    
            if (this.CutFrame != null)
            {
                // Only the frames of CutFrame entries are collected, and each entry must be
                // non-null.
                said.AddRange(this.CutFrame.Select(x => x.Frame).ToArray().reRemove(null).OfType<ConnectionElement>());
            }
            // ERKEN DURDURMA KONTROLÜ
            if (this.Main == null || this.Main.Length == 0) return said.ToArray();

            // Main elements are not added here. They are reported through GetDependedElements and
            // GetUsedStructureElements.
            return said.ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override StructureElement[] GetUsedStructureElements()
        {
            if (this.Main == null || this.Main.Length == 0) return new StructureElement[] { };
            // Each element's structure parent is taken, so both the entries and their element must
            // be non-null.
            return this.Main.Select(x => x.element.GetStructureElementParent()).ToArray().reRemove(null);
        }
    }
    public partial class CutFrameElementPlane //Methods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInner()
        {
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
            // Every update reapplies the cut through setcut.
            this.setcut();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setcut()
        {
            // The member's end nearest the plate is cut square to the plate, on the member's side of
            // it: at the plate's face when OfsetByPlate (else at its mid plane), CutOfset further on.
            if (!(ParentElement is Frame frame) || CutPlate == null) return;
            var isstart = CutPlate.Position.DistanceTo(frame.DrawStart) <= CutPlate.Position.DistanceTo(frame.DrawEnd);
            var normal = CutPlate.Normal.Normalize();
            var side = normal.Dot((isstart ? frame.DrawEnd : frame.DrawStart) - CutPlate.Position) < 0 ? -normal : normal;
            var origin = CutPlate.Position + side * ((OfsetByPlate ? CutPlate.Thickness / 2.0 : 0) + CutOfset);
            SetFrameEndCut(frame, new PlaneD(origin, side), isstart);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CutFrameEndPlane findnearestcutinfo(CutFrame ctfrm, CutFrameEndPlane[] planes, bool[] isstartarray, out bool isstart)
        {
            // The out value is set first, as C# requires it to be assigned on every return path.
            isstart = false;

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CutFrameEndPlane setendcut(CutFrame ctframe, CutMain man, out bool isstartframe)
        {

            // Reports the frame end as not being the start when no plane is returned.
            isstartframe = false;
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override CutFrame[] GetCutFrames()
        {
            // A null CutFrame falls back to the base empty array, so callers never get null.
            if (this.CutFrame == null) return base.GetCutFrames();
            return this.CutFrame;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override CutMain[] GetCutMains()
        {
            // A null Main falls back to the base empty array, so callers never get null.
            if (this.Main == null) return base.GetCutMains();
            return this.Main;
        }
    }

}
