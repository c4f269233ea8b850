using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Connections.ConnectionDrawings.Components.Brushes;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using Drawing._2dEntities.SurfaceEntities;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Connections.ConnectionProperties.StandartPropertySets;

namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    /// <summary>
    /// Kolon üzerindeki kesme plakası.
    /// </summary>
    public class PartShearPlate : PartPlate
    {
        /// <summary>
        /// First corner chamfer of the plate, exposed as C1.
        /// </summary>
        ChamferBase c1;

        EndPartOfsetMode topofsetmode;

        EndPartOfsetMode bottomofsetmode;

        /// <summary>
        /// Element the plate is bound to, exposed as BoundObject.
        /// </summary>
        StructureElement boundobject;

        bool istopofsetfix, isbottomofsetfix, isalingframeinner;

        /// <summary>
        /// Tells whether the plate sits at the start node of its frame, exposed as StartNode.
        /// </summary>
        bool isstartnode;

        internal float btopofset;
        internal float bbottomofset;

        protected float h0;
        internal ShearPlateShape shape;
        internal float cutofset;
        /// <summary>
        /// Public field set by the user, kept apart from the computed cutofset.
        /// </summary>
        public float UserCutOfset;

        Frame frame;
        public ShearPlatePosition dock;

        internal FrameEndSectionInfo EndSectionInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PartShearPlate() : base()
        {

        }

        /// <summary>
        /// sizemode defaults to EndPartOfsetMode.Web when the caller leaves it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartShearPlate(Frame frame, bool IsStartNode, ShearPlatePosition dock, StructureElement boundobject, EndPartOfsetMode sizemode = EndPartOfsetMode.Web) : base()
        {
        }

        public ChamferBase C1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public EndPartOfsetMode TopOfsetMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public EndPartOfsetMode BottomOfsetMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public StructureElement BoundObject { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public bool IsAlingFrame { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        /// <summary>
        /// First and second positions are private helpers that return default Vector3d as written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector3d GetFirstPosition()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector3d GetSecondPosition()
        {
            return default;
        }

        public bool StartNode { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public bool IsBottomOfsetFix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public bool IsTopOfsetFix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public float B { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        /// <summary>
        /// Read-only; only B has a setter among the width values.
        /// </summary>
        public float BBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        public float BTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        public float BTopOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public float BBottomOfset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// Public access to the protected h0 field, which subclasses can also reach.
        /// </summary>
        public float H0 { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public ShearPlateShape Shape { [MethodImpl(MethodImplOptions.NoInlining)] get { return default; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public float H { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInner()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateInner()
        {

        }

        public Frame Frame { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        public ShearPlatePosition Dock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RecalculateGeometry()
        {
        }

        /// <summary>
        /// Takes four 3D points and a 2D point array; as written it returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector2d[] TransformPoints(Vector3d a, Vector3d b, Vector3d c, Vector3d d, Vector2d[] e)
        {
            return null;
        }

        protected override Vector3d BaseMidPlanePosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }

        /// <summary>
        /// Called with the bolt sizing info when the shear plate sizes itself automatically.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
        }

        /// <summary>
        /// As written this returns null, so callers must handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ConnectionElement CreateCopy()
        {
            return null;
        }





    }
}
