/*
 * Models a door as a vertical rectangle from P1 to P2 rising H, sharing one texture that the
 * static constructor loads. Setting P1, P2 or H calls UpdateStructureElement.
 * UpdateStructureElementInner rebuilds the single outline wire and its normal, then empties the
 * cached bound solid and the kept drawing options so they are rebuilt from the new outline. The
 * bound solid is made from the outline's points, Normal and _thicknes, and is cached until the
 * next update. Copies and moves transform P1 and P2 by the copy matrix.
 */
using Drawing.Entities;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.TextureEntities;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Properties;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;


namespace ZENTEZO.Structures.StructureElements.Walls
{
    public partial class Door : ShapeElementBase
    {
        static Door()
        {
            EntityTexture = new EntitiyTexture2d(Resources.DoorTexture);

        }

        #region constructers
        public Door() : base()
        {

        }
        /// <summary>
        /// Runs this() first, then CreateDoor.
        /// </summary>
        public Door(Vector3d p1, Vector3d p2, float h) : this()
        {
            CreateDoor(p1, p2, h);
        }

        #endregion constructers
        #region methods

        /// <summary>
        /// Each property set calls UpdateStructureElement, so three updates run before the final
        /// one, and only that last one sees P1, P2 and H all set.
        /// </summary>
        public void CreateDoor(Vector3d p1, Vector3d p2, float h)
        {
            P1 = p1;
            P2 = p2;
            H = h;
            Wire wire = new Wire(P1, P2);
            CreateWireShape(wire);
            UpdateStructureElement();
        }

        protected override void UpdateStructureElementInner()
        {
            UpdatePoints();
        }

        private void UpdatePoints()
        {
            // The door's outline in its wall's plane: P1-P2 wide along the wall, H high.
            Wire wire = new Wire(P1, P2, P2 + new Vector3d(0, 0, H), P1 + new Vector3d(0, 0, H));
            // Example: P1 (0,0,0), P2 (1,0,0), H 2.1 gives corners (0,0,0), (1,0,0), (1,0,2.1),
            // (0,0,2.1); Wires then holds only this outline.
            Wires = new System.Collections.Generic.List<Wire> { wire };
            // The normal comes from the plane of the outline, so P1 equal to P2 gives no
            // usable plane.
            Normal = wire.CalculatePlane().Normal;
            // The body follows the door's new place: its own and the kept ones are built again.
            _wallSolid = null;
            DrawingSolidOption.RemoveOptions(this);
        }

        /// <summary>
        /// Returns the inherited _thicknes, the same depth the bound solid uses.
        /// </summary>
        public override double GetThickness()
        {
            return _thicknes;
        }
        #endregion methods
        #region properties
        private Vector3d p1;

        public Vector3d P1
        {
            get { return p1; }
            set
            {
                p1 = value;
                UpdateStructureElement();
            }
        }
        private Vector3d p2;

        public Vector3d P2
        {
            get { return p2; }
            set
            {
                p2 = value;
                UpdateStructureElement();
            }
        }
        /// <summary>
        /// Default height is 3.5 ft expressed in metres.
        /// </summary>
        private float _height = 3.5f * (float)GlobalVariables.FeetToMeter;

        public float H
        {
            get { return _height; }
            set { _height = value; UpdateStructureElement(); }
        }

        #endregion properties

        #region From UndoRedoElement
        /// <summary>
        /// The copy takes CopyFrom's state, then P1 and P2 moved by data.Matrix and this door's H;
        /// each assignment runs the copy's own update.
        /// </summary>
        public override ICopyObject CreateCopy(CopyOperations.CopyData data)
        {
            Door wall = new Door();
            wall.CopyFrom(this);
            wall.P1 = data.Matrix.Transform(P1);
            wall.P2 = data.Matrix.Transform(P2);
            wall.H = H;

            // This updates the source door, not the copy; the copy is laid by the updater once
            // it is added (Edit > Copy).
            UpdateStructureElement();

            return wall;
        }

        private MoveInfo _moveInfo;
        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        public override MoveInfo MoveInfo
        {
            get
            {
                if (_moveInfo == null)
                {
                    _moveInfo = new MoveInfo(this);
                }

                return _moveInfo;
            }
        }

        /// <summary>
        /// Both points are moved by the matrix, each set running an update, followed by one more
        /// update.
        /// </summary>
        public override void Move(CopyOperations.CopyData data)
        {

            TransformPoint(this, data.Matrix);
            UpdateStructureElement();


        }

        private void TransformPoint(Door wall, MatrixDG matrix)
        {
            wall.P1 = matrix.Transform(wall.P1);
            wall.P2 = matrix.Transform(wall.P2);

        }

        #endregion

        #region Entity
        public override void CreateEntity()
        {
            CreateWallEntity();
        }



       

        #endregion
        public override void CreateFiniteElement()
        {
            base.CreateFiniteElement();
        }
        #region solid

        public override Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            // The bound solid is cached once built; it is rebuilt only when the cache is empty.
            if (_wallSolid == null)
            {
                _wallSolid = new Solid(Wires[0].GetPoints(), Normal, _thicknes);
            }


            return _wallSolid;
        }
        #endregion

        public override ElementType ElementType
        {
            get { return ElementType.Rectangular; }
        }
    }
}
