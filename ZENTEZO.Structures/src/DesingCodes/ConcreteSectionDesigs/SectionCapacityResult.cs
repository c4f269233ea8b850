namespace ZENTEZO.Structures.DesingCodes.ConcreteSectionDesigs
{
    /// <summary>
    /// One point of a concrete section's interaction (capacity) curve, as the interaction graph
    /// (ConcreteEtkilesim) draws them: the axial force and the bending moment the section carries
    /// together.
    /// </summary>
    public class SectionCapacityResult
    {
        public double N;

        public double M;
    }
}
