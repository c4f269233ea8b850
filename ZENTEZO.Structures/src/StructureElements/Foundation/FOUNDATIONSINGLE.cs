using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    public partial class FoundationSingle : StructureElement, IFoundation, IAncharableObject, IRebarParent
    {
        #region Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoundationSingle() : base()
        {


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoundationSingle(NodeSt node) : base()
        {
            // The foundation stands on the node.
            Node = node;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override bool IsBoltAnchorHoleCutable()
        {
            if (Structure?.StructureStandards?.DesignContinues is object)
                return !(bool)Structure.StructureStandards.DesignContinues;
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsAvaibleForSteelAssembly()
        {
            if (Structure?.StructureStandards?.DesignContinues is object)
                return !(bool)Structure.StructureStandards.DesignContinues;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoundationSingle(Vector3d node) : base()
        {
            Node = new NodeSt(node);
            CreateFoundationSingle(node);
        }
        #endregion

        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector3f GetNamingPosition()
        {
            return default(Vector3f);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double GetWeight()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFoundationSingle(Vector3d node)
        {
            Rotation = 0;
            MaterialType = 6;
            Material = new FrameConcreteMaterial(31000, 0.2f, (float)FrameMaterial.ConcreteVolumeWeight, 1e-5f, "C25/30");
            X = node.X;
            Y = node.Y;
            Z = node.Z;

            _concreteRebarInfo = new RectFoundationInfo(this);
        }


        #region Props

        public double X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)Nodes[0]._X;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Nodes[0]._X = (float)value;
            }
        }

        public double Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)Nodes[0]._Y;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Nodes[0]._Y = (float)value;
            }
        }


        public double Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)Nodes[0]._Z;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Nodes[0]._Z = (float)value;
            }
        }

        #endregion
        #region Copy - Move Operations
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsSame(StructureElement element, SameMode mode)
        {
            if (!(element is FoundationSingle otherColumn) || !base.IsSame(otherColumn, mode))
                return false;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ICopyObject CreateCopy(CopyData data)
        {
            if (data == null)
                return null;
            var newFoundation = new FoundationSingle();
            PropertyTransfer(this, newFoundation);
            Vector3d offsetVector = data.OffsetVector;
            MatrixDG tra = MatrixDG.CreateTranslateMatrix(offsetVector);
            MatrixDG rot = CreateRotationMatrix(data);
            var tr = rot.Transform(new Vector3d(X, Y, Z));
            newFoundation.X = tr.x;
            newFoundation.Y = tr.y;
            newFoundation.Z = tr.z;
            if (SecondNodeAxis != null)
                newFoundation.SecondNodeAxis = SecondNodeAxis.CreateCopy();
            newFoundation.Transform(tra);
            newFoundation.TransformAxis(rot);
            return newFoundation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(CopyData data)
        {
            if (data == null)
                return;
            MatrixDG tra = MatrixDG.CreateTranslateMatrix(data.OffsetVector);
            MatrixDG rot = CreateRotationMatrix(data);
            var tr = rot.Transform(new Vector3d(X, Y, Z));
            X = tr.x;
            Y = tr.y;
            Z = tr.z;
            Transform(tra);

            TransformAxis(rot);
        }

        public override MoveInfo MoveInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new MoveInfo(Nodes[0].Position, this, Nodes[0].Position);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void TransformAxis(MatrixDG data)
        {
            // The footing turns about its column as the copy or move turns its X side.
            var x = data.Transform(new Vector3d(1, 0, 0)) - data.Transform(new Vector3d());
            if (Math.Abs(x.y) > 1e-9)
                Rotation += (int)Math.Round(Math.Atan2(x.y, x.x) * 180 / Math.PI);

            if (SecondNodeAxis != null)
                SecondNodeAxis = SecondNodeAxis.CreateTransform(data);


        }
        #endregion
        #region Copy Properties
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureElement CreateCopyProperties()
        {
            FoundationSingle newFoundation = new FoundationSingle();
            PropertyTransfer(this, newFoundation);
            return newFoundation;
        }

        #endregion
        #region Nodal Enforced Displacements


        private bool specificSupportActions = false;

        private bool isSetAutomaticTopSize = true;

        /// <summary>
        /// The top size (Ax, Ay) follows the bearing area (on by default); set, the top size is
        /// worked out again.
        /// </summary>
        public bool IsSetAutomaticTopSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isSetAutomaticTopSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isSetAutomaticTopSize = value;
                setautosize();
            }
        }

        /// <summary>
        /// The distance from the column's axis to the base's left (-X) edge, along the
        /// footing's X: Bx/2 + UserTopOfsetX. Set, it moves the left edge and keeps the right one.
        /// </summary>
        public float TopOfsetLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Bx / 2 + UserTopOfsetX;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                float right = TopOfsetRight;
                Bx = value + right;
                UserTopOfsetX = (value - right) / 2;
            }
        }

        /// <summary>
        /// The distance from the column's axis to the base's right (+X) edge.
        /// </summary>
        public float TopOfsetRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Bx / 2 - UserTopOfsetX;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                float left = TopOfsetLeft;
                Bx = left + value;
                UserTopOfsetX = (left - value) / 2;
            }
        }

        /// <summary>
        /// The distance from the column's axis to the base's top (+Y) edge.
        /// </summary>
        public float TopOfsetTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return By / 2 - UserTopOfsetY;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                float bottom = TopOfsetBottom;
                By = value + bottom;
                UserTopOfsetY = (bottom - value) / 2;
            }
        }
        /// <summary>
        /// The distance from the column's axis to the base's bottom (-Y) edge.
        /// </summary>
        public float TopOfsetBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return By / 2 + UserTopOfsetY;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                float top = TopOfsetTop;
                By = top + value;
                UserTopOfsetY = (value - top) / 2;
            }
        }

        /// <summary>
        /// The column's offset from the footing's middle along the footing's X (the footing
        /// stands this much the other way from the column's axis).
        /// </summary>
        public float UserTopOfsetX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return usertopofsetx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                usertopofsetx = value;
            }
        }
        /// <summary>
        /// The column's offset from the footing's middle along the footing's Y.
        /// </summary>
        public float UserTopOfsetY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return usertopofsety;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                usertopofsety = value;
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureElementInner()
        {
            base.UpdateStructureElementInner();
            setautosize();
        }
        private RectFoundationInfo info;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setautosize()
        {
            if (IsSetAutomaticTopSize)
            {
                info = (RectFoundationInfo)_concreteRebarInfo;
                info.CalculateBearingAreaSize();

                Ax = info.LengthX + 2 * UserTopOfsetX;
                Ay = info.LengthY + 2 * UserTopOfsetY;

            }
            else
            {
                Ax = Bx + 2 * UserTopOfsetX;
                Ay = By + 2 * UserTopOfsetY;

            }

        }
        public float Bx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (ShapeX.BT);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ShapeX.BT = value;
                specificSupportActions = false;
            }
        }

        public float By
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (ShapeY.BT);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ShapeY.BT = value;
                specificSupportActions = false;
            }
        }

        public float BxT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ShapeX.BB;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ShapeX.BB = value;
            }
        }

        public float ByT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ShapeY.BB;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ShapeY.BB = value;
            }
        }

        [Category("Boyut")]
        [DisplayName("Ampantman X")]
        public FoundationSingleShape ShapeX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _shapeX;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _shapeX = value;
            }
        }
        [DisplayName("Ampantman Y")]
        [Category("Boyut")]
        public FoundationSingleShape ShapeY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _shapeY;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _shapeY = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void ReplaceNode(NodeSt oldnode, NodeSt newnode)
        {
            base.ReplaceNode(oldnode, newnode);

            if (Nodes.Contains(oldnode))

            {

                if (Nodes[0] == newnode)
                {
                    MakeBaseN0A0();
                }
                else
                    MakeBaseN0A0WithNode1(newnode);

                _mesh.Clear();
                foreach (var item in _meshedElements)
                {
                    item.Delete();
                }
                _meshedElements.Clear();

            }
        }

        public float h1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ShapeX.P1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _shapeX.P1 = value;
                _shapeY.P1 = value;
            }
        }


        public float h2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ShapeX.T1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _shapeX.T1 = value;

                _shapeY.T1 = value;

            }
        }


        public float h3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ShapeX.P2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _shapeX.P2 = value;
                _shapeY.P2 = value;
            }
        }

        public float H
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (float)(h1 + h2 + h3);
            }

        }
        public Vector3d V1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {

                float TF = this.ShapeX.P1 + this.ShapeX.T1 + this.ShapeX.P2;
                float BF = this.ShapeX.B2 / this.ShapeX.T2 * TF;

                Vector3d temp = new Vector3d(Nodes[0]._X - Ax / 2f, Nodes[0]._Y + Ay / 2f, h3);
                Vector3d rem = new Vector3d(BF, Ay / 2f, TF);
                Vector3d v1 = temp - rem;

                return v1;
            }
        }

        public Vector3d V2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return V1 + new Vector3d(Ax, Ay, 0);
            }
        }

        /// <summary>
        /// The footing's turn about its column's axis in radians (its X side from the global X),
        /// held in degrees in Rotation as a frame's turn is.
        /// </summary>
        public float RotateAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (float)(Rotation * Math.PI / 180);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Rotation = (int)Math.Round(value * 180 / Math.PI);
            }
        }
        #endregion
        #region Properties
        [Browsable(false)]
        public override NodeSt[] Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                NodeSt[] nodes = new NodeSt[1];
                nodes[0] = this.Node;
                return nodes;
            }
        }
        #endregion

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateEntity()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Model GetModel()
        {
            var temp = new FoundationSingleModel(this);
            return temp;
        }

        [Browsable(false)]
        public Vector3d BottomAreaCenter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Vector3d(Nodes[0].X, Nodes[0].Y, Nodes[0].Z);
            }
        }
        
        public Vector3d TopAreaCenter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Vector3d(Nodes[0].X, Nodes[0].Y, Nodes[0].Z + H);
            }
        }

        #region Drawing

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entity CreateSingleFoundationEntity()
        {

            var blocks = GetBrepSolidInner(DrawingSolidOption.DefaultOption).Cast<Solid>().ToArray();

            return new ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities.SurfaceEntity(Solid.CombineAll(blocks));

        }
        /// <summary>
        /// geometriye göre boyut
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override ZENTEZO.SolidL.SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            var norm = new Vector3d(0, 0, 1);
            var normals = norm.GetVectorPrependicular();
            return GetTechDrawingSolidInner(drawoption).Select(x => ShapeElementBase.ToBrep(x)).ToArray();
        }

        #endregion
        #region checkings
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SolidL.Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            return null;
        }

        #endregion
        #region Material

        public FrameConcreteMaterial Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_material is FrameConcreteMaterial material)
                    return material;
                return new FrameConcreteMaterial(31000, 0.2f, (float)FrameMaterial.ConcreteVolumeWeight, 1e-5f, "C25/30");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _material = value;
            }
        }

        public object FoundationBarInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _concreteRebarInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        FrameConcreteMaterial IAncharableObject.Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Material;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Material = value;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        float IAncharableObject.GetH()
        {
            return (float)H;
        }

        StructureElement IAncharableObject.StructureElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this;
            }
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CalculateColumnBound(out Vector3d center, out double width, out double height)
        {
            center = Vector3d.Zero;
            width = 0;
            height = 0;
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override bool RequireUpdate()
        {
            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void UpdateAfterUpdate()
        {

        }

        public ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.ConcreteInfoBase ConcreRebarInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _concreteRebarInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _concreteRebarInfo = (RectFoundationInfo)value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RemoveUnusedNodes()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override StructureElement[] GetInnerMeshElements_inner()
        {
            if (_elementMesh is null)
                UpdateStructureElement();
            return _meshedElements.Cast<StructureElement>().ToArray();
        }

        public MatSlab[] CuttetSlaps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cuttetSlaps;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cuttetSlaps = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ElementConnectivityInfoNew[] CreateConnectivityInfoNew(double ofset, ConnectivtyInfoType infotype)
        {
            // The half sizes of the turned footing's plan along X and Y, about its middle (the
            // column's offset on it turned with it).
            double cos = Math.Cos(RotateAngle), sin = Math.Sin(RotateAngle);
            double bx = (Bx * Math.Abs(cos) + By * Math.Abs(sin)) / 2, by = (Bx * Math.Abs(sin) + By * Math.Abs(cos)) / 2;
            double cx = (double)Nodes[0]._X - UserTopOfsetX * cos + UserTopOfsetY * sin;
            double cy = (double)Nodes[0]._Y - UserTopOfsetX * sin - UserTopOfsetY * cos;
            double ax = cx - bx - ofset;
            double ay = cy - by - ofset;
            double az = (double)Nodes[0]._Z - ofset;
            double ax1 = cx + bx + ofset;
            double ay1 = cy + by + ofset;
            double az1 = (double)Nodes[0]._Z + H + 2 * ofset;
            ElementConnectivityInfoNew info = new ElementConnectivityInfoNew(new BoundingBoxD(new Vector3d(ax, ay, az), new Vector3d(ax1, ay1, az1)), infotype, this);
            return new ElementConnectivityInfoNew[] { info };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateIsolatedFoundationFeModel()
        {
            if (!IsInvalidElement())
            {
                BaseFeObject fe3d = CreateFeelementsinner(true);
                if (fe3d is null)
                    return;

                FEObjects = new BaseFeObject[] { fe3d };
            }
            else
            {
                if (Structure is object)
                {
                    if (this is object)
                        Structure.InavlidElementLists.Add(this);
#if DEBUG
                    if (!IsInvalidElementDrawingVerified())
                    {
                        MessageBox.Show("Elemanda Kayıp var :" + X.ToString() + "-" + Y.ToString() + "-" + Z.ToString(), "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
#endif

                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFiniteElement()
        {
            _ = CreateFeelementsinner(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BaseFeObject CreateFeelementsinner(bool iscreateisolated)
        {
            return null;
        }
        public override ElementType ElementType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ElementType.Col;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override FiniteElements.SectionCuts.SectionCutGroups[] GetSectionCutsGroups()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            return true;
        }
    }
}
