/*
 * Describes a stiffener plate attached to a brace gusset, built on the PartPlate base and also
 * describable as a rectangle through IRectanglePlate. It overrides the PartPlate hooks for
 * creation, update, auto-sizing and copying. It places the plate through BaseMidPlanePosition,
 * which combines the frame's height, the plate thickness and the B and H dimensions.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    /// <summary>
    /// The IRectanglePlate members are implemented explicitly, so they are reachable only through
    /// an interface reference and are separate from the public B and H properties.
    /// </summary>
    public class BracePlateStiffener : PartPlate,IRectanglePlate 
    {
        internal ChamferBase c1;
        public Frame Frame;
        BraceGusset parentPlate;
        int edgeIdx;
        internal float b, hofsettop, hofsetbottom, h;
        internal ConnectionSurface consurf;
        public BracePlateStiffener() : base() 
        { 
        }
        /// <summary>
        /// The gusset is passed to the PartPlate constructor as the parent.
        /// </summary>
        public BracePlateStiffener(BraceGusset parentplate, int pointindex, Vector3d dir) : base(parentplate)
        {
 
        }
        public ChamferBase C1
        {
            get { return null; }
            set { }
        }
     
        internal override ConnectionElement[] GetDependedElements()
        {
            return null;
        }
        public BraceGusset ParentPlate
        {
            get { return null; }
            set { }
        }
        public int edgeindex 
        { 
            get { return 0; }
            set { }
        }
  
        public Vector3d EdgeDir { get; set; }
        protected Vector3d Position { get; set; }

        protected override void CreateInner()
        {

        }

        protected override void UpdateInner()
        {

        }
     
        public float B
        {
            get { return 0; }
            set { }
        }
      
        public float HofsetTop
        {
            get { return 0; }
            set { }
        }
        public float HofsetBottom
        {
            get { return 0; }
            set { }
        }
     
        public float H
        {
            get { return 0; }
            set { }
        }
        private void UpdateSurface()
        {

        }

        /// <summary>
        /// Frame must be assigned before this is read, or the Frame.Height access throws. For
        /// example, Frame.Height 300 and thickness 10 give x = 150 + 5 = 155, which centres the
        /// plate against the frame's half-height; y is half of B and z is H.
        /// </summary>
        protected override Vector3d BaseMidPlanePosition
        {
            get { return new Vector3d(Frame.Height / 2+thickness/2, B/2, H); }
        }

        float IRectanglePlate.Bleft
        {
            get { return 0; }
        }

        float IRectanglePlate.BRight
        {
            get { return 0; }
        }

        float IRectanglePlate.HTop
        {
            get { return 0; }
        }

        float IRectanglePlate.HBottom
        {
            get { return 0; }
        }

        float IRectanglePlate.H
        {
            get { return 0; }
        }

        float IRectanglePlate.B
        {
            get { return 0; }
        }
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
        }
    }
}
