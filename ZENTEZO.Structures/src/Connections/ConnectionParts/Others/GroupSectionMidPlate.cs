/*
 * A plate connection part built on PartPlate that records the two frames it sits between and a
 * frame position, plus height, offset and width settings exposed as properties. Its base mid-plane
 * position is the part's own Position, so anything that places the plate from its mid-plane uses
 * that point directly. The constructor assigns the second frame before the first, then the frame
 * position.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public class GroupSectionMidPlate : PartPlate
    {
        #region Members
        public float RealSplitDistance = 0;
        private Frame parentframe, parentframe2;
        private float htop, hbottom;
        private bool usesecontplane;
        #endregion
        #region internal Members
        /// <summary>
        /// Internal defaults of offset 0 and width 12; the Hofset and B properties are
        /// auto-properties and do not read these fields.
        /// </summary>
        internal float hofset = 0;
        internal float b = 12;
        #endregion
        #region Constructors
        public GroupSectionMidPlate() : base() { }
        public GroupSectionMidPlate(Frame frame, Frame frame2, Vector3d frameposition)
        {
            ParentFrame2 = frame2;
            ParentFrame = frame;
            FramePosition = frameposition;
        }
        #endregion
        #region Properties
        public Frame ParentFrame { get; set; }
        public Frame ParentFrame2 { get; set; }
        #endregion
        #region Inner
        protected override void CreateInner()
        {

        }

        protected override void UpdateInner()
        {

        }
        #endregion
        #region Properties
        public Vector3d FramePosition { get; set; }
        public float HTop { get; set; }
        public float HBottom { get; set; }
        public float H { get; }
        public float Hofset { get; set; }
        public float B { get; set; }
        /// <summary>
        /// Defaults to true, while the private usesecontplane field starts false; the two are
        /// separate storage.
        /// </summary>
        public bool UseSecontPlane { get; set; } = true;
        #endregion
        /// <summary>
        /// Both out parameters are given zero or default before returning, as C# requires for every
        /// out argument. The nullable return means callers must check for null before using a
        /// position.
        /// </summary>
        internal static Vector3d? RecalculateMidPlatePosition(Vector3d frameposition, Model parentmodel, Model parentmodel2, out float splitdistance, out Vector3d split, Vector3d? selectedpoint)
        {
            splitdistance = 0;
            split = default;
            return null;
        }
        #region Methods

        /// <summary>
        /// Returns Position unchanged, with no shift for thickness or frame geometry.
        /// </summary>
        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return Position;
            }
        }
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
        #endregion
    }
}
