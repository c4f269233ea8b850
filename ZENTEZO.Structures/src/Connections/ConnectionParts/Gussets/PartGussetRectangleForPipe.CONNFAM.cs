using System;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.Connections.Foundations;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Members the column base connections (Foundations/ConnectionCFHac) use on their gussets.
    public partial class PartGussetRectangleForPipe
    {
        /// <summary>
        /// A gusset through three points in the axes of the column base: its bottom, the corner
        /// where its edges meet, and its top.
        /// </summary>
        public PartGussetRectangleForPipe(Point bottom, Point corner, Point top)
        {
            OutlinePoints = new[] { bottom, corner, top }.Where(p => p != null).ToArray();
        }

        /// <summary>
        /// The gusset's outline points, in the axes of the column base (before its placing).
        /// </summary>
        public Point[] OutlinePoints { get; private set; } = new Point[0];

        /// <summary>
        /// Where the gusset is put, relative to the column axis, and which of its corners lies
        /// there.
        /// </summary>
        public Point CordinatesWRTColumn { get; private set; } = new Point(0, 0);

        public DirectionOnPlate PlacedCorner { get; private set; }

        public void SetCordinatesWRTColumn(Point point, DirectionOnPlate corner)
        {
            CordinatesWRTColumn = point;
            PlacedCorner = corner;
        }

        /// <summary>
        /// The corner of the gusset's outline named, in the axes of the column base.
        /// </summary>
        public Point GetCornerPoint(DirectionOnPlate corner)
        {
            if (OutlinePoints.Length == 0)
                return CordinatesWRTColumn;
            double minx = OutlinePoints.Min(p => p.X), maxx = OutlinePoints.Max(p => p.X);
            double miny = OutlinePoints.Min(p => p.Y), maxy = OutlinePoints.Max(p => p.Y);
            double z = OutlinePoints.Average(p => p.Z);
            switch (corner)
            {
                case DirectionOnPlate.LeftUp: return new Point(minx, maxy, z);
                case DirectionOnPlate.LeftDown: return new Point(minx, miny, z);
                default: return new Point(maxx, miny, z);
            }
        }

        /// <summary>
        /// The side plate the gusset takes its size from, placed at the plate's centre.
        /// </summary>
        public InnerGeneralPlate SourcePlate { get; private set; }

        public void SetPlateFromPlate(InnerGeneralPlate plate)
        {
            if (plate == null)
                return;
            SourcePlate = plate;
            CopyFrom(plate);
            CordinatesWRTColumn = plate.CenterLoc;
        }

        /// <summary>
        /// Makes the gusset an inner gusset at the corner given, between side plates of the given
        /// thickness.
        /// </summary>
        public bool IsInnerGusset { get; private set; }

        public Point InnerCorner { get; private set; }

        public float SidePlateThickness { get; private set; }

        public void SetAsInnerGusset(Point corner, float sideplatethickness)
        {
            IsInnerGusset = true;
            InnerCorner = corner;
            SidePlateThickness = sideplatethickness;
        }

        /// <summary>
        /// An inner gusset stands plumb on the foot of its column base's column, against the
        /// web's face (the second one, StiffenerTleftTBott, on the web's other face, on the other
        /// side of the middle side plate), between the side plate and a flange: its source
        /// plate's width (the section's depth less both flanges) less the side plate's thickness,
        /// halved, along the section's depth, its height up and its thickness out from the web,
        /// moved by its corner in the base's axes (X the section's depth, Y its width).
        /// </summary>
        private void LayInnerGusset()
        {
            var column = (ParentConnection as ConnectionCFCircleBase)?.Columns?.FirstOrDefault();
            if (column == null || SourcePlate == null)
                return;
            var foot = ColumnFoot.Foot(column, out _);
            var up = new ZENTEZO.Graphics.Vector3d(0, 0, 1);
            var across = ColumnFoot.LevelUnit(column, column.DirectionY);
            var depth = ColumnFoot.LevelUnit(column, column.DirectionZ);
            var side = StiffenerTleftTBott ? -1 : 1;
            Thickness = SourcePlate.PlateThickness;
            (Normal, MainDirection, TopDirection) = (across * side, depth, up);
            var (b, h) = (((double)SourcePlate.PlateWidth - SidePlateThickness) / 4, (double)SourcePlate.PlateHeight / 2);
            Position = foot + depth * (InnerCorner.X + side * (SidePlateThickness / 2 + b)) + across * InnerCorner.Y + Normal * (column.EndSectionInfo.Web / 2 + Thickness / 2) + up * (SourcePlate.PlateHeight / 2);
            SetPlatePoints(new ZENTEZO.Graphics.Vector2d(-b, -h), new ZENTEZO.Graphics.Vector2d(b, -h), new ZENTEZO.Graphics.Vector2d(b, h), new ZENTEZO.Graphics.Vector2d(-b, h));
        }
    }
}
