/*
 * Models an end-side foundation stiffener plate attached to a column through a FoundStiffDockEk.
 * CreateInner needs Dock to be set, because it reads Dock.ParentFrame. It resets H, B and Ofset to
 * 20 and calls UpdateInner only when IsCreated is true. UpdateInner re-reads the frame, orients
 * the plate from the base plate position and the node end, then rebuilds both chamfers from the
 * current B. A change to B therefore shows only after the next update.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public class PartFoundationStiffnerEk : PartFoundationStiffner
    {
        /// <summary>
        /// Picks the X direction in SetOrientation: true points the plate along the negative global
        /// X axis, false along the positive one.
        /// </summary>
        public bool IsStartNode = true;
        ChamferBase chamferout;
        ChamferBase chamferin;

        float h;
        float b;
        internal float ofset;
        internal float normalofset;
        /// <summary>
        /// Starts as an empty dock, so the field is not null after the parameterless constructor.
        /// The other constructor replaces it directly, without going through the Dock setter.
        /// </summary>
        FoundStiffDockEk dock = new();

        public PartFoundationStiffnerEk() : base() { }

        #region properties

        public Vector3d center { get; set; }

        /// <summary>
        /// Assigns the dock field directly, so Ofset and NormalOfset are not copied from the dock
        /// here, unlike when the Dock property is set.
        /// </summary>
        public PartFoundationStiffnerEk(StructureElements.Frames.Frame column, FoundStiffDockEk dock, bool isstartnode) : base()
        {
            DockedFrame = column;
            this.dock = dock;
            IsStartNode = isstartnode;
        }

        public ChamferBase ChamferOut
        {
            get
            {
                return chamferout;
            }

            set
            {
                chamferout = value;
            }
        }
        public ChamferBase ChamferIn
        {
            get
            {
                return chamferin;
            }

            set
            {
                chamferin = value;
            }
        }
        /// <summary>
        ///  Plakanın yüksekliği (Global Z)
        /// </summary>
        public float H
        {
            get
            {
                return h;
            }

            set
            {
                h = value;
            }
        }

        public float B
        {
            get
            {
                return b;
            }

            set
            {
                b = value;
            }
        }

        public float Ofset
        {
            get
            {
                return ofset;
            }

            set
            {
                ofset = value;
            }
        }

        public float NormalOfset
        {
            get
            {
                return normalofset;
            }

            set
            {
                normalofset = value;
            }
        }

        /// <summary>
        /// Parçanın üretildiği dock 
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public FoundStiffDockEk Dock
        {
            // A null dock is stored but leaves Ofset and NormalOfset at their previous values.
            get => dock; set
            {
                dock = value;
                if (value != null)
                {
                    Ofset = value.ofset;
                    NormalOfset = value.normalofset;
                }
            }
        }
        #endregion


        protected override void CreateInner()
        {
            DockedFrame = Dock.ParentFrame;
            if (PartAxis == null)
            {
                PartAxis = PartAxis.DefaultPartAxis();
            }

            // These defaults overwrite any Ofset copied from the dock, so after CreateInner Ofset
            // is 20 whatever the dock holds.
            H = 20;
            B = 20;
            Ofset = 20;

            if (IsCreated)
            {

                UpdateInner();
            }
        }

        protected override void UpdateInner()
        {

            DockedFrame = Dock.ParentFrame;
            SetOrientation();
            CreateChamfers();
        }

        /// <summary>
        /// Both chamfers are hard out-end chamfers. The inner one, on the first part's side, takes
        /// (B, 0). The outer one, on the second part's side, is built from -B. With the default B =
        /// 20 these are (20, 0) and -20.
        /// </summary>
        private void CreateChamfers()
        {
            chamferin = new ChamferBase(this, new ChamferValuesInfo(false, ChamferInfo.HardChamferInfo(), ChamferEnd.Out,
                ChamferSide.SameSideWithPart1, ChamferSide.SameSideWithPart1, new Vector3d(this.B, 0), true));

            chamferout = new ChamferBase(this, new ChamferValuesInfo(false, ChamferInfo.HardChamferInfo(), ChamferEnd.Out,
                ChamferSide.SameSideWithPart2, ChamferSide.SameSideWithPart2, new Vector3d(-this.B), true));

        }
        /// <summary>
        /// Parçanın aksına göre yönünü değiştirir.
        /// </summary>
        private void SetOrientation()
        {
            // When the dock or its frame is missing, the position and directions keep whatever
            // values they already had.
            if (Dock?.ParentFrame != null)
            {
                // The plate takes its position from BasePlate's axis position. Only the X
                // direction depends on the node end, while Y stays the global Y axis.
                this.AxisPosition = BasePlate.AxisPosition.Clone() as Vector3d;
                this.X_Direction = (!IsStartNode) ? Vector3d.Xaxis.Clone() as Vector3d : -Vector3d.Xaxis.Clone() as Vector3d;

                this.Y_Direction = Vector3d.Yaxis.Clone() as Vector3d;

            }
        }

        protected override Vector3d BaseMidPlanePosition => AxisPosition.GetClonedObject() as Vector3d;

        public override ConnectionElement CreateCopy()
        {
            // The copy keeps the node end and shares DockedFrame and Dock with the original.
            // Sizes and chamfers are rebuilt by its own Create.
            PartFoundationStiffnerEk p = new PartFoundationStiffnerEk(DockedFrame, Dock,IsStartNode);

            return p;
        }
    }
}
