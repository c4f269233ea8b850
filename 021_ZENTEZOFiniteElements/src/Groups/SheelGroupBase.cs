using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Groups
{
    /// <summary>
    /// Shell group base; the internal constructor allows creation without a physical element or
    /// material.
    /// </summary>
    public abstract class SheelGroupBase : FiniteElementGroup
    {
        internal SheelGroupBase()
        {
        }
        public SheelGroupBase(IPhysicalElement fizikseleleman, MaterialFE malzeme)
        {
        }
    }
}
