using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// Short foundation stiffener (its fuller copy, PartFoundationStiffnerEk.Repeat.cs, is written
    /// against another part-axis and chamfer model): a plate standing on the base plate at the
    /// foot of its column, along its dock's direction in the plate's plane, from Ofset off the
    /// column axis B out and H up, NormalOfset toward the next quarter turn of that direction.
    /// </summary>
    public class PartFoundationStiffnerEk : PartFoundationStiffner
    {
        public bool IsStartNode = true;

        public PartFoundationStiffnerEk() { }

        public Vector3d center { get; set; }

        public PartFoundationStiffnerEk(Frame column, FoundStiffDockEk dock, bool isstartnode) : base(column, null, isstartnode)
        {
            Dock = dock;
            IsStartNode = isstartnode;
        }

        /// <summary>
        /// A stiffener B out and H up, as the column base's stiffener builders size it.
        /// </summary>
        public PartFoundationStiffnerEk(float thickness, float b, float h, Foundations.BoundSides side, ConnectionCuts.ColumnCutPlane[] cutplanes) : base(thickness, side, cutplanes)
        {
            (B, H, Dock) = (b, h, new FoundStiffDockEk());
        }

        /// <summary>
        /// The plate's width and height as the builders set them (its side offsets added).
        /// </summary>
        public float Width { get; set; }
        public float Height { get; set; }

        /// <summary>
        /// Moves the stiffener by dx, dy off the column axis, and returns it.
        /// </summary>
        public PartFoundationStiffnerEk GetTranslatedPoint(float dx, float dy)
        {
            SetCordinatesWRTColumn(CordinatesWRTColumn.GetTranslatedPoint(dx, dy));
            return this;
        }

        /// <summary>
        /// Turns the stiffener's dock further by the given angles (degrees), and returns it.
        /// </summary>
        public PartFoundationStiffnerEk GetRotatedPlate(float rx, float ry, float rz)
        {
            Dock = Dock.GetRotatedPlate(rx, ry, rz);
            return this;
        }

        public ChamferBase ChamferOut { get; set; }
        public ChamferBase ChamferIn { get; set; }

        public float H { get; set; }
        public float B { get; set; }
        /// <summary>
        /// Ofset starts at 20 for a new stiffener, while H, B and NormalOfset start at 0.
        /// </summary>
        public float Ofset { get; set; } = 20;

        public float NormalOfset { get; set; }

        /// <summary>
        /// Browsable(false) hides Dock from property grids, as the base class does with Column.
        /// </summary>
        [Browsable(false)]
        public FoundStiffDockEk Dock
        {
            get => dock; set
            {
                // A null dock is stored, but Ofset and NormalOfset keep their previous values.
                dock = value;
                if (value != null)
                {
                    Ofset = value.ofset;
                    NormalOfset = value.normalofset;
                }
            }
        }
        FoundStiffDockEk dock;

        protected override void CreateInner()
        {
            SetupPlate();
        }

        protected override void UpdateInner()
        {
            SetupPlate();
        }

        /// <summary>
        /// Stands the plate plumb on the column's foot at its dock's angle (RotationZ, degrees from
        /// the section's height axis toward its width axis, as seen from above): B by H, its upper
        /// outer corner cut by ChamferOut (d1 along B, d2 down).
        /// </summary>
        private void SetupPlate()
        {
            if (Column == null || Dock == null || B <= 0 || H <= 0)
                return;
            MainDirection = Foundations.ColumnFoot.LevelDirection(Column, Dock.RotationZ);
            TopDirection = new Vector3d(0, 0, 1);
            Normal = MainDirection.Cross(TopDirection).Normalize();
            findcenter();
            Position = center + Foundations.ColumnFoot.LevelDirection(Column, Dock.RotationZ + 90) * NormalOfset;
            float c1 = ChamferOut?.d1 ?? 0, c2 = ChamferOut?.d2 ?? 0;
            SetPlatePoints(new[] { new Vector2d(0, 0), new Vector2d(B, 0), new Vector2d(B, H - c2), new Vector2d(B - c1, H), new Vector2d(0, H) }.Distinct().ToArray());
        }

        /// <summary>
        /// The point on the plate's plane under the stiffener's inner edge: Ofset off the column
        /// axis along its direction.
        /// </summary>
        private void findcenter()
        {
            center = Foundations.ColumnFoot.Foot(Column, out _) + MainDirection * Ofset;
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return Position;
            }
        }

        public override ConnectionElement CreateCopy()
        {
            // The base copy is member-wise, so ChamferOut, ChamferIn, Dock and Column stay shared
            // with the source. Center, H, B, Ofset and NormalOfset are copied by value.
            var res = (PartFoundationStiffnerEk)base.CreateCopy();
            return res;
        }
    }


}
