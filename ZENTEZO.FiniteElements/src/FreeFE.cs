namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// A finite element that is not tied to model nodes when it is made; its nodes are found and
    /// assigned when the structure is prepared for calculation (FeStructure.CalculateStructureNodes).
    /// </summary>
    public abstract class FreeFE : FiniteElement
    {
        public abstract void AssignNode();
    }

    /// <summary>
    /// Analysis settings read while the structure is prepared.
    /// </summary>
    public static class Parameters
    {
        public static class RigidFE
        {
            /// <summary>
            /// Whether the points of a frame group with beta angle 0 are split at the up vector
            /// (passed to FrameGroup.PrepeareForCalculation).
            /// </summary>
            public static bool UpvektorateBeta0NoktalarıAyrılsın = false;
        }
    }
}
