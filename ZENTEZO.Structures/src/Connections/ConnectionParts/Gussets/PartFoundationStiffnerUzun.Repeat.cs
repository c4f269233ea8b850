/*
 * Models a long foundation stiffener plate whose chamfer widths Bk1 and Bk2 come from a
 * FoundStiffDock. Setting Dock copies those widths. When the dock has an owner foundation plate,
 * the setter also takes that plate's frame, axis and placement and runs Zavsk between Select and
 * DeSelect. CreateInner needs Dock set: it fixes H and B at 20 and reloads Bk1 and Bk2 from the
 * dock. UpdateInner then rebuilds both chamfers from H, B, Bk1 and Bk2.
 */
using System.ComponentModel;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public class PartFoundationStiffnerUzun : PartFoundationStiffner
    {
        public bool IsStartNode = true;
        ChamferBase c1;
        ChamferBase c2;

        float h;
        internal float bk1;
        internal float bk2;
        float b;
        FoundStiffDock dock = new();
        /// <summary>
        /// Holds the general angle that the Dock setter reads from the part axis.
        /// </summary>
        private float aragen;


        public PartFoundationStiffnerUzun() : base() { }
        #region properties

        public Vector3d center { get; set; }

        /// <summary>
        /// Stores the dock in the field directly, so none of the Dock setter's copying or sizing
        /// runs here.
        /// </summary>
        public PartFoundationStiffnerUzun(StructureElements.Frames.Frame column, FoundStiffDock dock, bool isstartnode) : base()
        {
            DockedFrame = column;
            this.dock = dock;
            IsStartNode = isstartnode;
        }

        public ChamferBase C1
        {
            get
            {
                return c1;
            }

            set
            {
                c1 = value;
            }
        }
        public ChamferBase C2
        {
            get
            {
                return c2;
            }

            set
            {
                c2 = value;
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

        public float Bk1
        {
            get
            {
                return bk1;
            }

            set
            {
                bk1 = value;
            }
        }

        public float Bk2
        {
            get
            {
                return bk2;
            }

            set
            {
                bk2 = value;
            }
        }

        public float B
        {
            get
            {
                return b;
            }

            private set
            {
                b = value;
            }
        }
        /// <summary>
        /// Parçanın üretildiği dock 
        /// </summary>
        [Browsable(false)]
        public FoundStiffDock Dock
        {
            get => dock;
            set
            {
                dock = value;
                if (value != null)
                {
                    Bk1 = value.bxy1;
                    Bk2 = value.bxy2;
                }

                if (value != null && value.OwnerFoundPlate != null)
                {
                    // The angle is read from the current PartAxis before it is replaced by a clone
                    // of the owner plate's axis. PartAxis must therefore be non-null when the
                    // setter runs.
                    var angeneral = PartAxis.GeneralAndCorifiedAngleWithMainMember;
                    aragen = angeneral.GeneralAngle;
                    DockedFrame = value.ParentFrame;
                    PartAxis = value.OwnerFoundPlate.PartAxis.GetClonedObject() as PartAxis;
                    PartPlacementType = value.OwnerFoundPlate.PartPlacementType;
                    Select();
                    // The rigidity used by Zavsk depends on the angle. A general angle of 5 gives
                    // 16.5 with RotationOption 1, while 10 gives 1.5 with RotationOption 0.
                    // Afterwards the rigidity is left at 9 in both cases.
                    auto_size_module.AUTO_SIZE_RIGIDITY = 16.5f;
                    if (angeneral.GeneralAngle < 7)
                    {
                        RotationOption = 1;
                    }
                    else
                    {
                        auto_size_module.AUTO_SIZE_RIGIDITY = 1.5f;
                        RotationOption = 0;
                    }
                    Zavsk();
                    auto_size_module.AUTO_SIZE_RIGIDITY = 9f;

                    DeSelect();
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

            H = 20;
            // The widths are reloaded from the dock on every create, so they follow its current
            // bxy1 and bxy2.
            Bk1 = dock.bxy1;
            Bk2 = dock.bxy2;
            B = 20;

            if (IsCreated)
            {

                UpdateInner();
            }
        }

        protected override void UpdateInner()
        {
            DockedFrame = Dock.ParentFrame;
            CreateChamfers();

        }

        private void CreateChamfers()
        {

            float h = H;

            // The inner-end chamfer on the first part's side uses B minus Bk1. With H = 20, B = 20
            // and Bk1 = 5, it is built from (15, 20).
            c1 = new ChamferBase(this,
               new ChamferValuesInfo(false, ChamferInfo.HardChamferInfo(), ChamferEnd.In,
               ChamferSide.SameSideWithPart1, ChamferSide.SameSideWithPart1,
               new Vector3d(this.B - Bk1, h)));

            // The outer-end chamfer on the second part's side subtracts 2 from Bk2 and negates the
            // result. Bk2 = 12 with H = 20 gives (-10, 20).
            c2 = new ChamferBase(this,
                new ChamferValuesInfo(false, ChamferInfo.HardChamferInfo(), ChamferEnd.Out,
                ChamferSide.SameSideWithPart2, ChamferSide.SameSideWithPart2,
                new Vector3d(-(Bk2 - 2), h)));

        }

        /// <summary>
        /// The mid-plane comes from the part axis position rather than from this part's own
        /// AxisPosition.
        /// </summary>
        protected override Vector3d BaseMidPlanePosition => PartAxis.AxisPosition.GetClonedObject() as Vector3d;

        public override ConnectionElement CreateCopy()
        {
            // The copy is always made as a start-node part and shares DockedFrame and Dock with
            // the original.
            PartFoundationStiffnerUzun p = new PartFoundationStiffnerUzun(DockedFrame, Dock,true);

            return p;
        }

    }
}
