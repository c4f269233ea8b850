using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    public partial class PartPlatePlateEdgeRectanglePlate
    {
        /// <summary>
        /// Cut of the plate's corners.
        /// </summary>
        public ChamferBase C1 { get; set; }

        /// <summary>
        /// The bolt rows on the plate and the plate over it.
        /// </summary>
        public List<BoltRow> Rows { get; } = new List<BoltRow>();

        public PartPlate UpperPlate { get; set; }
    }

    /// <summary>
    /// A row of bolts: from its start along its direction, BoltCount bolts over BoundingLenght.
    /// </summary>
    public class BoltRow
    {
        public Vector3d StartBoltPosition { get; set; }

        public Vector3d Direction { get; set; } = Vector3d.XAxis;

        public float BoundingLenght { get; set; }

        public int BoltCount { get; set; }

        public int ColCount { get; set; }

        public int RowCount { get; set; }

        public float ColOfset { get; set; }

        public float RowOfset { get; set; }

        /// <summary>
        /// Middle of the row.
        /// </summary>
        public Vector3d MassCenter => StartBoltPosition + Direction * (BoundingLenght / 2);

        float pitch => BoltCount > 1 ? BoundingLenght / (BoltCount - 1) : BoundingLenght;

        /// <summary>
        /// The next bolt of the row after p (the row's end once past it).
        /// </summary>
        public Vector3d NextBoltPoint(Vector3d p)
        {
            var t = Math.Min((p - StartBoltPosition).Dot(Direction) + pitch, BoundingLenght);
            return StartBoltPosition + Direction * t;
        }

        /// <summary>
        /// Distance from the row to the point along dir (-1 when the point is behind the row).
        /// </summary>
        public float ParallelGussetsDistance(Vector3d p, Vector3d dir, bool absolute)
        {
            var d = (float)(p - StartBoltPosition).Dot(dir);
            return d < 0 && !absolute ? -1 : Math.Abs(d);
        }

        /// <summary>
        /// Distance from the row to the point across dir.
        /// </summary>
        public float NormalGussetsDistance(Vector3d p, Vector3d dir, bool absolute)
        {
            var v = p - StartBoltPosition;
            return (float)(v - dir * v.Dot(dir)).Length;
        }
    }
}
