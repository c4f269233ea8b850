using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ColumnSplices
{
    public partial class ColumnSplice1
    {
        /// <summary>
        /// The column the splice sits on (the lower one), and the columns above and below it.
        /// </summary>
        public Frame Column => Column1;

        public Frame ColumnTop => Column2;

        public Frame ColumnBottom => Column1;

        /// <summary>
        /// Depth of the column's web between its flanges' root radii, which its web plates span.
        /// </summary>
        double WebClearDepth => Column.Height - 2 * (new FrameFlange(Column.Section).Tf + new FrameProfileDetails(Column.Section).Rootradius);

        /// <summary>
        /// The plate of its settings laid across the joint on the lower column's side.
        /// </summary>
        void Lay(SplicePlate plate, string name, Utility.ReferanceSide side)
        {
            plate.ApplySettings();
            plate.LayAcrossJoint(name, Column, side);
        }

        /// <summary>
        /// The splice's bolt groups.
        /// </summary>
        public List<BoltFrameSplicePlate> Bolt => new[] { BoltTop1, BoltTop2, BoltBottom1, BoltBottom2, BoltWeb1, BoltWeb2 }.Where(x => x != null).ToList();
    }

    public static class ColumnSpliceNumberExtensions
    {
        /// <summary>
        /// The value when it is positive, else the given default.
        /// </summary>
        public static double ToPositiveNumberSetZeroOr20(this double value, double defaultvalue)
        {
            return value > 0 ? value : defaultvalue;
        }

        /// <summary>
        /// The value rounded to a whole number.
        /// </summary>
        public static int ToInt(this double value)
        {
            return (int)Math.Round(value);
        }
    }
}
