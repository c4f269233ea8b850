using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Members the splice connections use on their bolts.
    public partial class BoltFrameSplicePlate
    {
        /// <summary>
        /// How the bolts are laid out on the plate.
        /// </summary>
        public BoltPositionsOnPlane Bolt_PositionsOnPlane { get; private set; } = new BoltPositionsOnPlane();

        /// <summary>
        /// The plate the bolts go through first.
        /// </summary>
        public SplicePlate Plate => eklevhası1;

        /// <summary>
        /// A copy of the group on the same plates, with its own layout.
        /// </summary>
        public override ConnectionElement Clone()
        {
            var copy = (BoltFrameSplicePlate)CreateCopy();
            copy.Diameter = Diameter; copy.IsNegative = IsNegative; copy.Translate_1 = Translate_1; copy.Translate_2 = Translate_2;
            copy.Bolt_PositionsOnPlane = (BoltPositionsOnPlane)Bolt_PositionsOnPlane.MemberwiseCopy();
            return copy;
        }

        /// <summary>
        /// Lays the group's bolts once, on the first laid plate (through both plates and the
        /// member's web between them), or on each plate where they lie on the flanges (through
        /// the plate and its flange). Along the plate, from its top end (its end on the
        /// other member): Row bolts, the first VerticalTopDistance in (a distance past the plate's
        /// middle puts the group in the lower half, then the rows go up), the others toward the
        /// joint FirstColumnSeparation apart (2.4 holes, d + 2, where none is given), as many as
        /// stay 1.5 holes off the joint and the plate's end (EN 1993-1-8 Table 3.3). Across it:
        /// Column lines, the first HorizontalRightEdge (else FirstColumnStart) in from its right
        /// edge, else on its middle, the others the same pitch to the left. The shortest
        /// standard bolt of the grip (on the flanges, the thicker plate's) + 25.
        /// </summary>
        void LayBolts(SplicePlate plate, List<BoltLinear> bolts)
        {
            var flange = plate?.ReferenceSide == Utility.ReferanceSide.H1 || plate?.ReferenceSide == Utility.ReferanceSide.H2;
            if (plate?.ParentConnection == null || bolts.Count > 0 && !flange)
                return;
            var member = flange ? new StructureElements.Frames.FrameFlange(Frame?.Section).Tf : Frame?.WebThickness ?? 0;
            var size = BoltLibrary.GetBoltMin((float)((flange ? Math.Max(eklevhası1.Thickness, eklevhası2?.Thickness ?? 0) : eklevhası1.Thickness + (eklevhası2?.Thickness ?? 0)) + member + 25), BoltLibrary.StandartBoltLenghtList);
            SetDimension(size.BoltLength, BoltDiameter > 0 ? BoltDiameter : size.BoltDiameter);
            Direction1 = new xbim.Geometry.Abstractions.IfcDirection(plate.Normal.X, plate.Normal.Y, plate.Normal.Z);
            Direction2 = new xbim.Geometry.Abstractions.IfcDirection(plate.MainDirection.X, plate.MainDirection.Y, plate.MainDirection.Z);
            var layout = Bolt_PositionsOnPlane;
            double hole = BoltDiameter + 2, e = 1.5 * hole, pitch = layout.FirstColumnSeparation > 0 ? layout.FirstColumnSeparation : 2.4 * hole;
            double half = plate.Height / 2, x0 = -half + layout.VerticalTopDistance;
            x0 = Math.Sign(x0) * Math.Min(Math.Abs(x0), half - e);
            var right = layout.HorizontalRightEdge > 0 ? layout.HorizontalRightEdge : layout.FirstColumnStart > 0 ? layout.FirstColumnStart : plate.Width / 2;
            N1 = Math.Max(0, Math.Min(layout.Row, 1 + (int)Math.Floor((Math.Abs(x0) - e) / pitch + 1e-9)));
            N2 = layout.Column;
            var laid = plate.AttachedBolts.Count;
            for (int i = 0; i < N1; i++)
                for (int j = 0; j < N2; j++)
                    CreateBolts(plate.Position + plate.ConvertPoint_2d_to_3d(new ZENTEZO.Graphics.Vector2d(x0 - Math.Sign(x0) * i * pitch, plate.Width / 2 - right - j * pitch)), plate, plate);
            bolts.AddRange(plate.AttachedBolts.Skip(laid));
        }
    }

    /// <summary>
    /// Bolt layout on a plate: rows and columns, and their distances from the plate's edges.
    /// </summary>
    public class BoltPositionsOnPlane
    {
        public object MemberwiseCopy() => MemberwiseClone();

        public int Column { get; set; }
        public int Row { get; set; }
        public double VerticalTopDistance { get; set; }
        public double FirstColumnSeparation { get; set; }
        public double FirstColumnStart { get; set; }
        public double HorizontalRightEdge { get; set; }
    }
}
