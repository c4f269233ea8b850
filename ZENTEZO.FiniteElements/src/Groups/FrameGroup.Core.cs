namespace ZENTEZO.FiniteElements.Groups
{
    public partial class FrameGroup
    {
        /// <summary>
        /// Makes the group ready for a calculation (FeStructure.CalculateStructureNodes): its axes
        /// are worked out again from its end nodes. upvektorateBeta0NoktalarıAyrılsın is the
        /// analysis setting Parameters.RigidFE.UpvektorateBeta0NoktalarıAyrılsın; the axes do not
        /// depend on it.
        /// </summary>
        internal void PrepeareForCalculation(bool upvektorateBeta0NoktalarıAyrılsın)
        {
            Create();
        }
    }
}
