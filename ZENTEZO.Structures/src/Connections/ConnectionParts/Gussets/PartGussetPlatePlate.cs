/*
 * Describes a gusset plate lying between two plates: a main plate and another plate, placed by a
 * GussetPlatePlateDock. The three-argument constructor stores both plates and the dock, then runs
 * InitializePartBase. Both plates are reported as the elements the gusset depends on. Create and
 * update defer to PartPlate, and update stops when the base marks the part invalid. The mid-plane
 * position is the center vector.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public partial class PartGussetPlatePlate : PartPlate
    {
        public PartGussetPlatePlate() 
        {
            
        }
        public PartGussetPlatePlate(PartPlate mainplate ,PartPlate otherplate, GussetPlatePlateDock dock) 
        {
            this.MainPlate = mainplate;
            this.OtherPlate = otherplate;
            this.Dock = dock;

            // Called only after both plates and the dock are stored; the parameterless constructor
            // never calls it.
            InitializePartBase();
        }

        /// <summary>
        /// Both corner chamfers start as ChamferLinear instances, so ChamferOut and ChamferIn are
        /// never null unless a caller sets them so.
        /// </summary>
        ChamferBase chamferout = new ChamferLinear();
        public ChamferBase ChamferOut { get => chamferout; set => chamferout = value; }

        ChamferBase chamferin = new ChamferLinear();
        public ChamferBase ChamferIn { get => chamferin; set => chamferin = value; }

        PartPlate mainplate = null;
        PartPlate otherplate = null; 
        GussetPlatePlateDock dock = null;

        /// <summary>
        /// Either entry of the returned array is null if that plate was never set.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements() { return new ConnectionElement[] { mainplate, otherplate }; }

        public PartPlate MainPlate { get => mainplate; set => mainplate = value; }
        public PartPlate OtherPlate { get => otherplate; set => otherplate = value; }

        public GussetPlatePlateDock Dock { get => dock; set => dock = value; }

        public Vector3d center { get; set; } = new Vector3d();

        /// <summary>
        /// Default size is H 700 by B 50 until a caller sets them.
        /// </summary>
        float h = 700 ;
        public float H { get => h; set => h = value; }
        float b = 50;
        public float B { get => b; set => b = value; }

        /// <summary>
        /// Starts at minus half of Constants.plateThickness; a thickness of 10 would give -5.
        /// </summary>
        float normalofset = -Constants.plateThickness/2;
        public float NormalOfset { get => normalofset; set => normalofset = value; }

        protected override void CreateInner()
        {
            base.CreateInner();
        }

        protected override void UpdateInner()
        {
            base.UpdateInner();

            // Stops here when the base update leaves the part invalid.
            if (!base.IsValid) return;
        }

        private void FindMainFrame() 
        {
            // Looks for a frame only while none is held, so a frame already found is kept.
            if (this.mainframe == null)
            {
                // The frame comes from a main plate that is a TipFixerPlate or a TipGussetPlate; a
                // main plate of any other type leaves it null.
                if(this.MainPlate is PartPlateOnFrame.TipFixerPlate tph) this.mainframe = tph.MainFrame;
                else if (this.MainPlate is PartPlateOnFrame.TipGussetPlate gts) this.mainframe = gts.MainFrame;
                 
            }
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                // center starts as a new Vector3d, so this is that vector until center is set.
                return this.center;
            }
        }

        public override ConnectionElement CreateCopy()
        {
            return base.CreateCopy();

        }
    }

}
