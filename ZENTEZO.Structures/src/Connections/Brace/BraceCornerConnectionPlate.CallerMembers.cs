using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.Brace
{
    // Values the callers of BraceCornerConnectionPlate set and read under these names.
    public partial class BraceCornerConnectionPlate
    {
        /// <summary>
        /// The connection's axes: those of its main plate once the parts are set.
        /// </summary>
        public OrientationSystem Orientation { get; set; } = OrientationSystem.Global;

        /// <summary>
        /// The inner plate socket plate 1 carries (none: the socket takes the main frame's axes).
        /// </summary>
        public PartPlate sbPlate1Inplate { get; set; }

        /// <summary>
        /// Whether the main plate is moved to the end of the main frame (mbPosition taken back by
        /// the socket's thickness and half the plate's length).
        /// </summary>
        public bool mbSetPlateToEndOfFrame { get; set; }

        /// <summary>
        /// How the main gusset plate is positioned; every constraint pass sets the fixed mode.
        /// </summary>
        public GussetPlatePositionMode mbPlatePositionMode { get; set; }

        public GussetPlatePositionMode MaindGussetPlatePositionFix => GussetPlatePositionMode.Fix;

        /// <summary>
        /// The least depth of the cut on an open (not tube) main frame.
        /// </summary>
        public float Radius { get; set; }

        /// <summary>
        /// The areas cut from the main frame, made by CreateCut.
        /// </summary>
        public List<FrameAreaTekla> TeklaAllFrame { get; set; } = new List<FrameAreaTekla>();

        /// <summary>
        /// The way the first brace leaves the main frame (from its end nearer the frame's axis).
        /// </summary>
        System.Numerics.Vector3 BraceAway
        {
            get
            {
                var brace = SubFrame[0];
                var away = mainFrame[0].DistanceToAxis(brace.DrawStart) <= mainFrame[0].DistanceToAxis(brace.DrawEnd) ? brace.DrawEnd - brace.DrawStart : brace.DrawStart - brace.DrawEnd;
                return OrientationSystem.ToVector3(away.Normalize());
            }
        }
    }
}
