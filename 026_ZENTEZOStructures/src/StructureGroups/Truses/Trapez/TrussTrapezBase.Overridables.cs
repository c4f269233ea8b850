using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Truses.Trapez
{
    // Members the subclasses of TrussTrapezBase override (their overrides name them), declared here.
    public abstract partial class TrussTrapezBase
    {
        protected internal abstract void CreateTrussPartInner();
    }
}
