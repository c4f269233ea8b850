using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;

namespace ZENTEZO.Structures.Connections
{
    // Sizes of the plates the column-top connections put on a column and under a truss.
    public abstract partial class Connection
    {
        /// <summary>
        /// Width, length and thickness of the plate on the column's top.
        /// </summary>
        public PlateValue PlateWidth { get; } = new PlateValue();

        public PlateValue PlateLength { get; } = new PlateValue();

        public PlateValue PlateThikness { get; } = new PlateValue();

        /// <summary>
        /// Width, thickness and length of the bottom plates under the truss.
        /// </summary>
        public PlateValue BottomPlateWidth { get; } = new PlateValue();

        public PlateValue BottomPlateThk { get; } = new PlateValue();

        public PlateValue BottomPlateLength { get; } = new PlateValue();

        /// <summary>
        /// The colour the connection's plates are made in.
        /// </summary>
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Gray;

        /// <summary>
        /// Sizes of a sample connection, in order: the members' plate tolerance at three places,
        /// the top plate's thickness, width and length, and the bottom plate's thickness, length
        /// and width (further sizes, and the sample's structure, are not taken).
        /// </summary>
        protected void SetSampleParameters(params object[] values)
        {
            double at(int i) => i < values.Length && values[i] != null ? System.Convert.ToDouble(values[i]) : 0;
            PlateThikness.Value = at(3);
            PlateWidth.Value = at(4);
            PlateLength.Value = at(5);
            BottomPlateThk.Value = at(6);
            BottomPlateLength.Value = at(7);
            BottomPlateWidth.Value = at(8);
        }

        /// <summary>
        /// The plate sizes not yet set (0) of a beam lying on a column's top, from the two
        /// members' sections: the top plate the column's section (its width across the column's
        /// Y, its length along its Z), the bottom plate as wide as the beam and as long as the
        /// column is deep along the beam; both 20 thick, as the families' samples.
        /// </summary>
        protected void SetColumnTopPlateDefaults(StructureElements.Frames.Frame column, StructureElements.Frames.Frame beam)
        {
            void unset(PlateValue size, double value) { if (size.Value <= 0) size.Value = value; }
            unset(PlateThikness, 20);
            unset(PlateWidth, column.Width);
            unset(PlateLength, column.Height);
            unset(BottomPlateThk, 20);
            unset(BottomPlateWidth, beam.Width);
            unset(BottomPlateLength, 2 * column.HalfExtent(beam.DirectionX));
        }

        /// <summary>
        /// Under a beam drawn with its axis at (or below) the column's top, the column is cut down
        /// and its top plate laid on the cut, as a steel column's top plate is aligned to the
        /// beam's inner face (ConnectionHaunchCornerWelded, TopPlateAlingOption.InternalFace): the
        /// top plate, the bottom plate and the beam's bottom flange then stack in order. Returns
        /// how far the column is cut down: 0 for a beam set on the top plate. A truss's bottom
        /// plate stacked on the top plate on the column's end (bottom) is cut back with it, the
        /// two plates' own thicknesses taken.
        /// </summary>
        protected double CutColumnUnderBeam(ConnectionParts.EndPlate.PartPlateFrameEndRectangle top, StructureElements.Frames.Frame column, StructureElements.Frames.Frame beam, ConnectionParts.EndPlate.PartPlateFrameEndRectangle bottom = null)
        {
            var (end, other) = beam.DistanceToAxis(column.DrawStart) < beam.DistanceToAxis(column.DrawEnd) ? (column.DrawStart, column.DrawEnd) : (column.DrawEnd, column.DrawStart);
            var flange = beam.DrawStart + beam.DirectionX * (end - beam.DrawStart).Dot(beam.DirectionX) - beam.DirectionZ * (beam.Height / 2);
            top.EndCutBack = (float)System.Math.Max(0, (end - flange).Dot((end - other).Normalize()) + (bottom == null ? BottomPlateThk.Value + PlateThikness.Value : bottom.Thickness + top.Thickness));
            if (bottom != null)
                bottom.EndCutBack = top.EndCutBack;
            return top.EndCutBack;
        }
    }
}
