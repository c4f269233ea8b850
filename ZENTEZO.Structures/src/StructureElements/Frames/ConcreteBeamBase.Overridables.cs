using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Foundation;
using SectionDesigner;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members the subclasses of ConcreteBeamBase override (their overrides name them), declared here.
    public abstract partial class ConcreteBeamBase
    {
        protected virtual SectionBound GetDockBound(bool isstart) { return default; }

        protected virtual void UpdateDesignType() { }
    }
}
