using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    // The beams and their sections under the names the beam-to-beam types use.
    public partial class BeamBeamConnection
    {
        /// <summary>
        /// The main beam (Frame1) and the secondary beam (Frame2); the sizes of the base's (the
        /// secondary beam's) section (Profile1: the clip angles are as high as its web) and of the
        /// main beam's (Profile2: the full-depth plates are as high as its web).
        /// </summary>
        public Frame Frame1 => MainBeam;

        public Frame Frame2 => SubBeam;

        public FrameProfileDetails Profile1 => new FrameProfileDetails(SubBeam?.Section);

        public FrameProfileDetails Profile2 => new FrameProfileDetails(MainBeam?.Section);

        /// <summary>
        /// Limits the connection's parts are checked against.
        /// </summary>
        public BeamBeamConstraints GeneralConstraints1 { get; } = new BeamBeamConstraints();

        /// <summary>
        /// The main beam where the beam meets it between its ends (its face is there), else null
        /// (the beam meets its end, within 10).
        /// </summary>
        internal static Frame FaceOf(Frame main, Frame beam)
        {
            var end = main.DistanceToAxis(beam.DrawStart) <= main.DistanceToAxis(beam.DrawEnd) ? beam.DrawStart : beam.DrawEnd;
            return System.Math.Min(end.DistanceTo(main.DrawStart), end.DistanceTo(main.DrawEnd)) <= 10 ? null : main;
        }
    }

    /// <summary>
    /// Limits of a beam-to-beam connection: WPerHP, the widest flange of the secondary beam an
    /// angle is kept for (none until set).
    /// </summary>
    public class BeamBeamConstraints
    {
        public double WPerHP { get; set; } = double.MaxValue;
    }
}
