using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Loads.SnowLoads
{
    // Members the subclasses of AutomaticSnowLoad override (their overrides name them), declared here.
    public abstract partial class AutomaticSnowLoad
    {
        public abstract double CalculateBirikimYükü(SurfaceShape shape1, SurfaceShape shape2);
    }
}
