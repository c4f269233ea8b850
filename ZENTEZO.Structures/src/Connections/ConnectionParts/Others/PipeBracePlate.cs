/*
 * A brace plate part built on PartPlate that refers to a frame and a main plate and exposes width,
 * offset and height values as properties. Its mid-plane anchor is the part's Position. It also
 * overrides the auto-size hook that receives bolt sizing information.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public class PipeBracePlate : PartPlate
    {
        #region Members
        private Frame frame;
        private PartPlate mainplate;
        private float widthframe;
        /// <summary>
        /// Internal offset default of 40, kept apart from the BOfset auto-property, which starts at
        /// zero.
        /// </summary>
        internal float bofset = 40;
        private float hinner;
        internal float hout;
        /// <summary>
        /// Public flag for a reversed direction; starts false.
        /// </summary>
        public bool ischangedir;
        #endregion
        #region constructors
        internal PipeBracePlate() : base()
        {

        }
        public PipeBracePlate(Frame frame, PartPlate mainplate)
        {

        }
        #endregion
        #region Properties
        public Frame Frame { get; set; }
        public PartPlate MainPlate { get; set; }
        public float B { get; }
        public float FrameWidthB { get; }
        public float BOfset { get; set; }
        public float H { get; }
        public float HInner { get; set; }
        public float HOut { get; set; }
        #endregion
        #region Inner
        protected override void CreateInner()
        {

        }

        protected override void UpdateInner()
        {

        }
        #endregion
        #region Methods

        internal override ConnectionElement[] GetDependedElements()
        {
            return null;
        }

        /// <summary>
        /// Uses Position directly as the mid-plane point, so moving the part moves this anchor by
        /// the same amount.
        /// </summary>
        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return Position;
            }
        }
        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {

        }
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
        #endregion
    }
}
