using System.Linq;
using ZENTEZO.Structures.Connections.Foundations;

namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase
{
    // Members the column base connections (Foundations/ConnectionCFHac) use on their side plates.
    public partial class InnerGeneralPlate
    {
        public InnerGeneralPlate()
        {
        }

        /// <summary>
        /// A side plate along the column between the cut lines given, of the given thickness,
        /// height and width.
        /// </summary>
        public InnerGeneralPlate(ColumnCutInfo[] cutinfos, float thickness, float height, float width)
        {
            CutInfos = cutinfos ?? new ColumnCutInfo[0];
            PlateThickness = thickness;
            PlateHeight = height;
            PlateWidth = width;
        }

        /// <summary>
        /// The lines the plate meets the column along (a bottom and a top point each).
        /// </summary>
        public ColumnCutInfo[] CutInfos { get; private set; } = new ColumnCutInfo[0];

        public float PlateThickness { get; set; }

        /// <summary>
        /// Where the plate's centre is, in the axes of the column base.
        /// </summary>
        public Point CenterLoc { get; set; } = new Point(0, 0);

        /// <summary>
        /// Which part of the plate is kept: the part on the right of its cut line (true), the
        /// part cut off on the right (false), or the whole plate (none).
        /// </summary>
        public bool? KeepRight { get; private set; }

        /// <summary>
        /// The plate cut along its right cut line: the part on the line's side.
        /// </summary>
        public InnerGeneralPlate CutOnRight() => CopyPlate(true);

        /// <summary>
        /// The part of the plate cut off on the right.
        /// </summary>
        public InnerGeneralPlate CutOffRight() => CopyPlate(false);

        /// <summary>
        /// A copy of the plate turned by the angles (degrees) about X, Y and Z of the column base.
        /// </summary>
        public InnerGeneralPlate GetRotatedPlate(float rx, float ry, float rz)
        {
            var c = CopyPlate(KeepRight);
            c.RotationX = RotationX + rx;
            c.RotationY = RotationY + ry;
            c.RotationZ = RotationZ + rz;
            var a = MathHelper.ToRadian(rz);
            c.CenterLoc = new Point(CenterLoc.X * System.Math.Cos(a) - CenterLoc.Y * System.Math.Sin(a), CenterLoc.X * System.Math.Sin(a) + CenterLoc.Y * System.Math.Cos(a), CenterLoc.Z);
            return c;
        }

        /// <summary>
        /// The plate's turn (degrees) about X, Y and Z of the column base.
        /// </summary>
        public float RotationX { get; private set; }

        public float RotationY { get; private set; }

        public float RotationZ { get; private set; }

        /// <summary>
        /// The plate's sizes from the column and its welds: the pieces it is divided into, the
        /// column depth and flange thicknesses, the thicknesses of the gusset and of the plate, its
        /// height, the weld area it needs and its offset.
        /// </summary>
        public void CalculateResultant(int pieces, float depth, float flange1, float flange2, float gussetthickness, float thickness, float height, double weldarea, float offset)
        {
            Pieces = pieces;
            PlateThickness = thickness;
            PlateHeight = height;
            PlateWidth = depth - flange1 - flange2;
            WeldArea = weldarea;
            Offset = offset;
        }

        /// <summary>
        /// The plate's sizes from a reference point on the column: its offset, the point and the
        /// direction it stands in, the pieces, its thickness and height, the weld area, its width
        /// and the point its corner is fixed at.
        /// </summary>
        public void CalculateResultant(float offset, Point reference, Point direction, int pieces, float thickness, float height, double weldarea, double width, Point fixedcorner)
        {
            Pieces = pieces;
            PlateThickness = thickness;
            PlateHeight = height;
            PlateWidth = width;
            WeldArea = weldarea;
            Offset = offset;
            CenterLoc = reference + direction * offset;
            FixedCorner = fixedcorner;
        }

        public int Pieces { get; private set; }

        public double WeldArea { get; private set; }

        public float Offset { get; private set; }

        public Point FixedCorner { get; private set; }

        /// <summary>
        /// The lines the plate meets the column along.
        /// </summary>
        public void SetColumnCuts(params ColumnCutInfo[] cutinfos)
        {
            CutInfos = cutinfos ?? new ColumnCutInfo[0];
        }

        /// <summary>
        /// A side plate (one given its cut lines, cut on its right or cut off it) stands plumb on the
        /// foot of its column base's column, square to the web through the column's axis: from the
        /// web's face (the first cut line's point, off the axis across the web) out to the
        /// section's edge, or PlateWidth out when given, PlateHeight up and PlateThickness thick;
        /// the part cut off on the right lies on the web's other side.
        /// </summary>
        protected override void CreateInner()
        {
            var column = (ParentConnection as ConnectionCFCircleBase)?.Columns?.FirstOrDefault();
            if (column == null || CutInfos.Length == 0 || KeepRight == null)
                return;
            var foot = ColumnFoot.Foot(column, out _);
            var up = new ZENTEZO.Graphics.Vector3d(0, 0, 1);
            var face = System.Math.Abs(CutInfos[0].Bottom.Y);
            var edge = PlateWidth > 0 ? face + PlateWidth : ColumnFoot.LevelSize(column).Width / 2;
            var side = ColumnFoot.LevelUnit(column, KeepRight.Value ? column.DirectionY : -column.DirectionY);
            (Normal, MainDirection, TopDirection) = (ColumnFoot.LevelUnit(column, column.DirectionZ), side, up);
            Position = foot + side * ((face + edge) / 2) + up * (PlateHeight / 2);
            thickness = PlateThickness;
            var (b, h) = ((edge - face) / 2, PlateHeight / 2);
            SetPlatePoints(new ZENTEZO.Graphics.Vector2d(-b, -h), new ZENTEZO.Graphics.Vector2d(b, -h), new ZENTEZO.Graphics.Vector2d(b, h), new ZENTEZO.Graphics.Vector2d(-b, h));
        }

        private InnerGeneralPlate CopyPlate(bool? keepright)
        {
            return new InnerGeneralPlate(CutInfos.ToArray(), PlateThickness, (float)PlateHeight, (float)PlateWidth)
            {
                KeepRight = keepright,
                CenterLoc = CenterLoc,
                RotationX = RotationX,
                RotationY = RotationY,
                RotationZ = RotationZ,
                Pieces = Pieces,
                WeldArea = WeldArea,
                Offset = Offset,
                FixedCorner = FixedCorner,
            };
        }

        /// <summary>
        /// A line the plate meets the column along: its bottom and top points, and the point on the
        /// column it is referred to.
        /// </summary>
        public class ColumnCutInfo
        {
            public ColumnCutInfo(Point bottom, Point top)
            {
                Bottom = bottom;
                Top = top;
            }

            public Point Bottom { get; }

            public Point Top { get; }

            public Point ReferencePointOnColumn { get; set; }
        }
    }
}
