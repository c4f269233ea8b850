using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    // Values the callers of FrameGroupBase set and read under these names.
    public partial class FrameGroupBase
    {
        public bool HasPropertyValues { get; set; }

        public bool IsInitialized { get; set; }

        public Vector3d Normal { get; set; }

        /// <summary>
        /// The roof's curve the sheeting follows (none: a flat roof).
        /// </summary>
        public ZENTEZO.SolidL.Curves.Curves3dBase RoofCurve { get; set; }

        /// <summary>
        /// Whether the group stands in a wall (a girt's) rather than a roof; unset means a roof.
        /// </summary>
        public bool? IsWall { get; set; }

        /// <summary>
        /// The rain lines along the sheeting's sides.
        /// </summary>
        public ZENTEZO.FiniteElements.Collections.PointStorage[] SideCurves { get; set; } = new ZENTEZO.FiniteElements.Collections.PointStorage[0];

        /// <summary>
        /// The main frames' ends standing at the point.
        /// </summary>
        PointSelector GetOtherSelector(Vector3d point) => new PointSelector(MainFrames, point);

        /// <summary>
        /// Where row k's rain line comes from: the row's end, in the plane it makes with the start
        /// of the row across from it (the last row's for the first) and the eave point.
        /// </summary>
        ZENTEZO.FiniteElements.Collections.PointStorage source(Vector3d eave, Vector3d[][] rows, int last, int k) => ZENTEZO.FiniteElements.Collections.PointStorage.Get3(rows[k][1], rows[last - k][0], eave);
    }
}
