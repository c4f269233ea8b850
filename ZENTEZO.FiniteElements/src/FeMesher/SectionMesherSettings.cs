namespace FeMesher
{
    /// <summary>
    /// How finely a member's section is laid along a curved path: each straight piece turns by
    /// at most MaxSegmentAngle (radians), 5° unless set.
    /// </summary>
    public class SectionMesherSettings
    {
        public double MaxSegmentAngle { get; set; } = System.Math.PI / 36;

        public static SectionMesherSettings Default => new SectionMesherSettings();
    }
}
